/*
 * Shows one of several embedded RDLC report layouts in a ReportViewer that fills the form. Callers
 * set the public fields before the form loads: the main query in m_sql, the layout variant in
 * m_tipo and, for the cash-register closing, an auxiliary query and the totals as strings. The
 * Load handler reads Globales.mp_tipo_reporte to choose the layout name and build the report
 * parameters. It then runs m_sql through function.inicia, binds the result as "DataSet1", applies
 * the parameters and refreshes the viewer. Only the cash-register closing case binds a second
 * source, "DataSetart".
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class FormReporteGenerico : Form
    {

        /// <summary>
        /// Main query; it runs after the switch for every report type, and its rows become the
        /// "DataSet1" source of whichever layout was chosen.
        /// </summary>
        public string m_sql = "";
        /// <summary>
        /// Layout name without prefix or extension. The Load handler overwrites it for each matched
        /// case. The only exceptions are the two balance reports when m_tipo is neither
        /// "concentrado" nor "detallado": there it keeps the value it had before loading.
        /// </summary>
        public string m_reporte = "";
        /// <summary>
        /// Selects the layout variant inside a case. The values the code compares against are
        /// "articulo", "tasa iva", "concentrado" and "detallado". Any other value takes the else
        /// branch where there is one, for example the group layout for sales and profit.
        /// </summary>
        public string m_tipo = "";
        /// <summary>
        /// This field and the ones after it, down to m_cancelacion, are passed unchanged as string
        /// parameters of the cash-register closing report. They must therefore be formatted by the
        /// caller exactly as the layout should show them. m_ventas_excento, m_ventas_iva, m_iva and
        /// m_ieps are used only by the "tasa iva" variant.
        /// </summary>
        public string m_caja_inicial = "";
        public string m_ventas_excento = "";
        public string m_ventas_iva = "";
        public string m_iva = "";
        public string m_ieps = "";
        /// <summary>
        /// Optional query for the cash-register closing's second data source. When it is left
        /// empty, an empty table with a fixed schema is bound in its place.
        /// </summary>
        public string m_sql_aux = "";
        public string m_sql_compra = "";
        public string m_credito = "";
        public string m_tarjetacredito = "";
        public string m_tarjetadebito = "";
        public string m_cheque = "";
        public string m_transferencia = "";
        public string m_cobranza = "";
        public string m_pagos = "";
        public string m_egresos = "";
        public string m_cancelacion = "";


        public FormReporteGenerico()
        {
            // Creates the ReportViewer and wires the Load event to FormReporteVentasActual_Load,
            // so every field must be assigned before the form is shown.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. First it picks the layout and parameter set from the
        /// global report type, then it loads the main data and renders. The order matters: the
        /// embedded resource name depends on m_reporte having been set by the switch.
        /// </summary>
        private void FormReporteVentasActual_Load(object sender, EventArgs e)
        {
            // Stays null if Globales.mp_tipo_reporte matches no case, because the switch has no
            // default.
            Microsoft.Reporting.WinForms.ReportParameter[] rptparams = null;

            // String cases compare exactly and case-sensitively, so the caller's text must match a
            // label character for character.
            switch (Globales.mp_tipo_reporte)
            {
                case "ventas del turno actual":

                    // Common header parameters used by most cases. The date from Globales.mp_fecha
                    // is parsed with Convert.ToDateTime, using the current culture, and re-emitted
                    // as day/month/four-digit year. A value that cannot be parsed throws before
                    // any report is shown.
                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };

                    if (m_tipo == "articulo")
                    {

                        // The branch compares Globales.mp_clave to the literal "0307". A match
                        // selects the "Feria" variant of the per-item sales layout.
                        if (Globales.mp_clave == "0307")
                        {
                            m_reporte = "reportVentasActualFeria";
                        }
                        else
                        {
                            m_reporte = "reportVentasActual";
                        }

                    }
                    else
                    {
                        // Any m_tipo other than "articulo", including an empty string, falls here
                        // and gets the grouped layout.
                        m_reporte = "reportVentasActualGrupo";
                    }


                    break;

                // Builds the same parameters and chooses the same layouts as the current-shift
                // case. The two differ only in the rows m_sql returns.
                case "ventas por periodo":

                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };

                    if (m_tipo == "articulo")
                    {

                        if (Globales.mp_clave == "0307")
                        {
                            m_reporte = "reportVentasActualFeria";
                        }
                        else
                        {
                            m_reporte = "reportVentasActual";
                        }

                    }
                    else
                    {
                        m_reporte = "reportVentasActualGrupo";
                    }
                    break;

                // Profit report; it uses the same header parameters as the sales cases and has no
                // client-specific variant.
                case "utilidad por periodo":

                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };

                    if (m_tipo == "articulo")
                    {
                        m_reporte = "reportUtilidad";
                    }
                    else
                    {
                        m_reporte = "reportUtilidadGrupo";
                    }
                    break;

                // Cash-register closing. It is the only case that passes totals as parameters and
                // binds a second data source.
                case "corte de caja":

                    // The "tasa iva" layout additionally takes the exempt sales, taxed sales, IVA
                    // and IEPS totals. Every other m_tipo gets the grouped layout without them.
                    if (m_tipo == "tasa iva")
                    {
                        // The parameter names must match those declared in reportCorteCajaTasaIva.
                        // SetParameters rejects a name the layout does not define.
                        rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                            new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                            new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                            new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                            new Microsoft.Reporting.WinForms.ReportParameter("Inicial",m_caja_inicial),
                            new Microsoft.Reporting.WinForms.ReportParameter("VentasSinIva",m_ventas_excento),
                            new Microsoft.Reporting.WinForms.ReportParameter("VentasConIva",m_ventas_iva),                                                        
                            new Microsoft.Reporting.WinForms.ReportParameter("Iva",m_iva),
                            new Microsoft.Reporting.WinForms.ReportParameter("Ieps",m_ieps),
                            new Microsoft.Reporting.WinForms.ReportParameter("Credito",m_credito),
                            new Microsoft.Reporting.WinForms.ReportParameter("TarjetaCredito",m_tarjetacredito),
                            new Microsoft.Reporting.WinForms.ReportParameter("TarjetaDebito",m_tarjetadebito),
                            new Microsoft.Reporting.WinForms.ReportParameter("Cheque",m_cheque),
                            new Microsoft.Reporting.WinForms.ReportParameter("Transferencia",m_transferencia),
                            new Microsoft.Reporting.WinForms.ReportParameter("Cobranza",m_cobranza),
                            new Microsoft.Reporting.WinForms.ReportParameter("Pagos",m_pagos),              
                            new Microsoft.Reporting.WinForms.ReportParameter("Egresos",m_egresos),              
                            new Microsoft.Reporting.WinForms.ReportParameter("Cancelacion",m_cancelacion),
                            new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                        };

                        m_reporte = "reportCorteCajaTasaIva";
                    }
                    else
                    {
                        // Same list minus VentasSinIva, VentasConIva, Iva and Ieps, matching the
                        // parameters of reportCorteCajaGrupo.
                        rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                            new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                            new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                            new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                            new Microsoft.Reporting.WinForms.ReportParameter("Inicial",m_caja_inicial),
                            new Microsoft.Reporting.WinForms.ReportParameter("Credito",m_credito),
                            new Microsoft.Reporting.WinForms.ReportParameter("TarjetaCredito",m_tarjetacredito),
                            new Microsoft.Reporting.WinForms.ReportParameter("TarjetaDebito",m_tarjetadebito),
                            new Microsoft.Reporting.WinForms.ReportParameter("Cheque",m_cheque),
                            new Microsoft.Reporting.WinForms.ReportParameter("Transferencia",m_transferencia),
                            new Microsoft.Reporting.WinForms.ReportParameter("Cobranza",m_cobranza),
                            new Microsoft.Reporting.WinForms.ReportParameter("Pagos",m_pagos),              
                            new Microsoft.Reporting.WinForms.ReportParameter("Egresos",m_egresos),              
                            new Microsoft.Reporting.WinForms.ReportParameter("Cancelacion",m_cancelacion),
                            new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                        };
                        m_reporte = "reportCorteCajaGrupo";
                    }



                    // The auxiliary table always gets a value, so the "DataSetart" source never
                    // receives null.
                    DataTable dt_aux = new DataTable();

                    // With a query, its result set supplies the rows for the secondary dataset.
                    if (m_sql_aux != "")
                    {
                        dt_aux = function.inicia(m_sql_aux, "reporteexistencia");
                    }
                    else
                    {
                        // Without a query, an empty table with string columns total, descripcion
                        // and importe is bound. This gives the layout's secondary dataset a schema
                        // and no rows.
                        dt_aux.Columns.Add("total", typeof(System.String));
                        dt_aux.Columns.Add("descripcion", typeof(System.String));
                        dt_aux.Columns.Add("importe", typeof(System.String));
                    }

                    // The resource name is set here so that it is in place before the secondary
                    // source is added. The same assignment is repeated after the switch.
                    this.reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor." + m_reporte + ".rdlc";
                    // "DataSetart" must equal the dataset name declared inside the closing
                    // layouts, or the viewer reports a missing data source when rendering.
                    Microsoft.Reporting.WinForms.ReportDataSource rptDS1 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSetart", (DataTable)dt_aux);

                    // Sources accumulate in the collection. This one is added before "DataSet1",
                    // which follows after the switch.
                    this.reportViewer1.LocalReport.DataSources.Add(rptDS1);
                    break;



                // Sales receipts listing: header parameters only, with a single fixed layout.
                case "comprobantes de venta":

                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };

                    m_reporte = "reportComprobantesVenta";

                    break;




                // Expenses listing: header parameters only, with a single fixed layout.
                case "egresos":


                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };

                    m_reporte = "reportEgresos";


                    break;



                // Expiry-date listing: header parameters only, with a single fixed layout.
                case "caducidades":


                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };


                    m_reporte = "reportCaducidades";


                    break;


                // Supplier balances in a summary or detailed form, chosen by m_tipo.
                case "saldo proveedores":

                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };



                    if (m_tipo == "concentrado")
                    {
                        m_reporte = "reportSaldoProveedoresConcentrado";
                    }
                    else
                    {
                        // There is no else branch, so an m_tipo other than "concentrado" or
                        // "detallado" leaves m_reporte as it was.
                        if (m_tipo == "detallado")
                        {
                            m_reporte = "reportSaldoProveedoresDetallado";
                        }
                        
                    }


                    break;


                // Inventory adjustment listing: header parameters only, with a single fixed
                // layout.
                case "ajuste inventario":


                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };


                    m_reporte = "reportAjusteInventario";


                    break;


                // Payments listing: header parameters only, with a single fixed layout.
                case "pagos":


                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };


                    m_reporte = "reportPagos";


                    break;


                // Account payments received: header parameters only, with a single fixed layout.
                case "abonos":


                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };


                    m_reporte = "reportAbonos";


                    break;


                // Customer balances; the variant is chosen by m_tipo in the same way as the
                // supplier case.
                case "saldo clientes":


                    rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                        new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                        new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                        new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),                        
                        new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
                    };
                 
                    
                    if (m_tipo == "concentrado")
                    {
                        m_reporte = "reportSaldoClientesConcentrado";
                    }
                    else
                    {
                        if (m_tipo == "detallado")
                        {
                            m_reporte = "reportSaldoClientesDetallado";
                        }

                    }

                    break;

            }

            // Runs for every report type, including the cash-register closing, which already
            // loaded its auxiliary data. The second argument is the same literal that every call
            // in this handler passes.
            DataTable dt = function.inicia(m_sql, "reporteexistencia");

            DataView dv = new DataView(dt);

            // The name is built as "TeldaLor." + layout + ".rdlc", so each layout must be
            // embedded under that exact resource name. For the cash-register closing report this
            // repeats the value already set inside its case.
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor." + m_reporte + ".rdlc";
            // Every layout reached here must declare a dataset named "DataSet1" whose fields match
            // the columns returned by m_sql.
            Microsoft.Reporting.WinForms.ReportDataSource rptDS = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", (DataTable)dt);

            this.reportViewer1.LocalReport.DataSources.Add(rptDS);

            // Parameters are applied after the layout and sources are assigned, because they are
            // validated against the loaded report definition.
            this.reportViewer1.LocalReport.SetParameters(rptparams);
            // Starts rendering with the layout, data sources and parameters set above.
            this.reportViewer1.RefreshReport();




        }
    }
}
