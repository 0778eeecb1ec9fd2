/*
 * Asks for an administrator's user name and password before returning a copy count and a
 * substitution flag to the caller. Load fills the copy list, and Enter moves focus from the count
 * to the user box, then the password box, then Aceptar. Aceptar rejects blank fields and looks the
 * user up in the usuarios table. It compares the stored clave with function.Codifica of the typed
 * password and requires tipousuario ADMINISTRADOR. Only then does it set m_copias and
 * m_sustitucion and close with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasProductosCfdiSimilar : Form
    {
        public int m_copias = 0;
        public bool m_sustitucion = false;

        public formVentasProductosCfdiSimilar()
        {
            InitializeComponent();
        }

        private void formVentasProductosCfdiSimilar_Load(object sender, EventArgs e)
        {
            // Items are the integers 1 to 20 in a drop-down-only list, so index 0 makes one copy
            // the default and cb_copias.Text always converts in Aceptar.
            for (int i = 1; i <= 20; i++) { cb_copias.Items.Add(i); } cb_copias.SelectedIndex = 0; 
        }

        private void cb_copias_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) { t_usuario.Focus(); }
        }

        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) { t_contrasenia.Focus(); }
        }

        private void t_contrasenia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13) { b_aceptar.Focus(); }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (t_usuario.Text.Trim() == "")
            { MessageBox.Show("Debe indicar el usuario.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); t_usuario.Focus(); return; }
            else if (t_contrasenia.Text.Trim() == "")
            { MessageBox.Show("Debe indicar la contraseña.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); t_contrasenia.Focus(); return; }
            else
            {
                // Apostrophes are doubled for the SQL literal, and the untrimmed text is used, so
                // surrounding spaces must match the stored name; a null result shows nothing and
                // leaves the form open.
                DataTable dt2 = function.inicia("SELECT * FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");
                if (dt2 != null)
                {
                    if (dt2.Rows.Count > 0)
                    {
                        // The stored clave is compared with the Codifica form of the typed
                        // password, not with the plain text.
                        if (dt2.Rows[0]["clave"].ToString() != function.Codifica(t_contrasenia.Text))
                        { MessageBox.Show("La contraseña del usuario es incorrecta.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); t_contrasenia.Focus(); return; }
                        else if (dt2.Rows[0]["tipousuario"].ToString() != "ADMINISTRADOR")
                        { MessageBox.Show("Este usuario no tiene los permisos de Administrador.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        else
                        {
                            // The outputs are written only after both the password check and the
                            // ADMINISTRADOR check pass.
                            m_copias = Convert.ToInt32(cb_copias.Text); m_sustitucion = ch_susticion.Checked;
                            DialogResult = DialogResult.OK; Close(); 
                        }
                    }
                    else { MessageBox.Show("El usuario no es válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); t_usuario.Focus(); return; }
                }
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
