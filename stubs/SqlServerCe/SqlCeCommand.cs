// Stand-in for SQL Server Compact (System.Data.SqlServerCe): commands, parameters, readers and
// adapters hand on to their System.Data.SQLite counterparts.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand, ICloneable
    {
        internal readonly SQLiteCommand Inner = new SQLiteCommand();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }
        public SqlCeCommand(string commandText) { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get => Inner.CommandText; set => Inner.CommandText = value; }
        public override int CommandTimeout { get => Inner.CommandTimeout; set => Inner.CommandTimeout = value; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeParameterCollection Parameters => parameters;
        protected override DbParameterCollection DbParameterCollection => parameters;

        public new SqlCeConnection Connection
        {
            get => connection;
            set { connection = value; Inner.Connection = value?.Inner; }
        }

        protected override DbConnection DbConnection
        {
            get => connection;
            set => Connection = (SqlCeConnection)value;
        }

        protected override DbTransaction DbTransaction
        {
            get => transaction;
            set { transaction = (SqlCeTransaction)value; Inner.Transaction = transaction?.Inner; }
        }

        /// <summary>A table-direct command reads the whole table it names.</summary>
        private void Prepare_()
        {
            // TableDirect is turned into a SELECT of every column of the named table, where SQL
            // Server Compact opens the table itself without SQL.
            if (CommandType == CommandType.TableDirect) Inner.CommandText = "SELECT * FROM [" + CommandText + "]";
            Inner.Parameters.Clear();
            foreach (SqlCeParameter p in parameters)
            {
                string name = p.ParameterName.Length > 0 && "@:$".IndexOf(p.ParameterName[0]) >= 0 ? p.ParameterName : "@" + p.ParameterName;
                var lite = new SQLiteParameter(name, p.DbType) { Direction = p.Direction, Value = p.Value ?? DBNull.Value };
                if (p.Value is DateTime || p.Value is Guid || p.Value is bool) lite.Value = p.Value;
                Inner.Parameters.Add(lite);
            }
        }

        private T Run<T>(Func<T> action)
        {
            Prepare_();
            // SQLite busy and locked errors become SqlCeLockTimeoutException and all other SQLite
            // errors become SqlCeException, so callers catch the SQL Server Compact types rather
            // than SQLiteException.
            try { return action(); }
            catch (SQLiteException ex) when (ex.ResultCode == SQLiteErrorCode.Busy || ex.ResultCode == SQLiteErrorCode.Locked)
            { throw new SqlCeLockTimeoutException(ex.Message, ex); }
            catch (SQLiteException ex) { throw new SqlCeException(ex.Message, ex); }
        }

        public object Clone()
        {
            var copy = new SqlCeCommand(CommandText, connection) { CommandType = CommandType, CommandTimeout = CommandTimeout, UpdatedRowSource = UpdatedRowSource };
            copy.DbTransaction = transaction;
            foreach (SqlCeParameter p in parameters)
                copy.Parameters.Add(new SqlCeParameter(p.ParameterName, p.Value) { DbType = p.DbType, Direction = p.Direction, IsNullable = p.IsNullable, Size = p.Size });
            return copy;
        }

        public override int ExecuteNonQuery() => Run(() => Inner.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(() => Inner.ExecuteScalar());
        public new SqlCeDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior) => Run(() => new SqlCeDataReader(Inner.ExecuteReader(behavior)));
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);
        protected override DbParameter CreateDbParameter() => new SqlCeParameter();
        public override void Cancel() => Inner.Cancel();
        /// <summary>
        /// Does nothing, where SQL Server Compact prepares the command ahead of execution; the SQL
        /// is only checked when it runs.
        /// </summary>
        public override void Prepare() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        public SqlCeParameter() { }
        public SqlCeParameter(string name, object value) { ParameterName = name; Value = value; }

        public override DbType DbType { get; set; } = DbType.Object;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.Object;
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            var p = new SqlCeParameter(parameterName, value);
            items.Add(p);
            return p;
        }

        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override int Add(object value) { items.Add((SqlCeParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains(value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((SqlCeParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (SqlCeParameter)value);
        public override void Remove(object value) => items.Remove((SqlCeParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = (SqlCeParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (SqlCeParameter)value;
    }

    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SQLiteDataReader inner;
        internal SqlCeDataReader(SQLiteDataReader inner) { this.inner = inner; }

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int Depth => inner.Depth;
        public override int FieldCount => inner.FieldCount;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => inner.IsClosed;
        public override int RecordsAffected => inner.RecordsAffected;
        /// <summary>
        /// These getters convert the stored value with Convert, so a 64-bit integer can be read as
        /// Int32 or Boolean, where SQL Server Compact throws InvalidCastException on a type
        /// mismatch.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(inner.GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(inner.GetValue(ordinal));
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => inner.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => inner.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(inner.GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(inner.GetValue(ordinal));
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override Type GetFieldType(int ordinal) => inner.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => Convert.ToSingle(inner.GetValue(ordinal));
        public override Guid GetGuid(int ordinal) => inner.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => Convert.ToInt16(inner.GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(inner.GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(inner.GetValue(ordinal));
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);
        public override string GetString(int ordinal) => Convert.ToString(inner.GetValue(ordinal));
        public override object GetValue(int ordinal) => inner.GetValue(ordinal);

        /// <summary>SQLite hands back 64-bit integers and reals where SQL CE had exact types: convert to the type asked for.</summary>
        public override T GetFieldValue<T>(int ordinal)
        {
            object value = inner.GetValue(ordinal);
            if (value is T same) return same;
            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (value == null || value is DBNull) return (T)value;
            if (target == typeof(DateTime)) return (T)(object)inner.GetDateTime(ordinal);
            if (target == typeof(Guid)) return (T)(object)inner.GetGuid(ordinal);
            if (target.IsEnum) return (T)Enum.ToObject(target, value);
            return (T)Convert.ChangeType(value, target, Globalization.CultureInfo.InvariantCulture);
        }
        public override int GetValues(object[] values) => inner.GetValues(values);
        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        public override bool NextResult() => inner.NextResult();
        public override bool Read() => inner.Read();
        public override DataTable GetSchemaTable() => inner.GetSchemaTable();
        public override void Close() => inner.Close();
    }

    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }
        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection) { SelectCommand = new SqlCeCommand(selectCommandText, connection); }
        public new SqlCeCommand SelectCommand { get => (SqlCeCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }

    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();
        public override DbCommand CreateCommand() => new SqlCeCommand();
        public override DbConnection CreateConnection() => new SqlCeConnection();
        public override DbParameter CreateParameter() => new SqlCeParameter();
        public override DbDataAdapter CreateDataAdapter() => new SqlCeDataAdapter();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();
    }
}
