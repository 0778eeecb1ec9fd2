/*
 * Holds one payment's values as strings, plus optional lists of related documents and tax groups,
 * for the payments complement generators.
 */
using System.Collections.Generic;

namespace TeldaLor
{
    public class CFDI33Pago10
    {
        /// <summary>
        /// DoctoRelacionado and Impuestos start null. Both generators skip a null list, so callers
        /// must create these lists to emit related documents or taxes.
        /// </summary>
        public List<Pagos10DoctoRelacionado> DoctoRelacionado ;
        public List<Pagos10Impuestos> Impuestos;
        public string FechaPago = "";
        public string FormaDePagoP = "";
        
        public string MonedaP = "";
        public string TipoCambioP = "";
        public string Monto = "";
        public string NumOperacion = "";
        public string RfcEmisorCtaOrd = "";
        public string NomBancoOrdExt = "";
        public string CtaOrdenante = "";
        public string RfcEmisorCtaBen = "";
        public string CtaBeneficiario  = "";
        public string TipoCadPago  = "";
        public string CertPago  = "";
        public string CadPago  = "";
        public string SelloPago  = "";
    }
}
