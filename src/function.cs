using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Data access and the general helpers every window calls.
    /// </summary>
    public static partial class function
    {
        public static string mp_rutasqlite = "";

        static function()
        {
            DataBase.Direccion = rutabd("TeldaLor.accdb");
        }

        #region conexiones
        /// <summary>
        /// Path of a database file beside the program. The main database is made from the schema
        /// that ships inside the program when its file is missing.
        /// </summary>
        private static string rutabd(string m_archivo)
        {
            string m_ruta = Path.Combine(Application.StartupPath, m_archivo);
            if (m_archivo == "TeldaLor.accdb" && !File.Exists(m_ruta))
                creabd(m_ruta);
            return m_ruta;
        }

        /// <summary>
        /// Writes an empty database at m_ruta from the schema db/TeldaLor.sql.
        /// </summary>
        public static void creabd(string m_ruta)
        {
            string m_esquema;
            using (Stream s = typeof(function).Assembly.GetManifestResourceStream("TeldaLor.sql"))
            using (StreamReader r = new StreamReader(s))
                m_esquema = r.ReadToEnd();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + m_ruta))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(m_esquema, conn))
                    cmd.ExecuteNonQuery();
            }
        }

        private static string cadena(string m_ruta)
        {
            return "Provider = Microsoft.ACE.oledb.12.0; Data Source = " + m_ruta + "; Jet OLEDB:Database Password = PLACEHOLDER_PASSWORD";
        }

        public static string conecta()
        {
            return cadena(rutabd("TeldaLor.accdb"));
        }

        public static string conectaantigua()
        {
            return cadena(Path.Combine(Globales.DirectorioActual, "cajaunocfdi.mdb"));
        }

        public static string conectamasantigua()
        {
            return cadena(Path.Combine(Globales.DirectorioActual, "telrorex.mdb"));
        }

        public static string conecta5()
        {
            return cadena(rutabd("TeldaLorPlanta.accdb"));
        }

        /// <summary>
        /// The native SQLite library takes the path as it is, so the backslashes of mp_rutasqlite
        /// become the system's separator here; mp_rutasqlite itself is left as the caller wrote it
        /// (formExportarDatos sends the file under the last part after a backslash).
        /// </summary>
        public static string conectasqlite()
        {
            return "Data Source=" + mp_rutasqlite.Replace('\\', Path.DirectorySeparatorChar);
        }
        #endregion

        #region consultas
        /// <summary>
        /// Returns the rows of m_sql as a table named m_tabla. A statement that is not a SELECT is
        /// run too and gives null. On an error the user sees the message and the result is null.
        /// </summary>
        public static DataTable inicia(string m_sql, string m_tabla)
        {
            return DataBase.Select(m_sql, m_tabla);
        }

        public static DataTable inicia2(string m_sql, string m_tabla)
        {
            return inicia(m_sql, m_tabla);
        }

        public static DataTable iniciasat(string m_sql, string m_tabla)
        {
            return inicia(m_sql, m_tabla);
        }

        /// <summary>
        /// Runs one statement. On an error the user sees the message, the statement is written to
        /// ArchivoDebug.txt and the result is false.
        /// </summary>
        public static bool ejecuta(string m_sql)
        {
            try
            {
                DataBase.Peticion(m_sql);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + m_sql, Globales.mp_titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
                File.WriteAllText(Path.Combine(Application.StartupPath, "ArchivoDebug.txt"), m_sql + "\n" + ex.Message);
                return false;
            }
        }

        public static void ejecuta2(string m_sql)
        {
            ejecuta(m_sql);
        }

        /// <summary>
        /// m_sql holds one parameter (@img or ?) that takes the image bytes.
        /// </summary>
        public static void ejecuta_imagen(string m_sql, byte[] m_imagen)
        {
            TransactionGlobal t = new TransactionGlobal();
            if (t.BeginTransaction() && t.EjecutaCommandTransactionimg(m_sql, m_imagen))
                t.CommitTransaction();
        }

        public static bool existe(string m_sql)
        {
            DataTable dt = inicia(m_sql, "existe");
            return dt != null && dt.Rows.Count > 0;
        }
        #endregion

        #region numeros
        public static string format_double(string valor)
        {
            return Metodos.FormatoDoble(valor);
        }

        public static string format_double_cantidad(string valor)
        {
            if (!isDouble(valor))
                return "";
            return string.Format("{0:0.000}", Convert.ToDouble(valor));
        }

        public static bool isDouble(string valor)
        {
            return Metodos.IsDouble(valor);
        }

        public static bool isInt(string valor)
        {
            return Metodos.IsInt(valor);
        }

        public static bool isIntLargo(string valor)
        {
            return Metodos.IsLong(valor);
        }

        public static bool Islong(string valor)
        {
            return Metodos.IsLong(valor);
        }

        public static bool IsDate(string valor)
        {
            return Metodos.IsDate(valor);
        }

        /// <summary>
        /// Beeps when the key typed would not leave a number in the box.
        /// </summary>
        public static void parse_double(char m_tecla, string m_texto)
        {
            if (!char.IsControl(m_tecla) && !isDouble(m_texto + m_tecla))
                System.Media.SystemSounds.Beep.Play();
        }

        public static string extraer_numeros(string m_texto)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in m_texto)
                if (char.IsDigit(c) || c == '.')
                    sb.Append(c);
            return sb.ToString();
        }

        public static void SoloDecimales(object sender, KeyPressEventArgs e)
        {
            string separador = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = !(e.KeyChar.ToString() == separador && !((Control)sender).Text.Contains(separador));
        }

        public static void SoloEnteros(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        public static void ValidaCampoDecimal(ref TextBox t)
        {
            t.Text = isDouble(t.Text) ? Convert.ToDouble(t.Text).ToString("0.00") : "0.00";
        }

        public static void ValidaCampoDecimal3(ref TextBox t)
        {
            t.Text = isDouble(t.Text) ? Convert.ToDouble(t.Text).ToString("0.000") : "0.000";
        }

        public static void ValidaCampoInt(ref TextBox t)
        {
            t.Text = isInt(t.Text) ? Convert.ToInt32(t.Text).ToString() : "0";
        }
        #endregion

        #region textos
        /// <summary>
        /// Key filter: once m_texto holds m_maximo characters only control keys pass.
        /// </summary>
        public static char str_len(string m_texto, int m_maximo, char m_tecla)
        {
            if (m_texto.Length >= m_maximo && !char.IsControl(m_tecla))
                return '\0';
            return m_tecla;
        }

        /// <summary>
        /// Key filter: only digits and control keys pass.
        /// </summary>
        public static char str_num(char m_tecla)
        {
            return char.IsDigit(m_tecla) || char.IsControl(m_tecla) ? m_tecla : '\0';
        }

        /// <summary>
        /// Names and codes are kept trimmed and in capitals.
        /// </summary>
        public static string formato_textbox(string m_texto)
        {
            return m_texto.Trim().ToUpper();
        }

        public static string FormatoCadenaSql(string m_texto)
        {
            return m_texto.Replace("'", "''");
        }

        /// <summary>
        /// Right-aligns m_texto in a ticket column of m_ancho characters.
        /// </summary>
        public static string rellenaespaciosizq(string m_texto, int m_ancho)
        {
            return m_texto.PadLeft(m_ancho);
        }

        /// <summary>
        /// Left-aligns m_texto in a ticket column of m_ancho characters.
        /// </summary>
        public static string rellenaespaciosder(string m_texto, int m_ancho)
        {
            return m_texto.PadRight(m_ancho);
        }

        public static string rellenacerosizq(string m_texto, int m_ancho)
        {
            return m_texto.PadLeft(m_ancho, '0');
        }

        public static string centratexto(string m_texto, int m_ancho)
        {
            return m_texto.PadLeft(m_texto.Length + Math.Max(0, m_ancho - m_texto.Length) / 2);
        }

        /// <summary>
        /// Breaks m_texto into lines of at most m_ancho characters, each one centred.
        /// </summary>
        public static string dividetexto(string m_texto, int m_ancho)
        {
            string[] lineas = divide(m_texto, m_ancho);
            for (int i = 0; i < lineas.Length; i++)
                lineas[i] = centratexto(lineas[i], m_ancho);
            return string.Join("\n", lineas);
        }

        /// <summary>
        /// Breaks m_texto into lines of at most m_ancho characters, aligned to the left.
        /// </summary>
        public static string dividetextoizq(string m_texto, int m_ancho)
        {
            return string.Join("\n", divide(m_texto, m_ancho));
        }

        private static string[] divide(string m_texto, int m_ancho)
        {
            System.Collections.Generic.List<string> lineas = new System.Collections.Generic.List<string>();
            string linea = "";
            foreach (string palabra in m_texto.Split(' '))
            {
                string p = palabra;
                while (p.Length > m_ancho)
                {
                    if (linea != "") { lineas.Add(linea); linea = ""; }
                    lineas.Add(p.Substring(0, m_ancho));
                    p = p.Substring(m_ancho);
                }
                if (linea == "")
                    linea = p;
                else if (linea.Length + 1 + p.Length <= m_ancho)
                    linea = linea + " " + p;
                else
                {
                    lineas.Add(linea);
                    linea = p;
                }
            }
            lineas.Add(linea);
            return lineas.ToArray();
        }
        #endregion

        #region fechas
        /// <summary>
        /// dd/MM/yyyy, the form the dates take in the screens and in quoted SQL text; text that
        /// is not a date gives "".
        /// </summary>
        public static string fechacorta(string m_fecha)
        {
            return IsDate(m_fecha) ? Convert.ToDateTime(m_fecha).ToString("dd/MM/yyyy") : "";
        }

        /// <summary>
        /// MM/dd/yyyy, the form of the #...# date literals of the SQL.
        /// </summary>
        public static string fecha_normal(string m_fecha)
        {
            return Convert.ToDateTime(m_fecha).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        public static string fecha(string m_fecha)
        {
            return fechacorta(m_fecha);
        }

        public static string cambia_formato(string m_fecha)
        {
            return fechacorta(m_fecha);
        }

        /// <summary>
        /// A typed date comes back as dd/MM/yyyy; one that is not a date is refused with a message
        /// and comes back empty.
        /// </summary>
        public static string analiza_fecha(string m_fecha)
        {
            if (IsDate(m_fecha))
                return fechacorta(m_fecha);
            MessageBox.Show("La fecha no es válida.", Globales.titulo_mensaje);
            return "";
        }
        #endregion

        #region folios
        public static string GeneraFolio(string m_folio, string m_serie)
        {
            return m_serie + m_folio;
        }

        public static string RecuperaSerie(string m_folioconserie)
        {
            return m_folioconserie.Substring(0, m_folioconserie.Length - RecuperaFolio(m_folioconserie).Length);
        }

        /// <summary>
        /// The number at the end of a folio written with its series in front.
        /// </summary>
        public static string RecuperaFolio(string m_folioconserie)
        {
            int i = m_folioconserie.Length;
            while (i > 0 && char.IsDigit(m_folioconserie[i - 1]))
                i--;
            return m_folioconserie.Substring(i);
        }
        #endregion

        #region codificacion
        /// <summary>
        /// Passwords are stored encoded: each character is moved by its position and the result
        /// is written as hexadecimal. Decodifica undoes it.
        /// </summary>
        public static string Codifica(string m_texto)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < m_texto.Length; i++)
                sb.Append(((m_texto[i] + 7 * (i + 1)) & 0xFFFF).ToString("X4"));
            return sb.ToString();
        }

        public static string Decodifica(string m_texto)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i * 4 + 4 <= m_texto.Length; i++)
                sb.Append((char)((Convert.ToInt32(m_texto.Substring(i * 4, 4), 16) - 7 * (i + 1)) & 0xFFFF));
            return sb.ToString();
        }

        /// <summary>
        /// A drawer code (0 to 999) in three letters; an empty code is "ZZZ".
        /// </summary>
        public static string CodificaCajon(string m_codigo)
        {
            if (!isInt(m_codigo) || Convert.ToInt32(m_codigo) < 0 || Convert.ToInt32(m_codigo) > 999)
                return "ZZZ";
            string digitos = Convert.ToInt32(m_codigo).ToString("000");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 3; i++)
                sb.Append((char)('A' + (digitos[i] - '0' + 3 * i + 1) % 10));
            return sb.ToString();
        }

        public static string DecodificaCajon(string m_codigo)
        {
            if (m_codigo == "ZZZ")
                return "";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 3; i++)
                sb.Append((char)('0' + (m_codigo[i] - 'A' + 20 - 3 * i - 1) % 10));
            return Convert.ToInt32(sb.ToString()).ToString();
        }

        public static string GetSHA1(string m_texto)
        {
            using (SHA1 sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(m_texto))).Replace("-", "").ToLower();
        }

        public static byte[] imagen_a_byte(string m_ruta)
        {
            return File.ReadAllBytes(m_ruta);
        }
        #endregion
    }

    /// <summary>
    /// The same helpers as function, written after the value.
    /// </summary>
    public static class ExtensionesCadena
    {
        public static bool isDouble(this string valor) { return function.isDouble(valor); }
        public static bool Islong(this string valor) { return function.Islong(valor); }
        public static string fechacorta(this string valor) { return function.fechacorta(valor); }
        public static string format_double(this string valor) { return function.format_double(valor); }
    }
}
