/*
 * Draws a point-of-sale ticket onto a print page and holds a few small form helpers. The PrintPage
 * handler walks a vertical cursor down the page, drawing each section into a one-row or multi-row
 * rectangle and then moving the cursor by the height it used. Its content comes from settings in
 * Globales, the sale grid, the total text box and form fields such as m_venta and m_total_iva.
 * Register numbers of 90 or more switch to a scale-ticket layout that ends in a barcode, and the
 * restaurant and optics trades add their own sections. The remaining methods pad text to 40
 * columns, open three modal dialogs, and point the embedded browser at one of two query pages.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;


namespace TeldaLor
{
    public partial class formCaja : Form
    {
        #region formato de ticket para matriz de punto 40 columnas
        /// <summary>
        /// Draws the whole ticket on a single page: e.HasMorePages is never set, so content past
        /// the bottom edge is lost rather than continued. Every section follows the same pattern of
        /// building a rectangle at m_contador, drawing into it and advancing m_contador, so
        /// inserting a section in the middle pushes everything below it down.
        /// </summary>
        private void printMatriz40_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Any failure in here, such as a non-numeric setting, a failed query or a null grid
            // cell, jumps to the message box at the end. Whatever was drawn before the failure
            // stays on the page.
            try
            {
                Font printFont;

                // The row height used for every text line comes from this 9-point font. It is also
                // used for the 7-point footer.
                printFont = new Font("Lucida Console", 9);
                int m_left = 0;
                int m_right = 0;
                int m_top = 10;
                // With both side margins at zero, the drawing width equals the configured sheet
                // width. The code later branches on sheet widths of 250 and 180.
                int m_ancho = Globales.mp_ancho_hoja_ticket - m_left - m_right;

                // Row height in page units, rounded down to a whole number. For example, a font
                // height of 13.8 gives 13. The ToString and ToInt32 round trip gives back the same
                // integer.
                Int32 m_fuente = Convert.ToInt32(Math.Floor(printFont.GetHeight(e.Graphics)).ToString("####0"));
                // Running y position for the next row. Every section reads it and then increases
                // it by the height it drew.
                Int32 m_contador = m_top;// tamaño del margen superior

                // Three alignments shared by all rows: centre for headings, far (right) for
                // amounts and dates, near (left) for labels and free text.
                StringFormat centrar = new StringFormat();
                centrar.Alignment = StringAlignment.Center;
                StringFormat derecha = new StringFormat();
                derecha.Alignment = StringAlignment.Far;
                StringFormat izquierda = new StringFormat();
                izquierda.Alignment = StringAlignment.Near;

                // The logo is drawn only when printing is enabled and image bytes are present. If
                // either is missing, the text starts at the top margin.
                if (Globales.mp_imprime_logo)
                {
                    if (Globales.mp_logo_TeldaLor != null)
                    {
                        byte[] bytes = Globales.mp_logo_TeldaLor;

                        MemoryStream ms = new MemoryStream(bytes);

                        Image img = Image.FromStream(ms);

                        int m_porcentaje = 0;
                        int m_ancho_imagen = 0;
                        int m_alto_imagen = 0;

                        // A logo smaller than 147x100 on both sides is stretched to exactly
                        // 147x100. A larger one is scaled by an integer percentage. For example,
                        // 300x200 is wider in proportion than 147x100, so the percentage is
                        // 14700/300 = 49 and the logo is drawn at 147x98.
                        if (img.Width < 147 && img.Height < 100)
                        {
                            m_ancho_imagen = 147;
                            m_alto_imagen = 100;
                        }
                        else
                        {
                            if (img.Width >= 147 || img.Height >= 100)
                            {
                                // Comparing cross products decides whether width or height limits
                                // the scale without using floating point. For example, a 100x300
                                // logo gives 10000, which is not greater than 300*147, so the
                                // percentage is 10000/300 = 33 and the logo is drawn at 33x99. A
                                // width above 14700 makes the percentage 0.
                                if (img.Width * 100 > img.Height * 147)
                                    m_porcentaje = 14700 / img.Width;
                                else
                                    m_porcentaje = 10000 / img.Height;
                                m_ancho_imagen = (img.Width * m_porcentaje) / 100;
                                m_alto_imagen = (img.Height * m_porcentaje) / 100;
                            }
                        }

                        // Centres the logo on the sheet width. For example, a 250 sheet and a
                        // 147-wide logo give 125 - 73 = 52.
                        int m_logox = (Globales.mp_ancho_hoja_ticket / 2) - (m_ancho_imagen / 2);
                        // The logo is placed at a fixed y of 10, the same as the top margin. The
                        // cursor then moves down by the drawn height so the first text row starts
                        // under the image.
                        e.Graphics.DrawImage(img, m_logox, 10, m_ancho_imagen, m_alto_imagen);

                        m_contador += m_alto_imagen;
                    }
                }

                // A register number of 90 or more marks a scale ticket. The same test later
                // changes the folio format, hides the client and payment lines, and replaces the
                // observations with a barcode. Convert.ToInt16 throws on a non-numeric value,
                // which ends printing through the outer handler.
                if (Convert.ToInt16(Globales.mp_caja) >= 90)
                {
                    Rectangle titulo_formatobascula = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    e.Graphics.DrawString("****TICKET DE BÁSCULA****", printFont, Brushes.Black, titulo_formatobascula, centrar);
                    m_contador += m_fuente;
                }

                // For restaurants, an mp_efectivo string of exactly "0.00" marks a pre-print
                // ticket. The same condition later suppresses the payment and change lines.
                if (Globales.mp_giro == "RESTAURANT" && Globales.mp_efectivo == "0.00")
                {
                    Rectangle titulo_preimpresion = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    e.Graphics.DrawString("****PREIMPRESIÓN****", printFont, Brushes.Black, titulo_preimpresion, centrar);
                    m_contador += m_fuente;
                }

                // Names longer than 28 characters get a two-row rectangle so DrawString can wrap
                // them inside it. Shorter names take one row.
                if (Globales.mp_empresa.Length > 28)
                {
                    Rectangle sucursal = new Rectangle(m_left, m_contador, m_ancho, m_fuente * 2);
                    e.Graphics.DrawString(Globales.mp_empresa, printFont, Brushes.Black, sucursal, centrar);
                    m_contador += m_fuente * 2;
                }
                else
                {
                    Rectangle sucursal = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    e.Graphics.DrawString(Globales.mp_empresa, printFont, Brushes.Black, sucursal, centrar);
                    m_contador += m_fuente;
                }

                // Same rule as the company name: more than 28 characters reserves two rows,
                // otherwise one.
                if (Globales.mp_propietario.Length > 28)
                {
                    Rectangle propietario = new Rectangle(m_left, m_contador, m_ancho, m_fuente * 2);
                    e.Graphics.DrawString(Globales.mp_propietario, printFont, Brushes.Black, propietario, centrar);
                    m_contador += m_fuente * 2;
                }
                else
                {
                    Rectangle propietario = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    e.Graphics.DrawString(Globales.mp_propietario, printFont, Brushes.Black, propietario, centrar);
                    m_contador += m_fuente;
                }

                // The address is built from the parts that are non-empty, each with its own
                // prefix, and a line is printed only if at least one of its two parts exists. For
                // example, an empty street with number "12" prints " No. 12" with a leading space.
                if (Globales.mp_imprime_direccion)
                {
                    string m_direccion = "";
                    if (Globales.mp_calle != "")
                    {
                        m_direccion += "C. " + Globales.mp_calle;
                    }
                    if (Globales.mp_numexterior != "")
                    {
                        m_direccion += " No. " + Globales.mp_numexterior;
                    }

                    if (Globales.mp_calle != "" || Globales.mp_numexterior != "")
                    {
                        Rectangle propietario1 = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString(m_direccion, printFont, Brushes.Black, propietario1, izquierda);
                        m_contador += m_fuente;
                    }


                    // Second address line, built the same way from the neighbourhood and postal
                    // code.
                    string m_dir_continua = "";
                    if (Globales.mp_colonia != "")
                    {
                        m_dir_continua += "Col. " + Globales.mp_colonia;
                    }
                    if (Globales.mp_cp != "")
                    {
                        m_dir_continua += " C.P. " + Globales.mp_cp;
                    }

                    if (Globales.mp_colonia != "" || Globales.mp_cp != "")
                    {
                        Rectangle propietario1 = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString(m_dir_continua, printFont, Brushes.Black, propietario1, izquierda);
                        m_contador += m_fuente;
                    }
                }

                    // The mp_rfc line depends on the mp_imprime_curp flag and is skipped when the
                    // value is empty.
                    if (Globales.mp_imprime_curp)
                    {
                        if (Globales.mp_rfc != "")
                        {
                            Rectangle rfc = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                            e.Graphics.DrawString("RFC:" + Globales.mp_rfc, printFont, Brushes.Black, rfc, izquierda);
                            m_contador += m_fuente;
                        }
                    }
                Rectangle fecha = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                // The date comes from function.fechacorta applied to the stored sale date, while
                // the time is the current clock. "hh" gives a 12-hour hour with no AM/PM marker.
                // The row is right-aligned.
                e.Graphics.DrawString(function.fechacorta(Globales.mp_fecha) + " " + DateTime.Now.ToString("hh:mm:ss"), printFont, Brushes.Black, fecha, derecha);
                m_contador += m_fuente;
                
                

                // If the folio row throws, the cursor is not advanced and the ticket continues
                // without that line.
                try
                {
                    Rectangle ticket = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    // Scale tickets zero-pad the sale number to 8 digits, the same text encoded in
                    // the barcode at the bottom. Other tickets append the series to the number.
                    if (Convert.ToInt16(Globales.mp_caja) >= 90)
                        e.Graphics.DrawString("Folio: " + function.rellenacerosizq(m_venta.ToString(), 8) + " V: " + Globales.mp_vendedor, printFont, Brushes.Black, ticket, izquierda);
                    else
                        e.Graphics.DrawString("Folio: " + m_venta + m_venta_serie + " V: " + Globales.mp_vendedor, printFont, Brushes.Black, ticket, izquierda);
                    
                    m_contador += m_fuente;
                }
                catch (Exception ex)
                { }
                
                // The client line appears only on non-scale tickets when client capture is on. It
                // is cut to 40 characters so it fits one row.
                if (Globales.mp_captura_cliente && Convert.ToInt16(Globales.mp_caja) < 90)
                {
                    string m_cliente = "Cliente: " + Globales.mp_clavecliente + "-" + Globales.mp_nombre;
                    if (m_cliente.Length > 40)
                        m_cliente = m_cliente.Substring(0, 40);
                    Rectangle cliente = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    e.Graphics.DrawString(m_cliente, printFont, Brushes.Black, cliente, izquierda);
                    m_contador += m_fuente;
                }


                    // Restaurant tickets take the table and waiter from the form's combo boxes. A
                    // waiter line over 28 characters gets two left-aligned rows, and a shorter one
                    // is centred on one row.
                    if (Globales.mp_giro == "RESTAURANT")
                    {
                        Rectangle cliente = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString("Mesa: " + cb_mesas.Text, printFont, Brushes.Black, cliente, izquierda);
                        m_contador += m_fuente;
                        string m_mesero = "Mesero: " + cb_meseros.Text;
                        if (m_mesero.Length > 28)
                        {
                            Rectangle mesa = new Rectangle(m_left, m_contador, m_ancho, m_fuente * 2);
                            e.Graphics.DrawString(m_mesero, printFont, Brushes.Black, mesa, izquierda);
                            m_contador += m_fuente * 2;
                        }
                        else
                        {
                            Rectangle mesa = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                            e.Graphics.DrawString(m_mesero, printFont, Brushes.Black, mesa, centrar);
                            m_contador += m_fuente;
                        }
                    }
                // A sheet width of exactly 250 uses the long separator, and any other width uses
                // the short one.
                Rectangle guion = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                if (Globales.mp_ancho_hoja_ticket == 250)
                    e.Graphics.DrawString("=========================================", printFont, Brushes.Black, guion, centrar);
                else
                    e.Graphics.DrawString("=====================", printFont, Brushes.Black, guion, centrar);
                m_contador += m_fuente;
                // Optics tickets look up the client's consultation for the sale date and use only
                // the first row returned. A client key that does not parse as a number becomes 0
                // through TryParse. The date is written between # delimiters, the date-literal
                // form of Access-style SQL.
                if (Globales.mp_giro == "OPTICA" && Globales.mp_captura_cliente)
                {
                    long m_clave;
                    long.TryParse(Convert.ToString(Globales.mp_clavecliente), out m_clave);
                    DataTable m_rs = function.inicia("SELECT folio, observaciones, od_esf, od_cil, od_eje, od_add, oi_esf, oi_cil, oi_eje, oi_add, observaciones1, observaciones2, observaciones3 FROM consultas WHERE fecha = #" + function.fecha_normal(Globales.mp_fecha) + "# AND clave = " + m_clave, "consultas");
                    if (m_rs.Rows.Count > 0)
                    {
                        // The column header row is printed only when all eight eye values are
                        // present. The layout is five columns: 50 units each (250 total) unless
                        // the sheet is 180 wide, where they are 36 each (180 total). Labels are
                        // right-aligned so they sit over the right-aligned numbers.
                        if (m_rs.Rows[0]["od_esf"].ToString() != "" && m_rs.Rows[0]["od_cil"].ToString() != "" && m_rs.Rows[0]["od_eje"].ToString() != "" && m_rs.Rows[0]["od_add"].ToString() != "" && m_rs.Rows[0]["oi_esf"].ToString() != "" && m_rs.Rows[0]["oi_cil"].ToString() != "" && m_rs.Rows[0]["oi_eje"].ToString() != "" && m_rs.Rows[0]["oi_add"].ToString() != "")
                        {
                            if (Globales.mp_ancho_hoja_ticket != 180)
                            {
                                Rectangle linea1 = new Rectangle(m_left, m_contador, 50, m_fuente);
                                e.Graphics.DrawString("", printFont, Brushes.Black, linea1, izquierda);

                                Rectangle linea2 = new Rectangle(m_left + 50, m_contador, 50, m_fuente);
                                e.Graphics.DrawString("esf", printFont, Brushes.Black, linea2, derecha);

                                Rectangle linea3 = new Rectangle(m_left + 100, m_contador, 50, m_fuente);
                                e.Graphics.DrawString("cil", printFont, Brushes.Black, linea3, derecha);

                                Rectangle linea4 = new Rectangle(m_left + 150, m_contador, 50, m_fuente);
                                e.Graphics.DrawString("eje", printFont, Brushes.Black, linea4, derecha);

                                Rectangle linea5 = new Rectangle(m_left + 200, m_contador, 50, m_fuente);
                                e.Graphics.DrawString("add", printFont, Brushes.Black, linea5, derecha);
                            }
                            else
                            {
                                Rectangle linea1 = new Rectangle(m_left, m_contador, 36, m_fuente);
                                e.Graphics.DrawString("", printFont, Brushes.Black, linea1, izquierda);

                                Rectangle linea2 = new Rectangle(m_left + 36, m_contador, 36, m_fuente);
                                e.Graphics.DrawString("esf", printFont, Brushes.Black, linea2, derecha);

                                Rectangle linea3 = new Rectangle(m_left + 72, m_contador, 36, m_fuente);
                                e.Graphics.DrawString("cil", printFont, Brushes.Black, linea3, derecha);

                                Rectangle linea4 = new Rectangle(m_left + 108, m_contador, 36, m_fuente);
                                e.Graphics.DrawString("eje", printFont, Brushes.Black, linea4, derecha);

                                Rectangle linea5 = new Rectangle(m_left + 144, m_contador, 36, m_fuente);
                                e.Graphics.DrawString("add", printFont, Brushes.Black, linea5, derecha);

                            }
                            m_contador += m_fuente;
                        }
                        // Right-eye values print when that eye's four fields are present,
                        // independently of the left eye. So one eye can appear without the header
                        // row.
                        if (m_rs.Rows[0]["od_esf"].ToString() != "" && m_rs.Rows[0]["od_cil"].ToString() != "" && m_rs.Rows[0]["od_eje"].ToString() != "" && m_rs.Rows[0]["od_add"].ToString() != "")
                        {
                            if (Globales.mp_ancho_hoja_ticket != 180)
                            {
                                Rectangle linea1 = new Rectangle(m_left, m_contador, 50, m_fuente);
                                e.Graphics.DrawString("Ojo Der.", printFont, Brushes.Black, linea1, izquierda);

                                Rectangle linea2 = new Rectangle(m_left + 50, m_contador, 50, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["od_esf"].ToString(), printFont, Brushes.Black, linea2, derecha);

                                Rectangle linea3 = new Rectangle(m_left + 100, m_contador, 50, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["od_cil"].ToString(), printFont, Brushes.Black, linea3, derecha);

                                Rectangle linea4 = new Rectangle(m_left + 150, m_contador, 50, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["od_eje"].ToString(), printFont, Brushes.Black, linea4, derecha);

                                Rectangle linea5 = new Rectangle(m_left + 200, m_contador, 50, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["od_add"].ToString(), printFont, Brushes.Black, linea5, derecha);
                            }
                            else
                            {
                                Rectangle linea1 = new Rectangle(m_left, m_contador, 36, m_fuente);
                                e.Graphics.DrawString("Ojo Der.", printFont, Brushes.Black, linea1, izquierda);

                                Rectangle linea2 = new Rectangle(m_left + 36, m_contador, 36, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["od_esf"].ToString(), printFont, Brushes.Black, linea2, derecha);

                                Rectangle linea3 = new Rectangle(m_left + 72, m_contador, 36, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["od_cil"].ToString(), printFont, Brushes.Black, linea3, derecha);

                                Rectangle linea4 = new Rectangle(m_left + 108, m_contador, 36, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["od_eje"].ToString(), printFont, Brushes.Black, linea4, derecha);

                                Rectangle linea5 = new Rectangle(m_left + 144, m_contador, 36, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["od_add"].ToString(), printFont, Brushes.Black, linea5, derecha);
                            }
                            m_contador += m_fuente;
                        }
                        // Left-eye row, with the same rule and column layout as the right eye.
                        if (m_rs.Rows[0]["oi_esf"].ToString() != "" && m_rs.Rows[0]["oi_cil"].ToString() != "" && m_rs.Rows[0]["oi_eje"].ToString() != "" && m_rs.Rows[0]["oi_add"].ToString() != "")
                        {
                            if (Globales.mp_ancho_hoja_ticket != 180)
                            {
                                Rectangle linea1 = new Rectangle(m_left, m_contador, 50, m_fuente);
                                e.Graphics.DrawString("Ojo Izq.", printFont, Brushes.Black, linea1, izquierda);

                                Rectangle linea2 = new Rectangle(m_left + 50, m_contador, 50, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["oi_esf"].ToString(), printFont, Brushes.Black, linea2, derecha);

                                Rectangle linea3 = new Rectangle(m_left + 100, m_contador, 50, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["oi_cil"].ToString(), printFont, Brushes.Black, linea3, derecha);

                                Rectangle linea4 = new Rectangle(m_left + 150, m_contador, 50, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["oi_eje"].ToString(), printFont, Brushes.Black, linea4, derecha);

                                Rectangle linea5 = new Rectangle(m_left + 200, m_contador, 50, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["oi_add"].ToString(), printFont, Brushes.Black, linea5, derecha);
                            }
                            else
                            {
                                Rectangle linea1 = new Rectangle(m_left, m_contador, 36, m_fuente);
                                e.Graphics.DrawString("Ojo Izq.", printFont, Brushes.Black, linea1, izquierda);

                                Rectangle linea2 = new Rectangle(m_left + 36, m_contador, 36, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["oi_esf"].ToString(), printFont, Brushes.Black, linea2, derecha);

                                Rectangle linea3 = new Rectangle(m_left + 72, m_contador, 36, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["oi_cil"].ToString(), printFont, Brushes.Black, linea3, derecha);

                                Rectangle linea4 = new Rectangle(m_left + 108, m_contador, 36, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["oi_eje"].ToString(), printFont, Brushes.Black, linea4, derecha);

                                Rectangle linea5 = new Rectangle(m_left + 144, m_contador, 36, m_fuente);
                                e.Graphics.DrawString(m_rs.Rows[0]["oi_add"].ToString(), printFont, Brushes.Black, linea5, derecha);
                            }
                            m_contador += m_fuente;
                        }
                        // Each observation gets one row. With a default StringFormat the drawing
                        // is clipped to the rectangle, so text that wraps beyond one row height
                        // does not show.
                        if (m_rs.Rows[0]["observaciones1"].ToString().Length > 0)
                        {
                            e.Graphics.DrawString(m_rs.Rows[0]["observaciones1"].ToString() + "\n", printFont,
                               Brushes.Black, new Rectangle(m_left, m_contador, m_ancho, m_fuente),
                               new StringFormat());
                            m_contador += m_fuente;
                        }
                        if (m_rs.Rows[0]["observaciones2"].ToString().Length > 0)
                        {
                            e.Graphics.DrawString(m_rs.Rows[0]["observaciones2"].ToString() + "\n", printFont,
                               Brushes.Black, new Rectangle(m_left, m_contador, m_ancho, m_fuente),
                               new StringFormat());
                            m_contador += m_fuente;
                        }
                        if (m_rs.Rows[0]["observaciones3"].ToString().Length > 0)
                        {
                            e.Graphics.DrawString(m_rs.Rows[0]["observaciones3"].ToString() + "\n", printFont,
                               Brushes.Black, new Rectangle(m_left, m_contador, m_ancho, m_fuente),
                               new StringFormat());
                            m_contador += m_fuente;
                        }
                        // A closing separator is drawn only when six eye values and all three
                        // observations are filled. The add values are not required here.
                        if (m_rs.Rows[0]["od_esf"].ToString() != "" && m_rs.Rows[0]["od_cil"].ToString() != "" && m_rs.Rows[0]["od_eje"].ToString() != ""
                            && m_rs.Rows[0]["oi_esf"].ToString() != "" && m_rs.Rows[0]["oi_cil"].ToString() != "" && m_rs.Rows[0]["oi_eje"].ToString() != ""
                            && m_rs.Rows[0]["observaciones1"].ToString() != "" && m_rs.Rows[0]["observaciones2"].ToString() != "" && m_rs.Rows[0]["observaciones3"].ToString() != "")
                        {
                            Rectangle guion1 = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                            if (Globales.mp_ancho_hoja_ticket == 250)
                                e.Graphics.DrawString("=========================================", printFont, Brushes.Black, guion1, centrar);
                            else
                                e.Graphics.DrawString("=====================", printFont, Brushes.Black, guion1, centrar);
                            m_contador += m_fuente;
                        }
                    }
                }


                // Every grid row becomes up to three printed rows: code, description, then
                // quantity, price and amount. A null cell value throws on ToString and ends
                // printing through the outer handler.
                foreach (DataGridViewRow m_reg in dgv_articulos.Rows)
                {
                    string m_codigo = m_reg.Cells["codigo"].Value.ToString();
                    string m_descripcion = m_reg.Cells["descripcion"].Value.ToString();
                    string m_cantidad = m_reg.Cells["cantidad"].Value.ToString();
                    string m_precio = m_reg.Cells["precio"].Value.ToString();
                    string m_importe = m_reg.Cells["importe"].Value.ToString();

                    // Descriptions are cut to 40 characters so they fit one row.
                    if (m_descripcion.Length > 40)
                        m_descripcion = m_descripcion.Substring(0, 40);

                    if (Globales.mp_giro != "RESTAURANT" || Convert.ToDouble(m_precio) != 0)
                    {
                        Rectangle codigo = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString(m_codigo, printFont, Brushes.Black, codigo, izquierda);
                        m_contador += m_fuente;

                        Rectangle descr = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString(m_descripcion, printFont, Brushes.Black, descr, izquierda);
                        m_contador += m_fuente;

                        // The amounts row splits the width into 70/70/110 (250 total) for wide
                        // sheets, or 60/60/60 (180 total) for a 180 sheet. Quantity shows three
                        // decimals and money two; for example, 1.5 prints "1.500" and a price of
                        // 12.5 prints "$12.50".
                        if (Globales.mp_ancho_hoja_ticket != 180)
                        {
                            Rectangle cant = new Rectangle(m_left, m_contador, 70, m_fuente);
                            e.Graphics.DrawString(Convert.ToDouble(m_cantidad).ToString("###0.000"),  // cantidad
                                printFont, Brushes.Black, cant, izquierda);

                            Rectangle prec = new Rectangle(m_left + 70, m_contador, 70, m_fuente);
                            e.Graphics.DrawString("$" + Convert.ToDouble(m_precio).ToString("###0.00"),  // precio
                                printFont, Brushes.Black, prec, derecha);

                            Rectangle importe = new Rectangle(m_left + 140, m_contador, 110, m_fuente);
                            e.Graphics.DrawString("$" + Convert.ToDouble(m_importe).ToString("###0.00"),  // importe
                                printFont, Brushes.Black, importe, derecha);
                        }
                        else
                        {
                            Rectangle cant = new Rectangle(m_left, m_contador, 60, m_fuente);
                            e.Graphics.DrawString(Convert.ToDouble(m_cantidad).ToString("###0.000"),  // cantidad
                                printFont, Brushes.Black, cant, izquierda);

                            Rectangle prec = new Rectangle(m_left + 60, m_contador, 60, m_fuente);
                            e.Graphics.DrawString("$" + Convert.ToDouble(m_precio).ToString("###0.00"),  // precio
                                printFont, Brushes.Black, prec, derecha);

                            Rectangle importe = new Rectangle(m_left + 120, m_contador, 60, m_fuente);
                            e.Graphics.DrawString("$" + Convert.ToDouble(m_importe).ToString("###0.00"),  // importe
                                printFont, Brushes.Black, importe, derecha);

                        }

                        m_contador += m_fuente;



                    }




                }

                // The subtotal is the total box minus m_total_iva. For example, a total of 116.00
                // with 16.00 tax prints 100.00. The format groups thousands, so 1234.5 prints
                // "1,234.50".
                if (Globales.mp_imprime_iva)
                {
                    Rectangle m_subtotal = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    e.Graphics.DrawString("SUBTOTAL: $" + (Convert.ToDouble(t_total_pagar.Text) - m_total_iva).ToString("###,###,###,##0.00"), printFont, Brushes.Black, m_subtotal, derecha);
                    m_contador += m_fuente;

                    Rectangle m_riv = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    e.Graphics.DrawString("IVA: $" + Convert.ToDouble(m_total_iva).ToString("###,###,###,##0.00"), printFont, Brushes.Black, m_riv, derecha);
                    m_contador += m_fuente;

                }

                Rectangle m_total = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                e.Graphics.DrawString("TOTAL: $" + Convert.ToDouble(t_total_pagar.Text).ToString("###,###,###,##0.00"), printFont, Brushes.Black, m_total, derecha);
                m_contador += m_fuente;

                // Payment lines are left off scale tickets and restaurant pre-prints.
                if ((Convert.ToInt16(Globales.mp_caja) < 90) && !(Globales.mp_giro == "RESTAURANT" && Globales.mp_efectivo == "0.00"))
                {
                    // A credit sale with a positive payment shows that payment and the balance,
                    // total minus payment. For example, 500 with 200 paid prints a balance of 300.
                    // Every other case prints the stored cash and change values as they are.
                    if (Globales.mp_formapago == "CREDITO" && Convert.ToDouble(Globales.mp_abono) > 0)
                    {
                        Rectangle m_abono = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString("ABONO: $" + Convert.ToDouble(Globales.mp_abono).ToString("###,###,###,##0.00"), printFont, Brushes.Black, m_abono, derecha);
                        m_contador += m_fuente;

                        Rectangle m_saldo = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString("SALDO A PAGAR: $" + (Convert.ToDouble(t_total_pagar.Text) - Convert.ToDouble(Globales.mp_abono)).ToString("###,###,###,##0.00"), printFont, Brushes.Black, m_saldo, derecha);
                        m_contador += m_fuente;

                    }
                    else
                    {
                        Rectangle m_abono = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString("PAGO: $" + Convert.ToDouble(Globales.mp_efectivo).ToString("###,###,###,##0.00"), printFont, Brushes.Black, m_abono, derecha);
                        m_contador += m_fuente;

                        Rectangle m_saldo = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString("CAMBIO: $" + Convert.ToDouble(Globales.mp_cambio).ToString("###,###,###,##0.00"), printFont, Brushes.Black, m_saldo, derecha);
                        m_contador += m_fuente;
                    }
                }

                // The total is written out in words by Metodos.LetrasNumero. The rows reserved
                // follow steps of 28 characters: over 84 gets four rows, over 56 three, over 28
                // two, otherwise one. For example, a 60-character text takes three rows.
                string m_cantidadconletra = Metodos.LetrasNumero(t_total_pagar.Text, false);

                if (m_cantidadconletra.Length > 84)
                {
                    Rectangle m_letra = new Rectangle(m_left, m_contador, m_ancho, m_fuente * 4);
                    e.Graphics.DrawString(m_cantidadconletra, printFont, Brushes.Black, m_letra, izquierda);
                    m_contador += m_fuente * 4;

                }
                else
                {
                    if (m_cantidadconletra.Length > 56)
                    {
                        Rectangle m_letra = new Rectangle(m_left, m_contador, m_ancho, m_fuente * 3);
                        e.Graphics.DrawString(m_cantidadconletra, printFont, Brushes.Black, m_letra, izquierda);
                        m_contador += m_fuente * 3;
                    }
                    else
                    {
                        if (m_cantidadconletra.Length > 28)
                        {
                            Rectangle m_letra = new Rectangle(m_left, m_contador, m_ancho, m_fuente * 2);
                            e.Graphics.DrawString(m_cantidadconletra, printFont, Brushes.Black, m_letra, izquierda);
                            m_contador += m_fuente * 2;
                        }
                        else
                        {
                            Rectangle m_letra = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                            e.Graphics.DrawString(m_cantidadconletra, printFont, Brushes.Black, m_letra, izquierda);
                            m_contador += m_fuente;
                        }
                    }
                }

                // Observations print only on non-scale tickets. A whitespace-only text is skipped,
                // but the length test uses the untrimmed text: under 29 characters takes one
                // centred row, otherwise two.
                if (Convert.ToInt16(Globales.mp_caja) < 90)
                {

                    if (Globales.mp_observacion1.Trim() != "")
                    {
                        if (Globales.mp_observacion1.Length < 29)
                        {
                            Rectangle m_obs1 = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                            e.Graphics.DrawString(Globales.mp_observacion1, printFont, Brushes.Black, m_obs1, centrar);
                            m_contador += m_fuente;
                        }
                        else
                        {
                            Rectangle m_obs1 = new Rectangle(m_left, m_contador, m_ancho, m_fuente *2);
                            e.Graphics.DrawString(Globales.mp_observacion1, printFont, Brushes.Black, m_obs1, centrar);
                            m_contador += m_fuente *2;
                        }
                    }

                    if (Globales.mp_observacion2.Trim() != "")
                    {
                        if (Globales.mp_observacion2.Length < 29)
                        {
                            
                        Rectangle m_obs2 = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                        e.Graphics.DrawString(Globales.mp_observacion2, printFont, Brushes.Black, m_obs2, centrar);
                        m_contador += m_fuente;
                        }
                        else
                        {
                            Rectangle m_obs2 = new Rectangle(m_left, m_contador, m_ancho, m_fuente *2);
                            e.Graphics.DrawString(Globales.mp_observacion2, printFont, Brushes.Black, m_obs2, centrar);
                            m_contador += m_fuente*2;
                        }
                    }
                }
                else
                {
                        // Scale tickets end with a barcode drawn in a 38-point barcode font. The
                        // 8-digit padded folio is wrapped in asterisks, the start and stop
                        // characters of Code 39. The cursor advances by this font's own height,
                        // not the text row height.
                        Font printFontb = new Font("Free 3 of 9 Extended", 38);
                        Int32 m_fuenteb = Convert.ToInt32(Math.Floor(printFontb.GetHeight(e.Graphics)).ToString("####0"));
                        Rectangle codigo_barra = new Rectangle(m_left, m_contador, m_ancho, m_fuenteb);
                        e.Graphics.DrawString("*" + function.rellenacerosizq(m_venta.ToString(), 8) + "*", printFontb, Brushes.Black, codigo_barra, centrar);
                    m_contador += m_fuenteb;
                    
                }

                // Adds mp_avance blank rows of paper feed before the footer. Zero or a negative
                // value adds none.
                for (int x = 0; x < Globales.mp_avance; x++)
                {
                    Rectangle m_avance = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                    e.Graphics.DrawString(" ", printFont, Brushes.Black, m_avance, centrar);
                    m_contador += m_fuente;
                }
                // The footer uses a smaller 7-point font but still advances by the 9-point row
                // height.
                Font newFont = new Font("Lucida Console", 7);
                
                Rectangle info = new Rectangle(m_left, m_contador, m_ancho, m_fuente);
                e.Graphics.DrawString("TeldaLor-proveedor.example", newFont, Brushes.Black, info, izquierda);
                m_contador += m_fuente;

            }
            catch (Exception ex)
            {
                // The message shows the exception text and the inner exception. Printing of this
                // page stops at the point of failure.
                MessageBox.Show("Ocurrió un error al tratar de imprimir la venta, asegúrese que la impresora esté configurada correctamente.\n" + ex.Message + "/" + ex.InnerException);
            }
        }
        #endregion

        /// <summary>
        /// Centres text within 40 columns by adding leading spaces only, with no trailing padding.
        /// For example, 10 characters get (40-10)/2 = 15 spaces, giving 25 characters; an odd
        /// difference rounds the padding down. Text of exactly 40 characters is returned unchanged
        /// and longer text is cut to its first 40.
        /// </summary>
        public string centrar_texto(string m_texto)
        {
            int m_espacios = 0;
            string m_tmpcadena = "";

            if (m_texto.Length < 40)
            {
                m_espacios = (40 - m_texto.Length) / 2;

                for (int y = 0; y < m_espacios; y++)
                {
                    m_tmpcadena += " ";
                }
                m_tmpcadena += m_texto;
            }
            else
            {
                if (m_texto.Length > 40)
                {
                    m_tmpcadena = m_texto.Substring(0, 40);
                }
                else
                {
                    m_tmpcadena = m_texto;
                }
            }
            return m_tmpcadena;
        }
        /// <summary>
        /// Opens the credit-sales filter as a modal dialog. A new instance is created on each
        /// click, and the handler waits until it closes.
        /// </summary>
        private void b_cobranza_Click(object sender, EventArgs e)
        {
            formVentasCreditoFiltro f1 = new formVentasCreditoFiltro();
            f1.ShowDialog();
        }

        /// <summary>
        /// Opens the supplier-payments filter modally, a new instance per click.
        /// </summary>
        private void b_pagos_Click(object sender, EventArgs e)
        {
            formPagosProveedoresFiltro f1 = new formPagosProveedoresFiltro();
            f1.ShowDialog();
        }

        /// <summary>
        /// Opens the other-cash-operations form modally, a new instance per click.
        /// </summary>
        private void b_otros_Click(object sender, EventArgs e)
        {
            formCajaOtros f1 = new formCajaOtros();
            f1.ShowDialog();
        }

        /// <summary>
        /// Asks one of two remote pages for the issuer's contracts through the embedded browser.
        /// The control parameter is the SHA1 hash from function.GetSHA1 of the issuer value plus a
        /// fixed suffix, sent alongside the plain value. Navigate only starts the load, and this
        /// method does not read the response.
        /// </summary>
        private void TimbresContratados()
        {
            string rfc = function.GetSHA1(Globales.m_rfcemisor + "01");
            string m_pagina1 = "http://www.proveedor.example/contratos/consultacontratos.php?rfc=" + Globales.m_rfcemisor + "&control=" + rfc;
            string m_pagina2 = "http://www.respaldo.example/contratos/consultacontratos.php?rfc=" + Globales.m_rfcemisor + "&control=" + rfc;
            
            // A value of 1 in m_solicitud_pagina selects the first page and sets the value to 2.
            // Any other value selects the second page and sets it to 3.
            if (m_solicitud_pagina == 1)
            {
                webBrowser1.Navigate(m_pagina1);
                m_solicitud_pagina = 2;
            }
            else
            {
                webBrowser1.Navigate(m_pagina2);
                m_solicitud_pagina = 3;
            }
        }
    }
}
