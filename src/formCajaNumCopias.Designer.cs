namespace TeldaLor
{
    partial class formCajaNumCopias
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
            this.l_venta = new System.Windows.Forms.Label();
            this.l_copias = new System.Windows.Forms.Label();
            this.cb_copias = new System.Windows.Forms.ComboBox();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_noimprimir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_venta
            // 
            this.l_venta.AutoSize = true;
            this.l_venta.Font = new System.Drawing.Font("Arial", 10F);
            this.l_venta.Location = new System.Drawing.Point(20, 20);
            this.l_venta.Name = "l_venta";
            this.l_venta.Size = new System.Drawing.Size(200, 16);
            this.l_venta.TabIndex = 1;
            this.l_venta.Text = "Venta:";
            // 
            // l_copias
            // 
            this.l_copias.AutoSize = true;
            this.l_copias.Font = new System.Drawing.Font("Arial", 10F);
            this.l_copias.Location = new System.Drawing.Point(20, 55);
            this.l_copias.Name = "l_copias";
            this.l_copias.Size = new System.Drawing.Size(118, 16);
            this.l_copias.TabIndex = 2;
            this.l_copias.Text = "Número de copias";
            // 
            // cb_copias
            // 
            this.cb_copias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_copias.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_copias.FormattingEnabled = true;
            this.cb_copias.Location = new System.Drawing.Point(160, 52);
            this.cb_copias.Name = "cb_copias";
            this.cb_copias.Size = new System.Drawing.Size(70, 24);
            this.cb_copias.TabIndex = 3;
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_imprimir.Location = new System.Drawing.Point(20, 100);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(110, 38);
            this.b_imprimir.TabIndex = 4;
            this.b_imprimir.Text = "&Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_noimprimir
            // 
            this.b_noimprimir.DialogResult = System.Windows.Forms.DialogResult.No;
            this.b_noimprimir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_noimprimir.Location = new System.Drawing.Point(150, 100);
            this.b_noimprimir.Name = "b_noimprimir";
            this.b_noimprimir.Size = new System.Drawing.Size(110, 38);
            this.b_noimprimir.TabIndex = 5;
            this.b_noimprimir.Text = "&No imprimir";
            this.b_noimprimir.UseVisualStyleBackColor = true;
            this.b_noimprimir.Click += new System.EventHandler(this.b_noimprimir_Click);
            // 
            // formCajaNumCopias
            // 
            this.AcceptButton = this.b_imprimir;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_noimprimir;
            this.ClientSize = new System.Drawing.Size(282, 155);
            this.ControlBox = false;
            this.Controls.Add(this.b_noimprimir);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.cb_copias);
            this.Controls.Add(this.l_copias);
            this.Controls.Add(this.l_venta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "formCajaNumCopias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Imprimir ticket";
            this.Load += new System.EventHandler(this.formCajaNumCopias_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label l_venta;
        private System.Windows.Forms.Label l_copias;
        private System.Windows.Forms.ComboBox cb_copias;
        private System.Windows.Forms.Button b_imprimir;
        private System.Windows.Forms.Button b_noimprimir;
    }
}
