/*
 * Issuer data: tax id, name and tax regime, all strings defaulting to empty.
 */
namespace TeldaLor
{
    public class CFDIV33Emisor
    {
        public string Rfc = "";
        public string Nombre = "";
        public string RegimenFiscal = "";

    }
}
