namespace TeldaLor
{
    partial class formHerramientasRestauracion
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
            this.t_archivo = new System.Windows.Forms.TextBox();
            this.b_examinar = new System.Windows.Forms.Button();
            this.b_restaurar = new System.Windows.Forms.Button();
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
            this.label1.Text = "Archivo de respaldo que se restaurará:";
            // 
            // t_archivo
            // 
            this.t_archivo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_archivo.Location = new System.Drawing.Point(15, 38);
            this.t_archivo.Name = "t_archivo";
            this.t_archivo.Size = new System.Drawing.Size(370, 23);
            this.t_archivo.TabIndex = 1;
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
            // b_restaurar
            // 
            this.b_restaurar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_restaurar.Location = new System.Drawing.Point(108, 80);
            this.b_restaurar.Name = "b_restaurar";
            this.b_restaurar.Size = new System.Drawing.Size(130, 36);
            this.b_restaurar.TabIndex = 3;
            this.b_restaurar.Text = "&Restaurar";
            this.b_restaurar.UseVisualStyleBackColor = true;
            this.b_restaurar.Click += new System.EventHandler(this.b_restaurar_Click);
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
            // formHerramientasRestauracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(492, 130);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_restaurar);
            this.Controls.Add(this.b_examinar);
            this.Controls.Add(this.t_archivo);
            this.Controls.Add(this.label1);
            this.Name = "formHerramientasRestauracion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recuperar respaldo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox t_archivo;
        private System.Windows.Forms.Button b_examinar;
        private System.Windows.Forms.Button b_restaurar;
        private System.Windows.Forms.Button b_salir;
    }
}
