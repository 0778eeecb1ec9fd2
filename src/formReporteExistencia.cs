using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TeldaLor
{
    /// <summary>
    /// Stock report: the rows of m_sql (codigo, descripcion, precio, existencia, existencia1,
    /// grupo), which the caller builds from its filters, in the reportExistencia layout under the
    /// title Globales.mp_nombre_reporte_teldalor.
    /// </summary>
    public partial class formReporteExistencia : Form
    {
        public string m_sql = "";

        public formReporteExistencia()
        {
            InitializeComponent();
        }

        private void formReporteExistencia_Load(object sender, EventArgs e)
        {
            ReportParameter[] rptparams = new ReportParameter[] {
                new ReportParameter("Empresa", Globales.mp_empresa),
                new ReportParameter("Propietario", Globales.mp_propietario),
                new ReportParameter("Fecha", Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),
                new ReportParameter("Titulo", Globales.mp_nombre_reporte_teldalor)
            };
            DataTable dt = function.inicia(m_sql, "reporteexistencia");

            reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor.reportExistencia.rdlc";
            // "DataSet1" is the dataset name the layout reads its rows from.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSet1", dt));
            reportViewer1.LocalReport.SetParameters(rptparams);
            reportViewer1.RefreshReport();
        }
    }
}
