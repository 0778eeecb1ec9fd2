/*
 * Lists expiry lots with quantity above zero, either all of them or only those whose date is on or
 * before a typed date. It opens FormReporteGenerico modally with that query, and sets a matching
 * title in Globales.mp_nombre_reporte_teldalor. The All choice starts checked, and typing in the
 * date box switches to the by-date choice.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Expiry lots still in stock (caducidad), all of them or those that expire by a date, handed
    /// to FormReporteGenerico ("caducidades").
    /// </summary>
    public partial class formReporteCaducidadFiltro : Form
    {
        private string m_sql = "";

        public formReporteCaducidadFiltro()
        {
            InitializeComponent();
        }

        private void formReporteCaducidadFiltro_Load(object sender, EventArgs e)
        {
            r_todas.Checked = true;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // Assigned, not appended, so the date clause and ordering of a previous click are
            // dropped. The date clause goes in before ORDER BY, which must end the query.
            m_sql = "SELECT caducidad.codigo AS codigo, articulos.descripcion AS descripcion, caducidad.cantidad AS cantidad, caducidad.fecha AS fecha FROM caducidad LEFT JOIN articulos ON caducidad.codigo=articulos.codigo WHERE caducidad.cantidad>0";
            if (r_fecha.Checked)
            {
                // Only the by-date choice needs a valid date; with All checked, the box is ignored
                // even if it holds text.
                if (!function.IsDate(t_fecha.Text))
                {
                    MessageBox.Show("Escriba la fecha de caducidad.", Globales.titulo_mensaje);
                    t_fecha.Focus();
                    return;
                }
                Globales.mp_nombre_reporte_teldalor = "Artículos que caducan hasta el " + function.fechacorta(t_fecha.Text);
                m_sql += " AND caducidad.fecha<=#" + Convert.ToDateTime(t_fecha.Text).ToString("MM/dd/yyyy") + "#";
            }
            else
            {
                Globales.mp_nombre_reporte_teldalor = "Caducidades";
            }
            m_sql += " ORDER BY caducidad.fecha, articulos.descripcion";

            FormReporteGenerico formulario = new FormReporteGenerico();
            formulario.m_sql = m_sql;
            formulario.ShowDialog();
        }

        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (function.IsDate(t_fecha.Text))
                    t_fecha.Text = function.fechacorta(t_fecha.Text);
                b_imprimir.Focus();
            }
        }

        private void t_fecha_Leave(object sender, EventArgs e)
        {
            if (!function.IsDate(t_fecha.Text) && t_fecha.Text != "")
            {
                // Emptying the box fires t_fecha_TextChanged, so the by-date choice stays checked
                // and a later print asks for the date.
                t_fecha.Text = "";
                t_fecha.Focus();
            }
        }

        /// <summary>
        /// Typing a date chooses the by-date filter, as in the balances filters.
        /// </summary>
        private void t_fecha_TextChanged(object sender, EventArgs e)
        {
            r_fecha.Checked = true;
        }
    }
}
