// Stand-in for the SMTP server (configuraciones.servidorsmtp/puertosmtp) the program e-mails invoices
// through. It listens on 127.0.0.1 only, offers STARTTLS (the program always asks for it) with a
// certificate made at its first start and kept beside the messages (certificado-smtp.pfx, and
// certificado-smtp.pem for the machine's Mono certificate store to trust), accepts any login, and
// writes each message it receives, as sent, into its folder as a .eml file.
// Uso: mono Smtp.exe [puerto (2525)] [carpeta (correos)]
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace SmtpLocal
{
    /// <summary>
    /// Main loads the saved PFX, or makes a new certificate with CreaCertificado, then accepts
    /// loopback connections forever and serves each one on a pool thread through Atiende. Atiende
    /// reads CRLF lines with LeeLinea and answers with Escribe on one stream variable. STARTTLS
    /// swaps that variable for an SslStream, so every later read and write goes through TLS.
    /// Sessions share only the certificate, the folder and the counter, which Interlocked keeps
    /// unique across threads.
    /// </summary>
    static class Smtp
    {
        static X509Certificate2 certificado;
        static string carpeta;
        static int contador = 0;

        static int Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 2525;
            carpeta = Path.GetFullPath(args.Length > 1 ? args[1] : "correos");
            Directory.CreateDirectory(carpeta);
            string pfx = Path.Combine(carpeta, "certificado-smtp.pfx");
            certificado = File.Exists(pfx) ? new X509Certificate2(pfx, "smtp", X509KeyStorageFlags.Exportable) : CreaCertificado(Path.Combine(carpeta, "certificado-smtp.pem"), pfx);

            TcpListener servidor = new TcpListener(IPAddress.Loopback, puerto);
            servidor.Start();
            Console.WriteLine("SMTP local en 127.0.0.1:" + puerto + " (mensajes en " + carpeta + ")");
            while (true)
            {
                TcpClient cliente = servidor.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Atiende(cliente));
            }
        }

        static X509Certificate2 CreaCertificado(string rutaPem, string rutaPfx)
        {
            SecureRandom azar = new SecureRandom();
            RsaKeyPairGenerator generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(azar, 2048));
            AsymmetricCipherKeyPair par = generador.GenerateKeyPair();

            // The serial is in the name too: each certificate has a name of its own, so that the store
            // (cert-sync files them by the name's hash) drops the previous one and keeps this one.
            BigInteger serie = BigInteger.ProbablePrime(64, azar);
            X509V3CertificateGenerator gen = new X509V3CertificateGenerator();
            X509Name nombre = new X509Name("CN=127.0.0.1, SERIALNUMBER=" + serie.ToString(16));
            gen.SetSerialNumber(serie);
            gen.SetIssuerDN(nombre);
            gen.SetSubjectDN(nombre);
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.AddYears(1));
            gen.SetPublicKey(par.Public);
            gen.AddExtension(X509Extensions.SubjectAlternativeName, false,
                new GeneralNames(new[] { new GeneralName(GeneralName.IPAddress, "127.0.0.1"), new GeneralName(GeneralName.DnsName, "127.0.0.1"), new GeneralName(GeneralName.DnsName, "localhost") }));
            Org.BouncyCastle.X509.X509Certificate cert = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", par.Private, azar));

            using (StreamWriter sw = new StreamWriter(rutaPem))
                new PemWriter(sw).WriteObject(cert);

            Pkcs12Store almacen = new Pkcs12StoreBuilder().Build();
            almacen.SetKeyEntry("smtp", new AsymmetricKeyEntry(par.Private), new[] { new X509CertificateEntry(cert) });
            using (MemoryStream ms = new MemoryStream())
            {
                almacen.Save(ms, "smtp".ToCharArray(), azar);
                File.WriteAllBytes(rutaPfx, ms.ToArray());
                return new X509Certificate2(ms.ToArray(), "smtp", X509KeyStorageFlags.Exportable);
            }
        }

        static void Atiende(TcpClient cliente)
        {
            try
            {
                using (cliente)
                {
                    Stream s = cliente.GetStream();
                    bool tls = false;
                    Escribe(s, "220 127.0.0.1 SMTP local");
                    string linea;
                    while ((linea = LeeLinea(s)) != null)
                    {
                        string orden = linea.ToUpperInvariant();
                        if (orden.StartsWith("EHLO"))
                            Escribe(s, "250-127.0.0.1" + (tls ? "" : "\r\n250-STARTTLS") + "\r\n250-AUTH LOGIN PLAIN\r\n250 8BITMIME");
                        else if (orden.StartsWith("HELO"))
                            Escribe(s, "250 127.0.0.1");
                        else if (orden == "STARTTLS")
                        {
                            Escribe(s, "220 Listo para TLS");
                            SslStream ssl = new SslStream(s, false);
                            ssl.AuthenticateAsServer(certificado, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                            s = ssl;
                            tls = true;
                        }
                        else if (orden.StartsWith("AUTH LOGIN"))
                        {
                            // Unlike a real SMTP server, this reads the username and password
                            // lines and throws them away, then sends 235 whatever they hold.
                            Escribe(s, "334 VXNlcm5hbWU6");
                            LeeLinea(s);
                            Escribe(s, "334 UGFzc3dvcmQ6");
                            LeeLinea(s);
                            Escribe(s, "235 Autenticado");
                        }
                        else if (orden.StartsWith("AUTH PLAIN"))
                        {
                            // Credentials sent on the AUTH PLAIN line, or on the line asked for
                            // with 334, are likewise never checked before 235 is sent.
                            if (orden.Trim() == "AUTH PLAIN") { Escribe(s, "334 "); LeeLinea(s); }
                            Escribe(s, "235 Autenticado");
                        }
                        else if (orden.StartsWith("MAIL FROM") || orden.StartsWith("RCPT TO") || orden == "RSET" || orden == "NOOP")
                            Escribe(s, "250 OK");
                        else if (orden == "DATA")
                        {
                            Escribe(s, "354 Termine con <CR><LF>.<CR><LF>");
                            StringBuilder mensaje = new StringBuilder();
                            while ((linea = LeeLinea(s)) != null && linea != ".")
                                mensaje.Append(linea.StartsWith("..") ? linea.Substring(1) : linea).Append("\r\n");
                            string archivo = Path.Combine(carpeta, DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Interlocked.Increment(ref contador) + ".eml");
                            File.WriteAllText(archivo, mensaje.ToString(), new UTF8Encoding(false));
                            Console.WriteLine("Mensaje recibido: " + archivo);
                            Escribe(s, "250 OK mensaje guardado");
                        }
                        else if (orden == "QUIT")
                        {
                            Escribe(s, "221 Adiós");
                            break;
                        }
                        else
                            Escribe(s, "502 Orden no reconocida");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
            }
        }

        static string LeeLinea(Stream s)
        {
            MemoryStream ms = new MemoryStream();
            int c;
            while ((c = s.ReadByte()) >= 0 && c != '\n')
                if (c != '\r') ms.WriteByte((byte)c);
            if (c < 0 && ms.Length == 0) return null;
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        static void Escribe(Stream s, string texto)
        {
            byte[] b = Encoding.UTF8.GetBytes(texto + "\r\n");
            s.Write(b, 0, b.Length);
            s.Flush();
        }
    }
}
