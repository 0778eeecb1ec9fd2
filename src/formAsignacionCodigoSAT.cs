using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Assigns the SAT keys that invoices need (articulos.claveproductosat and claveunidadsat) to
    /// many articles at once: the articles are listed by group (choosing a group proposes the keys
    /// of that group) or only those still without a key; the keys typed or found in the SAT
    /// catalogues (productossat, c_claveunidad, through formBuscarEnCatalogo) are written to the
    /// selected rows. An empty key box leaves that key as it is.
    /// </summary>
    public partial class formAsignacionCodigoSAT : Form
    {
        private DataTable m_grupos;

        public formAsignacionCodigoSAT()
        {
            InitializeComponent();
        }

        private void formAsignacionCodigoSAT_Load(object sender, EventArgs e)
        {
            // The fixed columns are built, with AutoGenerateColumns off, before the first binding
            // that the index change below triggers.
            crea_columnas();
            m_grupos = function.inicia("SELECT grupo, descripcion, claveproductosat, claveunidadsat FROM grupos ORDER BY descripcion", "grupos");
            cb_grupo.Items.Add("(Todos)");
            if (m_grupos != null)
                foreach (DataRow row in m_grupos.Rows)
                    cb_grupo.Items.Add(row["descripcion"].ToString());
            // Moving the index from -1 to 0 raises SelectedIndexChanged, which loads every article
            // and leaves the key boxes untouched.
            cb_grupo.SelectedIndex = 0;
        }

        private void crea_columnas()
        {
            dgv_articulos.Columns.Clear();
            dgv_articulos.AutoGenerateColumns = false;
            dgv_articulos.RowHeadersVisible = false;
            // Each row holds the column and field name, the header, and the width in pixels as
            // text parsed below. The name equals the query field, so b_asignar_Click can read
            // Cells["codigo"].
            string[,] m_columnas = { { "codigo", "Código", "110" }, { "descripcion", "Descripción", "300" }, { "unidad", "Unidad", "70" },
                { "claveproductosat", "Clave producto SAT", "130" }, { "claveunidadsat", "Clave unidad SAT", "120" } };
            for (int i = 0; i < m_columnas.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn m_columna = new DataGridViewTextBoxColumn();
                m_columna.Name = m_columnas[i, 0];
                m_columna.DataPropertyName = m_columnas[i, 0];
                m_columna.HeaderText = m_columnas[i, 1];
                m_columna.Width = Convert.ToInt32(m_columnas[i, 2]);
                // Header clicks cannot reorder the rows, so they keep the ORDER BY descripcion of
                // the query.
                m_columna.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv_articulos.Columns.Add(m_columna);
            }
        }

        private void carga_articulos()
        {
            // Conditions are joined with AND, and with none there is no WHERE. Example: group code
            // O'K plus the checkbox gives WHERE grupo = 'O''K' AND (...), with the quote doubled.
            List<string> m_condiciones = new List<string>();
            if (cb_grupo.SelectedIndex > 0)
                m_condiciones.Add("grupo = '" + m_grupos.Rows[cb_grupo.SelectedIndex - 1]["grupo"].ToString().Replace("'", "''") + "'");
            if (ch_sinclave.Checked)
                m_condiciones.Add("(claveproductosat IS NULL OR claveproductosat = '' OR claveunidadsat IS NULL OR claveunidadsat = '')");
            dgv_articulos.DataSource = function.inicia("SELECT codigo, descripcion, unidad, claveproductosat, claveunidadsat FROM articulos" +
                (m_condiciones.Count > 0 ? " WHERE " + string.Join(" AND ", m_condiciones.ToArray()) : "") + " ORDER BY descripcion", "articulos");
            // After every load nothing is selected, so an assignment always needs a fresh
            // selection.
            dgv_articulos.ClearSelection();
        }

        private void cb_grupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_grupo.SelectedIndex > 0)
            {
                t_claveproductosat.Text = m_grupos.Rows[cb_grupo.SelectedIndex - 1]["claveproductosat"].ToString();
                t_claveunidadsat.Text = m_grupos.Rows[cb_grupo.SelectedIndex - 1]["claveunidadsat"].ToString();
            }
            carga_articulos();
        }

        private void ch_sinclave_CheckedChanged(object sender, EventArgs e)
        {
            carga_articulos();
        }

        private void b_todos_Click(object sender, EventArgs e)
        {
            dgv_articulos.SelectAll();
        }

        private void b_buscarproducto_Click(object sender, EventArgs e)
        {
            formBuscarEnCatalogo a = new formBuscarEnCatalogo();
            // m_tipo selects which catalogue the search form shows. The chosen key is copied only
            // when the dialog closes with OK.
            a.m_tipo = Globales.m_catproductos;
            a.ShowDialog();
            if (a.DialogResult == DialogResult.OK)
                t_claveproductosat.Text = a.m_claveseleccionada;
        }

        private void b_buscarunidad_Click(object sender, EventArgs e)
        {
            formBuscarEnCatalogo a = new formBuscarEnCatalogo();
            a.m_tipo = Globales.m_catunidades;
            a.ShowDialog();
            if (a.DialogResult == DialogResult.OK)
                t_claveunidadsat.Text = a.m_claveseleccionada;
        }

        private void b_asignar_Click(object sender, EventArgs e)
        {
            // Keys are trimmed and upper-cased before the catalogue check and the write, so " h87
            // " is checked and stored as "H87".
            string m_producto = t_claveproductosat.Text.Trim().ToUpper();
            string m_unidad = t_claveunidadsat.Text.Trim().ToUpper();
            if (dgv_articulos.SelectedRows.Count == 0)
            {
                MessageBox.Show("Seleccione los artículos a los que se asignarán las claves.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // At least one key is required. An empty key is left out of the SET clause below,
            // which keeps the stored value.
            if (m_producto == "" && m_unidad == "")
            {
                MessageBox.Show("Indique la clave de producto o servicio, la clave de unidad o ambas.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A typed key must exist in its catalogue table. The first key that fails stops the
            // process before anything is written.
            if (m_producto != "" && !function.existe("SELECT clave FROM productossat WHERE clave = '" + m_producto.Replace("'", "''") + "'"))
            {
                MessageBox.Show("La clave de producto o servicio " + m_producto + " no está en el catálogo del SAT.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_unidad != "" && !function.existe("SELECT clave FROM c_claveunidad WHERE clave = '" + m_unidad.Replace("'", "''") + "'"))
            {
                MessageBox.Show("La clave de unidad " + m_unidad + " no está en el catálogo del SAT.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The SET list holds only the non-empty keys. Both keys give "SET claveproductosat =
            // ?, claveunidadsat = ? WHERE codigo = ?", and only a unit key gives "SET
            // claveunidadsat = ? WHERE codigo = ?". OleDb binds ? markers by position, so the
            // parameters below must be added in this same order.
            string m_sql = "UPDATE articulos SET " + (m_producto != "" ? "claveproductosat = ?" : "") + (m_producto != "" && m_unidad != "" ? ", " : "") +
                (m_unidad != "" ? "claveunidadsat = ?" : "") + " WHERE codigo = ?";
            try
            {
                using (OleDbConnection conexion = new OleDbConnection(function.conecta()))
                {
                    conexion.Open();
                    // Each selected row gets its own command on the shared open connection. If one
                    // command throws, the rows already updated keep their new keys, the error is
                    // shown, and the grid is not reloaded.
                    foreach (DataGridViewRow row in dgv_articulos.SelectedRows)
                    {
                        using (OleDbCommand comando = new OleDbCommand(m_sql, conexion))
                        {
                            if (m_producto != "") comando.Parameters.AddWithValue("@claveproductosat", m_producto);
                            if (m_unidad != "") comando.Parameters.AddWithValue("@claveunidadsat", m_unidad);
                            comando.Parameters.AddWithValue("@codigo", row.Cells["codigo"].Value.ToString());
                            comando.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The count is taken from the selection before the reload clears it.
            MessageBox.Show("Se asignaron las claves a " + dgv_articulos.SelectedRows.Count + " artículos.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The reload shows the new keys. With the "without key" filter on, articles that now
            // have both keys drop out of the list.
            carga_articulos();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
