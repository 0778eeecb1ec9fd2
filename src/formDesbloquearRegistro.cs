/*
 * Asks for an administrator's user name and password before a locked record may be opened. On
 * Aceptar, the fields are checked, the user row is loaded through function.inicia and the encoded
 * password and user type are compared. The dialog closes with OK only when the password matches
 * and the type is ADMINISTRADOR. Cancelar or Escape closes it with Cancel. The caller reads the
 * outcome from the DialogResult returned by ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TeldaLor
{
    public class formDesbloquearRegistro : Form
    {
        public Label l_mensajeacceso;
        private GroupBox groupBox1;
        private Label l_usuario;
        public TextBox t_password;
        private Label l_contrasenia;
        public TextBox t_usuario;
        private Button b_cancelar;
        private Button b_aceptar;
        private IContainer components = null;

        #region Constructor de la clase
        public formDesbloquearRegistro()
        {
            InitializeComponent();
        }        
        #endregion

        #region Botón Aceptar
        /// <summary>
        /// The checks run in order and stop at the first failure, each with its own message; only a
        /// full pass ends the dialog.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {

            if (CamposValidos())
            {
                // Doubling single quotes keeps the name inside the SQL literal, so O'Neil is sent
                // as 'O''Neil'.
                System.Data.DataTable dt = function.inicia("SELECT * FROM usuarios WHERE usuario = '"
                    + t_usuario.Text.Replace("'", "''") + "'", "usuarios");
                // A null table shows no message here, and the dialog stays open for another try.
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {


                        // Only the first matching row is used, and the stored clave is compared
                        // with function.Codifica of the typed text, not with the plain text.
                        if (dt.Rows[0]["clave"].ToString() != function.Codifica(t_password.Text))
                        {
                            MessageBox.Show("La contraseña del usuario es incorrecta.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            t_password.Focus();
                        }
                        else if (dt.Rows[0]["tipousuario"].ToString() != "ADMINISTRADOR")
                        {
                            MessageBox.Show("Este usuario no tiene los permisos de Administrador.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {
                            // Setting DialogResult before Close is what lets the ShowDialog caller
                            // see OK.
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("El usuario no es válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        t_usuario.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false on the first empty field, after showing a message and focusing that box;
        /// whitespace alone counts as filled.
        /// </summary>
        private bool CamposValidos()
        {
            bool res = false;

            if (t_usuario.Text == "")
            {
                MessageBox.Show("Debe especificar el usuario.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                t_usuario.Focus();
            }
            else if (t_password.Text == "")
            {
                MessageBox.Show("Debe especificar una constraseña.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                t_password.Focus();
            }
            else
                res = true;

            
            return res;
        }
        #endregion

        #region Botón Cancelar
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // This is also reached through Escape, because the form's CancelButton is b_cancelar.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion



        private void formDesbloquearRegistro_Load(object sender, EventArgs e)
        {
            t_usuario.Focus();
        }

        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e)
        {

            // KeyChar 13 is Enter; it moves focus to the next control instead of submitting
            // straight away.
            if (e.KeyChar == 13)
                t_password.Focus();

        }

        private void t_password_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Moving focus to the button means a second Enter presses Aceptar.
            if (e.KeyChar == 13)
                b_aceptar.Focus();

        }

        private void l_usuario_Click(object sender, EventArgs e)
        {

        }

        private void t_usuario_TextChanged(object sender, EventArgs e)
        {

        }

        private void t_password_TextChanged(object sender, EventArgs e)
        {

        }

        private void l_contrasenia_Click(object sender, EventArgs e)
        {

        }

        private void l_mensajeacceso_Click(object sender, EventArgs e)
        {

        }


        #region Limpiar los recursos que está utilizando
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Inicializar el formulario
        /// <summary>
        /// ControlBox is false, so the form has no title-bar close box and can be left only through
        /// the two buttons or Escape.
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
            this.l_mensajeacceso.TabIndex = 32;
            this.l_mensajeacceso.Text = "El registro al que intenta acceder se encuentra bloqueado. Proporcione los datos " +
    "del Administrador para desbloquearlo.";
            this.l_mensajeacceso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l_mensajeacceso.Click += new System.EventHandler(this.l_mensajeacceso_Click);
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
            this.groupBox1.TabIndex = 29;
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
            this.l_usuario.Click += new System.EventHandler(this.l_usuario_Click);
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
            this.t_password.TextChanged += new System.EventHandler(this.t_password_TextChanged);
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
            this.l_contrasenia.Click += new System.EventHandler(this.l_contrasenia_Click);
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
            this.t_usuario.TextChanged += new System.EventHandler(this.t_usuario_TextChanged);
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(240, 239);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 35);
            this.b_cancelar.TabIndex = 31;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(61, 239);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 35);
            this.b_aceptar.TabIndex = 30;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // formDesbloquearRegistro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(391, 309);
            this.ControlBox = false;
            this.Controls.Add(this.l_mensajeacceso);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "formDesbloquearRegistro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Desbloquear registro";
            this.Load += new System.EventHandler(this.formDesbloquearRegistro_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
