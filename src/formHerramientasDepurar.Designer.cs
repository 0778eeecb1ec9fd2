namespace TeldaLor
{
    partial class formHerramientasDepurar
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
            this.label1 = new System.Windows.Forms.Label();
            this.dtp_fecha = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.b_depurar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Eliminar los movimientos anteriores al:";
            // 
            // dtp_fecha
            // 
            this.dtp_fecha.CustomFormat = "dd/MM/yyyy";
            this.dtp_fecha.Font = new System.Drawing.Font("Arial", 10F);
            this.dtp_fecha.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_fecha.Location = new System.Drawing.Point(268, 14);
            this.dtp_fecha.Name = "dtp_fecha";
            this.dtp_fecha.Size = new System.Drawing.Size(120, 23);
            this.dtp_fecha.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(376, 50);
            this.label2.TabIndex = 2;
            this.label2.Text = "Ventas, compras, ajustes, traspasos, entradas, salidas, egresos, cobranza, pagos y cortes de turno. Los catálogos, las existencias y las facturas no se eliminan.";
            // 
            // b_depurar
            // 
            this.b_depurar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_depurar.Location = new System.Drawing.Point(60, 108);
            this.b_depurar.Name = "b_depurar";
            this.b_depurar.Size = new System.Drawing.Size(130, 36);
            this.b_depurar.TabIndex = 3;
            this.b_depurar.Text = "&Depurar";
            this.b_depurar.UseVisualStyleBackColor = true;
            this.b_depurar.Click += new System.EventHandler(this.b_depurar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(210, 108);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(130, 36);
            this.b_salir.TabIndex = 4;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formHerramientasDepurar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(402, 158);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_depurar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtp_fecha);
            this.Controls.Add(this.label1);
            this.Name = "formHerramientasDepurar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Depurar";
            this.Load += new System.EventHandler(this.formHerramientasDepurar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtp_fecha;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button b_depurar;
        private System.Windows.Forms.Button b_salir;
    }
}
