namespace A
{
    /// <summary>
    /// String table of this part. The hidden texts are not decoded: each entry is a placeholder
    /// made from its number.
    /// </summary>
    internal static class LB
    {
        internal static string O(int n)
        {
            return "#" + n;
        }
    }
}
