using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.X509;

namespace TeldaLor
{
    /// <summary>
    /// Public certificate (.cer) of the SAT's CSD, an X.509 certificate in DER. After LeerArchivoCer
    /// or SetArrayByteCer returns true the fields hold the file's bytes, the certificate in base64
    /// (Certificado, the CFDI's Certificado attribute), its SAT number (CertificateNumber, the
    /// 20 digits that the SAT keeps as the ASCII bytes of the serial number: NoCertificado), the
    /// serial number in hexadecimal, the validity dates and the RSA modulus in hexadecimal
    /// (ModulusString, compared with OpenSSLkey.ModulusString to tell that .cer and .key belong
    /// together).
    /// </summary>
    public class OpenSSLcer
    {
        public byte[] Archivocerbytes = null;
        public string Certificado = "";
        public string CertificateNumber = "";
        public string serial = "";
        public DateTime notBefore;
        public DateTime notAfter;
        public string ModulusString = "";

        public bool LeerArchivoCer(string m_ruta)
        {
            try
            {
                return SetArrayByteCer(File.ReadAllBytes(m_ruta));
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SetArrayByteCer(byte[] m_bytes)
        {
            try
            {
                X509Certificate m_cer = new X509CertificateParser().ReadCertificate(m_bytes);
                if (m_cer == null)
                    return false;
                Archivocerbytes = m_bytes;
                Certificado = Convert.ToBase64String(m_cer.GetEncoded());
                serial = m_cer.SerialNumber.ToString(16).ToUpper();
                CertificateNumber = Encoding.ASCII.GetString(m_cer.SerialNumber.ToByteArrayUnsigned());
                notBefore = m_cer.NotBefore.ToLocalTime();
                notAfter = m_cer.NotAfter.ToLocalTime();
                ModulusString = ((RsaKeyParameters)m_cer.GetPublicKey()).Modulus.ToString(16).ToUpper();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the certificate m_archivocer as PEM to m_archivopem + ".pem" (certificado.cer gives
        /// certificado.cer.pem, as the PAC's instructions name it).
        /// </summary>
        public static void ArchivoCerAPEM(string m_archivocer, string m_archivopem)
        {
            X509Certificate m_cer = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(m_archivocer));
            using (StreamWriter sw = new StreamWriter(m_archivopem + ".pem"))
            {
                PemWriter pem = new PemWriter(sw);
                pem.WriteObject(m_cer);
            }
        }
    }
}
