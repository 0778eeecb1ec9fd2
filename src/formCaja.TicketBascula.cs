/*
 * Loads the lines of one scale ticket (folio) from cajabascula, joined to articulos, and adds them
 * to the sale grid dgv_articulos. agrega_productos_bascula runs the query and sends each row to
 * one of three adders, chosen by the global no-stock sale flag and the article's sininventario
 * value, then calls totales. agrega_producto_sininventariobascula picks the quantity (ticket or
 * box multiple) and the price (ticket, piece or wholesale). It reprices existing lines when the
 * wholesale quantity is reached, then merges into a matching grid line or adds a new one. Grid
 * cells are read and written as formatted text, so line matching depends on the price text format.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor {
    public partial class formCaja {

        // agrega un producto sin inventario obtenido de la bascula
        private void agrega_producto_sininventariobascula(string m_folio,DataRow m_fila_articulo)
        {
            // declaracion de variables para guardar en la tabla ventatemporal
            string m_codigo = m_fila_articulo["codigo"].ToString();
            double m_existencia = 0;
            double m_cantidad = 0;
            double m_precio_b = 0;
            double m_precio = 0;
            double m_descuento = 0;
            double m_importe = 0;
            double m_costo_promedio = 0;
            double m_impuestoieps = 0;
            bool m_repetido = false; // para agrupar el producto en el grid
            System.Text.StringBuilder m_iva = new System.Text.StringBuilder();
            System.Text.StringBuilder m_preciomayoreo = new System.Text.StringBuilder();
            System.Text.StringBuilder m_fechacad = new System.Text.StringBuilder();
            System.Text.StringBuilder m_ieps = new System.Text.StringBuilder();
            double m_importe_final = 0;
            // m_inputCantidad is the quantity this call adds. It starts as the ticket's cantidad
            // and is replaced only in the box-sale case.
            double m_inputCantidad = 0;
            double m_precio_f = 1;
            // incrementar el campo cantidad en vez de agregar otro renglon

            m_inputCantidad = System.Convert.ToDouble(m_fila_articulo["cantidad"].ToString());
            // An empty precio counts as 0 instead of throwing. The same empty-to-zero guard covers
            // the article columns, which the LEFT JOIN leaves empty when the code has no article.
            m_precio = m_fila_articulo["precio"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["precio"].ToString()) : 0;
            m_importe_final = m_fila_articulo["precio"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["precio"].ToString()) : 0;

            // Box sale: when the code is the article's box code and cantidadcaja is positive, the
            // quantity becomes the on-screen t_cantidad times the box size, ignoring the ticket's
            // cantidad. For example, t_cantidad 2 and cantidadcaja 12 give 24 units.
            if (m_codigo == m_fila_articulo["codigocaja"].ToString() && (System.Convert.ToDouble(m_fila_articulo["cantidadcaja"].ToString() != "" ? m_fila_articulo["cantidadcaja"].ToString() : "0") > 0))
            {
                m_inputCantidad = System.Convert.ToDouble(t_cantidad.Text) * System.Convert.ToDouble(m_fila_articulo["cantidadcaja"].ToString());
                m_codigo = m_fila_articulo["codigo"].ToString();
            }
            else
            {
                m_codigo = m_fila_articulo["codigo"].ToString();
                // Selling by piece is offered only when preciopieza and piezas are both positive.
                // On Yes the price becomes preciopieza; on No the ticket price stays. The dialog
                // holds up the row loop in agrega_productos_bascula until it is answered.
                if (System.Convert.ToDouble(m_fila_articulo["preciopieza"].ToString() != "" ? m_fila_articulo["preciopieza"].ToString() : "0") > 0)
                    if (System.Convert.ToDouble(m_fila_articulo["piezas"].ToString() != "" ? m_fila_articulo["piezas"].ToString() : "0") > 0)
                        if (MessageBox.Show("Desea vender este producto por pieza?\nPrecio: $" + function.format_double(m_fila_articulo["preciopieza"].ToString()), "Por pieza?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            m_importe_final = System.Convert.ToDouble(m_fila_articulo["preciopieza"].ToString());
                            m_precio = m_fila_articulo["preciopieza"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["preciopieza"].ToString()) : 0;
                        }
            }

            // valida precio de mayoreo
            double m_cantidad_total = 0;
            // Adds up the quantity already in the grid for this code across all its lines, so the
            // wholesale threshold counts earlier scans too.
            for (int m_contador = 0; m_contador < dgv_articulos.Rows.Count; m_contador++)
            {
                if (dgv_articulos.Rows[m_contador].Cells["codigo"].Value.ToString() == m_codigo)
                {
                    m_cantidad_total = m_cantidad_total + System.Convert.ToDouble(dgv_articulos.Rows[m_contador].Cells["cantidad"].Value.ToString());
                }
            }

            // Wholesale applies when preciomayoreo and cantidadmayoreo are positive and the grid
            // total plus this quantity reaches cantidadmayoreo. For example, 4 in the grid plus 2
            // now against a threshold of 6 gives 6 <= 6, so the wholesale price is used.
            if (System.Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString() != "" ? m_fila_articulo["preciomayoreo"].ToString() : "0") > 0)
                if (System.Convert.ToDouble(m_fila_articulo["cantidadmayoreo"].ToString() != "" ? m_fila_articulo["cantidadmayoreo"].ToString() : "0") > 0)
                    if ((System.Convert.ToDouble(m_fila_articulo["cantidadmayoreo"].ToString() != "" ? m_fila_articulo["cantidadmayoreo"].ToString() : "0") <= (m_cantidad_total + m_inputCantidad)))
                    {
                        m_importe_final = m_fila_articulo["preciomayoreo"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString()) : 0;
                        m_precio = m_fila_articulo["preciomayoreo"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["preciomayoreo"].ToString()) : 0;
                        // Every existing line of this code is repriced before the merge scan, so
                        // its precio text equals the new m_precio_b text and it can merge with
                        // this line.
                        for (int m_contador = 0; m_contador < dgv_articulos.Rows.Count; m_contador++)
                        {
                            if (dgv_articulos.Rows[m_contador].Cells["codigo"].Value.ToString() == m_codigo)
                            {
                                dgv_articulos.Rows[m_contador].Cells["precio"].Value = System.Convert.ToDouble(m_importe_final).ToString("####0.00");
                                // importe is cantidad times precio, less descuento percent of that
                                // amount. For example, 3 at 10.00 with descuento 10 gives 30 - 3 =
                                // 27. Every line recomputed below uses the same formula.
                                dgv_articulos.Rows[m_contador].Cells["importe"].Value = function.format_double((
                                    (System.Convert.ToDouble(dgv_articulos.Rows[m_contador].Cells["cantidad"].Value.ToString()) * System.Convert.ToDouble(dgv_articulos.Rows[m_contador].Cells["precio"].Value.ToString())) -
                                    ((System.Convert.ToDouble(dgv_articulos.Rows[m_contador].Cells["cantidad"].Value.ToString()) * System.Convert.ToDouble(dgv_articulos.Rows[m_contador].Cells["precio"].Value.ToString())) / 100 * System.Convert.ToDouble(dgv_articulos.Rows[m_contador].Cells["descuento"].Value.ToString()))).ToString());
                            }
                        }
                    }
            m_existencia = m_fila_articulo["existencia"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["existencia"].ToString()) : 0;
            m_costo_promedio = m_fila_articulo["costo"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["costo"].ToString()) : 0;

            m_descuento = m_fila_articulo["descuento"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["descuento"].ToString()) : 0;

            m_impuestoieps = m_fila_articulo["ieps"].ToString() != "" ? System.Convert.ToDouble(m_fila_articulo["ieps"].ToString()) : 0;
            // Only a Si/No flag for iva reaches the grid, not the rate itself.
            m_iva.Append(System.Convert.ToDouble(m_fila_articulo["iva"].ToString()) > 0 ? "Si" : "No");
            m_ieps.Append(m_fila_articulo["factorieps"].ToString());

            // m_precio_b is the price actually charged (ticket, piece or wholesale) and is what the
            // merge match compares against; m_precio also goes into the later column.
            m_precio_b = m_precio;
            m_precio_f = System.Convert.ToDouble(m_fila_articulo["factorinventario"].ToString());
            // The expiry date goes through fechacorta so it can be compared with the
            // fecha_caducidad cells. An empty date stays empty, which turns off the date-based
            // match below.
            m_fechacad.Append(m_fila_articulo["fechacaducidad"].ToString() != "" ? function.fechacorta(m_fila_articulo["fechacaducidad"].ToString()) : "");

            // Looks for a grid line to merge into. A line matching code, expiry date and price
            // text is taken at once, and a line matching only code and price is also accepted.
            // Prices are compared as text formatted ###0.00, so 12.5 must appear as 12.50 in the
            // cell.
            foreach (DataGridViewRow m_fila in dgv_articulos.Rows)
            {
                if (m_fila.Cells["codigo"].Value.ToString() == m_codigo && m_fechacad.ToString() != "" &&
                    m_fila.Cells["fecha_caducidad"].Value.ToString() == m_fechacad.ToString() && m_fila.Cells["precio"].Value.ToString() == m_precio_b.ToString("###0.00"))
                {
                    // With mp_concentrar on, the matching line's quantity becomes the base to add
                    // to. With it off, m_repetido stays false, so a separate line is always added.
                    if (Globales.mp_concentrar == true)
                    {
                        // si se agrupan los productos anteriores a este punto
                        m_repetido = true;
                        m_cantidad = System.Convert.ToDouble(m_fila.Cells["cantidad"].Value.ToString());
                        break;
                    }
                    else
                    {
                        // mantiene separado cada articulo anterior 
                        m_repetido = false;
                        m_cantidad = m_cantidad + System.Convert.ToDouble(m_fila.Cells["cantidad"].Value.ToString());
                        break;
                    }
                }
                else if (m_fila.Cells["codigo"].Value.ToString() == m_codigo && m_fila.Cells["precio"].Value.ToString() == m_precio_b.ToString("###0.00"))
                {
                    if (Globales.mp_concentrar == true)
                    {
                        // si se agrupan los productos anteriores a este punto
                        m_repetido = true;
                        // Without an expiry date the scan stops at the first matching line, whose
                        // quantity is kept as the base; with one it keeps looking for a date match.
                        m_cantidad = System.Convert.ToDouble(m_fila.Cells["cantidad"].Value.ToString());
                        if (m_fechacad.ToString() == "")
                            break;
                    }
                    else
                    {
                        // mantiene separado cada articulo anterior 
                        m_repetido = false;
                        m_cantidad = m_cantidad + System.Convert.ToDouble(m_fila.Cells["cantidad"].Value.ToString());
                    }
                }
            }

            // Merge path, reached only in mp_concentrar mode. m_repetido can also be set by a
            // code-and-price match whose expiry date differs.
            if (m_repetido == true)
            {
                int m_numero_fila = -1;
                if (m_fechacad.ToString() != "")
                {
                    // Finds the exact code, date and price line again. If the only match had
                    // another expiry date, none is found and the else adds a new line, so
                    // different dates stay on separate lines.
                    for (int m_contador = 0; m_contador < dgv_articulos.Rows.Count; m_contador++)
                    {
                        if (dgv_articulos.Rows[m_contador].Cells["codigo"].Value.ToString() == m_codigo && m_fechacad.ToString() != "" &&
                            dgv_articulos.Rows[m_contador].Cells["fecha_caducidad"].Value.ToString() == m_fechacad.ToString() && dgv_articulos.Rows[m_contador].Cells["precio"].Value.ToString() == m_precio_b.ToString("###0.00"))
                        {
                            m_numero_fila = m_contador;
                            break;
                        }
                    }

                    if (m_numero_fila >= 0)
                    {
                        // The new quantity is the base quantity plus this call's quantity. For
                        // example, 1.500 on the line and 0.750 from the ticket give 2.250, and
                        // importe is then recomputed from the updated cells.
                        dgv_articulos.Rows[m_numero_fila].Cells["cantidad"].Value = function.format_double((m_inputCantidad + System.Convert.ToDouble(m_cantidad)).ToString());
                        dgv_articulos.Rows[m_numero_fila].Cells["importe"].Value = function.format_double((
                                (System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["cantidad"].Value.ToString()) * System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["precio"].Value.ToString())) -
                                ((System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["cantidad"].Value.ToString()) * System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["precio"].Value.ToString())) / 100 * System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["descuento"].Value.ToString()))).ToString());
                    }
                    else
                    {
                        m_importe = m_inputCantidad * System.Convert.ToDouble(m_precio_b) - ((m_inputCantidad * System.Convert.ToDouble(m_precio_b)) / 100 * System.Convert.ToDouble(m_descuento));
                        // Values fill the grid columns by position: code, description, quantity,
                        // charged price, discount, importe, iva flag, price, expiry date, cost,
                        // ieps, ieps factor, inventory factor.
                        dgv_articulos.Rows.Add(m_codigo, m_fila_articulo["descripcion"].ToString(), function.format_double_cantidad(System.Convert.ToString(m_inputCantidad)),
                            function.format_double(m_precio_b.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_iva.ToString(),
                            function.format_double(m_precio.ToString()), m_fechacad.ToString(), function.format_double(m_costo_promedio.ToString()), m_impuestoieps, m_ieps.ToString(), m_precio_f);
                        m_numero_fila = dgv_articulos.Rows.Count - 1;
                    }
                }
                else
                {
                    // Without an expiry date the scan stopped at the first code-and-price line.
                    // This loop finds that same line, so m_numero_fila is not left at -1.
                    for (int m_contador = 0; m_contador < dgv_articulos.Rows.Count; m_contador++)
                    {
                        if (dgv_articulos.Rows[m_contador].Cells["codigo"].Value.ToString() == m_codigo && dgv_articulos.Rows[m_contador].Cells["precio"].Value.ToString() == m_precio_b.ToString("###0.00"))
                        {
                            m_numero_fila = m_contador;
                            break;
                        }
                    }
                    dgv_articulos.Rows[m_numero_fila].Cells["cantidad"].Value = function.format_double((m_inputCantidad + System.Convert.ToDouble(m_cantidad)).ToString());
                    dgv_articulos.Rows[m_numero_fila].Cells["importe"].Value = function.format_double((
                            (System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["cantidad"].Value.ToString()) * System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["precio"].Value.ToString())) -
                            ((System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["cantidad"].Value.ToString()) * System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["precio"].Value.ToString())) / 100 * System.Convert.ToDouble(dgv_articulos.Rows[m_numero_fila].Cells["descuento"].Value.ToString()))).ToString());
                }
            }
            else
            {
                // A new line's importe uses the same discount formula on this quantity alone, in
                // the same column order as the add in the date branch.
                m_importe = m_inputCantidad * System.Convert.ToDouble(m_precio_b) - ((m_inputCantidad * System.Convert.ToDouble(m_precio_b)) / 100 * System.Convert.ToDouble(m_descuento));
                dgv_articulos.Rows.Add(m_codigo, m_fila_articulo["descripcion"].ToString(), function.format_double_cantidad(System.Convert.ToString(m_inputCantidad)),
                    function.format_double(m_precio_b.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_iva.ToString(),
                    function.format_double(m_precio.ToString()), m_fechacad.ToString(), function.format_double(m_costo_promedio.ToString()), m_impuestoieps, m_ieps.ToString(), m_precio_f);
            }
            // Runs after the grid has been updated, with the final code.
            complementos_con_existencia(m_codigo);
            t_codigo.Clear();
            t_codigo.Focus();
            // Resets the entry boxes for the next scan. Setting t_cantidad back to 1 matters
            // because the box-sale branch reads it.
            t_cantidad.Text = "1";
        }
        
        // agrega productos obtenidos por medio de la bascula
        private void agrega_productos_bascula(string m_folio)
        {
            // Only cajas whose mp_caja number is below 90 import scale tickets. For any other caja
            // the method does nothing, not even totales.
            if (System.Convert.ToInt16(Globales.mp_caja) < 90)
            {
                // Converting the folio through Int32 turns text like 007 into 7. A non-numeric
                // folio throws FormatException before it is concatenated into the SQL.
                m_folio = System.Convert.ToInt32(m_folio).ToString();
                // Ticket lines arrive in fechasistema order, so wholesale totals and merges build
                // up in that order. articulos supplies stock, wholesale, box and piece data; for a
                // code with no article those columns come back empty.
                DataTable m_tabla = inicia("SELECT cajabascula.codigo,cajabascula.descripcion,cajabascula.cantidad,cajabascula.precio,cajabascula.descuento,cajabascula.preciolista,cajabascula.iva,cajabascula.usuario,cajabascula.turno,cajabascula.caja,cajabascula.costoultimo,cajabascula.fechasistema,cajabascula.fechacaducidad,cajabascula.factorinventario,cajabascula.ieps,cajabascula.factorieps, articulos.existencia, articulos.costopromedio, articulos.cantidadmayoreo, articulos.preciomayoreo, articulos.sininventario, articulos.codigocaja, articulos.cantidadcaja, articulos.preciopieza, articulos.piezas, articulos.costo FROM cajabascula LEFT JOIN articulos ON (cajabascula.codigo = articulos.codigo) WHERE cajabascula.folio = " + m_folio + " ORDER BY cajabascula.fechasistema", "cajabascula");
                foreach (DataRow m_fila_articulo in m_tabla.Rows)
                {
                    // The global no-stock sale flag takes precedence; otherwise sininventario
                    // decides. Only the exact text False goes to the stock-tracked adder, so an
                    // empty value from the LEFT JOIN lands in
                    // agrega_producto_sininventariobascula.
                    if (Globales.mp_venta_sin_existencia == true)
                    {
                        agrega_producto_sinexistenciabascula(m_folio, m_fila_articulo);
                    }
                    else if (m_fila_articulo["sininventario"].ToString() == "False")
                    {
                        agrega_producto_conexistenciabascula(m_folio, m_fila_articulo);
                    }
                    else
                    {
                        agrega_producto_sininventariobascula(m_folio, m_fila_articulo);
                    }
                }
                // totales runs once after every ticket line has been added, not once per line.
                totales();
            }
        }
    }
}
