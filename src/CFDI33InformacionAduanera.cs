/*
 * Holds a single customs document number as a string, defaulting to empty.
 */
namespace TeldaLor
{
    public class CFDI33InformacionAduanera
    {
        public string NumeroPedimento = "";
    }
}
