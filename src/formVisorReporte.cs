/*
 * Hosts a ReportViewer that renders a local report, either an embedded resource or a file beside
 * the executable, from public fields the caller sets before use. The caller sets the report name,
 * optional parameters and one of two data source layouts. It then either shows the form, whose
 * Load handler configures and refreshes the viewer, or calls CargarInforme, which repeats the same
 * steps and returns success as a bool. Only the Load path reads m_mostrarimprimir, which adds
 * ticket-sized page settings and print layout. Errors are shown in a message box, not rethrown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace TeldaLor
{
    public partial class formVisorReporte : Form
    {
        public formVisorReporte()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the form first loads, so every public field it reads must already be set by
        /// then. Changing the fields later has no effect unless CargarInforme is called.
        /// </summary>
        private void formVisorReporte_Load(object sender, EventArgs e)
        {
            this.Text = "Reporte " + Globales.mp_titulo;

            try
            {
                // PaperSize and Margins are in hundredths of an inch. The ticket page is therefore
                // 3 by 5.5 inches, with a 0.4 inch top margin, a 0.2 inch bottom margin and no
                // side margins.
                if ( m_mostrarimprimir)
                {
                    PageSettings pgsettings = new PageSettings();
                    System.Drawing.Printing.PaperSize sizeCarta = new System.Drawing.Printing.PaperSize();
                    sizeCarta.Width = 300;
                    sizeCarta.Height = 550;
                    sizeCarta.PaperName = "Ticket";
                    pgsettings.PaperSize = sizeCarta;
                    pgsettings.Margins.Left = 0;
                    pgsettings.Margins.Right = 0;
                    pgsettings.Margins.Top = 40;
                    pgsettings.Margins.Bottom = 20;
                    reportViewer1.SetPageSettings(pgsettings);
                    reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                }
                reportViewer1.ZoomPercent = 100;

                reportViewer1.ProcessingMode = ProcessingMode.Local;

                reportViewer1.LocalReport.EnableExternalImages = true;

                // An external report is read from a file next to the executable. Otherwise
                // m_nomreporte must match an embedded resource name under the TeldaLor namespace.
                if (m_informeexterno) reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\" + m_nomreporte;
                else reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor." + m_nomreporte;

                // Parameters are applied after the report definition is chosen, and only when an
                // array was supplied.
                if (m_parametros != null) reportViewer1.LocalReport.SetParameters(m_parametros);

                // Clearing first stops sources from an earlier load piling up when the same viewer
                // is loaded again, for example by calling CargarInforme after Load.
                reportViewer1.LocalReport.DataSources.Clear();

                // A count of 1 binds TablaOrigen under the name m_datasetreporte, and a count of 2
                // also binds TablaOrigen2 under m_datasetreporte2. A count of 0 binds nothing.
                // Each name must match a dataset name inside the report definition.
                if (m_totaldsreporte <= 2 && m_totaldsreporte!=0)
                {
                    ReportDataSource datasource1 = new ReportDataSource(m_datasetreporte, (DataTable)TablaOrigen);

                    reportViewer1.LocalReport.DataSources.Add(datasource1);

                    if (m_totaldsreporte == 2)
                    {
                        ReportDataSource datasource2 = new ReportDataSource(m_datasetreporte2, (DataTable)TablaOrigen2);
                        reportViewer1.LocalReport.DataSources.Add(datasource2);
                    }
                }
                // Above 2, the single fields are ignored and both arrays are read by position from
                // 0 to m_totaldsreporte minus 1. For a count of 3, each array needs at least three
                // entries, with names in m_nombredsreporte paired by index with tables in
                // TablasOrigen.
                if (m_totaldsreporte > 2)
                {
                    for (int i = 0; i < m_totaldsreporte; i++)
                    {
                        ReportDataSource dsitem = new ReportDataSource(m_nombredsreporte[i], (DataTable)TablasOrigen[i]);
                        reportViewer1.LocalReport.DataSources.Add(dsitem);
                    }
                }

                // LocalReport.Refresh reprocesses the report with the new sources, and
                // RefreshReport then redraws the viewer.
                reportViewer1.LocalReport.Refresh();

                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                // A failure in any step above is reported with the program title as caption, and
                // the form stays open.
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public string m_nomreporte;
        public string m_datasetreporte;
        public string m_datasetreporte2;
        public DataTable TablaOrigen;
        public DataTable TablaOrigen2;
        public ReportParameter[] m_parametros;

        public bool m_informeexterno = false;
        /// <summary>
        /// Defaults to 1, so a caller that only sets m_datasetreporte and TablaOrigen gets a single
        /// source.
        /// </summary>
        public int m_totaldsreporte = 1;
        public DataTable[] TablasOrigen;
        public String[] m_nombredsreporte;

        /// <summary>
        /// Only the Load handler uses this for the ticket page setup, and CargarInforme ignores it.
        /// </summary>
        public bool m_mostrarimprimir = false;
        private void reportViewer1_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            if (m_mostrarimprimir)
            {
            }
        }
        /// <summary>
        /// Repeats the Load handler's configuration without the ticket page settings, so the viewer
        /// can be reloaded after its fields change. Returns true once both refreshes are issued,
        /// and false after showing the error message.
        /// </summary>
        public bool CargarInforme()
        {
            try
            {
                reportViewer1.ZoomPercent = 100;

                reportViewer1.ProcessingMode = ProcessingMode.Local;

                reportViewer1.LocalReport.EnableExternalImages = true;

                if (m_informeexterno) reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\" + m_nomreporte;
                else reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor." + m_nomreporte;
                
                if (m_parametros != null) reportViewer1.LocalReport.SetParameters(m_parametros);

                reportViewer1.LocalReport.DataSources.Clear();

                if (m_totaldsreporte <= 2 && m_totaldsreporte != 0)
                {
                    ReportDataSource datasource1 = new ReportDataSource(m_datasetreporte, (DataTable)TablaOrigen);

                    reportViewer1.LocalReport.DataSources.Add(datasource1);

                    if (m_totaldsreporte == 2)
                    {
                        ReportDataSource datasource2 = new ReportDataSource(m_datasetreporte2, (DataTable)TablaOrigen2);
                        reportViewer1.LocalReport.DataSources.Add(datasource2);
                    }
                }
                if (m_totaldsreporte > 2)
                {
                    for (int i = 0; i < m_totaldsreporte; i++)
                    {
                        ReportDataSource dsitem = new ReportDataSource(m_nombredsreporte[i], (DataTable)TablasOrigen[i]);
                        reportViewer1.LocalReport.DataSources.Add(dsitem);
                    }
                }
                
                reportViewer1.LocalReport.Refresh();

                reportViewer1.RefreshReport();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
