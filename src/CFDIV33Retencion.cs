/*
 * Invoice-level withholding entry: tax and amount as strings.
 */
namespace TeldaLor
{
    public class CFDIV33Retencion
    {
        public string Impuesto = "";
        public string Importe = "";
    }
}
