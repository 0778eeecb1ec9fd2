/*
 * Collects a date range, checks both ends with function.IsDate, and builds a query of the
 * inventory adjustments in that range, which goes to a FormReporteGenerico shown modally. Both
 * boxes start at function.fechacorta of Globales.mp_fecha. Enter in a box rewrites a valid date
 * through function.fechacorta and moves focus on: initial date, then final date, then the print
 * button. Leaving a box whose text fails the check empties it and keeps focus there.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Stock adjustments of a period, handed to FormReporteGenerico ("ajuste inventario").
    /// </summary>
    public partial class formReporteAjusteInventarioFiltro : Form
    {
        /// <summary>
        /// Rebuilt whole on each print click and copied into the report form's m_sql, so nothing
        /// from an earlier click carries over.
        /// </summary>
        private string m_sql = "";

        public formReporteAjusteInventarioFiltro()
        {
            InitializeComponent();
        }

        private void formReporteAjusteInventarioFiltro_Load(object sender, EventArgs e)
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
            // Convert.ToDateTime reads the typed text in the current culture, and the result is
            // rewritten month first, so the # literals in the query get month, day and year in
            // that order whatever order was typed; day 5 of month 3 becomes 03/05 then the year.
            string fecha_inicial = Convert.ToDateTime(t_fecha_inicial.Text).ToString("MM/dd/yyyy");
            string fecha_final = Convert.ToDateTime(t_fecha_final.Text).ToString("MM/dd/yyyy");
            string m_periodo = "del " + function.fechacorta(t_fecha_inicial.Text) + " al " + function.fechacorta(t_fecha_final.Text);

            // almacen 0 is the point of sale and 1 the warehouse, named as the adjustments list
            // names them.
            Globales.mp_nombre_reporte_teldalor = "Ajustes de inventario " + m_periodo;
            // The LEFT JOIN keeps adjustments whose codigo has no articulos row, with an empty
            // description; both ends of the range are inclusive.
            m_sql = "SELECT ajustarinventario.fecha AS fecha, IIF(ajustarinventario.almacen=0, 'Punto de venta', 'Almacén 1') AS almacen, ajustarinventario.codigo AS codigo, articulos.descripcion AS descripcion, ajustarinventario.cantidad AS cantidad, ajustarinventario.concepto AS concepto, ajustarinventario.costopromedio AS costopromedio FROM ajustarinventario LEFT JOIN articulos ON ajustarinventario.codigo=articulos.codigo WHERE ajustarinventario.fecha>=#" + fecha_inicial + "# AND ajustarinventario.fecha<=#" + fecha_final + "# ORDER BY ajustarinventario.fecha, articulos.descripcion";

            FormReporteGenerico formulario = new FormReporteGenerico();
            formulario.m_sql = m_sql;
            // Modal, so this form waits until the report closes; the user may then change the
            // range and print again.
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
