/*
 * Adds a product's complements to the sales grid of formCaja. The method looks up the complements
 * of m_codigo and, for each one, loads its article row, which can be found by item code or by box
 * code. It then works out the quantity, the price, any expiry date and the stock already in the
 * grid. Next it either merges the complement into an existing grid row or appends a new row. In
 * restaurant mode it also writes the change to the open table account, and after each row change
 * it calls totales() to refresh the totals.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCaja
    {
        /// <summary>
        /// Runs once per complement row found for m_codigo; the loop variables are reset or
        /// reassigned for each complement, so values do not carry from one complement to the next
        /// except where noted.
        /// </summary>
        public void complementos_con_existencia(String m_codigo)
        {
            // table holds the complement list and is never replaced; table2 first holds the
            // article row and, in restaurant mode, is reassigned to the occupied-table query.
            DataTable table = null;
            DataTable table2 = null;

            string m_consulta = "";
            string m_articulo = "";
            // m_cantidad is the quantity of this article already in the grid, gathered by the grid
            // scan and added to the new quantity for the stock check and for merged rows.
            double m_existencia = 0, m_cantidad = 0, m_preciolista = 0, m_descuento = 0, m_importe = 0;
            double m_costopromedio = 0, m_importe_pieza = 0, m_ieps = 0;
            // modifica selects merging into an existing row (only when Globales.mp_concentrar is
            // on) instead of appending; m_pieza marks a sale by piece at the piece price.
            bool modifica = false, m_pieza = false;
            string m_gravado = "";
            string m_caducidad = "", f_caduca = "";
            string m_factor_ieps;
            double iva = 0, val_ieps = 0, importe_ieps = 0;

            // cantidad_complemento is the quantity to add, in base units or in pieces when m_pieza
            // is set.
            double cantidad_complemento = 0;
            // This value is always 1 when passed to Rows.Add; the new row's factor_inventario cell
            // is overwritten afterwards for piece sales.
            double factor_inventario = 1;
            // CONSULTAMOS SI HAY QUE MOSTRAR COMPLEMENTOS
            m_consulta = "SELECT * FROM complementos WHERE codigo='" + (m_codigo ?? "").Replace("'", "''") + "'";
            // inicia returns a DataTable; an empty result means the product has no complements and
            // the method does nothing.
            table = inicia(m_consulta, "complementos");
            if (table.Rows.Count > 0)
            {
                foreach (DataRow Row in table.Rows)
                {
                    // The complement column may hold either a plain item code or a box code, which
                    // is why the next query matches both columns.
                    m_articulo = Row["complemento"].ToString();

                    m_consulta = "SELECT * FROM articulos WHERE (codigo='" + m_articulo.Replace("'", "''") + "' OR " +
                        "codigocaja='" + m_articulo.Replace("'", "''") + "')";
                    // Only the first matching article row is used from here on; a complement whose
                    // code matches no article is skipped silently.
                    table2 = inicia(m_consulta, "complementos");
                    if (table2.Rows.Count == 0)
                        continue;

                    // Negative stock only raises a warning; processing continues, and the real
                    // stock check comes later against the requested quantity. An empty existencia
                    // is treated as 0.
                    if (Convert.ToDouble(table2.Rows[0]["existencia"].ToString() != "" ? table2.Rows[0]["existencia"].ToString() : "0") < 0)
                        MessageBox.Show("El producto " + table2.Rows[0]["descripcion"].ToString() + " su existencia es de " 
                            + table2.Rows[0]["existencia"].ToString(), Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    // An empty quantity box defaults to 1 so the multiplication below cannot fail
                    // on empty text.
                    if (t_cantidad.Text == "")
                    {
                        t_cantidad.Text = "1";
                    }
                    // Complement quantity per unit times the quantity typed, e.g. 2 per product
                    // with 3 typed gives 6.
                    cantidad_complemento = Convert.ToDouble(Row["cantidad"].ToString()) * Convert.ToDouble(t_cantidad.Text);

                    // Both prices start at zero for each complement; they only take a value from
                    // preciopieza when a piece sale is accepted below.
                    m_preciolista = 0; m_importe_pieza = 0;
                    m_pieza = false; modifica = false; m_cantidad = 0;

                    // When the complement code is the article's box code and cantidadcaja is
                    // positive, the quantity is expanded to units, e.g. 2 × 3 × 12 per box = 72.
                    // The code also switches to the base item code, so the grid always holds the
                    // item code. Box lines are never offered the piece option.
                    if (m_articulo == table2.Rows[0]["codigocaja"].ToString() 
                        && Convert.ToDouble(table2.Rows[0]["cantidadcaja"].ToString() != "" ? table2.Rows[0]["cantidadcaja"].ToString() : "0") > 0)
                    {
                        cantidad_complemento = Convert.ToDouble(Row["cantidad"].ToString()) * Convert.ToDouble(t_cantidad.Text) * Convert.ToDouble(table2.Rows[0]["cantidadcaja"].ToString());
                        m_articulo = table2.Rows[0]["codigo"].ToString();
                    }
                    else
                    {
                        // Non-box lines also switch to the base code, so a code stored with
                        // different spelling in codigo still maps to one article.
                        m_articulo = table2.Rows[0]["codigo"].ToString();
                        // The piece prompt appears only when both preciopieza and piezas are
                        // positive; answering No leaves m_pieza false and both prices at zero.
                        if (Convert.ToDouble(table2.Rows[0]["preciopieza"].ToString() != "" ? table2.Rows[0]["preciopieza"].ToString() : "0") > 0
                            && Convert.ToDouble(table2.Rows[0]["piezas"].ToString() != "" ? table2.Rows[0]["piezas"].ToString() : "0") > 0)
                        {
                            // Modal Yes/No prompt; the loop waits for the cashier on every
                            // complement that qualifies.
                            if (MessageBox.Show("Desea vender este producto por pieza?\nPrecio: $" + function.format_double(table2.Rows[0]["preciopieza"].ToString()), "Por pieza?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                m_preciolista = Convert.ToDouble(table2.Rows[0]["preciopieza"].ToString());
                                // The extra empty check is redundant after the positive test
                                // above, but it keeps this line safe if the guard changes.
                                m_importe_pieza = table2.Rows[0]["preciopieza"].ToString() != "" ? Convert.ToDouble(table2.Rows[0]["preciopieza"].ToString()) : 0;
                                m_pieza = true;
                            }
                        }
                    }

                    // Stock and average cost read empty values as 0, so an article with no
                    // recorded stock passes the later check only when the requested quantity is
                    // zero or less.
                    m_existencia = table2.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(table2.Rows[0]["existencia"].ToString()) : 0;
                    m_costopromedio = table2.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(table2.Rows[0]["costopromedio"].ToString()) : 0;

                    // A discount is applied only for tipodescuento "F", and it is read as a
                    // percentage in the importe formulas below; any other type gives no discount.
                    if (table2.Rows[0]["tipodescuento"].ToString() == "F")
                        m_descuento = table2.Rows[0]["descuento"].ToString() != "" ? Convert.ToDouble(table2.Rows[0]["descuento"].ToString()) : 0;
                    else
                        m_descuento = 0;

                    // IEPS is a rate for factor "T" and a fixed amount for factor "C", as the two
                    // formulas below show.
                    m_ieps = table2.Rows[0]["ieps"].ToString() != "" ? Convert.ToDouble(table2.Rows[0]["ieps"].ToString()) : 0;
                    // The boolean columns are compared against the text "True", so a null or other
                    // value counts as No.
                    m_gravado = table2.Rows[0]["gravado"].ToString() == "True" ? "Si" : "No";
                    m_factor_ieps = table2.Rows[0]["factorieps"].ToString();

                    //Hacer division de IVA
                    if (Globales.mp_inva_incluido)
                    {
                        // With VAT included in the price, the price is split back into its pre-tax
                        // base. The base is kept in val_ieps, and the VAT and IEPS amounts are
                        // derived from it.
                        if (m_gravado == "Si")
                        {
                            m_preciolista = m_importe_pieza;
                            if (m_factor_ieps == "T")
                            {
                                // Factor "T": the IEPS rate comes off first and then VAT. With
                                // price 116, IEPS 8 and VAT 16, this gives 116 / 1.08 = 107.41 and
                                // 107.41 / 1.16 = 92.59, so iva = 14.81 and importe_ieps = 7.41.
                                val_ieps = m_preciolista / ((100.0 + Convert.ToDouble(m_ieps)) / 100);
                                val_ieps = val_ieps / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                            }
                            else if (m_factor_ieps == "C")
                            {
                                // Factor "C": VAT comes off first and IEPS is then subtracted as
                                // an amount. With price 116, VAT 16 and IEPS 8, the base is 100 −
                                // 8 = 92.
                                val_ieps = m_preciolista / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                                val_ieps = val_ieps - m_ieps;
                            }
                            else
                            {
                                // Any other factor, including an empty one, removes VAT only; the
                                // IEPS amount below is still taken as a percentage of that base.
                                val_ieps = m_preciolista / ((100.0 + Convert.ToDouble(Globales.mp_iva)) / 100);
                            }
                            // Both amounts are percentages of the pre-tax base, e.g. 92.59 / 100 ×
                            // 16 = 14.81.
                            iva = (val_ieps / 100) * Convert.ToDouble(Globales.mp_iva);
                            importe_ieps = (val_ieps / 100) * m_ieps;
                        }
                        else
                        {
                            // Untaxed items keep the full piece price as the base, with no VAT or
                            // IEPS.
                            m_preciolista = m_importe_pieza; val_ieps = m_importe_pieza; iva = 0; importe_ieps = 0;
                        }
                    }
                    else
                    {
                        if (m_gravado == "Si")
                        {
                            // With prices stored before VAT, taxed items get VAT added on top,
                            // e.g. 50 × (0.16 + 1) = 58 at 16%.
                            m_preciolista = m_importe_pieza * ((Convert.ToDouble(Globales.mp_iva) / 100.0) + 1.0);
                        }
                        else
                        {
                            m_preciolista = m_importe_pieza;
                        }
                    }

                    // Items that track expiry ask for a date in a modal form; the date is taken
                    // from the shared Globales.mp_fechacaducidad after the form closes.
                    m_caducidad = table2.Rows[0]["caducidad"].ToString() == "True" ? "Si" : "No";
                    if (m_caducidad == "Si")
                    {
                        formFechaCaducidad fechacaducidad = new formFechaCaducidad();
                        fechacaducidad.m_codigo = m_articulo;
                        fechacaducidad.m_descripcion = table2.Rows[0]["descripcion"].ToString();
                        fechacaducidad.ShowDialog();

                        f_caduca = Globales.mp_fechacaducidad;
                    }
                    else
                    {
                        // Items without expiry use an empty date, so the grid scan below compares
                        // fecha_caducidad with the empty string.
                        f_caduca = "";
                    }

                    // Scans the grid for lines of the same code and price; matching depends on the
                    // precio cell text equalling the price formatted as ###0.00.
                    foreach (DataGridViewRow renglon in dgv_articulos.Rows)
                    {
                        // A line that also matches the expiry date ends the scan. In concentrate
                        // mode it becomes the line to merge into; otherwise its quantity is added
                        // to the running sum.
                        if (renglon.Cells["codigo"].Value.ToString() == m_articulo && f_caduca != null 
                            && renglon.Cells["fecha_caducidad"].Value.ToString() == f_caduca && renglon.Cells["precio"].Value.ToString() == m_preciolista.ToString("###0.00"))
                        {
                            if (Globales.mp_concentrar)
                            {
                                modifica = true;
                                // In concentrate mode the quantity is replaced, not summed, so the
                                // value kept is that of the matched line.
                                m_cantidad = Convert.ToDouble(renglon.Cells["cantidad"].Value.ToString());
                                break;
                            }
                            else
                            {
                                modifica = false;
                                // In non-concentrate mode quantities are summed so the stock check
                                // counts every line of this article already sold. The new quantity
                                // is still added as a separate line.
                                m_cantidad = m_cantidad + Convert.ToDouble(renglon.Cells["cantidad"].Value.ToString());
                                break;
                            }
                        }
                        else if (renglon.Cells["codigo"].Value.ToString() == m_articulo && renglon.Cells["precio"].Value.ToString() == m_preciolista.ToString("###0.00"))
                        {
                            if (Globales.mp_concentrar)
                            {
                                modifica = true;
                                m_cantidad = Convert.ToDouble(renglon.Cells["cantidad"].Value.ToString());
                            }
                            else
                            {
                                modifica = false;
                                m_cantidad = m_cantidad + Convert.ToDouble(renglon.Cells["cantidad"].Value.ToString());
                            }
                        }
                    }

                    // Repeats the default of 1 for the quantity box.
                    if (t_cantidad.Text == "")
                    {
                        t_cantidad.Text = "1";
                    }

                    // Stock check over the existing plus new quantity. For piece sales the pieces
                    // are turned into whole units, e.g. 6 new + 4 existing with 10 pieces per unit
                    // gives 1.0, allowed when existencia ≥ 1.
                    if ((cantidad_complemento + Convert.ToDouble(m_cantidad)) * (m_pieza ? 1 / Convert.ToDouble(table2.Rows[0]["piezas"].ToString()) : 1) <= Convert.ToDouble(m_existencia))
                    {
                        // modifica is true only in concentrate mode after some line matched code
                        // and price.
                        if (modifica)
                        {
                            // −1 means no line to merge into was found.
                            int m_renglon = -1;
                            if (f_caduca != null)
                            {
                                // A second scan looks for a line matching code, date and price.
                                // modifica may have come from a price-only match, so this can
                                // fail, and then a new line is added below.
                                for (int x = 0; x < dgv_articulos.Rows.Count; x++)
                                {
                                    if (dgv_articulos.Rows[x].Cells["codigo"].Value.ToString() == m_articulo && f_caduca != null
                                        && dgv_articulos.Rows[x].Cells["fecha_caducidad"].Value.ToString() == f_caduca && dgv_articulos.Rows[x].Cells["precio"].Value.ToString() == m_preciolista.ToString("###0.00"))
                                    {
                                        m_renglon = x;
                                        break;
                                    }
                                }
                                if (m_renglon >= 0)
                                {
                                    // The merged quantity is the new amount plus the quantity
                                    // taken from the matched line, e.g. 6 + 4 = 10. The importe is
                                    // then rebuilt from the cell values as quantity × price less
                                    // the discount percentage.
                                    dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value = function.format_double((cantidad_complemento + Convert.ToDouble(m_cantidad)).ToString());
                                    // Worked: quantity 3, price 20, discount 10 gives 60 − 60 /
                                    // 100 × 10 = 54.
                                    dgv_articulos.Rows[m_renglon].Cells["importe"].Value = 
                                        function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString())
                                        - Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString()) / 100 
                                        * Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["descuento"].Value.ToString())).ToString());
                                    if (m_pieza)
                                    {
                                        // Piece lines store the share of a unit per piece, e.g.
                                        // 1/12 = 0.0833 for 12 pieces, so stock can be moved in
                                        // whole units; other lines store 1.
                                        dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(table2.Rows[0]["piezas"].ToString()));
                                    }
                                    else
                                    {
                                        dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = 1;
                                    }
                                    // In restaurant mode the open account is updated outside any
                                    // transaction. Every cuentasabiertas row with the same code,
                                    // table and price gets the new quantity, amount and factor.
                                    if (Globales.mp_giro == "RESTAURANT")
                                    {
                                        m_consulta = "UPDATE cuentasabiertas SET cantidad=" + dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString()
                                            + ", importe=" + dgv_articulos.Rows[m_renglon].Cells["importe"].Value.ToString()
                                            + ", factorinventario=" + dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value.ToString()
                                            + " WHERE codigo='" + dgv_articulos.Rows[m_renglon].Cells["codigo"].Value.ToString().Replace("'", "''")
                                            + "' AND mesa='" + cb_mesas.Text.Replace("'", "''") + "' AND precio=" + dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString();
                                        function.ejecuta(m_consulta);
                                    }

                                    // Recomputes the sale totals from the grid after each change.
                                    totales();
                                }
                                else
                                {
                                    // Same discount formula as for merged lines, applied to the
                                    // new quantity only.
                                    m_importe = cantidad_complemento * Convert.ToDouble(m_preciolista) - (cantidad_complemento * Convert.ToDouble(m_preciolista)) / 100 * Convert.ToDouble(m_descuento);

                                    // Values are passed by position, so the grid's column order
                                    // must match this sequence: code, description, quantity,
                                    // price, discount, amount, taxed, piece price, expiry, average
                                    // cost, IEPS, IEPS factor, inventory factor.
                                    dgv_articulos.Rows.Add(m_articulo, table2.Rows[0]["descripcion"].ToString(),
                                        function.format_double_cantidad(Convert.ToString(cantidad_complemento)),
                                        function.format_double(m_preciolista.ToString()),
                                        m_descuento, function.format_double(m_importe.ToString()), m_gravado,
                                        function.format_double(m_importe_pieza.ToString()), f_caduca.ToString(),
                                        function.format_double(m_costopromedio.ToString()),
                                        m_ieps,
                                        m_factor_ieps,
                                        factor_inventario);

                                    // The line just added is always the last one, and that index
                                    // is used to read its cells back for the factor and the
                                    // database insert.
                                    m_renglon = dgv_articulos.Rows.Count - 1;
                                    if (m_pieza)
                                    {
                                        dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(table2.Rows[0]["piezas"].ToString()));
                                    }
                                    else
                                    {
                                        dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = 1;
                                    }
                                    if (Globales.mp_giro == "RESTAURANT")
                                    {
                                        // If the transaction cannot begin, nothing is saved to the
                                        // table, but the line stays in the grid and totales()
                                        // still runs.
                                        if (m_transaccion_restaurant.BeginTransaction())
                                        {
                                            m_consulta = "";
                                            // Whether the table is already occupied decides if a
                                            // mesasocupadas row must be created before the account
                                            // line.
                                            table2 = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + cb_mesas.Text.Replace("'", "''") + "'", "mesaocupada");
                                            if (table2.Rows.Count > 0)
                                            {
                                                string f_cadu;
                                                // An empty or unparseable expiry becomes an SQL
                                                // null; otherwise the cell text is quoted as given.
                                                try
                                                { f_cadu = function.fechacorta(dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString() + "'"; }
                                                catch (Exception e)
                                                { f_cadu = "null"; }

                                                // Account line insert built from the grid cells just
                                                // set, so the saved quantity, amount and factor
                                                // match what the cashier sees.
                                                m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''")
                                                    + "', '" + dgv_articulos.Rows[m_renglon].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[m_renglon].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString() + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["importe"].Value.ToString() + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio_lista"].Value.ToString() + "', "
                                                    + f_cadu + ", '" + dgv_articulos.Rows[m_renglon].Cells["costo_promedio"].Value.ToString() + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["f_ieps"].Value.ToString().Trim().Replace("'", "''") + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value.ToString()
                                                    + "')";
                                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                                {
                                                    // A failed command returns before CommitTransaction,
                                                    // so the remaining complements and totales() are
                                                    // skipped for this call.
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // For a free table, a mesasocupadas row with waiter,
                                                // guests and description is inserted first, inside
                                                // the same transaction as the account line.
                                                // cb_meseros must have a selected value here.
                                                m_consulta = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + cb_meseros.SelectedValue.ToString().Replace("'", "''") + "', '"
                                                    + cb_personas.Text.Replace("'", "''") + "', '" + t_descripcionmesa.Text.Replace("'", "''") + "')";
                                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                                {
                                                    return;
                                                }

                                                //Guardamos Articulo
                                                string f_cadu;
                                                try
                                                { f_cadu = function.fechacorta(dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString() + "'"; }
                                                catch (Exception e)
                                                { f_cadu = "null"; }

                                                m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''")
                                                    + "', '" + dgv_articulos.Rows[m_renglon].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[m_renglon].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString() + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["importe"].Value.ToString() + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio_lista"].Value.ToString() + "', "
                                                    + f_cadu + ", '" + dgv_articulos.Rows[m_renglon].Cells["costo_promedio"].Value.ToString() + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["f_ieps"].Value.ToString().Trim().Replace("'", "''") + "', '"
                                                    + dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value.ToString()
                                                    + "')";
                                                if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                                {
                                                    return;
                                                }

                                            }
                                            // Both inserts become permanent together only here.
                                            m_transaccion_restaurant.CommitTransaction();
                                        }
                                    }

                                    totales();
                                }
                            }
                            else
                            {
                                // Proceeds when the item has no expiry or a date was captured;
                                // otherwise the photo is hidden and the logo shown, with no line
                                // added.
                                if (m_caducidad == "No" || (m_caducidad == "Si" && f_caduca != null))
                                {
                                    for (int x = 0; x < dgv_articulos.Rows.Count; x++)
                                    {
                                        // This scan matches on code and price only, ignoring the
                                        // expiry date.
                                        if (dgv_articulos.Rows[x].Cells["codigo"].Value.ToString() == m_articulo && dgv_articulos.Rows[x].Cells["precio"].Value.ToString() == m_preciolista.ToString("###0.00"))
                                        {
                                            m_renglon = x;
                                            break;
                                        }
                                    }
                                    if (m_renglon >= 0)
                                    {
                                        dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value = function.format_double((cantidad_complemento + Convert.ToDouble(m_cantidad)).ToString());
                                        dgv_articulos.Rows[m_renglon].Cells["importe"].Value =
                                            function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString())
                                            - Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString()) / 100
                                            * Convert.ToDouble(dgv_articulos.Rows[m_renglon].Cells["descuento"].Value.ToString())).ToString());
                                        if (m_pieza)
                                        {
                                            dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(table2.Rows[0]["piezas"].ToString()));
                                        }
                                        else
                                        {
                                            dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = 1;
                                        }
                                        if (Globales.mp_giro == "RESTAURANT")
                                        {
                                            m_consulta = "UPDATE cuentasabiertas SET cantidad=" + dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString()
                                                + ", importe=" + dgv_articulos.Rows[m_renglon].Cells["importe"].Value.ToString()
                                                + ", factorinventario=" + dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value.ToString()
                                                + " WHERE codigo='" + dgv_articulos.Rows[m_renglon].Cells["codigo"].Value.ToString().Replace("'", "''")
                                                + "' AND mesa='" + cb_mesas.Text.Replace("'", "''") + "' AND precio=" + dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString();
                                            // Here the update is sent through function.inicia, not
                                            // function.ejecuta as in the merge path above.
                                            function.inicia(m_consulta, "ActualizaMesa");
                                        }

                                        totales();
                                    }
                                    else
                                    {
                                        // New line for when no code and price match exists; same
                                        // amount formula and column order as the other Rows.Add
                                        // calls.
                                        m_importe = cantidad_complemento * Convert.ToDouble(m_preciolista) - (cantidad_complemento * Convert.ToDouble(m_preciolista)) / 100 * Convert.ToDouble(m_descuento);

                                        dgv_articulos.Rows.Add(m_articulo, table2.Rows[0]["descripcion"].ToString(),
                                            function.format_double_cantidad(Convert.ToString(cantidad_complemento)),
                                            function.format_double(m_preciolista.ToString()),
                                            m_descuento, function.format_double(m_importe.ToString()), m_gravado,
                                            function.format_double(m_importe_pieza.ToString()), f_caduca.ToString(),
                                            function.format_double(m_costopromedio.ToString()),
                                            m_ieps,
                                            m_factor_ieps,
                                            factor_inventario);

                                        // Index of the appended line, used for the factor and the
                                        // restaurant insert.
                                        m_renglon = dgv_articulos.Rows.Count - 1;
                                        if (m_pieza)
                                        {
                                            dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(table2.Rows[0]["piezas"].ToString()));
                                        }
                                        else
                                        {
                                            dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = 1;
                                        }
                                        if (Globales.mp_giro == "RESTAURANT")
                                        {
                                            // Same transaction sequence as above: check the table,
                                            // create the occupation if needed, insert the account
                                            // line, then commit.
                                            if (m_transaccion_restaurant.BeginTransaction())
                                            {
                                                m_consulta = "";
                                                table2 = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + cb_mesas.Text.Replace("'", "''") + "'", "mesaocupada");
                                                if (table2.Rows.Count > 0)
                                                {
                                                    string f_cadu;
                                                    // Expiry text is converted to an SQL literal or null
                                                    // the same way as in the other inserts.
                                                    try
                                                    { f_cadu = function.fechacorta(dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString() + "'"; }
                                                    catch (Exception e)
                                                    { f_cadu = "null"; }

                                                    m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''")
                                                        + "', '" + dgv_articulos.Rows[m_renglon].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[m_renglon].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString() + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["importe"].Value.ToString() + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio_lista"].Value.ToString() + "', "
                                                        + f_cadu + ", '" + dgv_articulos.Rows[m_renglon].Cells["costo_promedio"].Value.ToString() + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["f_ieps"].Value.ToString().Trim().Replace("'", "''") + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value.ToString()
                                                        + "')";
                                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                                    {
                                                        // Failure leaves the method without commit or totals
                                                        // refresh.
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    // Opens the table with the selected waiter, guests
                                                    // and description before saving the line.
                                                    m_consulta = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + cb_meseros.SelectedValue.ToString().Replace("'", "''") + "', '"
                                                    + cb_personas.Text.Replace("'", "''") + "', '" + t_descripcionmesa.Text.Replace("'", "''") + "')";
                                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                                    {
                                                        return;
                                                    }

                                                    //Guardamos Articulo
                                                    string f_cadu;
                                                    try
                                                    { f_cadu = function.fechacorta(dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString() + "'"; }
                                                    catch (Exception e)
                                                    { f_cadu = "null"; }

                                                    m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''")
                                                        + "', '" + dgv_articulos.Rows[m_renglon].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[m_renglon].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString() + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["importe"].Value.ToString() + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio_lista"].Value.ToString() + "', "
                                                        + f_cadu + ", '" + dgv_articulos.Rows[m_renglon].Cells["costo_promedio"].Value.ToString() + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["f_ieps"].Value.ToString().Trim().Replace("'", "''") + "', '"
                                                        + dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value.ToString()
                                                        + "')";
                                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                                    {
                                                        return;
                                                    }

                                                }
                                                // Commits the occupation and account line together.
                                                m_transaccion_restaurant.CommitTransaction();
                                            }
                                        }

                                        totales();
                                    }
                                }
                                else
                                {
                                    // Shows the logo image in place of the product photo when the
                                    // line is not added.
                                    pb_logotelrorex.Visible = true;
                                    pb_foto.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            // Append path for non-concentrate mode or when nothing matched: every
                            // accepted complement becomes its own grid line. An earlier line of
                            // the same article only counts toward the stock check.
                            if (m_caducidad == "No" || (m_caducidad == "Si" && f_caduca != null))
                            {
                                // Worked: 6 units at 15 with a 5% discount gives 90 − 4.5 = 85.5.
                                m_importe = cantidad_complemento * Convert.ToDouble(m_preciolista) - (cantidad_complemento * Convert.ToDouble(m_preciolista)) / 100 * Convert.ToDouble(m_descuento);

                                dgv_articulos.Rows.Add(m_articulo, table2.Rows[0]["descripcion"].ToString(),
                                    function.format_double_cantidad(Convert.ToString(cantidad_complemento)),
                                    function.format_double(m_preciolista.ToString()),
                                    m_descuento, function.format_double(m_importe.ToString()), m_gravado,
                                    function.format_double(m_importe_pieza.ToString()), f_caduca.ToString(),
                                    function.format_double(m_costopromedio.ToString()),
                                    m_ieps,
                                    m_factor_ieps,
                                    factor_inventario);

                                // m_renglon is declared here because this branch does not share
                                // the merge branch's variable.
                                int m_renglon = dgv_articulos.Rows.Count - 1;
                                if (m_pieza)
                                {
                                    // Piece sales record 1/piezas per piece so inventory moves by
                                    // fractions of a unit.
                                    dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = (1 / Convert.ToDouble(table2.Rows[0]["piezas"].ToString()));
                                }
                                else
                                {
                                    dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value = 1;
                                }
                                if (Globales.mp_giro == "RESTAURANT")
                                {
                                    // Same transactional save as the other branches; nothing is
                                    // written if the transaction does not begin.
                                    if (m_transaccion_restaurant.BeginTransaction())
                                    {
                                        m_consulta = "";
                                        // Reuses table2 for the occupancy query; the article row
                                        // is not read again after this point.
                                        table2 = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + cb_mesas.Text.Replace("'", "''") + "'", "mesaocupada");
                                        if (table2.Rows.Count > 0)
                                        {
                                            string f_cadu;
                                            // Converts the line's expiry to a quoted date or SQL
                                            // null.
                                            try
                                            { f_cadu = function.fechacorta(dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString() + "'"; }
                                            catch (Exception e)
                                            { f_cadu = "null"; }

                                            // Saves the new line to the table's open account with
                                            // all its price and tax cells.
                                            m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''")
                                                + "', '" + dgv_articulos.Rows[m_renglon].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[m_renglon].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString() + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["importe"].Value.ToString() + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio_lista"].Value.ToString() + "', "
                                                + f_cadu + ", '" + dgv_articulos.Rows[m_renglon].Cells["costo_promedio"].Value.ToString() + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["f_ieps"].Value.ToString().Trim().Replace("'", "''") + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value.ToString()
                                                + "')";
                                            if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                            {
                                                // Returns without commit, ending processing of the
                                                // remaining complements.
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // Creates the table occupation first, since the table
                                            // has no mesasocupadas row yet.
                                            m_consulta = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + cb_mesas.Text.Replace("'", "''") + "', '" + cb_meseros.SelectedValue.ToString().Replace("'", "''") + "', '"
                                                + cb_personas.Text.Replace("'", "''") + "', '" + t_descripcionmesa.Text.Replace("'", "''") + "')";
                                            if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                            {
                                                return;
                                            }

                                            //Guardamos Articulo
                                            string f_cadu;
                                            // Same expiry conversion as in the occupied-table
                                            // case.
                                            try
                                            { f_cadu = function.fechacorta(dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + dgv_articulos.Rows[m_renglon].Cells["fecha_caducidad"].Value.ToString() + "'"; }
                                            catch (Exception e)
                                            { f_cadu = "null"; }

                                            // Saves the line after the occupation row, in the same
                                            // transaction.
                                            m_consulta = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + cb_mesas.Text.Replace("'", "''")
                                                + "', '" + dgv_articulos.Rows[m_renglon].Cells["codigo"].Value.ToString().Replace("'", "''") + "', '" + dgv_articulos.Rows[m_renglon].Cells["descripcion"].Value.ToString().Replace("'", "''") + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio"].Value.ToString() + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["importe"].Value.ToString() + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["precio_lista"].Value.ToString() + "', "
                                                + f_cadu + ", '" + dgv_articulos.Rows[m_renglon].Cells["costo_promedio"].Value.ToString() + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["ieps"].Value.ToString() + "', '" + dgv_articulos.Rows[m_renglon].Cells["f_ieps"].Value.ToString().Trim().Replace("'", "''") + "', '"
                                                + dgv_articulos.Rows[m_renglon].Cells["factor_inventario"].Value.ToString()
                                                + "')";
                                            if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consulta))
                                            {
                                                return;
                                            }

                                        }
                                        // Makes the occupation and the line permanent together.
                                        m_transaccion_restaurant.CommitTransaction();
                                    }
                                }

                                // Refreshes totals after the new line.
                                totales();
                            }
                            else
                            {
                                // Expiry required but no date captured, so the line is not added
                                // and the logo is shown.
                                pb_logotelrorex.Visible = true;
                                pb_foto.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Insufficient stock only skips this complement; the loop continues with
                        // the next one.
                        MessageBox.Show("La existencia es menor a la cantidad que desea vender", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        pb_logotelrorex.Visible = true;
                        pb_foto.Visible = false;
                    }
                }
            }
        }

    }
}
