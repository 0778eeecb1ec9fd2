/*
 * Sends one mail through SMTP using public fields the caller fills first: subject, body,
 * recipients, attachment paths, sender credentials, and server host and port. EnviarCorreo loads
 * those fields into a reused message, sets SSL on, and sends. It then releases the attachments'
 * file handles, both after a successful send and after an SmtpException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;

namespace TeldaLor
{
    class Correos
    {

        public string titulo = "";
        public string cuerpo = "";
        public List<String> destinatarios = new List<String>();
        public string mail_emisor = "";
        public string nombre_emisor = "";
        public string password_emisor = "";
        public List<String> adjuntos = new List<String>();
        public string m_hostservidor = "";
        public string m_puertoservidor = "";

        /// <summary>
        /// The client and message are fields; each call to EnviarCorreo clears and reloads the recipients and
        /// attachments of the same message.
        /// </summary>
        SmtpClient servidor = new SmtpClient();

        MailMessage mensaje = new MailMessage();

        /// <summary>
        /// Clearing To and Attachments first keeps recipients and files from an earlier send off
        /// this one. From is rebuilt on every call.
        /// </summary>
        private void CargarMensaje()
        {
            mensaje.Subject = titulo;

            mensaje.To.Clear();
            mensaje.Attachments.Clear();

            mensaje.From = new MailAddress(mail_emisor, nombre_emisor);

            mensaje.Body = cuerpo;

            foreach (String direccion in destinatarios)
                mensaje.To.Add(direccion);

            foreach (String direccion in adjuntos)
                mensaje.Attachments.Add(new Attachment(direccion));

        }

        public bool EnviarCorreo()
        {
            try
            {
            CargarMensaje();

            servidor.Host = m_hostservidor;
            // The port string must parse as an integer. If it does not, Convert throws a
            // FormatException, which the catch below does not handle, so it reaches the caller.
            servidor.Port = Convert.ToInt32(m_puertoservidor);
                servidor.Credentials = new System.Net.NetworkCredential(mail_emisor, password_emisor);

                servidor.EnableSsl = true;
                
            servidor.Send(mensaje);

                // Disposing each attachment closes the file it opened, so the files can be moved
                // or deleted after the send.
                foreach (Attachment att in mensaje.Attachments)
                {
                    att.Dispose();
                }

            return true;
            }
            catch (SmtpException e)
            {
                foreach (Attachment att in mensaje.Attachments)
                {
                    att.Dispose();
                }
                // The error is shown to the user, and the false result tells the caller the send
                // failed.
                MessageBox.Show(e.Message +"", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
    }

    /// <summary>
    /// Static host names a caller can assign to m_hostservidor.
    /// </summary>
    class ServidorCorreos
    {
        public static string Gmail = "smtp.gmail.com";
        public static string Hotmail = "smtp.mailhost.example";
    }
}
