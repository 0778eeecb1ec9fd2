/*
 * Shows the articles table in a grid filtered by a text box, and returns the code of the picked
 * row through Globales.mp_codigo. Load clears that value, builds the columns and runs a first
 * search with an empty filter; Enter in the text box or the Buscar button runs the search again.
 * Aceptar, a double click and Enter on the grid all go through selecciona, which closes with OK.
 * Cancelar or Escape clears the code and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Article finder of the article catalogue. The chosen code is left in Globales.mp_codigo;
    /// closing without a choice leaves it empty, which the caller reads as nothing chosen.
    /// </summary>
    public partial class formCatalogosArticulosBuscarCodigo : Form
    {
        public formCatalogosArticulosBuscarCodigo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The columns are bound by DataPropertyName, so those names must keep matching the column
        /// names the query in busca returns; sorting is turned off on each column.
        /// </summary>
        private void crea_columnas()
        {
            dgv_articulos.RowHeadersVisible = false;
            DataGridViewTextBoxColumn codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn precio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn existencia = new DataGridViewTextBoxColumn();

            codigo.Name = "codigo";
            codigo.DataPropertyName = "codigo";
            codigo.HeaderText = "Código";
            codigo.Width = 120;
            codigo.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 340;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            precio.Name = "precio";
            precio.DataPropertyName = "precio";
            precio.HeaderText = "Precio";
            precio.Width = 100;
            precio.DefaultCellStyle.Format = "0.00";
            precio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            precio.SortMode = DataGridViewColumnSortMode.NotSortable;

            existencia.Name = "existencia";
            existencia.DataPropertyName = "existencia";
            existencia.HeaderText = "Existencia";
            existencia.Width = 100;
            existencia.DefaultCellStyle.Format = "0.00";
            existencia.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            existencia.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgv_articulos.Columns.AddRange(new DataGridViewColumn[] { codigo, descripcion, precio, existencia });
        }

        // Articles whose code or description contains the text; an empty text lists them all.
        private void busca()
        {
            // The trimmed text is wrapped in percent signs for both the code and the description,
            // so "lap" becomes "%lap%" and matches anywhere in either. An empty box gives "%%",
            // which brings up the full list.
            string palabra = "%" + t_buscar.Text.Trim() + "%";
            dgv_articulos.DataSource = function.inicia_parametros("SELECT codigo, descripcion, precio, existencia FROM articulos WHERE codigo LIKE ? OR descripcion LIKE ? ORDER BY descripcion", "articulos", palabra, palabra);
        }

        private void formCatalogosArticulosBuscarCodigo_Load(object sender, EventArgs e)
        {
            // Cleared first so that closing the dialog any way other than through a selection
            // leaves nothing chosen.
            Globales.mp_codigo = "";
            crea_columnas();
            busca();
            this.ActiveControl = t_buscar;
        }

        private void selecciona()
        {
            // With no current row, as after a search that finds nothing, the dialog stays open and
            // mp_codigo stays empty.
            if (dgv_articulos.CurrentRow == null) return;
            Globales.mp_codigo = dgv_articulos.CurrentRow.Cells["codigo"].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void b_buscar_Click(object sender, EventArgs e)
        {
            busca();
        }

        private void t_buscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                busca();
                dgv_articulos.Focus();
                // Handled stops the Enter from going on to the text box after the search. Focus
                // moves to the grid, so a second Enter picks the current row.
                e.Handled = true;
            }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            selecciona();
        }

        private void dgv_articulos_DoubleClick(object sender, EventArgs e)
        {
            selecciona();
        }

        private void dgv_articulos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter on the grid picks whichever row is current at that moment, the same as a
                // double click.
                e.Handled = true;
                selecciona();
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Globales.mp_codigo = "";
            Close();
        }
    }
}
