/*
 * Per-line tax lists, with two helpers that report whether each list holds entries. Both lists
 * start null, and each entry class carries base, tax, factor type, rate and amount as strings.
 */
using System.Collections.Generic;

namespace TeldaLor
{
    public class CFDIV33ImpuestosConcepto
    {
        public List<CFDIV33TrasladoConcepto> Traslados;// es Opcional
        public List<CFDIV33RetencionConcepto> Retenciones;// es Opcional
        
        /// <summary>
        /// Returns true only for a non-null list with at least one element. Null and zero elements
        /// both give false, so a caller can skip the Traslados block with one call.
        /// </summary>
        public bool TieneTraslados()
        {
            if (Traslados != null)
            {
                if (Traslados.Count > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The same rule as TieneTraslados, applied to Retenciones.
        /// </summary>
        public bool TieneRetenciones()
        {
            if (Retenciones != null)
            {
                if (Retenciones.Count > 0)
                    return true;
            }
            return false;
        }
    }

    public class CFDIV33RetencionConcepto
    {
        public string Base = "";
        public string Impuesto = "";
        public string TipoFactor = "";
        public string TasaOCuota = "";
        public string Importe = "";
    }

    public class CFDIV33TrasladoConcepto
    {
        public string Base = "";
        public string Impuesto = "";
        public string TipoFactor = "";
        public string TasaOCuota = "";
        public string Importe = "";
    }
    
}
