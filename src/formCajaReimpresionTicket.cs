/*
 * Reprints a past sale looked up by folio and serie. b_aceptar_Click loads the sale header
 * (cajacomplemento), its active lines (caja) and the customer name into three DataTable fields,
 * then takes one of two paths: it opens an RDLC note through imprimeFeria, or it sizes a ticket
 * page with largopapel and prints it through one of three PrintDocuments. largopapel and the three
 * PrintPage handlers read the same fields and build the ticket top-down, adding one row height to
 * a running y position for each line. A till number of 90 or more switches to the tables with the
 * "bascula" suffix, adds a barcode footer and locks the serie box. The fields must be filled by
 * b_aceptar_Click before any print or report method runs.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace TeldaLor
{
    /// <summary>
    /// The PrintPage handlers run inside the Print calls made by b_aceptar_Click. So the DataTable
    /// fields and the folio and serie controls still hold the values of the current reprint when
    /// the ticket is drawn.
    /// </summary>
    public class formCajaReimpresionTicket : Form
    {
        /// <summary>
        /// m_cajacomplemento holds the sale header: clave, total, cobrado, formapago and abono,
        /// plus observaciones only when mp_clave is "0307". m_caja holds the sale's lines whose
        /// canceladofecha is null. m_clientes holds the customer's nombre. All three stay null
        /// until b_aceptar_Click assigns them, so largopapel, imprimeFeria and the print handlers
        /// must only run after it.
        /// </summary>
        private DataTable m_cajacomplemento, m_caja,m_clientes;
        private Button b_cancelar;
        private Button b_aceptar;
        private GroupBox groupBox1;
        /// <summary>
        /// The selected serie is appended right after the folio on every ticket and is quoted into
        /// the SQL WHERE clauses. The blank entry added by LlenaSeries queries for rows with an
        /// empty serie.
        /// </summary>
        private ComboBox cb_serie;
        /// <summary>
        /// The text must parse as a long before any query runs, but the raw text, not the parsed
        /// number, is what gets printed after "Folio: " and encoded in the barcode.
        /// </summary>
        private TextBox t_folio;
        private Label label1;
        /// <summary>
        /// Draws with Lucida Console and aligned rectangles. b_aceptar_Click chooses it when the
        /// ticket font setting is "Default" and either the print mode is the graphic one or the
        /// till number is 90 or more.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printMatriz40;
        /// <summary>
        /// Draws newline-terminated text lines in Arial Narrow, with space-padded columns. It is
        /// chosen when the font setting is "Default", the mode is not graphic and the till number
        /// is under 90.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printModoTexto;
        /// <summary>
        /// Draws with the family and size named in mp_fuente_ticket. It is chosen whenever that
        /// setting is anything other than "Default".
        /// </summary>
        private System.Drawing.Printing.PrintDocument printModoGenerico;
        private System.ComponentModel.IContainer components = null;

        public formCajaReimpresionTicket()
        {
            InitializeComponent();
        }

        /// <summary>
        /// b_cancelar is also the form's CancelButton, so pressing Esc triggers this same Click and
        /// closes the dialog without printing anything.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Prepares the dialog each time it loads: it rebuilds the serie list, puts the cursor in
        /// the folio box, and applies the till-number rule for the serie box.
        /// </summary>
        private void formCajaReimpresionTicket_Load(object sender, EventArgs e)
        {
            LlenaSeries();
            t_folio.Focus();

            // Tills numbered 90 or more query the tables with the "bascula" suffix, and the serie
            // box is locked there. Those reprints therefore use whatever text the combo holds when
            // it loads.
            if (Convert.ToInt16(Globales.mp_caja) >= 90)
                cb_serie.Enabled = false;
        }

        /// <summary>
        /// Rebuilds cb_serie with a blank entry first, then A through I. This replaces the items
        /// set in InitializeComponent, which start at A and have no blank choice.
        /// </summary>
        private void LlenaSeries()
        {
            cb_serie.Items.Clear();
            try
            {
                cb_serie.Items.Add("");
                cb_serie.Items.Add("A");
                cb_serie.Items.Add("B");
                cb_serie.Items.Add("C");
                cb_serie.Items.Add("D");
                cb_serie.Items.Add("E");
                cb_serie.Items.Add("F");
                cb_serie.Items.Add("G");
                cb_serie.Items.Add("H");
                cb_serie.Items.Add("I");
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Estimates the ticket height without drawing anything. It replays the row structure of
        /// printMatriz40_PrintPage, starting at 10 and adding a fixed 15 per row, while the print
        /// handler measures each row from its font. b_aceptar_Click uses the result as the page
        /// height for all three print modes. Example with a till under 90, short empresa and
        /// propietario, no address or RFC, two lines, an amount in words of 28 characters or fewer,
        /// no observations and mp_avance 0: 10 + 30 + 30 + 45 + 90 + 15 + 15 + 15 + 15 = 265.
        /// </summary>
        private int largopapel()
        {
            System.Drawing.Font fuente = new System.Drawing.Font("Lucida Console", 9);

            //CABECERA
            int x = 0, y = 0;
            int ancho = 10, izq = Globales.mp_ancho_hoja_ticket - x - y;
            // This is a fixed row height. The print handlers take theirs from the font's measured
            // height on the printer, so the estimate and the height actually drawn can differ.
            int renglon = 15;
            // arriba starts at the 10-unit top offset (ancho) and collects the total height that
            // is returned.
            int arriba = ancho, derecha = y;

            //ALINEACION DEL TEXTO
            System.Drawing.StringFormat alinearcenter = new System.Drawing.StringFormat();
            alinearcenter.Alignment = System.Drawing.StringAlignment.Center;

            System.Drawing.StringFormat alinearfar = new System.Drawing.StringFormat();
            alinearfar.Alignment = System.Drawing.StringAlignment.Far;

            System.Drawing.StringFormat alinearnear = new System.Drawing.StringFormat();
            alinearnear.Alignment = System.Drawing.StringAlignment.Near;

            // Tills numbered 90 or more print an extra title row at the top, so they cost one more
            // row here.
            if (Convert.ToInt16(Globales.mp_caja) >= 90)
            {
                //****TICKET DE BASCULA****/
                arriba += renglon;
            }

            /***MARCO TITULO***/
            if (Globales.mp_empresa.Length > 40)
            {
                // Text over 40 characters gets two rows, the same height as the two-row rectangle
                // the Matriz40 handler draws. Text much longer than 80 characters still counts as
                // only two rows.
                arriba += renglon * 2;
            }
            else
            {
                arriba += renglon;
            }

            // The propietario line follows the same rule as empresa: one row up to 40 characters,
            // otherwise two.
            if (Globales.mp_propietario.Length > 40)
            {
                arriba += renglon * 2;
            }
            else
            {
                arriba += renglon;
            }

            //DIRECCION
            string lugar;
            // Address rows count only when mp_imprime_direccion is set. The strings are assembled
            // as in the print handler, but here only the number of non-empty rows matters.
            if (Globales.mp_imprime_direccion)
            {
                lugar = "";
                if (Globales.mp_calle != "")
                {
                    lugar += "C. " + Globales.mp_calle;
                }
                if (Globales.mp_numexterior != "")
                {
                    lugar += " No. " + Globales.mp_numexterior;

                }
                // The street row exists if either the street or the exterior number is present. A
                // number with no street still costs one row.
                if (Globales.mp_calle != "" || Globales.mp_numexterior != "")
                {
                    arriba += renglon;
                }
                string lugar2 = "";
                if (Globales.mp_colonia != "")
                {
                    lugar2 += "Col. " + Globales.mp_colonia;
                }
                if (Globales.mp_cp != "")
                {
                    lugar2 += " C.P. " + Globales.mp_cp;
                }
                // The colonia and postal-code row follows the same either-part rule, giving at
                // most two address rows in all.
                if (Globales.mp_colonia != "" || Globales.mp_cp != "")
                {
                    arriba += renglon;
                }
            }

            //RFC
            if (Globales.mp_imprime_curp && Globales.mp_rfc != "")
            {
                arriba += renglon;
            }
            /*ENCABEZADO DATOS*/
            arriba += renglon;
            // These two rows are the date line and the folio line of the header.
            arriba += renglon;

            /*DATOS CLIENTE*/
            string txtnombre = "";
            if (m_clientes.Rows.Count > 0)
            {
                txtnombre = m_clientes.Rows[0]["nombre"].ToString() != "" ? m_clientes.Rows[0]["nombre"].ToString() : "";
            }
            else {
                txtnombre = "Público en general";
            }
            // This reads Rows[0] of the header table. It relies on b_aceptar_Click having
            // confirmed that at least one header row exists before calling here.
            string cliente = "Cliente: " + m_cajacomplemento.Rows[0]["clave"].ToString() + "-" + txtnombre;
            if (cliente.Length > 40)
                cliente = cliente.Substring(0, 40);

            // The client line is cut to 40 characters, so the client, reimprimió and separator
            // rows always cost exactly three rows, whatever the name's length.
            arriba += renglon;
            arriba += renglon;
            arriba += renglon;

            /*ARTICULOS*/

            string codigo, producto, unidad, preciounitario, totalitem;

            // Each line that passes the RESTAURANT filter costs three rows: the code, the
            // description, and the quantity, price and amount row.
            foreach (DataRow item in m_caja.Rows)
            {
                codigo = item["codigo"].ToString();
                producto = item["descripcion"].ToString();
                unidad = item["cantidad"].ToString();
                preciounitario = item["precio"].ToString();
                totalitem = Convert.ToDouble(Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString()) - (Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString())) * (Convert.ToDouble(item["descuento"].ToString()) / 100)).ToString("####0.00");

                if (producto.Length > 40)
                    producto = producto.Substring(0, 40);

                // When mp_giro is "RESTAURANT", lines whose price is zero take no space; for any
                // other giro every line counts. This condition must stay identical to the one in
                // the print handlers, or the paper height will not match the lines printed.
                if (Globales.mp_giro != "RESTAURANT" || (Convert.ToDouble(preciounitario) != 0))
                {
                    arriba += renglon;
                    arriba += renglon;
                    arriba += renglon;
                }
            }
            //ARTICULOS
            arriba += renglon;

            //DATOS FINALES
            //centavos a letra
            string lineatotal = Metodos.LetrasNumero(Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()).ToString("###,###,###,##0.00"), false);

            // The total in words, from Metodos.LetrasNumero, is budgeted at 28 characters per row,
            // up to four rows. A 60-character text is over 56, so it gets three rows; anything
            // over 84 still gets four.
            if (lineatotal.Length > 84)
            {
                arriba += renglon * 4;
            }
            else if (lineatotal.Length > 56)
            {
                arriba += renglon * 3;
            }
            else if (lineatotal.Length > 28)
            {
                arriba += renglon * 2;
            }
            else
            {
                arriba += renglon;
            }
            // This is the blank row that follows the amount in words.
            arriba += renglon;

            
            // On tills numbered 90 or more, 45 units are reserved for the barcode in place of the
            // observation lines. The print handler instead uses the measured height of the barcode
            // font.
            if (Convert.ToInt16(Globales.mp_caja) >= 90)
            {
                //FOLIO BARRAS
                int tamanofolio = 45;
                arriba += tamanofolio;//altura del folio de barras
            }
            else
            {

                // A non-empty observation shorter than 29 characters takes one row; one of 29
                // characters or more takes two. An empty observation takes none.
                if (Globales.mp_observacion1 != "")
                {
                    if (Globales.mp_observacion1.Length < 29)
                    {
                        arriba += renglon;
                    }
                    else
                    {
                        arriba += renglon *2;
                    }

                }




                if (Globales.mp_observacion2 != "")
                {

                    if (Globales.mp_observacion2.Length < 29)
                    {
                        arriba += renglon;
                    }
                    else
                    {
                        arriba += renglon * 2;
                    }

                }

            }
           
            

            /*AVANCE PAPEL*/
            for (int i = 0; i < Globales.mp_avance; i++)
            {
                // Adds one blank row per mp_avance. A count of zero or less adds nothing.
                arriba += renglon;
            }

            // This row is for the small footer text that every print handler draws last.
            arriba += renglon;

            // b_aceptar_Click passes this value, plus 360, directly as a PaperSize height, which
            // is measured in hundredths of an inch.
            return arriba;
        }

        /// <summary>
        /// Draws the whole ticket on a single page in Lucida Console 9. Each element is drawn in a
        /// rectangle as wide as the paper, or in fixed columns for the item figures, and positioned
        /// by a StringFormat alignment. arriba is the running top coordinate, and each block adds
        /// the height of the rectangle it used. Any block added or resized here needs the same
        /// change in largopapel. HasMorePages is never set, so a ticket taller than the page is not
        /// continued on a second page.
        /// </summary>
        private void printMatriz40_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Font fuente = new System.Drawing.Font("Lucida Console",9);

            //CABECERA
            int x=0,y=0;
            int ancho = 10, izq = Globales.mp_ancho_hoja_ticket - x - y;
            // The row height is the font's GetHeight on this printer's Graphics, floored to an
            // integer through a string round-trip. A height of 12.4, for example, gives 12.
            int renglon = System.Convert.ToInt32(Math.Floor(fuente.GetHeight(e.Graphics)).ToString("####0"));
            int arriba = ancho, derecha = y;

            //ALINEACION DEL TEXTO
            System.Drawing.StringFormat alinearcenter = new System.Drawing.StringFormat();
            alinearcenter.Alignment = System.Drawing.StringAlignment.Center;

            System.Drawing.StringFormat alinearfar = new System.Drawing.StringFormat();
            alinearfar.Alignment = System.Drawing.StringAlignment.Far;

            System.Drawing.StringFormat alinearnear = new System.Drawing.StringFormat();
            alinearnear.Alignment = System.Drawing.StringAlignment.Near;

            if (Convert.ToInt16(Globales.mp_caja) >= 90)
            {
                //****TICKET DE BASCULA****/
                System.Drawing.Rectangle titulobascula = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString("****TICKET DE BÁSCULA****", fuente, System.Drawing.Brushes.Black, titulobascula, alinearcenter);
                arriba += renglon;
            }

            /***MARCO TITULO***/
            if (Globales.mp_empresa.Length > 40)
            {
                // Over 40 characters, the rectangle is two rows tall so DrawString can wrap the
                // text inside it. By default DrawString clips to the layout rectangle, so text
                // needing a third row is cut off.
                System.Drawing.Rectangle empresa = new System.Drawing.Rectangle(x, arriba, izq, renglon * 2);
                e.Graphics.DrawString(Globales.mp_empresa, fuente, System.Drawing.Brushes.Black, empresa, alinearcenter);
                arriba += renglon * 2;
            }
            else
            {
                System.Drawing.Rectangle empresa = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString(Globales.mp_empresa, fuente, System.Drawing.Brushes.Black, empresa, alinearcenter);
                arriba += renglon;
            }

            if (Globales.mp_propietario.Length > 40)
            {
                System.Drawing.Rectangle propietario = new System.Drawing.Rectangle(x, arriba, izq, renglon * 2);
                e.Graphics.DrawString(Globales.mp_propietario, fuente, System.Drawing.Brushes.Black, propietario, alinearcenter);
                arriba += renglon * 2;
            }
            else
            {
                System.Drawing.Rectangle propietario = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString(Globales.mp_propietario, fuente, System.Drawing.Brushes.Black, propietario, alinearcenter);
                arriba += renglon;
            }

            //DIRECCION
            string lugar;
            // Builds the street line as "C. street No. number". Either part alone still prints a
            // row, for example " No. 15" when there is no street.
            if (Globales.mp_imprime_direccion)
            {
                lugar = "";
                if (Globales.mp_calle != "")
                {
                    lugar += "C. " + Globales.mp_calle;
                }
                if (Globales.mp_numexterior != "")
                {
                    lugar += " No. " + Globales.mp_numexterior;

                }
                if (Globales.mp_calle != "" || Globales.mp_numexterior != "")
                {
                    System.Drawing.Rectangle calle = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(lugar, fuente, System.Drawing.Brushes.Black, calle, alinearnear);
                    arriba += renglon;
                }
                // Builds the second address line as "Col. colonia C.P. cp" from whichever parts
                // are present.
                string lugar2 = "";
                if (Globales.mp_colonia != "")
                {
                    lugar2 += "Col. " + Globales.mp_colonia;
                }
                if (Globales.mp_cp != "")
                {
                    lugar2 += " C.P. " + Globales.mp_cp;
                }
                if (Globales.mp_colonia != "" || Globales.mp_cp != "")
                {
                    System.Drawing.Rectangle colonia = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(lugar2, fuente, System.Drawing.Brushes.Black, colonia, alinearnear);
                    arriba += renglon;
                }
            }

            //RFC
            if (Globales.mp_imprime_curp && Globales.mp_rfc != "")
            {
                // Printed with the "RFC:" prefix and no space, left-aligned, only when both the
                // flag and the value are set.
                System.Drawing.Rectangle rfc = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString("RFC:" + Globales.mp_rfc, fuente, System.Drawing.Brushes.Black, rfc, alinearnear);
                arriba += renglon;
            }
            /*ENCABEZADO DATOS*/
            System.Drawing.Rectangle fecha = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            // The date comes from the first line's fecha through function.fechacorta; the time is
            // the clock at reprint, in the 12-hour "hh" form. With no active lines the date part
            // is blank but the time still prints, right-aligned.
            e.Graphics.DrawString((m_caja.Rows.Count > 0 ? function.fechacorta(m_caja.Rows[0]["fecha"].ToString()) : "") + " " + System.DateTime.Now.ToString("hh:mm:ss"), fuente, System.Drawing.Brushes.Black, fecha, alinearfar);
            arriba += renglon;
            System.Drawing.Rectangle Folio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            // Folio and serie are joined with no separator, so folio 120 with serie B prints
            // "Folio: 120B".
            e.Graphics.DrawString("Folio: " + t_folio.Text + cb_serie.Text, fuente, System.Drawing.Brushes.Black, Folio, alinearnear);
            arriba += renglon;

            /*DATOS CLIENTE*/
            string txtnombre = "";
            // With no customer row the name becomes "Público en general". A row with an empty
            // nombre gives an empty name, since both branches of the ternary yield the stored
            // text.
            if (m_clientes.Rows.Count > 0)
            {
                txtnombre = m_clientes.Rows[0]["nombre"].ToString() != "" ? m_clientes.Rows[0]["nombre"].ToString() : "";
            }else
            {
                txtnombre = "Público en general";
            }
            // The client text is "Cliente: clave-nombre", cut to 40 characters so it fits one row.
            // A 52-character string loses its last 12 characters.
            string cliente = "Cliente: " + m_cajacomplemento.Rows[0]["clave"].ToString() + "-" + txtnombre;
            if (cliente.Length > 40)
                cliente = cliente.Substring(0, 40);
            System.Drawing.Rectangle lblcliente = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString(cliente, fuente, System.Drawing.Brushes.Black, lblcliente, alinearnear);
            arriba += renglon;

            System.Drawing.Rectangle reimprimio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            // Shows the current user, Globales.mp_usuario, not the cashier of the original sale.
            e.Graphics.DrawString("Reimprimio: " + Globales.mp_usuario, fuente, System.Drawing.Brushes.Black, reimprimio, alinearnear);
            arriba += renglon;

            System.Drawing.Rectangle lineaencabezado = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("=========================================", fuente, System.Drawing.Brushes.Black, lineaencabezado, alinearcenter);
            arriba += renglon;

            /*ARTICULOS*/

            string codigo, producto, unidad, preciounitario, totalitem;

            // Lines print in the order the caja query returned them, as three rows each: code,
            // description, then the figures.
            foreach (DataRow item in m_caja.Rows)
            {
                codigo = item["codigo"].ToString();
                producto = item["descripcion"].ToString();
                unidad = item["cantidad"].ToString();
                preciounitario = item["precio"].ToString();
                // Same discounted amount as in largopapel. It is formatted to two decimals here
                // and then re-parsed for the amount column, so that column shows the value already
                // rounded.
                totalitem = Convert.ToDouble(Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString()) - (Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString())) * (Convert.ToDouble(item["descuento"].ToString()) / 100)).ToString("####0.00");

                // Descriptions longer than 40 characters are cut so they stay on one row.
                if (producto.Length > 40)
                    producto = producto.Substring(0, 40);

                // Skips zero-price lines only when mp_giro is "RESTAURANT". This must match
                // largopapel's filter for the page height to fit.
                if (Globales.mp_giro != "RESTAURANT" || ( Convert.ToDouble(preciounitario) != 0))
                {
                        System.Drawing.Rectangle rectarticulocodigo = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(codigo, fuente, System.Drawing.Brushes.Black, rectarticulocodigo, alinearnear);
                        arriba += renglon;
                        System.Drawing.Rectangle rectarticulo = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(producto, fuente, System.Drawing.Brushes.Black, rectarticulo, alinearnear);
                        arriba += renglon;
                        // On paper widths other than 180, the columns are 70, 70 and 110 wide at x
                        // 0, 70 and 140, reaching 250. On width 180 there are three 60-wide
                        // columns at 0, 60 and 120, reaching 180. Quantity is left-aligned with
                        // three decimals; price and amount are right-aligned with two.
                        if (Globales.mp_ancho_hoja_ticket != 180)
                        {
                            System.Drawing.Rectangle rectunidad = new System.Drawing.Rectangle(x, arriba, 70, renglon);
                            e.Graphics.DrawString(Convert.ToDouble(unidad).ToString("###0.000"), fuente, System.Drawing.Brushes.Black, rectunidad, alinearnear);
                            System.Drawing.Rectangle rectpreciounitario = new System.Drawing.Rectangle(x + 70, arriba, 70, renglon);
                            e.Graphics.DrawString("$" + Convert.ToDouble(preciounitario).ToString("###0.00"), fuente, System.Drawing.Brushes.Black, rectpreciounitario, alinearfar);
                            System.Drawing.Rectangle rectimporte = new System.Drawing.Rectangle(x + 140, arriba, 110, renglon);
                            e.Graphics.DrawString("$" + Convert.ToDouble(totalitem).ToString("###0.00"), fuente, System.Drawing.Brushes.Black, rectimporte, alinearfar);
                        }
                        else
                        {
                            System.Drawing.Rectangle rectunidad = new System.Drawing.Rectangle(x, arriba, 60, renglon);
                            e.Graphics.DrawString(Convert.ToDouble(unidad).ToString("###0.000"), fuente, System.Drawing.Brushes.Black, rectunidad, alinearnear);
                            System.Drawing.Rectangle rectpreciounitario = new System.Drawing.Rectangle(x + 60, arriba, 60, renglon);
                            e.Graphics.DrawString("$" + Convert.ToDouble(preciounitario).ToString("###0.00"), fuente, System.Drawing.Brushes.Black, rectpreciounitario, alinearfar);
                            System.Drawing.Rectangle rectimporte = new System.Drawing.Rectangle(x + 120, arriba, 60, renglon);
                            e.Graphics.DrawString("$" + Convert.ToDouble(totalitem).ToString("###0.00"), fuente, System.Drawing.Brushes.Black, rectimporte, alinearfar);
                        }
                        // The three figure columns share one y position, so the row advances only
                        // once after all of them are drawn.
                        arriba += renglon;
                }
            }
            // The header total is printed right-aligned with thousands separators, e.g. 12345.5
            // becomes "TOTAL: $12,345.50" under a culture that uses those separators.
            System.Drawing.Rectangle rectTotal = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("TOTAL: $" + Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()).ToString("###,###,###,##0.00"), fuente, System.Drawing.Brushes.Black, rectTotal, alinearfar);
            arriba += renglon;

            //centavos a letra
            string lineatotal = Metodos.LetrasNumero(Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()).ToString("###,###,###,##0.00"),false);
            
            // Uses the same 28-characters-per-row budget as largopapel, one to four rows. The
            // rectangle height lets DrawString wrap the words inside it.
            if (lineatotal.Length > 84)
            {
                System.Drawing.Rectangle lblcentavosletras = new System.Drawing.Rectangle(x, arriba, izq, renglon * 4);
                e.Graphics.DrawString(lineatotal, fuente, System.Drawing.Brushes.Black, lblcentavosletras, alinearnear);
                arriba += renglon * 4;
            }
            else if (lineatotal.Length > 56)
            {
                System.Drawing.Rectangle lblcentavosletras = new System.Drawing.Rectangle(x, arriba, izq, renglon * 3);
                e.Graphics.DrawString(lineatotal, fuente, System.Drawing.Brushes.Black, lblcentavosletras, alinearnear);
                arriba += renglon * 3;
            }
            else if (lineatotal.Length > 28)
            {
                System.Drawing.Rectangle lblcentavosletras = new System.Drawing.Rectangle(x, arriba, izq, renglon * 2);
                e.Graphics.DrawString(lineatotal, fuente, System.Drawing.Brushes.Black, lblcentavosletras, alinearnear);
                arriba += renglon * 2;
            }
            else
            {
                System.Drawing.Rectangle lblcentavosletras = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString(lineatotal, fuente, System.Drawing.Brushes.Black, lblcentavosletras, alinearnear);
                arriba += renglon;
            }
            // A blank row separates the total in words from the footer blocks.
            arriba += renglon;


            // Tills numbered 90 or more print the folio as a barcode in the "Free 3 of 9 Extended"
            // font at 38 points. The row height is that font's measured height rather than the 45
            // that largopapel assumes.
            if (Convert.ToInt16(Globales.mp_caja) >= 90)
            {
                //FOLIO BARRAS
                System.Drawing.Font codbarras = new System.Drawing.Font("Free 3 of 9 Extended",38);
                int tamanofolio = System.Convert.ToInt32(Math.Floor(codbarras.GetHeight(e.Graphics)).ToString("####0"));
                System.Drawing.Rectangle rectfolio = new System.Drawing.Rectangle(x, arriba, izq, tamanofolio);
                // The folio text passes through function.rellenacerosizq with length 8 and is
                // wrapped in '*', which Code 39 uses as its start and stop character.
                e.Graphics.DrawString("*" + function.rellenacerosizq(t_folio.Text, 8) + "*", codbarras, System.Drawing.Brushes.Black, rectfolio, alinearcenter);
                arriba += tamanofolio;//altura del folio de barras
            }
            else
            {

                // Observations under 29 characters get one centered row; longer ones get a two-row
                // rectangle. These are the same thresholds largopapel counts.
                if (Globales.mp_observacion1 != "")
                {
                    if (Globales.mp_observacion1.Length < 29)
                    {
                        System.Drawing.Rectangle rectlb1_m = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(Globales.mp_observacion1, fuente, System.Drawing.Brushes.Black, rectlb1_m, alinearcenter);
                        arriba += renglon;
                    }
                    else
                    {
                        System.Drawing.Rectangle rectlb1_m = new System.Drawing.Rectangle(x, arriba, izq, renglon * 2);
                        e.Graphics.DrawString(Globales.mp_observacion1, fuente, System.Drawing.Brushes.Black, rectlb1_m, alinearcenter);
                        arriba += renglon * 2;
                    }

                }




                if (Globales.mp_observacion2 != "")
                {

                    if (Globales.mp_observacion2.Length < 29)
                    {
                        System.Drawing.Rectangle rectlb2_m = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(Globales.mp_observacion2, fuente, System.Drawing.Brushes.Black, rectlb2_m, alinearcenter);
                        arriba += renglon;
                    }
                    else
                    {
                        System.Drawing.Rectangle rectlb2_m = new System.Drawing.Rectangle(x, arriba, izq, renglon * 2);
                        e.Graphics.DrawString(Globales.mp_observacion2, fuente, System.Drawing.Brushes.Black, rectlb2_m, alinearcenter);
                        arriba += renglon * 2;
                    }

                }

            }
           
            

            /*AVANCE PAPEL*/
            for (int i = 0; i < Globales.mp_avance; i++)
            {
                // Drawing a single space leaves the paper blank. The effect is to move arriba down
                // one row per mp_avance, adding blank space at the bottom.
                System.Drawing.Rectangle espacio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString(" ", fuente, System.Drawing.Brushes.Black, espacio, alinearcenter);
                arriba += renglon;
            }

            /*SOFT*/
            System.Drawing.Font softw = new System.Drawing.Font("Lucida Console",7 );
            // The footer uses a 7-point font but is placed in a row sized for the 9-point ticket
            // font.
            System.Drawing.Rectangle soft = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("TeldaLor-puntodeventa.example", softw, System.Drawing.Brushes.Black, soft, alinearnear);
            arriba += renglon;
        }

        /// <summary>
        /// Lays the ticket out as plain lines in Arial Narrow 9. Each line is drawn with a default
        /// StringFormat and ends in "\n", and columns are built from space padding instead of
        /// aligned rectangles. maxletras sets the characters per line, and long texts take
        /// ceil(length / maxletras) rows. b_aceptar_Click only picks this handler for tills
        /// numbered under 90, so it has no báscula title or barcode.
        /// </summary>
        private void printModoTexto_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Font fuente = new System.Drawing.Font("Arial Narrow", 9);

            //CABECERA
            int x = 0, y = 0;
            int ancho = 10, izq = Globales.mp_ancho_hoja_ticket - x - y;
            int renglon = System.Convert.ToInt32(Math.Floor(fuente.GetHeight(e.Graphics)).ToString("####0"));
            // Lines hold 42 characters on paper 250 wide and 32 on any other width. Truncation,
            // wrapping and column widths below all follow this value.
            int maxletras = Globales.mp_ancho_hoja_ticket != 250 ? 32 : 42;
            int arriba = ancho, derecha = y;

            //ALINEACION DEL TEXTO
            System.Drawing.StringFormat alinearcenter = new System.Drawing.StringFormat();
            alinearcenter.Alignment = System.Drawing.StringAlignment.Center;

            System.Drawing.StringFormat alinearfar = new System.Drawing.StringFormat();
            alinearfar.Alignment = System.Drawing.StringAlignment.Far;

            System.Drawing.StringFormat alinearnear = new System.Drawing.StringFormat();
            alinearnear.Alignment = System.Drawing.StringAlignment.Near;

            // A single dot is drawn as the first row, before the company header, and the position
            // advances one row.
            System.Drawing.Rectangle spasio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString(".\n", fuente, System.Drawing.Brushes.Black, spasio, new System.Drawing.StringFormat());
            arriba += renglon;

            /***MARCO TITULO***/
            int salto = 1;
            // Rows needed equal ceil(length / maxletras). A 70-character empresa with maxletras 32
            // gives ceil(2.19) = 3 rows; up to maxletras characters it stays at 1. The text goes
            // through function.dividetexto with the same width before drawing.
            if (Globales.mp_empresa.Length > maxletras)
                salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_empresa.Length) / Convert.ToDouble(maxletras))).ToString());

            System.Drawing.Rectangle empresa = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa,maxletras), fuente, System.Drawing.Brushes.Black, empresa, new System.Drawing.StringFormat());
            arriba += renglon * salto;

            // salto is shared by every wrapped block, so it is reset to 1 before each one.
            // Otherwise a long empresa would inflate the next block.
            salto = 1;
            if (Globales.mp_propietario.Length > maxletras)
                salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_propietario.Length) / Convert.ToDouble(maxletras))).ToString());

            System.Drawing.Rectangle propietario = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, maxletras), fuente, System.Drawing.Brushes.Black, propietario, new System.Drawing.StringFormat());
            arriba += renglon * salto;

            //DIRECCION
            string lugar;
            // The address follows the same rules as the Matriz40 layout, but each line is drawn as
            // text ending in "\n" with no alignment.
            if (Globales.mp_imprime_direccion)
            {
                lugar = "";
                if (Globales.mp_calle != "")
                {
                    lugar += "C. " + Globales.mp_calle;
                }
                if (Globales.mp_numexterior != "")
                {
                    lugar += " No. " + Globales.mp_numexterior;

                }
                if (Globales.mp_calle != "" || Globales.mp_numexterior != "")
                {
                    System.Drawing.Rectangle calle = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(lugar+"\n", fuente, System.Drawing.Brushes.Black, calle, new System.Drawing.StringFormat());
                    arriba += renglon;
                }
                string lugar2 = "";
                if (Globales.mp_colonia != "")
                {
                    lugar2 += "Col. " + Globales.mp_colonia;
                }
                if (Globales.mp_cp != "")
                {
                    lugar2 += " C.P. " + Globales.mp_cp;
                }
                if (Globales.mp_colonia != "" || Globales.mp_cp != "")
                {
                    System.Drawing.Rectangle colonia = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(lugar2+"\n", fuente, System.Drawing.Brushes.Black, colonia, new System.Drawing.StringFormat());
                    arriba += renglon;
                }
            }

            //RFC
            if (Globales.mp_imprime_curp && Globales.mp_rfc != "")
            {
                System.Drawing.Rectangle rfc = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString("RFC:" + Globales.mp_rfc + "\n", fuente, System.Drawing.Brushes.Black, rfc, new System.Drawing.StringFormat());
                arriba += renglon;
            }
            /*ENCABEZADO DATOS*/
            System.Drawing.Rectangle fecha = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            // The date-and-time text is passed through function.rellenaespaciosizq with maxletras.
            // In this layout spacing, not a StringFormat, is what positions text on the line.
            e.Graphics.DrawString(function.rellenaespaciosizq((m_caja.Rows.Count > 0 ? function.fechacorta(m_caja.Rows[0]["fecha"].ToString()) : "") + " " + System.DateTime.Now.ToString("hh:mm:ss"), maxletras) + "\n", fuente, System.Drawing.Brushes.Black, fecha, new System.Drawing.StringFormat());
            arriba += renglon;
            System.Drawing.Rectangle Folio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("Folio: " + t_folio.Text + cb_serie.Text + "\n", fuente, System.Drawing.Brushes.Black, Folio, new System.Drawing.StringFormat());
            arriba += renglon;

            /*DATOS CLIENTE*/
            string txtnombre = "";
            if (m_clientes.Rows.Count > 0)
            {
                txtnombre = m_clientes.Rows[0]["nombre"].ToString() != "" ? m_clientes.Rows[0]["nombre"].ToString() : "";
            }else
            {
                txtnombre = "Público en general";
            }
            string cliente = "Cliente: " + m_cajacomplemento.Rows[0]["clave"].ToString() + "-" + txtnombre;
            // The client line is cut to maxletras characters, 42 or 32 depending on the paper,
            // instead of the fixed 40 used in the Matriz40 layout.
            if (cliente.Length > maxletras)
                cliente = cliente.Substring(0, maxletras);
            System.Drawing.Rectangle lblcliente = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString(cliente + "\n", fuente, System.Drawing.Brushes.Black, lblcliente, new System.Drawing.StringFormat());
            arriba += renglon;
            System.Drawing.Rectangle reimprimio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("Reimprimio: " + Globales.mp_usuario + "\n", fuente, System.Drawing.Brushes.Black, reimprimio, new System.Drawing.StringFormat());
            arriba += renglon;
            System.Drawing.Rectangle lineaencabezado = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            // The separator uses the longer rule of '=' characters on 250-wide paper and the
            // shorter one on any other width.
            if (Globales.mp_ancho_hoja_ticket == 250)
                e.Graphics.DrawString("==========================================\n", fuente, System.Drawing.Brushes.Black, lineaencabezado, new System.Drawing.StringFormat());
            else
                e.Graphics.DrawString("================================\n", fuente, System.Drawing.Brushes.Black, lineaencabezado, new System.Drawing.StringFormat());
            arriba += renglon;

            /*ARTICULOS*/

            string codigo, producto, unidad, preciounitario, totalitem;

            foreach (DataRow item in m_caja.Rows)
            {
                codigo = item["codigo"].ToString();
                producto = item["descripcion"].ToString();
                unidad = item["cantidad"].ToString();
                preciounitario = item["precio"].ToString();
                totalitem = Convert.ToDouble(Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString()) - (Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString())) * (Convert.ToDouble(item["descuento"].ToString()) / 100)).ToString("####0.00");

                // Descriptions are cut to maxletras characters so each stays on one row.
                if (producto.Length > maxletras)
                    producto = producto.Substring(0, maxletras);

                // Same RESTAURANT zero-price filter as the other layouts and largopapel.
                if (Globales.mp_giro != "RESTAURANT" || (Convert.ToDouble(preciounitario) != 0))
                {
                    System.Drawing.Rectangle rectarticulocodigo = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(codigo + "\n", fuente, System.Drawing.Brushes.Black, rectarticulocodigo, new System.Drawing.StringFormat());
                    arriba += renglon;
                    System.Drawing.Rectangle rectarticulo = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(producto + "\n", fuente, System.Drawing.Brushes.Black, rectarticulo, new System.Drawing.StringFormat());
                    arriba += renglon;
                    System.Drawing.Rectangle rectarticulobarras = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    // The figures columns are 14 + 14 + 14 = 42 characters on 250-wide paper and
                    // 10 + 11 + 11 = 32 otherwise, equal to maxletras in both cases. Quantity goes
                    // through rellenaespaciosder; price and amount go through rellenaespaciosizq.
                    e.Graphics.DrawString(function.rellenaespaciosder(Convert.ToDouble(unidad).ToString("###0.000"), Globales.mp_ancho_hoja_ticket==250 ? 14 : 10) + function.rellenaespaciosizq("$" + Convert.ToDouble(preciounitario).ToString("###0.00"), Globales.mp_ancho_hoja_ticket == 250 ? 14 : 11) + function.rellenaespaciosizq("$" + Convert.ToDouble(totalitem).ToString("###0.00"), Globales.mp_ancho_hoja_ticket == 250 ? 14 : 11) + "\n", fuente, System.Drawing.Brushes.Black, rectarticulobarras, new System.Drawing.StringFormat());
                    arriba += renglon;
                }
            }
            System.Drawing.Rectangle rectTotal = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            // The total line goes through function.rellenaespaciosizq with the full line width,
            // maxletras.
            e.Graphics.DrawString(function.rellenaespaciosizq("TOTAL: $" + Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()).ToString("###,###,###,##0.00"), maxletras) + "\n", fuente, System.Drawing.Brushes.Black, rectTotal, new System.Drawing.StringFormat());
            arriba += renglon;

            //centavos a letra
            string lineatotal = Metodos.LetrasNumero(Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()).ToString("###,###,###,##0.00"), false);

            // The amount in words takes ceil(length / maxletras) rows, unlike the 28-character
            // steps in the Matriz40 layout. For example, 75 characters at 32 per line gives 3
            // rows.
            salto = 1;
            if (lineatotal.Length > maxletras)
                salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(lineatotal.Length) / Convert.ToDouble(maxletras))).ToString());

            System.Drawing.Rectangle lblcentavosletras = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
            e.Graphics.DrawString(function.dividetexto(lineatotal, maxletras) + "\n", fuente, System.Drawing.Brushes.Black, lblcentavosletras, new System.Drawing.StringFormat());
            arriba += renglon * salto;
            // This is the blank row that follows the amount in words.
            arriba += renglon;

            //OBSERVACIONES
            if (Globales.mp_observacion1 != "")
            {

                // Each non-empty observation takes ceil(length / maxletras) rows and goes through
                // function.dividetexto. An empty one is skipped entirely.
                salto = 1;
                if (Globales.mp_observacion1.Length > maxletras)
                    salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_observacion1.Length) / Convert.ToDouble(maxletras))).ToString());

                System.Drawing.Rectangle rectlb1 = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
                e.Graphics.DrawString(function.dividetexto(Globales.mp_observacion1, maxletras), fuente, System.Drawing.Brushes.Black, rectlb1, new System.Drawing.StringFormat());
                arriba += renglon * salto;
            }
            if (Globales.mp_observacion2 != "")
            {
                salto = 1;
                if (Globales.mp_observacion2.Length > maxletras)
                    salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_observacion2.Length) / Convert.ToDouble(maxletras))).ToString());

                System.Drawing.Rectangle rectlb2 = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
                e.Graphics.DrawString(function.dividetexto(Globales.mp_observacion2, maxletras), fuente, System.Drawing.Brushes.Black, rectlb2, new System.Drawing.StringFormat());
                arriba += renglon * salto;
            }

            /*AVANCE PAPEL*/
            for (int i = 0; i < Globales.mp_avance; i++)
            {
                System.Drawing.Rectangle espacio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                // One blank row per mp_avance, as in the other layouts.
                e.Graphics.DrawString(" \n", fuente, System.Drawing.Brushes.Black, espacio, alinearcenter);
                arriba += renglon;
            }

            /*SOFT*/
            System.Drawing.Font softw = new System.Drawing.Font("Arial Narrow", 7);
            // The footer is drawn at Arial Narrow 7 inside a row sized for the 9-point font.
            System.Drawing.Rectangle soft = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("TeldaLor-puntodeventa.example", softw, System.Drawing.Brushes.Black, soft, alinearnear);
            arriba += renglon;
        }

        /// <summary>
        /// Returns the text with enough leading spaces to sit centered in 40 characters; no
        /// trailing spaces are added. "HOLA" (4 characters) gets (40 − 4) / 2 = 18 spaces, 22
        /// characters in all. Odd differences round down, so a 5-character text gets 17 spaces.
        /// Text of exactly 40 characters is returned unchanged, longer text is cut to its first 40,
        /// and a null argument throws on Length.
        /// </summary>
        public string centrar_texto(string m_texto)
        {
            int m_faltantes = 0;
            string m_retorno = "";

            if (m_texto.Length < 40)
            {
                m_faltantes = (40 - m_texto.Length) / 2;

                for (int i = 0; i < m_faltantes; i++)
                {
                    m_retorno += " ";
                }
                m_retorno += m_texto;
            }
            else
            {
                if (m_texto.Length > 40)
                {
                    m_retorno = m_texto.Substring(0, 40);
                }
                else
                {
                    m_retorno = m_texto;
                }
            }
            return m_retorno;
        }

        /// <summary>
        /// Shows the sale as the rvNotaVentaFeria.rdlc report instead of a ticket. It copies the
        /// active lines into a typed table for DataSet1 and reads the customer's full record and
        /// the sale header. It then builds the issuer address, the payment method and, for CREDITO
        /// sales, a fixed payment plan plus the recorded payments. Finally it passes 19 named
        /// parameters to formVisorReporte and shows it modally. With no active lines it only
        /// reports that the sale was cancelled.
        /// </summary>
        private void imprimeFeria()
        {
            // An empty m_caja means the sale has no line whose canceladofecha is null. That case
            // is reported as a cancelled sale instead of an empty note.
            if (m_caja.Rows.Count > 0)
            {
                // This runs before any Globales issuer value is read below, so the issuer address
                // is built after the call.
                function.CargaDatosEmpresa();

                // Only the first six columns get values; the rest stay DBNull in every row.
                DataTable m_tabla = new DataTable();
                m_tabla.Columns.Add("codigo", typeof(string));
                m_tabla.Columns.Add("descripcion", typeof(string));
                m_tabla.Columns.Add("cantidad", typeof(double));
                m_tabla.Columns.Add("precio", typeof(double));
                m_tabla.Columns.Add("descuento", typeof(double));
                m_tabla.Columns.Add("importe", typeof(double));
                m_tabla.Columns.Add("gravado", typeof(string));
                m_tabla.Columns.Add("preciolista", typeof(double));
                m_tabla.Columns.Add("fechacaducidad", typeof(DateTime));
                m_tabla.Columns.Add("costopromedio", typeof(double));
                m_tabla.Columns.Add("ieps", typeof(double));
                m_tabla.Columns.Add("factorieps", typeof(double));
                m_tabla.Columns.Add("factorinventario", typeof(double));


                foreach (DataRow item in m_caja.Rows)
                {
                    // The discounted amount, cantidad × precio minus descuento percent, is
                    // computed as in the ticket layouts. For example, 3 × 20 with descuento 5
                    // gives 60 − 3 = 57, formatted as "57.00".
                    String m_importe = Convert.ToDouble(Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString()) - (Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString())) * (Convert.ToDouble(item["descuento"].ToString()) / 100)).ToString("####0.00");

                    DataRow m_item = m_tabla.NewRow();
                    m_item["codigo"] = item["codigo"].ToString();
                    m_item["descripcion"] = item["descripcion"].ToString();
                    // Quantity, price and discount that function.isDouble rejects are stored as 0
                    // instead of throwing.
                    m_item["cantidad"] = Convert.ToDouble(function.isDouble(item["cantidad"].ToString()) ? item["cantidad"].ToString() : "0");
                    m_item["precio"] = Convert.ToDouble(function.isDouble(item["precio"].ToString()) ? item["precio"].ToString() : "0");
                    m_item["descuento"] = Convert.ToDouble(function.isDouble(item["descuento"].ToString()) ? item["descuento"].ToString() : "0");
                    m_item["importe"] = m_importe;
                    m_tabla.Rows.Add(m_item);
                }

                string m_claveclientefactura = "", m_totalfactura = "", m_saldofactura = "", m_observa="";
                // An early exit if the header is missing. b_aceptar_Click only calls this method
                // after confirming a header row exists.
                if (m_cajacomplemento.Rows.Count == 0)
                    return;

                m_claveclientefactura = m_cajacomplemento.Rows[0]["clave"].ToString();
                m_totalfactura = function.format_double(m_cajacomplemento.Rows[0]["total"].ToString());
                // The balance is total − cobrado; for example, 1,000 − 400 = 600, formatted
                // through function.format_double. Only the CREDITO branch prints it.
                m_saldofactura = function.format_double((Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()) - Convert.ToDouble(m_cajacomplemento.Rows[0]["cobrado"].ToString())).ToString());
                // The observaciones column is selected only under the same mp_clave condition that
                // routes here, so the column is present whenever this line runs.
                m_observa = m_cajacomplemento.Rows[0]["observaciones"].ToString();

                formVisorReporte m_reporte = new formVisorReporte();
                m_reporte.m_nomreporte = "rvNotaVentaFeria.rdlc";
                m_reporte.m_datasetreporte = "DataSet1";
                // The report receives a copy of the line table, built with DataTable.Copy.
                m_reporte.TablaOrigen = m_tabla.Copy();

                // The full customer record is read separately from m_clientes, which holds only
                // the name. The clave is taken from the header row.
                DataTable m_datosclientereporte = function.inicia("SELECT * FROM clientes WHERE clave = " + m_claveclientefactura, "clienteferia");

                StringBuilder calle = new StringBuilder();
                StringBuilder noext = new StringBuilder();
                StringBuilder noint = new StringBuilder();
                StringBuilder colonia = new StringBuilder();
                StringBuilder localidad = new StringBuilder();
                StringBuilder municipio = new StringBuilder();
                StringBuilder estado = new StringBuilder();
                StringBuilder cp = new StringBuilder();
                StringBuilder rfc = new StringBuilder();
                StringBuilder datosgenerales = new StringBuilder();
                StringBuilder telefono = new StringBuilder();
                StringBuilder mail = new StringBuilder();

                // With no customer row, every builder stays empty, so the name, address, RFC, mail
                // and phone parameters are blank.
                if (m_datosclientereporte.Rows.Count > 0)
                {
                    // Each non-empty address part gets a trailing space so the parts join cleanly.
                    // estado gets no trailing space, and cp gets a leading space instead.
                    calle.Append(m_datosclientereporte.Rows[0]["calle"].ToString().Trim() != "" ? m_datosclientereporte.Rows[0]["calle"].ToString() + " " : "");
                    noext.Append(m_datosclientereporte.Rows[0]["numeroexterior"].ToString().Trim() != "" ? m_datosclientereporte.Rows[0]["numeroexterior"].ToString() + " " : "");
                    noint.Append(m_datosclientereporte.Rows[0]["numerointerior"].ToString().Trim() != "" ? m_datosclientereporte.Rows[0]["numerointerior"].ToString() + " " : "");
                    colonia.Append(m_datosclientereporte.Rows[0]["colonia"].ToString().Trim() != "" ? m_datosclientereporte.Rows[0]["colonia"].ToString() + " " : "");
                    localidad.Append(m_datosclientereporte.Rows[0]["localidad"].ToString().Trim() != "" ? m_datosclientereporte.Rows[0]["localidad"].ToString() + " " : "");
                    municipio.Append(m_datosclientereporte.Rows[0]["municipio"].ToString().Trim() != "" ? m_datosclientereporte.Rows[0]["municipio"].ToString() + " " : "");
                    estado.Append(m_datosclientereporte.Rows[0]["estado"].ToString().Trim() != "" ? m_datosclientereporte.Rows[0]["estado"].ToString() : "");
                    cp.Append(m_datosclientereporte.Rows[0]["cp"].ToString().Trim() != "" ? " " + m_datosclientereporte.Rows[0]["cp"].ToString() : "");
                    rfc.Append(m_datosclientereporte.Rows[0]["rfc"].ToString());
                    // The display name is nombre followed by nombre2 when nombre2 is non-empty,
                    // separated by one space.
                    datosgenerales.Append(m_datosclientereporte.Rows[0]["nombre"].ToString() + (m_datosclientereporte.Rows[0]["nombre2"].ToString() != "" ? " " + m_datosclientereporte.Rows[0]["nombre2"].ToString() : ""));
                    mail.Append(m_datosclientereporte.Rows[0]["mail"].ToString());
                    telefono.Append(m_datosclientereporte.Rows[0]["telefono"].ToString());
                }

                // This customer address runs from street through estado and is sent as
                // ClienteDomicilio.
                StringBuilder cliente = new StringBuilder(calle.ToString() + noext.ToString() + noint.ToString() + colonia.ToString() + localidad.ToString() + municipio.ToString() + estado.ToString());

                // The issuer address starts with the street and adds referencia, exterior number,
                // interior number, colonia and localidad, each preceded by a space, then " C.P. "
                // and the postal code. Empty parts add nothing, so no double spaces appear.
                string  emisor = Globales.m_calleemisor + (Globales.m_referenciaemisor != "" ? " " + Globales.m_referenciaemisor : "") + (Globales.m_numexterioremisor != "" ? " " + Globales.m_numexterioremisor : "") + (Globales.m_numinterioremisor != "" ? " " + Globales.m_numinterioremisor : "") + (Globales.m_coloniaemisor != "" ? " " + Globales.m_coloniaemisor : "") + (Globales.m_localidademisor != "" ? " " + Globales.m_localidademisor : "") + (Globales.m_cpemisor != "" ? " C.P. " + Globales.m_cpemisor : "");

                // The payment method defaults to "***CONTADO***". For any formapago other than
                // CREDITO, both regimen texts stay empty and the report gets blank plan and
                // payment parameters.
                string metodopago = "***CONTADO***", regimen = "", regimen2 = "";
                if (m_cajacomplemento.Rows[0]["formapago"].ToString() == "CREDITO")
                {
                    double primero = 0, segundo = 0, tercero = 0;
                    metodopago = "***" + m_cajacomplemento.Rows[0]["formapago"].ToString() + "***";
                    // The plan splits the total 50/30/20. A total of 10,000 gives 5,000, 3,000 and
                    // 2,000, each inserted through function.format_double into fixed plan text.
                    primero = Convert.ToDouble(m_totalfactura)*0.50;
                    segundo = Convert.ToDouble(m_totalfactura) * 0.30;
                    tercero = Convert.ToDouble(m_totalfactura) * 0.20;
                    regimen2 = "Plan de pago:\n" + "50% al realizar el contrato $" + function.format_double(primero.ToString()) + "\n" + "30% del 27 al 30 de diciembre del 2019 $" + function.format_double(segundo.ToString()) + "\n"+"20% al pagar hasta el 8/Ene/2020 $" + function.format_double(tercero.ToString());

                    // Payments recorded in cobranza for the same folio, serie and customer are
                    // listed in regimen, each by date, payment form and amount.
                    DataTable m_aplicados = function.inicia("SELECT Id, fecha, turno, importe, caja,formapago, foliocfdi AS cfdi, comprobantep, comprobantepserie FROM cobranza WHERE folio=" + t_folio.Text.Trim() + " AND serie='" + cb_serie.Text.Trim().Replace("'", "''") + "' AND clave=" + m_claveclientefactura, "clienteferia");
                    for (int i = 0; i < m_aplicados.Rows.Count; i++)
                    {
                        // The first payment starts the text with a "Pagos realizados:" heading
                        // line. Later ones are separated by a single space, so all payments after
                        // the heading run on together in one line.
                        if (regimen == "")
                            regimen += "Pagos realizados:\n";
                        else
                            regimen += " ";


                        regimen += function.fechacorta(m_aplicados.Rows[i]["fecha"].ToString()) + " " + m_aplicados.Rows[i]["formapago"].ToString() + " $" + function.format_double(m_aplicados.Rows[i]["importe"].ToString());
                    }

                    if (regimen != "")
                        regimen += " ";

                    // The balance is appended on its own line even when no payment was found,
                    // giving just a "Saldo:" line in that case.
                    regimen += "\nSaldo: $" + m_saldofactura;
                }

                // The array size, 19, matches the parameters assigned at indices 0–18. Each name
                // must match a parameter declared in the report definition.
                m_reporte.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[19];
                m_reporte.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Propietario", Globales.mp_propietario);
                m_reporte.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.mp_empresa);
                m_reporte.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Rfc", "RFC. " + Globales.m_rfcemisor);
                m_reporte.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Domicilio", emisor);
                m_reporte.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("Municipio", Globales.m_municipioemisor + " " + Globales.m_estadoemisor);
                m_reporte.m_parametros[5] = new Microsoft.Reporting.WinForms.ReportParameter("Folio", t_folio.Text.Trim() + " " + cb_serie.Text.Trim());
                m_reporte.m_parametros[6] = new Microsoft.Reporting.WinForms.ReportParameter("FechaFactura", function.fechacorta(m_caja.Rows[0]["fecha"].ToString()));
                m_reporte.m_parametros[7] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteNombre", datosgenerales.ToString());
                m_reporte.m_parametros[8] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteDomicilio", cliente.ToString());
                m_reporte.m_parametros[9] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteRFC", rfc.ToString());
                // The words here come from the LetrasNumero overload that takes the currency code
                // "MXN", called on the formatted total.
                m_reporte.m_parametros[10] = new Microsoft.Reporting.WinForms.ReportParameter("CantidadLetras", Metodos.LetrasNumero(m_totalfactura, "MXN"));
                m_reporte.m_parametros[11] = new Microsoft.Reporting.WinForms.ReportParameter("Total", m_totalfactura);
                // The logo is passed as a file URI built from m_rutaLogo, but only when m_logo is
                // not null; otherwise the parameter is an empty string.
                m_reporte.m_parametros[12] = new Microsoft.Reporting.WinForms.ReportParameter("RutaLogo", Globales.m_logo!=null ? "file:///" + Globales.m_rutaLogo : "");
                m_reporte.m_parametros[13] = new Microsoft.Reporting.WinForms.ReportParameter("Regimen1", regimen);
                m_reporte.m_parametros[14] = new Microsoft.Reporting.WinForms.ReportParameter("MetodoPago", metodopago);
                m_reporte.m_parametros[15] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteEmail", mail.ToString());
                m_reporte.m_parametros[16] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteTelefono", telefono.ToString());
                m_reporte.m_parametros[17] = new Microsoft.Reporting.WinForms.ReportParameter("PlanPago", regimen2.ToString());
                m_reporte.m_parametros[18] = new Microsoft.Reporting.WinForms.ReportParameter("Observaciones", m_observa);

                // ShowDialog blocks until the viewer closes. The reprint dialog stays open
                // afterwards, so the user can reprint another folio.
                m_reporte.ShowDialog();
            }
            else
            {
                // The message shows the folio and serie as trimmed text, e.g. "La venta 120 B fue
                // cancelada."
                MessageBox.Show("La venta " + t_folio.Text.Trim() + " " + cb_serie.Text.Trim() + " fue cancelada.", Globales.titulo_mensaje);
            }
        }

        /// <summary>
        /// Validates the folio, loads the sale into the three fields, then routes to the report or
        /// to ticket printing. An empty folio, an unparsable folio and a folio with no header row
        /// each show an error and stop. The last two return focus to the folio box. The form closes
        /// only after a ticket prints; the report path and a declined printer prompt leave it open.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (t_folio.Text.Trim() != "")
            {
                long m_numfolio;
                // TryParse rejects text such as "12a" and values beyond the range of long. Both
                // get the same not-found message as a folio that does not exist.
                if (!long.TryParse(t_folio.Text.Trim(), out m_numfolio))
                {
                    MessageBox.Show("No existe el ticket que se desea reimprimir", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_folio.Focus();
                    return;
                }
                // Single quotes in the serie are doubled before it goes into a quoted SQL string;
                // the folio is inserted as the parsed number.
                string m_serie = cb_serie.Text.Replace("'", "''");

                //CONSULTA PARA MAESTRO EN CAJA
                m_cajacomplemento = function.inicia("SELECT clave,total, cobrado, formapago" + (Globales.mp_clave == "0307" ? ", observaciones" : "") + ", abono FROM cajacomplemento" + (Convert.ToInt16(Globales.mp_caja) >= 90 ? "bascula" : "") + " WHERE folio=" + m_numfolio + " AND serie='" + m_serie.Trim() + "'", "cajacomplemento");
                // The line query reads from caja, or from the table with the "bascula" suffix on
                // tills numbered 90 or more. It keeps only rows whose canceladofecha is null. The
                // header query just above selects observaciones only when mp_clave is "0307", the
                // one case in which imprimeFeria reads it.
                m_caja = function.inicia("SELECT * FROM caja" + (Convert.ToInt16(Globales.mp_caja) >= 90 ? "bascula" : "") + " WHERE folio=" + m_numfolio + " AND serie='" + m_serie + "' AND canceladofecha is null", "caja");

                // Whether the sale exists is decided by the header alone. A header whose lines are
                // all cancelled prints a ticket with no item rows, or reaches imprimeFeria's
                // cancelled message.
                if (m_cajacomplemento.Rows.Count > 0)
                {
                    // The customer name is loaded by the header's clave. When no customer row
                    // matches, the layouts print "Público en general".
                    m_clientes = function.inicia("SELECT nombre FROM clientes WHERE clave=" + m_cajacomplemento.Rows[0]["clave"], "caja");

                    // When mp_clave equals "0307", the sale goes to the report and the printer
                    // prompt is skipped.
                    if (Globales.mp_clave == "0307")
                    {
                        imprimeFeria();
                    }
                    else if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        System.Drawing.Font fuente, fuente2;

                        string[] atributos;
                        string texto;

                        // A font setting other than "Default" is read as family words followed by
                        // a size. "Courier New 9" gives the family "Courier New" and the size 9. A
                        // value with no space leaves the family empty and converts the whole value
                        // as the size.
                        if (Globales.mp_fuente_ticket == "Default")
                        {
                            fuente = new System.Drawing.Font("Arial Narrow", 10);
                            fuente2 = new System.Drawing.Font("Arial Narrow", 10);
                        }
                        else
                        {
                            atributos = Globales.mp_fuente_ticket.Split(' ');
                            texto = "";
                            for (int i = 0; i < atributos.Length - 1; i++)
                            {
                                if (texto != "")
                                    texto += " ";

                                texto += atributos[i];
                            }
                            fuente = new System.Drawing.Font(texto, Convert.ToSingle(atributos[atributos.Length - 1]));
                            fuente2 = new System.Drawing.Font(texto, Convert.ToSingle(atributos[atributos.Length - 1]));
                        }

                        //TAMANHO DE LA HOJA A IMPRIMIR LA CABECERA
                        int margenizquierdo = 0, margenderecho = 0, posicionencabezado = 20, espaciosencabezado = 15, espaciospiedenota = 15, encabezado = posicionencabezado, pie = margenderecho;
                        // The page height starts from largopapel's estimate, and the next step
                        // adds 24 rows of 15, which is 360. With the 265 example from largopapel
                        // the page is 625 hundredths of an inch tall.
                        int ancho = largopapel();

                        //LINEAS DEL DETALLE DEL TICKET
                        ancho += espaciospiedenota * 24;

                        // All four margins are zero, so the handlers' x of 0 and starting y of 10
                        // are measured from the paper edge.
                        System.Drawing.Printing.Margins margenes = new System.Drawing.Printing.Margins();
                        margenes.Left = margenizquierdo;
                        margenes.Right = margenderecho;
                        margenes.Top = 0;
                        margenes.Bottom = 0;

                        // With no ticket printer configured, the chosen document keeps its current
                        // PrinterSettings and page settings. For a new PrintDocument that means
                        // the system default printer and its default paper, not the computed
                        // ticket size.
                        if (Globales.mp_impresoraticket != "")
                        {
                            if (Globales.mp_fuente_ticket == "Default")
                            {
                                // Same selection as the print call below: the Matriz40 document
                                // for graphic mode or tills numbered 90 or more, the text document
                                // otherwise.
                                if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico || Convert.ToInt16(Globales.mp_caja) >= 90)
                                {
                                    printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                    // A custom "Ticket" paper size: its width is
                                    // mp_ancho_hoja_ticket and its height is the computed ancho,
                                    // both in hundredths of an inch.
                                    printMatriz40.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Ticket", Globales.mp_ancho_hoja_ticket, ancho);
                                    printMatriz40.DefaultPageSettings.Margins = margenes;
                                }
                                else
                                {
                                    printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                    printModoTexto.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Ticket", Globales.mp_ancho_hoja_ticket, ancho);
                                    printModoTexto.DefaultPageSettings.Margins = margenes;
                                }
                            }
                            else
                            {
                                printModoGenerico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                printModoGenerico.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Ticket", Globales.mp_ancho_hoja_ticket, ancho);
                                printModoGenerico.DefaultPageSettings.Margins = margenes;
                            }
                        }

                        // These conditions repeat the configuration branch above, so the document
                        // that was given the printer and paper size is the one that prints.
                        if (Globales.mp_fuente_ticket == "Default")
                        {
                            if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico || Convert.ToInt16(Globales.mp_caja) >= 90)
                                printMatriz40.Print();
                            else
                                printModoTexto.Print();
                        }
                        else {
                            printModoGenerico.Print();
                        }
                        
                        // Closes the dialog only after a print was started. The OK/Cancel prompt
                        // above leaves the form open if the user answers Cancel.
                        Close();
                    }
                }
                else
                {
                    MessageBox.Show("No existe el ticket que se desea reimprimir", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    t_folio.Focus();
                }
            }
            else
            {
                MessageBox.Show("El campo folio no puede estar vacío", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void t_folio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) in the folio box moves focus to the serie box, without
            // validating.
            if (e.KeyChar == 13)
                cb_serie.Focus();
        }

        private void cb_serie_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the serie box moves focus to Aceptar; the print still starts only when that
            // button is clicked.
            if (e.KeyChar == 13)
                b_aceptar.Focus();
        }

        /// <summary>
        /// Draws the ticket as plain lines in the font named by mp_fuente_ticket, with a fixed
        /// width of 33 characters. It repeats the text layout of printModoTexto_PrintPage and adds
        /// two blocks. For OPTICA businesses that capture clients, it prints the prescription from
        /// consultas. For CREDITO sales with a positive abono, it prints the abono and the
        /// remaining balance.
        /// </summary>
        private void printModoGenerico_PrintPage(object sender, PrintPageEventArgs e)
        {
            string fuentea = Globales.mp_fuente_ticket;

            // The same parse as in b_aceptar_Click: every word but the last forms the family name,
            // and the last word is the size. "Lucida Console 8" gives the family "Lucida Console"
            // at 8 points.
            string[] atributospapel = fuentea.Split(' ');
            string texto2 = "";
            for (int i = 0; i < atributospapel.Length - 1; i++)
            {
                if (texto2 != "")
                    texto2 += " ";

                texto2 += atributospapel[i];
            }
            System.Drawing.Font fuente = new System.Drawing.Font(texto2, Convert.ToSingle(atributospapel[atributospapel.Length- 1]));

            //CABECERA
            int x = 0, y = 0;
            int ancho = 10, izq = Globales.mp_ancho_hoja_ticket - x - y;
            // The row height comes from the configured font on this printer, so a larger size
            // spaces every block further apart.
            int renglon = System.Convert.ToInt32(Math.Floor(fuente.GetHeight(e.Graphics)).ToString("####0"));
            // The line width is fixed at 33 characters whatever the paper width. Truncation,
            // wrapping and the figures columns all follow it.
            int maxletras = 33;
            int arriba = ancho, derecha = y;

            //ALINEACION DEL TEXTO
            System.Drawing.StringFormat alinearcenter = new System.Drawing.StringFormat();
            alinearcenter.Alignment = System.Drawing.StringAlignment.Center;

            System.Drawing.StringFormat alinearfar = new System.Drawing.StringFormat();
            alinearfar.Alignment = System.Drawing.StringAlignment.Far;

            System.Drawing.StringFormat alinearnear = new System.Drawing.StringFormat();
            alinearnear.Alignment = System.Drawing.StringAlignment.Near;



            // A single dot is drawn as the first row before the header, as in the text layout.
            System.Drawing.Rectangle spacio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString(".\n", fuente, System.Drawing.Brushes.Black, spacio, new System.Drawing.StringFormat());
            arriba += renglon;
            /***MARCO TITULO***/
            int salto = 1;
            // Wrapped header rows are ceil(length / 33). A 40-character empresa takes ceil(1.21) =
            // 2 rows.
            if (Globales.mp_empresa.Length > maxletras)
                salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_empresa.Length) / Convert.ToDouble(maxletras))).ToString());

            System.Drawing.Rectangle empresa = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, maxletras), fuente, System.Drawing.Brushes.Black, empresa, new System.Drawing.StringFormat());
            arriba += renglon * salto;

            salto = 1;
            if (Globales.mp_propietario.Length > maxletras)
                salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_propietario.Length) / Convert.ToDouble(maxletras))).ToString());

            System.Drawing.Rectangle propietario = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, maxletras), fuente, System.Drawing.Brushes.Black, propietario, new System.Drawing.StringFormat());
            arriba += renglon * salto;
            

            //DIRECCION
            string lugar;
            if (Globales.mp_imprime_direccion)
            {
                lugar = "";
                if (Globales.mp_calle != "")
                {
                    lugar += "C. " + Globales.mp_calle;
                }
                if (Globales.mp_numexterior != "")
                {
                    lugar += " No. " + Globales.mp_numexterior;

                }
                if (Globales.mp_calle != "" || Globales.mp_numexterior != "")
                {
                    System.Drawing.Rectangle calle = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(lugar + "\n", fuente, System.Drawing.Brushes.Black, calle, new System.Drawing.StringFormat());
                    arriba += renglon;
                }
                string lugar2 = "";
                if (Globales.mp_colonia != "")
                {
                    lugar2 += "Col. " + Globales.mp_colonia;
                }
                if (Globales.mp_cp != "")
                {
                    lugar2 += " C.P. " + Globales.mp_cp;
                }
                if (Globales.mp_colonia != "" || Globales.mp_cp != "")
                {
                    System.Drawing.Rectangle colonia = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(lugar2 + "\n", fuente, System.Drawing.Brushes.Black, colonia, new System.Drawing.StringFormat());
                    arriba += renglon;
                }
            }
            //RFC
            if (Globales.mp_imprime_curp && Globales.mp_rfc != "")
            {
                System.Drawing.Rectangle rfc = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString("RFC:" + Globales.mp_rfc + "\n", fuente, System.Drawing.Brushes.Black, rfc, new System.Drawing.StringFormat());
                arriba += renglon;
            }
            System.Drawing.Rectangle fecha = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            // The date uses the first line's fecha through function.fechacorta, and the time is
            // the current clock in 12-hour form. The whole text goes through rellenaespaciosizq
            // with 33.
            e.Graphics.DrawString(function.rellenaespaciosizq((m_caja.Rows.Count > 0 ? function.fechacorta(m_caja.Rows[0]["fecha"].ToString()) : "") + " " + System.DateTime.Now.ToString("hh:mm:ss"), maxletras) + "\n", fuente, System.Drawing.Brushes.Black, fecha, new System.Drawing.StringFormat());
            arriba += renglon;
            System.Drawing.Rectangle Folio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("Folio: " + t_folio.Text + cb_serie.Text + "\n", fuente, System.Drawing.Brushes.Black, Folio, new System.Drawing.StringFormat());
            arriba += renglon;

            /*DATOS CLIENTE*/
            string txtnombre = "";
            if (m_clientes.Rows.Count > 0)
            {
                txtnombre = m_clientes.Rows[0]["nombre"].ToString() != "" ? m_clientes.Rows[0]["nombre"].ToString() : "";
            }
            else
            {
                txtnombre = "Público en general";
            }
            string cliente = "Cliente: " + m_cajacomplemento.Rows[0]["clave"].ToString() + "-" + txtnombre;
            // The client line is cut to 33 characters.
            if (cliente.Length > maxletras)
                cliente = cliente.Substring(0, maxletras);
            System.Drawing.Rectangle lblcliente = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString(cliente + "\n", fuente, System.Drawing.Brushes.Black, lblcliente, new System.Drawing.StringFormat());
            arriba += renglon;

            System.Drawing.Rectangle reimprimio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("Reimprimio: " + Globales.mp_usuario + "\n", fuente, System.Drawing.Brushes.Black, reimprimio, new System.Drawing.StringFormat());
            arriba += renglon;

            System.Drawing.Rectangle lineaencabezado = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("======================================\n", fuente, System.Drawing.Brushes.Black, lineaencabezado, new System.Drawing.StringFormat());
            arriba += renglon;
            /*OPTICA*/
            if (Globales.mp_giro == "OPTICA" && Globales.mp_captura_cliente && m_caja.Rows.Count > 0)
            {
                // The sale date is converted by function.fecha_normal and enclosed in '#' as a
                // date literal. Only the first matching consultas row is used.
                DataTable m_datos = function.inicia("SELECT folio, observaciones, od_esf, od_cil, od_eje, od_add, oi_esf, oi_cil, oi_eje, oi_add, observaciones1, observaciones2, observaciones3 FROM consultas WHERE fecha = #" + function.fecha_normal(m_caja.Rows[0]["fecha"].ToString()) + "# AND clave = " + m_cajacomplemento.Rows[0]["clave"].ToString(), "consultas");
                if (m_datos.Rows.Count > 0)
                {
                    // The column header needs all six sphere, cylinder and axis values for both
                    // eyes; the add values are not checked. A prescription missing one eye
                    // therefore prints no header.
                    if (m_datos.Rows[0]["od_esf"].ToString() != "" && m_datos.Rows[0]["od_cil"].ToString() != "" && m_datos.Rows[0]["od_eje"].ToString() != "" && m_datos.Rows[0]["oi_esf"].ToString() != "" && m_datos.Rows[0]["oi_cil"].ToString() != "" && m_datos.Rows[0]["oi_eje"].ToString() != "")
                    {
                        System.Drawing.Rectangle rectdato = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        // A 9-character label plus four 6-character columns fills 9 + 24 = 33
                        // characters, the value of maxletras.
                        e.Graphics.DrawString(function.rellenaespaciosder("", 9)+function.rellenaespaciosizq("esf", 6)+function.rellenaespaciosizq("cil", 6) + function.rellenaespaciosizq("eje", 6) + function.rellenaespaciosizq("add", 6) +"\n", fuente, System.Drawing.Brushes.Black, rectdato, new System.Drawing.StringFormat());
                        arriba += renglon;
                    }
                    // The right-eye row needs all four od values, including add. It prints "ojo
                    // der." in a 9-character label followed by four 6-character columns.
                    if (m_datos.Rows[0]["od_esf"].ToString() != "" && m_datos.Rows[0]["od_cil"].ToString() != "" && m_datos.Rows[0]["od_eje"].ToString() != "" && m_datos.Rows[0]["od_add"].ToString() != "")
                    {
                        System.Drawing.Rectangle rectdato = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(function.rellenaespaciosder("ojo der.", 9) + function.rellenaespaciosizq(m_datos.Rows[0]["od_esf"].ToString(), 6) + function.rellenaespaciosizq(m_datos.Rows[0]["od_cil"].ToString(), 6) + function.rellenaespaciosizq(m_datos.Rows[0]["od_eje"].ToString(), 6) + function.rellenaespaciosizq(m_datos.Rows[0]["od_add"].ToString(), 6) + "\n", fuente, System.Drawing.Brushes.Black, rectdato, new System.Drawing.StringFormat());
                        arriba += renglon;
                    }
                    // The left-eye row needs all four oi values and uses the same 9 + 6 × 4
                    // layout.
                    if (m_datos.Rows[0]["oi_esf"].ToString() != "" && m_datos.Rows[0]["oi_cil"].ToString() != "" && m_datos.Rows[0]["oi_eje"].ToString() != "" && m_datos.Rows[0]["oi_add"].ToString() != "")
                    {
                        System.Drawing.Rectangle rectdato = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(function.rellenaespaciosder("ojo izq.", 9) + function.rellenaespaciosizq(m_datos.Rows[0]["oi_esf"].ToString(), 6) + function.rellenaespaciosizq(m_datos.Rows[0]["oi_cil"].ToString(), 6) + function.rellenaespaciosizq(m_datos.Rows[0]["oi_eje"].ToString(), 6) + function.rellenaespaciosizq(m_datos.Rows[0]["oi_add"].ToString(), 6) + "\n", fuente, System.Drawing.Brushes.Black, rectdato, new System.Drawing.StringFormat());
                        arriba += renglon;
                    }
                    // Each non-empty observaciones field takes exactly one row with no wrapping,
                    // so text longer than the paper is clipped.
                    if (m_datos.Rows[0]["observaciones1"].ToString().Length > 0)
                    {
                        System.Drawing.Rectangle rectobservaciones = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(m_datos.Rows[0]["observaciones1"].ToString() + "\n", fuente, System.Drawing.Brushes.Black, rectobservaciones, new System.Drawing.StringFormat());
                        arriba += renglon;
                    }
                    if (m_datos.Rows[0]["observaciones2"].ToString().Length > 0)
                    {
                        System.Drawing.Rectangle rectobservaciones = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(m_datos.Rows[0]["observaciones2"].ToString() + "\n", fuente, System.Drawing.Brushes.Black, rectobservaciones, new System.Drawing.StringFormat());
                        arriba += renglon;
                    }
                    if (m_datos.Rows[0]["observaciones3"].ToString().Length > 0)
                    {
                        System.Drawing.Rectangle rectobservaciones = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString(m_datos.Rows[0]["observaciones3"].ToString() + "\n", fuente, System.Drawing.Brushes.Black, rectobservaciones, new System.Drawing.StringFormat());
                        arriba += renglon;
                    }
                    // The closing rule prints only when all eleven prescription and observation
                    // values are non-empty.
                    if (m_datos.Rows[0]["od_esf"].ToString() != "" && m_datos.Rows[0]["od_cil"].ToString() != "" && m_datos.Rows[0]["od_eje"].ToString() != "" && m_datos.Rows[0]["od_add"].ToString() != "" && m_datos.Rows[0]["oi_esf"].ToString() != "" && m_datos.Rows[0]["oi_cil"].ToString() != "" && m_datos.Rows[0]["oi_eje"].ToString() != "" && m_datos.Rows[0]["oi_add"].ToString() != "" && m_datos.Rows[0]["observaciones1"].ToString() != "" && m_datos.Rows[0]["observaciones2"].ToString() != "" && m_datos.Rows[0]["observaciones3"].ToString() != "")
                    {
                        System.Drawing.Rectangle lineaencabezado2 = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                        e.Graphics.DrawString("======================================\n\n", fuente, System.Drawing.Brushes.Black, lineaencabezado2, new System.Drawing.StringFormat());
                        arriba += renglon;
                    }
                }
            }
            /*ARTICULOS*/

            string codigo, producto, unidad, preciounitario, totalitem;

            foreach (DataRow item in m_caja.Rows)
            {
                codigo = item["codigo"].ToString();
                producto = item["descripcion"].ToString();
                unidad = item["cantidad"].ToString();
                preciounitario = item["precio"].ToString();
                totalitem = Convert.ToDouble(Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString()) - (Convert.ToDouble(item["cantidad"].ToString()) * Convert.ToDouble(item["precio"].ToString())) * (Convert.ToDouble(item["descuento"].ToString()) / 100)).ToString("####0.00");

                // Descriptions are cut to 33 characters.
                if (producto.Length > maxletras)
                    producto = producto.Substring(0, maxletras);

                // Same RESTAURANT zero-price filter as largopapel and the other layouts.
                if (Globales.mp_giro != "RESTAURANT" || (Convert.ToDouble(preciounitario) != 0))
                {
                    System.Drawing.Rectangle rectarticulocodigo = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(codigo + "\n", fuente, System.Drawing.Brushes.Black, rectarticulocodigo, new System.Drawing.StringFormat());
                    arriba += renglon;
                    System.Drawing.Rectangle rectarticulo = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    e.Graphics.DrawString(producto + "\n", fuente, System.Drawing.Brushes.Black, rectarticulo, new System.Drawing.StringFormat());
                    arriba += renglon;
                    System.Drawing.Rectangle rectarticulobarras = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                    // The figures columns are 10 + 10 + 13 = 33 characters, filling the line width
                    // exactly. Quantity has three decimals; price and amount have two.
                    e.Graphics.DrawString(function.rellenaespaciosder(Convert.ToDouble(unidad).ToString("###0.000"), 10) + function.rellenaespaciosizq("$" + Convert.ToDouble(preciounitario).ToString("###0.00"), 10) + function.rellenaespaciosizq("$" + Convert.ToDouble(totalitem).ToString("###0.00"), 13) + "\n", fuente, System.Drawing.Brushes.Black, rectarticulobarras, new System.Drawing.StringFormat());
                    arriba += renglon;
                }
            }
            System.Drawing.Rectangle rectTotal = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString(function.rellenaespaciosizq("TOTAL: $" + Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()).ToString("###,###,###,##0.00"), maxletras) + "\n", fuente, System.Drawing.Brushes.Black, rectTotal, new System.Drawing.StringFormat());
            arriba += renglon;

            // The abono lines print only when formapago is CREDITO and abono is greater than 0; an
            // empty abono is read as 0.
            if (m_cajacomplemento.Rows[0]["formapago"].ToString() == "CREDITO" && (Convert.ToDouble(m_cajacomplemento.Rows[0]["abono"].ToString()!="" ? m_cajacomplemento.Rows[0]["abono"].ToString() : "0")>0))
            {
                System.Drawing.Rectangle rectTotalabono = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                e.Graphics.DrawString(function.rellenaespaciosizq("ABONO: $" + Convert.ToDouble(m_cajacomplemento.Rows[0]["abono"].ToString() != "" ? m_cajacomplemento.Rows[0]["abono"].ToString() : "0").ToString("###,###,###,##0.00"), maxletras) + "\n\n" , fuente, System.Drawing.Brushes.Black, rectTotalabono, new System.Drawing.StringFormat());
                arriba += renglon;
                System.Drawing.Rectangle rectTotalsaldo = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                // The balance is total − abono. A total of 1,000 with an abono of 300 prints
                // "SALDO A PAGAR: $700.00", padded to 33 characters.
                e.Graphics.DrawString(function.rellenaespaciosizq("SALDO A PAGAR: $" + ((Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()))- Convert.ToDouble(m_cajacomplemento.Rows[0]["abono"].ToString() != "" ? m_cajacomplemento.Rows[0]["abono"].ToString() : "0")).ToString("###,###,###,##0.00"), maxletras) + "\n\n", fuente, System.Drawing.Brushes.Black, rectTotalsaldo, new System.Drawing.StringFormat());
                arriba += renglon;
            }

            //centavos a letra
            string lineatotal = Metodos.LetrasNumero(Convert.ToDouble(m_cajacomplemento.Rows[0]["total"].ToString()).ToString("###,###,###,##0.00"), false);

            salto = 1;
            // The amount in words takes ceil(length / 33) rows; for example, 70 characters gives 3
            // rows.
            if (lineatotal.Length > maxletras)
                salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(lineatotal.Length) / Convert.ToDouble(maxletras))).ToString());

            System.Drawing.Rectangle lblcentavosletras = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
            e.Graphics.DrawString(function.dividetexto(lineatotal, maxletras) + "\n", fuente, System.Drawing.Brushes.Black, lblcentavosletras, new System.Drawing.StringFormat());
            arriba += renglon * salto;
            // This is the blank row that follows the amount in words.
            arriba += renglon;
            
            // Each non-empty observation takes ceil(length / 33) rows and goes through
            // function.dividetexto; an empty one is skipped.
            if (Globales.mp_observacion1 != "")
            {
                salto = 1;
                if (Globales.mp_observacion1.Length > maxletras)
                    salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_observacion1.Length) / Convert.ToDouble(maxletras))).ToString());

                System.Drawing.Rectangle rectlb1_m2 = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
                e.Graphics.DrawString(function.dividetexto(Globales.mp_observacion1, maxletras), fuente, System.Drawing.Brushes.Black, rectlb1_m2, new System.Drawing.StringFormat());
                arriba += renglon * salto;
            }
            if (Globales.mp_observacion2 != "")
            {
                salto = 1;
                if (Globales.mp_observacion2.Length > maxletras)
                    salto = System.Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_observacion2.Length) / Convert.ToDouble(maxletras))).ToString());

                System.Drawing.Rectangle rectlb2_m2 = new System.Drawing.Rectangle(x, arriba, izq, renglon * salto);
                e.Graphics.DrawString(function.dividetexto(Globales.mp_observacion2, maxletras), fuente, System.Drawing.Brushes.Black, rectlb2_m2, new System.Drawing.StringFormat());
                arriba += renglon * salto;
            }

            /*AVANCE PAPEL*/
            for (int i = 0; i < Globales.mp_avance; i++)
            {
                System.Drawing.Rectangle espacio = new System.Drawing.Rectangle(x, arriba, izq, renglon);
                // One blank row per mp_avance, as in the other layouts.
                e.Graphics.DrawString(" \n", fuente, System.Drawing.Brushes.Black, espacio, alinearcenter);
                arriba += renglon;
            }

            /*SOFT*/
            System.Drawing.Font softw = new System.Drawing.Font(fuente.Name, Convert.ToSingle(fuente.Size-0.5));
            // The footer font is the configured family at half a point smaller, e.g. 9 becomes
            // 8.5. It sits in a row measured for the full-size font.
            System.Drawing.Rectangle soft = new System.Drawing.Rectangle(x, arriba, izq, renglon);
            e.Graphics.DrawString("TeldaLor-puntodeventa.example", softw, System.Drawing.Brushes.Black, soft, alinearnear);
            arriba += renglon;
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true and the container exists,
        /// then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two buttons, the folio box, the serie combo and the three PrintDocuments,
        /// and wires the PrintPage handlers, key handlers and Load. The combo's items set here are
        /// replaced by LlenaSeries when the form loads. ControlBox is off, so the only ways to
        /// close the form are Cancelar, Esc through CancelButton, and a completed ticket print.
        /// </summary>
        private void InitializeComponent()
        {
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_serie = new System.Windows.Forms.ComboBox();
            this.t_folio = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.printMatriz40 = new System.Drawing.Printing.PrintDocument();
            this.printModoTexto = new System.Drawing.Printing.PrintDocument();
            this.printModoGenerico = new System.Drawing.Printing.PrintDocument();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_cancelar.Location = new System.Drawing.Point(271, 131);
            this.b_cancelar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(87, 39);
            this.b_cancelar.TabIndex = 10;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_aceptar.Location = new System.Drawing.Point(93, 131);
            this.b_aceptar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(87, 39);
            this.b_aceptar.TabIndex = 9;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_serie);
            this.groupBox1.Controls.Add(this.t_folio);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(45, 26);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(352, 78);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // cb_serie
            // 
            this.cb_serie.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_serie.FormattingEnabled = true;
            this.cb_serie.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I"});
            this.cb_serie.Location = new System.Drawing.Point(245, 33);
            this.cb_serie.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_serie.Name = "cb_serie";
            this.cb_serie.Size = new System.Drawing.Size(56, 24);
            this.cb_serie.TabIndex = 5;
            this.cb_serie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_serie_KeyPress);
            // 
            // t_folio
            // 
            this.t_folio.Font = new System.Drawing.Font("Arial", 10F);
            this.t_folio.Location = new System.Drawing.Point(103, 33);
            this.t_folio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_folio.Name = "t_folio";
            this.t_folio.Size = new System.Drawing.Size(123, 23);
            this.t_folio.TabIndex = 4;
            this.t_folio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_folio_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(29, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Folio";
            // 
            // printMatriz40
            // 
            this.printMatriz40.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz40_PrintPage);
            // 
            // printModoTexto
            // 
            this.printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoTexto_PrintPage);
            // 
            // printModoGenerico
            // 
            this.printModoGenerico.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printModoGenerico_PrintPage);
            // 
            // formCajaReimpresionTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(442, 196);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.Name = "formCajaReimpresionTicket";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reimprimir ticket";
            this.Load += new System.EventHandler(this.formCajaReimpresionTicket_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
