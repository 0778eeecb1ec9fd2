/*
 * Wraps OLE DB access to password-protected database files opened through the ACE provider, and
 * adds small helpers that map characters and sum character codes in strings. DataBase and
 * DataBaseReporte keep a static connection string set through Direccion, and each of their calls
 * builds its own connection, command and adapter. The four transaction classes follow one protocol
 * on a single kept connection: call BeginTransaction, run any number of EjecutaCommandTransaction
 * or EjecutaSelectTransaction calls, then call CommitTransaction or RollbackTransaction. They
 * differ only in the function method that supplies the connection string and in how failures are
 * reported. A failed statement rolls back everything done so far in that transaction and sets
 * m_cancelada.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
namespace TeldaLor
{
    /// <summary>
    /// Static string helpers with no state, so calls can be made in any order.
    /// </summary>
    public class codificador
    {
        /// <summary>
        /// Compares the whole string, not its first character: " " gives "Z", "." or "'" gives "Y",
        /// and anything else, such as "ab" or "", is returned as is.
        /// </summary>
        internal static string caracter(string m_cad)
        {
            if (m_cad == " ")
                return "Z";
            else if (m_cad == "." || m_cad == "'")
                return "Y";
            else
                return m_cad;
        }
        /// <summary>
        /// Walks the string from the last character to the first, adding each character code plus
        /// its 1-based distance from the end. For "AB": i=1 takes 'B', 66+1=67; i=2 takes 'A',
        /// 65+2=67; the total is 134. An empty string returns 0.
        /// </summary>
        internal static long nombre_suma_descendente(string m_nombre)
        {
            long lsuma = 0;
            int i = 1;
            while (i <= m_nombre.Length)
            {
                char cSuma = m_nombre[m_nombre.Length - i];
                lsuma = lsuma + (Convert.ToInt32(cSuma) + i);
                i = i + 1;
            }
            return lsuma;
        }
        /// <summary>
        /// Walks from the first character, subtracting 1 from the code at even indexes and 2 at odd
        /// ones. For "AB": 65-1=64 plus 66-2=64 gives 128. An empty string returns 0. The result
        /// uses long, so long inputs accumulate without int overflow.
        /// </summary>
        internal static long nombre_suma_ascendente(string m_nombre)
        {
            long lSuma = 0;
            for (int i = 0; i < m_nombre.Length; i++)
            {
                char cSuma = m_nombre[i];
                if (i % 2 == 0)
                    lSuma = lSuma + (Convert.ToInt32(cSuma) - 1);
                else
                    lSuma = lSuma + (Convert.ToInt32(cSuma) - 2);
            }
            return lSuma;
        }
    }
    /// <summary>
    /// Every member reads the static dir, so Direccion must be assigned before any call. Otherwise
    /// the connection string is empty and opening fails.
    /// </summary>
    public class DataBase
    {
        /// <summary>
        /// Holds the complete connection string built by Direccion, not just the file path.
        /// </summary>
        private static string dir;
        public static string Direccion
        {
            // Write-only: the value is the file path inserted after Data Source, and there is no
            // getter to read the path back.
            set
            {
               dir = "Provider = Microsoft.ACE.oledb.12.0; "
                    + "Data Source = " + value + "; " 
                    + "Jet OLEDB:Database Password = PLACEHOLDER_PASSWORD";
            }
        }

        /// <summary>
        /// The connection is never opened here, because Fill opens a closed connection itself and
        /// closes it again. The rows land in a table named Tabla inside a throwaway DataSet, and
        /// only that table is returned. Any failure is shown in a message box and yields null, so
        /// callers must test for null.
        /// </summary>
        public static DataTable Select(string select, string Tabla)
        {
            OleDbConnection conexion = new OleDbConnection();
            conexion.ConnectionString = dir;
            OleDbCommand comando = new OleDbCommand();
            comando.Connection = conexion;
            comando.CommandText = select;
            OleDbDataAdapter miadaptador = new OleDbDataAdapter();
            miadaptador.SelectCommand = comando;

            try
            {
                DataSet ds = new DataSet();
                miadaptador.Fill(ds, Tabla);
                return ds.Tables[Tabla];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TeldaLor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }
        /// <summary>
        /// ExecuteNonQuery needs an open connection, so it is opened before running the statement.
        /// There is no try/catch, so unlike Select, exceptions reach the caller instead of a
        /// message box.
        /// </summary>
        public static void Peticion(string sentencia)
        {
            OleDbConnection conexion = new OleDbConnection();
            conexion.ConnectionString = dir;
            OleDbCommand comando = new OleDbCommand();
            conexion.Open();
            comando.Connection = conexion;
            comando.CommandText = sentencia;
            comando.ExecuteNonQuery();
            conexion.Close();
        }
        /// <summary>
        /// Meant for a query such as SELECT COUNT(*) whose first column of the first row is boxed
        /// as Int32. The direct cast throws if the scalar has another type. It also throws if no
        /// row is returned, since ExecuteScalar then gives null. Exceptions propagate to the
        /// caller.
        /// </summary>
        public static int NumeroFilas(string Select)
        {
            OleDbConnection conexion = new OleDbConnection(dir);
            OleDbCommand comando = new OleDbCommand(Select, conexion);
            comando.Connection.Open();
            int filas = (int)comando.ExecuteScalar();
            conexion.Close();
            return filas;
        }
        /// <summary>
        /// Runs Select[i] into a table named Tabla[i] of one DataSet, pairing the arrays by index.
        /// Tabla needs at least as many entries as Select. A shorter array raises an index error,
        /// which is caught like any other failure. Any failure discards all tables already loaded
        /// and returns null. Repeating a name in Tabla adds the rows to the table that already has
        /// that name.
        /// </summary>
        public static DataSet Imprimir(string[] Select, string[] Tabla)
        {
            OleDbConnection conexion = new OleDbConnection();
            conexion.ConnectionString = dir;
            OleDbCommand comando = new OleDbCommand();
            comando.Connection = conexion;
            OleDbDataAdapter miadaptador = new OleDbDataAdapter();

            try
            {

                DataSet ds = new DataSet();

                for (int i = 0; i < Select.Length; i++)
                {
                    // One command and adapter are reused, so the text is replaced and the adapter
                    // re-pointed at it before each Fill.
                    comando.CommandText = Select[i];
                    miadaptador.SelectCommand = comando;
                    miadaptador.Fill(ds, Tabla[i]);
                }


                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TeldaLor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

    }
    /// <summary>
    /// Same members and behaviour as DataBase, but with its own static dir, so the two classes can
    /// point at different files. Each needs its own Direccion assignment.
    /// </summary>
    public class DataBaseReporte
    {
        private static string dir;
        public static string Direccion
        {
            set
            {
                // Same connection string format as DataBase, built from the path passed in.
                dir = "Provider = Microsoft.ACE.oledb.12.0; "
                    + "Data Source = " + value + "; " + "Jet OLEDB:Database Password = PLACEHOLDER_PASSWORD";
            }
        }

        public static DataTable Select(string select, string Tabla)
        {
            OleDbConnection conexion = new OleDbConnection();
            conexion.ConnectionString = dir;
            OleDbCommand comando = new OleDbCommand();
            comando.Connection = conexion;
            comando.CommandText = select;
            OleDbDataAdapter miadaptador = new OleDbDataAdapter();
            miadaptador.SelectCommand = comando;

            try
            {
                DataSet ds = new DataSet();
                miadaptador.Fill(ds, Tabla);
                return ds.Tables[Tabla];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TeldaLor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }
        public static void Peticion(string sentencia)
        {
            OleDbConnection conexion = new OleDbConnection();
            conexion.ConnectionString = dir;
            OleDbCommand comando = new OleDbCommand();
            conexion.Open();
            comando.Connection = conexion;
            comando.CommandText = sentencia;


            comando.ExecuteNonQuery();
            conexion.Close();
        }
        public static int NumeroFilas(string Select)
        {
            OleDbConnection conexion = new OleDbConnection(dir);
            OleDbCommand comando = new OleDbCommand(Select, conexion);
            comando.Connection.Open();
            int filas = (int)comando.ExecuteScalar();
            conexion.Close();
            return filas;
        }
        public static DataSet Imprimir(string[] Select, string[] Tabla)
        {
            OleDbConnection conexion = new OleDbConnection();
            conexion.ConnectionString = dir;
            OleDbCommand comando = new OleDbCommand();
            comando.Connection = conexion;
            OleDbDataAdapter miadaptador = new OleDbDataAdapter();

            try
            {

                DataSet ds = new DataSet();

                for (int i = 0; i < Select.Length; i++)
                {
                    comando.CommandText = Select[i];
                    miadaptador.SelectCommand = comando;
                    miadaptador.Fill(ds, Tabla[i]);
                }


                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TeldaLor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

    }
    /// <summary>
    /// Each instance carries one unit of work on its own connection, whose string comes from
    /// function.conectaantigua(). The fields are public, so callers can reach the live connection
    /// and transaction directly.
    /// </summary>
    public class TransactionAntigua
    {
        public OleDbTransaction m_transaccion;
        public OleDbConnection m_conexiontransaccion = new OleDbConnection();
        /// <summary>
        /// Set to false by BeginTransaction and to true only by a successful Rollback. Callers can
        /// read it to learn that a failed statement undid the whole transaction.
        /// </summary>
        public bool m_cancelada;

        /// <summary>
        /// The connection string is assigned before the try, and it can only be changed while the
        /// connection is closed. So the connection must be closed when this is called; Commit and
        /// Rollback leave it closed. On success the transaction uses ReadCommitted isolation. On
        /// failure the error is shown, the connection is closed and false is returned.
        /// </summary>
        public Boolean BeginTransaction()
        {
            m_conexiontransaccion.ConnectionString = function.conectaantigua();
            try
            {
                if (!(m_conexiontransaccion.State == ConnectionState.Open))
                {
                    m_conexiontransaccion.Open();
                }
                m_transaccion = m_conexiontransaccion.BeginTransaction(IsolationLevel.ReadCommitted);
                m_cancelada = false;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_conexiontransaccion.Close();
                return false;
            }

        }
        /// <summary>
        /// A new command is bound to the shared connection and transaction on every call, so
        /// statements run inside the work begun by BeginTransaction. A failure rolls back every
        /// earlier statement of the transaction as well, closes the connection, and returns false.
        /// The caller should stop and not commit.
        /// </summary>
        public Boolean EjecutaCommandTransaction(string m_sql)
        {
            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;

            try
            {
                m_myCommand.CommandText = m_sql;
                m_myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                RollbackTransaction();
                return false;
            }
        }
        /// <summary>
        /// Fills a standalone DataTable, not a DataSet, and names it m_tabla only after Fill
        /// succeeds. On failure the whole transaction is rolled back and null is returned.
        /// </summary>
        public DataTable EjecutaSelectTransaction(string m_sql, string m_tabla)
        {
            DataTable m_table = new DataTable();
            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;
            try
            {
                m_myCommand.CommandText = m_sql;
                OleDbDataAdapter m_miAdaptador = new OleDbDataAdapter();
                m_miAdaptador.SelectCommand = m_myCommand;
                m_miAdaptador.Fill(m_table);
                m_table.TableName = m_tabla;
                return m_table;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                RollbackTransaction();
                return null;
            }
        }
        /// <summary>
        /// Commits, then closes the connection so the instance can begin again. If Commit throws,
        /// the error is shown and false is returned without rolling back or closing; what follows
        /// is left to the caller.
        /// </summary>
        public Boolean CommitTransaction()
        {
            try
            {
                m_transaccion.Commit();
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Swallows every exception. If BeginTransaction never succeeded, m_transaccion is null,
        /// the call fails silently, and m_cancelada stays unchanged. A second call after a rollback
        /// throws inside and is ignored.
        /// </summary>
        public void RollbackTransaction()
        {
            try
            {
                m_transaccion.Rollback();
                m_cancelada = true;
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
            }
            catch (Exception)
            { }
        }
    }
    /// <summary>
    /// Same protocol and behaviour as TransactionAntigua, but the connection string comes from
    /// function.conectamasantigua().
    /// </summary>
    public class TransactionMasAntigua
    {
        public OleDbTransaction m_transaccion;
        public OleDbConnection m_conexiontransaccion = new OleDbConnection();
        public bool m_cancelada;

        public Boolean BeginTransaction()
        {
            // Must run while the connection is closed, since the string is assigned outside the
            // try.
            m_conexiontransaccion.ConnectionString = function.conectamasantigua();
            try
            {
                if (!(m_conexiontransaccion.State == ConnectionState.Open))
                {
                    m_conexiontransaccion.Open();
                }
                m_transaccion = m_conexiontransaccion.BeginTransaction(IsolationLevel.ReadCommitted);
                m_cancelada = false;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_conexiontransaccion.Close();
                return false;
            }

        }
        /// <summary>
        /// A failure here undoes all earlier statements of the transaction and closes the
        /// connection.
        /// </summary>
        public Boolean EjecutaCommandTransaction(string m_sql)
        {
            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;

            try
            {
                m_myCommand.CommandText = m_sql;
                m_myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                RollbackTransaction();
                return false;
            }
        }
        public DataTable EjecutaSelectTransaction(string m_sql, string m_tabla)
        {
            DataTable m_table = new DataTable();
            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;
            try
            {
                m_myCommand.CommandText = m_sql;
                OleDbDataAdapter m_miAdaptador = new OleDbDataAdapter();
                m_miAdaptador.SelectCommand = m_myCommand;
                m_miAdaptador.Fill(m_table);
                m_table.TableName = m_tabla;
                return m_table;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                RollbackTransaction();
                return null;
            }
        }
        /// <summary>
        /// On failure this neither rolls back nor closes; it only reports and returns false.
        /// </summary>
        public Boolean CommitTransaction()
        {
            try
            {
                m_transaccion.Commit();
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        public void RollbackTransaction()
        {
            try
            {
                m_transaccion.Rollback();
                m_cancelada = true;
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
            }
            catch (Exception)
            { }
        }
    }
    /// <summary>
    /// Same protocol with the connection string from function.conecta(). Its failure handlers also
    /// show the failing SQL and write it, with the error, to ArchivoDebugT.txt in the application
    /// start folder.
    /// </summary>
    public class TransactionGlobal
    {
        public OleDbTransaction m_transaccion;
        public OleDbConnection m_conexiontransaccion = new OleDbConnection();
        public bool m_cancelada;

        public Boolean BeginTransaction()
        {
            // Assigned before the try, so the connection must be closed when BeginTransaction is
            // called.
            m_conexiontransaccion.ConnectionString = function.conecta();
            try
            {
                if (!(m_conexiontransaccion.State == ConnectionState.Open))
                {
                    m_conexiontransaccion.Open();
                }
                m_transaccion = m_conexiontransaccion.BeginTransaction(IsolationLevel.ReadCommitted);
                m_cancelada = false;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_conexiontransaccion.Close();
                return false;
            }

        }

        public Boolean EjecutaCommandTransaction(string m_sql)
        {
            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;

            try
            {
                m_myCommand.CommandText = m_sql;
                m_myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + m_sql, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // WriteAllText replaces the file, so it keeps only the latest failure. The file is
                // written before the rollback runs.
                File.WriteAllText(Application.StartupPath + "\\ArchivoDebugT.txt", m_sql + "\n" + ex.Message);
                RollbackTransaction();
                return false;
            }



        }
        /// <summary>
        /// Binds m_imagen as one VarBinary parameter sized to the array length. OLE DB matches
        /// parameters by position, not by name, so m_sql must hold a single ? placeholder for the
        /// bytes. A null array fails at m_imagen.Length before the try, so that exception reaches
        /// the caller with no rollback.
        /// </summary>
        public Boolean EjecutaCommandTransactionimg(string m_sql, byte[] m_imagen)
        {
            OleDbParameter imgParam = new OleDbParameter("@img", OleDbType.VarBinary, m_imagen.Length);
            imgParam.Value = m_imagen;

            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;
            m_myCommand.Parameters.Add(imgParam);



            try
            {
                m_myCommand.CommandText = m_sql;
                m_myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Same overwrite logging as the plain command path. The bytes are not written,
                // only the SQL and the error.
                File.WriteAllText(Application.StartupPath + "\\ArchivoDebugT.txt", m_sql + "\n" + ex.Message);
                RollbackTransaction();
                return false;
            }



        }

        /// <summary>
        /// Same as the other select paths, but a failure also logs the table name, SQL and error to
        /// the debug file before rolling back.
        /// </summary>
        public DataTable EjecutaSelectTransaction(string m_sql, string m_tabla)
        {
            DataTable m_table = new DataTable();
            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;
            try
            {
                m_myCommand.CommandText = m_sql;
                OleDbDataAdapter m_miAdaptador = new OleDbDataAdapter();
                m_miAdaptador.SelectCommand = m_myCommand;
                m_miAdaptador.Fill(m_table);
                m_table.TableName = m_tabla;
                return m_table;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + m_sql, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                File.WriteAllText(Application.StartupPath + "\\ArchivoDebugT.txt", m_tabla + "\n" + m_sql + "\n" + ex.Message);
                RollbackTransaction();
                return null;
            }
        }

        public Boolean CommitTransaction()
        {
            try
            {
                m_transaccion.Commit();
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Exceptions are ignored here too, so a rollback after a failed Begin or a second rollback
        /// is silent.
        /// </summary>
        public void RollbackTransaction()
        {
            try
            {
                m_transaccion.Rollback();
                m_cancelada = true;
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
            }
            catch (Exception)
            { }
        }
    }

    /// <summary>
    /// Same protocol with the connection string from function.conecta5(). A failed command is
    /// reported in two message boxes, the second showing the SQL, and nothing is written to a file.
    /// </summary>
    public class TransactionGlobalplanta
    {
        public OleDbTransaction m_transaccion;
        public OleDbConnection m_conexiontransaccion = new OleDbConnection();
        public bool m_cancelada;

        public Boolean BeginTransaction()
        {
            // The connection must be closed before this assignment, which sits outside the try.
            m_conexiontransaccion.ConnectionString = function.conecta5();
            try
            {
                if (!(m_conexiontransaccion.State == ConnectionState.Open))
                {
                    m_conexiontransaccion.Open();
                }
                m_transaccion = m_conexiontransaccion.BeginTransaction(IsolationLevel.ReadCommitted);
                m_cancelada = false;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_conexiontransaccion.Close();
                return false;
            }

        }
        public Boolean EjecutaCommandTransaction(string m_sql)
        {
            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;

            try
            {
                m_myCommand.CommandText = m_sql;
                m_myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Shown after the error box and before the rollback, so the user sees the
                // statement while the transaction is still open.
                MessageBox.Show("SENTENCIA: " + m_sql);
                RollbackTransaction();
                return false;
            }
        }
        /// <summary>
        /// Failures here show only the error message, not the SQL, before rolling back and
        /// returning null.
        /// </summary>
        public DataTable EjecutaSelectTransaction(string m_sql, string m_tabla)
        {
            DataTable m_table = new DataTable();
            OleDbCommand m_myCommand = new OleDbCommand();
            m_myCommand.Connection = m_conexiontransaccion;
            m_myCommand.Transaction = m_transaccion;
            try
            {
                m_myCommand.CommandText = m_sql;
                OleDbDataAdapter m_miAdaptador = new OleDbDataAdapter();
                m_miAdaptador.SelectCommand = m_myCommand;
                m_miAdaptador.Fill(m_table);
                m_table.TableName = m_tabla;
                return m_table;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                RollbackTransaction();
                return null;
            }
        }
        /// <summary>
        /// On success the connection is closed and the instance can begin a new transaction. On
        /// failure nothing is rolled back.
        /// </summary>
        public Boolean CommitTransaction()
        {
            try
            {
                m_transaccion.Commit();
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// All exceptions are swallowed. m_cancelada becomes true only when Rollback itself
        /// succeeds.
        /// </summary>
        public void RollbackTransaction()
        {
            try
            {
                m_transaccion.Rollback();
                m_cancelada = true;
                if (m_conexiontransaccion != null)
                    m_conexiontransaccion.Close();
            }
            catch (Exception)
            { }
        }
    }
}
