/*
 * Adds a scanned code to the sale grid dgv_articulos, but only when there is enough stock. It
 * looks the article up by codigo first and then by codigocaja. Before pricing, it checks the stock
 * of each combo component listed in complementos. It then turns a box scan into units, offers a
 * per-piece sale and applies the wholesale price once the grid quantity reaches its threshold. The
 * Globales tax settings decide the row price, and an expiry date is asked for when the item
 * expires. A matching row is then merged into or a new row is added, and in restaurant mode each
 * change is also written to cuentasabiertas.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        /// <summary>
        /// m_codigo is the scanned text and may be an item code or a box code. It is replaced by
        /// the article's own codigo once the record is found, so every later grid match, SQL
        /// statement and the final complementos_con_existencia call use the unit code. The quantity
        /// comes from t_cantidad.Text. e_articulos.Rows[0] is read with no count check, so the
        /// scanned text must match a codigo or a codigocaja in articulos.
        /// </summary>
        private void agrega_producto_conexistencia(string m_codigo)
        {

            double m_existencia = 0;    // Existencia registrada del artículo
            double m_cantidad_ant = 0;  // Cantidad guardada en el carrito
            double m_precio = 0;        // Precio + IVA
            double m_descuento = 0;     // Dscescuento por pieza
            double m_importe = 0;       // Importe de la partida
            // Stays 0 unless the per-piece offer below is accepted. Every later per-piece rule
            // tests it against exactly 1: the wholesale condition, the stock factor and the
            // factor_inventario cell.
            double m_porpieza = 0;       // Aplicar multiplicador cuando es presentación

            // Set to true when Globales.mp_concentrar is on and a grid row with the same code was
            // found. It picks the merge branch near the end, where an existing row is updated
            // instead of a new line being added.
            bool is_concat = false;     // Concatenar?
            // Turns false at the first combo component that lacks stock. The final stock test then
            // rejects the whole addition, even if the item itself has enough.
            bool m_existe_cantidad = true;

            // These hold the "Si"/"No" text and the chosen expiry date. Later decisions compare
            // their ToString() results with ==, so the exact text matters.
            StringBuilder m_gravado = new StringBuilder();
            StringBuilder m_caduca = new StringBuilder();
            StringBuilder m_fcaducidad = new StringBuilder();

            // The net price without IVA and IEPS and the two tax amounts taken from it. They are
            // filled only when Globales.mp_inva_incluido is true; otherwise they stay 0.
            Double m_precio_inva = 0;   // INVA
            Double m_inva = 0;   // INVA
            Double m_ieps_importe = 0;
            Double m_costo_promedio = 0;
            Double m_ieps = 0;
            StringBuilder m_factorieps = new StringBuilder();

            // Busca por código de barras
            DataTable e_articulos = inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza,cantidadmayoreo, preciomayoreo FROM articulos WHERE (codigo = '" + m_codigo.Replace("'", "''") + "')", "articulos");
            // Falls back to the box barcode when no article has this codigo, so one scan field
            // serves both unit and box barcodes. Both queries request the same columns, so later
            // code reads one row shape either way.
            if (e_articulos.Rows.Count == 0)
                e_articulos = inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza,cantidadmayoreo, preciomayoreo FROM articulos WHERE (codigocaja='" + m_codigo.Replace("'", "''") + "')", "articulos");
            // This only warns. Stock of zero or below shows a message but does not stop the
            // method; the stock comparison further down decides whether the item is added. An
            // empty existencia counts as 0. The warning also depends on Globales.mp_caja,
            // converted to Int16, being below 90.
            if ((Convert.ToDouble(e_articulos.Rows[0]["existencia"].ToString() != "" ? e_articulos.Rows[0]["existencia"].ToString() : "0") <= 0) && (Convert.ToInt16(Globales.mp_caja) < 90))
                MessageBox.Show("El producto " + e_articulos.Rows[0]["descripcion"].ToString() + " su existencia es de " + e_articulos.Rows[0]["existencia"].ToString(), Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Checamos los componentes de el combo
            DataTable d_componentes = inicia("SELECT codigo, complemento, cantidad FROM complementos where codigo='" + m_codigo.Replace("'", "''") + "'", "complementos");
            // Each combo component needs enough stock for its quantity per combo times the entered
            // quantity, plus what the grid already holds of it. The first shortfall ends the loop
            // and marks the addition as not possible.
            foreach (DataRow row in d_componentes.Rows)
            {
                // A component is looked up the same two ways as the main item: by codigo, then by
                // codigocaja.
                DataTable e_articulos_comple = inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza,cantidadmayoreo,preciomayoreo FROM articulos WHERE (codigo = '" + row["complemento"].ToString().Replace("'", "''") + "')", "articulos");
                if (e_articulos_comple.Rows.Count == 0)
                    e_articulos_comple = inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza,cantidadmayoreo,preciomayoreo FROM articulos WHERE (codigocaja='" + row["complemento"].ToString().Replace("'", "''") + "')", "articulos");
                // A component with no article record is skipped and does not block the sale.
                if (e_articulos_comple.Rows.Count == 0)
                    continue;

                // Gathers how much of this component the grid already holds. With mp_concentrar
                // on, only the quantity of the last matching row is kept; otherwise every matching
                // row is summed.
                foreach (DataGridViewRow fila in dgv_articulos.Rows)
                {
                    // Compares against the component's resolved codigo, so a component stored by
                    // its box code still matches unit rows in the grid.
                    if (fila.Cells["codigo"].Value.ToString() == e_articulos_comple.Rows[0]["codigo"].ToString())
                    {
                        if (Globales.mp_concentrar == true)
                        {
                            is_concat = true;
                            m_cantidad_ant = Convert.ToDouble(fila.Cells["cantidad"].Value.ToString());
                        }
                        else
                        {
                            is_concat = false;
                            m_cantidad_ant = m_cantidad_ant + Convert.ToDouble(fila.Cells["cantidad"].Value.ToString());
                        }
                    }
                }
                double m_cantidad_comple = Convert.ToDouble(row["cantidad"].ToString());
                // An empty existencia is read as 0, so such a component blocks any positive
                // quantity.
                double m_existencia_comple = Convert.ToDouble(e_articulos_comple.Rows[0]["existencia"].ToString() != "" ? e_articulos_comple.Rows[0]["existencia"].ToString() : "0");

                // Example: a combo needing 2 of a component, with 3 entered and 1 already in the
                // grid, requires 2*3+1 = 7 in stock. With 6 the condition is false,
                // m_existe_cantidad drops and no later component is checked.
                if ((((m_cantidad_comple * Convert.ToDouble(t_cantidad.Text)) + m_cantidad_ant) <= m_existencia_comple) == false)
                {
                    m_existe_cantidad = false;
                    break;
                }
            }

            // Si no existe precio de esa pieza toma la caja
            Double m_cantidad_agregar = Convert.ToDouble(t_cantidad.Text);
            // m_preciolista is the base price used for the row price and the tax split.
            // m_precioivainvalido starts as the same base price and is stored in the new grid row.
            // Each price branch below changes both of them together.
            Double m_preciolista = e_articulos.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(e_articulos.Rows[0]["precio"].ToString()) : 0;
            Double m_precioivainvalido = e_articulos.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(e_articulos.Rows[0]["precio"].ToString()) : 0;

            // A box scan: the scanned text equals codigocaja and cantidadcaja is positive, so the
            // entered quantity becomes units. Example: 2 boxes with cantidadcaja 12 add 24 units.
            // Box scans never get the per-piece offer, which lives only in the else branch.
            if (m_codigo == e_articulos.Rows[0]["codigocaja"].ToString() &&  Convert.ToDouble(e_articulos.Rows[0]["cantidadcaja"].ToString() != "" ? e_articulos.Rows[0]["cantidadcaja"].ToString() : "0") > 0)
            {
                m_cantidad_agregar = Convert.ToDouble(t_cantidad.Text) * Convert.ToDouble(e_articulos.Rows[0]["cantidadcaja"].ToString());
                // From here on m_codigo is the unit code, so boxes and units of one item share
                // grid rows, wholesale counting and stock checks.
                m_codigo = e_articulos.Rows[0]["codigo"].ToString();
            }
            else
            {
                // Also reached for a box code whose cantidadcaja is empty or zero. That scan then
                // counts as single units under the unit code.
                m_codigo = e_articulos.Rows[0]["codigo"].ToString();

               // Selling by the piece is offered only when preciopieza and piezas are both
               // positive. Choosing it sets m_porpieza so that factor_inventario later becomes
               // 1/piezas. For example, with piezas = 10, each piece takes 0.1 of a unit from
               // inventory.
               if (Convert.ToDouble(e_articulos.Rows[0]["preciopieza"].ToString() != "" ? e_articulos.Rows[0]["preciopieza"].ToString() : "0") > 0 && Convert.ToDouble(e_articulos.Rows[0]["piezas"].ToString() != "" ? e_articulos.Rows[0]["piezas"].ToString() : "0") > 0)
                {
                    // The prompt shows preciopieza through function.format_double. Answering No
                    // keeps the list price and leaves m_porpieza at 0, so the sale counts whole
                    // units.
                    if (MessageBox.Show("Desea vender este producto por pieza?\nPrecio: $" + function.format_double(e_articulos.Rows[0]["preciopieza"].ToString()), "Por pieza?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // preciopieza is read without the empty check used elsewhere because the
                        // enclosing condition has already found it non-empty and positive.
                        m_preciolista = Convert.ToDouble(e_articulos.Rows[0]["preciopieza"].ToString());
                        m_precioivainvalido = e_articulos.Rows[0]["preciopieza"].ToString() != "" ? Convert.ToDouble(e_articulos.Rows[0]["preciopieza"].ToString()) : 0;
                        m_porpieza = 1;
                    }
                }
            }

            // Checar cantidad de articulos para precio de mayoreo
            double m_cantidad__articulos = 0;
            // Sums every grid row with this code, whatever its price or expiry date. This total
            // plus the new quantity is compared with the wholesale threshold.
            for (int i = 0; i < dgv_articulos.Rows.Count; i++)
            {
                if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_codigo)
                {
                    m_cantidad__articulos = m_cantidad__articulos + Convert.ToDouble(dgv_articulos.Rows[i].Cells["cantidad"].Value.ToString());
                }
            }

            // The wholesale price applies when preciomayoreo and cantidadmayoreo are both positive
            // and the grid quantity plus this scan reaches cantidadmayoreo. Example: with a
            // threshold of 6, 4 already in the grid and 2 scanned, the new price applies. It does
            // not apply to a per-piece sale chosen just above.
            if (m_porpieza != 1 && Convert.ToDouble(e_articulos.Rows[0]["preciomayoreo"].ToString() != "" ? e_articulos.Rows[0]["preciomayoreo"].ToString() : "0") > 0 && Convert.ToDouble(e_articulos.Rows[0]["cantidadmayoreo"].ToString() != "" ? e_articulos.Rows[0]["cantidadmayoreo"].ToString() : "0") > 0 &&  Convert.ToDouble(e_articulos.Rows[0]["cantidadmayoreo"].ToString() != "" ? e_articulos.Rows[0]["cantidadmayoreo"].ToString() : "0") <= m_cantidad__articulos + m_cantidad_agregar)
            {
                m_preciolista = e_articulos.Rows[0]["preciomayoreo"].ToString() != "" ? Convert.ToDouble(e_articulos.Rows[0]["preciomayoreo"].ToString()) : 0;
                m_precioivainvalido  = e_articulos.Rows[0]["preciomayoreo"].ToString() != "" ? Convert.ToDouble(e_articulos.Rows[0]["preciomayoreo"].ToString()) : 0;

                // Once the threshold is met, every existing row of this code is repriced, so
                // quantities scanned earlier also get the wholesale price. This happens before the
                // final stock check.
                for (int i = 0; i < dgv_articulos.Rows.Count; i++)
                {
                    if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_codigo)
                    {
                        // Adds IVA when prices exclude it and the item is taxed. Example:
                        // preciomayoreo 50 with mp_iva 16 gives 50*1.16 = 58, written as "58.00".
                        dgv_articulos.Rows[i].Cells["precio"].Value = (Globales.mp_inva_incluido == false && e_articulos.Rows[0]["gravado"].ToString() == "True" ? m_precioivainvalido * (Convert.ToDouble(Globales.mp_iva) / 100.0 + 1.0) : Convert.ToDouble(m_precioivainvalido)).ToString("####0.00");
                        // Cantidad * precio - (cantidad * precio /100) * descuento = Importe
                        dgv_articulos.Rows[i].Cells["importe"].Value = function.format_double(((Convert.ToDouble(dgv_articulos.Rows[i].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[i].Cells["precio"].Value.ToString())) - ((Convert.ToDouble(dgv_articulos.Rows[i].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[i].Cells["precio"].Value.ToString()) / 100) * Convert.ToDouble(dgv_articulos.Rows[i].Cells["descuento"].Value.ToString()))).ToString());
                    }
                }
            }




            // An empty existencia or costopromedio is read as 0. An item with no stock recorded
            // therefore fails the final test for any positive quantity.
            m_existencia = Convert.ToDouble(e_articulos.Rows[0]["existencia"].ToString() != "" ? e_articulos.Rows[0]["existencia"].ToString() : "0");
            m_costo_promedio = e_articulos.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(e_articulos.Rows[0]["costopromedio"].ToString()) : 0;

            // Only tipodescuento "F" carries the stored descuento into the row; any other type
            // gives 0. The value is a percent of the line amount, as the importe formulas show: 10
            // takes 10 off 100.
            if (e_articulos.Rows[0]["tipodescuento"].ToString() == "F")
                m_descuento = e_articulos.Rows[0]["descuento"].ToString() != "" ? Convert.ToDouble(e_articulos.Rows[0]["descuento"].ToString()) : 0;
            else
                m_descuento = 0;
            m_ieps = e_articulos.Rows[0]["ieps"].ToString() != "" ? Convert.ToDouble(e_articulos.Rows[0]["ieps"].ToString()) : 0;
            // gravado is compared with the exact text "True". Any other value, empty included, is
            // treated as untaxed.
            m_gravado.Append(e_articulos.Rows[0]["gravado"].ToString() == "True" ? "Si" : "No");
            // factorieps is kept as text. Only "T" and "C" change how the tax-included price is
            // split below.
            m_factorieps.Append(e_articulos.Rows[0]["factorieps"].ToString());

            try
            {
                // When prices already include tax, the row price is the list price as it stands
                // and the net price and tax amounts are split out of it. When they exclude tax,
                // IVA is added on top and IEPS is not applied here.
                if (Globales.mp_inva_incluido == true)
                {
                    if (m_gravado.ToString() == "Si")
                    {
                        m_precio = m_preciolista;

                        // Example for "T": 121.8 with ieps 5 and IVA 16 gives 121.8/1.05 = 116,
                        // then 116/1.16 = 100 as the net price.
                        if (m_factorieps.ToString() == "T")
                        {
                            // Factor "T" divides by (100+ieps)/100 and then by (100+iva)/100,
                            // which removes the IEPS rate and the VAT rate.
                            m_precio_inva = m_precio / ((100.0 + Convert.ToDouble(m_ieps)) / 100);
                            m_precio_inva = m_precio_inva / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                        }
                        else if (m_factorieps.ToString() == "C")
                        {
                            // Factor "C" removes VAT as a percent and then subtracts the
                            // ieps value as a fixed amount. Example: 116 with IVA 16 and ieps 16
                            // gives 116/1.16 = 100, and then 100 - 16 = 84.
                            m_precio_inva = m_precio / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                            m_precio_inva = m_precio_inva - m_ieps;
                        }
                        else
                        {
                            // Any other factorieps, empty included, removes IVA only. Example: 116
                            // with IVA 16 gives 100.
                            m_precio_inva = m_precio / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                        }

                        // Both amounts are taken as percents of the net price. With net 100, IVA
                        // 16 and ieps 5, they come to 16 and 5.
                        m_inva = (m_precio_inva / 100) * Convert.ToDouble(Globales.mp_iva);
                        m_ieps_importe = (m_precio_inva / 100) * Convert.ToDouble(m_ieps);
                    }
                    else
                    {
                        // An untaxed item uses the list price as both the row price and the net
                        // price and carries no tax amounts.
                        m_precio = m_preciolista;
                        m_precio_inva = m_preciolista;
                        m_inva = 0;
                        m_ieps_importe = 0;
                    }
                }
                else
                {
                    if (m_gravado.ToString() == "Si")
                    {
                        // Example: list price 100 with mp_iva 16 gives a row price of 116. The
                        // grid shows this gross price and matches rows by it.
                        m_precio = m_preciolista * (Convert.ToDouble(Globales.mp_iva) / 100.0 + 1.0);
                    }
                    else
                    {
                        m_precio = m_preciolista;
                    }
                }


            }
            catch
            {
                // The exception is rethrown unchanged, so a non-numeric tax setting stops the
                // method before the expiry prompt and any row update.
                throw;
            }


            // An expiring item needs a date. The modal formFechaCaducidad is shown, and the date
            // is read from Globales.mp_fechacaducidad after it closes. If that text is empty, no
            // row is added later.
            m_caduca.Append(e_articulos.Rows[0]["caducidad"].ToString() == "True" ? "Si" : "No");
            if (m_caduca.ToString() == "Si")
            {
                formFechaCaducidad fecha = new formFechaCaducidad();
                fecha.m_codigo = m_codigo;
                fecha.m_descripcion = e_articulos.Rows[0]["descripcion"].ToString();
                fecha.ShowDialog();
                m_fcaducidad.Append(Globales.mp_fechacaducidad);
            }
            else
            {
                // A non-expiring item uses an empty date, and that empty text goes into the row's
                // fecha_caducidad.
                m_fcaducidad = new StringBuilder();
            }

            // Finds how much the grid already holds at the same code and price. Prices are
            // compared as text, so the cell must read exactly as m_precio formatted "###0.00"; for
            // example, 116 must appear as "116.00". The first branch also needs the same expiry
            // date and stops at the first match. The second ignores the date and keeps scanning.
            foreach (DataGridViewRow fila in dgv_articulos.Rows)
            {
                if (fila.Cells["codigo"].Value.ToString() == m_codigo && m_fcaducidad.ToString() != "" && fila.Cells["fecha_caducidad"].Value.ToString() == m_fcaducidad.ToString() && fila.Cells["precio"].Value.ToString() == m_precio.ToString("###0.00"))
                {
                    // With mp_concentrar on, m_cantidad_ant becomes that row's own quantity, which
                    // the merge below adds the new quantity to.
                    if (Globales.mp_concentrar == true)
                    {
                        is_concat = true;
                        m_cantidad_ant = Convert.ToDouble(fila.Cells["cantidad"].Value.ToString());
                        break;
                    }
                    else
                    {
                        // Without merging, quantities at this code and price are summed into
                        // m_cantidad_ant, and the stock test counts them all.
                        is_concat = false;
                        m_cantidad_ant = m_cantidad_ant + Convert.ToDouble(fila.Cells["cantidad"].Value.ToString());
                        break;
                    }
                }
                else if (fila.Cells["codigo"].Value.ToString() == m_codigo && fila.Cells["precio"].Value.ToString() == m_precio.ToString("###0.00"))
                {
                    if (Globales.mp_concentrar == true)
                    {
                        is_concat = true;
                        m_cantidad_ant = Convert.ToDouble(fila.Cells["cantidad"].Value.ToString());
                    }
                    else
                    {
                        is_concat = false;
                        m_cantidad_ant = m_cantidad_ant + Convert.ToDouble(fila.Cells["cantidad"].Value.ToString());
                    }
                }
            }

            if (t_cantidad.Text == "")
                t_cantidad.Text = "1";

            // This is the final stock check for the item itself, using m_cantidad_agregar, which is already in
            // units for box scans, plus the quantity already in the grid. Stock shortfalls in
            // combo parts come in through m_existe_cantidad.
            if ((((m_cantidad_agregar + Convert.ToDouble(m_cantidad_ant)) * (m_porpieza == 1 ? 1 / Convert.ToDouble(e_articulos.Rows[0]["piezas"].ToString()) : 1)) <= Convert.ToDouble(m_existencia)) && (m_existe_cantidad == true))
            {
                // resultado is the grid index to update. It stays -1 while no matching row is
                // found and is set to the new row's index after an Add.
                int resultado = -1;
                // The merge path: a matching row is updated in place. A new line is added only
                // when no row matches.
                if (is_concat == true)
                {
                    //Concatenar artículos
                    if (m_caduca.ToString() == "Si" && m_fcaducidad.ToString() != "")
                    {
                        for (int i = 0; i < dgv_articulos.Rows.Count; i++)
                        {
                            if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_codigo && m_fcaducidad.ToString() != "" && dgv_articulos.Rows[i].Cells["fecha_caducidad"].Value.ToString() == m_fcaducidad.ToString() && dgv_articulos.Rows[i].Cells["precio"].Value.ToString() == m_precio.ToString("###0.00"))
                            {
                                resultado = i;
                                break;
                            }
                        }
                        if (resultado >= 0)
                        {
                            // The new quantity is the entered quantity plus m_cantidad_ant, which
                            // here is the matched row's quantity. Example: 3 in the row and 2
                            // scanned give 5.
                            dgv_articulos.Rows[resultado].Cells["cantidad"].Value = function.format_double((m_cantidad_agregar + Convert.ToDouble(m_cantidad_ant)).ToString());
                            // The importe is recomputed from the updated cells with the same
                            // percent discount formula used in the wholesale repricing.
                            dgv_articulos.Rows[resultado].Cells["importe"].Value = function.format_double(((Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString())) - ((Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString()) / 100) * Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["descuento"].Value.ToString()))).ToString());

                            // factor_inventario is 1/piezas for a per-piece sale (0.1 with piezas
                            // 10) and 1 otherwise. A merge sets it according to the current scan.
                            if (m_porpieza == 1)
                            {
                                dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(e_articulos.Rows[0]["piezas"].ToString()));
                            }
                            else
                            {
                                dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = 1;
                            }

                            // In restaurant mode the open account row is updated directly through
                            // function.ejecuta, outside m_transaccion_restaurant. It is matched on
                            // code, table and price, the same key used to find the grid row.
                            if (Globales.mp_giro == "RESTAURANT")
                                function.ejecuta("UPDATE cuentasabiertas SET cantidad=" + Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString()).ToString() + ", importe=" + Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["importe"].Value.ToString()).ToString() + ", factorinventario=" + Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value.ToString()).ToString() + " WHERE codigo='" + dgv_articulos.Rows[resultado].Cells["codigo"].Value.ToString().Replace("'", "''") + "' AND mesa='" + cb_mesas.Text.Replace("'", "''") + "' AND precio=" + Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString()).ToString());

                            // totales is called after each change to the grid on every path that
                            // changes it.
                            totales();
                        }
                        else
                        {
                            // Example: 2 at 58.00 with descuento 10 give 116 - 11.6 = 104.4.
                            m_importe = (m_cantidad_agregar * Convert.ToDouble(m_precio)) - ((m_cantidad_agregar * Convert.ToDouble(m_precio)) / 100) * Convert.ToDouble(m_descuento);

                            // Rows.Add takes its values by position, so their order has to follow
                            // the grid's columns. factor_inventario is assigned explicitly right
                            // after the call.
                            dgv_articulos.Rows.Add(m_codigo, e_articulos.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad_agregar)), function.format_double(m_precio.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_gravado.ToString(), function.format_double(m_precioivainvalido.ToString()), m_fcaducidad.ToString(), function.format_double(m_costo_promedio.ToString()), m_ieps, m_factorieps.ToString(), 1d);

                            resultado = dgv_articulos.Rows.Count - 1;

                            if (m_porpieza == 1)
                            {
                                dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(e_articulos.Rows[0]["piezas"].ToString()));
                            }
                            else
                            {
                                dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = 1;
                            }

                            // The table's rows are written inside m_transaccion_restaurant. If
                            // BeginTransaction returns false, nothing is stored in the database,
                            // but the row already added to the grid stays.
                            if (Globales.mp_giro == "RESTAURANT")
                            {
                                if (m_transaccion_restaurant.BeginTransaction() == true)
                                {
                                    string m_query = "";

                                    // A table already in mesasocupadas only gets the item row. A
                                    // free table is first registered with the waiter, guests and
                                    // description from the form, then gets the item row.
                                    DataTable mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + cb_mesas.Text.Replace("'", "''") + "'", "mesaocupada");
                                    if (mesaocupada.Rows.Count > 0)
                                    {
                                        string m_fechacaducidad_campo = "";
                                        try
                                        {
                                            // fecha_caducidad becomes SQL null when
                                            // function.fechacorta returns an empty string or
                                            // throws. Otherwise the grid text is quoted, with
                                            // single quotes doubled.
                                            m_fechacaducidad_campo = function.fechacorta(dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString().Replace("'", "''") + "'";
                                        }
                                        catch (Exception e)
                                        {
                                            m_fechacaducidad_campo = "null";
                                        }

                                        // Every value, numbers included, goes in as quoted text
                                        // read back from the grid cells, so the insert stores what
                                        // the grid shows, such as the formatted precio and
                                        // importe.
                                        m_query = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["importe"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio_lista"].Value.ToString() + "', " + m_fechacaducidad_campo + ", '" + dgv_articulos.Rows[resultado].Cells["costo_promedio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["f_ieps"].Value.ToString().Trim() + "', '" + dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value.ToString() + "')";

                                        // When a command fails, the method returns at once. No
                                        // commit is made, and complementos_con_existencia and the
                                        // reset of the input boxes are skipped.
                                        if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // The waiter is stored by cb_meseros.SelectedValue, not by
                                        // its displayed text, so a waiter must be selected before
                                        // a free table's first item.
                                        m_query = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + cb_meseros.SelectedValue.ToString().Replace("'", "''") + "', '" + cb_personas.Text.Replace("'", "''") + "', '" + t_descripcionmesa.Text.Replace("'", "''") + "')";

                                        if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                        {
                                            return;
                                        }

                                        string m_fechacaducidad_campo = "";
                                        try
                                        {
                                            m_fechacaducidad_campo = function.fechacorta(dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString().Replace("'", "''") + "'";
                                        }
                                        catch (Exception e)
                                        {
                                            m_fechacaducidad_campo = "null";
                                        }

                                        m_query = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["importe"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio_lista"].Value.ToString() + "', " + m_fechacaducidad_campo + ", '" + dgv_articulos.Rows[resultado].Cells["costo_promedio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["f_ieps"].Value.ToString().Trim() + "', '" + dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value.ToString() + "')";

                                        if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                        {
                                            return;
                                        }
                                    }

                                    // The commit comes only after every insert on this path has
                                    // succeeded.
                                    m_transaccion_restaurant.CommitTransaction();
                                }
                            }
                            totales();
                        }
                    }
                    else
                    {
                        // In this else, a dated expiring item has already gone the other way, so
                        // the test passes only for non-expiring items. An expiring item without a
                        // date falls to the else below and no row is added.
                        if (m_caduca.ToString() == "No" || (m_caduca.ToString() == "Si" && m_fcaducidad.ToString() != ""))
                        {
                            // Takes the first grid row with the same code and price, whatever its
                            // date.
                            for (int i = 0; i < dgv_articulos.Rows.Count; i++)
                            {
                                if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_codigo && dgv_articulos.Rows[i].Cells["precio"].Value.ToString() == m_precio.ToString("###0.00"))
                                {
                                    resultado = i;
                                    break;
                                }
                            }
                            if (resultado >= 0)
                            {
                                // Same merge as in the dated path: the row's quantity plus the
                                // scanned quantity.
                                dgv_articulos.Rows[resultado].Cells["cantidad"].Value = function.format_double((m_cantidad_agregar + Convert.ToDouble(m_cantidad_ant)).ToString());
                                dgv_articulos.Rows[resultado].Cells["importe"].Value = function.format_double(((Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString())) - ((Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString()) / 100) * Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["descuento"].Value.ToString()))).ToString());

                                if (m_porpieza == 1)
                                {
                                    dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(e_articulos.Rows[0]["piezas"].ToString()));
                                }
                                else
                                {
                                    dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = 1;
                                }

                                if (Globales.mp_giro == "RESTAURANT")
                                    function.ejecuta("UPDATE cuentasabiertas SET cantidad=" + Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString()).ToString() + ", importe=" + Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["importe"].Value.ToString()).ToString() + ", factorinventario=" + Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value.ToString()).ToString() + " WHERE codigo='" + dgv_articulos.Rows[resultado].Cells["codigo"].Value.ToString().Replace("'", "''") + "' AND mesa='" + cb_mesas.Text.Replace("'", "''") + "' AND precio=" + Convert.ToDouble(dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString()).ToString());

                                totales();
                            }
                            else
                            {
                                // No row with this code and price exists, so a new line is added
                                // with the price, discount and factor computed above.
                                m_importe = (m_cantidad_agregar * Convert.ToDouble(m_precio)) - ((m_cantidad_agregar * Convert.ToDouble(m_precio)) / 100) * Convert.ToDouble(m_descuento);

                                dgv_articulos.Rows.Add(m_codigo, e_articulos.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad_agregar)), function.format_double(m_precio.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_gravado.ToString(), function.format_double(m_precioivainvalido.ToString()), m_fcaducidad.ToString(), function.format_double(m_costo_promedio.ToString()), m_ieps, m_factorieps.ToString(), 1d);

                                resultado = dgv_articulos.Rows.Count - 1;

                                if (m_porpieza == 1)
                                {
                                    dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(e_articulos.Rows[0]["piezas"].ToString()));
                                }
                                else
                                {
                                    dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = 1;
                                }

                                if (Globales.mp_giro == "RESTAURANT")
                                {
                                    // Same transaction steps as in the dated path: only the item
                                    // row for an occupied table, otherwise the table first and
                                    // then the item row.
                                    if (m_transaccion_restaurant.BeginTransaction() == true)
                                    {
                                        string m_query = "";

                                        DataTable mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + cb_mesas.Text.Replace("'", "''") + "'", "mesaocupada");
                                        if (mesaocupada.Rows.Count > 0)
                                        {
                                            string m_fechacaducidad_campo = "";
                                            try
                                            {
                                                m_fechacaducidad_campo = function.fechacorta(dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString().Replace("'", "''") + "'";
                                            }
                                            catch (Exception e)
                                            {
                                                m_fechacaducidad_campo = "null";
                                            }

                                            m_query = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["importe"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio_lista"].Value.ToString() + "', " + m_fechacaducidad_campo + ", '" + dgv_articulos.Rows[resultado].Cells["costo_promedio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["f_ieps"].Value.ToString().Trim() + "', '" + dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value.ToString() + "')";

                                            if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            m_query = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + cb_meseros.SelectedValue.ToString().Replace("'", "''") + "', '" + cb_personas.Text.Replace("'", "''") + "', '" + t_descripcionmesa.Text.Replace("'", "''") + "')";

                                            if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                            {
                                                return;
                                            }

                                            string m_fechacaducidad_campo = "";
                                            try
                                            {
                                                m_fechacaducidad_campo = function.fechacorta(dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString().Replace("'", "''") + "'";
                                            }
                                            catch (Exception e)
                                            {
                                                m_fechacaducidad_campo = "null";
                                            }

                                            m_query = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["importe"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio_lista"].Value.ToString() + "', " + m_fechacaducidad_campo + ", '" + dgv_articulos.Rows[resultado].Cells["costo_promedio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["f_ieps"].Value.ToString().Trim() + "', '" + dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value.ToString() + "')";

                                            if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                            {
                                                return;
                                            }
                                        }

                                        m_transaccion_restaurant.CommitTransaction();
                                    }
                                }
                                totales();
                            }
                        }
                        else
                        {
                            // Nothing is added. The picture boxes switch back to the logo and the
                            // product photo is hidden.
                            pb_logotelrorex.Visible = true;
                            pb_foto.Visible = false;
                        }
                    }
                }
                else
                {
                    // Without merging, each scan gets its own row, as long as an expiring item has
                    // a date.
                    if (m_caduca.ToString() == "No" || (m_caduca.ToString() == "Si" && m_fcaducidad.ToString() != ""))
                    {
                        // The importe uses the same percent discount formula. Example: 1 at 116
                        // with no discount gives 116.
                        m_importe = (m_cantidad_agregar * Convert.ToDouble(m_precio)) - ((m_cantidad_agregar * Convert.ToDouble(m_precio)) / 100) * Convert.ToDouble(m_descuento);

                        dgv_articulos.Rows.Add(m_codigo, e_articulos.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad_agregar)), function.format_double(m_precio.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_gravado.ToString(), function.format_double(m_precioivainvalido.ToString()), m_fcaducidad.ToString(), function.format_double(m_costo_promedio.ToString()), m_ieps, m_factorieps.ToString(), 1d);

                        resultado = dgv_articulos.Rows.Count - 1;

                        if (m_porpieza == 1)
                        {
                            dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(e_articulos.Rows[0]["piezas"].ToString()));
                        }
                        else
                        {
                            dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value = 1;
                        }

                        if (Globales.mp_giro == "RESTAURANT")
                        {
                            // The same transaction steps store this new row for the selected
                            // table.
                            if (m_transaccion_restaurant.BeginTransaction() == true)
                            {
                                string m_query = "";

                                DataTable mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + cb_mesas.Text.Replace("'", "''") + "'", "mesaocupada");
                                if (mesaocupada.Rows.Count > 0)
                                {
                                    string m_fechacaducidad_campo = "";
                                    try
                                    {
                                        m_fechacaducidad_campo = function.fechacorta(dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString().Replace("'", "''") + "'";
                                    }
                                    catch (Exception e)
                                    {
                                        m_fechacaducidad_campo = "null";
                                    }

                                    m_query = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["importe"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio_lista"].Value.ToString() + "', " + m_fechacaducidad_campo + ", '" + dgv_articulos.Rows[resultado].Cells["costo_promedio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["f_ieps"].Value.ToString().Trim() + "', '" + dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value.ToString() + "')";

                                    if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    m_query = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + cb_meseros.SelectedValue.ToString().Replace("'", "''") + "', '" + cb_personas.Text.Replace("'", "''") + "', '" + t_descripcionmesa.Text.Replace("'", "''") + "')";

                                    if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                    {
                                        return;
                                    }

                                    string m_fechacaducidad_campo = "";
                                    try
                                    {
                                        m_fechacaducidad_campo = function.fechacorta(dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[resultado].Cells["fecha_caducidad"].Value.ToString().Replace("'", "''") + "'";
                                    }
                                    catch (Exception e)
                                    {
                                        m_fechacaducidad_campo = "null";
                                    }

                                    m_query = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[resultado].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["importe"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["precio_lista"].Value.ToString() + "', " + m_fechacaducidad_campo + ", '" + dgv_articulos.Rows[resultado].Cells["costo_promedio"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[resultado].Cells["f_ieps"].Value.ToString().Trim() + "', '" + dgv_articulos.Rows[resultado].Cells["factor_inventario"].Value.ToString() + "')";

                                    if (m_transaccion_restaurant.EjecutaCommandTransaction(m_query) == false)
                                    {
                                        return;
                                    }
                                }

                                m_transaccion_restaurant.CommitTransaction();
                            }
                        }
                        // This runs even when the restaurant transaction could not begin, because
                        // the grid row was already added.
                        totales();
                    }
                    else
                    {
                        pb_logotelrorex.Visible = true;
                        pb_foto.Visible = false;
                    }
                }
                // Runs only after the stock checks passed, with m_codigo already the unit code,
                // including when no row was added because an expiry date was missing.
                complementos_con_existencia(m_codigo);
                // Clears the code box, puts focus back for the next scan and resets the quantity
                // to 1.
                t_codigo.Clear();
                t_codigo.Focus();
                t_cantidad.Text = "1";
            }
            else
            {
                // Reached when the item's own stock or any combo component's stock is too low. No
                // row is added or merged, and the inputs and picture boxes are reset.
                MessageBox.Show("La existencia es menor a la cantidad que desea vender", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                t_codigo.Clear();
                t_codigo.Focus();
                t_cantidad.Text = "1";
                pb_logotelrorex.Visible = true;
                pb_foto.Visible = false;
            }
        }
    }
}
