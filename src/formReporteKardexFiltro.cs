/*
 * Collects an article code and a period, checks both, then opens formReporteKardex as a modal
 * dialog. Enter moves from the code to the initial date, then the final date, then Imprimir. Valid
 * dates are rewritten with function.fechacorta when Enter is pressed. Leaving a date box that
 * holds unparseable text clears it and keeps focus there. Leaving the code box reformats the code
 * and shows its description. The print handler writes the report title into Globales before it
 * creates formReporteKardex.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Asks for an article and a period and opens its stock card (formReporteKardex), which takes
    /// the code and the dates as text and its title from Globales.mp_nombre_reporte_teldalor.
    /// </summary>
    public partial class formReporteKardexFiltro : Form
    {
        public formReporteKardexFiltro()
        {
            InitializeComponent();
        }

        private void formReporteKardexFiltro_Load(object sender, EventArgs e)
        {
            // Both dates start at the session date Globales.mp_fecha, so printing straight away
            // covers that single day.
            t_fecha_inicial.Text = function.fechacorta(Globales.mp_fecha);
            t_fecha_final.Text = function.fechacorta(Globales.mp_fecha);
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The article's description, or "" when no article has the code typed.
        /// </summary>
        private string descripcion_articulo(string m_codigo)
        {
            using (OleDbConnection conexion = new OleDbConnection(function.conecta()))
            {
                // OleDb binds parameters by position, so the "@codigo" name is not used; only the
                // order of the ? markers matters.
                OleDbCommand comando = new OleDbCommand("SELECT descripcion FROM articulos WHERE codigo = ?", conexion);
                comando.Parameters.AddWithValue("@codigo", m_codigo);
                conexion.Open();
                object descripcion = comando.ExecuteScalar();
                // ExecuteScalar gives null when no article matches. A DBNull description also
                // becomes "" through ToString, so both count as not found.
                return descripcion == null ? "" : descripcion.ToString();
            }
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // formReporteKardex reads the article's row without checking that it exists.
            string descripcion = descripcion_articulo(t_codigo.Text);
            l_descripcion.Text = descripcion;
            // A blank code is rejected even before a lookup result is considered. An article whose
            // stored description is empty is also treated as missing.
            if (t_codigo.Text == "" || descripcion == "")
            {
                MessageBox.Show("No existe un artículo con el código indicado.", Globales.titulo_mensaje);
                t_codigo.Focus();
                return;
            }
            if (!function.IsDate(t_fecha_inicial.Text) || !function.IsDate(t_fecha_final.Text))
            {
                MessageBox.Show("Escriba la fecha inicial y la fecha final del periodo.", Globales.titulo_mensaje);
                t_fecha_inicial.Focus();
                return;
            }

            // The title is built from the code, the description and both dates after fechacorta.
            Globales.mp_nombre_reporte_teldalor = "Kardex de " + t_codigo.Text + " " + descripcion + " del " + function.fechacorta(t_fecha_inicial.Text) + " al " + function.fechacorta(t_fecha_final.Text);
            formReporteKardex formulario = new formReporteKardex();
            formulario.m_codigo = t_codigo.Text;
            // The dates are handed over as fechacorta text, not as DateTime values.
            formulario.m_fecha_inicial = function.fechacorta(t_fecha_inicial.Text);
            formulario.m_fecha_final = function.fechacorta(t_fecha_final.Text);
            formulario.ShowDialog();
        }

        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) moves focus ahead, so the user can fill the form without Tab.
            if (e.KeyChar == (char)13)
                t_fecha_inicial.Focus();
        }

        private void t_codigo_Leave(object sender, EventArgs e)
        {
            // The lookup uses the reformatted code, and the label is cleared when nothing matches.
            t_codigo.Text = function.formato_textbox(t_codigo.Text);
            l_descripcion.Text = descripcion_articulo(t_codigo.Text);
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
            // An empty box may be left, so the user can tab past it; b_imprimir rejects a missing
            // date. Garbage is wiped, and focus returns to the box.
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
