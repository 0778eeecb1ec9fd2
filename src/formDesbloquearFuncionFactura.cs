/*
 * Asks for the administrator password plus the client key and amount of a selected record before
 * that locked record may be opened, and returns OK only when all of them match. The caller fills
 * m_clave and m_importe from the record before showing the form. Aceptar first runs CamposValidos,
 * then reads the user row through function.inicia, checks the encoded password and the
 * ADMINISTRADOR role, and finally compares the two typed values with the fields. The first
 * mismatch shows a message, focuses the offending box and keeps the form open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    public class formDesbloquearFuncionFactura : System.Windows.Forms.Form
    {
        public System.Windows.Forms.TextBox t_importe;
        public System.Windows.Forms.TextBox t_clave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label l_mensajeacceso;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label l_usuario;
        public System.Windows.Forms.TextBox t_password;
        private System.Windows.Forms.Label l_contrasenia;
        public System.Windows.Forms.TextBox t_usuario;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        /// <summary>
        /// These hold the expected client key and amount, which are compared as exact strings; both
        /// stay "0" unless the caller sets them.
        /// </summary>
        public string m_clave = "0";
        public string m_importe = "0";
        private System.ComponentModel.IContainer components = null;

        public formDesbloquearFuncionFactura()
        {
            InitializeComponent();
        }

        private void b_aceptar_Click(object sender, System.EventArgs e)
        {
            if (CamposValidos())
            {
                System.Data.DataTable mUsuario;
                // Single quotes are doubled so the name stays inside the SQL literal. A null
                // result ends the click without a message.
                mUsuario = function.inicia("SELECT * FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");
                if (mUsuario != null)
                {
                    if (mUsuario.Rows.Count > 0)
                    {
                        // Matches only when the stored clave equals function.Codifica of the typed
                        // password.
                        if (mUsuario.Rows[0]["clave"].ToString() != function.Codifica(t_password.Text))
                        {
                            MessageBox.Show("La contraseña del usuario es incorrecta.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            t_password.Focus();
                        }
                        else
                        {
                            // Only the exact role text ADMINISTRADOR continues to the record
                            // checks.
                            if (mUsuario.Rows[0]["tipousuario"].ToString() != "ADMINISTRADOR")
                            {
                                MessageBox.Show("Este usuario no tiene los permisos de Administrador.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                // This is reached only after the administrator is confirmed.
                                // Ordinary string equality applies, so a leading space or a
                                // different case fails.
                                if (t_clave.Text != m_clave)
                                {
                                    MessageBox.Show("No coincide la clave capturada, con la clave del registro seleccionado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    t_clave.Focus();
                                    return;
                                }

                                // The comparison is on text, not numbers: with m_importe set to
                                // "150.00", typing 150 or 150.0 is rejected.
                                if (t_importe.Text != m_importe)
                                {
                                    MessageBox.Show("No coincide el importe capturado, con el importe del registro seleccionado.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    t_importe.Focus();
                                    return;
                                }

                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("El usuario no es válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        t_usuario.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the user and password boxes are non-empty, checking the user
        /// first. The client key and amount are not checked here, so empty boxes go on to the
        /// comparisons.
        /// </summary>
        private bool CamposValidos()
        {
            bool mValido = false;

            if (t_usuario.Text == "")
            {
                MessageBox.Show("Debe especificar el usuario.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_usuario.Focus();
            }
            else if (t_password.Text == "")
            {
                MessageBox.Show("Debe especificar una contraseña.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_password.Focus();
            }
            else
                mValido = true;

            return mValido;
        }

        private void b_cancelar_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The user box is disabled, so the name stays at its designer text ADMIN and only the
        /// password is typed.
        /// </summary>
        private void formDesbloquearFuncionFactura_Load(object sender, System.EventArgs e)
        {
            t_usuario.Enabled = false;
            t_usuario.Focus();
        }

        private void t_usuario_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                this.t_password.Focus();
        }

        /// <summary>
        /// Enter moves focus from the password to the client key, then the amount, then Aceptar,
        /// without submitting.
        /// </summary>
        private void t_password_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                this.t_clave.Focus();
        }

        private void t_clave_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                this.t_importe.Focus();
        }

        private void t_importe_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                this.b_aceptar.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The password box allows 10 characters, the client key 20 and the amount 30. ControlBox
        /// is off and Escape triggers b_cancelar.
        /// </summary>
        private void InitializeComponent()
        {
            this.t_importe = new System.Windows.Forms.TextBox();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.l_mensajeacceso = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.l_usuario = new System.Windows.Forms.Label();
            this.t_password = new System.Windows.Forms.TextBox();
            this.l_contrasenia = new System.Windows.Forms.Label();
            this.t_usuario = new System.Windows.Forms.TextBox();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_importe
            // 
            this.t_importe.Font = new System.Drawing.Font("Arial", 10F);
            this.t_importe.Location = new System.Drawing.Point(159, 247);
            this.t_importe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_importe.MaxLength = 30;
            this.t_importe.Name = "t_importe";
            this.t_importe.Size = new System.Drawing.Size(168, 23);
            this.t_importe.TabIndex = 38;
            this.t_importe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_importe_KeyPress);
            // 
            // t_clave
            // 
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(159, 214);
            this.t_clave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_clave.MaxLength = 20;
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(168, 23);
            this.t_clave.TabIndex = 37;
            this.t_clave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(31, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 16);
            this.label1.TabIndex = 40;
            this.label1.Text = "Importe ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(31, 214);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 16);
            this.label2.TabIndex = 39;
            this.label2.Text = "Clave cliente";
            // 
            // l_mensajeacceso
            // 
            this.l_mensajeacceso.Font = new System.Drawing.Font("Arial", 10F);
            this.l_mensajeacceso.Location = new System.Drawing.Point(14, 11);
            this.l_mensajeacceso.Name = "l_mensajeacceso";
            this.l_mensajeacceso.Size = new System.Drawing.Size(352, 84);
            this.l_mensajeacceso.TabIndex = 36;
            this.l_mensajeacceso.Text = "El registro al que intenta acceder se encuentra bloqueado. Proporcione los datos " +
    "del Administrador para desbloquearlo.";
            this.l_mensajeacceso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.l_usuario);
            this.groupBox1.Controls.Add(this.t_password);
            this.groupBox1.Controls.Add(this.l_contrasenia);
            this.groupBox1.Controls.Add(this.t_usuario);
            this.groupBox1.Location = new System.Drawing.Point(14, 98);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(398, 108);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            // 
            // l_usuario
            // 
            this.l_usuario.AutoSize = true;
            this.l_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.l_usuario.Location = new System.Drawing.Point(17, 22);
            this.l_usuario.Name = "l_usuario";
            this.l_usuario.Size = new System.Drawing.Size(56, 16);
            this.l_usuario.TabIndex = 25;
            this.l_usuario.Text = "Usuario";
            // 
            // t_password
            // 
            this.t_password.Font = new System.Drawing.Font("Arial", 10F);
            this.t_password.Location = new System.Drawing.Point(145, 59);
            this.t_password.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_password.MaxLength = 10;
            this.t_password.Name = "t_password";
            this.t_password.PasswordChar = '*';
            this.t_password.Size = new System.Drawing.Size(168, 23);
            this.t_password.TabIndex = 3;
            this.t_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_password_KeyPress);
            // 
            // l_contrasenia
            // 
            this.l_contrasenia.AutoSize = true;
            this.l_contrasenia.Font = new System.Drawing.Font("Arial", 10F);
            this.l_contrasenia.Location = new System.Drawing.Point(17, 63);
            this.l_contrasenia.Name = "l_contrasenia";
            this.l_contrasenia.Size = new System.Drawing.Size(82, 16);
            this.l_contrasenia.TabIndex = 26;
            this.l_contrasenia.Text = "Contraseña";
            // 
            // t_usuario
            // 
            this.t_usuario.Font = new System.Drawing.Font("Arial", 10F);
            this.t_usuario.Location = new System.Drawing.Point(145, 22);
            this.t_usuario.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_usuario.MaxLength = 10;
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new System.Drawing.Size(168, 23);
            this.t_usuario.TabIndex = 2;
            this.t_usuario.Text = "ADMIN";
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(240, 325);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 34);
            this.b_cancelar.TabIndex = 35;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(61, 325);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 34);
            this.b_aceptar.TabIndex = 34;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // formDesbloquearFuncionFactura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(428, 389);
            this.ControlBox = false;
            this.Controls.Add(this.t_importe);
            this.Controls.Add(this.t_clave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.l_mensajeacceso);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formDesbloquearFuncionFactura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Desbloquear función factura";
            this.Load += new System.EventHandler(this.formDesbloquearFuncionFactura_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
