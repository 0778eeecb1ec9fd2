/*
 * Loads an article's lots from the caducidad table over OLE DB, shows them by date in a read-only
 * grid and copies the chosen row's date text to the shared Globales.mp_fechacaducidad. The caller
 * sets m_codigo and m_descripcion before showing the form. The global is cleared on load, so a
 * date from an earlier article cannot survive a cancel or a failed query. OK, double-click and
 * Enter all take the current row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Chooses the expiry lot (table caducidad) an article is sold from. The chosen date is left
    /// in Globales.mp_fechacaducidad as dd/MM/yyyy; Cancel leaves it empty, and the till then does
    /// not add the article.
    /// </summary>
    public partial class formFechaCaducidad : Form
    {
        public string m_codigo = "";
        public string m_descripcion = "";

        DataTable m_lotes = new DataTable();

        public formFechaCaducidad()
        {
            InitializeComponent();
        }

        private void formFechaCaducidad_Load(object sender, EventArgs e)
        {
            Globales.mp_fechacaducidad = "";
            l_articulo.Text = m_codigo + "  " + m_descripcion;
            try
            {
                using (OleDbConnection conexion = new OleDbConnection(function.conecta()))
                {
                    conexion.Open();
                    // OLE DB binds ? placeholders by position; the name passed to AddWithValue is
                    // not used for matching.
                    OleDbCommand comando = new OleDbCommand("SELECT fecha, cantidad FROM caducidad WHERE codigo = ? ORDER BY fecha", conexion);
                    comando.Parameters.AddWithValue("@codigo", m_codigo);
                    OleDbDataAdapter adaptador = new OleDbDataAdapter();
                    adaptador.SelectCommand = comando;
                    adaptador.Fill(m_lotes);
                }
            }
            catch (Exception ex)
            {
                // After a query error the table stays empty, so the no-lots message below is shown
                // as well.
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            foreach (DataRow m_lote in m_lotes.Rows)
                dgv_lotes.Rows.Add(Convert.ToDateTime(m_lote["fecha"]).ToString("dd/MM/yyyy"), m_lote["cantidad"].ToString());
            if (dgv_lotes.Rows.Count == 0)
                MessageBox.Show("El artículo no tiene fechas de caducidad registradas.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // Focus starts in the grid so Enter can pick a lot straight away.
            ActiveControl = dgv_lotes;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            // With no rows there is no current row, so OK does nothing and the form stays open.
            if (dgv_lotes.CurrentRow == null)
                return;
            Globales.mp_fechacaducidad = dgv_lotes.CurrentRow.Cells["c_fecha"].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dgv_lotes_DoubleClick(object sender, EventArgs e)
        {
            b_aceptar_Click(sender, e);
        }

        private void dgv_lotes_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the lot under the cursor instead of moving to the next row.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                b_aceptar_Click(sender, e);
            }
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Globales.mp_fechacaducidad = "";
            Close();
        }
    }
}
