/*
 * Transfer entry of a payment: four strings, each written even when empty.
 */
namespace TeldaLor
{
    public class Pagos10ImpuestosTraslados
    {
        public string Impuesto = "";
        public string TipoFactor = "";
        public string TasaOCuota = "";
        public string Importe = "";
    }
}
