/*
 * Adds the companion articles listed in the complementos table for one article code to the sale
 * grid dgv_articulos, one companion at a time. For each companion it finds the article in
 * articulos by unit or box code, warns when stock is negative, scales the quantity by t_cantidad
 * and box size, and may switch to a per-piece price. It then adjusts the price for IVA and IEPS
 * and asks for an expiry date when the article needs one. Next it either merges the quantity into
 * a matching grid row or appends a new row. In restaurant mode it writes that line to
 * cuentasabiertas, and to mesasocupadas when needed, before calling totales(). Codes, descriptions
 * and table names placed inside quoted SQL literals pass through texto_sql_complemento, which
 * doubles single quotes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Management;
using System.Security.Cryptography.X509Certificates;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        /// <summary>
        /// m_codigo is the article whose companions are added. The method also reads t_cantidad,
        /// the grid, the table, waiter and guest controls and several Globales settings. It may
        /// open one or two modal dialogs per companion: the piece question and the expiry date. It
        /// returns early only when a restaurant SQL command fails. In that case CommitTransaction
        /// is not reached, totales() is skipped for that companion and no later companion is
        /// processed.
        /// </summary>
        public void complementos_sin_existencia(string m_codigo)
        {
            // m_complementos1 holds the companion list for m_codigo. m_existencia is refilled with
            // each companion's article, and only its Rows[0] is ever read.
            DataTable m_complementos1 = null;
            DataTable m_existencia = null;
            string m_consulta_complementos = "";
            string m_cod_complemento = "";
            double m_existencia1 = 0;
            double m_precio_promedio = 0;
            // Per-piece price written into each new grid row. It is reset to 0 for every companion
            // and set only when a piece sale is confirmed.
            double m_precio_promedio2 = 0;
            double m_monto_descuento = 0;
            double m_subtotal = 0;
            double m_cantidad2 = 0;
            double m_precio = 0;
            double m_precio_sin_iva = 0;
            double m_precio_sin_iva_ri = 0;
            // m_concentrar_complemento and m_cantidaddescontar are declared before the loop and
            // are not reset inside it, so the values one companion leaves are still present when
            // the next companion's grid scan starts. The scan assigns the flag only on a matching
            // row, and with Globales.mp_concentrar off it adds to m_cantidaddescontar instead of
            // replacing it.
            bool m_concentrar_complemento = false;
            // Reset for each companion. It decides whether the row's factor_inventario becomes
            // 1/piezas or 1.
            bool m_confirma_vender_por_pieza = false;
            // m_fecha_caducidad1 is "" for articles without expiry. Otherwise it holds whatever
            // Globales.mp_fechacaducidad contains after the date dialog, which can be null; null
            // blocks adding the companion.
            string m_gravado1 = "", m_caducidad1 = "", m_fecha_caducidad1 = "";
            string m_aplicar_ieps1 = "No";
            double m_ieps = 0, m_monto_iva = 0, m_montoieps = 0, m_cantidaddescontar = 0;
            // Never changed in this method. It is passed as the last value of every row the method
            // appends.
            double m_factor_convertir_complemento = 1;
            // texto_sql_complemento doubles any single quote so the code stays inside the quoted
            // literal, for example a'b becomes a''b.
            m_consulta_complementos = "SELECT * FROM complementos WHERE codigo='" + texto_sql_complemento(m_codigo) + "'";
            // Each result row is one companion: its column complemento names the companion code
            // and cantidad is its quantity per unit of m_codigo.
            m_complementos1 = inicia(m_consulta_complementos, "complementos");
            // With no companion rows the method changes nothing.
            if (m_complementos1.Rows.Count > 0)
            {
                // Companions are handled one after another, and each one can add or update its own
                // grid row and show its own dialogs.
                foreach (DataRow row in m_complementos1.Rows)
                {
                    m_cod_complemento = row["complemento"].ToString();
                    // The companion is matched by either its unit code or its box code
                    // ("codigocaja"), so a companion stored as a box code still resolves to its
                    // article. A companion code with no article in articulos is skipped.
                    m_consulta_complementos = "SELECT * FROM articulos WHERE (codigo='" + texto_sql_complemento(m_cod_complemento) + "' OR codigocaja='" + texto_sql_complemento(m_cod_complemento) + "')";
                    // Only Rows[0] is used, so if several articles share the code or box code, the
                    // first row returned wins.
                    m_existencia = inicia(m_consulta_complementos, "complementos");
                    if (m_existencia.Rows.Count == 0)
                        continue;
                    // Negative stock only shows a warning and the companion is still added. An
                    // empty existencia reads as 0 and gives no warning.
                    if (Convert.ToDouble(m_existencia.Rows[0]["existencia"].ToString() != "" ? m_existencia.Rows[0]["existencia"].ToString() : "0") < 0)
                        MessageBox.Show("El producto " + m_existencia.Rows[0]["descripcion"].ToString() + " su existencia es de " + m_existencia.Rows[0]["existencia"].ToString(), Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_cantidad2 = Convert.ToDouble(row["cantidad"].ToString()) * Convert.ToDouble(t_cantidad.Text == "" ? "1" : t_cantidad.Text);
                    // These three values are reset for each companion so a piece price chosen for
                    // one companion does not carry into the next.
                    m_precio = 0;
                    m_precio_promedio2 = 0;
                    m_confirma_vender_por_pieza = false;
                    // When the companion was found by its box code and cantidadcaja is above 0,
                    // the quantity becomes per-unit quantity × typed quantity × units per box.
                    // For example, 2 × 3 × 12 gives 72.
                    if (m_cod_complemento == m_existencia.Rows[0]["codigocaja"].ToString() && Convert.ToDouble(m_existencia.Rows[0]["cantidadcaja"].ToString() != "" ? m_existencia.Rows[0]["cantidadcaja"].ToString() : "0") > 0)
                    {
                        m_cantidad2 = Convert.ToDouble(row["cantidad"].ToString()) * Convert.ToDouble(t_cantidad.Text == "" ? "1" : t_cantidad.Text) * Convert.ToDouble(m_existencia.Rows[0]["cantidadcaja"].ToString());
                        // Switches to the unit code so the expiry dialog, the grid scan, the new
                        // row and the restaurant SQL all use the article's codigo rather than its
                        // box code.
                        m_cod_complemento = m_existencia.Rows[0]["codigo"].ToString();
                    }
                    else
                    {
                        // Reached when the companion matched by unit code, or by box code with
                        // cantidadcaja empty or 0. The quantity stays unscaled and the piece
                        // question may be asked.
                        m_cod_complemento = m_existencia.Rows[0]["codigo"].ToString();
                        // The question is asked only when both preciopieza and piezas are above 0.
                        // Empty values count as 0 and skip it.
                        if (Convert.ToDouble(m_existencia.Rows[0]["preciopieza"].ToString() != "" ? m_existencia.Rows[0]["preciopieza"].ToString() : "0") > 0 && Convert.ToDouble(m_existencia.Rows[0]["piezas"].ToString() != "" ? m_existencia.Rows[0]["piezas"].ToString() : "0") > 0)
                        {
                            // Answering No leaves m_precio and m_precio_promedio2 at the 0 set for
                            // this companion above.
                            if (MessageBox.Show("Desea vender este producto por pieza?\nPrecio: $" + function.format_double(m_existencia.Rows[0]["preciopieza"].ToString()), "Por pieza?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // preciopieza cannot be empty here, because an empty value reads
                                // as 0 and fails the test above.
                                m_precio = Convert.ToDouble(m_existencia.Rows[0]["preciopieza"].ToString());
                                m_precio_promedio2 = m_existencia.Rows[0]["preciopieza"].ToString() != "" ? Convert.ToDouble(m_existencia.Rows[0]["preciopieza"].ToString()) : 0;
                                m_confirma_vender_por_pieza = true;
                            }
                        }
                    }
                    m_existencia1 = m_existencia.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(m_existencia.Rows[0]["existencia"].ToString()) : 0;
                    // Average cost copied into the new row next to the expiry date.
                    m_precio_promedio = m_existencia.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(m_existencia.Rows[0]["costopromedio"].ToString()) : 0;
                    // Only tipodescuento "F" applies the stored discount, which the subtotal then
                    // uses as a percentage. For example, 6 × 10 = 60 with descuento 5 gives 60 − 3
                    // = 57. Any other type gives 0.
                    if (m_existencia.Rows[0]["tipodescuento"].ToString() == "F")
                        m_monto_descuento = m_existencia.Rows[0]["descuento"].ToString() != "" ? Convert.ToDouble(m_existencia.Rows[0]["descuento"].ToString()) : 0;
                    else
                        m_monto_descuento = 0;
                    m_ieps = m_existencia.Rows[0]["ieps"].ToString() != "" ? Convert.ToDouble(m_existencia.Rows[0]["ieps"].ToString()) : 0;
                    // A boolean gravado column prints as "True", which becomes the grid's "Si" and
                    // decides whether IVA applies.
                    m_gravado1 = m_existencia.Rows[0]["gravado"].ToString() == "True" ? "Si" : "No";
                    m_aplicar_ieps1 = m_existencia.Rows[0]["factorieps"].ToString();
                    // Globales.mp_inva_incluido set means m_precio already includes IVA. In that
                    // case m_precio is left unchanged and only the net price and tax amounts are
                    // derived. Otherwise IVA is added to m_precio below.
                    if (Globales.mp_inva_incluido)
                    {
                        if (m_gravado1 == "Si")
                        {
                            // The net price is derived by dividing taxes out of the gross price,
                            // in the order set by factorieps.
                            m_precio_sin_iva = m_precio;
                            if (m_aplicar_ieps1 == "T")
                            {
                                // Factor "T" divides by (100 + ieps) / 100 and then by
                                // (100 + iva) / 100. For example, with ieps 8 and IVA 16,
                                // 125.28 / 1.08 = 116 and then 116 / 1.16 = 100.
                                m_precio_sin_iva_ri = m_precio_sin_iva / ((100.0 + Convert.ToDouble(m_ieps)) / 100);
                                m_precio_sin_iva_ri = m_precio_sin_iva_ri / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                            }
                            else if (m_aplicar_ieps1 == "C")
                            {
                                // Factor "C" divides by (100 + iva) / 100 and then subtracts ieps
                                // as a flat amount. For example, with IVA 16 and ieps 8,
                                // 125.28 / 1.16 = 108 and then 108 − 8 = 100.
                                m_precio_sin_iva_ri = m_precio_sin_iva / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                                m_precio_sin_iva_ri = m_precio_sin_iva_ri - m_ieps;
                            }
                            else
                            {
                                // With any factorieps other than "T" or "C", only IVA is divided
                                // out. For example, 116 / 1.16 = 100.
                                m_precio_sin_iva_ri = m_precio_sin_iva / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                            }
                            // Both amounts are percentages of the net price. For example, a net
                            // 100 with IVA 16 and ieps 8 gives 16 and 8.
                            m_monto_iva = (m_precio_sin_iva_ri / 100) * Convert.ToDouble(Globales.mp_iva);
                            m_montoieps = (m_precio_sin_iva_ri / 100) * m_ieps;
                        }
                        else
                        {
                            // An untaxed article keeps its price as the net price and carries no
                            // IVA or IEPS amount.
                            m_precio = m_precio;
                            m_precio_sin_iva_ri = m_precio;
                            m_monto_iva = 0;
                            m_montoieps = 0;
                        }

                    }
                    else
                    {
                        // Prices without IVA get IVA added only when the article is taxed. An
                        // untaxed price is kept as is.
                        if (m_gravado1 == "Si")
                        {
                            // For example, 100 × (16 / 100 + 1) = 116 with Globales.mp_iva 16.
                            m_precio = m_precio * ((Convert.ToDouble(Globales.mp_iva) / 100.0) + 1.0);
                        }
                        else
                        {
                            m_precio = m_precio;
                        }
                    }
                    // A boolean caducidad column prints as "True" and means a date must be
                    // captured before the companion can be added.
                    m_caducidad1 = m_existencia.Rows[0]["caducidad"].ToString() == "True" ? "Si" : "No";
                    if (m_caducidad1 == "Si")
                    {
                        // The dialog receives the unit code and description of the article. The
                        // date is read from Globales.mp_fechacaducidad only after ShowDialog
                        // returns.
                        formFechaCaducidad capturafecha = new formFechaCaducidad();
                        capturafecha.m_codigo = m_cod_complemento;
                        capturafecha.m_descripcion = m_existencia.Rows[0]["descripcion"].ToString();
                        capturafecha.ShowDialog();
                        m_fecha_caducidad1 = Globales.mp_fechacaducidad;
                    }
                    else
                    {
                        // "" lets the grid comparisons below match rows whose fecha_caducidad cell
                        // is also empty.
                        m_fecha_caducidad1 = "";
                    }

                    // Looks for grid rows with the same code and price. The price is compared as
                    // text in the format ###0.00, for example 12.5 gives "12.50", so the grid's
                    // precio cells must hold the same two-decimal text to match.
                    foreach (DataGridViewRow row2 in dgv_articulos.Rows)
                    {
                        // Full match on code, expiry date and price. The scan stops at the first
                        // such row, so later rows are never counted.
                        if (row2.Cells["codigo"].Value.ToString() == m_cod_complemento && m_fecha_caducidad1 != null && row2.Cells["fecha_caducidad"].Value.ToString() == m_fecha_caducidad1 && row2.Cells["precio"].Value.ToString() == m_precio.ToString("###0.00"))
                        {
                            // With concentration on, the matching row's own quantity is kept for
                            // the merge. With it off, the quantity is added to whatever
                            // m_cantidaddescontar already holds.
                            if (Globales.mp_concentrar)
                            {
                                m_concentrar_complemento = true;
                                m_cantidaddescontar = Convert.ToDouble(row2.Cells["cantidad"].Value.ToString());
                                break;
                            }
                            else
                            {
                                m_concentrar_complemento = false;
                                m_cantidaddescontar = m_cantidaddescontar + Convert.ToDouble(row2.Cells["cantidad"].Value.ToString());
                                break;
                            }
                        }
                        else
                        {
                            // Code and price match but the date differs. There is no break here,
                            // so with concentration on the last such row's quantity is kept. With
                            // it off, each such row's quantity is summed until a full match stops
                            // the scan.
                            if (row2.Cells["codigo"].Value.ToString() == m_cod_complemento && row2.Cells["precio"].Value.ToString() == m_precio.ToString("###0.00"))
                            {
                                if (Globales.mp_concentrar)
                                {
                                    m_concentrar_complemento = true;
                                    m_cantidaddescontar = Convert.ToDouble(row2.Cells["cantidad"].Value.ToString());
                                }
                                else
                                {
                                    m_concentrar_complemento = false;
                                    m_cantidaddescontar = m_cantidaddescontar + Convert.ToDouble(row2.Cells["cantidad"].Value.ToString());
                                }
                            }
                        }
                    }
                    // Shows 1 in the quantity box when it was empty. m_cantidad2 was already
                    // computed with 1 in that case.
                    if (t_cantidad.Text == "")
                    {
                        t_cantidad.Text = "1";
                    }
                    // Index of the grid row to update or of the row just appended. Later cell
                    // writes and restaurant SQL read from it.
                    int m_pos_art = -1;
                    // Taken when the scan found a code-and-price match while
                    // Globales.mp_concentrar was on, or when an earlier companion left the flag
                    // true.
                    if (m_concentrar_complemento == true)
                    {
                        // A null date skips merging and appending here. The else branch below
                        // handles that case.
                        if (m_fecha_caducidad1 != null)
                        {
                            // Finds the first row matching code, date and price, which is the same
                            // row where the scan above stopped.
                            for (int i = 0; i < dgv_articulos.Rows.Count; i++)
                            {
                                if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_cod_complemento && m_fecha_caducidad1 != null && dgv_articulos.Rows[i].Cells["fecha_caducidad"].Value.ToString() == m_fecha_caducidad1 && dgv_articulos.Rows[i].Cells["precio"].Value.ToString() == m_precio.ToString("###0.00"))
                                {
                                    m_pos_art = i;
                                    break;
                                }
                            }
                            // A match merges into the existing row. Otherwise a new row is
                            // appended even though rows with the same code and price but another
                            // date exist.
                            if (m_pos_art >= 0)
                            {
                                // New quantity is the added quantity plus the quantity kept by the
                                // scan. For example, 6 + 4 = 10.
                                dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value = function.format_double((m_cantidad2 + Convert.ToDouble(m_cantidaddescontar)).ToString());
                                // importe is rebuilt from the row's cantidad, precio and descuento
                                // cells as quantity × price minus that percentage. For example, 10
                                // × 12.50 = 125 with descuento 10 gives 112.5.
                                dgv_articulos.Rows[m_pos_art].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString()) - (Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString())) / 100 * Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["descuento"].Value.ToString())).ToString());
                                if (m_confirma_vender_por_pieza)
                                {
                                    // A piece sale stores 1/piezas, for example 1/20 = 0.05 per
                                    // piece sold. A normal sale stores 1.
                                    dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1 / Convert.ToDouble(m_existencia.Rows[0]["piezas"].ToString());
                                }
                                else
                                {
                                    dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1;
                                }
                                // In restaurant mode the table's open-account line with the same
                                // code, table and price gets the new quantity, importe and factor.
                                // Numbers go in unquoted as the grid text, and this update runs
                                // through function.inicia, not m_transaccion_restaurant.
                                if (Globales.mp_giro == "RESTAURANT")
                                {
                                    //actualiza en tabla cuentasabiertas
                                    function.inicia("UPDATE cuentasabiertas SET cantidad=" + dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString() +
                                        ", importe=" + dgv_articulos.Rows[m_pos_art].Cells["importe"].Value.ToString() +
                                        ", factorinventario=" + dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value.ToString() +
                                        " WHERE codigo='" + texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["codigo"].Value.ToString()) + "' AND mesa='" + texto_sql_complemento(cb_mesas.Text) + "' AND precio=" + dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString(), "ActualizaMesa");
                                }
                                // totales() runs after every grid change in every branch that
                                // changes the grid.
                                totales();
                            }
                            else
                            {
                                // Same percentage discount as importe. For example, 6 × 10 = 60
                                // with descuento 5 gives 57.
                                m_subtotal = m_cantidad2 * Convert.ToDouble(m_precio) - ((m_cantidad2 * Convert.ToDouble(m_precio)) / 100 * Convert.ToDouble(m_monto_descuento));
                                // Values are positional: code, description, quantity, price,
                                // discount, subtotal, taxed flag, piece price, expiry date,
                                // average cost, ieps, factorieps and conversion factor. The grid's
                                // column order must match this order here and in the other two
                                // Rows.Add calls.
                                dgv_articulos.Rows.Add(m_cod_complemento, m_existencia.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad2)), function.format_double(m_precio.ToString()), m_monto_descuento, function.format_double(m_subtotal.ToString()), m_gravado1, function.format_double(m_precio_promedio2.ToString()), m_fecha_caducidad1, function.format_double(m_precio_promedio.ToString()), m_ieps, m_aplicar_ieps1, m_factor_convertir_complemento);
                                // The appended row is always last, so its index is Count − 1.
                                m_pos_art = dgv_articulos.Rows.Count - 1;
                                if (m_confirma_vender_por_pieza)
                                {
                                    dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1 / Convert.ToDouble(m_existencia.Rows[0]["piezas"].ToString());
                                }
                                else
                                {
                                    dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1;
                                }
                                // Restaurant mode records the new line against the table in
                                // cb_mesas.
                                if (Globales.mp_giro == "RESTAURANT")
                                {
                                    // If BeginTransaction returns false, nothing is written to the
                                    // database but the grid row stays and totales() still runs.
                                    if (m_transaccion_restaurant.BeginTransaction())
                                    {
                                        string m_consulta_mesasoc = "";
                                        DataTable m_busca_mesaocupada = null;
                                        string m_fechacaducidad = "";
                                        // An existing mesasocupadas row for the table means only
                                        // the account line must be inserted. Otherwise the table
                                        // is registered first.
                                        m_busca_mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql_complemento(cb_mesas.Text) + "'", "mesaocupada");
                                        if (m_busca_mesaocupada.Rows.Count > 0)
                                        {
                                            try
                                            {
                                                // function.fechacorta returning "" stores SQL null.
                                                // Otherwise the grid's date text is quoted. Any
                                                // exception while reading or converting also gives
                                                // null.
                                                m_fechacaducidad = function.fechacorta(dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString() + "'";
                                            }
                                            catch (Exception error)
                                            {
                                                m_fechacaducidad = "null";
                                            }
                                            // Inserts the grid row into cuentasabiertas using the
                                            // cell texts as stored in the grid. Code, description
                                            // and table go through texto_sql_complemento, and the
                                            // f_ieps text is trimmed.
                                            m_consulta_mesasoc = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                                texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["codigo"].Value.ToString()) + "', '" +
                                                texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["descripcion"].Value.ToString()) + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["descuento"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["importe"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["iva"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["precio_lista"].Value.ToString() + "', " +
                                                m_fechacaducidad + ", '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["costo_promedio"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["ieps"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["f_ieps"].Value.ToString().Trim() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value.ToString() + "')";
                                            // On failure the method returns before
                                            // CommitTransaction, without totales() and without
                                            // handling the remaining companions.
                                            if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // Registers the table with the waiter's SelectedValue,
                                            // the guest count and the table description. A null
                                            // SelectedValue makes ToString throw here.
                                            m_consulta_mesasoc = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                                texto_sql_complemento(cb_meseros.SelectedValue.ToString()) + "', '" +
                                                texto_sql_complemento(cb_personas.Text) + "', '" +
                                                texto_sql_complemento(t_descripcionmesa.Text) + "')";
                                            // A failure here also returns before the account line
                                            // is inserted or committed.
                                            if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                            {
                                                return;
                                            }
                                            try
                                            {
                                                // Same date rule as for an already occupied table:
                                                // an empty short date or any exception stores SQL
                                                // null.
                                                m_fechacaducidad = function.fechacorta(dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString() + "'";
                                            }
                                            catch (Exception error)
                                            {
                                                m_fechacaducidad = "null";
                                            }
                                            // Same account-line insert as for an already occupied
                                            // table, now run after the table row within the same
                                            // transaction.
                                            m_consulta_mesasoc = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                                texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["codigo"].Value.ToString()) + "', '" +
                                                texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["descripcion"].Value.ToString()) + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["descuento"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["importe"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["iva"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["precio_lista"].Value.ToString() + "', " +
                                                m_fechacaducidad + ", '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["costo_promedio"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["ieps"].Value.ToString() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["f_ieps"].Value.ToString().Trim() + "', '" +
                                                dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value.ToString() + "')";
                                            // A failed line insert returns after the table insert
                                            // has run but before CommitTransaction.
                                            if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                            {
                                                return;
                                            }
                                        }
                                        // Commit happens only after every insert in this branch
                                        // succeeded.
                                        m_transaccion_restaurant.CommitTransaction();
                                    }
                                }
                                // Totals run even when the restaurant transaction did not start.
                                totales();
                            }
                        }
                        else
                        {
                            // Runs when concentration applies but m_fecha_caducidad1 is null. It
                            // proceeds only for an article without expiry, or with expiry and a
                            // non-null date. Otherwise the logo branch below runs.
                            if (m_caducidad1 == "No" || (m_caducidad1 == "Si" && m_fecha_caducidad1 != null))
                            {
                                for (int i = 0; i < dgv_articulos.Rows.Count; i++)
                                {
                                    // This search ignores the expiry date and takes the first row
                                    // with the same code and price.
                                    if (dgv_articulos.Rows[i].Cells["codigo"].Value.ToString() == m_cod_complemento && dgv_articulos.Rows[i].Cells["precio"].Value.ToString() == m_precio.ToString("###0.00"))
                                    {
                                        m_pos_art = i;
                                        break;
                                    }
                                }
                                // A found row absorbs the quantity. Otherwise a new row is
                                // appended, as in the dated branch.
                                if (m_pos_art >= 0)
                                {
                                    // Adds the quantity kept or summed by the scan above to the
                                    // new quantity.
                                    dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value = function.format_double((m_cantidad2 + Convert.ToDouble(m_cantidaddescontar)).ToString());
                                    // importe is rebuilt from the updated cells with the
                                    // percentage discount, the same way as in the dated branch.
                                    dgv_articulos.Rows[m_pos_art].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString()) - (Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString())) / 100 * Convert.ToDouble(dgv_articulos.Rows[m_pos_art].Cells["descuento"].Value.ToString())).ToString());
                                    if (m_confirma_vender_por_pieza)
                                    {
                                        // A piece sale stores 1/piezas. Otherwise 1 is stored.
                                        dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1 / Convert.ToDouble(m_existencia.Rows[0]["piezas"].ToString());
                                    }
                                    else
                                    {
                                        dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1;
                                    }
                                    // Updates the table's open-account line with the same code,
                                    // table and price.
                                    if (Globales.mp_giro == "RESTAURANT")
                                    {
                                        //actualiza en tabla cuentasabiertas
                                        function.inicia("UPDATE cuentasabiertas SET cantidad=" + dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString() +
                                            ", importe=" + dgv_articulos.Rows[m_pos_art].Cells["importe"].Value.ToString() +
                                            ", factorinventario=" + dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value.ToString() +
                                            " WHERE codigo='" + texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["codigo"].Value.ToString()) + "' AND mesa='" + texto_sql_complemento(cb_mesas.Text) + "' AND precio=" + dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString(), "ActualizaMesa");
                                    }
                                    totales();
                                }
                                else
                                {
                                    // Subtotal for the new row: quantity × price minus the
                                    // discount percentage.
                                    m_subtotal = m_cantidad2 * Convert.ToDouble(m_precio) - ((m_cantidad2 * Convert.ToDouble(m_precio)) / 100 * Convert.ToDouble(m_monto_descuento));
                                    // Same positional column order as the other two Rows.Add
                                    // calls.
                                    dgv_articulos.Rows.Add(m_cod_complemento, m_existencia.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad2)), function.format_double(m_precio.ToString()), m_monto_descuento, function.format_double(m_subtotal.ToString()), m_gravado1, function.format_double(m_precio_promedio2.ToString()), m_fecha_caducidad1, function.format_double(m_precio_promedio.ToString()), m_ieps, m_aplicar_ieps1, m_factor_convertir_complemento);
                                    m_pos_art = dgv_articulos.Rows.Count - 1;
                                    if (m_confirma_vender_por_pieza)
                                    {
                                        dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1 / Convert.ToDouble(m_existencia.Rows[0]["piezas"].ToString());
                                    }
                                    else
                                    {
                                        dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1;
                                    }
                                    if (Globales.mp_giro == "RESTAURANT")
                                    {
                                        // Nothing is written to the database unless the
                                        // transaction starts.
                                        if (m_transaccion_restaurant.BeginTransaction())
                                        {
                                            string m_consulta_mesasoc = "";
                                            DataTable m_busca_mesaocupada = null;
                                            string m_fechacaducidad = "";
                                            // Decides whether the table needs registering before
                                            // its first line.
                                            m_busca_mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql_complemento(cb_mesas.Text) + "'", "mesaocupada");
                                            if (m_busca_mesaocupada.Rows.Count > 0)
                                            {
                                                try
                                                {
                                                    // An empty short date or any exception stores SQL
                                                    // null.
                                                    m_fechacaducidad = function.fechacorta(dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString() + "'";
                                                }
                                                catch (Exception error)
                                                {
                                                    m_fechacaducidad = "null";
                                                }
                                                // Inserts the appended row's cell texts as an
                                                // account line for the table.
                                                m_consulta_mesasoc = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                                    texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["codigo"].Value.ToString()) + "', '" +
                                                    texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["descripcion"].Value.ToString()) + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["descuento"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["importe"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["iva"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["precio_lista"].Value.ToString() + "', " +
                                                    m_fechacaducidad + ", '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["costo_promedio"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["ieps"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["f_ieps"].Value.ToString().Trim() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value.ToString() + "')";
                                                // A failure returns before the commit and stops
                                                // processing further companions.
                                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                                {
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // Registers the table with waiter, guests and
                                                // description before its first line is inserted.
                                                m_consulta_mesasoc = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                                    texto_sql_complemento(cb_meseros.SelectedValue.ToString()) + "', '" +
                                                    texto_sql_complemento(cb_personas.Text) + "', '" +
                                                    texto_sql_complemento(t_descripcionmesa.Text) + "')";
                                                // A failure here returns before the line is
                                                // inserted.
                                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                                {
                                                    return;
                                                }
                                                try
                                                {
                                                    m_fechacaducidad = function.fechacorta(dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString() + "'";
                                                }
                                                catch (Exception error)
                                                {
                                                    m_fechacaducidad = "null";
                                                }
                                                // The account line is inserted after the table row,
                                                // in the same transaction.
                                                m_consulta_mesasoc = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                                    texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["codigo"].Value.ToString()) + "', '" +
                                                    texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["descripcion"].Value.ToString()) + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["descuento"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["importe"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["iva"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["precio_lista"].Value.ToString() + "', " +
                                                    m_fechacaducidad + ", '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["costo_promedio"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["ieps"].Value.ToString() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["f_ieps"].Value.ToString().Trim() + "', '" +
                                                    dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value.ToString() + "')";
                                                // A failed insert returns before the commit.
                                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                                {
                                                    return;
                                                }
                                            }
                                            // Commit follows only when every insert in this branch
                                            // succeeded.
                                            m_transaccion_restaurant.CommitTransaction();
                                        }
                                    }
                                    // Totals are refreshed after the new row is added.
                                    totales();
                                }
                            }
                            else
                            {
                                // With an expiry required and no date, nothing is added for this
                                // companion. The logo is shown and the product photo hidden.
                                pb_logotelrorex.Visible = true;
                                pb_foto.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Without concentration every accepted companion becomes a new row, even
                        // when a row with the same code, price and date exists. An expiry article
                        // with a null date is skipped.
                        if (m_caducidad1 == "No" || (m_caducidad1 == "Si" && m_fecha_caducidad1 != null))
                        {
                            // For example, 6 × 10 = 60 with descuento 5 gives 60 − 3 = 57.
                            m_subtotal = m_cantidad2 * Convert.ToDouble(m_precio) - ((m_cantidad2 * Convert.ToDouble(m_precio)) / 100 * Convert.ToDouble(m_monto_descuento));
                            // Same positional column order as the other Rows.Add calls.
                            dgv_articulos.Rows.Add(m_cod_complemento, m_existencia.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad2)), function.format_double(m_precio.ToString()), m_monto_descuento, function.format_double(m_subtotal.ToString()), m_gravado1, function.format_double(m_precio_promedio2.ToString()), m_fecha_caducidad1, function.format_double(m_precio_promedio.ToString()), m_ieps, m_aplicar_ieps1, m_factor_convertir_complemento);
                            m_pos_art = dgv_articulos.Rows.Count - 1;
                            if (m_confirma_vender_por_pieza)
                            {
                                // A piece sale stores 1/piezas, for example 1/20 = 0.05. A normal
                                // sale stores 1.
                                dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1 / Convert.ToDouble(m_existencia.Rows[0]["piezas"].ToString());
                            }
                            else
                            {
                                dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value = 1;
                            }
                            // Restaurant mode writes the new row to the open account of the table
                            // in cb_mesas.
                            if (Globales.mp_giro == "RESTAURANT")
                            {
                                // If BeginTransaction returns false, the grid row still stays and
                                // totals still run.
                                if (m_transaccion_restaurant.BeginTransaction())
                                {
                                    string m_consulta_mesasoc = "";
                                    DataTable m_busca_mesaocupada = null;
                                    string m_fechacaducidad = "";
                                    // An existing mesasocupadas row means the table is already
                                    // registered.
                                    m_busca_mesaocupada = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + texto_sql_complemento(cb_mesas.Text) + "'", "mesaocupada");
                                    if (m_busca_mesaocupada.Rows.Count > 0)
                                    {
                                        try
                                        {
                                            // An empty short date or any exception stores SQL
                                            // null.
                                            m_fechacaducidad = function.fechacorta(dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString() + "'";
                                        }
                                        catch (Exception error)
                                        {
                                            m_fechacaducidad = "null";
                                        }
                                        // Inserts the appended row's cell texts into
                                        // cuentasabiertas.
                                        m_consulta_mesasoc = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                            texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["codigo"].Value.ToString()) + "', '" +
                                            texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["descripcion"].Value.ToString()) + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["descuento"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["importe"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["iva"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["precio_lista"].Value.ToString() + "', " +
                                            m_fechacaducidad + ", '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["costo_promedio"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["ieps"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["f_ieps"].Value.ToString().Trim() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value.ToString() + "')";
                                        // A failure returns before the commit and before the
                                        // remaining companions.
                                        if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Registers the table first with waiter, guests and
                                        // description. A null SelectedValue throws here.
                                        m_consulta_mesasoc = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                            texto_sql_complemento(cb_meseros.SelectedValue.ToString()) + "', '" +
                                            texto_sql_complemento(cb_personas.Text) + "', '" +
                                            texto_sql_complemento(t_descripcionmesa.Text) + "')";
                                        // A failure returns before the line insert and the commit.
                                        if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                        {
                                            return;
                                        }
                                        try
                                        {
                                            m_fechacaducidad = function.fechacorta(dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_pos_art].Cells["fecha_caducidad"].Value.ToString() + "'";
                                        }
                                        catch (Exception error)
                                        {
                                            m_fechacaducidad = "null";
                                        }
                                        // Inserts the account line after the table row, within the
                                        // same transaction.
                                        m_consulta_mesasoc = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + texto_sql_complemento(cb_mesas.Text) + "', '" +
                                            texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["codigo"].Value.ToString()) + "', '" +
                                            texto_sql_complemento(dgv_articulos.Rows[m_pos_art].Cells["descripcion"].Value.ToString()) + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["cantidad"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["precio"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["descuento"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["importe"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["iva"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["precio_lista"].Value.ToString() + "', " +
                                            m_fechacaducidad + ", '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["costo_promedio"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["ieps"].Value.ToString() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["f_ieps"].Value.ToString().Trim() + "', '" +
                                            dgv_articulos.Rows[m_pos_art].Cells["factor_inventario"].Value.ToString() + "')";
                                        // A failure returns after the table insert has run but
                                        // before the commit.
                                        if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta_mesasoc))
                                        {
                                            return;
                                        }
                                    }
                                    // Reached only after every insert in this branch succeeded.
                                    m_transaccion_restaurant.CommitTransaction();
                                }
                            }
                            // Totals are refreshed after the append.
                            totales();
                        }
                        else
                        {
                            // Nothing is added for this companion. The logo replaces the product
                            // photo.
                            pb_logotelrorex.Visible = true;
                            pb_foto.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. Null passes through as null, and concatenating it into the query adds
        /// no text.
        /// </summary>
        private static string texto_sql_complemento(string m_valor)
        {
            return m_valor == null ? null : m_valor.Replace("'", "''");
        }
    }
}
