/*
 * Lists one customer's credit sales and the payments (abonos) recorded against whichever sale is
 * picked in the combo box, and lets the user add, change, delete, print and stamp those payments.
 * On load the customer key and name are copied into read-only boxes. CargarDatos then fills the
 * combo with folio+serie strings and, in the same order, fills m_totales and m_folios_fact, so
 * every lookup by cb_folios.SelectedIndex depends on the three staying aligned.
 * obtener_serie_folio splits the selected text into m_folio and m_serie, and CargarAbonos queries
 * cobranza with them, binds the grid, recomputes the totals and sets which buttons are enabled.
 * Every action that changes data ends by calling CargarAbonos or CargarDatos again, so the grid
 * and totals always come from a fresh query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// The caller must set m_clave and m_nombre before the form loads, because the load handler
    /// copies them into t_clave and t_nombre and every query reads the key from t_clave.Text.
    /// </summary>
    public class formVentasCreditoPorNota : Form
    {
        /// <summary>
        /// Sale totals as text, one per combo item at the same index; the array gets one more slot
        /// than there are rows, and that last slot is never filled.
        /// </summary>
        public string[] m_totales;
        public string m_clave = "";
        public string m_nombre = "";
        /// <summary>
        /// Numeric part of the selected folio, spliced into SQL without quotes; it stays empty
        /// until a folio is selected.
        /// </summary>
        public string m_folio = "";
        /// <summary>
        /// "x" means no folio has been resolved yet, and CargarAbonos runs no query while it holds;
        /// obtener_serie_folio replaces it with a letter or with an empty string.
        /// </summary>
        public string m_serie = "x";

        /// <summary>
        /// Invoice (factura) number for each combo item, appended in combo order by CargarDatos; an
        /// empty entry means the sale has no invoice, which keeps the CFDI button disabled.
        /// </summary>
        private List<string> m_folios_fact = new List<string>();
        private List<string> m_series_fact = new List<string>();
        private TextBox t_nombre;
        private Label label1;
        private TextBox t_clave;
        private Label label2;
        private ComboBox cb_folios;
        private DataGridView dgv_abonos;
        private GroupBox groupBox1;
        private Label label5;
        private Label label4;
        private Label label3;
        private TextBox t_saldo;
        private TextBox t_cobrado;
        private TextBox t_importe;
        private Button b_agregar;
        private Button b_borrar;
        private Button b_modificar;
        private Button b_imprimir;
        private Button b_salir;
        private PrintDocument printMatriz40;
        /// <summary>
        /// Result of the credit-sales query; rows map one-to-one onto combo items.
        /// </summary>
        private DataTable m_folios;
        /// <summary>
        /// Payments of the selected folio; it is the grid's data source and is read again row by
        /// row when the ticket prints.
        /// </summary>
        private DataTable m_abonos;
        private Button b_cfdi_pago;
        private Label label7;
        private TextBox t_factura;
        private Label label6;
        private IContainer components;
        private Button b_descuentoferia;

        public formVentasCreditoPorNota()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The steps run in this order because the SQL in CargarDatos reads t_clave.Text, and the
        /// grid columns must exist before CargarAbonos binds data to them. Setting SelectedIndex
        /// inside CargarDatos also raises cb_folios_SelectedIndexChanged, so the payments are
        /// loaded more than once during startup.
        /// </summary>
        private void formVentasCreditoPorNota_Load(object sender, EventArgs e)
        {
            this.t_clave.Text = this.m_clave;
            this.t_nombre.Text = this.m_nombre;
            this.crear_columnas();
            this.CargarDatos();
            this.CargarAbonos();

            // The discount button is only made visible here, when the global key equals "0307";
            // CargarAbonos decides whether it is enabled.
            if (Globales.mp_clave == "0307") b_descuentoferia.Visible = true;
        }
        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Builds the nine grid columns by hand. Each DataPropertyName matches a column name or
        /// alias in the SELECT in CargarAbonos (foliocfdi is aliased to cfdi for this reason). The
        /// hidden Id column is still read by delete, modify and CFDI creation, and the cfdi and
        /// comprobantep cells are the ones checked before editing.
        /// </summary>
        private void crear_columnas()
        {
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1.Name = "Id";
            dataGridViewTextBoxColumn1.DataPropertyName = "Id";
            dataGridViewTextBoxColumn1.HeaderText = "Id";
            dataGridViewTextBoxColumn1.Width = 110;
            dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn1.Visible = false;
            dataGridViewTextBoxColumn2.Name = "fecha";
            dataGridViewTextBoxColumn2.DataPropertyName = "fecha";
            dataGridViewTextBoxColumn2.HeaderText = "Fecha";
            dataGridViewTextBoxColumn2.Width = 110;
            dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn3.Name = "turno";
            dataGridViewTextBoxColumn3.DataPropertyName = "turno";
            dataGridViewTextBoxColumn3.HeaderText = "Turno";
            dataGridViewTextBoxColumn3.Width = 110;
            dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn4.Name = "importe";
            dataGridViewTextBoxColumn4.DataPropertyName = "importe";
            dataGridViewTextBoxColumn4.HeaderText = "Importe";
            dataGridViewTextBoxColumn4.Width = 110;
            dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn5.Name = "formapago";
            dataGridViewTextBoxColumn5.DataPropertyName = "formapago";
            dataGridViewTextBoxColumn5.HeaderText = "Forma de pago";
            dataGridViewTextBoxColumn5.Width = 110;
            dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn6.Name = "caja";
            dataGridViewTextBoxColumn6.DataPropertyName = "caja";
            dataGridViewTextBoxColumn6.HeaderText = "Caja";
            dataGridViewTextBoxColumn6.Width = 110;
            dataGridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn7.Name = "cfdi";
            dataGridViewTextBoxColumn7.DataPropertyName = "cfdi";
            dataGridViewTextBoxColumn7.HeaderText = "Folio CFDI";
            dataGridViewTextBoxColumn7.Width = 110;
            dataGridViewTextBoxColumn7.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn8.Name = "comprobantep";
            dataGridViewTextBoxColumn8.DataPropertyName = "comprobantep";
            dataGridViewTextBoxColumn8.HeaderText = "Folio c. pago";
            dataGridViewTextBoxColumn8.Width = 90;
            dataGridViewTextBoxColumn8.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn9.Name = "comprobantepserie";
            dataGridViewTextBoxColumn9.DataPropertyName = "comprobantepserie";
            dataGridViewTextBoxColumn9.HeaderText = "Serie c. pago";
            dataGridViewTextBoxColumn9.Width = 70;
            dataGridViewTextBoxColumn9.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgv_abonos.Columns.AddRange(new DataGridViewColumn[9]
            {
        (DataGridViewColumn) dataGridViewTextBoxColumn1,
        (DataGridViewColumn) dataGridViewTextBoxColumn2,
        (DataGridViewColumn) dataGridViewTextBoxColumn3,
        (DataGridViewColumn) dataGridViewTextBoxColumn4,
        (DataGridViewColumn) dataGridViewTextBoxColumn5,
        (DataGridViewColumn) dataGridViewTextBoxColumn6,
        (DataGridViewColumn) dataGridViewTextBoxColumn7,
        (DataGridViewColumn) dataGridViewTextBoxColumn8,
        (DataGridViewColumn) dataGridViewTextBoxColumn9
            });
        }

        /// <summary>
        /// Reloads the payments of the resolved folio and sets button states from the result. With
        /// payments present, every action is enabled and CFDI is allowed only if the folio has an
        /// invoice. With none, only Agregar stays usable. With no folio, everything is disabled.
        /// The empty catch swallows any failure, so the grid and buttons keep their previous state.
        /// </summary>
        private void CargarAbonos()
        {
            try
            {
                if (this.m_folio != "" && this.m_serie != "x")
                {
                    // The serie is matched on its exact value, so a folio with no serie letter is
                    // queried with serie=''.
                    string sql = "SELECT Id, fecha, turno, importe, caja,formapago, foliocfdi AS cfdi, comprobantep, comprobantepserie FROM cobranza WHERE folio=" + this.m_folio + " AND serie='" + this.m_serie + "' AND clave=" + t_clave.Text;
                    this.m_abonos = function.inicia(sql, "abonos");
                    this.dgv_abonos.DataSource = (object)this.m_abonos;
                    // Runs after the DataSource assignment because calcular_cantidades sums the
                    // grid rows, not the table.
                    this.calcular_cantidades();
                    if (this.m_abonos.Rows.Count > 0)
                    {
                        b_imprimir.Enabled = b_modificar.Enabled = b_borrar.Enabled = b_agregar.Enabled = b_descuentoferia.Enabled = true;
                        // Indexes m_folios_fact by the combo position, so it assumes the list and
                        // the combo were filled together.
                        if (m_folios_fact[cb_folios.SelectedIndex] != "") b_cfdi_pago.Enabled = true;
                        else b_cfdi_pago.Enabled = false;
                    }
                    else
                        b_cfdi_pago.Enabled = b_imprimir.Enabled = b_modificar.Enabled = b_borrar.Enabled = b_descuentoferia.Enabled = false;
                }
                else
                    b_cfdi_pago.Enabled = b_imprimir.Enabled = b_modificar.Enabled = b_borrar.Enabled = b_agregar.Enabled = b_descuentoferia.Enabled = false;

                // Overrides the earlier settings: the 10% discount is enabled only when the folio
                // has exactly two payments, whatever branch ran above.
                if (m_abonos.Rows.Count == 2) b_descuentoferia.Enabled = true;
                else b_descuentoferia.Enabled = false;
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Refills the combo with every distinct folio/serie sold on CREDITO to this customer,
        /// joining caja with cajacomplemento on both folio and serie. Each item is folio and serie
        /// joined with no separator, for example folio 125 with serie A gives "125A" and with an
        /// empty serie gives "125".
        /// </summary>
        private void CargarDatos()
        {
            try
            {
                this.cb_folios.Items.Clear();
                string sql = "SELECT DISTINCT(caja.folio), caja.serie, cajacomplemento.total, cajacomplemento.factura FROM caja INNER JOIN cajacomplemento ON (caja.folio = cajacomplemento.folio AND caja.serie = cajacomplemento.serie) WHERE cajacomplemento.formapago='CREDITO' AND cajacomplemento.clave =" + t_clave.Text;
                m_folios = function.inicia(sql, "folios");
                string folio = "";
                string serie = "";
                int c = 0;

                // Sized from the row count before the loop so index c can follow the combo
                // position.
                m_totales = new string[m_folios.Rows.Count + 1];

                foreach (DataRow row in m_folios.Rows)
                {
                    folio = row["folio"].ToString();
                    serie = row["serie"].ToString();
                    this.m_totales[c] = row["total"].ToString();
                    c++;
                    this.cb_folios.Items.Add((object)(folio + serie));
                    this.m_folios_fact.Add(row["factura"].ToString());
                }
                // Selecting the first item raises the SelectedIndexChanged handler. When the
                // customer has no credit sales this line throws, the catch ignores it, and the
                // combo stays empty with m_folio still "".
                this.cb_folios.SelectedIndex = 0;
                this.obtener_serie_folio();

            }
            catch (Exception ex)
            {
            }
        }
        private void obtener_serie_folio()
        {
            this.m_serie = this.cb_folios.Text.Substring(this.cb_folios.Text.Length - 1, 1);
            if (this.m_serie == "A" || this.m_serie == "B" || (this.m_serie == "C" || this.m_serie == "D") || (this.m_serie == "E" || this.m_serie == "F" || (this.m_serie == "G" || this.m_serie == "H")) || (this.m_serie == "I" ))
            {
                this.m_serie = this.cb_folios.Text.Substring(this.cb_folios.Text.Length - 1, 1);
                this.m_folio = this.cb_folios.Text.Substring(0, this.cb_folios.Text.Length - 1);
            }
            else
            {
                this.m_serie = "";
                this.m_folio = this.cb_folios.Text;
            }
            // The "####0.00" format always keeps two decimals and at least one integer digit, so a
            // total of "1500" shows as "1500.00" and 0.5 shows as "0.50".
            this.t_importe.Text = Convert.ToDouble(this.m_totales[this.cb_folios.SelectedIndex]).ToString("####0.00");
        }

        /// <summary>
        /// Runs on every selection change, including the one set in CargarDatos. The invoice box
        /// always shows this folio's factura, even when it is empty. The CFDI button is enabled
        /// only when there is an invoice and the grid has at least one payment.
        /// </summary>
        private void cb_folios_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.obtener_serie_folio();
            this.CargarAbonos();
            if (m_folios_fact[cb_folios.SelectedIndex] != "" && dgv_abonos.Rows.Count > 0)
            {
                b_cfdi_pago.Enabled = true;
                t_factura.Text = m_folios_fact[cb_folios.SelectedIndex];
            }
            else
            {
                b_cfdi_pago.Enabled = false;
                t_factura.Text = m_folios_fact[cb_folios.SelectedIndex];
            }
        }
        /// <summary>
        /// Adds up the importe cell of every grid row into t_cobrado and shows t_saldo as t_importe
        /// minus t_cobrado. For example, a total of 1500.00 with payments of 500 and 250.5 gives a
        /// cobrado of 750.50 and a saldo of 749.50. An overpaid sale shows a negative saldo such as
        /// "-10.00".
        /// </summary>
        private void calcular_cantidades()
        {
            double m_importe = 0;
            for (int i = 0; i < this.dgv_abonos.Rows.Count; i++)
            {
                m_importe += Convert.ToDouble(this.dgv_abonos.Rows[i].Cells["importe"].Value.ToString());
            }
            this.t_cobrado.Text = Convert.ToDouble(m_importe).ToString("####0.00");
            this.t_saldo.Text = Convert.ToDouble(Convert.ToDouble(this.t_importe.Text) - Convert.ToDouble(this.t_cobrado.Text)).ToString("####0.00");
        }
        /// <summary>
        /// Deletes the selected payment. It refuses when the payment already belongs to a
        /// comprobante de pago or carries a CFDI folio, and it asks for confirmation before
        /// changing anything.
        /// </summary>
        private void b_borrar_Click(object sender, EventArgs e)
        {
            if (this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["comprobantep"].Value.ToString() != "")
            {
                MessageBox.Show("No se puede eliminar la cobranza porque ya pertenece a un comprobante de pago.", Globales.titulo_mensaje);
                return;
            }
            if (this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["cfdi"].Value.ToString() != "")
            {
                MessageBox.Show("El CFDI con folio '" + this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["cfdi"].Value.ToString() + "' se debe cancelar primero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("¿Desea borrar el abono?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The sale's cobrado is reduced first, using the importe of the row still shown in the
            // grid, and only then is the cobranza row removed. These are two separate calls, not
            // one transaction.
            string sql = "UPDATE cajacomplemento SET cobrado= cobrado - (" + this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString() + ") WHERE folio=" + this.m_folio + " AND serie='" + this.m_serie + "'";
            function.inicia(sql, "agregar");

            sql = "DELETE * FROM cobranza WHERE Id=" + this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["Id"].Value.ToString();
            function.inicia(sql, "borrar");

            this.CargarAbonos();
        }
        /// <summary>
        /// Opens the payment dialog in "Agregar" mode for the current folio, serie and customer;
        /// the grid is reloaded only when the dialog returns OK.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            formVentasCreditoAbono ventasCreditoAbono = new formVentasCreditoAbono();
            ventasCreditoAbono.m_proviene = "Por nota";
            ventasCreditoAbono.m_funcion = "Agregar";
            ventasCreditoAbono.m_folio = this.m_folio;
            ventasCreditoAbono.m_serie = this.m_serie;
            ventasCreditoAbono.m_clave = this.t_clave.Text;
            ventasCreditoAbono.ShowDialog();
            if (ventasCreditoAbono.DialogResult != DialogResult.OK)
                return;
            this.CargarAbonos();
        }
        /// <summary>
        /// Applies the same comprobante and CFDI checks as delete, then opens the payment dialog in
        /// "Modificar" mode with the row's Id, amount and payment method so it can edit that
        /// cobranza row.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["comprobantep"].Value.ToString() != "")
            {
                MessageBox.Show("No se puede modificar la cobranza porque ya pertenece a un comprobante de pago.", Globales.titulo_mensaje);
                return;
            }
            if (this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["cfdi"].Value.ToString() != "")
            {
                MessageBox.Show("El CFDI con folio '" + this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["cfdi"].Value.ToString() + "' se debe cancelar primero", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            formVentasCreditoAbono ventasCreditoAbono = new formVentasCreditoAbono();
            ventasCreditoAbono.m_proviene = "Por nota";
            ventasCreditoAbono.m_funcion = "Modificar";
            ventasCreditoAbono.m_folio = this.m_folio;
            ventasCreditoAbono.m_serie = this.m_serie;
            ventasCreditoAbono.m_id = this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["Id"].Value.ToString();
            ventasCreditoAbono.m_cantidad = this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString();
            ventasCreditoAbono.m_formapago = this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["formapago"].Value.ToString();
            ventasCreditoAbono.ShowDialog();
            if (ventasCreditoAbono.DialogResult != DialogResult.OK)
                return;
            this.CargarAbonos();

        }
        /// <summary>
        /// Prints the selected payment through the rvAbonoFeria.rdlc report. It builds a one-row
        /// table labelled ABONO with the row's importe (0 when that value is not numeric), reads
        /// the customer by key, and passes the emitter's and the customer's data as 16 report
        /// parameters.
        /// </summary>
        private void imprimeFeria()
        {
            // Called before the Globales emitter fields are read below for the Domicilio, Rfc and
            // Municipio parameters.
            function.CargaDatosEmpresa();

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("descripcion", typeof(string));
            dataTable.Columns.Add("importe", typeof(Double));

            StringBuilder mp_ajustador = new StringBuilder();

            // The table is still empty here, so Rows.Count is 0 and the loop appends exactly 14
            // newlines for the Ajustador parameter.
            for (int i = 0; i < 14 - dataTable.Rows.Count; i++)
                mp_ajustador.Append("\n");

            DataRow row = dataTable.NewRow();
            row["descripcion"] = "ABONO";
            row["importe"] = Convert.ToDouble(function.isDouble(dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString()) ? dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString() : "0");
            dataTable.Rows.Add(row);

            formVisorReporte VisorReporte = new formVisorReporte();
            VisorReporte.m_nomreporte = "rvAbonoFeria.rdlc";
            VisorReporte.m_datasetreporte = "DataSet1";
            VisorReporte.TablaOrigen = dataTable.Copy();

            //Obtenemos los datos del cliente mediante la clave
            DataTable clienteferia = function.inicia("SELECT * FROM clientes WHERE clave = " + t_clave.Text, "clienteferia");

            StringBuilder m_calle = new StringBuilder();
            StringBuilder m_numexterior = new StringBuilder();
            StringBuilder m_numinterior = new StringBuilder();
            StringBuilder m_colonia = new StringBuilder();
            StringBuilder m_ciudad = new StringBuilder();
            StringBuilder m_municipio = new StringBuilder();
            StringBuilder m_estado = new StringBuilder();
            StringBuilder m_cp = new StringBuilder();
            StringBuilder m_rfc = new StringBuilder();
            StringBuilder m_nombre = new StringBuilder();
            StringBuilder m_telefono = new StringBuilder();
            StringBuilder m_email = new StringBuilder();

            // When no customer row matches, every builder stays empty and the report gets blank
            // customer fields instead of an error.
            if (clienteferia.Rows.Count > 0)
            {
                // Each address part that is not blank is followed by one space, so the parts can
                // be joined directly below; estado has no trailing space because it comes last.
                m_calle.Append((clienteferia.Rows[0]["calle"].ToString().Trim() != "") ? clienteferia.Rows[0]["calle"].ToString() + " " : "");
                m_numexterior.Append((clienteferia.Rows[0]["numeroexterior"].ToString().Trim() != "") ? clienteferia.Rows[0]["numeroexterior"].ToString() + " " : "");
                m_numinterior.Append((clienteferia.Rows[0]["numerointerior"].ToString().Trim() != "") ? clienteferia.Rows[0]["numerointerior"].ToString() + " " : "");
                m_colonia.Append((clienteferia.Rows[0]["colonia"].ToString().Trim() != "") ? clienteferia.Rows[0]["colonia"].ToString() + " " : "");
                m_ciudad.Append((clienteferia.Rows[0]["localidad"].ToString().Trim() != "") ? clienteferia.Rows[0]["localidad"].ToString() + " " : "");
                m_municipio.Append((clienteferia.Rows[0]["municipio"].ToString().Trim() != "") ? clienteferia.Rows[0]["municipio"].ToString() + " " : "");
                m_estado.Append((clienteferia.Rows[0]["estado"].ToString().Trim() != "") ? clienteferia.Rows[0]["estado"].ToString() : "");
                m_cp.Append((clienteferia.Rows[0]["cp"].ToString().Trim() != "") ? " " + clienteferia.Rows[0]["cp"].ToString() : "");
                m_rfc.Append(clienteferia.Rows[0]["rfc"].ToString());
                // The display name is nombre, followed by nombre2 after a space only when nombre2
                // is not empty.
                m_nombre.Append(clienteferia.Rows[0]["nombre"].ToString() + ((clienteferia.Rows[0]["nombre2"].ToString() != "") ? " " + clienteferia.Rows[0]["nombre2"].ToString() : ""));
                m_email.Append(clienteferia.Rows[0]["mail"].ToString());
                m_telefono.Append(clienteferia.Rows[0]["telefono"].ToString());
            }
            
            // Joins the address parts in street-to-state order; for example, parts "A", "10", "B"
            // and "C" come out as "A 10 B C".
            StringBuilder m_cliente_direccion = new StringBuilder(m_calle + m_numexterior.ToString() + m_numinterior.ToString() + m_colonia.ToString() + m_ciudad.ToString() + m_municipio.ToString() + m_estado.ToString());
            // Emitter address where every optional part after the street gets a leading space, and
            // the postal code appears as " C.P. " followed by the code; any empty global is
            // skipped.
            string m_empresa = Globales.m_calleemisor + (Globales.m_referenciaemisor != "" ? " " + Globales.m_referenciaemisor : "") + (Globales.m_numexterioremisor != "" ? " " + Globales.m_numexterioremisor : "") + (Globales.m_numinterioremisor != "" ? " " + Globales.m_numinterioremisor : "") + (Globales.m_coloniaemisor != "" ? " " + Globales.m_coloniaemisor : "") + (Globales.m_localidademisor != "" ? " " + Globales.m_localidademisor : "") +(Globales.m_cpemisor != "" ? " C.P. " + Globales.m_cpemisor : "");

            // Exactly 16 slots, filled at positions 0 to 15; adding a parameter means enlarging
            // the array as well.
            VisorReporte.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[16];
            VisorReporte.m_parametros[0] = new Microsoft.Reporting.WinForms.ReportParameter("Propietario", Globales.mp_propietario);
            VisorReporte.m_parametros[1] = new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.mp_empresa);
            VisorReporte.m_parametros[2] = new Microsoft.Reporting.WinForms.ReportParameter("Rfc", "RFC. " + Globales.m_rfcemisor);
            VisorReporte.m_parametros[3] = new Microsoft.Reporting.WinForms.ReportParameter("Domicilio", m_empresa);
            VisorReporte.m_parametros[4] = new Microsoft.Reporting.WinForms.ReportParameter("Municipio", Globales.m_municipioemisor + " " + Globales.m_estadoemisor);
            // Folio and serie are separated by a space here, for example "125 A", unlike the combo
            // text.
            VisorReporte.m_parametros[5] = new Microsoft.Reporting.WinForms.ReportParameter("Folio", m_folio + " " + m_serie);
            VisorReporte.m_parametros[6] = new Microsoft.Reporting.WinForms.ReportParameter("FechaFactura", function.fechacorta(dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["fecha"].Value.ToString()));
            VisorReporte.m_parametros[7] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteNombre", m_nombre.ToString());
            VisorReporte.m_parametros[8] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteDomicilio", m_cliente_direccion.ToString());
            VisorReporte.m_parametros[9] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteRFC", m_rfc.ToString());
            // The amount in words is built from the same importe text shown as Total, with the
            // currency code MXN.
            VisorReporte.m_parametros[10] = new Microsoft.Reporting.WinForms.ReportParameter("CantidadLetras", Metodos.LetrasNumero(dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString(), "MXN"));
            VisorReporte.m_parametros[11] = new Microsoft.Reporting.WinForms.ReportParameter("Total", dgv_abonos.Rows[dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString());
            // The logo is passed as a file URI only when a logo image is loaded; otherwise the
            // parameter is empty.
            VisorReporte.m_parametros[12] = new Microsoft.Reporting.WinForms.ReportParameter("RutaLogo", (Globales.m_logo != null) ? "file:///" + Globales.m_rutaLogo : "");
            VisorReporte.m_parametros[13] = new Microsoft.Reporting.WinForms.ReportParameter("Ajustador", mp_ajustador.ToString());
            VisorReporte.m_parametros[14] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteEmail", m_email.ToString());
            VisorReporte.m_parametros[15] = new Microsoft.Reporting.WinForms.ReportParameter("ClienteTelefono", m_telefono.ToString());
            VisorReporte.ShowDialog();

        }
        /// <summary>
        /// When the global key equals "0307", it prints the report for the selected payment only.
        /// Otherwise it confirms the ticket printer, switches to the configured ticket printer when
        /// one is set, and prints all payments of the folio through printMatriz40_PrintPage.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            if (Globales.mp_clave == "0307")
            {
                imprimeFeria();
            }else{
                if (MessageBox.Show("¿Esta lista la impresora de tickets?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    if (Globales.mp_impresoraticket != "")
                        this.printMatriz40.PrinterSettings.PrinterName = Globales.mp_impresoraticket;
                    this.printMatriz40.Print();
                }
            }
        }
        /// <summary>
        /// Draws the whole ticket on a single page from top to bottom, keeping a running y position
        /// and moving it down by one line height per line. The usable width comes from the
        /// configured ticket width, and the line height is the font height rounded down to whole
        /// pixels.
        /// </summary>
        private void printMatriz40_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Lucida Console", 9f);
            int margen_izq = 0;
            int margen_der = 0;
            int margen_sup = 10;
            int ancho = Globales.mp_ancho_hoja_ticket - margen_izq - margen_der;
            int alto_linea = Convert.ToInt32(Math.Floor((double)font.GetHeight(e.Graphics)).ToString("####0"));
            int y = margen_sup;
            StringFormat stringFormat1 = new StringFormat();
            stringFormat1.Alignment = StringAlignment.Center;
            StringFormat stringFormat2 = new StringFormat();
            stringFormat2.Alignment = StringAlignment.Far;
            StringFormat stringFormat3 = new StringFormat();
            stringFormat3.Alignment = StringAlignment.Near;
            // Names longer than 40 characters get a rectangle two lines tall so DrawString can
            // wrap them, and the y position moves down two lines.
            if (Globales.mp_empresa.Length > 40)
            {
                Rectangle layoutRectangle = new Rectangle(margen_izq, y, ancho, alto_linea * 2);
                e.Graphics.DrawString(Globales.mp_empresa, font, Brushes.Black, (RectangleF)layoutRectangle, stringFormat1);
                y += alto_linea * 2;
            }
            else
            {
                Rectangle layoutRectangle = new Rectangle(margen_izq, y, ancho, alto_linea);
                e.Graphics.DrawString(Globales.mp_empresa, font, Brushes.Black, (RectangleF)layoutRectangle, stringFormat1);
                y += alto_linea;
            }
            if (Globales.mp_propietario.Length > 40)
            {
                Rectangle layoutRectangle = new Rectangle(margen_izq, y, ancho, alto_linea * 2);
                e.Graphics.DrawString(Globales.mp_propietario, font, Brushes.Black, (RectangleF)layoutRectangle, stringFormat1);
                y += alto_linea * 2;
            }
            else
            {
                Rectangle layoutRectangle = new Rectangle(margen_izq, y, ancho, alto_linea);
                e.Graphics.DrawString(Globales.mp_propietario, font, Brushes.Black, (RectangleF)layoutRectangle, stringFormat1);
                y += alto_linea;
            }
            Rectangle layoutRectangle1 = new Rectangle(margen_izq, y, ancho, alto_linea);
            // The timestamp is right-aligned on the line after the header; the customer line is
            // placed one line below it.
            e.Graphics.DrawString(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), font, Brushes.Black, (RectangleF)layoutRectangle1, stringFormat2);
            int y_cliente = y + alto_linea;
            Rectangle layoutRectangle2 = new Rectangle(margen_izq, y_cliente, ancho, alto_linea);
            string s1 = "Cliente: " + this.t_clave.Text + "-" + this.t_nombre.Text;
            // The customer line is cut to 40 characters so it fits on one ticket line.
            if (s1.Length > 40)
                s1 = s1.Substring(0, 40);
            e.Graphics.DrawString(s1, font, Brushes.Black, (RectangleF)layoutRectangle2, stringFormat3);
            int y_folio = y_cliente + alto_linea;
            Rectangle layoutRectangle3 = new Rectangle(margen_izq, y_folio, ancho, alto_linea);
            e.Graphics.DrawString("Abonos del folio:" + this.cb_folios.Text, font, Brushes.Black, (RectangleF)layoutRectangle3, stringFormat3);
            int y_separador = y_folio + alto_linea;
            Rectangle layoutRectangle4 = new Rectangle(margen_izq, y_separador, ancho, alto_linea);
            e.Graphics.DrawString("=========================================", font, Brushes.Black, (RectangleF)layoutRectangle4, stringFormat1);
            int y_abono = y_separador + alto_linea;
            // Each payment takes two lines: date and cash box on the first, shift and amount on
            // the second. The fecha value must parse as a date and importe as a number, or
            // printing throws.
            foreach (DataRow row in (InternalDataCollectionBase)this.m_abonos.Rows)
            {
                string s2 = row["fecha"].ToString();
                string s3 = row["turno"].ToString();
                string s4 = row["importe"].ToString();
                string s5 = row["caja"].ToString();
                Rectangle layoutRectangle5 = new Rectangle(margen_izq, y_abono, ancho, alto_linea);
                e.Graphics.DrawString("Fecha: " + Convert.ToDateTime(s2).ToString("dd/MM/yyyy") + "   Caja: " + s5, font, Brushes.Black, (RectangleF)layoutRectangle5, stringFormat3);
                int y_turno = y_abono + alto_linea;
                Rectangle layoutRectangle6 = new Rectangle(margen_izq, y_turno, ancho, alto_linea);
                e.Graphics.DrawString("Turno: " + s3 + "  Importe: $" + Convert.ToDouble(s4).ToString("####0.00"), font, Brushes.Black, (RectangleF)layoutRectangle6, stringFormat3);
                y_abono = y_turno + alto_linea;
            }
            // An extra line height here leaves one blank line between the last payment and the
            // totals.
            int y_importe = y_abono + alto_linea;
            int y_saldo;
            // A ticket exactly 180 wide uses label and amount columns of 65 and 115, which add up
            // to 180. Any other width uses 80 and 120.
            if (ancho != 180)
            {
                Rectangle layoutRectangle5 = new Rectangle(margen_izq, y_importe, 80, alto_linea);
                e.Graphics.DrawString("Importe:", font, Brushes.Black, (RectangleF)layoutRectangle5, stringFormat3);
                Rectangle layoutRectangle6 = new Rectangle(margen_izq + 80, y_importe, 120, alto_linea);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_importe.Text).ToString("####0.00"), font, Brushes.Black, (RectangleF)layoutRectangle6, stringFormat2);
                int y_abonado = y_importe + alto_linea;
                Rectangle layoutRectangle7 = new Rectangle(margen_izq, y_abonado, 80, alto_linea);
                e.Graphics.DrawString("Abonado:", font, Brushes.Black, (RectangleF)layoutRectangle7, stringFormat3);
                Rectangle layoutRectangle8 = new Rectangle(margen_izq + 80, y_abonado, 120, alto_linea);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_cobrado.Text).ToString("####0.00"), font, Brushes.Black, (RectangleF)layoutRectangle8, stringFormat2);
                y_saldo = y_abonado + alto_linea;
                Rectangle layoutRectangle9 = new Rectangle(margen_izq, y_saldo, 80, alto_linea);
                e.Graphics.DrawString("Saldo:", font, Brushes.Black, (RectangleF)layoutRectangle9, stringFormat3);
                Rectangle layoutRectangle10 = new Rectangle(margen_izq + 80, y_saldo, 120, alto_linea);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_saldo.Text).ToString("####0.00"), font, Brushes.Black, (RectangleF)layoutRectangle10, stringFormat2);
            }
            else
            {
                Rectangle layoutRectangle5 = new Rectangle(margen_izq, y_importe, 65, alto_linea);
                e.Graphics.DrawString("Importe:", font, Brushes.Black, (RectangleF)layoutRectangle5, stringFormat3);
                Rectangle layoutRectangle6 = new Rectangle(margen_izq + 65, y_importe, 115, alto_linea);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_importe.Text).ToString("####0.00"), font, Brushes.Black, (RectangleF)layoutRectangle6, stringFormat2);
                int y_abonado = y_importe + alto_linea;
                Rectangle layoutRectangle7 = new Rectangle(margen_izq, y_abonado, 65, alto_linea);
                e.Graphics.DrawString("Abonado:", font, Brushes.Black, (RectangleF)layoutRectangle7, stringFormat3);
                Rectangle layoutRectangle8 = new Rectangle(margen_izq + 65, y_abonado, 115, alto_linea);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_cobrado.Text).ToString("####0.00"), font, Brushes.Black, (RectangleF)layoutRectangle8, stringFormat2);
                y_saldo = y_abonado + alto_linea;
                Rectangle layoutRectangle9 = new Rectangle(margen_izq, y_saldo, 65, alto_linea);
                e.Graphics.DrawString("Saldo:", font, Brushes.Black, (RectangleF)layoutRectangle9, stringFormat3);
                Rectangle layoutRectangle10 = new Rectangle(margen_izq + 65, y_saldo, 115, alto_linea);
                e.Graphics.DrawString("$" + Convert.ToDouble(t_saldo.Text).ToString("####0.00"), font, Brushes.Black, (RectangleF)layoutRectangle10, stringFormat2);
            }
            int y_pie = y_saldo + alto_linea;
            // Prints mp_avance blank lines, each one line height, to advance the paper before the
            // footer.
            for (int index = 0; index < Globales.mp_avance; ++index)
            {
                Rectangle layoutRectangle5 = new Rectangle(margen_izq, y_pie, ancho, alto_linea);
                e.Graphics.DrawString(" ", font, Brushes.Black, (RectangleF)layoutRectangle5, stringFormat1);
                y_pie += alto_linea;
            }
            Rectangle layoutRectangle11 = new Rectangle(margen_izq, y_pie, ancho, alto_linea);
            // The footer uses a smaller 7-point font and is left-aligned.
            e.Graphics.DrawString("TeldaLor-caja.example", new Font("Lucida Console", 7f), Brushes.Black, (RectangleF)layoutRectangle11, stringFormat3);
        }

        /// <summary>
        /// Pads text on the left to centre it within 40 columns, using half the shortfall: "ABC"
        /// gets (40 - 3) / 2 = 18 spaces. Text of exactly 40 characters is returned unchanged, and
        /// longer text is cut to 40.
        /// </summary>
        public string centrar_texto(string m_texto)
        {
            int num = 0;
            string str = "";
            if (m_texto.Length < 40)
            {
                num = (40 - m_texto.Length) / 2;
                for (int index = 0; index < num; ++index)
                    str += " ";
                str += m_texto;
            }
            else
                str = m_texto.Length <= 40 ? m_texto : m_texto.Substring(0, 40);
            return str;
        }

        /// <summary>
        /// A double-click on the grid runs the modify action, but only when the modify button is
        /// enabled and there is at least one row.
        /// </summary>
        private void dgv_abonos_DoubleClick(object sender, EventArgs e)
        {
            if (this.b_modificar.Enabled && this.dgv_abonos.Rows.Count > 0)
                this.b_modificar_Click(sender, e);

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Creates a payment CFDI record for the selected payment when it has none yet. For the
        /// demo customer key, registration stops once pagoscfdi already holds 50 rows. Inside one
        /// transaction it takes the next receipt number from empresa, inserts a placeholder
        /// pagoscfdi row, saves the new counter and writes the folio into the payment's foliocfdi.
        /// It then opens formPagosDatos to fill in and stamp the payment.
        /// </summary>
        private void b_cfdi_pago_Click(object sender, EventArgs e)
        {
            if (this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["cfdi"].Value.ToString() == "")
            {
                if (MessageBox.Show("¿Desea agregar un nuevo cfdi de pago?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DataTable dataTable;
                    if (Globales.mp_clave == Globales.m_clienteDEMO)
                    {
                        dataTable = function.inicia("SELECT * FROM pagoscfdi", "pagos");

                        // Count + 1 is the total after this insert, so 49 existing rows still pass
                        // and 50 are refused.
                        if (dataTable.Rows.Count + 1 > 50)
                        {
                            MessageBox.Show("Solo se permite registrar como máximo 50 pagos en la versión DEMO.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    //Aqui agregamos el cfdi a la tabla pagoscfdi
                    TransactionGlobal transactionGlobal = new TransactionGlobal();

                    if (!transactionGlobal.BeginTransaction())
                        return;

                    string folioNuevo = "1";
                    string folioConSerie = "";
                    string serie = "";
                    DataTable dataTable2 = transactionGlobal.EjecutaSelectTransaction("SELECT recibo AS folio, folioserie AS serie FROM empresa ", "folios");
                    if (dataTable2 != null)
                    {
                        if (dataTable2.Rows.Count > 0)
                        {
                            // An empty recibo counts as 0, so the first folio is "1"; with recibo
                            // "41" the new folio is "42". GeneraFolio then combines it with the
                            // series from folioserie.
                            folioNuevo = (Convert.ToInt32(dataTable2.Rows[0]["folio"].ToString() != "" ? dataTable2.Rows[0]["folio"].ToString() : "0") + 1).ToString();
                            serie = dataTable2.Rows[0]["serie"].ToString();
                            folioConSerie = function.GeneraFolio(folioNuevo, serie);
                            string str1 = "";
                            string str2 = "";
                            str1 = "NULL";
                            // Placeholder row with a NULL date and zero customer and amount;
                            // formPagosDatos receives the folio and completes it later.
                            str2 = "INSERT INTO pagoscfdi (folio, fecha, clave, monto, usuario, fechasistema) VALUES ('" + folioConSerie + "'," + str1 + ",'0','0','" + Globales.mp_usuario + "','" + DateTime.Now.ToString(Globales.mp_formatofechahorasql) + "')";
                            if (!transactionGlobal.EjecutaCommandTransaction(str2))
                                return;
                            if (!transactionGlobal.EjecutaCommandTransaction("UPDATE empresa SET recibo='" + folioNuevo + "'"))
                                return;
                            // Links the payment to the new folio. Once this is committed, the cfdi
                            // check above blocks creating a second CFDI, and delete and modify are
                            // blocked too.
                            str2 = "UPDATE cobranza SET foliocfdi='" + folioConSerie + "' WHERE Id=" + this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["Id"].Value.ToString();
                            if (!transactionGlobal.EjecutaCommandTransaction(str2))
                                return;
                            if (!transactionGlobal.CommitTransaction())
                                return;
                        }
                    }
                    else
                        return;
                    formPagosDatos formPagosDatos = new formPagosDatos();
                    formPagosDatos.m_folioconserie = folioConSerie;
                    // The payment data is filled in and the dialog shown only when BloquearVenta
                    // returns true for this folio.
                    if (formPagosDatos.BloquearVenta())
                    {
                        formPagosDatos.m_factura = m_folios_fact[cb_folios.SelectedIndex];
                        formPagosDatos.m_clave = t_clave.Text;
                        formPagosDatos.m_fechapago = Convert.ToDateTime(this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["fecha"].Value.ToString()).ToString("dd/MM/yyyy");
                        formPagosDatos.m_formapago = this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["formapago"].Value.ToString();
                        formPagosDatos.m_monto = Convert.ToDouble(this.dgv_abonos.Rows[this.dgv_abonos.CurrentRow.Index].Cells["importe"].Value.ToString());

                        // The installment number is one more than the highest numparcialidad among
                        // this invoice's stamped, non-cancelled payments: a maximum of 2 gives
                        // "3", and no such payment gives "1".
                        DataTable dataTable3 = function.inicia("SELECT MAX(numparcialidad) AS parcialidades FROM pagoscfdi WHERE factura='"+ m_folios_fact[cb_folios.SelectedIndex] +"' AND cfdi=True AND cancelada=False", "NumParcialidades");
                        if (dataTable3.Rows.Count > 0)
                            formPagosDatos.m_parcialidad = dataTable3.Rows[0]["parcialidades"].ToString() != "" ? (Convert.ToInt16(dataTable3.Rows[0]["parcialidades"].ToString()) + 1).ToString() : "1";
                        else
                            formPagosDatos.m_parcialidad = "1";

                        formPagosDatos.ShowDialog();
                        // Reloads the grid so the new CFDI folio shows and the buttons are
                        // re-evaluated.
                        this.CargarAbonos();
                    }
                }
            }
            else
                MessageBox.Show("Este pago ya cuenta con un CFDI", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Applies a one-time 10% discount to the selected credit sale. It refuses when the sale
        /// already has a discount, when the balance is zero or less, or when the balance is under a
        /// tenth of the total. For example, with a total of 1000 a balance of 80 is refused and 150
        /// is accepted. It then sets caja.descuento to 10 and lowers the cajacomplemento total by a
        /// tenth, so 1000 becomes 900.
        /// </summary>
        private void b_descuentoferia_Click(object sender, EventArgs e)
        {
            //Consultamos si la venta tiene descuento
            DataTable datos = function.inicia("SELECT descuento FROM caja WHERE folio = " + m_folio + " AND serie = '" + m_serie + "'", "caja");
            // A null or empty result means the sale was not found, and the handler stops without a
            // message.
            if (datos == null)
                return;
            if (datos.Rows.Count == 0)
                return;
            if (Convert.ToDouble(function.isDouble(datos.Rows[0]["descuento"].ToString()) ? datos.Rows[0]["descuento"].ToString() : "0") > 0)
            {
                MessageBox.Show("No se puede aplicar el descuento porque la venta ya cuenta con un descuento del " + datos.Rows[0]["descuento"].ToString() + "%", Globales.titulo_mensaje);
                return;
            }
            //Consultamos el saldo
            datos = function.inicia("SELECT (total - cobrado) AS saldo, total FROM cajacomplemento WHERE folio = " + m_folio + " AND serie = '" + m_serie + "' AND clave = " + t_clave.Text, "caja");
            if (datos == null)
                return;
            if (datos.Rows.Count == 0)
                return;
            if (Convert.ToDouble(function.isDouble(datos.Rows[0]["saldo"].ToString()) ? datos.Rows[0]["saldo"].ToString() : "0") <= 0)
            {
                MessageBox.Show("No se puede aplicar el descuento porque la venta ya fue saldada.", Globales.titulo_mensaje);
                return;
            }
            if (Convert.ToDouble(function.isDouble(datos.Rows[0]["saldo"].ToString()) ? datos.Rows[0]["saldo"].ToString() : "0") < (Convert.ToDouble(function.isDouble(datos.Rows[0]["total"].ToString()) ? datos.Rows[0]["total"].ToString() : "0") / 10))
            {
                MessageBox.Show("No se puede aplicar el descuento porque el saldo de la venta es menor al 10% del total.", Globales.titulo_mensaje);
                return;
            }

            //actualizamos las tablas de caja y cajacomplemento
            if (function.ejecuta("UPDATE caja SET descuento = 10 WHERE folio = " + m_folio + " AND serie = '" + m_serie + "'"))
            {
                // The total is reduced only after caja has been marked, and each update is a
                // separate call.
                if (function.ejecuta("UPDATE cajacomplemento SET total = total-(total/10) WHERE folio = " + m_folio + " AND serie = '" + m_serie + "' AND clave = " + t_clave.Text))
                {
                    MessageBox.Show("El descuento se aplicó exitosamente.", Globales.titulo_mensaje);
                    // CargarDatos resets the combo to the first item, so the previous index is
                    // restored afterwards; that raises the selection handler again, which reloads
                    // the payments with the new total from m_totales.
                    int indexfolios = cb_folios.SelectedIndex;
                    CargarDatos();
                    cb_folios.SelectedIndex = indexfolios;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires every event handler used above, makes b_salir the CancelButton
        /// so Escape closes the form, leaves the customer, total and invoice boxes disabled for
        /// display only, and starts the discount button hidden and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.t_nombre = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.t_clave = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_folios = new System.Windows.Forms.ComboBox();
            this.dgv_abonos = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.t_saldo = new System.Windows.Forms.TextBox();
            this.t_cobrado = new System.Windows.Forms.TextBox();
            this.t_importe = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_borrar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.printMatriz40 = new System.Drawing.Printing.PrintDocument();
            this.b_cfdi_pago = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.t_factura = new System.Windows.Forms.TextBox();
            this.b_descuentoferia = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_abonos)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_nombre
            // 
            this.t_nombre.Enabled = false;
            this.t_nombre.Font = new System.Drawing.Font("Arial", 10F);
            this.t_nombre.Location = new System.Drawing.Point(152, 12);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(478, 23);
            this.t_nombre.TabIndex = 147;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F);
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 146;
            this.label1.Text = "Cliente:";
            // 
            // t_clave
            // 
            this.t_clave.Enabled = false;
            this.t_clave.Font = new System.Drawing.Font("Arial", 10F);
            this.t_clave.Location = new System.Drawing.Point(71, 12);
            this.t_clave.MaxLength = 10;
            this.t_clave.Name = "t_clave";
            this.t_clave.Size = new System.Drawing.Size(74, 23);
            this.t_clave.TabIndex = 145;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 10F);
            this.label2.Location = new System.Drawing.Point(22, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 16);
            this.label2.TabIndex = 148;
            this.label2.Text = "Folio:";
            // 
            // cb_folios
            // 
            this.cb_folios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_folios.Font = new System.Drawing.Font("Arial", 10F);
            this.cb_folios.FormattingEnabled = true;
            this.cb_folios.Location = new System.Drawing.Point(71, 41);
            this.cb_folios.Name = "cb_folios";
            this.cb_folios.Size = new System.Drawing.Size(156, 24);
            this.cb_folios.TabIndex = 149;
            this.cb_folios.SelectedIndexChanged += new System.EventHandler(this.cb_folios_SelectedIndexChanged);
            // 
            // dgv_abonos
            // 
            this.dgv_abonos.AllowUserToAddRows = false;
            this.dgv_abonos.AllowUserToDeleteRows = false;
            this.dgv_abonos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_abonos.Location = new System.Drawing.Point(15, 68);
            this.dgv_abonos.MultiSelect = false;
            this.dgv_abonos.Name = "dgv_abonos";
            this.dgv_abonos.ReadOnly = true;
            this.dgv_abonos.RowHeadersVisible = false;
            this.dgv_abonos.Size = new System.Drawing.Size(374, 150);
            this.dgv_abonos.TabIndex = 150;
            this.dgv_abonos.DoubleClick += new System.EventHandler(this.dgv_abonos_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.label5);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.label4);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.label3);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.t_saldo);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.t_cobrado);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.t_importe);
            this.groupBox1.Controls.Add((System.Windows.Forms.Control)this.label6);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.groupBox1.Location = new System.Drawing.Point(414, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(186, 119);
            this.groupBox1.TabIndex = 151;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 10F);
            this.label5.Location = new System.Drawing.Point(6, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "Saldo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 10F);
            this.label4.Location = new System.Drawing.Point(6, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Cobrado";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 10F);
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Importe";
            // 
            // t_saldo
            // 
            this.t_saldo.Enabled = false;
            this.t_saldo.Font = new System.Drawing.Font("Arial", 10F);
            this.t_saldo.Location = new System.Drawing.Point(71, 85);
            this.t_saldo.Name = "t_saldo";
            this.t_saldo.Size = new System.Drawing.Size(100, 23);
            this.t_saldo.TabIndex = 2;
            this.t_saldo.Text = "0.00";
            this.t_saldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // t_cobrado
            // 
            this.t_cobrado.Enabled = false;
            this.t_cobrado.Font = new System.Drawing.Font("Arial", 10F);
            this.t_cobrado.Location = new System.Drawing.Point(71, 46);
            this.t_cobrado.Name = "t_cobrado";
            this.t_cobrado.Size = new System.Drawing.Size(100, 23);
            this.t_cobrado.TabIndex = 1;
            this.t_cobrado.Text = "0.00";
            this.t_cobrado.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // t_importe
            // 
            this.t_importe.Enabled = false;
            this.t_importe.Font = new System.Drawing.Font("Arial", 10F);
            this.t_importe.Location = new System.Drawing.Point(71, 19);
            this.t_importe.Name = "t_importe";
            this.t_importe.Size = new System.Drawing.Size(100, 23);
            this.t_importe.TabIndex = 0;
            this.t_importe.Text = "0.00";
            this.t_importe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 10F);
            this.label6.Location = new System.Drawing.Point(-5, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(224, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "___________________________";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_agregar.Location = new System.Drawing.Point(15, 237);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 33);
            this.b_agregar.TabIndex = 152;
            this.b_agregar.Text = "Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_borrar
            // 
            this.b_borrar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_borrar.Location = new System.Drawing.Point(168, 237);
            this.b_borrar.Name = "b_borrar";
            this.b_borrar.Size = new System.Drawing.Size(75, 33);
            this.b_borrar.TabIndex = 153;
            this.b_borrar.Text = "Borrar";
            this.b_borrar.UseVisualStyleBackColor = true;
            this.b_borrar.Click += new System.EventHandler(this.b_borrar_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_modificar.Location = new System.Drawing.Point(92, 237);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 33);
            this.b_modificar.TabIndex = 154;
            this.b_modificar.Text = "Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_imprimir.Location = new System.Drawing.Point(244, 237);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(75, 33);
            this.b_imprimir.TabIndex = 155;
            this.b_imprimir.Text = "Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(555, 237);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 33);
            this.b_salir.TabIndex = 156;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // printMatriz40
            // 
            this.printMatriz40.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printMatriz40_PrintPage);
            // 
            // b_cfdi_pago
            // 
            this.b_cfdi_pago.Location = new System.Drawing.Point(320, 237);
            this.b_cfdi_pago.Name = "b_cfdi_pago";
            this.b_cfdi_pago.Size = new System.Drawing.Size(89, 33);
            this.b_cfdi_pago.TabIndex = 157;
            this.b_cfdi_pago.Text = "CDFI del pago";
            this.b_cfdi_pago.UseVisualStyleBackColor = true;
            this.b_cfdi_pago.Click += new System.EventHandler(this.b_cfdi_pago_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(250, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 158;
            this.label7.Text = "Factura";
            // 
            // t_factura
            // 
            this.t_factura.Enabled = false;
            this.t_factura.Font = new System.Drawing.Font("Arial", 10F);
            this.t_factura.Location = new System.Drawing.Point(299, 41);
            this.t_factura.Name = "t_factura";
            this.t_factura.Size = new System.Drawing.Size(90, 23);
            this.t_factura.TabIndex = 159;
            // 
            // b_descuentoferia
            // 
            this.b_descuentoferia.Enabled = false;
            this.b_descuentoferia.Font = new System.Drawing.Font("Arial", 10F);
            this.b_descuentoferia.Location = new System.Drawing.Point(412, 237);
            this.b_descuentoferia.Name = "b_descuentoferia";
            this.b_descuentoferia.Size = new System.Drawing.Size(137, 33);
            this.b_descuentoferia.TabIndex = 152;
            this.b_descuentoferia.Text = "Aplicar desc. 10%";
            this.b_descuentoferia.UseVisualStyleBackColor = true;
            this.b_descuentoferia.Visible = false;
            this.b_descuentoferia.Click += new System.EventHandler(this.b_descuentoferia_Click);
            // 
            // formVentasCreditoPorNota
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = (System.Windows.Forms.IButtonControl)this.b_salir;
            this.ClientSize = new System.Drawing.Size(653, 282);
            this.ControlBox = false;
            this.Controls.Add((System.Windows.Forms.Control)this.t_factura);
            this.Controls.Add((System.Windows.Forms.Control)this.label7);
            this.Controls.Add((System.Windows.Forms.Control)this.b_cfdi_pago);
            this.Controls.Add((System.Windows.Forms.Control)this.b_salir);
            this.Controls.Add((System.Windows.Forms.Control)this.b_imprimir);
            this.Controls.Add((System.Windows.Forms.Control)this.b_modificar);
            this.Controls.Add((System.Windows.Forms.Control)this.b_borrar);
            this.Controls.Add((System.Windows.Forms.Control)this.b_descuentoferia);
            this.Controls.Add((System.Windows.Forms.Control)this.b_agregar);
            this.Controls.Add((System.Windows.Forms.Control)this.groupBox1);
            this.Controls.Add((System.Windows.Forms.Control)this.dgv_abonos);
            this.Controls.Add((System.Windows.Forms.Control)this.cb_folios);
            this.Controls.Add((System.Windows.Forms.Control)this.label2);
            this.Controls.Add((System.Windows.Forms.Control)this.t_nombre);
            this.Controls.Add((System.Windows.Forms.Control)this.label1);
            this.Controls.Add((System.Windows.Forms.Control)this.t_clave);
            this.Name = "formVentasCreditoPorNota";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Por nota";
            this.Load += new System.EventHandler(this.formVentasCreditoPorNota_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_abonos)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
