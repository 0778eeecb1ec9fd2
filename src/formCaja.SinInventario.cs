/*
 * Adds one product to the sale grid dgv_articulos, looked up by article code or box code, after
 * working out its quantity and unit price. The method reads the article row, checks any
 * complements against their stock, and settles box, per-piece and wholesale pricing. It then
 * applies the IVA and IEPS rules from Globales and asks for an expiry date when the product is
 * perishable. It either merges the quantity into a matching grid row or appends a new row; in
 * RESTAURANT mode it also writes the change to cuentasabiertas, and to mesasocupadas for a table's
 * first item. totales() recomputes the sale after each change, and sql_texto escapes every text
 * value placed inside a quoted SQL literal.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor {
	public partial class formCaja:Form {
		/// <summary>
		/// Reads the quantity from t_cantidad and the mode flags Globales.mp_concentrar,
		/// mp_inva_incluido, mp_iva and mp_giro. The code must match an article's codigo or
		/// codigocaja, because every step after the complement check reads m_datos.Rows[0] without
		/// checking the row count. Every grid row it adds or merges ends with factor_inventario 0.
		/// </summary>
		private void agrega_producto_sininventario(string m_codigo) {
			double m_cantidad_anterior=0;
			double m_cantidad=0;
			double m_importe=0;
			double m_descuento=0;
			double m_existencia=0;
			double m_costo_promedio=0;
			double m_precio_lista=0;
			double m_ieps=0;
			// m_concentrar is set by the grid scans and decides between merging into an existing
			// row and always appending. m_bandera marks a per-piece sale and keeps wholesale
			// pricing from applying.
			bool m_concentrar=false;
			bool m_bandera=false;
			// m_gravada and m_caduca hold the text Si or No and are compared as strings below.
			// m_fechacaducidad stays empty unless an expiry date was entered.
			StringBuilder m_gravada=new StringBuilder();
			StringBuilder m_caduca=new StringBuilder();
			StringBuilder m_fechacaducidad=new StringBuilder();
			StringBuilder m_factorieps=new StringBuilder();
			double m_preciosiniva=0;
			double m_piva=0;
			double m_pieps=0;
			double m_preciofinal=0;
			double m_cantidad_agregar=0;
			// Stays 0. It is passed into Rows.Add, and the factor_inventario cell is set to 0
			// again right after each add.
			double m_factor_inventario=0;
			// Both lookups select the same columns, so later code reads one row shape whether the
			// code matched codigo or codigocaja.
			DataTable m_datos=inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, costo, cantidadmayoreo,preciomayoreo FROM articulos WHERE (codigo='"+sql_texto(m_codigo)+"')","articulos");
			// A box barcode finds nothing by codigo, so the lookup retries on codigocaja. The box
			// case itself is detected later by comparing the scanned code with codigocaja.
			if(m_datos.Rows.Count==0) m_datos=inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, costo, cantidadmayoreo,preciomayoreo FROM articulos WHERE (codigocaja='"+sql_texto(m_codigo)+"')","articulos");
            
			// verificamos si existe complemento
			DataTable m_complementos=inicia("SELECT codigo, complemento, cantidad FROM complementos where codigo='"+sql_texto(m_codigo)+"'","complementos");
        // Complements are looked up by the scanned code as given, before it is normalised to the
        // article code. Each complement is resolved by codigo, then by codigocaja, and is skipped
        // when neither matches.
        foreach(DataRow m_row in m_complementos.Rows) {
			  DataTable m_datos1=inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, costo, cantidadmayoreo,preciomayoreo FROM articulos WHERE (codigo = '" + sql_texto(m_row["complemento"].ToString()) + "')", "articulos");
			  if(m_datos1.Rows.Count==0) m_datos1=inicia("SELECT codigo, descripcion, existencia, precio, descuento, tipodescuento, gravado, caducidad, costopromedio, ieps, factorieps, codigocaja, cantidadcaja, piezas, preciopieza, costo, cantidadmayoreo,preciomayoreo FROM articulos WHERE (codigocaja='" + sql_texto(m_row["complemento"].ToString()) + "')", "articulos");
			  if(m_datos1.Rows.Count==0) continue;
			  foreach (DataGridViewRow row in dgv_articulos.Rows) {
					// Gathers how many of this complement are already in the grid. In concentrate
					// mode the last matching row's quantity replaces the value; otherwise all
					// matching rows are added up.
					if(row.Cells["codigo"].Value.ToString()==m_datos1.Rows[0]["codigo"].ToString()) {
                        if (Globales.mp_concentrar)
                        {
                            m_concentrar = true;
                            m_cantidad_anterior = Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
                        }
                        else
                        {
                            m_concentrar = false;
                            m_cantidad_anterior += Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
                        }
					}
			  }
				double m_factor_complemento=Convert.ToDouble(m_row["cantidad"].ToString());
				// An empty existencia counts as 0 stock, and the empty numeric columns read later
				// are treated the same way.
				double m_existencia_complemento=Convert.ToDouble(m_datos1.Rows[0]["existencia"].ToString()!=""?m_datos1.Rows[0]["existencia"].ToString():"0");
				// Needed stock is the complement factor times the typed quantity plus what is
				// already in the grid. For example, factor 2, quantity 3 and 1 already listed need
				// 7, which passes with existencia 10. The first complement that fails ends the
				// loop, so later complements are not checked.
				if((m_factor_complemento*Convert.ToDouble(t_cantidad.Text))+m_cantidad_anterior<=m_existencia_complemento) {
					// no envia mensaje
				} else {
					break;
				}
			}
            
			// Starts as the typed quantity; only the box case below rescales it.
			m_cantidad=Convert.ToDouble(t_cantidad.Text);
			// Both prices start at the unit precio, or 0 when it is empty. The box, piece and
			// wholesale rules may replace them.
			m_precio_lista=(m_datos.Rows[0]["precio"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["precio"].ToString()):0);
			m_preciofinal=(m_datos.Rows[0]["precio"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["precio"].ToString()):0);
			// verificamos que la lectura sea por caja y que venda por caja
			if(m_codigo==m_datos.Rows[0]["codigocaja"].ToString()&& Convert.ToDouble(m_datos.Rows[0]["cantidadcaja"].ToString()!=""?m_datos.Rows[0]["cantidadcaja"].ToString():"0")>0) {
				m_cantidad=Convert.ToDouble(t_cantidad.Text)*Convert.ToDouble(m_datos.Rows[0]["cantidadcaja"].ToString());
				m_codigo=m_datos.Rows[0]["codigo"].ToString();
			}
			// si no es por piezas y en caso de que pueda vender por piezas
			else {
				m_codigo=m_datos.Rows[0]["codigo"].ToString();
				// Only articles with both a positive preciopieza and a positive piezas get the
				// per-piece prompt. Answering Yes swaps in the piece price but leaves the quantity
				// as typed.
				if(Convert.ToDouble(m_datos.Rows[0]["preciopieza"].ToString()!=""?m_datos.Rows[0]["preciopieza"].ToString():"0")>0&&Convert.ToDouble(m_datos.Rows[0]["piezas"].ToString()!=""?m_datos.Rows[0]["piezas"].ToString():"0")>0) {
					// preguntamos si desea vender por pieza
					if(MessageBox.Show("Desea vender este producto por pieza?\nPrecio: $"+function.format_double(m_datos.Rows[0]["preciopieza"].ToString()),"Por pieza?",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes) {
						m_precio_lista=Convert.ToDouble(m_datos.Rows[0]["preciopieza"].ToString());
						m_preciofinal=(m_datos.Rows[0]["preciopieza"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["preciopieza"].ToString()):0);
						m_bandera=true;
					}
				}
			}

			m_cantidad_agregar=0;
			// Totals the units of this article already in the grid, so the wholesale threshold
			// counts the whole sale and not just this scan.
			for(int x=0;x<dgv_articulos.Rows.Count;x++) {
				if(dgv_articulos.Rows[x].Cells["codigo"].Value.ToString()==m_codigo) {
					m_cantidad_agregar+=Convert.ToDouble(dgv_articulos.Rows[x].Cells["cantidad"].Value.ToString());
				}
			}
			// Wholesale applies when the sale is not by piece, preciomayoreo and cantidadmayoreo
			// are both positive, and the running total reaches cantidadmayoreo. For example,
			// threshold 10 with 6 listed and 4 added gives 10 <= 10, so the wholesale price is
			// used.
			if(!m_bandera&&Convert.ToDouble(m_datos.Rows[0]["preciomayoreo"].ToString()!=""?m_datos.Rows[0]["preciomayoreo"].ToString():"0")>0&&Convert.ToDouble(m_datos.Rows[0]["cantidadmayoreo"].ToString()!=""?m_datos.Rows[0]["cantidadmayoreo"].ToString():"0")>0&&Convert.ToDouble(m_datos.Rows[0]["cantidadmayoreo"].ToString()!=""?m_datos.Rows[0]["cantidadmayoreo"].ToString():"0")<=m_cantidad_agregar+m_cantidad) {
					m_precio_lista=(m_datos.Rows[0]["preciomayoreo"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["preciomayoreo"].ToString()):0);
					m_preciofinal=(m_datos.Rows[0]["preciomayoreo"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["preciomayoreo"].ToString()):0);
					//cambiamos precio de los articulos agregados
					for(int x=0;x<dgv_articulos.Rows.Count;x++) {
						if(dgv_articulos.Rows[x].Cells["codigo"].Value.ToString()==m_codigo) {
							// Existing rows are repriced in place. precio gets IVA added when
							// prices exclude IVA and the article is taxed, e.g. 100 at mp_iva 16
							// becomes 116.00. importe is recomputed as quantity times price minus
							// the row's percentage discount.
							dgv_articulos.Rows[x].Cells["precio"].Value=Convert.ToDouble((!Globales.mp_inva_incluido&&m_datos.Rows[0]["gravado"].ToString()=="True")?m_precio_lista*((Convert.ToDouble(Globales.mp_iva)/100.0)+1.0):m_precio_lista).ToString("####0.00");
							dgv_articulos.Rows[x].Cells["importe"].Value=function.format_double((Convert.ToDouble(dgv_articulos.Rows[x].Cells["cantidad"].Value.ToString())*Convert.ToDouble(dgv_articulos.Rows[x].Cells["precio"].Value.ToString())-Convert.ToDouble(dgv_articulos.Rows[x].Cells["cantidad"].Value.ToString())*Convert.ToDouble(dgv_articulos.Rows[x].Cells["precio"].Value.ToString())/100*Convert.ToDouble(dgv_articulos.Rows[x].Cells["descuento"].Value.ToString())).ToString());
						}
					}
				}
			m_existencia=(m_datos.Rows[0]["existencia"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["existencia"].ToString()):0);
			// The cost shown in the grid comes from the costo column.
			m_costo_promedio=(m_datos.Rows[0]["costo"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["costo"].ToString()):0);
			
			// Only tipodescuento F carries the stored percentage discount. Any other type gives 0,
			// so the new row's importe has no discount.
			if(m_datos.Rows[0]["tipodescuento"].ToString()=="F")
				m_descuento=(m_datos.Rows[0]["descuento"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["descuento"].ToString()):0);
			else
				m_descuento=0;
			// IEPS
			m_ieps=(m_datos.Rows[0]["ieps"].ToString()!=""?Convert.ToDouble(m_datos.Rows[0]["ieps"].ToString()):0);
			m_gravada.Append(m_datos.Rows[0]["gravado"].ToString()=="True"?"Si":"No");
			m_factorieps.Append(m_datos.Rows[0]["factorieps"].ToString());
			// Recomputes m_preciofinal from m_precio_lista, so the box, piece or wholesale choice
			// above reaches the grid only through m_precio_lista.
			if(Globales.mp_inva_incluido) {
				// si el producto esta gravado con iva calculamos
				if(m_gravada.ToString()=="Si") {
					m_preciofinal=m_precio_lista;
					if(m_factorieps.ToString()=="T") {
						// Factor T: the price holds IEPS as a percentage beneath IVA, so both are
						// divided out. For example, 116 with mp_iva 16 and ieps 0 gives 100.
						m_preciosiniva=m_preciofinal/((100.0+Convert.ToDouble(m_ieps))/100);
						m_preciosiniva=m_preciosiniva/((100.0+Convert.ToDouble(Globales.mp_iva))/100);
					} else if(m_factorieps.ToString()=="C") {
						// Factor C: IEPS is a fixed amount, subtracted after IVA is divided out.
						// For example, 116 with mp_iva 16 and ieps 5 gives 95.
						m_preciosiniva=m_preciofinal/((100.0+Convert.ToDouble(Globales.mp_iva))/100);
						m_preciosiniva=m_preciosiniva-m_ieps;
					} else {
						m_preciosiniva=m_preciofinal/((100.0+Convert.ToDouble(Globales.mp_iva))/100);
					}
					// Both tax parts are percentages of the net price; net 100 at mp_iva 16 gives
					// an IVA part of 16.
					m_piva=(m_preciosiniva/100)*Convert.ToDouble(Globales.mp_iva);
					m_pieps=(m_preciosiniva/100)*m_ieps;
				} else {
					// Untaxed articles carry no IVA or IEPS part, and their net price equals the
					// list price.
					m_preciofinal=m_precio_lista;
					m_preciosiniva=m_precio_lista;
					m_piva=0;
					m_pieps=0;
				}
			} else {
				if(m_gravada.ToString()=="Si") {
					// When stored prices exclude IVA, taxed articles get it added to the final
					// price, e.g. 50 at mp_iva 16 gives 58. m_precio_lista keeps the net value.
					m_preciofinal=m_precio_lista*((Convert.ToDouble(Globales.mp_iva)/100.0)+1.0);
				} else {
					m_preciofinal=m_precio_lista;
				}
			}
			m_caduca.Append(m_datos.Rows[0]["caducidad"].ToString()=="True"?"Si":"No");
			// si el producto es perecedero
			if(m_caduca.ToString()=="Si") {
				// Perishables open a modal dialog, and the date is then read from
				// Globales.mp_fechacaducidad. When it comes back empty, the product is not added
				// below.
				formFechaCaducidad m_forma=new formFechaCaducidad();
				m_forma.m_codigo=m_codigo;
				m_forma.m_descripcion=m_datos.Rows[0]["descripcion"].ToString();
				m_forma.ShowDialog();
				m_fechacaducidad.Append(Globales.mp_fechacaducidad);
			} else {
				m_fechacaducidad=new StringBuilder();
			}
			// Looks for a grid row to merge into. A row matches on code and on its precio cell
			// text equalling m_preciofinal formatted as ###0.00 (116 gives "116.00"). When a date
			// was entered and the row also has that date, the scan stops there. A code-and-price
			// match that ignores the date does not stop the scan, so in concentrate mode the last
			// such row's quantity wins.
			foreach(DataGridViewRow row in dgv_articulos.Rows) {
                if (row.Cells["codigo"].Value.ToString() == m_codigo && m_fechacaducidad.ToString() != "" && row.Cells["fecha_caducidad"].Value.ToString() == m_fechacaducidad.ToString() && row.Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                {
                    if (Globales.mp_concentrar)
                    {
                        m_concentrar = true;
                        m_cantidad_anterior = Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
                        break;
                    }
                    else
                    {
                        m_concentrar = false;
                        m_cantidad_anterior += Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
                        break;
                    }
                }
				else if(row.Cells["codigo"].Value.ToString()==m_codigo&&row.Cells["precio"].Value.ToString()==m_preciofinal.ToString("###0.00")) {
					if(Globales.mp_concentrar) {
						m_concentrar=true;
						m_cantidad_anterior=Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
					} else {
						m_concentrar=false;
						m_cantidad_anterior+=Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
					}
				}
			}
			if(t_cantidad.Text=="") {
				t_cantidad.Text="1";
			}
            
			// In concentrate mode the product merges into an existing row when one matches.
			// Otherwise every scan gets its own new row.
			if(m_concentrar) {
				// encontramos la fila
				int m_fila=-1;
				// With an expiry date, only a row with the same code, date and price is merged, so
				// the same product with another date or price stays on its own row.
				if (m_fechacaducidad.ToString() != "")
                {
                    for (int x = 0; x < dgv_articulos.Rows.Count; x++)
                    {
                        if (dgv_articulos.Rows[x].Cells["codigo"].Value.ToString() == m_codigo && m_fechacaducidad.ToString() != "" && dgv_articulos.Rows[x].Cells["fecha_caducidad"].Value.ToString() == m_fechacaducidad.ToString() && dgv_articulos.Rows[x].Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00"))
                        {
                            m_fila = x;
                            break;
                        }
                    }
                    if (m_fila >= 0)
                    {
                        // The new quantity is the scanned amount plus the matched row's quantity,
                        // e.g. 3 listed plus 2 gives 5. importe is then recomputed from the cell
                        // values using the row's discount.
                        dgv_articulos.Rows[m_fila].Cells["cantidad"].Value = function.format_double((m_cantidad + Convert.ToDouble(m_cantidad_anterior)).ToString());
                        dgv_articulos.Rows[m_fila].Cells["importe"].Value = function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString()) - Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString()) / 100 * Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["descuento"].Value.ToString())).ToString());
                        // A merged row is reset to factor_inventario 0, the same as a new row.
                        dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value = 0;
                        if (Globales.mp_giro == "RESTAURANT")
                        {
                            // Open table accounts are matched by code, table and price, the same
                            // key used to find the grid row.
                            function.inicia("UPDATE cuentasabiertas SET cantidad=" + dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString() + ", importe=" + dgv_articulos.Rows[m_fila].Cells["importe"].Value.ToString() + ", factorinventario=" + dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value.ToString() + " WHERE codigo='" + sql_texto(dgv_articulos.Rows[m_fila].Cells["codigo"].Value.ToString()) + "' AND mesa='" + sql_texto(cb_mesas.Text) + "' AND precio=" + dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString(), "ActualizaMesa");
                        }
                        // totales() recomputes the sale after every grid change.
                        totales();
                    }
                    else
                    {
                        m_importe = m_cantidad * Convert.ToDouble(m_preciofinal) - (m_cantidad * Convert.ToDouble(m_preciofinal) / 100) * Convert.ToDouble(m_descuento);
                        // Values follow the grid's column order: codigo, descripcion, cantidad,
                        // precio, descuento, importe, iva (which holds Si or No), precio_lista,
                        // fecha_caducidad, costo_promedio, ieps, f_ieps, factor_inventario. The
                        // INSERTs below read these cells back by those names.
                        dgv_articulos.Rows.Add(m_codigo, m_datos.Rows[0]["descripcion"].ToString(), function.format_double_cantidad(Convert.ToString(m_cantidad)), function.format_double(m_preciofinal.ToString()), m_descuento, function.format_double(m_importe.ToString()), m_gravada.ToString(), function.format_double(m_precio_lista.ToString()), m_fechacaducidad.ToString(), function.format_double(m_costo_promedio.ToString()), m_ieps, m_factorieps.ToString(), m_factor_inventario);
                        // The added row is the last one, and the restaurant INSERTs read their
                        // values from it.
                        m_fila = dgv_articulos.Rows.Count - 1;
                        dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value = 0;
                        // guardamos
                        if (Globales.mp_giro == "RESTAURANT")
                        {
                            // Writes the new item inside one transaction. A table already in
                            // mesasocupadas only gets a cuentasabiertas row; otherwise the table
                            // is opened first with waiter, guests and description. A failed
                            // command returns at once, skipping the commit, totales() and the
                            // input reset, while the grid row stays.
                            if (m_transaccion_restaurant.BeginTransaction())
                            {
                                string m_consignacion = "";
                                DataTable dt_mesa = m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='" + sql_texto(cb_mesas.Text) + "'", "mesaocupada");
                                if (dt_mesa.Rows.Count > 0)
                                {
                                    string m_fechaconsignacion = "";
                                    try
                                    {
                                        // An empty or unparseable expiry date is written as SQL
                                        // null; otherwise the cell text is inserted in quotes.
                                        m_fechaconsignacion = function.fechacorta(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + sql_texto(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString()) + "'";
                                    }
                                    catch (Exception fecha)
                                    {
                                        m_fechaconsignacion = "null";
                                    }
                                    m_consignacion = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + sql_texto(cb_mesas.Text) + "', '" + sql_texto(dgv_articulos.Rows[m_fila].Cells["codigo"].Value.ToString()) + "', '" + sql_texto(dgv_articulos.Rows[m_fila].Cells["descripcion"].Value.ToString()) + "', '" + dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["importe"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["precio_lista"].Value.ToString() + "', " + m_fechaconsignacion + ", '" + dgv_articulos.Rows[m_fila].Cells["costo_promedio"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["ieps"].Value.ToString() + "', '" + sql_texto(dgv_articulos.Rows[m_fila].Cells["f_ieps"].Value.ToString().Trim()) + "', '" + dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value.ToString() + "')";
                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    // The mesasocupadas row is inserted before the item, so a
                                    // table's first item opens the table within the same
                                    // transaction.
                                    m_consignacion = "INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('" + sql_texto(cb_mesas.Text) + "', '" + sql_texto(cb_meseros.SelectedValue.ToString()) + "', '" + sql_texto(cb_personas.Text) + "', '" + sql_texto(t_descripcionmesa.Text) + "')";
                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion))
                                    {
                                        return;
                                    }
                                    string m_fechaconsignacion = "";
                                    try
                                    {
                                        m_fechaconsignacion = function.fechacorta(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString()) == "" ? "null" : "'" + sql_texto(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString()) + "'";
                                    }
                                    catch (Exception fecha)
                                    {
                                        m_fechaconsignacion = "null";
                                    }
                                    m_consignacion = "INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('" + sql_texto(cb_mesas.Text) + "', '" + sql_texto(dgv_articulos.Rows[m_fila].Cells["codigo"].Value.ToString()) + "', '" + sql_texto(dgv_articulos.Rows[m_fila].Cells["descripcion"].Value.ToString()) + "', '" + dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["descuento"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["importe"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["iva"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["precio_lista"].Value.ToString() + "', " + m_fechaconsignacion + ", '" + dgv_articulos.Rows[m_fila].Cells["costo_promedio"].Value.ToString() + "', '" + dgv_articulos.Rows[m_fila].Cells["ieps"].Value.ToString() + "', '" + sql_texto(dgv_articulos.Rows[m_fila].Cells["f_ieps"].Value.ToString().Trim()) + "', '" + dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value.ToString() + "')";
                                    if (!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion))
                                    {
                                        return;
                                    }
                                }
                                // The commit is reached only when every command succeeded.
                                m_transaccion_restaurant.CommitTransaction();
                            }
                        }
                        totales();
                    }
                }
                else
                {
					// agregamos el producto con el mismo precio
					if(m_caduca.ToString()=="No"||(m_caduca.ToString()=="Si"&&m_fechacaducidad.ToString()!="")) {
						for(int x=0;x<dgv_articulos.Rows.Count;x++) {
                            if (dgv_articulos.Rows[x].Cells["codigo"].Value.ToString() == m_codigo && dgv_articulos.Rows[x].Cells["precio"].Value.ToString() == m_preciofinal.ToString("###0.00")) {
								m_fila=x;
								break;
							}
						}
						if(m_fila>=0) {
							dgv_articulos.Rows[m_fila].Cells["cantidad"].Value=function.format_double((m_cantidad+Convert.ToDouble(m_cantidad_anterior)).ToString());
							dgv_articulos.Rows[m_fila].Cells["importe"].Value=function.format_double((Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString())*Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString())-Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString())*Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString())/100*Convert.ToDouble(dgv_articulos.Rows[m_fila].Cells["descuento"].Value.ToString())).ToString());
							dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value=0;
							if(Globales.mp_giro=="RESTAURANT") {
								 // This path writes through function.ejecuta rather than the
								 // transaction, using the same code, table and price key.
								 function.ejecuta("UPDATE cuentasabiertas SET cantidad="+dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString()+", importe="+dgv_articulos.Rows[m_fila].Cells["importe"].Value.ToString()+", factorinventario="+dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value.ToString()+" WHERE codigo='"+sql_texto(dgv_articulos.Rows[m_fila].Cells["codigo"].Value.ToString())+"' AND mesa='"+sql_texto(cb_mesas.Text)+"' AND precio="+dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString());
							}
							totales();
						} else {
							m_importe=m_cantidad*Convert.ToDouble(m_preciofinal)-(m_cantidad*Convert.ToDouble(m_preciofinal)/100)*Convert.ToDouble(m_descuento);
							dgv_articulos.Rows.Add(m_codigo,m_datos.Rows[0]["descripcion"].ToString(),function.format_double_cantidad(Convert.ToString(m_cantidad)),function.format_double(m_preciofinal.ToString()),m_descuento,function.format_double(m_importe.ToString()),m_gravada.ToString(),function.format_double(m_precio_lista.ToString()),m_fechacaducidad.ToString(),function.format_double(m_costo_promedio.ToString()),m_ieps,m_factorieps.ToString(),m_factor_inventario);
							m_fila=dgv_articulos.Rows.Count-1;
							dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value=0;
							// guardamos
							if(Globales.mp_giro=="RESTAURANT") {
								if(m_transaccion_restaurant.BeginTransaction()) {
									string m_consignacion="";
									DataTable dt_mesa=m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='"+sql_texto(cb_mesas.Text)+"'","mesaocupada");
									if(dt_mesa.Rows.Count>0) {
										string m_fechaconsignacion="";
										try {
											m_fechaconsignacion=function.fechacorta(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString())==""?"null":"'"+sql_texto(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString())+"'";
										} catch(Exception fecha) {
											m_fechaconsignacion="null";
										}
										m_consignacion="INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('"+sql_texto(cb_mesas.Text)+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["codigo"].Value.ToString())+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["descripcion"].Value.ToString())+"', '"+dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["descuento"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["importe"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["iva"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["precio_lista"].Value.ToString()+"', "+m_fechaconsignacion+", '"+dgv_articulos.Rows[m_fila].Cells["costo_promedio"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["ieps"].Value.ToString()+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["f_ieps"].Value.ToString().Trim())+"', '"+dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value.ToString()+"')";
										if(!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion)) {
											return;
										}
									} else {
										m_consignacion="INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('"+sql_texto(cb_mesas.Text)+"', '"+sql_texto(cb_meseros.SelectedValue.ToString())+"', '"+sql_texto(cb_personas.Text)+"', '"+sql_texto(t_descripcionmesa.Text)+"')";
										if(!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion)) {
											return;
										}
										string m_fechaconsignacion="";
										try {
											m_fechaconsignacion=function.fechacorta(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString())==""?"null":"'"+sql_texto(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString())+"'";
										} catch(Exception fecha) {
											m_fechaconsignacion="null";
										}
										m_consignacion="INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('"+sql_texto(cb_mesas.Text)+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["codigo"].Value.ToString())+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["descripcion"].Value.ToString())+"', '"+dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["descuento"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["importe"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["iva"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["precio_lista"].Value.ToString()+"', "+m_fechaconsignacion+", '"+dgv_articulos.Rows[m_fila].Cells["costo_promedio"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["ieps"].Value.ToString()+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["f_ieps"].Value.ToString().Trim())+"', '"+dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value.ToString()+"')";
										if(!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion)) {
											return;
										}
									}
									m_transaccion_restaurant.CommitTransaction();
								}
							}
							totales();
						}
					} else {
						// Perishable without a date: nothing is added to the grid or the database.
						pb_logotelrorex.Visible=true;
						pb_foto.Visible=false;
					}
				}
			} else {
				// agregamos el producto
				if(m_caduca.ToString()=="No"||(m_caduca.ToString()=="Si"&&m_fechacaducidad.ToString()!="")) {
					m_importe=m_cantidad*Convert.ToDouble(m_preciofinal)-(m_cantidad*Convert.ToDouble(m_preciofinal)/100)*Convert.ToDouble(m_descuento);
					dgv_articulos.Rows.Add(m_codigo,m_datos.Rows[0]["descripcion"].ToString(),function.format_double_cantidad(Convert.ToString(m_cantidad)),function.format_double(m_preciofinal.ToString()),m_descuento,function.format_double(m_importe.ToString()),m_gravada.ToString(),function.format_double(m_precio_lista.ToString()),m_fechacaducidad.ToString(),function.format_double(m_costo_promedio.ToString()),m_ieps,m_factorieps.ToString(),m_factor_inventario);
					int m_fila=dgv_articulos.Rows.Count-1;
					dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value=0;
					// Same transactional write as the concentrate paths: open the table if needed,
					// then insert the item, returning early on any failure.
					if(Globales.mp_giro=="RESTAURANT") {
						if(m_transaccion_restaurant.BeginTransaction()) {
							string m_consignacion="";
							DataTable dt_mesa=m_transaccion_restaurant.EjecutaSelectTransaction("SELECT * FROM mesasocupadas WHERE mesa='"+sql_texto(cb_mesas.Text)+"'","mesaocupada");
							if(dt_mesa.Rows.Count>0) {
								string m_fechaconsignacion="";
								try {
									m_fechaconsignacion=function.fechacorta(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString())==""?"null":"'"+sql_texto(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString())+"'";
								}
								catch(Exception fecha) {
									m_fechaconsignacion="null";
								}
								m_consignacion="INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('"+sql_texto(cb_mesas.Text)+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["codigo"].Value.ToString())+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["descripcion"].Value.ToString())+"', '"+dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["descuento"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["importe"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["iva"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["precio_lista"].Value.ToString()+"', "+m_fechaconsignacion+", '"+dgv_articulos.Rows[m_fila].Cells["costo_promedio"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["ieps"].Value.ToString()+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["f_ieps"].Value.ToString().Trim())+"', '"+dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value.ToString()+"')";
								if(!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion)) {
									return;
								}
							} else {
								m_consignacion="INSERT INTO mesasocupadas(mesa,mesero,personas,descripcion) VALUES('"+sql_texto(cb_mesas.Text)+"', '"+sql_texto(cb_meseros.SelectedValue.ToString())+"', '"+sql_texto(cb_personas.Text)+"', '"+sql_texto(t_descripcionmesa.Text)+"')";
								if(!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion)) {
									return;
								}
								string m_fechaconsignacion="";
								try {
									m_fechaconsignacion=function.fechacorta(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString())==""?"null":"'"+sql_texto(dgv_articulos.Rows[m_fila].Cells["fecha_caducidad"].Value.ToString())+"'";
								}
								catch(Exception fecha) {
									m_fechaconsignacion="null";
								}
								m_consignacion="INSERT INTO cuentasabiertas(mesa,codigo,descripcion,cantidad,precio,descuento,importe,iva,preciolista, fechacaducidad,costopromedio,ieps,factorieps,factorinventario) VALUES('"+sql_texto(cb_mesas.Text)+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["codigo"].Value.ToString())+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["descripcion"].Value.ToString())+"', '"+dgv_articulos.Rows[m_fila].Cells["cantidad"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["precio"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["descuento"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["importe"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["iva"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["precio_lista"].Value.ToString()+"', "+m_fechaconsignacion+", '"+dgv_articulos.Rows[m_fila].Cells["costo_promedio"].Value.ToString()+"', '"+dgv_articulos.Rows[m_fila].Cells["ieps"].Value.ToString()+"', '"+sql_texto(dgv_articulos.Rows[m_fila].Cells["f_ieps"].Value.ToString().Trim())+"', '"+dgv_articulos.Rows[m_fila].Cells["factor_inventario"].Value.ToString()+"')";
								if(!m_transaccion_restaurant.EjecutaCommandTransaction(m_consignacion)) {
									return;
								}
							}
							m_transaccion_restaurant.CommitTransaction();
						}
					}
					totales();
				} else {
					pb_logotelrorex.Visible=true;
					pb_foto.Visible=false;
				}
			}
            // ver no existencia
            complementos_con_existencia(m_codigo);
			// limpiamos
			t_codigo.Clear();
			// Like the complementos_con_existencia call just before it, which receives the article
			// code rather than a box code, this reset runs only when no database step returned
			// early. It clears the code box, focuses it for the next scan and resets the quantity
			// to 1.
			t_codigo.Focus();
			t_cantidad.Text="1";
		}

		/// <summary>
		/// Doubles every single quote so a value can sit inside a '...' SQL literal, e.g. 12'A
		/// becomes 12''A; null gives an empty string. Numeric cell values in the statements above
		/// are concatenated without it.
		/// </summary>
		private static string sql_texto(string m_valor) {
			return m_valor==null?"":m_valor.Replace("'","''");
		}
    }
}
