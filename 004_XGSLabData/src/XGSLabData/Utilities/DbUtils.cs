namespace XGSLabData.Utilities
{
    public static class DbUtils
    {
        /// <summary>The entity connection string for the database in fileName.</summary>
        public static string GetConnectionString(string fileName) => XGSLabData.Utils.EFHelper.GetConnectionString(fileName);
    }
}
