namespace XGSLabGlobals
{
    /// <summary>Connection string of a project or library database file (DatabaseUpgrader calls it RFX).</summary>
    public static class RAX
    {
        public static string O(string fileName) => XGSLabData.Utils.EFHelper.GetConnectionString(fileName);
    }
}
