/*
 * A Windows Forms screen for browsing, adding, editing and deleting rows of the clientes table.
 * Two tabs each hold a grid: the first is filled by a prefix match on nombre and the second by a
 * substring match, each run when Enter is pressed in its text box. Adding and editing go through a
 * modal detail dialog that shares data through the static Globales.mp_clientes array and the
 * mp_ban_clientes flag. This form fills the array before opening the dialog, reads it back after
 * ShowDialog returns, and writes nothing when the first element comes back empty. After each
 * change, muestra_control resets the active tab's search box and sets the Modify and Delete
 * buttons from whether that tab's grid still has rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formCatalogosClientes : Form
    {
        public formCatalogosClientes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, for example
        /// it's becomes it''s; a null input is returned as null.
        /// </summary>
        private static string escapa(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Fills the search-tab grid with every client whose nombre contains the text in t_palabra
        /// anywhere. The grid is rebuilt from scratch on each call, and the Modify and Delete
        /// buttons follow the resulting row count.
        /// </summary>
        private void actualiza_cliente_palabra(DataGridView datagrid)
        {
            string query;
            Globales globales = new Globales();

            // Removing the old columns first keeps repeated searches from stacking another five
            // columns onto the grid each time AddRange runs.
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;

            DataGridViewTextBoxColumn v0 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn v1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn v2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn v3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn v4 = new DataGridViewTextBoxColumn();

            // Each DataPropertyName must equal a column name in the query result, which is why the
            // SELECT aliases calle to direccion and localidad to ciudad.
            v0.Name = "clave";
            v0.DataPropertyName = "clave";
            v0.HeaderText = "Clave";
            v0.Width = 70;
            v0.SortMode = DataGridViewColumnSortMode.NotSortable;
            v1.Name = "nombre";
            v1.DataPropertyName = "nombre";
            v1.HeaderText = "Nombre";
            v1.Width = 350;
            v1.SortMode = DataGridViewColumnSortMode.NotSortable;
            v2.Name = "direccion";
            v2.DataPropertyName = "direccion";
            v2.HeaderText = "Dirección";
            v2.Width = 350;
            v2.SortMode = DataGridViewColumnSortMode.NotSortable;
            v3.Name = "ciudad";
            v3.DataPropertyName = "ciudad";
            v3.HeaderText = "Ciudad";
            v3.Width = 150;
            v3.SortMode = DataGridViewColumnSortMode.NotSortable;
            v4.Name = "telefono";
            v4.DataPropertyName = "telefono";
            v4.HeaderText = "Teléfono";
            v4.Width = 90;
            v4.SortMode = DataGridViewColumnSortMode.NotSortable;

            datagrid.Columns.AddRange(v0, v1, v2, v3, v4);

            // The text is wrapped in percent signs on both sides, so typing ana matches Mariana as
            // well as Ana. Rows are ordered by clave because sorting is turned off on every
            // column.
            query = "SELECT clave, nombre, calle AS direccion, localidad AS ciudad, telefono "
                + "FROM clientes "
                + "WHERE nombre LIKE '%" + escapa(t_palabra.Text) + "%' "
                + "ORDER BY clave";

            datagrid.DataSource = globales.inicia_clientes(query, "clientes");
            // The buttons are enabled only when rows came back, so the Modify and Delete handlers
            // have a current row to read the key from.
            if (datagrid.Rows.Count > 0)
            {
                b_modificar.Enabled = b_Eliminar.Enabled = true;
            }
            else
            {
                b_modificar.Enabled = b_Eliminar.Enabled = false;
            }
        }

        /// <summary>
        /// Same grid layout and binding as actualiza_cliente_palabra, but it filters the
        /// ordered-tab grid by names that begin with the text in t_comienzo.
        /// </summary>
        private void actualiza_cliente_comienza(DataGridView datagrid)
        {
            string query;
            Globales globales = new Globales();

            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;

            DataGridViewTextBoxColumn v0 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn v1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn v2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn v3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn v4 = new DataGridViewTextBoxColumn();

            v0.Name = "clave";
            v0.DataPropertyName = "clave";
            v0.HeaderText = "Clave";
            v0.Width = 70;
            v0.SortMode = DataGridViewColumnSortMode.NotSortable;
            v1.Name = "nombre";
            v1.DataPropertyName = "nombre";
            v1.HeaderText = "Nombre";
            v1.Width = 350;
            v1.SortMode = DataGridViewColumnSortMode.NotSortable;
            v2.Name = "direccion";
            v2.DataPropertyName = "direccion";
            v2.HeaderText = "Dirección";
            v2.Width = 350;
            v2.SortMode = DataGridViewColumnSortMode.NotSortable;
            v3.Name = "ciudad";
            v3.DataPropertyName = "ciudad";
            v3.HeaderText = "Ciudad";
            v3.Width = 150;
            v3.SortMode = DataGridViewColumnSortMode.NotSortable;
            v4.Name = "telefono";
            v4.DataPropertyName = "telefono";
            v4.HeaderText = "Teléfono";
            v4.Width = 90;
            v4.SortMode = DataGridViewColumnSortMode.NotSortable;

            datagrid.Columns.AddRange(v0, v1, v2, v3, v4);

            // Only a trailing percent sign is added, so typing ana matches Ana and Anabel but not
            // Mariana.
            query = "SELECT clave, nombre, calle AS direccion, localidad AS ciudad, telefono "
                + "FROM clientes "
                + "WHERE nombre LIKE '" + escapa(t_comienzo.Text) + "%' "
                + "ORDER BY clave";

            datagrid.DataSource = globales.inicia_clientes(query, "clientes");
            if (datagrid.Rows.Count > 0)
            {
                b_modificar.Enabled = b_Eliminar.Enabled = true;
            }
            else
            {
                b_modificar.Enabled = b_Eliminar.Enabled = false;
            }
        }

        /// <summary>
        /// Edits the client in the current row of the given grid. It reloads the full row by key,
        /// copies 13 fields into Globales.mp_clientes, and shows the detail dialog. When the dialog
        /// returns, it sends an UPDATE only if some field differs from the loaded values. The
        /// caller must make sure the grid has a current row, and the key must still exist, because
        /// Rows[0] is read without a check.
        /// </summary>
        private void modifica(DataGridView datagrid)
        {
            DataTable dt_produc;
            string query;

            // The key from the first cell is concatenated without quotes, so the comparison is
            // made against the raw cell text.
            query = "SELECT * FROM clientes WHERE clave = "
                + datagrid.Rows[datagrid.CurrentRow.Index].Cells[0].Value.ToString();

            dt_produc = function.inicia(query, "clientes");

            // The flag stays set only while the dialog is open; it is cleared again after the
            // dialog closes, whether or not anything was saved.
            Globales.mp_ban_clientes = true;
            // Index order is 0 clave, 1 nombre, 2 nombre2, 3 calle, 4 colonia, 5 localidad, 6
            // estado, 7 telefono, 8 telefono2, 9 cp, 10 rfc, 11 mail, 12 web. The comparison, the
            // UPDATE and the INSERT in b_agregar_Click all use this same order.
            Globales.mp_clientes[0] = dt_produc.Rows[0]["clave"].ToString();
            Globales.mp_clientes[1] = dt_produc.Rows[0]["nombre"].ToString();
            Globales.mp_clientes[2] = dt_produc.Rows[0]["nombre2"].ToString();
            Globales.mp_clientes[3] = dt_produc.Rows[0]["calle"].ToString();
            Globales.mp_clientes[4] = dt_produc.Rows[0]["colonia"].ToString();
            Globales.mp_clientes[5] = dt_produc.Rows[0]["localidad"].ToString();
            Globales.mp_clientes[6] = dt_produc.Rows[0]["estado"].ToString();
            Globales.mp_clientes[7] = dt_produc.Rows[0]["telefono"].ToString();
            Globales.mp_clientes[8] = dt_produc.Rows[0]["telefono2"].ToString();
            Globales.mp_clientes[9] = dt_produc.Rows[0]["cp"].ToString();
            Globales.mp_clientes[10] = dt_produc.Rows[0]["rfc"].ToString();
            Globales.mp_clientes[11] = dt_produc.Rows[0]["mail"].ToString();
            Globales.mp_clientes[12] = dt_produc.Rows[0]["web"].ToString();

            formCatalogosClientesAgrega form_detalle_clientes = new formCatalogosClientesAgrega();
            form_detalle_clientes.mp_titulo = "Datos del cliente";
            form_detalle_clientes.ShowDialog();

            // An empty key in slot 0 after the dialog closes means there is nothing to save.
            if (Globales.mp_clientes[0] != "")
            {
                // Each field is compared with the value loaded before the dialog opened, so
                // closing an unchanged dialog sends no UPDATE and leaves the screen as it was.
                if ((Globales.mp_clientes[0] != dt_produc.Rows[0]["clave"].ToString()) ||
                    (Globales.mp_clientes[1] != dt_produc.Rows[0]["nombre"].ToString()) ||
                    (Globales.mp_clientes[2] != dt_produc.Rows[0]["nombre2"].ToString()) ||
                    (Globales.mp_clientes[3] != dt_produc.Rows[0]["calle"].ToString()) ||
                    (Globales.mp_clientes[4] != dt_produc.Rows[0]["colonia"].ToString()) ||
                    (Globales.mp_clientes[5] != dt_produc.Rows[0]["localidad"].ToString()) ||
                    (Globales.mp_clientes[6] != dt_produc.Rows[0]["estado"].ToString()) ||
                    (Globales.mp_clientes[7] != dt_produc.Rows[0]["telefono"].ToString()) ||
                    (Globales.mp_clientes[8] != dt_produc.Rows[0]["telefono2"].ToString()) ||
                    (Globales.mp_clientes[9] != dt_produc.Rows[0]["cp"].ToString()) ||
                    (Globales.mp_clientes[10] != dt_produc.Rows[0]["rfc"].ToString()) ||
                    (Globales.mp_clientes[11] != dt_produc.Rows[0]["mail"].ToString()) ||
                    (Globales.mp_clientes[12] != dt_produc.Rows[0]["web"].ToString()))
                {
                    // Every column, clave included, is set from the array, and each value passes
                    // through escapa.
                    query = "UPDATE clientes "
                                + "SET clave = '" + escapa(Globales.mp_clientes[0])
                                + "', nombre = '" + escapa(Globales.mp_clientes[1])
                                + "', nombre2 = '" + escapa(Globales.mp_clientes[2])
                                + "', calle = '" + escapa(Globales.mp_clientes[3])
                                + "', colonia = '" + escapa(Globales.mp_clientes[4])
                                + "', localidad = '" + escapa(Globales.mp_clientes[5])
                                + "', estado = '" + escapa(Globales.mp_clientes[6])
                                + "', telefono = '" + escapa(Globales.mp_clientes[7])
                                + "', telefono2 = '" + escapa(Globales.mp_clientes[8])
                                + "', cp = '" + escapa(Globales.mp_clientes[9])
                                + "', rfc = '" + escapa(Globales.mp_clientes[10])
                                + "', mail = '" + escapa(Globales.mp_clientes[11])
                                + "', web = '" + escapa(Globales.mp_clientes[12])
                                + "' WHERE clave='" + escapa(Globales.mp_clientes[0]) + "'";
                    function.ejecuta(query);

                    // muestra_control clears the active tab's search box and recomputes the
                    // buttons; it does not run the grid's query again.
                    muestra_control(this.tabControl1.SelectedIndex);
                }
            }
            // The array and flag are reset so the next dialog opened from this form starts empty.
            Globales.mp_ban_clientes = false;
            for (int k = 0; k < 12; k++) Globales.mp_clientes[k] = "";
        }

        private void formCatalogosClientes_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tab 0 is the prefix tab and tab 1 is the substring tab; any other index changes nothing.
        /// </summary>
        private void muestra_control(int index)
        {
            switch (index)
            {
                case 0:
                    muestra_tab1();
                    break;
                case 1:
                    muestra_tab2();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the substring search box but keeps the rows already shown, so the buttons follow
        /// whatever rows remain in dgv_clientes_busqueda.
        /// </summary>
        private void muestra_tab2()
        {
            t_palabra.Text = "";
            if (dgv_clientes_busqueda.Rows.Count > 0)
            {
                b_modificar.Enabled = b_Eliminar.Enabled = true;
            }
            else
            {
                b_modificar.Enabled = b_Eliminar.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the prefix search box but keeps the rows already shown, so the buttons follow
        /// whatever rows remain in dgv_clientes_orden.
        /// </summary>
        private void muestra_tab1()
        {
            t_comienzo.Text = "";
            if (dgv_clientes_orden.Rows.Count > 0)
            {
                b_modificar.Enabled = b_Eliminar.Enabled = true;
            }
            else
            {
                b_modificar.Enabled = b_Eliminar.Enabled = false;
            }
        }

        private void t_comienzo_TextChanged(object sender, EventArgs e)
        {
        }

        private void t_palabra_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Proposes MAX(clave)+1 as the new key and opens the detail dialog. If the dialog returns
        /// a key, it inserts the row and then runs the active tab's search for the new name.
        /// Example: a largest key of 41 gives 42. On an empty table, MAX yields NULL, which turns
        /// into an empty string, then 0, then 1. A non-numeric stored key makes Convert.ToInt64
        /// throw.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            string p_id;
            DataTable dt_cliente;

            dt_cliente = function.inicia("SELECT MAX(clave) AS id FROM clientes", "clientes");
            p_id = "";
            if (dt_cliente.Rows.Count > 0)
                p_id = (Convert.ToInt64((dt_cliente.Rows[0]["id"].ToString() != "") ? dt_cliente.Rows[0]["id"].ToString() : "0") + 1).ToString();
            else p_id = "1";

            // mp_clave hands the proposed key to the dialog, which returns the entered values
            // through Globales.mp_clientes.
            formCatalogosClientesAgrega form_detalle_clientes = new formCatalogosClientesAgrega();
            form_detalle_clientes.mp_titulo = "Datos del cliente";
            form_detalle_clientes.mp_clave = p_id;
            form_detalle_clientes.ShowDialog();

            if (Globales.mp_clientes[0] != "")
            {
                // guarda_dato_grilla receives the key-list query, the INSERT, the new key, the
                // table name and the key column. The grid refresh below runs only when it returns
                // false.
                Conexion conexion = new Conexion();
                if (!conexion.guarda_dato_grilla(
                    "SELECT clave FROM clientes ORDER BY clave",
                    "INSERT INTO clientes (clave, nombre, nombre2, calle, colonia, localidad, estado, telefono, telefono2, cp, rfc, mail, web) "
                    + "VALUES ('" + escapa(Globales.mp_clientes[0])
                    + "', '" + escapa(Globales.mp_clientes[1])
                    + "', '" + escapa(Globales.mp_clientes[2])
                    + "', '" + escapa(Globales.mp_clientes[3])
                    + "', '" + escapa(Globales.mp_clientes[4])
                    + "', '" + escapa(Globales.mp_clientes[5])
                    + "', '" + escapa(Globales.mp_clientes[6])
                    + "', '" + escapa(Globales.mp_clientes[7])
                    + "', '" + escapa(Globales.mp_clientes[8])
                    + "', '" + escapa(Globales.mp_clientes[9])
                    + "', '" + escapa(Globales.mp_clientes[10])
                    + "', '" + escapa(Globales.mp_clientes[11])
                    + "', '" + escapa(Globales.mp_clientes[12])
                    + "')", Globales.mp_clientes[0], "clientes", "clave"))
                {
                    // muestra_control first empties the search box. The box is then set to the new
                    // client's name and the search runs again, so the new row shows up. For
                    // example, adding Ana on tab 0 lists every name starting with Ana.
                    muestra_control(this.tabControl1.SelectedIndex);

                    if (this.tabControl1.SelectedIndex == 0)
                    {
                        t_comienzo.Text = Globales.mp_clientes[1];
                        // A blank name skips the query and just clears the grid's columns, and the
                        // buttons are then set from the row count.
                        if (t_comienzo.Text != "") actualiza_cliente_comienza(dgv_clientes_orden);
                        else dgv_clientes_orden.Columns.Clear();

                        if (dgv_clientes_orden.Rows.Count > 0)
                        {
                            b_modificar.Enabled = b_Eliminar.Enabled = true;
                        }
                        else
                        {
                            b_modificar.Enabled = b_Eliminar.Enabled = false;
                        }
                    }
                    else
                        if (this.tabControl1.SelectedIndex == 1)
                        {
                            t_palabra.Text = Globales.mp_clientes[1];
                            if (t_palabra.Text != "") actualiza_cliente_palabra(dgv_clientes_busqueda);
                            else dgv_clientes_busqueda.Columns.Clear();

                            if (dgv_clientes_busqueda.Rows.Count > 0)
                            {
                                b_modificar.Enabled = b_Eliminar.Enabled = true;
                            }
                            else
                            {
                                b_modificar.Enabled = b_Eliminar.Enabled = false;
                            }
                        }
                }
                // Cleared whether or not the insert went through, so the next dialog opens with
                // empty fields.
                for (int k = 0; k < 12; k++) Globales.mp_clientes[k] = "";
            }
        }

        /// <summary>
        /// Edits the current row of the grid on the visible tab; with any other tab selected,
        /// nothing happens.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0) modifica(dgv_clientes_orden);
            else if (tabControl1.SelectedIndex == 1) modifica(dgv_clientes_busqueda);
        }

        /// <summary>
        /// Asks for confirmation, showing the key from the current row, then deletes by that key.
        /// It reruns the tab's search with the text still in the box and finally resets the box and
        /// the buttons. It needs a current row; the button is disabled whenever the grid is empty.
        /// </summary>
        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            string query;

            if (tabControl1.SelectedIndex == 0)
            {
                if (MessageBox.Show("¿Está seguro que desea eliminar el cliente " + dgv_clientes_orden.Rows[dgv_clientes_orden.CurrentRow.Index].Cells[0].Value.ToString() + "?", "¿Borrar registro?",
                      MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
                {
                    // The key is appended without quotes, like the SELECT in modifica.
                    query = "DELETE FROM clientes WHERE clave=" + dgv_clientes_orden.Rows[dgv_clientes_orden.CurrentRow.Index].Cells[0].Value.ToString();
                    function.ejecuta(query);
                    // The search reruns before muestra_control clears t_comienzo, so it still uses
                    // the text that produced the list.
                    actualiza_cliente_comienza(dgv_clientes_orden);

                    muestra_control(this.tabControl1.SelectedIndex);
                }
            }
            else
            {
                if (tabControl1.SelectedIndex == 1)
                {
                    if (MessageBox.Show("¿Está seguro que desea eliminar el cliente " + dgv_clientes_busqueda.Rows[dgv_clientes_busqueda.CurrentRow.Index].Cells[0].Value.ToString() + "?", "¿Borrar registro?",
                          MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
                    {
                        query = "DELETE FROM clientes WHERE clave=" + dgv_clientes_busqueda.Rows[dgv_clientes_busqueda.CurrentRow.Index].Cells[0].Value.ToString();
                        function.ejecuta(query);
                        // The search reruns before muestra_control clears t_palabra, so it still
                        // uses the text that produced the list.
                        actualiza_cliente_palabra(dgv_clientes_busqueda);

                        muestra_control(this.tabControl1.SelectedIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Switching tabs clears the newly shown tab's search box and recomputes the buttons from
        /// its grid, because the two tabs share one pair of buttons.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            muestra_control(this.tabControl1.SelectedIndex);
        }

        /// <summary>
        /// A double-click does the same as Modify, but only when the grid has rows, since modifica
        /// reads CurrentRow without a check.
        /// </summary>
        private void dgv_clientes_orden_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_clientes_orden.Rows.Count > 0) modifica(dgv_clientes_orden);
        }

        private void dgv_clientes_busqueda_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_clientes_busqueda.Rows.Count > 0) modifica(dgv_clientes_busqueda);
        }

        /// <summary>
        /// Opens the report filter dialog for clients as a modal window; m_tipo tells it which
        /// table to report on.
        /// </summary>
        private void b_imprimir_Click(object sender, EventArgs e)
        {
            formReporteClientesProveedoresFiltro formReporte = new formReporteClientesProveedoresFiltro();
            formReporte.m_tipo = "clientes";
            formReporte.ShowDialog();
        }

        /// <summary>
        /// Runs the prefix search when Enter is pressed (Keys.Enter converts to the carriage-return
        /// character). An empty box clears the grid's columns instead of querying. In both cases
        /// the buttons then follow the grid's row count.
        /// </summary>
        private void t_comienzo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToChar(Keys.Enter) == e.KeyChar)
            {
                if (t_comienzo.Text != "") actualiza_cliente_comienza(dgv_clientes_orden);
                else dgv_clientes_orden.Columns.Clear();

                if (dgv_clientes_orden.Rows.Count > 0)
                {
                    b_modificar.Enabled = b_Eliminar.Enabled = true;
                }
                else
                {
                    b_modificar.Enabled = b_Eliminar.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs the substring search when Enter is pressed. An empty box clears the grid's columns
        /// instead of querying, and the buttons then follow the row count.
        /// </summary>
        private void t_palabra_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToChar(Keys.Enter) == e.KeyChar)
            {
                if (t_palabra.Text != "") actualiza_cliente_palabra(dgv_clientes_busqueda);
                else dgv_clientes_busqueda.Columns.Clear();

                if (dgv_clientes_busqueda.Rows.Count > 0)
                {
                    b_modificar.Enabled = b_Eliminar.Enabled = true;
                }
                else
                {
                    b_modificar.Enabled = b_Eliminar.Enabled = false;
                }
            }
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
        }
    }
}
