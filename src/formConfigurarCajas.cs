/*
 * Runs a dialog where an administrator picks a cash box and an optional series letter, then
 * confirms with their password. On load it caches the administrators from the usuarios table and
 * fills the user and series lists. Aceptar finds the chosen user in that cache and compares its
 * stored clave with function.Codifica of the typed password. The result comes back only through
 * DialogResult: OK on a match, Cancel otherwise.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formConfigurarCajas : Form
    {
        /// <summary>
        /// Administrators' usuario and clave rows, loaded once in Load and searched by Aceptar.
        /// </summary>
        private DataTable m_tabla_usuarios;

        public formConfigurarCajas()
        {
            InitializeComponent();
        }

        private void formConfigurarCajas_Load(object sender, EventArgs e)
        {
            // The boxes 90 and 91 become indexes 6 and 7, which the selection handler treats as
            // having no series.
            if (Globales.mp_clave == "0130")
            {
                cb_caja.Items.Add("90");
                cb_caja.Items.Add("91");
            }

            m_tabla_usuarios = function.inicia("SELECT usuario, clave FROM usuarios WHERE tipousuario='ADMINISTRADOR' ORDER BY usuario", "usuarios");
            foreach (DataRow rw in m_tabla_usuarios.Rows)
                cb_usuario.Items.Add(rw["usuario"].ToString());
            // Assumes the query returned at least one administrator. Setting the box index next
            // fires the selection handler before LlenaSeries runs; index 0 takes the enable
            // branch, so the still-empty series list is never indexed.
            cb_usuario.SelectedIndex = 0;
            cb_caja.SelectedIndex = 0;

            if (Globales.mp_version == "Free")
                cb_caja.Enabled = false;

            LlenaSeries();
        }

        private void LlenaSeries()
        {
            cb_serie.Items.Clear();
            try
            {
                cb_serie.Items.Add("");
                cb_serie.Items.Add("A");
                cb_serie.Items.Add("B");
                cb_serie.Items.Add("C");
                cb_serie.Items.Add("D");
                cb_serie.Items.Add("E");
                cb_serie.Items.Add("F");
                cb_serie.Items.Add("G");
                cb_serie.Items.Add("H");
                cb_serie.Items.Add("I");
            }
            catch (Exception ) { }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // With a field empty, DialogResult stays unset and the dialog stays open.
            if (cb_caja.Text.Length == 0 || t_password.Text.Length == 0 || cb_usuario.Text.Length == 0)
                MessageBox.Show("Ningún campo debe ser un campo vacío.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // Doubling quotes keeps a name like O'Neil inside the Select filter string.
                DataRow[] rw = m_tabla_usuarios.Select("usuario = '" + cb_usuario.Text.Replace("'", "''") + "'");
                // Setting DialogResult closes a dialog shown with ShowDialog, so a wrong user or
                // password ends it as Cancel.
                if (rw.Length == 0) { MessageBox.Show("El usuario no es válido.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); this.DialogResult = DialogResult.Cancel; }
                else if (rw[0]["clave"].ToString() != function.Codifica(t_password.Text))
                {
                    MessageBox.Show("La contraseña del usuario es incorrecta.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); this.DialogResult = DialogResult.Cancel;
                }
                else { this.DialogResult = DialogResult.OK; }
            }
        }

        private void formConfigurarCajas_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close with an empty field, including Cancelar, returns Cancel.
            if (cb_caja.Text.Length == 0 || t_password.Text.Length == 0 || cb_usuario.Text.Length == 0)
                this.DialogResult = DialogResult.Cancel;
        }

        private void t_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only moves focus to Aceptar; it does not submit by itself.
            if (e.KeyChar == (char)13) b_aceptar.Focus();
        }

        private void cb_caja_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing 90 (index 6) resets the series to the blank entry and disables it.
            if (cb_caja.SelectedIndex > 5) { cb_serie.SelectedIndex = 0; cb_serie.Enabled = false; }
            else
            {
                if (cb_serie.Enabled == false) cb_serie.Enabled = true;
            }
        }
    }
}
