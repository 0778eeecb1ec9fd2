/*
 * Shows the meseros table in a read-only grid with mesero and nombre columns. The user adds or
 * edits rows through formCatalogoMeserosAgregar and deletes them after a Yes/No prompt. On load,
 * the columns are built before actualiza binds the data. Each change that succeeds calls actualiza
 * again, which reloads the grid and sets Modificar and Eliminar from the row count.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TeldaLor
{
public partial class formCatalogoMeseros : Form
{
    public formCatalogoMeseros()
    {
        InitializeComponent();
    }

    private void b_salir_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    private void formCatalogoMeseros_Load(object sender, EventArgs e)
    {
        // The order matters, because the handlers read cells by the column names that
        // crea_columnas sets.
        crea_columnas();
        actualiza();
    }
    private void crea_columnas()
    {
        dgv_meseros.RowHeadersVisible = false;

        DataGridViewTextBoxColumn mesero = new DataGridViewTextBoxColumn();
        DataGridViewTextBoxColumn nombre = new DataGridViewTextBoxColumn();

        mesero.Name = "mesero";
        mesero.DataPropertyName = "mesero";
        mesero.HeaderText = "Mesero";
        mesero.Width = 100;
        mesero.SortMode = DataGridViewColumnSortMode.NotSortable;

        nombre.Name = "nombre";
        nombre.DataPropertyName = "nombre";
        nombre.HeaderText = "Nombre";
        nombre.Width = 350;
        nombre.SortMode = DataGridViewColumnSortMode.NotSortable;

        dgv_meseros.Columns.AddRange(new DataGridViewTextBoxColumn[] { mesero, nombre});
    }
    public void actualiza()
    {
        dgv_meseros.DataSource = function.inicia("SELECT * FROM meseros ORDER BY mesero", "meseros");
        // Edit and delete both read CurrentRow, which an empty grid does not have, so both buttons
        // are off when no rows come back.
        if (dgv_meseros.Rows.Count > 0)
            b_modificar.Enabled = b_Eliminar.Enabled = true;
        else
            b_modificar.Enabled = b_Eliminar.Enabled = false;
    }

    private void b_agregar_Click(object sender, EventArgs e)
    {
        formCatalogoMeserosAgregar _agregar_modificar = new formCatalogoMeserosAgregar();
        _agregar_modificar.m_funcion = "Agregar";
        _agregar_modificar.ShowDialog();
        if (_agregar_modificar.DialogResult == DialogResult.OK)
        {
            actualiza();
        }
    }

    private void b_modificar_Click(object sender, EventArgs e)
    {
        formCatalogoMeserosAgregar _agregar_modificar = new formCatalogoMeserosAgregar();
        _agregar_modificar.m_funcion = "Modificar";
        // Both values are passed as strings, so the dialog opens with the selected row's number
        // and name.
        _agregar_modificar.m_mesero = dgv_meseros.Rows[dgv_meseros.CurrentRow.Index].Cells["mesero"].Value.ToString();
        _agregar_modificar.m_nombre = dgv_meseros.Rows[dgv_meseros.CurrentRow.Index].Cells["nombre"].Value.ToString();
        _agregar_modificar.ShowDialog();
        if (_agregar_modificar.DialogResult == DialogResult.OK)
        {
            actualiza();
        }
    }

    private void b_Eliminar_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("¿Desea eliminar el mesero " + dgv_meseros.Rows[dgv_meseros.CurrentRow.Index].Cells["mesero"].Value.ToString() + "?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The value is converted and printed with the invariant culture. A value of 12.5 is
            // therefore written as mesero=12.5 with a dot whatever the machine's locale, and it
            // goes into the comparison unquoted as a number.
            decimal numero_mesero = Convert.ToDecimal(dgv_meseros.Rows[dgv_meseros.CurrentRow.Index].Cells["mesero"].Value, CultureInfo.InvariantCulture);
            function.inicia("DELETE * FROM meseros WHERE mesero=" + numero_mesero.ToString(CultureInfo.InvariantCulture), "elimina");
            actualiza();
        }
    }
}
}
