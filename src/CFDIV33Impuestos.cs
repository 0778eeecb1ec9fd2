/*
 * Invoice-level tax totals and lists. Traslados starts as an empty list, while Retenciones starts
 * null and must be created before adding to it.
 */
using System.Collections.Generic;

namespace TeldaLor
{
    public class CFDIV33Impuestos
    {
        public List<CFDIV33Retencion> Retenciones;
        public string TotalImpuestosRetenidos = "";
        public string TotalImpuestosTrasladados = "";
        public List<CFDIV33Traslado> Traslados = new List<CFDIV33Traslado>();
    }
}
