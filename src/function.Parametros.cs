using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Statements with parameters: each ? of m_sql takes, in order, one value of m_valores, so
    /// text typed by the user never becomes part of the SQL.
    /// </summary>
    public static partial class function
    {
        /// <summary>
        /// As inicia: the rows of m_sql as a table named m_tabla. On an error the user sees the
        /// message and the result is null.
        /// </summary>
        public static DataTable inicia_parametros(string m_sql, string m_tabla, params object[] m_valores)
        {
            OleDbConnection conexion = new OleDbConnection(conecta());
            OleDbCommand comando = new OleDbCommand(m_sql, conexion);
            foreach (object m_valor in m_valores)
                comando.Parameters.AddWithValue("?", m_valor ?? DBNull.Value);
            OleDbDataAdapter adaptador = new OleDbDataAdapter();
            adaptador.SelectCommand = comando;
            try
            {
                DataSet ds = new DataSet();
                adaptador.Fill(ds, m_tabla);
                return ds.Tables[m_tabla];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// As ejecuta: runs one statement. On an error the user sees the message and the result is
        /// false.
        /// </summary>
        public static bool ejecuta_parametros(string m_sql, params object[] m_valores)
        {
            OleDbConnection conexion = new OleDbConnection(conecta());
            try
            {
                conexion.Open();
                OleDbCommand comando = new OleDbCommand(m_sql, conexion);
                foreach (object m_valor in m_valores)
                    comando.Parameters.AddWithValue("?", m_valor ?? DBNull.Value);
                comando.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                conexion.Close();
            }
        }
    }
}
