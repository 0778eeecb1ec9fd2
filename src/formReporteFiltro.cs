/*
 * Collects report filters (group, marca, clasificación, a description match and a print type) and
 * turns them into a SQL query for one of three reports chosen by Globales.mp_tipo_reporte: lista
 * de precios, existencia or faltantes. On Load the group combo is filled from the grupos table. On
 * Aceptar, an aceptar_* method builds m_sql and either hands it to a report form shown modally or,
 * for the ticket type, calls Print on printMatriz40. The PrintPage handler reads the same
 * mp_tipo_reporte and m_sql, runs the query again and draws the whole ticket on one page with an
 * imprimir_* routine, stacking fixed-height lines downward. Closing the form clears
 * mp_tipo_reporte, so whoever opens the form must set that global first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TeldaLor {
    public partial class formReporteFiltro : Form {
        public string[] claves_grupos;
        /// <summary>
        /// cargar_grupos adds one empty string to this list and no group rows.
        /// </summary>
        List<string> Grupo = new List<string>();
        /// <summary>
        /// Query text shared between steps. Each aceptar_* method rebuilds it from scratch, and the
        /// PrintPage routines read it when Print runs, so it must be built before
        /// printMatriz40.Print is called. It is public, so code outside the form can read the last
        /// query built.
        /// </summary>
        public string m_sql = "";
        /// <summary>
        /// Filled only by the ticket branch of aceptar_lista_precios, to measure the ticket length.
        /// The print routines declare their own local table with the same name and query again.
        /// </summary>
        DataTable m_precios;
        public formReporteFiltro() {
            InitializeComponent();
        }

        /// <summary>
        /// Titles the window by report type; an unrecognised or empty mp_tipo_reporte keeps the
        /// designer title. It then fills the group list and preselects "Inicia con" and "Normal",
        /// so later runs start with one description mode and one print type checked.
        /// </summary>
        private void formReporteListaPreciosFiltro_Load(object sender, EventArgs e) {
            // The three case strings here must match those in b_aceptar_Click and
            // printMatriz40_PrintPage exactly, because all three switches read the same global.
            switch (Globales.mp_tipo_reporte) {
                case "lista de precios":
                    this.Text = "Filtro para el reporte lista de precios"; break;
                case "existencia":
                    this.Text = "Filtro para el reporte existencias"; break;
                case "faltantes":
                    this.Text = "Filtro para el reporte faltantes"; break;
            }
            cargar_grupos();
            // Radio buttons inside one group box are mutually exclusive. Checking these defaults
            // means the Checked tests in the aceptar_* methods always find exactly one description
            // mode and one print type set.
            r_inicie.Checked = true;
            r_normal.Checked = true;
        }

        private void cargar_grupos() {
            try {
                // function.inicia runs the query into a DataTable. If it or anything after it
                // throws, the empty catch swallows the exception, and the combo keeps whatever
                // items were already added, possibly none and with no selection.
                DataTable t = function.inicia("SELECT grupo,descripcion FROM grupos ORDER BY descripcion", "grupo");
                Grupo.Add("");
                cb_grupo.Items.Add("Todos");
                int indice = 0;
                claves_grupos = new string[t.Rows.Count + 1];
                for (int i = 0; i < t.Rows.Count; i++) {
                    cb_grupo.Items.Add(t.Rows[i]["descripcion"].ToString());
                    claves_grupos[i + 1] = t.Rows[i]["grupo"].ToString();
                }
                cb_grupo.SelectedIndex = 0;
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Close raises FormClosing, which clears Globales.mp_tipo_reporte. The designer also makes
        /// this button the form's CancelButton with DialogResult.Cancel, so pressing Escape reaches
        /// this handler too.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Dispatches on the same report type string as Load and the PrintPage handler. The form
        /// stays open afterwards, so the user can change the filters and run again.
        /// </summary>
        private void b_aceptar_Click(object sender, EventArgs e) {
            // mp_nombre_reporte_teldalor is set before the report form opens, so that form can read
            // the title. An unknown mp_tipo_reporte does nothing.
            switch (Globales.mp_tipo_reporte) {
                case "lista de precios":
                    Globales.mp_nombre_reporte_teldalor = "Lista de precios del grupo " + cb_grupo.Text.ToLower();
                    aceptar_lista_precios();
                    break;
                case "existencia":
                    Globales.mp_nombre_reporte_teldalor = "Existencias del grupo " + cb_grupo.Text.ToLower();
                    // Only when mp_clave is "0307" does the existencia report go through
                    // aceptar_existencia_feria, whose base query keeps only articles with
                    // existencia > 0. Every other clave uses aceptar_existencia, which has no
                    // stock condition.
                    if (Globales.mp_clave == "0307") {
                        aceptar_existencia_feria();
                    } else {
                        aceptar_existencia();
                    }
                    break;
                case "faltantes":
                    // As in the other branches, the title is stored before the query is built, so
                    // the report form opened below can read it.
                    Globales.mp_nombre_reporte_teldalor = "Faltantes del grupo " + cb_grupo.Text.ToLower();
                    aceptar_faltantes();
                    break;
            }
        }

        /// <summary>
        /// Builds m_sql from a base join of articulos to grupos, adds one condition per non-empty
        /// filter and an ORDER BY chosen by print type, then shows the report form or prints a
        /// ticket. Each condition is joined with WHERE if the text has none yet, and AND otherwise.
        /// Example: group Dulces and marca ROJA give "... WHERE grupos.descripcion='Dulces' AND
        /// articulos.marca='ROJA' ORDER BY articulos.descripcion".
        /// </summary>
        private void aceptar_lista_precios() {
            // The base query has no WHERE, so whichever filter is active first adds it. Column
            // aliases codigo, descripcion, precio and grupo are the names the print loops read
            // from each row.
            m_sql = "SELECT articulos.codigo AS codigo, articulos.descripcion AS descripcion, articulos.precio AS precio, grupos.descripcion AS grupo FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo)";
            if (cb_grupo.Text != "Todos") {
                if (m_sql.Contains("WHERE")) {
                    // texto_sql doubles single quotes, so a value such as Pan d'agua becomes 'Pan
                    // d''agua' inside the literal.
                    m_sql += " AND grupos.descripcion='" + texto_sql(cb_grupo.Text) + "'";
                } else {
                    m_sql += " WHERE grupos.descripcion='" + texto_sql(cb_grupo.Text) + "'";
                }
            }
            // Marca and clasificacion use exact equality. Their Leave handlers run
            // function.formato_textbox on the text when focus leaves the box, for example when the
            // Aceptar button is clicked.
            if (t_marca.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND articulos.marca='" + texto_sql(t_marca.Text) + "'";
                } else {
                    m_sql += " WHERE articulos.marca='" + texto_sql(t_marca.Text) + "'";
                }
            }
            if (t_clasificacion.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND articulos.clasificacion='" + texto_sql(t_clasificacion.Text) + "'";
                } else {
                    m_sql += " WHERE articulos.clasificacion='" + texto_sql(t_clasificacion.Text) + "'";
                }
            }
            // The description condition is one clause whose operator comes from the checked radio
            // button, appended after WHERE or AND. With the text CAB: Inicia con gives LIKE
            // 'CAB%', No inicie con gives NOT LIKE 'CAB%', and Incluya gives LIKE '%CAB%'.
            if (t_descripcion.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND";
                } else {
                    m_sql += " WHERE";
                }
                if (r_inicie.Checked) {
                    m_sql += " articulos.descripcion LIKE '" + texto_sql(t_descripcion.Text) + "%'";
                }
                if (r_no_inicie.Checked) {
                    m_sql += " articulos.descripcion NOT LIKE '" + texto_sql(t_descripcion.Text) + "%'";
                }
                if (r_incluya.Checked) {
                    m_sql += " articulos.descripcion LIKE '%" + texto_sql(t_descripcion.Text) + "%'";
                }
            }
            // Ticket output is sorted by group first because the print loops write a group header
            // each time the group name differs from the previous row. Sorting by description alone
            // would repeat a header whenever neighbouring rows came from different groups.
            if (r_normal.Checked) {
                m_sql += " ORDER BY articulos.descripcion";
            } else if (r_tira.Checked) {
                m_sql += " ORDER BY grupos.descripcion,articulos.descripcion";
            }
            // Normal output passes the finished query to the price list report form and waits for
            // it to close. Ticket output asks for confirmation first, and Cancel returns without
            // printing.
            if (r_normal.Checked) {
                formReporteListaPrecios f = new formReporteListaPrecios();
                f.m_sql = m_sql;
                f.ShowDialog();
            } else if (r_tira.Checked) {
                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                    // The length estimate below uses a fixed line height of 15, in the hundredths
                    // of an inch that PaperSize expects, instead of measuring the font as the
                    // print routines do.
                    Font fImpr = new Font("Lucida Console",9);
                    int m_margen_izquierdo = 0;
                    int m_margen_derecho = 0;
                    int m_margen_superior = 10;
                    int m_ancho_imp = Globales.mp_ancho_hoja_ticket - m_margen_izquierdo - m_margen_derecho;
                    int m_altura = 15;
                    int m_altura_inicial = m_margen_superior;
                    int m_ancho_inicial = m_margen_derecho;

                    // CALCULANDO TAMAÑO DEL TICKET
                    int m_correccion = 10;
                    // The estimate starts at 10 and adds 15 each for the company, owner, date,
                    // title and separator lines, reaching 85 before any data row.
                    m_correccion = m_correccion + (Globales.mp_empresa.Length > 40 ? m_altura : m_altura);
                    m_correccion = m_correccion + (Globales.mp_propietario.Length > 40 ? m_altura : m_altura);
                    m_correccion = m_correccion + m_altura;
                    m_correccion = m_correccion + m_altura;
                    m_correccion = m_correccion + m_altura;
                    string grupo = "";

                    // Runs the query once here to count groups and rows; printing runs it again
                    // inside the PrintPage routine.
                    m_precios = function.inicia(m_sql, "reporteprecios");

                    foreach (DataRow renglon in m_precios.Rows) {
                        int cantidad = 0;
                        string codigo = renglon["codigo"].ToString();
                        string descripcion = renglon["descripcion"].ToString();
                        // Converting precio here throws if the stored value is empty or not a
                        // number in the current culture, and that happens before anything prints.
                        string precio = Convert.ToString(Convert.ToDouble(renglon["precio"].ToString()).ToString("###0.00"));
                        string m_grupo = renglon["grupo"].ToString();
                        // A new group name costs two lines (a blank spacer plus the header), and
                        // every row costs two (description, then code and price), matching the
                        // drawing loop. Example: 3 rows in 2 groups add 2×30 + 3×30 = 150 to the
                        // base 85, giving 235.
                        if (grupo != m_grupo) {
                            m_correccion = m_correccion + m_altura;
                            m_correccion = m_correccion + m_altura;
                            grupo = m_grupo;
                        }
                        m_correccion = m_correccion + m_altura;
                        m_correccion = m_correccion + m_altura;
                    }
                    // Each of the Globales.mp_avance feed lines adds 15, and one more 15 covers
                    // the footer line. With mp_avance 2, the example above ends at 235 + 30 + 15 =
                    // 280.
                    for (int x = 0; x < Globales.mp_avance; x++) {
                        m_correccion = m_correccion + m_altura;
                    }
                    m_correccion = m_correccion + m_altura;
                    // PaperSize takes width and height in hundredths of an inch, so the ticket is
                    // 408 wide (4.08 inches) and as long as the estimate, e.g. 280 gives 2.8
                    // inches. aceptar_existencia and aceptar_faltantes set no paper size before
                    // printing.
                    printMatriz40.DefaultPageSettings.PaperSize = new PaperSize("ticket", 408, m_correccion);
                    
                    // An empty printer name leaves PrinterSettings unchanged, so the document
                    // prints to whatever printer it already targets.
                    if (Globales.mp_impresoraticket != "") {
                        printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    }
                    // Print raises PrintPage; printMatriz40_PrintPage picks the drawing routine.
                    // None of the routines sets HasMorePages, so everything lands on a single
                    // page.
                    printMatriz40.Print();
                }
            }
        }

        /// <summary>
        /// Same filter chain as aceptar_lista_precios, but the query also returns existencia and
        /// existencia1 and already contains WHERE articulos.existencia &gt; 0, so every active
        /// filter is appended with AND. Example: marca ROJA gives "... WHERE articulos.existencia
        /// &gt; 0 AND articulos.marca='ROJA'".
        /// </summary>
        private void aceptar_existencia_feria() {
            m_sql = "SELECT articulos.codigo AS codigo, articulos.descripcion AS descripcion, articulos.precio AS precio,existencia, existencia1, grupos.descripcion AS grupo FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo) WHERE articulos.existencia > 0";
            if (cb_grupo.Text != "Todos") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND grupos.descripcion='" + texto_sql(cb_grupo.Text) + "'";
                } else {
                    m_sql += " WHERE grupos.descripcion='" + texto_sql(cb_grupo.Text) + "'";
                }
            }
            if (t_marca.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND articulos.marca='" + texto_sql(t_marca.Text) + "'";
                } else {
                    m_sql += " WHERE articulos.marca='" + texto_sql(t_marca.Text) + "'";
                }
            }
            if (t_clasificacion.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND articulos.clasificacion='" + texto_sql(t_clasificacion.Text) + "'";
                } else {
                    m_sql += " WHERE articulos.clasificacion='" + texto_sql(t_clasificacion.Text) + "'";
                }
            }
            // Because the base query already has WHERE, the description clause always starts with
            // AND here.
            if (t_descripcion.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND";
                } else {
                    m_sql += " WHERE";
                }
                if (r_inicie.Checked) {
                    m_sql += " articulos.descripcion LIKE '" + texto_sql(t_descripcion.Text) + "%'";
                }
                if (r_no_inicie.Checked) {
                    m_sql += " articulos.descripcion NOT LIKE '" + texto_sql(t_descripcion.Text) + "%'";
                }
                if (r_incluya.Checked) {
                    m_sql += " articulos.descripcion LIKE '%" + texto_sql(t_descripcion.Text) + "%'";
                }
            }
            // Same ordering rule as the price list: group first for tickets, so the header logic
            // in imprimir_existencia prints one header per group.
            if (r_normal.Checked) {
                m_sql += " ORDER BY articulos.descripcion";
            } else if (r_tira.Checked) {
                m_sql += " ORDER BY grupos.descripcion,articulos.descripcion";
            }
            // Normal output opens formReporteExistencia with the query; the ticket path sets the
            // printer if one is configured and prints with the page settings printMatriz40 already
            // has.
            if (r_normal.Checked) {
                formReporteExistencia f = new formReporteExistencia();
                f.m_sql = m_sql;
                f.ShowDialog();
            } else if (r_tira.Checked) {
                // Only OK in the confirmation box leads to printing; Cancel returns to the filter
                // form with m_sql already rebuilt.
                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                    if (Globales.mp_impresoraticket != "") {
                        printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    }
                    printMatriz40.Print();
                }
            }
        }

        /// <summary>
        /// Builds the same existencia query as aceptar_existencia_feria but without the existencia
        /// &gt; 0 condition, so articles with zero or negative stock are included. The first active
        /// filter therefore adds the WHERE keyword.
        /// </summary>
        private void aceptar_existencia() {
            m_sql = "SELECT articulos.codigo AS codigo, articulos.descripcion AS descripcion, articulos.precio AS precio,existencia, existencia1, grupos.descripcion AS grupo FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo)";
            if (cb_grupo.Text != "Todos") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND grupos.descripcion='" + texto_sql(cb_grupo.Text) + "'";
                } else {
                    m_sql += " WHERE grupos.descripcion='" + texto_sql(cb_grupo.Text) + "'";
                }
            }
            if (t_marca.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND articulos.marca='" + texto_sql(t_marca.Text) + "'";
                } else {
                    m_sql += " WHERE articulos.marca='" + texto_sql(t_marca.Text) + "'";
                }
            }
            if (t_clasificacion.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND articulos.clasificacion='" + texto_sql(t_clasificacion.Text) + "'";
                } else {
                    m_sql += " WHERE articulos.clasificacion='" + texto_sql(t_clasificacion.Text) + "'";
                }
            }
            // The description clause follows the same rule as in the other builders; exactly one
            // of the three LIKE forms is appended.
            if (t_descripcion.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND";
                } else {
                    m_sql += " WHERE";
                }
                if (r_inicie.Checked) {
                    m_sql += " articulos.descripcion LIKE '" + texto_sql(t_descripcion.Text) + "%'";
                }
                if (r_no_inicie.Checked) {
                    m_sql += " articulos.descripcion NOT LIKE '" + texto_sql(t_descripcion.Text) + "%'";
                }
                if (r_incluya.Checked) {
                    m_sql += " articulos.descripcion LIKE '%" + texto_sql(t_descripcion.Text) + "%'";
                }
            }
            if (r_normal.Checked) {
                m_sql += " ORDER BY articulos.descripcion";
            } else if (r_tira.Checked) {
                m_sql += " ORDER BY grupos.descripcion,articulos.descripcion";
            }
            // With no filters and the Normal type, the query passed on is the bare join ordered by
            // article description.
            if (r_normal.Checked) {
                formReporteExistencia f = new formReporteExistencia();
                f.m_sql = m_sql;
                f.ShowDialog();
            } else if (r_tira.Checked) {
                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                    if (Globales.mp_impresoraticket != "") {
                        printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    }
                    printMatriz40.Print();
                }
            }
        }

        /// <summary>
        /// The base query computes total stock as existencia + existencia1 and faltante as minimo
        /// minus that total, and keeps only rows where minimo exceeds the total, so every faltante
        /// returned is positive. Example: minimo 10, existencia 3 and existencia1 2 give existencia
        /// 5 and faltante 5; minimo 5 with the same stock is left out. Filters are appended with
        /// AND.
        /// </summary>
        private void aceptar_faltantes() {
            // Under SQL NULL rules, a NULL in minimo, existencia or existencia1 makes the
            // comparison unknown, so that article is left out of the report.
            m_sql = "SELECT articulos.codigo AS codigo, articulos.descripcion AS descripcion,(existencia + existencia1) AS existencia,(minimo - (existencia + existencia1)) AS faltante, grupos.descripcion AS grupo FROM (articulos INNER JOIN grupos ON articulos.grupo=grupos.grupo) WHERE minimo>(existencia + existencia1)";
            if (cb_grupo.Text != "Todos") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND grupos.descripcion='" + texto_sql(cb_grupo.Text) + "'";
                } else {
                    m_sql += " WHERE grupos.descripcion='" + texto_sql(cb_grupo.Text) + "'";
                }
            }
            if (t_marca.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND articulos.marca='" + texto_sql(t_marca.Text) + "'";
                } else {
                    m_sql += " WHERE articulos.marca='" + texto_sql(t_marca.Text) + "'";
                }
            }
            if (t_clasificacion.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND articulos.clasificacion='" + texto_sql(t_clasificacion.Text) + "'";
                } else {
                    m_sql += " WHERE articulos.clasificacion='" + texto_sql(t_clasificacion.Text) + "'";
                }
            }
            if (t_descripcion.Text != "") {
                if (m_sql.Contains("WHERE")) {
                    m_sql += " AND";
                } else {
                    m_sql += " WHERE";
                }
                if (r_inicie.Checked) {
                    m_sql += " articulos.descripcion LIKE '" + texto_sql(t_descripcion.Text) + "%'";
                }
                if (r_no_inicie.Checked) {
                    m_sql += " articulos.descripcion NOT LIKE '" + texto_sql(t_descripcion.Text) + "%'";
                }
                if (r_incluya.Checked) {
                    m_sql += " articulos.descripcion LIKE '%" + texto_sql(t_descripcion.Text) + "%'";
                }
            }
            // Group-first ordering for tickets again keeps one header per group in
            // imprimir_faltantes.
            if (r_normal.Checked) {
                m_sql += " ORDER BY articulos.descripcion";
            } else if (r_tira.Checked) {
                m_sql += " ORDER BY grupos.descripcion,articulos.descripcion";
            }
            // Normal output opens formReporteFaltantes; ticket output confirms, sets the printer
            // if one is configured and prints.
            if (r_normal.Checked) {
                formReporteFaltantes f = new formReporteFaltantes();
                f.m_sql = m_sql;
                f.ShowDialog();
            } else if (r_tira.Checked) {
                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                    if (Globales.mp_impresoraticket != "") {
                        printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    }
                    printMatriz40.Print();
                }
            }
        }

        /// <summary>
        /// Chooses the drawing routine from Globales.mp_tipo_reporte, which must still hold the
        /// value used to build m_sql. For the price list, mp_impresionticketmodo equal to
        /// mp_impresionmodografico selects the pixel-positioned layout, and anything else the
        /// character-padded text layout. Existencia and faltantes go to their pixel-positioned
        /// routines, and an unknown type draws nothing.
        /// </summary>
        private void printMatriz40_PrintPage(object sender, PrintPageEventArgs e) {
            switch (Globales.mp_tipo_reporte) {
                case "lista de precios":
                    if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico) {
                        imprimir_lista_precios(sender, e);
                    } else {
                        imprimir_lista_precios_texto(sender, e);
                    }
                    break;
                case "existencia":
                    imprimir_existencia(sender, e);
                    break;
                case "faltantes":
                    imprimir_faltantes(sender, e);
                    break;
            }
        }
        /// <summary>
        /// Price list layout for a fixed width of 400 in Arial Narrow 10. Headers are centred by
        /// padding with spaces through centrar_texto rather than by StringFormat, and company and
        /// owner are cut to their first 40 characters. Each article takes two lines: the
        /// description, then the code at the left with the price right-aligned in a 100-wide box
        /// starting at x 160.
        /// </summary>
        private void imprimir_lista_precios2(object sender, PrintPageEventArgs e) {
            Font fImpr = new Font("Arial Narrow",10);
            int m_margen_izquierdo = 0;
            int m_margen_derecho = 0;
            int m_margen_superior = 10;
            int m_ancho_imp = 400 - m_margen_izquierdo - m_margen_derecho;
            // Line height is the font's height for this Graphics rounded down, e.g. 15.6 becomes
            // 15; the format and parse round trip keeps that integer. Every line advances the
            // cursor m_altura_inicial by exactly this amount.
            int m_altura = Convert.ToInt32(Math.Floor(fImpr.GetHeight(e.Graphics)).ToString("####0"));
            int m_altura_inicial = m_margen_superior;
            int m_ancho_inicial = m_margen_derecho;
            int m_largo_imp = 10;

            StringFormat InputAlignCenter = new StringFormat();
            InputAlignCenter.Alignment = StringAlignment.Center;
            StringFormat InputAlignRight = new StringFormat();
            InputAlignRight.Alignment = StringAlignment.Far;
            StringFormat InputAlignLeft = new StringFormat();
            InputAlignLeft.Alignment = StringAlignment.Near;

            Rectangle m_renglon;
            // Company text longer than 40 characters is cut to 40 so that one line suffices;
            // shorter text is centred by centrar_texto's leading spaces.
            if (Globales.mp_empresa.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(centrar_texto(Globales.mp_empresa.Substring(0, 40)), fImpr, Brushes.Black, m_renglon);
                m_altura_inicial = m_altura_inicial + m_altura;
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(centrar_texto(Globales.mp_empresa), fImpr, Brushes.Black, m_renglon);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            if (Globales.mp_propietario.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(centrar_texto(Globales.mp_propietario.Substring(0, 40)), fImpr, Brushes.Black, m_renglon);
                m_altura_inicial = m_altura_inicial + m_altura;
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(centrar_texto(Globales.mp_propietario), fImpr, Brushes.Black, m_renglon);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            // The date line is drawn without a StringFormat, so it starts at the left edge.
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + m_altura;

            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString(centrar_texto("Lista de precios"), fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + m_altura;
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("========================================", fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + m_altura;

            // The query runs again here with the current m_sql; for the ticket type, rows come
            // sorted by group, which keeps one header per group.
            DataTable m_precios = function.inicia(m_sql, "reporteprecios");
            string grupo = "";
            foreach (DataRow renglon in m_precios.Rows) {
                int cantidad = 0;
                string codigo = renglon["codigo"].ToString();
                string descripcion = renglon["descripcion"].ToString();
                string precio = Convert.ToString(Convert.ToDouble(renglon["precio"].ToString()).ToString("###0.00"));
                string m_grupo = renglon["grupo"].ToString();
                // grupo starts empty, so the first row prints a header unless its group name is
                // itself empty. Each header is preceded by one blank line.
                if (grupo != m_grupo) {
                    m_altura_inicial = m_altura_inicial + m_altura;
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                    e.Graphics.DrawString(centrar_texto("***" + m_grupo + "***"), fImpr, Brushes.Black, m_renglon);
                    m_altura_inicial = m_altura_inicial + m_altura;
                    grupo = m_grupo;
                }
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(descripcion, fImpr, Brushes.Black, m_renglon);
                m_altura_inicial = m_altura_inicial + m_altura;

                // Code and price share one line: the code in a 90-wide box at the left, and the
                // price right-aligned inside x 160 to 260.
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 90, m_altura);
                e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon);
                Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 160, m_altura_inicial, 100, m_altura);
                // precio is parsed back and reformatted with "###0.00", which keeps at least one
                // integer digit and two decimals: 0.5 prints $0.50 and 1234 prints $1234.00.
                e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);

                m_altura_inicial = m_altura_inicial + m_altura;
            }
            // Globales.mp_avance blank lines follow the data; zero or a negative value adds none.
            for (int x = 0; x < Globales.mp_avance; x++) {
                Rectangle m_linea = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(" ", fImpr, Brushes.Black, m_linea);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            // A centred dot is the last line drawn.
            e.Graphics.DrawString(".", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;
        }

        /// <summary>
        /// Graphic price list ticket, selected by printMatriz40_PrintPage. Width comes from
        /// Globales.mp_ancho_hoja_ticket, and centring and right alignment are done by StringFormat
        /// over full-width boxes. Company or owner text over 40 characters gets a box two lines
        /// tall so DrawString can wrap it, and the cursor then moves down two lines instead of one.
        /// </summary>
        private void imprimir_lista_precios(object sender, PrintPageEventArgs e) {
            Font fImpr = new Font("Lucida Console", 9);
            int m_margen_izquierdo = 0;
            int m_margen_derecho = 0;
            int m_margen_superior = 10;
            int m_ancho_imp = Globales.mp_ancho_hoja_ticket - m_margen_izquierdo - m_margen_derecho;
            int m_altura = Convert.ToInt32(Math.Floor(fImpr.GetHeight(e.Graphics)).ToString("####0"));
            int m_altura_inicial = m_margen_superior;
            int m_ancho_inicial = m_margen_derecho;
            int m_largo_imp = 0;

            StringFormat InputAlignCenter = new StringFormat();
            InputAlignCenter.Alignment = StringAlignment.Center;
            StringFormat InputAlignRight = new StringFormat();
            InputAlignRight.Alignment = StringAlignment.Far;
            StringFormat InputAlignLeft = new StringFormat();
            InputAlignLeft.Alignment = StringAlignment.Near;

            Rectangle m_renglon;
            if (Globales.mp_empresa.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * 2);
                e.Graphics.DrawString(Globales.mp_empresa, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + (m_altura * 2);
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(Globales.mp_empresa, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            if (Globales.mp_propietario.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * 2);
                e.Graphics.DrawString(Globales.mp_propietario, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + (m_altura * 2);
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(Globales.mp_propietario, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            // The date is right-aligned across the full ticket width.
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), fImpr, Brushes.Black, m_renglon, InputAlignRight);
            m_altura_inicial = m_altura_inicial + m_altura;

            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("Lista de precios", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("=========================================", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;

            DataTable m_precios = function.inicia(m_sql, "reporteprecios");
            string grupo = "";
            // Each row reads codigo, descripcion, precio and grupo by the aliases set in
            // aceptar_lista_precios; a query without those columns throws here.
            foreach (DataRow renglon in m_precios.Rows) {
                int cantidad = 0;
                string codigo = renglon["codigo"].ToString();
                string descripcion = renglon["descripcion"].ToString();
                string precio = Convert.ToString(Convert.ToDouble(renglon["precio"].ToString()).ToString("###0.00"));
                string m_grupo = renglon["grupo"].ToString();
                // Header rule as elsewhere: one blank line, then the group name between asterisks,
                // printed whenever the name differs from the previous row's.
                if (grupo != m_grupo) {
                    m_altura_inicial = m_altura_inicial + m_altura;
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                    e.Graphics.DrawString("***" + m_grupo + "***", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                    m_altura_inicial = m_altura_inicial + m_altura;
                    grupo = m_grupo;
                }
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(descripcion, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                m_altura_inicial = m_altura_inicial + m_altura;
                // A 180-wide ticket uses a narrower layout: code in 0 to 80 and price
                // right-aligned in 80 to 180, ending exactly at the paper edge. Any other width
                // puts the code in 0 to 90 and the price in 150 to 250.
                if (m_ancho_imp != 180) {
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 90, m_altura);
                    e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                    Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 150, m_altura_inicial, 100, m_altura);
                    e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);
                } else {
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 80, m_altura);
                    e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                    Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 80, m_altura_inicial, 100, m_altura);
                    e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);
                }
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            // Feed lines as in the other routines: mp_avance blank lines, each advancing one line
            // height.
            for (int x = 0; x < Globales.mp_avance; x++) {
                Rectangle m_linea = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(" ", fImpr, Brushes.Black, m_linea, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            // The closing line uses a 7-point font but still advances by the 9-point line height
            // measured above.
            Font finfo = new Font("Lucida Console", 7);
            Rectangle m_linea2 = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("TeldaLor-tienda.example", finfo, Brushes.Black, m_linea2, InputAlignLeft);
            m_altura_inicial = m_altura_inicial + m_altura;
        }

        /// <summary>
        /// Stock ticket with the same header block as imprimir_lista_precios, titled Existencias.
        /// Each article gets a description line followed by a line with code, price and total
        /// stock, with column positions depending on whether the ticket is 180 wide.
        /// </summary>
        private void imprimir_existencia(object sender, PrintPageEventArgs e) {
            Font fImpr = new Font("Lucida Console",9);
            int m_margen_izquierdo = 0;
            int m_margen_derecho = 0;
            int m_margen_superior = 10;
            int m_ancho_imp = Globales.mp_ancho_hoja_ticket - m_margen_izquierdo - m_margen_derecho;
            int m_altura = Convert.ToInt32(Math.Floor(fImpr.GetHeight(e.Graphics)).ToString("####0"));
            int m_altura_inicial = m_margen_superior;
            int m_ancho_inicial = m_margen_derecho;
            int m_largo_imp = 0;

            StringFormat InputAlignCenter = new StringFormat();
            InputAlignCenter.Alignment = StringAlignment.Center;
            StringFormat InputAlignRight = new StringFormat();
            InputAlignRight.Alignment = StringAlignment.Far;
            StringFormat InputAlignLeft = new StringFormat();
            InputAlignLeft.Alignment = StringAlignment.Near;

            Rectangle m_renglon;
            if (Globales.mp_empresa.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * 2);
                e.Graphics.DrawString(Globales.mp_empresa, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + (m_altura * 2);
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(Globales.mp_empresa, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            if (Globales.mp_propietario.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * 2);
                e.Graphics.DrawString(Globales.mp_propietario, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + (m_altura * 2);
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(Globales.mp_propietario, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), fImpr, Brushes.Black, m_renglon, InputAlignRight);
            m_altura_inicial = m_altura_inicial + m_altura;

            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("Existencias", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("=========================================", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;

            DataTable m_precios = function.inicia(m_sql, "reporteprecios");
            string grupo = "";
            foreach (DataRow renglon in m_precios.Rows) {
                int cantidad = 0;
                string codigo = renglon["codigo"].ToString();
                string descripcion = renglon["descripcion"].ToString();
                string precio = Convert.ToString(Convert.ToDouble(renglon["precio"].ToString()).ToString("###0.00"));
                // A database NULL turns into "" through ToString, and an empty existencia or
                // existencia1 is replaced by "0" so the sum below can be parsed. Example:
                // existencia "3" and existencia1 "" give 3 + 0 and print 3.00.
                string existencia = (renglon["existencia"].ToString() != "" ? renglon["existencia"].ToString() : "0");
                string existencia1 = (renglon["existencia1"].ToString() != "" ? renglon["existencia1"].ToString() : "0");
                string m_grupo = renglon["grupo"].ToString();
                if (grupo != m_grupo) {
                    m_altura_inicial = m_altura_inicial + m_altura;
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                    e.Graphics.DrawString("***" + m_grupo + "***", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                    m_altura_inicial = m_altura_inicial + m_altura;
                    grupo = m_grupo;
                }
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(descripcion, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                m_altura_inicial = m_altura_inicial + m_altura;
                // Widths other than 180 place the code at 0 to 95, the price right-aligned in 95
                // to 165 and the stock in 165 to 235. At 180 the columns shrink to 0 to 70, 70 to
                // 115 and 115 to 180, so the stock ends on the paper edge.
                if (m_ancho_imp != 180) {
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 95, m_altura);
                    e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                    Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 95, m_altura_inicial, 70, m_altura);
                    e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);
                    Rectangle m_renglon_cantidad2 = new Rectangle(m_margen_izquierdo + 165, m_altura_inicial, 70, m_altura);
                    // The stock printed is existencia1 plus existencia, formatted with two
                    // decimals; 2.5 and 1 give 3.50.
                    e.Graphics.DrawString(Convert.ToDouble(Convert.ToDouble(existencia1) + Convert.ToDouble(existencia)).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad2, InputAlignRight);
                } else {
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 70, m_altura);
                    e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                    Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 70, m_altura_inicial, 45, m_altura);
                    e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);
                    Rectangle m_renglon_cantidad2 = new Rectangle(m_margen_izquierdo + 115, m_altura_inicial, 65, m_altura);
                    e.Graphics.DrawString(Convert.ToDouble(Convert.ToDouble(existencia1) + Convert.ToDouble(existencia)).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad2, InputAlignRight);
                }
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            for (int x = 0; x < Globales.mp_avance; x++) {
                Rectangle m_linea = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(" ", fImpr, Brushes.Black, m_linea, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            Font finfo = new Font("Lucida Console", 7);
            Rectangle m_linea2 = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("TeldaLor-tienda.example", finfo, Brushes.Black, m_linea2, InputAlignLeft);
            m_altura_inicial = m_altura_inicial + m_altura;
        }

        /// <summary>
        /// Faltantes ticket: a header titled Faltantes, then a description line and a line with
        /// code, total stock and faltante, taken from the computed columns of aceptar_faltantes'
        /// query.
        /// </summary>
        private void imprimir_faltantes(object sender, PrintPageEventArgs e) {
            Font fImpr = new Font("Lucida Console",9);
            int m_margen_izquierdo = 0;
            int m_margen_derecho = 0;
            int m_margen_superior = 10;
            int m_ancho_imp = Globales.mp_ancho_hoja_ticket - m_margen_izquierdo - m_margen_derecho;
            int m_altura = Convert.ToInt32(Math.Floor(fImpr.GetHeight(e.Graphics)).ToString("####0"));
            int m_altura_inicial = m_margen_superior;
            int m_ancho_inicial = m_margen_derecho;
            int m_largo_imp = 0;

            StringFormat InputAlignCenter = new StringFormat();
            InputAlignCenter.Alignment = StringAlignment.Center;
            StringFormat InputAlignRight = new StringFormat();
            InputAlignRight.Alignment = StringAlignment.Far;
            StringFormat InputAlignLeft = new StringFormat();
            InputAlignLeft.Alignment = StringAlignment.Near;

            // renglon 1
            Rectangle m_renglon;
            if (Globales.mp_empresa.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * 2);
                e.Graphics.DrawString(Globales.mp_empresa, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + (m_altura * 2);
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(Globales.mp_empresa, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            if (Globales.mp_propietario.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * 2);
                e.Graphics.DrawString(Globales.mp_propietario, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + (m_altura * 2);
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(Globales.mp_propietario, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), fImpr, Brushes.Black, m_renglon, InputAlignRight);
            m_altura_inicial = m_altura_inicial + m_altura;

            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("Faltantes", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("=========================================", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;

            DataTable m_precios = function.inicia(m_sql, "reporteprecios");
            string grupo = "";
            foreach (DataRow renglon in m_precios.Rows) {
                int cantidad = 0;
                string codigo = renglon["codigo"].ToString();
                string descripcion = renglon["descripcion"].ToString();
                // Empty values become "0" before parsing, as in imprimir_existencia; faltante is
                // already minimo minus total stock, computed by the database.
                string existencia = (renglon["existencia"].ToString() != "" ? renglon["existencia"].ToString() : "0");
                string faltante = (renglon["faltante"].ToString() != "" ? renglon["faltante"].ToString() : "0");
                string m_grupo = renglon["grupo"].ToString();
                if (grupo != m_grupo) {
                    m_altura_inicial = m_altura_inicial + m_altura;
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                    e.Graphics.DrawString("***" + m_grupo + "***", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                    m_altura_inicial = m_altura_inicial + m_altura;
                    grupo = m_grupo;
                }
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(descripcion, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                m_altura_inicial = m_altura_inicial + m_altura;
                // Column positions for widths other than 180 are code 0 to 95, existencia
                // right-aligned in 105 to 165 and faltante in 185 to 245. At 180 they are 0 to 70,
                // 70 to 125 and 125 to 180.
                if (m_ancho_imp != 180) {
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 95, m_altura);
                    e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                    Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 105, m_altura_inicial, 60, m_altura);
                    e.Graphics.DrawString(Convert.ToDouble(existencia).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);
                    Rectangle m_renglon_cantidad2 = new Rectangle(m_margen_izquierdo + 185, m_altura_inicial, 60, m_altura);
                    e.Graphics.DrawString(Convert.ToDouble(faltante).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad2, InputAlignRight);
                } else {
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 70, m_altura);
                    e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                    Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 70, m_altura_inicial, 55, m_altura);
                    e.Graphics.DrawString(Convert.ToDouble(existencia).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);
                    Rectangle m_renglon_cantidad2 = new Rectangle(m_margen_izquierdo + 125, m_altura_inicial, 55, m_altura);
                    e.Graphics.DrawString(Convert.ToDouble(faltante).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad2, InputAlignRight);
                }
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            for (int x = 0; x < Globales.mp_avance; x++) {
                Rectangle m_linea = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(" ", fImpr, Brushes.Black, m_linea, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            Font finfo = new Font("Lucida Console", 7);
            Rectangle m_linea2 = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("TeldaLor-tienda.example", finfo, Brushes.Black, m_linea2, InputAlignLeft);
            m_altura_inicial = m_altura_inicial + m_altura;
        }

        /// <summary>
        /// Text-mode price list: lines are built as padded character strings with trailing newlines
        /// through the function helpers, then drawn in Arial Narrow 9 into full-width boxes.
        /// m_altura_maxima is the number of characters per line, 42 for a 250-wide ticket and 32
        /// otherwise, and it drives wrapping, padding and the separator length.
        /// </summary>
        private void imprimir_lista_precios_texto(object sender, PrintPageEventArgs e) {
            Int32 m_altura_maxima = (Globales.mp_ancho_hoja_ticket != 250 ? 32 : 42);
            Font fImpr = new Font("Arial Narrow",9);
            int m_margen_izquierdo = 0;
            int m_margen_derecho = 0;
            int m_margen_superior = 10;
            int m_ancho_imp = Globales.mp_ancho_hoja_ticket - m_margen_izquierdo - m_margen_derecho;
            int m_altura = Convert.ToInt32(Math.Floor(fImpr.GetHeight(e.Graphics)).ToString("####0"));
            // The code and price field widths add up to the line width: 26 + 16 = 42 at width 250,
            // and 20 + 12 = 32 otherwise. The code is padded to m_ancho_desc and the price to
            // m_ancho_cod when each row is drawn.
            int m_ancho_cod = (Globales.mp_ancho_hoja_ticket != 250 ? 12 : 16);
            int m_ancho_desc = (Globales.mp_ancho_hoja_ticket != 250 ? 20 : 26);
            int m_altura_inicial = m_margen_superior;
            int m_ancho_inicial = m_margen_derecho;
            int m_largo_imp = 0;

            StringFormat InputAlignCenter = new StringFormat();
            InputAlignCenter.Alignment = StringAlignment.Center;
            StringFormat InputAlignRight = new StringFormat();
            InputAlignRight.Alignment = StringAlignment.Far;
            StringFormat InputAlignLeft = new StringFormat();
            InputAlignLeft.Alignment = StringAlignment.Near;

            Rectangle m_renglon;
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            // A lone dot line starts the ticket before the header.
            e.Graphics.DrawString(".\n", fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + m_altura;
            int total_altura = 1;
            // total_altura is the number of lines the company text needs at m_altura_maxima
            // characters each, rounded up. For example, 70 characters at 42 per line give
            // ceil(1.67) = 2, and the box and the cursor grow by two lines; text at or below the
            // limit stays at one line.
            if (Globales.mp_empresa.Length > m_altura_maxima) {
                total_altura = Convert.ToInt32(Math.Ceiling((double)Globales.mp_empresa.Length / (double)m_altura_maxima).ToString());
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * total_altura);
            // The box height follows total_altura, so the text returned by function.dividetexto
            // for this width has room.
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, m_altura_maxima), fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + (m_altura * total_altura);
            total_altura = 1;
            if (Globales.mp_propietario.Length > m_altura_maxima) {
                // Same line count rule for the owner text, recomputed after total_altura is reset
                // to 1.
                total_altura = Convert.ToInt32(Math.Ceiling((double)Globales.mp_propietario.Length / (double)m_altura_maxima).ToString());
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * total_altura);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, m_altura_maxima), fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + (m_altura * total_altura);
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            // The date string goes through function.rellenaespaciosizq with the line width, then
            // is drawn without a StringFormat.
            e.Graphics.DrawString(function.rellenaespaciosizq(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), m_altura_maxima) + "\n", fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + m_altura;

            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString(function.centratexto("Lista de precios", m_altura_maxima) + "\n", fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + m_altura;
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            // The separator length matches the line width: 42 equals signs at width 250 and 32
            // otherwise.
            if (Globales.mp_ancho_hoja_ticket == 250) {
                e.Graphics.DrawString("==========================================\n", fImpr, Brushes.Black, m_renglon);
            } else {
                e.Graphics.DrawString("================================\n", fImpr, Brushes.Black, m_renglon);
            }
            m_altura_inicial = m_altura_inicial + m_altura;

            DataTable m_precios = function.inicia(m_sql, "reporteprecios");
            string grupo = "";
            foreach (DataRow renglon in m_precios.Rows) {
                int cantidad = 0;
                string codigo = renglon["codigo"].ToString();
                string descripcion = renglon["descripcion"].ToString();
                string precio = Convert.ToString(Convert.ToDouble(renglon["precio"].ToString()).ToString("###0.00"));
                string m_grupo = renglon["grupo"].ToString();
                if (grupo != m_grupo) {
                    m_altura_inicial = m_altura_inicial + m_altura;
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                    // Group headers here are centred by StringFormat rather than by character
                    // padding.
                    e.Graphics.DrawString("***" + m_grupo + "***", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                    m_altura_inicial = m_altura_inicial + m_altura;
                    grupo = m_grupo;
                }
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(descripcion, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                m_altura_inicial = m_altura_inicial + m_altura;
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                // Code and price are joined into one string padded to m_ancho_desc and m_ancho_cod
                // characters. At width 250 that is a 26-character code field followed by a
                // 16-character price field such as $12.50.
                e.Graphics.DrawString(function.rellenaespaciosder(codigo, m_ancho_desc) + function.rellenaespaciosizq("$" + Convert.ToDouble(precio).ToString("###0.00"), m_ancho_cod) + "\n", fImpr, Brushes.Black, m_renglon);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            for (int x = 0; x < Globales.mp_avance; x++) {
                Rectangle m_linea = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(" \n", fImpr, Brushes.Black, m_linea, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            Font finfo = new Font("Arial Narrow", 7);
            Rectangle m_linea2 = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            // Footer in 7-point type, followed by a dot line.
            e.Graphics.DrawString("TeldaLor-tienda.example\n.\n", finfo, Brushes.Black, m_linea2, InputAlignLeft);
            m_altura_inicial = m_altura_inicial + m_altura;
        }

        /// <summary>
        /// Stock ticket that wraps the company and owner with function.dividetexto at
        /// m_altura_maxima characters, like the text price list. Article rows use fixed pixel
        /// columns whatever the ticket width: code 0 to 95, price 95 to 165 and stock 165 to 235.
        /// </summary>
        private void imprimir_existencia_texto(object sender, PrintPageEventArgs e) {
            Int32 m_altura_maxima = (Globales.mp_ancho_hoja_ticket != 250 ? 32 : 42);
            Font fImpr = new Font("Arial Narrow",9);
            int m_margen_izquierdo = 0;
            int m_margen_derecho = 0;
            int m_margen_superior = 10;
            int m_ancho_imp = Globales.mp_ancho_hoja_ticket - m_margen_izquierdo - m_margen_derecho;
            int m_altura = Convert.ToInt32(Math.Floor(fImpr.GetHeight(e.Graphics)).ToString("####0"));
            int m_altura_inicial = m_margen_superior;
            int m_ancho_inicial = m_margen_derecho;
            int m_largo_imp = 0;

            StringFormat InputAlignCenter = new StringFormat();
            InputAlignCenter.Alignment = StringAlignment.Center;
            StringFormat InputAlignRight = new StringFormat();
            InputAlignRight.Alignment = StringAlignment.Far;
            StringFormat InputAlignLeft = new StringFormat();
            InputAlignLeft.Alignment = StringAlignment.Near;

            int total_altura = 1;
            // Line count for the wrapped company text, rounded up as in
            // imprimir_lista_precios_texto; e.g. 40 characters at 32 per line need 2 lines.
            if (Globales.mp_empresa.Length > m_altura_maxima) {
                total_altura = Convert.ToInt32(Math.Ceiling((double)Globales.mp_empresa.Length / (double)m_altura_maxima).ToString());
            }
            Rectangle m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * total_altura);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, m_altura_maxima), fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + (m_altura * total_altura);
            total_altura = 1;
            if (Globales.mp_propietario.Length > m_altura_maxima) {
                total_altura = Convert.ToInt32(Math.Ceiling((double)Globales.mp_propietario.Length / (double)m_altura_maxima).ToString());
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * total_altura);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, m_altura_maxima), fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + (m_altura * total_altura);
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString(function.rellenaespaciosizq(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), m_altura_maxima) + "\n", fImpr, Brushes.Black, m_renglon);
            m_altura_inicial = m_altura_inicial + m_altura;

            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            // The title is padded by function.centratexto and also centred by StringFormat.
            e.Graphics.DrawString(function.centratexto("Existencias",m_altura_maxima) + "\n", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("=========================================", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;

            DataTable m_precios = function.inicia(m_sql, "reporteprecios");
            string grupo = "";
            foreach (DataRow renglon in m_precios.Rows) {
                int cantidad = 0;
                string codigo = renglon["codigo"].ToString();
                string descripcion = renglon["descripcion"].ToString();
                string precio = Convert.ToString(Convert.ToDouble(renglon["precio"].ToString()).ToString("###0.00"));
                // NULL stock values become "0" before the sum, as in imprimir_existencia.
                string existencia = (renglon["existencia"].ToString() != "" ? renglon["existencia"].ToString() : "0");
                string existencia1 = (renglon["existencia1"].ToString() != "" ? renglon["existencia1"].ToString() : "0");
                string m_grupo = renglon["grupo"].ToString();
                if (grupo != m_grupo) {
                    m_altura_inicial = m_altura_inicial + m_altura;
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                    e.Graphics.DrawString("***" + m_grupo + "***", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                    m_altura_inicial = m_altura_inicial + m_altura;
                    grupo = m_grupo;
                }
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(descripcion, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                m_altura_inicial = m_altura_inicial + m_altura;
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 95, m_altura);
                e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 95, m_altura_inicial, 70, m_altura);
                e.Graphics.DrawString("$" + Convert.ToDouble(precio).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);
                Rectangle m_renglon_cantidad2 = new Rectangle(m_margen_izquierdo + 165, m_altura_inicial, 70, m_altura);
                e.Graphics.DrawString(Convert.ToDouble(Convert.ToDouble(existencia1) + Convert.ToDouble(existencia)).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad2, InputAlignRight);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            for (int x = 0; x < Globales.mp_avance; x++) {
                Rectangle m_linea = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(" ", fImpr, Brushes.Black, m_linea, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            Font finfo = new Font("Lucida Console", 7);
            Rectangle m_linea2 = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("TeldaLor-tienda.example", finfo, Brushes.Black, m_linea2, InputAlignLeft);
            m_altura_inicial = m_altura_inicial + m_altura;
        }

        /// <summary>
        /// Draws the same Lucida Console 9 layout as imprimir_faltantes' wider branch. Company and
        /// owner use the 40-character two-line rule, and rows use fixed columns (code 0 to 95,
        /// existencia 105 to 165, faltante 185 to 245) regardless of Globales.mp_ancho_hoja_ticket.
        /// </summary>
        private void imprimir_faltantes_texto(object sender, PrintPageEventArgs e) {
            Font fImpr = new Font("Lucida Console",9);
            int m_margen_izquierdo = 0;
            int m_margen_derecho = 0;
            int m_margen_superior = 10;
            int m_ancho_imp = Globales.mp_ancho_hoja_ticket - m_margen_izquierdo - m_margen_derecho;
            int m_altura = Convert.ToInt32(Math.Floor(fImpr.GetHeight(e.Graphics)).ToString("####0"));
            int m_altura_inicial = m_margen_superior;
            int m_ancho_inicial = m_margen_derecho;
            int m_largo_imp = 0;

            StringFormat InputAlignCenter = new StringFormat();
            InputAlignCenter.Alignment = StringAlignment.Center;
            StringFormat InputAlignRight = new StringFormat();
            InputAlignRight.Alignment = StringAlignment.Far;
            StringFormat InputAlignLeft = new StringFormat();
            InputAlignLeft.Alignment = StringAlignment.Near;

            // renglon 1
            Rectangle m_renglon;
            if (Globales.mp_empresa.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * 2);
                e.Graphics.DrawString(Globales.mp_empresa, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + (m_altura * 2);
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(Globales.mp_empresa, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            if (Globales.mp_propietario.Length > 40) {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura * 2);
                e.Graphics.DrawString(Globales.mp_propietario, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + (m_altura * 2);
            } else {
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(Globales.mp_propietario, fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), fImpr, Brushes.Black, m_renglon, InputAlignRight);
            m_altura_inicial = m_altura_inicial + m_altura;

            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("Faltantes", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;
            m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("=========================================", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
            m_altura_inicial = m_altura_inicial + m_altura;

            DataTable m_precios = function.inicia(m_sql, "reporteprecios");
            string grupo = "";
            foreach (DataRow renglon in m_precios.Rows) {
                int cantidad = 0;
                string codigo = renglon["codigo"].ToString();
                string descripcion = renglon["descripcion"].ToString();
                // Empty existencia or faltante values are printed as 0.00.
                string existencia = (renglon["existencia"].ToString() != "" ? renglon["existencia"].ToString() : "0");
                string faltante = (renglon["faltante"].ToString() != "" ? renglon["faltante"].ToString() : "0");
                string m_grupo = renglon["grupo"].ToString();
                if (grupo != m_grupo) {
                    m_altura_inicial = m_altura_inicial + m_altura;
                    m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                    e.Graphics.DrawString("***" + m_grupo + "***", fImpr, Brushes.Black, m_renglon, InputAlignCenter);
                    m_altura_inicial = m_altura_inicial + m_altura;
                    grupo = m_grupo;
                }
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(descripcion, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                m_altura_inicial = m_altura_inicial + m_altura;
                m_renglon = new Rectangle(m_margen_izquierdo, m_altura_inicial, 95, m_altura);
                e.Graphics.DrawString(codigo, fImpr, Brushes.Black, m_renglon, InputAlignLeft);
                Rectangle m_renglon_cantidad = new Rectangle(m_margen_izquierdo + 105, m_altura_inicial, 60, m_altura);
                e.Graphics.DrawString(Convert.ToDouble(existencia).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad, InputAlignRight);
                Rectangle m_renglon_cantidad2 = new Rectangle(m_margen_izquierdo + 185, m_altura_inicial, 60, m_altura);
                e.Graphics.DrawString(Convert.ToDouble(faltante).ToString("###0.00"), fImpr, Brushes.Black, m_renglon_cantidad2, InputAlignRight);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            for (int x = 0; x < Globales.mp_avance; x++) {
                Rectangle m_linea = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
                e.Graphics.DrawString(" ", fImpr, Brushes.Black, m_linea, InputAlignCenter);
                m_altura_inicial = m_altura_inicial + m_altura;
            }
            Font finfo = new Font("Lucida Console", 7);
            Rectangle m_linea2 = new Rectangle(m_margen_izquierdo, m_altura_inicial, m_ancho_imp, m_altura);
            e.Graphics.DrawString("TeldaLor-tienda.example", finfo, Brushes.Black, m_linea2, InputAlignLeft);
            m_altura_inicial = m_altura_inicial + m_altura;
        }

        /// <summary>
        /// Centres text in a 40-character field by left-padding with spaces; text of exactly 40
        /// characters comes back unchanged, and longer text is cut to its first 40. Example: "Lista
        /// de precios" (16 characters) gets (40 − 16) / 2 = 12 spaces; 39 characters get (40 − 39)
        /// / 2 = 0. A null argument throws on .Length.
        /// </summary>
        public string centrar_texto(string m_texto) {
            int ajuste = 0;
            string texto = "";
            if (m_texto.Length < 40) {
                ajuste = (40 - m_texto.Length) / 2;
                for (int x = 0; x < ajuste; x++) {
                    texto += " ";
                }
                texto += m_texto;
            } else {
                if (m_texto.Length > 40) {
                    texto = m_texto.Substring(0, 40);
                } else {
                    texto = m_texto;
                }
            }
            return texto;
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal: null becomes empty, and each ' becomes
        /// '', so Pan d'agua appears in the query as Pan d''agua.
        /// </summary>
        private string texto_sql(string valor) {
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Clears the report type on any close, so a later opening must set
        /// Globales.mp_tipo_reporte again; until then Load, Aceptar and PrintPage all fall through
        /// their switches.
        /// </summary>
        private void formReporteFiltro_FormClosing(object sender, FormClosingEventArgs e) {
            Globales.mp_tipo_reporte = "";
        }

        /// <summary>
        /// Enter (character 13) moves focus along group, marca, clasificacion, descripcion and
        /// finally the Aceptar button, where a further Enter clicks it.
        /// </summary>
        private void cb_grupo_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 13)
                t_marca.Focus();
        }

        private void t_marca_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 13)
                t_clasificacion.Focus();
        }

        private void t_clasificacion_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 13)
                t_descripcion.Focus();
        }

        private void t_descripcion_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 13)
                b_aceptar.Focus();
        }

        /// <summary>
        /// Replaces the marca text with the result of function.formato_textbox whenever focus
        /// leaves the box, so the query compares against that text.
        /// </summary>
        private void t_marca_Leave(object sender, EventArgs e) {
            t_marca.Text = function.formato_textbox(t_marca.Text);
        }

        /// <summary>
        /// Same treatment for clasificacion, applied on leaving the box.
        /// </summary>
        private void t_clasificacion_Leave(object sender, EventArgs e) {
            t_clasificacion.Text = function.formato_textbox(t_clasificacion.Text);
        }

        /// <summary>
        /// Same treatment for the description used in the LIKE clause.
        /// </summary>
        private void t_descripcion_Leave(object sender, EventArgs e) {
            t_descripcion.Text = function.formato_textbox(t_descripcion.Text);
        }
    }
}
