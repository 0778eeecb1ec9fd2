/*
 * Lists the mesas table in a read-only grid. Agregar and Modificar open formCatalogoMesasAgregar,
 * and Eliminar deletes the selected mesa after a Yes/No prompt. After any change that succeeds,
 * actualiza runs again to reload the grid and set the Modificar and Eliminar buttons from the row
 * count.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
public partial class formCatalogoMesas : Form
{
    public formCatalogoMesas()
    {
        InitializeComponent();
    }

    private void b_salir_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    private void formCatalogoMesas_Load(object sender, EventArgs e)
    {
        // The columns must exist before actualiza sets DataSource. Each one binds to the query
        // field whose name matches its DataPropertyName.
        crea_columnas();
        actualiza();
    }
    private void crea_columnas()
    {
        dgv_mesas.RowHeadersVisible = false;

        DataGridViewTextBoxColumn mesa = new DataGridViewTextBoxColumn();
        DataGridViewTextBoxColumn descripcion = new DataGridViewTextBoxColumn();
        DataGridViewTextBoxColumn seccion = new DataGridViewTextBoxColumn();

        mesa.Name = "mesa";
        // The handlers read cells through Name. DataPropertyName must match a field name in the
        // SELECT in actualiza.
        mesa.DataPropertyName = "mesa";
        mesa.HeaderText = "Mesa";
        mesa.Width = 100;
        mesa.SortMode = DataGridViewColumnSortMode.NotSortable;

        descripcion.Name = "descripcion";
        descripcion.DataPropertyName = "descripcion";
        descripcion.HeaderText = "Descripcion";
        descripcion.Width = 350;
        descripcion.SortMode = DataGridViewColumnSortMode.NotSortable;

        seccion.Name = "seccion";
        seccion.DataPropertyName = "seccion";
        seccion.HeaderText = "Sección";
        seccion.Width = 80;
        seccion.SortMode = DataGridViewColumnSortMode.NotSortable;

        dgv_mesas.Columns.AddRange(new DataGridViewTextBoxColumn[] { mesa, descripcion, seccion });
    }
    public void actualiza()
    {
        dgv_mesas.DataSource = function.inicia("SELECT mesa,descripcion,seccion FROM mesas ORDER BY mesa", "mesas");
        // An empty grid has no CurrentRow for the edit and delete handlers to read, so both
        // buttons are turned off when no rows come back.
        if (dgv_mesas.Rows.Count > 0)
            b_modificar.Enabled = b_Eliminar.Enabled = true;
        else
            b_modificar.Enabled = b_Eliminar.Enabled = false;
    }

    private void b_agregar_Click(object sender, EventArgs e)
    {
        formCatalogoMesasAgregar _agregar_modificar = new formCatalogoMesasAgregar();
        _agregar_modificar.m_funcion = "Agregar";
        _agregar_modificar.ShowDialog();
        // The grid reloads only if the dialog closed with OK. Salir or Cancel leaves it unchanged.
        if (_agregar_modificar.DialogResult == DialogResult.OK)
        {
            actualiza();
        }
    }

    private void b_modificar_Click(object sender, EventArgs e)
    {
        formCatalogoMesasAgregar _agregar_modificar = new formCatalogoMesasAgregar();
        _agregar_modificar.m_funcion = "Modificar";
        // The selected row's three cell values are copied into the dialog as strings before it is
        // shown, so it opens with the current data.
        _agregar_modificar.m_mesa = dgv_mesas.Rows[dgv_mesas.CurrentRow.Index].Cells["mesa"].Value.ToString();
        _agregar_modificar.m_descripcion = dgv_mesas.Rows[dgv_mesas.CurrentRow.Index].Cells["descripcion"].Value.ToString();
        _agregar_modificar.m_seccion = dgv_mesas.Rows[dgv_mesas.CurrentRow.Index].Cells["seccion"].Value.ToString();
        _agregar_modificar.ShowDialog();
        if (_agregar_modificar.DialogResult == DialogResult.OK)
        {
            actualiza();
        }
    }

    private void dgv_mesas_DoubleClick(object sender, EventArgs e)
    {
        // A double-click reuses the Modificar handler. The check is here because that handler
        // reads CurrentRow directly.
        if (dgv_mesas.CurrentRow != null)
            b_modificar_Click(sender, e);
    }

    private void b_Eliminar_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("¿Desea eliminar la mesa " + dgv_mesas.Rows[dgv_mesas.CurrentRow.Index].Cells["mesa"].Value.ToString() + "?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // Each apostrophe is doubled so the value stays inside the quoted literal; for
            // example, A'1 is sent as A''1. Then actualiza reloads the grid.
            function.inicia("DELETE * FROM mesas WHERE mesa='" + dgv_mesas.Rows[dgv_mesas.CurrentRow.Index].Cells["mesa"].Value.ToString().Replace("'", "''") + "'", "elimina");
            actualiza();
        }
    }
}
}
