/*
 * Completes a sale on the cash form and prints its ticket. Once the payment dialog returns OK,
 * impresion writes a cajacomplemento header, moves the register's folio counter, and then, for
 * each grid row, writes a caja detail row and lowers lot and stock quantities. It then records a
 * first payment for credit sales, frees a restaurant table and prints ticket copies. Every write
 * goes through ejecuta, and the method returns at the first statement that ejecuta reports as
 * failed, so no later statement runs. largopapel estimates the ticket's height in 15-unit lines,
 * which impresion pads before using it as the paper length, and formCaja_FormClosing clears the
 * shared Globales fields when the form closes.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Printing;
using System.IO;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        /// <summary>
        /// Doubles every single quote so a value can be placed inside a quoted SQL literal, and
        /// turns null into an empty string; for example, O'Neil becomes O''Neil. Every text value
        /// concatenated into the statements below passes through here.
        /// </summary>
        private static string sqlTexto(object valor)
        {
            return valor == null ? "" : valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// The impresa field picks the path. When it is false, the payment dialog runs and an
        /// accepted sale is recorded and printed. When it is true, the else branch at the end only
        /// reprints the ticket and does not touch the database.
        /// </summary>
        public void impresion()
        {
            if (!impresa)
            {
                // Set before ShowDialog so the shown total is already in the shared Globales state
                // while the payment dialog is open.
                Globales.mp_totalventa = t_total_pagar.Text;

                formCajaCobro cobro = new formCajaCobro();
                cobro.m_descuentoproducto = m_descuentoproducto;
                // Falls back to "0.00" when the discount box does not hold a number, so the dialog
                // always receives a numeric string.
                cobro.m_totaldescontado = (function.isDouble(t_descuento.Text)?t_descuento.Text:"0.00");

                cobro.ShowDialog();

                // OK records and prints the sale, and Yes (handled further down) only prints. Any
                // other result leaves the database and the form unchanged.
                if (cobro.DialogResult == DialogResult.OK)
                {
                    // One builder per column of the caja row. The row loop clears and refills
                    // them, so values never carry over from one article to the next.
                    DataTable ds_articulos = null;
                    StringBuilder codigo = new StringBuilder();
                    StringBuilder descripcion = new StringBuilder();
                    StringBuilder cantidad = new StringBuilder();
                    StringBuilder precio = new StringBuilder();
                    StringBuilder descuento = new StringBuilder();
                    StringBuilder iva = new StringBuilder();
                    StringBuilder fecha_caducidad = new StringBuilder();
                    StringBuilder precio_lista = new StringBuilder();
                    StringBuilder costo_promedio = new StringBuilder();
                    StringBuilder costo_ultimo = new StringBuilder();
                    StringBuilder cantidad_factor = new StringBuilder();
                    StringBuilder art_ieps = new StringBuilder();
                    StringBuilder art_factor_ieps = new StringBuilder();

                    // Counted once before the discount loop; that loop edits cells in place and
                    // never adds or removes rows.
                    int totalrenglones = dgv_articulos.Rows.Count;
                    string sql = "";
                    //si es la promocion de FERIA, descotar un 10%
                    if (Globales.mp_clave == "0307" && Globales.mp_formapago != "CREDITO" && (Convert.ToDateTime(Globales.mp_fecha) <= Globales.mp_fehalimitedescuentoferia))
                    {
                        // Runs only for the 0307 configuration, a non-credit payment and a sale
                        // date on or before the fair deadline. Every line is then set to a 10
                        // percent discount.
                        for (int i = 0; i < totalrenglones; i++)//<- Declara y inicializa contador en 0
                        {
                            dgv_articulos.Rows[i].Cells["descuento"].Value = 10; //cantidad a modificar en el campo necesitado

                            // importe is cantidad × precio × 0.9, rounded to two decimals by the
                            // format string and parsed back to a number; for example, 3 × 25.00 ×
                            // 0.9 = 67.50.
                            dgv_articulos.Rows[i].Cells["importe"].Value = Convert.ToDouble((Convert.ToDouble(dgv_articulos.Rows[i].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_articulos.Rows[i].Cells["precio"].Value.ToString()) * 0.9).ToString("########0.00"));
                        }
                        // Called only after every importe cell has been rewritten, so the totals
                        // it works from already include the discount.
                        totalesFeria();
                    }


                    //comprobacion si el numero de venta existe
                    DataTable ds_comprobacion = inicia("SELECT folio FROM cajacomplemento WHERE folio = " + m_venta + " AND serie = '" + sqlTexto(m_venta_serie) + "'", "comprobacion");
                    // If the current folio already exists in this series, the sale takes the
                    // series' highest folio plus one instead; for example, if the series holds
                    // folios up to 57, this sale becomes 58.
                    if (ds_comprobacion.Rows.Count > 0)
                    {
                        ds_comprobacion = inicia("SELECT MAX(folio) AS foliomax FROM cajacomplemento WHERE serie = '" + sqlTexto(m_venta_serie) + "'", "comprobacion");
                        // Falls back to folio 1 when MAX yields no value that parses as a long.
                        if (ds_comprobacion.Rows.Count > 0 && function.Islong(ds_comprobacion.Rows[0]["foliomax"].ToString()))
                            m_venta = (Convert.ToInt32(ds_comprobacion.Rows[0]["foliomax"].ToString()) + 1);
                        else
                            m_venta = 1;
                    }

                    // Se define a que clave de cliente se va a ingresar la venta
                    if (Globales.mp_captura_cliente) //se ingresa la venta al cliente seleccionado
                    {
                        // Both conditional pieces depend on the same 0307 test, so the
                        // observaciones column and its value from t_descripcionmesa are added or
                        // left out together and the column and value counts stay equal. The
                        // efectivo amount is written both to efectivo and to cobrado.
                        sql = "INSERT INTO cajacomplemento(folio,serie,clave,efectivo,formapago,total,cobrado"
                            + ((Globales.mp_clave == "0307") ? ", observaciones" : "")  //En caso del circo se insertan las observaciones
                            + ", abono) VALUES ("
                            + m_venta + ", '" + sqlTexto(m_venta_serie) + "', " + Convert.ToInt64(Globales.mp_clavecliente) + ", " + Convert.ToDouble(Globales.mp_efectivo) + ", '" + sqlTexto(Globales.mp_formapago) + "', " + Convert.ToDouble(t_total_pagar.Text) + ", " + Convert.ToDouble(Globales.mp_efectivo) 
                            + ((Globales.mp_clave == "0307") ? ", '" + sqlTexto(t_descripcionmesa.Text) + "'" : "")                +
                            ", " + Convert.ToDouble(Globales.mp_abono) + ")";
                    }
                    else //se ingresa a cliente de mostrador
                    {
                        // Counter sales are stored under client key 0. Overwriting the global also
                        // makes the later inserts in this method use 0.
                        Globales.mp_clavecliente = "0";
                        sql = "INSERT INTO cajacomplemento(folio,serie,clave,efectivo,formapago,total,cobrado"
                            + ((Globales.mp_clave == "0307") ? ", observaciones" : "")  //En caso del circo se insertan las observaciones
                            + ", abono) VALUES ("
                            + m_venta + ", '" + sqlTexto(m_venta_serie) + "', " + Convert.ToInt64(Globales.mp_clavecliente) + ", " + Convert.ToDouble(Globales.mp_efectivo) + ", '" + sqlTexto(Globales.mp_formapago) + "', " + Convert.ToDouble(t_total_pagar.Text) + ", " + Convert.ToDouble(Globales.mp_efectivo)                                                            
                            + ((Globales.mp_clave == "0307") ? ", '" + sqlTexto(t_descripcionmesa.Text) + "'" : "")+
                            ", " + Convert.ToDouble(Globales.mp_abono) + ")";
                    }
                    // A failed header insert stops the method before the folio counter moves or
                    // any detail row is written.
                    if (!ejecuta(sql))
                    {
                        return;
                    }
                    // Se actualiza el folio a la siguiente venta
                    sql = "UPDATE folios SET folio" + Globales.mp_caja + "=" + m_venta;
                    // The counter column is picked by the register number, so register 2 updates
                    // folio2. The new value is the folio just used, which may be the MAX+1 value
                    // chosen above.
                    if (!ejecuta(sql))
                    {
                        return;
                    }

                    // For each grid row, in this order: look up the article cost, lower the expiry
                    // lot, insert the caja detail row, then lower stock.
                    foreach (DataGridViewRow row in dgv_articulos.Rows)
                    {
                        sql = "";
                        // The builders are shared across iterations, so each one must be cleared
                        // here; otherwise the values would be appended to the previous row's text.
                        codigo.Clear();
                        descripcion.Clear();
                        cantidad.Clear();
                        precio.Clear();
                        descuento.Clear();
                        iva.Clear();
                        fecha_caducidad.Clear();
                        precio_lista.Clear();
                        costo_promedio.Clear();
                        costo_ultimo.Clear();
                        cantidad_factor.Clear();
                        art_ieps.Clear();
                        art_factor_ieps.Clear();

                        // The article's current costo is stored as costoultimo. The insert reads
                        // Rows[0], so the code must exist in articulos.
                        sql = "SELECT costo FROM articulos WHERE codigo='" + sqlTexto(row.Cells["codigo"].Value.ToString()) + "'";
                        ds_articulos = inicia(sql, "articulos");
                        codigo.Append(row.Cells["codigo"].Value.ToString());
                        descripcion.Append(row.Cells["descripcion"].Value.ToString());
                        cantidad.Append(row.Cells["cantidad"].Value.ToString());
                        precio.Append(row.Cells["precio"].Value.ToString());
                        descuento.Append(row.Cells["descuento"].Value.ToString());
                        // Stores the global IVA rate when the cell reads "Si", and "0" for any
                        // other value.
                        iva.Append((row.Cells["iva"].Value.ToString() == "Si") ? Globales.mp_iva : "0");
                        // An empty ieps cell is stored as "0".
                        art_ieps.Append((row.Cells["ieps"].Value.ToString()!="")?row.Cells["ieps"].Value.ToString():"0");
                        // factorieps keeps the ieps text only when it parses to a value above
                        // zero, and is empty otherwise; for example, "8" stays "8", while "0" or
                        // "" become "".
                        art_factor_ieps.Append((Convert.ToDouble((row.Cells["ieps"].Value.ToString()!="")?row.Cells["ieps"].Value.ToString():"0")>0)?row.Cells["ieps"].Value.ToString():"");

                        cantidad_factor.Append(row.Cells["factor_inventario"].Value.ToString());
                        // The expiry cell may be null or hold no valid date. Any exception in this
                        // block clears the date, and the row is then inserted without
                        // fechacaducidad.
                        try
                        {
                            fecha_caducidad.Append(row.Cells["fecha_caducidad"].Value.ToString());
                            if (function.fechacorta(fecha_caducidad.ToString()) != "")
                            {
                                // With a valid date, the caducidad lot for this code and date is
                                // reduced by the sold quantity. The date is written as MM/dd/yyyy
                                // inside a #...# date literal.
                                sql = "UPDATE caducidad SET cantidad=(cantidad-" + Convert.ToDouble(cantidad.ToString()) + ") WHERE codigo='" + sqlTexto(codigo.ToString()) + "' AND fecha=#" + Convert.ToDateTime(fecha_caducidad.ToString()).ToString("MM/dd/yyyy") + "#";
                                if (!ejecuta(sql))
                                {
                                    return;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Clearing the date here makes the check below choose the insert
                            // variant without fechacaducidad.
                            fecha_caducidad.Clear();
                        }

                        precio_lista.Append(row.Cells["precio_lista"].Value.ToString());
                        costo_promedio.Append(row.Cells["costo_promedio"].Value.ToString());
                        // The two inserts differ only in the fechacaducidad column. Every value,
                        // folio included, is sent as quoted text, and fechasistema is the current
                        // clock time in dd/MM/yyyy HH:mm:ss.
                        if (fecha_caducidad.ToString() != "")
                            sql = "INSERT INTO caja(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista,iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,fechacaducidad,factorinventario,ieps,factorieps) VALUES('"
                                + m_venta + "', '" + sqlTexto(m_venta_serie) + "', '" + sqlTexto(Globales.mp_fecha) + "', '" + sqlTexto(codigo.ToString()) + "', '" + sqlTexto(descripcion.ToString()) + "','" + sqlTexto(cantidad.ToString()) + "', '" + sqlTexto(precio.ToString()) + "', '" + sqlTexto(descuento.ToString()) + "', '" + sqlTexto(precio_lista.ToString()) + "','" + sqlTexto(iva.ToString()) + "', '" + sqlTexto(Globales.mp_vendedor) + "', '" + sqlTexto(costo_promedio.ToString()) + "', '" + sqlTexto(Globales.mp_turno) + "', '" + sqlTexto(Globales.mp_caja) + "', '" + sqlTexto(ds_articulos.Rows[0]["costo"].ToString()) + "','" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + sqlTexto(fecha_caducidad.ToString()) + "','" + sqlTexto(cantidad_factor.ToString()) + "', '" + sqlTexto(art_ieps.ToString()) + "', '" + sqlTexto(art_factor_ieps.ToString()) + "')";
                        else
                            sql = "INSERT INTO caja(folio,serie,fecha,codigo,descripcion,cantidad,precio,descuento,preciolista,iva,usuario,costopromedio,turno,caja,costoultimo,fechasistema,factorinventario,ieps,factorieps) VALUES('"
                                + m_venta + "', '" + sqlTexto(m_venta_serie) + "', '" + sqlTexto(Globales.mp_fecha) + "', '" + sqlTexto(codigo.ToString()) + "', '" + sqlTexto(descripcion.ToString()) + "','" + sqlTexto(cantidad.ToString()) + "', '" + sqlTexto(precio.ToString()) + "', '" + sqlTexto(descuento.ToString()) + "', '" + sqlTexto(precio_lista.ToString()) + "','" + sqlTexto(iva.ToString()) + "', '" + sqlTexto(Globales.mp_vendedor) + "', '" + sqlTexto(costo_promedio.ToString()) + "', '" + sqlTexto(Globales.mp_turno) + "', '" + sqlTexto(Globales.mp_caja) + "', '" + sqlTexto(ds_articulos.Rows[0]["costo"].ToString()) + "','" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + sqlTexto(cantidad_factor.ToString()) + "', '" + sqlTexto(art_ieps.ToString()) + "', '" + sqlTexto(art_factor_ieps.ToString()) + "')";
                        if (!ejecuta(sql))
                        {
                            return;
                        }

                        // control de inventario de pt
                        cantidad.Clear();
                        // The stock quantity is the sold quantity times factor_inventario, with a
                        // non-numeric factor counted as 0; for example, 2 units with factor 12
                        // take 24 off existencia.
                        cantidad.Append(Convert.ToString(Convert.ToDouble(row.Cells["cantidad"].Value.ToString()) * ((function.isDouble(cantidad_factor.ToString()) ? Convert.ToDouble(cantidad_factor.ToString()) : 0))));
                        // Only a numeric factor above zero touches existencia, so rows with factor
                        // 0 or an unreadable factor skip the stock update.
                        if ((function.isDouble(cantidad_factor.ToString()) ? Convert.ToDouble(cantidad_factor.ToString()) > 0 : false))
                        {
                            sql = "UPDATE articulos SET existencia=(existencia-" + cantidad + ") WHERE codigo='" + sqlTexto(codigo.ToString()) + "'";
                            if (!ejecuta(sql))
                            {
                                return;
                            }
                        }
                    }

                    // For 0307 credit sales, half of the total is recorded as a first payment in
                    // cobranza, using the payment form chosen in the dialog's
                    // t_formapagoabonoferia. The same amount is then added to the header's
                    // cobrado.
                    if (Globales.mp_clave == "0307" && Globales.mp_formapago == "CREDITO")
                    {
                        if (function.isDouble(t_total_pagar.Text))
                        {
                            // The formatted half is used both for the cobranza import and for the
                            // cobrado increment, so the two records agree; for example, a total of
                            // 1250.00 gives 625.00.
                            string monto = function.format_double((Convert.ToDouble(t_total_pagar.Text) / 2).ToString());
                            sql = "INSERT INTO cobranza(folio,serie,clave,fecha,importe,caja,usuario,fechasistema,turno,formapago) VALUES(" + m_venta + ", '" + sqlTexto(m_venta_serie) + "', " + Convert.ToInt64(Globales.mp_clavecliente) + ", '" + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "', '" + sqlTexto(monto) + "', '" + sqlTexto(Globales.mp_caja) + "', '" + sqlTexto(Globales.mp_usuario) + "', '" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + sqlTexto(Globales.mp_turno) + "', '" + sqlTexto(cobro.t_formapagoabonoferia.Text) + "')";
                            if (!ejecuta(sql))
                            {
                                return;
                            }
                            double cobrado = Convert.ToDouble(monto);
                            sql = "UPDATE cajacomplemento SET cobrado= cobrado + (" + cobrado + ") WHERE folio=" + m_venta + " AND serie='" + sqlTexto(m_venta_serie) + "'";
                            if (!ejecuta(sql))
                            {
                                return;
                            }
                        }
                    }
                    // For other credit sales, a cobranza row is written only when
                    // Globales.mp_abono is above zero. It uses mp_forma_pago, and cobrado rises by
                    // the same mp_abono amount.
                    if (Globales.mp_clave != "0307" && Globales.mp_formapago == "CREDITO")
                    {
                        if (Convert.ToDouble(Globales.mp_abono) > 0)
                        {
                            string monto = function.format_double((Convert.ToDouble(t_total_pagar.Text) / 2).ToString());
                            sql = "INSERT INTO cobranza(folio,serie,clave,fecha,importe,caja,usuario,fechasistema,turno,formapago) VALUES(" + m_venta + ", '" + sqlTexto(m_venta_serie) + "', " + Convert.ToInt64(Globales.mp_clavecliente) + ", '" + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "', '" + sqlTexto(Globales.mp_abono) + "', '" + sqlTexto(Globales.mp_caja) + "', '" + sqlTexto(Globales.mp_usuario) + "', '" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', '" + sqlTexto(Globales.mp_turno) + "', '" + sqlTexto(Globales.mp_forma_pago) + "')";
                            if (!ejecuta(sql))
                            {
                                return;
                            }
                            double cobrado = Convert.ToDouble(Globales.mp_abono);
                            sql = "UPDATE cajacomplemento SET cobrado= cobrado + (" + cobrado + ") WHERE folio=" + m_venta + " AND serie='" + sqlTexto(m_venta_serie) + "'";
                            if (!ejecuta(sql))
                            {
                                return;
                            }
                        }
                    }

                    // Frees the table chosen in cb_mesas by deleting its open-account and occupied
                    // rows. This runs only after all sale rows have been stored.
                    if (Globales.mp_giro == "RESTAURANT")
                    {
                        sql = "DELETE * FROM cuentasabiertas WHERE mesa='" + sqlTexto(cb_mesas.Text) + "'";
                        if (!ejecuta(sql))
                        {
                            return;
                        }
                        sql = "DELETE * FROM mesasocupadas WHERE mesa='" + sqlTexto(cb_mesas.Text) + "'";
                        if (!ejecuta(sql))
                        {
                            return;
                        }
                    }

                    // Called before the ticket check below, so it runs for every recorded sale
                    // whether or not ticket printing is enabled.
                    imprimir();

                    if (Globales.mp_imprime_ticket)
                    {
                        // The 0307 configuration prints through imprimeFeria. Restaurant sales
                        // print no copies in this branch, but still reach the form reset.
                        if (Globales.mp_clave == "0307")
                        {
                            imprimeFeria();
                        }
                        else
                        {
                            if (Globales.mp_giro != "RESTAURANT")
                            {
                                // The copies dialog receives folio and series joined as text, for
                                // example 58 and "A" give "58A". Printing goes ahead only when it
                                // returns Yes.
                                formCajaNumCopias numcopias = new formCajaNumCopias();
                                numcopias.m_venta = "" + m_venta + m_venta_serie;
                                numcopias.ShowDialog();
                                if (numcopias.DialogResult == DialogResult.Yes)
                                {
                                    Font fuenteestatica;
                                    Font fuentedinam;
                                    // "Default" uses Arial Narrow 10. Any other setting is parsed
                                    // as a font name followed by a size.
                                    if (Globales.mp_fuente_ticket == "Default")
                                    {
                                        fuenteestatica = new System.Drawing.Font("Arial Narrow", 10);
                                        fuentedinam = new System.Drawing.Font("Arial Narrow", 10);
                                    }
                                    else
                                    {
                                        // The last space-separated token is the size and the
                                        // tokens before it are rejoined with single spaces as the
                                        // name; for example, "Courier New 9" gives "Courier New"
                                        // at size 9.
                                        string[] Split_fuente_ticket = Globales.mp_fuente_ticket.Split(' ');
                                        string fuente_ticket = "";
                                        for (int i = 0; i < Split_fuente_ticket.Length - 1; i++)
                                        {
                                            if (fuente_ticket != "") fuente_ticket += " ";
                                            fuente_ticket += Split_fuente_ticket[i];
                                        }
                                        fuenteestatica = new System.Drawing.Font(fuente_ticket, Convert.ToSingle(Split_fuente_ticket[Split_fuente_ticket.Length - 1]));
                                        fuentedinam = new System.Drawing.Font(fuente_ticket, Convert.ToSingle(Split_fuente_ticket[Split_fuente_ticket.Length - 1]));
                                    }
                                    int izquierda = 0;
                                    int derecha = 0;
                                    int page_norte = 20;
                                    int r = 15;
                                    int anchovariable = 15;
                                    // The paper length is the largopapel estimate plus 24 × 15 =
                                    // 360 extra units; for example, an estimate of 700 becomes
                                    // 1060. PaperSize takes hundredths of an inch.
                                    int tamano_papel = largopapel();
                                    tamano_papel += anchovariable * 24;
                                    // All four margins are zero, so the ticket layout starts at
                                    // the paper edge.
                                    Margins margenes = new Margins();
                                    margenes.Left = izquierda;
                                    margenes.Right = derecha;
                                    margenes.Top = 0;
                                    margenes.Bottom = 0;
                                    // With no ticket printer configured, the print documents keep
                                    // whatever printer and page settings they already had.
                                    if (Globales.mp_impresoraticket != "")
                                    {
                                        // A default font picks the graphic or the text document
                                        // according to the configured mode, and a custom font
                                        // always uses printModoGenerico. The copy loop below
                                        // repeats the same choice, so it prints the document that
                                        // was just set up.
                                        if (Globales.mp_fuente_ticket == "Default")
                                        {
                                            if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                            {
                                                printModoGrafico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                printModoGrafico.DefaultPageSettings.PaperSize = new PaperSize("Ticket", Globales.mp_ancho_hoja_ticket, tamano_papel);
                                                printModoGrafico.DefaultPageSettings.Margins = margenes;
                                            }
                                            else
                                            {
                                                printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                                printModoTexto.DefaultPageSettings.PaperSize = new PaperSize("Ticket", Globales.mp_ancho_hoja_ticket, tamano_papel);
                                                printModoTexto.DefaultPageSettings.Margins = margenes;
                                            }
                                        }
                                        else
                                        {
                                            printModoGenerico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                            printModoGenerico.DefaultPageSettings.PaperSize = new PaperSize("Ticket", Globales.mp_ancho_hoja_ticket, tamano_papel);
                                            printModoGenerico.DefaultPageSettings.Margins = margenes;
                                        }
                                    }
                                    // m_copias is converted on every pass, and each pass calls
                                    // Print once.
                                    for (int i = 0; i < Convert.ToInt16(numcopias.m_copias); i++)
                                    {
                                        if (Globales.mp_fuente_ticket == "Default")
                                        {
                                            if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                                printModoGrafico.Print();
                                            else
                                                printModoTexto.Print();
                                        }
                                        else
                                        {
                                            printModoGenerico.Print();
                                        }
                                    }
                                }
                            }
                        }
                        // Resets the form for the next sale: the database connection is closed and
                        // reopened, and if reopening fails the method returns with the screen left
                        // as it was. This reset runs only when ticket printing is enabled.
                        cerrar_bd();
                        if (!abrir_bd()) { return; }
                        crea_columnas();
                        t_total_pagar.Text = "0.00";
                        t_descuento.Text = "0.00";
                        m_total_iva = 0;
                        // Restaurant mode also re-enables the waiter and guest selectors and
                        // clears the table selection and its description.
                        if (Globales.mp_giro == "RESTAURANT")
                        {
                            cb_meseros.Enabled = cb_personas.Enabled = true;
                            cb_mesas.SelectedIndex = -1;
                            cb_meseros.SelectedIndex = -1;
                            cb_personas.SelectedIndex = -1;
                            t_descripcionmesa.Text = "";
                        }
                    }
                    else
                    {
                        // With ticket printing off, only this confirmation appears, and the totals
                        // and grid are not reset in this path.
                        MessageBox.Show("La venta se guardo correctamente", "Venta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (cobro.DialogResult == DialogResult.Yes)
                {
                    // A Yes from the payment dialog only prints, after the user confirms that the
                    // printer is ready; nothing is written to the database.
                    if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // This path and the reprint path use only the graphic or text document,
                        // never printModoGenerico, whatever font is configured.
                        if (Globales.mp_impresoraticket != "")
                        {
                            if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                printModoGrafico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                            else
                                printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                        }
                        if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                            printModoGrafico.Print();
                        else
                            printModoTexto.Print();
                    }
                }
            }
            else
            {
                // Reprint path for a sale that is already stored: the printer name is applied if
                // one is set, and the ticket is printed once.
                if (Globales.mp_imprime_ticket)
                {
                        if (Globales.mp_impresoraticket != "")
                        {
                            if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                printModoGrafico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                            else
                                printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                        }
                        if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                            printModoGrafico.Print();
                        else
                            printModoTexto.Print();
                }
            }
        }

        /// <summary>
        /// Clears the shared customer, payment and seller fields so the next opening of the form
        /// starts empty, and closes the database. When b_borrar is enabled and the grid still has
        /// rows, xml is called.
        /// </summary>
        private void formCaja_FormClosing(object sender, FormClosingEventArgs e)
        {
            Globales.mp_clavecliente = "";
            Globales.mp_nombre = "";
            Globales.mp_efectivo = "";
            Globales.mp_formapago = "";
            Globales.mp_vendedor = "";
            cerrar_bd();
            if (b_borrar.Enabled && dgv_articulos.Rows.Count > 0)
                xml();
        }

        /// <summary>
        /// Works out the ticket's height without drawing anything. norte starts at 10 and gains 15
        /// (r) for each line the ticket will print, plus the logo height; only these additions
        /// affect the returned value.
        /// </summary>
        private int largopapel()
        {
            Font fuente = new Font("Lucida Console", 9);
            int izquierda = 0;
            int derecha = 0;
            int norte = 10;
            int ancho_lapaz = Globales.mp_ancho_hoja_ticket - izquierda - derecha;
            int r = 15;
                 
            // mesero
            string mesero;
            //productos
            string codigo;
            string descripcion;
            string precio;
            string cantidad;
            string importe;
            // total pagar
            string total_pagar_letra;
            //cliente
            string cliente;
            int page_norte = norte;
            int page_izq = izquierda;
            int anchovariable = ancho_lapaz - page_izq - derecha;
            System.Drawing.StringFormat sfCentro = new System.Drawing.StringFormat();
            sfCentro.Alignment = System.Drawing.StringAlignment.Center;

            System.Drawing.StringFormat sfDerecha = new System.Drawing.StringFormat();
            sfDerecha.Alignment = System.Drawing.StringAlignment.Far;
            System.Drawing.StringFormat sfIzquierda = new System.Drawing.StringFormat();
            sfIzquierda.Alignment = System.Drawing.StringAlignment.Near;

            //mas para posicion Logo
            if (Globales.mp_imprime_logo)
            {
                // The logo is scaled to fit a 147×100 box, and only its scaled height is added to
                // the running height.
                if (Globales.mp_logo_TeldaLor != null)
                {
                    byte[] BLOBData = Globales.mp_logo_TeldaLor;
                    MemoryStream mStream = new MemoryStream(BLOBData);
                    Image img = Image.FromStream(mStream);
                    int reduccion = 0;
                    int logo_ancho = 0;
                    int logo_alto = 0;
                    // A logo smaller than the box in both dimensions is counted at the full 100
                    // height.
                    if (img.Width < 147 && img.Height < 100)
                    {
                        logo_ancho = 147;
                        logo_alto = 100;
                    }
                    else if (img.Width >= 147 || img.Height >= 100)
                    {
                        // When the logo is wider in proportion than 147x100 the scale is taken
                        // from the width. Otherwise it is taken from the height.
                        if (img.Width * 100 > img.Height * 147)
                            reduccion = (147 * 100) / img.Width;
                        else
                            reduccion = (100 * 100) / img.Height;//Obtiene el porcentaje de reduccion
                        // Integer arithmetic throughout. For example, a 294×100 logo gives 29400 >
                        // 14700, so reduccion is 14700 / 294 = 50 and the logo counts as 147×50,
                        // adding 50.
                        logo_ancho = (img.Width * reduccion) / 100;
                        logo_alto = (img.Height * reduccion) / 100;
                    }
                    norte += logo_alto;
                }
            }
            // Registers numbered 90 or higher add one extra header line. Further down they also
            // drop the payment and change lines and take a fixed three-line footer.
            if (Convert.ToInt16(Globales.mp_caja) >= 90)
            {
                norte += r;
            }
            // Text longer than 28 characters is counted as two lines, here and for the owner,
            // waiter and observation lines below.
            if (Globales.mp_empresa.Length > 28)
            {
                norte += r * 2; //aparecera empresa en dos lineas
            }
            else
            {
                norte += r;//aparacera empresa
            }

            if (Globales.mp_propietario.Length > 28)
            {
                norte += r * 2;//Aparecera propietario en dos lineas
            }
            else
            {
                norte += r;//Aparecera propietario
            }
            // Each address line is counted only when at least one of its two fields is non-empty.
            if (Globales.mp_imprime_direccion)
            {
                if (Globales.mp_calle != "" || Globales.mp_numexterior != "")
                {
                    norte += r;//Aparecera calle y No
                }

                if (Globales.mp_colonia != "" || Globales.mp_cp != "")
                {
                    norte += r;//Aparecera col y C.P.
                }
            }

            // The RFC line counts only when mp_imprime_curp is set and an RFC exists.
            if (Globales.mp_imprime_curp && Globales.mp_rfc != "")
            {
                norte += r;//Aparecera RFC
            }

            norte += r;//Aparecera Tel

            //TIPO Y NUM DE NOTA
            try
            {
                norte += r;//Aparecera NOTA TIPO VENTA
            }
            catch (System.Exception excep)
            {
            }

            // The client line is counted only when a client is captured on a register below 90.
            // The 40-character trim does not change the count.
            if (Globales.mp_captura_cliente && (Convert.ToInt16(Globales.mp_caja) < 90))
            {
                cliente = "Cliente: " + Globales.mp_clavecliente + "-" + Globales.mp_nombre;
                if (cliente.Length > 40) cliente = cliente.Substring(0, 40);
                norte += r;//Aparece Cliente
            }

            // Fecha y hora
            norte += r;//Aparece Fecha y hora

                //MESA Y/O MESERO
                if (Globales.mp_giro == "RESTAURANT")
                {
                    // Restaurant tickets add a table line and a waiter line, or two waiter lines
                    // when "Mesero: " plus the name passes 28 characters.
                    norte += r;//Aparece mesa

                    mesero = "Mesero: " + cb_meseros.Text;
                    if (mesero.Length > 28)
                    {
                        norte += r * 2;//Aparece mesero
                    }
                    else
                    {
                        norte += r;//Aparece mesero
                    }
                }
                norte += r;//Aparece espacio_lapaz

                //producto seleccionado
                foreach (DataGridViewRow row in dgv_articulos.Rows)
                {
                    // Each printed article takes three lines. In restaurant mode, rows with price
                    // 0 take none; for example, 5 rows with one at price 0 add 4 × 3 × 15 = 180.
                    codigo = row.Cells["codigo"].Value.ToString();

                    descripcion = row.Cells["descripcion"].Value.ToString();
                    if (descripcion.Length > 40) descripcion = descripcion.Substring(0, 40);

                    cantidad = row.Cells["cantidad"].Value.ToString();
                    precio = row.Cells["precio"].Value.ToString();
                    importe = row.Cells["importe"].Value.ToString();
                    if (Globales.mp_giro != "RESTAURANT" || Convert.ToDouble(precio) != 0)
                    {//si no es restarante o si es restaurante pero no es cortesia
                        norte += r;//Aparece codigo del articulo
                        norte += r;//Aparece descripcion 
                        norte += r;//Aparece total articulo, precio articulo e importe articulo
                    }
                }

                // The item total and IVA lines are counted only when IVA printing is on.
                if (Globales.mp_imprime_iva)
                {
                    norte += r;//Aparece total de articulos
                    norte += r;//Aparece IVA
                }
                norte += r;//Aparece total
                if (Convert.ToInt16(Globales.mp_caja) < 90)
                {
                    norte += r;//Aparece pago
                    norte += r;//Aparece cambio
                }
                // The amount in words takes 1 to 4 lines by length, with breaks above 28, 56 and
                // 84 characters; for example, 60 characters count as 3 lines, or 45.
                total_pagar_letra = Metodos.LetrasNumero(t_total_pagar.Text, false);

                if (total_pagar_letra.Length > 84)
                {
                    norte += r * 4;//Aparece letra en cuatri lineas
                }
                else
                {
                    if (total_pagar_letra.Length > 56)
                    {
                        norte += r * 3;//Aparece letra en tri linea
                    }
                    else
                    {
                        if (total_pagar_letra.Length > 28)
                        {
                            norte += r * 2;//Aparece letra en dos lineas
                        }
                        else
                        {
                            norte += r;//Aparece letra en una linea
                        }
                    }
                } //fin letra
                if (Convert.ToInt16(Globales.mp_caja) < 90)
                {
                    // Each non-blank observation counts one line when it is under 29 characters
                    // and two otherwise. These lines apply only to registers below 90.
                    if (Globales.mp_observacion1.Trim() != "")
                    {
                        if (Globales.mp_observacion1.Length < 29)
                        {
                            norte += r;//Aparece observacion corta 
                        }
                        else
                        {
                            norte += r * 2;//Aparece observacion larga, ocupa doble renglon
                        }
                    }
                    if (Globales.mp_observacion2.Trim() != "")
                    {
                        if (Globales.mp_observacion2.Length < 29)
                        {
                            norte += r;//Aparece segunda observacion corta
                        }
                        else
                        {
                            norte += r * 2;//Aparece segunda observacion larga, ocupa doble renglon
                        }
                    }
                }
                else
                {
                    norte += 3 * r;//Aparece pie de ticket
                }
                // Adds one line per configured paper-advance step, then a final line for the end
                // of the ticket.
                for (int i = 0; i < Globales.mp_avance; i++)
                {
                    norte += r;//Aparecera avance
                }

                norte += r;//Avance a fin de ticket
            
            return norte;
        }
    }
}
