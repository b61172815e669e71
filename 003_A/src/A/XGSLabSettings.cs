namespace A
{
    /// <summary>Choices of the program settings that the windows compare against (LD's column sets).</summary>
    public static class XGSLabSettings
    {
        /// <summary>How the parameter forms are laid out; LD shows one set of columns for Tabs, the other set otherwise.</summary>
        public enum ParForms
        {
            Tabs
        }
    }
}
