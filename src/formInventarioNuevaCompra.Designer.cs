namespace TeldaLor
{
    partial class formInventarioNuevaCompra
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
            this.l_fecha = new System.Windows.Forms.Label();
            this.t_fecha = new System.Windows.Forms.TextBox();
            this.l_almacen = new System.Windows.Forms.Label();
            this.cb_almacen = new System.Windows.Forms.ComboBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_fecha
            // 
            this.l_fecha.AutoSize = true;
            this.l_fecha.Location = new System.Drawing.Point(23, 23);
            this.l_fecha.Name = "l_fecha";
            this.l_fecha.Size = new System.Drawing.Size(46, 16);
            this.l_fecha.TabIndex = 0;
            this.l_fecha.Text = "Fecha";
            // 
            // t_fecha
            // 
            this.t_fecha.Location = new System.Drawing.Point(120, 20);
            this.t_fecha.Name = "t_fecha";
            this.t_fecha.ReadOnly = true;
            this.t_fecha.Size = new System.Drawing.Size(120, 23);
            this.t_fecha.TabIndex = 1;
            this.t_fecha.TabStop = false;
            // 
            // l_almacen
            // 
            this.l_almacen.AutoSize = true;
            this.l_almacen.Location = new System.Drawing.Point(23, 57);
            this.l_almacen.Name = "l_almacen";
            this.l_almacen.Size = new System.Drawing.Size(80, 16);
            this.l_almacen.TabIndex = 2;
            this.l_almacen.Text = "Inventario";
            // 
            // cb_almacen
            // 
            this.cb_almacen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_almacen.FormattingEnabled = true;
            this.cb_almacen.Location = new System.Drawing.Point(120, 54);
            this.cb_almacen.Name = "cb_almacen";
            this.cb_almacen.Size = new System.Drawing.Size(180, 24);
            this.cb_almacen.TabIndex = 3;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(60, 100);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 38);
            this.b_aceptar.TabIndex = 4;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(180, 100);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 38);
            this.b_cancelar.TabIndex = 5;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formInventarioNuevaCompra
            // 
            this.AcceptButton = this.b_aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(330, 155);
            this.ControlBox = false;
            this.Controls.Add(this.l_fecha);
            this.Controls.Add(this.t_fecha);
            this.Controls.Add(this.l_almacen);
            this.Controls.Add(this.cb_almacen);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.Name = "formInventarioNuevaCompra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nueva compra";
            this.Load += new System.EventHandler(this.formInventarioNuevaCompra_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_fecha;
        private System.Windows.Forms.TextBox t_fecha;
        private System.Windows.Forms.Label l_almacen;
        private System.Windows.Forms.ComboBox cb_almacen;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
