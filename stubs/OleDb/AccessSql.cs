// Replacement of the Access engine (OleDb/ACE) over SQLite: the Access SQL dialect, the Access
// functions the program's SQL calls, and the values as OleDb gives them. Every date is stored as
// text in one sortable form, yyyy-MM-dd HH:mm:ss. All parsing and formatting is invariant-culture.
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        const string Stored = "yyyy-MM-dd HH:mm:ss";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const RegexOptions I = RegexOptions.IgnoreCase;

        // 'dd/MM/yyyy[ hh:mm:ss[ a. m.]]' and 'yyyy/MM/dd' as the program writes them into SQL text.
        static readonly string[] DayFirst = { "d/M/yyyy", "d/M/yyyy H:mm", "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm tt", "d/M/yyyy h:mm:ss tt",
                                              "yyyy/M/d", "yyyy/M/d H:mm:ss", Stored, "yyyy-MM-dd" };
        static readonly string[] Meses = { "ene", "feb", "mar", "abr", "may", "jun", "jul", "ago", "sep", "oct", "nov", "dic" };
        // #MM/dd/yyyy[ hh:mm:ss]# literals (Access reads them month first).
        static readonly string[] MonthFirst = { "M/d/yyyy", "M/d/yyyy H:mm", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm tt", "M/d/yyyy h:mm:ss tt",
                                                "yyyy/M/d", "yyyy-M-d", "yyyy-M-d H:mm:ss" };

        // Literals are set aside as \u0001n\u0002 while the rest is rewritten, so nothing inside '...' is touched
        // (except a whole-literal date, which takes the stored form). A '+' that joins strings becomes \u0003, then ||.
        public static string Translate(string sql)
        {
            var lits = new List<string>();
            Func<string, string> keep = v => { lits.Add(v); return "\u0001" + (lits.Count - 1) + "\u0002"; };
            string s = Regex.Replace(sql ?? "", "'(?:[^']|'')*'", m => keep(TextDate(m.Value)));
            s = Regex.Replace(s, "#([^#]*)#", m =>
            {
                DateTime d;
                return TryDate(m.Groups[1].Value, MonthFirst, out d) ? keep("'" + d.ToString(Stored, Inv) + "'") : m.Value;
            });
            s = Regex.Replace(s, @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM", I);
            s = Regex.Replace(s, @"\bTrue\b", "1", I);
            s = Regex.Replace(s, @"\bFalse\b", "0", I);
            s = Regex.Replace(s, @"@\w+", "?");
            s = s.Replace("/", "*1.0/"); // Access '/' always divides as reals; SQLite's int/int truncates

            // UPDATE (SELECT TOP n * FROM t WHERE .. [ORDER BY ..]) SET .. : only Access updates through a query.
            var u = Regex.Match(s, @"^\s*UPDATE\s*\(\s*SELECT\s+TOP\s+(\d+)\s+\*\s+FROM\s+(\w+)\s*(.*?)\)\s*SET\s+(.*?)[\s;]*$", I | RegexOptions.Singleline);
            if (u.Success)
                s = "UPDATE " + u.Groups[2].Value + " SET " + u.Groups[4].Value + " WHERE rowid IN (SELECT rowid FROM " +
                    u.Groups[2].Value + " " + u.Groups[3].Value + " LIMIT " + u.Groups[1].Value + ")";
            // SELECT TOP n ... -> SELECT ... LIMIT n, at the end of that SELECT (its closing parenthesis or the end).
            for (var m = Regex.Match(s, @"\bSELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s+", I); m.Success; m = Regex.Match(s, @"\bSELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s+", I))
            {
                int end = Closing(s, m.Index + m.Length);
                if (end == s.Length) end = s.TrimEnd(' ', '\t', '\r', '\n', ';').Length;
                s = s.Insert(end, " LIMIT " + m.Groups[2].Value).Remove(m.Index, m.Length).Insert(m.Index, "SELECT " + m.Groups[1].Value);
            }

            // SELECT t.c .. FROM (SELECT t.c ..) [AS x] GROUP BY t.c: Access lets the outer query name the inner
            // query's columns by their inner tables; SQLite knows them by column name only. A further derived
            // table that the outer query joins keeps its own text, and its alias is one of the outer names.
            var f = Regex.Match(s, @"^\s*SELECT\s(.*?)\sFROM\s*\(\s*SELECT\s", I | RegexOptions.Singleline);
            if (f.Success)
            {
                int fin = Closing(s, f.Index + f.Length);
                string resto = s.Substring(fin);
                var fuera = new HashSet<string>(StringComparer.OrdinalIgnoreCase); // the names the outer query itself brings in
                foreach (Match n in Regex.Matches(resto, @"^\)\s*(?:AS\s+)?(\w+)|\)\s*AS\s+(\w+)|\bJOIN\s+(\w+)(?:\s+(?:AS\s+)?(\w+))?", I))
                    foreach (Group g in n.Groups) fuera.Add(g.Value);
                Regex derivada = new Regex(@"\(\s*SELECT\s", I);
                Func<string, string> quita = t => Regex.Replace(t, @"\b(\w+)\.(?=[A-Za-z_]\w*)", q => fuera.Contains(q.Groups[1].Value) ? q.Value : "");
                Func<string, string> sinTabla = t =>
                {
                    var sb = new StringBuilder();
                    int i = 0;
                    for (Match d = derivada.Match(t); d.Success; d = derivada.Match(t, i))
                    {
                        int cierre = Closing(t, d.Index + d.Length);
                        sb.Append(quita(t.Substring(i, d.Index - i))).Append(t, d.Index, cierre - d.Index);
                        i = cierre;
                    }
                    return sb.Append(quita(t.Substring(i))).ToString();
                };
                s = "SELECT " + sinTabla(f.Groups[1].Value) + " FROM (SELECT " + s.Substring(f.Index + f.Length, fin - f.Index - f.Length) + sinTabla(resto);
            }

            // String '+': next to a string literal, or to CStr(...).
            s = Regex.Replace(s, @"\+(?=\s*\u0001)|(?<=\u0002\s*)\+", "\u0003");
            foreach (Match m in Regex.Matches(s, @"\bCStr\s*\(", I))
            {
                var a = s.ToCharArray();
                int b = m.Index - 1, e = Closing(s, m.Index + m.Length) + 1;
                while (b >= 0 && char.IsWhiteSpace(a[b])) b--;
                if (b >= 0 && a[b] == '+') a[b] = '\u0003';
                while (e < a.Length && char.IsWhiteSpace(a[e])) e++;
                if (e < a.Length && a[e] == '+') a[e] = '\u0003';
                s = new string(a);
            }
            s = s.Replace("\u0003", "||");
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => lits[int.Parse(m.Groups[1].Value, Inv)]);
        }

        // Index of the ')' that closes the group s[from..] is in, or s.Length.
        static int Closing(string s, int from)
        {
            for (int i = from, depth = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && depth-- == 0) return i;
            }
            return s.Length;
        }

        static string TextDate(string literal)
        {
            DateTime d;
            string v = literal.Substring(1, literal.Length - 2);
            // 'dd/MMM/yyyy' with the Spanish month abbreviation, as es-MX writes it.
            var n = Regex.Match(v, @"^\s*(\d{1,2})/([a-z]{3})\.?/(\d{4})\s*$", I);
            int mes = n.Success ? Array.IndexOf(Meses, n.Groups[2].Value.ToLowerInvariant()) + 1 : 0;
            if (mes > 0)
                return "'" + new DateTime(int.Parse(n.Groups[3].Value, Inv), mes, int.Parse(n.Groups[1].Value, Inv)).ToString(Stored, Inv) + "'";
            return Regex.IsMatch(v, @"^\s*\d{1,4}/\d{1,2}/\d{1,4}(\s|$)") && TryDate(v, DayFirst, out d) ? "'" + d.ToString(Stored, Inv) + "'" : literal;
        }

        static bool TryDate(string v, string[] formats, out DateTime d)
        {
            v = Regex.Replace(v.Trim(), @"\s*([ap])\.?\s*m\.?$", m => " " + m.Groups[1].Value.ToUpperInvariant() + "M", I); // "p. m." -> PM
            return DateTime.TryParseExact(v, formats, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        // A date read back from the database (text in the stored form, or as written by hand, or an OLE number).
        static DateTime ToDate(object v)
        {
            DateTime d;
            var s = v as string;
            if (s == null) return DateTime.FromOADate(Convert.ToDouble(v, Inv));
            if (TryDate(s, DayFirst, out d)) return d;
            throw new FormatException("Not a date: '" + s + "'");
        }

        public static object ToDb(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime) return ((DateTime)v).ToString(Stored, Inv);
            if (v is bool) return (bool)v ? 1 : 0;
            return v;
        }

        // The .NET type OleDb gives for a declared column type; null for an expression (no declared type).
        public static Type DeclaredType(string t)
        {
            t = (t ?? "").ToUpperInvariant();
            if (t == "") return null;
            if (t.Contains("DATE") || t.Contains("TIME")) return typeof(DateTime);
            if (t.Contains("BIT") || t.Contains("YESNO") || t.Contains("BOOL") || t.Contains("LOGICAL")) return typeof(bool);
            if (t.Contains("BLOB") || t.Contains("BINARY") || t.Contains("IMAGE") || t.Contains("OLE")) return typeof(byte[]);
            if (t.Contains("TEXT") || t.Contains("CHAR") || t.Contains("MEMO") || t.Contains("CLOB")) return typeof(string);
            if (t.Contains("SMALLINT") || t.Contains("SHORT")) return typeof(short); // Access Integer
            if (t.Contains("INT") || t.Contains("LONG") || t.Contains("COUNTER")) return typeof(int);
            if (t.Contains("DOUB") || t.Contains("REAL") || t.Contains("FLOA") || t.Contains("CURRENCY") || t.Contains("MONEY") || t.Contains("NUMERIC") || t.Contains("DECIMAL") || t.Contains("SINGLE")) return typeof(double);
            return typeof(string);
        }

        // Column i of the current row, as the .NET type t (from the declared type) or, for an expression,
        // Int32 (Int64 when too big), Double, String (DateTime when in the stored date form) or byte[].
        public static object Read(SQLiteDataReader r, int i, Type t)
        {
            object v;
            switch (r.GetFieldAffinity(i))
            {
                case TypeAffinity.Null: return DBNull.Value;
                case TypeAffinity.Int64: v = r.GetInt64(i); break;
                case TypeAffinity.Double: v = r.GetDouble(i); break;
                case TypeAffinity.Blob: v = r.GetValue(i); break;
                default: v = r.GetString(i); break;
            }
            var s = v as string;
            DateTime d;
            if (t == null)
            {
                if (v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue) return (int)(long)v;
                return s != null && DateTime.TryParseExact(s, Stored, Inv, DateTimeStyles.None, out d) ? d : v;
            }
            if (t == typeof(DateTime)) return s == "" ? (object)DBNull.Value : ToDate(v);
            if (t == typeof(bool)) return s != null ? s == "1" || s == "-1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToDouble(v, Inv) != 0;
            if (t == typeof(byte[])) return s != null ? Encoding.UTF8.GetBytes(s) : v;
            if (t == typeof(string)) return v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, Inv);
            return Convert.ChangeType(v, t, Inv);
        }

        // Type of an expression column from its values: one type, Double (or Int64) for mixed numbers, else Object.
        public static Type ValuesType(List<object[]> rows, int i)
        {
            Type t = null;
            foreach (var row in rows)
            {
                if (row[i] is DBNull) continue;
                Type v = row[i].GetType();
                if (t == null || t == v) t = v;
                else if (Number(t) && Number(v)) t = t == typeof(double) || v == typeof(double) ? typeof(double) : typeof(long);
                else return typeof(object);
            }
            return t ?? typeof(object);
        }

        static bool Number(Type t) { return t == typeof(int) || t == typeof(long) || t == typeof(double); }

        // The Access functions the program's SQL uses that SQLite lacks (IIF, TRIM, ROUND, MIN... are native).
        public static void Register(SQLiteConnection c)
        {
            Scalar(c, "YEAR", 1, a => a[0] is DBNull ? a[0] : ToDate(a[0]).Year);
            Scalar(c, "MONTH", 1, a => a[0] is DBNull ? a[0] : ToDate(a[0]).Month);
            Scalar(c, "CSTR", 1, a => a[0] is DBNull ? a[0] : Convert.ToString(a[0], Inv));
            Scalar(c, "DATEDIFF", 3, a =>
            {
                if (!"d".Equals(a[0] as string, StringComparison.OrdinalIgnoreCase)) throw new NotSupportedException("DATEDIFF interval " + a[0]);
                return a[1] is DBNull || a[2] is DBNull ? DBNull.Value : (object)(ToDate(a[2]).Date - ToDate(a[1]).Date).Days;
            });
            // FIRST(x): the value of the first row of the group.
            c.BindFunction(new SQLiteFunctionAttribute("FIRST", 1, FunctionType.Aggregate),
                new SQLiteStepDelegate((string name, object[] a, int step, ref object first) => { if (first == null) first = new[] { a[0] }; }),
                new SQLiteFinalDelegate((name, first) => first == null ? DBNull.Value : ((object[])first)[0]));
        }

        static void Scalar(SQLiteConnection c, string name, int args, Func<object[], object> f)
        {
            c.BindFunction(new SQLiteFunctionAttribute(name, args, FunctionType.Scalar), new SQLiteInvokeDelegate((n, a) => f(a)), null);
        }
    }
}
