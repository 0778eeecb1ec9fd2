namespace TeldaLor
{
    partial class formPresentacion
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
            this.components = new System.ComponentModel.Container();
            this.l_titulo = new System.Windows.Forms.Label();
            this.t_cerrar = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // l_titulo
            // 
            this.l_titulo.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold);
            this.l_titulo.ForeColor = System.Drawing.Color.Navy;
            this.l_titulo.Location = new System.Drawing.Point(12, 65);
            this.l_titulo.Name = "l_titulo";
            this.l_titulo.Size = new System.Drawing.Size(396, 70);
            this.l_titulo.TabIndex = 0;
            this.l_titulo.Text = "TeldaLor";
            this.l_titulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t_cerrar
            // 
            this.t_cerrar.Interval = 2500;
            this.t_cerrar.Tick += new System.EventHandler(this.t_cerrar_Tick);
            // 
            // formPresentacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.l_titulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "formPresentacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.formPresentacion_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label l_titulo;
        private System.Windows.Forms.Timer t_cerrar;
    }
}
