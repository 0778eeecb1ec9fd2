// Stand-in for the PAC web service (Finkok-style SOAP "stamp" and "cancel") that stamps and cancels
// CFDI 3.3. It listens on 127.0.0.1 only, checks each CFDI it receives (well formed, version 3.3,
// not stamped yet, sealed, certificate present and matching its number, date within the
// certificate and the last 72 hours), stamps it with a TimbreFiscalDigital 1.1 (new UUID, stamp
// time, the CFDI's seal, its own certificate number and its own RSA signature with a key made at
// start) and keeps every stamped and cancelled CFDI in its data folder.
// Uso: mono Pac.exe [puerto (8731)] [carpeta de datos (pac-datos)]
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;

namespace PacLocal
{
    static class Pac
    {
        const string NsCfdi = "http://www.sat.gob.mx/cfd/3";
        const string NsTfd = "http://www.sat.gob.mx/TimbreFiscalDigital";
        const string NsXsi = "http://www.w3.org/2001/XMLSchema-instance";
        const string RfcProvCertif = "AAA010101AAA";

        static readonly RSACryptoServiceProvider llave = new RSACryptoServiceProvider(2048);
        static string noCertificadoSAT;
        static string carpeta;
        static readonly object candado = new object();

        static int Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 8731;
            carpeta = Path.GetFullPath(args.Length > 1 ? args[1] : "pac-datos");
            Directory.CreateDirectory(Path.Combine(carpeta, "timbrados"));
            Directory.CreateDirectory(Path.Combine(carpeta, "cancelados"));

            // Número de certificado propio: 20 dígitos, como los del SAT.
            StringBuilder sb = new StringBuilder("3");
            byte[] azar = new byte[19];
            new RNGCryptoServiceProvider().GetBytes(azar);
            foreach (byte b in azar) sb.Append((char)('0' + b % 10));
            noCertificadoSAT = sb.ToString();

            TcpListener servidor = new TcpListener(IPAddress.Loopback, puerto);
            servidor.Start();
            Console.WriteLine("PAC local en http://127.0.0.1:" + puerto + "/ (certificado " + noCertificadoSAT + ", datos en " + carpeta + ")");
            while (true)
            {
                TcpClient cliente = servidor.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Atiende(cliente));
            }
        }

        static void Atiende(TcpClient cliente)
        {
            try
            {
                using (cliente)
                using (NetworkStream red = cliente.GetStream())
                {
                    string linea, peticion = LeeLinea(red);
                    int largo = -1; bool porPartes = false;
                    while ((linea = LeeLinea(red)) != "")
                    {
                        int i = linea.IndexOf(':');
                        if (i < 0) continue;
                        string nombre = linea.Substring(0, i).Trim().ToLowerInvariant(), valor = linea.Substring(i + 1).Trim();
                        if (nombre == "content-length") largo = int.Parse(valor);
                        else if (nombre == "transfer-encoding" && valor.ToLowerInvariant().Contains("chunked")) porPartes = true;
                        else if (nombre == "expect" && valor.ToLowerInvariant() == "100-continue") Escribe(red, "HTTP/1.1 100 Continue\r\n\r\n");
                    }
                    byte[] cuerpo;
                    if (porPartes)
                    {
                        MemoryStream ms = new MemoryStream();
                        int n;
                        while ((n = int.Parse(LeeLinea(red).Split(';')[0], NumberStyles.HexNumber)) > 0)
                        {
                            ms.Write(LeeBytes(red, n), 0, n);
                            LeeLinea(red);
                        }
                        while (LeeLinea(red) != "") { }
                        cuerpo = ms.ToArray();
                    }
                    else
                        cuerpo = LeeBytes(red, Math.Max(largo, 0));

                    string respuesta = Responde(Encoding.UTF8.GetString(cuerpo));
                    byte[] datos = Encoding.UTF8.GetBytes(respuesta);
                    Escribe(red, "HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + datos.Length + "\r\nConnection: close\r\n\r\n");
                    red.Write(datos, 0, datos.Length);
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + peticion);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
            }
        }

        static string LeeLinea(Stream s)
        {
            StringBuilder sb = new StringBuilder();
            int c;
            while ((c = s.ReadByte()) >= 0 && c != '\n')
                if (c != '\r') sb.Append((char)c);
            return sb.ToString();
        }

        static byte[] LeeBytes(Stream s, int n)
        {
            byte[] b = new byte[n];
            int leidos = 0, r;
            while (leidos < n && (r = s.Read(b, leidos, n - leidos)) > 0) leidos += r;
            return b;
        }

        static void Escribe(Stream s, string texto)
        {
            byte[] b = Encoding.ASCII.GetBytes(texto);
            s.Write(b, 0, b.Length);
        }

        static string Responde(string soap)
        {
            XmlDocument sobre = new XmlDocument();
            sobre.LoadXml(soap);
            XmlElement cuerpo = (XmlElement)sobre.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0];
            XmlElement operacion = null;
            foreach (XmlNode n in cuerpo.ChildNodes)
                if (n is XmlElement) { operacion = (XmlElement)n; break; }
            if (operacion != null && operacion.LocalName == "stamp") return Timbra(operacion);
            if (operacion != null && operacion.LocalName == "cancel") return Cancela(operacion);
            return Sobre("<SOAP-ENV:Fault><faultcode>SOAP-ENV:Client</faultcode><faultstring>Operación no reconocida</faultstring></SOAP-ENV:Fault>");
        }

        static string Hijo(XmlElement e, string nombre)
        {
            foreach (XmlNode n in e.GetElementsByTagName("*"))
                if (n.LocalName == nombre) return n.InnerText.Trim();
            return "";
        }

        static string Sobre(string contenido)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                   "xmlns:tns=\"http://facturacion.finkok.com/stamp\" xmlns:s0=\"apps.services.soap.core.views\"><SOAP-ENV:Body>" + contenido + "</SOAP-ENV:Body></SOAP-ENV:Envelope>";
        }

        static string Incidencia(string codigo, string mensaje)
        {
            Console.WriteLine("  incidencia " + codigo + ": " + mensaje);
            return Sobre("<tns:stampResponse><tns:stampResult><s0:xml></s0:xml><s0:UUID></s0:UUID><s0:faultstring>" + SecurityElement.Escape(mensaje) +
                         "</s0:faultstring><s0:Incidencias><s0:Incidencia><s0:CodigoError>" + codigo + "</s0:CodigoError><s0:MensajeIncidencia>" +
                         SecurityElement.Escape(mensaje) + "</s0:MensajeIncidencia></s0:Incidencia></s0:Incidencias></tns:stampResult></tns:stampResponse>");
        }

        static string Timbra(XmlElement stamp)
        {
            XmlDocument cfdi = new XmlDocument();
            cfdi.PreserveWhitespace = true;
            cfdi.XmlResolver = null;
            try
            {
                string texto = Encoding.UTF8.GetString(Convert.FromBase64String(Hijo(stamp, "xml"))).TrimStart('\uFEFF');
                cfdi.LoadXml(texto);
            }
            catch (Exception ex) { return Incidencia("301", "XML mal formado: " + ex.Message); }

            XmlElement comprobante = cfdi.DocumentElement;
            if (comprobante.LocalName != "Comprobante" || comprobante.NamespaceURI != NsCfdi || comprobante.GetAttribute("Version") != "3.3")
                return Incidencia("705", "El documento no es un CFDI 3.3.");
            if (comprobante.GetElementsByTagName("TimbreFiscalDigital", NsTfd).Count > 0)
                return Incidencia("307", "El CFDI contiene un timbre previo.");

            X509Certificate2 certificado;
            try { certificado = new X509Certificate2(Convert.FromBase64String(comprobante.GetAttribute("Certificado"))); }
            catch (Exception) { return Incidencia("308", "El CFDI no trae un certificado válido."); }

            // Los números de certificado del SAT son el número de serie escrito en ASCII.
            byte[] serie = certificado.GetSerialNumber();
            Array.Reverse(serie);
            if (Encoding.ASCII.GetString(serie) != comprobante.GetAttribute("NoCertificado"))
                return Incidencia("303", "El número de certificado no corresponde al certificado del CFDI.");

            byte[] sello;
            try { sello = Convert.FromBase64String(comprobante.GetAttribute("Sello")); }
            catch (Exception) { return Incidencia("302", "Sello mal formado o inválido."); }
            // Only the seal's length is checked here, against the certificate's key size (256
            // bytes for a 2048-bit key). It is never verified as an RSA signature over the CFDI's
            // original chain. A real PAC does verify it, so a wrongly sealed CFDI of the right
            // length is stamped here but would be rejected there.
            int bytesLlave = ((RSA)certificado.PublicKey.Key).KeySize / 8;
            if (sello.Length == 0 || sello.Length != bytesLlave)
                return Incidencia("302", "Sello mal formado o inválido.");

            DateTime fecha;
            if (!DateTime.TryParseExact(comprobante.GetAttribute("Fecha"), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                return Incidencia("705", "La fecha del CFDI no es válida.");
            if (fecha < certificado.NotBefore || fecha > certificado.NotAfter)
                return Incidencia("305", "La fecha de emisión no está dentro de la vigencia del certificado.");
            if (fecha > DateTime.Now.AddMinutes(10) || fecha < DateTime.Now.AddHours(-72))
                return Incidencia("401", "La fecha de emisión está fuera del rango de 72 horas.");

            XmlNodeList emisores = comprobante.GetElementsByTagName("Emisor", NsCfdi);
            if (emisores.Count == 0 || ((XmlElement)emisores[0]).GetAttribute("Rfc") == "")
                return Incidencia("705", "El CFDI no trae el RFC del emisor.");

            string uuid = Guid.NewGuid().ToString().ToUpperInvariant();
            string fechaTimbrado = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            string selloCFD = comprobante.GetAttribute("Sello");
            string cadena = "||1.1|" + uuid + "|" + fechaTimbrado + "|" + RfcProvCertif + "|" + selloCFD + "|" + noCertificadoSAT + "||";
            string selloSAT = Firma(cadena);

            XmlElement complemento = null;
            foreach (XmlNode n in comprobante.ChildNodes)
                if (n.LocalName == "Complemento" && n.NamespaceURI == NsCfdi) complemento = (XmlElement)n;
            if (complemento == null)
                complemento = (XmlElement)comprobante.AppendChild(cfdi.CreateElement("cfdi", "Complemento", NsCfdi));
            XmlElement tfd = cfdi.CreateElement("tfd", "TimbreFiscalDigital", NsTfd);
            tfd.SetAttribute("schemaLocation", NsXsi, NsTfd + " http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigitalv11.xsd");
            tfd.SetAttribute("Version", "1.1");
            tfd.SetAttribute("UUID", uuid);
            tfd.SetAttribute("FechaTimbrado", fechaTimbrado);
            tfd.SetAttribute("RfcProvCertif", RfcProvCertif);
            tfd.SetAttribute("SelloCFD", selloCFD);
            tfd.SetAttribute("NoCertificadoSAT", noCertificadoSAT);
            tfd.SetAttribute("SelloSAT", selloSAT);
            complemento.AppendChild(tfd);

            string timbrado = cfdi.OuterXml;
            lock (candado)
                File.WriteAllText(Path.Combine(carpeta, "timbrados", uuid + ".xml"), timbrado, new UTF8Encoding(false));
            Console.WriteLine("  timbrado " + uuid + " emisor " + ((XmlElement)emisores[0]).GetAttribute("Rfc"));

            return Sobre("<tns:stampResponse><tns:stampResult><s0:xml>" + SecurityElement.Escape(timbrado) + "</s0:xml><s0:UUID>" + uuid +
                         "</s0:UUID><s0:faultstring></s0:faultstring><s0:Fecha>" + fechaTimbrado + "</s0:Fecha><s0:CodEstatus>Comprobante timbrado satisfactoriamente</s0:CodEstatus><s0:SatSeal>" +
                         selloSAT + "</s0:SatSeal><s0:Incidencias></s0:Incidencias><s0:NoCertificadoSAT>" + noCertificadoSAT + "</s0:NoCertificadoSAT></tns:stampResult></tns:stampResponse>");
        }

        static string Firma(string texto)
        {
            lock (llave)
                return Convert.ToBase64String(llave.SignData(Encoding.UTF8.GetBytes(texto), CryptoConfig.MapNameToOID("SHA256")));
        }

        static string RespuestaCancelacion(string folios, string acuse, string codEstatus, string rfc)
        {
            return Sobre("<tns:cancelResponse><tns:cancelResult>" + (folios != "" ? "<s0:Folios>" + folios + "</s0:Folios>" : "") +
                         (acuse != "" ? "<s0:Acuse>" + SecurityElement.Escape(acuse) + "</s0:Acuse>" : "") +
                         (codEstatus != "" ? "<s0:CodEstatus>" + SecurityElement.Escape(codEstatus) + "</s0:CodEstatus>" : "") +
                         "<s0:Fecha>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "</s0:Fecha><s0:RfcEmisor>" + SecurityElement.Escape(rfc) +
                         "</s0:RfcEmisor></tns:cancelResult></tns:cancelResponse>");
        }

        static string Cancela(XmlElement cancel)
        {
            string rfc = Hijo(cancel, "taxpayer_id");
            X509Certificate2 certificado;
            try
            {
                string pem = Encoding.UTF8.GetString(Convert.FromBase64String(Hijo(cancel, "cer")));
                string b64 = pem.Replace("-----BEGIN CERTIFICATE-----", "").Replace("-----END CERTIFICATE-----", "").Trim();
                certificado = new X509Certificate2(Convert.FromBase64String(b64));
                string llavePem = Encoding.UTF8.GetString(Convert.FromBase64String(Hijo(cancel, "key")));
                // The private key is only checked for the text PRIVATE KEY after base64 decoding.
                // It is never parsed, matched against the certificate, or used to sign anything. A
                // real PAC signs the cancellation request with this key, so a key that does not
                // match the certificate passes here but would fail there.
                if (!llavePem.Contains("PRIVATE KEY")) throw new Exception("llave");
            }
            catch (Exception) { return RespuestaCancelacion("", "", "Certificado o llave privada no válidos", rfc); }

            string folios = "", acuseFolios = "";
            foreach (XmlNode n in cancel.GetElementsByTagName("*"))
            {
                if (n.LocalName != "string") continue;
                string uuid = n.InnerText.Trim().ToUpperInvariant();
                string estatus;
                string archivo = Path.Combine(carpeta, "timbrados", uuid + ".xml");
                lock (candado)
                {
                    if (!File.Exists(archivo)) estatus = "205";
                    else if (File.Exists(Path.Combine(carpeta, "cancelados", uuid + ".xml"))) estatus = "202";
                    else
                    {
                        XmlDocument cfdi = new XmlDocument();
                        cfdi.Load(archivo);
                        XmlElement emisor = (XmlElement)cfdi.GetElementsByTagName("Emisor", NsCfdi)[0];
                        if (emisor.GetAttribute("Rfc") != rfc || cfdi.DocumentElement.GetAttribute("Certificado") != Convert.ToBase64String(certificado.RawData))
                            estatus = "203";
                        else
                        {
                            estatus = "201";
                            string fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                            File.WriteAllText(Path.Combine(carpeta, "cancelados", uuid + ".xml"),
                                "<Cancelacion UUID=\"" + uuid + "\" RfcEmisor=\"" + SecurityElement.Escape(rfc) + "\" Fecha=\"" + fecha + "\"/>", new UTF8Encoding(false));
                        }
                    }
                }
                Console.WriteLine("  cancelación " + uuid + ": " + estatus);
                folios += "<s0:Folio><s0:EstatusUUID>" + estatus + "</s0:EstatusUUID><s0:UUID>" + uuid + "</s0:UUID></s0:Folio>";
                acuseFolios += "<Folios><UUID>" + uuid + "</UUID><EstatusUUID>" + estatus + "</EstatusUUID></Folios>";
            }
            string fechaAcuse = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            string acuse = "<Acuse Fecha=\"" + fechaAcuse + "\" RfcEmisor=\"" + SecurityElement.Escape(rfc) + "\">" + acuseFolios +
                           "<Signature NoCertificado=\"" + noCertificadoSAT + "\">" + Firma(fechaAcuse + "|" + rfc + "|" + acuseFolios) + "</Signature></Acuse>";
            return RespuestaCancelacion(folios, acuse, "", rfc);
        }
    }
}
