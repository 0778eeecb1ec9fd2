using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Login at start. OK only for a user of usuarios whose clave is the Codifica of the typed
    /// password; the user and his type stay in Globales for the session.
    /// </summary>
    public partial class formAcceso : Form
    {
        private DataTable m_tabla_usuarios;

        public formAcceso()
        {
            InitializeComponent();
        }

        private void formAcceso_Load(object sender, EventArgs e)
        {
            m_tabla_usuarios = function.inicia("SELECT usuario, clave, tipousuario FROM usuarios ORDER BY usuario", "usuarios");
            if (m_tabla_usuarios != null)
                foreach (DataRow rw in m_tabla_usuarios.Rows)
                    cb_usuario.Items.Add(rw["usuario"].ToString());
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (cb_usuario.Text == "")
            {
                MessageBox.Show("Debe especificar el usuario.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cb_usuario.Focus();
                return;
            }
            // Quotes are doubled so the typed name stays inside the Select literal.
            DataRow[] rw = (m_tabla_usuarios != null) ? m_tabla_usuarios.Select("usuario = '" + cb_usuario.Text.Replace("'", "''") + "'") : new DataRow[0];
            if (rw.Length == 0 || rw[0]["clave"].ToString() != function.Codifica(t_password.Text))
            {
                MessageBox.Show("Favor de verificar el nombre de usuario y contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                t_password.Clear();
                t_password.Focus();
                return;
            }
            Globales.mp_usuario = rw[0]["usuario"].ToString();
            Globales.mp_tipousuario = rw[0]["tipousuario"].ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
