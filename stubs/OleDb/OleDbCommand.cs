// Replacement of the Access engine (OleDb/ACE) over SQLite: command and parameters.
// The Access SQL is translated once per command text (AccessSql.Translate); parameters bind by
// position, as in OleDb, whatever their names.
using System.Collections.Generic;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    public enum OleDbType { Date = 7, VarBinary = 204 }

    public class OleDbParameter
    {
        // OleDb binds by position: name, type and size play no part.
        public OleDbParameter(string name, OleDbType type, int size) { }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string name, OleDbType type)
        {
            var p = new OleDbParameter(name, type, 0);
            Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            var p = Add(name, default(OleDbType));
            p.Value = value;
            return p;
        }
    }

    public class OleDbCommand : IDisposable
    {
        string text, sql;

        public OleDbCommand() { Parameters = new OleDbParameterCollection(); }
        public OleDbCommand(string text, OleDbConnection connection) : this() { CommandText = text; Connection = connection; }

        public string CommandText { get { return text; } set { text = value; sql = null; } }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; } // SQLite runs every command of a connection in its open transaction
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (var c = Prepare()) return c.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            var t = new DataTable();
            Load(t);
            return t.Rows.Count > 0 ? t.Rows[0][0] : null;
        }

        public void Dispose() { }

        SQLiteCommand Prepare()
        {
            if (Connection == null || Connection.Inner == null) throw new InvalidOperationException("The command needs an open connection.");
            var c = new SQLiteCommand(sql ?? (sql = AccessSql.Translate(text)), Connection.Inner);
            foreach (var p in Parameters) c.Parameters.Add(new SQLiteParameter { Value = AccessSql.ToDb(p.Value) }); // unnamed: bound to ? in order
            return c;
        }

        // Runs the query and appends its rows to t, adding the columns t lacks with the .NET types OleDb
        // gives. Returns the number of rows, or -1 (t untouched) when the statement returns no columns.
        internal int Load(DataTable t)
        {
            using (var c = Prepare())
            using (var r = c.ExecuteReader())
            {
                int n = r.FieldCount;
                if (n == 0) return -1;
                var types = new Type[n];
                for (int i = 0; i < n; i++) types[i] = AccessSql.DeclaredType(r.GetDataTypeName(i));
                var rows = new List<object[]>();
                while (r.Read())
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = AccessSql.Read(r, i, types[i]);
                    rows.Add(row);
                }
                var cols = new DataColumn[n];
                var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < n; i++)
                {
                    string name = r.GetName(i);
                    for (int k = 1; used.Contains(name); k++) name = r.GetName(i) + k;
                    used.Add(name);
                    cols[i] = t.Columns.Contains(name) ? t.Columns[name] : t.Columns.Add(name, types[i] ?? AccessSql.ValuesType(rows, i));
                }
                t.BeginLoadData();
                foreach (var row in rows)
                {
                    var dr = t.NewRow();
                    for (int i = 0; i < n; i++) dr[cols[i]] = row[i];
                    t.Rows.Add(dr);
                }
                t.EndLoadData();
                return rows.Count;
            }
        }
    }
}
