/*
 * Edits one purchase, identified by its folio, against the compras, compraarticulos, articulos and
 * proveedores tables. The purchase's line items are read into a grid whose cells are all text.
 * Units, subtotal, discount, IVA, IEPS and total are recomputed from those rows into read-only
 * boxes, and actualiza_compra writes the boxes back to compras. Adding, changing or deleting an
 * item opens a child dialog that exchanges values through static Globales fields, then adjusts
 * stock in existencia or existencia1, chosen by Globales.mp_inventario, and the weighted average
 * cost before the grid is rebuilt. Closing confirms header changes and reverses or reapplies stock
 * when the purchase enters or leaves the cancelled condition.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace TeldaLor {
    
    public class formInventarioNuevaCompraDatos : Form {
        /// <summary>
        /// Supplier clave and nombre rows ordered by name. Their order matches cb_proveedor.Items
        /// and claves_proveedores, and Select calls on this table map a typed clave back to a
        /// supplier. The table is reloaded after a new supplier is added.
        /// </summary>
        private DataTable m_tabla_proveedor;
        /// <summary>
        /// Holds each supplier's clave at the same index as its name in cb_proveedor, so
        /// claves_proveedores[cb_proveedor.SelectedIndex] gives the selected supplier's clave. An
        /// index of -1 makes that lookup throw, and every handler that does it swallows the
        /// exception.
        /// </summary>
        public string[] claves_proveedores;
        public string[] m_codigos;
        public string[] m_descripciones;
        public double[] m_precios;
        public int[] m_cantidades;
        private Button b_salir;
        private GroupBox groupBox2;
        private TextBox t_porcentaje_iva;
        private Label label9;
        private CheckBox ch_ivadesglodado;
        private TextBox t_porcentaje_descuento;
        private Label label8;
        private Button b_codigo_barras;
        private Button b_cat_articulos;
        private TextBox t_total;
        private Label label7;
        private TextBox t_iva;
        private Label label6;
        private TextBox t_descuento;
        private Label label5;
        private TextBox t_subtotal;
        private Label label4;
        private TextBox t_unidades;
        private Label label3;
        private Button b_imprimir;
        private Button b_borrar;
        private Button b_modificar;
        private Button b_agregar;
        private DataGridView dgv_compras_articulos;
        private GroupBox groupBox3;
        private RadioButton rb_contado;
        private RadioButton rb_credito;
        private RadioButton rb_cancelada;
        private Button b_agregar_proveedor;
        private ComboBox cb_proveedor;
        private TextBox t_clave_proveedor;
        private Label l_proveedor;
        private TextBox t_inventario;
        private Label l_inventario;
        private TextBox t_referencia;
        private Label l_referencia;
        private TextBox t_fecha;
        private Label l_fecha;
        private GroupBox groupBox1;
        private TextBox t_folio;
        private Label label1;
        private FolderBrowserDialog folderBrowserDialog1;
        private TextBox t_ieps;
        private Label label10;
        private System.Drawing.Printing.PrintDocument printModoGrafico;
        private System.Drawing.Printing.PrintDocument printModoTexto;
        private Button b_importar;
        /// <summary>
        /// The caller sets the folio and the inventory selector ("0" or "1") before showing the
        /// form. Load copies them into t_folio and Globales.mp_inventario, so both must be set
        /// before Load runs.
        /// </summary>
        public string m_folio = "";
        public string m_almacen = "";
        /// <summary>
        /// Buyer name. When an existing purchase is opened it is taken from Globales.mp_compras[8],
        /// and it is printed on both ticket layouts and passed to the report.
        /// </summary>
        public string m_comprador = "";
        private System.ComponentModel.IContainer components = null;

        public formInventarioNuevaCompraDatos() {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example,
        /// O'Neil becomes O''Neil. A null value gives an empty string.
        /// </summary>
        private static string sql_texto(string m_valor)
        {
            return m_valor == null ? "" : m_valor.Replace("'", "''");
        }

        /// <summary>
        /// Turns a flag into text for a boolean column. Anything bool.TryParse accepts (true or
        /// false in any letter case) is rewritten as True or False, and text that function.isInt
        /// accepts passes through unchanged. Anything else throws FormatException, so the statement
        /// being built around it is never executed.
        /// </summary>
        private static string sql_logico(string m_valor)
        {
            bool m_logico;
            if (bool.TryParse(m_valor, out m_logico))
                return m_logico.ToString();
            if (function.isInt(m_valor))
                return m_valor;
            throw new FormatException("Valor lógico no válido: " + m_valor);
        }

        /// <summary>
        /// Sums the cantidad cell of every row into t_unidades and skips rows whose cell is empty;
        /// rows holding 2 and 3.5 give 5.5. An empty grid shows zero through the same format_double
        /// call.
        /// </summary>
        private void total_unidades()
        {
            if (dgv_compras_articulos.Rows.Count > 0)
            {
                double m_total_unidades = 0;
                foreach (DataGridViewRow m_dgvr in dgv_compras_articulos.Rows)
                {
                    if (m_dgvr.Cells["cantidad"].Value.ToString() != "")
                        m_total_unidades = m_total_unidades + Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString());
                }
                t_unidades.Text = function.format_double(m_total_unidades.ToString());
            }
            else
                t_unidades.Text = function.format_double("0");
        }

        /// <summary>
        /// Adds up each row's importe, which crea_tabla has already reduced by the row's own
        /// percentage discount in SQL; a row of 2 at 10 with 5% contributes 19. total_compra parses
        /// this box later, so this method must run before it.
        /// </summary>
        private void subtotal_compra()
        { 
            if (dgv_compras_articulos.Rows.Count > 0)
            {
                double m_subtotal = 0;
                foreach (DataGridViewRow m_dgvr in dgv_compras_articulos.Rows)
                {
                    if (m_dgvr.Cells["importe"].Value.ToString() != "")
                        m_subtotal = m_subtotal + Convert.ToDouble(m_dgvr.Cells["importe"].Value.ToString());
                }
                t_subtotal.Text = function.format_double(m_subtotal.ToString());
            }
            else
                t_subtotal.Text = function.format_double("0");
        }

        /// <summary>
        /// The header percentage box only acts as a gate. When it holds a number, the amount is
        /// rebuilt from the rows as cantidad × precio − importe, which is each row's own discount;
        /// 2 × 10 with importe 19 adds 1. Otherwise the box shows zero. The header box is hidden in
        /// the designer, so its text normally comes from Load (Globales.mp_compras[7]).
        /// </summary>
        private void descuento_compra()
        {
            double m_descuento = 0;
            if (function.isDouble(t_porcentaje_descuento.Text))
            {
                foreach (DataGridViewRow m_dgvr in dgv_compras_articulos.Rows)
                {
                    if (m_dgvr.Cells["importe"].Value.ToString() != "")
                        m_descuento = m_descuento + (((Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString()) * Convert.ToDouble(m_dgvr.Cells["precio"].Value.ToString())) - Convert.ToDouble(m_dgvr.Cells["importe"].Value.ToString())));
                }
                t_descuento.Text = function.format_double(Convert.ToString(m_descuento));
            }
            else
                t_descuento.Text = function.format_double("0");
        }
        /// <summary>
        /// Totals IEPS over rows whose ieps exceeds 0, using importe / cantidad as the unit price.
        /// Factor T treats ieps as a percentage: importe 100 over 4 units with ieps 8 gives 25 per
        /// unit and 4 × 25 × 0.08 = 8. Factor C treats ieps as a fixed amount per unit: 4 units
        /// with ieps 1.5 give 6. Rows whose factor is neither T nor C add nothing.
        /// </summary>
        private void ieps_compra()
        {
            double m_importe_neto = 0;
            double m_total_ieps = 0;
            double m_precioneto = 0;
            double m_factorieps = 0;
            foreach (DataGridViewRow m_dgvr in dgv_compras_articulos.Rows)
            {
                if (m_dgvr.Cells["gravado"].Value.ToString() == "Si" && Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString()) > 0)
                {
                    //importe del articulo sin iep 
                    m_precioneto = Convert.ToDouble(m_dgvr.Cells["importe"].Value.ToString()) / Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString());
                    if (m_dgvr.Cells["factorieps"].Value.ToString() == "T")
                    {
                        m_factorieps = (100.0 + Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString())) / 100;
                        m_importe_neto = m_precioneto;
                        m_total_ieps = m_total_ieps + (Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString()) * (m_importe_neto * (Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString()) / 100)));

                    }
                    else if (m_dgvr.Cells["factorieps"].Value.ToString() == "C")
                    {
                        m_factorieps = Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString());
                        m_importe_neto = m_precioneto + m_factorieps;
                        m_total_ieps = m_total_ieps + (Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString()) * m_factorieps);
                    }
                }/*Si la causa de iva es no y ieps >0*/
                else if (m_dgvr.Cells["gravado"].Value.ToString() == "No" && Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString()) > 0)
                {
                    //importe del articulo sin iep 
                    m_precioneto = Convert.ToDouble(m_dgvr.Cells["importe"].Value.ToString()) / Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString());
                    // Rows with gravado No follow the same T and C rules as taxable rows, so IEPS
                    // is charged whether or not the row carries IVA. Rows whose gravado text is
                    // neither Si nor No are skipped.
                    if (m_dgvr.Cells["factorieps"].Value.ToString() == "T")
                    {
                        m_factorieps = (100.0 + Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString())) / 100;
                        m_importe_neto = m_precioneto;
                        m_total_ieps = m_total_ieps + (Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString()) * m_importe_neto * (Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString()) / 100));

                    }
                    else if (m_dgvr.Cells["factorieps"].Value.ToString() == "C")
                    {
                        m_factorieps = Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString());
                        m_importe_neto = m_precioneto + m_factorieps;
                        m_total_ieps = m_total_ieps + (Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString()) * m_factorieps);
                    }
                }
            }
            this.t_ieps.Text = m_total_ieps.ToString("###0.00");
        }
        /// <summary>
        /// Totals IVA at the rate held in Globales.mp_iva. For a taxable row with IEPS, the
        /// per-unit base first includes the IEPS: factor T multiplies by (100 + ieps) / 100 and
        /// factor C adds ieps. At 25 per unit with T and ieps 8 the base is 27, and 4 units at 16%
        /// give 4 × 27 × 0.16 = 17.28. A taxable row without IEPS contributes importe × rate (100
        /// at 16% gives 16). Rows with gravado No add no IVA.
        /// </summary>
        private void iva_compra()
        {
            double m_importe_neto = 0;
            double m_total_iva = 0;
            double m_precioneto = 0;
            double m_factorieps = 0;
            foreach (DataGridViewRow m_dgvr in dgv_compras_articulos.Rows)
            {
                if (m_dgvr.Cells["gravado"].Value.ToString() == "Si" && Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString()) > 0)
                {
                    //importe del articulo sin iep 
                    m_precioneto = Convert.ToDouble(m_dgvr.Cells["importe"].Value.ToString()) / Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString());
                    if (m_dgvr.Cells["factorieps"].Value.ToString()=="T")
                    {
                        m_factorieps = (100.0 + Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString())) / 100;
                        m_importe_neto = m_precioneto * m_factorieps;
                    }
                    else if (m_dgvr.Cells["factorieps"].Value.ToString() == "C")
                    {
                        m_factorieps = Convert.ToDouble(m_dgvr.Cells["ieps"].Value.ToString());
                        m_importe_neto = m_precioneto + m_factorieps;
                    }

                    // Both the T and the C case end here. The per-unit base is multiplied by the
                    // quantity and the IVA rate, and the result is added to the running total.
                    m_total_iva = m_total_iva + (Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString()) * (m_importe_neto * (Convert.ToDouble(Globales.mp_iva) / 100)));
                }
                else if (m_dgvr.Cells["gravado"].Value.ToString() == "Si")
                {
                    //importe del articulo sin iep 
                    m_precioneto = Convert.ToDouble(m_dgvr.Cells["importe"].Value.ToString()) / Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString());
                    m_factorieps = (100.0 + Convert.ToDouble(Globales.mp_iva)) / 100;
                    m_importe_neto = m_precioneto;
                    // Here cantidad × (importe / cantidad) is just importe, so the row adds
                    // importe × rate.
                    m_total_iva = m_total_iva + (Convert.ToDouble(m_dgvr.Cells["cantidad"].Value.ToString()) * m_importe_neto * (Convert.ToDouble(Globales.mp_iva) / 100));

                }
            }
            this.t_iva.Text = m_total_iva.ToString("###0.00");
        }

        /// <summary>
        /// The total is subtotal + IVA + IEPS, each parsed from its box and taken as 0 when not
        /// numeric; subtotal 100, IVA 16 and IEPS 8 give 124. The parsed discount is not added,
        /// because the subtotal already sums discounted importes. The guard compares the subtotal
        /// text with the literal 0.00, so it depends on the text that function.format_double
        /// produces.
        /// </summary>
        private void total_compra()
        {
           double m_subtotal, m_descuento, m_iva,m_ieps;
            if (t_subtotal.Text != "0.00")
            {
                m_subtotal = function.isDouble(t_subtotal.Text) ? Convert.ToDouble(t_subtotal.Text) : 0;
                m_descuento = function.isDouble(t_descuento.Text) ? Convert.ToDouble(t_descuento.Text) : 0;
                m_iva = function.isDouble(t_iva.Text) ? Convert.ToDouble(t_iva.Text) : 0;
                m_ieps = function.isDouble(t_ieps.Text) ? Convert.ToDouble(t_ieps.Text) : 0;
                t_total.Text = function.format_double(Convert.ToString(m_subtotal + m_iva + m_ieps));
            }
            else
            {
                t_total.Text = "0.00";
            }
        }

        /// <summary>
        /// Rebuilds the grid's eleven columns from scratch. Each DataPropertyName must equal a
        /// DataColumn name in crea_tabla for binding to work, and the Name values are the keys
        /// every other method uses in Cells[...]. The hidden Id column carries the compraarticulos
        /// key that modifica and b_borrar_Click use in their WHERE clauses. Callers run this before
        /// every new DataSource assignment.
        /// </summary>
        private void crea_columnas() {
            dgv_compras_articulos.Columns.Clear();
            dgv_compras_articulos.DefaultCellStyle.ForeColor = Color.Black;
            DataGridViewTextBoxColumn col_id = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_cantidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_precio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_descuento = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_importe = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_gravado = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_fechacaducidad = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_ieps = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col_factorieps = new DataGridViewTextBoxColumn();

            col_id.Name = "Id"; col_id.DataPropertyName = "Id"; col_id.HeaderText = "Id"; col_id.Width = 110; col_id.SortMode = DataGridViewColumnSortMode.NotSortable; col_id.Visible = false;
            col_codigo.Name = "codigo"; col_codigo.DataPropertyName = "codigo"; col_codigo.HeaderText = "Código"; col_codigo.Width = 110; col_codigo.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_descripcion.Name = "descripcion"; col_descripcion.DataPropertyName = "descripcion"; col_descripcion.HeaderText = "Descripción"; col_descripcion.Width = 350; col_descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_cantidad.Name = "cantidad"; col_cantidad.DataPropertyName = "cantidad"; col_cantidad.HeaderText = "Cantidad"; col_cantidad.Width = 110; col_cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_precio.Name = "precio"; col_precio.DataPropertyName = "precio"; col_precio.HeaderText = "Costo"; col_precio.Width = 70; col_precio.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_descuento.Name = "descuento"; col_descuento.DataPropertyName = "descuento"; col_descuento.HeaderText = "% Desc."; col_descuento.Width = 110; col_descuento.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_importe.Name = "importe"; col_importe.DataPropertyName = "importe"; col_importe.HeaderText = "Importe"; col_importe.Width = 110; col_importe.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_gravado.Name = "gravado"; col_gravado.DataPropertyName = "gravado"; col_gravado.HeaderText = "Gravado"; col_gravado.Width = 100; col_gravado.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_fechacaducidad.Name = "fechacaducidad"; col_fechacaducidad.DataPropertyName = "fechacaducidad"; col_fechacaducidad.HeaderText = "Caducidad"; col_fechacaducidad.Width = 100; col_fechacaducidad.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_ieps.Name = "ieps"; col_ieps.DataPropertyName = "ieps"; col_ieps.HeaderText = "Ieps"; col_ieps.Width = 100; col_ieps.SortMode = DataGridViewColumnSortMode.NotSortable;
            col_factorieps.Name = "factorieps"; col_factorieps.DataPropertyName = "factorieps"; col_factorieps.HeaderText = "Factor Ieps"; col_factorieps.Width = 100; col_factorieps.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_compras_articulos.Columns.AddRange(new DataGridViewTextBoxColumn[] { col_id, col_codigo, col_descripcion, col_cantidad, col_precio, col_descuento, col_importe, col_gravado,col_fechacaducidad,col_ieps,col_factorieps});
        }
        private Object crea_tabla()
        {
            DataTable m_tabla_db = function.inicia("SELECT compraarticulos.Id, compraarticulos.codigo, compraarticulos.descripcion, compraarticulos.cantidad, compraarticulos.precio, compraarticulos.descuento, IIF(compraarticulos.cantidad > 0, (compraarticulos.cantidad * compraarticulos.precio) - (((compraarticulos.cantidad * compraarticulos.precio) / 100) * compraarticulos.descuento), '0') AS importe, compraarticulos.gravado, compraarticulos.fechacaducidad, compraarticulos.ieps, articulos.factorieps FROM compraarticulos INNER JOIN articulos ON compraarticulos.codigo=articulos.codigo WHERE folio = " + t_folio.Text, "compraarticulos");
            DataTable m_tabla = new DataTable("nueva_tabla");
            m_tabla.Columns.Add(new DataColumn("Id"));
            m_tabla.Columns.Add(new DataColumn("codigo"));
            m_tabla.Columns.Add(new DataColumn("descripcion"));
            m_tabla.Columns.Add(new DataColumn("cantidad"));
            m_tabla.Columns.Add(new DataColumn("precio"));
            m_tabla.Columns.Add(new DataColumn("descuento"));
            m_tabla.Columns.Add(new DataColumn("importe"));
            m_tabla.Columns.Add(new DataColumn("gravado"));
            m_tabla.Columns.Add(new DataColumn("fechacaducidad"));
            m_tabla.Columns.Add(new DataColumn("ieps"));
            m_tabla.Columns.Add(new DataColumn("factorieps"));
            DataRow m_renglon;
            foreach (DataRow m_fila in m_tabla_db.Rows) {
                m_renglon = m_tabla.NewRow();
                m_renglon["Id"] = m_fila["Id"].ToString();
                m_renglon["codigo"] = m_fila["codigo"].ToString();
                m_renglon["descripcion"] = m_fila["descripcion"].ToString();
                m_renglon["cantidad"] = m_fila["cantidad"].ToString();
                // Precio is rounded to three decimals for display. That rounded text is the unit
                // cost that modifica, b_borrar_Click, the cancellation logic and the tickets all
                // read back.
                m_renglon["precio"] = Convert.ToDouble(m_fila["precio"].ToString()).ToString("####0.000");
                m_renglon["descuento"] = m_fila["descuento"].ToString();
                m_renglon["importe"] = function.format_double(m_fila["importe"].ToString());
                // The boolean gravado becomes the word Si or No. ieps_compra, iva_compra and
                // actualiza_compra test for exactly these two words.
                if (m_fila["gravado"].ToString() == "True")
                    m_renglon["gravado"] = "Si";
                else
                    m_renglon["gravado"] = "No";
                // An empty expiry date stays empty instead of being passed to
                // function.cambia_formato.
                if (m_fila["fechacaducidad"].ToString() != "")
                    m_renglon["fechacaducidad"] = function.cambia_formato(m_fila["fechacaducidad"].ToString());
                else
                    m_renglon["fechacaducidad"] = "";
                m_renglon["ieps"] = m_fila["ieps"].ToString();
                // factorieps is read from articulos, not from the purchase line. Changing the
                // article's factor therefore changes how IEPS and IVA are computed when an
                // existing purchase is reopened.
                m_renglon["factorieps"] = m_fila["factorieps"].ToString();
                m_tabla.Rows.Add(m_renglon);
            }
            return m_tabla;
        }
        /// <summary>
        /// Writes the purchase header to compras in one UPDATE keyed by folio. Referencia, the
        /// totals, the IVA rate, ivadesglosado and descuento are always written. Fecha, clave and
        /// condicion are written only when their flags are true, which lets the close handler write
        /// each confirmed change on its own. An empty date or clave is stored as NULL.
        /// </summary>
        private void actualiza_compra(bool ultimacompra, bool proveedor, bool condicion)
        {
            string comando_actualizar = "UPDATE compras SET ";
            string m_condicion = "", m_desglose = "";
            string m_descuento = "";
            double m_gravado = 0;
            double m_excento = 0;
            // A header percentage that is not numeric is stored as 0.
            m_descuento = function.isDouble(t_porcentaje_descuento.Text) ? t_porcentaje_descuento.Text : "0";
            // The condition codes are 0 contado, 1 crédito and 2 cancelada. The close handler maps
            // the stored code back with the same numbers; if no radio is checked, an empty code is
            // written.
            if (rb_contado.Checked)
                m_condicion = "0";
            else if (rb_credito.Checked)
                m_condicion = "1";
            else if (rb_cancelada.Checked)
                m_condicion = "2";

            if (ch_ivadesglodado.Checked)
                m_desglose = "True";
            else if (!ch_ivadesglodado.Checked)
                m_desglose = "False";

            foreach (DataGridViewRow m_dgvr in dgv_compras_articulos.Rows)
            {
                if (m_dgvr.Cells["gravado"].Value.ToString() == "Si")
                {
                    if (m_dgvr.Cells["importe"].Value.ToString() != "")
                        m_gravado = m_gravado + Convert.ToDouble(m_dgvr.Cells["importe"].Value.ToString());
                }
                if (m_dgvr.Cells["gravado"].Value.ToString() == "No")
                {
                    if (m_dgvr.Cells["importe"].Value.ToString() != "")
                        m_excento = m_excento + Convert.ToDouble(m_dgvr.Cells["importe"].Value.ToString());
                }
            }

            comando_actualizar += "referencia='" + sql_texto(t_referencia.Text) + "'";
            comando_actualizar += ", subtotalsiniva=" + t_subtotal.Text+ ", subtotalconiva="+Convert.ToDouble(Convert.ToDouble(t_iva.Text)+ Convert.ToDouble(t_ieps.Text)).ToString("###0.00") ;
            comando_actualizar += ", iva='" + sql_texto(Globales.mp_iva) + "'";
            comando_actualizar += ", ivadesglosado=" + m_desglose;
            if (ultimacompra)
                comando_actualizar += t_fecha.Text == "" ? ", fecha=NULL" : ", fecha='" + sql_texto(t_fecha.Text) + "'";
            if (proveedor)
                comando_actualizar += t_clave_proveedor.Text == "" ? ", clave=NULL" : ", clave='" + sql_texto(t_clave_proveedor.Text) + "'";
            if (condicion)
                comando_actualizar += ", condicion='" + m_condicion + "'";
            // The discount and the folio go into the statement without quotes, so both must be
            // numeric text.
            comando_actualizar += ", descuento=" + m_descuento + " WHERE folio=" + t_folio.Text;
            function.ejecuta(comando_actualizar);
        }
        private void b_salir_Click(Object sender, EventArgs e) { Close(); }
        /// <summary>
        /// Edits the current grid row. It backs the row out of the article's stock and average cost
        /// and hands the remaining values to the item dialog through Globales. If anything changed,
        /// it rewrites the line and adds it back into stock and cost. Rows[0] is expected to exist
        /// because crea_tabla only lists items that join articulos.
        /// </summary>
        private void modifica()
        {
            if (dgv_compras_articulos.Rows.Count == 0)
                return;
            double m_costo_promedio_articulo = 0;
            double m_existencia_actual_sucursal = 0;
            double m_existencia_total_sbd = 0;
            double m_existencia_sucursal = 0;
            // mp_ban stays true while the item dialog is open and is reset to false at the end of
            // this method.
            Globales.mp_ban = true;
            DataTable m_tabla_db = function.inicia("SELECT codigo, descripcion, costo, costopromedio, precio, existencia, existencia1, gravado, descuento, porcentaje, proveedor, ultimacompra, sininventario FROM articulos WHERE codigo = '" + sql_texto(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'", "articulos");
            Globales.mp_codigo = m_tabla_db.Rows[0]["codigo"].ToString();
            Globales.mp_descripcion = m_tabla_db.Rows[0]["descripcion"].ToString();
            Globales.mp_cantidad = dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString();
            Globales.mp_costo = dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["precio"].Value.ToString();
            // Picks the stock of the branch being edited: existencia for inventory 0 and
            // existencia1 for inventory 1. Any other value leaves that stock and the average at 0.
            if (Globales.mp_inventario == "0")
            {
                m_costo_promedio_articulo = m_tabla_db.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["costopromedio"].ToString()) : 0;
                m_existencia_actual_sucursal = m_tabla_db.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["existencia"].ToString()) : 0;
            }
            else if (Globales.mp_inventario == "1")
            {
                m_costo_promedio_articulo = m_tabla_db.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["costopromedio"].ToString()) : 0;
                m_existencia_actual_sucursal = m_tabla_db.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["existencia1"].ToString()) : 0;
            }
            // The average cost is kept over the stock of both locations together, so existencia
            // and existencia1 are added here.
            m_existencia_total_sbd = m_tabla_db.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["existencia"].ToString()) : 0;
            m_existencia_total_sbd += m_tabla_db.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["existencia1"].ToString()) : 0;
            // Gives the total stock without this line's quantity. The branch stock without it goes
            // into Globales.mp_existencia.
            m_existencia_sucursal = m_existencia_total_sbd - Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString());
            Globales.mp_existencia = (m_existencia_actual_sucursal - Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString())).ToString();
            // The average with the line removed is (average × total − cantidad × precio) /
            // remaining stock. With an average of 12 over 10 + 5 units and a line of 5 at 10, that
            // gives (180 − 50) / 10 = 13. When nothing would remain, the average becomes 0.
            if (m_existencia_sucursal > 0)
                Globales.mp_costopromedio = ((m_costo_promedio_articulo * m_existencia_total_sbd - Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["precio"].Value.ToString())) / Convert.ToDouble(m_existencia_sucursal)).ToString();
            else
                Globales.mp_costopromedio = "0";
            Globales.mp_causa_iva = m_tabla_db.Rows[0]["gravado"].ToString();
            Globales.mp_precio = m_tabla_db.Rows[0]["precio"].ToString();
            Globales.mp_descuento = dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["descuento"].Value.ToString();
            Globales.mp_utilidad = m_tabla_db.Rows[0]["porcentaje"].ToString();
            Globales.mp_proveedor = m_tabla_db.Rows[0]["proveedor"].ToString();
            Globales.mp_fech_ultimacompra = m_tabla_db.Rows[0]["ultimacompra"].ToString();
            formInventarioDatosArticuloComprado datosarticulo = new formInventarioDatosArticuloComprado();
            datosarticulo.ShowDialog();
            // An empty mp_codigo after the dialog means nothing is saved, but the globals are
            // still cleared below.
            if (Globales.mp_codigo != "")
            {
                // The line and the stock are rewritten only when one of these six values differs
                // from the grid. The date and supplier update further down runs in either case.
                if (Globales.mp_codigo != dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString()
                    || Globales.mp_descripcion != dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["descripcion"].Value.ToString()
                    || Globales.mp_cantidad != dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString()
                    || Globales.mp_costo != dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["precio"].Value.ToString()
                    || Globales.mp_descuento != dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["descuento"].Value.ToString()
                    || Globales.mp_causa_iva != dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["gravado"].Value.ToString())
                {
                    //actualizo
                    function.ejecuta("UPDATE compraarticulos SET codigo = '" + sql_texto(Globales.mp_codigo) + "', descripcion = '" + sql_texto(Globales.mp_descripcion) + "', cantidad = '" + sql_texto(Globales.mp_cantidad) + "', precio = '" + sql_texto(Globales.mp_costo) + "', gravado = " + sql_logico(Globales.mp_causa_iva) + ", descuento = '" + sql_texto(Globales.mp_descuento) + "' WHERE folio=" + t_folio.Text + " AND Id=" + dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["Id"].Value.ToString());
                    //actualizo inventario
                    string m_costopromedio = ""+(m_existencia_sucursal * Convert.ToDouble(Globales.mp_costopromedio) + (Convert.ToDouble(Globales.mp_cantidad) * Convert.ToDouble(Globales.mp_costo))) / (m_existencia_sucursal + Convert.ToDouble(Globales.mp_cantidad));
                    // The line above adds the edited quantity back as (remaining × backed-out
                    // average + new cantidad × new costo) / (remaining + new cantidad). Continuing
                    // the example, 10 units at 13 plus 6 at 11 give (130 + 66) / 16 = 12.25. Text
                    // that function.isDouble rejects is replaced by 0.
                    m_costopromedio = function.isDouble(m_costopromedio) ? m_costopromedio : "0";
                    // sininventario is compared with the text False. Articles with any other value
                    // get zero quantity, stock and average, so 0 is written to their branch stock
                    // and costopromedio instead of an adjusted figure.
                    if(m_tabla_db.Rows[0]["sininventario"].ToString() != "False")
                    {
                        string otro = "0"; Globales.mp_cantidad = otro; Globales.mp_existencia = otro; m_costopromedio = otro;
                    }
                    // The new branch stock is the branch stock without the old line plus the new
                    // quantity: 10 − 5 + 6 = 11. The wholesale quantity and price returned by the
                    // dialog are stored in the same UPDATE.
                    if (Globales.mp_inventario == "0")
                    {
                        function.ejecuta("UPDATE articulos SET cantidadmayoreo='"+sql_texto(Globales.mp_cantidadmayoreo)+"', preciomayoreo='"+sql_texto(Globales.mp_preciomayoreo)+"', costopromedio = '" + m_costopromedio + "', existencia = '" + (Convert.ToDouble(Globales.mp_existencia) + Convert.ToDouble(Globales.mp_cantidad)) + "' WHERE codigo='" + sql_texto(Globales.mp_codigo) + "'");
                    }
                    else if (Globales.mp_inventario == "1")
                    {
                        function.ejecuta("UPDATE articulos SET cantidadmayoreo='" + sql_texto(Globales.mp_cantidadmayoreo) + "', preciomayoreo='" + sql_texto(Globales.mp_preciomayoreo) + "', costopromedio = '" + m_costopromedio + "', existencia1 = '" + (Convert.ToDouble(Globales.mp_existencia) + Convert.ToDouble(Globales.mp_cantidad)) + "' WHERE codigo='" + sql_texto(Globales.mp_codigo) + "'");
                    }
                }
                //actualizo la fecha del articulo
                string comando = "UPDATE articulos SET ";
                // Stamps the article with the purchase date and supplier. A clave that
                // function.isInt rejects is stored as supplier 0.
                if (t_fecha.Text != "")
                    comando += "ultimacompra = '" + sql_texto(t_fecha.Text) + "'";
                else
                    comando += "ultimacompra = NULL";
                if (function.isInt(t_clave_proveedor.Text))
                    comando += ", proveedor = " + t_clave_proveedor.Text;
                else
                    comando += ", proveedor = 0";
                comando += " WHERE codigo = '" + sql_texto(Globales.mp_codigo) + "'";
                function.ejecuta(comando);
                // Rebuilds the columns, rebinds the grid from the database and recomputes every
                // total, so the display matches the stored rows.
                crea_columnas();
                dgv_compras_articulos.DataSource = crea_tabla();
                totales();
            }
            Globales.mp_ban = false;
            // Clears the values exchanged with the dialog so the next add or edit starts empty.
            Globales.mp_fech_ultimacompra = Globales.mp_proveedor = Globales.mp_utilidad = Globales.mp_descuento = Globales.mp_precio = Globales.mp_costo = Globales.mp_causa_iva = Globales.mp_existencia = Globales.mp_cantidad = Globales.mp_descripcion = Globales.mp_codigo = "";
        }

        /// <summary>
        /// Initialises the form from the caller's fields and, when Globales.mp_ban_compras is set,
        /// from the existing purchase held in Globales.mp_compras. It then loads the items,
        /// computes the totals and writes the header straight back. Opening the form therefore
        /// updates compras even before any edit is made.
        /// </summary>
        private void formInventarioNuevaCompraDatos_Load(Object sender, EventArgs e)
        {
            // Globales.mp_inventario is shared state. Every stock update in this form reads it to
            // choose a column, so it is set first.
            Globales.mp_inventario = m_almacen;
            t_folio.Text = m_folio;
            // A new purchase defaults to Globales.mp_fecha in dd/MM/yyyy. The close handler
            // formats the stored date the same way before comparing the two.
            t_fecha.Text = Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy");
            t_inventario.Text = Globales.mp_inventario == "0" ? "Punto de venta" : "Almacén 1";
            // An empty supplier table makes SelectedIndex = 0 throw. The exception is swallowed,
            // which leaves the combo empty and t_clave_proveedor blank.
            try
            {
                m_tabla_proveedor = function.inicia("SELECT clave, nombre FROM proveedores ORDER BY nombre", "proveedores");
                claves_proveedores = new string[m_tabla_proveedor.Rows.Count];
                int m_i = 0;
                foreach (DataRow m_renglon in m_tabla_proveedor.Rows)
                {
                    cb_proveedor.Items.Add(m_renglon["nombre"].ToString());
                    claves_proveedores[m_i] = m_renglon["clave"].ToString();
                    m_i++;
                }
                // Selecting index 0 also raises SelectedIndexChanged, which sets the clave. The
                // explicit assignment that follows gives the same value.
                cb_proveedor.SelectedIndex = 0;
                t_clave_proveedor.Text = claves_proveedores[0];
            }
            catch (Exception)
            {
            }
            t_porcentaje_iva.Text = Globales.mp_iva;
            // mp_compras holds the existing purchase by position: 0 folio, 1 date, 2 supplier
            // clave (the text null meaning none), 4 condition label, 5 reference, 7 discount
            // percent and 8 buyer.
            if (Globales.mp_ban_compras)
            {
                DataRow[] datos;
                datos = m_tabla_proveedor.Select("clave = " + Globales.mp_compras[2]);
                t_folio.Text = Globales.mp_compras[0];
                // An empty stored date leaves t_fecha empty, which actualiza_compra writes as
                // NULL.
                t_fecha.Text = Globales.mp_compras[1] != "" ? Convert.ToDateTime(Globales.mp_compras[1]).ToString("dd/MM/yyyy") : "";
                t_clave_proveedor.Text = Globales.mp_compras[2] != "null" ? Globales.mp_compras[2] : "";
                // The supplier name comes from m_tabla_proveedor. When no row matches, the combo
                // text is set to empty.
                cb_proveedor.Text = datos.Length > 0 ? datos[0]["nombre"].ToString() : "";
                t_referencia.Text = Globales.mp_compras[5];
                // The condition radio is chosen from the label text. Any other label keeps the
                // designer default, contado.
                if (Globales.mp_compras[4] == "Contado")
                    rb_contado.Checked = true;
                else if (Globales.mp_compras[4] == "Crédito")
                    rb_credito.Checked = true;
                else if (Globales.mp_compras[4] == "Cancelado")
                    rb_cancelada.Checked = true;
                t_porcentaje_descuento.Text = Globales.mp_compras[7];
                m_comprador = Globales.mp_compras[8];
            }

            // The order of these calls matters. total_compra parses the boxes filled by the calls
            // before it, and actualiza_compra writes those boxes to compras.
            crea_columnas();
            dgv_compras_articulos.DataSource = crea_tabla();
            total_unidades();
            subtotal_compra();
            descuento_compra();
            iva_compra();
            ieps_compra();
            total_compra();
            actualiza_compra(true, true, true);
            // A cancelled purchase opens read-only except for the condition radios. The user can
            // only change its condition, and the close handler turns that change into a stock
            // reversal.
            if (rb_cancelada.Checked)
            {
                t_folio.Enabled = false;
                t_fecha.Enabled = false;
                t_referencia.Enabled = false;
                t_inventario.Enabled = false;
                t_clave_proveedor.Enabled = false;
                cb_proveedor.Enabled = false;
                b_agregar_proveedor.Enabled = false;
                b_agregar.Enabled = false;
                b_importar.Enabled = false;
                b_modificar.Enabled = false;
                b_borrar.Enabled = false;
                b_imprimir.Enabled = false;
                b_cat_articulos.Enabled = false;
                b_codigo_barras.Enabled = false;
                ch_ivadesglodado.Enabled = false;
                t_porcentaje_descuento.Enabled = false;
            }
            // Credit is unavailable when Globales.mp_version is Free. The import button, hidden in
            // the designer, is shown only for one particular Globales.mp_clave value.
            if (Globales.mp_version == "Free")
                rb_credito.Enabled = false;
            if(Globales.mp_clave=="0130")
                b_importar.Visible= true;
        }

        /// <summary>
        /// Reconciles compras with the form after it closes. Date, supplier and condition are
        /// compared with the stored row, each difference is confirmed separately, and only
        /// confirmed fields are written. Rows[0] requires a compras row for the folio.
        /// </summary>
        private void formInventarioNuevaCompraDatos_FormClosed(object sender, FormClosedEventArgs e)
        {
            DataTable comprasdb = function.inicia("SELECT fecha, clave, condicion FROM compras WHERE folio = " + t_folio.Text, "compras");    
            String fecha_db = "", proveedor_db = "", condicion_db = "";
            String proveedor_nuevo = "", condicion_nueva = "";
            fecha_db = comprasdb.Rows[0]["fecha"].ToString() != "" ? Convert.ToDateTime(comprasdb.Rows[0]["fecha"].ToString()).ToString("dd/MM/yyyy") : ""; 
            // A stored clave of 0 counts as no supplier. It then matches an empty
            // t_clave_proveedor, so no change is reported for it.
            proveedor_db = comprasdb.Rows[0]["clave"].ToString() != "" && comprasdb.Rows[0]["clave"].ToString() != "0" ? comprasdb.Rows[0]["clave"].ToString() : "";
            if (comprasdb.Rows[0]["condicion"].ToString() == "0")
                condicion_db = "CONTADO";
            else if (comprasdb.Rows[0]["condicion"].ToString() == "1")
                condicion_db = "CREDITO";
            else if (comprasdb.Rows[0]["condicion"].ToString() == "2")
                condicion_db = "CANCELADA";

            // The form's condition is mapped to the same labels as the stored code so the two can
            // be compared as text.
            if (rb_contado.Checked)
                condicion_nueva = "CONTADO";
            else if (rb_credito.Checked)
                condicion_nueva = "CREDITO";
            else if (rb_cancelada.Checked)
                condicion_nueva = "CANCELADA";
            //Primero actualizo la parte del catálogo de compras
            if (fecha_db != t_fecha.Text)
            {
                // If the user cancels, the stored date stays, because the final actualiza_compra
                // call leaves fecha out.
                if (MessageBox.Show("Desea sustituir la fecha " + fecha_db + " por " + t_fecha.Text, "Se intenta modificar los datos principales de la compra " + t_folio.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                {
                    //actualizo
                    actualiza_compra(true,false,false);
                }
            }
            string comando = "";
            DataTable articulo = null;
            double existencia, existencia_resultante, costo;
            // The supplier comparison is between two texts: the stored clave (empty for 0) and
            // whatever t_clave_proveedor holds.
            if (proveedor_db != t_clave_proveedor.Text)
            {
                if (MessageBox.Show("Desea sustituir el proveedor " + proveedor_db + " por el " + t_clave_proveedor.Text + " : " + cb_proveedor.Text, "Se intenta modificar los datos principales de la compra " + t_folio.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                {
                    //actualizo
                    actualiza_compra(false,true,false);
                }
            }
            if (condicion_db != condicion_nueva)
            {
                if (MessageBox.Show("Desea cambiar la condición de la remisión a " + condicion_nueva , "Se intenta modificar los datos principales de la compra " + t_folio.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                {
                    // Stock and cost are reversed row by row before the condition itself is
                    // written (actualiza_compra below). If the user cancels the confirmation, neither the stock
                    // nor the condition changes.
                    if (condicion_nueva == "CANCELADA")
                    {
                        comando = "";
                        articulo = null;
                        existencia = 0;
                        existencia_resultante = 0;
                        costo = 0;
                        // Each stocked article loses this line's quantity from its branch and the
                        // line's cost from its average over both branches. With existencia 10,
                        // existencia1 5, average 12 and a line of 5 at 10, existencia becomes 5
                        // and the average (180 − 50) / 10 = 13. When no stock would remain, the
                        // average becomes 0.
                        foreach (DataGridViewRow row in dgv_compras_articulos.Rows)
                        {
                            comando = "SELECT * FROM articulos WHERE codigo='" + sql_texto(row.Cells["codigo"].Value.ToString()) + "'";
                            articulo = function.inicia(comando, "articulos");
                            // Only articles whose sininventario reads exactly False are adjusted;
                            // the others are skipped.
                            if (articulo.Rows[0]["sininventario"].ToString() != "False")
                                continue;
                            // Inventory 0 moves existencia and inventory 1 moves existencia1. The
                            // other column only enters the average.
                            if (Globales.mp_inventario == "0")
                            {
                                existencia = Convert.ToDouble(articulo.Rows[0]["existencia"].ToString());
                                existencia_resultante = existencia - Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
                                if (existencia_resultante + Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString() != "" ? articulo.Rows[0]["existencia1"].ToString() : "0") > 0)
                                    costo = (((Convert.ToDouble(articulo.Rows[0]["existencia"].ToString()) + Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString() != "" ? articulo.Rows[0]["existencia1"].ToString() : "0")) * Convert.ToDouble(articulo.Rows[0]["costopromedio"].ToString())) - (Convert.ToDouble(row.Cells["precio"].Value.ToString()) * Convert.ToDouble(row.Cells["cantidad"].Value.ToString()))) / (existencia_resultante + Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString() != "" ? articulo.Rows[0]["existencia1"].ToString() : "0"));
                                else
                                    costo = 0;
                                comando = "UPDATE articulos SET existencia=" + existencia_resultante + ", costopromedio=" + costo + " WHERE codigo='" + sql_texto(row.Cells["codigo"].Value.ToString()) + "'";
                            }
                            else if (Globales.mp_inventario == "1")
                            {
                                existencia = Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString());
                                existencia_resultante = existencia - Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
                                if (existencia_resultante + Convert.ToDouble(articulo.Rows[0]["existencia"].ToString()) > 0)
                                    costo = (((Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString()) + Convert.ToDouble(articulo.Rows[0]["existencia"].ToString())) * Convert.ToDouble(articulo.Rows[0]["costopromedio"].ToString())) - (Convert.ToDouble(row.Cells["precio"].Value.ToString()) * Convert.ToDouble(row.Cells["cantidad"].Value.ToString()))) / (existencia_resultante + Convert.ToDouble(articulo.Rows[0]["existencia"].ToString()));
                                else
                                    costo = 0;
                                comando = "UPDATE articulos SET existencia1=" + existencia_resultante + ", costopromedio=" + costo + " WHERE codigo='" + sql_texto(row.Cells["codigo"].Value.ToString()) + "'";
                            }
                            function.ejecuta(comando);
                        }
                    }
                    else if (condicion_db == "CANCELADA")
                    {
                        comando = "";
                        articulo = null;
                        existencia = 0;
                        existencia_resultante = 0;
                        costo = 0;
                        // Leaving the cancelled condition adds each line back. With existencia 5,
                        // existencia1 5, average 13 and a line of 5 at 10, existencia becomes 10
                        // and the average becomes (130 + 50) / 15 = 12, which restores the figures
                        // from the cancellation example.
                        foreach (DataGridViewRow row in dgv_compras_articulos.Rows)
                        {
                            comando = "SELECT * FROM articulos WHERE codigo='" + sql_texto(row.Cells["codigo"].Value.ToString()) + "'";
                            articulo = function.inicia(comando, "articulos");
                            if (articulo.Rows[0]["sininventario"].ToString() != "False")
                                continue;
                            if (Globales.mp_inventario == "0")
                            {
                                existencia = Convert.ToDouble(articulo.Rows[0]["existencia"].ToString());
                                existencia_resultante = existencia + Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
                                costo = (((Convert.ToDouble(articulo.Rows[0]["existencia"].ToString()) + Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString() != "" ? articulo.Rows[0]["existencia1"].ToString() : "0")) * Convert.ToDouble(articulo.Rows[0]["costopromedio"].ToString())) + (Convert.ToDouble(row.Cells["precio"].Value.ToString()) * Convert.ToDouble(row.Cells["cantidad"].Value.ToString()))) / (existencia_resultante + Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString() != "" ? articulo.Rows[0]["existencia1"].ToString() : "0"));
                                comando = "UPDATE articulos SET existencia=" + existencia_resultante + ", costopromedio=" + costo + " WHERE codigo='" + sql_texto(row.Cells["codigo"].Value.ToString()) + "'";
                            }
                            else if (Globales.mp_inventario == "1")
                            {
                                existencia = Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString() != "" ? articulo.Rows[0]["existencia1"].ToString() : "0");
                                existencia_resultante = existencia + Convert.ToDouble(row.Cells["cantidad"].Value.ToString());
                                costo = (((Convert.ToDouble(articulo.Rows[0]["existencia1"].ToString() != "" ? articulo.Rows[0]["existencia1"].ToString() : "0") + Convert.ToDouble(articulo.Rows[0]["existencia"].ToString())) * Convert.ToDouble(articulo.Rows[0]["costopromedio"].ToString())) + (Convert.ToDouble(row.Cells["precio"].Value.ToString()) * Convert.ToDouble(row.Cells["cantidad"].Value.ToString()))) / (existencia_resultante + Convert.ToDouble(articulo.Rows[0]["existencia"].ToString()));
                                comando = "UPDATE articulos SET existencia1=" + existencia_resultante + ", costopromedio=" + costo + " WHERE codigo='" + sql_texto(row.Cells["codigo"].Value.ToString()) + "'";
                            }
                            function.ejecuta(comando);
                        }
                    }
                    // The condition is written only after the stock loop. A switch between contado
                    // and crédito changes no stock.
                    actualiza_compra(false, false, true);
                }
            }
            // Always rewrites referencia, the totals, IVA, desglose and descuento, whatever
            // answers were given above.
            actualiza_compra(false,false,false);
        }

        /// <summary>
        /// Enter passes the typed date through function.fechacorta and moves on. The Enter keys of
        /// the header fields chain focus from date to reference, supplier clave, supplier name, the
        /// checked condition, the discount and then the add button.
        /// </summary>
        private void t_fecha_KeyPress(object sender, KeyPressEventArgs e) {
            if(e.KeyChar=='\r') {
                t_fecha.Text = function.fechacorta(t_fecha.Text);
                t_referencia.Focus();
            }
        }

        private void t_referencia_KeyPress(object sender,KeyPressEventArgs e){
            // Other keys go through function.str_len with the current text and a length of 16, and
            // the character it returns replaces the typed one.
            if('\r'==e.KeyChar)
                t_clave_proveedor.Focus();
            else
                e.KeyChar=function.str_len(t_referencia.Text,16,e.KeyChar);
        }
        private void t_clave_proveedor_KeyPress(object sender,KeyPressEventArgs e){
            if('\r'==e.KeyChar)
                cb_proveedor.Focus();
        }
        /// <summary>
        /// Enter moves to whichever condition radio is checked.
        /// </summary>
        private void cb_proveedor_KeyPress(object sender, KeyPressEventArgs e) {
            if ('\r' == e.KeyChar) {
                if (rb_cancelada.Checked)
                    rb_cancelada.Focus();
                else if (rb_credito.Checked)
                    rb_credito.Focus();
                else if (rb_contado.Checked)
                    rb_contado.Focus();
            }
        }
        private void rb_contado_KeyPress(object sender,KeyPressEventArgs e){
            if('\r'==e.KeyChar)
                t_porcentaje_descuento.Focus();
        }

        private void rb_credito_KeyPress(object sender, KeyPressEventArgs e) {
            if ('\r' == e.KeyChar)
                t_porcentaje_descuento.Focus();
        }

        private void rb_cancelada_KeyPress(object sender, KeyPressEventArgs e) {
            if ('\r' == e.KeyChar)
                t_porcentaje_descuento.Focus();
        }
        private void t_porcentaje_descuento_KeyPress(object sender,KeyPressEventArgs e){
            if('\r'==e.KeyChar)
                b_agregar.Focus();
            else
                function.parse_double(e.KeyChar,t_porcentaje_descuento.Text);
        }
        /// <summary>
        /// Non-empty text that function.IsDate rejects is cleared and focus is returned to the box.
        /// An empty date is allowed and is saved as NULL.
        /// </summary>
        private void t_fecha_Leave(object sender,EventArgs e){
            if(!function.IsDate(t_fecha.Text) && t_fecha.Text!=""){
                t_fecha.Text="";
                t_fecha.Focus();
            }
        }
        /// <summary>
        /// A numeric clave found in m_tabla_proveedor selects that supplier in the combo. An
        /// unknown or non-numeric clave is replaced by the clave of the current selection.
        /// Exceptions, such as a SelectedIndex of -1, are swallowed and leave the text as typed.
        /// </summary>
        private void t_clave_proveedor_Leave(object sender,EventArgs e){
            try {
                if(function.isInt(t_clave_proveedor.Text)) {
                    DataRow[] proveedor=m_tabla_proveedor.Select("clave = "+t_clave_proveedor.Text);
                    if(proveedor.Length>0)
                        cb_proveedor.SelectedIndex = Array.IndexOf(claves_proveedores, proveedor[0]["clave"].ToString());
                    else
                        t_clave_proveedor.Text = claves_proveedores[cb_proveedor.SelectedIndex];
                }
                else {
                    t_clave_proveedor.Text = claves_proveedores[cb_proveedor.SelectedIndex];
                }
            }
            catch(Exception) {
            }
        }
        /// <summary>
        /// Keeps t_clave_proveedor in step with the combo through the parallel claves_proveedores
        /// array.
        /// </summary>
        private void cb_proveedor_Leave(object sender,EventArgs e){
            try {
                t_clave_proveedor.Text = claves_proveedores[cb_proveedor.SelectedIndex];
            }
            catch(Exception) {
            }
        }
        /// <summary>
        /// Non-numeric input is cleared, and descuento_compra then shows zero.
        /// </summary>
        private void t_porcentaje_descuento_Leave(object sender,EventArgs e){
            if(!function.isDouble(t_porcentaje_descuento.Text))
                t_porcentaje_descuento.Clear();
            else
                t_porcentaje_descuento.Text = function.format_double(t_porcentaje_descuento.Text);
        }
        /// <summary>
        /// Every key release recomputes all totals from the grid rows.
        /// </summary>
        private void t_porcentaje_descuento_KeyUp(object sender,KeyEventArgs e){
            totales();
        }
        /// <summary>
        /// Only actualiza_compra reads the checkbox, storing its state as ivadesglosado. The
        /// recalculation here works from the grid rows.
        /// </summary>
        private void ch_ivadesglodado_CheckedChanged(object sender,EventArgs e){
            iva_compra();
            totales();
        }
        private void t_subtotal_KeyUp(object sender,KeyEventArgs e){
            descuento_compra();
        }
        private void t_descuento_KeyUp(object sender,KeyEventArgs e){
            total_compra();
        }
        private void t_iva_KeyUp(object sender,KeyEventArgs e){
            total_compra();
        }
        /// <summary>
        /// Fires on every selection change, including the SelectedIndex = 0 set in Load and after a
        /// supplier is added.
        /// </summary>
        private void cb_proveedor_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                t_clave_proveedor.Text = claves_proveedores[cb_proveedor.SelectedIndex];
            }
            catch(Exception) {
            }
        }
        /// <summary>
        /// Adds an item chosen in formInventarioDatosArticuloComprado, which returns its values
        /// through Globales; an empty mp_codigo means nothing was chosen. Stock and average cost
        /// are updated before the line is inserted into compraarticulos, and the grid is then
        /// rebuilt from the database.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e) {
            formInventarioDatosArticuloComprado datos = new formInventarioDatosArticuloComprado();
            datos.ShowDialog();
            if(Globales.mp_codigo != "") {
                //Ahora veré si el artículo está inventariado
                DataTable m_articulo;
                // The entered code may be the article code or its box code. The query must return
                // a row, otherwise Rows[0] throws.
                m_articulo = function.inicia("SELECT codigo, costopromedio, existencia, existencia1,cantidadcaja, sininventario FROM articulos WHERE (codigo = '" + sql_texto(Globales.mp_codigo) + "' OR codigocaja = '" + sql_texto(Globales.mp_codigo) + "')", "articulos");
                double m_existencia = 0, m_exitencia_total = 0, m_costo_promedio_actual = 0, m_cantidad_compra = 0, m_cantidad_registro = 0;
                if (Globales.mp_inventario == "0")
                {
                    m_existencia = m_articulo.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(m_articulo.Rows[0]["existencia"].ToString()) : 0;
                    // A negative or blank average cost is treated as 0.
                    m_costo_promedio_actual = m_articulo.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(m_articulo.Rows[0]["costopromedio"].ToString()) >= 0 ? Convert.ToDouble(m_articulo.Rows[0]["costopromedio"].ToString()) : 0 : 0;
                }
                else if (Globales.mp_inventario == "1")
                {
                    m_existencia = m_articulo.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(m_articulo.Rows[0]["existencia1"].ToString()) : 0;
                    m_costo_promedio_actual = m_articulo.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(m_articulo.Rows[0]["costopromedio"].ToString()) >= 0 ? Convert.ToDouble(m_articulo.Rows[0]["costopromedio"].ToString()) : 0 : 0;
                }
                // The average cost is kept over both branches, so total stock adds existencia and
                // existencia1.
                m_exitencia_total += m_articulo.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(m_articulo.Rows[0]["existencia"].ToString()) : 0;
                m_exitencia_total += m_articulo.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(m_articulo.Rows[0]["existencia1"].ToString()) : 0;
                // If the code matched the box code, mp_codigo is switched to the article code and
                // the quantity is multiplied by cantidadcaja when that is positive; 3 boxes of 12
                // become 36 units.
                if (Globales.mp_codigo == m_articulo.Rows[0]["codigo"].ToString())
                {
                    m_cantidad_compra = Convert.ToDouble(Globales.mp_cantidad);
                }
                else
                {
                    Globales.mp_codigo = m_articulo.Rows[0]["codigo"].ToString();
                    if (Convert.ToDouble(m_articulo.Rows[0]["cantidadcaja"].ToString() != "" ? m_articulo.Rows[0]["cantidadcaja"].ToString() : "0") > 0)
                    {
                        m_cantidad_compra = Convert.ToDouble(Globales.mp_cantidad) * Convert.ToDouble(m_articulo.Rows[0]["cantidadcaja"].ToString());
                    }
                    else
                    {
                        m_cantidad_compra = Convert.ToDouble(Globales.mp_cantidad);
                    }
                }
                // The quantity to record is saved before the sininventario block can zero
                // m_cantidad_compra. The purchase line therefore keeps the real quantity even when
                // stock is not tracked.
                m_cantidad_registro = m_cantidad_compra;
                var nuevo_promedio = "0";
                // The weighted average is (total stock × current average + quantity × cost) /
                // (total + quantity); 15 units at 12 plus 5 at 10 give (180 + 50) / 20 = 11.5.
                // When the denominator is zero, the average stays at 0.
                if ((m_exitencia_total + m_cantidad_compra) != 0)
                    nuevo_promedio = ((m_exitencia_total * Convert.ToDouble(m_costo_promedio_actual) + (m_cantidad_compra * Convert.ToDouble(Globales.mp_costo))) / (m_exitencia_total + m_cantidad_compra)).ToString();
                // Articles whose sininventario is not False have 0 written to their branch stock
                // and average.
                if (m_articulo.Rows[0]["sininventario"].ToString() != "False")
                {
                    double zero = 0; m_cantidad_compra = zero;
                    m_exitencia_total = zero;
                    m_existencia = zero;
                    nuevo_promedio = "0";
                }
                // The branch stock becomes its current value plus the purchased units.
                if (Globales.mp_inventario == "0")
                {
                    function.ejecuta("UPDATE articulos SET cantidadmayoreo='" + sql_texto(Globales.mp_cantidadmayoreo) + "', preciomayoreo='" + sql_texto(Globales.mp_preciomayoreo) + "', costopromedio = '" + nuevo_promedio + "', existencia = '" + (Convert.ToDouble(m_existencia) + m_cantidad_compra) + "' WHERE codigo='" + sql_texto(Globales.mp_codigo) + "'");
                }
                else if (Globales.mp_inventario == "1")
                {
                    function.ejecuta("UPDATE articulos SET cantidadmayoreo='" + sql_texto(Globales.mp_cantidadmayoreo) + "', preciomayoreo='" + sql_texto(Globales.mp_preciomayoreo) + "',costopromedio = '" + nuevo_promedio + "', existencia1 = '" + (Convert.ToDouble(m_existencia) + m_cantidad_compra) + "' WHERE codigo='" + sql_texto(Globales.mp_codigo) + "'");
                }
                // The line stores the average computed above and the IEPS from Globales.mp_ieps.
                // The quantity is the recorded one, in units rather than boxes.
                function.ejecuta("INSERT INTO compraarticulos(folio, codigo, descripcion, cantidad, precio, gravado, descuento, costopromedio,ieps) VALUES('" + sql_texto(t_folio.Text) + "', '" + sql_texto(Globales.mp_codigo) + "', '" + sql_texto(Globales.mp_descripcion) + "', '" + m_cantidad_registro + "', '" + sql_texto(Globales.mp_costo) + "', " + sql_logico(Globales.mp_causa_iva) + ", '" + sql_texto(Globales.mp_descuento) + "', '" + nuevo_promedio + "','"+ sql_texto(Globales.mp_ieps) + "')");
                //actualizo la fecha del articulo
                string comandoguarda = "UPDATE articulos SET ";
                if (t_fecha.Text != "")
                    comandoguarda += "ultimacompra = '" + sql_texto(t_fecha.Text) + "'";
                else
                    comandoguarda += "ultimacompra = NULL";
                if (function.isInt(t_clave_proveedor.Text))
                    comandoguarda += ", proveedor = " + t_clave_proveedor.Text;
                else
                    comandoguarda += ", proveedor = 0";
                comandoguarda += " WHERE codigo = '" + sql_texto(Globales.mp_codigo) + "'";
                function.ejecuta(comandoguarda);
                crea_columnas();
                dgv_compras_articulos.DataSource = crea_tabla();
                totales();
                // Clears every value exchanged with the dialog, including the wholesale quantity
                // and price.
                Globales.mp_fech_ultimacompra = Globales.mp_proveedor = Globales.mp_utilidad = Globales.mp_descuento = Globales.mp_precio = Globales.mp_costo = Globales.mp_causa_iva = Globales.mp_existencia = Globales.mp_cantidad = Globales.mp_descripcion = Globales.mp_codigo = Globales.mp_cantidadmayoreo = Globales.mp_preciomayoreo = "";
            }
        }

        private void b_modificar_Click(object sender, EventArgs e) {
            if (dgv_compras_articulos.Rows.Count > 0) modifica();
        }

        /// <summary>
        /// Deletes the current line after confirmation, backing it out of the article first. For
        /// stocked articles, the remaining cost is max(average × total − cantidad × precio, 0)
        /// divided by the remaining total, or 0 when nothing remains. For 15 units at 12 minus a
        /// line of 5 at 10, that is 130 / 10 = 13, and the branch stock drops by 5.
        /// </summary>
        private void b_borrar_Click(object sender, EventArgs e) {
            if(dgv_compras_articulos.Rows.Count == 0)
                return;
            if (MessageBox.Show("¿Está seguro que desea borrar el artículo " + dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK) {
                //actualiza el inventario
                DataTable m_tabla_db = function.inicia("SELECT codigo, costopromedio, existencia, existencia1, sininventario FROM articulos WHERE codigo = '" + sql_texto(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'", "articulos");
                double m_existencia_actual_sucursal = 0;
                double m_costo_promedio_articulo=0;
                double m_nuevo_promedio = 0;
                double m_existencia_actual_resultante = 0;
                double m_suma_inventario = 0;
                // Only an exact False enters this block.
                if (m_tabla_db.Rows[0]["sininventario"].ToString()=="False") {
                    if (Globales.mp_inventario == "0")
                    {
                        m_existencia_actual_sucursal = m_tabla_db.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["existencia"].ToString()) : 0;
                        m_costo_promedio_articulo = m_tabla_db.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["costopromedio"].ToString()) : 0;
                    }
                    else if (Globales.mp_inventario == "1")
                    {
                        m_existencia_actual_sucursal = m_tabla_db.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["existencia1"].ToString()) : 0;
                        m_costo_promedio_articulo = m_tabla_db.Rows[0]["costopromedio"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["costopromedio"].ToString()) : 0;
                    }
                    m_suma_inventario += m_tabla_db.Rows[0]["existencia"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["existencia"].ToString()) : 0;
                    m_suma_inventario += m_tabla_db.Rows[0]["existencia1"].ToString() != "" ? Convert.ToDouble(m_tabla_db.Rows[0]["existencia1"].ToString()) : 0;
                    m_nuevo_promedio = (m_costo_promedio_articulo * m_suma_inventario - Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["precio"].Value.ToString())) > 0 ? (m_costo_promedio_articulo * m_suma_inventario - Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString()) * Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["precio"].Value.ToString())) : 0;
                    m_existencia_actual_resultante = m_suma_inventario - Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                    m_existencia_actual_sucursal = m_existencia_actual_sucursal - Convert.ToDouble(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["cantidad"].Value.ToString());
                    m_nuevo_promedio = m_existencia_actual_resultante !=0 ? (m_nuevo_promedio / m_existencia_actual_resultante) : 0;
                }
                // Articles skipped above keep the zeros set at the start, so 0 is written to their
                // cost and branch stock.
                if (Globales.mp_inventario == "0") {   
                    function.ejecuta("UPDATE articulos SET costopromedio = '" + m_nuevo_promedio + "', existencia = '" + m_existencia_actual_sucursal + "' WHERE codigo='" + sql_texto(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'");
                }
                else if (Globales.mp_inventario == "1") {   
                    function.ejecuta("UPDATE articulos SET costopromedio = '" + m_nuevo_promedio + "', existencia1 = '" + m_existencia_actual_sucursal + "' WHERE codigo='" + sql_texto(dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString()) + "'");
                }

                // The line is deleted by Id alone, after the article update.
                function.ejecuta("DELETE FROM compraarticulos WHERE Id = " + dgv_compras_articulos.Rows[dgv_compras_articulos.CurrentRow.Index].Cells["Id"].Value.ToString());
                crea_columnas();
                dgv_compras_articulos.DataSource = crea_tabla();
                totales();
            }
        }

        /// <summary>
        /// Proposes MAX(clave) + 1 as the new supplier's clave, for example 42 after 41. An empty
        /// table yields a NULL maximum, read as 0, giving 1. The dialog returns twelve fields in
        /// Globales.mp_clientes, and an empty first field means it was cancelled.
        /// </summary>
        private void b_agregar_proveedor_Click(object sender, EventArgs e) {
            //Aqui agrego el nuevo proveedor
            DataTable m_tabla_db = function.inicia("SELECT MAX(clave) AS id FROM proveedores", "proveedores");
            string id_max = "";
            // The next clave is MAX + 1 parsed as Int64.
            if (m_tabla_db.Rows.Count > 0)
                id_max = (Convert.ToInt64(m_tabla_db.Rows[0]["id"].ToString() != "" ? m_tabla_db.Rows[0]["id"].ToString() : "0") + 1).ToString();
            else
                id_max = "1";
            formCatalogosClientesAgrega m_form = new formCatalogosClientesAgrega();
            m_form.mp_titulo = "Datos del proveedor nuevo";
            m_form.mp_clave = id_max;
            m_form.ShowDialog();
            if (Globales.mp_clientes[0] != "") {
                Conexion m_conexion = new Conexion();
                // Conexion.guarda_dato_grilla receives the clave list query, the INSERT, the new
                // clave, the table and the key column. The grid, units and subtotal are refreshed
                // when it returns false.
                if (!m_conexion.guarda_dato_grilla("SELECT clave FROM proveedores ORDER BY clave", "INSERT INTO proveedores (clave, nombre, nombre2, direccion, ciudad, estado, telefono, telefono2, cp, rfc, mail, web) VALUES ('" + sql_texto(Globales.mp_clientes[0]) + "', '" + sql_texto(Globales.mp_clientes[1]) + "', '" + sql_texto(Globales.mp_clientes[2]) + "', '" + sql_texto(Globales.mp_clientes[3]) + "', '" + sql_texto(Globales.mp_clientes[4]) + "', '" + sql_texto(Globales.mp_clientes[5]) + "', '" + sql_texto(Globales.mp_clientes[6]) + "', '" + sql_texto(Globales.mp_clientes[7]) + "', '" + sql_texto(Globales.mp_clientes[8]) + "', '" + sql_texto(Globales.mp_clientes[9]) + "', '" + sql_texto(Globales.mp_clientes[10]) + "', '" + sql_texto(Globales.mp_clientes[11]) + "')", Globales.mp_clientes[0],"proveedores","clave")) {
                    crea_columnas();
                    dgv_compras_articulos.DataSource = crea_tabla();
                    total_unidades();
                    subtotal_compra();
                }
                // Clears the twelve supplier fields for the next use.
                for (int m_i=0;m_i<12;m_i++)
                    Globales.mp_clientes[m_i] = "";
            }
            //Creo la tabla nueva de proveedores y la ordeno
            cb_proveedor.Items.Clear();
            // Rebuilds the supplier list in name order and selects the first supplier, replacing
            // whatever supplier was chosen before.
            try {
                m_tabla_proveedor = function.inicia("SELECT clave, nombre FROM proveedores ORDER BY nombre", "proveedores");
                claves_proveedores = new string[m_tabla_proveedor.Rows.Count];
                int m_i = 0;
                foreach (DataRow m_renglon in m_tabla_proveedor.Rows) {
                    cb_proveedor.Items.Add(m_renglon["nombre"].ToString());
                    claves_proveedores[m_i] = m_renglon["clave"].ToString();
                    m_i++;
                }
                cb_proveedor.SelectedIndex = 0;
                t_clave_proveedor.Text = claves_proveedores[0];
            }
            catch(Exception) {
            }
        }
        /// <summary>
        /// Double-click edits only while the modify button is enabled. Load disables that button
        /// for cancelled purchases, so they cannot be edited this way.
        /// </summary>
        private void dgv_compras_articulos_DoubleClick(object sender, EventArgs e) {
            if (b_modificar.Enabled) modifica();
        }
        private void b_cat_articulos_Click(object sender, EventArgs e) {
            formCatalogosArticulos form = new formCatalogosArticulos();
            form.ShowDialog();
        }
        private void b_codigo_barras_Click(object sender, EventArgs e) {
        }
        /// <summary>
        /// Recomputes every total. total_compra must stay last, because it parses the boxes that
        /// the other five fill.
        /// </summary>
        public void totales() {
            total_unidades();
            subtotal_compra();
            iva_compra();
            descuento_compra();
            ieps_compra();
            total_compra();
        }
        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e) {

        }
        /// <summary>
        /// formInventarioComprasImprimir returns OK for the report form and Yes for a ticket. The
        /// report reads its data from the Globales fields filled here, and they are cleared once it
        /// closes.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            formInventarioComprasImprimir impresion = new formInventarioComprasImprimir();
            impresion.ShowDialog();
            if (impresion.DialogResult == DialogResult.OK)
            {
                Globales.mp_folio_compra = t_folio.Text;
                Globales.mp_fecha_compra = t_fecha.Text;
                Globales.mp_referencia_compra = t_referencia.Text;
                Globales.mp_inventario_compra = t_inventario.Text;
                Globales.mp_proveedor_compra = t_clave_proveedor.Text + "-" + cb_proveedor.Text;
                if (rb_contado.Checked)
                {
                    Globales.mp_pago_compra = "Contado";
                }
                else
                {
                    // A purchase that is neither contado nor crédito is reported as cancelled.
                    if (rb_credito.Checked)
                    {
                        Globales.mp_pago_compra = "Crédito";
                    }
                    else
                    {
                        Globales.mp_pago_compra = "Cancelada";
                    }
                }
                Globales.mp_unidades_compra = t_unidades.Text;
                Globales.mp_subtotal_compra = t_subtotal.Text;
                Globales.mp_iva_compra = t_iva.Text;
                Globales.mp_ieps_compra = t_ieps.Text;
                Globales.mp_total_compra = t_total.Text;
                Globales.mp_comprador = m_comprador;
                formReporteCompra reporte = new formReporteCompra();
                reporte.ShowDialog();
                Globales.mp_folio_compra = "";
                Globales.mp_fecha_compra = "";
                Globales.mp_referencia_compra = "";
                Globales.mp_inventario_compra = "";
                Globales.mp_proveedor_compra = "";
                Globales.mp_pago_compra = "";
                Globales.mp_unidades_compra = "";
                Globales.mp_subtotal_compra = "";
                Globales.mp_iva_compra = "";
                Globales.mp_ieps_compra = "";
                Globales.mp_total_compra = "";
            }
            else if (impresion.DialogResult == DialogResult.Yes)
            {

                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // A configured ticket printer name is applied to the document for the chosen
                    // mode. Otherwise the PrintDocument keeps its default printer.
                    if (Globales.mp_impresoraticket != "")
                    {
                        if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                            printModoGrafico.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                        else
                            printModoTexto.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    }
                    if (Globales.mp_impresionticketmodo == Globales.mp_impresionmodografico)
                        printModoGrafico.Print();
                    else
                        printModoTexto.Print();
                }
            }
        }
        /// <summary>
        /// Draws the whole ticket as a single page, because HasMorePages is never set.
        /// m_altura_actual is the vertical cursor: each block is drawn in a rectangle at that
        /// height, and the cursor then moves down by one or more line heights. The content width
        /// equals Globales.mp_ancho_hoja_ticket, since both margins are 0.
        /// </summary>
        private void printModoGrafico_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font myFont = new Font("Lucida Console", 9);

            int m_ancho_ticket_left = 0;
            int m_ancho_ticket_right = 0;
            int m_ancho_contenido_top = 10;
            int m_ancho_contenido = Globales.mp_ancho_hoja_ticket - m_ancho_ticket_left - m_ancho_ticket_right;


            // The line height is the font height in pixels for this Graphics, rounded down.
            int m_altura_linea = Convert.ToInt32(Math.Floor((decimal)myFont.GetHeight(e.Graphics)).ToString("####0"));

            int m_altura_actual = m_ancho_contenido_top;
            System.Drawing.StringFormat m_centrar = new StringFormat();
            m_centrar.Alignment = StringAlignment.Center;
            System.Drawing.StringFormat m_derecha = new StringFormat();
            m_derecha.Alignment = StringAlignment.Far;

            System.Drawing.StringFormat m_izquierda = new StringFormat();
            m_izquierda.Alignment = StringAlignment.Near;

            // Texts longer than 40 characters get a rectangle two lines high so DrawString can
            // wrap them.
            if (Globales.mp_empresa.Length > 40)
            {
                Rectangle m_rect_empresa = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea * 2);
                e.Graphics.DrawString(Globales.mp_empresa, myFont, Brushes.Black, m_rect_empresa, m_centrar);
                m_altura_actual += (m_altura_linea * 2);
            }
            else
            {
                Rectangle m_rect_empresa = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(Globales.mp_empresa, myFont, Brushes.Black, m_rect_empresa, m_centrar);
                m_altura_actual += m_altura_linea;
            }

            if (Globales.mp_propietario.Length > 40)
            {
                Rectangle m_rect_propietario = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea * 2);
                e.Graphics.DrawString(@Globales.mp_propietario, myFont, Brushes.Black, m_rect_propietario, m_centrar);
                m_altura_actual += (m_altura_linea * 2);
            }
            else
            {
                Rectangle m_rect_propietario = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(@Globales.mp_propietario, myFont, Brushes.Black, m_rect_propietario, m_centrar);
                m_altura_actual += m_altura_linea;
            }

            Rectangle rect_fecha = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            // The date comes from Globales.mp_fecha and the time from the clock as 12-hour
            // hh:mm:ss.
            e.Graphics.DrawString(Globales.mp_fecha + " " + System.DateTime.Now.ToString("hh:mm:ss"), myFont, Brushes.Black, rect_fecha, m_derecha);
            m_altura_actual += m_altura_linea;
            
            Rectangle rect_folio = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("Folio: "+t_folio.Text, myFont, Brushes.Black, rect_folio, m_izquierda);
            m_altura_actual += m_altura_linea;

            string m_proveedor = "Proveedor: " + t_clave_proveedor.Text + "-" + cb_proveedor.Text;
            // Single-line fields are cut to 40 characters so they fit on one line.
            if (m_proveedor.Length > 40) m_proveedor = m_proveedor.Substring(0, 40);
            Rectangle rect_proveedor = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(m_proveedor, myFont, Brushes.Black, rect_proveedor, m_izquierda);
            m_altura_actual += m_altura_linea;

            Rectangle rect_comprador = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("Compró: "+m_comprador, myFont, Brushes.Black, rect_comprador, m_izquierda);
            m_altura_actual += m_altura_linea;

            Rectangle rect_comprastitulo = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("=========================================", myFont, Brushes.Black, rect_comprastitulo, m_centrar);
            m_altura_actual += m_altura_linea;

            foreach (DataGridViewRow m_dgvr in dgv_compras_articulos.Rows)
            {
                string m_descripcion = m_dgvr.Cells["descripcion"].Value.ToString();
                string m_cantidad = m_dgvr.Cells["cantidad"].Value.ToString();
                string m_precio1 = m_dgvr.Cells["precio"].Value.ToString();
                string m_importe1 = m_dgvr.Cells["importe"].Value.ToString();
                if (m_descripcion.Length > 40)  m_descripcion = m_descripcion.Substring(0, 40);
                Rectangle rect = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(m_descripcion, myFont, Brushes.Black, rect, m_izquierda);
                m_altura_actual += m_altura_linea;
                // A content width of 180 uses three equal 60-pixel columns. Any other width uses
                // columns at 0, 70 and 140 pixels with widths of 40, 70 and 100.
                if (m_ancho_contenido != 180) { 
                    Rectangle m_rect_unidades = new Rectangle(m_ancho_ticket_left, m_altura_actual, 40, m_altura_linea);
                    Rectangle m_rect_precio = new Rectangle(m_ancho_ticket_left+70, m_altura_actual, 70, m_altura_linea);
                    Rectangle m_rect_importe = new Rectangle(m_ancho_ticket_left+140, m_altura_actual, 100, m_altura_linea);
                    e.Graphics.DrawString(Convert.ToDouble(m_cantidad).ToString("###0.00"), myFont, Brushes.Black, m_rect_unidades, m_izquierda);
                    e.Graphics.DrawString("$" + Convert.ToDouble(m_precio1).ToString("###0.00"), myFont, Brushes.Black, m_rect_precio, m_izquierda);
                    e.Graphics.DrawString("$" + Convert.ToDouble(m_importe1).ToString("###0.00"), myFont, Brushes.Black, m_rect_importe, m_izquierda);
                }
                else
                {
                    Rectangle m_rect_unidades = new Rectangle(m_ancho_ticket_left, m_altura_actual, 60, m_altura_linea);
                    Rectangle m_rect_precio = new Rectangle(m_ancho_ticket_left+60, m_altura_actual, 60, m_altura_linea);
                    Rectangle m_rect_importe = new Rectangle(m_ancho_ticket_left+120, m_altura_actual, 60, m_altura_linea);
                    e.Graphics.DrawString(Convert.ToDouble(m_cantidad).ToString("###0.00"), myFont, Brushes.Black, m_rect_unidades, m_izquierda);
                    e.Graphics.DrawString("$"+Convert.ToDouble(m_precio1).ToString("###0.00"), myFont, Brushes.Black, m_rect_precio, m_izquierda);
                    e.Graphics.DrawString("$"+Convert.ToDouble(m_importe1).ToString("###0.00"), myFont, Brushes.Black, m_rect_importe, m_izquierda);
                }
                m_altura_actual += m_altura_linea;
            }
            Rectangle rect_subtotal = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            // The totals are parsed back from the text boxes, so totales must have run since the
            // last change to the grid.
            e.Graphics.DrawString("SUBTOTAL: $" + Convert.ToDouble(t_subtotal.Text).ToString("###,###,###,##0.00"), myFont, Brushes.Black, rect_subtotal, m_derecha);
            m_altura_actual += m_altura_linea;

            Rectangle rect_iva = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("IVA: $" + Convert.ToDouble(t_iva.Text).ToString("###,###,###,##0.00"), myFont, Brushes.Black, rect_iva, m_derecha);
            m_altura_actual += m_altura_linea;

            Rectangle rect_ieps = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("IEPS: $" + Convert.ToDouble(t_ieps.Text).ToString("###,###,###,##0.00"), myFont, Brushes.Black, rect_ieps, m_derecha);
            m_altura_actual += m_altura_linea;

            Rectangle rect_total = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("TOTAL: $" + Convert.ToDouble(t_total.Text).ToString("###,###,###,##0.00"), myFont, Brushes.Black, rect_total, m_derecha);
            m_altura_actual += m_altura_linea;

            // The text that Metodos.LetrasNumero returns for the total is spread over one, two or
            // three one-line rectangles, depending on whether it is longer than 40 or 80
            // characters.
            String m_letras1 = Metodos.LetrasNumero(t_total.Text, false);
            String m_letras2 = "";
            String m_letras3 = "";
            String m_letras4 = "";
            if (m_letras1.Length > 80) {
                m_letras2 = m_letras1.Substring(0, 40);
                m_letras3 = m_letras1.Substring(38, m_letras1.Length - 38);
                m_letras4 = m_letras1.Substring(77, m_letras1.Length - 77);
                Rectangle m_rect_letras2 = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(m_letras2, myFont, Brushes.Black, m_rect_letras2, m_izquierda);
                m_altura_actual += m_altura_linea;
                Rectangle m_rect_letras3 = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(m_letras3, myFont, Brushes.Black, m_rect_letras3, m_izquierda);
                m_altura_actual += m_altura_linea;
                Rectangle m_rect_letras4 = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(m_letras4, myFont, Brushes.Black, m_rect_letras4, m_izquierda);
                m_altura_actual += m_altura_linea;
            }
            else if (m_letras1.Length > 40)
            {
                m_letras2 = m_letras1.Substring(0, 40);
                m_letras3 = m_letras1.Substring(39, m_letras1.Length - 39);
                Rectangle m_rect_letras2 = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(m_letras2, myFont, Brushes.Black, m_rect_letras2, m_izquierda);
                m_altura_actual += m_altura_linea;
                Rectangle m_rect_letras3 = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(m_letras3, myFont, Brushes.Black, m_rect_letras3, m_izquierda);
                m_altura_actual += m_altura_linea;
            }
            else
            {
                Rectangle m_rect_letras2 = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(m_letras1, myFont, Brushes.Black, m_rect_letras2, m_izquierda);
                m_altura_actual += m_altura_linea;
            }
            // Globales.mp_avance blank lines are drawn before the footer.
            for (int m_linea = 0; m_linea < Globales.mp_avance; m_linea++)
            {
                Rectangle rect_salto = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(" ", myFont, Brushes.Black, rect_salto, m_centrar);
                m_altura_actual += m_altura_linea;
            }

            System.Drawing.Font m_Font = new Font("Lucida Console", 7);
            Rectangle firma_firma = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("TeldaLor-quabevo.com", m_Font, Brushes.Black, firma_firma, m_izquierda);
            m_altura_actual += m_altura_linea;

        }

        /// <summary>
        /// Draws the text-mode ticket on one page, laying out each line by character count with
        /// function helpers instead of pixel columns. A line holds 42 characters when the sheet
        /// width is 250 and 32 otherwise. Line breaks at the end of each string are drawn inside
        /// rectangles that are one line high.
        /// </summary>
        private void printModoTexto_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Font myFont = new Font("Arial Narrow", 9);

            int m_ancho_ticket_left = 0;
            int m_ancho_ticket_right = 0;
            int m_ancho_contenido_top = 10;
            int m_ancho_contenido = Globales.mp_ancho_hoja_ticket - m_ancho_ticket_left - m_ancho_ticket_right;

            int m_altura_linea = Convert.ToInt32(Math.Floor((decimal)myFont.GetHeight(e.Graphics)).ToString("####0"));
            int m_longitud_ticket = Globales.mp_ancho_hoja_ticket == 250 ? 42 : 32;
            int m_altura_actual = m_ancho_contenido_top;
            System.Drawing.StringFormat m_izquierda = new StringFormat();
            m_izquierda.Alignment = StringAlignment.Near;

            Rectangle rect_inicio = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(".\n", myFont, Brushes.Black, rect_inicio, new StringFormat());
            m_altura_actual += m_altura_linea;

            int m_lineas_empresa = 1;
            // The number of lines needed is the length divided by the characters per line, rounded
            // up; 70 characters at 32 per line take 3 lines, and the rectangle is that many lines
            // tall.
            if (Globales.mp_empresa.Length > m_longitud_ticket) m_lineas_empresa = Convert.ToInt32(Math.Ceiling((decimal)Globales.mp_empresa.Length / m_longitud_ticket).ToString());
            Rectangle rect_empresa = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea * m_lineas_empresa);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_empresa, m_longitud_ticket), myFont, Brushes.Black, rect_empresa, new StringFormat());
            m_altura_actual += (m_altura_linea * m_lineas_empresa);

            m_lineas_empresa = 1;
            if (Globales.mp_propietario.Length > m_longitud_ticket) m_lineas_empresa = Convert.ToInt32(Math.Ceiling((decimal)Globales.mp_propietario.Length / m_longitud_ticket).ToString());
            Rectangle rect_propietario = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea * m_lineas_empresa);
            e.Graphics.DrawString(function.dividetexto(Globales.mp_propietario, m_longitud_ticket), myFont, Brushes.Black, rect_propietario, new StringFormat());
            m_altura_actual += (m_altura_linea * m_lineas_empresa);

            Rectangle rect_fecha = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(function.rellenaespaciosizq(Globales.mp_fecha + " " + System.DateTime.Now.ToString("hh:mm:ss"), m_longitud_ticket) + "\n", myFont, Brushes.Black, rect_fecha, new StringFormat());
            m_altura_actual += m_altura_linea;

            Rectangle rect_folio = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("Folio: " + t_folio.Text + "\n", myFont, Brushes.Black, rect_folio, new StringFormat());
            m_altura_actual += m_altura_linea;

            string m_proveedor = "Proveedor: " + t_clave_proveedor.Text + "-" + cb_proveedor.Text;
            m_lineas_empresa = 1;
            // The supplier and buyer lines are each cut to one ticket line.
            if (m_proveedor.Length > m_longitud_ticket)
                m_proveedor = m_proveedor.Substring(0, m_longitud_ticket);
            Rectangle rect_proveedor = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(function.dividetextoizq(m_proveedor, m_longitud_ticket) + "\n", myFont, Brushes.Black, rect_proveedor, new StringFormat());
            m_altura_actual += m_altura_linea;

            string m_comprador = "Compró: " + this.m_comprador;
            m_lineas_empresa = 1;
            if (m_comprador.Length > m_longitud_ticket)
                m_comprador = m_comprador.Substring(0, m_longitud_ticket);
            Rectangle rect_comprador = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(function.dividetextoizq(m_comprador, m_longitud_ticket) + "\n", myFont, Brushes.Black, rect_comprador, new StringFormat());
            m_altura_actual += m_altura_linea;

            Rectangle rect_titulo = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            if (Globales.mp_ancho_hoja_ticket == 250)
                e.Graphics.DrawString("==========================================\n", myFont, Brushes.Black, rect_titulo, new StringFormat());
            else
                e.Graphics.DrawString("================================\n", myFont, Brushes.Black, rect_titulo, new StringFormat());
            m_altura_actual += m_altura_linea;

            foreach (DataGridViewRow m_dgvr in dgv_compras_articulos.Rows)
            {
                string m_descripcion = m_dgvr.Cells["descripcion"].Value.ToString();
                string m_cantidad = m_dgvr.Cells["cantidad"].Value.ToString();
                string m_precio1 = m_dgvr.Cells["precio"].Value.ToString();
                string m_importe1 = m_dgvr.Cells["importe"].Value.ToString();
                if (m_descripcion.Length > m_longitud_ticket) m_descripcion = m_descripcion.Substring(0, m_longitud_ticket);
                Rectangle rect = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(m_descripcion + "\n", myFont, Brushes.Black, rect, m_izquierda);
                m_altura_actual += m_altura_linea;
                // The rellenaespacios helpers receive widths of 14, 14 and 14 on a 250-wide sheet,
                // or 10, 11 and 11 otherwise, and each set sums to m_longitud_ticket.
                int max= Globales.mp_ancho_hoja_ticket == 250 ? 14 : 10;
                Rectangle m_rect_importe = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(function.rellenaespaciosder(Convert.ToDouble(m_cantidad).ToString("###0.00"), max) + function.rellenaespaciosizq("$" + Convert.ToDouble(m_precio1).ToString("###0.00"), Globales.mp_ancho_hoja_ticket == 250 ?14:11) + function.rellenaespaciosizq("$" + Convert.ToDouble(m_importe1).ToString("###0.00"), Globales.mp_ancho_hoja_ticket == 250 ? 14 : 11) + "\n", myFont, Brushes.Black, m_rect_importe, new StringFormat());
                m_altura_actual += m_altura_linea;
                // Each item moves the cursor down one more line, leaving a gap before the next
                // item.
                m_altura_actual += m_altura_linea;
            }
            Rectangle rect_subtotal = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(function.rellenaespaciosizq("SUBTOTAL: $" + Convert.ToDouble(t_subtotal.Text).ToString("###,###,###,##0.00"), m_longitud_ticket) + "\n", myFont, Brushes.Black, rect_subtotal, new StringFormat());
            m_altura_actual += m_altura_linea;

            Rectangle rect_iva = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(function.rellenaespaciosizq("IVA: $" + Convert.ToDouble(t_iva.Text).ToString("###,###,###,##0.00"), m_longitud_ticket) + "\n", myFont, Brushes.Black, rect_iva, new StringFormat());
            m_altura_actual += m_altura_linea;

            Rectangle rect_ieps = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(function.rellenaespaciosizq("IEPS: $" + Convert.ToDouble(t_ieps.Text).ToString("###,###,###,##0.00"), m_longitud_ticket) + "\n", myFont, Brushes.Black, rect_ieps, new StringFormat());
            m_altura_actual += m_altura_linea;

            Rectangle rect_total = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString(function.rellenaespaciosizq("TOTAL: $" + Convert.ToDouble(t_total.Text).ToString("###,###,###,##0.00"), m_longitud_ticket) + "\n", myFont, Brushes.Black, rect_total, new StringFormat());
            m_altura_actual += m_altura_linea;

            string m_letras = Metodos.LetrasNumero(t_total.Text, false);
            m_lineas_empresa = 1;
            // Uses the same rounded-up line count as the header so the amount text gets a tall
            // enough rectangle.
            if (m_letras.Length > m_longitud_ticket) m_lineas_empresa = Convert.ToInt32(Math.Ceiling((decimal)m_letras.Length / m_longitud_ticket).ToString());
            Rectangle rect_letras = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea * m_lineas_empresa);
            e.Graphics.DrawString(function.dividetexto(m_letras, m_longitud_ticket)+"\n", myFont, Brushes.Black, rect_letras, new StringFormat());
            m_altura_actual += (m_altura_linea * m_lineas_empresa);

            for (int m_linea = 0; m_linea < Globales.mp_avance; m_linea++)
            {
                Rectangle rect_salto = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
                e.Graphics.DrawString(" \n", myFont, Brushes.Black, rect_salto, new StringFormat());
                m_altura_actual += m_altura_linea;
            }
            System.Drawing.Font m_Font = new Font("Arial Narrow", 7);
            Rectangle firma_firma = new Rectangle(m_ancho_ticket_left, m_altura_actual, m_ancho_contenido, m_altura_linea);
            e.Graphics.DrawString("TeldaLor-quabevo.com\n.\n", m_Font, Brushes.Black, firma_firma, new StringFormat());
            m_altura_actual += (m_altura_linea * 2);
        }

        /// <summary>
        /// Left-pads text shorter than 40 characters with (40 − length) / 2 spaces, using integer
        /// division; a 3-character text gets 18 spaces. Longer text is cut to 40 characters, and
        /// text of exactly 40 is returned unchanged.
        /// </summary>
        public string centrar_texto(String m_texto)
        {
            int m_centro;
            string m_nuevotexto = "";
            if (m_texto.Length < 40)
            {
                m_centro = (40-m_texto.Length)/2;
                for(int i=0;i< m_centro; i++)
                {
                    m_nuevotexto = m_nuevotexto + " ";
                }
                m_nuevotexto = m_nuevotexto + m_texto;
            }
            else if (m_texto.Length > 40)
            {
                m_nuevotexto = m_texto.Substring(0,40);
            }
            else
            {
                m_nuevotexto = m_texto;
            }
            return m_nuevotexto;
        }

        private void t_folio_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Import is allowed only into an empty purchase with a supplier selected. The folio,
        /// supplier clave and date are passed to formInventarioComprasImportar, and the grid and
        /// totals are reloaded from the database whatever the dialog returns.
        /// </summary>
        private void b_importar_Click(object sender, EventArgs e)
        {
            if (dgv_compras_articulos.Rows.Count > 0)
            {
                MessageBox.Show("No se puede importar un XML en una compra con artículos.", Globales.titulo_mensaje);
            }
            else if(cb_proveedor.SelectedIndex<0)
            {
                MessageBox.Show("Para importar, primero debe seleccionar un proveedor.", Globales.titulo_mensaje);
            }
            else
            {
                formInventarioComprasImportar importar = new formInventarioComprasImportar();
                importar.m_folio = t_folio.Text;
                importar.m_proveedor = t_clave_proveedor.Text;
                importar.m_fecha = t_fecha.Text;
                importar.ShowDialog();
                crea_columnas();
                dgv_compras_articulos.DataSource = crea_tabla();
                totales();
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The discount percentage box and its label, the IVA-desglosado
        /// checkbox, the import button and the barcode button start hidden, and the totals, folio
        /// and inventory boxes are disabled. The grid is read-only, allows one selected row and
        /// lets the user neither add nor delete rows, so items change only through the buttons.
        /// b_salir is the CancelButton and the control box is off, so Esc or Salir closes the form
        /// and starts the FormClosed reconciliation.
        /// </summary>
        private void InitializeComponent()
        {
            b_salir = new Button();
            groupBox2 = new GroupBox();
            t_ieps = new TextBox();
            label10 = new Label();
            t_porcentaje_iva = new TextBox();
            label9 = new Label();
            ch_ivadesglodado = new CheckBox();
            t_porcentaje_descuento = new TextBox();
            label8 = new Label();
            b_importar = new Button();
            b_codigo_barras = new Button();
            b_cat_articulos = new Button();
            t_total = new TextBox();
            label7 = new Label();
            t_iva = new TextBox();
            label6 = new Label();
            t_descuento = new TextBox();
            label5 = new Label();
            t_subtotal = new TextBox();
            label4 = new Label();
            t_unidades = new TextBox();
            label3 = new Label();
            b_imprimir = new Button();
            b_borrar = new Button();
            b_modificar = new Button();
            b_agregar = new Button();
            dgv_compras_articulos = new DataGridView();
            groupBox3 = new GroupBox();
            rb_contado = new RadioButton();
            rb_credito = new RadioButton();
            rb_cancelada = new RadioButton();
            b_agregar_proveedor = new Button();
            cb_proveedor = new ComboBox();
            t_clave_proveedor = new TextBox();
            l_proveedor = new Label();
            t_inventario = new TextBox();
            l_inventario = new Label();
            t_referencia = new TextBox();
            l_referencia = new Label();
            t_fecha = new TextBox();
            l_fecha = new Label();
            groupBox1 = new GroupBox();
            t_folio = new TextBox();
            label1 = new Label();
            folderBrowserDialog1 = new FolderBrowserDialog();
            printModoGrafico = new System.Drawing.Printing.PrintDocument();
            printModoTexto = new System.Drawing.Printing.PrintDocument();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_compras_articulos).BeginInit();
            groupBox3.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // b_salir
            b_salir.DialogResult = DialogResult.Cancel;
            b_salir.Font = new Font("Arial", 10F);
            b_salir.Location = new Point(658, 15);
            b_salir.Margin = new Padding(3, 4, 3, 4);
            b_salir.Name = "b_salir";
            b_salir.Size = new Size(96, 28);
            b_salir.TabIndex = 5;
            b_salir.Text = "&Salir";
            b_salir.UseVisualStyleBackColor = true;
            b_salir.Click += new EventHandler(b_salir_Click);
            // groupBox2
            groupBox2.Controls.Add(t_ieps);
            groupBox2.Controls.Add(label10);
            groupBox2.Controls.Add(t_porcentaje_iva);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(ch_ivadesglodado);
            groupBox2.Controls.Add(t_porcentaje_descuento);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(b_importar);
            groupBox2.Controls.Add(b_codigo_barras);
            groupBox2.Controls.Add(b_cat_articulos);
            groupBox2.Controls.Add(t_total);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(t_iva);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(t_descuento);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(t_subtotal);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(t_unidades);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(b_imprimir);
            groupBox2.Controls.Add(b_borrar);
            groupBox2.Controls.Add(b_modificar);
            groupBox2.Controls.Add(b_agregar);
            groupBox2.Controls.Add(dgv_compras_articulos);
            groupBox2.Controls.Add(groupBox3);
            groupBox2.Controls.Add(b_agregar_proveedor);
            groupBox2.Controls.Add(cb_proveedor);
            groupBox2.Controls.Add(t_clave_proveedor);
            groupBox2.Controls.Add(l_proveedor);
            groupBox2.Controls.Add(t_inventario);
            groupBox2.Controls.Add(l_inventario);
            groupBox2.Controls.Add(t_referencia);
            groupBox2.Controls.Add(l_referencia);
            groupBox2.Controls.Add(t_fecha);
            groupBox2.Controls.Add(l_fecha);
            groupBox2.Font = new Font("Arial", 10F);
            groupBox2.Location = new Point(16, 76);
            groupBox2.Margin = new Padding(3, 4, 3, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(3, 4, 3, 4);
            groupBox2.Size = new Size(744, 582);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            // t_ieps
            t_ieps.Enabled = false;
            t_ieps.Font = new Font("Arial", 10F);
            t_ieps.Location = new Point(597, 464);
            t_ieps.Margin = new Padding(3, 4, 3, 4);
            t_ieps.Name = "t_ieps";
            t_ieps.Size = new Size(139, 23);
            t_ieps.TabIndex = 34;
            // label10
            label10.AutoSize = true;
            label10.Font = new Font("Arial", 10F);
            label10.Location = new Point(526, 468);
            label10.Name = "label10";
            label10.Size = new Size(34, 16);
            label10.TabIndex = 33;
            label10.Text = "Ieps";
            // t_porcentaje_iva
            t_porcentaje_iva.Enabled = false;
            t_porcentaje_iva.Font = new Font("Arial", 10F);
            t_porcentaje_iva.Location = new Point(79, 524);
            t_porcentaje_iva.Margin = new Padding(3, 4, 3, 4);
            t_porcentaje_iva.Name = "t_porcentaje_iva";
            t_porcentaje_iva.Size = new Size(58, 23);
            t_porcentaje_iva.TabIndex = 32;
            // label9
            label9.AutoSize = true;
            label9.Font = new Font("Arial", 10F);
            label9.Location = new Point(31, 528);
            label9.Name = "label9";
            label9.Size = new Size(44, 16);
            label9.TabIndex = 31;
            label9.Text = "% IVA";
            // ch_ivadesglodado
            ch_ivadesglodado.AutoSize = true;
            ch_ivadesglodado.Checked = true;
            ch_ivadesglodado.CheckState = CheckState.Checked;
            ch_ivadesglodado.Font = new Font("Arial", 10F);
            ch_ivadesglodado.Location = new Point(233, 500);
            ch_ivadesglodado.Margin = new Padding(3, 4, 3, 4);
            ch_ivadesglodado.Name = "ch_ivadesglodado";
            ch_ivadesglodado.Size = new Size(123, 20);
            ch_ivadesglodado.TabIndex = 30;
            ch_ivadesglodado.Text = "IVA desglosado";
            ch_ivadesglodado.UseVisualStyleBackColor = true;
            ch_ivadesglodado.Visible = false;
            ch_ivadesglodado.CheckedChanged += new EventHandler(ch_ivadesglodado_CheckedChanged);
            // t_porcentaje_descuento
            t_porcentaje_descuento.Font = new Font("Arial", 10F);
            t_porcentaje_descuento.Location = new Point(113, 462);
            t_porcentaje_descuento.Margin = new Padding(3, 4, 3, 4);
            t_porcentaje_descuento.Name = "t_porcentaje_descuento";
            t_porcentaje_descuento.Size = new Size(81, 23);
            t_porcentaje_descuento.TabIndex = 29;
            t_porcentaje_descuento.Visible = false;
            t_porcentaje_descuento.KeyPress += new KeyPressEventHandler(t_porcentaje_descuento_KeyPress);
            t_porcentaje_descuento.KeyUp += new KeyEventHandler(t_porcentaje_descuento_KeyUp);
            t_porcentaje_descuento.Leave += new EventHandler(t_porcentaje_descuento_Leave);
            // label8
            label8.AutoSize = true;
            label8.Font = new Font("Arial", 10F);
            label8.Location = new Point(9, 465);
            label8.Name = "label8";
            label8.Size = new Size(102, 16);
            label8.TabIndex = 28;
            label8.Text = "Descuento (%)";
            label8.Visible = false;
            // b_importar
            b_importar.Font = new Font("Arial", 10F);
            b_importar.Location = new Point(183, 430);
            b_importar.Margin = new Padding(3, 4, 3, 4);
            b_importar.Name = "b_importar";
            b_importar.Size = new Size(173, 29);
            b_importar.TabIndex = 27;
            b_importar.Text = "Importar XML";
            b_importar.UseVisualStyleBackColor = true;
            b_importar.Visible = false;
            b_importar.Click += new EventHandler(b_importar_Click);
            // b_codigo_barras
            b_codigo_barras.Font = new Font("Arial", 10F);
            b_codigo_barras.Location = new Point(362, 434);
            b_codigo_barras.Margin = new Padding(3, 4, 3, 4);
            b_codigo_barras.Name = "b_codigo_barras";
            b_codigo_barras.Size = new Size(153, 29);
            b_codigo_barras.TabIndex = 27;
            b_codigo_barras.Text = "Código de barras";
            b_codigo_barras.UseVisualStyleBackColor = true;
            b_codigo_barras.Visible = false;
            b_codigo_barras.Click += new EventHandler(b_codigo_barras_Click);
            // b_cat_articulos
            b_cat_articulos.Font = new Font("Arial", 10F);
            b_cat_articulos.Location = new Point(362, 401);
            b_cat_articulos.Margin = new Padding(3, 4, 3, 4);
            b_cat_articulos.Name = "b_cat_articulos";
            b_cat_articulos.Size = new Size(153, 29);
            b_cat_articulos.TabIndex = 26;
            b_cat_articulos.Text = "Catálogo de artículos";
            b_cat_articulos.UseVisualStyleBackColor = true;
            b_cat_articulos.Click += new EventHandler(b_cat_articulos_Click);
            // t_total
            t_total.Enabled = false;
            t_total.Font = new Font("Arial", 10F);
            t_total.Location = new Point(597, 496);
            t_total.Margin = new Padding(3, 4, 3, 4);
            t_total.Name = "t_total";
            t_total.Size = new Size(139, 23);
            t_total.TabIndex = 25;
            // label7
            label7.AutoSize = true;
            label7.Font = new Font("Arial", 10F);
            label7.Location = new Point(526, 500);
            label7.Name = "label7";
            label7.Size = new Size(38, 16);
            label7.TabIndex = 24;
            label7.Text = "Total";
            // t_iva
            t_iva.Enabled = false;
            t_iva.Font = new Font("Arial", 10F);
            t_iva.Location = new Point(597, 432);
            t_iva.Margin = new Padding(3, 4, 3, 4);
            t_iva.Name = "t_iva";
            t_iva.Size = new Size(139, 23);
            t_iva.TabIndex = 23;
            t_iva.KeyUp += new KeyEventHandler(t_iva_KeyUp);
            // label6
            label6.AutoSize = true;
            label6.Font = new Font("Arial", 10F);
            label6.Location = new Point(526, 436);
            label6.Name = "label6";
            label6.Size = new Size(40, 16);
            label6.TabIndex = 22;
            label6.Text = "I.V.A.";
            // t_descuento
            t_descuento.Enabled = false;
            t_descuento.Font = new Font("Arial", 10F);
            t_descuento.Location = new Point(80, 494);
            t_descuento.Margin = new Padding(3, 4, 3, 4);
            t_descuento.Name = "t_descuento";
            t_descuento.Size = new Size(139, 23);
            t_descuento.TabIndex = 21;
            t_descuento.KeyUp += new KeyEventHandler(t_descuento_KeyUp);
            // label5
            label5.AutoSize = true;
            label5.Font = new Font("Arial", 10F);
            label5.Location = new Point(9, 497);
            label5.Name = "label5";
            label5.Size = new Size(76, 16);
            label5.TabIndex = 20;
            label5.Text = "Descuento";
            // t_subtotal
            t_subtotal.Enabled = false;
            t_subtotal.Font = new Font("Arial", 10F);
            t_subtotal.Location = new Point(597, 401);
            t_subtotal.Margin = new Padding(3, 4, 3, 4);
            t_subtotal.Name = "t_subtotal";
            t_subtotal.Size = new Size(139, 23);
            t_subtotal.TabIndex = 19;
            t_subtotal.KeyUp += new KeyEventHandler(t_subtotal_KeyUp);
            // label4
            label4.AutoSize = true;
            label4.Font = new Font("Arial", 10F);
            label4.Location = new Point(526, 405);
            label4.Name = "label4";
            label4.Size = new Size(60, 16);
            label4.TabIndex = 18;
            label4.Text = "Subtotal";
            // t_unidades
            t_unidades.Enabled = false;
            t_unidades.Font = new Font("Arial", 10F);
            t_unidades.Location = new Point(75, 432);
            t_unidades.Margin = new Padding(3, 4, 3, 4);
            t_unidades.Name = "t_unidades";
            t_unidades.Size = new Size(81, 23);
            t_unidades.TabIndex = 17;
            // label3
            label3.AutoSize = true;
            label3.Font = new Font("Arial", 10F);
            label3.Location = new Point(8, 436);
            label3.Name = "label3";
            label3.Size = new Size(71, 16);
            label3.TabIndex = 16;
            label3.Text = "Unidades:";
            // b_imprimir
            b_imprimir.Font = new Font("Arial", 10F);
            b_imprimir.Location = new Point(269, 401);
            b_imprimir.Margin = new Padding(3, 4, 3, 4);
            b_imprimir.Name = "b_imprimir";
            b_imprimir.Size = new Size(87, 29);
            b_imprimir.TabIndex = 15;
            b_imprimir.Text = "&Imprime";
            b_imprimir.UseVisualStyleBackColor = true;
            b_imprimir.Click += new EventHandler(b_imprimir_Click);
            // b_borrar
            b_borrar.Font = new Font("Arial", 10F);
            b_borrar.Location = new Point(183, 401);
            b_borrar.Margin = new Padding(3, 4, 3, 4);
            b_borrar.Name = "b_borrar";
            b_borrar.Size = new Size(87, 29);
            b_borrar.TabIndex = 14;
            b_borrar.Text = "&Borrar";
            b_borrar.UseVisualStyleBackColor = true;
            b_borrar.Click += new EventHandler(b_borrar_Click);
            // b_modificar
            b_modificar.Font = new Font("Arial", 10F);
            b_modificar.Location = new Point(97, 401);
            b_modificar.Margin = new Padding(3, 4, 3, 4);
            b_modificar.Name = "b_modificar";
            b_modificar.Size = new Size(87, 29);
            b_modificar.TabIndex = 13;
            b_modificar.Text = "&Modificar";
            b_modificar.UseVisualStyleBackColor = true;
            b_modificar.Click += new EventHandler(b_modificar_Click);
            // b_agregar
            b_agregar.Font = new Font("Arial", 10F);
            b_agregar.Location = new Point(10, 401);
            b_agregar.Margin = new Padding(3, 4, 3, 4);
            b_agregar.Name = "b_agregar";
            b_agregar.Size = new Size(87, 29);
            b_agregar.TabIndex = 12;
            b_agregar.Text = "&Agregar";
            b_agregar.UseVisualStyleBackColor = true;
            b_agregar.Click += new EventHandler(b_agregar_Click);
            // dgv_compras_articulos
            dgv_compras_articulos.AllowUserToAddRows = false;
            dgv_compras_articulos.AllowUserToDeleteRows = false;
            dgv_compras_articulos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_compras_articulos.Location = new Point(10, 148);
            dgv_compras_articulos.Margin = new Padding(3, 4, 3, 4);
            dgv_compras_articulos.MultiSelect = false;
            dgv_compras_articulos.Name = "dgv_compras_articulos";
            dgv_compras_articulos.ReadOnly = true;
            dgv_compras_articulos.RowHeadersVisible = false;
            dgv_compras_articulos.Size = new Size(727, 231);
            dgv_compras_articulos.TabIndex = 11;
            dgv_compras_articulos.DoubleClick += new EventHandler(dgv_compras_articulos_DoubleClick);
            // groupBox3
            groupBox3.Controls.Add(rb_contado);
            groupBox3.Controls.Add(rb_credito);
            groupBox3.Controls.Add(rb_cancelada);
            groupBox3.Font = new Font("Arial", 10F);
            groupBox3.Location = new Point(432, 81);
            groupBox3.Margin = new Padding(3, 4, 3, 4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(3, 4, 3, 4);
            groupBox3.Size = new Size(306, 59);
            groupBox3.TabIndex = 10;
            groupBox3.TabStop = false;
            groupBox3.Text = "Condición";
            // rb_contado
            rb_contado.AutoSize = true;
            rb_contado.Checked = true;
            rb_contado.Font = new Font("Arial", 10F);
            rb_contado.Location = new Point(7, 23);
            rb_contado.Margin = new Padding(3, 4, 3, 4);
            rb_contado.Name = "rb_contado";
            rb_contado.Size = new Size(80, 20);
            rb_contado.TabIndex = 2;
            rb_contado.TabStop = true;
            rb_contado.Text = "Contado";
            rb_contado.UseVisualStyleBackColor = true;
            rb_contado.KeyPress += new KeyPressEventHandler(rb_contado_KeyPress);
            // rb_credito
            rb_credito.AutoSize = true;
            rb_credito.Font = new Font("Arial", 10F);
            rb_credito.Location = new Point(122, 23);
            rb_credito.Margin = new Padding(3, 4, 3, 4);
            rb_credito.Name = "rb_credito";
            rb_credito.Size = new Size(72, 20);
            rb_credito.TabIndex = 1;
            rb_credito.Text = "Crédito";
            rb_credito.UseVisualStyleBackColor = true;
            rb_credito.KeyPress += new KeyPressEventHandler(rb_credito_KeyPress);
            // rb_cancelada
            rb_cancelada.AutoSize = true;
            rb_cancelada.Font = new Font("Arial", 10F);
            rb_cancelada.Location = new Point(210, 23);
            rb_cancelada.Margin = new Padding(3, 4, 3, 4);
            rb_cancelada.Name = "rb_cancelada";
            rb_cancelada.Size = new Size(94, 20);
            rb_cancelada.TabIndex = 0;
            rb_cancelada.Text = "Cancelada";
            rb_cancelada.UseVisualStyleBackColor = true;
            rb_cancelada.KeyPress += new KeyPressEventHandler(rb_cancelada_KeyPress);
            // b_agregar_proveedor
            b_agregar_proveedor.Font = new Font("Arial", 10F);
            b_agregar_proveedor.Location = new Point(713, 39);
            b_agregar_proveedor.Margin = new Padding(3, 4, 3, 4);
            b_agregar_proveedor.Name = "b_agregar_proveedor";
            b_agregar_proveedor.Size = new Size(28, 34);
            b_agregar_proveedor.TabIndex = 9;
            b_agregar_proveedor.Text = "+";
            b_agregar_proveedor.UseVisualStyleBackColor = true;
            b_agregar_proveedor.Click += new EventHandler(b_agregar_proveedor_Click);
            // cb_proveedor
            cb_proveedor.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_proveedor.Font = new Font("Arial", 10F);
            cb_proveedor.FormattingEnabled = true;
            cb_proveedor.Location = new Point(164, 48);
            cb_proveedor.Margin = new Padding(3, 4, 3, 4);
            cb_proveedor.Name = "cb_proveedor";
            cb_proveedor.Size = new Size(544, 24);
            cb_proveedor.TabIndex = 8;
            cb_proveedor.SelectedIndexChanged += new EventHandler(cb_proveedor_SelectedIndexChanged);
            cb_proveedor.KeyPress += new KeyPressEventHandler(cb_proveedor_KeyPress);
            cb_proveedor.Leave += new EventHandler(cb_proveedor_Leave);
            // t_clave_proveedor
            t_clave_proveedor.Font = new Font("Arial", 10F);
            t_clave_proveedor.Location = new Point(79, 48);
            t_clave_proveedor.Margin = new Padding(3, 4, 3, 4);
            t_clave_proveedor.Name = "t_clave_proveedor";
            t_clave_proveedor.Size = new Size(77, 23);
            t_clave_proveedor.TabIndex = 7;
            t_clave_proveedor.KeyPress += new KeyPressEventHandler(t_clave_proveedor_KeyPress);
            t_clave_proveedor.Leave += new EventHandler(t_clave_proveedor_Leave);
            // l_proveedor
            l_proveedor.AutoSize = true;
            l_proveedor.Font = new Font("Arial", 10F);
            l_proveedor.Location = new Point(7, 52);
            l_proveedor.Name = "l_proveedor";
            l_proveedor.Size = new Size(74, 16);
            l_proveedor.TabIndex = 6;
            l_proveedor.Text = "Proveedor";
            // t_inventario
            t_inventario.Enabled = false;
            t_inventario.Font = new Font("Arial", 10F);
            t_inventario.Location = new Point(544, 16);
            t_inventario.Margin = new Padding(3, 4, 3, 4);
            t_inventario.Name = "t_inventario";
            t_inventario.Size = new Size(165, 23);
            t_inventario.TabIndex = 5;
            // l_inventario
            l_inventario.AutoSize = true;
            l_inventario.Font = new Font("Arial", 10F);
            l_inventario.Location = new Point(474, 20);
            l_inventario.Name = "l_inventario";
            l_inventario.Size = new Size(70, 16);
            l_inventario.TabIndex = 4;
            l_inventario.Text = "Inventario";
            // t_referencia
            t_referencia.Font = new Font("Arial", 10F);
            t_referencia.Location = new Point(290, 16);
            t_referencia.Margin = new Padding(3, 4, 3, 4);
            t_referencia.Name = "t_referencia";
            t_referencia.Size = new Size(152, 23);
            t_referencia.TabIndex = 3;
            t_referencia.KeyPress += new KeyPressEventHandler(t_referencia_KeyPress);
            // l_referencia
            l_referencia.AutoSize = true;
            l_referencia.Font = new Font("Arial", 10F);
            l_referencia.Location = new Point(215, 20);
            l_referencia.Name = "l_referencia";
            l_referencia.Size = new Size(77, 16);
            l_referencia.TabIndex = 2;
            l_referencia.Text = "Referencia";
            // t_fecha
            t_fecha.Font = new Font("Arial", 10F);
            t_fecha.Location = new Point(77, 16);
            t_fecha.Margin = new Padding(3, 4, 3, 4);
            t_fecha.Name = "t_fecha";
            t_fecha.Size = new Size(116, 23);
            t_fecha.TabIndex = 1;
            t_fecha.KeyPress += new KeyPressEventHandler(t_fecha_KeyPress);
            t_fecha.Leave += new EventHandler(t_fecha_Leave);
            // l_fecha
            l_fecha.AutoSize = true;
            l_fecha.Font = new Font("Arial", 10F);
            l_fecha.Location = new Point(7, 20);
            l_fecha.Name = "l_fecha";
            l_fecha.Size = new Size(48, 16);
            l_fecha.TabIndex = 0;
            l_fecha.Text = "Fecha";
            // groupBox1
            groupBox1.Controls.Add(t_folio);
            groupBox1.Controls.Add(label1);
            groupBox1.Font = new Font("Arial", 10F);
            groupBox1.Location = new Point(16, 15);
            groupBox1.Margin = new Padding(3, 4, 3, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(3, 4, 3, 4);
            groupBox1.Size = new Size(157, 54);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            // t_folio
            t_folio.Enabled = false;
            t_folio.Font = new Font("Arial", 10F);
            t_folio.Location = new Point(48, 16);
            t_folio.Margin = new Padding(3, 4, 3, 4);
            t_folio.Name = "t_folio";
            t_folio.Size = new Size(91, 23);
            t_folio.TabIndex = 1;
            t_folio.KeyPress += new KeyPressEventHandler(t_folio_KeyPress);
            // label1
            label1.AutoSize = true;
            label1.Font = new Font("Arial", 10F);
            label1.Location = new Point(7, 20);
            label1.Name = "label1";
            label1.Size = new Size(39, 16);
            label1.TabIndex = 1;
            label1.Text = "Folio";
            // folderBrowserDialog1
            folderBrowserDialog1.HelpRequest += new EventHandler(folderBrowserDialog1_HelpRequest);
            // printModoGrafico
            printModoGrafico.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printModoGrafico_PrintPage);
            // printModoTexto
            printModoTexto.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printModoTexto_PrintPage);
            // formInventarioNuevaCompraDatos
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = b_salir;
            ClientSize = new Size(777, 673);
            ControlBox = false;
            Controls.Add(b_salir);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Font = new Font("Arial", 10F);
            Margin = new Padding(3, 4, 3, 4);
            Name = "formInventarioNuevaCompraDatos";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Detalles de compra";
            FormClosed += new FormClosedEventHandler(formInventarioNuevaCompraDatos_FormClosed);
            Load += new EventHandler(formInventarioNuevaCompraDatos_Load);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_compras_articulos).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
