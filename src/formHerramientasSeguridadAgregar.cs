/*
 * Dialog for adding a user to the usuarios table or changing an existing one. Before showing it,
 * the caller sets m_funcion to Globales.m_agregar or Globales.m_modificar; for a change it also
 * sets m_usuario, m_password and m_tipousuario. Load reads these fields and the logged-in user in
 * Globales to fill the type list and lock controls. Accept checks the fields with CamposValidos,
 * then inserts a row or updates one column and closes with OK. Pressing Enter in each field moves
 * focus to the next one, ending on the accept button.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formHerramientasSeguridadAgregar : Form
    {
        public bool mp_ban = false;
        public int mp_itemsel = -1;
        /// <summary>
        /// Selects the mode and must be set before Load runs, because Load and b_aceptar_Click
        /// compare it against Globales.m_agregar and Globales.m_modificar.
        /// </summary>
        public string m_funcion = "";
        
        public string m_usuario = "";
        public string m_password = "";
        public string m_tipousuario = "";
        public string m_porcentaje = "";

        public formHerramientasSeguridadAgregar()
        {
            InitializeComponent();
        }

        private void formHerramientasSeguridadAgregar_Load(object sender, EventArgs e)
        {
            // In add mode the types offered depend on who is logged in. ADMIN gets ADMINISTRADOR
            // and VENDEDOR, while an ADMINISTRADOR gets only VENDEDOR; both also get MESERO when
            // the giro is RESTAURANT.
            if (m_funcion == Globales.m_agregar)
            {
                if (Globales.mp_usuario == "ADMIN")
                {
                    cb_tipousuario.Items.Add("ADMINISTRADOR");
                    cb_tipousuario.Items.Add("VENDEDOR");
                    if (Globales.mp_giro == "RESTAURANT")
                        cb_tipousuario.Items.Add("MESERO");
                }
                else if (Globales.mp_tipousuario == "ADMINISTRADOR")
                {
                    cb_tipousuario.Items.Add("VENDEDOR");
                    if (Globales.mp_giro == "RESTAURANT")
                        cb_tipousuario.Items.Add("MESERO");
                }
                // Preselects the first entry in the list.
                cb_tipousuario.SelectedIndex = 0;
            }
            // In modify mode the name box is locked because the UPDATE statements match on
            // m_usuario, not on the box text. The type list stays editable only when ADMIN edits
            // someone other than ADMIN.
            if (m_funcion == Globales.m_modificar)
            {
                t_usuario.Enabled = false;
                if (Globales.mp_usuario == "ADMIN")
                {
                    cb_tipousuario.Items.Add("ADMINISTRADOR");
                    cb_tipousuario.Items.Add("VENDEDOR");
                    if (Globales.mp_giro == "RESTAURANT")
                        cb_tipousuario.Items.Add("MESERO");
                    if (m_usuario == "ADMIN") 
                        cb_tipousuario.Enabled = false;
                }
                else if (Globales.mp_tipousuario == "ADMINISTRADOR")
                {
                    cb_tipousuario.Items.Add("ADMINISTRADOR");
                    cb_tipousuario.Enabled = false;
                }
                else if (Globales.mp_tipousuario == "VENDEDOR")
                {
                    cb_tipousuario.Items.Add("VENDEDOR");
                    cb_tipousuario.Enabled = false;
                }
                // The password boxes stay enabled only when the account being edited belongs to
                // the logged-in user. This matches b_aceptar_Click, which changes the password
                // only in that case.
                if (m_usuario != Globales.mp_usuario)
                {
                    t_password.Enabled = false;
                    t_password2.Enabled = false;
                }
                // On a DropDownList combo, setting Text selects the item whose text matches.
                cb_tipousuario.Text = m_tipousuario;
                t_usuario.Text = m_usuario;
                t_password.Text = m_password;
                t_password2.Text = m_password;
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (CamposValidos())
            {
                DataTable tabla;
                // Doubles single quotes so each value fits inside the quoted SQL literals built
                // below; for example, O'Neil becomes O''Neil.
                string usuario = t_usuario.Text.Replace("'", "''");
                string usuarioActual = m_usuario.Replace("'", "''");
                // The stored password is the result of function.Codifica on the typed text. It is
                // escaped after encoding because that result also goes into the SQL.
                string clave = function.Codifica(t_password.Text).Replace("'", "''");
                string tipousuario = cb_tipousuario.Text.Replace("'", "''");
                if (m_funcion == Globales.m_agregar)
                {
                    // The INSERT runs only when no row already has this name. Otherwise a message
                    // is shown and the dialog stays open.
                    tabla = function.inicia("SELECT * FROM usuarios WHERE usuario = '" + usuario + "'", "usuarios");
                    if (0 == tabla.Rows.Count)
                    {
                        function.ejecuta("INSERT INTO usuarios (usuario, clave, tipousuario) VALUES ('" + usuario + "', '" + clave + "', '" + tipousuario + "')");
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                        MessageBox.Show("Ya existe el usuario '" + t_usuario.Text + "'", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (m_funcion == Globales.m_modificar)
                {
                    // When editing your own account, only clave is updated. When editing another
                    // account, only tipousuario is updated.
                    if (m_usuario == Globales.mp_usuario)
                    {
                        function.ejecuta("UPDATE usuarios SET clave='" + clave + "' WHERE usuario='" + usuarioActual + "'");
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        function.ejecuta("UPDATE usuarios SET tipousuario='" + tipousuario + "' WHERE usuario='" + usuarioActual + "'");
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when all three boxes are non-empty and both passwords match. Otherwise
        /// it shows one message and returns false. The type combo is not checked.
        /// </summary>
        private Boolean CamposValidos()
        {
            if (t_usuario.Text.Length == 0 || t_password.Text.Length == 0 || t_password2.Text.Length == 0)
                MessageBox.Show("Ningún campo puede estar vacío.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                if (t_password.Text == t_password2.Text)
                {
                    return true;
                }
                else
                    MessageBox.Show("La contraseña y la confirmación no coinciden.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return false;
        }

        private void formHerramientasSeguridadAgregar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forces Cancel whenever a box is empty at close. A successful accept always has every
            // box filled, so its OK result is kept.
            if (t_usuario.Text.Length == 0 || t_password.Text.Length == 0 || t_password2.Text.Length == 0)
                this.DialogResult = DialogResult.Cancel;
        } 

        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves to the next box. Any other key is replaced by what
            // function.str_len returns for the current text, 11 and the key.
            if (e.KeyChar == (char)13)
                t_password.Focus();
            else
                e.KeyChar = function.str_len(t_usuario.Text, 11, e.KeyChar);
        }

        private void t_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                t_password2.Focus();
            else
                e.KeyChar = function.str_len(t_password.Text, 11, e.KeyChar);
        }

        private void t_password2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                cb_tipousuario.Focus();
            else
                e.KeyChar = function.str_len(t_password2.Text, 11, e.KeyChar);
        }

        private void cb_tipousuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only moves focus to the accept button; it does not click it.
            if (e.KeyChar == (char)13)
                b_aceptar.Focus();
        }
    }
}
