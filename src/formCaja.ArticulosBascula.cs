/*
 * Adds an item row (codigo, cantidad, prices, taxes, expiry date and more) to the sale grid
 * dgv_articulos, either folding it into an existing line or appending a new one. Both methods
 * follow the same path. They total what the grid already holds for the code and apply the
 * wholesale price, repricing existing lines, when that total plus the new quantity reaches
 * cantidadmayoreo. They then look for matching lines (same code and price text, plus same expiry
 * date when there is one), merge when Globales.mp_concentrar is set, and reset t_codigo and
 * t_cantidad. The first method refuses the sale when the grid total would exceed existencia. The
 * second adds without a stock check.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
namespace TeldaLor
{
    public partial class formCaja : Form
    {
        private void agrega_producto_conexistenciabascula(string m_folio, DataRow m_fila_articulo)
        {
            string m_codigo;
            double m_cantidad_enarticulos = 0;
            double m_cantidadfinal = 0;
            double m_importe = 0;
            double m_preciofinal = 0;
            double m_descuento = 0;
            double m_costopromedio;
            double m_preciolista = 0;
            double m_ieps = 0;
            bool m_concentrar = false;
            StringBuilder m_tasaiva = new StringBuilder();
            StringBuilder m_cantidad = new StringBuilder();
            StringBuilder m_fechacaducidad = new StringBuilder();
            StringBuilder m_tasaieps = new StringBuilder();
            double m_existencia = 0;
            double m_cantidadcompra = 0;
            double m_factorinventario = 1;
            m_codigo = m_fila_articulo["codigo"].ToString();
            // m_cantidadcompra is the quantity being sold in this method and feeds the wholesale
            // threshold, the stock check and every line amount.
            m_cantidadcompra = Convert.ToDouble(m_fila_articulo["cantidad"].ToString());
            m_preciofinal = m_fila_articulo["precio"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["precio"].ToString()) : 0;
            m_preciolista = m_fila_articulo["preciolista"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["preciolista"].ToString()) : 0;
            // Sums the quantity of every grid line with this code, whatever its price or date. The
            // total drives both the wholesale threshold and the stock check.
            double m_cantidad_en_venta = 0;
            for (int f = 0; f < dgv_articulos.Rows.Count; f++)
            {
                if (dgv_articulos.Rows[f].Cells["codigo"].Value.ToString() == m_codigo)
                { 
                    m_cantidad_en_venta = m_cantidad_en_venta + Convert.ToDouble(dgv_articulos.Rows[f].Cells["cantidad"].Value.ToString());
                }
            }
            // Wholesale applies only when preciomayoreo and cantidadmayoreo are both positive and
            // the grid total plus the new quantity reaches cantidadmayoreo. For example, with
            // cantidadmayoreo 6, 4 units in the grid and 2 being bought, 6 <= 6 and it applies.
            // Empty cells read as "0", so that check fails.
            if (Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString() != "" ? m_fila_articulo["preciomayoreo"].ToString() : "0") > 0
                && Convert.ToDouble(m_fila_articulo["cantidadmayoreo"].ToString() != "" ? m_fila_articulo["cantidadmayoreo"].ToString() : "0") > 0
                && Convert.ToDouble(m_fila_articulo["cantidadmayoreo"].ToString() != "" ? m_fila_articulo["cantidadmayoreo"].ToString() : "0") <= m_cantidad_en_venta + m_cantidadcompra)
            {
                // The wholesale price replaces both the charged price and the list price written
                // to a new line.
                m_preciofinal = m_fila_articulo["preciomayoreo"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString()) : 0;
                m_preciolista = m_fila_articulo["preciomayoreo"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString()) : 0;
                // Every existing line of this code is repriced to the wholesale price, whatever
                // its date. This runs before the stock check below, so these lines stay repriced
                // even if the sale is then refused. "####0.00" gives the same text as "###0.00",
                // so repriced lines match the price comparisons below.
                for (int f = 0; f < dgv_articulos.Rows.Count; f++)
                {
                    if (dgv_articulos.Rows[f].Cells["codigo"].Value.ToString() == m_codigo)
                    {
                        dgv_articulos.Rows[f].Cells["precio"].Value = Convert.ToDouble(m_preciofinal).ToString("####0.00");
                        // The amount is cantidad × precio less descuento percent, read back from
                        // the cell just written. For example, 3 × 10.00 with descuento 5 gives 30
                        // − 1.5 = 28.50.
                        dgv_articulos.Rows[f].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[f].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[f].Cells["precio"].Value.ToString()) - Convert.ToDouble(dgv_articulos.Rows[f].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[f].Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(dgv_articulos.Rows[f].Cells["descuento"].Value.ToString())).ToString());
                    }
                }
            }
            // Empty existencia, costopromedio or descuento cells read as 0.
            m_existencia = m_fila_articulo["existencia"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["existencia"].ToString()) : 0;
            m_costopromedio = m_fila_articulo["costopromedio"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["costopromedio"].ToString()) : 0;
            m_descuento = m_fila_articulo["descuento"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["descuento"].ToString()) : 0;
            m_ieps = Convert.ToDouble(m_fila_articulo["ieps"].ToString());
            // Only the text "Si" or "No" reaches the grid: "Si" when the row's iva is above zero.
            m_tasaiva.Append(Convert.ToDouble(m_fila_articulo["iva"].ToString()) > 0 ? "Si" : "No");
            m_tasaieps.Append(m_fila_articulo["factorieps"].ToString());
            // Lines are matched below against the final price (the row's "precio", or the
            // wholesale price when it applies), formatted "###0.00" (12.5 becomes "12.50"). A
            // grid price cell written in any other format never matches.
            m_factorinventario = Convert.ToDouble(m_fila_articulo["factorinventario"].ToString());

            // The expiry date is stored in the short form returned by function.fechacorta. An
            // empty date leaves the builder empty, which switches off date matching below and
            // picks the code-and-price merge path.
            m_fechacaducidad.Append(m_fila_articulo["fechacaducidad"].ToString() != "" ? function.fechacorta(m_fila_articulo["fechacaducidad"].ToString()) : "");
            // Finds how much of this item is already on matching lines. When merging, that amount
            // is the base quantity of the merged line.
            foreach (DataGridViewRow f in dgv_articulos.Rows)
            {
                //Productos con Fecha de Caducidad (Productos de Frío)
                if (f.Cells["codigo"].Value.ToString() == m_codigo && m_fechacaducidad.ToString() != ""
                        && f.Cells["fecha_caducidad"].Value.ToString() == m_fechacaducidad.ToString()
                        && f.Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                {
                    // With merging on, the first line with the same code, date and price gives the
                    // base quantity and the loop stops. The later search picks this same first
                    // line.
                    if (Globales.mp_concentrar)
                    {
                        m_concentrar = true;
                        m_cantidad_enarticulos = Convert.ToDouble(f.Cells["cantidad"].Value.ToString());
                        break;
                    }
                    else
                    {
                        m_concentrar = false;
                        m_cantidad_enarticulos = m_cantidad_enarticulos + Convert.ToDouble(f.Cells["cantidad"].Value.ToString());
                        break;
                    }
                }
                else if (f.Cells["codigo"].Value.ToString() == m_codigo
                          && f.Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                {
                    // No break here, so with merging on the last matching line's quantity is kept,
                    // while without merging the quantities of all matching lines add up.
                    if (Globales.mp_concentrar)
                    {
                        m_concentrar = true;
                        m_cantidad_enarticulos = Convert.ToDouble(f.Cells["cantidad"].Value.ToString());
                    }
                    else
                    {
                        m_concentrar = false;
                        m_cantidad_enarticulos = m_cantidad_enarticulos + Convert.ToDouble(f.Cells["cantidad"].Value.ToString());
                    }

                }
            }
            // Stock check, over every line of this code whatever its price or date. For example,
            // with existencia 10, 4 units already in the grid and 7 being bought, 11 > 10 and the
            // sale is refused. An empty existencia reads as 0, which refuses any positive quantity.
            if ((m_cantidadcompra + m_cantidad_en_venta) <= Convert.ToDouble(m_existencia))
            {
                int m_registro;
                // When merging with a date, a match may not exist (see the code-and-price branch
                // above), so m_registro starts at −1 to mark "not found".
                if (m_concentrar)
                {
                    m_registro = -1;
                    if (m_fechacaducidad.ToString() != "")
                    {
                        // Same test as the first branch of the scan, so it finds the same first
                        // line whose quantity is held in m_cantidad_enarticulos.
                        for (int f = 0; f < dgv_articulos.Rows.Count; f++)
                        {
                            if (dgv_articulos.Rows[f].Cells["codigo"].Value.ToString() == m_codigo && (m_fechacaducidad.ToString() != "")
                                && dgv_articulos.Rows[f].Cells["fecha_caducidad"].Value.ToString() == m_fechacaducidad.ToString()
                                 &&
                                 dgv_articulos.Rows[f].Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                            {
                                m_registro = f;
                                break;
                            }
                        }
                        if (m_registro >= 0)
                        {
                            // The merged quantity is that line's earlier quantity plus the new
                            // one. For example, 3 already on the line plus 2 bought gives 5, and
                            // the amount is recomputed at the line's own price and descuento.
                            dgv_articulos.Rows[m_registro].Cells["cantidad"].Value = function.format_double((m_cantidadcompra + Convert.ToDouble(m_cantidad_enarticulos)).ToString());
                            dgv_articulos.Rows[m_registro].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["precio"].Value.ToString()) - Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["descuento"].Value.ToString())).ToString());
                            // The merged line's factor_inventario is set to 1 regardless of the
                            // row's factorinventario.
                            dgv_articulos.Rows[m_registro].Cells["factor_inventario"].Value = 1;
                        }
                        else
                        {
                            // The new line is priced at the final price with the row's
                            // descuento, using the same amount formula as the grid lines.
                            m_importe = m_cantidadcompra * Convert.ToDouble(m_preciofinal) - m_cantidadcompra * Convert.ToDouble(m_preciofinal) / 100 * Convert.ToDouble(m_descuento);
                            // Values are positional and must follow the grid's column order: code,
                            // description, quantity, price, discount, amount, IVA flag, list
                            // price, expiry, average cost, IEPS, IEPS factor, inventory factor.
                            dgv_articulos.Rows.Add(m_codigo,
                                m_fila_articulo["descripcion"].ToString(),
                                function.format_double_cantidad(Convert.ToString(m_cantidadcompra)),
                                function.format_double(m_preciofinal.ToString()),
                                m_descuento,
                                function.format_double(m_importe.ToString()),
                                m_tasaiva.ToString(),
                                function.format_double(m_preciolista.ToString()),
                                m_fechacaducidad.ToString(),
                                function.format_double(m_costopromedio.ToString()),
                                m_ieps,
                                m_tasaieps.ToString(),
                                m_factorinventario
                                );
                            // The added line is the last row, and its factor_inventario is
                            // overwritten with 1 right after being added with m_factorinventario.
                            m_registro = dgv_articulos.Rows.Count - 1;
                            dgv_articulos.Rows[m_registro].Cells["factor_inventario"].Value = 1;
                        }
                    }
                    else
                    {
                        // m_concentrar is only true here because the scan met a line with this
                        // code and price, and the grid has not changed since, so this search
                        // always finds a row before m_registro is used as an index.
                        for (int f = 0; f < dgv_articulos.Rows.Count; f++)
                        {
                            if (dgv_articulos.Rows[f].Cells["codigo"].Value.ToString() == m_codigo &&
                                dgv_articulos.Rows[f].Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                            {
                                m_registro = f;
                                break;
                            }
                        }
                        // The new quantity is added to the line's current cell value. For example,
                        // 2.5 on the line plus 1.2 bought gives 3.7.
                        dgv_articulos.Rows[m_registro].Cells["cantidad"].Value = function.format_double((m_cantidadcompra + Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString())).ToString());
                        dgv_articulos.Rows[m_registro].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["precio"].Value.ToString()) - Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["descuento"].Value.ToString())).ToString());
                    }
                }
                else
                {
                    // Without merging, a new line is always added, even when matching lines exist.
                    m_importe = m_cantidadcompra * Convert.ToDouble(m_preciofinal) - m_cantidadcompra * Convert.ToDouble(m_preciofinal) / 100 * Convert.ToDouble(m_descuento);
                    dgv_articulos.Rows.Add(m_codigo,
                       m_fila_articulo["descripcion"].ToString(),
                       function.format_double_cantidad(Convert.ToString(m_cantidadcompra)),
                       function.format_double(m_preciofinal.ToString()),
                       m_descuento,
                       function.format_double(m_importe.ToString()),
                       m_tasaiva.ToString(),
                       function.format_double(m_preciolista.ToString()),
                       m_fechacaducidad.ToString(),
                       function.format_double(m_costopromedio.ToString()),
                       m_ieps,
                       m_tasaieps.ToString(),
                       m_factorinventario
                       );
                }
                // On success the code box is cleared and focused and the quantity box goes back to
                // 1, ready for the next item.
                t_codigo.Clear();
                t_codigo.Focus();
                t_cantidad.Text = "1";
            }
            else
            {
                // On refusal nothing is added or merged. The entry fields are reset, and the logo
                // picture is shown in place of the product photo.
                MessageBox.Show("La existencia es menor a la cantidad que desea vender", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                t_codigo.Clear();
                t_codigo.Focus();
                t_cantidad.Text = "1";
                pb_logotelrorex.Visible = true;
                pb_foto.Visible = false;
            }
        }
        /// <summary>
        /// Follows the same flow as the method above but never compares against existencia, so the
        /// item is always added or merged. Differences to keep in mind: the quantity lives in
        /// m_cantidadfinal, the list price is taken from precio rather than preciolista, an empty
        /// ieps reads as 0, and lines keep the row's factorinventario instead of being set to 1.
        /// </summary>
        private void agrega_producto_sinexistenciabascula(string m_folio, DataRow m_fila_articulo)
        {
            string m_codigo;
            double m_cantidad_enarticulos = 0;
            double m_cantidadfinal = 0;
            double m_importe = 0;
            double m_preciofinal = 0;
            double m_descuento = 0;
            double m_costopromedio;
            double m_preciolista = 0;
            double m_ieps = 0;
            bool m_concentrar = false;
            StringBuilder m_tasaiva = new StringBuilder();
            StringBuilder m_cantidad = new StringBuilder();
            StringBuilder m_fechacaducidad = new StringBuilder();
            StringBuilder m_tasaieps = new StringBuilder();
            double m_existencia = 0;
            double m_cantidadcompra = 0;
            double m_factorinventario = 1;
            m_codigo = m_fila_articulo["codigo"].ToString();
            // Here m_cantidadfinal holds the quantity sold, while m_cantidadcompra stays 0
            // throughout.
            m_cantidadfinal = Convert.ToDouble(m_fila_articulo["cantidad"].ToString());
            m_preciofinal = m_fila_articulo["precio"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["precio"].ToString()) : 0;
            // The list price starts as the row's precio, and it becomes the wholesale price if
            // wholesale applies below.
            m_preciolista = m_fila_articulo["precio"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["precio"].ToString()) : 0;
            double m_cantidad_en_venta = 0;
            for (int f = 0; f < dgv_articulos.Rows.Count; f++)
            {
                if (dgv_articulos.Rows[f].Cells["codigo"].Value.ToString() == m_codigo)
                {
                    m_cantidad_en_venta = m_cantidad_en_venta + Convert.ToDouble(dgv_articulos.Rows[f].Cells["cantidad"].Value.ToString());
                }
            }
            // The same wholesale rule as above, but the threshold adds m_cantidadfinal to the grid
            // total. With cantidadmayoreo 10, 7 units in the grid and 3 more, 10 <= 10 and every
            // line of the code is repriced.
            if (Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString() != "" ? m_fila_articulo["preciomayoreo"].ToString() : "0") > 0
                && Convert.ToDouble(m_fila_articulo["cantidadmayoreo"].ToString() != "" ? m_fila_articulo["cantidadmayoreo"].ToString() : "0") > 0
                && Convert.ToDouble(m_fila_articulo["cantidadmayoreo"].ToString() != "" ? m_fila_articulo["cantidadmayoreo"].ToString() : "0") <= m_cantidad_en_venta + m_cantidadfinal)
            {
                m_preciofinal = m_fila_articulo["preciomayoreo"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString()) : 0;
                m_preciolista = m_fila_articulo["preciomayoreo"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString()) : 0;
                for (int f = 0; f < dgv_articulos.Rows.Count; f++)
                {
                    if (dgv_articulos.Rows[f].Cells["codigo"].Value.ToString() == m_codigo)
                    {
                        dgv_articulos.Rows[f].Cells["precio"].Value = Convert.ToDouble(m_preciofinal).ToString("####0.00");
                        dgv_articulos.Rows[f].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[f].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[f].Cells["precio"].Value.ToString()) - Convert.ToDouble(dgv_articulos.Rows[f].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[f].Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(dgv_articulos.Rows[f].Cells["descuento"].Value.ToString())).ToString());
                    }
                }
            }
            m_existencia = m_fila_articulo["existencia"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["existencia"].ToString()) : 0;
            m_costopromedio = m_fila_articulo["costopromedio"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["costopromedio"].ToString()) : 0;
            m_descuento = m_fila_articulo["descuento"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["descuento"].ToString()) : 0;
            // Unlike the method above, an empty ieps cell reads as 0 here.
            m_ieps = m_fila_articulo["ieps"].ToString() != "" ? Convert.ToDouble(m_fila_articulo["ieps"].ToString()) : 0;
            m_tasaiva.Append(Convert.ToDouble(m_fila_articulo["iva"].ToString()) > 0 ? "Si" : "No");
            m_tasaieps.Append(m_fila_articulo["factorieps"].ToString());
            m_factorinventario = Convert.ToDouble(m_fila_articulo["factorinventario"].ToString());

            m_fechacaducidad.Append(m_fila_articulo["fechacaducidad"].ToString() != "" ? function.fechacorta(m_fila_articulo["fechacaducidad"].ToString()) : "");
            // Same matching as the method above: the first line matching code, date and price ends
            // the scan, while code-and-price matches set the merge flag and keep scanning.
            foreach (DataGridViewRow f in dgv_articulos.Rows)
            {
                //Productos con Fecha de Caducidad (Productos de Frío)
                if (f.Cells["codigo"].Value.ToString() == m_codigo
                        && m_fechacaducidad.ToString() != ""
                        && f.Cells["fecha_caducidad"].Value.ToString() == m_fechacaducidad.ToString()
                        && f.Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                {
                    if (Globales.mp_concentrar)
                    {
                        m_concentrar = true;
                        m_cantidad_enarticulos = Convert.ToDouble(f.Cells["cantidad"].Value.ToString());
                        break;
                    }
                    else
                    {
                        m_concentrar = false;
                        m_cantidad_enarticulos = m_cantidad_enarticulos + Convert.ToDouble(f.Cells["cantidad"].Value.ToString());
                        break;
                    }
                }
                else if (f.Cells["codigo"].Value.ToString() == m_codigo
                          && f.Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                {
                    if (Globales.mp_concentrar)
                    {
                        m_concentrar = true;
                        m_cantidad_enarticulos = Convert.ToDouble(f.Cells["cantidad"].Value.ToString());
                    }
                    else
                    {
                        m_concentrar = false;
                        m_cantidad_enarticulos = m_cantidad_enarticulos + Convert.ToDouble(f.Cells["cantidad"].Value.ToString());
                    }

                }
            }

                // Reached for any quantity, since this method skips the stock comparison.
                int m_registro;
                if (m_concentrar)
                {
                    m_registro = -1;
                    if (m_fechacaducidad.ToString() != "")
                    {
                        for (int f = 0; f < dgv_articulos.Rows.Count; f++)
                        {
                            if (dgv_articulos.Rows[f].Cells["codigo"].Value.ToString() == m_codigo && (m_fechacaducidad.ToString() != "")
                                && dgv_articulos.Rows[f].Cells["fecha_caducidad"].Value.ToString() == m_fechacaducidad.ToString()
                                 &&
                                 dgv_articulos.Rows[f].Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                            {
                                m_registro = f;
                                break;
                            }
                        }
                        if (m_registro >= 0)
                        {
                            // The merged quantity is the matched line's earlier quantity plus
                            // m_cantidadfinal. Here factor_inventario keeps whatever value the
                            // line already had.
                            dgv_articulos.Rows[m_registro].Cells["cantidad"].Value = function.format_double((m_cantidadfinal + Convert.ToDouble(m_cantidad_enarticulos)).ToString());
                            dgv_articulos.Rows[m_registro].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["precio"].Value.ToString()) - Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["descuento"].Value.ToString())).ToString());
                        }
                        else
                        {
                            // Same amount formula as the grid lines. For example, 2 × 15.00 with
                            // descuento 10 gives 30 − 3 = 27.00.
                            m_importe = m_cantidadfinal * Convert.ToDouble(m_preciofinal) - m_cantidadfinal * Convert.ToDouble(m_preciofinal) / 100 * Convert.ToDouble(m_descuento);
                            dgv_articulos.Rows.Add(m_codigo,
                                m_fila_articulo["descripcion"].ToString(),
                                function.format_double_cantidad(Convert.ToString(m_cantidadfinal)),
                                function.format_double(m_preciofinal.ToString()),
                                m_descuento,
                                function.format_double(m_importe.ToString()),
                                m_tasaiva.ToString(),
                                function.format_double(m_preciolista.ToString()),
                                m_fechacaducidad.ToString(),
                                function.format_double(m_costopromedio.ToString()),
                                m_ieps,
                                m_tasaieps.ToString(),
                                m_factorinventario
                                );
                            // Unlike the method above, the new line keeps the row's
                            // factorinventario.
                            m_registro = dgv_articulos.Rows.Count - 1;
                        }
                    }
                    else
                    {
                        // As above, a line with this code and price is guaranteed to exist because
                        // it set m_concentrar in the scan.
                        for (int f = 0; f < dgv_articulos.Rows.Count; f++)
                        {
                            if (dgv_articulos.Rows[f].Cells["codigo"].Value.ToString() == m_codigo &&
                                dgv_articulos.Rows[f].Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                            {
                                m_registro = f;
                                break;
                            }
                        }
                        dgv_articulos.Rows[m_registro].Cells["cantidad"].Value = function.format_double((m_cantidadfinal + Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString())).ToString());
                        dgv_articulos.Rows[m_registro].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["precio"].Value.ToString()) - Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(dgv_articulos.Rows[m_registro].Cells["descuento"].Value.ToString())).ToString());
                    }
                }
                else
                {
                    // Without merging a new line is always added, even when matching lines exist,
                    // priced at the final price less the row's descuento.
                    m_importe = m_cantidadfinal * Convert.ToDouble(m_preciofinal) - m_cantidadfinal * Convert.ToDouble(m_preciofinal) / 100 * Convert.ToDouble(m_descuento);
                    dgv_articulos.Rows.Add(m_codigo,
                       m_fila_articulo["descripcion"].ToString(),
                       function.format_double_cantidad(Convert.ToString(m_cantidadfinal)),
                       function.format_double(m_preciofinal.ToString()),
                       m_descuento,
                       function.format_double(m_importe.ToString()),
                       m_tasaiva.ToString(),
                       function.format_double(m_preciolista.ToString()),
                       m_fechacaducidad.ToString(),
                       function.format_double(m_costopromedio.ToString()),
                       m_ieps,
                       m_tasaieps.ToString(),
                       m_factorinventario
                       );
                }
                // Resets the entry fields exactly as after a successful sale in the method above.
                // No refusal path exists here.
                t_codigo.Clear();
                t_codigo.Focus();
                t_cantidad.Text = "1";
            }
    }
}
