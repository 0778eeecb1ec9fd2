using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Herramientas: the company data with the CSD files and logo, the certificates' history, the
    /// SQLite file of the export to a mobile device, the scale tills' folio, and the main database
    /// file that backup and restore copy.
    /// </summary>
    public static partial class function
    {
        /// <summary>
        /// Runs m_sql, the UPDATE of empresa whose placeholders @parametrocer, @parametrokey and
        /// @imagen (in that order) take the .cer, the .key and the logo. A null array stores NULL.
        /// </summary>
        public static bool GuardarDatosEmpresa(string m_sql, byte[] m_cer, byte[] m_key, byte[] m_imagen)
        {
            return ejecuta_binarios(m_sql, m_cer, m_key, m_imagen);
        }

        /// <summary>
        /// Runs m_sql, the INSERT into historialcertificados whose placeholders @parametrocer and
        /// @parametrokey take the .cer and the .key.
        /// </summary>
        public static void GuardarHistorialCertificados(string m_sql, byte[] m_cer, byte[] m_key)
        {
            ejecuta_binarios(m_sql, m_cer, m_key);
        }

        private static bool ejecuta_binarios(string m_sql, params byte[][] m_valores)
        {
            try
            {
                using (OleDbConnection conexion = new OleDbConnection(conecta()))
                {
                    conexion.Open();
                    using (OleDbCommand comando = new OleDbCommand(m_sql, conexion))
                    {
                        foreach (byte[] m_valor in m_valores)
                            comando.Parameters.Add("@p" + comando.Parameters.Count, OleDbType.VarBinary).Value = (object)m_valor ?? DBNull.Value;
                        comando.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Makes the SQLite file at mp_rutasqlite, if it is not there, with the tables the export
        /// writes: lecturas (one row per account of the chosen routes) and info.
        /// </summary>
        public static void creabdsqlite()
        {
            ejecutasqlite("CREATE TABLE IF NOT EXISTS lecturas (ruta INTEGER, cuenta INTEGER, medidor TEXT, lectura DOUBLE, calle TEXT, numero TEXT, nombre TEXT);" +
                "CREATE TABLE IF NOT EXISTS info (poblacion TEXT)");
        }

        /// <summary>
        /// Empties the tables of the SQLite file at mp_rutasqlite.
        /// </summary>
        public static void limpiabdsqlite()
        {
            ejecutasqlite("DELETE FROM lecturas; DELETE FROM info");
        }

        private static void ejecutasqlite(string m_sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conectasqlite()))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(m_sql, conn))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sets folios.foliobascula, the last folio of the scale tills, to the highest folio stored
        /// in cajacomplementobascula (0 when there is none).
        /// </summary>
        public static bool modificafoliobascula()
        {
            TransactionGlobal tg = new TransactionGlobal();
            if (tg.BeginTransaction() == false)
                return false;
            string folio = "0";
            DataTable tabla = tg.EjecutaSelectTransaction("SELECT MAX(folio) AS foliomax FROM cajacomplementobascula WHERE serie = ''", "tb");
            if (tabla == null)
                return false;
            if (tabla.Rows.Count > 0 && Islong(tabla.Rows[0]["foliomax"].ToString()))
                folio = tabla.Rows[0]["foliomax"].ToString();
            if (tg.EjecutaCommandTransaction("UPDATE folios SET foliobascula = " + folio) == false)
                return false;
            return tg.CommitTransaction();
        }

        /// <summary>
        /// The main database file, the one conecta() opens.
        /// </summary>
        public static string rutabasedatos()
        {
            return rutabd("TeldaLor.accdb");
        }
    }
}
