/*
 * Shows the articles whose description contains the text the caller puts in the public
 * t_descripcion box, and returns the chosen article's code. Load builds four text columns, binds
 * the query result, and enables Aceptar only when rows came back. Aceptar and a double-click on
 * the grid both store the current row's codigo in m_codigoseleccionado and close with OK. Cancelar
 * closes through its Cancel DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TeldaLor
{
    public partial class formVentasResultadoArticuloCoincide : Form
    {
        public string m_codigoseleccionado = ""; 

        public formVentasResultadoArticuloCoincide()
        {
            InitializeComponent();
        }

        private void formVentasResultadoArticuloCoincide_Load(object sender, EventArgs e)
        {
            actualiza_articulo_comienza(this.GridArticulos);
        }

        private void actualiza_articulo_comienza(DataGridView datagrid)
        {
            // The columns are cleared first, so running this again rebuilds the grid instead of
            // adding a second set.
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();

            col1.Name = "codigo"; col1.DataPropertyName = "codigo"; col1.HeaderText = "Código";
            col1.Width = 70; col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            col2.Name = "descripcion"; col2.DataPropertyName = "descripcion"; col2.HeaderText = "Descripción";
            col2.Width = 350; col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            col3.Name = "unidad"; col3.DataPropertyName = "unidad"; col3.HeaderText = "Unidad";
            col3.Width = 100; col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            col4.Name = "precio"; col4.DataPropertyName = "precio"; col4.HeaderText = "Precio";
            col4.Width = 100; col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col4.SortMode = DataGridViewColumnSortMode.NotSortable;

            datagrid.Columns.AddRange(new DataGridViewTextBoxColumn[] { col1, col2, col3, col4 });


            // The text becomes a LIKE pattern wrapped in % with apostrophes doubled, so empty text
            // lists every article; columns bind by DataPropertyName, so the grid shows unidad
            // before precio whatever the query order.
            datagrid.DataSource = function.inicia("SELECT codigo, descripcion, precio, unidad FROM articulos WHERE descripcion LIKE '%" + t_descripcion.Text.Replace("'", "''") + "%' ORDER BY codigo", "articulos");
            // Aceptar is disabled for an empty result, which includes a null table from inicia.
            if (datagrid.Rows.Count > 0) { this.b_aceptar.Enabled = true; } else { this.b_aceptar.Enabled = false; }
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so CurrentRow is the single highlighted row; with no rows the
            // dialog closes as Cancel.
            if (this.GridArticulos.Rows.Count > 0) { this.m_codigoseleccionado = this.GridArticulos.CurrentRow.Cells["codigo"].Value.ToString(); this.DialogResult = DialogResult.OK; }
            else { this.DialogResult = DialogResult.Cancel; }
            this.Close();
        }

        private void GridArticulos_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reuses the Aceptar logic, so it takes the current row even when the
            // click lands on a header.
            this.b_aceptar_Click(sender, e);
        }
    }
}
