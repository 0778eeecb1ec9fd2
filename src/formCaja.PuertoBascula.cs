/*
 * The scale input handlers work on informacionbascula, a text buffer filled elsewhere. They turn
 * the reading into the displayed weight and the quantity box, then empty the buffer.
 * AbrirPuertobascula sets up serialPortBascula from the text settings in Globales. timercerrar
 * closes the form once all three ports are closed. printModoGenerico_PrintPage draws the ticket
 * from top to bottom, moving posy down by one font height, or by several for wrapped blocks. The
 * remaining handlers move focus with Enter and keep the table, waiter and people selectors
 * consistent.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Drawing;

namespace TeldaLor
{
    public partial class formCaja : Form
    {
        /// <summary>
        /// The reading is parsed after removing carriage returns and "kg", so "0.350kg\r" becomes
        /// 0.350. A weight of 0.002 or more is shown in l_peso with " KG" and copied into
        /// t_cantidad, and m_recibidos is reset. A lighter or non-numeric reading acts only once
        /// after a valid weight: it hides the label and sets 1.000. Later ones leave t_cantidad
        /// alone until a valid weight arrives again.
        /// </summary>
        private void poneTextoBascula2(object s, EventArgs e)
        {
            string temp = informacionbascula.Replace("\r", "").Replace("kg", "").Trim();
            if (function.isDouble(temp))
            {
                if (Convert.ToDouble(temp) >= 0.002)
                {
                    l_peso.Text = function.format_double_cantidad(temp) + " KG";
                    if (!l_peso.Visible)
                        l_peso.Visible = true;
                    t_cantidad.Text = function.format_double_cantidad(temp);
                    m_recibidos = 0;
                }
                else
                {
                    if (m_recibidos < 1)
                    {
                        if (l_peso.Visible)
                            l_peso.Visible = false;
                        t_cantidad.Text = "1.000";
                        ++m_recibidos;
                    }
                }
            }
            else
            {
                if (m_recibidos < 1)
                {
                    if (l_peso.Visible)
                        l_peso.Visible = false;
                    t_cantidad.Text = "1.000";
                    ++m_recibidos;
                }
            }
            // The buffer is emptied after each reading so the next one starts clean.
            informacionbascula = "";
        }
        /// <summary>
        /// This follows the same rules as poneTextoBascula2, but nothing is stripped, so only a
        /// bare number counts as a weight. Each step overwrites TeldaLor\Archivoescribe.txt at the
        /// root of m_currentdir's drive, so the file holds only the last step reached.
        /// </summary>
        private void poneTextoBascula(object s, EventArgs e)
        {
                File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "igualando informacionbascula");
                String temp = informacionbascula;
                File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "verificando leido");
                if (function.isDouble(temp))
                {
                    File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "verificando minimo");
                    if (Convert.ToDouble(temp) >= 0.002)
                    {
                        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "igualndo l peso");
                        l_peso.Text = function.format_double_cantidad(temp) + " KG";
                        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "verificando y haciendo visible label grande");
                        if (!l_peso.Visible)
                            l_peso.Visible = true;
                        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "igualando cantidad a leido");
                        t_cantidad.Text = function.format_double_cantidad(temp);
                        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "m_recibidos = 0");
                        m_recibidos = 0;
                    }
                    else
                    {
                        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "verificando recibidos > 1");
                        if (m_recibidos < 1)
                        {
                            File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "haciendo invisible label grande");
                            if (l_peso.Visible)
                                l_peso.Visible = false;
                            File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "cantidad = 1");
                            t_cantidad.Text = "1.000";
                            File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "aumentando recibidos");
                            ++m_recibidos;
                        }
                    }
                }
                else
                {
                    File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "verificando recibidos > 1");
                    if (m_recibidos < 1)
                    {
                        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "haciendo invisible label grande");
                        if (l_peso.Visible)
                            l_peso.Visible = false;
                        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "cantidad = 1");
                        t_cantidad.Text = "1.000";
                        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "aumentando recibidos");
                        ++m_recibidos;
                    }
                }
                File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "vaciando informacionbascula");
                informacionbascula = "";
        }
        /// <summary>
        /// Settings come from Globales as text. Baud rate and data bits are parsed as integers.
        /// Parity names map ninguno to None, par to Even, impar to Odd, espacio to Space and marca
        /// to Mark. A value not listed leaves the port's current parity or stop bits.
        /// </summary>
        private void AbrirPuertobascula()
        {
            try
            {
                serialPortBascula.PortName = Globales.m_puertoserial_bascula;
                serialPortBascula.BaudRate = Convert.ToInt32(Globales.m_baundrate_bascula);
                serialPortBascula.DataBits = Convert.ToInt32(Globales.m_databits_bascula);
                switch (Globales.m_paridad_bascula.ToLower())
                {
                    case "ninguno":
                        serialPortBascula.Parity = Parity.None;
                        break;
                    case "par":
                        serialPortBascula.Parity = Parity.Even;
                        break;
                    case "impar":
                        serialPortBascula.Parity = Parity.Odd;
                        break;
                    case "espacio":
                        serialPortBascula.Parity = Parity.Space;
                        break;
                    case "marca":
                        serialPortBascula.Parity = Parity.Mark;
                        break;
                }
                switch (Globales.m_stopbits_bascula.ToLower())
                {
                    case "1":
                        serialPortBascula.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        serialPortBascula.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        serialPortBascula.StopBits = StopBits.Two;
                        break;
                    // "ninguno" maps to one stop bit, because SerialPort rejects StopBits.None.
                    case "ninguno":
                        serialPortBascula.StopBits = StopBits.One;
                        break;
                }
                serialPortBascula.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// inBuffer is sent to spPuerto only while that port is open; otherwise nothing is written
        /// to it. The marker file records each step.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
                File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "Comprobando puerto");
                if (spPuerto.IsOpen)
                {
                    File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "mandando buffer");
                    spPuerto.Write(inBuffer, 0, inBuffer.Length);
                    File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "buffer enviado");
                }
        }
        /// <summary>
        /// The timer polls until all three ports are closed. It then disables itself so it cannot
        /// close the form twice. Close is sent to the UI thread through Invoke when called from
        /// another thread.
        /// </summary>
        private void timercerrar_Tick(object sender, EventArgs e)
        {
            if ((!serialPort1.IsOpen) && (!serialPortBascula.IsOpen) && (!spPuerto.IsOpen))
            {
                timercerrar.Enabled = false;
                if (InvokeRequired)
                    Invoke(new Action(() => Close()));
                else
                    Close();
            }
        }
        private void formCaja_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the global flag that marks the register form as active.
            Globales.mp_formcajaactivo = false;
        }
        private void formCaja_Activated(object sender, EventArgs e)
        {
        }
        private void formCaja_Deactivate(object sender, EventArgs e)
        {

        }
        private void printModoGenerico_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The font setting is "family size", where the last token is the size and the rest
                // form the family. Example: "Courier New 8" gives the family "Courier New" at 8
                // points.
                string[] fuente = Globales.mp_fuente_ticket.Split(' ');
                string name = "";
                for (int i = 0; i < fuente.Length - 1; ++i)
                {
                    if (name != "")
                        name += " ";
                    name += fuente[i];
                }
                Font fuentefinal = new Font(name, Convert.ToSingle(fuente[(fuente.Length - 1)]));
                int x = 0;
                int y = 0;
                int starty = 10;
                // x and y are 0, so the drawing width is the configured ticket paper width.
                int winFormWidth = Globales.mp_ancho_hoja_ticket - x - y;
                // The line height is the font height on the printer's Graphics, rounded down, so
                // 12.7 becomes 12.
                int height = Convert.ToInt32(Math.Floor(fuentefinal.GetHeight(e.Graphics)).ToString("####0"));
                // Wrapping, truncation and padding all assume 33 characters per line.
                int caracteres_linea = 33;
                int posy = starty;
                int j = 0;

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                StringFormat format2 = new StringFormat();
                format2.Alignment = StringAlignment.Far;
                StringFormat format3 = new StringFormat();
                format3.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(".\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                posy += height;
                // A restaurant ticket printed before any cash is entered ("0.00") is marked as a
                // preprint.
                if (Globales.mp_giro == "RESTAURANT" && Globales.mp_efectivo == "0.00")
                {
                    e.Graphics.DrawString(function.centratexto("****PREIMPRESIÓN****\n\n", caracteres_linea), fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                }
                // A text longer than 33 characters gets ceil(length / 33) line heights. Example:
                // 70 characters gives ceil(2.12) = 3 lines.
                int contenedorsuperior = 1;
                if (Globales.mp_empresa.Length > caracteres_linea)
                    contenedorsuperior = Convert.ToInt32(Math.Ceiling((double)Globales.mp_empresa.Length / (double)caracteres_linea).ToString());
                e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, caracteres_linea) + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height * contenedorsuperior), new StringFormat());
                posy += (height * contenedorsuperior);
                contenedorsuperior = 1;
                if (Globales.mp_propietario.Length > caracteres_linea)
                    contenedorsuperior = Convert.ToInt32(Math.Ceiling((double)Globales.mp_propietario.Length / (double)caracteres_linea).ToString());
                e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height * contenedorsuperior), new StringFormat());
                posy += (height * contenedorsuperior);
                // Each address line is printed when at least one of its two parts is filled. A
                // street without a number prints just "C. " and the street.
                if (Globales.mp_imprime_direccion)
                {
                    string contenido = "";
                    if (Globales.mp_calle != "")
                    {
                        contenido += "C. " + Globales.mp_calle;
                    }
                    if (Globales.mp_numexterior != "")
                    {
                        contenido += " No. " + Globales.mp_numexterior;
                    }
                    if (Globales.mp_calle != "" || Globales.mp_numexterior != "")
                    {
                        e.Graphics.DrawString(contenido + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                        posy += height;
                    }
                    contenido = "";
                    if (Globales.mp_colonia != "")
                    {
                        contenido += "Col. " + Globales.mp_colonia;
                    }
                    if (Globales.mp_cp != "")
                    {
                        contenido += " C.P. " + Globales.mp_cp;
                    }
                    if (Globales.mp_colonia != "" || Globales.mp_cp != "")
                    {
                        e.Graphics.DrawString(contenido + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                        posy += height;
                    }
                }
                // The RFC line needs both the print flag and a non-empty RFC.
                if (Globales.mp_imprime_curp && Globales.mp_rfc != "")
                {
                    e.Graphics.DrawString("RFC:" + Globales.mp_rfc + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), format3);
                    posy += height;
                }
                // The sale date from fechacorta is followed by the current clock time in 12-hour
                // hh:mm:ss and padded by rellenaespaciosizq to 33 characters.
                e.Graphics.DrawString(function.rellenaespaciosizq(function.fechacorta(Globales.mp_fecha) + " " + DateTime.Now.ToString("hh:mm:ss"), caracteres_linea) + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                posy += height;
                // An error drawing the folio line is ignored. posy is then not advanced, and the
                // next line takes its place.
                try
                {
                    e.Graphics.DrawString("Folio: " + m_venta + m_venta_serie + " V: " + Globales.mp_vendedor + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                }
                catch (Exception err)
                {
                }
                // The client line is cut to 33 characters, so it always fits on one line.
                if (Globales.mp_captura_cliente)
                {
                    string cliente = "Cliente: " + Globales.mp_clavecliente + "-" + Globales.mp_nombre;
                    contenedorsuperior = 1;
                    if (cliente.Length > caracteres_linea)
                        cliente = cliente.Substring(0, caracteres_linea);
                    e.Graphics.DrawString(function.dividetextoizq(cliente, caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                }
                if (Globales.mp_giro == "RESTAURANT")
                {
                    e.Graphics.DrawString("Mesa: " + cb_mesas.Text + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                    string mesero = "Mesero: " + cb_meseros.Text;
                    contenedorsuperior = 1;
                    if (mesero.Length > caracteres_linea)
                        contenedorsuperior = Convert.ToInt32(Math.Ceiling((double)mesero.Length / (double)caracteres_linea).ToString());
                    e.Graphics.DrawString(function.dividetextoizq(mesero, caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height * contenedorsuperior), new StringFormat());
                    posy += (height * contenedorsuperior);
                }
                e.Graphics.DrawString("======================================\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                posy += height;
                if (Globales.mp_giro == "OPTICA" && Globales.mp_captura_cliente)
                {
                    // For optical stores with a captured client, the first consultation of that
                    // client on the sale date is printed.
                    DataTable consultas = function.inicia("SELECT folio, observaciones, od_esf, od_cil, od_eje, od_add, oi_esf, oi_cil, oi_eje, oi_add, observaciones1, observaciones2, observaciones3 FROM consultas WHERE fecha = #" + function.fecha_normal(Globales.mp_fecha) + "# AND clave = " + Globales.mp_clavecliente, "consultas");
                    if (consultas.Rows.Count > 0)
                    {
                        // The esf/cil/eje/add header needs the first three fields of both eyes.
                        // Each eye's line also needs its add value.
                        if (consultas.Rows[0]["od_esf"].ToString() != "" && consultas.Rows[0]["od_cil"].ToString() != "" && consultas.Rows[0]["od_eje"].ToString() != "" && consultas.Rows[0]["oi_esf"].ToString() != "" && consultas.Rows[0]["oi_cil"].ToString() != "" && consultas.Rows[0]["oi_eje"].ToString() != "")
                        {
                            e.Graphics.DrawString(function.rellenaespaciosder("", 9) + function.rellenaespaciosizq("esf", 6) + function.rellenaespaciosizq("cil", 6) + function.rellenaespaciosizq("eje", 6) + function.rellenaespaciosizq("add", 6) + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                            posy += height;
                        }
                        if (consultas.Rows[0]["od_esf"].ToString() != "" && consultas.Rows[0]["od_cil"].ToString() != "" && consultas.Rows[0]["od_eje"].ToString() != "" && consultas.Rows[0]["od_add"].ToString() != "")
                        {
                            e.Graphics.DrawString(function.rellenaespaciosder("ojo der.", 9) + function.rellenaespaciosizq(consultas.Rows[0]["od_esf"].ToString(), 6) + function.rellenaespaciosizq(consultas.Rows[0]["od_cil"].ToString(), 6) + function.rellenaespaciosizq(consultas.Rows[0]["od_eje"].ToString(), 6) + function.rellenaespaciosizq(consultas.Rows[0]["od_add"].ToString(), 6) + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                            posy += height;
                        }
                        if (consultas.Rows[0]["oi_esf"].ToString() != "" && consultas.Rows[0]["oi_cil"].ToString() != "" && consultas.Rows[0]["oi_eje"].ToString() != "" && consultas.Rows[0]["oi_add"].ToString() != "")
                        {
                            e.Graphics.DrawString(function.rellenaespaciosder("ojo izq.", 9) + function.rellenaespaciosizq(consultas.Rows[0]["oi_esf"].ToString(), 6) + function.rellenaespaciosizq(consultas.Rows[0]["oi_cil"].ToString(), 6) + function.rellenaespaciosizq(consultas.Rows[0]["oi_eje"].ToString(), 6) + function.rellenaespaciosizq(consultas.Rows[0]["oi_add"].ToString(), 6) + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                            posy += height;
                        }
                        if (consultas.Rows[0]["observaciones1"].ToString().Length > 0)
                        {
                            e.Graphics.DrawString(consultas.Rows[0]["observaciones1"].ToString() + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                            posy += height;
                        }
                        if (consultas.Rows[0]["observaciones2"].ToString().Length > 0)
                        {
                            e.Graphics.DrawString(consultas.Rows[0]["observaciones2"].ToString() + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                            posy += height;
                        }
                        if (consultas.Rows[0]["observaciones3"].ToString().Length > 0)
                        {
                            e.Graphics.DrawString(consultas.Rows[0]["observaciones3"].ToString() + "\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                            posy += height;
                        }
                        // The closing separator prints only when every lens field and all three
                        // observations are filled.
                        if (consultas.Rows[0]["od_esf"].ToString() != "" && consultas.Rows[0]["od_cil"].ToString() != "" && consultas.Rows[0]["od_eje"].ToString() != "" && consultas.Rows[0]["od_add"].ToString() != "" && consultas.Rows[0]["oi_esf"].ToString() != "" && consultas.Rows[0]["oi_cil"].ToString() != "" && consultas.Rows[0]["oi_eje"].ToString() != "" && consultas.Rows[0]["oi_add"].ToString() != "" && consultas.Rows[0]["observaciones1"].ToString() != "" && consultas.Rows[0]["observaciones2"].ToString() != "" && consultas.Rows[0]["observaciones3"].ToString() != "")
                        {
                            e.Graphics.DrawString("======================================\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                            posy += height;
                        }
                    }
                }
                // Each article prints its code, its description cut to 33 characters, and then
                // quantity, price and amount padded to 10, 10 and 13 columns (33 in total).
                foreach (DataGridViewRow row in dgv_articulos.Rows)
                {
                    string clave = row.Cells["codigo"].Value.ToString();
                    string concepto = row.Cells["descripcion"].Value.ToString();
                    string cantidad = row.Cells["cantidad"].Value.ToString();
                    string precio = row.Cells["precio"].Value.ToString();
                    string importe = row.Cells["importe"].Value.ToString();
                    if (concepto.Length > caracteres_linea)
                        concepto = concepto.Substring(0, caracteres_linea);
                    // Restaurant lines priced 0 are left off the ticket; other businesses print
                    // every line.
                    if (Globales.mp_giro != "RESTAURANT" || Convert.ToDouble(precio) != (double)0)
                    {
                        e.Graphics.DrawString(clave + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                        posy += height;
                        e.Graphics.DrawString(concepto + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                        posy += height;
                        e.Graphics.DrawString(function.rellenaespaciosder(Convert.ToDouble(cantidad).ToString("###0.000"), 10) + function.rellenaespaciosizq("$" + Convert.ToDouble(precio).ToString("###0.00"), 10) + function.rellenaespaciosizq("$" + Convert.ToDouble(importe).ToString("###0.00"), 13) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                        posy += height;
                    }
                }
                // The subtotal is the total minus the accumulated VAT. Example: total 116.00 with
                // VAT 16.00 prints SUBTOTAL 100.00.
                if (Globales.mp_imprime_iva)
                {
                    e.Graphics.DrawString(function.rellenaespaciosizq("SUBTOTAL: $" + (Convert.ToDouble(t_total_pagar.Text) - m_total_iva).ToString("###,###,###,##0.00"), caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                    e.Graphics.DrawString(function.rellenaespaciosizq("IVA: $" + Convert.ToDouble(m_total_iva).ToString("###,###,###,##0.00"), caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                }
                //el total
                e.Graphics.DrawString(function.rellenaespaciosizq("TOTAL: $" + Convert.ToDouble(t_total_pagar.Text).ToString("###,###,###,##0.00"), caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                posy += height;
                // A credit sale with an abono shows the abono and the balance. Example: 500.00
                // minus 200.00 shows 300.00. Every other sale shows the payment and the change.
                if (Globales.mp_formapago == "CREDITO" && Convert.ToDouble(Globales.mp_abono) > (double)0)
                {
                    e.Graphics.DrawString(function.rellenaespaciosizq("ABONO: $" + Convert.ToDouble(Globales.mp_abono).ToString("###,###,###,##0.00"), caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                    e.Graphics.DrawString(function.rellenaespaciosizq("SALDO A PAGAR: $" + (Convert.ToDouble(t_total_pagar.Text) - Convert.ToDouble(Globales.mp_abono)).ToString("###,###,###,##0.00"), caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                }
                else
                {
                    e.Graphics.DrawString(function.rellenaespaciosizq("PAGO: $" + Convert.ToDouble(Globales.mp_efectivo).ToString("###,###,###,##0.00"), caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                    e.Graphics.DrawString(function.rellenaespaciosizq("CAMBIO: $" + Convert.ToDouble(Globales.mp_cambio).ToString("###,###,###,##0.00"), caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                }
                //el numero en letra
                string numero = Metodos.LetrasNumero(t_total_pagar.Text, false);

                // The amount in words is wrapped like the header blocks, with one line height per
                // 33 characters.
                contenedorsuperior = 1;
                if (numero.Length > caracteres_linea)
                    contenedorsuperior = Convert.ToInt32(Math.Ceiling((double)numero.Length / (double)caracteres_linea).ToString());

                e.Graphics.DrawString(function.dividetexto(numero, caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height * contenedorsuperior), new StringFormat());
                posy += (height * contenedorsuperior);
                posy += height; ;
                if (Globales.mp_observacion1.Trim() != "")
                {
                    contenedorsuperior = 1;
                    if (Globales.mp_observacion1.Length > caracteres_linea)
                        contenedorsuperior = Convert.ToInt32(Math.Ceiling((double)Globales.mp_observacion1.Length / (double)caracteres_linea).ToString());
                    e.Graphics.DrawString(function.dividetextoizq(Globales.mp_observacion1, caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height * contenedorsuperior), new StringFormat());
                    posy += (height * contenedorsuperior);
                }
                if (Globales.mp_observacion2.Trim() != "")
                {
                    contenedorsuperior = 1;
                    if (Globales.mp_observacion2.Length > caracteres_linea)
                        contenedorsuperior = Convert.ToInt32(Math.Ceiling((double)Globales.mp_observacion2.Length / (double)caracteres_linea).ToString());
                    e.Graphics.DrawString(function.dividetextoizq(Globales.mp_observacion2, caracteres_linea) + "\n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height * contenedorsuperior), new StringFormat());
                    posy += (height * contenedorsuperior);
                }
                // mp_avance blank lines are added before the closing line.
                for (j = 0; j < Globales.mp_avance; ++j)
                {
                    e.Graphics.DrawString(" \n\n", fuentefinal, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                    posy += height;
                }
                // The closing line uses the ticket font 0.5 points smaller.
                Font fuenteagradecimiento = new Font(fuentefinal.Name, Convert.ToSingle(fuentefinal.Size - 0.5));
                e.Graphics.DrawString("TeldaLor-quabevo.example\n\n.\n\n", fuenteagradecimiento, Brushes.Black, new Rectangle(x, posy, winFormWidth, height), new StringFormat());
                posy += (height * 2);
            }
            catch(Exception err)
            {
                // Any error ends the page drawing and shows the message together with the inner
                // exception.
                MessageBox.Show("Ocurrió un error al tratar de imprimir la venta, asegúrese que la impresora esté configurada correctamente.\n" + err.Message + "/" + err.InnerException);
            }
        }
        private void b_consultas_Click(object sender, EventArgs e)
        {
            (new formConsultas()).ShowDialog();
        }
        private void dgv_articulos_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }
        private void dgv_articulos_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the grid opens the modify action, but only while its button is enabled.
            if ((char)13 == e.KeyValue)
            {
                if (b_modificar.Enabled)
                    b_modificar_Click(sender, e);
            }
        }
        /// <summary>
        /// The typed table is matched against m_tb_mesas by position, so the combo items must
        /// follow that table's row order. With no match, the table text is cleared, the grid is
        /// emptied, and the waiter and people selectors are unlocked and cleared.
        /// </summary>
        private void cb_mesas_Leave(object sender, EventArgs e)
        {
            for (int i = 0; i < cb_mesas.Items.Count; ++i)
            {
                if (cb_mesas.Text == m_tb_mesas.Rows[i]["mesa"].ToString())
                {
                    cb_mesas.SelectedIndex = i;
                    return;
                }
            }
            cb_mesas.SelectedIndex = -1;
            cb_mesas.Text = "";
            crea_columnas();
            cb_meseros.Enabled = cb_personas.Enabled = true;
            cb_meseros.SelectedIndex = cb_personas.SelectedIndex = -1;
        }
        private void cb_meseros_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While m_carga is set, picking a waiter with no people count selects the first count.
            if (m_carga)
                if (cb_meseros.SelectedIndex >= 0 && cb_personas.SelectedIndex < 0)
                    cb_personas.SelectedIndex = 0;
        }
        private void cb_mesas_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the waiter selector when it is enabled, and otherwise to the article
            // code box.
            if ((char)13 == e.KeyChar)
            {
                if (cb_meseros.Enabled)
                    cb_meseros.Focus();
                else
                    t_codigo.Focus();
            }
        }
        private void cb_personas_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_codigo.Focus();
        }
        private void cb_meseros_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                t_codigo.Focus();
        }
    }
}
