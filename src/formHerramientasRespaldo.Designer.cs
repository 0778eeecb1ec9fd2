namespace TeldaLor
{
    partial class formHerramientasRespaldo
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
            this.t_ruta = new System.Windows.Forms.TextBox();
            this.b_examinar = new System.Windows.Forms.Button();
            this.b_respaldar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Carpeta donde se guardará el respaldo:";
            // 
            // t_ruta
            // 
            this.t_ruta.Font = new System.Drawing.Font("Arial", 10F);
            this.t_ruta.Location = new System.Drawing.Point(15, 38);
            this.t_ruta.Name = "t_ruta";
            this.t_ruta.Size = new System.Drawing.Size(370, 23);
            this.t_ruta.TabIndex = 1;
            // 
            // b_examinar
            // 
            this.b_examinar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_examinar.Location = new System.Drawing.Point(391, 36);
            this.b_examinar.Name = "b_examinar";
            this.b_examinar.Size = new System.Drawing.Size(85, 27);
            this.b_examinar.TabIndex = 2;
            this.b_examinar.Text = "&Examinar";
            this.b_examinar.UseVisualStyleBackColor = true;
            this.b_examinar.Click += new System.EventHandler(this.b_examinar_Click);
            // 
            // b_respaldar
            // 
            this.b_respaldar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_respaldar.Location = new System.Drawing.Point(108, 80);
            this.b_respaldar.Name = "b_respaldar";
            this.b_respaldar.Size = new System.Drawing.Size(130, 36);
            this.b_respaldar.TabIndex = 3;
            this.b_respaldar.Text = "&Respaldar";
            this.b_respaldar.UseVisualStyleBackColor = true;
            this.b_respaldar.Click += new System.EventHandler(this.b_respaldar_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(254, 80);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(130, 36);
            this.b_salir.TabIndex = 4;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formHerramientasRespaldo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(492, 130);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_respaldar);
            this.Controls.Add(this.b_examinar);
            this.Controls.Add(this.t_ruta);
            this.Controls.Add(this.label1);
            this.Name = "formHerramientasRespaldo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Respaldar datos";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_ruta;
        private System.Windows.Forms.Button b_examinar;
        private System.Windows.Forms.Button b_respaldar;
        private System.Windows.Forms.Button b_salir;
    }
}
