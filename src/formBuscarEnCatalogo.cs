/*
 * On load, the form sets its title from m_tipo, builds the grid columns and puts the cursor in the
 * search box. Each search re-queries the chosen table and rebinds the grid. The Aceptar button, a
 * double-click or Enter in the grid all funnel into selecciona, which returns the current row's
 * key.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Finder in the SAT catalogues (columns clave, descripcion): m_tipo Globales.m_catproductos
    /// searches the product and service keys (productossat), Globales.m_catunidades the unit keys
    /// (c_claveunidad). The chosen key is returned in m_claveseleccionada with DialogResult OK.
    /// The product catalogue is large, so nothing is listed until a search is made.
    /// </summary>
    public partial class formBuscarEnCatalogo : Form
    {
        public string m_tipo = "";
        public string m_claveseleccionada = "";

        public formBuscarEnCatalogo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns bind by DataPropertyName to the clave and descripcion fields of the query in
        /// busca. The Name "clave" is the one selecciona reads back.
        /// </summary>
        private void crea_columnas()
        {
            dgv_catalogo.RowHeadersVisible = false;
            DataGridViewTextBoxColumn clave = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();

            clave.Name = "clave";
            clave.DataPropertyName = "clave";
            clave.HeaderText = "Clave";
            clave.Width = 120;
            clave.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 540;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_catalogo.Columns.AddRange(new DataGridViewColumn[] { clave, descripcion });
        }

        private void busca()
        {
            // Any m_tipo other than Globales.m_catunidades, including "", searches productossat.
            string tabla = m_tipo == Globales.m_catunidades ? "c_claveunidad" : "productossat";
            // Example: " caja " becomes "%caja%" and matches the text anywhere in clave or
            // descripcion. An empty box gives "%%", which lists the whole table. The same value is
            // given once for each "?" in the query.
            string palabra = "%" + t_buscar.Text.Trim() + "%";
            dgv_catalogo.DataSource = function.inicia_parametros("SELECT clave, descripcion FROM " + tabla + " WHERE clave LIKE ? OR descripcion LIKE ? ORDER BY clave", tabla, palabra, palabra);
        }

        private void formBuscarEnCatalogo_Load(object sender, EventArgs e)
        {
            this.Text = m_tipo == Globales.m_catunidades ? "Catálogo de unidades del SAT" : "Catálogo de productos y servicios del SAT";
            crea_columnas();
            this.ActiveControl = t_buscar;
        }

        private void selecciona()
        {
            // With no current row (before a search, or after one with no results), the form stays
            // open and m_claveseleccionada keeps its value.
            if (dgv_catalogo.CurrentRow == null) return;
            m_claveseleccionada = dgv_catalogo.CurrentRow.Cells["clave"].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_buscar_Click(object sender, EventArgs e)
        {
            busca();
        }

        private void t_buscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box searches and moves focus to the grid, so a second Enter
            // picks a row.
            if ('\r' == e.KeyChar)
            {
                busca();
                dgv_catalogo.Focus();
                e.Handled = true;
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            selecciona();
        }

        private void dgv_catalogo_DoubleClick(object sender, EventArgs e)
        {
            selecciona();
        }

        private void dgv_catalogo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking Enter handled keeps the grid from moving its current row down.
                e.Handled = true;
                selecciona();
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            // b_cancelar's DialogResult is Cancel, so the caller sees Cancel and
            // m_claveseleccionada is left unchanged.
            Close();
        }
    }
}
