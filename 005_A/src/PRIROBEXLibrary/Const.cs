namespace PRIROBEXLibrary
{
    /// <summary>Field names of the electrode grid columns.</summary>
    public static class Const
    {
        public const string NAME_COLUMN = "Alias";
        public const string CURRENT_COLUMN = "J";
        public const string PHI_J_COLUMN = "PhiJ";
    }
}
