using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TeldaLor
{
    /// <summary>
    /// Printed list of clients (m_tipo "clientes") or suppliers (m_tipo "proveedores"): all of
    /// them or those whose name begins with a text, by key or by name. The rows go to the
    /// reportClientesProveedores layout in formVisorReporte, in the columns of the
    /// reporteclientesproveedores table (clave nombre rfc calle colonia municipio estado cp
    /// telefono mail); suppliers have no colonia and their city is the municipio.
    /// </summary>
    public partial class formReporteClientesProveedoresFiltro : Form
    {
        public string m_tipo = "";

        public formReporteClientesProveedoresFiltro()
        {
            InitializeComponent();
        }

        private void formReporteClientesProveedoresFiltro_Load(object sender, EventArgs e)
        {
            this.Text = m_tipo == "proveedores" ? "Reporte de proveedores" : "Reporte de clientes";
        }

        private void r_todos_CheckedChanged(object sender, EventArgs e)
        {
            t_nombre.Enabled = r_inicie.Checked;
            if (t_nombre.Enabled) t_nombre.Focus();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_sql;
            if (m_tipo == "proveedores")
                m_sql = "SELECT clave, nombre, rfc, direccion AS calle, '' AS colonia, ciudad AS municipio, estado, cp, telefono, mail FROM proveedores";
            else
                m_sql = "SELECT clave, nombre, rfc, calle, colonia, localidad AS municipio, estado, cp, telefono, mail FROM clientes";
            string patron = "%";
            if (r_inicie.Checked)
                patron = t_nombre.Text + "%";
            m_sql += " WHERE nombre LIKE ?";
            m_sql += r_orden_nombre.Checked ? " ORDER BY nombre" : " ORDER BY clave";

            DataTable dt = function.inicia_parametros(m_sql, "reporteclientesproveedores", patron);
            if (dt == null) return;

            Globales.mp_nombre_reporte_teldalor = m_tipo == "proveedores" ? "Catálogo de proveedores" : "Catálogo de clientes";
            formVisorReporte visor = new formVisorReporte();
            visor.m_nomreporte = "reportClientesProveedores.rdlc";
            visor.m_datasetreporte = "DataSet1";
            visor.TablaOrigen = dt;
            visor.m_parametros = new ReportParameter[] {
                new ReportParameter("Empresa", Globales.mp_empresa),
                new ReportParameter("Propietario", Globales.mp_propietario),
                new ReportParameter("Fecha", Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy")),
                new ReportParameter("Titulo", Globales.mp_nombre_reporte_teldalor)
            };
            visor.ShowDialog();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
