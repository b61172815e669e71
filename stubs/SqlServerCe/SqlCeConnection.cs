// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the connection hands on to SQLite
// (System.Data.SQLite over the system's libsqlite3); the database file stays the one named.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString = "";
        internal readonly SQLiteConnection Inner = new SQLiteConnection();

        public SqlCeConnection() { Inner.StateChange += (s, e) => OnStateChange(e); }
        public SqlCeConnection(string connectionString) : this() { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get => connectionString;
            set { connectionString = value ?? ""; Inner.ConnectionString = ToSQLite(connectionString); }
        }

        /// <summary>SQL CE keys SQLite does not know (password, size, mode...) are dropped; the data source is kept.</summary>
        internal static string ToSQLite(string ceConnectionString)
        {
            var ce = new DbConnectionStringBuilder { ConnectionString = ceConnectionString };
            var lite = new SQLiteConnectionStringBuilder();
            foreach (string key in new[] { "Data Source", "DataSource" })
                if (ce.TryGetValue(key, out object source)) lite.DataSource = Convert.ToString(source);
            if (string.IsNullOrEmpty(lite.DataSource)) return "";
            // Opening a missing file fails, as it does in SQL Server Compact, instead of SQLite
            // creating an empty database.
            lite.FailIfMissing = true;
            // Committed rows go straight into the database file, so a copy of the file taken while
            // the connection is open holds them (as a SQL CE file did).
            lite.JournalMode = SQLiteJournalModeEnum.Delete;
            return lite.ConnectionString;
        }

        internal static string DataSourceOf(string ceConnectionString)
        {
            var ce = new DbConnectionStringBuilder { ConnectionString = ceConnectionString };
            return ce.TryGetValue("Data Source", out object source) ? Convert.ToString(source) : "";
        }

        public override string Database => "";
        public override string DataSource => DataSourceOf(connectionString);
        /// <summary>
        /// A fixed value that is not read from the engine, where SQL Server Compact reports its
        /// engine's version.
        /// </summary>
        public override string ServerVersion => "4.0.8876.1";
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();
        public override void Close() => Inner.Close();

        public override void Open()
        {
            try { Inner.Open(); }
            catch (SQLiteException ex) { throw new SqlCeException(ex.Message, ex); }
        }

        /// <summary>
        /// The requested isolation level is ignored and SQLite's default transaction is begun; SQL
        /// Server Compact honours the level asked for.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
            => new SqlCeTransaction(this, Inner.BeginTransaction());

        protected override DbCommand CreateDbCommand() => new SqlCeCommand { Connection = this };

        protected override DbProviderFactory DbProviderFactory => SqlCeProviderFactory.Instance;

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;
        internal readonly SQLiteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SQLiteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        protected override DbConnection DbConnection => connection;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class SqlCeLockTimeoutException : SqlCeException
    {
        public SqlCeLockTimeoutException(string message, Exception inner = null) : base(message, inner) { }
    }

    /// <summary>Creates, checks and compacts database files; a new database is an empty SQLite file.</summary>
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }
        public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        public void CreateDatabase()
        {
            string file = SqlCeConnection.DataSourceOf(LocalConnectionString);
            if (IO.File.Exists(file)) throw new SqlCeException("The database file already exists: " + file);
            SQLiteConnection.CreateFile(file);
        }

        public bool Verify()
        {
            using (var connection = new SqlCeConnection(LocalConnectionString))
            using (var command = new SqlCeCommand("PRAGMA integrity_check", connection))
            {
                connection.Open();
                return Convert.ToString(command.ExecuteScalar()) == "ok";
            }
        }

        public void Shrink() => Compact(null);

        /// <summary>
        /// The destination is ignored and the source file is vacuumed in place; SQL Server Compact
        /// writes the compacted database to the destination when one is given.
        /// </summary>
        public void Compact(string destinationConnectionString)
        {
            using (var connection = new SqlCeConnection(LocalConnectionString))
            using (var command = new SqlCeCommand("VACUUM", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public void Dispose() { }
    }
}
