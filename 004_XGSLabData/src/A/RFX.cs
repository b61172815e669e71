namespace A
{
    /// <summary>Connection string of a project or library database file (called as DBF.O).</summary>
    public static class RFX
    {
        public static string O(string fileName) => XGSLabData.Utils.EFHelper.GetConnectionString(fileName);
    }
}
