namespace TeldaLor
{
    partial class formCargaCertificadoHistorial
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
            this.l_mensaje = new System.Windows.Forms.Label();
            this.l_nocertificado = new System.Windows.Forms.Label();
            this.l_certificado = new System.Windows.Forms.Label();
            this.t_certificado = new System.Windows.Forms.TextBox();
            this.b_abrircertificado = new System.Windows.Forms.Button();
            this.l_passwordllave = new System.Windows.Forms.Label();
            this.t_passwordllave = new System.Windows.Forms.TextBox();
            this.l_llave = new System.Windows.Forms.Label();
            this.t_llavecertificado = new System.Windows.Forms.TextBox();
            this.b_abrirllave = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_mensaje
            // 
            this.l_mensaje.AutoSize = true;
            this.l_mensaje.Location = new System.Drawing.Point(14, 14);
            this.l_mensaje.Name = "l_mensaje";
            this.l_mensaje.Size = new System.Drawing.Size(500, 18);
            this.l_mensaje.TabIndex = 0;
            this.l_mensaje.Text = "Cargue el certificado (CSD) con el que se timbró el CFDI.";
            // 
            // l_nocertificado
            // 
            this.l_nocertificado.AutoSize = true;
            this.l_nocertificado.Location = new System.Drawing.Point(14, 40);
            this.l_nocertificado.Name = "l_nocertificado";
            this.l_nocertificado.Size = new System.Drawing.Size(500, 18);
            this.l_nocertificado.TabIndex = 1;
            this.l_nocertificado.Text = "Número de certificado:";
            // 
            // l_certificado
            // 
            this.l_certificado.AutoSize = true;
            this.l_certificado.Location = new System.Drawing.Point(14, 74);
            this.l_certificado.Name = "l_certificado";
            this.l_certificado.Size = new System.Drawing.Size(120, 18);
            this.l_certificado.TabIndex = 2;
            this.l_certificado.Text = "Certificado (.cer)";
            // 
            // t_certificado
            // 
            this.t_certificado.Location = new System.Drawing.Point(150, 71);
            this.t_certificado.Name = "t_certificado";
            this.t_certificado.Size = new System.Drawing.Size(300, 23);
            this.t_certificado.TabIndex = 3;
            this.t_certificado.ReadOnly = true;
            // 
            // b_abrircertificado
            // 
            this.b_abrircertificado.Location = new System.Drawing.Point(456, 70);
            this.b_abrircertificado.Name = "b_abrircertificado";
            this.b_abrircertificado.Size = new System.Drawing.Size(60, 25);
            this.b_abrircertificado.TabIndex = 4;
            this.b_abrircertificado.Text = "...";
            this.b_abrircertificado.UseVisualStyleBackColor = true;
            this.b_abrircertificado.Click += new System.EventHandler(this.b_abrircertificado_Click);
            // 
            // l_passwordllave
            // 
            this.l_passwordllave.AutoSize = true;
            this.l_passwordllave.Location = new System.Drawing.Point(14, 106);
            this.l_passwordllave.Name = "l_passwordllave";
            this.l_passwordllave.Size = new System.Drawing.Size(120, 18);
            this.l_passwordllave.TabIndex = 5;
            this.l_passwordllave.Text = "Contraseña llave";
            // 
            // t_passwordllave
            // 
            this.t_passwordllave.Location = new System.Drawing.Point(150, 103);
            this.t_passwordllave.Name = "t_passwordllave";
            this.t_passwordllave.Size = new System.Drawing.Size(200, 23);
            this.t_passwordllave.TabIndex = 6;
            this.t_passwordllave.UseSystemPasswordChar = true;
            // 
            // l_llave
            // 
            this.l_llave.AutoSize = true;
            this.l_llave.Location = new System.Drawing.Point(14, 138);
            this.l_llave.Name = "l_llave";
            this.l_llave.Size = new System.Drawing.Size(120, 18);
            this.l_llave.TabIndex = 7;
            this.l_llave.Text = "Llave (.key)";
            // 
            // t_llavecertificado
            // 
            this.t_llavecertificado.Location = new System.Drawing.Point(150, 135);
            this.t_llavecertificado.Name = "t_llavecertificado";
            this.t_llavecertificado.Size = new System.Drawing.Size(300, 23);
            this.t_llavecertificado.TabIndex = 8;
            this.t_llavecertificado.ReadOnly = true;
            // 
            // b_abrirllave
            // 
            this.b_abrirllave.Location = new System.Drawing.Point(456, 134);
            this.b_abrirllave.Name = "b_abrirllave";
            this.b_abrirllave.Size = new System.Drawing.Size(60, 25);
            this.b_abrirllave.TabIndex = 9;
            this.b_abrirllave.Text = "...";
            this.b_abrirllave.UseVisualStyleBackColor = true;
            this.b_abrirllave.Click += new System.EventHandler(this.b_abrirllave_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(280, 178);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(110, 30);
            this.b_aceptar.TabIndex = 10;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(406, 178);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(110, 30);
            this.b_cancelar.TabIndex = 11;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // formCargaCertificadoHistorial
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(532, 240);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_abrirllave);
            this.Controls.Add(this.t_llavecertificado);
            this.Controls.Add(this.l_llave);
            this.Controls.Add(this.t_passwordllave);
            this.Controls.Add(this.l_passwordllave);
            this.Controls.Add(this.b_abrircertificado);
            this.Controls.Add(this.t_certificado);
            this.Controls.Add(this.l_certificado);
            this.Controls.Add(this.l_nocertificado);
            this.Controls.Add(this.l_mensaje);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formCargaCertificadoHistorial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Certificado del CFDI";
            this.Load += new System.EventHandler(this.formCargaCertificadoHistorial_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label l_mensaje;
        private System.Windows.Forms.Label l_nocertificado;
        private System.Windows.Forms.Label l_certificado;
        private System.Windows.Forms.TextBox t_certificado;
        private System.Windows.Forms.Button b_abrircertificado;
        private System.Windows.Forms.Label l_passwordllave;
        private System.Windows.Forms.TextBox t_passwordllave;
        private System.Windows.Forms.Label l_llave;
        private System.Windows.Forms.TextBox t_llavecertificado;
        private System.Windows.Forms.Button b_abrirllave;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
