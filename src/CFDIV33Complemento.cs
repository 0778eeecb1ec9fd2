using System;
using System.Security.Cryptography;
using System.Security;

namespace TeldaLor
{
    public class CFDIV33Complemento
    {
        public CFDIV33TimbreFiscalDigital TimbreFiscalDigital;
    }
    /// <summary>
    /// Holds the stamp data; SelloSAT is stored but never enters the chain below.
    /// </summary>
    public class CFDIV33TimbreFiscalDigital
    {
        /// <summary>
        /// The fields are joined in a fixed order between "||" and "||". An empty optional Leyenda
        /// is left out with its separator, giving "...|RFC|Sello|...". Reordering
        /// the fields changes the chain and any seal computed over it.
        /// </summary>
        public string cadenaOriginalTimbre()
        {
            string cadena = "";
            cadena += "||";
            cadena += Version+"|";
            cadena += UUID + "|";
            cadena += FechaTimbrado + "|";
            cadena += RfcProvCertif+"|";
            if (!string.IsNullOrEmpty(Leyenda))
                cadena += Leyenda+"|";
            cadena += SelloCFD+"|";
            cadena += NoCertificadoSAT+"||";
            return cadena;
        }

        public string Version = "";
        public string UUID = "";
        public string FechaTimbrado = "";
        public string RfcProvCertif = "";
        public string Leyenda = "";
        public string SelloCFD = "";
        public string NoCertificadoSAT = "";
        public string SelloSAT = "";
    }
}
