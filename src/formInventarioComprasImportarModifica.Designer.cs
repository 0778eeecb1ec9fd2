namespace TeldaLor
{
    partial class formInventarioComprasImportarModifica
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

        private void InitializeComponent()
        {
            this.l_codigo = new System.Windows.Forms.Label();
            this.t_codigo = new System.Windows.Forms.TextBox();
            this.l_descripcion = new System.Windows.Forms.Label();
            this.t_descripcion = new System.Windows.Forms.TextBox();
            this.l_cantidad = new System.Windows.Forms.Label();
            this.t_cantidad = new System.Windows.Forms.TextBox();
            this.l_costo = new System.Windows.Forms.Label();
            this.t_costo = new System.Windows.Forms.TextBox();
            this.l_precioactual = new System.Windows.Forms.Label();
            this.t_precioactual = new System.Windows.Forms.TextBox();
            this.l_preciosugerido = new System.Windows.Forms.Label();
            this.t_preciosugerido = new System.Windows.Forms.TextBox();
            this.l_precioaplicar = new System.Windows.Forms.Label();
            this.t_precioaplicar = new System.Windows.Forms.TextBox();
            this.l_cantidadmayoreo = new System.Windows.Forms.Label();
            this.t_cantidadmayoreo = new System.Windows.Forms.TextBox();
            this.l_preciomayoreo = new System.Windows.Forms.Label();
            this.t_preciomayoreo = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Location = new System.Drawing.Point(23, 20);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(53, 16);
            this.l_codigo.TabIndex = 0;
            this.l_codigo.Text = "Código";
            // 
            // t_codigo
            // 
            this.t_codigo.Location = new System.Drawing.Point(171, 17);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.ReadOnly = true;
            this.t_codigo.Size = new System.Drawing.Size(135, 23);
            this.t_codigo.TabIndex = 1;
            this.t_codigo.TabStop = false;
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Location = new System.Drawing.Point(23, 51);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(82, 16);
            this.l_descripcion.TabIndex = 2;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_descripcion
            // 
            this.t_descripcion.Location = new System.Drawing.Point(171, 48);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.ReadOnly = true;
            this.t_descripcion.Size = new System.Drawing.Size(400, 23);
            this.t_descripcion.TabIndex = 3;
            this.t_descripcion.TabStop = false;
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Location = new System.Drawing.Point(23, 82);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(62, 16);
            this.l_cantidad.TabIndex = 4;
            this.l_cantidad.Text = "Cantidad";
            // 
            // t_cantidad
            // 
            this.t_cantidad.Location = new System.Drawing.Point(171, 79);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.Size = new System.Drawing.Size(135, 23);
            this.t_cantidad.TabIndex = 5;
            this.t_cantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_numero_KeyPress);
            // 
            // l_costo
            // 
            this.l_costo.AutoSize = true;
            this.l_costo.Location = new System.Drawing.Point(23, 113);
            this.l_costo.Name = "l_costo";
            this.l_costo.Size = new System.Drawing.Size(42, 16);
            this.l_costo.TabIndex = 6;
            this.l_costo.Text = "Costo";
            // 
            // t_costo
            // 
            this.t_costo.Location = new System.Drawing.Point(171, 110);
            this.t_costo.Name = "t_costo";
            this.t_costo.ReadOnly = true;
            this.t_costo.Size = new System.Drawing.Size(135, 23);
            this.t_costo.TabIndex = 7;
            this.t_costo.TabStop = false;
            // 
            // l_precioactual
            // 
            this.l_precioactual.AutoSize = true;
            this.l_precioactual.Location = new System.Drawing.Point(23, 144);
            this.l_precioactual.Name = "l_precioactual";
            this.l_precioactual.Size = new System.Drawing.Size(92, 16);
            this.l_precioactual.TabIndex = 8;
            this.l_precioactual.Text = "Precio actual";
            // 
            // t_precioactual
            // 
            this.t_precioactual.Location = new System.Drawing.Point(171, 141);
            this.t_precioactual.Name = "t_precioactual";
            this.t_precioactual.ReadOnly = true;
            this.t_precioactual.Size = new System.Drawing.Size(135, 23);
            this.t_precioactual.TabIndex = 9;
            this.t_precioactual.TabStop = false;
            // 
            // l_preciosugerido
            // 
            this.l_preciosugerido.AutoSize = true;
            this.l_preciosugerido.Location = new System.Drawing.Point(23, 175);
            this.l_preciosugerido.Name = "l_preciosugerido";
            this.l_preciosugerido.Size = new System.Drawing.Size(108, 16);
            this.l_preciosugerido.TabIndex = 10;
            this.l_preciosugerido.Text = "Precio sugerido";
            // 
            // t_preciosugerido
            // 
            this.t_preciosugerido.Location = new System.Drawing.Point(171, 172);
            this.t_preciosugerido.Name = "t_preciosugerido";
            this.t_preciosugerido.ReadOnly = true;
            this.t_preciosugerido.Size = new System.Drawing.Size(135, 23);
            this.t_preciosugerido.TabIndex = 11;
            this.t_preciosugerido.TabStop = false;
            // 
            // l_precioaplicar
            // 
            this.l_precioaplicar.AutoSize = true;
            this.l_precioaplicar.Location = new System.Drawing.Point(23, 206);
            this.l_precioaplicar.Name = "l_precioaplicar";
            this.l_precioaplicar.Size = new System.Drawing.Size(113, 16);
            this.l_precioaplicar.TabIndex = 12;
            this.l_precioaplicar.Text = "Precio a aplicar";
            // 
            // t_precioaplicar
            // 
            this.t_precioaplicar.Location = new System.Drawing.Point(171, 203);
            this.t_precioaplicar.Name = "t_precioaplicar";
            this.t_precioaplicar.Size = new System.Drawing.Size(135, 23);
            this.t_precioaplicar.TabIndex = 13;
            this.t_precioaplicar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_numero_KeyPress);
            // 
            // l_cantidadmayoreo
            // 
            this.l_cantidadmayoreo.AutoSize = true;
            this.l_cantidadmayoreo.Location = new System.Drawing.Point(23, 237);
            this.l_cantidadmayoreo.Name = "l_cantidadmayoreo";
            this.l_cantidadmayoreo.Size = new System.Drawing.Size(124, 16);
            this.l_cantidadmayoreo.TabIndex = 14;
            this.l_cantidadmayoreo.Text = "Cantidad mayoreo";
            // 
            // t_cantidadmayoreo
            // 
            this.t_cantidadmayoreo.Location = new System.Drawing.Point(171, 234);
            this.t_cantidadmayoreo.Name = "t_cantidadmayoreo";
            this.t_cantidadmayoreo.Size = new System.Drawing.Size(135, 23);
            this.t_cantidadmayoreo.TabIndex = 15;
            this.t_cantidadmayoreo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_numero_KeyPress);
            // 
            // l_preciomayoreo
            // 
            this.l_preciomayoreo.AutoSize = true;
            this.l_preciomayoreo.Location = new System.Drawing.Point(23, 268);
            this.l_preciomayoreo.Name = "l_preciomayoreo";
            this.l_preciomayoreo.Size = new System.Drawing.Size(108, 16);
            this.l_preciomayoreo.TabIndex = 16;
            this.l_preciomayoreo.Text = "Precio mayoreo";
            // 
            // t_preciomayoreo
            // 
            this.t_preciomayoreo.Location = new System.Drawing.Point(171, 265);
            this.t_preciomayoreo.Name = "t_preciomayoreo";
            this.t_preciomayoreo.Size = new System.Drawing.Size(135, 23);
            this.t_preciomayoreo.TabIndex = 17;
            this.t_preciomayoreo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_numero_KeyPress);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(171, 310);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 38);
            this.b_aceptar.TabIndex = 18;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(330, 310);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 38);
            this.b_cancelar.TabIndex = 19;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formInventarioComprasImportarModifica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(594, 380);
            this.ControlBox = false;
            this.Controls.Add(this.l_codigo);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.l_cantidad);
            this.Controls.Add(this.t_cantidad);
            this.Controls.Add(this.l_costo);
            this.Controls.Add(this.t_costo);
            this.Controls.Add(this.l_precioactual);
            this.Controls.Add(this.t_precioactual);
            this.Controls.Add(this.l_preciosugerido);
            this.Controls.Add(this.t_preciosugerido);
            this.Controls.Add(this.l_precioaplicar);
            this.Controls.Add(this.t_precioaplicar);
            this.Controls.Add(this.l_cantidadmayoreo);
            this.Controls.Add(this.t_cantidadmayoreo);
            this.Controls.Add(this.l_preciomayoreo);
            this.Controls.Add(this.t_preciomayoreo);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.Name = "formInventarioComprasImportarModifica";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del artículo a importar";
            this.Load += new System.EventHandler(this.formInventarioComprasImportarModifica_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.TextBox t_cantidad;
        private System.Windows.Forms.Label l_costo;
        private System.Windows.Forms.TextBox t_costo;
        private System.Windows.Forms.Label l_precioactual;
        private System.Windows.Forms.TextBox t_precioactual;
        private System.Windows.Forms.Label l_preciosugerido;
        private System.Windows.Forms.TextBox t_preciosugerido;
        private System.Windows.Forms.Label l_precioaplicar;
        private System.Windows.Forms.TextBox t_precioaplicar;
        private System.Windows.Forms.Label l_cantidadmayoreo;
        private System.Windows.Forms.TextBox t_cantidadmayoreo;
        private System.Windows.Forms.Label l_preciomayoreo;
        private System.Windows.Forms.TextBox t_preciomayoreo;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
