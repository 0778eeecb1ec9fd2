using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Price list of the articles formReporteFiltro selects (codigo, descripcion, precio,
    /// grupo).
    /// </summary>
    public partial class formReporteListaPrecios : Form
    {
        /// <summary>
        /// The query of the rows, set by the caller before the form is shown; they feed the
        /// layout's "DataSet1".
        /// </summary>
        public string m_sql = "";

        public formReporteListaPrecios()
        {
            InitializeComponent();
        }

        private void formReporteListaPrecios_Load(object sender, EventArgs e)
        {
            Microsoft.Reporting.WinForms.ReportParameter[] rptparams = new Microsoft.Reporting.WinForms.ReportParameter[]{
                new Microsoft.Reporting.WinForms.ReportParameter("Empresa",Globales.mp_empresa),
                new Microsoft.Reporting.WinForms.ReportParameter("Propietario",Globales.mp_propietario),
                new Microsoft.Reporting.WinForms.ReportParameter("Fecha",Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),
                new Microsoft.Reporting.WinForms.ReportParameter("Titulo",Globales.mp_nombre_reporte_teldalor)
            };

            DataTable dt = function.inicia(m_sql, "reporteprecios");

            this.reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor.reportListaPrecios.rdlc";
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", dt));
            this.reportViewer1.LocalReport.SetParameters(rptparams);
            this.reportViewer1.RefreshReport();
        }
    }
}
