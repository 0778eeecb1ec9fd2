using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace TeldaLor
{
    /// <summary>
    /// Private key (.key) of the SAT's CSD: PKCS#8 EncryptedPrivateKeyInfo in DER, opened with its
    /// password. After LeerArchivoKey or DecodificarKeydeBytes returns true, Archivokeybytes holds the
    /// file's bytes and ModulusString the RSA modulus in hexadecimal (as OpenSSLcer.ModulusString).
    /// </summary>
    public class OpenSSLkey
    {
        public byte[] Archivokeybytes = null;
        public string ModulusString = "";

        public bool LeerArchivoKey(string m_ruta, string m_password)
        {
            try
            {
                return DecodificarKeydeBytes(File.ReadAllBytes(m_ruta), m_password);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DecodificarKeydeBytes(byte[] m_bytes, string m_password)
        {
            try
            {
                RsaKeyParameters m_llave = (RsaKeyParameters)PrivateKeyFactory.DecryptKey(m_password.ToCharArray(), m_bytes);
                Archivokeybytes = m_bytes;
                ModulusString = m_llave.Modulus.ToString(16).ToUpper();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Seal of m_texto (the CFDI's original string, UTF-8): RSA with SHA-256 by the key
        /// m_llavebytes opened with m_password, in base64. "" when the key cannot be opened.
        /// </summary>
        public string SignStringSHA256(byte[] m_llavebytes, string m_password, string m_texto)
        {
            try
            {
                AsymmetricKeyParameter m_llave = PrivateKeyFactory.DecryptKey(m_password.ToCharArray(), m_llavebytes);
                ISigner m_firma = SignerUtilities.GetSigner("SHA256withRSA");
                m_firma.Init(true, m_llave);
                byte[] m_datos = Encoding.UTF8.GetBytes(m_texto);
                m_firma.BlockUpdate(m_datos, 0, m_datos.Length);
                return Convert.ToBase64String(m_firma.GenerateSignature());
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Opens the key m_archivokey with m_password and writes it as PEM ("RSA PRIVATE KEY")
        /// encrypted with DES-EDE3-CBC under m_passwordnuevo to m_archivopem + ".pem" (llave.key
        /// gives llave.key.pem).
        /// </summary>
        public static void ArchivoKeyAPEMconDES3(string m_archivokey, string m_archivopem, string m_password, string m_passwordnuevo)
        {
            AsymmetricKeyParameter m_llave = PrivateKeyFactory.DecryptKey(m_password.ToCharArray(), File.ReadAllBytes(m_archivokey));
            using (StreamWriter sw = new StreamWriter(m_archivopem + ".pem"))
            {
                PemWriter pem = new PemWriter(sw);
                pem.WriteObject(m_llave, "DES-EDE3-CBC", m_passwordnuevo.ToCharArray(), new SecureRandom());
            }
        }
    }
}
