using System.Data.SqlServerCe;

namespace A
{
    /// <summary>Reads from one SQL CE database file on its own connection (DatabaseUpgrader reads the old library through it).</summary>
    internal class SqlCeFileReader
    {
        private readonly SqlCeConnection connection;

        public SqlCeFileReader(string connectionString)
        {
            connection = new SqlCeConnection(connectionString);
            connection.Open();
        }

        /// <summary>Connection string of a database file opened with a password.</summary>
        public static string AN(string fileName, string password)
        {
            return "Data Source=" + fileName + ";Password=" + password;
        }

        public SqlCeDataReader O(string query)
        {
            return new SqlCeCommand(query, connection).ExecuteReader();
        }

        public void Close()
        {
            connection.Close();
        }
    }
}
