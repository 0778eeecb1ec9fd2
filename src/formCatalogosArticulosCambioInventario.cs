/*
 * Lets the user pick an article by code or description and switch its "Sin inventario" flag,
 * writing the change to the database when the dialog is accepted. On load, the description list
 * and two code arrays are filled so that they share the same index. Choosing a description or
 * leaving the code box calls llena_datos, which shows the article's stored flag and remembers it
 * in m_sininventario. Accepting compares the check box with that remembered value: turning the
 * flag on zeroes stock and average cost, while turning it off calls cambio_inventario to replay
 * the article's history day by day and rebuild its stock and moving-average cost. All SQL is built
 * as strings, with the code passed through texto_sql.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCatalogosArticulosCambioInventario : Form
    {
        /// <summary>
        /// Every article's code, description and box code, loaded once in the Load handler and used
        /// only there to fill the combo box and the two arrays.
        /// </summary>
        private DataTable m_tabla_articulos;
        /// <summary>
        /// Arrays parallel to the combo box items: entry i holds the code and box code of item i,
        /// and entry 0 holds "0" for the "Ninguna" placeholder.
        /// </summary>
        public string[] codigos, codigocaja;
        /// <summary>
        /// Flag value read from the database by the last llena_datos call; b_aceptar_Click only
        /// writes when the check box differs from it.
        /// </summary>
        bool m_sininventario = false;
        public formCatalogosArticulosCambioInventario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// 12'A becomes 12''A, and null becomes an empty string.
        /// </summary>
        static string texto_sql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Enter moves the caret to the description list instead of being typed into the code.
        /// </summary>
        private void t_codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                cb_descripcion.Focus();
            }
            else
            {
                // Any other key is replaced by whatever function.str_len returns for the current
                // text, the limit 14 and the typed character.
                e.KeyChar = function.str_len(t_codigo.Text, 14, e.KeyChar);
            }
        }

        private void t_codigo_Leave(object sender, EventArgs e)
        {
            // The text is normalised before lookup, and an empty code skips the query, so leaving
            // a blank box shows no "No existe" message.
            t_codigo.Text = function.formato_textbox(t_codigo.Text);
            if (t_codigo.Text != "")
                llena_datos(t_codigo.Text);
        }

        private void cb_descripcion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
                b_aceptar.Focus();
        }

        /// <summary>
        /// Index 0 is the "Ninguna" placeholder, so it triggers nothing; this also makes the
        /// SelectedIndex = 0 set during Load harmless.
        /// </summary>
        private void cb_descripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_descripcion.SelectedIndex != 0)
            {
                // The code box is overwritten only when it matches neither the selected item's
                // code nor its box code, or is empty, so a box code the user typed is kept.
                if ((codigos[cb_descripcion.SelectedIndex] != t_codigo.Text && codigocaja[cb_descripcion.SelectedIndex] != t_codigo.Text) || t_codigo.Text == "")
                {
                    t_codigo.Text = codigos[cb_descripcion.SelectedIndex];
                }
                llena_datos(t_codigo.Text);
            }
        }

        /// <summary>
        /// Looks up an article by either its code or its box code and uses the first matching row
        /// to refresh the description and the flag.
        /// </summary>
        void llena_datos(string codigo)
        {
            DataTable dt;
            dt = function.inicia("SELECT * FROM articulos WHERE (codigo = '" + texto_sql(codigo) + "' OR codigocaja='" + texto_sql(codigo) + "')", "articulos");
            if (dt.Rows.Count > 0)
            {
                cb_descripcion.Text = dt.Rows[0]["descripcion"].ToString();
                // Any stored value other than the text "False" counts as flagged, so the check box
                // and m_sininventario both become true in that case.
                if ("False" != dt.Rows[0]["sininventario"].ToString())
                {
                    m_sininventario = true;
                    ch_sininventario.Checked = true;
                }
                else
                {
                    m_sininventario = false;
                    ch_sininventario.Checked = false;
                }
            }
            else
            {
                // When nothing matches, the check box and m_sininventario keep the values from the
                // previous lookup.
                MessageBox.Show("No existe el artículo", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the description list with a leading "Ninguna" entry, so the arrays are one longer
        /// than the row count and article row n sits at index n + 1.
        /// </summary>
        private void formCatalogosArticulosCambioInventario_Load(object sender, EventArgs e)
        {
            try
            {
                // Rows are sorted by description, so combo box order and array order stay aligned.
                m_tabla_articulos = function.inicia("SELECT codigo, descripcion,codigocaja FROM articulos ORDER BY descripcion", "articulos");
                codigos = new string[m_tabla_articulos.Rows.Count + 1];
                codigocaja = new string[m_tabla_articulos.Rows.Count + 1];
                codigos[0] = "0";
                codigocaja[0] = "0";
                cb_descripcion.Items.Add("Ninguna");
                int r = 1;
                foreach (DataRow dr in m_tabla_articulos.Rows)
                {
                    cb_descripcion.Items.Add(dr["descripcion"].ToString());
                    codigos[r] = dr["codigo"].ToString();
                    codigocaja[r] = dr["codigocaja"].ToString();
                    r++;
                }
                // If the query throws, the empty catch leaves the list as far as it was filled.
                cb_descripcion.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes only when the check box differs from the stored flag; if any statement fails, the
        /// handler returns before Close and the dialog stays open.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string m_consulta = "";

            if (ch_sininventario.Checked != m_sininventario)
            {
                if (ch_sininventario.Checked)
                {
                    // Turning the flag on resets stock and average cost to zero; the next two
                    // statements replace the recorded average on the article's sales with
                    // costoultimo and on its purchase lines with precio.
                    m_consulta = "UPDATE articulos SET existencia=0, existencia1=0, costopromedio = 0, sininventario=True WHERE codigo='" + texto_sql(t_codigo.Text) + "'";
                    if (!function.ejecuta(m_consulta))
                        return;
                    m_consulta = "UPDATE caja SET costopromedio=costoultimo WHERE codigo='" + texto_sql(t_codigo.Text) + "'";
                    if (!function.ejecuta(m_consulta))
                        return;
                    m_consulta = "UPDATE compraarticulos SET costopromedio=precio WHERE codigo='" + texto_sql(t_codigo.Text) + "'";
                    if (!function.ejecuta(m_consulta))
                        return;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Turning the flag off rebuilds stock and average cost from the article's
                    // history instead of keeping zeros.
                    cambio_inventario();
                }
            }
            else
            {
                MessageBox.Show("No se realizó ningun cambio", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Close();
        }

        /// <summary>
        /// Replays purchases, adjustments, sales and cancellations one calendar day at a time, from
        /// the earliest to the latest date found, keeping a running stock and weighted average
        /// cost. After each day the current average is written to every sale and adjustment dated
        /// that day or later, so later days overwrite earlier ones and each row ends with the
        /// average after its own day. At the end, the article row gets the final stock and average
        /// and is marked as having inventory.
        /// </summary>
        public void cambio_inventario()
        {
            string m_consulta = "";
            string m_fini = "", m_ffin = "", m_frenar = "", m_fecha = "";
            int m_num_dias = 0;

            double m_costo_promedio = 0, m_existencia = 0;

            // All sales of the article by date; the first and last rows give the earliest and
            // latest sale dates.
            m_consulta = "SELECT fecha, cantidad, costopromedio, canceladofecha FROM caja WHERE codigo='" + texto_sql(t_codigo.Text) + "' ORDER BY fecha";
            DataTable m_tabla_ventas = function.inicia(m_consulta, "ventas");

            // Only cancelled sales, ordered by cancellation date, so the first and last rows give
            // the range of cancellation dates.
            m_consulta = "SELECT fecha, cantidad, costopromedio, canceladofecha FROM caja WHERE codigo='" + texto_sql(t_codigo.Text) + "' AND canceladofecha is not null ORDER BY canceladofecha";
            DataTable m_tabla_ventas_cancelar = function.inicia(m_consulta, "ventascanceladas");

            m_consulta = "SELECT fecha, cantidad, costopromedio FROM ajustarinventario WHERE codigo='" + texto_sql(t_codigo.Text) + "' ORDER BY fecha";
            DataTable m_tabla_ajustarinventario = function.inicia(m_consulta, "ajustarinventario");

            // When a discount is present, the cost is precio less descuento percent, otherwise
            // precio. For example, precio 200 with descuento 10 gives 180.
            m_consulta = "SELECT compras.fecha, compraarticulos.cantidad, iif(compraarticulos.descuento > 0, (compraarticulos.precio - (compraarticulos.precio/100)*compraarticulos.descuento), precio) AS costo FROM compraarticulos INNER JOIN compras ON compraarticulos.folio=compras.folio WHERE codigo='" + texto_sql(t_codigo.Text) + "' ORDER BY fecha, compraarticulos.Id";
            // Ordered by date and then by line Id, so purchases made on the same day are averaged
            // in the order they were entered.
            DataTable m_tabla_compras = function.inicia(m_consulta, "compras");

            //Buscamos y asignamos la fecha inicial en base a las compras, ventas y ajuste de inventario
            if (m_tabla_ventas.Rows.Count > 0)
            {
                // m_fini and m_ffin hold dates as dd/MM/yyyy text; an empty string means no date
                // has been found yet.
                m_fini = Convert.ToDateTime(m_tabla_ventas.Rows[0]["fecha"].ToString()).ToString("dd/MM/yyyy");
                m_ffin = Convert.ToDateTime(m_tabla_ventas.Rows[m_tabla_ventas.Rows.Count - 1]["fecha"].ToString()).ToString("dd/MM/yyyy");

                // Cancelled sales are a subset of caja, so they are checked only when sales exist;
                // each source can widen the range but never narrow it.
                if (m_tabla_ventas_cancelar.Rows.Count > 0)
                {
                    // A date counts only when function.fechacorta returns non-empty text for it.
                    if (function.fechacorta(m_tabla_ventas_cancelar.Rows[0]["canceladofecha"].ToString()) != "")
                    {
                        if (m_fini == "")
                        {
                            m_fini = Convert.ToDateTime(m_tabla_ventas_cancelar.Rows[0]["canceladofecha"].ToString()).ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            if (Convert.ToDateTime(m_tabla_ventas_cancelar.Rows[0]["canceladofecha"].ToString()) < Convert.ToDateTime(m_fini))
                            {
                                m_fini = Convert.ToDateTime(m_tabla_ventas_cancelar.Rows[0]["canceladofecha"].ToString()).ToString("dd/MM/yyyy");
                            }
                        }
                    }
                    if (function.fechacorta(m_tabla_ventas_cancelar.Rows[m_tabla_ventas_cancelar.Rows.Count - 1]["canceladofecha"].ToString()) != "")
                    {
                        if (m_ffin == "")
                        {
                            m_ffin = Convert.ToDateTime(m_tabla_ventas_cancelar.Rows[m_tabla_ventas_cancelar.Rows.Count - 1]["canceladofecha"].ToString()).ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            if (Convert.ToDateTime(m_tabla_ventas_cancelar.Rows[m_tabla_ventas_cancelar.Rows.Count - 1]["canceladofecha"].ToString()) > Convert.ToDateTime(m_ffin))
                            {
                                m_ffin = Convert.ToDateTime(m_tabla_ventas_cancelar.Rows[m_tabla_ventas_cancelar.Rows.Count - 1]["canceladofecha"].ToString()).ToString("dd/MM/yyyy");
                            }
                        }
                    }
                }
            }

            if (m_tabla_ajustarinventario.Rows.Count > 0)
            {
                if (function.fechacorta(m_tabla_ajustarinventario.Rows[0]["fecha"].ToString()) != "")
                {
                    if (m_fini == "")
                    {
                        m_fini = Convert.ToDateTime(m_tabla_ajustarinventario.Rows[0]["fecha"].ToString()).ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        if (Convert.ToDateTime(m_tabla_ajustarinventario.Rows[0]["fecha"].ToString()) < Convert.ToDateTime(m_fini))
                        {
                            m_fini = Convert.ToDateTime(m_tabla_ajustarinventario.Rows[0]["fecha"].ToString()).ToString("dd/MM/yyyy");
                        }
                    }
                }
                if (function.fechacorta(m_tabla_ajustarinventario.Rows[m_tabla_ajustarinventario.Rows.Count - 1]["fecha"].ToString()) != "")
                {
                    if (m_ffin == "")
                    {
                        m_ffin = Convert.ToDateTime(m_tabla_ajustarinventario.Rows[m_tabla_ajustarinventario.Rows.Count - 1]["fecha"].ToString()).ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        if (Convert.ToDateTime(m_tabla_ajustarinventario.Rows[m_tabla_ajustarinventario.Rows.Count - 1]["fecha"].ToString()) > Convert.ToDateTime(m_ffin))
                        {
                            m_ffin = Convert.ToDateTime(m_tabla_ajustarinventario.Rows[m_tabla_ajustarinventario.Rows.Count - 1]["fecha"].ToString()).ToString("dd/MM/yyyy");
                        }
                    }
                }
            }

            if (m_tabla_compras.Rows.Count > 0)
            {
                if (function.fechacorta(m_tabla_compras.Rows[0]["fecha"].ToString()) != "")
                {
                    if (m_fini == "")
                    {
                        m_fini = Convert.ToDateTime(m_tabla_compras.Rows[0]["fecha"].ToString()).ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        if (Convert.ToDateTime(m_tabla_compras.Rows[0]["fecha"].ToString()) < Convert.ToDateTime(m_fini))
                        {
                            m_fini = Convert.ToDateTime(m_tabla_compras.Rows[0]["fecha"].ToString()).ToString("dd/MM/yyyy");
                        }
                    }
                }
                if (function.fechacorta(m_tabla_compras.Rows[m_tabla_compras.Rows.Count - 1]["fecha"].ToString()) != "")
                {
                    if (m_ffin == "")
                    {
                        m_ffin = Convert.ToDateTime(m_tabla_compras.Rows[m_tabla_compras.Rows.Count - 1]["fecha"].ToString()).ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        if (Convert.ToDateTime(m_tabla_compras.Rows[m_tabla_compras.Rows.Count - 1]["fecha"].ToString()) > Convert.ToDateTime(m_ffin))
                        {
                            m_ffin = Convert.ToDateTime(m_tabla_compras.Rows[m_tabla_compras.Rows.Count - 1]["fecha"].ToString()).ToString("dd/MM/yyyy");
                        }
                    }
                }
            }

            // The walk starts at the earliest date; if none of the four tables gave a date, the
            // range check below is false and nothing is written, not even the article row.
            m_fecha = m_fini;

            if (m_fini != "" && m_ffin != "")
            {
                // m_frenar stays empty until the walk passes m_ffin, which ends the loop.
                while (m_frenar == "")
                {
                    if (Convert.ToDateTime(m_fecha) <= Convert.ToDateTime(m_ffin))
                    {
                        // DataTable.Select compares against a #MM/dd/yyyy# literal, so only rows
                        // dated exactly on the current day are picked.
                        DataRow[] m_dataRows_compras = m_tabla_compras.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < m_dataRows_compras.Length; i++)
                        {
                            // Weighted average of old stock and the new purchase: 10 units at 5
                            // plus 10 bought at 8 gives (10*5 + 8*10)/20 = 6.5, with stock 20.
                            m_costo_promedio = (m_existencia * m_costo_promedio + Convert.ToDouble(m_dataRows_compras[i]["costo"].ToString()) * Convert.ToDouble(m_dataRows_compras[i]["cantidad"].ToString()))
                            / (m_existencia + Convert.ToDouble(m_dataRows_compras[i]["cantidad"].ToString()));
                            m_existencia = m_existencia + Convert.ToDouble(m_dataRows_compras[i]["cantidad"].ToString());
                        }

                        DataRow[] m_dataRows_ajustarinventario = m_tabla_ajustarinventario.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < m_dataRows_ajustarinventario.Length; i++)
                        {
                            // Positive adjustments add units at zero cost, lowering the average:
                            // 20 at 6.5 plus 5 gives 130/25 = 5.2. Negative ones only reduce
                            // stock.
                            if (Convert.ToDouble(m_dataRows_ajustarinventario[i]["cantidad"].ToString()) > 0)
                            {
                                m_costo_promedio = (m_existencia * m_costo_promedio + 0 * Convert.ToDouble(m_dataRows_ajustarinventario[i]["cantidad"].ToString()))
                                / (m_existencia + Convert.ToDouble(m_dataRows_ajustarinventario[i]["cantidad"].ToString()));
                                m_existencia = m_existencia + Convert.ToDouble(m_dataRows_ajustarinventario[i]["cantidad"].ToString());
                            }
                            else
                            {
                                m_existencia = m_existencia + Convert.ToDouble(m_dataRows_ajustarinventario[i]["cantidad"].ToString());
                            }
                        }

                        // Sales reduce stock but leave the average cost unchanged.
                        DataRow[] m_dataRows_ventas = m_tabla_ventas.Select("fecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < m_dataRows_ventas.Length; i++)
                        {
                            m_existencia = m_existencia - Convert.ToDouble(m_dataRows_ventas[i]["cantidad"].ToString());
                        }

                        // Cancelled sales return units at the current average, so (e*c + c*q)/(e +
                        // q) keeps the average at c while stock rises by q.
                        DataRow[] m_dataRows_ventas_cancelar = m_tabla_ventas_cancelar.Select("canceladofecha=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#");
                        for (int i = 0; i < m_dataRows_ventas_cancelar.Length; i++)
                        {
                            m_costo_promedio = (m_existencia * m_costo_promedio + m_costo_promedio * Convert.ToDouble(m_dataRows_ventas_cancelar[i]["cantidad"].ToString()))
                            / (m_existencia + Convert.ToDouble(m_dataRows_ventas_cancelar[i]["cantidad"].ToString()));
                            m_existencia = m_existencia + Convert.ToDouble(m_dataRows_ventas_cancelar[i]["cantidad"].ToString());
                        }

                        // The average is written from the current day onward, and the next day's
                        // pass overwrites rows from that day onward again.
                        m_consulta = "UPDATE caja SET costopromedio=" + m_costo_promedio + " WHERE codigo='" + texto_sql(t_codigo.Text) + "' AND fecha>=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#";
                        if (!function.ejecuta(m_consulta))
                            return;
                        m_consulta = "UPDATE ajustarinventario SET costopromedio=" + m_costo_promedio + " WHERE codigo='" + texto_sql(t_codigo.Text) + "' AND fecha>=#" + Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy") + "#";
                        if (!function.ejecuta(m_consulta))
                            return;
                        // This statement has no date filter, so each day's pass rewrites all of
                        // the article's purchase lines, and the final day's average is what
                        // remains.
                        m_consulta = "UPDATE compraarticulos SET costopromedio=" + m_costo_promedio + " WHERE codigo='" + texto_sql(t_codigo.Text) + "'";
                        if (!function.ejecuta(m_consulta))
                            return;

                        m_num_dias = m_num_dias + 1;
                        // The next date is always computed from m_fini plus the day count, not
                        // from the previous m_fecha.
                        m_fecha = Convert.ToDateTime(m_fini).AddDays(m_num_dias).ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        // Once the day passes m_ffin, the running totals are final and are written
                        // to the article row.
                        m_frenar = "frenar";
                        //Actualizamos el costo promedio y existencia del artículo al día de hoy
                        m_consulta = "UPDATE articulos SET existencia=" + m_existencia + ", existencia1=0, costopromedio=" + m_costo_promedio + ", sininventario = False WHERE codigo='" + texto_sql(t_codigo.Text) + "'";
                        if (!function.ejecuta(m_consulta))
                            return;
                    }
                }
            }
        }
    }
}
