// Stand-in for ErikEJ.SqlCeBulkCopy (bulk insert into SQL Server Compact): rows are written with
// parameterised INSERTs through the SQL CE stand-in, in one transaction.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;

namespace ErikEJ.SqlCe
{
    public sealed class SqlCeBulkCopy : System.IDisposable
    {
        private readonly string connectionString;

        public SqlCeBulkCopy(string connectionString) { this.connectionString = connectionString; }

        public string DestinationTableName { get; set; }

        /// <summary>When false (the default) the identity column gets fresh values, as in SQL CE.</summary>
        public bool KeepIdentity { get; set; }

        /// <summary>Each object's public properties go into the destination columns of the same name.</summary>
        public void WriteToServer(IEnumerable collection)
        {
            using (var connection = new SqlCeConnection(connectionString))
            {
                connection.Open();
                var columns = new List<string>();
                using (var info = new SqlCeCommand("PRAGMA table_info([" + DestinationTableName + "])", connection))
                using (var reader = info.ExecuteReader())
                    while (reader.Read())
                    {
                        bool identity = reader.GetInt64(5) == 1 && string.Equals(reader.GetString(2), "INTEGER", System.StringComparison.OrdinalIgnoreCase);
                        if (!identity || KeepIdentity) columns.Add(reader.GetString(1));
                    }
                using (var transaction = connection.BeginTransaction())
                {
                    foreach (object item in collection)
                    {
                        var props = item.GetType().GetProperties().Where(p => p.CanRead && columns.Contains(p.Name)).ToList();
                        using (var insert = new SqlCeCommand("INSERT INTO [" + DestinationTableName + "] (" +
                            string.Join(", ", props.Select(p => "[" + p.Name + "]")) + ") VALUES (" +
                            string.Join(", ", props.Select((p, i) => "@p" + i)) + ")", connection))
                        {
                            insert.Transaction = transaction;
                            for (int i = 0; i < props.Count; i++) insert.Parameters.AddWithValue("@p" + i, props[i].GetValue(item) ?? System.DBNull.Value);
                            insert.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        public void Close() { }
        public void Dispose() { }
    }
}
