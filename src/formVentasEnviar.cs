/*
 * Lets the user email a sale's CFDI files to a customer. Before showing it, the caller sets the
 * public fields. Load then prefills the recipient and customer name from the clientes row matching
 * m_clave, and reads SMTP settings from the configuraciones table. If those settings lack a user
 * or password, it uses built-in defaults and shows a warning. Aceptar checks the inputs with
 * CamposValidos, then builds a Correos message whose subject, body and attachments depend on
 * m_tipoventa. It sends the message and closes with OK when EnviarCorreo reports success.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasEnviar : Form
    {
        /// <summary>
        /// m_tipoventa picks the subject and body text, the two file paths become the attachments,
        /// and m_folio and m_serie go into the body.
        /// </summary>
        public string m_tipoventa = "";
        public string m_rutaarchivoxml = ""; public string m_rutaarchivopdf = ""; public string m_nombrearchivo = "";
        public string m_clave = "";
        public string m_folio = "";
        public string m_serie = "";

        /// <summary>
        /// Load fills these and the send and validation code reads them; if any SMTP value is
        /// empty, sending is blocked.
        /// </summary>
        private string m_nombrereceptor = "";
        private string m_servidorsmtp = "";
        private string m_puertosmtp = "";
        private string m_usuariosmtp = "";
        private string m_passwordsmtp = "";

        public formVentasEnviar()
        {
            InitializeComponent();
        }

        private void formVentasEnviar_Load(object sender, EventArgs e)
        {
            // m_clave is written into the query unquoted, so it must be set before the form loads;
            // with no matching row the recipient box stays empty for the user to type.
            DataTable tbl = function.inicia("SELECT * from clientes where clave=" + m_clave, "clientes");
            if (tbl != null)
            {
                if (tbl.Rows.Count > 0)
                {
                    t_destinatario.Text = tbl.Rows[0]["mail"].ToString(); m_nombrereceptor = tbl.Rows[0]["nombre"].ToString();
                }
            }

            // If this table is null or has no rows, all four SMTP fields stay empty and
            // CamposValidos later refuses to send.
            DataTable tbl2 = function.inicia("SELECT * from configuraciones", "configuraciones");
            if (tbl2 != null)
            {
                if (tbl2.Rows.Count > 0)
                {
                    // Company settings are used only when both user and password are non-empty;
                    // otherwise the server, port, user and password all come from the else branch.
                    if(tbl2.Rows[0]["usuariosmtp"].ToString() != "" && tbl2.Rows[0]["passwordsmtp"].ToString() != "")
                    {
                        // datos de la configuracion de la empresa
                        m_servidorsmtp = tbl2.Rows[0]["servidorsmtp"].ToString();
                        m_puertosmtp = tbl2.Rows[0]["puertosmtp"].ToString();
                        m_usuariosmtp = tbl2.Rows[0]["usuariosmtp"].ToString();
                        m_passwordsmtp = tbl2.Rows[0]["passwordsmtp"].ToString();
                    }
                    else
                    {
                        // datos por default 
                        m_servidorsmtp = "smtp.gmail.com";
                        m_puertosmtp = "587"; m_usuariosmtp = "cfdi.remitente@correo.example"; m_passwordsmtp = "YOUR_SMTP_PASSWORD";
                        MessageBox.Show("Se enviará el archivo en el email por defecto.\nSugerencia: Configurar el email de su empresa.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                    }
                }
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void t_destinatario_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only moves focus to Aceptar; a second Enter then presses that button.
            if (e.KeyChar == (char)13) { b_aceptar.Focus(); }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (CamposValidos())
            {
                try
                {
                    Correos correoenvio = new Correos();
                    correoenvio.mail_emisor = m_usuariosmtp;
                    correoenvio.password_emisor = m_passwordsmtp;
                    correoenvio.nombre_emisor = Globales.mp_propietario;
                    correoenvio.destinatarios.Add(t_destinatario.Text);
                    string texto = "";
                    // Any m_tipoventa other than the two handled here leaves the body empty and
                    // attaches nothing, yet the message is still sent.
                    if (m_tipoventa == Globales.m_facturas)
                    {
                        correoenvio.titulo = Globales.mp_propietario + " (Factura-CFDI)";
                        // Folio and serie are joined with no separator, so folio 120 and serie A
                        // read as 120A.
                        texto = "Estimado cliente " + m_nombrereceptor + ":\n\nLe estamos enviando adjunto el CFDI correspondiente a la factura " + m_folio + m_serie + " de su proveedor " + Globales.mp_propietario + ".\nFavor de no responder a esta dirección de correo que es únicamente de salida..\n\nGracias.\n\n";
                        correoenvio.adjuntos.Add(m_rutaarchivoxml); correoenvio.adjuntos.Add(m_rutaarchivopdf);
                    }
                    else if (m_tipoventa == Globales.m_notascredito)
                    {
                        correoenvio.titulo = Globales.mp_propietario + " (Nota de Crédito-CFDI)";
                        texto = "Estimado cliente " + m_nombrereceptor + ":\n\nLe estamos enviando adjunto el CFDI correspondiente a la Nota de crédito " + m_folio + m_serie + " de su proveedor " + Globales.mp_propietario + ".\nFavor de no responder a esta dirección de correo que es únicamente de salida..\n\nGracias.\n\n";
                        correoenvio.adjuntos.Add(m_rutaarchivoxml); correoenvio.adjuntos.Add(m_rutaarchivopdf);
                    }
                    correoenvio.cuerpo = texto;
                    //configurar el servidor smtp
                    correoenvio.m_hostservidor = m_servidorsmtp;
                    correoenvio.m_puertoservidor = m_puertosmtp;

                    // When EnviarCorreo returns false the form stays open with no message here; an
                    // exception is shown by the catch below and also keeps the form open.
                    if (correoenvio.EnviarCorreo())
                    {
                        MessageBox.Show("El correo electrónico ha sido enviado con éxito.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Setting DialogResult to OK lets the caller's ShowDialog tell a completed
                        // send from Cancelar, which returns Cancel.
                        this.DialogResult = DialogResult.OK; this.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private bool CamposValidos()
        {
            bool val = false;

            // The checks run in order, so a missing SMTP value is reported before an empty
            // recipient; only a non-empty recipient with all four values set returns true, and a
            // recipient of spaces counts as filled.
            if (m_servidorsmtp == "" || m_puertosmtp == "" || m_usuariosmtp == "" || m_passwordsmtp == "")
            { MessageBox.Show("Aun no ha configurado la cuenta de correo que se utilizará para enviar el e-mail.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            else if (t_destinatario.Text == "")
            {
                MessageBox.Show("Debe especificar el destinatario.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error); return val;
            }
            else { val = true; }
            return val;
        }
    }
}
