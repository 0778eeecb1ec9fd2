/*
 * Prints a sales ticket as fixed-width text and feeds weights from a serial scale into the
 * quantity box. The print handler moves a y coordinate down the page and draws each section in a
 * rectangle one line tall, or several lines for wrapped text. It uses 42 characters per line when
 * the ticket width is 250 and 32 otherwise. ObtenerPeso sets up spPuerto from the Globales
 * settings, attaches LeerBascula or LeerBascula2, opens the port and starts timerBascula, whose
 * ticks keep writing inBuffer to the port. The read handlers run off the UI thread and pass
 * results to the form through BeginInvoke/Invoke. The shared serialportpendingclose flag stops the
 * writes and makes the handlers detach themselves.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using Quricol.Barcode;

namespace TeldaLor
{
  public partial class formCaja : Form
  {
    /// <summary>
    /// Draws the whole ticket in one PrintPage call and never sets e.HasMorePages, so everything
    /// lands on a single page. Any exception anywhere below, apart from the folio block, ends the
    /// drawing and shows the error box at the bottom.
    /// </summary>
    private void printModoTexto_PrintPage(object sender, PrintPageEventArgs e)
    {
      try
      {
        Font fuente = new Font("Lucida Console", 9);
        // x and xfinal are 0, so ancho is the full ticket width. alto is the font's line height
        // rounded down to a whole pixel. nomfil is characters per line: a width of 250 gives 42,
        // and any other width gives 32.
        int x = 0, xfinal = 0, yinicio = 10, ancho = (Globales.mp_ancho_hoja_ticket - x - xfinal), alto = Convert.ToInt32(Math.Floor(fuente.GetHeight(e.Graphics)).ToString("####0")), nomfil = (Globales.mp_ancho_hoja_ticket == 250 ? 42 : 32), y = yinicio, yfinal = xfinal, filas = 0;
        StringFormat center = new StringFormat(), right = new StringFormat(), left = new StringFormat();
        center.Alignment = StringAlignment.Center;
        right.Alignment = StringAlignment.Far;
        left.Alignment = StringAlignment.Near;
        Rectangle rectangulo;

        rectangulo = new Rectangle(x, y, ancho, alto);
        // The first drawn line holds only a dot, and y moves down one line, so every later section
        // starts one line lower.
        e.Graphics.DrawString(".\n", fuente, Brushes.Black, rectangulo, new StringFormat());
        y += alto;
        // Prints the pre-print banner only for restaurants whose cash amount is exactly the string
        // "0.00". This is a string comparison, so "0" or "0.0" would not match.
        if (Globales.mp_giro=="RESTAURANT" && Globales.mp_efectivo=="0.00")
        {
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(function.centratexto("****PREIMPRESIÓN****", nomfil), fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
        }
        filas = 1;
        // filas is the number of wrapped lines: ceiling(length / nomfil). A 50-character name with
        // nomfil 42 gives ceiling(1.19) = 2, so the rectangle is two lines tall and y advances two
        // lines.
        if (Globales.mp_empresa.Length > nomfil) filas = Convert.ToInt32(Math.Ceiling((Double)Globales.mp_empresa.Length / nomfil).ToString());
        rectangulo = new Rectangle(x, y, ancho, (alto * filas));
        e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, nomfil), fuente, Brushes.Black, rectangulo, new StringFormat());
        y += (alto * filas);
        filas = 1;
        // The owner name is wrapped and measured the same way as the company name.
        if (Globales.mp_propietario.Length > nomfil) filas = Convert.ToInt32(Math.Ceiling((Double)Globales.mp_propietario.Length / nomfil).ToString());
        rectangulo = new Rectangle(x, y, ancho, (alto * filas));
        e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, nomfil), fuente, Brushes.Black, rectangulo, new StringFormat());
        y += (alto * filas);
        if (Globales.mp_imprime_direccion == true)
        {
          // The first address line is "C. street No. number", with each part added only when it is
          // non-empty. If only the number is set, the line starts with a space.
          string direccion = "";
          if (Globales.mp_calle != "")
          {
            direccion = direccion + "C. " + Globales.mp_calle;
          }
          if (Globales.mp_numexterior != "")
          {
            direccion = direccion + " No. " + Globales.mp_numexterior;
          }
          if (Globales.mp_calle != "" || Globales.mp_numexterior != "")
          {
            rectangulo = new Rectangle(x, y, ancho, alto);
            e.Graphics.DrawString(direccion + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
            y += alto;
          }
          // The second address line combines the neighbourhood and the postal code under the same
          // rules, and is drawn only if one of them is set.
          string direccion2 = "";
          if (Globales.mp_colonia != "")
          {
            direccion2 = direccion2 + "Col. " + Globales.mp_colonia;
          }
          if (Globales.mp_cp != "")
          {
            direccion2 = direccion2 + " C.P. " + Globales.mp_cp;
          }
          if (Globales.mp_colonia != "" || Globales.mp_cp != "")
          {
            rectangulo = new Rectangle(x, y, ancho, alto);
            e.Graphics.DrawString(direccion2 + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
            y += alto;
          }
        }
        // The RFC line depends on the mp_imprime_curp flag and on a non-empty mp_rfc. It is the
        // only line drawn with the explicit left StringFormat.
        if (Globales.mp_imprime_curp == true && Globales.mp_rfc != "")
        {
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString("RFC:" + Globales.mp_rfc + "\n", fuente, Brushes.Black, rectangulo, left);
          y += alto;
        }

        rectangulo = new Rectangle(x, y, ancho, alto);
        // Combines the short form of mp_fecha with the current time and pads it with
        // rellenaespaciosizq to nomfil characters. "hh" is the 12-hour clock, and no AM/PM marker
        // is added.
        e.Graphics.DrawString(function.rellenaespaciosizq((function.fechacorta(Globales.mp_fecha) + " " + DateTime.Now.ToString("hh:mm:ss")), nomfil) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
        y += alto;
        // The folio line has its own try block. If building it throws, the exception is swallowed,
        // the line is skipped, y does not advance, and the rest of the ticket still prints.
        try
        {
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString("Folio: "+m_venta.ToString()+m_venta_serie+" V: " + Globales.mp_vendedor + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
        }
        catch (Exception ex){ }
        if (Globales.mp_captura_cliente == true)
        {
          // The client line is cut to nomfil characters, so it always fits the one-line rectangle.
          // Resetting filas here does not affect its height.
          String cliente = "Cliente: " + Globales.mp_clavecliente.ToString() + "-" + Globales.mp_nombre;
          filas = 1;
          if(cliente.Length>nomfil) cliente = cliente.Substring(0,nomfil);
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(function.dividetextoizq(cliente, nomfil) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
        }
        if (Globales.mp_giro=="RESTAURANT")
        {
          rectangulo = new Rectangle(x, y, ancho, alto);
          // Table and waiter come from the current text of the two combo boxes. Only the waiter
          // line can wrap onto several lines.
          e.Graphics.DrawString("Mesa: " + cb_mesas.Text + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
          String mesero = "Mesero: " + cb_meseros.Text;
          filas = 1;
          if (mesero.Length > nomfil) filas = Convert.ToInt32(Math.Ceiling((Double)mesero.Length / nomfil).ToString());
          rectangulo = new Rectangle(x, y, ancho, (alto * filas));
          e.Graphics.DrawString(function.dividetextoizq(mesero, nomfil), fuente, Brushes.Black, rectangulo, new StringFormat());
          y += (alto * filas);
        }
        rectangulo = new Rectangle(x, y, ancho, alto);
        // The separator length matches nomfil: 42 '=' signs for width 250 and 32 otherwise.
        if (Globales.mp_ancho_hoja_ticket == 250) e.Graphics.DrawString("==========================================\n", fuente, Brushes.Black, rectangulo, new StringFormat());
        else e.Graphics.DrawString("================================\n", fuente, Brushes.Black, rectangulo, new StringFormat());
        y += alto;
        if (Globales.mp_giro == "OPTICA" && Globales.mp_captura_cliente == true)
        {
          // For an optician, looks up the client's consultation on mp_fecha. The date goes between
          // # delimiters, the Access-style date literal, and only the first returned row is used.
          DataTable dtconsultas = function.inicia("SELECT folio, observaciones, od_esf, od_cil, od_eje, oi_esf, oi_cil, oi_eje, observaciones1, observaciones2, observaciones3 FROM consultas WHERE fecha = #" + function.fecha_normal(Globales.mp_fecha) + "# AND clave = " + Globales.mp_clavecliente, "consultas");
          if (dtconsultas.Rows.Count > 0)
          {
            // The esf/cil/eje header prints only when all six eye values are present. Column
            // widths are 11, 11, 11 and 10 at width 250, and 8 each otherwise.
            if (dtconsultas.Rows[0]["od_esf"].ToString() != "" && dtconsultas.Rows[0]["od_cil"].ToString() != "" && dtconsultas.Rows[0]["od_eje"].ToString() != "" && dtconsultas.Rows[0]["oi_esf"].ToString() != "" && dtconsultas.Rows[0]["oi_cil"].ToString() != "" && dtconsultas.Rows[0]["oi_eje"].ToString() != "")
            {
              rectangulo = new Rectangle(x, y, ancho, alto);
              e.Graphics.DrawString(function.rellenaespaciosizq("",Globales.mp_ancho_hoja_ticket==250?11:8) + function.rellenaespaciosder("esf",Globales.mp_ancho_hoja_ticket==250?11:8) + function.rellenaespaciosizq("cil", Globales.mp_ancho_hoja_ticket == 250 ? 11 : 8) + function.rellenaespaciosizq("eje", Globales.mp_ancho_hoja_ticket == 250 ? 10 : 8) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
              y += alto;
            }
            // The right-eye and left-eye rows are checked separately, so one can print without the
            // other or without the header.
            if (dtconsultas.Rows[0]["od_esf"].ToString() != "" && dtconsultas.Rows[0]["od_cil"].ToString() != "" && dtconsultas.Rows[0]["od_eje"].ToString() != "")
            {
              rectangulo = new Rectangle(x, y, ancho, alto);
              e.Graphics.DrawString(function.rellenaespaciosizq("ojo der.", Globales.mp_ancho_hoja_ticket == 250 ? 11 : 8) + function.rellenaespaciosder(dtconsultas.Rows[0]["od_esf"].ToString(), Globales.mp_ancho_hoja_ticket == 250 ? 11 : 8) + function.rellenaespaciosizq(dtconsultas.Rows[0]["od_cil"].ToString(), Globales.mp_ancho_hoja_ticket == 250 ? 10 : 8) + function.rellenaespaciosizq(dtconsultas.Rows[0]["od_eje"].ToString(), Globales.mp_ancho_hoja_ticket == 250 ? 10 : 8) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
              y += alto;
            }
            if (dtconsultas.Rows[0]["oi_esf"].ToString() != "" && dtconsultas.Rows[0]["oi_cil"].ToString() != "" && dtconsultas.Rows[0]["oi_eje"].ToString() != "")
            {
              rectangulo = new Rectangle(x, y, ancho, alto);
              e.Graphics.DrawString(function.rellenaespaciosizq("ojo izq.", Globales.mp_ancho_hoja_ticket == 250 ? 11 : 8) + function.rellenaespaciosder(dtconsultas.Rows[0]["oi_esf"].ToString(), Globales.mp_ancho_hoja_ticket == 250 ? 11 : 8) + function.rellenaespaciosizq(dtconsultas.Rows[0]["oi_cil"].ToString(), Globales.mp_ancho_hoja_ticket == 250 ? 10 : 8) + function.rellenaespaciosizq(dtconsultas.Rows[0]["oi_eje"].ToString(), Globales.mp_ancho_hoja_ticket == 250 ? 10 : 8) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
              y += alto;
            }
            // Each non-empty observation field prints in a one-line rectangle, so it is not given
            // extra height for wrapping.
            if (dtconsultas.Rows[0]["observaciones1"].ToString().Length > 0)
            {
              rectangulo = new Rectangle(x, y, ancho, alto);
              e.Graphics.DrawString(dtconsultas.Rows[0]["observaciones1"].ToString() + "\n" , fuente, Brushes.Black, rectangulo, new StringFormat());
              y += alto;
            }
            if (dtconsultas.Rows[0]["observaciones2"].ToString().Length > 0)
            {
              rectangulo = new Rectangle(x, y, ancho, alto);
              e.Graphics.DrawString(dtconsultas.Rows[0]["observaciones2"].ToString() + "\n" , fuente, Brushes.Black, rectangulo, new StringFormat());
              y += alto;
            }
            if (dtconsultas.Rows[0]["observaciones3"].ToString().Length > 0)
            {
              rectangulo = new Rectangle(x, y, ancho, alto);
              e.Graphics.DrawString(dtconsultas.Rows[0]["observaciones3"].ToString() + "\n" , fuente, Brushes.Black, rectangulo, new StringFormat());
              y += alto;
            }
            // The closing separator prints only when all six eye values and all three observations
            // are filled.
            if (dtconsultas.Rows[0]["od_esf"].ToString() != "" && dtconsultas.Rows[0]["od_cil"].ToString() != "" && dtconsultas.Rows[0]["od_eje"].ToString() != "" && dtconsultas.Rows[0]["oi_esf"].ToString() != "" && dtconsultas.Rows[0]["oi_cil"].ToString() != "" && dtconsultas.Rows[0]["oi_eje"].ToString() != "" && dtconsultas.Rows[0]["observaciones1"].ToString() != "" && dtconsultas.Rows[0]["observaciones2"].ToString() != "" && dtconsultas.Rows[0]["observaciones3"].ToString() != "")
            {
              rectangulo = new Rectangle(x, y, ancho, alto);
              if (Globales.mp_ancho_hoja_ticket == 250) e.Graphics.DrawString("==========================================\n", fuente, Brushes.Black, rectangulo, new StringFormat());
              else e.Graphics.DrawString("================================\n", fuente, Brushes.Black, rectangulo, new StringFormat());
              y += alto;
            }
          }
        }
        // Each grid row prints three lines: the code, the description cut to nomfil characters,
        // and quantity/price/amount. Quantity 2, price 15.5 and amount 31 print as "2.000",
        // "$15.50" and "$31.00" in columns of 14/14/14 (42) or 10/11/11 (32).
        foreach (DataGridViewRow row in dgv_articulos.Rows)
        {
          // A cell whose Value is null makes ToString throw, which ends the printing through the
          // outer catch.
          string col = row.Cells["codigo"].Value.ToString();
          string nom = row.Cells["descripcion"].Value.ToString();
          string can = row.Cells["cantidad"].Value.ToString();
          string pre = row.Cells["precio"].Value.ToString();
          string imp = row.Cells["importe"].Value.ToString();
          if (nom.Length > nomfil) nom = nom.Substring(0, nomfil);
          // Restaurants skip rows whose price is 0. Every other business prints every row.
          if (Globales.mp_giro != "RESTAURANT" || Convert.ToDouble(pre) != 0)
          {
            rectangulo = new Rectangle(x, y, ancho, alto);
            e.Graphics.DrawString(col + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
            y += alto;
            rectangulo = new Rectangle(x, y, ancho, alto);
            e.Graphics.DrawString(nom + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
            y += alto;
            rectangulo = new Rectangle(x, y, ancho, alto);
            e.Graphics.DrawString(function.rellenaespaciosder(Convert.ToDouble(can).ToString("###0.000"), Globales.mp_ancho_hoja_ticket==250?14:10) + function.rellenaespaciosizq("$" + Convert.ToDouble(pre).ToString("###0.00"), Globales.mp_ancho_hoja_ticket == 250 ? 14 : 11) + function.rellenaespaciosizq("$" + Convert.ToDouble(imp).ToString("###0.00"), Globales.mp_ancho_hoja_ticket == 250 ? 14 : 11) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
            y += alto;
          }
        }
        // The subtotal is the total text minus m_total_iva. A total of 116 with IVA 16 prints
        // "SUBTOTAL: $100.00" and "IVA: $16.00".
        if(Globales.mp_imprime_iva==true){
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(function.rellenaespaciosizq("SUBTOTAL: $" + (Convert.ToDouble(t_total_pagar.Text) - m_total_iva).ToString("###,###,###,##0.00"), (nomfil)) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(function.rellenaespaciosizq("IVA: $" + Convert.ToDouble(m_total_iva).ToString("###,###,###,##0.00"), (nomfil)) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
        }
        rectangulo = new Rectangle(x, y, ancho, alto);
        // t_total_pagar.Text is parsed again for each use, so it must hold a number or the outer
        // catch ends printing here.
        e.Graphics.DrawString(function.rellenaespaciosizq("TOTAL: $" + Convert.ToDouble(t_total_pagar.Text).ToString("###,###,###,##0.00"), (nomfil)) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
        y += alto;
        // A credit sale with a positive down payment prints ABONO and SALDO = total − abono, so a
        // total of 500 with an abono of 200 shows $300.00. Any other sale prints PAGO and CAMBIO
        // from mp_efectivo and mp_cambio.
        if (Globales.mp_formapago == "CREDITO" && Convert.ToDouble(Globales.mp_abono) > 0)
        {
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(function.rellenaespaciosizq("ABONO: $" + Convert.ToDouble(Globales.mp_abono).ToString("###,###,###,##0.00"), (nomfil)) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(function.rellenaespaciosizq("SALDO A PAGAR: $" + (Convert.ToDouble(t_total_pagar.Text) - Convert.ToDouble(Globales.mp_abono)).ToString("###,###,###,##0.00"), (nomfil)) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
        }
        else
        {
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(function.rellenaespaciosizq("PAGO: $" + Convert.ToDouble(Globales.mp_efectivo).ToString("###,###,###,##0.00"), (nomfil)) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(function.rellenaespaciosizq("CAMBIO: $" + Convert.ToDouble(Globales.mp_cambio).ToString("###,###,###,##0.00"), (nomfil)) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
        }
        // The text from Metodos.LetrasNumero for the total wraps like the company name, and one
        // extra blank line follows it.
        String texto = Metodos.LetrasNumero(t_total_pagar.Text,false);
        filas = 1;
        if (texto.Length > nomfil) filas = Convert.ToInt32(Math.Ceiling((Double)texto.Length / nomfil).ToString());
        rectangulo = new Rectangle(x, y, ancho, (alto * filas));
        e.Graphics.DrawString(function.dividetexto(texto, nomfil) + "\n", fuente, Brushes.Black, rectangulo, new StringFormat());
        y += (alto * filas);
        y += alto;
        // Observations are skipped when blank after Trim. The line count, however, uses the
        // untrimmed length.
        if (Globales.mp_observacion1.Trim() != "")
        {
          filas = 1;
          if (Globales.mp_observacion1.Length > nomfil) filas = Convert.ToInt32(Math.Ceiling((Double)Globales.mp_observacion1.Length / nomfil).ToString());
          rectangulo = new Rectangle(x, y, ancho, (alto * filas));
          e.Graphics.DrawString(function.dividetextoizq(Globales.mp_observacion1, nomfil), fuente, Brushes.Black, rectangulo, new StringFormat());
          y += (alto * filas);
        }
        if (Globales.mp_observacion2.Trim() != "")
        {
          filas = 1;
          if (Globales.mp_observacion2.Length > nomfil) filas = Convert.ToInt32(Math.Ceiling((Double)Globales.mp_observacion2.Length / nomfil).ToString());
          rectangulo = new Rectangle(x, y, ancho, (alto * filas));
          e.Graphics.DrawString(function.dividetextoizq(Globales.mp_observacion2, nomfil), fuente, Brushes.Black, rectangulo, new StringFormat());
          y += (alto * filas);
        }
        // Adds mp_avance blank lines before the footer. A value of 0 or less adds none.
        for (int i = 0; i < Globales.mp_avance; i++)
        {
          rectangulo = new Rectangle(x, y, ancho, alto);
          e.Graphics.DrawString(" \n", fuente, Brushes.Black, rectangulo, new StringFormat());
          y += alto;
        }
        // The footer uses a smaller font, and its text has two lines, so y advances by two line
        // heights.
        Font fuente2 = new Font("Arial Narrow",7);
        rectangulo = new Rectangle(x, y, ancho, alto);
        e.Graphics.DrawString("TeldaLor-quabevo.com\n.\n", fuente2, Brushes.Black, rectangulo, new StringFormat());
            y += alto*2;
      }
      catch (Exception ex)
      {
        // Shows the failure with the exception message and its inner exception, if any. The print
        // job itself is not cancelled here.
        MessageBox.Show("Ocurrió un error al tratar de imprimir la venta, asegúrese que la impresora esté configurada correctamente.\n"+ex.Message+"/"+ex.InnerException);
      }
    }
        /// <summary>
        /// Timer tick, started by ObtenerPeso after the port opens. Each tick sends the whole of
        /// inBuffer to spPuerto, and the scale's reply reaches the DataReceived handler attached in
        /// ObtenerPeso.
        /// </summary>
        private void timerBascula_Tick(object sender, EventArgs e)
        {
            // The status file is overwritten at each step, so it only ever holds the last step
            // reached. The path is the root of the current directory plus the TeldaLor folder.
            File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "Comprobando puerto");
            // Once serialportpendingclose is set, ticks only update the status file and no longer
            // write to the port.
            if (!serialportpendingclose)
            {
                File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "mandando buffer");
                spPuerto.Write(inBuffer, 0, inBuffer.Length);
                File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "buffer enviado");
            }
        }
        /// <summary>
        /// Reads from serialPort1, which is separate from spPuerto. Mode 1 parses the stream
        /// character by character; any other mode reads whole lines.
        /// </summary>
        private void serialPortBascula_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string recibe = "";
            if (Globales.m_basculamodo == 1)
            {
                // Digits and '.' build up in the global m_basculastring, so a number split across
                // two events is joined. Any other character ends the number: "12.345\r" puts
                // 12.345 into t_cantidad when the '\r' arrives.
                while (serialPort1.BytesToRead > 0)
                {
                    recibe = Convert.ToChar(serialPort1.ReadChar()).ToString();
                    if ("0123456789.".IndexOf(recibe) >= 0)
                    {
                        Globales.m_basculastring += recibe;
                    }
                    else
                    {
                        if (Globales.m_basculastring != "")
                        {
                            // The number is copied into a local before the global is cleared,
                            // because the delegate runs later on the UI thread and must not see
                            // the emptied string.
                            string peso = Globales.m_basculastring;
                            this.BeginInvoke((MethodInvoker)delegate { t_cantidad.Text = Convert.ToString(Convert.ToDouble(peso)); });
                            Globales.m_basculastring = "";
                        }
                    }
                }
            }
            else
            {
                // ReadLine blocks this serial thread until a full line arrives. All parsing and
                // control updates then happen inside the UI-thread delegate.
                recibe = serialPort1.ReadLine();
                this.BeginInvoke((MethodInvoker)delegate
                {
                try
                {
                    t_lectura.Text = "Datos leidos: " + recibe;
                    // Fixed format: at least 11 characters, with "kg" in any case at positions
                    // 9–10 and the weight at positions 3–8. "XX+01.250kg" gives "01.250", which
                    // shows as 1.250.
                    if (recibe.Length >= 11 && recibe.Substring(9, 2).ToLower() == "kg")
                    {
                        Double valor = Convert.ToDouble(recibe.Substring(3, 6));
                        // Readings under 0.002 after rounding to three decimals count as an empty
                        // scale. The first such reading hides l_peso and sets t_cantidad to
                        // "1.000"; later ones change nothing until a valid weight resets
                        // m_recibidos to 0.
                        if(Convert.ToDouble(valor.ToString("###0.000"))>=0.002)
                        {
                            t_cantidad.Text = valor.ToString("###0.000");
                            l_peso.Text = valor.ToString("###0.000") + " KG";
                            if (l_peso.Visible == false) l_peso.Visible = true;
                            m_recibidos = 0;
                        }
                        else
                        {
                            if (m_recibidos < 1)
                            {
                                if (l_peso.Visible == true) l_peso.Visible = false;
                                t_cantidad.Text = "1.000";
                                m_recibidos++;
                            }
                        }
                    }
                    else
                    {
                        // Lines in any other format keep only what extraer_numeros returns. The
                        // result goes through the same 0.002 threshold and the same one-time reset
                        // to "1.000".
                        String valor = Convert.ToDouble(function.extraer_numeros(recibe)).ToString("###0.000");
                        if (Convert.ToDouble(valor) >= 0.002)
                        {
                            t_cantidad.Text = valor;
                            l_peso.Text = valor + " KG";
                            if (l_peso.Visible == false) l_peso.Visible = true;
                            m_recibidos = 0;
                        }
                        else
                        {
                            if (m_recibidos < 1)
                            {
                                if (l_peso.Visible == true) l_peso.Visible = false;
                                t_cantidad.Text = "1.000";
                                m_recibidos++;
                            }
                        }
                    }
                }
                catch (Exception e2)
                {
                    // A parse failure shows the error text in t_lectura and applies the same
                    // one-time default quantity. It does not hide l_peso.
                    t_lectura.Text = "Error:" + e2.Message;
                    if (m_recibidos < 1)
                    {
                        t_cantidad.Text = "1.000";
                        m_recibidos++;
                    }
                }
                });
            }
        }
        
    /// <summary>
    /// Copies the scale's port settings from Globales onto spPuerto. A parity or stop-bits string
    /// that matches no case leaves that property unchanged.
    /// </summary>
    private void ObtenerPeso()
    {
        spPuerto.PortName = Globales.m_puertoserial_bascula;
        spPuerto.BaudRate = Convert.ToInt32(Globales.m_baundrate_bascula);
        spPuerto.DataBits = Convert.ToInt32(Globales.m_databits_bascula);
        switch (Globales.m_paridad_bascula.ToLower())
        {
          case "ninguno":
            spPuerto.Parity = Parity.None;
            break;
          case "par":
            spPuerto.Parity = Parity.Even;
            break;
          case "impar":
            spPuerto.Parity = Parity.Odd;
            break;
          case "espacio":
            spPuerto.Parity = Parity.Space;
            break;
          case "marca":
            spPuerto.Parity = Parity.Mark;
            break;
        }
        switch (Globales.m_stopbits_bascula.ToLower())
        {
          case "1":
            spPuerto.StopBits = StopBits.One;
            break;
          case "1.5":
            spPuerto.StopBits = StopBits.OnePointFive;
            break;
          case "2":
            spPuerto.StopBits = StopBits.Two;
            break;
          case "ninguno":
            // "ninguno" for stop bits is treated the same as one stop bit.
            spPuerto.StopBits = StopBits.One;
            break;
        }
        // The 4000 ms read timeout limits the ReadTo wait in LeerBascula2, which catches the
        // TimeoutException.
        spPuerto.ReadTimeout = 4000;
      // Scale type "L-PCR" uses the buffer-slicing reader LeerBascula, and every other type uses
      // the line reader LeerBascula2. Each call adds its handlers again with +=.
      if (Globales.mp_tipobascula != "L-PCR") spPuerto.DataReceived += new SerialDataReceivedEventHandler(LeerBascula2);
      else spPuerto.DataReceived += new SerialDataReceivedEventHandler(LeerBascula);
      spPuerto.ErrorReceived += new SerialErrorReceivedEventHandler(PuertoSerieBascula_ErrorReceived);
        try
        {
            // The timer starts only if Open succeeds. A failed open shows the message and leaves
            // the timer stopped, so no requests are sent.
            spPuerto.Open();
            timerBascula.Enabled = true;
            timerBascula.Start();
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    /// <summary>
    /// Shows one message box for each listed serial error type. Any other error type is ignored.
    /// </summary>
    private void PuertoSerieBascula_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
    {
        switch (e.EventType)
        {
            case SerialError.Frame:
                MessageBox.Show("Error de trama...");
                break;
            case SerialError.Overrun:
                MessageBox.Show("Saturación de buffer...");
                break;
            case SerialError.RXOver:
                MessageBox.Show("Desbordamiento de buffer de entrada...");
                break;
            case SerialError.RXParity:
                MessageBox.Show("Error de paridad...");
                break;
            case SerialError.TXFull:
                MessageBox.Show("Buffer lleno...");
                break;
        }
    }//fin del manejador de eventos ErrorReceived del puerto serial
    /// <summary>
    /// Reads up to the next "\r", which is consumed and not included. It shows the raw text, then
    /// calls poneTextoBascula2 synchronously on the UI thread. If no "\r" arrives within the read
    /// timeout, the TimeoutException is swallowed.
    /// </summary>
    private void LeerBascula2(object sender, SerialDataReceivedEventArgs e)
    {
      try
      {
        if (!serialportpendingclose)
        {
          informacionbascula = spPuerto.ReadTo("\r");
          string lectura = informacionbascula;
          this.BeginInvoke((MethodInvoker)delegate { t_lectura.Text = lectura; });
          // The flag is checked again because closing may have begun during the blocking read.
          if (!serialportpendingclose)
            this.Invoke(new EventHandler(poneTextoBascula2));
        }
        else spPuerto.DataReceived -= new SerialDataReceivedEventHandler(LeerBascula2);
      }catch(TimeoutException){}
    }
    /// <summary>
    /// Appends every character waiting on the port to infobascula, which keeps growing across
    /// events. It then takes a fixed-position slice for poneTextoBascula.
    /// </summary>
    private void LeerBascula(object sender, SerialDataReceivedEventArgs e)
    {
      if (!serialportpendingclose)
      {
        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "recibiendo tamaño buffer");
        m_bytesleidos = spPuerto.BytesToRead;
        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "instanciando char[]");
        // The array is sized from BytesToRead, which is read once before it, so Read fills at most
        // that many characters.
        char[] buffer = new char[m_bytesleidos];
        File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "verificando bytes leidos");
        if (m_bytesleidos > 0)
        {
          File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "leyendo buffer");
          spPuerto.Read(buffer, 0, m_bytesleidos);
          File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "Agregando a infobascula");
          infobascula.Append(buffer);
          File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "tomando caracteres de importancia");
          // This takes 7 characters starting 10 from the end. Until the buffer holds at least 10
          // characters, the handler waits for the next event.
          if (infobascula.Length < 10) return;
          // With 25 characters built up, this takes characters 15 through 21 and skips the last
          // three.
          informacionbascula = infobascula.ToString(infobascula.Length-10, 7);
          File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "igualando label lectura");
          // t_lectura shows the whole accumulated text, not just the slice.
          string lectura = infobascula.ToString();
          this.BeginInvoke((MethodInvoker)delegate { t_lectura.Text = lectura; });
          File.WriteAllText(m_currentdir.Root.Name + "TeldaLor\\Archivoescribe.txt", "llamando a poner texto");
          if (!serialportpendingclose)
            this.Invoke(new EventHandler(poneTextoBascula));
        }
      }
      else {
        // Detaches whichever handler ObtenerPeso attached, using the same "L-PCR" test.
        if (Globales.mp_tipobascula == "L-PCR") spPuerto.DataReceived -= new SerialDataReceivedEventHandler(LeerBascula);
        else spPuerto.DataReceived -= new SerialDataReceivedEventHandler(LeerBascula2);
      }
    }
  }
}
