/*
 * Invoice-level transfer entry: tax, factor type, rate and amount.
 */
namespace TeldaLor
{
    public class CFDIV33Traslado
    {
        public string Impuesto = "";
        public string TipoFactor = "";
        public string TasaOCuota = "";
        public string Importe = "";
    }
}
