/*
 * Holds the fields of an invoice, including its seal, certificate and stamp data, as plain strings
 * in a tree of small classes. The issuer, receiver, line items, taxes and stamp each have their
 * own object. Every string and every list starts empty, while the address objects start null and
 * must be created before their fields are set. ConceptosTabla flattens the line items into a
 * DataTable, the type formVisorReporte binds as a report data source.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TeldaLor
{
    /// <summary>
    /// Amounts, dates and counts are all kept as text, so no field is parsed or checked here, and
    /// an unset value stays an empty string.
    /// </summary>
    public class CFDIV32
    {
        public string version = "";
        public string serie = "";
        public string folio = "";
        public string fecha = "";
        public string sello = "";
        public string formaDePago = "";
        public string noCertificado = "";
        public string certificado = "";
        public string condicionesDePago = "";
        public string subTotal = "";
        public string descuento = "";
        public string motivoDescuento = "";
        public string TipoCambio = "";
        public string Moneda = "";
        public string total = "";
        public string tipoDeComprobante = "";
        public string metodoDePago = "";
        public string LugarExpedicion = "";
        public string NumCtaPago = "";
        public string FolioFiscalOrig = "";
        public string SerieFolioFiscalOrig = "";
        public string FechaFolioFiscalOrig = "";
        public string MontoFolioFiscalOrig = "";
        /// <summary>
        /// Emisor, Receptor, Impuestos and Complemento are created with the invoice, so their
        /// fields can be written directly without null checks.
        /// </summary>
        public CFDIV32Emisor Emisor = new CFDIV32Emisor();
        public CFDIV32Receptor Receptor = new CFDIV32Receptor();
        public List<CFDIV32Concepto> Conceptos = new List<CFDIV32Concepto>();
        public CFDIV32Impuestos Impuestos = new CFDIV32Impuestos();
        public CFDIV32TimbreFiscalDigital Complemento = new CFDIV32TimbreFiscalDigital();

        /// <summary>
        /// Builds one row per item of Conceptos, in list order. noIdentificacion goes into
        /// "codigo", valorUnitario goes into "precio", and the other fields go into same-named
        /// columns. An empty list yields a table with its columns but no rows. A new table is made
        /// on each call, so edits to it do not reach Conceptos.
        /// </summary>
        public DataTable ConceptosTabla()
        {

            DataSet1.ventaarticulosDataTable DetTable = new DataSet1.ventaarticulosDataTable();
            for (int i = 0; i < Conceptos.Count; i++)
            {

                DataRow row = DetTable.NewRow();
                row["cantidad"] = Conceptos[i].cantidad;
                row["codigo"] = Conceptos[i].noIdentificacion;
                row["unidad"] = Conceptos[i].unidad;
                row["descripcion"] = Conceptos[i].descripcion;
                row["precio"] = Conceptos[i].valorUnitario;
                row["importe"] = Conceptos[i].importe;
                DetTable.Rows.Add(row);
            }
            return DetTable;
        }
    }
    public class CFDIV32Emisor
    {
        public string rfc = "";
        public string nombre = "";
        /// <summary>
        /// Null until assigned, so code reading the fiscal or issuing address has to handle null.
        /// </summary>
        public CFDIV32Domicilio DomicilioFiscal = null;
        public CFDIV32Domicilio ExpedidoEn = null; //Solo si es diferente del domicilio fiscal
        /// <summary>
        /// A list, so an issuer can carry several regime entries. It starts empty.
        /// </summary>
        public List<String> RegimenFiscal = new List<String>();
    }

    public class CFDIV32Receptor
    {
        public string rfc = "";
        public string nombre = "";
        /// <summary>
        /// Null by default, unlike the receiver's string fields.
        /// </summary>
        public CFDIV32Domicilio Domicilio = null;
    }

    public class CFDIV32Concepto
    {
        public string cantidad = "";
        public string unidad = "";
        public string noIdentificacion = "";
        public string descripcion = "";
        public string valorUnitario = "";
        public string importe = "";
    }

    public class CFDIV32Domicilio
    {
        public string calle = "";
        public string noExterior = "";
        public string noInterior = "";
        public string colonia = "";
        public string localidad = "";
        public string referencia = "";
        public string municipio = "";
        public string estado = "";
        public string pais = "";
        public string codigoPostal = "";
    }

    /// <summary>
    /// The totals are kept apart from the lists, and nothing here sums Retenciones or Traslados
    /// into them, so callers set both.
    /// </summary>
    public class CFDIV32Impuestos
    {
        public string totalImpuestosRetenidos = "";
        public string totalImpuestosTrasladados = "";
        public List<CFDIV32Retencion> Retenciones = new List<CFDIV32Retencion>();
        public List<CFDIV32Traslado> Traslados = new List<CFDIV32Traslado>();
    }

    public class CFDIV32Retencion
    {
        public string impuesto = "";
        public string importe = "";
    }

    public class CFDIV32Traslado
    {
        public string impuesto = "";
        public string tasa = "";
        public string importe = "";
    }

    /// <summary>
    /// Every field starts empty, and this class keeps its own version field apart from
    /// CFDIV32.version.
    /// </summary>
    public class CFDIV32TimbreFiscalDigital
    {
        public string selloCFD = "";
        public string FechaTimbrado = "";
        public string UUID = "";
        public string noCertificadoSAT = "";
        public string version = "";
        public string selloSAT = "";
    }
}
