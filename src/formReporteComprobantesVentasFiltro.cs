/*
 * Takes a date range, checks both ends with function.IsDate, and sets the report title in
 * Globales.mp_nombre_reporte_teldalor. It then opens FormReporteGenerico modally with a query of
 * the sales in that range. Both boxes start at function.fechacorta of Globales.mp_fecha. Enter
 * rewrites a valid date through function.fechacorta and moves focus to the next box or the print
 * button. Leaving a box whose text fails the check empties it and keeps focus there.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Sales receipts (the sale headers) of a period, handed to FormReporteGenerico
    /// ("comprobantes de venta").
    /// </summary>
    public partial class formReporteComprobantesVentasFiltro : Form
    {
        private string m_sql = "";

        public formReporteComprobantesVentasFiltro()
        {
            InitializeComponent();
        }

        private void formReporteComprobantesVentasFiltro_Load(object sender, EventArgs e)
        {
            t_fecha_inicial.Text = function.fechacorta(Globales.mp_fecha);
            t_fecha_final.Text = function.fechacorta(Globales.mp_fecha);
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            if (!function.IsDate(t_fecha_inicial.Text) || !function.IsDate(t_fecha_final.Text))
            {
                MessageBox.Show("Escriba la fecha inicial y la fecha final del periodo.", Globales.titulo_mensaje);
                t_fecha_inicial.Focus();
                return;
            }
            // The dates go into the query month first between # signs, whatever order the culture
            // used by Convert.ToDateTime reads them in; day 5 of month 3 is written 03/05 then the
            // year.
            string fecha_inicial = Convert.ToDateTime(t_fecha_inicial.Text).ToString("MM/dd/yyyy");
            string fecha_final = Convert.ToDateTime(t_fecha_final.Text).ToString("MM/dd/yyyy");
            string m_periodo = "del " + function.fechacorta(t_fecha_inicial.Text) + " al " + function.fechacorta(t_fecha_final.Text);

            // One row per sale: its header (cajacomplemento) with the date of its lines and the
            // customer's name; counter sales (clave 0) have no customer row.
            Globales.mp_nombre_reporte_teldalor = "Comprobantes de venta " + m_periodo;
            // The subquery reduces caja to one row per folio, serie and fecha, so a sale whose
            // three lines share a date gives one report row, while lines on two dates give two
            // rows. The parentheses make that join happen before the LEFT JOIN to clientes. The
            // range filters on the line date, inclusive at both ends.
            m_sql = "SELECT caja.fecha AS fecha, cajacomplemento.folio AS folio, cajacomplemento.serie AS serie, cajacomplemento.clave AS clave, clientes.nombre AS nombre, cajacomplemento.formapago AS formapago, cajacomplemento.total AS total FROM (cajacomplemento INNER JOIN (SELECT folio, serie, fecha FROM caja GROUP BY folio, serie, fecha) AS caja ON (cajacomplemento.folio=caja.folio AND cajacomplemento.serie=caja.serie)) LEFT JOIN clientes ON cajacomplemento.clave=clientes.clave WHERE caja.fecha>=#" + fecha_inicial + "# AND caja.fecha<=#" + fecha_final + "# ORDER BY caja.fecha, cajacomplemento.serie, cajacomplemento.folio";

            FormReporteGenerico formulario = new FormReporteGenerico();
            formulario.m_sql = m_sql;
            formulario.ShowDialog();
        }

        private void t_fecha_inicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (function.IsDate(t_fecha_inicial.Text))
                    t_fecha_inicial.Text = function.fechacorta(t_fecha_inicial.Text);
                t_fecha_final.Focus();
            }
        }

        private void t_fecha_final_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (function.IsDate(t_fecha_final.Text))
                    t_fecha_final.Text = function.fechacorta(t_fecha_final.Text);
                b_imprimir.Focus();
            }
        }

        private void t_fecha_inicial_Leave(object sender, EventArgs e)
        {
            // An empty box may lose focus; only the print click rejects it.
            if (!function.IsDate(t_fecha_inicial.Text) && t_fecha_inicial.Text != "")
            {
                t_fecha_inicial.Text = "";
                t_fecha_inicial.Focus();
            }
        }

        private void t_fecha_final_Leave(object sender, EventArgs e)
        {
            if (!function.IsDate(t_fecha_final.Text) && t_fecha_final.Text != "")
            {
                t_fecha_final.Text = "";
                t_fecha_final.Focus();
            }
        }
    }
}
