namespace A
{
    internal static class WQX
    {
        /// <summary>Pads a label on the right to the given width, so the values after it line up.</summary>
        internal static string O(string text, int width)
        {
            return (text ?? "").PadRight(width);
        }
    }
}
