namespace TeldaLor
{
    /// <summary>
    /// A part of a concept, with the same kinds of fields as a concept; InformacionAduanera starts
    /// null.
    /// </summary>
    public class CFDIV33Parte
    {
        public CFDI33InformacionAduanera InformacionAduanera; // es Opcional Información detallada de aduana.

        public string ClaveProdServ = "";//requerido.. El atributo clave para el concepto o servicio amparado en el CFDI, se registra de acuerdo a los catálogos del SAT para cada concepto o servicio en particular, de acuerdo a la especificación de la Cámara de Comercio Electrónica CFDI.
        public string NoIdentificacion = "";//Es Opcionalel atributo número identificador del producto o del servicio amparado por el comprobante, puede ser el número de parte, número de serie, código de barras local. El valor registrado será el número interno del producto en el sistema de control de la empresa, es decir, números de control, series, SKU, UPC o cualquier otro número que identifique el producto.
        public string Cantidad = "";//es requerido..Representa la cantidad de bienes o servicios del tipo particular definido por el presente concepto.
        public string Unidad = "";//Es opcional..Unidad de medida aplicable para la cantidad expresada en el concepto, acorde al porcentaje permitido para aprobar los pedidos por diferencia en peso o volumen, y de acuerdo a las unidades de medida estandarizadas para comercio exterior.
        public string Descripcion = "";//es requerido..descripción del tipo de producto, insumo, mercancía, material, etc., a los que se refiere el concepto.
        public string ValorUnitario = "";// es requerido..este campo permite registrar el valor o precio unitario del bien o servicio cubierto por el presente Concepto.
        public string Importe = "";//es requerido..his atributo representa el importe total de los bienes o servicios del presente concepto
        
        public string Descuento = "";//es Opcionalel atributo representa el importe de los descuentos aplicables al concepto.
    }
}
