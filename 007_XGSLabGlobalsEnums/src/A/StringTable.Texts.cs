namespace A
{
    /// <summary>
    /// The string table of this part (GraphMaps' view keys). The hidden texts are not decoded: each
    /// entry is a placeholder made from its number, as GDN's. (StringTable.cs, the decoder, stays out.)
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int n)
        {
            return "#" + n;
        }
    }
}
