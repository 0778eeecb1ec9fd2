/*
 * Edits the SMTP account kept in configuraciones. On load it reads the table and records in
 * m_existe whether any row was there; saving then runs either an UPDATE without a WHERE, which
 * applies to every row of the table, or an INSERT that creates the first row. Saving validates the
 * fields first and closes with DialogResult.OK only after the write succeeded.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// The company's e-mail account that sends the CFDI (formVentasEnviar, Correos): SMTP server,
    /// port, address (also the login) and password, kept in the one row of configuraciones.
    /// </summary>
    public partial class formConfigurarCorreo : Form
    {
        /// <summary>
        /// True only when the read at load returned at least one row; it picks UPDATE over INSERT.
        /// A failed read leaves it false, so the save becomes an INSERT.
        /// </summary>
        private bool m_existe = false;

        public formConfigurarCorreo()
        {
            InitializeComponent();
        }

        private void formConfigurarCorreo_Load(object sender, EventArgs e)
        {
            cb_servidor.Items.Add(ServidorCorreos.Gmail);
            cb_servidor.Items.Add(ServidorCorreos.Hotmail);
            // Only the first row is shown; any further rows are ignored here.
            DataTable tabla = function.inicia("SELECT * FROM configuraciones", "configuraciones");
            if (tabla != null && tabla.Rows.Count > 0)
            {
                m_existe = true;
                cb_servidor.Text = tabla.Rows[0]["servidorsmtp"].ToString();
                t_puerto.Text = tabla.Rows[0]["puertosmtp"].ToString();
                t_usuario.Text = tabla.Rows[0]["usuariosmtp"].ToString();
                t_password.Text = tabla.Rows[0]["passwordsmtp"].ToString();
            }
            // The port defaults to 587 when no row exists or the stored port is empty.
            if (t_puerto.Text == "")
                t_puerto.Text = "587";
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // Server and address are trimmed before the check, the password is not, so a password
            // made of spaces is accepted and kept as typed.
            if (cb_servidor.Text.Trim() == "" || t_usuario.Text.Trim() == "" || t_password.Text == "")
            {
                MessageBox.Show("Indique el servidor, el correo y la contraseña.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The port only has to pass function.isInt; it is then stored as the trimmed text, not
            // as a number.
            if (!function.isInt(t_puerto.Text.Trim()))
            {
                MessageBox.Show("El puerto debe ser un número.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                t_puerto.Focus();
                return;
            }
            // Both statements take the same four parameters in the same order, so one set of Adds
            // serves either.
            string m_sql = m_existe ? "UPDATE configuraciones SET servidorsmtp = ?, puertosmtp = ?, usuariosmtp = ?, passwordsmtp = ?"
                : "INSERT INTO configuraciones (servidorsmtp, puertosmtp, usuariosmtp, passwordsmtp) VALUES (?, ?, ?, ?)";
            try
            {
                using (OleDbConnection conexion = new OleDbConnection(function.conecta()))
                {
                    conexion.Open();
                    using (OleDbCommand comando = new OleDbCommand(m_sql, conexion))
                    {
                        comando.Parameters.AddWithValue("@servidorsmtp", cb_servidor.Text.Trim());
                        comando.Parameters.AddWithValue("@puertosmtp", t_puerto.Text.Trim());
                        comando.Parameters.AddWithValue("@usuariosmtp", t_usuario.Text.Trim());
                        comando.Parameters.AddWithValue("@passwordsmtp", t_password.Text);
                        comando.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the form stays open with the entries intact, so the user can correct
                // them and try again.
                return;
            }
            MessageBox.Show("La cuenta de correo se guardó con éxito.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // OK tells the caller the account was saved; closing with Cancel leaves the result
            // unset.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
