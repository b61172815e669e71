namespace XGSLab.Controls
{
    /// <summary>
    /// Marks the project panel's refresh of a result page (Panel_OnRefreshGui pairs Begin and End
    /// through a finally block). Written from that caller, its only user: it counts the refreshes
    /// under way, nested ones included.
    /// </summary>
    internal static class GuiRefreshScope
    {
        private static int depth;

        /// <summary>A refresh starts.</summary>
        public static void Begin() => depth++;

        /// <summary>The refresh begun last ends.</summary>
        public static void End()
        {
            if (depth > 0) depth--;
        }
    }
}
