using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Stock movements of goods entries and issues (Entradas / Salidas), run inside the caller's
    /// transaction.
    /// </summary>
    public static partial class function
    {
        /// <summary>
        /// Puts m_cantidad units that cost m_costo each into the point-of-sale stock (existencia)
        /// of the article and weighs them into its average cost, which is shared by both stores.
        /// With m_validaexistencia a stock that would end below zero is refused. On a failure the
        /// transaction is rolled back and the result is false.
        /// </summary>
        public static bool AgregaEntradaEnInventario(ref TransactionGlobal m_transaccion, string m_codigo, string m_cantidad, string m_costo, bool m_validaexistencia)
        {
            return mueve_inventario(m_transaccion, m_codigo, Convert.ToDouble(m_cantidad), m_costo, m_validaexistencia);
        }

        /// <summary>
        /// Takes back out the m_cantidad units that came in at m_costo each: the stock goes down
        /// and their cost leaves the average. When no stock is left the average is 0.
        /// </summary>
        public static bool EliminaEntradaEnInventario(ref TransactionGlobal m_transaccion, string m_codigo, string m_cantidad, string m_costo, bool m_validaexistencia)
        {
            return mueve_inventario(m_transaccion, m_codigo, -Convert.ToDouble(m_cantidad), m_costo, m_validaexistencia);
        }

        private static bool mueve_inventario(TransactionGlobal m_transaccion, string m_codigo, double m_cantidad, string m_costo, bool m_validaexistencia)
        {
            try
            {
                DataTable m_articulo = new DataTable();
                OleDbCommand m_comando = new OleDbCommand("SELECT existencia, existencia1, costopromedio FROM articulos WHERE codigo = ?", m_transaccion.m_conexiontransaccion);
                m_comando.Transaction = m_transaccion.m_transaccion;
                m_comando.Parameters.AddWithValue("@codigo", m_codigo);
                OleDbDataAdapter m_adaptador = new OleDbDataAdapter();
                m_adaptador.SelectCommand = m_comando;
                m_adaptador.Fill(m_articulo);
                if (m_articulo.Rows.Count == 0)
                {
                    MessageBox.Show("El artículo " + m_codigo + " no existe en el catálogo.", Globales.titulo_mensaje);
                    m_transaccion.RollbackTransaction();
                    return false;
                }
                double m_existencia = isDouble(m_articulo.Rows[0]["existencia"].ToString()) ? Convert.ToDouble(m_articulo.Rows[0]["existencia"]) : 0;
                double m_existencia1 = isDouble(m_articulo.Rows[0]["existencia1"].ToString()) ? Convert.ToDouble(m_articulo.Rows[0]["existencia1"]) : 0;
                double m_promedio = isDouble(m_articulo.Rows[0]["costopromedio"].ToString()) ? Convert.ToDouble(m_articulo.Rows[0]["costopromedio"]) : 0;
                double m_unitario = isDouble(m_costo) ? Convert.ToDouble(m_costo) : 0;
                if (m_validaexistencia && m_existencia + m_cantidad < 0)
                {
                    MessageBox.Show("No hay existencia suficiente del artículo " + m_codigo + ".", Globales.titulo_mensaje);
                    m_transaccion.RollbackTransaction();
                    return false;
                }
                // The average is weighed over the stock of both stores: for example 30 at 10 plus
                // 10 at 14 gives (300 + 140) / 40 = 11.
                double m_total = m_existencia + m_existencia1 + m_cantidad;
                double m_valor = (m_existencia + m_existencia1) * m_promedio + m_cantidad * m_unitario;
                double m_nuevopromedio = m_total > 0 && m_valor > 0 ? m_valor / m_total : 0;

                m_comando = new OleDbCommand("UPDATE articulos SET existencia = ?, costopromedio = ? WHERE codigo = ?", m_transaccion.m_conexiontransaccion);
                m_comando.Transaction = m_transaccion.m_transaccion;
                m_comando.Parameters.AddWithValue("@existencia", m_existencia + m_cantidad);
                m_comando.Parameters.AddWithValue("@costopromedio", m_nuevopromedio);
                m_comando.Parameters.AddWithValue("@codigo", m_codigo);
                m_comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_transaccion.RollbackTransaction();
                return false;
            }
        }
    }
}
