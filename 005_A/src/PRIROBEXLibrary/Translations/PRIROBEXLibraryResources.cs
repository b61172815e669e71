namespace PRIROBEXLibrary.Translations
{
    /// <summary>
    /// Text keys of the library's fragmentation levels. The library's translated texts are not
    /// here, so each entry is its key, which the callers look up in their language tables.
    /// </summary>
    public static class PRIROBEXLibraryResources
    {
        public static string Level_0 => nameof(Level_0);
        public static string Level_1 => nameof(Level_1);
        public static string Level_2 => nameof(Level_2);
        public static string Level_3 => nameof(Level_3);
        public static string Level_4 => nameof(Level_4);
        public static string Level_5 => nameof(Level_5);
    }
}
