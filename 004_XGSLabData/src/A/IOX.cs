namespace A
{
    /// <summary>
    /// String table of the database upgrade (DatabaseUpgrader calls it KFX). The hidden texts are not decoded:
    /// each entry is a placeholder made from its number.
    /// </summary>
    internal static class IOX
    {
        internal static string O(int n)
        {
            return "#" + n;
        }
    }
}
