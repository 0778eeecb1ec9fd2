using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Payments of a period, of every or of one supplier or customer, handed to
    /// FormReporteGenerico. Globales.mp_tipo_reporte tells the two reports apart: "pagos" are the
    /// payments made to suppliers (pagos), "abonos" the customers' payments on credit sales
    /// (cobranza).
    /// </summary>
    public partial class formReportePagosFiltro : Form
    {
        /// <summary>
        /// The names table from the last load, read by cargar_nombres to fill the list.
        /// </summary>
        private DataTable m_tabla_nombres;
        private String m_sql = "";
        private String[] claves;

        public formReportePagosFiltro()
        {
            InitializeComponent();
        }

        private void formReportePagosFiltro_Load(object sender, EventArgs e)
        {
            // The window title, the name label and the list source switch together with the report
            // type.
            if (Globales.mp_tipo_reporte == "abonos")
            {
                this.Text = "Abonos de clientes";
                label3.Text = "Cliente";
                cargar_nombres("SELECT clave, nombre FROM clientes ORDER BY nombre");
            }
            else
            {
                this.Text = "Pagos a proveedores";
                label3.Text = "Proveedor";
                cargar_nombres("SELECT clave, nombre FROM proveedores ORDER BY nombre");
            }
            // Both dates default to the current date, giving a one-day period.
            t_fecha_inicial.Text = function.fechacorta(Globales.mp_fecha);
            t_fecha_final.Text = function.fechacorta(Globales.mp_fecha);
        }

        private void cargar_nombres(string m_consulta)
        {
            try
            {
                cb_nombre.Items.Clear();
                m_tabla_nombres = function.inicia(m_consulta, "nombres");
                claves = new String[m_tabla_nombres.Rows.Count + 1];

                int indice = 1;
                cb_nombre.Items.Add("Todos");
                claves[0] = "0";
                foreach (DataRow row in m_tabla_nombres.Rows)
                {
                    cb_nombre.Items.Add(row["nombre"].ToString());
                    claves[indice] = row["clave"].ToString();
                    indice++;
                }
                cb_nombre.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // Both dates must be valid before the query is built; their order is not checked, so a
            // start after the end returns no rows.
            if (!function.IsDate(t_fecha_inicial.Text) || !function.IsDate(t_fecha_final.Text))
            {
                MessageBox.Show("Escriba la fecha inicial y la fecha final del periodo.", Globales.titulo_mensaje);
                t_fecha_inicial.Focus();
                return;
            }
            // Converted to MM/dd/yyyy for the # literals; >= and <= make both ends of the period
            // inclusive.
            string fecha_inicial = Convert.ToDateTime(t_fecha_inicial.Text).ToString("MM/dd/yyyy");
            string fecha_final = Convert.ToDateTime(t_fecha_final.Text).ToString("MM/dd/yyyy");
            string m_periodo = " del " + function.fechacorta(t_fecha_inicial.Text) + " al " + function.fechacorta(t_fecha_final.Text);

            if (Globales.mp_tipo_reporte == "abonos")
            {
                Globales.mp_nombre_reporte_teldalor = "Abonos de clientes" + m_periodo;
                m_sql = "SELECT cobranza.fecha AS fecha, cobranza.folio AS folio, cobranza.serie AS serie, cobranza.clave AS clave, clientes.nombre AS nombre, cobranza.importe AS importe, cobranza.formapago AS formapago FROM cobranza LEFT JOIN clientes ON cobranza.clave=clientes.clave WHERE cobranza.fecha>=#" + fecha_inicial + "# AND cobranza.fecha<=#" + fecha_final + "#";
                if (cb_nombre.SelectedIndex > 0)
                    m_sql += " AND cobranza.clave=" + Convert.ToInt64(claves[cb_nombre.SelectedIndex]);
                // Sorted by date, then name, then folio, so each day lists its customers
                // alphabetically.
                m_sql += " ORDER BY cobranza.fecha, clientes.nombre, cobranza.folio";
            }
            else
            {
                Globales.mp_nombre_reporte_teldalor = "Pagos a proveedores" + m_periodo;
                // Same shape as the customer query, over pagos and proveedores and without a serie
                // column.
                m_sql = "SELECT pagos.fecha AS fecha, pagos.folio AS folio, pagos.clave AS clave, proveedores.nombre AS nombre, pagos.importe AS importe, pagos.formapago AS formapago FROM pagos LEFT JOIN proveedores ON pagos.clave=proveedores.clave WHERE pagos.fecha>=#" + fecha_inicial + "# AND pagos.fecha<=#" + fecha_final + "#";
                if (cb_nombre.SelectedIndex > 0)
                    m_sql += " AND pagos.clave=" + Convert.ToInt64(claves[cb_nombre.SelectedIndex]);
                m_sql += " ORDER BY pagos.fecha, proveedores.nombre, pagos.folio";
            }

            FormReporteGenerico formulario = new FormReporteGenerico();
            formulario.m_sql = m_sql;
            formulario.ShowDialog();
        }

        private void t_fecha_inicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter reformats a valid date and moves on to the final date.
            if (e.KeyChar == (char)13)
            {
                if (function.IsDate(t_fecha_inicial.Text))
                    t_fecha_inicial.Text = function.fechacorta(t_fecha_inicial.Text);
                t_fecha_final.Focus();
            }
        }

        private void t_fecha_final_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter reformats a valid date and moves straight to printing.
            if (e.KeyChar == (char)13)
            {
                if (function.IsDate(t_fecha_final.Text))
                    t_fecha_final.Text = function.fechacorta(t_fecha_final.Text);
                b_imprimir.Focus();
            }
        }

        private void t_fecha_inicial_Leave(object sender, EventArgs e)
        {
            // A non-empty invalid date is cleared and focus kept; an empty one is caught when
            // printing.
            if (!function.IsDate(t_fecha_inicial.Text) && t_fecha_inicial.Text != "")
            {
                t_fecha_inicial.Text = "";
                t_fecha_inicial.Focus();
            }
        }

        private void t_fecha_final_Leave(object sender, EventArgs e)
        {
            // Same rule as for the starting date.
            if (!function.IsDate(t_fecha_final.Text) && t_fecha_final.Text != "")
            {
                t_fecha_final.Text = "";
                t_fecha_final.Focus();
            }
        }
    }
}
