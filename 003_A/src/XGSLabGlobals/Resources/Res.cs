namespace XGSLabGlobals.Resources
{
    /// <summary>The program's images under the name the ground map window reads them (OZ, as DK and the DataEntryForm windows read them).</summary>
    internal static class Res
    {
        internal static System.Drawing.Image Clear_16x16 => A.OZ.Clear_16x16;
        internal static System.Drawing.Image Select_all_16x16 => A.OZ.Select_all_16x16;
    }
}
