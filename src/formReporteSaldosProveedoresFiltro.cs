using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Pending balances of the purchases on credit (compras with condicion 1, total minus abono),
    /// summed by supplier or document by document, handed to FormReporteGenerico ("saldo
    /// proveedores"). Same choices as formReporteSaldosClientesFiltro.
    /// </summary>
    public partial class formReporteSaldosProveedoresFiltro : Form
    {
        /// <summary>
        /// Supplier rows (clave, nombre) from the last cargar_proveedores call, ordered by nombre.
        /// </summary>
        private DataTable m_tabla_proveedor;
        private String m_sql = "";
        private String[] claves_proveedores;

        public formReporteSaldosProveedoresFiltro()
        {
            InitializeComponent();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter reformats a valid date through function.fechacorta and moves focus to print;
            // invalid text is left as typed for the Leave check.
            if (e.KeyChar == '\r')
            {
                if (function.IsDate(t_fecha.Text))
                    t_fecha.Text = function.fechacorta(t_fecha.Text);
                b_imprimir.Focus();
            }
        }

        private void t_fecha_Leave(object sender, EventArgs e)
        {
            // An empty box is accepted here; only non-empty text that is not a date is cleared,
            // and focus stays in the box.
            if (!function.IsDate(t_fecha.Text) && t_fecha.Text != "")
            {
                t_fecha.Text = "";
                t_fecha.Focus();
            }
        }

        private void cargar_proveedores()
        {
            try
            {
                cb_proveedor.Items.Clear();
                m_tabla_proveedor = function.inicia("SELECT clave, nombre FROM proveedores ORDER BY nombre", "proveedores");
                claves_proveedores = new String[m_tabla_proveedor.Rows.Count + 1];

                int indice = 1;
                cb_proveedor.Items.Add("Todos");
                claves_proveedores[0] = "0";
                foreach (DataRow row in m_tabla_proveedor.Rows)
                {
                    cb_proveedor.Items.Add(row["nombre"].ToString());
                    claves_proveedores[indice] = row["clave"].ToString();
                    indice++;
                }
                cb_proveedor.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        private void formReporteSaldosProveedoresFiltro_Load(object sender, EventArgs e)
        {
            cargar_proveedores();
            // Defaults to the summed report measured against the current date.
            r_concentrado.Checked = true;
            r_actual.Checked = true;
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // A date is required only when "Por fecha" is chosen; otherwise t_fecha is ignored.
            if (r_fecha.Checked && !function.IsDate(t_fecha.Text))
            {
                MessageBox.Show("Escriba la fecha.", Globales.titulo_mensaje);
                t_fecha.Focus();
                return;
            }
            FormReporteGenerico formulario = new FormReporteGenerico();

            // The purchase total is subtotalsiniva + subtotalconiva, as in the supplier payments.
            string m_condicion = " WHERE (compras.subtotalsiniva + compras.subtotalconiva)>compras.abono AND compras.condicion=1";
            if (cb_proveedor.SelectedIndex > 0)
                m_condicion += " AND compras.clave=" + Convert.ToInt64(claves_proveedores[cb_proveedor.SelectedIndex]);
            // By date, the documents of that date; their age is counted to that date, otherwise to
            // the business date.
            string m_referencia = Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy");
            // The reference date goes into the SQL as a #MM/dd/yyyy# literal, e.g. 31 March 2024
            // becomes #03/31/2024#, and filters only purchases dated exactly that day.
            if (r_fecha.Checked)
            {
                m_referencia = Convert.ToDateTime(t_fecha.Text).ToString("MM/dd/yyyy");
                m_condicion += " AND compras.fecha=#" + m_referencia + "#";
            }

            if (r_concentrado.Checked)
            {
                Globales.mp_nombre_reporte_teldalor = "Saldo de proveedores concentrado";
                formulario.m_tipo = "concentrado";
                // INNER JOIN drops purchases whose clave has no supplier row; each remaining
                // supplier gets one row whose importe is the sum of total minus abono over its
                // open credit purchases.
                m_sql = "SELECT compras.clave AS clave, proveedores.nombre AS nombre, SUM((compras.subtotalsiniva + compras.subtotalconiva) - compras.abono) AS importe FROM compras INNER JOIN proveedores ON compras.clave=proveedores.clave" + m_condicion + " GROUP BY compras.clave, proveedores.nombre ORDER BY proveedores.nombre";
            }
            else
            {
                Globales.mp_nombre_reporte_teldalor = "Saldo de proveedores detallado";
                formulario.m_tipo = "detallado";
                // LEFT JOIN keeps purchases without a supplier row (nombre comes back null); dias
                // counts days from the purchase to the reference date, e.g. 03/01 to 03/31 gives
                // 30.
                m_sql = "SELECT compras.clave AS clave, proveedores.nombre AS nombre, compras.fecha AS fecha, DATEDIFF('d', compras.fecha, #" + m_referencia + "#) AS dias, compras.folio AS folio, compras.referencia AS referencia, (compras.subtotalsiniva + compras.subtotalconiva) AS importe, compras.abono AS abono, ((compras.subtotalsiniva + compras.subtotalconiva) - compras.abono) AS saldo FROM compras LEFT JOIN proveedores ON compras.clave=proveedores.clave" + m_condicion + " ORDER BY proveedores.nombre, compras.fecha, compras.folio";
            }
            formulario.m_sql = m_sql;
            formulario.ShowDialog();
        }

        /// <summary>
        /// Typing a date chooses "Por fecha".
        /// </summary>
        private void t_fecha_TextChanged(object sender, EventArgs e)
        {
            // Also fires when the Enter handler reformats the text or the Leave handler clears it,
            // so either leaves "Por fecha" selected.
            r_fecha.Checked = true;
        }
    }
}
