/*
 * Loads the first row of the opciones table into the controls, lets the user edit it, and writes
 * every value back with one UPDATE built as a string. Load decodes the cash drawer field in
 * three-character slices and reads the printer and font columns whose names end in
 * Globales.mp_caja, so each register keeps its own. Load also unpacks autorizadas as a product of
 * primes, one per seller option. Aceptar rebuilds each of these values in the matching columns,
 * runs the statement, calls datos_empresa and closes. KeyPress handlers move focus on Enter
 * through the text fields, Leave handlers normalise numeric input, and a hidden test button prints
 * sample lines.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace TeldaLor
{
    public partial class formHerramientasOpciones : Form
    {
        /// <summary>
        /// Only builds the controls; option values appear once the Load event runs.
        /// </summary>
        public formHerramientasOpciones()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads Rows[0] without checking the row count, so an empty opciones table throws here;
        /// combo items are added first so stored values can be matched against them.
        /// </summary>
        private void formHerramientasOpciones_Load(object sender, EventArgs e)
        {
            // Offers 1 to 6 turns, with index 0 ("1") as the starting choice; the stored value
            // replaces it later unless the version is Free.
            cb_turnos.Items.Clear();
            cb_turnos.Items.Add("1");
            cb_turnos.Items.Add("2");
            cb_turnos.Items.Add("3");
            cb_turnos.Items.Add("4");
            cb_turnos.Items.Add("5");
            cb_turnos.Items.Add("6");
            cb_turnos.SelectedIndex = 0;

            // A stored font is selected only when its text equals one of these three items
            // exactly.
            cb_fuente.Items.Add("Default");
            cb_fuente.Items.Add("Lucida Console 6.5");
            cb_fuente.Items.Add("Lucida Console 8.5");
            
            // Only the first row of the result is used by everything below.
            DataTable misdatos = function.inicia("SELECT * FROM opciones ", "opciones");
            
            // Boolean columns are compared by their text "True"; any other text, including the
            // empty string a DBNull gives, leaves the box unchecked.
            if (misdatos.Rows[0]["imprimirtira"].ToString() == "True") 
                ch_imprimir_tickets.Checked = true;
            else
                ch_imprimir_tickets.Checked = false;
            
            if (misdatos.Rows[0]["imprimirdireccion"].ToString() == "True") 
                ch_direccion.Checked = true;
            else
                ch_direccion.Checked = false;

            if (misdatos.Rows[0]["imprimircurp"].ToString() == "True") 
                ch_curp.Checked = true;
            else
                ch_curp.Checked = false;

            if (misdatos.Rows[0]["imprimelogo"].ToString() == "True") 
                ch_logo.Checked = true;
            else
                ch_logo.Checked = false;

            t_observaciones.Text = misdatos.Rows[0]["observaciones1"].ToString();
            t_observaciones2.Text = misdatos.Rows[0]["observaciones2"].ToString();
            t_avanzar.Text = misdatos.Rows[0]["avance"].ToString();

            // cajondinero holds up to five three-character codes side by side, each decoded into
            // one box; a nine-character value fills boxes 1 to 3 and leaves 4 and 5 as they were.
            if (misdatos.Rows[0]["cajondinero"].ToString().Length >= 3)
                t_cajon1.Text = function.DecodificaCajon(misdatos.Rows[0]["cajondinero"].ToString().Substring(0, 3));
            
            if (misdatos.Rows[0]["cajondinero"].ToString().Length >= 6)
                t_cajon2.Text = function.DecodificaCajon(misdatos.Rows[0]["cajondinero"].ToString().Substring(3, 3));
            
            if (misdatos.Rows[0]["cajondinero"].ToString().Length >= 9)
                t_cajon3.Text = function.DecodificaCajon(misdatos.Rows[0]["cajondinero"].ToString().Substring(6, 3));
            
            if (misdatos.Rows[0]["cajondinero"].ToString().Length >= 12)
                t_cajon4.Text = function.DecodificaCajon(misdatos.Rows[0]["cajondinero"].ToString().Substring(9, 3));
            
            if (misdatos.Rows[0]["cajondinero"].ToString().Length >= 15)
                t_cajon5.Text = function.DecodificaCajon(misdatos.Rows[0]["cajondinero"].ToString().Substring(12, 3));
 
            if (misdatos.Rows[0]["imprimiriva"].ToString() == "True") 
                ch_imprimir_iva.Checked = true;
            else
                ch_imprimir_iva.Checked = false;

            
            // SE AGREGO PRA QUE LAS IMPRESORAS APARECIERAN POR CADA CAJA
            t_impresora_tickets.Text = misdatos.Rows[0]["impresora" + Globales.mp_caja].ToString();
            // The column name is built from the register id, so with mp_caja "2" this reads
            // impresora2.
            t_impresora_tickets.Text = misdatos.Rows[0]["impresora" + Globales.mp_caja].ToString();

            // Same per-register naming for the font; text that matches no listed item falls back
            // to index 0, "Default".
            if (cb_fuente.Items.Contains(misdatos.Rows[0]["fuente" + Globales.mp_caja].ToString()))
                cb_fuente.SelectedIndex = cb_fuente.Items.IndexOf(misdatos.Rows[0]["fuente" + Globales.mp_caja].ToString());
            else
                cb_fuente.SelectedIndex = 0;

            // autorizadas is a product of distinct primes, and an option is on when its prime
            // divides it: 130 = 2·5·13 checks artículos, proveedores and costeo, while 130 % 3 = 1
            // leaves grupos off. An empty value clears every box; non-numeric text makes
            // Convert.ToInt64 throw.
            ch_articulos.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 2 == 0 : false;
            ch_grupos.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 3 == 0 : false;
            ch_proveedores.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 5 == 0 : false;
            ch_existencias.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 7 == 0 : false;
            ch_faltantes.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 11 == 0 : false;
            ch_costeo_inventario.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 13 == 0 : false;
            ch_resumen_ventas.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 17 == 0 : false;
            ch_concentrados_ventas.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 19 == 0 : false;
            ch_cierre_diario.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 23 == 0 : false;
            ch_cancelacion_ventas.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 29 == 0 : false;
            ch_respaldo.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 31 == 0 : false;
            ch_restaurar.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 37 == 0 : false;
            ch_inventario.Checked = misdatos.Rows[0]["autorizadas"].ToString() != "" ? Convert.ToInt64(misdatos.Rows[0]["autorizadas"].ToString()) % 41 == 0 : false;

            // In the Free version the combo is disabled and keeps "1"; otherwise its text is set
            // straight from the stored turnos.
            if (Globales.mp_version == "Free")
                cb_turnos.Enabled = false;
            else
                cb_turnos.Text = misdatos.Rows[0]["turnos"].ToString();

            if (misdatos.Rows[0]["capturarcliente"].ToString() == "True") 
                ch_captura_cliente.Checked = true;
            else
                ch_captura_cliente.Checked = false;

            if (misdatos.Rows[0]["saltarcantidad"].ToString() == "True") 
                ch_saltar_cantidad.Checked = true;
            else
                ch_saltar_cantidad.Checked = false;

            // This box is disabled in the designer, so it only shows the stored value, and Aceptar
            // writes that same value back.
            if (misdatos.Rows[0]["ivaincluido"].ToString() == "True") 
                ch_iva_incluido.Checked = true;
            else
                ch_iva_incluido.Checked = false;

            if (misdatos.Rows[0]["ventasinexistencia"].ToString() == "True") 
                ch_vender_sin_existencia.Checked = true;
            else
                ch_vender_sin_existencia.Checked = false;

            if (misdatos.Rows[0]["concentrarporarticulo"].ToString() == "True") 
                ch_concentrar_articulo.Checked = true;
            else
                ch_concentrar_articulo.Checked = false;
        }

        
        /// <summary>
        /// The first clause has no leading comma and each later one starts with ", "; text values
        /// double their single quotes, while booleans are written as bare True or False.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            string ejecuta = "UPDATE opciones SET ";
            
            // Starts at 1, the empty product; with nothing checked it saves "1", which Load reads
            // as no option since 1 is divisible by none of the primes. All thirteen primes
            // multiplied give 304250263527210, well inside a long.
            long autorizacion = 1;
            if (ch_imprimir_tickets.Checked) 
                ejecuta = ejecuta + "imprimirtira = True";
            else
                ejecuta = ejecuta + "imprimirtira = False";

            if (ch_direccion.Checked) 
                ejecuta = ejecuta + ", imprimirdireccion = True";
            else
                ejecuta = ejecuta + ", imprimirdireccion = False";

            if (ch_curp.Checked) 
                ejecuta = ejecuta + ", imprimircurp = True";
            else
                ejecuta = ejecuta + ", imprimircurp = False";

            if (ch_logo.Checked) 
                ejecuta = ejecuta + ", imprimelogo = True";
            else
                ejecuta = ejecuta + ", imprimelogo = False";

            ejecuta = ejecuta + ", observaciones1 = '" + t_observaciones.Text.Replace("'", "''") + "'";
            ejecuta = ejecuta + ", observaciones2 = '" + t_observaciones2.Text.Replace("'", "''") + "'";
            
            // The Leave handler clears non-integer text, so a field left empty is stored as '0'.
            if (t_avanzar.Text != "")
                ejecuta = ejecuta + ", avance = '" + t_avanzar.Text.Replace("'", "''") + "'";
            else
                ejecuta = ejecuta + ", avance = '0'";

            // The five encoded boxes are joined in order 1 to 5; Load reads them back in
            // three-character slices, so positions line up only while each encoded part is three
            // characters long.
            ejecuta = ejecuta + ", cajondinero = '" + function.CodificaCajon(t_cajon1.Text) + function.CodificaCajon(t_cajon2.Text) + function.CodificaCajon(t_cajon3.Text) + function.CodificaCajon(t_cajon4.Text) + function.CodificaCajon(t_cajon5.Text) + "'";

            if (ch_imprimir_iva.Checked) 
                ejecuta = ejecuta + ", imprimiriva = True";
            else
                ejecuta = ejecuta + ", imprimiriva = False";


            // SE AGREGO PRA QUE LAS IMPRESORAS APARECIERAN POR CADA CAJA            
            ejecuta = ejecuta + ", impresora" + Globales.mp_caja + " = '" + t_impresora_tickets.Text.Replace("'", "''") + "'";
            // cb_fuente is a DropDownList, so its text is always one of the three items added in
            // Load.
            ejecuta = ejecuta + ", fuente" + Globales.mp_caja + " = '" + cb_fuente.Text.Replace("'", "''") + "'";

            // Each option must use the same prime as in Load, or checked options will reload as
            // different ones.
            autorizacion = ch_articulos.Checked ? autorizacion * 2 : autorizacion;
            autorizacion = ch_grupos.Checked ? autorizacion * 3 : autorizacion;
            autorizacion = ch_proveedores.Checked ? autorizacion * 5 : autorizacion;
            autorizacion = ch_existencias.Checked ? autorizacion * 7 : autorizacion;
            autorizacion = ch_faltantes.Checked ? autorizacion * 11 : autorizacion;
            autorizacion = ch_costeo_inventario.Checked ? autorizacion * 13 : autorizacion;
            autorizacion = ch_resumen_ventas.Checked ? autorizacion * 17 : autorizacion;
            autorizacion = ch_concentrados_ventas.Checked ? autorizacion * 19 : autorizacion;
            autorizacion = ch_cierre_diario.Checked ? autorizacion * 23 : autorizacion;
            autorizacion = ch_cancelacion_ventas.Checked ? autorizacion * 29 : autorizacion;
            autorizacion = ch_respaldo.Checked ? autorizacion * 31 : autorizacion;
            autorizacion = ch_restaurar.Checked ? autorizacion * 37 : autorizacion;
            autorizacion = ch_inventario.Checked ? autorizacion * 41 : autorizacion;

            // Saved as quoted text; Load parses it with Convert.ToInt64.
            ejecuta = ejecuta + ", autorizadas = '" + autorizacion.ToString() + "'";
            // In the Free version this writes the disabled combo's "1".
            ejecuta = ejecuta + ", turnos = '" + cb_turnos.Text.Replace("'", "''") + "'";
            
            if (ch_captura_cliente.Checked) 
                ejecuta = ejecuta + ", capturarcliente = True";
            else
                ejecuta = ejecuta + ", capturarcliente = False";

            if (ch_saltar_cantidad.Checked) 
                ejecuta = ejecuta + ", saltarcantidad = True";
            else
                ejecuta = ejecuta + ", saltarcantidad = False";

            if (ch_iva_incluido.Checked) 
                ejecuta = ejecuta + ", ivaincluido = True";
            else
                ejecuta = ejecuta + ", ivaincluido = False";

            if (ch_vender_sin_existencia.Checked) 
                ejecuta = ejecuta + ", ventasinexistencia = True";
            else
                ejecuta = ejecuta + ", ventasinexistencia = False";

            if (ch_concentrar_articulo.Checked) 
                ejecuta = ejecuta + ", concentrarporarticulo = True";
            else
                ejecuta = ejecuta + ", concentrarporarticulo = False";
            
            // The update runs before datos_empresa is called and before the form closes.
            function.ejecuta(ejecuta);
            new Globales().datos_empresa();
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything; the button is also the form's CancelButton, so Esc does
        /// the same.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter moves focus to the second line; any other key is replaced by what str_len returns
        /// for the current text, the limit 41 and that key.
        /// </summary>
        private void t_observaciones_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
                this.t_observaciones2.Focus();
            else
                e.KeyChar = function.str_len(t_observaciones.Text, 41, e.KeyChar);
        }

        /// <summary>
        /// Same rule as the first line, with Enter moving on to the advance field.
        /// </summary>
        private void t_observaciones2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
                this.t_avanzar.Focus();
            else
                e.KeyChar = function.str_len(t_observaciones2.Text, 41, e.KeyChar);
        }

        /// <summary>
        /// Enter moves to the first drawer box; other keys are replaced by the character str_num
        /// returns.
        /// </summary>
        private void t_avanzar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) 
                this.t_cajon1.Focus();
            else
                e.KeyChar = function.str_num(e.KeyChar);
        }

        /// <summary>
        /// The drawer boxes form an Enter chain 1 → 2 → 3 → 4 → 5 → printer → Aceptar; these
        /// handlers only move focus and leave other keys as typed.
        /// </summary>
        private void t_cajon1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
                this.t_cajon2.Focus();
        }

        private void t_cajon2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
                 this.t_cajon3.Focus();
        }

        private void t_cajon3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
                this.t_cajon4.Focus();
        }

        private void t_cajon4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
                this.t_cajon5.Focus();
        }

        private void t_cajon5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
                this.t_impresora_tickets.Focus();
        }

        private void t_impresora_tickets_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
                this.b_aceptar.Focus();
        }

        /// <summary>
        /// Text that isn't an integer is cleared, which b_aceptar then stores as '0'.
        /// </summary>
        private void t_avanzar_Leave(object sender, EventArgs e)
        {
            if (!function.isInt(t_avanzar.Text))
                t_avanzar.Clear();
        }

        /// <summary>
        /// Keeps at most the first three characters before formatting, so "12345" is passed to
        /// formato_textbox as "123"; the other four drawer boxes follow the same rule.
        /// </summary>
        private void t_cajon1_Leave(object sender, EventArgs e)
        {
            if (t_cajon1.Text.Length > 3)
                t_cajon1.Text = function.formato_textbox(t_cajon1.Text.Substring(0, 3));
            else
                t_cajon1.Text = function.formato_textbox(t_cajon1.Text);
        }

        private void t_cajon2_Leave(object sender, EventArgs e)
        {
            if (t_cajon2.Text.Length > 3)
                t_cajon2.Text = function.formato_textbox(t_cajon2.Text.Substring(0, 3));
            else
                t_cajon2.Text = function.formato_textbox(t_cajon2.Text);
        }

        private void t_cajon3_Leave(object sender, EventArgs e)
        {
            if (t_cajon3.Text.Length > 3)
                t_cajon3.Text = function.formato_textbox(t_cajon3.Text.Substring(0, 3));
            else
                t_cajon3.Text = function.formato_textbox(t_cajon3.Text);
        }

        private void t_cajon4_Leave(object sender, EventArgs e)
        {
            if (t_cajon4.Text.Length > 3)
                t_cajon4.Text = function.formato_textbox(t_cajon4.Text.Substring(0, 3));
            else
                t_cajon4.Text = function.formato_textbox(t_cajon4.Text);
        }

        private void t_cajon5_Leave(object sender, EventArgs e)
        {
            if (t_cajon5.Text.Length > 3)
                t_cajon5.Text = function.formato_textbox(t_cajon5.Text.Substring(0, 3));
            else
                t_cajon5.Text = function.formato_textbox(t_cajon5.Text);
        }

        /// <summary>
        /// The chosen printer comes back through Globales.m_impresora_seleccionada; if the dialog
        /// result isn't OK the text box keeps its value.
        /// </summary>
        private void b_buscar_Click(object sender, EventArgs e)
        {
            formBuscarImpresora buscar = new formBuscarImpresora();
            buscar.ShowDialog();
        
            if (buscar.DialogResult == DialogResult.OK)
            {
                t_impresora_tickets.Text = Globales.m_impresora_seleccionada;
            }   
        }

        /// <summary>
        /// Draws fourteen pairs of lines, a size caption and a 40-digit ruler, first in Lucida
        /// Console and then in Courier, each line placed directly below the previous one from y =
        /// 10.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int posicion_ini_x = 0, posicion_fin_x = 0;
            int posicion_ini_y = 10, posicion_fin_y = posicion_ini_y;

            Font mifuente;
            int ancho_cadena, ancho_caracter, alto_caracter;
            int caracteres_ancho, caracteres_medios, caracteres_chicos;
            int indice;
            double contador_importe, separador;
            Rectangle caja;

            for (indice = 0; indice < 7; indice++)
            {
                // Size is 6.5 plus half the index: index 0 gives 6.5 and index 6 gives 9.5, in
                // steps of 0.5.
                mifuente = new Font("Lucida Console", Convert.ToSingle(6.5 + (Convert.ToDouble(indice) / 2)));
                // Both margins are zero, so every text box is 250 pixels wide.
                ancho_cadena = 250 - posicion_ini_x - posicion_fin_x;
                // The font height is floored to whole pixels, and each box is exactly one line of
                // that height.
                alto_caracter = Convert.ToInt32(Math.Floor(mifuente.GetHeight(e.Graphics)).ToString("####0"));
                caracteres_ancho = (Globales.mp_ancho_hoja_ticket != 250) ? 32 : 42;
                ancho_caracter = Globales.mp_ancho_hoja_ticket != 250 ? 20 : 26;
                caracteres_medios = Globales.mp_ancho_hoja_ticket != 250 ? 12 : 16;
                caracteres_chicos = 0;
                contador_importe = 0;
                separador = 0;
                caja = new Rectangle(posicion_ini_x, posicion_fin_y, ancho_cadena, alto_caracter);
                e.Graphics.DrawString("Tamaño de fuente " + mifuente.Size + "\n", mifuente,
                                       Brushes.Black, caja, new StringFormat());
                posicion_fin_y += alto_caracter;

                caja = new Rectangle(posicion_ini_x, posicion_fin_y, ancho_cadena, alto_caracter);
                e.Graphics.DrawString("1234567890123456789012345678901234567890" + "\n", mifuente,
                                       Brushes.Black, caja, new StringFormat());
                posicion_fin_y += alto_caracter;
            }

            // posicion_fin_y is not reset, so the Courier samples continue below the last Lucida
            // Console line.
            for (indice = 0; indice < 7; indice++)
            {
                mifuente = new Font("Courier", Convert.ToSingle(6.5 + (Convert.ToDouble(indice) / 2)));
                ancho_cadena = 250 - posicion_ini_x - posicion_fin_x;
                alto_caracter = Convert.ToInt32(Math.Floor(mifuente.GetHeight(e.Graphics)).ToString("####0"));
                caracteres_ancho = (Globales.mp_ancho_hoja_ticket != 250) ? 32 : 42;
                ancho_caracter = Globales.mp_ancho_hoja_ticket != 250 ? 20 : 26;
                caracteres_medios = Globales.mp_ancho_hoja_ticket != 250 ? 12 : 16;
                caracteres_chicos = 0;
                contador_importe = 0;
                separador = 0;
                caja = new Rectangle(posicion_ini_x, posicion_fin_y, ancho_cadena, alto_caracter);
                e.Graphics.DrawString("Tamaño de fuente " + mifuente.Size + "\n", mifuente,
                                       Brushes.Black, caja, new StringFormat());
                posicion_fin_y += alto_caracter;

                caja = new Rectangle(posicion_ini_x, posicion_fin_y, ancho_cadena, alto_caracter);
                e.Graphics.DrawString("1234567890123456789012345678901234567890" + "\n", mifuente,
                                       Brushes.Black, caja, new StringFormat());
                posicion_fin_y += alto_caracter;
            }
        } 

        /// <summary>
        /// Zero margins and a custom "Ticket" paper size are applied only when
        /// Globales.mp_impresoraticket is non-empty; otherwise the document prints with its default
        /// settings.
        /// </summary>
        private void b_prueba_Click(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Printing.Margins margins = new System.Drawing.Printing.Margins();
                margins.Left = 0;
                margins.Right = 0;
                margins.Top = 0;
                margins.Bottom = 0;

                if (Globales.mp_impresoraticket != "")
                {
                    printDocument1.PrinterSettings.PrinterName = t_impresora_tickets.Text;
                    // PaperSize takes hundredths of an inch: width from mp_ancho_hoja_ticket,
                    // height fixed at 350.
                    printDocument1.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Ticket", Globales.mp_ancho_hoja_ticket, 350);
                    printDocument1.DefaultPageSettings.Margins = margins;
                }
                    
                // HasMorePages is never set, so PrintPage runs once and everything is drawn on a
                // single page; any failure is shown as a message instead of propagating.
                printDocument1.Print();
            }
            catch (Exception con)
            {
                MessageBox.Show("Error al imprimir: " + con.Message);
            }
         }
    }
}
