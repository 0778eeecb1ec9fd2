/*
 * Lists the current till's cash-outs for the date and shift held in Globales, with their total,
 * and lets the user add, change or delete one. Every path that changes data ends in ListaEgresos,
 * which re-reads the egresos table and rebuilds the grid, so the grid and total match the table
 * after a dialog returns OK or a delete runs. Adding and changing both set Globales.mp_funcion
 * before building formCajaEgresosDatos, so that global has to be set first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// The cash-outs (egresos) of this till for the current date and shift. Adding and changing
    /// one is done by formCajaEgresosDatos, driven by Globales.mp_funcion ("agregar" or
    /// "modificar") and its m_id, m_concepto and m_importe.
    /// </summary>
    public partial class formCajaEgreso : Form
    {
        public formCajaEgreso()
        {
            InitializeComponent();
        }

        private void formCajaEgreso_Load(object sender, EventArgs e)
        {
            // The header shows the same till, date and shift that ListaEgresos filters on.
            l_turno.Text = "Caja " + Globales.mp_caja + "   Fecha " + Globales.mp_fecha + "   Turno " + Globales.mp_turno;
            ListaEgresos();
        }

        /// <summary>
        /// Fills dgv_egresos and t_total from the matching rows, ordered by Id. If the query fails,
        /// the error is shown and the still-empty table clears the grid, giving a total of 0.00 and
        /// disabled Modify and Delete buttons.
        /// </summary>
        private void ListaEgresos()
        {
            DataTable m_egresos = new DataTable();
            try
            {
                using (OleDbConnection conexion = new OleDbConnection(function.conecta()))
                {
                    conexion.Open();
                    // OLE DB parameters are positional, so the three that follow must stay in the
                    // order of the ? marks.
                    OleDbCommand comando = new OleDbCommand("SELECT Id, concepto, importe FROM egresos WHERE caja = ? AND fecha = ? AND turno = ? ORDER BY Id", conexion);
                    comando.Parameters.AddWithValue("@caja", Globales.mp_caja);
                    // mp_fecha is parsed and its time part dropped, so the parameter is midnight
                    // of that day.
                    comando.Parameters.Add("@fecha", OleDbType.Date).Value = Convert.ToDateTime(Globales.mp_fecha).Date;
                    comando.Parameters.AddWithValue("@turno", Globales.mp_turno);
                    OleDbDataAdapter adaptador = new OleDbDataAdapter();
                    adaptador.SelectCommand = comando;
                    adaptador.Fill(m_egresos);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            double m_total = 0;
            dgv_egresos.Rows.Clear();
            foreach (DataRow m_egreso in m_egresos.Rows)
            {
                // An importe that isn't a number counts as 0 in both the row and the total. A row
                // shows "###0.00", so 1234.5 becomes "1234.50", while the total uses grouping and
                // becomes "1,234.50".
                double m_importe = function.isDouble(m_egreso["importe"].ToString()) ? Convert.ToDouble(m_egreso["importe"].ToString()) : 0;
                dgv_egresos.Rows.Add(m_egreso["Id"].ToString(), m_egreso["concepto"].ToString(), m_importe.ToString("###0.00"));
                m_total += m_importe;
            }
            t_total.Text = m_total.ToString("###,###,##0.00");
            // Modify and Delete are usable only while the grid has at least one row.
            b_modificar.Enabled = b_eliminar.Enabled = dgv_egresos.Rows.Count > 0;
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            Globales.mp_funcion = Globales.m_agregar;
            formCajaEgresosDatos datos = new formCajaEgresosDatos();
            if (datos.ShowDialog() == DialogResult.OK)
                ListaEgresos();
        }

        private void b_modificar_Click(object sender, EventArgs e)
        {
            if (dgv_egresos.CurrentRow == null)
                return;
            Globales.mp_funcion = Globales.m_modificar;
            formCajaEgresosDatos datos = new formCajaEgresosDatos();
            // The three cells hold the values ListaEgresos added, so the importe passed on is the
            // formatted text, such as "1234.50".
            datos.m_id = dgv_egresos.CurrentRow.Cells["c_id"].Value.ToString();
            datos.m_concepto = dgv_egresos.CurrentRow.Cells["c_concepto"].Value.ToString();
            datos.m_importe = dgv_egresos.CurrentRow.Cells["c_importe"].Value.ToString();
            if (datos.ShowDialog() == DialogResult.OK)
                ListaEgresos();
        }

        private void dgv_egresos_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the same handler, so its no-selection guard applies here
            // too.
            b_modificar_Click(sender, e);
        }

        private void b_eliminar_Click(object sender, EventArgs e)
        {
            if (dgv_egresos.CurrentRow == null)
                return;
            if (MessageBox.Show("¿Está seguro que desea eliminar el egreso?", Globales.titulo_mensaje, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            try
            {
                using (OleDbConnection conexion = new OleDbConnection(function.conecta()))
                {
                    conexion.Open();
                    OleDbCommand comando = new OleDbCommand("DELETE FROM egresos WHERE Id = ?", conexion);
                    // The Id text is converted inside the try, so a failed conversion is shown as
                    // a message like a database error.
                    comando.Parameters.AddWithValue("@Id", Convert.ToInt32(dgv_egresos.CurrentRow.Cells["c_id"].Value.ToString()));
                    comando.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The list is reloaded even when the delete failed, so the grid shows what the table
            // actually holds.
            ListaEgresos();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
