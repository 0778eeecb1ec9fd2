namespace TeldaLor
{
    partial class formTimbresDisponibles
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.l_contratados = new System.Windows.Forms.Label();
            this.t_contratados = new System.Windows.Forms.TextBox();
            this.l_usados = new System.Windows.Forms.Label();
            this.t_usados = new System.Windows.Forms.TextBox();
            this.l_disponibles = new System.Windows.Forms.Label();
            this.t_disponibles = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_contratados
            // 
            this.l_contratados.AutoSize = true;
            this.l_contratados.Location = new System.Drawing.Point(14, 18);
            this.l_contratados.Name = "l_contratados";
            this.l_contratados.Size = new System.Drawing.Size(160, 18);
            this.l_contratados.TabIndex = 0;
            this.l_contratados.Text = "Timbres contratados";
            // 
            // t_contratados
            // 
            this.t_contratados.Location = new System.Drawing.Point(190, 15);
            this.t_contratados.Name = "t_contratados";
            this.t_contratados.Size = new System.Drawing.Size(100, 23);
            this.t_contratados.TabIndex = 1;
            this.t_contratados.ReadOnly = true;
            this.t_contratados.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_usados
            // 
            this.l_usados.AutoSize = true;
            this.l_usados.Location = new System.Drawing.Point(14, 48);
            this.l_usados.Name = "l_usados";
            this.l_usados.Size = new System.Drawing.Size(160, 18);
            this.l_usados.TabIndex = 2;
            this.l_usados.Text = "Timbres usados";
            // 
            // t_usados
            // 
            this.t_usados.Location = new System.Drawing.Point(190, 45);
            this.t_usados.Name = "t_usados";
            this.t_usados.Size = new System.Drawing.Size(100, 23);
            this.t_usados.TabIndex = 3;
            this.t_usados.ReadOnly = true;
            this.t_usados.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // l_disponibles
            // 
            this.l_disponibles.AutoSize = true;
            this.l_disponibles.Location = new System.Drawing.Point(14, 78);
            this.l_disponibles.Name = "l_disponibles";
            this.l_disponibles.Size = new System.Drawing.Size(160, 18);
            this.l_disponibles.TabIndex = 4;
            this.l_disponibles.Text = "Timbres disponibles";
            // 
            // t_disponibles
            // 
            this.t_disponibles.Location = new System.Drawing.Point(190, 75);
            this.t_disponibles.Name = "t_disponibles";
            this.t_disponibles.Size = new System.Drawing.Size(100, 23);
            this.t_disponibles.TabIndex = 5;
            this.t_disponibles.ReadOnly = true;
            this.t_disponibles.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(180, 112);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(110, 30);
            this.b_aceptar.TabIndex = 6;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // formTimbresDisponibles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AcceptButton = this.b_aceptar;
            this.CancelButton = this.b_aceptar;
            this.ClientSize = new System.Drawing.Size(306, 174);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.t_disponibles);
            this.Controls.Add(this.l_disponibles);
            this.Controls.Add(this.t_usados);
            this.Controls.Add(this.l_usados);
            this.Controls.Add(this.t_contratados);
            this.Controls.Add(this.l_contratados);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formTimbresDisponibles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Timbres disponibles";
            this.Load += new System.EventHandler(this.formTimbresDisponibles_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label l_contratados;
        private System.Windows.Forms.TextBox t_contratados;
        private System.Windows.Forms.Label l_usados;
        private System.Windows.Forms.TextBox t_usados;
        private System.Windows.Forms.Label l_disponibles;
        private System.Windows.Forms.TextBox t_disponibles;
        private System.Windows.Forms.Button b_aceptar;
    }
}
