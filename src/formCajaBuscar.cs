/*
 * A modal search dialog that lists rows of the articulos table in a read-only grid and hands the
 * chosen row's codigo back to the caller through m_codigo. The caller sets m_condicion before the
 * form loads, because the Load handler builds the query from it. Accept or a double-click on the
 * grid copies the current row's codigo and closes the form. Cancel closes it and leaves m_codigo
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace TeldaLor
{
    public partial class formCajaBuscar : Form
    {
        /// <summary>
        /// Inserted verbatim between the table name and ORDER BY, so it must be empty or a complete
        /// clause: "WHERE codigo &gt; 10" yields "SELECT * FROM articulos WHERE codigo &gt; 10
        /// ORDER BY codigo".
        /// </summary>
        public string m_condicion = "";
        /// <summary>
        /// Stays "" unless a row was current when the form was closed by Accept or double-click.
        /// </summary>
        public string m_codigo = "";

        public formCajaBuscar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the grid columns by hand and then binds the query result. Each DataPropertyName
        /// must match a column name in the returned table, or that column shows empty.
        /// </summary>
        void actualiza_busqueda()
        {
            // Clearing first keeps repeated calls from stacking a second set of columns.
            dgv_busqueda_articulos.Columns.Clear();
            dgv_busqueda_articulos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv_busqueda_articulos.RowHeadersVisible = false;

            DataGridViewTextBoxColumn codigo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn precio = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn punto_venta = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn almacen1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn observaciones = new DataGridViewTextBoxColumn();

            // The Name "codigo" is the key the accept and double-click handlers read the cell by;
            // renaming it breaks both.
            codigo.Name = "codigo";
            codigo.DataPropertyName = "codigo";
            codigo.HeaderText = "Código";
            codigo.Width = 70;
            codigo.SortMode = DataGridViewColumnSortMode.NotSortable;

            descripcion.Name = "descripcion";
            descripcion.DataPropertyName = "descripcion";
            descripcion.HeaderText = "Descripción";
            descripcion.Width = 350;
            descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

            precio.Name = "precio";
            precio.DataPropertyName = "precio";
            precio.HeaderText = "Precio";
            precio.Width = 100;
            precio.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            precio.SortMode = DataGridViewColumnSortMode.NotSortable;

            punto_venta.Name = "existencia";
            punto_venta.DataPropertyName = "existencia";
            punto_venta.HeaderText = "Punto de venta";
            punto_venta.Width = 100;
            punto_venta.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            punto_venta.SortMode = DataGridViewColumnSortMode.NotSortable;

            almacen1.Name = "existencia1";
            almacen1.DataPropertyName = "existencia1";
            almacen1.HeaderText = "Almacén 1";
            almacen1.Width = 100;
            almacen1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            almacen1.SortMode = DataGridViewColumnSortMode.NotSortable;

            observaciones.Name = "observaciones";
            observaciones.DataPropertyName = "observaciones";
            observaciones.HeaderText = "Observaciones";
            observaciones.Width = 350;
            observaciones.SortMode = DataGridViewColumnSortMode.NotSortable;
 
            dgv_busqueda_articulos.Columns.AddRange(new DataGridViewTextBoxColumn[] { codigo, descripcion , precio , punto_venta , almacen1 , observaciones});
            // Binding after the columns exist lets them pick up the table's matching fields.
            dgv_busqueda_articulos.DataSource = (DataTable)new Globales().inicia_busqueda("SELECT * FROM articulos " + m_condicion + " ORDER BY codigo","articulos");
        }

        private void formCajaBuscar_Load(object sender, EventArgs e)
        {
            actualiza_busqueda();
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the query returned no rows; m_codigo then keeps its previous
            // value.
            if (dgv_busqueda_articulos.CurrentRow != null)
                m_codigo = dgv_busqueda_articulos.Rows[dgv_busqueda_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString();
            this.Close();
        }

        private void dgv_busqueda_articulos_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_busqueda_articulos.CurrentRow != null)
                m_codigo = dgv_busqueda_articulos.Rows[dgv_busqueda_articulos.CurrentRow.Index].Cells["codigo"].Value.ToString();
            this.Close();
        }
    }
}
