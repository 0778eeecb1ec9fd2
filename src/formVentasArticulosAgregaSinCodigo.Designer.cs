namespace TeldaLor
{
    partial class formVentasArticulosAgregaSinCodigo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.l_unidad = new System.Windows.Forms.Label();
            this.t_unidad = new System.Windows.Forms.TextBox();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.l_precio = new System.Windows.Forms.Label();
            this.t_precio = new System.Windows.Forms.TextBox();
            this.l_descuento = new System.Windows.Forms.Label();
            this.t_descuento = new System.Windows.Forms.TextBox();
            this.l_ieps = new System.Windows.Forms.Label();
            this.t_ieps = new System.Windows.Forms.TextBox();
            this.l_cuentapredial = new System.Windows.Forms.Label();
            this.t_cuentapredial = new System.Windows.Forms.TextBox();
            this.l_claveproductosat = new System.Windows.Forms.Label();
            this.t_claveproductosat = new System.Windows.Forms.TextBox();
            this.l_claveunidadsat = new System.Windows.Forms.Label();
            this.t_claveunidadsat = new System.Windows.Forms.TextBox();
            this.ch_causaiva = new System.Windows.Forms.CheckBox();
            this.ch_retencioniva = new System.Windows.Forms.CheckBox();
            this.ch_retencionisr = new System.Windows.Forms.CheckBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Location = new System.Drawing.Point(14, 19);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(130, 18);
            this.l_descripcion.TabIndex = 0;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_descripcion
            // 
            this.t_descripcion.Location = new System.Drawing.Point(160, 16);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.Size = new System.Drawing.Size(420, 23);
            this.t_descripcion.TabIndex = 1;
            this.t_descripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descripcion_KeyPress);
            // 
            // l_unidad
            // 
            this.l_unidad.AutoSize = true;
            this.l_unidad.Location = new System.Drawing.Point(14, 49);
            this.l_unidad.Name = "l_unidad";
            this.l_unidad.Size = new System.Drawing.Size(130, 18);
            this.l_unidad.TabIndex = 2;
            this.l_unidad.Text = "Unidad";
            // 
            // t_unidad
            // 
            this.t_unidad.Location = new System.Drawing.Point(160, 46);
            this.t_unidad.Name = "t_unidad";
            this.t_unidad.Size = new System.Drawing.Size(150, 23);
            this.t_unidad.TabIndex = 3;
            this.t_unidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_unidad_KeyPress);
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Location = new System.Drawing.Point(14, 79);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(130, 18);
            this.l_cantidad.TabIndex = 4;
            this.l_cantidad.Text = "Cantidad";
            // 
            // t_cantidad
            // 
            this.t_cantidad.Location = new System.Drawing.Point(160, 76);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(100, 23);
            this.t_cantidad.TabIndex = 5;
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cantidad_KeyPress);
            this.t_cantidad.Leave += new System.EventHandler(this.t_cantidad_Leave);
            // 
            // l_precio
            // 
            this.l_precio.AutoSize = true;
            this.l_precio.Location = new System.Drawing.Point(14, 109);
            this.l_precio.Name = "l_precio";
            this.l_precio.Size = new System.Drawing.Size(130, 18);
            this.l_precio.TabIndex = 6;
            this.l_precio.Text = "Precio unitario";
            // 
            // t_precio
            // 
            this.t_precio.Location = new System.Drawing.Point(160, 106);
            this.t_precio.Name = "t_precio";
            this.t_precio.Size = new System.Drawing.Size(100, 23);
            this.t_precio.TabIndex = 7;
            this.t_precio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_precio_KeyPress);
            this.t_precio.Leave += new System.EventHandler(this.t_precio_Leave);
            // 
            // l_descuento
            // 
            this.l_descuento.AutoSize = true;
            this.l_descuento.Location = new System.Drawing.Point(14, 139);
            this.l_descuento.Name = "l_descuento";
            this.l_descuento.Size = new System.Drawing.Size(130, 18);
            this.l_descuento.TabIndex = 8;
            this.l_descuento.Text = "% Descuento";
            // 
            // t_descuento
            // 
            this.t_descuento.Location = new System.Drawing.Point(160, 136);
            this.t_descuento.Name = "t_descuento";
            this.t_descuento.Size = new System.Drawing.Size(100, 23);
            this.t_descuento.TabIndex = 9;
            this.t_descuento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descuento_KeyPress);
            this.t_descuento.Leave += new System.EventHandler(this.t_descuento_Leave);
            // 
            // l_ieps
            // 
            this.l_ieps.AutoSize = true;
            this.l_ieps.Location = new System.Drawing.Point(14, 169);
            this.l_ieps.Name = "l_ieps";
            this.l_ieps.Size = new System.Drawing.Size(130, 18);
            this.l_ieps.TabIndex = 10;
            this.l_ieps.Text = "% IEPS";
            // 
            // t_ieps
            // 
            this.t_ieps.Location = new System.Drawing.Point(160, 166);
            this.t_ieps.Name = "t_ieps";
            this.t_ieps.Size = new System.Drawing.Size(100, 23);
            this.t_ieps.TabIndex = 11;
            this.t_ieps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_ieps_KeyPress);
            this.t_ieps.Leave += new System.EventHandler(this.t_ieps_Leave);
            // 
            // l_cuentapredial
            // 
            this.l_cuentapredial.AutoSize = true;
            this.l_cuentapredial.Location = new System.Drawing.Point(14, 199);
            this.l_cuentapredial.Name = "l_cuentapredial";
            this.l_cuentapredial.Size = new System.Drawing.Size(130, 18);
            this.l_cuentapredial.TabIndex = 12;
            this.l_cuentapredial.Text = "Cuenta predial";
            // 
            // t_cuentapredial
            // 
            this.t_cuentapredial.Location = new System.Drawing.Point(160, 196);
            this.t_cuentapredial.Name = "t_cuentapredial";
            this.t_cuentapredial.Size = new System.Drawing.Size(200, 23);
            this.t_cuentapredial.TabIndex = 13;
            this.t_cuentapredial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_cuentapredial_KeyPress);
            // 
            // l_claveproductosat
            // 
            this.l_claveproductosat.AutoSize = true;
            this.l_claveproductosat.Location = new System.Drawing.Point(14, 229);
            this.l_claveproductosat.Name = "l_claveproductosat";
            this.l_claveproductosat.Size = new System.Drawing.Size(130, 18);
            this.l_claveproductosat.TabIndex = 14;
            this.l_claveproductosat.Text = "Clave producto SAT";
            // 
            // t_claveproductosat
            // 
            this.t_claveproductosat.Location = new System.Drawing.Point(160, 226);
            this.t_claveproductosat.Name = "t_claveproductosat";
            this.t_claveproductosat.Size = new System.Drawing.Size(120, 23);
            this.t_claveproductosat.TabIndex = 15;
            this.t_claveproductosat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_claveproductosat_KeyPress);
            // 
            // l_claveunidadsat
            // 
            this.l_claveunidadsat.AutoSize = true;
            this.l_claveunidadsat.Location = new System.Drawing.Point(14, 259);
            this.l_claveunidadsat.Name = "l_claveunidadsat";
            this.l_claveunidadsat.Size = new System.Drawing.Size(130, 18);
            this.l_claveunidadsat.TabIndex = 16;
            this.l_claveunidadsat.Text = "Clave unidad SAT";
            // 
            // t_claveunidadsat
            // 
            this.t_claveunidadsat.Location = new System.Drawing.Point(160, 256);
            this.t_claveunidadsat.Name = "t_claveunidadsat";
            this.t_claveunidadsat.Size = new System.Drawing.Size(120, 23);
            this.t_claveunidadsat.TabIndex = 17;
            this.t_claveunidadsat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_claveunidadsat_KeyPress);
            // 
            // ch_causaiva
            // 
            this.ch_causaiva.Location = new System.Drawing.Point(160, 286);
            this.ch_causaiva.Name = "ch_causaiva";
            this.ch_causaiva.Size = new System.Drawing.Size(200, 22);
            this.ch_causaiva.TabIndex = 18;
            this.ch_causaiva.Text = "Causa IVA";
            this.ch_causaiva.UseVisualStyleBackColor = true;
            // 
            // ch_retencioniva
            // 
            this.ch_retencioniva.Location = new System.Drawing.Point(160, 312);
            this.ch_retencioniva.Name = "ch_retencioniva";
            this.ch_retencioniva.Size = new System.Drawing.Size(200, 22);
            this.ch_retencioniva.TabIndex = 19;
            this.ch_retencioniva.Text = "Retención de IVA";
            this.ch_retencioniva.UseVisualStyleBackColor = true;
            // 
            // ch_retencionisr
            // 
            this.ch_retencionisr.Location = new System.Drawing.Point(160, 338);
            this.ch_retencionisr.Name = "ch_retencionisr";
            this.ch_retencionisr.Size = new System.Drawing.Size(200, 22);
            this.ch_retencionisr.TabIndex = 20;
            this.ch_retencionisr.Text = "Retención de ISR";
            this.ch_retencionisr.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(330, 372);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(110, 30);
            this.b_aceptar.TabIndex = 21;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(456, 372);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(110, 30);
            this.b_cancelar.TabIndex = 22;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // formVentasArticulosAgregaSinCodigo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(600, 436);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.ch_retencionisr);
            this.Controls.Add(this.ch_retencioniva);
            this.Controls.Add(this.ch_causaiva);
            this.Controls.Add(this.t_claveunidadsat);
            this.Controls.Add(this.l_claveunidadsat);
            this.Controls.Add(this.t_claveproductosat);
            this.Controls.Add(this.l_claveproductosat);
            this.Controls.Add(this.t_cuentapredial);
            this.Controls.Add(this.l_cuentapredial);
            this.Controls.Add(this.t_ieps);
            this.Controls.Add(this.l_ieps);
            this.Controls.Add(this.t_descuento);
            this.Controls.Add(this.l_descuento);
            this.Controls.Add(this.t_precio);
            this.Controls.Add(this.l_precio);
            this.Controls.Add(this.t_cantidad);
            this.Controls.Add(this.l_cantidad);
            this.Controls.Add(this.t_unidad);
            this.Controls.Add(this.l_unidad);
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formVentasArticulosAgregaSinCodigo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Artículo sin código";
            this.Load += new System.EventHandler(this.formVentasArticulosAgregaSinCodigo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label l_unidad;
        private System.Windows.Forms.TextBox t_unidad;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.TextBox t_cantidad;
        private System.Windows.Forms.Label l_precio;
        private System.Windows.Forms.TextBox t_precio;
        private System.Windows.Forms.Label l_descuento;
        private System.Windows.Forms.TextBox t_descuento;
        private System.Windows.Forms.Label l_ieps;
        private System.Windows.Forms.TextBox t_ieps;
        private System.Windows.Forms.Label l_cuentapredial;
        private System.Windows.Forms.TextBox t_cuentapredial;
        private System.Windows.Forms.Label l_claveproductosat;
        private System.Windows.Forms.TextBox t_claveproductosat;
        private System.Windows.Forms.Label l_claveunidadsat;
        private System.Windows.Forms.TextBox t_claveunidadsat;
        private System.Windows.Forms.CheckBox ch_causaiva;
        private System.Windows.Forms.CheckBox ch_retencioniva;
        private System.Windows.Forms.CheckBox ch_retencionisr;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
