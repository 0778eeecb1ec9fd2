namespace TeldaLor
{
    partial class formVentasArticulosAgregarPrecio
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
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.t_precio = new System.Windows.Forms.TextBox();
            this.l_precio = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(220, 79);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 35);
            this.b_cancelar.TabIndex = 42;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(220, 38);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 35);
            this.b_aceptar.TabIndex = 41;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // t_precio
            // 
            this.t_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.t_precio.Location = new System.Drawing.Point(26, 79);
            this.t_precio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_precio.Name = "t_precio";
            this.t_precio.Size = new System.Drawing.Size(103, 23);
            this.t_precio.TabIndex = 39;
            this.t_precio.Text = "0";
            this.t_precio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_precio_KeyPress);
            this.t_precio.Leave += new System.EventHandler(this.t_precio_Leave);
            // 
            // l_precio
            // 
            this.l_precio.AutoSize = true;
            this.l_precio.Font = new System.Drawing.Font("Arial", 10F);
            this.l_precio.Location = new System.Drawing.Point(22, 38);
            this.l_precio.Name = "l_precio";
            this.l_precio.Size = new System.Drawing.Size(149, 16);
            this.l_precio.TabIndex = 40;
            this.l_precio.Text = "Precio con iva incluido";
            // 
            // formVentasArticulosAgregarPrecio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(332, 149);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_precio);
            this.Controls.Add(this.l_precio);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formVentasArticulosAgregarPrecio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Precio con iva incluido";
            this.Load += new System.EventHandler(this.formVentasArticulosAgregarPrecio_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.TextBox t_precio;
        private System.Windows.Forms.Label l_precio;
    }
}
