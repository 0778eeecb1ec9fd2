/*
 * A modal file picker: on load it fills the drive list and opens the current folder, or the
 * application's startup folder when none is set. Every navigation goes through muestra_carpeta:
 * choosing a drive, pressing Enter in the path box, or double-clicking a folder or "..".
 * muestra_carpeta is the only place that changes m_carpeta, so OK always joins the selected name
 * to the folder whose contents are listed. Callers set m_extensiones and m_nombreparcial before
 * showing the form and read m_rutaarchivoseleccionado after DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Picks one file. The list shows the files of the open folder whose extension is one of
    /// m_extensiones (all when the list is empty) and whose name starts with m_nombreparcial.
    /// After OK, m_rutaarchivoseleccionado holds the full path of the chosen file.
    /// </summary>
    public partial class formExploradorArchivos : Form
    {
        public List<string> m_extensiones = new List<string>();
        public string m_nombreparcial = "";
        public string m_rutaarchivoseleccionado = "";
        private string m_carpeta = "";

        public formExploradorArchivos()
        {
            InitializeComponent();
        }

        private void formExploradorArchivos_Load(object sender, EventArgs e)
        {
            cb_unidades.Items.Clear();
            cb_unidades.Items.AddRange(Directory.GetLogicalDrives());
            // m_carpeta is empty on first load, so the listing starts in the startup folder.
            muestra_carpeta(m_carpeta != "" ? m_carpeta : Application.StartupPath);
        }

        /// <summary>
        /// Lists the subfolders and the matching files of m_ruta. A folder that cannot be read
        /// leaves the lists as they were.
        /// </summary>
        private void muestra_carpeta(string m_ruta)
        {
            string[] m_subcarpetas, m_archivos;
            try
            {
                // GetFullPath turns a typed relative path such as "..\datos" into an absolute one,
                // so m_carpeta and the parent test below work on full paths.
                m_ruta = Path.GetFullPath(m_ruta);
                m_subcarpetas = Directory.GetDirectories(m_ruta);
                m_archivos = Directory.GetFiles(m_ruta);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.titulo_mensaje);
                // On failure the path box goes back to the folder still listed, so the text and
                // the lists stay in step.
                t_carpeta.Text = m_carpeta;
                return;
            }
            Array.Sort(m_subcarpetas, StringComparer.CurrentCultureIgnoreCase);
            Array.Sort(m_archivos, StringComparer.CurrentCultureIgnoreCase);
            m_carpeta = m_ruta;
            t_carpeta.Text = m_ruta;
            lb_carpetas.Items.Clear();
            // A drive root such as "C:\" has no parent, so ".." is offered only below the root.
            if (Directory.GetParent(m_ruta) != null)
                lb_carpetas.Items.Add("..");
            foreach (string m_subcarpeta in m_subcarpetas)
                lb_carpetas.Items.Add(Path.GetFileName(m_subcarpeta));
            lb_archivos.Items.Clear();
            foreach (string m_archivo in m_archivos)
            {
                string m_nombre = Path.GetFileName(m_archivo);
                // Contains compares exactly, dot included, so a filter of ".xml" keeps
                // "ventas.xml" but not "VENTAS.XML"; StartsWith is case-sensitive as well.
                if ((m_extensiones.Count == 0 || m_extensiones.Contains(Path.GetExtension(m_nombre)))
                    && (string.IsNullOrEmpty(m_nombreparcial) || m_nombre.StartsWith(m_nombreparcial)))
                    lb_archivos.Items.Add(m_nombre);
            }
        }

        private void lb_carpetas_DoubleClick(object sender, EventArgs e)
        {
            if (lb_carpetas.SelectedIndex < 0)
                return;
            if (lb_carpetas.SelectedItem.ToString() == "..")
                muestra_carpeta(Directory.GetParent(m_carpeta).FullName);
            else
                muestra_carpeta(Path.Combine(m_carpeta, lb_carpetas.SelectedItem.ToString()));
        }

        private void cb_unidades_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is a drive root as returned by GetLogicalDrives, for example "C:\".
            muestra_carpeta(cb_unidades.Text);
        }

        private void t_carpeta_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                muestra_carpeta(t_carpeta.Text);
                // Marking the key handled keeps the Enter character out of the text box.
                e.Handled = true;
            }
        }

        private void lb_archivos_DoubleClick(object sender, EventArgs e)
        {
            b_aceptar_Click(sender, e);
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (lb_archivos.SelectedIndex < 0)
            {
                MessageBox.Show("Seleccione un archivo.", Globales.titulo_mensaje);
                return;
            }
            m_rutaarchivoseleccionado = Path.Combine(m_carpeta, lb_archivos.SelectedItem.ToString());
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
