/*
 * Validates the chosen file by opening it with the program's own connection string, asks for
 * confirmation, then overwrites the live database file and reloads the Globales company data.
 * Validation runs before the question, so a file that is rejected never reaches it.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Restore: copies a backup made by formHerramientasRespaldo over the main database file
    /// (function.rutabasedatos), after checking that the chosen file opens as a TeldaLor database,
    /// and reloads the company data and options.
    /// </summary>
    public partial class formHerramientasRestauracion : Form
    {
        public formHerramientasRestauracion()
        {
            InitializeComponent();
        }

        private void b_examinar_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The filter uses the live database's extension, the same one formHerramientasRespaldo
            // gives its backups.
            openFileDialog1.Filter = "Respaldo de TeldaLor (*" + Path.GetExtension(function.rutabasedatos()) + ")|*" + Path.GetExtension(function.rutabasedatos()) + "|Todos los archivos (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                t_archivo.Text = openFileDialog1.FileName;
        }

        private void b_restaurar_Click(object sender, EventArgs e)
        {
            if (!File.Exists(t_archivo.Text.Trim()))
            {
                MessageBox.Show("Seleccione el archivo de respaldo que desea restaurar.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string m_bd = function.rutabasedatos();
            try
            {
                // Reuses the program's connection string with the main database path swapped for
                // the chosen file, so the file opens with the same provider and options.
                using (OleDbConnection conexion = new OleDbConnection(function.conecta().Replace(m_bd, t_archivo.Text.Trim())))
                {
                    conexion.Open();
                    // The file passes only if it opens and has a queryable empresa table. Any
                    // exception, including a missing table, is treated as "not a backup".
                    new OleDbCommand("SELECT COUNT(*) FROM empresa", conexion).ExecuteScalar();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("El archivo seleccionado no es un respaldo de TeldaLor.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("Los datos actuales se reemplazarán por los del respaldo.\n¿Desea continuar?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Overwriting is allowed here because the target is the existing database.
                File.Copy(t_archivo.Text.Trim(), m_bd, true);
                // Reloads the company data from the restored file so the running program uses it.
                new Globales().datos_empresa();
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Los datos se restauraron con éxito.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with the chosen file, so the user can try again.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("No se pudo restaurar el respaldo: " + ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
