// Replacement of the Access engine (OleDb/ACE) over SQLite: the connection and its transaction.
// "Provider=Microsoft.ACE.oledb.12.0; Data Source=FILE; Jet OLEDB:Database Password=..." opens FILE
// as a SQLite database; the provider and password parts are accepted and not used.
using System.Data.SQLite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SQLiteConnection Inner;

        public OleDbConnection() { ConnectionString = ""; }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public ConnectionState State { get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            var b = new SQLiteConnectionStringBuilder
            {
                DataSource = DataSource(ConnectionString),
                FailIfMissing = true, // a missing file is an error, as in Access
                DefaultTimeout = 5
            };
            var c = new SQLiteConnection(b.ToString());
            try
            {
                c.Open();
                new SQLiteCommand("SELECT count(*) FROM sqlite_master", c).ExecuteScalar(); // not a database: fail here, not later
                AccessSql.Register(c);
            }
            catch { c.Dispose(); throw; }
            Inner = c;
        }

        public void Close()
        {
            if (Inner != null) Inner.Dispose(); // an open transaction is rolled back
            Inner = null;
        }

        public void Dispose() { Close(); }

        public OleDbTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }

        public OleDbTransaction BeginTransaction(IsolationLevel level)
        {
            if (Inner == null) throw new InvalidOperationException("The connection is not open.");
            return new OleDbTransaction(Inner.BeginTransaction(true)); // deferred, as Jet: the write lock comes with the first write
        }

        static string DataSource(string cs)
        {
            foreach (string part in (cs ?? "").Split(';'))
            {
                int k = part.IndexOf('=');
                if (k > 0 && part.Substring(0, k).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(k + 1).Trim().Trim('"').Replace('\\', System.IO.Path.DirectorySeparatorChar); // a Windows path, as the program's file calls take it
            }
            throw new ArgumentException("The connection string has no Data Source.");
        }
    }

    public class OleDbTransaction
    {
        readonly SQLiteTransaction inner;
        internal OleDbTransaction(SQLiteTransaction t) { inner = t; }
        public void Commit() { inner.Commit(); }
        public void Rollback() { inner.Rollback(); }
    }
}
