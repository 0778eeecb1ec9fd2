// Replacement of the Access engine (OleDb/ACE) over SQLite: the data adapter (Fill only).
namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        // As DbDataAdapter: the table is added to the DataSet only when the statement returns columns.
        public int Fill(DataSet ds, string table)
        {
            var t = ds.Tables.Contains(table) ? ds.Tables[table] : new DataTable(table);
            int n = Run(t);
            if (n >= 0 && !ds.Tables.Contains(table)) ds.Tables.Add(t);
            return Math.Max(n, 0);
        }

        public int Fill(DataTable t) { return Math.Max(Run(t), 0); }

        // As DbDataAdapter: a closed connection is opened for the fill and closed again.
        int Run(DataTable t)
        {
            var c = SelectCommand.Connection;
            bool open = c != null && c.State == ConnectionState.Open;
            if (!open && c != null) c.Open();
            try { return SelectCommand.Load(t); }
            finally { if (!open && c != null) c.Close(); }
        }
    }
}
