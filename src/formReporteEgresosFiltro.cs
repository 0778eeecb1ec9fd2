/*
 * Prefills both period dates with the program's current date, and on Imprimir checks them and
 * builds a query of the egresos rows in that range. It then opens FormReporteGenerico modally with
 * that query. The report title goes through Globales.mp_nombre_reporte_teldalor, so it must be set
 * before that form is created. Enter moves focus from field to field, and leaving a field clears
 * any text that is not a date.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Cash-outs of a period, handed to FormReporteGenerico ("egresos").
    /// </summary>
    public partial class formReporteEgresosFiltro : Form
    {
        private string m_sql = "";

        public formReporteEgresosFiltro()
        {
            InitializeComponent();
        }

        private void formReporteEgresosFiltro_Load(object sender, EventArgs e)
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
            // Both fields must parse as dates; otherwise nothing opens and focus goes back to the
            // initial date.
            if (!function.IsDate(t_fecha_inicial.Text) || !function.IsDate(t_fecha_final.Text))
            {
                MessageBox.Show("Escriba la fecha inicial y la fecha final del periodo.", Globales.titulo_mensaje);
                t_fecha_inicial.Focus();
                return;
            }
            // The query puts each date between # signs, month first, so the displayed day-first
            // text is reparsed and reformatted here.
            string fecha_inicial = Convert.ToDateTime(t_fecha_inicial.Text).ToString("MM/dd/yyyy");
            string fecha_final = Convert.ToDateTime(t_fecha_final.Text).ToString("MM/dd/yyyy");
            // The period text uses the short form of what was typed, not the reformatted query
            // dates.
            string m_periodo = "del " + function.fechacorta(t_fecha_inicial.Text) + " al " + function.fechacorta(t_fecha_final.Text);

            Globales.mp_nombre_reporte_teldalor = "Egresos " + m_periodo;
            // Both bounds are inclusive, and rows are ordered by date, caja, turno and Id.
            m_sql = "SELECT fecha, caja, turno, concepto, importe, usuario FROM egresos WHERE fecha>=#" + fecha_inicial + "# AND fecha<=#" + fecha_final + "# ORDER BY fecha, caja, turno, Id";

            FormReporteGenerico formulario = new FormReporteGenerico();
            formulario.m_sql = m_sql;
            formulario.ShowDialog();
        }

        private void t_fecha_inicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 13 is Enter: a valid date is normalized to the short form before focus moves on.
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
            // Empty text is let through, so the user can still leave the field; invalid text is
            // cleared and focus stays.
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
