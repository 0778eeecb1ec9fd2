namespace TeldaLor
{
    partial class formAcceso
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.l_usuario = new System.Windows.Forms.Label();
            this.cb_usuario = new System.Windows.Forms.ComboBox();
            this.l_contrasenia = new System.Windows.Forms.Label();
            this.t_password = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_usuario);
            this.groupBox1.Controls.Add(this.cb_usuario);
            this.groupBox1.Controls.Add(this.l_contrasenia);
            this.groupBox1.Controls.Add(this.t_password);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Acceso";
            // 
            // l_usuario
            // 
            this.l_usuario.AutoSize = true;
            this.l_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.l_usuario.Location = new System.Drawing.Point(16, 34);
            this.l_usuario.Name = "l_usuario";
            this.l_usuario.Size = new System.Drawing.Size(55, 16);
            this.l_usuario.TabIndex = 0;
            this.l_usuario.Text = "Usuario";
            // 
            // cb_usuario
            // 
            this.cb_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_usuario.FormattingEnabled = true;
            this.cb_usuario.Location = new System.Drawing.Point(120, 30);
            this.cb_usuario.Name = "cb_usuario";
            this.cb_usuario.Size = new System.Drawing.Size(190, 24);
            this.cb_usuario.TabIndex = 1;
            // 
            // l_contrasenia
            // 
            this.l_contrasenia.AutoSize = true;
            this.l_contrasenia.Font = new System.Drawing.Font("Arial", 10F);
            this.l_contrasenia.Location = new System.Drawing.Point(16, 70);
            this.l_contrasenia.Name = "l_contrasenia";
            this.l_contrasenia.Size = new System.Drawing.Size(81, 16);
            this.l_contrasenia.TabIndex = 2;
            this.l_contrasenia.Text = "Contraseña";
            // 
            // t_password
            // 
            this.t_password.Font = new System.Drawing.Font("Arial", 10F);
            this.t_password.Location = new System.Drawing.Point(120, 67);
            this.t_password.Name = "t_password";
            this.t_password.Size = new System.Drawing.Size(190, 23);
            this.t_password.TabIndex = 3;
            this.t_password.UseSystemPasswordChar = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(70, 140);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 34);
            this.b_aceptar.TabIndex = 1;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(200, 140);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 34);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // formAcceso
            // 
            this.AcceptButton = this.b_aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(358, 190);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formAcceso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TeldaLor";
            this.Load += new System.EventHandler(this.formAcceso_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label l_usuario;
        private System.Windows.Forms.ComboBox cb_usuario;
        private System.Windows.Forms.Label l_contrasenia;
        private System.Windows.Forms.TextBox t_password;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
