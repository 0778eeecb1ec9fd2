/*
 * Builds one of three sales or profit queries over the caja table from the session globals and the
 * form's choices, then opens FormReporteGenerico with it. On load the form takes its title from
 * Globales.mp_tipo_reporte, fills both date boxes with the session date and selects the by-article
 * grouping. The Imprimir click picks a WHERE clause (the session's date, shift and till, or the
 * typed date range, in both cases only rows with no canceladofecha), then a SELECT by article or
 * by group. It stores the report name in Globales.mp_nombre_reporte_teldalor before handing m_sql
 * and m_tipo to the report form. The date boxes' Enter and Leave handlers reformat or clear what
 * was typed.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Filter of three reports, told apart by Globales.mp_tipo_reporte as formReportes sets it:
    /// "ventas del turno actual" (the business date, shift and till of the session), "ventas por
    /// periodo" and "utilidad por periodo" (between two dates). The rows go to FormReporteGenerico
    /// by article or by group.
    /// </summary>
    public partial class FormReporteVentasActualFiltro : Form
    {
        /// <summary>
        /// Holds the last query built; each Imprimir click overwrites it before passing it to the
        /// report form.
        /// </summary>
        private string m_sql = "";

        public FormReporteVentasActualFiltro()
        {
            InitializeComponent();
        }

        private void FormReporteVentasActualFiltro_Load(object sender, EventArgs e)
        {
            // A report type matching none of these cases keeps the designer title "Ventas", leaves
            // the dates enabled, and is printed as a sales-by-period report.
            switch (Globales.mp_tipo_reporte)
            {
                case "ventas del turno actual":
                    this.Text = "Ventas del turno actual"; break;
                case "ventas por periodo":
                    this.Text = "Ventas por periodo"; break;
                case "utilidad por periodo":
                    this.Text = "Utilidad por periodo"; break;
            }
            t_fecha_inicial.Text = function.fechacorta(Globales.mp_fecha);
            t_fecha_final.Text = function.fechacorta(Globales.mp_fecha);
            // The current shift is the session's date, shift and till; only the periods take dates.
            groupBox2.Enabled = Globales.mp_tipo_reporte != "ventas del turno actual";
            r_articulo.Checked = true;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // A line's amount takes its discount (a percent) off quantity times price.
            string m_importe = "IIF(caja.descuento>0, (caja.cantidad*caja.precio) - (caja.cantidad*caja.precio*caja.descuento/100), (caja.cantidad*caja.precio))";
            string m_condicion = "";
            string m_periodo = "";

            if (Globales.mp_tipo_reporte == "ventas del turno actual")
            {
                // The session date is parsed and written as a #MM/dd/yyyy# literal; mp_turno and
                // the till number are concatenated into the SQL as plain numbers.
                m_condicion = " WHERE caja.fecha=#" + Convert.ToDateTime(Globales.mp_fecha).ToString("MM/dd/yyyy") + "# AND caja.turno=" + Globales.mp_turno + " AND caja.caja=" + Convert.ToInt32(Globales.mp_caja) + " AND caja.canceladofecha IS NULL";
                m_periodo = "del turno actual";
            }
            else
            {
                // Both dates must parse, or the message shows, focus returns to the first box and
                // no report opens. The range is inclusive at both ends and its order is not
                // checked, so a start after the end yields no rows.
                if (!function.IsDate(t_fecha_inicial.Text) || !function.IsDate(t_fecha_final.Text))
                {
                    MessageBox.Show("Escriba la fecha inicial y la fecha final del periodo.", Globales.titulo_mensaje);
                    t_fecha_inicial.Focus();
                    return;
                }
                m_condicion = " WHERE caja.fecha>=#" + Convert.ToDateTime(t_fecha_inicial.Text).ToString("MM/dd/yyyy") + "# AND caja.fecha<=#" + Convert.ToDateTime(t_fecha_final.Text).ToString("MM/dd/yyyy") + "# AND caja.canceladofecha IS NULL";
                m_periodo = "del " + function.fechacorta(t_fecha_inicial.Text) + " al " + function.fechacorta(t_fecha_final.Text);
            }

            FormReporteGenerico formulario = new FormReporteGenerico();

            if (Globales.mp_tipo_reporte == "utilidad por periodo")
            {
                // The cost of a line is its quantity times the average cost kept with the sale.
                if (r_articulo.Checked)
                {
                    Globales.mp_nombre_reporte_teldalor = "Utilidad por artículo " + m_periodo;
                    // Profit is the summed amount minus the summed cost. Example: 2 units at 50
                    // with a 10 percent discount give an amount of 100 - 100*10/100 = 90; at
                    // costopromedio 30 the cost is 60 and the profit 30.
                    m_sql = "SELECT caja.codigo AS codigo, caja.descripcion AS descripcion, SUM(caja.cantidad) AS cantidad, SUM(caja.cantidad*caja.costopromedio) AS costo, SUM(" + m_importe + ") AS importe, SUM(" + m_importe + " - (caja.cantidad*caja.costopromedio)) AS utilidad FROM caja" + m_condicion + " GROUP BY caja.codigo, caja.descripcion ORDER BY caja.descripcion";
                }
                else
                {
                    Globales.mp_nombre_reporte_teldalor = "Utilidad por grupo " + m_periodo;
                    // The LEFT JOINs keep sales whose code has no article or whose article has no
                    // group; those rows fall under a null group description.
                    m_sql = "SELECT grupos.descripcion AS grupo, SUM(caja.cantidad) AS cantidad, SUM(caja.cantidad*caja.costopromedio) AS costo, SUM(" + m_importe + ") AS importe, SUM(" + m_importe + " - (caja.cantidad*caja.costopromedio)) AS utilidad FROM (caja LEFT JOIN articulos ON caja.codigo=articulos.codigo) LEFT JOIN grupos ON articulos.grupo=grupos.grupo" + m_condicion + " GROUP BY grupos.descripcion ORDER BY grupos.descripcion";
                }
            }
            else
            {
                if (r_articulo.Checked)
                {
                    Globales.mp_nombre_reporte_teldalor = "Ventas por artículo " + m_periodo;
                    // Price is part of the grouping, so an article sold at two different prices
                    // appears on two lines.
                    m_sql = "SELECT caja.codigo AS codigo, caja.descripcion AS descripcion, SUM(caja.cantidad) AS cantidad, caja.precio AS precio, SUM(" + m_importe + ") AS importe FROM caja" + m_condicion + " GROUP BY caja.codigo, caja.descripcion, caja.precio ORDER BY caja.descripcion";
                }
                else
                {
                    Globales.mp_nombre_reporte_teldalor = "Ventas por grupo " + m_periodo;
                    m_sql = "SELECT grupos.descripcion AS grupo, SUM(caja.cantidad) AS cantidad, SUM(" + m_importe + ") AS importe FROM (caja LEFT JOIN articulos ON caja.codigo=articulos.codigo) LEFT JOIN grupos ON articulos.grupo=grupos.grupo" + m_condicion + " GROUP BY grupos.descripcion ORDER BY grupos.descripcion";
                }
            }

            // The report form gets the grouping as read at click time, matching the columns of the
            // query just built.
            formulario.m_tipo = r_articulo.Checked ? "articulo" : "grupo";
            formulario.m_sql = m_sql;
            formulario.ShowDialog();
        }

        private void t_fecha_inicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) rewrites a valid date in fechacorta form and moves to the final
            // date. Invalid text is left as it is, and the Leave handler clears it when focus
            // moves.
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
                // Enter in the final date moves focus to Imprimir, so a second Enter prints.
                b_imprimir.Focus();
            }
        }

        private void t_fecha_inicial_Leave(object sender, EventArgs e)
        {
            // An invalid non-empty entry is cleared and focus kept, so the box holds a valid date
            // or nothing. Empty passes here but is rejected at Imprimir for the period reports.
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
