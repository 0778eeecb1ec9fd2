/*
 * Builds a filtered product-catalogue query from the dialog's controls, then either hands it to
 * the existence report form or prints it directly to a ticket printer. On Load, cargar_grupos
 * fills the group combo and defaults are set so that one description mode and one print type are
 * always checked. b_aceptar_Click writes the SQL into m_sql, and both PrintPage handlers later
 * re-run that same m_sql through function.inicia. So m_sql must be built before Print is called,
 * which b_aceptar_Click does on the same click. The two PrintPage handlers lay out the same
 * header, grouped rows and footer: one as positioned graphic columns, the other as fixed-width
 * padded text lines sized from Globales.mp_ancho_hoja_ticket.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace TeldaLor
{
    public partial class formReporteCatalogoProductosFiltro : Form
    {
        /// <summary>
        /// Final query text, rebuilt from scratch on every Aceptar click and read again by both
        /// PrintPage handlers when they query the rows to print.
        /// </summary>
        public string m_sql = "";
        private List<string> Grupo = new List<string>();
        public string[] claves_grupos;

        public formReporteCatalogoProductosFiltro()
        {
            InitializeComponent();
        }

        private void cargar_grupos()
        { 
            // If the query or the filling throws, the exception is ignored, and the combo keeps
            // whatever items were added before the failure.
            try
            {
                DataTable dt;
                dt = function.inicia("SELECT grupo,descripcion FROM grupos ORDER BY descripcion", "grupo");
                Grupo.Add("");
                cb_grupo.Items.Add("Todos");
                claves_grupos = new string[dt.Rows.Count+1];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cb_grupo.Items.Add(dt.Rows[i]["descripcion"].ToString());
                    claves_grupos[i + 1] = dt.Rows[i]["grupo"].ToString();
                    
                }
                cb_grupo.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts from a fixed SELECT joining articles to their group, then appends each active
        /// filter. Every filter checks whether a WHERE is already present to choose between "
        /// WHERE" and " AND", so filters can be added in any combination. Text values have single
        /// quotes doubled before being placed inside quoted SQL literals.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e)
        {
            m_sql = "SELECT articulos.codigo AS codigo, articulos.descripcion AS descripcion, articulos.precio AS precio,existencia, existencia1, grupos.descripcion AS grupo "+
                    "FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo)";

            // The combo is a drop-down list, so its Text is always one of the loaded descriptions.
            // The filter matches on the group description, not on the key in claves_grupos.
            if (cb_grupo.Text != "Todos")
            {
                if (m_sql.Contains("WHERE"))
                {
                    m_sql += " AND grupos.descripcion='" + cb_grupo.Text.Replace("'", "''") + "'";
                }
                else 
                {
                    m_sql += " WHERE grupos.descripcion='" + cb_grupo.Text.Replace("'", "''") + "'";
                }
            }

            if (t_marca.Text != "")
            {
                if (m_sql.Contains("WHERE"))
                {
                    m_sql += " AND articulos.marca='" + t_marca.Text.Replace("'", "''") + "'";
                }
                else
                {
                    m_sql += " WHERE articulos.marca='" + t_marca.Text.Replace("'", "''") + "'";
                }
            }

            if (t_clasificacion.Text != "")
            {
                if (m_sql.Contains("WHERE"))
                {
                    m_sql += " AND articulos.clasificacion='" + t_clasificacion.Text.Replace("'", "''") + "'";
                }
                else
                {
                    m_sql += " WHERE articulos.clasificacion='" + t_clasificacion.Text.Replace("'", "''") + "'";
                }
            }

            // The connector is appended first and the condition after it, so exactly one of the
            // three radio buttons must be checked. Load guarantees this by checking r_inicie.
            if (t_descripcion.Text != "")
            {
                if (m_sql.Contains("WHERE"))
                {
                    m_sql+= " AND";
                }
                else
                {
                    m_sql += " WHERE";
                }
                // "Inicia con" gives a prefix pattern. For example, "tor" becomes LIKE 'tor%'.
                if (r_inicie.Checked)
                {
                    m_sql+= " articulos.descripcion LIKE '"+t_descripcion.Text.Replace("'", "''")+"%'";
                }

                if (r_no_inicie.Checked)
                {
                    m_sql+= " articulos.descripcion NOT LIKE '"+t_descripcion.Text.Replace("'", "''")+"%'";
                }

                if (r_incluya.Checked)
                {
                    // "Incluya" wraps the text on both sides. For example, "tor" becomes LIKE
                    // '%tor%' and matches it anywhere in the description.
                    m_sql+= " articulos.descripcion LIKE '%"+t_descripcion.Text.Replace("'", "''")+"%'";
                }
            }

            // Keeps an article when either stock column is positive, so an article with zero in
            // one column and stock in the other still appears.
            if (ch_existencia.Checked)
            {
                if (m_sql.Contains("WHERE"))
                {
                    m_sql += " AND (existencia > 0 OR existencia1 > 0)";
                }
                else
                {
                    m_sql += " WHERE (existencia > 0 OR existencia1 > 0)";
                }
            }

            if (r_normal.Checked)
            {
                m_sql+= " ORDER BY articulos.descripcion";
            }
            else if (r_tira.Checked)
            {
                // Sorting by group first is required for the ticket layout. The print handlers
                // emit a group header each time the group changes, so unsorted groups would repeat
                // their headers.
                m_sql+= " ORDER BY grupos.descripcion,articulos.descripcion";
            }

            // Set before either path runs, so the report form or the printed ticket can read the
            // title built from the chosen group.
            Globales.mp_nombre_reporte_teldalor = "Catálogo de productos del grupo " + cb_grupo.Text;

            if (r_normal.Checked)
            {
                // The normal path opens the report form modally and passes it the finished query.
                formReporteExistencia f = new formReporteExistencia();
                f.m_sql = m_sql;
                f.ShowDialog();
            }
            else if (r_tira.Checked)
            {
                // Printing proceeds only after the user confirms the ticket printer is ready.
                // Cancel ends the click without printing.
                if(MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)== DialogResult.OK)
                {
                    // When no ticket printer name is configured, the chosen PrintDocument keeps
                    // its current printer settings, which by default point to the system default
                    // printer.
                    if (Globales.mp_impresoraticket != "")
                    { 
                        if(Globales.mp_impresionticketmodo== Globales.mp_impresionmodografico)
                            printMatriz.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                        else
                        printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    }
                    // The same mode comparison as above picks which document prints, so the
                    // printer name is always set on the document that is actually printed.
                    if(Globales.mp_impresionticketmodo== Globales.mp_impresionmodografico)
                        printMatriz.Print();
                    else
                        printModoTexto.Print();
                }
                
            }
        }

        /// <summary>
        /// Groups must be loaded before the defaults are applied. The two Checked assignments
        /// ensure b_aceptar_Click always finds a description mode and a print type. Without them, a
        /// non-empty description would leave a bare WHERE or AND, and neither report path would
        /// run.
        /// </summary>
        private void formReporteCatalogoProductosFiltro_Load(object sender, EventArgs e)
        {
            cargar_grupos();
            r_inicie.Checked = true;
            r_normal.Checked = true;
        }

        /// <summary>
        /// Draws the whole ticket in graphic mode on one page, since HasMorePages is never set. The
        /// output is a header, then each row as a description line followed by a line of code,
        /// price and two stock columns, then blank advance lines and a footer.
        /// </summary>
        private void printMatriz_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font MyFont = new Font("Lucida Console", 9);
            Font MyFontBold = new Font("Lucida Console", 7);
            int PageA = 0;
            int PageF = 0;
            int PageV = 10;
            // With both margins at zero, the usable width equals the configured ticket width.
            int PageM = Globales.mp_ancho_hoja_ticket - PageA - PageF;//Tamaño del Item (Ancho)
            int h = 0;
            // Line height is the font height in the page's graphics units, rounded down to a whole
            // number. For example, 12.7 becomes 12. Every rectangle and every PageY step uses this
            // value.
            h = Convert.ToInt32(Math.Floor(MyFont.GetHeight(e.Graphics)).ToString("####0"));
            int PageY = PageV;
            // Para alinear la hoja al Centro
            StringFormat TextAlignment2 = new StringFormat();
            TextAlignment2.Alignment = StringAlignment.Center;

            // Alinear la hoja alineación derecha
            StringFormat TextAlignment1 = new StringFormat();
            TextAlignment1.Alignment = StringAlignment.Far;

            //Para justificar
            StringFormat TextAlignment3 = new StringFormat();
            TextAlignment3.Alignment = StringAlignment.Near;

            Rectangle r;
            // Names longer than 40 characters get a rectangle two lines tall so DrawString can
            // wrap them, and PageY advances by the same two lines.
            if (Globales.mp_empresa.Length > 40)
            {
                r = new Rectangle(PageA, PageY, PageM, h * 2);
                e.Graphics.DrawString(Globales.mp_empresa, MyFont, Brushes.Black, r, TextAlignment2);
                PageY += h * 2;
            }
            else 
            {
                r = new Rectangle(PageA, PageY, PageM, h );
                e.Graphics.DrawString(Globales.mp_empresa, MyFont, Brushes.Black, r, TextAlignment2);
                PageY +=  h;
            }

            if (Globales.mp_propietario.Length > 40)
            {
                r = new Rectangle(PageA, PageY, PageM, h * 2);
                e.Graphics.DrawString(Globales.mp_propietario, MyFont, Brushes.Black, r, TextAlignment2);
                PageY += h * 2;
            }
            else
            {
                r = new Rectangle(PageA, PageY, PageM, h);
                e.Graphics.DrawString(Globales.mp_propietario, MyFont, Brushes.Black, r, TextAlignment2);
                PageY += h;
            }
            
            Rectangle r1 = new Rectangle(PageA, PageY, PageM, h);
            e.Graphics.DrawRectangle(new Pen(Brushes.Black, 1 ), r1);
            // The timestamp is drawn right-aligned inside a one-pixel box of full width.
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), MyFont, Brushes.Black, r1, TextAlignment1);
            PageY += h;

            Rectangle r2 = new Rectangle(PageA, PageY, PageM, h);
            e.Graphics.DrawString("Existencias", MyFont, Brushes.Black, r2, TextAlignment2);
            PageY += h;

            Rectangle r3 = new Rectangle(PageA, PageY, PageM, h);
            e.Graphics.DrawString("=========================================", MyFont, Brushes.Black, r3, TextAlignment2);
            PageY += h;


            // Runs m_sql again at print time, so the ticket shows the current data rather than a
            // cached result.
            DataTable dt = function.inicia(m_sql, "reporteprecios");
            String grupo = "";
            foreach (DataRow dr in dt.Rows)
            {
                String m_codigo = dr["codigo"].ToString();
                String m_descripcion = dr["descripcion"].ToString();
                String m_precio = Convert.ToString(Convert.ToDouble(dr["precio"].ToString()).ToString("###0.00"));
                String m_existencia = dr["existencia"].ToString() != ""?dr["existencia"].ToString():"0";
                String m_existencia1 = dr["existencia1"].ToString() != ""?dr["existencia1"].ToString():"0";
                String m_grupo = dr["grupo"].ToString();

                // The first row always gets a header when its group is non-empty, because grupo
                // starts empty. Each header is preceded by a blank line of height h.
                if (grupo != m_grupo)
                {
                    PageY += h;
                    Rectangle go = new Rectangle(PageA, PageY, PageM, h);
                    e.Graphics.DrawString("***"+m_grupo+"***", MyFont, Brushes.Black, go, TextAlignment2);
                    PageY += h;
                    grupo = m_grupo;
                }

                Rectangle Drect1 = new Rectangle(PageA, PageY, PageM, h);
                e.Graphics.DrawString(m_descripcion, MyFont, Brushes.Black, Drect1, TextAlignment3);
                PageY += h;

                // At any width other than 180, the columns are 85, 60, 45 and 60 wide at x 0, 85,
                // 145 and 205. At 180, four 45-wide columns at 0, 45, 90 and 135 fill the width
                // exactly and use the 7-point font. The first stock value is boxed in both
                // layouts.
                if (PageM != 180)
                {
                    Rectangle Drect2 = new Rectangle(PageA, PageY, 85, h);
                    e.Graphics.DrawString(m_codigo, MyFont, Brushes.Black, Drect2, TextAlignment3);

                    Rectangle Drect3 = new Rectangle(PageA + 85, PageY, 60, h);
                    e.Graphics.DrawString("$"+ Convert.ToDouble(m_precio).ToString("###0.00"), MyFont, Brushes.Black, Drect3, TextAlignment1);

                    Rectangle Drect4 = new Rectangle(PageA + 145, PageY, 45, h);
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black, 1), Drect4);
                    e.Graphics.DrawString(Convert.ToDouble(m_existencia).ToString("###0.00"), MyFont, Brushes.Black, Drect4, TextAlignment1);

                    Rectangle Drect5 = new Rectangle(PageA + 205, PageY, 60, h);
                    e.Graphics.DrawString(Convert.ToDouble(m_existencia1).ToString("###0.00"), MyFont, Brushes.Black, Drect5, TextAlignment1);
                }
                else
                {
                    Rectangle Drect2 = new Rectangle(PageA, PageY, 45, h);
                    e.Graphics.DrawString(m_codigo, MyFontBold, Brushes.Black, Drect2, TextAlignment3);

                    Rectangle Drect3 = new Rectangle(PageA+45, PageY, 45, h);
                    e.Graphics.DrawString("$"+Convert.ToDouble(m_precio).ToString("###0.00"), MyFontBold, Brushes.Black, Drect3, TextAlignment1);

                    Rectangle Drect4 = new Rectangle(PageA +90, PageY, 45, h);
                    e.Graphics.DrawRectangle(new Pen(Brushes.Black, 1), Drect4);
                    e.Graphics.DrawString(Convert.ToDouble(m_existencia).ToString("###0.00"), MyFontBold, Brushes.Black, Drect4, TextAlignment1);

                    Rectangle Drect5 = new Rectangle(PageA+135, PageY, 45, h);
                    e.Graphics.DrawString(Convert.ToDouble(m_existencia1).ToString("###0.00"), MyFontBold, Brushes.Black, Drect5, TextAlignment1);
                }
                PageY += h;
            }

            // Draws Globales.mp_avance blank lines, each moving PageY down by h, so the footer
            // lands that many lines lower.
            for (int i = 0; i < Globales.mp_avance; i++)
            {
                Rectangle gb = new Rectangle(PageA, PageY, PageM, h);
                e.Graphics.DrawString(" ", MyFont, Brushes.Black, gb, TextAlignment2);
                PageY += h;
            }
            Font MyFont2 = new Font("Lucida Console", 7);

            Rectangle r4 = new Rectangle(PageA, PageY, PageM, h);
            e.Graphics.DrawString("TeldaLor-quabevo.com", MyFont2, Brushes.Black, r4, TextAlignment3);
            PageY += h;
        }

        /// <summary>
        /// Produces the same ticket in text mode. Each line is built as a padded string sized by a
        /// character count rather than by pixel columns, and all lines are drawn with a default
        /// StringFormat.
        /// </summary>
        private void printModoTexto_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font MyFont = new Font("Arial Narrow", 9);
            int PageA = 0;
            int PageF = 0;
            int PageV = 10;
            int PageM = Globales.mp_ancho_hoja_ticket - PageA - PageF;//Tamaño del Item (Ancho)
            int h = 0;
            h = Convert.ToInt32(Math.Floor(MyFont.GetHeight(e.Graphics)).ToString("####0"));
            int PageY = PageV;
            // Characters per line: 42 when the ticket width is 250, otherwise 32. The separator
            // and the row padding below use the same split.
            int numero_tamano = Globales.mp_ancho_hoja_ticket == 250 ? 42 : 32;
            // Para alinear la hoja al Centro
            StringFormat TextAlignment2 = new StringFormat();
            TextAlignment2.Alignment = StringAlignment.Center;

            // Alinear la hoja alineación derecha
            StringFormat TextAlignment1 = new StringFormat();
            TextAlignment1.Alignment = StringAlignment.Far;

            //Para justificar
            StringFormat TextAlignment3 = new StringFormat();
            TextAlignment3.Alignment = StringAlignment.Near;

            int cuenta_lineas = 1;
            // Lines needed for the name are the ceiling of length over line width. For example, a
            // 50-character name at width 250 needs ceil(50 / 42) = 2 lines, and the rectangle
            // height and PageY step both scale by that count.
            if (Globales.mp_empresa.Length > numero_tamano)
                cuenta_lineas = Convert.ToInt32(Math.Ceiling((Double)Globales.mp_empresa.Length / (Double)numero_tamano).ToString());

            Rectangle r = new Rectangle(PageA, PageY, PageM, (h * cuenta_lineas));
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, numero_tamano), MyFont, Brushes.Black, r, new StringFormat());
            PageY += h * cuenta_lineas;

            cuenta_lineas = 1;
            if (Globales.mp_propietario.Length > numero_tamano)
                cuenta_lineas = Convert.ToInt32(Math.Ceiling((Double)Globales.mp_propietario.Length / (Double)numero_tamano).ToString());
            Rectangle r1 = new Rectangle(PageA, PageY, PageM, h * cuenta_lineas);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, numero_tamano), MyFont, Brushes.Black, r1, new StringFormat());
            PageY += h * cuenta_lineas;
            
            Rectangle r2 = new Rectangle(PageA, PageY, PageM, h);
            e.Graphics.DrawString(function.rellenaespaciosizq(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), numero_tamano) + "\n", MyFont, Brushes.Black, r2, new StringFormat());
            PageY += h;

            Rectangle r3 = new Rectangle(PageA, PageY, PageM, h);
            e.Graphics.DrawString("Existencias" + "\n", MyFont, Brushes.Black, r3, new StringFormat());
            PageY += h;

            Rectangle r4 = new Rectangle(PageA, PageY, PageM, h);
            // The separator has 42 or 32 '=' characters, matching numero_tamano for the current
            // width.
            if(Globales.mp_ancho_hoja_ticket== 250)
                e.Graphics.DrawString("==========================================" + "\n", MyFont, Brushes.Black, r4, new StringFormat());
            else
            e.Graphics.DrawString("================================" + "\n", MyFont, Brushes.Black, r4, new StringFormat());
            PageY += h;


            DataTable dt = function.inicia(m_sql, "reporteprecios");
            String grupo = "";
            foreach (DataRow dr in dt.Rows)
            {
                String m_codigo = dr["codigo"].ToString();
                String m_descripcion = dr["descripcion"].ToString();
                String m_precio = Convert.ToString(Convert.ToDouble(dr["precio"].ToString()).ToString("###0.00"));
                String m_existencia = dr["existencia"].ToString() != "" ? dr["existencia"].ToString() : "0";
                String m_existencia1 = dr["existencia1"].ToString() != "" ? dr["existencia1"].ToString() : "0";
                String m_grupo = dr["grupo"].ToString();

                if (grupo != m_grupo)
                {
                    PageY += h;
                    Rectangle go = new Rectangle(PageA, PageY, PageM, h);
                    e.Graphics.DrawString("***" + m_grupo + "***", MyFont, Brushes.Black, go, TextAlignment2);
                    PageY += h;
                    grupo = m_grupo;
                }

                Rectangle Drect1 = new Rectangle(PageA, PageY, PageM, h);
                e.Graphics.DrawString(m_descripcion, MyFont, Brushes.Black, Drect1, TextAlignment3);
                PageY += h;

                

                Rectangle Drect5 = new Rectangle(PageA, PageY, PageM, h);
                // Column widths sum to the line width: 14 + 10 + 9 + 9 = 42 at width 250, and 13 +
                // 7 + 6 + 6 = 32 otherwise. Code and price go through rellenaespaciosder, and the
                // two stock values through rellenaespaciosizq.
                e.Graphics.DrawString(function.rellenaespaciosder(m_codigo, Globales.mp_ancho_hoja_ticket == 250?14:13)
                    + function.rellenaespaciosder("$"+Convert.ToDouble(m_precio).ToString("###0.00"),Globales.mp_ancho_hoja_ticket == 250 ?10:7)
                    + function.rellenaespaciosizq(Convert.ToDouble(m_existencia).ToString("###0.00"),Globales.mp_ancho_hoja_ticket == 250 ?9:6)
                    + function.rellenaespaciosizq(Convert.ToDouble(m_existencia1).ToString("###0.00"),Globales.mp_ancho_hoja_ticket == 250 ?9:6) + "\n", MyFont, Brushes.Black, Drect5, new StringFormat());

                PageY += h;
            }

            for (int i = 0; i < Globales.mp_avance; i++)
            {
                Rectangle gb = new Rectangle(PageA, PageY, PageM, h);
                e.Graphics.DrawString(" " + "\n", MyFont, Brushes.Black, gb, new StringFormat());
                PageY += h;
            }
            Font MyFont2 = new Font("Arial Narrow", 7);

            Rectangle r5 = new Rectangle(PageA, PageY, PageM, h);
            e.Graphics.DrawString("TeldaLor-quabevo.com" + "\n" + "." + "\n", MyFont2, Brushes.Black, r5, new StringFormat());
            // Advances two lines because the footer string contains two text lines.
            PageY += h*2;
        }

        /// <summary>
        /// Fits text to a 40-character line. Shorter text is preceded by half the spare width in
        /// spaces, for example 10 characters get (40 - 10) / 2 = 15 spaces and no trailing padding.
        /// Longer text is cut to its first 40 characters, and text of exactly 40 is returned
        /// unchanged.
        /// </summary>
        public string centrar_texto(string m_texto)
        {
            int m_numero = 0;
            string m_cadena = "";
            if (m_texto.Length < 40)
            {
                m_numero = (40 - m_texto.Length) / 2;
                for (int i = 0; i < m_numero; i++)
                {
                    m_cadena = m_cadena + " ";

                }
                m_cadena = m_cadena + m_texto;

            }
            else
            {
                if (m_texto.Length > 40)
                {
                    m_cadena = m_texto.Substring(0, 40);
                }
                else
                {
                    m_cadena = m_texto;
                }
            }
            return m_cadena;
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // b_cancelar is also the form's CancelButton with DialogResult Cancel, so Escape takes
            // the same exit.
            Close();
        }
    }
}
