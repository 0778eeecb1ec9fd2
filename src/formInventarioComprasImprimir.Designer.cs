namespace TeldaLor
{
    partial class formInventarioComprasImprimir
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
            this.b_imprimir = new System.Windows.Forms.Button();
            this.g_impresion = new System.Windows.Forms.GroupBox();
            this.r_tira = new System.Windows.Forms.RadioButton();
            this.r_normal = new System.Windows.Forms.RadioButton();
            this.g_impresion.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(204, 107);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 33);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_imprimir.Location = new System.Drawing.Point(30, 107);
            this.b_imprimir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(87, 33);
            this.b_imprimir.TabIndex = 1;
            this.b_imprimir.Text = "Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // g_impresion
            // 
            this.g_impresion.Controls.Add(this.r_tira);
            this.g_impresion.Controls.Add(this.r_normal);
            this.g_impresion.Font = new System.Drawing.Font("Arial", 10F);
            this.g_impresion.Location = new System.Drawing.Point(30, 15);
            this.g_impresion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.g_impresion.Name = "g_impresion";
            this.g_impresion.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.g_impresion.Size = new System.Drawing.Size(267, 62);
            this.g_impresion.TabIndex = 4;
            this.g_impresion.TabStop = false;
            this.g_impresion.Text = "Tipo de impresión";
            // 
            // r_tira
            // 
            this.r_tira.AutoSize = true;
            this.r_tira.Font = new System.Drawing.Font("Arial", 10F);
            this.r_tira.Location = new System.Drawing.Point(173, 27);
            this.r_tira.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.r_tira.Name = "r_tira";
            this.r_tira.Size = new System.Drawing.Size(73, 25);
            this.r_tira.TabIndex = 1;
            this.r_tira.TabStop = true;
            this.r_tira.Text = "Ticket";
            this.r_tira.UseVisualStyleBackColor = true;
            // 
            // r_normal
            // 
            this.r_normal.AutoSize = true;
            this.r_normal.Font = new System.Drawing.Font("Arial", 10F);
            this.r_normal.Location = new System.Drawing.Point(34, 26);
            this.r_normal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.r_normal.Name = "r_normal";
            this.r_normal.Size = new System.Drawing.Size(82, 25);
            this.r_normal.TabIndex = 0;
            this.r_normal.TabStop = true;
            this.r_normal.Text = "Normal";
            this.r_normal.UseVisualStyleBackColor = true;
            // 
            // formInventarioComprasImprimir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(331, 164);
            this.ControlBox = false;
            this.Controls.Add(this.g_impresion);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_cancelar);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formInventarioComprasImprimir";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Imprimir compra";
            this.Load += new System.EventHandler(this.formInventarioComprasImprimir_Load);
            this.g_impresion.ResumeLayout(false);
            this.g_impresion.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.GroupBox g_impresion;
        private System.Windows.Forms.RadioButton r_tira;
        private System.Windows.Forms.RadioButton r_normal;
    }
}
