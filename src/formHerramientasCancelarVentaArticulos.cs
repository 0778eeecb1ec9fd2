/*
 * Lets a user mark single lines of an existing sale, identified by m_folio and m_serie, and cancel
 * them after entering a username and password again. On load the grid columns are built first,
 * then the sale lines are read from caja joined with cajacomplemento, then the marked count is
 * shown. Double-clicking a line toggles its mark. Confirming stamps each marked caja line as
 * cancelled, returns its quantity times the inventory factor to the article's stock, recomputes
 * the weighted average cost and adds the quantity back to the matching expiry batch. The sale
 * total is then rewritten from the lines still active, and a ticket listing those lines can be
 * printed in graphic or text mode before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Drawing.Printing;

namespace TeldaLor
{
    public partial class formHerramientasCancelarVentaArticulos : Form
    {
        /// <summary>
        /// Sale number, set by the caller before the form loads; it goes into the SQL unquoted, so
        /// it must hold a plain number.
        /// </summary>
        public string m_folio = "";
        /// <summary>
        /// Sale series, set by the caller before loading; single quotes are doubled wherever it is
        /// put inside an SQL string literal.
        /// </summary>
        public string m_serie = "";
        /// <summary>
        /// Lines of the sale as returned by the load query; used to fill the grid and to count the
        /// products.
        /// </summary>
        private DataTable m_articulos;
        private DataTable m_tbvendedores;
        /// <summary>
        /// Sum of the importe of lines left active after a cancellation; b_cancelar_Click sets it
        /// before printing, and both print handlers read it for the TOTAL row.
        /// </summary>
        private double m_total_pagar = 0;

        public formHerramientasCancelarVentaArticulos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: Rows.Add in Llena_datos fills cells by position, so the columns must
        /// exist first, and contar_cancelar reads the cancelar cell of every row it adds.
        /// </summary>
        private void formHerramientasCancelarVentaArticulos_Load(object sender, EventArgs e)
        {
            crea_columnas();
            Llena_datos();
            contar_cancelar();
        }

        /// <summary>
        /// Fills the grid with one row per sale line, keeping the order of the query result, and
        /// shows the number of lines in t_cant_productos.
        /// </summary>
        public void Llena_datos()
        {
            // importe is computed in SQL as cantidad*precio less the discount percent; for
            // example, 2 units at 50 with descuento 10 give 100 - 10 = 90. causaiva becomes 'Si'
            // when iva equals 1 and 'No' otherwise.
            m_articulos = function.inicia("SELECT codigo,descripcion,cantidad,precio,descuento,((cantidad*precio)  - ((cantidad*precio*descuento)/100)) AS importe,fechacaducidad,iif(iva=1,'Si','No') AS causaiva,canceladofecha,costopromedio,factorinventario,usuario FROM caja INNER JOIN cajacomplemento ON (caja.folio=cajacomplemento.folio AND caja.serie=cajacomplemento.serie) WHERE caja.folio=" + m_folio + " AND caja.serie='" + m_serie.Replace("'", "''") + "'", "articulos");
            foreach (DataRow row in m_articulos.Rows)
            {
                string m_codigo = "";
                string m_descripcion = "";
                string m_cantidad = "";
                string m_precio = "";
                string m_descuento = "";
                string m_importe = "";
                string m_fecha = "";
                string m_factor_inventario = "";
                string m_costo_promedio = "";
                string m_causaivapro = "";
                string m_cancelado = "";
                string m_usuario = "";
                m_codigo = row["codigo"].ToString();
                m_descripcion = row["descripcion"].ToString();
                m_cantidad = row["cantidad"].ToString();
                m_precio = row["precio"].ToString();
                m_descuento = row["descuento"].ToString();
                m_importe = row["importe"].ToString();
                m_causaivapro = row["causaiva"].ToString();
                // An expiry date, when present, is reformatted to dd/MM/yyyy for display;
                // b_cancelar_Click parses this text back to build its date filter.
                m_fecha = row["fechacaducidad"].ToString() != "" ? Convert.ToDateTime(row["fechacaducidad"].ToString()).ToString("dd/MM/yyyy") : "";
                // Any non-empty canceladofecha marks the line as already cancelled. The
                // double-click toggle never changes that text, so such a line can't be marked
                // again.
                m_cancelado = row["canceladofecha"].ToString() != "" ? "Cancelado" : "";
                m_costo_promedio = row["costopromedio"].ToString() != "" ? row["costopromedio"].ToString() : "0";
                m_factor_inventario = row["factorinventario"].ToString() != "" ? row["factorinventario"].ToString() : "0";
                m_usuario = row["usuario"].ToString() != "" ? row["usuario"].ToString() : "";
                // The twelve values follow the first twelve columns from crea_columnas in order;
                // cliente and clave_cliente get no value here.
                dgv_articulos.Rows.Add(m_cancelado, m_codigo, m_descripcion, m_cantidad, m_precio, m_descuento, m_importe, m_causaivapro, m_fecha, m_costo_promedio, m_factor_inventario, m_usuario);
            }
            t_cant_productos.Text = m_articulos.Rows.Count.ToString();
        }

        /// <summary>
        /// Rebuilds the grid with fourteen text columns. Cell names such as "cancelar", "usuario"
        /// and "fecha_caducidad" are the keys that the rest of the form reads.
        /// </summary>
        private void crea_columnas()
        {
            // Clearing first means a second call doesn't leave the grid with two sets of columns.
            dgv_articulos.Columns.Clear();
            dgv_articulos.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            dgv_articulos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_articulos.RowHeadersVisible = false;
            DataGridViewTextBoxColumn m_cancelar = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_cantidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_precio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_descuento = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_importe = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_iva = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_fecha_caducidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_costo_promedio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_factor_inventario = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_usuario = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_cliente = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn m_clave_cliente = new DataGridViewTextBoxColumn();

            m_cancelar.Name = "cancelar";
            m_cancelar.DataPropertyName = "cancelar";
            m_cancelar.HeaderText = "Cancelar";
            m_cancelar.Width = 110;
            m_cancelar.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_codigo.Name = "codigo";
            m_codigo.DataPropertyName = "codigo";
            m_codigo.HeaderText = "Código";
            m_codigo.Width = 110;
            m_codigo.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_descripcion.Name = "descripcion";
            m_descripcion.DataPropertyName = "descripcion";
            m_descripcion.HeaderText = "Descripción";
            m_descripcion.Width = 350;
            m_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_cantidad.Name = "cantidad";
            m_cantidad.DataPropertyName = "cantidad";
            m_cantidad.HeaderText = "Cantidad";
            m_cantidad.Width = 110;
            m_cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_precio.Name = "precio";
            m_precio.DataPropertyName = "precio";
            m_precio.HeaderText = "Precio";
            m_precio.Width = 70;
            m_precio.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_descuento.Name = "descuento";
            m_descuento.DataPropertyName = "descuento";
            m_descuento.HeaderText = "% Desc.";
            m_descuento.Width = 110;
            m_descuento.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_importe.Name = "importe";
            m_importe.DataPropertyName = "importe";
            m_importe.HeaderText = "Importe";
            m_importe.Width = 110;
            m_importe.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_iva.Name = "iva";
            m_iva.DataPropertyName = "iva";
            m_iva.HeaderText = "Iva";
            m_iva.Width = 100;
            m_iva.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_fecha_caducidad.Name = "fecha_caducidad";
            m_fecha_caducidad.DataPropertyName = "fecha_caducidad";
            m_fecha_caducidad.HeaderText = "Fecha caducidad";
            m_fecha_caducidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_costo_promedio.Name = "costo_promedio";
            m_costo_promedio.DataPropertyName = "costo_promedio";
            m_costo_promedio.HeaderText = "Costo promedio";
            m_costo_promedio.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Average cost, inventory factor, user and the two client columns stay hidden but
            // still hold data that the cancellation and the ticket read.
            m_costo_promedio.Visible = false;
            m_factor_inventario.Name = "factor_inventario";
            m_factor_inventario.DataPropertyName = "factor_inventario";
            m_factor_inventario.HeaderText = "Factor inventario";
            m_factor_inventario.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_factor_inventario.Visible = false;
            m_usuario.Name = "usuario";
            m_usuario.DataPropertyName = "usuario";
            m_usuario.HeaderText = "Usuario";
            m_usuario.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_usuario.Visible = false;
            m_cliente.Name = "cliente";
            m_cliente.DataPropertyName = "cliente";
            m_cliente.HeaderText = "Cliente";
            m_cliente.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_cliente.Visible = false;
            m_clave_cliente.Name = "clave_cliente";
            m_clave_cliente.DataPropertyName = "clave_cliente";
            m_clave_cliente.HeaderText = "Clave cliente";
            m_clave_cliente.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_clave_cliente.Visible = false;

            // This order must match the value order used by Rows.Add in Llena_datos.
            dgv_articulos.Columns.AddRange(new DataGridViewTextBoxColumn[] { m_cancelar, m_codigo, m_descripcion, m_cantidad, m_precio, m_descuento, m_importe, m_iva, m_fecha_caducidad, m_costo_promedio, m_factor_inventario, m_usuario, m_cliente, m_clave_cliente });
        }
        
        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles the current line between "" (active) and "Si" (marked to cancel), then refreshes
        /// the count. A cell holding "Cancelado" matches neither branch and is left alone.
        /// </summary>
        private void dgv_articulos_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_articulos.CurrentRow == null) return;
            if (dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["cancelar"].Value.ToString() == "")
            {
                dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["cancelar"].Value = "Si";
            }
            else if (dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["cancelar"].Value.ToString() == "Si")
            {
                dgv_articulos.Rows[dgv_articulos.CurrentRow.Index].Cells["cancelar"].Value = "";
            }
            contar_cancelar();
        }

        /// <summary>
        /// Counts rows whose cancelar cell is exactly "Si" and shows the number in t_para_cancelar;
        /// b_cancelar_Click relies on that text to decide whether anything is marked.
        /// </summary>
        private void contar_cancelar()
        {
            int m_contar = 0;
            foreach (DataGridViewRow row in dgv_articulos.Rows)
            {
                if (row.Cells["cancelar"].Value.ToString() == "Si")
                {
                    m_contar++;
                }
            }
            t_para_cancelar.Text = m_contar.ToString();
        }

        /// <summary>
        /// Checks that something is marked, checks the user and password, asks for confirmation,
        /// then writes every marked line to the database one at a time before rewriting the sale
        /// total and printing.
        /// </summary>
        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // t_para_cancelar only ever holds a count set by contar_cancelar, so it always parses.
            if (Convert.ToInt16(t_para_cancelar.Text) > 0)
            {
                // Looks the typed username up in usuarios; when no row comes back, the user is
                // refused at the else branch below.
                DataTable m_dtusuarios = function.inicia("SELECT * FROM usuarios WHERE usuario = '" + t_usuario.Text.Replace("'", "''") + "'", "usuarios");

                if (m_dtusuarios.Rows.Count > 0)
                {
                    // The stored clave is compared with the result of function.Codifica applied to
                    // the typed password, not with the plain text. On mismatch the password box is
                    // cleared so it must be typed again.
                    if (m_dtusuarios.Rows[0]["clave"].ToString() != function.Codifica(t_clave.Text))
                    {
                        MessageBox.Show("La contraseña del usuario es incorrecta.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        t_clave.Text = "";
                    }
                    else
                    {
                        if (MessageBox.Show("¿Realmente desea cancelar " + t_para_cancelar.Text + " productos?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Every marked row goes through the same three writes: stamp the caja
                            // line, update the article, adjust the expiry batch. If any write
                            // reports failure the handler returns at once and the form stays open;
                            // rows already processed keep their changes.
                            foreach (DataGridViewRow row in dgv_articulos.Rows)
                            {
                                if (row.Cells["cancelar"].Value.ToString() == "Si")
                                {
                                    string m_codigo = "";
                                    string m_descripcion = "";
                                    string m_cantidad = "";
                                    string m_precio = "";
                                    string m_descuento = "";
                                    string m_importe = "";
                                    string m_fecha = "";
                                    string m_costo_promedio = "";
                                    string m_factor_inventario = "";
                                    string m_causaivapro = "";

                                    m_codigo = row.Cells["codigo"].Value.ToString();
                                    m_descripcion = row.Cells["descripcion"].Value.ToString();
                                    m_cantidad = row.Cells["cantidad"].Value.ToString();
                                    m_precio = row.Cells["precio"].Value.ToString();
                                    m_descuento = row.Cells["descuento"].Value.ToString();
                                    m_importe = row.Cells["importe"].Value.ToString();
                                    // Builds the tail of the fechacaducidad condition: a shown
                                    // date is parsed and written as MM/dd/yyyy between #
                                    // delimiters after "=", and an empty date gives " is null".
                                    // For example, a date shown as 05/03/yyyy becomes
                                    // "=#03/05/yyyy#".
                                    m_fecha = row.Cells["fecha_caducidad"].Value.ToString() != "" ? "=#" + Convert.ToDateTime(row.Cells["fecha_caducidad"].Value.ToString()).ToString("MM/dd/yyyy") + "#" : " is null";
                                    m_costo_promedio = row.Cells["costo_promedio"].Value.ToString() != "" ? row.Cells["costo_promedio"].Value.ToString() : "0";
                                    m_factor_inventario = row.Cells["factor_inventario"].Value.ToString() != "" ? row.Cells["factor_inventario"].Value.ToString() : "0";
                                    // Stamps the cancellation with the working date from
                                    // Globales.mp_fecha, the shift, the machine clock and the
                                    // till. The line is matched on folio, serie, codigo, cantidad,
                                    // precio, descuento and expiry, so two lines with identical
                                    // values in the same sale are both matched by one update.
                                    string m_sql = "UPDATE caja SET canceladofecha='" + Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "', canceladoturno=" + Globales.mp_turno + ", canceladofechasistema='" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "', canceladocaja=" + Globales.mp_caja + " WHERE folio=" + m_folio + " AND serie='" + m_serie.Replace("'", "''") + "' AND codigo='" + m_codigo.Replace("'", "''") + "' AND cantidad=" + m_cantidad + " AND precio=" + m_precio + " AND descuento=" + m_descuento + " AND fechacaducidad" + m_fecha;
                                    if (!function.ejecuta(m_sql))
                                    {
                                        return;
                                    }
                                    // Reads the article's current stock and average cost; Rows[0]
                                    // assumes the code still exists in articulos.
                                    DataTable m_dtarticulo = function.inicia("SELECT * FROM articulos WHERE codigo = '" + m_codigo.Replace("'", "''") + "'", "articulos");
                                    double m_costo_promedio_nc = 0;
                                    double m_existencia_nueva = 0;
                                    double m_existencia_caducidad = 0;
                                    double m_m_existencia_actual = m_dtarticulo.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(m_dtarticulo.Rows[0]["existencia"].ToString()) : 0;
                                    double m_m_existencia_actual1 = m_dtarticulo.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(m_dtarticulo.Rows[0]["existencia1"].ToString()) : 0;
                                    double corpro = m_dtarticulo.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(m_dtarticulo.Rows[0]["costopromedio"].ToString()) : 0;
                                    // The returned units are cantidad times factor_inventario and
                                    // are added to existencia only; existencia1 is read but never
                                    // written here.
                                    m_existencia_nueva = m_m_existencia_actual + Convert.ToDouble(m_cantidad) * Convert.ToDouble(m_factor_inventario);

                                    // The new average weighs the stock held before with the
                                    // returned units. With existencia 10, existencia1 0,
                                    // costopromedio 20, 2 units, factor 1 and line cost 15, the
                                    // result is (10*20 + 2*15) / 12 = 230 / 12, about 19.17. A
                                    // total weight of zero skips the division and stores 0.
                                    if (m_m_existencia_actual + m_m_existencia_actual1 + Convert.ToDouble(m_cantidad) * Convert.ToDouble(m_factor_inventario) != 0)
                                    {
                                        m_costo_promedio_nc = ((((m_m_existencia_actual + m_m_existencia_actual1) * corpro) + Convert.ToDouble(m_cantidad) * Convert.ToDouble(m_factor_inventario) * Convert.ToDouble(m_costo_promedio)) / (m_m_existencia_actual + m_m_existencia_actual1 + Convert.ToDouble(m_cantidad) * Convert.ToDouble(m_factor_inventario)));
                                        try
                                        {
                                            // A non-positive average is stored as 0.
                                            if (m_costo_promedio_nc > 0)
                                            {
                                                m_costo_promedio_nc = m_costo_promedio_nc;
                                            }
                                            else
                                            {
                                                m_costo_promedio_nc = 0;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            m_costo_promedio_nc = 0;
                                        }
                                    }
                                    else m_costo_promedio_nc = 0;
                                    // Writes the new stock and the average together, keyed only by
                                    // codigo.
                                    m_sql = "UPDATE articulos SET existencia=" + m_existencia_nueva + ", costopromedio=" + m_costo_promedio_nc + " WHERE codigo='" + m_codigo.Replace("'", "''") + "'";
                                    if (!function.ejecuta(m_sql))
                                    {
                                        return;
                                    }
                                    // Expiry batches are touched only for lines that have an
                                    // expiry date; undated lines stop after the article update.
                                    if (m_fecha != " is null")
                                    {
                                        DataTable m_dtcaducidad = function.inicia("SELECT * FROM caducidad WHERE codigo = '" + m_codigo.Replace("'", "''") + "' AND fecha" + m_fecha, "caducidades");
                                        if (m_dtcaducidad.Rows.Count > 0)
                                        {
                                            // Adds the returned units to the first batch with the
                                            // same code and date; for example, batch quantity 5
                                            // plus 2 units with factor 1 gives 7. An empty batch
                                            // quantity counts as 0, and when no batch matches,
                                            // nothing is written.
                                            m_existencia_caducidad = (Convert.ToDouble(m_dtcaducidad.Rows[0]["cantidad"].ToString() != "" ? m_dtcaducidad.Rows[0]["cantidad"].ToString() : "0") + Convert.ToDouble(m_cantidad) * Convert.ToDouble(m_factor_inventario));
                                            m_sql = "UPDATE caducidad SET cantidad=" + m_existencia_caducidad + " WHERE codigo='" + m_codigo.Replace("'", "''") + "' AND fecha" + m_fecha;
                                            if (!function.ejecuta(m_sql))
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // The new total sums importe over rows whose cancelar cell is "", so
                            // lines cancelled just now ("Si") and earlier ("Cancelado") are both
                            // left out. It must be set before printing because both print handlers
                            // read it.
                            m_total_pagar = 0;
                            foreach (DataGridViewRow row in dgv_articulos.Rows)
                            {
                                if (row.Cells["cancelar"].Value.ToString() == "")
                                {
                                    if (row.Cells["importe"].Value.ToString() != "") m_total_pagar = m_total_pagar + Convert.ToDouble(row.Cells["importe"].Value.ToString());
                                }
                            }
                            // Overwrites the sale total in cajacomplemento; if this write fails
                            // the handler returns without printing or closing.
                            string m_modsql = "UPDATE cajacomplemento SET total=" + m_total_pagar + " WHERE folio=" + m_folio + " AND serie='" + m_serie.Replace("'", "''") + "'";
                            if (!function.ejecuta(m_modsql))
                                return;
                            if (Globales.mp_imprime_ticket)
                            {
                                // Answering Cancel skips printing and also skips the success
                                // message; the form still closes below.
                                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    // When no ticket printer is configured the print document
                                    // keeps its default printer.
                                    if (Globales.mp_impresoraticket != "")
                                    {
                                        if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                            printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                        else
                                            printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                                    }
                                    // Print raises the matching PrintPage handler, which reads the
                                    // grid as it stands now, marks included.
                                    if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                                        printMatriz40.Print();
                                    else
                                        printModoTexto.Print();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Se cancelaron los productos de manera exitosa", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // The form closes after a confirmed cancellation whether or not a
                            // ticket was printed.
                            this.Close();
                        }
                    }
                }
                else
                {
                    // Unknown username: the password is cleared and nothing is written.
                    MessageBox.Show("El usuario no es válido.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    t_clave.Text = "";
                }
            }
            else
            {
                // Nothing is marked, so no database work is done.
                MessageBox.Show("Tiene que elegir al menos 1 producto", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Enter in the password box moves focus to the cancel button so the user can press it
        /// next.
        /// </summary>
        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') b_cancelar.Focus();
        }

        /// <summary>
        /// Draws the ticket in graphic mode with a fixed-width font. Each row advances valory by
        /// one font height, and wider blocks by two or more.
        /// </summary>
        private void printMatriz40_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font m_letra_base = new Font("Lucida Console", 9);

            int m_margen_derecho = 0;
            int m_margen_izquierdo = 0;
            int valorx = 10;
            // Both margins are 0, so the drawing width is the configured ticket width.
            int m_ancho = Globales.mp_ancho_hoja_ticket - m_margen_derecho - m_margen_izquierdo;
            // One row height in whole units, taken from the font height on this printer's Graphics
            // and rounded down.
            int alto = Convert.ToInt32(Math.Floor(Convert.ToDouble(m_letra_base.GetHeight(e.Graphics))).ToString("####0"));

            int valory = valorx;
            int valory2 = m_margen_izquierdo;
            int i = 0;

            StringFormat formatoC = new StringFormat();
            formatoC.Alignment = StringAlignment.Center;
            StringFormat formatoIzq = new StringFormat();
            // formatoIzq aligns Far (right) and formatoDer aligns Near (left); the header uses
            // formatoIzq for the date and TOTAL, and formatoDer for most other text.
            formatoIzq.Alignment = StringAlignment.Far;
            StringFormat formatoDer = new StringFormat();
            formatoDer.Alignment = StringAlignment.Near;
            
            // A business name longer than 40 characters gets a rectangle two rows high so the text
            // can wrap; anything shorter gets a single row.
            if (Globales.mp_empresa.Length > 40)
            {
                Rectangle rectDireccion = new Rectangle(m_margen_derecho, valory, m_ancho, alto * 2);
                e.Graphics.DrawString(Globales.mp_empresa, m_letra_base, Brushes.Black, rectDireccion, formatoC);
                valory += alto * 2;
            }
            else
            {
                Rectangle rectDireccion = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                e.Graphics.DrawString(Globales.mp_empresa, m_letra_base, Brushes.Black, rectDireccion, formatoC);
                valory += alto;
            }
            if (Globales.mp_propietario.Length > 40)
            {
                Rectangle rect1 = new Rectangle(m_margen_derecho, valory, m_ancho, alto * 2);
                e.Graphics.DrawString(Globales.mp_propietario, m_letra_base, Brushes.Black, rect1, formatoC);
                valory += alto * 2;
            }
            else
            {
                Rectangle rect1 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                e.Graphics.DrawString(Globales.mp_propietario, m_letra_base, Brushes.Black, rect1, formatoC);
                valory += alto;
            }
            Rectangle rect2 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), m_letra_base, Brushes.Black, rect2, formatoIzq);
            valory += alto;
            Rectangle rect3 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            e.Graphics.DrawString("Folio: " + m_folio + m_serie, m_letra_base, Brushes.Black, rect3, formatoDer);
            valory += alto;
            Rectangle rect4 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            // The seller printed is the usuario cell of the grid's current row.
            e.Graphics.DrawString("Vendedor: " + dgv_articulos.CurrentRow.Cells["usuario"].Value.ToString(), m_letra_base, Brushes.Black, rect4, formatoDer);
            valory += alto;
            Rectangle rect5 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            e.Graphics.DrawString("=========================================", m_letra_base, Brushes.Black, rect5, formatoC);
            valory += alto;

            foreach (DataGridViewRow row in dgv_articulos.Rows)
            {
                // Only active rows (cancelar cell "") are listed, the same rows summed into
                // m_total_pagar.
                if (row.Cells["cancelar"].Value.ToString() == "")
                {
                    string auxcodigo = row.Cells["descripcion"].Value.ToString();
                    string auxcant = row.Cells["cantidad"].Value.ToString();
                    string auxpre = row.Cells["precio"].Value.ToString();
                    string auximp = row.Cells["importe"].Value.ToString();
                    // Descriptions are cut to 40 characters to fit one row.
                    if (auxcodigo.Length > 40) auxcodigo = auxcodigo.Substring(0, 40);

                    Rectangle rect = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                    e.Graphics.DrawString(auxcodigo, m_letra_base, Brushes.Black, rect, formatoDer); valory += alto;
                    // Quantity, price and amount share one row at fixed x offsets 0, 70 and 140
                    // with widths 40, 70 and 100.
                    Rectangle rect6 = new Rectangle(m_margen_derecho, valory, 40, alto);
                    e.Graphics.DrawString(Convert.ToDouble(auxcant).ToString("###0.00"), m_letra_base, Brushes.Black, rect6, formatoDer);
                    Rectangle rect7 = new Rectangle(m_margen_derecho + 70, valory, 70, alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(auxpre).ToString("###0.00"), m_letra_base, Brushes.Black, rect7, formatoDer);
                    Rectangle rect8 = new Rectangle(m_margen_derecho + 140, valory, 100, alto);
                    e.Graphics.DrawString("$" + Convert.ToDouble(auximp).ToString("###0.00"), m_letra_base, Brushes.Black, rect8, formatoDer);
                    valory += alto;
                }
            }

            Rectangle recttotal = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            // The group format prints, for example, 1234.5 as "1,234.50" (separator as the current
            // culture gives it).
            e.Graphics.DrawString("TOTAL: $" + Convert.ToDouble(m_total_pagar).ToString("###,###,###,##0.00"), m_letra_base, Brushes.Black, recttotal, formatoIzq);
            valory += alto;

            // The total is also written out by Metodos.LetrasNumero and drawn on one, two or three
            // rows, depending on whether the text passes 40 or 80 characters.
            string texto_letra = Metodos.LetrasNumero(Convert.ToString(m_total_pagar), false);
            string linea1 = "";
            string linea2 = "";
            string linea3 = "";

            if (texto_letra.Length > 80)
            {
                linea1 = texto_letra.Substring(0, 40);
                linea2 = texto_letra.Substring(38, texto_letra.Length - 38);
                linea3 = texto_letra.Substring(77, texto_letra.Length - 77);
                Rectangle rect_letra = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                e.Graphics.DrawString(linea1, m_letra_base, Brushes.Black, rect_letra, formatoDer);
                valory += alto;
                Rectangle rect_letra2 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                e.Graphics.DrawString(linea2, m_letra_base, Brushes.Black, rect_letra2, formatoDer);
                valory += alto;
                Rectangle rect_letra3 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                e.Graphics.DrawString(linea3, m_letra_base, Brushes.Black, rect_letra3, formatoDer);
                valory += alto;
            }
            else
                if (texto_letra.Length > 40)
                {
                    linea1 = texto_letra.Substring(0, 40);
                    linea2 = texto_letra.Substring(39, texto_letra.Length - 39);
                    Rectangle rect_letra = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                    e.Graphics.DrawString(linea1, m_letra_base, Brushes.Black, rect_letra, formatoDer);
                    valory += alto;
                    Rectangle rect_letra2 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                    e.Graphics.DrawString(linea2, m_letra_base, Brushes.Black, rect_letra2, formatoDer);
                    valory += alto;
                }
                else
                {
                    Rectangle rect_letra = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                    e.Graphics.DrawString(texto_letra, m_letra_base, Brushes.Black, rect_letra, formatoDer);
                    valory += alto;
                }

            // Leaves one blank row between the amount in words and the closing note.
            valory += alto;
            if (Globales.mp_observacion2 != "")
            {
                Rectangle rect9 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                // The closing note is centred twice: centrar_texto pads or cuts it to 40
                // characters, then it is drawn with center alignment.
                e.Graphics.DrawString(centrar_texto(Globales.mp_observacion2), m_letra_base, Brushes.Black, rect9, formatoC);
                valory += alto;
            }

            // Draws Globales.mp_avance blank rows, moving the footer down by that many row
            // heights.
            for (i = 0; i < Globales.mp_avance; i++)
            {
                Rectangle rect14 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                e.Graphics.DrawString(" ", m_letra_base, Brushes.Black, rect14, formatoC);
                valory += alto;
            }

            Font fuente = new Font("Lucida Console", 7);
            Rectangle rect15 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            e.Graphics.DrawString("TeldaLor-tiendasoft.example", fuente, Brushes.Black, rect15, formatoDer);
            valory += alto;
        }

        /// <summary>
        /// Draws the text-mode ticket with Arial Narrow. Line breaks come from the number of
        /// characters per line rather than from pixel offsets, and each string ends in "\n".
        /// </summary>
        private void printModoTexto_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font m_letra_base = new Font("Arial Narrow", 9);

            int m_margen_derecho = 0;
            int m_margen_izquierdo = 0;
            int valorx = 10;
            int m_ancho = Globales.mp_ancho_hoja_ticket - m_margen_derecho - m_margen_izquierdo;
            int alto = Convert.ToInt32(Math.Floor(Convert.ToDouble(m_letra_base.GetHeight(e.Graphics))).ToString("####0"));
            int valory = valorx;
            int valory2 = m_margen_izquierdo;
            // A ticket width of exactly 250 allows 42 characters per line; any other width allows
            // 32.
            int maximo_caracteres = Globales.mp_ancho_hoja_ticket != 250?32:42;
            int i = 0;

            StringFormat formatoC = new StringFormat();
            formatoC.Alignment = StringAlignment.Center;
            StringFormat formatoIzq = new StringFormat();
            formatoIzq.Alignment = StringAlignment.Far;
            StringFormat formatoDer = new StringFormat();
            formatoDer.Alignment = StringAlignment.Near;

            int cuantaslineas = 1;
            // Rows needed is the text length divided by the line width, rounded up; a 70-character
            // name at 32 per line gives ceil(2.19) = 3, so the rectangle is three rows high.
            if (Globales.mp_empresa.Length > maximo_caracteres) 
                cuantaslineas = Convert.ToInt32(Math.Ceiling(Globales.mp_empresa.Length / (double)maximo_caracteres).ToString());
            Rectangle rectDireccion = new Rectangle(m_margen_derecho, valory, m_ancho, alto * cuantaslineas);
            // The text goes through function.dividetexto with the line width before drawing, and
            // the rectangle height matches the row count computed above.
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa,maximo_caracteres), m_letra_base, Brushes.Black, rectDireccion, new StringFormat());
            valory += alto * cuantaslineas;

            cuantaslineas = 1;
            if (Globales.mp_propietario.Length > maximo_caracteres) 
                cuantaslineas = Convert.ToInt32(Math.Ceiling(Globales.mp_propietario.Length / (double)maximo_caracteres).ToString());
            Rectangle rect1 = new Rectangle(m_margen_derecho, valory, m_ancho, alto * cuantaslineas);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, maximo_caracteres), m_letra_base, Brushes.Black, rect1, new StringFormat());
            valory += alto * cuantaslineas;
            
            Rectangle rect2 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            // The date is passed through function.rellenaespaciosizq with the full line width so
            // it sits at the right end of the line.
            e.Graphics.DrawString(function.rellenaespaciosizq(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), maximo_caracteres) + "\n", m_letra_base, Brushes.Black, rect2, new StringFormat());
            valory += alto;
            Rectangle rect3 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            e.Graphics.DrawString("Folio: " + m_folio + m_serie + "\n", m_letra_base, Brushes.Black, rect3, new StringFormat());
            valory += alto;
            Rectangle rect4 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            e.Graphics.DrawString("Vendedor: " + dgv_articulos.CurrentRow.Cells["usuario"].Value.ToString() + "\n", m_letra_base, Brushes.Black, rect4, new StringFormat());
            valory += alto;
            Rectangle rect5 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            // The separator has 42 characters for the 250-wide ticket and 32 otherwise, matching
            // maximo_caracteres.
            if (Globales.mp_ancho_hoja_ticket == 250)
                e.Graphics.DrawString("==========================================\n", m_letra_base, Brushes.Black, rect5, new StringFormat());
            else
                e.Graphics.DrawString("================================\n", m_letra_base, Brushes.Black, rect5, new StringFormat());
            valory += alto;

            foreach (DataGridViewRow row in dgv_articulos.Rows)
            {
                if (row.Cells["cancelar"].Value.ToString() == "")
                {
                    string auxcodigo = row.Cells["descripcion"].Value.ToString();
                    string auxcant = row.Cells["cantidad"].Value.ToString();
                    string auxpre = row.Cells["precio"].Value.ToString();
                    string auximp = row.Cells["importe"].Value.ToString();
                    if (auxcodigo.Length > 40) auxcodigo = auxcodigo.Substring(0, 40);

                    Rectangle rect = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                    e.Graphics.DrawString(auxcodigo + "\n", m_letra_base, Brushes.Black, rect, new StringFormat()); valory += alto;
                    Rectangle rect6 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                    // Quantity, price and amount are fitted into fixed field widths of 14/14/14
                    // characters on the 250-wide ticket and 10/11/11 otherwise, which adds up to
                    // 42 and 32, the line widths.
                    e.Graphics.DrawString(function.rellenaespaciosder(Convert.ToDouble(auxcant).ToString("###0.00"), Globales.mp_ancho_hoja_ticket == 250?14:10) + function.rellenaespaciosizq("$" + Convert.ToDouble(auxpre).ToString("###0.00"),Globales.mp_ancho_hoja_ticket == 250?14:11) + function.rellenaespaciosizq("$" + Convert.ToDouble(auximp).ToString("###0.00"), Globales.mp_ancho_hoja_ticket == 250?14:11)+"\n", m_letra_base, Brushes.Black, rect6, new StringFormat());
                    valory += alto;
                }
            }

            Rectangle recttotal = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            // TOTAL uses the same group format as graphic mode and is passed through
            // function.rellenaespaciosizq with the line width.
            e.Graphics.DrawString(function.rellenaespaciosizq("TOTAL: $" + Convert.ToDouble(m_total_pagar).ToString("###,###,###,##0.00"),maximo_caracteres) + "\n", m_letra_base, Brushes.Black, recttotal, new StringFormat());
            valory += alto;

            string texto_letra = Metodos.LetrasNumero(Convert.ToString(m_total_pagar), false);
            string linea1 = "";
            string linea2 = "";
            string linea3 = "";

            cuantaslineas = 1;
            // The amount in words reserves as many rows as its length needs at maximo_caracteres
            // per row.
            if (texto_letra.Length > maximo_caracteres) 
                cuantaslineas = Convert.ToInt32(Math.Ceiling(texto_letra.Length / (double)maximo_caracteres).ToString());
            Rectangle rect_letra = new Rectangle(m_margen_derecho, valory, m_ancho, alto*cuantaslineas);
            e.Graphics.DrawString(function.dividetexto(texto_letra,maximo_caracteres)+"\n", m_letra_base, Brushes.Black, rect_letra, new StringFormat());
            valory += alto*cuantaslineas;

            valory += alto;
            // Unlike graphic mode, a note made only of spaces is skipped here because of the Trim.
            if (Globales.mp_observacion2.Trim() != "")
            {
                cuantaslineas = 1;
                if (Globales.mp_observacion2.Length > maximo_caracteres) 
                    cuantaslineas = Convert.ToInt32(Math.Ceiling(Globales.mp_observacion2.Length / (double)maximo_caracteres).ToString());
                Rectangle rect9 = new Rectangle(m_margen_derecho, valory, m_ancho, alto*cuantaslineas);
                // The note goes through function.dividetextoizq and gets as many rows as its
                // length needs.
                e.Graphics.DrawString(function.dividetextoizq(Globales.mp_observacion2, maximo_caracteres), m_letra_base, Brushes.Black, rect9, new StringFormat());
                valory += alto*cuantaslineas;
            }

            // Blank rows to feed paper, as many as Globales.mp_avance, as in graphic mode.
            for (i = 0; i < Globales.mp_avance; i++)
            {
                Rectangle rect14 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
                e.Graphics.DrawString(" \n", m_letra_base, Brushes.Black, rect14, new StringFormat());
                valory += alto;
            }

            Font fuente = new Font("Arial Narrow", 7);
            Rectangle rect15 = new Rectangle(m_margen_derecho, valory, m_ancho, alto);
            e.Graphics.DrawString("TeldaLor-tiendasoft.example\n.\n", fuente, Brushes.Black, rect15, new StringFormat());
            valory += alto*2;
        }

        /// <summary>
        /// Prefixes spaces so a short text sits centred within 40 characters; a 30-character text
        /// gets (40-30)/2 = 5 spaces, and 31 characters get 4 because of integer division. Longer
        /// text is cut to 40, and text of exactly 40 is returned unchanged.
        /// </summary>
        public string centrar_texto(string m_texto)
        {
            int faltantes = 0;
            string m_texto2 = "";
            if (m_texto.Length < 40)
            {
                faltantes = (40 - m_texto.Length) / 2;
                for (int ii = 0; ii < faltantes; ii++)
                {
                    m_texto2 = m_texto2 + " ";
                }
                m_texto2 = m_texto2 + m_texto;
            }
            else
                if (m_texto.Length > 40)
                {
                    m_texto2 = m_texto.Substring(0, 40);
                }
                else
                {
                    m_texto2 = m_texto;
                }
            return m_texto2;
        }

        private void t_clave_TextChanged(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void t_cant_productos_TextChanged(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void t_para_cancelar_TextChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the username box moves focus to the password box; together with
        /// t_clave_KeyPress this gives a keyboard path from user to password to the cancel button.
        /// </summary>
        private void t_usuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') t_clave.Focus();
        }
    }
}
