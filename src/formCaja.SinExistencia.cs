/*
 * Adds one scanned code to the sale grid dgv_articulos and, in restaurant mode, writes it to the
 * selected table's open bill as well; the product's own stock is not checked, only its linked
 * items. The code is looked up in articulos as a product code and then as a box code, linked items
 * from complementos are checked against their stock, and the price is chosen from list, per-piece
 * or wholesale and then adjusted for VAT according to Globales.mp_inva_incluido. Depending on
 * Globales.mp_concentrar, the quantity is merged into a matching grid row or added as a new row,
 * and totales() runs after each change. The method reads t_cantidad before resetting it and ends
 * by calling complementos_sin_existencia with the product code and clearing the code box.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        ////// Metodo para agregar un producto sin existencia
        void agrega_producto_sinexistencia(String m_codigo)
        {
            // Working values for one call. m_cantidaddataGridView collects quantities already in
            // the grid and is used by both the linked-item scan and the later line search. Once
            // m_esconcentrelinea is true, the method takes the merge branch instead of the plain
            // append.
            Double m_existencia = 0;
            Double m_cantidaddataGridView = 0;
            Double m_preciografico = 0;
            Double m_descuento = 0;
            Double m_importe = 0;
            Double m_costopromedio = 0;
            Double m_ieps = 0;
            bool m_esconcentrelinea = false;
            bool m_porpieza = false;
            // The gravado and caducidad builders end up holding "Si" or "No". m_caducidad holds
            // the expiry date chosen in the dialog and is empty when there is none.
            // m_stringbuilderfactorieps holds the raw excise factor text.
            StringBuilder m_stringbuildergravado = new StringBuilder();
            StringBuilder m_stringbuildercaducidad = new StringBuilder();
            StringBuilder m_caducidad = new StringBuilder();
            StringBuilder m_stringbuilderfactorieps = new StringBuilder();
            // m_preciografico is the price placed in the grid's precio column. m_preciosiivad
            // follows the base price (list, per piece or wholesale) before any VAT is added, and
            // it is passed to the grid alongside the shown price.
            Double m_iva = 0;
            Double m_ivacomp = 0;
            Double m_precio_base = 0;
            // m_cantidad_agregar is the quantity this call adds: either the typed amount, or the
            // typed boxes times the box size when a box code was scanned.
            Double m_cantidad_agregar = 0;
            Double m_preciosiniva = 0;
            Double m_preciosiivad = 0;

            // Looks the code up as a product code first. When no product matches, the next query tries
            // it as a box code.
            DataTable dt = inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, cantidadmayoreo, preciomayoreo FROM articulos WHERE (codigo = '" + texto_sql(m_codigo) + "')", "articulos");

            // The caller must pass a code that exists in either codigo or codigocaja. When both
            // queries return no rows, the later reads of dt.Rows[0] throw, because the table is
            // never checked for being empty.
            if (dt.Rows.Count == 0)
                dt = inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, cantidadmayoreo, preciomayoreo FROM articulos WHERE (codigocaja='" + texto_sql(m_codigo) + "')", "articulos");


            // Linked items are looked up by the code as scanned, before the box-code branch below
            // replaces it with the product code.
            DataTable dt_complementos = inicia("SELECT codigo, complemento, cantidad FROM complementos where codigo='" + texto_sql(m_codigo) + "'", "complementos");

            // Each linked item must have enough stock for the quantity being added plus whatever
            // is already on the sale. The loop stops at the first linked item that falls short.
            foreach (DataRow dr in dt_complementos.Rows)
            {
                // Each linked item is resolved in the same two ways as the scanned code: first as
                // a product code, then as a box code.
                DataTable dt_complemento = inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, cantidadmayoreo, preciomayoreo FROM articulos WHERE (codigo = '" + texto_sql(dr["complemento"].ToString()) + "')", "articulos");

                if (dt_complemento.Rows.Count == 0)
                    dt_complemento = inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, cantidadmayoreo, preciomayoreo FROM articulos WHERE (codigocaja='" + texto_sql(dr["complemento"].ToString()) + "')", "articulos");
                if (dt_complemento.Rows.Count == 0)
                    continue;

                // Grid rows are compared with the linked item's resolved product code, not the
                // linked code itself, so a linked box code still matches the rows of its product.
                foreach (DataGridViewRow dgr in dgv_articulos.Rows)
                {
                    // Takes the first matching product for the linked item. A linked code with
                    // no product in articulos was skipped above.
                    if (dgr.Cells["codigo"].Value.ToString() == dt_complemento.Rows[0]["codigo"].ToString())
                        if (Globales.mp_concentrar)
                        {
                            // In concentrar mode each match overwrites the value, so only the
                            // quantity of the last matching row is kept.
                            m_esconcentrelinea = true;
                            m_cantidaddataGridView = Convert.ToDouble(dgr.Cells["cantidad"].Value.ToString());
                        }
                        else
                        {
                            m_esconcentrelinea = false;
                            // Outside concentrar mode the quantities of all matching rows are
                            // added together.
                            m_cantidaddataGridView += Convert.ToDouble(dgr.Cells["cantidad"].Value.ToString());
                        }
                }
                // The linked quantity per unit is converted without an empty check, so an empty
                // value throws here. An empty stock value on the next line is read as 0 instead.
                Double m_cantidaddtcomplemento = Convert.ToDouble(dr["cantidad"].ToString());
                Double m_existenciadtcomplemento = Convert.ToDouble(dt_complemento.Rows[0]["existencia"].ToString() != "" ? dt_complemento.Rows[0]["existencia"].ToString() : "0");

                // Stock rule for a linked item: units per product × typed quantity + quantity
                // already in the grid ≤ stock. Example: 2 per unit, 3 typed and 1 already in the
                // grid gives 2×3+1 = 7, which passes when stock is 7.
                if (m_cantidaddtcomplemento * Convert.ToDouble(t_cantidad.Text) + m_cantidaddataGridView <= m_existenciadtcomplemento)
                {
                }
                else
                {
                    break;
                }
            }


            // Start from the typed quantity and the article's list price.
            m_cantidad_agregar = Convert.ToDouble(t_cantidad.Text);
            // An empty precio is read as 0, so an article with no price is added at 0 unless a
            // per-piece or wholesale price replaces it below.
            m_precio_base = dt.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["precio"].ToString()) : 0;
            // m_preciosiivad starts at the same value as m_precio_base and changes at each later
            // price choice. Unlike m_preciografico, it never has VAT added.
            m_preciosiivad = dt.Rows[0]["precio"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["precio"].ToString()) : 0;
            // When a box code was scanned and the box size is positive, the quantity counts
            // pieces. Example: 2 boxes of 12 gives 24. The code is then swapped for the product
            // code, so every later grid match and insert uses the product code.
            if ((m_codigo == dt.Rows[0]["codigocaja"].ToString()) && (Convert.ToDouble(dt.Rows[0]["cantidadcaja"].ToString() != "" ? dt.Rows[0]["cantidadcaja"].ToString() : "0") > 0))
            {
                // The box size is converted directly here because the condition has already
                // confirmed it is non-empty and above 0.
                m_cantidad_agregar = Convert.ToDouble(t_cantidad.Text) * Convert.ToDouble(dt.Rows[0]["cantidadcaja"].ToString());
                m_codigo = dt.Rows[0]["codigo"].ToString();
            }
            else
            {
                // This branch also runs when a box code was scanned but cantidadcaja is empty or
                // 0. The code is still replaced by the product code, but the typed quantity is
                // kept as is, so each box counts as one unit.
                m_codigo = dt.Rows[0]["codigo"].ToString();
                // Per-piece selling is offered only when both preciopieza and piezas are positive,
                // and only when a box code was not scanned.
                if ((Convert.ToDouble(dt.Rows[0]["preciopieza"].ToString() != "" ? dt.Rows[0]["preciopieza"].ToString() : "0") > 0) && (Convert.ToDouble(dt.Rows[0]["piezas"].ToString() != "" ? dt.Rows[0]["piezas"].ToString() : "0") > 0))
                {
                    // Answering No keeps the list price and leaves m_porpieza false. The line is
                    // then sold by whole unit, and wholesale pricing can still apply.
                    if (MessageBox.Show("Desea vender este producto por pieza?\nPrecio: $" + function.format_double(dt.Rows[0]["preciopieza"].ToString()), "Por pieza?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // No empty check is needed here because the condition above already
                        // required preciopieza to be above 0.
                        m_precio_base = Convert.ToDouble(dt.Rows[0]["preciopieza"].ToString());
                        m_preciosiivad = dt.Rows[0]["preciopieza"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["preciopieza"].ToString()) : 0;
                        // m_porpieza later sets the line's factor_inventario to 1/piezas and
                        // prevents wholesale pricing from applying.
                        m_porpieza = true;
                    }
                }
            }

            // Adds up every grid row for this product at any price. This total decides wholesale
            // eligibility.
            Double cantidadprevia = 0;

            // Rows with other expiry dates and per-piece rows also count. Because m_codigo has
            // already been replaced by the product code, box scans and unit scans of the same
            // product share one total.
            for (int i = 0; i < dgv_articulos.Rows.Count; i++)
            {
                if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_codigo)
                    cantidadprevia += Convert.ToDouble(dgv_articulos.Rows[i].Cells["cantidad"].Value.ToString());
            }

            // Wholesale pricing applies once the earlier quantity plus the new quantity reaches
            // cantidadmayoreo. Example: threshold 10, 7 already on the sale, 3 added gives 10 ≤
            // 10, so it applies. It does not apply to a per-piece choice made above.
            if (!m_porpieza && (Convert.ToDouble(dt.Rows[0]["preciomayoreo"].ToString() != "" ? dt.Rows[0]["preciomayoreo"].ToString() : "0") > 0) && (Convert.ToDouble(dt.Rows[0]["cantidadmayoreo"].ToString() != "" ? dt.Rows[0]["cantidadmayoreo"].ToString() : "0") > 0) && (Convert.ToDouble(dt.Rows[0]["cantidadmayoreo"].ToString() != "" ? dt.Rows[0]["cantidadmayoreo"].ToString() : "0") <= (cantidadprevia + m_cantidad_agregar)))
            {
                // From here on the wholesale price is the base price, so both the shown price
                // worked out below and the value in m_preciosiivad use it.
                m_precio_base = dt.Rows[0]["preciomayoreo"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["preciomayoreo"].ToString()) : 0;
                m_preciosiivad = dt.Rows[0]["preciomayoreo"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["preciomayoreo"].ToString()) : 0;

                // Reprices the rows already on the sale at the wholesale price, so that every line
                // of the product carries the same price.
                for (int i = 0; i < dgv_articulos.Rows.Count; i++)
                {
                    if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_codigo)
                    {
                        // Each existing row's shown price is rebuilt from the wholesale price with
                        // the same VAT rule used for the new line further down. Example: wholesale
                        // 50, 16% VAT, prices that exclude VAT and a taxed item give 50 × 1.16 =
                        // 58.00; with VAT included the price stays 50.00. Because these rows now
                        // carry the new price, the line search below can match them.
                        dgv_articulos.Rows[i].Cells["precio"].Value = Convert.ToDouble((!Globales.mp_inva_incluido && dt.Rows[0]["gravado"].ToString() == "True") ? m_precio_base * ((Convert.ToDouble(Globales.mp_iva) / 100.0) + 1.0) : m_precio_base).ToString("####0.00");
                        // Amount = quantity × price − (quantity × price / 100 × discount %).
                        // Example: 4 × 25 = 100, and a 10% discount leaves 90.
                        dgv_articulos.Rows[i].Cells["importe"].Value = function.format_double(((Convert.ToDouble(dgv_articulos.Rows[i].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[i].Cells["precio"].Value.ToString())) - ((Convert.ToDouble(dgv_articulos.Rows[i].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[i].Cells["precio"].Value.ToString())) / 100 * Convert.ToDouble(dgv_articulos.Rows[i].Cells["descuento"].Value.ToString()))).ToString());
                    }
                }
            }

            m_existencia = dt.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["existencia"].ToString()) : 0;
            // An empty average cost is read as 0. The value is only passed on to a new grid row.
            m_costopromedio = dt.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["costopromedio"].ToString()) : 0;

            // Only a discount of type "F" is applied automatically. Any other type adds the item
            // with a discount of 0.
            if (dt.Rows[0]["tipodescuento"].ToString() == "F")
                m_descuento = dt.Rows[0]["descuento"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["descuento"].ToString()) : 0;
            else
                m_descuento = 0;
            // An empty ieps is read as 0, and then the "T" and "C" formulas below both reduce to
            // removing VAT alone.
            m_ieps = dt.Rows[0]["ieps"].ToString() != "" ? Convert.ToDouble(dt.Rows[0]["ieps"].ToString()) : 0;    

            // The stored flag must read exactly "True" to count as taxed. Any other value,
            // including empty, is treated as untaxed.
            m_stringbuildergravado.Append(dt.Rows[0]["gravado"].ToString() == "True" ? "Si" : "No");

            // The factor is kept exactly as read, without trimming, and is compared below with
            // exactly "T" or "C". Any other text, including empty, takes the VAT-only branch.
            m_stringbuilderfactorieps.Append(dt.Rows[0]["factorieps"].ToString());

            // When prices already include VAT, the shown price stays as listed and the net price
            // is worked back out of it. When they do not, VAT is added to the shown price in the
            // else branch below.
            if (Globales.mp_inva_incluido)
            {
                // m_preciosiniva, m_iva and m_ivacomp are worked out only in this branch. When
                // prices exclude VAT they keep their starting value of 0.
                if (m_stringbuildergravado.ToString() == "Si")
                {
                    // With VAT included, the price shown in the grid is the base price unchanged,
                    // and only the net figures are derived from it.
                    m_preciografico = m_precio_base;

                    if (m_stringbuilderfactorieps.ToString() == "T")
                    {
                        // Factor "T" divides by (100+ieps)/100 and then by (100+iva)/100.
                        // Example: 125.28 with ieps 8 and 16% VAT gives 116, then 100.
                        m_preciosiniva = m_preciografico / (((100.0 + Convert.ToDouble(m_ieps)) / 100));
                        m_preciosiniva /= ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                    }
                    else if (m_stringbuilderfactorieps.ToString() == "C")
                    {
                        // Factor "C" divides once by (100+iva)/100 and then subtracts ieps as a
                        // flat amount. Example: 116 at 16% with ieps 8 gives 100, then 100 − 8 = 92.
                        m_preciosiniva = m_preciografico / (((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100));
                        m_preciosiniva -= m_ieps;
                    }
                    else
                    {
                        // With no excise factor, only VAT is removed. Example: 116 at 16% gives
                        // 116/1.16 = 100.
                        m_preciosiniva = m_preciografico / (((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100));
                    }

                    // Both VAT and excise here are percentages of the net price. Example: a net
                    // price of 100 at 16% VAT gives 16.
                    m_iva = m_preciosiniva / 100 * Convert.ToDouble(Globales.mp_iva);
                    // Example with factor "C": a net price of 92 with ieps 8 gives 92 / 100 × 8 =
                    // 7.36 as the excise amount.
                    m_ivacomp = m_preciosiniva / 100 * m_ieps;
                }
                else
                {
                    // For untaxed items with VAT included, the shown price and the net price both
                    // equal the base price, and no VAT or excise amount is recorded.
                    m_preciografico = m_precio_base;
                    m_preciosiniva = m_precio_base;
                    m_iva = 0;
                    m_ivacomp = 0;
                }
            }
            else
            {
                // When prices exclude VAT, no net or tax amounts are worked out here; only the
                // shown price changes.
                if (m_stringbuildergravado.ToString() == "Si")
                {
                    // Adds VAT to the list price. Example: 100 at 16% gives 100 × 1.16 = 116.
                    m_preciografico = m_precio_base * ((Convert.ToDouble(Globales.mp_iva) / 100.0) + 1.0);
                }
                else
                {
                    // Untaxed items keep the base price as the shown price.
                    m_preciografico = m_precio_base;
                }
            }
            // As with gravado, only the exact text "True" marks the item as tracking expiry.
            m_stringbuildercaducidad.Append(dt.Rows[0]["caducidad"].ToString() == "True" ? "Si" : "No");
            // Items that track expiry open a modal dialog. The date chosen there is read from
            // Globales.mp_fechacaducidad after the dialog closes.
            if (m_stringbuildercaducidad.ToString() == "Si")
            {
                // The dialog receives the product code, already swapped from any box code,
                // together with the description. ShowDialog blocks until the dialog closes.
                formFechaCaducidad fcad = new formFechaCaducidad();
                fcad.m_codigo = m_codigo;
                fcad.m_descripcion = dt.Rows[0]["descripcion"].ToString();
                fcad.ShowDialog();
                // Whatever date text the dialog left in Globales.mp_fechacaducidad is appended.
                // When that text is empty, the item counts as having no date chosen and is not
                // added further down.
                m_caducidad.Append(Globales.mp_fechacaducidad);
            }
            else
                m_caducidad = new StringBuilder();

            // A grid row counts as the same line only when code and price match, plus the expiry
            // date when one was given. The price is compared as text in the "###0.00" format, so
            // any change in how the grid formats prices stops lines from merging.
            foreach (DataGridViewRow dgr in dgv_articulos.Rows)
            {
                // A match on the expiry date wins and ends the search. In concentrar mode the
                // matched row's quantity is taken on its own. Otherwise the quantities are summed.
                if (dgr.Cells["codigo"].Value.ToString() == m_codigo && m_caducidad.ToString() != "" && dgr.Cells["fecha_caducidad"].Value.ToString() == m_caducidad.ToString() && dgr.Cells["precio"].Value.ToString() == m_preciografico.ToString("###0.00"))
                    if (Globales.mp_concentrar)
                    {
                        m_esconcentrelinea = true;
                        m_cantidaddataGridView = Convert.ToDouble(dgr.Cells["cantidad"].Value.ToString());
                        break;
                    }
                    else
                    {
                        m_esconcentrelinea = false;
                        m_cantidaddataGridView += Convert.ToDouble(dgr.Cells["cantidad"].Value.ToString());
                        break;
                    }
                else if (dgr.Cells["codigo"].Value.ToString() == m_codigo && dgr.Cells["precio"].Value.ToString() == m_preciografico.ToString("###0.00"))
                    if (Globales.mp_concentrar)
                    {
                        m_esconcentrelinea = true;
                        m_cantidaddataGridView = Convert.ToDouble(dgr.Cells["cantidad"].Value.ToString());
                    }
                    else
                    {
                        // Outside concentrar mode every assignment to the flag sets it to false,
                        // so that mode always takes the append branch at the end.
                        m_esconcentrelinea = false;
                        m_cantidaddataGridView += Convert.ToDouble(dgr.Cells["cantidad"].Value.ToString());
                    }
            }

            // Puts the quantity box back to 1 when it is empty. The quantity used for pricing was
            // already read from it above.
            if (t_cantidad.Text == "")
            {
                 t_cantidad.Text = "1";
           }


            // The merge branch is taken only in concentrar mode, after a code-and-price match in
            // the grid or after a linked item's code was found in the grid during the earlier
            // scan.
            if (m_esconcentrelinea)
            {
                int renglon = -1;
                // Dated items are merged only into a row that carries the same date. Undated items
                // go to the else branch, which matches on code and price alone.
                if (m_caducidad.ToString() != "")
                {
                    // Finds the first row with the same code, expiry and price. Only that row is
                    // updated with the merged quantity.
                    for (int i = 0; i < dgv_articulos.Rows.Count; i++)
                    {
                        if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_codigo && m_caducidad.ToString() != "" && dgv_articulos.Rows[i].Cells["fecha_caducidad"].Value.ToString() == m_caducidad.ToString() && dgv_articulos.Rows[i].Cells["precio"].Value.ToString() == m_preciografico.ToString("###0.00"))
                        {
                            // The index is kept so that the updates below change only this one
                            // row.
                            renglon = i;
                            break;
                        }
                    }

                    // renglon stays -1 when no row has this date at this price, and in that case a
                    // new row is appended.
                    if (renglon >= 0)
                    {
                        // New quantity = quantity being added + quantity counted from the grid.
                        dgv_articulos.Rows[renglon].Cells["cantidad"].Value = function.format_double((m_cantidad_agregar + Convert.ToDouble(m_cantidaddataGridView)).ToString());
                        // The amount is recomputed from the merged quantity with the row's own
                        // price and discount cells, not with this call's m_descuento. Example: 5
                        // at 20.00 with 10 in the row's discount cell gives 100 − 10 = 90.
                        dgv_articulos.Rows[renglon].Cells["importe"].Value = function.format_double(((Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString())) - ((Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString())) / 100 * Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["descuento"].Value.ToString()))).ToString());
                        if (m_porpieza)
                        {
                            // A piece takes 1/piezas of a stock unit. Example: 12 pieces per unit
                            // gives 0.0833 per piece sold. Whole units take 1.
                            dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1 / (Convert.ToDouble(dt.Rows[0]["piezas"].ToString()));
                        }
                        else
                        {
                            // A whole-unit sale sets the factor back to 1, even when the row held
                            // a per-piece factor before.
                            dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1;
                        }


                        // Restaurant mode is selected by the exact text "RESTAURANT" in
                        // Globales.mp_giro. This update runs outside m_transaccion_restaurant,
                        // through function.inicia with the tag "ActualizaMesa".
                        if (Globales.mp_giro == "RESTAURANT")
                        {
                            // The open-bill line is found by code, table and price, so its price
                            // must match the grid row's price.
                            function.inicia("UPDATE cuentasabiertas SET cantidad=" + Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()).ToString() + ", importe=" + Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["importe"].Value.ToString()).ToString() + ", factorinventario=" + Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value.ToString()).ToString() + " WHERE codigo='" + texto_sql(dgv_articulos.Rows[renglon].Cells["codigo"].Value.ToString()) + "' AND mesa='" + texto_sql(cb_mesas.Text) + "' AND precio=" + Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString()).ToString(), "ActualizaMesa");
                        }

                        // totales() is called only after the grid row and, in restaurant mode, the
                        // open-bill row have been updated.
                        totales();
                    }
                    else
                    {
                        // The amount for a new line uses this call's quantity, shown price and
                        // automatic discount. Example: 3 at 116 with a 5% discount gives 348 −
                        // 17.40 = 330.60.
                        m_importe = (m_cantidad_agregar * Convert.ToDouble(m_preciografico)) - ((m_cantidad_agregar * Convert.ToDouble(m_preciografico)) / 100 * Convert.ToDouble(m_descuento));
                        // The column order in this call has to match the column order of
                        // dgv_articulos.
                        dgv_articulos.Rows.Add(m_codigo, dt.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad_agregar)), function.format_double(m_preciografico.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_stringbuildergravado.ToString(), function.format_double(m_preciosiivad.ToString()), m_caducidad.ToString(), function.format_double(m_costopromedio.ToString()), m_ieps, m_stringbuilderfactorieps.ToString(), 1.000000000000000);

                        // The row just added is always the last one, and its inventory factor is
                        // set after the insert.
                        renglon = dgv_articulos.Rows.Count - 1;

                        if (m_porpieza)
                        {
                            // Dividing by piezas relies on it being above 0, which the per-piece
                            // prompt required before m_porpieza could become true.
                            dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1 / (Convert.ToDouble(dt.Rows[0]["piezas"].ToString()));
                        }
                        else
                        {
                            dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1;
                        }


                        if (Globales.mp_giro == "RESTAURANT")
                        {
                            // On a table's first item, the table is marked occupied before the
                            // bill line is written, both in one transaction. When a command fails,
                            // the method returns without committing. The row already added to the
                            // grid stays there, and totals are not refreshed.
                            if (m_transaccion_restaurant.BeginTransaction())
                            {
                                // The occupancy lookup and the inserts below all run through the
                                // same m_transaccion_restaurant, between its begin and commit.
                                String m_consulta = "";
                                DataTable dt_mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "mesaocupada");

                                // A table already listed in mesasocupadas only gets the new bill
                                // line. Otherwise the table is registered first.
                                if (dt_mesaocupada.Rows.Count > 0)
                                {
                                    // fcad ends up as either the SQL word null or a quoted date,
                                    // which is why it is placed in the statement without extra
                                    // quotes.
                                    String fcad = "";
                                    try
                                    {
                                        // Stores the expiry date as SQL null when it is empty or
                                        // when fechacorta throws.
                                        fcad = (function.fechacorta(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) == "") ? "null" : "'" + texto_sql(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) + "'";
                                    }
                                    catch (Exception ex)
                                    {
                                        fcad = "null";
                                    }

                                    // Every value is read back from the grid row just added, so
                                    // the bill line stores the grid's formatted text. The excise
                                    // factor column is trimmed.
                                    m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["codigo"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descripcion"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descuento"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["importe"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["iva"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio_lista"].Value.ToString()) + "', " + fcad + ", '" + texto_sql(dgv_articulos.Rows[renglon].Cells["costo_promedio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["ieps"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["f_ieps"].Value.ToString().Trim()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value.ToString()) + "')";
                                    // A failed insert returns at once. CommitTransaction is never
                                    // reached, and complementos_sin_existencia and the reset of
                                    // t_codigo and t_cantidad at the end are skipped as well.
                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    // The table is registered with the selected waiter's value,
                                    // the number of people and the description text.
                                    m_consulta = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(cb_meseros.SelectedValue.ToString()) + "', '" + texto_sql(cb_personas.Text) + "', '" + texto_sql(t_descripcionmesa.Text) + "')";
                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                    {
                                        return;
                                    }

                                    String fcad = "";
                                    try
                                    {
                                        fcad = (function.fechacorta(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) == "") ? "null" : "'" + texto_sql(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) + "'";
                                    }
                                    catch (Exception ex)
                                    {
                                        fcad = "null";
                                    }

                                    // This is the same bill-line insert used for an already
                                    // occupied table, now run after the table row has been
                                    // written.
                                    m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["codigo"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descripcion"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descuento"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["importe"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["iva"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio_lista"].Value.ToString()) + "', " + fcad + ", '" + texto_sql(dgv_articulos.Rows[renglon].Cells["costo_promedio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["ieps"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["f_ieps"].Value.ToString().Trim()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value.ToString()) + "')";
                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                    {
                                        return;
                                    }
                                }
                                // The commit is reached only when every command above returned
                                // true. When BeginTransaction returns false, nothing is written
                                // for the table, yet totales() still runs below.
                                m_transaccion_restaurant.CommitTransaction();
                            }
                        }
                        totales();
                    }
                }
                else
                {
                    // When an item needs an expiry date and none was chosen, nothing is added and
                    // the logo is shown again.
                    if (m_stringbuildercaducidad.ToString() == "No" || (m_stringbuildercaducidad.ToString() == "Si" && m_caducidad.ToString() != ""))
                    {
                        // This branch is reached only when m_caducidad is empty, so the test above
                        // lets through only items that do not track expiry. The search takes the
                        // first row with the same code and price.
                        for (int i = 0; i < dgv_articulos.Rows.Count; i++)
                        {
                            // Here the grid price is reformatted before comparing, so a row
                            // matches on price even when its text format differs.
                            if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_codigo && Convert.ToDouble(dgv_articulos.Rows[i].Cells["precio"].Value.ToString()).ToString("####0.00") == m_preciografico.ToString("###0.00"))
                            {
                                renglon = i;
                                break;
                            }
                        }


                        // Without a match the quantity goes on a new row even though
                        // m_esconcentrelinea was set. This happens, for example, when the flag
                        // came only from the linked-item scan.
                        if (renglon >= 0)
                        {
                            // The quantity rule is the same as in the dated branch: this call's
                            // quantity plus m_cantidaddataGridView.
                            dgv_articulos.Rows[renglon].Cells["cantidad"].Value = function.format_double((m_cantidad_agregar + Convert.ToDouble(m_cantidaddataGridView)).ToString());
                            dgv_articulos.Rows[renglon].Cells["importe"].Value = function.format_double(((Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString())) - ((Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString())) / 100 * Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["descuento"].Value.ToString()))).ToString());

                            if (m_porpieza)
                            {
                                dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1 / (Convert.ToDouble(dt.Rows[0]["piezas"].ToString()));
                            }
                            else
                            {
                                dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1;
                            }

                            // Unlike the dated branch, this update goes through function.ejecuta.
                            // Both send the same statement, keyed on code, table and price.
                            if (Globales.mp_giro == "RESTAURANT")
                            {
                                function.ejecuta("UPDATE cuentasabiertas SET cantidad=" + Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()).ToString() + ", importe=" + Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["importe"].Value.ToString()).ToString() + ", factorinventario=" + Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value.ToString()).ToString() + " WHERE codigo='" + texto_sql(dgv_articulos.Rows[renglon].Cells["codigo"].Value.ToString()) + "' AND mesa='" + texto_sql(cb_mesas.Text) + "' AND precio=" + Convert.ToDouble(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString()).ToString());
                            }

                            totales();
                        }
                        else
                        {
                            // The amount formula is the same one used for a new line in the dated
                            // branch, with this call's discount.
                            m_importe = (m_cantidad_agregar * Convert.ToDouble(m_preciografico)) - ((m_cantidad_agregar * Convert.ToDouble(m_preciografico)) / 100 * Convert.ToDouble(m_descuento));
                            dgv_articulos.Rows.Add(m_codigo, dt.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad_agregar)), function.format_double(m_preciografico.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_stringbuildergravado.ToString(), function.format_double(m_preciosiivad.ToString()), m_caducidad.ToString(), function.format_double(m_costopromedio.ToString()), m_ieps, m_stringbuilderfactorieps.ToString(), 1.000000000000000);

                            // The appended row is the last row, and the factor assignment and the
                            // bill insert below both depend on that.
                            renglon = dgv_articulos.Rows.Count - 1;

                            if (m_porpieza)
                            {
                                dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1 / (Convert.ToDouble(dt.Rows[0]["piezas"].ToString()));
                            }
                            else
                            {
                                dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1;
                            }


                            // This is the same transaction sequence as in the dated branch: insert
                            // the bill line for an occupied table, or register the table first and
                            // then insert the line. Any failed command returns without a commit.
                            if (Globales.mp_giro == "RESTAURANT")
                            {
                                if (m_transaccion_restaurant.BeginTransaction())
                                {
                                    String m_consulta = "";
                                    // The occupancy check runs inside the transaction, before any
                                    // insert.
                                    DataTable dt_mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "mesaocupada");

                                    if (dt_mesaocupada.Rows.Count > 0)
                                    {
                                        String fcad = "";
                                        try
                                        {
                                            fcad = (function.fechacorta(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) == "") ? "null" : "'" + texto_sql(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) + "'";
                                        }
                                        catch (Exception ex)
                                        {
                                            fcad = "null";
                                        }

                                        m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["codigo"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descripcion"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descuento"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["importe"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["iva"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio_lista"].Value.ToString()) + "', " + fcad + ", '" + texto_sql(dgv_articulos.Rows[renglon].Cells["costo_promedio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["ieps"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["f_ieps"].Value.ToString().Trim()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value.ToString()) + "')";
                                        if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // A new table is registered with the waiter, number of
                                        // people and description taken from the form.
                                        // SelectedValue is converted directly, so a waiter must be
                                        // selected.
                                        m_consulta = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(cb_meseros.SelectedValue.ToString()) + "', '" + texto_sql(cb_personas.Text) + "', '" + texto_sql(t_descripcionmesa.Text) + "')";
                                        if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                        {
                                            return;
                                        }

                                        String fcad = "";
                                        try
                                        {
                                            fcad = (function.fechacorta(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) == "") ? "null" : "'" + texto_sql(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) + "'";
                                        }
                                        catch (Exception ex)
                                        {
                                            fcad = "null";
                                        }
                                        m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["codigo"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descripcion"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descuento"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["importe"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["iva"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio_lista"].Value.ToString()) + "', " + fcad + ", '" + texto_sql(dgv_articulos.Rows[renglon].Cells["costo_promedio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["ieps"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["f_ieps"].Value.ToString().Trim()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value.ToString()) + "')";
                                        if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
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
                        // Shows the logo in place of the product photo when the sale line was not
                        // added.
                        pb_logotelrorex.Visible = true;
                        pb_foto.Visible = false;
                    }
                }
            }
            else
            {
                // Outside concentrar mode, and in concentrar mode when nothing matched, every
                // accepted scan appends a new row and never changes an existing one. An item that
                // tracks expiry reaches this point only with a date from the dialog; otherwise the
                // logo branch runs.
                if (m_stringbuildercaducidad.ToString() == "No" || (m_stringbuildercaducidad.ToString() == "Si" && m_caducidad.ToString() != ""))
                {
                    m_importe = (m_cantidad_agregar * Convert.ToDouble(m_preciografico)) - ((m_cantidad_agregar * Convert.ToDouble(m_preciografico)) / 100 * Convert.ToDouble(m_descuento));
                    dgv_articulos.Rows.Add(m_codigo, dt.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad_agregar)), function.format_double(m_preciografico.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_stringbuildergravado.ToString(), function.format_double(m_preciosiivad.ToString()), m_caducidad.ToString(), function.format_double(m_costopromedio.ToString()), m_ieps, m_stringbuilderfactorieps, (1.000000000000000));

                    // renglon is declared here because this branch does not share the merge
                    // branch's variable.
                    int renglon = dgv_articulos.Rows.Count - 1;

                    if (m_porpieza)
                    {
                        dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1 / (Convert.ToDouble(dt.Rows[0]["piezas"].ToString()));
                    }
                    else
                    {
                        dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value = 1;
                    }



                    // This is the same restaurant sequence as in the merge branch. A new table
                    // again reads cb_meseros.SelectedValue directly, so a waiter must be selected.
                    if (Globales.mp_giro == "RESTAURANT")
                    {
                        if (m_transaccion_restaurant.BeginTransaction())
                        {
                            String m_consulta = "";
                            // As in the other branches, the occupancy check and both inserts run
                            // between BeginTransaction and CommitTransaction.
                            DataTable dt_mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql(cb_mesas.Text) + "'", "mesaocupada");

                            if (dt_mesaocupada.Rows.Count > 0)
                            {
                                String fcad = "";
                                try
                                {
                                    fcad = (function.fechacorta(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) == "") ? "null" : "'" + texto_sql(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) + "'";
                                }
                                catch (Exception ex)
                                {
                                    fcad = "null";
                                }

                                m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["codigo"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descripcion"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descuento"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["importe"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["iva"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio_lista"].Value.ToString()) + "', " + fcad + ", '" + texto_sql(dgv_articulos.Rows[renglon].Cells["costo_promedio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["ieps"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["f_ieps"].Value.ToString().Trim()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value.ToString()) + "')";
                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                m_consulta = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(cb_meseros.SelectedValue.ToString()) + "', '" + texto_sql(cb_personas.Text) + "', '" + texto_sql(t_descripcionmesa.Text) + "')";
                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                {
                                    return;
                                }
                                String fcad = "";
                                try
                                {
                                    fcad = (function.fechacorta(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) == "") ? "null" : "'" + texto_sql(dgv_articulos.Rows[renglon].Cells["fecha_caducidad"].Value.ToString()) + "'";
                                }
                                catch (Exception ex)
                                {
                                    fcad = "null";
                                }
                                m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql(cb_mesas.Text) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["codigo"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descripcion"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["cantidad"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["descuento"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["importe"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["iva"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["precio_lista"].Value.ToString()) + "', " + fcad + ", '" + texto_sql(dgv_articulos.Rows[renglon].Cells["costo_promedio"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["ieps"].Value.ToString()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["f_ieps"].Value.ToString().Trim()) + "', '" + texto_sql(dgv_articulos.Rows[renglon].Cells["factor_inventario"].Value.ToString()) + "')";
                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                {
                                    return;
                                }
                            }
                            m_transaccion_restaurant.CommitTransaction();
                        }
                    }
                    // totales() runs whether or not the restaurant write happened, unless an
                    // earlier failed command returned first.
                    totales();
                }
                else
                {
                    // Nothing is added to the grid here, and the method still goes on to
                    // complementos_sin_existencia and the input reset.
                    pb_logotelrorex.Visible = true;
                    pb_foto.Visible = false;
                }
            }
            // Always runs with the product code, even when a box code was scanned.
            complementos_sin_existencia(m_codigo);
            // Clearing and focusing the code box prepares it for the next scan. This runs on every
            // path except the early returns after a failed restaurant command.
            t_codigo.Clear();
            t_codigo.Focus();
            // Resets the quantity to 1 so the next scan adds a single unit.
            t_cantidad.Text = "1";
        }
    }

}
