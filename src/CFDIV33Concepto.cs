/*
 * Holds one invoice line as strings, with optional tax, customs, property-account and part objects
 * that have no initializer and stay null until assigned.
 */
namespace TeldaLor
{
    public class CFDIV33Concepto
    {
        public CFDIV33ImpuestosConcepto Impuestos;
        public CFDI33InformacionAduanera InformacionAduanera;
        public CFDIV33CuentaPredial CuentaPredial;
        public CFDIV33Parte Parte;

        public string ClaveProdServ = "";
        public string NoIdentificacion = "";
        public string Cantidad = "";
        public string ClaveUnidad = "";
        public string Unidad = "";
        public string Descripcion = "";
        public string ValorUnitario = "";
        public string Importe = "";
        public string Descuento = "";
    }
}
