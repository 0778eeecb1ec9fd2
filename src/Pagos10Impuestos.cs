/*
 * Tax group of a payment: two totals, plus withholding and transfer lists that start null and are
 * skipped while null.
 */
using System.Collections.Generic;

namespace TeldaLor
{
    public class Pagos10Impuestos
    {
        public List<Pagos10ImpuestosRetenciones> ImpuestosRetenciones;
        public List<Pagos10ImpuestosTraslados> ImpuestosTraslados;
        public string TotalImpuestosRetenidos = "";
        public string TotalImpuestosTrasladados = "";
    }
}
