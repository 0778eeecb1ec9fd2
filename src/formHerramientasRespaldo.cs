/*
 * Checks the folder the user picked or typed, then copies the database file into it under a
 * timestamped name. Errors from the copy are shown and leave the form open.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Backup: copies the main database file (function.rutabasedatos) into the chosen folder as
    /// TeldaLor_yyyyMMdd_HHmmss with the file's own extension. formHerramientasRestauracion copies
    /// such a file back.
    /// </summary>
    public partial class formHerramientasRespaldo : Form
    {
        public formHerramientasRespaldo()
        {
            InitializeComponent();
        }

        private void b_examinar_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                t_ruta.Text = folderBrowserDialog1.SelectedPath;
        }

        private void b_respaldar_Click(object sender, EventArgs e)
        {
            // The trimmed path must name an existing folder; no folder is created.
            if (t_ruta.Text.Trim() == "" || !Directory.Exists(t_ruta.Text.Trim()))
            {
                MessageBox.Show("Seleccione la carpeta donde se guardará el respaldo.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string m_bd = function.rutabasedatos();
            // Keeping the database's extension lets the restore dialog's filter find the backup.
            // The name has one-second precision, so a second backup within the same second finds
            // the file already there.
            string m_respaldo = Path.Combine(t_ruta.Text.Trim(), "TeldaLor_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + Path.GetExtension(m_bd));
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Without the overwrite flag, an existing file makes Copy throw, and the catch
                // reports it.
                File.Copy(m_bd, m_respaldo);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("El respaldo se guardó en:\n" + m_respaldo, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                // The cursor is reset here too, because the exception skips the reset above.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("No se pudo hacer el respaldo: " + ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
