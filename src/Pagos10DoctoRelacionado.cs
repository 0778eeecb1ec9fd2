/*
 * One related invoice inside a payment. Every field is a string defaulting to empty, and the
 * generators skip the optional ones while they are empty.
 */
namespace TeldaLor
{
    public class Pagos10DoctoRelacionado
    {
        public string IdDocumento  = "";
        public string Serie  = "";
        public string Folio  = "";
        public string MonedaDR  = "";
        public string TipoCambioDR  = "";
        public string MetodoDePagoDR  = "";
        public string NumParcialidad  = "";
        public string ImpSaldoAnt  = "";
        public string ImpPagado  = "";
        public string ImpSaldoInsoluto= "";
    }
}
