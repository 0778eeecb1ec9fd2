/*
 * Lets the user pick a .cer and a .key file through formExploradorArchivos, keeping their full
 * paths in private fields while the text boxes show only the file names. On Aceptar, four checks
 * run in order: the certificate must read, it must equal the decoded certificate passed in, the
 * key must open with the typed password, and the key's modulus must match the certificate's. A row
 * is inserted into historialcertificados only after all four pass. The dialog closes with OK only
 * when that insert reports success, and each failed check shows a message and leaves the form
 * open.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Carga al historial de certificados el CSD (certificado, llave y contraseña) con el que se
    /// timbró un CFDI, para poder cancelarlo. El certificado debe ser el mismo del CFDI
    /// (m_certifidodecodificadoparacancelar) y la llave debe corresponderle.
    /// </summary>
    public partial class formCargaCertificadoHistorial : Form
    {
        public string m_certifidodecodificadoparacancelar = "";
        public string m_nocertificadoparacancelar = "";

        /// <summary>
        /// Full paths of the chosen files, empty until a file is picked; Aceptar treats an empty
        /// path as not valid.
        /// </summary>
        private string m_rutacer = "";
        private string m_rutakey = "";

        public formCargaCertificadoHistorial()
        {
            InitializeComponent();
        }

        private void formCargaCertificadoHistorial_Load(object sender, EventArgs e)
        {
            l_nocertificado.Text = "Número de certificado: " + m_nocertificadoparacancelar;
        }

        /// <summary>
        /// Returns the path chosen in formExploradorArchivos, with m_extension added to its
        /// extension list, or an empty string when that dialog does not end with OK, so the callers
        /// keep their previous choice.
        /// </summary>
        private string SeleccionaArchivo(string m_titulo, string m_extension)
        {
            formExploradorArchivos formE = new formExploradorArchivos();
            formE.Text = m_titulo;
            formE.m_extensiones.Add(m_extension);
            if (formE.ShowDialog() == DialogResult.OK)
                return formE.m_rutaarchivoseleccionado;
            return "";
        }

        private void b_abrircertificado_Click(object sender, EventArgs e)
        {
            string m_ruta = SeleccionaArchivo("Seleccionar archivo del certificado público", ".cer");
            if (m_ruta != "")
            {
                m_rutacer = m_ruta;
                t_certificado.Text = System.IO.Path.GetFileName(m_ruta);
            }
        }

        private void b_abrirllave_Click(object sender, EventArgs e)
        {
            string m_ruta = SeleccionaArchivo("Seleccionar archivo de la llave privada", ".key");
            if (m_ruta != "")
            {
                m_rutakey = m_ruta;
                t_llavecertificado.Text = System.IO.Path.GetFileName(m_ruta);
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            OpenSSLcer m_cer = new OpenSSLcer();
            if (m_rutacer == "" || !m_cer.LeerArchivoCer(m_rutacer))
            {
                MessageBox.Show("El archivo seleccionado no contiene un certificado válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_cer.Certificado != m_certifidodecodificadoparacancelar)
            {
                MessageBox.Show("El certificado seleccionado no es con el que se timbró el CFDI (" + m_nocertificadoparacancelar + ").", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            OpenSSLkey m_key = new OpenSSLkey();
            // The key is read only after both certificate checks pass, so a wrong certificate is
            // reported before any password problem.
            if (m_rutakey == "" || !m_key.LeerArchivoKey(m_rutakey, t_passwordllave.Text))
            {
                MessageBox.Show("Error al abrir el archivo de llave privada .key, verifique que el password sea el correcto.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_key.ModulusString != m_cer.ModulusString)
            {
                MessageBox.Show("La llave privada .key no concuerda con el certificado publico .cer.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Stores the shown file names, the typed password, the validity dates twice (as values
            // and as text), the serial, the certificate number, the decoded certificate and the
            // bytes of both files. If the insert does not succeed, the form stays open.
            if (function.ejecuta_parametros("INSERT INTO historialcertificados (certificado, llave, passwordkey, vigenciadesde, vigenciahasta, noantes, nodespues, serial, certificadoserie, certificadodecodificado, archivocer, archivokey) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                t_certificado.Text, t_llavecertificado.Text, t_passwordllave.Text, m_cer.notBefore, m_cer.notAfter, m_cer.notBefore.ToString(), m_cer.notAfter.ToString(),
                m_cer.serial, m_cer.CertificateNumber, m_cer.Certificado, m_cer.Archivocerbytes, m_key.Archivokeybytes))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
