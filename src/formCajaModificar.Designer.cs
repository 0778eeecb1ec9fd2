namespace TeldaLor
{
    partial class formCajaModificar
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
            this.l_precio = new System.Windows.Forms.Label();
            this.t_precio = new System.Windows.Forms.TextBox();
            this.l_descuento = new System.Windows.Forms.Label();
            this.t_descuento = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_codigo
            // 
            this.l_codigo.AutoSize = true;
            this.l_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.l_codigo.Location = new System.Drawing.Point(20, 20);
            this.l_codigo.Name = "l_codigo";
            this.l_codigo.Size = new System.Drawing.Size(53, 16);
            this.l_codigo.TabIndex = 1;
            this.l_codigo.Text = "Código";
            // 
            // t_codigo
            // 
            this.t_codigo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_codigo.Location = new System.Drawing.Point(120, 17);
            this.t_codigo.Name = "t_codigo";
            this.t_codigo.ReadOnly = true;
            this.t_codigo.Size = new System.Drawing.Size(160, 23);
            this.t_codigo.TabIndex = 2;
            this.t_codigo.TabStop = false;
            // 
            // l_descripcion
            // 
            this.l_descripcion.AutoSize = true;
            this.l_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descripcion.Location = new System.Drawing.Point(20, 52);
            this.l_descripcion.Name = "l_descripcion";
            this.l_descripcion.Size = new System.Drawing.Size(82, 16);
            this.l_descripcion.TabIndex = 3;
            this.l_descripcion.Text = "Descripción";
            // 
            // t_descripcion
            // 
            this.t_descripcion.Font = new System.Drawing.Font("Arial", 10F);
            this.t_descripcion.Location = new System.Drawing.Point(120, 49);
            this.t_descripcion.Name = "t_descripcion";
            this.t_descripcion.ReadOnly = true;
            this.t_descripcion.Size = new System.Drawing.Size(420, 23);
            this.t_descripcion.TabIndex = 4;
            this.t_descripcion.TabStop = false;
            // 
            // l_cantidad
            // 
            this.l_cantidad.AutoSize = true;
            this.l_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.l_cantidad.Location = new System.Drawing.Point(20, 84);
            this.l_cantidad.Name = "l_cantidad";
            this.l_cantidad.Size = new System.Drawing.Size(61, 16);
            this.l_cantidad.TabIndex = 5;
            this.l_cantidad.Text = "Cantidad";
            // 
            // t_cantidad
            // 
            this.t_cantidad.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cantidad.Location = new System.Drawing.Point(120, 81);
            this.t_cantidad.Name = "t_cantidad";
            this.t_cantidad.ReadOnly = true;
            this.t_cantidad.Size = new System.Drawing.Size(100, 23);
            this.t_cantidad.TabIndex = 6;
            this.t_cantidad.TabStop = false;
            this.t_cantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_precio
            // 
            this.l_precio.AutoSize = true;
            this.l_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.l_precio.Location = new System.Drawing.Point(20, 116);
            this.l_precio.Name = "l_precio";
            this.l_precio.Size = new System.Drawing.Size(48, 16);
            this.l_precio.TabIndex = 7;
            this.l_precio.Text = "Precio";
            // 
            // t_precio
            // 
            this.t_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.t_precio.Location = new System.Drawing.Point(120, 113);
            this.t_precio.Name = "t_precio";
            this.t_precio.Size = new System.Drawing.Size(100, 23);
            this.t_precio.TabIndex = 8;
            this.t_precio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_precio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_precio_KeyPress);
            // 
            // l_descuento
            // 
            this.l_descuento.AutoSize = true;
            this.l_descuento.Font = new System.Drawing.Font("Arial", 10F);
            this.l_descuento.Location = new System.Drawing.Point(20, 148);
            this.l_descuento.Name = "l_descuento";
            this.l_descuento.Size = new System.Drawing.Size(84, 16);
            this.l_descuento.TabIndex = 9;
            this.l_descuento.Text = "% Descuento";
            // 
            // t_descuento
            // 
            this.t_descuento.Font = new System.Drawing.Font("Arial", 10F);
            this.t_descuento.Location = new System.Drawing.Point(120, 145);
            this.t_descuento.Name = "t_descuento";
            this.t_descuento.Size = new System.Drawing.Size(100, 23);
            this.t_descuento.TabIndex = 10;
            this.t_descuento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.t_descuento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_descuento_KeyPress);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(150, 190);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(100, 38);
            this.b_aceptar.TabIndex = 11;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(320, 190);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(100, 38);
            this.b_cancelar.TabIndex = 12;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formCajaModificar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(565, 245);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_descuento);
            this.Controls.Add(this.l_descuento);
            this.Controls.Add(this.t_precio);
            this.Controls.Add(this.l_precio);
            this.Controls.Add(this.t_cantidad);
            this.Controls.Add(this.l_cantidad);
            this.Controls.Add(this.t_descripcion);
            this.Controls.Add(this.l_descripcion);
            this.Controls.Add(this.t_codigo);
            this.Controls.Add(this.l_codigo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formCajaModificar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modificar artículo";
            this.Load += new System.EventHandler(this.formCajaModificar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_codigo;
        private System.Windows.Forms.TextBox t_codigo;
        private System.Windows.Forms.Label l_descripcion;
        private System.Windows.Forms.TextBox t_descripcion;
        private System.Windows.Forms.Label l_cantidad;
        private System.Windows.Forms.TextBox t_cantidad;
        private System.Windows.Forms.Label l_precio;
        private System.Windows.Forms.TextBox t_precio;
        private System.Windows.Forms.Label l_descuento;
        private System.Windows.Forms.TextBox t_descuento;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
