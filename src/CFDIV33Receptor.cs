/*
 * Receiver data held as five strings, each defaulting to empty.
 */
namespace TeldaLor
{
    public class CFDIV33Receptor
    {
        public string Rfc = "";
        public string Nombre = "";
        public string ResidenciaFiscal = "";
        public string NumRegIdTrib = "";
        public string UsoCFDI = "";
    }
}
