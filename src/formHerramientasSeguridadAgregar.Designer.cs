namespace TeldaLor
{
    partial class formHerramientasSeguridadAgregar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_tipousuario = new System.Windows.Forms.ComboBox();
            this.t_password2 = new System.Windows.Forms.TextBox();
            this.t_password = new System.Windows.Forms.TextBox();
            this.t_usuario = new System.Windows.Forms.TextBox();
            this.l_privilegios = new System.Windows.Forms.Label();
            this.l_clave2 = new System.Windows.Forms.Label();
            this.l_clave = new System.Windows.Forms.Label();
            this.l_usuario = new System.Windows.Forms.Label();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_tipousuario);
            this.groupBox1.Controls.Add(this.t_password2);
            this.groupBox1.Controls.Add(this.t_password);
            this.groupBox1.Controls.Add(this.t_usuario);
            this.groupBox1.Controls.Add(this.l_privilegios);
            this.groupBox1.Controls.Add(this.l_clave2);
            this.groupBox1.Controls.Add(this.l_clave);
            this.groupBox1.Controls.Add(this.l_usuario);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(387, 183);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cb_tipousuario
            // 
            this.cb_tipousuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tipousuario.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_tipousuario.FormattingEnabled = true;
            this.cb_tipousuario.Location = new System.Drawing.Point(171, 133);
            this.cb_tipousuario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_tipousuario.Name = "cb_tipousuario";
            this.cb_tipousuario.Size = new System.Drawing.Size(186, 24);
            this.cb_tipousuario.TabIndex = 8;
            this.cb_tipousuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_tipousuario_KeyPress);
            // 
            // t_password2
            // 
            this.t_password2.Font = new System.Drawing.Font("Arial", 10F);
            this.t_password2.Location = new System.Drawing.Point(171, 97);
            this.t_password2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_password2.MaxLength = 10;
            this.t_password2.Name = "t_password2";
            this.t_password2.PasswordChar = '*';
            this.t_password2.Size = new System.Drawing.Size(186, 23);
            this.t_password2.TabIndex = 6;
            this.t_password2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_password2_KeyPress);
            // 
            // t_password
            // 
            this.t_password.Font = new System.Drawing.Font("Arial", 10F);
            this.t_password.Location = new System.Drawing.Point(171, 62);
            this.t_password.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_password.MaxLength = 10;
            this.t_password.Name = "t_password";
            this.t_password.PasswordChar = '*';
            this.t_password.Size = new System.Drawing.Size(186, 23);
            this.t_password.TabIndex = 4;
            this.t_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_password_KeyPress);
            // 
            // t_usuario
            // 
            this.t_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.t_usuario.Location = new System.Drawing.Point(171, 27);
            this.t_usuario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_usuario.MaxLength = 10;
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new System.Drawing.Size(186, 23);
            this.t_usuario.TabIndex = 2;
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // l_privilegios
            // 
            this.l_privilegios.AutoSize = true;
            this.l_privilegios.Font = new System.Drawing.Font("Arial", 10F);
            this.l_privilegios.Location = new System.Drawing.Point(17, 137);
            this.l_privilegios.Name = "l_privilegios";
            this.l_privilegios.Size = new System.Drawing.Size(106, 16);
            this.l_privilegios.TabIndex = 4;
            this.l_privilegios.Text = "Tipo de usuario";
            // 
            // l_clave2
            // 
            this.l_clave2.AutoSize = true;
            this.l_clave2.Font = new System.Drawing.Font("Arial", 10F);
            this.l_clave2.Location = new System.Drawing.Point(17, 101);
            this.l_clave2.Name = "l_clave2";
            this.l_clave2.Size = new System.Drawing.Size(117, 16);
            this.l_clave2.TabIndex = 4;
            this.l_clave2.Text = "Confirme la clave";
            // 
            // l_clave
            // 
            this.l_clave.AutoSize = true;
            this.l_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.l_clave.Location = new System.Drawing.Point(17, 65);
            this.l_clave.Name = "l_clave";
            this.l_clave.Size = new System.Drawing.Size(113, 16);
            this.l_clave.TabIndex = 2;
            this.l_clave.Text = "Clave de acceso";
            // 
            // l_usuario
            // 
            this.l_usuario.AutoSize = true;
            this.l_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.l_usuario.Location = new System.Drawing.Point(17, 31);
            this.l_usuario.Name = "l_usuario";
            this.l_usuario.Size = new System.Drawing.Size(131, 16);
            this.l_usuario.TabIndex = 0;
            this.l_usuario.Text = "Nombre del usuario";
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(252, 217);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 33);
            this.b_cancelar.TabIndex = 52;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(80, 217);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 33);
            this.b_aceptar.TabIndex = 50;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // formHerramientasSeguridadAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(421, 263);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formHerramientasSeguridadAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos de usuario";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formHerramientasSeguridadAgregar_FormClosing);
            this.Load += new System.EventHandler(this.formHerramientasSeguridadAgregar_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox cb_tipousuario;
        public System.Windows.Forms.TextBox t_password2;
        public System.Windows.Forms.TextBox t_password;
        public System.Windows.Forms.TextBox t_usuario;
        private System.Windows.Forms.Label l_privilegios;
        private System.Windows.Forms.Label l_clave2;
        private System.Windows.Forms.Label l_clave;
        private System.Windows.Forms.Label l_usuario;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
    }
}
