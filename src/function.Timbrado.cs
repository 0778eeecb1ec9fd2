using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TeldaLor
{
    /// <summary>
    /// Facturación: sello con el CSD, timbrado por el servicio SOAP del PAC, sus mensajes de error
    /// y los archivos de trabajo, y los timbres usados.
    /// </summary>
    public static partial class function
    {
        /// <summary>
        /// Sello del CFDI 3.3: la cadena original firmada con SHA-256 con la llave del CSD de la
        /// empresa, en base 64.
        /// </summary>
        public static string GenerarSello33(string m_cadenaoriginal)
        {
            OpenSSLkey k = new OpenSSLkey();
            return k.SignStringSHA256(Globales.m_archivokeybytes, Globales.m_passwordkey, m_cadenaoriginal);
        }

        /// <summary>
        /// La versión del comprobante guardado en m_ruta ("3.3", "3.2"); vacío si no se puede leer.
        /// </summary>
        public static string VersionArchivoCFDI(string m_ruta)
        {
            try
            {
                XmlDocument m_xml = new XmlDocument();
                m_xml.XmlResolver = null;
                m_xml.Load(m_ruta);
                XmlElement m_comprobante = m_xml.DocumentElement;
                if (m_comprobante.HasAttribute("Version")) return m_comprobante.GetAttribute("Version");
                return m_comprobante.GetAttribute("version");
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Muestra el significado del código que regresó el PAC.
        /// </summary>
        public static void ErroresSoap(string m_codigo)
        {
            string m_mensaje;
            switch (m_codigo)
            {
                case "202": m_mensaje = "El CFDI ya había sido cancelado previamente."; break;
                case "203": m_mensaje = "El CFDI no corresponde al RFC del emisor."; break;
                case "205": m_mensaje = "El UUID no existe o no ha sido timbrado."; break;
                case "301": m_mensaje = "El XML del CFDI está mal formado."; break;
                case "302": m_mensaje = "El sello del CFDI está mal formado o no es válido."; break;
                case "303": m_mensaje = "El sello no corresponde al emisor."; break;
                case "304": m_mensaje = "El certificado está revocado o caduco."; break;
                case "305": m_mensaje = "La fecha de emisión no está dentro de la vigencia del certificado."; break;
                case "307": m_mensaje = "El CFDI ya contiene un timbre previo."; break;
                case "308": m_mensaje = "El certificado no fue expedido por el SAT."; break;
                case "401": m_mensaje = "La fecha de emisión del CFDI está fuera del rango permitido (72 horas)."; break;
                case "705": m_mensaje = "La estructura del CFDI no es válida."; break;
                default: m_mensaje = "El PAC regresó el código: " + m_codigo; break;
            }
            MessageBox.Show(m_mensaje, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Borra los archivos del certificado y la llave que se escribieron para el PAC.
        /// </summary>
        public static void BorrarArchivosFinkok()
        {
            string[] m_archivos = { Globales.m_rutacer, Globales.m_rutakey, Globales.m_rutacerpem, Globales.m_rutakeypemdes3,
                                    Application.StartupPath + "\\certificado.cer", Application.StartupPath + "\\llave.key",
                                    Application.StartupPath + "\\soapsolicitudcancelar.xml" };
            foreach (string m_archivo in m_archivos)
                if (m_archivo != "" && File.Exists(m_archivo))
                    File.Delete(m_archivo);
        }

        public static string DescripcionTipoComprobante(string m_tipo)
        {
            switch (m_tipo)
            {
                case "I": return "Ingreso";
                case "E": return "Egreso";
                case "T": return "Traslado";
                case "N": return "Nómina";
                case "P": return "Pago";
                default: return m_tipo;
            }
        }

        /// <summary>
        /// Los timbres usados son los CFDI timbrados (facturas, notas de crédito y recibos de
        /// pago). Con m_mostrar se avisa cuántos quedan de los contratados.
        /// </summary>
        public static void CargaTimbresContratados(bool m_mostrar)
        {
            Globales.m_timbresusados = 0;
            DataTable m_tabla = inicia("SELECT (SELECT COUNT(*) FROM facturasventa WHERE cfdi=True) + (SELECT COUNT(*) FROM notascreditoventa WHERE cfdi=True) + (SELECT COUNT(*) FROM pagoscfdi WHERE cfdi=True) AS usados", "timbres");
            if (m_tabla != null && m_tabla.Rows.Count > 0)
                Globales.m_timbresusados = Convert.ToInt32(m_tabla.Rows[0]["usados"]);
            if (m_mostrar)
                MessageBox.Show("Timbres disponibles: " + (Globales.m_timbrescontratados - Globales.m_timbresusados).ToString(), Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Envía el CFDI sellado al servicio de timbrado del PAC. La respuesta SOAP queda en
        /// Globales.m_rutasoappac y se regresa; "" si no hubo respuesta.
        /// </summary>
        public static string TimbrarPorSOAP(string m_cfdixml)
        {
            try
            {
                string strUrl = Globales.EsPruebadeTimbrado ? Globales.m_urlserviciopacTimbrarPrueba : Globales.m_urlserviciopacTimbrar;

                HttpWebRequest solicitudPac = (HttpWebRequest)WebRequest.Create(strUrl);
                solicitudPac.Headers.Add("SOAPAction", "stamp");
                solicitudPac.ContentType = "text/xml;charset=\"UTF-8\"";
                solicitudPac.Accept = "text/xml";
                solicitudPac.Method = "POST";

                string m_solicitud = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:stam=\"http://facturacion.finkok.com/stamp\"><soapenv:Header/><soapenv:Body><stam:stamp><stam:xml>"
                    + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_cfdixml)) +
                    "</stam:xml><stam:username>" + SecurityElement.Escape(Globales.m_pacusuarioFinkok) +
                    "</stam:username><stam:password>" + SecurityElement.Escape(Globales.m_pacpasswordFinkok) +
                    "</stam:password></stam:stamp></soapenv:Body></soapenv:Envelope>";

                byte[] m_bytes = Encoding.UTF8.GetBytes(m_solicitud);
                using (Stream stm = solicitudPac.GetRequestStream())
                    stm.Write(m_bytes, 0, m_bytes.Length);

                using (WebResponse wrd = solicitudPac.GetResponse())
                using (StreamReader respuestaPac = new StreamReader(wrd.GetResponseStream(), Encoding.UTF8))
                {
                    string m_respuesta = respuestaPac.ReadToEnd();
                    File.WriteAllText(Globales.m_rutasoappac, m_respuesta, Encoding.UTF8);
                    return m_respuesta;
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("No se completó el timbrado del CFDI. Error: " + error.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return "";
        }

        /// <summary>
        /// El valor de la primera columna llamada m_nombre (o m_nombre2) en las tablas de una
        /// respuesta SOAP leída con DataSet.ReadXml; "" si no viene.
        /// </summary>
        public static string ValorRespuestaSOAP(DataSet m_ds, string m_nombre, string m_nombre2)
        {
            foreach (DataTable m_tabla in m_ds.Tables)
                foreach (DataColumn m_columna in m_tabla.Columns)
                    if ((m_columna.ColumnName == m_nombre || m_columna.ColumnName == m_nombre2) && m_tabla.Rows.Count > 0)
                        return m_tabla.Rows[0][m_columna].ToString();
            return "";
        }
    }
}
