/*
 * Shows the other occupied tables in a grid so the user can pick one, passing data through public
 * fields. The caller sets m_mesa_proveniente before showing the form. Load displays that table,
 * queries every other row of mesasocupadas and fills the grid. OK or a double-click copies the
 * selected table into m_mesa_destino and returns DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Chooses the table whose bill takes the bill of m_mesa_proveniente. Only occupied tables
    /// (mesasocupadas) are offered, because the merge adds the diners to the destination's row
    /// there. OK leaves the choice in m_mesa_destino.
    /// </summary>
    public partial class formCajaConsolidarCuentas : Form
    {
        public string m_mesa_proveniente = "";
        /// <summary>
        /// Stays empty unless OK runs with a row selected, so callers should check DialogResult
        /// first.
        /// </summary>
        public string m_mesa_destino = "";

        DataTable m_tb_mesas = new DataTable();

        public formCajaConsolidarCuentas()
        {
            InitializeComponent();
        }

        private void formCajaConsolidarCuentas_Load(object sender, EventArgs e)
        {
            t_mesa_proveniente.Text = m_mesa_proveniente;
            try
            {
                using (OleDbConnection conexion = new OleDbConnection(function.conecta()))
                {
                    conexion.Open();
                    // OleDb binds ? placeholders by position, so the name given to AddWithValue is
                    // ignored. Excluding the source table keeps a bill from merging into itself.
                    OleDbCommand comando = new OleDbCommand("SELECT mesa, descripcion, personas FROM mesasocupadas WHERE mesa <> ? ORDER BY mesa", conexion);
                    comando.Parameters.AddWithValue("@mesa", m_mesa_proveniente);
                    OleDbDataAdapter adaptador = new OleDbDataAdapter();
                    adaptador.SelectCommand = comando;
                    adaptador.Fill(m_tb_mesas);
                }
            }
            catch (Exception ex)
            {
                // A failed query leaves the grid empty, which then also raises the warning below.
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            foreach (DataRow m_mesa in m_tb_mesas.Rows)
                dgv_mesas.Rows.Add(m_mesa["mesa"].ToString(), m_mesa["descripcion"].ToString(), m_mesa["personas"].ToString());
            // The form still opens when empty. OK then returns early because CurrentRow is null.
            if (dgv_mesas.Rows.Count == 0)
                MessageBox.Show("No hay otra mesa ocupada con la cual consolidar la cuenta.", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ActiveControl = dgv_mesas;
        }

        private void b_aceptar_Click(object sender, EventArgs e)
        {
            if (dgv_mesas.CurrentRow == null)
                return;
            // Reads the grid cell, so the value is the mesa column's ToString text.
            m_mesa_destino = dgv_mesas.CurrentRow.Cells["c_mesa"].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void dgv_mesas_DoubleClick(object sender, EventArgs e)
        {
            b_aceptar_Click(sender, e);
        }

        private void b_cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
