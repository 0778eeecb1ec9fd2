/*
 * Withholding entry of a payment: tax and amount, written without an empty check.
 */
namespace TeldaLor
{
    public class Pagos10ImpuestosRetenciones
    {
        public string Impuesto = "";
        public string Importe = "";
    }
}
