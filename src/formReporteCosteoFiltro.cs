/*
 * Collects the options for an inventory costing report, then either opens a report window or
 * prints the report on a ticket printer. On load, the group combo is filled from the grupos table
 * and default options are checked. Aceptar turns the chosen valuation column, group and print
 * style into a SQL string kept in m_sql. In normal mode that string and a readable label go to
 * formReporteCosteo. In ticket mode printMatriz40 prints, and its PrintPage handler runs m_sql
 * itself and draws every row, group headers and a grand total. m_sql is built by the click handler
 * and read by the print handlers, so it must be set before Print is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;

namespace TeldaLor
{
    public partial class formReporteCosteoFiltro : Form
    {
        private List<String> Grupo = new List<String>();
       
        public string[] claves_grupos;
        /// <summary>
        /// Filled by b_aceptar_Click and read later by the print handlers, which run it again
        /// against the database.
        /// </summary>
        public string m_sql = "";
        /// <summary>
        /// Holds an articulos column name while the SQL is built, then is overwritten with a
        /// display label: capitalized in the normal branch of Aceptar, lowercase in the print
        /// handlers.
        /// </summary>
        public string m_tipo_costeo = "";
        

        public formReporteCosteoFiltro()
        {
            // Creates the controls and wires the Load, click, key and PrintPage handlers that the
            // rest of this class depends on.
            InitializeComponent();
        }

        private void cargar_grupos()
        {
            try
            {
                DataTable dt_grupos = function.inicia("SELECT grupo,descripcion FROM grupos ORDER BY descripcion","grupo");

                Grupo.Add("");
                cb_grupo.Items.Add("Todos");
                // Sized one larger than the row count so indices match the combo. With 3 groups
                // the array has length 4, and slots 1 to 3 are filled inside the loop.
                claves_grupos = new string[dt_grupos.Rows.Count+1];

                for (int x = 0; x < dt_grupos.Rows.Count; x++)
                {
                    cb_grupo.Items.Add(dt_grupos.Rows[x]["descripcion"].ToString());

                    claves_grupos[x + 1] = dt_grupos.Rows[x]["grupo"].ToString();
                }
                
                cb_grupo.SelectedIndex = 0;
            }
            catch (Exception)
            {

            }            
        }

        private void formReporteCosteoFiltro_Load(object sender, EventArgs e)
        {
            // Groups must be loaded before the user can press Aceptar, because the filter reads
            // cb_grupo.Text.
            cargar_grupos();
            // Checks one button in each group box, so the if/else chains in Aceptar and the print
            // handlers always find a checked option.
            r_costo.Checked = true;
            r_normal.Checked = true;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // The chosen value is pasted into the SQL as a column of articulos, so it must stay
            // one of these three fixed names.
            if (r_costo.Checked)
            {
                m_tipo_costeo = "costo";
            }
            else
            {
                if (r_precio.Checked)
                {
                    m_tipo_costeo = "precio";
                }
                else
                {
                    if (r_costopromedio.Checked)
                    {
                        m_tipo_costeo = "costopromedio";
                    }
                }
            }

            // Values each article at the chosen column times its combined stock. For example, with
            // costo selected, existencia 3, existencia1 2 and costo 10, the row gets existencia 5
            // and importe 50. The column is aliased as precio whatever was chosen, so readers of
            // the result always look up "precio". Only articles with non-negative combined stock
            // are kept.
            m_sql = "SELECT articulos.codigo AS codigo, articulos.descripcion AS descripcion, articulos." + m_tipo_costeo + " AS precio, (existencia+existencia1) AS existencia, ((existencia+existencia1) * articulos." + m_tipo_costeo + ") AS importe, grupos.descripcion AS grupo FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo) WHERE (existencia+existencia1)>=0";

            if (cb_grupo.Text != "Todos")
            {
                // The base query above always contains WHERE, so the filter is appended with AND.
                if (m_sql.Contains("WHERE"))
                {
                    // Single quotes in the group description are doubled so the value stays inside
                    // the SQL string literal; a group named O'Neil becomes 'O''Neil'.
                    m_sql = m_sql + " AND grupos.descripcion='" + cb_grupo.Text.Replace("'", "''") + "'";
                }
                else
                {
                    m_sql = m_sql + " WHERE grupos.descripcion='" + cb_grupo.Text.Replace("'", "''") + "'";
                }
            }

            // Ticket mode sorts by group first, so rows of one group are adjacent and the print
            // handler emits each group header once. Normal mode sorts by article description only.
            if (r_normal.Checked)
            {
                m_sql = m_sql + " ORDER BY articulos.descripcion";
            }
            else
            {
                if (r_tira.Checked)
                {
                    m_sql = m_sql + " ORDER BY grupos.descripcion,articulos.descripcion";
                }
            }
     
            if (r_normal.Checked)
            {
                formReporteCosteo objReporteCosteo = new formReporteCosteo();
                objReporteCosteo.m_sql = m_sql;

                // Runs after m_sql is finished, so replacing the column name with a capitalized
                // label here does not alter the query.
                if (r_costo.Checked)
                {
                    m_tipo_costeo = "Costo";
                }
                else
                {
                    if (r_precio.Checked)
                    {
                        m_tipo_costeo = "Precio";
                    }
                    else
                    {
                        if (r_costopromedio.Checked)
                        {
                            m_tipo_costeo = "Costo promedio";
                        }
                    }
                }

                // With "Costo promedio" selected, the global report name becomes "Costeo de
                // inventario en valor costo promedio".
                Globales.mp_nombre_reporte_teldalor = "Costeo de inventario en valor " + m_tipo_costeo.ToLower();

                objReporteCosteo.m_tipo_costeo = m_tipo_costeo;
                // Modal: the filter form waits here until the report window closes.
                objReporteCosteo.ShowDialog();
            }
            else
            {
                if (r_tira.Checked)
                {
                    // Printing only happens if the user confirms with OK; Cancel does nothing
                    // further.
                    if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // An empty setting leaves the PrintDocument on its default printer.
                        if (Globales.mp_impresoraticket != "")
                        {
                            printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                        }

                        // Raises printMatriz40_PrintPage, which queries and draws the whole report
                        // from m_sql.
                        printMatriz40.Print();
                    }
                }
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // Also reached through the Escape key, because this button is the form's CancelButton.
            Close();
        }
  
        /// <summary>
        /// Draws the ticket report in one PrintPage call. It never sets HasMorePages, so every row,
        /// the total and the footer are laid out on a single page by moving posicion_y down one
        /// line height at a time. It reruns m_sql here, so the query built in Aceptar must still be
        /// current.
        /// </summary>
        private void printMatriz40_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fuentegeneral = new Font("Lucida Console", 9);
            Font fuentechica = new Font("Lucida Console", 7);
            int margen_izq = 0;
            int margen_der = 0;
            int margen_sup = 10;
            // With both margins 0, the usable width equals the configured ticket width. That width
            // also selects the column layout below.
            int ancho = Globales.mp_ancho_hoja_ticket - margen_izq - margen_der;
            // Line height in whole units, rounded down from the font height on this printer's
            // Graphics. Each drawn line advances posicion_y by this amount.
            int altura = Convert.ToInt32(Math.Floor(fuentegeneral.GetHeight(e.Graphics)).ToString("####0"));
            int posicion_y = margen_sup;
            double total = 0;

            StringFormat centro = new StringFormat();
            centro.Alignment = StringAlignment.Center;

            StringFormat derecha = new StringFormat();
            derecha.Alignment = StringAlignment.Far;

            StringFormat izquierda = new StringFormat();
            izquierda.Alignment = StringAlignment.Near;

            Rectangle rectanguloEmpresa;
            Rectangle rectanguloPropietario;
            Rectangle rectangulofecha;
            Rectangle rectanguloline;

            // Names over 40 characters get a box two lines tall, so DrawString can wrap them
            // inside the centered rectangle; anything beyond two lines is clipped.
            if (Globales.mp_empresa.Length > 40)
            {
                rectanguloEmpresa = new Rectangle(margen_izq, posicion_y, ancho, altura * 2);
                e.Graphics.DrawString(Globales.mp_empresa, fuentegeneral, Brushes.Black, rectanguloEmpresa, centro);
                posicion_y = posicion_y + (altura * 2);
            }
            else
            {
                rectanguloEmpresa = new Rectangle(margen_izq, posicion_y, ancho, altura);
                e.Graphics.DrawString(Globales.mp_empresa, fuentegeneral, Brushes.Black, rectanguloEmpresa, centro);
                posicion_y = posicion_y + altura;
            }

            if (Globales.mp_propietario.Length > 40)
            {
                rectanguloPropietario = new Rectangle(margen_izq, posicion_y, ancho, altura * 2);
                e.Graphics.DrawString(Globales.mp_propietario, fuentegeneral, Brushes.Black, rectanguloPropietario, centro);
                posicion_y = posicion_y + (altura * 2);
            }
            else
            {
                rectanguloPropietario = new Rectangle(margen_izq, posicion_y, ancho, altura);
                e.Graphics.DrawString(Globales.mp_propietario, fuentegeneral, Brushes.Black, rectanguloPropietario, centro);
                posicion_y = posicion_y + altura;
            }

            rectangulofecha = new Rectangle(margen_izq, posicion_y, ancho, altura);
            // The "hh" format gives a 12-hour clock with no AM/PM marker.
            e.Graphics.DrawString(Convert.ToString(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss")), fuentegeneral, Brushes.Black, rectangulofecha, derecha);
            posicion_y = posicion_y + altura;

            // Rebuilds a lowercase label for the heading, overwriting the public field.
            if (r_costo.Checked)
            {
                m_tipo_costeo = "costo";
            }
            else
            {
                if (r_precio.Checked)
                {
                    m_tipo_costeo = "precio";
                }
                else
                {
                    if (r_costopromedio.Checked)
                    {
                        m_tipo_costeo = "costo promedio";
                    }
                }
            }

            rectanguloline = new Rectangle(margen_izq, posicion_y, ancho, altura);
            e.Graphics.DrawString("Costeo tipo " + m_tipo_costeo, fuentegeneral, Brushes.Black, rectanguloline, centro);
            posicion_y = posicion_y + altura;

            rectanguloline = new Rectangle(margen_izq, posicion_y, ancho, altura);
            e.Graphics.DrawString("=========================================", fuentegeneral, Brushes.Black, rectanguloline, centro);
            posicion_y = posicion_y + altura;

            

            // Reads the rows at print time, not when Aceptar was pressed, so stock or price
            // changes in between show up on the ticket.
            DataTable dtrowsprecios = function.inicia(m_sql, "reporteprecios");            

            string grupo_anterior = "";

            foreach (DataRow dtRow in dtrowsprecios.Rows)
            {
                string codigo = dtRow["codigo"].ToString();
                string producto = dtRow["descripcion"].ToString();
                // An empty precio prints as 0.00. Otherwise the value is parsed and reformatted to
                // two decimals, and it is parsed again when drawn.
                string precio = (dtRow["precio"].ToString() != "") ? Convert.ToDouble(dtRow["precio"].ToString()).ToString("###0.00") : 0.0.ToString("####0.00");
                string existencia = (dtRow["existencia"].ToString() != "") ? dtRow["existencia"].ToString() : "0";                
                string importe = (dtRow["importe"].ToString() != "") ? dtRow["importe"].ToString() : "0";
                string grupo = dtRow["grupo"].ToString();

                total = total + Convert.ToDouble(importe);

                // Starts at "" so the first row always gets a header. Because ticket mode orders
                // by group, a header appears only when the group changes, preceded by one blank
                // line.
                if (grupo_anterior != grupo)
                {
                    posicion_y = posicion_y + altura;

                    Rectangle rectangle4 = new Rectangle(margen_izq, posicion_y, ancho, altura);
                    e.Graphics.DrawString("***" + grupo + "***", fuentegeneral, Brushes.Black, rectangle4, centro);
                    posicion_y = posicion_y + altura;
                    grupo_anterior = grupo;
                }

                rectanguloline = new Rectangle(margen_izq, posicion_y, ancho, altura);
                e.Graphics.DrawString(producto, fuentegeneral, Brushes.Black, rectanguloline, izquierda);
                posicion_y = posicion_y + altura;

                // Any width other than 180 uses four columns at x = 0, 90, 150 and 208, the last
                // ending at 268. A width of exactly 180 switches to four 45-wide columns in the
                // small font, ending at 180.
                if (ancho != 180)
                {
                    Rectangle rectangle1 = new Rectangle(margen_izq, posicion_y, 90, altura);
                    e.Graphics.DrawString(codigo, fuentegeneral, Brushes.Black, rectangle1, izquierda);

                    Rectangle rectangle4 = new Rectangle(margen_izq + 90, posicion_y, 60, altura);
                    e.Graphics.DrawString(Convert.ToDouble(existencia).ToString("###0.00"), fuentegeneral, Brushes.Black, rectangle4, derecha);

                    Rectangle rectangle2 = new Rectangle(margen_izq + 150, posicion_y, 60, altura);
                    e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fuentegeneral, Brushes.Black, rectangle2, derecha);

                    Rectangle rectangle5 = new Rectangle(margen_izq + 208, posicion_y, 60, altura);
                    e.Graphics.DrawString("$" + Convert.ToDouble(importe).ToString("###0.00"), fuentegeneral, Brushes.Black, rectangle5, derecha);
                }
                else
                {
                    Rectangle rectangle1 = new Rectangle(margen_izq, posicion_y, 45, altura);
                    e.Graphics.DrawString(codigo, fuentechica, Brushes.Black, rectangle1, izquierda);

                    Rectangle rectangle4 = new Rectangle(margen_izq + 45, posicion_y, 45, altura);
                    e.Graphics.DrawString(Convert.ToDouble(existencia).ToString("###0.00"), fuentechica, Brushes.Black, rectangle4, derecha);

                    Rectangle rectangle2 = new Rectangle(margen_izq + 90, posicion_y, 45, altura);
                    e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fuentechica, Brushes.Black, rectangle2, derecha);

                    Rectangle rectangle5 = new Rectangle(margen_izq + 135, posicion_y, 45, altura);
                    e.Graphics.DrawString("$" + Convert.ToDouble(importe).ToString("###0.00"), fuentechica, Brushes.Black, rectangle5, derecha);
                }

                // Moves down past the numeric line, so each article takes two lines: description,
                // then code and figures.
                posicion_y = posicion_y + altura;
            }

            posicion_y = posicion_y + altura;

            Rectangle rectangle19 = new Rectangle(margen_izq, posicion_y, ancho, altura);
            // Under a culture with comma grouping, a total of 12345.5 prints as "TOTAL:
            // $12,345.50".
            e.Graphics.DrawString("TOTAL: $" + Convert.ToDouble(total).ToString("###,###,###,##0.00"), fuentegeneral, Brushes.Black, rectangle19, derecha);
            posicion_y = posicion_y + altura;

            //avances
            for (int x = 0; x < Globales.mp_avance; x++)
            {
                // Adds Globales.mp_avance empty lines so the paper feeds past the cutter before
                // the footer; zero or a negative value adds none.
                Rectangle rectangleblanco = new Rectangle(margen_izq, posicion_y, ancho, altura);
                e.Graphics.DrawString(" ", fuentegeneral, Brushes.Black, rectangleblanco, centro);
                posicion_y = posicion_y + altura;
            }

            //TELDALOR
            Font fuentelogo = new Font("Lucida Console", 7);
            Rectangle rectangle20 = new Rectangle(margen_izq, posicion_y, ancho, altura);
            e.Graphics.DrawString("TeldaLor-tiendapos.example", fuentelogo, Brushes.Black, rectangle20, izquierda);
            posicion_y = posicion_y + altura;
        }

        /// <summary>
        /// Handles printModoTexto's PrintPage and follows the same layout as
        /// printMatriz40_PrintPage. Header text is measured in characters per line instead of a
        /// fixed 40-character test, and the numeric columns always use the 90/60/60/60 layout.
        /// </summary>
        private void printModoTexto_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fuentegeneral = new Font("Arial Narrow", 9);
            int margen_izq = 0;
            int margen_der = 0;
            int margen_sup = 10;
            int ancho = Globales.mp_ancho_hoja_ticket - margen_izq - margen_der;
            int altura = Convert.ToInt32(Math.Floor(fuentegeneral.GetHeight(e.Graphics)).ToString("####0"));
            int posicion_y = margen_sup;
            double total = 0;
            // A 250-wide sheet allows 42 characters per line; any other width allows 32.
            int espacios = (Globales.mp_ancho_hoja_ticket == 250) ? 42 : 32;

            StringFormat centro = new StringFormat();
            centro.Alignment = StringAlignment.Center;

            StringFormat derecha = new StringFormat();
            derecha.Alignment = StringAlignment.Far;

            StringFormat izquierda = new StringFormat();
            izquierda.Alignment = StringAlignment.Near;

            int caracteres = 1;

            if (Globales.mp_empresa.Length > espacios)
            {
                // Lines needed for the company name. For example, 90 characters with 42 per line
                // gives ceil(2.14) = 3, so the box is three line heights tall and posicion_y moves
                // down by three lines.
                caracteres = Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_empresa.Length) / espacios)).ToString());
            }

            Rectangle rectanguloEmpresa = new Rectangle(margen_izq, posicion_y, ancho, altura * caracteres);
            // The text goes through function.dividetexto with the same per-line count used to size
            // the box, and is drawn with a default StringFormat, so it starts at the left edge.
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, espacios), fuentegeneral, Brushes.Black, rectanguloEmpresa, new StringFormat());
            posicion_y = posicion_y + (altura * caracteres);

            // Reset so the owner name is measured independently of the company name.
            caracteres = 1;

            if (Globales.mp_propietario.Length > espacios)
            {
                caracteres = Convert.ToInt32(Math.Ceiling((Convert.ToDouble(Globales.mp_propietario.Length) / espacios)).ToString());
            }

            Rectangle rectanguloPropietario = new Rectangle(margen_izq, posicion_y, ancho, altura * caracteres);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, espacios), fuentegeneral, Brushes.Black, rectanguloPropietario, new StringFormat());
            posicion_y = posicion_y + (altura * caracteres);

            Rectangle rectangulofecha = new Rectangle(margen_izq, posicion_y, ancho, altura);
            // The date string goes through function.rellenaespaciosizq with the line width, and a
            // default StringFormat is used instead of right alignment.
            e.Graphics.DrawString(function.rellenaespaciosizq(Convert.ToString(System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss")), espacios) + "\n", fuentegeneral, Brushes.Black, rectangulofecha, new StringFormat());
            posicion_y = posicion_y + altura;

            if (r_costo.Checked)
            {
                m_tipo_costeo = "costo";
            }
            else
            {
                if (r_precio.Checked)
                {
                    m_tipo_costeo = "precio";
                }
                else
                {
                    if (r_costopromedio.Checked)
                    {
                        m_tipo_costeo = "costo promedio";
                    }
                }
            }

            Rectangle rectangleline = new Rectangle(margen_izq, posicion_y, ancho, altura);
            e.Graphics.DrawString("Costeo tipo " + m_tipo_costeo + "\n", fuentegeneral, Brushes.Black, rectangleline, new StringFormat());
            posicion_y = posicion_y + altura;

            Rectangle rectangleline2 = new Rectangle(margen_izq, posicion_y, ancho, altura);
            // The separator follows the same 250-width test as espacios above, so its length
            // matches the chosen line width.
            if (Globales.mp_ancho_hoja_ticket == 250) e.Graphics.DrawString("==========================================\n", fuentegeneral, Brushes.Black, rectangleline2, new StringFormat());
            else e.Graphics.DrawString("================================\n", fuentegeneral, Brushes.Black, rectangleline2, new StringFormat());
            posicion_y = posicion_y + altura;

            // Same query and row handling as the other print handler: empty precio, existencia or
            // importe become zero, and importe accumulates into total.
            DataTable dtrowsprecios = function.inicia(m_sql, "reporteprecios");

            string grupo_anterior = "";

            foreach (DataRow dtRow in dtrowsprecios.Rows)
            {
                string codigo = dtRow["codigo"].ToString();
                string producto = dtRow["descripcion"].ToString();
                string precio = (dtRow["precio"].ToString() != "") ? Convert.ToDouble(dtRow["precio"].ToString()).ToString("###0.00") : 0.0.ToString("####0.00");
                string existencia = (dtRow["existencia"].ToString() != "") ? dtRow["existencia"].ToString() : "0";
                string importe = (dtRow["importe"].ToString() != "") ? dtRow["importe"].ToString() : "0";
                string grupo = dtRow["grupo"].ToString();

                total = total + Convert.ToDouble(importe);

                if (grupo_anterior != grupo)
                {
                    posicion_y = posicion_y + altura;

                    Rectangle rectangleGrupo = new Rectangle(margen_izq, posicion_y, ancho, altura);
                    e.Graphics.DrawString("***" + grupo + "***", fuentegeneral, Brushes.Black, rectangleGrupo, centro);
                    posicion_y = posicion_y + altura;
                    grupo_anterior = grupo;
                }

                Rectangle rectanguloProducto = new Rectangle(margen_izq, posicion_y, ancho, altura);
                e.Graphics.DrawString(producto, fuentegeneral, Brushes.Black, rectanguloProducto, izquierda);
                posicion_y = posicion_y + altura;

                // Unlike printMatriz40_PrintPage, there is no 180-width branch here; the last
                // column ends at x 268 whatever the sheet width.
                Rectangle rectangle1 = new Rectangle(margen_izq, posicion_y, 90, altura);
                e.Graphics.DrawString(codigo, fuentegeneral, Brushes.Black, rectangle1, izquierda);

                Rectangle rectangle4 = new Rectangle(margen_izq + 90, posicion_y, 60, altura);
                e.Graphics.DrawString(Convert.ToDouble(existencia).ToString("###0.00"), fuentegeneral, Brushes.Black, rectangle4, derecha);

                Rectangle rectangle2 = new Rectangle(margen_izq + 150, posicion_y, 60, altura);
                e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fuentegeneral, Brushes.Black, rectangle2, derecha);

                Rectangle rectangle5 = new Rectangle(margen_izq + 208, posicion_y, 60, altura);
                e.Graphics.DrawString("$" + Convert.ToDouble(importe).ToString("###0.00"), fuentegeneral, Brushes.Black, rectangle5, derecha);

                posicion_y = posicion_y + altura;
            }

            posicion_y = posicion_y + altura;

            Rectangle rectangle19 = new Rectangle(margen_izq, posicion_y, ancho, altura);
            e.Graphics.DrawString("TOTAL: $" + Convert.ToDouble(total).ToString("###,###,###,##0.00"), fuentegeneral, Brushes.Black, rectangle19, derecha);
            posicion_y = posicion_y + altura;

            //avances
            for (int x = 0; x < Globales.mp_avance; x++)
            {
                Rectangle rectangleblanco = new Rectangle(margen_izq, posicion_y, ancho, altura);
                e.Graphics.DrawString(" ", fuentegeneral, Brushes.Black, rectangleblanco, centro);
                posicion_y = posicion_y + altura;
            }

            //TELDALOR
            Font fuentelogo = new Font("Lucida Console", 7);
            Rectangle rectangle20 = new Rectangle(margen_izq, posicion_y, ancho, altura);
            e.Graphics.DrawString("TeldaLor-tiendapos.example", fuentelogo, Brushes.Black, rectangle20, izquierda);
            posicion_y = posicion_y + altura;
        }

        /// <summary>
        /// Centers text in a 40-character field using leading spaces only. Ten characters get (40 −
        /// 10) / 2 = 15 spaces; eleven get 14, because the division truncates. Text longer than 40
        /// is cut to its first 40 characters, and exactly 40 is returned unchanged. A null argument
        /// throws when Length is read.
        /// </summary>
        public string centrar_texto(string m_texto)
        {
            int m_espacio = 0;
            string m_espacioletra = "";

            if (m_texto.Length < 40)
            {
                m_espacio = (40 - m_texto.Length) / 2;

                for (int x = 0; x < m_espacio; x++)
                {
                    m_espacioletra = m_espacioletra + " ";
                }
                m_espacioletra = m_espacioletra + m_texto;
            }
            else
            {
                if (m_texto.Length > 40)
                {
                    m_espacioletra = m_texto.Substring(0, 40);
                }
                else
                {
                    m_espacioletra = m_texto;
                }
            }

            return m_espacioletra;
        }

        private void cb_grupo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus to Aceptar without clicking it, so a second Enter
            // or a click is needed to run the report.
            if (e.KeyChar == 13) b_aceptar.Focus();
        }
    }
}
