/*
 * b_imprimir_Click decides what the button does. Restaurants first go through
 * verificar_consolidaciones, which returns 0 to stop or 2 to go on, and other businesses go on
 * directly. On that path the next folio is read: registers below 90 use their own folio and serie
 * columns, and others use foliobascula. The article, barcode and group tables are then reloaded.
 * When tickets are printed, the method calls impresion or impresionbascula; otherwise it calls
 * guardar or guardarbascula. Both save methods open formCajaCobro, and only on OK write a header
 * row, move the folio counter, write one line per grid row, and reset the grid and totals.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TeldaLor.Properties;
using System.Security.Cryptography;
using System.Xml.Xsl;
using System.Security.Policy;
using System.Data.SQLite;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            // The flag and the disabled button cover the whole run. Both are restored on the early
            // return and at the end, so a second click cannot start another run meanwhile.
            m_imprimiendo = true;
            b_imprimir.Enabled = false;
            int busca = 0;

            // Only restaurants check consolidation. Any busca other than 0 or 2 skips all work and
            // just restores the controls at the end.
            if (Globales.mp_giro != "RESTAURANT")
            {
                busca = 2;

            }
            else
            {
                busca = verificar_consolidaciones();
            }

            if (busca == 0)
            {
                b_imprimir.Enabled = true;
                m_imprimiendo = false;
                return;
            }
            if (busca == 2)
            {
                if (Globales.mp_imprime_ticket)
                {
                    if (dgv_articulos.Rows.Count > 0) 
                    {
                        // Registers numbered below 90 keep their own columns in folios. For
                        // example, mp_caja "3" reads folio3 and serie3. From 90 up, the shared
                        // foliobascula is used and no series is read. Convert.ToInt16 throws if
                        // mp_caja is not numeric.
                        if (Convert.ToInt16(Globales.mp_caja) < 90)
                        {
                            m_ventas = inicia("SELECT folio" + Globales.mp_caja + ", serie" + Globales.mp_caja + " FROM folios", "folios");
                            // An empty stored folio counts as 0. The sale takes the stored value
                            // plus one, so folio3 = 41 gives m_venta 42.
                            l_venta.Text = m_ventas.Rows[0]["folio" + Globales.mp_caja].ToString() != "" ? m_ventas.Rows[0]["folio" + Globales.mp_caja].ToString() : "0";
                            m_venta_serie = m_ventas.Rows[0]["serie" + Globales.mp_caja].ToString();
                            m_venta = Convert.ToInt32(l_venta.Text) + 1;
                        }
                        else
                        {
                            m_ventas = inicia("SELECT foliobascula FROM folios", "folios");
                            l_venta.Text = m_ventas.Rows[0]["foliobascula"].ToString() != "" ? m_ventas.Rows[0]["foliobascula"].ToString() : "0";
                            m_venta = Convert.ToInt32(l_venta.Text) + 1;
                        }
                        // The article, barcode and group tables are read fresh each time before
                        // printing or saving.
                        m_tabla_articulos = inicia("SELECT claveunidadsat, imagen, codigo, descripcion, precio, descuento, gravado, caducidad, codigocaja, sininventario, unidad FROM articulos", "articulos");

                        m_tabla_barra = inicia("SELECT barra.codigo,articulos.imagen FROM barra INNER JOIN articulos ON barra.codigo=articulos.codigo ORDER BY barra.codigo", "barra");
                        m_grupos = inicia("SELECT grupo, descripcion FROM grupos ORDER BY descripcion", "grupos");

                        if (Convert.ToInt16(Globales.mp_caja) < 90)
                            impresion();
                        else
                            impresionbascula();
                    }
                    else
                    {
                        // With an empty grid the button opens the reprint form instead of
                        // printing.
                        formCajaReimpresionTicket frm = new formCajaReimpresionTicket();
                        frm.ShowDialog();
                    }
                }
                else
                {
                    if (dgv_articulos.Rows.Count > 0)
                    {
                        // Saving runs only while impresa is false. Otherwise the click just
                        // restores the button state.
                        if (!impresa)
                        {
                            if (Convert.ToInt16(Globales.mp_caja) < 90)
                            {
                                m_ventas = inicia("SELECT folio" + Globales.mp_caja + ", serie" + Globales.mp_caja + " FROM folios", "folios");
                                l_venta.Text = m_ventas.Rows[0]["folio" + Globales.mp_caja].ToString() != "" ? m_ventas.Rows[0]["folio" + Globales.mp_caja].ToString() : "0";
                                m_venta_serie = m_ventas.Rows[0]["serie" + Globales.mp_caja].ToString();
                                m_venta = Convert.ToInt32(l_venta.Text) + 1;
                            }
                            else
                            {
                                m_ventas = inicia("SELECT foliobascula FROM folios", "folios");
                                l_venta.Text = m_ventas.Rows[0]["foliobascula"].ToString() != "" ? m_ventas.Rows[0]["foliobascula"].ToString() : "0";
                                m_venta = Convert.ToInt32(l_venta.Text) + 1;
                            }
                            m_tabla_articulos = inicia("SELECT claveunidadsat, imagen, codigo, descripcion, precio, descuento, gravado, caducidad, codigocaja, sininventario, unidad FROM articulos", "articulos");
                            m_tabla_barra = inicia("SELECT barra.codigo,articulos.imagen FROM barra INNER JOIN articulos ON barra.codigo=articulos.codigo ORDER BY barra.codigo", "barra");
                            m_grupos = inicia("SELECT grupo, descripcion FROM grupos ORDER BY descripcion", "grupos");

                            if (Convert.ToInt16(Globales.mp_caja) < 90)
                                guardar();
                            else
                                guardarbascula();
                        }
                        
                    }
                    else
                    {
                        MessageBox.Show("Primero debe registrar artículos para poder guardar la venta", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }

            // Reached on every path except the early stop. mp_abono is cleared so the next sale
            // starts without one.
            b_imprimir.Enabled = true;
            t_codigo.Focus();
            Globales.mp_abono = "";
            m_imprimiendo = false;
        }

        public void guardar()
        {
            // The total goes to the payment form through Globales.mp_totalventa. Nothing below is
            // written unless that dialog returns OK.
            Globales.mp_totalventa = t_total_pagar.Text;
            formCajaCobro cobrar= new formCajaCobro();
            cobrar.m_descuentoproducto = m_descuentoproducto;
            // The discount is passed as text, and "0.00" is used when the box does not hold a
            // number.
            cobrar.m_totaldescontado= function.isDouble(t_descuento.Text) ? t_descuento.Text : "0.00";
            cobrar.ShowDialog();
            if(cobrar.DialogResult == DialogResult.OK)
            {
                DataTable m_resultado = null;
                StringBuilder m_codigo = new StringBuilder();
                StringBuilder m_descripcion = new StringBuilder();
                StringBuilder m_cantidad = new StringBuilder();
                StringBuilder m_precio = new StringBuilder();
                StringBuilder m_descuento = new StringBuilder();
                StringBuilder m_iva = new StringBuilder();
                StringBuilder m_fecha_caducidad = new StringBuilder();
                StringBuilder m_preciolista = new StringBuilder();
                StringBuilder m_costopromedio = new StringBuilder();
                StringBuilder m_factorinventario = new StringBuilder();
                StringBuilder m_ieps = new StringBuilder();
                StringBuilder m_factorieps = new StringBuilder();
                int m_tamaño = dgv_articulos.Rows.Count;
                String sSQL = "";
                DataTable m_comprobacion;
                // If this folio and series already exist in cajacomplemento, the folio becomes the
                // highest one in that series plus one, or 1 when there is none. Example: planned
                // 42 already exists and the max is 57, so the sale uses 58.
                m_comprobacion = inicia("SELECT folio FROM cajacomplemento WHERE folio = " + m_venta + " AND serie = '" + m_venta_serie + "'", "comprobacion");
                if(m_comprobacion.Rows.Count > 0)
                {
                    m_comprobacion = inicia("SELECT MAX(folio) AS foliomax FROM cajacomplemento WHERE serie = '" + m_venta_serie + "'", "comprobacion");
                    if (m_comprobacion.Rows.Count > 0 ? function.Islong(m_comprobacion.Rows[0]["foliomax"].ToString()) : false)
                        m_venta = Convert.ToInt32(m_comprobacion.Rows[0]["foliomax"].ToString()) + 1;
                    else
                        m_venta = 1;
                }
                // Both branches run the same INSERT. Without customer capture the client key is
                // first forced to "0". cobrado starts equal to the cash received.
                if (Globales.mp_captura_cliente)
                    sSQL = "INSERT INTO cajacomplemento(folio,serie,clave,efectivo,formapago,total,cobrado) VALUES (" + m_venta + ", '" + m_venta_serie + "', " + Globales.mp_clavecliente + ", " + Globales.mp_efectivo + ", '" + Globales.mp_formapago + "', " + t_total_pagar.Text + ", " + Globales.mp_efectivo + ")";
                else
                {
                    Globales.mp_clavecliente = "0";
                    sSQL = "INSERT INTO cajacomplemento(folio,serie,clave,efectivo,formapago,total,cobrado) VALUES (" + m_venta + ", '" + m_venta_serie + "', " + Globales.mp_clavecliente + ", " + Globales.mp_efectivo + ", '" + Globales.mp_formapago + "', " + t_total_pagar.Text + ", " + Globales.mp_efectivo + ")";
                }
                // Any failed statement ends the save at once. Rows written before it stay in the
                // database and the grid is not cleared.
                if (!ejecuta(sSQL))
                {
                    return;
                }
                // The counter is set to the folio just used, so the next read plus one gives the
                // following folio. Only the register's own column moves, because guardar runs only
                // for registers below 90.
                sSQL = "UPDATE folios SET folio" + Globales.mp_caja + "=" + m_venta;
                if (!ejecuta(sSQL))
                {
                    return;
                }
                foreach (DataGridViewRow row in dgv_articulos.Rows)
                {
                    sSQL = "";
                    m_codigo.Clear();
                    m_descripcion.Clear();
                    m_cantidad.Clear();
                    m_precio.Clear();
                    m_descuento.Clear();
                    m_iva.Clear();
                    m_fecha_caducidad.Clear();
                    m_preciolista.Clear();
                    m_costopromedio.Clear();
                    m_factorinventario.Clear();
                    m_ieps.Clear();
                    m_factorieps.Clear();
                    // The current cost of each article is read to fill costoultimo. Rows[0] means
                    // the code must still exist in articulos.
                    sSQL = "SELECT costo FROM articulos WHERE codigo='" + escapa_sql(row.Cells["codigo"].Value.ToString()) + "'";
                    m_resultado = inicia(sSQL, "articulos");
                    m_codigo.Append(escapa_sql(row.Cells["codigo"].Value.ToString()));
                    m_descripcion.Append(escapa_sql(row.Cells["descripcion"].Value.ToString()));
                    m_cantidad.Append(row.Cells["cantidad"].Value.ToString());
                    m_precio.Append(row.Cells["precio"].Value.ToString());
                    m_descuento.Append(row.Cells["descuento"].Value.ToString());
                    // The line stores the VAT rate from mp_iva when the grid says "Si", and "0"
                    // otherwise.
                    m_iva.Append(row.Cells["iva"].Value.ToString() == "Si" ? Globales.mp_iva : "0");
                    // An empty IEPS is stored as 0. factorieps repeats the IEPS value only when it
                    // is above zero and is empty otherwise.
                    m_ieps.Append(row.Cells["ieps"].Value.ToString() != "" ? row.Cells["ieps"].Value.ToString() : "0" );
                    m_factorieps.Append(Convert.ToDouble(row.Cells["ieps"].Value.ToString() != "" ? row.Cells["ieps"].Value.ToString() : "0") > 0 ? row.Cells["ieps"].Value.ToString() : "");
                    m_factorinventario.Append(row.Cells["factor_inventario"].Value.ToString());
                    // When the line has a date that fechacorta accepts, that batch in caducidad
                    // loses the sold quantity in sale units, and the date is sent as a
                    // #MM/dd/yyyy# literal. Any exception here, such as a null cell or an
                    // unparsable date, empties the date, so the line is saved without
                    // fechacaducidad.
                    try
                    {
                        m_fecha_caducidad.Append(row.Cells["fecha_caducidad"].Value.ToString());
                        if(function.fechacorta(m_fecha_caducidad.ToString()) != "")
                        {
                            sSQL = "UPDATE caducidad SET cantidad=(cantidad-" + m_cantidad + ") WHERE codigo='" + m_codigo + "' AND fecha=#" + Convert.ToDateTime(m_fecha_caducidad.ToString()).ToString("MM/dd/yyyy") + "#";
                            if (!ejecuta(sSQL))
                            {
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_fecha_caducidad.Clear();
                    }

                    m_preciolista.Append(row.Cells["precio_lista"].Value.ToString());
                    m_costopromedio.Append(row.Cells["costo_promedio"].Value.ToString());
                    // The two INSERTs differ only in the fechacaducidad column. fechasistema
                    // records the current time as dd/MM/yyyy HH:mm:ss.
                    if (m_fecha_caducidad.ToString() != "")
                        sSQL = "INSERT INTO caja(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista,iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,fechacaducidad,factorinventario,ieps,factorieps) VALUES('" + m_venta + "', '" + m_venta_serie + "', '" + Globales.mp_fecha + "', '" + m_codigo + "', '" + m_descripcion + "','" + m_cantidad + "', '" + m_precio + "', '" + m_descuento + "', '" + m_preciolista + "','" + m_iva + "', '" + Globales.mp_vendedor + "', '" + m_costopromedio + "', '" + Globales.mp_turno + "', '" + Globales.mp_caja + "', '" + m_resultado.Rows[0]["costo"].ToString() + "','" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + m_fecha_caducidad + "','"+ m_factorinventario+"', '" + m_ieps + "', '" + m_factorieps + "')";
                    else
                        sSQL = "INSERT INTO caja(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista,iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,factorinventario,ieps,factorieps) VALUES('" + m_venta + "', '" + m_venta_serie + "', '" + Globales.mp_fecha + "', '" + m_codigo + "', '" + m_descripcion + "','" + m_cantidad + "', '" + m_precio + "', '" + m_descuento + "', '" + m_preciolista + "','" + m_iva + "', '" + Globales.mp_vendedor + "', '" + m_costopromedio +"', '" + Globales.mp_turno + "', '" + Globales.mp_caja + "', '" + m_resultado.Rows[0]["costo"].ToString() + "','" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "','" + m_factorinventario + "', '" + m_ieps + "', '" + m_factorieps + "')";

                    if (!ejecuta(sSQL))
                    {
                        return;
                    }
                    m_cantidad.Clear();
                    // Stock is lowered by quantity times factor_inventario. Example: 2 units with
                    // factor 12 lower existencia by 24. A factor of 0 or a non-numeric factor
                    // leaves existencia unchanged.
                    m_cantidad.Append(Convert.ToString(Convert.ToDouble(row.Cells["cantidad"].Value.ToString()) * Convert.ToDouble(row.Cells["factor_inventario"].Value.ToString())));
                    if (function.isDouble(m_factorinventario.ToString()) ? Convert.ToDouble(m_factorinventario.ToString()) > 0 : false)
                    {
                        sSQL = "UPDATE articulos SET existencia=(existencia-" + m_cantidad +") WHERE codigo='" + m_codigo + "'";
                        if (!ejecuta(sSQL))
                            return;
                    }
                }
                if (Globales.mp_clave != "0307" && Globales.mp_formapago == "CREDITO")
                {
                    if (Convert.ToDouble(Globales.mp_abono) > 0)//si el cliente no paga nada la venta debería quedar abierta, no cobrada, pendiente de pago...
                    {
                        string m_monto = function.format_double((Convert.ToDouble(t_total_pagar.Text) / 2).ToString());
                        // The payment row carries the sale's folio and series, the sale date, the
                        // abono amount and the payment form.
                        sSQL = "INSERT INTO cobranza(folio,serie,clave,fecha,importe,caja,usuario,fechasistema,turno,formapago) VALUES(" + m_venta + ", '" + m_venta_serie + "', " + Globales.mp_clavecliente + ", '" + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "', '" + Globales.mp_abono + "', '" + Globales.mp_caja + "', '" + Globales.mp_usuario + "', '" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + Globales.mp_turno + "', '" + Globales.mp_forma_pago + "')";
                        if (!ejecuta(sSQL))
                        {
                            return;
                        }
                        double cobro = Convert.ToDouble(Globales.mp_abono);
                        // cobrado, which started as the cash received, grows by the abono.
                        // Example: 0 plus an abono of 200 gives 200.
                        sSQL = "UPDATE cajacomplemento SET cobrado= cobrado + (" + cobro + ") WHERE folio=" + m_venta + " AND serie='" + m_venta_serie + "'";
                        if (!ejecuta(sSQL))
                        {
                            return;
                        }
                    }
                }
                // Closing a restaurant sale removes the table's open account and its occupied
                // mark. The table, waiter and people selectors are then cleared for the next
                // table.
                if (Globales.mp_giro == "RESTAURANT")
                {
                    sSQL = "DELETE * FROM cuentasabiertas WHERE mesa='" + escapa_sql(cb_mesas.Text) + "'";
                    if (!ejecuta(sSQL))
                    {
                        return;
                    }
                    sSQL = "DELETE * FROM mesasocupadas WHERE mesa='" + escapa_sql(cb_mesas.Text) + "'";
                    if (!ejecuta(sSQL))
                    {
                        return;
                    }
                    cb_meseros.Enabled = cb_personas.Enabled = true;
                    cb_mesas.SelectedIndex = -1;
                    cb_meseros.SelectedIndex = -1;
                    cb_personas.SelectedIndex = -1;
                    t_descripcionmesa.Text = "";
                }
                MessageBox.Show("La venta " + m_venta + m_venta_serie + " se guardo correctamente", "Venta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The database is closed and reopened after the sale. If reopening fails, the grid
                // and totals are not reset.
                cerrar_bd();
                if (!abrir_bd())
                {
                    return;
                }
                // Rebuilding the columns empties the grid. The totals and the accumulated VAT go
                // back to zero for the next sale.
                crea_columnas();
                t_total_pagar.Text = "0.00";
                t_descuento.Text = "0.00";
                m_total_iva = 0;
            }
        }

        public void guardarbascula()
        {
            // In this scale variant no discount is passed to the payment form. The client is
            // always 0, the series is empty, and cash and payment form are stored as 0 and empty.
            Globales.mp_totalventa = t_total_pagar.Text;
            formCajaCobro cobrar = new formCajaCobro();
            cobrar.ShowDialog();
            if (cobrar.DialogResult == DialogResult.OK)
            {
                DataTable m_resultado = null;
                StringBuilder m_codigo = new StringBuilder();
                StringBuilder m_descripcion = new StringBuilder();
                StringBuilder m_cantidad = new StringBuilder();
                StringBuilder m_precio = new StringBuilder();
                StringBuilder m_descuento = new StringBuilder();
                StringBuilder m_iva = new StringBuilder();
                StringBuilder m_fecha_caducidad = new StringBuilder();
                StringBuilder m_preciolista = new StringBuilder();
                StringBuilder m_costopromedio = new StringBuilder();
                StringBuilder m_factorinventario = new StringBuilder();
                StringBuilder m_ieps = new StringBuilder();
                StringBuilder m_factorieps = new StringBuilder();
                int m_tamaño = dgv_articulos.Rows.Count;
                String sSQL = "";
                Globales.mp_clavecliente = "0";
                // The header insert is tried first. Only if it fails is the folio recomputed as
                // the highest folio with an empty series plus one, or 1, and the insert tried once
                // more. A second failure ends the save.
                sSQL = "INSERT INTO cajacomplementobascula(folio,serie,clave,efectivo,formapago,total,cobrado) VALUES (" + m_venta + ", '', " + Globales.mp_clavecliente + ", 0, '', " + t_total_pagar.Text + ", 0)";
                if (!ejecuta(sSQL))
                {
                    DataTable m_comprobacion;
                    m_comprobacion = inicia("SELECT MAX(folio) AS foliomax FROM cajacomplementobascula WHERE serie = ''", "comprobacion");
                    if (m_comprobacion.Rows.Count > 0 ? function.Islong(m_comprobacion.Rows[0]["foliomax"].ToString()) : false)
                        m_venta = Convert.ToInt32(m_comprobacion.Rows[0]["foliomax"].ToString()) + 1;
                    else
                        m_venta = 1;
                    sSQL = "INSERT INTO cajacomplementobascula(folio,serie,clave,efectivo,formapago,total,cobrado) VALUES (" + m_venta + ", '', " + Globales.mp_clavecliente + ", 0, '', " + t_total_pagar.Text + ", 0)";
                    if (!ejecuta(sSQL))
                        return;
                }
                // The result of this update is not checked, so the lines are written even if the
                // counter keeps its old value.
                sSQL = "UPDATE folios SET foliobascula=" + m_venta;
                ejecuta(sSQL);
                foreach (DataGridViewRow row in dgv_articulos.Rows)
                {
                    sSQL = "";
                    m_codigo.Clear();
                    m_descripcion.Clear();
                    m_cantidad.Clear();
                    m_precio.Clear();
                    m_descuento.Clear();
                    m_iva.Clear();
                    m_fecha_caducidad.Clear();
                    m_preciolista.Clear();
                    m_costopromedio.Clear();
                    m_factorinventario.Clear();
                    m_factorieps.Clear();
                    m_ieps.Clear();
                    // The whole article row is read. Unlike guardar, IEPS and factorieps come from
                    // the article table, not from the grid.
                    sSQL = "SELECT * FROM articulos WHERE codigo='" + escapa_sql(row.Cells["codigo"].Value.ToString()) + "'";
                    m_resultado = inicia(sSQL, "articulos");
                    m_codigo.Append(escapa_sql(row.Cells["codigo"].Value.ToString()));
                    m_descripcion.Append(escapa_sql(row.Cells["descripcion"].Value.ToString()));
                    m_cantidad.Append(row.Cells["cantidad"].Value.ToString());
                    m_precio.Append(row.Cells["precio"].Value.ToString());
                    m_descuento.Append(row.Cells["descuento"].Value.ToString());
                    m_iva.Append(row.Cells["iva"].Value.ToString() == "Si" ? Globales.mp_iva : "0");
                    // IEPS is stored only when it is above zero, and "0" otherwise. factorieps
                    // takes the article's own factorieps column only when IEPS is above zero.
                    m_ieps.Append(System.Convert.ToDouble(m_resultado.Rows[0]["ieps"].ToString() != "" ? m_resultado.Rows[0]["ieps"].ToString() : "0") > 0 ? m_resultado.Rows[0]["ieps"].ToString() : "0" );
                    m_factorieps.Append(System.Convert.ToDouble(m_resultado.Rows[0]["ieps"].ToString() != "" ? m_resultado.Rows[0]["ieps"].ToString() : "0") > 0 ? m_resultado.Rows[0]["factorieps"].ToString() : "");
                    m_factorinventario.Append(row.Cells["factor_inventario"].Value.ToString());
                    // The expiry date is only copied here. This path changes neither caducidad nor
                    // existencia.
                    try
                    {
                        m_fecha_caducidad.Append(row.Cells["fecha_caducidad"].Value.ToString());
                    }
                    catch (Exception ex)
                    {
                        m_fecha_caducidad.Clear();
                    }
                    m_preciolista.Append(row.Cells["precio_lista"].Value.ToString());
                    m_costopromedio.Append(row.Cells["costo_promedio"].Value.ToString());
                    // preciolista and costopromedio are always stored as '0' in cajabascula.
                    if (m_fecha_caducidad.ToString() != "")
                        sSQL = "INSERT INTO cajabascula(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista,iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,fechacaducidad,factorinventario,ieps,factorieps) VALUES('" + m_venta.ToString() + "', '', '" + Globales.mp_fecha + "', '" + m_codigo + "', '" + m_descripcion + "','" + m_cantidad + "', '" + m_precio + "', '" + m_descuento + "', '0','" + m_iva + "', '"+Globales.mp_vendedor + "', '0', '" + Globales.mp_turno + "', '" + Globales.mp_caja + "', '" + m_resultado.Rows[0]["costo"].ToString() + "','" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + m_fecha_caducidad + "','" + m_factorinventario + "', '" + m_ieps + "', '" + m_factorieps + "')";
                    else
                        sSQL = "INSERT INTO cajabascula(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista,iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,factorinventario,ieps,factorieps) VALUES('" + m_venta.ToString() + "', '', '" + Globales.mp_fecha + "', '" + m_codigo + "', '" + m_descripcion + "','" + m_cantidad + "', '" + m_precio + "', '" + m_descuento + "', '0','" + m_iva + "', '"+Globales.mp_vendedor + "', '0', '" + Globales.mp_turno + "', '" + Globales.mp_caja + "', '" + m_resultado.Rows[0]["costo"].ToString() + "','" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "','" + m_factorinventario + "', '" + m_ieps + "', '" + m_factorieps + "')";
                    if (!ejecuta(sSQL))
                    {
                        return;
                    }
                }
                // Unlike guardar, the database is not reopened before the grid is reset.
                MessageBox.Show("La venta " + m_venta + m_venta_serie + " se guardo correctamente", "Venta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                crea_columnas();
                t_total_pagar.Text = "0.00";
                t_descuento.Text = "0.00";
                m_total_iva = 0;
            }
        }
    }
}
