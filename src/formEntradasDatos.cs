/*
 * Edits the product lines of one inventory entry or exit document, identified by folio, and keeps
 * article stock in step with those lines. The grid is filled from the details table joined to
 * articulos. Adding, changing and deleting a line each run in one TransactionGlobal: the stock
 * effect is applied first, then the detail row is written, then the transaction is committed and
 * the grid reloaded. The formEntradasDatosAgrega dialog and this form exchange a line's values
 * through the shared Globales.mp_comprainsumos slots and the Globales.mp_ban_comprainsumos flag.
 * When the form closes, the header row is written back and its bloqueado mark is cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formEntradasDatos : Form
    {
        /// <summary>
        /// Folio of the document being edited. It is concatenated unquoted into WHERE clauses, so
        /// it must hold a numeric literal.
        /// </summary>
        public String mp_folio = "";
        public String mp_fecha = "";
        public String mp_clave = "";
        public String mp_referencia = "";
        /// <summary>
        /// When true, the date box is disabled once loading finishes.
        /// </summary>
        public Boolean mp_modifica = false;
        /// <summary>
        /// Provider keys, in the same order as the t_proveedor items, so that index i of the combo
        /// maps to Clave[i].
        /// </summary>
        private List<String> Clave = new List<string>();
        /// <summary>
        /// Compared with Globales.m_entradas; any other value makes the form behave as an exit
        /// (salida) throughout.
        /// </summary>
        public String m_tipooperacion = "";
        //Para desbloqueo de la pantalla cuando no se permita la edición manual
        public Boolean m_permitemodificar = false;

        #region DeclaracionDeTablas

        /// <summary>
        /// Header table. It is updated with concept, total, printed mark, provider key and lock
        /// state, always by folio.
        /// </summary>
        public String m_tablaprincipal = "";
        /// <summary>
        /// Detail table. It holds one row per folio and codigo with cantidad, costopromedio, costo
        /// and precio.
        /// </summary>
        public String m_tabladetalles = "";
        public String m_tablatipos = "";
        public String m_descripcionsingular = "";

        #endregion

        #region Declaracion

        public formEntradasDatos()
        {
            InitializeComponent();
        }

        #endregion

        #region Funciones

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example it's
        /// becomes it''s.
        /// </summary>
        private static String sqltexto(String valor)
        {
            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the invariant culture and writes the shortest round-trip form, so 2.50
        /// becomes 2.5. Input such as 1,5 throws FormatException, because NumberStyles.Float does
        /// not allow a thousands separator.
        /// </summary>
        private static String sqlnumero(String valor)
        {
            return Double.Parse(valor, NumberStyles.Float, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the grid columns by hand. Each DataPropertyName matches an alias in the query in
        /// actualizagrilla, so renaming either side leaves a column empty.
        /// </summary>
        private void crea_columnas()
        {
            GridCompraInsumos.Columns.Clear();
            GridCompraInsumos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            GridCompraInsumos.RowHeadersVisible = false;
            {
                DataGridViewTextBoxColumn codigo = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn cantidad = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn costopromedio = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn precio = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn importe = new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn costo = new DataGridViewTextBoxColumn();

                codigo.Name = "codigo";
                codigo.DataPropertyName = "codigo";
                codigo.Visible = false;

                descripcion.Name = "descripcion";
                descripcion.DataPropertyName = "descripcion";
                descripcion.HeaderText = "Insumo";
                descripcion.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

                cantidad.Name = "cantidad";
                cantidad.DataPropertyName = "cantidad";
                cantidad.HeaderText = "Cantidad";
                cantidad.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                cantidad.SortMode = DataGridViewColumnSortMode.NotSortable;

                costopromedio.Name = "costopromedio";
                costopromedio.DataPropertyName = "costopromedio";
                costopromedio.HeaderText = "Costo";
                costopromedio.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                costopromedio.SortMode = DataGridViewColumnSortMode.NotSortable;

                precio.Name = "precio";
                precio.DataPropertyName = "precio";
                precio.HeaderText = "Precio";
                precio.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                precio.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Entries are shown and valued at cost, so the sale price column is hidden for
                // them.
                if (m_tipooperacion == Globales.m_entradas) precio.Visible = false;

                importe.Name = "importe";
                importe.DataPropertyName = "importe";
                importe.HeaderText = "Importe";
                importe.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                importe.SortMode = DataGridViewColumnSortMode.NotSortable;

                costo.Name = "costo";
                costo.DataPropertyName = "costo";
                costo.HeaderText = "Último costo";
                costo.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                costo.SortMode = DataGridViewColumnSortMode.NotSortable;
                costo.Visible = false; 

                // The order differs by operation. Exits show precio and importe right after
                // cantidad; entries show costopromedio first, since their importe is based on it.
                if (m_tipooperacion != Globales.m_entradas) GridCompraInsumos.Columns.AddRange(new DataGridViewTextBoxColumn[] { codigo, descripcion, cantidad, precio, importe, costopromedio, costo });
                else GridCompraInsumos.Columns.AddRange(new DataGridViewTextBoxColumn[] { codigo, descripcion, cantidad, costopromedio, precio, importe, costo });
            }
        }

        /// <summary>
        /// Reloads the detail lines of mp_folio, recomputes the total and sets whether lines can be
        /// modified or deleted.
        /// </summary>
        private void actualizagrilla()
        {
            DataTable dataTable;
            Double total = 0;

            // importe is cantidad times the unit value for the operation, costopromedio for
            // entries and precio for exits; 3 units at 12.5 give 37.5. Only lines whose codigo
            // exists in articulos are returned.
            dataTable = function.inicia("SELECT p.codigo AS codigo, p.descripcion AS descripcion, ci.cantidad AS cantidad, ci.costopromedio AS costopromedio, ci.precio AS precio, ci.costo AS costo, (ci.cantidad * ci." + (m_tipooperacion == Globales.m_entradas ? "costopromedio" : "precio") + ") AS importe FROM " + m_tabladetalles + " AS ci, articulos AS p WHERE ci.codigo = p.codigo AND ci.folio = " + mp_folio, "comprainsumos");
            GridCompraInsumos.DataSource = dataTable;
            foreach (DataRow row in dataTable.Rows)
                total += Convert.ToDouble(function.isDouble(row["importe"].ToString()) ? row["importe"].ToString() : "0");
            l_total.Text = function.format_double(total.ToString());

            // Modify and delete need at least one line and an unlocked form. Otherwise a click
            // would index a grid with no current row.
            if (dataTable.Rows.Count > 0 && m_permitemodificar) b_modificar.Enabled = b_eliminar.Enabled = true;
            else b_modificar.Enabled = b_eliminar.Enabled = false;
        }

        /// <summary>
        /// Changes the selected line. The old line's stock effect is reversed, the line is deleted
        /// and then inserted again with the values from the dialog, all in one transaction.
        /// </summary>
        private void modifica()
        {
            TransactionGlobal lscajapro = new TransactionGlobal();
            lscajapro.BeginTransaction();
            // The flag and the slots below hand the current line to formEntradasDatosAgrega. Slot
            // 0 is codigo, 1 cantidad, 2 the edited unit value (costopromedio for entries, precio
            // for exits), 3 costopromedio, 4 costo and 5 precio.
            Globales.mp_ban_comprainsumos = true;
            DataTable dataTable = (DataTable)GridCompraInsumos.DataSource;

            Globales.mp_comprainsumos[0] = dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["codigo"].ToString();
            Globales.mp_comprainsumos[1] = dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["cantidad"].ToString();
            if (m_tipooperacion == Globales.m_entradas) Globales.mp_comprainsumos[2] = dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costopromedio"].ToString();
            else Globales.mp_comprainsumos[2] = dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["precio"].ToString();
            Globales.mp_comprainsumos[3] = dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costopromedio"].ToString();
            Globales.mp_comprainsumos[4] = dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costo"].ToString();
            Globales.mp_comprainsumos[5] = dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["precio"].ToString();
            formEntradasDatosAgrega f = new formEntradasDatosAgrega();
            f.mp_descripcion = GridCompraInsumos.CurrentRow.Cells["descripcion"].Value.ToString();
            f.m_tipooperacion = m_tipooperacion;
            f.ShowDialog();

            DataTable dt;
            Double existencia = 0, cantidad = 0, cantidad2 = 0, costopromedio = 0, costopromedio2 = 0, existenciastotal = 0;

            // Work is done only if the dialog left a code in slot 0 and at least one compared
            // value differs from the grid row, as compared here. Otherwise nothing is written and
            // the slots are not cleared.
            if (Globales.mp_comprainsumos[0] != "" && (Globales.mp_comprainsumos[1] != dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["cantidad"].ToString() ||
                Globales.mp_comprainsumos[2] != dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costo"].ToString() ||
                Globales.mp_comprainsumos[3] != dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costopromedio"].ToString()))
            {
                // Rewrites the article row with its own values inside the transaction, so the row
                // has been written in this transaction before its stock is read below.
                if (!lscajapro.EjecutaCommandTransaction("UPDATE articulos SET existencia=existencia, costopromedio=costopromedio WHERE codigo='" + sqltexto(Globales.mp_comprainsumos[0]) + "'")) return;
                dt = lscajapro.EjecutaSelectTransaction("SELECT existencia, costopromedio FROM articulos WHERE codigo = '" + sqltexto(Globales.mp_comprainsumos[0]) + "'", "productos");
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        existencia = 0;
                        // cantidad is the new quantity and cantidad2 the quantity currently on the
                        // line.
                        cantidad = Convert.ToDouble(Globales.mp_comprainsumos[1]);
                        cantidad2 = Convert.ToDouble(dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["cantidad"].ToString());
                        costopromedio = 0;
                        costopromedio2 = Convert.ToDouble(Globales.mp_comprainsumos[3]);
                        costopromedio = Convert.ToDouble(dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costopromedio"].ToString());
                        existenciastotal = 0;
                        existencia = function.isDouble(dt.Rows[0]["existencia"].ToString()) ? Convert.ToDouble(dt.Rows[0]["existencia"].ToString()) : 0;
                        // Only the change in quantity affects stock. For an entry with stock 10
                        // going from 4 to 1 units, 10 + (1 - 4) = 7. For an exit with stock 2
                        // going from 1 to 5 units, 2 - (5 - 1) = -2, which is refused below.
                        if (m_tipooperacion == Globales.m_entradas) existenciastotal = existencia + (cantidad - cantidad2); else existenciastotal = existencia - (cantidad - cantidad2);
                        if (existenciastotal >= 0)
                        {
                            if (m_tipooperacion == Globales.m_entradas)
                            {
                                // Reverses the old line before it is deleted: an entry's quantity
                                // and cost are taken back out of inventory, and an exit's quantity
                                // is put back in.
                                if (!function.EliminaEntradaEnInventario(ref lscajapro, dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["codigo"].ToString(), dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["cantidad"].ToString(), dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costopromedio"].ToString(), false)) return;
                            }
                            else
                            {
                                if (!function.AgregaEntradaEnInventario(ref lscajapro, dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["codigo"].ToString(), dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["cantidad"].ToString(), dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costopromedio"].ToString(), true)) return;
                            }
                            // Column 0 of the grid table is codigo, so this deletes exactly the
                            // line being replaced.
                            if (!lscajapro.EjecutaCommandTransaction("DELETE FROM " + m_tabladetalles + " WHERE folio = " + mp_folio + " AND codigo = '" + sqltexto(dataTable.Rows[GridCompraInsumos.CurrentRow.Index][0].ToString()) + "'")) return;
                            if (m_tipooperacion == Globales.m_entradas)
                            {
                                // Enters the new quantity at the new average cost. The article's
                                // current costo and precio are then read so the inserted line
                                // carries them.
                                if (!function.AgregaEntradaEnInventario(ref lscajapro, Globales.mp_comprainsumos[0], Globales.mp_comprainsumos[1], Globales.mp_comprainsumos[3], false)) return;
                                dt = lscajapro.EjecutaSelectTransaction("SELECT precio, costo FROM articulos WHERE codigo = '" + sqltexto(Globales.mp_comprainsumos[0]) + "'", "articuloscostopromedio");
                                if (dt == null) return;
                                if (dt.Rows.Count == 0)
                                {
                                    lscajapro.RollbackTransaction();
                                    return;
                                }
                                // Empty costo or precio from articulos is written as 0 so the
                                // numeric list stays valid SQL.
                                if (!lscajapro.EjecutaCommandTransaction("INSERT INTO " + m_tabladetalles + " (folio, codigo, cantidad, costopromedio, costo, precio) VALUES ('" + mp_folio + "', '" + sqltexto(Globales.mp_comprainsumos[0]) + "', " + sqlnumero(Globales.mp_comprainsumos[1]) + ", " + sqlnumero(Globales.mp_comprainsumos[3]) + ", " + (dt.Rows[0]["costo"].ToString() != "" ? dt.Rows[0]["costo"].ToString() : "0") + ", " + (dt.Rows[0]["precio"].ToString() != "" ? dt.Rows[0]["precio"].ToString() : "0") + ")")) return;
                            }
                            else
                            {
                                dt = lscajapro.EjecutaSelectTransaction("SELECT costopromedio, costo FROM articulos WHERE codigo = '" + sqltexto(Globales.mp_comprainsumos[0]) + "'", "articuloscostopromedio");
                                if (dt == null) return;
                                if (dt.Rows.Count == 0)
                                {
                                    lscajapro.RollbackTransaction();
                                    return;
                                }
                                // For exits the new quantity leaves stock directly. The line
                                // stores the edited price from slot 2 and the article's current
                                // costo.
                                if (!lscajapro.EjecutaCommandTransaction("UPDATE articulos SET existencia = existencia-" + sqlnumero(Globales.mp_comprainsumos[1]) + " WHERE codigo = '" + sqltexto(Globales.mp_comprainsumos[0]) + "'")) return;
                                if (!lscajapro.EjecutaCommandTransaction("INSERT INTO " + m_tabladetalles + " (folio, codigo, cantidad, costopromedio, costo, precio) VALUES ('" + mp_folio + "', '" + sqltexto(Globales.mp_comprainsumos[0]) + "', " + sqlnumero(Globales.mp_comprainsumos[1]) + ", " + sqlnumero(Globales.mp_comprainsumos[3]) + ", " + (dt.Rows[0]["costo"].ToString() != "" ? dt.Rows[0]["costo"].ToString() : "0") + ", " + sqlnumero(Globales.mp_comprainsumos[2]) + ")")) return;
                            }
                            // The grid is reloaded only after a successful commit, so it always
                            // shows stored data.
                            if (!lscajapro.CommitTransaction()) return;
                            actualizagrilla();
                        }
                        else
                        {
                            MessageBox.Show("No se puede actualizar el registro porque la diferencia en las cantidades excede la existencia.", Globales.titulo_mensaje);
                            lscajapro.RollbackTransaction();
                        }
                    }
                    else
                    {
                        // An article code missing from articulos is reported with the same stock
                        // message, and the transaction is rolled back.
                        MessageBox.Show("No se puede actualizar el registro porque la diferencia en las cantidades excede la existencia.", Globales.titulo_mensaje);
                        lscajapro.RollbackTransaction();
                    }
                }
                // Clears slots 0 to 3 so that a later dialog opening does not see this line's code
                // and values.
                for (int i = 0; i < 4; i++) Globales.mp_comprainsumos[i] = "";
                Globales.mp_ban_comprainsumos = false;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Shows the header values it was given. It locks editing unless m_permitemodificar is set;
        /// in that case the unlock button is offered. It then builds and fills the grid, and
        /// columns must exist before actualizagrilla binds data.
        /// </summary>
        private void formEntradasDatos_Load(object sender, EventArgs e)
        {
            t_folio.Text = mp_folio;
            t_fecha.Text = mp_fecha;
            t_referencia.Text = mp_referencia;
            if (!m_permitemodificar)
            {
                ActivarControles(false);
                b_modificaroperacion.Visible = true;
            }
            crea_columnas();
            actualizagrilla();
            if (mp_modifica) t_fecha.Enabled = false;
        }

        /// <summary>
        /// Enables or disables every control that can change the document. Printing and closing
        /// stay available.
        /// </summary>
        private void ActivarControles(Boolean m_valor)
        {
            t_fecha.Enabled = m_valor;
            t_referencia.Enabled = m_valor;
            b_agregar.Enabled = m_valor;
            b_modificar.Enabled = m_valor;
            b_eliminar.Enabled = m_valor;
            GridCompraInsumos.Enabled = m_valor;
        }

        /// <summary>
        /// When the document is still editable, printing first saves its concept and total and sets
        /// impresa = 1. It then locks the form, so later changes need administrator unlock.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            String m_concepto, m_total, m_sql, m_titulo;
            formVisorReporte f;
            if(m_permitemodificar)
            {
                m_concepto=t_referencia.Text;
                // An empty total label is stored as 0. Otherwise the formatted total text is
                // written as a quoted value.
                m_total = l_total.Text != "" ? l_total.Text : "0";
                m_sql = "UPDATE " + m_tablaprincipal + " SET concepto='" + m_concepto.Replace("'", "''") + "',total='" + m_total + "', impresa = 1 WHERE folio=" + t_folio.Text;
                function.ejecuta(m_sql);
                ActivarControles(false);
                m_permitemodificar = false;
                b_modificaroperacion.Visible = true;
            }
            // The report title joins the window caption, the folio and the concept on a second
            // line.
            m_titulo = this.Text + " " + t_folio.Text + "\nConcepto: " + t_referencia.Text;
            f = new formVisorReporte();
            f.m_informeexterno = false;
            f.m_datasetreporte = "DataSet1";
            // Entries and exits use different local report definitions, fed from the table
            // currently bound to the grid.
            if (m_tipooperacion == Globales.m_entradas) f.m_nomreporte = "rvEntradas.rdlc";
            else f.m_nomreporte = "rvSalidas.rdlc";
            f.TablaOrigen = (DataTable)GridCompraInsumos.DataSource;
            f.m_parametros = new Microsoft.Reporting.WinForms.ReportParameter[] { new Microsoft.Reporting.WinForms.ReportParameter("Empresa", Globales.mp_propietario), new Microsoft.Reporting.WinForms.ReportParameter("Titulo", m_titulo), new Microsoft.Reporting.WinForms.ReportParameter("Fecha", t_fecha.Text) };
            f.Show();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds a product line. A date is required because entries record it as the article's last
        /// purchase date.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            if (t_fecha.Text != "")
            {
                formEntradasDatosAgrega f = new formEntradasDatosAgrega();
                f.m_tipooperacion = m_tipooperacion;
                f.ShowDialog();

                // An empty slot 0 after the dialog means no product was chosen, and nothing is
                // done.
                if (Globales.mp_comprainsumos[0] != "")
                {
                    TransactionGlobal lscajapro = new TransactionGlobal();
                    if (!lscajapro.BeginTransaction()) return;
                    // Each codigo may appear once per folio. A repeated product is reported
                    // instead of inserted.
                    DataTable dt = lscajapro.EjecutaSelectTransaction("SELECT folio, codigo FROM " + m_tabladetalles + " WHERE folio = " + mp_folio + " AND codigo = '" + sqltexto(Globales.mp_comprainsumos[0]) + "'", "comprainsumos");
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 0)
                        {
                            // Rewrites the article row with its own values inside the transaction
                            // before its stock is read, in the same way as in modifica.
                            if (!lscajapro.EjecutaCommandTransaction("UPDATE articulos SET existencia=existencia, costopromedio=costopromedio WHERE codigo='" + sqltexto(Globales.mp_comprainsumos[0]) + "'"))
                            {
                                return;
                            }
                            dt = lscajapro.EjecutaSelectTransaction("SELECT existencia, costopromedio FROM articulos WHERE codigo = '" + sqltexto(Globales.mp_comprainsumos[0]) + "'", "articulos");
                            if (dt != null)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    Double existencia = 0, cantidad, cantidad2 = 0, costopromedio, costopromedio2, costopromedio3 = 0, existenciastotal = 0;
                                    cantidad = Convert.ToDouble(Globales.mp_comprainsumos[1]);
                                    costopromedio = Convert.ToDouble(Globales.mp_comprainsumos[3]);
                                    costopromedio2 = 0;
                                    costopromedio3 = 0;
                                    existencia = function.isDouble(dt.Rows[0]["existencia"].ToString()) ? Convert.ToDouble(dt.Rows[0]["existencia"].ToString()) : 0;
                                    // The whole quantity counts here because no earlier line
                                    // exists. An exit of 5 with stock 3 gives -2 and is refused.
                                    if (m_tipooperacion == Globales.m_entradas) existenciastotal = existencia + cantidad; else existenciastotal = existencia - cantidad;
                                    if (existenciastotal >= 0)
                                    {
                                        if (m_tipooperacion == Globales.m_entradas)
                                        {
                                            // Entries go through the shared inventory routine with
                                            // the quantity and average cost from slots 1 and 3,
                                            // and then stamp ultimacompra with the document date.
                                            if (!function.AgregaEntradaEnInventario(ref lscajapro, Globales.mp_comprainsumos[0], Globales.mp_comprainsumos[1], Globales.mp_comprainsumos[3], false)) return;
                                            if (!lscajapro.EjecutaCommandTransaction("UPDATE articulos SET ultimacompra = '" + sqltexto(function.fechacorta(t_fecha.Text)) + "' WHERE codigo = '" + sqltexto(Globales.mp_comprainsumos[0]) + "'")) return;
                                        }
                                        else
                                        {
                                            if (!lscajapro.EjecutaCommandTransaction("UPDATE articulos SET existencia = existencia-" + sqlnumero(Globales.mp_comprainsumos[1]) + " WHERE codigo = '" + sqltexto(Globales.mp_comprainsumos[0]) + "'")) return;
                                        }
                                        // The stored precio comes from slot 2 for exits, where it
                                        // is the edited sale price, and from slot 5 for entries.
                                        if (!lscajapro.EjecutaCommandTransaction("INSERT INTO " + m_tabladetalles + " (folio, codigo, cantidad, costopromedio, costo, precio) VALUES ('" + mp_folio + "', '" + sqltexto(Globales.mp_comprainsumos[0]) + "', " + sqlnumero(Globales.mp_comprainsumos[1]) + ", " + sqlnumero(Globales.mp_comprainsumos[3]) + ", " + sqlnumero(Globales.mp_comprainsumos[4]) + ", " + sqlnumero(m_tipooperacion != Globales.m_entradas ? Globales.mp_comprainsumos[2] : Globales.mp_comprainsumos[5]) + ")")) return;
                                        if (!lscajapro.CommitTransaction()) return;
                                        actualizagrilla();
                                    }
                                    else
                                    {
                                        MessageBox.Show("No se puede actualizar el registro porque la diferencia en las cantidades excede la existencia.", Globales.titulo_mensaje);
                                        lscajapro.RollbackTransaction();
                                    }
                                }
                            }
                            // Reloads even when nothing was committed and clears slots 0 to 2 so
                            // the next dialog starts empty.
                            actualizagrilla();
                            for (int i = 0; i < 3; i++) Globales.mp_comprainsumos[i] = "";
                            Globales.mp_ban_comprainsumos = false;
                        }
                        else MessageBox.Show("El producto " + Globales.mp_comprainsumos[0] + " ha sido agregado a la " + (m_tipooperacion == Globales.m_entradas ? "entrada" : "salida"), Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else return;
                }
                b_agregar.Focus();
            }
            else
            {
                MessageBox.Show("Debe proporcionar una fecha.", Globales.titulo_mensaje);
            }
        }

        /// <summary>
        /// Writes the header back when the window closes: the selected provider key, or NULL when
        /// index 0 or none is selected, and the concept. It also clears bloqueado so the document
        /// can be opened again.
        /// </summary>
        private void formEntradasDatos_FormClosed(object sender, FormClosedEventArgs e)
        {
            TransactionGlobal lscajapro = new TransactionGlobal();
            lscajapro.BeginTransaction();
            if (!lscajapro.EjecutaCommandTransaction("UPDATE " + m_tablaprincipal + " SET clave = " + (t_proveedor.SelectedIndex > 0 ? Clave[t_proveedor.SelectedIndex] : "NULL") + ", concepto = '"+t_referencia.Text.Replace("'", "''") +"', bloqueado = false WHERE folio = " + mp_folio)) return;
            if (!lscajapro.CommitTransaction()) { }
        }

        /// <summary>
        /// Cancels a close whose reason is CloseReason.None. Other closes, such as the user's or a
        /// Close() call, go ahead.
        /// </summary>
        private void formEntradasDatos_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.None) e.Cancel = true;
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            modifica();
        }

        /// <summary>
        /// The row check keeps a double click on an empty grid from reaching modifica.
        /// </summary>
        private void GridCompraInsumos_DoubleClick(object sender, EventArgs e)
        {
            if (GridCompraInsumos.Rows.Count > 0) modifica();
        }

        /// <summary>
        /// Deletes the selected line after confirmation. It reverses the line's stock effect (an
        /// entry is taken out, an exit put back) and then removes the detail row, all in one
        /// transaction.
        /// </summary>
        private void b_eliminar_Click(object sender, EventArgs e)
        {
            TransactionGlobal lscajapro = new TransactionGlobal();
            if (!lscajapro.BeginTransaction()) return;
            DataTable dataTable = (DataTable)GridCompraInsumos.DataSource;
            // The confirmation text shows column 0, which is the product code.
            if (MessageBox.Show("¿Está seguro que desea eliminar el producto " + dataTable.Rows[GridCompraInsumos.CurrentRow.Index][0].ToString() + "?", "¿Borrar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
                if (m_tipooperacion == Globales.m_entradas)
                {
                    if (!function.EliminaEntradaEnInventario(ref lscajapro, dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["codigo"].ToString(), dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["cantidad"].ToString(), dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costopromedio"].ToString(), false)) return;
                }
                else
                {
                    if (!function.AgregaEntradaEnInventario(ref lscajapro, dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["codigo"].ToString(), dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["cantidad"].ToString(), dataTable.Rows[GridCompraInsumos.CurrentRow.Index]["costopromedio"].ToString(), false)) return;
                }
                if (!lscajapro.EjecutaCommandTransaction("DELETE FROM " + m_tabladetalles + " WHERE folio = " + mp_folio + " AND codigo = '" + sqltexto(dataTable.Rows[GridCompraInsumos.CurrentRow.Index][0].ToString())+"'")) return;
                if (!lscajapro.CommitTransaction()) return;
                actualizagrilla();
            }
        }

        /// <summary>
        /// Keeps the key box in step with the provider chosen in the combo, through the parallel
        /// Clave list.
        /// </summary>
        private void t_proveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            t_clave.Text = Clave[t_proveedor.SelectedIndex];
        }

        /// <summary>
        /// A typed key selects its provider. An unknown key resets the combo to index 0 and clears
        /// the box.
        /// </summary>
        private void t_clave_Leave(object sender, EventArgs e)
        {
            if (Clave.Contains(t_clave.Text)) t_proveedor.SelectedIndex = Clave.IndexOf(t_clave.Text);
            else
            {
                t_proveedor.SelectedIndex = 0;
                t_clave.Text = "";
            }
        }

        /// <summary>
        /// Enter moves focus along the header fields: reference, then key, then provider, then the
        /// add button.
        /// </summary>
        private void t_referencia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_clave.Focus();
        }

        /// <summary>
        /// Normalizes the reference text when the box loses focus.
        /// </summary>
        private void t_referencia_Leave(object sender, EventArgs e)
        {
             t_referencia.Text = function.formato_textbox(t_referencia.Text);
        }

        private void t_clave_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) t_proveedor.Focus();
        }

        private void t_proveedor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) b_agregar.Focus();
        }

        private void b_importarexportar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unlocks a locked document only after the administrator dialog returns OK. It then
        /// enables the controls and hides this button.
        /// </summary>
        private void b_modificaroperacion_Click(object sender, EventArgs e)
        {
            formDesbloquear f = new formDesbloquear();
            f.l_mensajeacceso.Text = "Para realizar esta operación debe proporcionar los datos del Administrador.";
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                ActivarControles(true);
                m_permitemodificar = true;//>> Cuanto se pone este, todo es editable....
                b_modificaroperacion.Visible = false;
            }
        }

        #endregion
    }
}
