/*
 * Lists the inventory movements of one kind (entradas or salidas, chosen by m_tipooperacion before
 * the form loads) for a selected month and year, and lets the user add, open, delete and transfer
 * them. Load maps the operation type to its header, detail and counter names, and filling the
 * month and year combos then triggers actualizagrilla, which rebinds the grid. Every record action
 * reads the folio from the grid's current row. Writes go through TransactionGlobal, where the
 * bloqueado flag on a header row serves as an edit lock that is read and set inside the same
 * transaction. Salidas in a date range can be copied into a new Access file, and the entradas side
 * reads such a file back, turning each salida into a new entrada and adding its quantities to
 * stock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Every query splices the public configuration strings below in as table and column names, and
    /// they stay empty until formEntradas_Load fills them.
    /// </summary>
    public class formEntradas : Form
    {
        ComboBox t_anio;
        ComboBox t_mes;
        Label l_anio;
        Label l_mes;
        Button b_salir;
        Button b_cancelar;
        Button b_modificar;
        Button b_agregar;
        DataGridView GridCompras;
        Button b_importarexportar;
        private IContainer components = null;
        /// <summary>
        /// Must equal Globales.m_entradas or Globales.m_salidas before the form loads. It selects
        /// the table names, proveedores versus clientes, export versus import, and the inventory
        /// routine a delete calls. Any other value leaves the table names below empty.
        /// </summary>
        public string m_tipooperacion = "";
        /// <summary>
        /// Header table keyed by folio, used by the grid query, by the lock and delete statements,
        /// and passed on to formEntradasDatos.
        /// </summary>
        public string m_tablaprincipal = "";
        /// <summary>
        /// Detail lines keyed by the header's folio. Deletes remove these rows before the header.
        /// </summary>
        public string m_tabladetalles = "";
        public string m_tablatipos = "";
        /// <summary>
        /// Shown in prompts, but also the name of the counter column in the folios table that is
        /// read with MAX(...) and written with UPDATE folios, so it must match that column exactly.
        /// </summary>
        public string m_descripcionsingular = "";
        /// <summary>
        /// Prefix shared by the template file at the drive root under TeldaLor and by each dated
        /// copy written to the chosen export folder.
        /// </summary>
        private string m_nombrearchivobase = "teldalor_salida_";

        public formEntradas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the grid's columns with six text columns whose DataPropertyName matches each
        /// field that actualizagrilla selects, so binding fills these columns instead of generating
        /// new ones. AddRange adds them as folio, fecha, clave, nombre, concepto, impresa, which
        /// keeps folio at index 0, the position that modifica and eliminar read with Cells[0].
        /// </summary>
        void crea_columnas()
        {
            // Clearing first keeps a repeated call from duplicating the columns.
            GridCompras.Columns.Clear();

            GridCompras.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            GridCompras.RowHeadersVisible = false;
            DataGridViewTextBoxColumn Column0 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Column2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Column3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Column4 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn Column5 = new DataGridViewTextBoxColumn();

            Column0.Name = "folio";
            Column0.DataPropertyName = "folio";
            Column0.HeaderText = "Folio";
            Column0.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Column0.SortMode = DataGridViewColumnSortMode.NotSortable;

            Column1.Name = "fecha";
            Column1.DataPropertyName = "fecha";
            Column1.HeaderText = "Fecha";
            Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Column1.SortMode = DataGridViewColumnSortMode.NotSortable;

            Column4.Name = "concepto";
            Column4.DataPropertyName = "concepto";
            Column4.HeaderText = "Concepto";
            Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Column4.SortMode = DataGridViewColumnSortMode.NotSortable;

            Column2.Name = "clave";
            Column2.DataPropertyName = "clave";
            Column2.HeaderText = "Clave";
            Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Hidden, but modifica copies this value into formEntradasDatos.mp_clave.
            Column2.Visible = false;

            Column3.Name = "nombre";
            Column3.DataPropertyName = "nombre";
            Column3.HeaderText = "Nombre";
            Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column3.Visible = false;

            Column5.Name = "impresa";
            Column5.DataPropertyName = "impresa";
            // Hidden flag read in modifica, where a value of "True" opens the record read-only.
            Column5.Visible = false;

            // AddRange order, not the ColumnN numbering, sets the display order, so concepto
            // (Column4) comes after the hidden clave and nombre and the visible columns are Folio,
            // Fecha, Concepto.
            GridCompras.Columns.AddRange(Column0, Column1, Column2, Column3, Column4, Column5);
        }
        /// <summary>
        /// Rebinds the grid to the headers whose fecha falls in the selected month and year. The
        /// month number is the combo index plus one, so index 2 queries MONTH(fecha) = 3, and the
        /// year is the combo's text. It does nothing while either combo has no selection, which is
        /// the case during Load when the month is set before any year exists.
        /// </summary>
        void actualizagrilla()
        {
            if (t_anio.SelectedIndex >= 0 && t_mes.SelectedIndex >= 0)
            {
                // The LEFT JOIN keeps headers whose clave has no match, such as those b_agregar
                // inserts without a clave, and shows them with an empty nombre. Entradas join
                // proveedores and any other type joins clientes.
                GridCompras.DataSource = function.inicia("SELECT folio, fecha, es.clave, cliprov.nombre AS nombre, concepto, impresa FROM " + m_tablaprincipal + " AS es LEFT JOIN " + (m_tipooperacion == Globales.m_entradas ? "proveedores" : "clientes") + " AS cliprov ON (es.clave = cliprov.clave) WHERE MONTH(fecha) = " + (t_mes.SelectedIndex + 1) + " AND YEAR(fecha) = " + t_anio.Text, m_tablaprincipal);
                // Modify and delete act on the current row, so they are enabled only when the
                // bound result has rows, and an empty month disables them.
                if (GridCompras.Rows.Count > 0) b_modificar.Enabled = b_cancelar.Enabled = true;
                else b_modificar.Enabled = b_cancelar.Enabled = false;
            }
        }
        /// <summary>
        /// Runs once before the form is shown. It sets up the columns and table names from
        /// m_tipooperacion, then fills the combos. Setting t_mes.SelectedIndex fires
        /// actualizagrilla while t_anio is still empty, so nothing is queried. Setting
        /// t_anio.SelectedIndex = 0 fires it again and performs the first load for the current
        /// month of the current year.
        /// </summary>
        void formEntradas_Load(object sender, EventArgs e)
        {
            crea_columnas();

            if (m_tipooperacion == Globales.m_entradas)
            {
                this.Text = "Entradas";
                m_tablaprincipal = "entradas";
                m_tabladetalles = "entradaarticulos";
                m_tablatipos = "tipoentradas";
                m_descripcionsingular = "entrada";
            }
            else if (m_tipooperacion == Globales.m_salidas)
            {
                this.Text = "Salidas";
                m_tablaprincipal = "salidas";
                m_tabladetalles = "salidaarticulos";
                m_tablatipos = "tiposalidas";
                m_descripcionsingular = "salida";
            }

            // The salidas form exports through this button and any other type imports. The
            // ampersand marks the keyboard mnemonic.
            b_importarexportar.Text = m_tipooperacion == Globales.m_entradas ? "I&mportar" : "E&xportar";

            // Month names come from Globales.mp_meses in list order, and actualizagrilla turns the
            // index back into a month number, so the array has to begin with January.
            for (int i = 0; i < Globales.mp_meses.Length; i++)
            {
                t_mes.Items.Add(Globales.mp_meses[i]);
            }
            // DateTime.Month runs from 1 to 12 while combo indices start at 0, hence the minus
            // one.
            t_mes.SelectedIndex = DateTime.Now.Month - 1;
            // Ten years, newest first, so index 0 is the current year.
            for (int i = 0; i < 10; i++)
            {
                t_anio.Items.Add((DateTime.Now.Year - i).ToString());
            }
            t_anio.SelectedIndex = 0;
        }
        /// <summary>
        /// A change in either combo rebinds the grid.
        /// </summary>
        void t_mes_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualizagrilla();
        }
        void t_anio_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualizagrilla();
        }

        /// <summary>
        /// Opens the current row's record for editing after taking its edit lock. Inside one
        /// transaction it touches the row and reads bloqueado. If the flag is free, or the user
        /// confirms formDesbloquear, it sets the flag to true and commits before opening
        /// formEntradasDatos, so the lock is already stored while the editor is open. If the row
        /// stays locked, the transaction commits with no change and a message says so.
        /// </summary>
        void modifica()
        {
            TransactionGlobal mp_transaccion = new TransactionGlobal();
            if (!mp_transaccion.BeginTransaction()) return;
            // The self-assignment changes no data, but it writes the row inside this transaction
            // before its flag is read, so the read and the later SET bloqueado = true both happen
            // on a row this transaction has already updated.
            if (!mp_transaccion.EjecutaCommandTransaction("UPDATE " + m_tablaprincipal + " SET bloqueado=bloqueado WHERE folio=" + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString())) return;
            DataTable dt_query_compra3 = mp_transaccion.EjecutaSelectTransaction("SELECT bloqueado FROM " + m_tablaprincipal + " WHERE folio = " + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString(), "compras");
            bool mp_puede_modificar = false;
            if (dt_query_compra3 != null)
            {
                // Any value other than "true" counts as free, including the empty string a null
                // renders as. A missing row falls through to the override dialog.
                if (dt_query_compra3.Rows.Count > 0 && dt_query_compra3.Rows[0][0].ToString().ToLower() != "true") mp_puede_modificar = true;
                else
                {
                    formDesbloquear p_formDesbloquear = new formDesbloquear();
                    p_formDesbloquear.ShowDialog();
                    if (p_formDesbloquear.DialogResult == DialogResult.OK) mp_puede_modificar = true;
                }
                if (mp_puede_modificar)
                {
                    if (!mp_transaccion.EjecutaCommandTransaction("UPDATE " + m_tablaprincipal + " SET bloqueado = true WHERE folio = " + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString())) return;
                    // Committing here ends the transaction with the flag stored, and the editor
                    // dialog then runs outside any transaction.
                    if (!mp_transaccion.CommitTransaction()) return;
                    formEntradasDatos ventana = new formEntradasDatos();
                    ventana.mp_folio = GridCompras.Rows[GridCompras.CurrentRow.Index].Cells["folio"].Value.ToString();
                    // function.fechacorta reformats the bound date text before the editor receives
                    // it.
                    ventana.mp_fecha = function.fechacorta(GridCompras.Rows[GridCompras.CurrentRow.Index].Cells["fecha"].Value.ToString());
                    ventana.mp_referencia = GridCompras.Rows[GridCompras.CurrentRow.Index].Cells["concepto"].Value.ToString();
                    ventana.m_tabladetalles = m_tabladetalles;
                    ventana.m_tablaprincipal = m_tablaprincipal;
                    ventana.m_tipooperacion = m_tipooperacion;
                    ventana.m_descripcionsingular = m_descripcionsingular;
                    ventana.mp_clave = GridCompras.Rows[GridCompras.CurrentRow.Index].Cells["clave"].Value.ToString();
                    // Compared with the exact string "True", which is how a bound boolean renders.
                    // A null renders as an empty string and so leaves the record editable.
                    if (GridCompras.Rows[GridCompras.CurrentRow.Index].Cells["impresa"].Value.ToString() == "True") ventana.m_permitemodificar = false;
                    else ventana.m_permitemodificar = true;
                    ventana.mp_modifica = true;
                    ventana.ShowDialog();
                    // Refreshes after the modal editor closes so that changes made there appear.
                    actualizagrilla();
                }
                else
                {
                    if (!mp_transaccion.CommitTransaction()) return;
                    MessageBox.Show("Este registro está bloqueado ", Globales.titulo_mensaje);
                }
            }
        }

        /// <summary>
        /// Marks the current row's record as cancelado instead of deleting it, then reverses its
        /// effect on each article's stock and average cost. Everything runs in one transaction:
        /// confirm the record is not yet cancelled, take the bloqueado lock the same way modifica
        /// does, ask the user to confirm, set cancelado, and recompute articulos from the
        /// comprainsumos lines with the same folio.
        /// </summary>
        void eliminar()
        {
            TransactionGlobal mp_transaccion = new TransactionGlobal();
            mp_transaccion.BeginTransaction();
            // Same self-assignment as in modifica, applied to cancelado so that the row is written
            // before its cancelled state is checked.
            if (!mp_transaccion.EjecutaCommandTransaction("UPDATE " + m_tablaprincipal + " SET cancelado=cancelado WHERE folio=" + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString())) return;
            // Filters on cancelado=true, so zero rows means the record is still active and a
            // returned row means it was already cancelled.
            DataTable dt_query_compra3 = mp_transaccion.EjecutaSelectTransaction("SELECT cancelado FROM " + m_tablaprincipal + " WHERE folio=" + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString() + " AND cancelado=true ", "compras");
            if (dt_query_compra3 != null)
            {
                if (dt_query_compra3.Rows.Count == 0)
                {
                    if (!mp_transaccion.EjecutaCommandTransaction("UPDATE " + m_tablaprincipal + " SET bloqueado=bloqueado WHERE folio=" + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString())) return;
                    dt_query_compra3 = mp_transaccion.EjecutaSelectTransaction("SELECT bloqueado FROM " + m_tablaprincipal + " WHERE folio = " + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString(), "compras");
                    bool mp_puede_modificar = false;
                    if (dt_query_compra3 != null)
                    {
                        // Same lock rule as modifica: anything but "true" is free, and otherwise
                        // formDesbloquear can override.
                        if (dt_query_compra3.Rows.Count > 0 && dt_query_compra3.Rows[0][0].ToString().ToLower() != "true") mp_puede_modificar = true;
                        else
                        {
                            formDesbloquear p_formDesbloquear = new formDesbloquear();
                            p_formDesbloquear.ShowDialog();
                            if (p_formDesbloquear.DialogResult == DialogResult.OK) mp_puede_modificar = true;
                        }
                        if (mp_puede_modificar)
                        {
                            if (!mp_transaccion.EjecutaCommandTransaction("UPDATE " + m_tablaprincipal + " SET bloqueado = true WHERE folio = " + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString())) return;
                            // Declining leaves cancelado unchanged and the flow continues to the
                            // commit at the end.
                            if (MessageBox.Show("¿Esta seguro que desea cancelar la compra " + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString() + " ?", Globales.mp_titulo, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                if (!mp_transaccion.EjecutaCommandTransaction("UPDATE " + m_tablaprincipal + " SET cancelado = true WHERE folio = " + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString())) return;
                                // Pairs each line's quantity and stored average cost with the
                                // article's current stock and average cost through the shared
                                // codigo.
                                DataTable mp_costos_promedio = mp_transaccion.EjecutaSelectTransaction("SELECT c.codigo AS codigo, c.cantidad AS cantidad, p.existencia AS existencia, p.costopromedio AS costopromedioactual, c.costopromedio AS costopromedio FROM comprainsumos AS c, articulos AS p WHERE c.codigo=p.codigo AND folio=" + GridCompras.Rows[GridCompras.CurrentRow.Index].Cells[0].Value.ToString(), "articulos");
                                if (mp_costos_promedio != null)
                                {
                                    double mp_costopromedio = 0.0, mp_costopromedioactual = 0.0, mp_costopromedio1 = 0.0, mp_existencias1 = 0.0, mp_cantidad = 0.0;
                                    // Undoing a line removes its share from the weighted average.
                                    // For an entrada with stock 10 at an average of 12 and a line
                                    // of 4 at 15, the result is (10*12 − 4*15)/(10 − 4) = 60/6 =
                                    // 10 and stock becomes 6. For a salida the line is added back:
                                    // (10*12 + 4*15)/(10 + 4) = 180/14 ≈ 12.86 and stock becomes
                                    // 14.
                                    for (int i1 = 0; i1 < mp_costos_promedio.Rows.Count; i1++)
                                    {
                                        mp_costopromedioactual = System.Convert.ToDouble(mp_costos_promedio.Rows[i1]["costopromedioactual"].ToString());
                                        mp_costopromedio = System.Convert.ToDouble(mp_costos_promedio.Rows[i1]["costopromedio"].ToString());
                                        mp_cantidad = System.Convert.ToDouble(mp_costos_promedio.Rows[i1]["cantidad"].ToString());
                                        mp_existencias1 = System.Convert.ToDouble(mp_costos_promedio.Rows[i1]["existencia"].ToString());
                                        //Calcula el costo promedio según la operación
                                        if (m_tipooperacion == Globales.m_entradas)mp_costopromedio1 = (mp_existencias1 * mp_costopromedioactual - mp_cantidad * mp_costopromedio) / (mp_existencias1 - mp_cantidad);
                                        else mp_costopromedio1 = (mp_existencias1 * mp_costopromedioactual + mp_cantidad * mp_costopromedio) / (mp_existencias1 + mp_cantidad);

                                        // Stock and average cost are written together for each
                                        // article. The average's text goes through
                                        // function.format_double before it is spliced into the
                                        // statement.
                                        if (!mp_transaccion.EjecutaCommandTransaction("UPDATE articulos SET existencia=" + (m_tipooperacion == Globales.m_entradas ? (mp_existencias1 - mp_cantidad) : (mp_existencias1 + mp_cantidad)) + ", costopromedio = " + function.format_double(mp_costopromedio1.ToString()) + " WHERE codigo='" + mp_costos_promedio.Rows[i1]["codigo"].ToString() + "'")) return;
                                    }
                                    // Shown only after every article line has been updated,
                                    // because a failed update returns before this point.
                                    MessageBox.Show("Cancelación Exitosa", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else return;
                            }
                        }
                        else MessageBox.Show("Este registro está bloqueado.", Globales.titulo_mensaje);
                    }
                    else return;
                }
                else MessageBox.Show("Este registro esta cancelado", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reached after the success message, after a declined confirmation, and after the
                // locked or already-cancelled messages.
                if(!mp_transaccion.CommitTransaction())return;
            }
        }

        /// <summary>
        /// Creates an empty header with the next folio and opens it in formEntradasDatos. The next
        /// folio is the folios counter named by m_descripcionsingular plus one, so 41 gives 42, and
        /// an empty MAX starts at 1. The header insert and the counter update share one transaction
        /// and commit before the editor opens, so the new folio stays taken even if the editor
        /// closes without changes.
        /// </summary>
        void b_agregar_Click(object sender, EventArgs e)
        {
            TransactionGlobal mp_transaccion = new TransactionGlobal();
            // The transaction opens before the prompt, so a declined prompt still commits it, with
            // nothing written, to end it.
            if (!mp_transaccion.BeginTransaction()) return;
            string mp_folio = "";
            if (MessageBox.Show("¿Desea agregar una nueva " + m_descripcionsingular + "?", "¿Agregar registro?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                DataTable dt_query_compra3 = mp_transaccion.EjecutaSelectTransaction("SELECT MAX(" + m_descripcionsingular + ") AS id FROM folios", "folios");
                if (dt_query_compra3 != null)
                {
                    if (dt_query_compra3.Rows.Count > 0 && dt_query_compra3.Rows[0]["id"].ToString() != "") mp_folio = (System.Convert.ToInt32(dt_query_compra3.Rows[0]["id"].ToString()) + 1).ToString();
                    else mp_folio = "1";
                }
                else return;
                // New headers start unprinted, with an empty concepto and bloqueado = true, so
                // EliminaEntrada and EliminaSalida refuse them until the flag is cleared. The date
                // is Globales.mp_fecha formatted as day/month/year.
                if (!mp_transaccion.EjecutaCommandTransaction("INSERT INTO " + m_tablaprincipal + " (folio, fecha, concepto, impresa, bloqueado) VALUES ('" + mp_folio + "','" + System.Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy") + "','', false, true)")) return;
                // Has no WHERE clause, so it sets the counter on every row of folios, and it runs
                // after the insert in the same transaction.
                if (!mp_transaccion.EjecutaCommandTransaction("UPDATE folios SET " + m_descripcionsingular + " = " + mp_folio)) return;
                if (mp_transaccion.CommitTransaction())
                {
                    formEntradasDatos ventana = new formEntradasDatos();
                    ventana.mp_folio = mp_folio;
                    ventana.mp_fecha = System.Convert.ToDateTime(Globales.mp_fecha).ToString("dd/MM/yyyy");
                    ventana.m_tabladetalles = m_tabladetalles;
                    ventana.m_tablaprincipal = m_tablaprincipal;
                    ventana.m_tipooperacion = m_tipooperacion;
                    // New records are always editable, whereas modifica decides this from impresa.
                    ventana.m_permitemodificar = true;
                    ventana.m_descripcionsingular = m_descripcionsingular;
                    ventana.ShowDialog();
                    actualizagrilla();
                }
                else return;
            }
            else
            {
                if (!mp_transaccion.CommitTransaction()) return;
            }
            // Focus returns to Agregar after the prompt or the editor closes. Failed steps return
            // before reaching this line.
            b_agregar.Focus();
        }
        /// <summary>
        /// Same path as double-clicking a row. InitializeComponent hides b_modificar and places it
        /// at the same position as b_importarexportar.
        /// </summary>
        void b_modificar_Click(object sender, EventArgs e)
        {
            modifica();
        }

        /// <summary>
        /// Deletes the current row's record permanently after the user answers Yes. The routine is
        /// chosen by operation type, and the grid is rebuilt whatever that routine returns. The
        /// prompt reads CurrentRow, and this button is only enabled by actualizagrilla when rows
        /// exist.
        /// </summary>
        void b_cancelar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Está seguro que desea eliminar la " + m_descripcionsingular + " con folio '" + GridCompras.CurrentRow.Cells["folio"].Value.ToString() + "'?", Globales.mp_titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (m_tipooperacion == Globales.m_entradas)
                    EliminaEntrada(GridCompras.CurrentRow.Cells["folio"].Value.ToString());
                else
                    if (m_tipooperacion == Globales.m_salidas)
                        EliminaSalida(GridCompras.CurrentRow.Cells["folio"].Value.ToString());
                actualizagrilla();
            }
        }

        /// <summary>
        /// Removes an entrada and takes its quantities back out of stock, all in one transaction.
        /// It proceeds only when the header's bloqueado reads exactly "False". Each detail line
        /// goes through function.EliminaEntradaEnInventario with its codigo, cantidad and
        /// costopromedio, and then the details and the header are deleted in that order. It returns
        /// true only after a successful commit; a locked or missing header shows a message and
        /// returns false, as does any failing step.
        /// </summary>
        private bool EliminaEntrada(string m_folio)
        {
            TransactionGlobal mp_transaccion = new TransactionGlobal();
            if (!mp_transaccion.BeginTransaction()) return false;
            else
            {
                // SELECT * brings back the bloqueado column for the check below. A null table
                // means the query itself failed.
                DataTable dt_query_existencias2 = mp_transaccion.EjecutaSelectTransaction("SELECT * FROM " + m_tablaprincipal + " WHERE folio=" + m_folio, m_tablaprincipal);
                if (dt_query_existencias2 == null) return false;//no se pudo seleccionar
                else
                {
                    if (dt_query_existencias2.Rows.Count > 0)
                    {
                        // Compared with the string "False". True, or a null that renders as an
                        // empty string, is reported as being in use by another user.
                        if (dt_query_existencias2.Rows[0]["bloqueado"].ToString() == "False")
                        {
                            string  mp_query = "";

                            // Every inventory reversal runs before any DELETE, so a failing
                            // article returns false before either table is touched.
                            DataTable dt_query_entradaarticulos= mp_transaccion.EjecutaSelectTransaction("select * from " + m_tabladetalles + " WHERE folio="+m_folio, "entradaarticulos");
                            if (dt_query_entradaarticulos == null) return false;
                            foreach (DataRow dr_registro_entradaarticulos in dt_query_entradaarticulos.Rows)
                            {
                                string codigo = dr_registro_entradaarticulos["codigo"].ToString();
                                string cantidad = dr_registro_entradaarticulos["cantidad"].ToString();
                                string costopromedio = dr_registro_entradaarticulos["costopromedio"].ToString();

                                if (!function.EliminaEntradaEnInventario(ref mp_transaccion, codigo, cantidad, costopromedio, true))
                                     return false;
                            }

                            // Details go first, then the header that shares their folio.
                            mp_query = "DELETE FROM " + m_tabladetalles + " WHERE folio=" + m_folio + ";";
                            if (!mp_transaccion.EjecutaCommandTransaction(mp_query)) return false;

                            mp_query = "DELETE FROM " + m_tablaprincipal + " WHERE folio=" + m_folio + ";";
                            if (!mp_transaccion.EjecutaCommandTransaction(mp_query)) return false;

                            if (mp_transaccion.CommitTransaction()) return true;
                            else return false;

                        }
                        else MessageBox.Show("Este registro está siendo modificado por otro usuario.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        MessageBox.Show("No se pudo seleccionar este registro.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                    // Locked and missing headers reach this line after their message and return
                    // false.
                    return false;
                }
            }
        }

        /// <summary>
        /// Mirror of EliminaEntrada for salidas, with the same lock check and delete order. Each
        /// line is returned to stock through function.AgregaEntradaEnInventario, because removing a
        /// salida undoes an outflow.
        /// </summary>
        private bool EliminaSalida(string m_folio)
        {
            TransactionGlobal mp_transaccion = new TransactionGlobal();
            if (!mp_transaccion.BeginTransaction()) return false;
            else
            {
                DataTable dt_query_existencias2 = mp_transaccion.EjecutaSelectTransaction("SELECT * FROM " + m_tablaprincipal + " WHERE folio=" + m_folio, m_tablaprincipal);
                if (dt_query_existencias2 == null) return false;//no se pudo seleccionar
                else
                {
                    if (dt_query_existencias2.Rows.Count > 0)
                    {
                        if (dt_query_existencias2.Rows[0]["bloqueado"].ToString() == "False")
                        {
                            string mp_query = "";

                            DataTable dt_query_entradaarticulos = mp_transaccion.EjecutaSelectTransaction("select * from " + m_tabladetalles + " WHERE folio=" + m_folio, m_tabladetalles);
                            if (dt_query_entradaarticulos == null) return false;
                            foreach (DataRow dr_registro_entradaarticulos in dt_query_entradaarticulos.Rows)
                            {
                                string codigo = dr_registro_entradaarticulos["codigo"].ToString();
                                string cantidad = dr_registro_entradaarticulos["cantidad"].ToString();
                                string costopromedio = dr_registro_entradaarticulos["costopromedio"].ToString();

                                // Passes true as the last argument, as EliminaEntrada does, while
                                // importar passes false.
                                if (!function.AgregaEntradaEnInventario(ref mp_transaccion, codigo, cantidad, costopromedio, true))
                                    return false;
                            }

                            mp_query = "DELETE FROM " + m_tabladetalles + " WHERE folio=" + m_folio + ";";
                            if (!mp_transaccion.EjecutaCommandTransaction(mp_query)) return false;

                            mp_query = "DELETE FROM " + m_tablaprincipal + " WHERE folio=" + m_folio + ";";
                            if (!mp_transaccion.EjecutaCommandTransaction(mp_query)) return false;

                            if (mp_transaccion.CommitTransaction()) return true;
                            else return false;
                        }
                        else MessageBox.Show("Este registro está siendo modificado por otro usuario.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        MessageBox.Show("No se pudo seleccionar este registro.", Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                    return false;
                }
            }
        }


        /// <summary>
        /// Opens the selected record only when the grid has rows, because modifica reads
        /// CurrentRow.
        /// </summary>
        void GridCompras_DoubleClick(object sender, EventArgs e)
        {
            if (GridCompras.Rows.Count > 0) modifica();
        }

        /// <summary>
        /// The form closes through the DialogResult.Cancel that InitializeComponent gives b_salir,
        /// which ends a modal showing of the form. The handler itself runs no code.
        /// </summary>
        void b_salir_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Builds an ACE OLEDB connection string, including the database password, for the given
        /// Access file. It is used for the export copy and the import file, while the main database
        /// is reached through function.
        /// </summary>
        private string conecta(string m_base)
        {
            return "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + m_base + "; Jet OLEDB:Database Password = YOUR_DATABASE_PASSWORD";
        }
        /// <summary>
        /// Doubles single quotes so the text fits inside a quoted SQL literal, turning it's into
        /// it''s. Callers pass ToString() results, which are never null.
        /// </summary>
        private static string texto_sql(string m_valor)
        {
            return m_valor.Replace("'", "''");
        }
        /// <summary>
        /// Renders a value as an unquoted SQL literal. Text that parses as a boolean becomes true
        /// or false. A finite number parsed with the current culture is written with the invariant
        /// culture's dot at round-trip precision, so under a comma-decimal culture 3,5 becomes 3.5.
        /// Anything else, including the empty text of a null, becomes null.
        /// </summary>
        private static string valor_sql(object m_valor)
        {
            string mp_texto = System.Convert.ToString(m_valor);
            bool mp_logico;
            // The boolean test runs before the number test so that flag columns reach SQL as
            // keywords.
            if (bool.TryParse(mp_texto, out mp_logico)) return mp_logico ? "true" : "false";
            double mp_numero;
            if (double.TryParse(mp_texto, NumberStyles.Float, CultureInfo.CurrentCulture, out mp_numero) && !double.IsNaN(mp_numero) && !double.IsInfinity(mp_numero))
                return mp_numero.ToString("R", CultureInfo.InvariantCulture);
            return "null";
        }
        /// <summary>
        /// Runs a SELECT against the Access file m_base and returns the named table as an object,
        /// which callers cast to DataTable. The adapter opens and closes the connection itself. A
        /// failing Fill is tried once more. If that also fails, the error and query are shown,
        /// written over ArchivoDebug.txt in the startup folder, and an empty DataTable with no
        /// columns is returned.
        /// </summary>
        private object inicia(string m_cadena, string m_nombre_tabla, string m_base)
        {
            OleDbConnection mp_conexion = new OleDbConnection();
            mp_conexion.ConnectionString = conecta(m_base);
            OleDbCommand mp_command = new OleDbCommand();
            mp_command.Connection = mp_conexion;
            mp_command.CommandText = m_cadena;

            DataTable mp_consultaverifica = new DataTable();
            try
            {
                OleDbDataAdapter mp_Adaptador = new OleDbDataAdapter();
                mp_Adaptador.SelectCommand = mp_command;
                DataSet ds1 = new DataSet();
                try
                {
                    mp_Adaptador.Fill(ds1, m_nombre_tabla);
                }
                catch (Exception)
                {
                    // Second attempt with the same command; its exception goes to the outer catch.
                    mp_Adaptador.Fill(ds1, m_nombre_tabla);
                }
                return ds1.Tables[m_nombre_tabla];
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString() + "\n" + m_cadena);
                System.IO.File.WriteAllText(Application.StartupPath + "\\ArchivoDebug.txt", m_cadena + "\n" + e.Message);
                return mp_consultaverifica;
            }
        }

        /// <summary>
        /// Writes the salidas dated from m_fecha_inicial to m_fecha_final, together with their
        /// lines, articles and groups, into a new Access file in m_ruta. The file is a copy of a
        /// template at the root of the current drive under TeldaLor, which function.creabd creates
        /// when it is absent. Source rows come from the main database through function.inicia.
        /// Inserts go straight to the copy without a transaction, so a failure returns false with
        /// the earlier rows already written to it.
        /// </summary>
        private bool exportar(string m_fecha_inicial, string m_fecha_final, string m_ruta)
        {
            // Path.GetPathRoot returns the drive root of the working directory, such as C:\, so
            // the template is C:\TeldaLor/teldalor_salida_.accdb.
            string archivoaexportarbase = Path.GetPathRoot(Environment.CurrentDirectory)+"TeldaLor/"+m_nombrearchivobase+".accdb";
            if (!File.Exists(archivoaexportarbase)) function.creabd(archivoaexportarbase);
            // Checked again because creabd may not have produced the file.
            if (!File.Exists(archivoaexportarbase))
            {
                MessageBox.Show("No se encontró el archivo base.", Globales.titulo_mensaje);
                return false;
            }
            //...Copia el archivo base y lo manda a la ruta de exportación
            string archivoaexportar = m_ruta + m_nombrearchivobase + System.Convert.ToDateTime(m_fecha_inicial).ToString("dd-MM-yyyy") + "_" + System.Convert.ToDateTime(m_fecha_final).ToString("dd-MM-yyyy") + ".accdb";
            // The target name joins m_ruta directly to the prefix and both dates as dd-MM-yyyy
            // separated by an underscore, so m_ruta has to end with a separator. Overwrite is on,
            // so exporting the same range again replaces the earlier file.
            File.Copy(archivoaexportarbase, archivoaexportar, true);
            System.Threading.Thread.Sleep(500); //si no corre muy rapido, no se puede abrir
            //...copia los registros relacionados con las fechas
            string mp_query = "";
            List<string> lista_grupos = new List<string>();
            List<string> lista_registros = new List<string>();
            //.Obtiene las tablas que se necisitan
            DataTable dt_query_productos = function.inicia("SELECT * FROM articulos","articulos");
            DataTable dt_query_grupos = function.inicia("SELECT * FROM grupos", "grupos");
            // Both date bounds are inclusive. They are formatted by function.fecha_normal and
            // wrapped in # as Access date literals.
            DataTable dt_query_operaciones = function.inicia("SELECT * FROM salidas WHERE fecha >= #" + function.fecha_normal(m_fecha_inicial) + "# AND fecha <= #" + function.fecha_normal(m_fecha_final) + "#", "salidasexportar");
            // Only lines whose header falls in the range are loaded, and the loop below matches
            // them to headers in memory by folio.
            DataTable dt_query_detalles = function.inicia("SELECT salidaarticulos.* FROM salidaarticulos INNER JOIN salidas ON(salidas.folio = salidaarticulos.folio) WHERE salidas.fecha >= #" + function.fecha_normal(m_fecha_inicial) + "# AND salidas.fecha <= #" + function.fecha_normal(m_fecha_final) + "#", "salidaarticulosexportar");

            // With no lines in the range, the copy is deleted and nothing is exported. Headers
            // without lines are also skipped in the loop.
            if (dt_query_detalles.Rows.Count == 0)
            {
                MessageBox.Show("No se encontraron salidas a exportar o las salidas dentro del periodo no contienen registros de productos.", Globales.titulo_mensaje);
                File.Delete(archivoaexportar);
                return false;
            }
            using (OleDbConnection mp_conexion = new OleDbConnection())
            {
                mp_conexion.ConnectionString = conecta(archivoaexportar);
                // ExecuteNonQuery needs an open connection, so it is opened here explicitly. The
                // using blocks dispose the connection and the command on every return path.
                mp_conexion.Open();
                using (OleDbCommand mp_command = new OleDbCommand())
                {
                    mp_command.Connection = mp_conexion;
                    foreach (DataRow dr_registro_operaciones in dt_query_operaciones.Rows)
                    {//.Inserta la salida
                        // Picks this header's lines from the loaded table. The folio goes through
                        // valor_sql so the filter compares numbers.
                        DataRow[] dr_registro_detalles = dt_query_detalles.Select("folio = " + valor_sql(dr_registro_operaciones["folio"]));
                        if (dr_registro_detalles.Length > 0)
                        {
                            // total falls back to 0 when it is not numeric. fecha is reformatted
                            // by function.fechacorta and quoted.
                            mp_query = "INSERT INTO salidas (folio, clave, fecha, concepto, total, impresa) VALUES (" + valor_sql(dr_registro_operaciones["folio"]) + ", " + valor_sql(dr_registro_operaciones["clave"]) + ", '" + function.fechacorta(dr_registro_operaciones["fecha"].ToString()) + "', '" + texto_sql(dr_registro_operaciones["concepto"].ToString()) + "', " + (function.isDouble(dr_registro_operaciones["total"].ToString()) ? valor_sql(dr_registro_operaciones["total"]) : "0") + ", " + valor_sql(dr_registro_operaciones["impresa"]) + ")";
                            mp_command.CommandText = mp_query;
                            try { mp_command.ExecuteNonQuery(); }
                            catch (Exception e)
                            {
                                // A failure overwrites ArchivoDebugE.txt with the failing
                                // statement and message, and the export stops.
                                System.IO.File.WriteAllText(Application.StartupPath + "\\ArchivoDebugE.txt", mp_query + "\n" + e.Message);
                                return false;
                            }
                            foreach (DataRow dr_registro_detalle in dr_registro_detalles)
                            {//.Inserta cada producto de la salida
                                mp_query = "INSERT INTO salidaarticulos (folio, codigo, cantidad, costo, costopromedio, precio) VALUES (" + valor_sql(dr_registro_detalle["folio"]) + ", '" + texto_sql(dr_registro_detalle["codigo"].ToString()) + "', " + valor_sql(dr_registro_detalle["cantidad"]) + ", " + valor_sql(dr_registro_detalle["costo"]) + ", " + valor_sql(dr_registro_detalle["costopromedio"]) + ", " + valor_sql(dr_registro_detalle["precio"]) + ")";
                                mp_command.CommandText = mp_query;
                                try { mp_command.ExecuteNonQuery(); }
                                catch (Exception e)
                                {
                                    System.IO.File.WriteAllText(Application.StartupPath + "\\ArchivoDebugE.txt", mp_query + "\n" + e.Message);
                                    return false;
                                }
                                // lista_registros limits each article to one insert across all
                                // exported salidas.
                                if (!lista_registros.Contains(dr_registro_detalle["codigo"].ToString()))
                                {//.Agrega el producto si no existe
                                    DataRow[] dr_registro_productos = dt_query_productos.Select("codigo = '" + texto_sql(dr_registro_detalle["codigo"].ToString()) + "'");
                                    // A line whose article is missing from the source articulos
                                    // ends the export with false.
                                    if (dr_registro_productos.Length > 0)
                                    {
                                        // Stock and average cost are not copied. The import
                                        // creates new articles with zero stock and builds stock
                                        // from the lines.
                                        mp_query = "INSERT INTO articulos (codigo, descripcion, unidad, costo, precio, minimo, gravado, grupo, iva, ieps, descuento, tipodescuento, porcentaje, sininventario, observaciones, consumointerno, codigocaja, cantidadcaja, ish,retencioniva,retencionisr,cuentapredial,claveproductosat,claveunidadsat,factorieps) VALUES ('" + texto_sql(dr_registro_productos[0]["codigo"].ToString()) + "', '" + texto_sql(dr_registro_productos[0]["descripcion"].ToString()) + "', '" + texto_sql(dr_registro_productos[0]["unidad"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["costo"]) + ", " + valor_sql(dr_registro_productos[0]["precio"]) + ", " + valor_sql(dr_registro_productos[0]["minimo"]) + ", " + valor_sql(dr_registro_productos[0]["gravado"]) + ", '" + texto_sql(dr_registro_productos[0]["grupo"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["iva"]) + ", " + valor_sql(dr_registro_productos[0]["ieps"]) + ", " + valor_sql(dr_registro_productos[0]["descuento"]) + ", '" + texto_sql(dr_registro_productos[0]["tipodescuento"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["porcentaje"]) + ", " + valor_sql(dr_registro_productos[0]["sininventario"]) + ", '" + texto_sql(dr_registro_productos[0]["observaciones"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["consumointerno"]) + ", '" + texto_sql(dr_registro_productos[0]["codigocaja"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["cantidadcaja"]) + ", " + valor_sql(dr_registro_productos[0]["ish"]) + "," + valor_sql(dr_registro_productos[0]["retencioniva"]) + "," + valor_sql(dr_registro_productos[0]["retencionisr"]) + "," + valor_sql(dr_registro_productos[0]["cuentapredial"]) + ",'" + texto_sql(dr_registro_productos[0]["claveproductosat"].ToString()) + "','" + texto_sql(dr_registro_productos[0]["claveunidadsat"].ToString()) + "','" + texto_sql(dr_registro_productos[0]["factorieps"].ToString())+"')";
                                        mp_command.CommandText = mp_query;
                                        try { mp_command.ExecuteNonQuery(); }
                                        catch (Exception e)
                                        {
                                            System.IO.File.WriteAllText(Application.StartupPath + "\\ArchivoDebugE.txt", mp_query + "\n" + e.Message);
                                            return false;
                                        }
                                        lista_registros.Add(dr_registro_detalle["codigo"].ToString());
                                        // Groups are copied once each and only for articles copied
                                        // here. A group missing from the source grupos is skipped
                                        // without an error.
                                        if (!lista_grupos.Contains(dr_registro_productos[0]["grupo"].ToString()))
                                        {//.Agrega el grupo                            
                                            DataRow[] dr_registro_grupos = dt_query_grupos.Select("grupo = '" + texto_sql(dr_registro_productos[0]["grupo"].ToString()) + "'");
                                            if (dr_registro_grupos.Length > 0)
                                            {
                                                mp_query = "INSERT INTO grupos (grupo, descripcion) VALUES ('" + texto_sql(dr_registro_grupos[0]["grupo"].ToString()) + "', '" + texto_sql(dr_registro_grupos[0]["descripcion"].ToString()) + "')";
                                                mp_command.CommandText = mp_query;
                                                try { mp_command.ExecuteNonQuery(); }
                                                catch (Exception e)
                                                {
                                                    System.IO.File.WriteAllText(Application.StartupPath + "\\ArchivoDebugE.txt", mp_query + "\n" + e.Message);
                                                    return false;
                                                }
                                                lista_grupos.Add(dr_registro_productos[0]["grupo"].ToString());
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Reads every salida that has lines from the file at m_ruta and records each one as a new
        /// entrada in the main database, adding its quantities to stock. Each salida gets its own
        /// transaction, so salidas committed before a failure stay imported. A salida already
        /// recorded, found through entradas.salida holding its folio, is skipped, so rerunning the
        /// same file adds nothing twice.
        /// </summary>
        private bool importar(string m_fecha_inicial, string m_fecha_final, string m_ruta)
        {
            string archivoaimportar = m_ruta;
            if (!File.Exists(archivoaimportar))
            {
                MessageBox.Show("No se encontró el archivo a importar.", Globales.titulo_mensaje);
                return false;
            }
            //........copia los registros de productos y los que existen, los registra
            List<string> lista_grupos = new List<string>();
            List<string> lista_registros = new List<string>();
            // Codes and groups already in the main database seed the lists, so only articles and
            // groups new to it are inserted.
            DataTable dt_query_productos_actuales = function.inicia("SELECT * FROM articulos","articulosexistentes");
            foreach (DataRow dr_registro_productos in dt_query_productos_actuales.Rows)
                lista_registros.Add(dr_registro_productos["codigo"].ToString());
            DataTable dt_query_grupos = function.inicia("SELECT * FROM grupos", "gruposexistentes");
            foreach (DataRow dr_registro_grupos in dt_query_grupos.Rows)
                lista_grupos.Add(dr_registro_grupos["grupo"].ToString());

            string mp_query = "";
            string mp_folio = "";
            // These tables are read from the import file through this form's inicia, not through
            // function.inicia.
            DataTable dt_query_productos = (DataTable)inicia("SELECT * FROM articulos","articulos",m_ruta);
            DataTable dt_query_grupos2 = (DataTable)inicia("SELECT * FROM grupos", "grupos", m_ruta);
            DataTable dt_query_operaciones = (DataTable)inicia("SELECT * FROM salidas", "salidasexportar", m_ruta);
            DataTable dt_query_detalles = (DataTable)inicia("SELECT salidaarticulos.* FROM salidaarticulos INNER JOIN salidas ON (salidas.folio = salidaarticulos.folio)", "salidaarticulosexportar", m_ruta);
            foreach (DataRow dr_registro_operaciones in dt_query_operaciones.Rows)
            {
                // Matches this salida's lines by folio, as in exportar.
                DataRow[] dr_registro_detalles = dt_query_detalles.Select("folio = " + valor_sql(dr_registro_operaciones["folio"]));
                if (dr_registro_detalles.Length > 0)
                {
                    mp_folio = "";
                    TransactionGlobal mp_transaccion = new TransactionGlobal();
                    if (!mp_transaccion.BeginTransaction()) return false;
                    // entradas.salida stores the folio of the source salida and so marks which
                    // salidas were already imported.
                    DataTable dt_query_compra3 = mp_transaccion.EjecutaSelectTransaction("SELECT folio FROM entradas WHERE salida = " + valor_sql(dr_registro_operaciones["folio"]), "folios");
                    if (dt_query_compra3 == null)
                    {
                        return false;
                    }
                    // When a match exists nothing is inserted, and the empty transaction is
                    // committed below.
                    if (dt_query_compra3.Rows.Count == 0)
                    {
                        // Same numbering as b_agregar: the folios counter plus one, or 1 when it
                        // is empty. On the entradas form m_descripcionsingular is entrada, which
                        // matches the UPDATE folios SET entrada below.
                        DataTable dt_query_compra4 = mp_transaccion.EjecutaSelectTransaction("SELECT MAX(" + m_descripcionsingular + ") AS id FROM folios", "folios");
                        if (dt_query_compra4 != null)
                        {
                            if (dt_query_compra4.Rows.Count > 0 && dt_query_compra4.Rows[0]["id"].ToString() != "") mp_folio = (System.Convert.ToInt32(dt_query_compra4.Rows[0]["id"].ToString()) + 1).ToString();
                            else mp_folio = "1";
                        }
                        else return false;
                        // The new entrada keeps the salida's clave, concepto and total, but it
                        // takes Globales.mp_fecha as its date, is marked impresa, and records the
                        // current user, the capture time and the source folio.
                        mp_query = "INSERT INTO entradas (folio, clave, fecha, concepto, total, impresa, usuario, fechacaptura, salida) VALUES (" + mp_folio + ", " + valor_sql(dr_registro_operaciones["clave"]) + ", '" + function.fechacorta(Globales.mp_fecha) + "', '" + texto_sql(dr_registro_operaciones["concepto"].ToString()) + "', " + (function.isDouble(dr_registro_operaciones["total"].ToString()) ? valor_sql(dr_registro_operaciones["total"]) : "0") + ", true, '" + Globales.mp_usuario + "', '" + System.DateTime.Now.ToString() + "', " + valor_sql(dr_registro_operaciones["folio"]) + ")";
                        if (!mp_transaccion.EjecutaCommandTransaction(mp_query)) return false;
                        if (!mp_transaccion.EjecutaCommandTransaction("UPDATE folios SET entrada = " + mp_folio)) return false;

                        foreach (DataRow dr_registro_detalle in dr_registro_detalles)
                        {
                            // The line keeps the salida's quantity, costs and price under the new
                            // entrada folio.
                            mp_query = "INSERT INTO entradaarticulos (folio, codigo, cantidad, costo, costopromedio, precio) VALUES (" + mp_folio + ", '" + texto_sql(dr_registro_detalle["codigo"].ToString()) + "', " + valor_sql(dr_registro_detalle["cantidad"]) + ", " + valor_sql(dr_registro_detalle["costo"]) + ", " + valor_sql(dr_registro_detalle["costopromedio"]) + ", " + valor_sql(dr_registro_detalle["precio"]) + ")";
                            if (!mp_transaccion.EjecutaCommandTransaction(mp_query)) return false;
                            if (!lista_registros.Contains(dr_registro_detalle["codigo"].ToString()))
                            {//.Agrega el producto si no existe
                                DataRow[] dr_registro_productos = dt_query_productos.Select("codigo = '" + texto_sql(dr_registro_detalle["codigo"].ToString()) + "'");
                                if (dr_registro_productos.Length > 0)
                                {
                                    // New articles start with existencia, existencia1 and
                                    // costopromedio at 0, and AgregaEntradaEnInventario below then
                                    // adds this line's quantity.
                                    mp_query = "INSERT INTO articulos (codigo, descripcion, unidad, existencia, existencia1, costo, costopromedio, precio, minimo, gravado, grupo, iva, ieps, descuento, tipodescuento, porcentaje, sininventario, observaciones, consumointerno, codigocaja, cantidadcaja, ish,retencioniva,retencionisr,cuentapredial,claveproductosat,claveunidadsat,factorieps) VALUES ('" + texto_sql(dr_registro_productos[0]["codigo"].ToString()) + "', '" + texto_sql(dr_registro_productos[0]["descripcion"].ToString()) + "', '" + texto_sql(dr_registro_productos[0]["unidad"].ToString()) + "',0,0, " + valor_sql(dr_registro_productos[0]["costo"]) + ",0, " + valor_sql(dr_registro_productos[0]["precio"]) + ", " + valor_sql(dr_registro_productos[0]["minimo"]) + ", " + valor_sql(dr_registro_productos[0]["gravado"]) + ", '" + texto_sql(dr_registro_productos[0]["grupo"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["iva"]) + ", " + valor_sql(dr_registro_productos[0]["ieps"]) + ", " + valor_sql(dr_registro_productos[0]["descuento"]) + ", '" + texto_sql(dr_registro_productos[0]["tipodescuento"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["porcentaje"]) + ", " + valor_sql(dr_registro_productos[0]["sininventario"]) + ", '" + texto_sql(dr_registro_productos[0]["observaciones"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["consumointerno"]) + ", '" + texto_sql(dr_registro_productos[0]["codigocaja"].ToString()) + "', " + valor_sql(dr_registro_productos[0]["cantidadcaja"]) + ", " + valor_sql(dr_registro_productos[0]["ish"]) + "," + valor_sql(dr_registro_productos[0]["retencioniva"]) + "," + valor_sql(dr_registro_productos[0]["retencionisr"]) + "," + valor_sql(dr_registro_productos[0]["cuentapredial"]) + ",'" + texto_sql(dr_registro_productos[0]["claveproductosat"].ToString()) + "','" + texto_sql(dr_registro_productos[0]["claveunidadsat"].ToString()) + "','" + texto_sql(dr_registro_productos[0]["factorieps"].ToString())+"')";
                                    if (!mp_transaccion.EjecutaCommandTransaction(mp_query)) return false;
                                    lista_registros.Add(dr_registro_detalle["codigo"].ToString());
                                    if (!lista_grupos.Contains(dr_registro_productos[0]["grupo"].ToString()))
                                    {//.Agrega el grupo                            
                                        DataRow[] dr_registro_grupos = dt_query_grupos2.Select("grupo = '" + texto_sql(dr_registro_productos[0]["grupo"].ToString()) + "'");
                                        if (dr_registro_grupos.Length > 0)
                                        {
                                            mp_query = "INSERT INTO grupos (grupo, descripcion) VALUES ('" + texto_sql(dr_registro_grupos[0]["grupo"].ToString()) + "', '" + texto_sql(dr_registro_grupos[0]["descripcion"].ToString()) + "')";
                                            if (!mp_transaccion.EjecutaCommandTransaction(mp_query)) return false;
                                            lista_grupos.Add(dr_registro_productos[0]["grupo"].ToString());
                                        }
                                    }
                                }
                            }
                            else
                            { //Se actualiza el costo y precio del articulo
                                // Existing articles take costo and precio from the file and
                                // ultimacompra from Globales.mp_fecha.
                                DataRow[] dr_registro_productos = dt_query_productos.Select("codigo = '" + texto_sql(dr_registro_detalle["codigo"].ToString()) + "'");
                                if (dr_registro_productos.Length > 0)
                                {
                                    if (!mp_transaccion.EjecutaCommandTransaction("UPDATE articulos SET costo = " + valor_sql(dr_registro_productos[0]["costo"]) + ", precio = " + valor_sql(dr_registro_productos[0]["precio"]) + ", ultimacompra = '" + function.fechacorta(Globales.mp_fecha) + "' WHERE codigo = '" + texto_sql(dr_registro_detalle["codigo"].ToString()) + "'"))
                                        return false;
                                }
                            }

                            // Runs for every line, whether the article is new or existing, after
                            // the article row is in place.
                            if (!function.AgregaEntradaEnInventario(ref mp_transaccion, dr_registro_detalle["codigo"].ToString(), dr_registro_detalle["cantidad"].ToString(), dr_registro_detalle["costopromedio"].ToString(), false)) return false;

                        }
                    }


                    // Commits this salida's entrada; the next salida starts a fresh transaction.
                    if (!mp_transaccion.CommitTransaction()) return false;
                }
            }
            // True means every salida with lines in the file was either imported now or already
            // present.
            return true;
        }
        /// <summary>
        /// The salidas form exports and any other type imports. Both use
        /// formEntradasExportarImportar, with m_exportar set only for export, and read its dates
        /// and path only after an OK. The grid is refreshed only when the operation succeeds.
        /// </summary>
        void b_importarexportar_Click(object sender, EventArgs e)
        {
            formEntradasExportarImportar ventana;
            if (m_tipooperacion == Globales.m_salidas)
            {
                ventana = new formEntradasExportarImportar();
                ventana.m_exportar = true;
                ventana.ShowDialog();
                if (ventana.DialogResult == DialogResult.OK)
                {
                    if (exportar(ventana.m_fecha_inicial, ventana.m_fecha_final, ventana.m_ruta))                            
                    {
                        MessageBox.Show("La operación se completó con éxito.", Globales.titulo_mensaje);
                        actualizagrilla();
                    }
                    else MessageBox.Show("No se pudo completar la operación.", Globales.titulo_mensaje);
                }             
            }
            else
            {
                ventana = new formEntradasExportarImportar();
                ventana.ShowDialog();
                if (ventana.DialogResult == DialogResult.OK)
                {
                    if (importar(ventana.m_fecha_inicial, ventana.m_fecha_final, ventana.m_ruta))
                    {
                        MessageBox.Show("La operación se completó con éxito.", Globales.titulo_mensaje);
                        actualizagrilla();
                    }
                    else MessageBox.Show("No se pudo completar la operación.", Globales.titulo_mensaje);
                }
            }
        }
        /// <summary>
        /// Disposes the designer container's components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. b_cancelar and b_modificar start disabled until actualizagrilla finds
        /// rows, b_modificar is also hidden and shares b_importarexportar's position, and b_salir
        /// carries DialogResult.Cancel.
        /// </summary>
        void InitializeComponent()
        {
            this.t_anio = new System.Windows.Forms.ComboBox();
            this.t_mes = new System.Windows.Forms.ComboBox();
            this.l_anio = new System.Windows.Forms.Label();
            this.l_mes = new System.Windows.Forms.Label();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_agregar = new System.Windows.Forms.Button();
            this.GridCompras = new System.Windows.Forms.DataGridView();
            this.b_importarexportar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridCompras)).BeginInit();
            this.SuspendLayout();
            // 
            // t_anio
            // 
            this.t_anio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_anio.FormattingEnabled = true;
            this.t_anio.Location = new System.Drawing.Point(276, 15);
            this.t_anio.Name = "t_anio";
            this.t_anio.Size = new System.Drawing.Size(93, 21);
            this.t_anio.TabIndex = 111;
            this.t_anio.SelectedIndexChanged += new System.EventHandler(this.t_anio_SelectedIndexChanged);
            // 
            // t_mes
            // 
            this.t_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_mes.FormattingEnabled = true;
            this.t_mes.Location = new System.Drawing.Point(52, 15);
            this.t_mes.Name = "t_mes";
            this.t_mes.Size = new System.Drawing.Size(167, 21);
            this.t_mes.TabIndex = 110;
            this.t_mes.SelectedIndexChanged += new System.EventHandler(this.t_mes_SelectedIndexChanged);
            // 
            // l_anio
            // 
            this.l_anio.AutoSize = true;
            this.l_anio.Location = new System.Drawing.Point(235, 18);
            this.l_anio.Name = "l_anio";
            this.l_anio.Size = new System.Drawing.Size(26, 13);
            this.l_anio.TabIndex = 117;
            this.l_anio.Text = "Año";
            // 
            // l_mes
            // 
            this.l_mes.AutoSize = true;
            this.l_mes.Location = new System.Drawing.Point(13, 18);
            this.l_mes.Name = "l_mes";
            this.l_mes.Size = new System.Drawing.Size(27, 13);
            this.l_mes.TabIndex = 116;
            this.l_mes.Text = "Mes";
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Location = new System.Drawing.Point(578, 370);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(76, 23);
            this.b_salir.TabIndex = 115;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Enabled = false;
            this.b_cancelar.Location = new System.Drawing.Point(94, 370);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 114;
            this.b_cancelar.Text = "Eliminar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // b_modificar
            // 
            this.b_modificar.Enabled = false;
            this.b_modificar.Location = new System.Drawing.Point(332, 370);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 113;
            this.b_modificar.Text = "&Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Visible = false;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(13, 370);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 112;
            this.b_agregar.Text = "&Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // GridCompras
            // 
            this.GridCompras.AllowUserToAddRows = false;
            this.GridCompras.AllowUserToDeleteRows = false;
            this.GridCompras.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridCompras.Location = new System.Drawing.Point(13, 57);
            this.GridCompras.Name = "GridCompras";
            this.GridCompras.ReadOnly = true;
            this.GridCompras.Size = new System.Drawing.Size(641, 307);
            this.GridCompras.TabIndex = 118;
            this.GridCompras.DoubleClick += new System.EventHandler(this.GridCompras_DoubleClick);
            // 
            // b_importarexportar
            // 
            this.b_importarexportar.Location = new System.Drawing.Point(332, 370);
            this.b_importarexportar.Name = "b_importarexportar";
            this.b_importarexportar.Size = new System.Drawing.Size(75, 23);
            this.b_importarexportar.TabIndex = 141;
            this.b_importarexportar.Text = "&Exportar";
            this.b_importarexportar.Click += new System.EventHandler(this.b_importarexportar_Click);
            // 
            // formEntradas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 408);
            this.ControlBox = false;
            this.Controls.Add(this.b_importarexportar);
            this.Controls.Add(this.t_anio);
            this.Controls.Add(this.t_mes);
            this.Controls.Add(this.l_anio);
            this.Controls.Add(this.l_mes);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.GridCompras);
            this.Name = "formEntradas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Entradas";
            this.Load += new System.EventHandler(this.formEntradas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridCompras)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        
    }
}
