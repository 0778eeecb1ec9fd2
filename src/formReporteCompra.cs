/*
 * Displays a purchase report in a maximized form. The constructor's InitializeComponent creates a
 * ReportViewer that fills the window and hooks the Load handler. On load, header values read from
 * Globales become named report parameters, and the purchase's line items are queried by folio into
 * a table. Both are then bound to the embedded RDLC report, which is rendered.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using System.Net.Mime;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Reporting.WinForms;

namespace TeldaLor
{
    public class formReporteCompra : Form
    {
        private ReportViewer reportViewer1;
        private IContainer components = null;

        public formReporteCompra()
        {
            InitializeComponent();
        }

        private void formReporteCompra_Load(object sender, EventArgs e)
        {
            // Fifteen slots, indices 0 to 14, one per parameter the report expects; each name must
            // match a parameter defined in the RDLC.
            ReportParameter[] mp_parametros = new ReportParameter[15];

            mp_parametros[0] = new ReportParameter("Empresa", Globales.mp_empresa);
            mp_parametros[1] = new ReportParameter("Propietario", Globales.mp_propietario);
            // The stored value is converted to a DateTime and reformatted, so the report always
            // receives day/month/year text.
            mp_parametros[2] = new ReportParameter("Fecha", Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy"));
            mp_parametros[3] = new ReportParameter("Folio", Globales.mp_folio_compra);
            mp_parametros[4] = new ReportParameter("Fecha_compra", Convert.ToDateTime(Globales.mp_fecha_compra).ToString("dd/MM/yyyy"));

            mp_parametros[5] = new ReportParameter("Referencia", Globales.mp_referencia_compra);
            mp_parametros[6] = new ReportParameter("Inventario", Globales.mp_inventario_compra);
            mp_parametros[7] = new ReportParameter("Proveedor", Globales.mp_proveedor_compra);
            mp_parametros[8] = new ReportParameter("Pago", Globales.mp_pago_compra);
            mp_parametros[9] = new ReportParameter("Unidades", Globales.mp_unidades_compra);

            mp_parametros[10] = new ReportParameter("Subtotal", Globales.mp_subtotal_compra);
            mp_parametros[11] = new ReportParameter("Iva", Globales.mp_iva_compra);
            mp_parametros[12] = new ReportParameter("Ieps", Globales.mp_ieps_compra);
            mp_parametros[13] = new ReportParameter("Total", Globales.mp_total_compra);
            mp_parametros[14] = new ReportParameter("Comprador", Globales.mp_comprador);

            // Doubling each single quote keeps a quote in the folio from ending the SQL string
            // literal below.
            string folio = Convert.ToString(Globales.mp_folio_compra).Replace("'", "''");
            // Line amount is cantidad·precio minus descuento percent; for example, 2 × 50 with
            // descuento 10 gives 100 − 10 = 90, while cantidad 0 or less yields '0'.
            DataTable tabla = function.inicia("SELECT codigo, descripcion, cantidad, precio, IIF(cantidad > 0, (cantidad * precio) - (((cantidad * precio) / 100) * descuento), '0') AS importe FROM compraarticulos WHERE folio = '" + folio + "'", "compraarticulos");

            // The embedded report must be chosen before data sources and parameters are attached,
            // since they are checked against its definition.
            reportViewer1.LocalReport.ReportEmbeddedResource = "TeldaLor.reportCompra.rdlc";
            // "DataSet1" must match the dataset name inside the RDLC.
            ReportDataSource dataSource = new ReportDataSource("DataSet1", (DataTable)tabla);
            reportViewer1.LocalReport.DataSources.Add(dataSource);

            reportViewer1.LocalReport.SetParameters(mp_parametros);
            reportViewer1.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            reportViewer1 = new ReportViewer();
            this.SuspendLayout();

            reportViewer1.Dock = DockStyle.Fill;
            reportViewer1.Location = new Point(0, 0);
            reportViewer1.Name = "reportViewer1";
            reportViewer1.Size = new Size(284, 261);
            reportViewer1.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Controls.Add(reportViewer1);
            this.Name = "formReporteCompra";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(formReporteCompra_Load);
            this.ResumeLayout(false);
        }
    }
}
