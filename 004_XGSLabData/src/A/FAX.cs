using System.Data.SqlServerCe;

namespace A
{
    /// <summary>Reads a column of the current row by name (DatabaseUpgrader calls it KU).</summary>
    internal static class FAX
    {
        internal static dynamic O(SqlCeDataReader reader, string column)
        {
            return reader[column];
        }
    }
}
