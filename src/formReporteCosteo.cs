using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Stock valued at the basis formReporteCosteoFiltro chose (codigo, descripcion, precio,
    /// existencia, importe, grupo).
    /// </summary>
    public partial class formReporteCosteo : Form
    {
        /// <summary>
        /// The query of the rows, set by the caller before the form is shown; they feed the
        /// layout's "DataSet1".
        /// </summary>
        public string m_sql = "";
        /// <summary>
        /// The basis of the valuation as the caller names it ("Costo", "Precio" or "Costo
        /// promedio"), given to the layout as TipoCosteo.
        /// </summary>
        public string m_tipo_costeo = "";

        public formReporteCosteo()
        {
            InitializeComponent();
        }

        private void formReporteCosteo_Load(object sender, EventArgs e)
        {
            Microsoft.Reporting.WinForms.ReportParameter[] rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),
                new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor),
                new Microsoft.Reporting.WinForms.ReportParameter("TipoCosteo",m_tipo_costeo)
            };

            DataTable dt = function.inicia(m_sql, "reportecosteo");

            this.reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor.reportCosteo.rdlc";
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", dt));
            this.reportViewer1.LocalReport.SetParameters(rptparams);
            this.reportViewer1.RefreshReport();
        }
    }
}
