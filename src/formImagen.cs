/*
 * Lets the user pick a folder, lists the JPEG files in it, previews the file clicked and hands
 * back the full path of the file double-clicked. The folder button stores the chosen path in
 * m_ruta with a trailing separator and then calls listas_imagenes to fill the grid. The grid click
 * and double-click handlers build full paths by joining m_ruta with a row's file name, so rows
 * only exist after a folder has been chosen. Double-clicking writes the path to
 * Globales.mp_ruta_imagen and closes the form with OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formImagen : Form
    {
        private string m_ruta = "";
        public String m_ruta_imagen = "";        
        public formImagen()
        {
            InitializeComponent();
        }

        private void b_carpeta_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {                
                // A trailing separator is added unless one is already there, so that m_ruta plus a
                // file name forms a valid path.
                if (folderBrowserDialog1.SelectedPath.Substring(folderBrowserDialog1.SelectedPath.Length - 1, 1) == "\\" || folderBrowserDialog1.SelectedPath.Substring(folderBrowserDialog1.SelectedPath.Length - 1, 1) == "/")
                    m_ruta = folderBrowserDialog1.SelectedPath;
                else
                    m_ruta = folderBrowserDialog1.SelectedPath + Path.DirectorySeparatorChar;

                listas_imagenes();
            }
        }

        public void listas_imagenes()
        {
            GridImagenes.Rows.Clear();
            FileInfo informacion_imagen;
            foreach (string sFile in Directory.GetFiles(m_ruta))
            {
                informacion_imagen = new FileInfo(sFile);
                if (informacion_imagen.Name != "Thumbs.db")
                {
                    // The extension test ignores case, so files ending in ".JPG" or ".JPEG"
                    // are listed too.
                    if (informacion_imagen.Extension.ToLowerInvariant() == ".jpg" || informacion_imagen.Extension.ToLowerInvariant() == ".jpeg")
                        GridImagenes.Rows.Add(informacion_imagen.Name);
                }
            }

            if (GridImagenes.Rows.Count > 0 && m_ruta != "")
            {
                // primera_fila starts at 0, so the first row becomes current unless the loop finds
                // a match.
                int primera_fila = 0;
                foreach (DataGridViewRow row in GridImagenes.Rows)
                {
                    if (m_ruta == Convert.ToString(row.Cells["nombre"].Value))
                    {
                        primera_fila = row.Index;
                        break;
                    }
                }
                GridImagenes.CurrentCell = GridImagenes["nombre", primera_fila];
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GridImagenes_DoubleClick(object sender, EventArgs e)
        {
            if (GridImagenes.Rows.Count > 0)
            {
                DataGridViewRow row = null;
                row = GridImagenes.CurrentRow;
                Globales.mp_ruta_imagen = m_ruta + row.Cells["nombre"].Value.ToString();
                // Setting DialogResult to OK makes ShowDialog return OK to the caller, unlike the
                // Cancel button, which returns Cancel.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }           
        }

        private void GridImagenes_Click(object sender, EventArgs e)
        {
            if (GridImagenes.Rows.Count > 0)
            {
                DataGridViewRow row = null;
                row = GridImagenes.CurrentRow;
                m_ruta_imagen = m_ruta + row.Cells["nombre"].Value.ToString();
                // Image.FromFile keeps the file open until the image is disposed, so the previous
                // image is disposed once the new one has been loaded.
                Image imagen_anterior = pb_foto.Image;
                pb_foto.Image = Image.FromFile(m_ruta_imagen);
                if (imagen_anterior != null)
                    imagen_anterior.Dispose();

                int factor = 0;
                // An image smaller than 280 on both sides is centred at its own size in a 280 by
                // 280 box.
                if (pb_foto.Image.Width < 280 && pb_foto.Image.Height < 280)
                {
                    pb_foto.Width = 280;
                    pb_foto.Height = 280;
                    pb_foto.SizeMode = PictureBoxSizeMode.CenterImage; 
                }
                else if (pb_foto.Image.Width > 280 || pb_foto.Image.Height > 280)
                {
                    // The integer percentage factor scales the longer side to about 280. For
                    // example, with a 560x400 image, factor is 28000/560 = 50, so the box becomes
                    // 280x200.
                    if (pb_foto.Image.Height > pb_foto.Image.Width)
                        factor = 28000 / pb_foto.Image.Height;
                    else
                        factor = 28000 / pb_foto.Image.Width;

                    pb_foto.Width = pb_foto.Image.Width * factor / 100;
                    pb_foto.Height = pb_foto.Image.Height * factor / 100;

                    pb_foto.SizeMode = PictureBoxSizeMode.StretchImage; 
                }
                    
            }  
        }

        private void formImagen_Load(object sender, EventArgs e)
        {
        }        
    }
}
