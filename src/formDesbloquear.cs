/*
 * Asks for an administrator's user name and password, or in configuration mode a single
 * authorization key, before the caller may open a locked function, and reports the outcome through
 * DialogResult. The caller sets m_configuracion before showing the form. The Load handler hides
 * the user field in that mode, and the Aceptar handler either looks the user up through
 * function.inicia or compares the key with Globales.mp_serie1. A passing check sets OK and closes
 * the form, failed checks show a message and keep it open, and Cancelar or Escape closes it with
 * Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    public class formDesbloquear : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label l_mensajeacceso;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label l_usuario;
        public System.Windows.Forms.TextBox t_password;
        private System.Windows.Forms.Label l_contrasenia;
        public System.Windows.Forms.TextBox t_usuario;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        /// <summary>
        /// Selects the mode and must be set before the form loads, because both the Load handler
        /// and the Aceptar handler read it.
        /// </summary>
        public bool m_configuracion = false;
        private System.ComponentModel.IContainer components = null;

        public formDesbloquear()
        {
            InitializeComponent();
        }

        private void b_aceptar_Click(object sender, System.EventArgs e)
        {
            // In normal mode both boxes are required and checked against the usuarios table; in
            // configuration mode only the password box is read.
            if (!m_configuracion)
            {
                if (CamposValidos())
                {
                    System.Data.DataTable mUsuario;
                    // Single quotes are doubled so a name such as O'Brien stays inside the SQL
                    // string literal. When inicia returns null, the click ends with no message.
                    mUsuario = function.inicia("SELECT * FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");
                    if (mUsuario != null)
                    {
                        if (mUsuario.Rows.Count > 0)
                        {
                            // The stored clave column is compared with function.Codifica applied
                            // to the typed text, so a match needs the column to hold Codifica's
                            // output for that password.
                            if (mUsuario.Rows[0]["clave"].ToString() != function.Codifica(t_password.Text))
                            {
                                MessageBox.Show("La contraseña del usuario es incorrecta.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                t_password.Focus();
                            }
                            else
                            {
                                // The role must equal the exact text ADMINISTRADOR; any other
                                // value, including a different casing, is refused.
                                if (mUsuario.Rows[0]["tipousuario"].ToString() != "ADMINISTRADOR")
                                {
                                    MessageBox.Show("Este usuario no tiene los permisos de Administrador.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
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
            else
            {
                // This is a plain string comparison of the typed text with Globales.mp_serie1; the
                // hidden user box is not read in this mode.
                if (t_password.Text != Globales.mp_serie1)
                {
                    MessageBox.Show("La clave de autorización es incorrecta.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Checks the user box before the password box, shows a message only for the first empty
        /// box and focuses it. Whitespace counts as content, so "  " passes.
        /// </summary>
        private bool CamposValidos()
        {
            bool mValido = false;

            if (t_usuario.Text == "")
            {
                MessageBox.Show("Debe especificar el usuario.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_usuario.Focus();
            }
            else
                if (t_password.Text == "")
                {
                    MessageBox.Show("Debe especificar una constraseña.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
        /// In configuration mode the user label and box are hidden, so only the password field is
        /// left visible.
        /// </summary>
        private void formDesbloquear_Load(object sender, System.EventArgs e)
        {
            if (m_configuracion)
            {
                l_usuario.Visible = t_usuario.Visible = false;
                t_password.Focus();
            }
            else
                t_usuario.Focus();
        }

        /// <summary>
        /// Enter moves focus to the password box instead of submitting.
        /// </summary>
        private void t_usuario_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                this.t_password.Focus();
        }

        /// <summary>
        /// Enter only moves focus to Aceptar; a second Enter then presses that focused button.
        /// </summary>
        private void t_password_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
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
        /// ControlBox is off and CancelButton is b_cancelar, so Escape or Cancelar is the only way
        /// to close the form other than a passing Aceptar. Both text boxes accept at most 10
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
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
            // l_mensajeacceso
            // 
            this.l_mensajeacceso.Font = new System.Drawing.Font("Arial", 10F);
            this.l_mensajeacceso.Location = new System.Drawing.Point(14, 11);
            this.l_mensajeacceso.Name = "l_mensajeacceso";
            this.l_mensajeacceso.Size = new System.Drawing.Size(352, 84);
            this.l_mensajeacceso.TabIndex = 36;
            this.l_mensajeacceso.Text = "La función al que intenta acceder se encuentra bloqueada. Proporcione los datos d" +
    "el Administrador para desbloquearla.";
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
            this.groupBox1.Size = new System.Drawing.Size(345, 108);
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
            this.t_password.UseSystemPasswordChar = true;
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
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(240, 233);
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
            this.b_aceptar.Location = new System.Drawing.Point(61, 233);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 34);
            this.b_aceptar.TabIndex = 34;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // formDesbloquear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(394, 288);
            this.ControlBox = false;
            this.Controls.Add(this.l_mensajeacceso);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formDesbloquear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Desbloquear función";
            this.Load += new System.EventHandler(this.formDesbloquear_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
