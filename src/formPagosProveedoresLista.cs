/*
 * Shows one supplier's credit purchases (`compras` rows with `condicion=1`) in `cb_folios`, lists
 * the payments recorded in `pagos` for the selected folio, and derives the amount paid and the
 * remaining balance. Before showing the form, the caller sets `m_clave`, `m_nombre` and `m_todos`.
 * Load copies the key and name into the text boxes, builds the grid columns, fills the folios and
 * then loads payments. From then on, every change of folio and every successful add, modify or
 * delete goes back through `CargarAbonos`. The two print handlers draw a ticket from `m_abonos`
 * and the total text boxes, so they show whatever was last loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formPagosProveedoresLista : Form
    {
        /// <summary>
        /// Purchase totals, one per folio, kept parallel to `cb_folios.Items` so
        /// `cb_folios.SelectedIndex` picks the matching total.
        /// </summary>
        public string[] m_totales;
        /// <summary>
        /// References, parallel to `cb_folios.Items` in the same way as `m_totales`.
        /// </summary>
        public string[] m_referencias;

        /// <summary>
        /// Result of the folios query, read only while `CargarDatos` fills the combo and the
        /// parallel arrays.
        /// </summary>
        DataTable m_folios;
        /// <summary>
        /// Payments of the selected folio; the grid is bound to it and both print handlers iterate
        /// its rows.
        /// </summary>
        DataTable m_abonos;

        /// <summary>
        /// Supplier key and name, set by the caller and copied to `t_clave` and `t_nombre` on Load;
        /// queries afterwards read `t_clave.Text`.
        /// </summary>
        public string m_clave = "";
        public string m_nombre = "";
        /// <summary>
        /// Folio number and series letter, written only by `obtener_serie_folio`.
        /// </summary>
        public string m_folio = "";
        public string m_serie = "x";
        /// <summary>
        /// "No" limits the list to purchases whose total still exceeds the accumulated `abono`; any
        /// other value, including the empty default, lists every credit purchase of the supplier.
        /// </summary>
        public string m_todos = "";

        public formPagosProveedoresLista()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text boxes are filled first because `CargarDatos` queries with `t_clave.Text`. The
        /// columns must exist before the grid is bound. If the supplier has no folios,
        /// `CargarDatos` stops when it sets the index, the combo stays empty, and `CargarAbonos`
        /// disables the action buttons.
        /// </summary>
        private void formPagosProveedoresLista_Load(object sender, EventArgs e)
        {
            t_clave.Text = m_clave;
            t_nombre.Text = m_nombre;

            crear_columnas();
            CargarDatos();
            CargarAbonos();                         // carga los abonos del primer registro de cb_folios
        }

        /// <summary>
        /// Builds the six grid columns by hand. `Name` is what the code uses to look up cells
        /// ("Id", "importe", "formapago"), and `DataPropertyName` ties each column to the column of
        /// the same name in the payments query. "Id" is hidden but is still read by the modify and
        /// delete handlers.
        /// </summary>
        private void crear_columnas()
        {
            DataGridViewTextBoxColumn ColId = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Colfecha = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Colturno = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Colimporte = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Colformapago = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Colcaja = new DataGridViewTextBoxColumn();

            ColId.Name = "Id";
            ColId.DataPropertyName = "Id";
            ColId.HeaderText = "Id";
            ColId.Width = 110;
            ColId.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColId.Visible = false;

            Colfecha.Name = "fecha";
            Colfecha.DataPropertyName = "fecha";
            Colfecha.HeaderText = "Fecha";
            Colfecha.Width = 110;
            Colfecha.SortMode = DataGridViewColumnSortMode.NotSortable;

            Colturno.Name = "turno";
            Colturno.DataPropertyName = "turno";
            Colturno.HeaderText = "Turno";
            Colturno.Width = 110;
            Colturno.SortMode = DataGridViewColumnSortMode.NotSortable;

            Colimporte.Name = "importe";
            Colimporte.DataPropertyName = "importe";
            Colimporte.HeaderText = "Importe";
            Colimporte.Width = 110;
            Colimporte.SortMode = DataGridViewColumnSortMode.NotSortable;

            Colformapago.Name = "formapago";
            Colformapago.DataPropertyName = "formapago";
            Colformapago.HeaderText = "Forma de pago";
            Colformapago.Width = 110;
            Colformapago.SortMode = DataGridViewColumnSortMode.NotSortable;

            Colcaja.Name = "caja";
            Colcaja.DataPropertyName = "caja";
            Colcaja.HeaderText = "Caja";
            Colcaja.Width = 110;
            Colcaja.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_abonos.Columns.AddRange(new DataGridViewTextBoxColumn[] {
            ColId, Colfecha, Colturno, Colimporte, Colformapago, Colcaja});
        }

        /// <summary>
        /// Fills `cb_folios` and the parallel arrays for the supplier in `t_clave`; any exception
        /// is caught, leaving whatever was filled so far.
        /// </summary>
        private void CargarDatos()
        {
            try
            {
                string sentencia="";
                cb_folios.Items.Clear();
                // The purchase total is `subtotalsiniva + subtotalconiva`; under "No", a purchase
                // with total 500 and `abono` 500 is excluded, while one with `abono` 300 is
                // listed.
                if (m_todos == "No")
                {
                    sentencia = "SELECT folio, (subtotalsiniva + subtotalconiva) AS total, referencia FROM compras WHERE (subtotalsiniva + subtotalconiva)>abono AND condicion=1 AND clave=?";
                }
                else
                {
                    sentencia = "SELECT folio, (subtotalsiniva + subtotalconiva) AS total, referencia FROM compras WHERE condicion=1 AND clave=?";
                }
                // The supplier key fills the single `?` placeholder of the chosen statement.
                m_folios = function.inicia_parametros(sentencia, "folios", t_clave.Text);

                string folio = "";
                string total = "";
                int z = 0;
                // Combo items and array slots are appended in the same loop, so the third row
                // lands in `Items[2]`, `m_totales[2]` and `m_referencias[2]`.
                m_totales = new string[m_folios.Rows.Count+1];
                m_referencias= new string[m_folios.Rows.Count + 1];

                foreach (DataRow row in m_folios.Rows)
                {
                    folio = row["folio"].ToString();
                    m_totales[z] = row["total"].ToString();
                    m_referencias[z] = row["referencia"].ToString();
                    z++;
                    cb_folios.Items.Add(folio);
                }
                // Selecting the first folio raises `SelectedIndexChanged`, which loads its
                // payments; with zero rows this assignment throws and the catch leaves the combo
                // empty.
                cb_folios.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Splits the combo text into number and series when it ends in a letter A–I: "1234B" gives
        /// series "B" and folio "1234", while "1234" gives an empty series and folio "1234". It
        /// needs a non-empty selection. It also refreshes the amount and reference for the selected
        /// index.
        /// </summary>
        private void obtener_serie_folio()
        {
            m_serie = cb_folios.Text.Substring(cb_folios.Text.Length - 1, 1);
            if (m_serie == "A" || m_serie == "B" || m_serie == "C" || m_serie == "D" || m_serie == "E" || m_serie == "F" || m_serie == "G" || m_serie == "H" || m_serie == "I")
            {
                m_serie = cb_folios.Text.Substring(cb_folios.Text.Length - 1, 1);
                m_folio = cb_folios.Text.Substring(0, cb_folios.Text.Length - 1);
            }
            else
            {
                m_serie = "";
                m_folio = cb_folios.Text;
            }

            // "####0.00" always keeps one integer digit and two decimals, so 1500.5 prints as
            // "1500.50" and 0.5 as "0.50".
            t_importe.Text = Convert.ToDouble(m_totales[cb_folios.SelectedIndex]).ToString("####0.00");
            t_referencia.Text = m_referencias[cb_folios.SelectedIndex];
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Also fires when `CargarDatos` sets the index, not only on user selection.
        /// </summary>
        private void cb_folios_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarAbonos();
        }

        /// <summary>
        /// With a folio selected, it refreshes the amount and reference from the parallel arrays,
        /// queries that folio's payments for the supplier, binds them, recomputes the totals and
        /// enables the four buttons. With an empty combo it only disables them. Exceptions are
        /// caught, leaving the controls as they were.
        /// </summary>
        private void CargarAbonos()
        {
            try
            {
                string sentencia;
                if (cb_folios.Text != "")
                {
                    t_importe.Text = Convert.ToDouble(m_totales[cb_folios.SelectedIndex]).ToString("####0.00");
                    t_referencia.Text = m_referencias[cb_folios.SelectedIndex];
                    // The grid binds by column name, so the select order need not match the grid's
                    // column order.
                    sentencia = "SELECT Id, fecha, turno, importe, caja, formapago FROM pagos WHERE folio=? AND clave=?";

                    // The two values fill the placeholders in order: folio first, then supplier
                    // key.
                    m_abonos = function.inicia_parametros(sentencia, "abonos", cb_folios.Text, t_clave.Text);
                    dgv_abonos.DataSource = m_abonos;

                    // Must follow both the binding (it sums grid rows) and the `t_importe` update
                    // (the balance subtracts from it).
                    calcular_cantidades();
                    b_agregar.Enabled = b_borrar.Enabled = b_modificar.Enabled = b_imprimir.Enabled = true;
                }
                else
                {
                    b_agregar.Enabled = b_borrar.Enabled = b_modificar.Enabled = b_imprimir.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sums the `importe` cell of every grid row into `t_cobrado`, then sets `t_saldo` to
        /// `t_importe` minus `t_cobrado`, both parsed back from their formatted text. Example: an
        /// amount of 1000.00 with payments of 250 and 300 gives 550.00 paid and a balance of
        /// 450.00.
        /// </summary>
        private void calcular_cantidades()
        {
            double abonos = 0;

            // Acumular cantidades totales            
            for (int i = 0; i < dgv_abonos.Rows.Count; i++)
            {
                abonos += Convert.ToDouble(dgv_abonos.Rows[i].Cells["importe"].Value.ToString());
            }

            t_cobrado.Text = Convert.ToDouble(abonos).ToString("####0.00");
            t_saldo.Text = Convert.ToDouble((Convert.ToDouble(t_importe.Text) - Convert.ToDouble(t_cobrado.Text))).ToString("####0.00");
        }

        /// <summary>
        /// Opens the payment dialog in "Agregar" mode with the folio and supplier key; the list and
        /// totals are reloaded only when the dialog returns OK.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            formPagosProveedoresAbono f = new formPagosProveedoresAbono();

            f.m_funcion = "Agregar";
            f.m_folio = cb_folios.Text;
            f.m_clave = t_clave.Text;
            f.ShowDialog();

            if (f.DialogResult == DialogResult.OK)
            {
                CargarAbonos();
            }
        }

        /// <summary>
        /// Needs a current row; it passes the folio plus that row's hidden Id, amount and payment
        /// form as strings, then reloads on OK.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (dgv_abonos.CurrentRow == null) return;

            formPagosProveedoresAbono f = new formPagosProveedoresAbono();

            f.m_funcion = "Modificar";
            f.m_folio = cb_folios.Text;
            f.m_id = dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["Id"].Value.ToString();
            f.m_cantidad = dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString();
            f.m_formapago = dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["formapago"].Value.ToString();
            f.ShowDialog();

            if (f.DialogResult == DialogResult.OK)
            {
                CargarAbonos();
            }
        }

        /// <summary>
        /// After confirmation, it first lowers the purchase's `abono` by the row's amount, then
        /// deletes the `pagos` row by Id, then reloads. The `abono` column is what the "No" filter
        /// in `CargarDatos` compares against the total, so removing 200 from a purchase whose
        /// `abono` is 500 and total is 500 makes it appear again under that filter.
        /// </summary>
        private void b_borrar_Click(object sender, EventArgs e)
        {
            if (dgv_abonos.CurrentRow == null) return;

            if (MessageBox.Show("¿Desea borrar el pago?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //Eliminar el abono
                string sentencia="";
                // The amount and Id are read from the current row before reloading, which would
                // rebuild the grid.
                sentencia = "UPDATE compras SET abono= abono - (" + dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString() + ") WHERE folio=?";
                function.inicia_parametros(sentencia, "agregar", cb_folios.Text);

                //Eliminar de tabla pagos
                sentencia = "DELETE * FROM pagos WHERE Id=" + dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["Id"].Value.ToString();
                function.inicia(sentencia, "borrar");

                CargarAbonos();
            }
        }

        /// <summary>
        /// Graphic ticket in a fixed-pitch font. Each line is drawn in a full-width rectangle one
        /// font height tall, and `posision_hoja` moves down by that height after each line. Header
        /// lines come first, then two lines per payment, a blank line, the Importe/Abonado/Saldo
        /// block and finally `Globales.mp_avance` blank lines. No more pages are requested, so the
        /// ticket is a single page.
        /// </summary>
        private void printMatriz40_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fuente = new System.Drawing.Font("Lucida Console", 9);

            int izquierda = 0;
            int derecha = 0;
            int superior = 10;
            // Margins are zero, so the drawing width is the configured ticket width.
            int ancho = Globales.mp_ancho_hoja_ticket - izquierda - derecha;
            // Line height is the font height in the printer's graphics units, rounded down, so
            // 14.6 becomes 14.
            int alto = Convert.ToInt32(Math.Floor(fuente.GetHeight(e.Graphics)).ToString("####0"));

            int posision_hoja = superior;
            int posision_izqu = derecha;
            int posision_alto = 0;

            StringFormat formato_centrado = new StringFormat();
            formato_centrado.Alignment = StringAlignment.Center;

            StringFormat formato_derecha = new StringFormat();
            formato_derecha.Alignment = StringAlignment.Far;

            StringFormat formato_izquierda = new StringFormat();
            formato_izquierda.Alignment = StringAlignment.Near;

            //Linea 1
            Rectangle linea1 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            // `centrar_texto` pads or cuts the name to the 40-column layout before the centred
            // alignment is applied.
            e.Graphics.DrawString(centrar_texto(Globales.mp_empresa), fuente, Brushes.Black, linea1, formato_centrado);
            posision_hoja = posision_hoja + alto;

            Rectangle linea2 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            e.Graphics.DrawString(centrar_texto(Globales.mp_propietario), fuente, Brushes.Black, linea2, formato_centrado);
            posision_hoja = posision_hoja + alto;

            //Linea 2
            Rectangle linea3 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), fuente, Brushes.Black, linea3, formato_derecha);
            posision_hoja = posision_hoja + alto;

            Rectangle linea4 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            string texto = "Proveedor: " + t_clave.Text + "-" + t_nombre.Text;
            // The supplier line is cut to 40 characters so it stays on one line.
            if (texto.Length > 40) texto = texto.Substring(0, 40);
            e.Graphics.DrawString(texto, fuente, Brushes.Black, linea4, formato_izquierda);
            posision_hoja = posision_hoja + alto;

            Rectangle linea5 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            e.Graphics.DrawString("Abonos del folio:" + cb_folios.Text, fuente, Brushes.Black, linea5, formato_izquierda);
            posision_hoja = posision_hoja + alto;

            // The reference line is drawn only when there is one; otherwise the following lines
            // move up by one height.
            if (t_referencia.Text != "")
            {
                Rectangle linea6 = new Rectangle(izquierda, posision_hoja, ancho, alto);
                e.Graphics.DrawString("Referencia:" + t_referencia.Text, fuente, Brushes.Black, linea6, formato_izquierda);
                posision_hoja = posision_hoja + alto;
            }

            Rectangle linea7 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            e.Graphics.DrawString("=========================================", fuente, Brushes.Black, linea7, formato_centrado);
            posision_hoja = posision_hoja + alto;

            string fecha;
            string turno;
            string importe;
            string caja;

            // Rows come from `m_abonos`, not the grid, each giving a date-and-cash line and a
            // shift-and-amount line.
            foreach (DataRow row in m_abonos.Rows)
            {
                fecha = row["fecha"].ToString();
                turno = row["turno"].ToString();
                importe = row["importe"].ToString();
                caja = row["caja"].ToString();

                Rectangle lineaf = new Rectangle(izquierda, posision_hoja, ancho, alto);
                e.Graphics.DrawString("Fecha: " + Convert.ToDateTime(fecha).ToString("dd/MM/yyyy") + "   Caja: " + caja, fuente, Brushes.Black, lineaf, formato_izquierda);
                posision_hoja = posision_hoja + alto;

                Rectangle lineag = new Rectangle(izquierda, posision_hoja, ancho, alto);
                e.Graphics.DrawString("Turno: " + turno + "  Importe: $" + Convert.ToDouble(importe).ToString("####0.00"), fuente, Brushes.Black, lineag, formato_izquierda);
                posision_hoja = posision_hoja + alto;
            }

            // Leaves one empty line between the payments and the totals.
            posision_hoja = posision_hoja + alto;

            // Label and value columns always add up to the layout width: 80+120 in the general
            // case and 55+125 when the ticket is 180 wide. Amounts are right-aligned inside the
            // value column.
            if (ancho!=180)
            {
            Rectangle linea_1 = new Rectangle(izquierda, posision_hoja, 80, alto);
            e.Graphics.DrawString("Importe:", fuente, Brushes.Black, linea_1, formato_izquierda);
            Rectangle linea_2 = new Rectangle(izquierda + 80, posision_hoja, 120, alto);
            e.Graphics.DrawString("$" + Convert.ToDouble(t_importe.Text).ToString("####0.00"), fuente, Brushes.Black, linea_2, formato_derecha);
            posision_hoja = posision_hoja + alto;

            Rectangle linea_3 = new Rectangle(izquierda, posision_hoja, 80, alto);
            e.Graphics.DrawString("Abonado:", fuente, Brushes.Black, linea_3, formato_izquierda);
            Rectangle linea_4 = new Rectangle(izquierda + 80, posision_hoja, 120, alto);
            e.Graphics.DrawString("$" + Convert.ToDouble(t_cobrado.Text).ToString("####0.00"), fuente, Brushes.Black, linea_4, formato_derecha);
            posision_hoja = posision_hoja + alto;

            Rectangle linea_5 = new Rectangle(izquierda, posision_hoja, 80, alto);
            e.Graphics.DrawString("Saldo:", fuente, Brushes.Black, linea_5, formato_izquierda);
            Rectangle linea_6 = new Rectangle(izquierda + 80, posision_hoja, 120, alto);
            e.Graphics.DrawString("$" + Convert.ToDouble(t_saldo.Text).ToString("####0.00"), fuente, Brushes.Black, linea_6, formato_derecha);
            posision_hoja = posision_hoja + alto;
            }
            else
            {
            Rectangle linea_1 = new Rectangle(izquierda, posision_hoja, 55, alto);
            e.Graphics.DrawString("Importe:", fuente, Brushes.Black, linea_1, formato_izquierda);
            Rectangle linea_2 = new Rectangle(izquierda + 55, posision_hoja, 125, alto);
            e.Graphics.DrawString("$" + Convert.ToDouble(t_importe.Text).ToString("####0.00"), fuente, Brushes.Black, linea_2, formato_derecha);
            posision_hoja = posision_hoja + alto;

            Rectangle linea_3 = new Rectangle(izquierda, posision_hoja, 55, alto);
            e.Graphics.DrawString("Abonado:", fuente, Brushes.Black, linea_3, formato_izquierda);
            Rectangle linea_4 = new Rectangle(izquierda + 55, posision_hoja, 125, alto);
            e.Graphics.DrawString("$" + Convert.ToDouble(t_cobrado.Text).ToString("####0.00"), fuente, Brushes.Black, linea_4, formato_derecha);
            posision_hoja = posision_hoja + alto;

            Rectangle linea_5 = new Rectangle(izquierda, posision_hoja, 55, alto);
            e.Graphics.DrawString("Saldo:", fuente, Brushes.Black, linea_5, formato_izquierda);
            Rectangle linea_6 = new Rectangle(izquierda + 55, posision_hoja, 125, alto);
            e.Graphics.DrawString("$" + Convert.ToDouble(t_saldo.Text).ToString("####0.00"), fuente, Brushes.Black, linea_6, formato_derecha);
            posision_hoja = posision_hoja + alto;
            }

            // Appends `mp_avance` blank lines after the totals, lengthening the printed area.
            for (int i = 0; i < Globales.mp_avance; i++)
            {
                Rectangle rect_linea_vacia = new Rectangle(izquierda, posision_hoja, ancho, alto);
                e.Graphics.DrawString(" ", fuente, Brushes.Black, rect_linea_vacia, formato_centrado);
                posision_hoja = posision_hoja + alto;
            }
        }

        /// <summary>
        /// Text-mode ticket with the same sections as the graphic one, except that the totals block
        /// has only Abonado and Saldo. Alignment here comes from character counts:
        /// `function.dividetexto` wraps long text to the column count, the `rellenaespacios`
        /// helpers pad fields, and each line ends with a newline.
        /// </summary>
        private void printModoTexto_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fuente = new System.Drawing.Font("Arial Narrow", 9);

            int izquierda = 0;
            int derecha = 0;
            int superior = 10;
            int ancho = Globales.mp_ancho_hoja_ticket - izquierda - derecha;
            int alto = Convert.ToInt32(Math.Floor(fuente.GetHeight(e.Graphics)).ToString("####0"));

            // A 250-wide ticket gets 42 columns per line, any other width 32. The label and amount
            // widths add up to that count (26+16 and 20+12), so one totals line fills exactly one
            // row.
            int linea1Col = (Globales.mp_ancho_hoja_ticket==250?42:32);
            int linea2ColI = (Globales.mp_ancho_hoja_ticket == 250 ? 26 : 20);
            int linea3ColD = (Globales.mp_ancho_hoja_ticket == 250 ? 16 : 12);
            int posision_hoja = superior;
            int posision_izqu = derecha;
            int posision_alto = 0;

            StringFormat formato_centrado = new StringFormat();
            formato_centrado.Alignment = StringAlignment.Center;

            StringFormat formato_derecha = new StringFormat();
            formato_derecha.Alignment = StringAlignment.Far;

            StringFormat formato_izquierda = new StringFormat();
            formato_izquierda.Alignment = StringAlignment.Near;

            //Linea 1
            int enter = 1;
            // `enter` is the number of lines the wrapped text needs, ceiling(length / columns). A
            // 70-character name at 32 columns gives ceiling(2.19) = 3, so the rectangle is three
            // heights tall and the position advances by three lines.
            if (Globales.mp_empresa.Length > linea1Col) enter = Convert.ToInt32(Math.Ceiling((double)(Globales.mp_empresa.Length / (double)linea1Col)).ToString());
            Rectangle linea1 = new Rectangle(izquierda, posision_hoja, ancho, alto * enter);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, linea1Col), fuente, Brushes.Black, linea1, new StringFormat());
            posision_hoja = posision_hoja + (alto * enter);

            enter = 1;
            if (Globales.mp_propietario.Length > linea1Col) enter = Convert.ToInt32(Math.Ceiling((double)(Globales.mp_propietario.Length / (double)linea1Col)).ToString());
            Rectangle linea2 = new Rectangle(izquierda, posision_hoja, ancho, alto * enter);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, linea1Col), fuente, Brushes.Black, linea2, new StringFormat());
            posision_hoja = posision_hoja + (alto * enter);

            //Linea 2
            Rectangle linea3 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            // The timestamp is padded to the full line width by `function.rellenaespaciosizq`.
            e.Graphics.DrawString(function.rellenaespaciosizq(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), linea1Col) + "\n", fuente, Brushes.Black, linea3, new StringFormat());
            posision_hoja = posision_hoja + alto;

            string t = "Proveedor: " + t_clave.Text + "-" + t_nombre.Text;
            enter = 1;
            if (t.Length > linea1Col) enter = Convert.ToInt32(Math.Ceiling((double)(t.Length / (double)linea1Col)).ToString());
            Rectangle linea4 = new Rectangle(izquierda, posision_hoja, ancho, alto * enter);
            e.Graphics.DrawString(function.dividetexto(t, linea1Col), fuente, Brushes.Black, linea4, new StringFormat());
            posision_hoja = posision_hoja + (alto * enter);

            Rectangle linea5 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            e.Graphics.DrawString("Abonos del folio:" + cb_folios.Text + "\n", fuente, Brushes.Black, linea5, new StringFormat());
            posision_hoja = posision_hoja + alto;

            if (t_referencia.Text != "")
            {
                Rectangle linea6 = new Rectangle(izquierda, posision_hoja, ancho, alto);
                e.Graphics.DrawString("Referencia:" + t_referencia.Text + "\n", fuente, Brushes.Black, linea6, new StringFormat());
                posision_hoja = posision_hoja + alto;
            }

            Rectangle linea7 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            // The separator is sized to match the 42- or 32-column layout.
            if (Globales.mp_ancho_hoja_ticket == 250) e.Graphics.DrawString("==========================================\n", fuente, Brushes.Black, linea7, new StringFormat());
            else e.Graphics.DrawString("================================\n", fuente, Brushes.Black, linea7, new StringFormat());
            posision_hoja = posision_hoja + alto;

            string fecha;
            string turno;
            string importe;
            string caja;

            // Like the graphic ticket, it prints two lines per payment from `m_abonos`.
            foreach (DataRow row in m_abonos.Rows)
            {
                fecha = row["fecha"].ToString();
                turno = row["turno"].ToString();
                importe = row["importe"].ToString();
                caja = row["caja"].ToString();

                Rectangle lineaf = new Rectangle(izquierda, posision_hoja, ancho, alto);
                e.Graphics.DrawString("Fecha: " + Convert.ToDateTime(fecha).ToString("dd/MM/yyyy") + "   Caja: " + caja + "\n", fuente, Brushes.Black, lineaf, new StringFormat());
                posision_hoja = posision_hoja + alto;

                Rectangle lineag = new Rectangle(izquierda, posision_hoja, ancho, alto);
                e.Graphics.DrawString("Turno: " + turno + "  Importe: $" + Convert.ToDouble(importe).ToString("####0.00"), fuente, Brushes.Black, lineag, new StringFormat());
                posision_hoja = posision_hoja + alto;
            }

            posision_hoja = posision_hoja + alto;

            Rectangle linea_5 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            // The label is padded to `linea2ColI` and the amount to `linea3ColD`, so amounts line
            // up across the two totals lines.
            e.Graphics.DrawString(function.rellenaespaciosder("Abonado:", linea2ColI) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_cobrado.Text).ToString("####0.00"), linea3ColD) + "\n", fuente, Brushes.Black, linea_5, new StringFormat());
            posision_hoja = posision_hoja + alto;

            Rectangle linea_6 = new Rectangle(izquierda, posision_hoja, ancho, alto);
            e.Graphics.DrawString(function.rellenaespaciosder("Saldo:", linea2ColI) + function.rellenaespaciosizq("$" + Convert.ToDouble(t_saldo.Text).ToString("####0.00"), linea3ColD) + "\n", fuente, Brushes.Black, linea_6, new StringFormat());
            posision_hoja = posision_hoja + alto;

            // Trailing blank lines, `mp_avance` of them, as in the graphic ticket.
            for (int i = 0; i < Globales.mp_avance; i++)
            {
                Rectangle rect_linea_vacia = new Rectangle(izquierda, posision_hoja, ancho, alto);
                e.Graphics.DrawString(" \n", fuente, Brushes.Black, rect_linea_vacia, new StringFormat());
                posision_hoja = posision_hoja + alto;
            }
        }

        /// <summary>
        /// Fits text to 40 columns. Shorter text gets (40 − length) / 2 leading spaces, using
        /// integer division, and no trailing spaces, so 30 characters get 5 and 31 get 4. Longer
        /// text is cut to its first 40 characters, and text of exactly 40 is returned unchanged.
        /// </summary>
        public string centrar_texto(string m_texto)
        {
            int espacios = 0;
            string centrado = "";

            if (m_texto.Length < 40)
            {
                espacios = (40 - m_texto.Length) / 2;
                for (int i = 0; i < espacios; i++)
                {
                    centrado += " ";
                }
                centrado += m_texto;
            }
            else
            {
                if (m_texto.Length > 40)
                {
                    centrado = m_texto.Substring(0, 40);
                }
                else
                {
                    centrado = m_texto;
                }
            }
            return centrado;
        }

        /// <summary>
        /// After the user confirms, it points the document for the configured mode at the ticket
        /// printer when one is named; otherwise the document keeps its current printer. It then
        /// prints that same document: the graphic one when the mode equals
        /// `mp_impresionmodografico`, the text one otherwise.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (Globales.mp_impresoraticket != "")
                {
                    if(Globales.mp_impresionticketmodo==Globales.mp_impresionmodografico)
                    printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    else 
                    printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                }

                if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                    printMatriz40.Print();
                else 
                    printModoTexto.Print();
            }
        }

        /// <summary>
        /// Double-clicking a row acts as Modify, but only while a folio is loaded (button enabled)
        /// and the grid has rows.
        /// </summary>
        private void dgv_abonos_DoubleClick(object sender, EventArgs e)
        {
            if (b_modificar.Enabled && dgv_abonos.Rows.Count>0)
            {
                b_modificar_Click(sender, e);
            }
        }
    }
}
