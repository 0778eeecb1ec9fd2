/*
 * Lists, adds, edits and deletes supplier rows, with the shared Globales.mp_clientes slots as the
 * channel to the capture dialog. Searches run on Enter: busca builds a LIKE pattern from the box
 * of the visible tab, and actualiza_proveedor rebuilds that tab's grid. The Modificar and Eliminar
 * buttons follow whether the visible grid has rows. Editing reloads the full row by key, copies it
 * into the slots, shows the dialog and issues an UPDATE only if a non-key field differs. Adding
 * proposes the next numeric key and inserts through Conexion.guarda_dato_grilla, and both paths
 * empty the slots afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Supplier catalogue (table proveedores), laid out as the client catalogue: an alphabetical
    /// tab (names that begin with) and a search tab (names that contain), with Agregar, Modificar,
    /// Eliminar and Imprimir. Records are captured in formCatalogosClientesAgrega under a supplier
    /// title, which exchanges them through Globales.mp_clientes in the proveedores order.
    /// </summary>
    public partial class formCatalogosProveedores : Form
    {
        /// <summary>
        /// The proveedores columns in the order of the Globales.mp_clientes slots.
        /// </summary>
        private static readonly string[] campos = { "clave", "nombre", "nombre2", "direccion", "ciudad", "estado", "telefono", "telefono2", "cp", "rfc", "mail", "web" };

        public formCatalogosProveedores()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside the quoted literals of the INSERT
        /// built by b_agregar_Click, turning a'b into a''b. A null stays null, and string
        /// concatenation turns it into an empty literal ''.
        /// </summary>
        private static string escapa(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Fills datagrid with the suppliers whose name is LIKE m_patron.
        /// </summary>
        private void actualiza_proveedor(DataGridView datagrid, string m_patron)
        {
            // Columns are cleared and rebuilt on each call, so repeated searches start from the
            // same five columns with fixed widths.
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

            // The pattern travels as a parameter, so its wildcards come from busca; rows are
            // ordered by clave, not by name, on both tabs.
            datagrid.DataSource = function.inicia_parametros("SELECT clave, nombre, direccion, ciudad, telefono FROM proveedores WHERE nombre LIKE ? ORDER BY clave", "proveedores", m_patron);
            b_modificar.Enabled = b_Eliminar.Enabled = datagrid.Rows.Count > 0;
        }

        // Runs the search of the tab shown with the text of its box; an empty box empties the grid.
        private void busca()
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // For a box holding Ab, the first tab searches Ab%, names starting with Ab, and
                // the second %Ab%, names containing Ab anywhere.
                if (t_comienzo.Text != "") actualiza_proveedor(dgv_proveedores_orden, t_comienzo.Text + "%");
                else dgv_proveedores_orden.Columns.Clear();
            }
            else
            {
                if (t_palabra.Text != "") actualiza_proveedor(dgv_proveedores_busqueda, "%" + t_palabra.Text + "%");
                else dgv_proveedores_busqueda.Columns.Clear();
            }
            // Recomputed here because the empty-box branch skips actualiza_proveedor, the other
            // place the buttons are set.
            b_modificar.Enabled = b_Eliminar.Enabled = grilla().Rows.Count > 0;
        }

        private DataGridView grilla()
        {
            // Index 0 is the alphabetical tab, the first page added to tabControl1.
            return tabControl1.SelectedIndex == 0 ? dgv_proveedores_orden : dgv_proveedores_busqueda;
        }

        private void modifica(DataGridView datagrid)
        {
            // The grid holds only five columns, so the whole row is fetched again by the key in
            // the current row's clave cell; if that row is gone, nothing opens.
            DataTable dt_proveedor = function.inicia_parametros("SELECT * FROM proveedores WHERE clave = ?", "proveedores", datagrid.Rows[datagrid.CurrentRow.Index].Cells["clave"].Value);
            if (dt_proveedor == null || dt_proveedor.Rows.Count == 0) return;

            // Raised only for the length of this edit and lowered at the end, whatever the dialog
            // returns.
            Globales.mp_ban_clientes = true;
            // Slot i takes column campos[i]; ToString turns a database null into an empty string,
            // so the later comparison sees "" rather than DBNull.
            for (int i = 0; i < campos.Length; i++)
                Globales.mp_clientes[i] = dt_proveedor.Rows[0][campos[i]].ToString();

            formCatalogosClientesAgrega form_detalle = new formCatalogosClientesAgrega();
            form_detalle.mp_titulo = "Datos del proveedor";
            form_detalle.ShowDialog();

            // An empty key slot after the dialog is taken as nothing to save.
            if (Globales.mp_clientes[0] != "")
            {
                bool cambio = false;
                // The loop starts at 1 so the key is not compared; the UPDATE locates the row with
                // the key read from the database, not with slot 0.
                for (int i = 1; i < campos.Length; i++)
                    if (Globales.mp_clientes[i] != dt_proveedor.Rows[0][campos[i]].ToString()) cambio = true;
                if (cambio)
                {
                    // Parameters follow the SET list, slots 1 to 11, with the loaded key last for
                    // the WHERE.
                    function.ejecuta_parametros("UPDATE proveedores SET nombre = ?, nombre2 = ?, direccion = ?, ciudad = ?, estado = ?, telefono = ?, telefono2 = ?, cp = ?, rfc = ?, mail = ?, web = ? WHERE clave = ?",
                        Globales.mp_clientes[1], Globales.mp_clientes[2], Globales.mp_clientes[3], Globales.mp_clientes[4], Globales.mp_clientes[5], Globales.mp_clientes[6],
                        Globales.mp_clientes[7], Globales.mp_clientes[8], Globales.mp_clientes[9], Globales.mp_clientes[10], Globales.mp_clientes[11], dt_proveedor.Rows[0]["clave"]);
                    busca();
                }
            }
            Globales.mp_ban_clientes = false;
            // Every slot is left empty, so the next dialog opened from this form starts with no
            // values from this edit.
            for (int k = 0; k < Globales.mp_clientes.Length; k++) Globales.mp_clientes[k] = "";
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            // The proposed key is the largest existing clave plus one, so a maximum of 41 gives
            // 42. On an empty table MAX returns null, its ToString is empty, and the key stays 1.
            DataTable dt_proveedor = function.inicia("SELECT MAX(clave) AS id FROM proveedores", "proveedores");
            string p_id = "1";
            if (dt_proveedor != null && dt_proveedor.Rows.Count > 0 && dt_proveedor.Rows[0]["id"].ToString() != "")
                p_id = (Convert.ToInt32(dt_proveedor.Rows[0]["id"].ToString()) + 1).ToString();

            formCatalogosClientesAgrega form_detalle = new formCatalogosClientesAgrega();
            form_detalle.mp_titulo = "Datos del proveedor";
            form_detalle.mp_clave = p_id;
            form_detalle.ShowDialog();

            if (Globales.mp_clientes[0] != "")
            {
                Conexion conexion = new Conexion();
                // The refresh runs only when guarda_dato_grilla returns true; it receives slot 0
                // along with the strings proveedores and clave.
                if (!conexion.guarda_dato_grilla("SELECT clave FROM proveedores ORDER BY clave",
                    "INSERT INTO proveedores (clave, nombre, nombre2, direccion, ciudad, estado, telefono, telefono2, cp, rfc, mail, web) VALUES ('"
                    + escapa(Globales.mp_clientes[0]) + "', '" + escapa(Globales.mp_clientes[1]) + "', '" + escapa(Globales.mp_clientes[2]) + "', '"
                    + escapa(Globales.mp_clientes[3]) + "', '" + escapa(Globales.mp_clientes[4]) + "', '" + escapa(Globales.mp_clientes[5]) + "', '"
                    + escapa(Globales.mp_clientes[6]) + "', '" + escapa(Globales.mp_clientes[7]) + "', '" + escapa(Globales.mp_clientes[8]) + "', '"
                    + escapa(Globales.mp_clientes[9]) + "', '" + escapa(Globales.mp_clientes[10]) + "', '" + escapa(Globales.mp_clientes[11]) + "')",
                    Globales.mp_clientes[0], "proveedores", "clave"))
                {
                    // The new supplier is shown by its name in the tab in use.
                    if (tabControl1.SelectedIndex == 0) t_comienzo.Text = Globales.mp_clientes[1];
                    else t_palabra.Text = Globales.mp_clientes[1];
                    busca();
                }
                // The slots are emptied whether or not the insert succeeded.
                for (int k = 0; k < Globales.mp_clientes.Length; k++) Globales.mp_clientes[k] = "";
            }
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (grilla().CurrentRow != null) modifica(grilla());
        }

        private void b_Eliminar_Click(object sender, EventArgs e)
        {
            DataGridView datagrid = grilla();
            if (datagrid.CurrentRow == null) return;
            // Nothing is deleted unless the user answers OK to the prompt that names the key.
            if (MessageBox.Show("¿Está seguro que desea eliminar el proveedor " + datagrid.Rows[datagrid.CurrentRow.Index].Cells["clave"].Value.ToString() + "?", "¿Borrar registro?",
                  MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
            {
                function.ejecuta_parametros("DELETE FROM proveedores WHERE clave = ?", datagrid.Rows[datagrid.CurrentRow.Index].Cells["clave"].Value);
                busca();
            }
        }

        private void b_imprimir_Click(object sender, EventArgs e)
        {
            formReporteClientesProveedoresFiltro formReporte = new formReporteClientesProveedoresFiltro();
            formReporte.m_tipo = "proveedores";
            formReporte.ShowDialog();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs does not search again; it only matches the buttons to the rows
            // already in the grid now shown.
            b_modificar.Enabled = b_Eliminar.Enabled = grilla().Rows.Count > 0;
        }

        private void dgv_proveedores_orden_DoubleClick(object sender, EventArgs e)
        {
            // A double-click edits the current row, the same as Modificar, but only when the grid
            // has rows.
            if (dgv_proveedores_orden.Rows.Count > 0) modifica(dgv_proveedores_orden);
        }

        private void dgv_proveedores_busqueda_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_proveedores_busqueda.Rows.Count > 0) modifica(dgv_proveedores_busqueda);
        }

        private void t_comienzo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Searches run only on Enter, not as each character is typed.
            if ('\r' == e.KeyChar) busca();
        }

        private void t_palabra_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar) busca();
        }
    }
}
