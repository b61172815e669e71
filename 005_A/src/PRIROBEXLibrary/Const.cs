namespace PRIROBEXLibrary
{
    /// <summary>Field names of the electrode grid columns.</summary>
    public static class Const
    {
        public const string NAME_COLUMN = "Alias";
        public const string CURRENT_COLUMN = "J";
        public const string PHI_J_COLUMN = "PhiJ";

        // Text keys of the electrode form (the translator's keys, by name).
        public const string ElectrodesFormKey = "ElectrodesForm";
        public const string GENERIC_GRID_APPLIED_CHANGES = nameof(GENERIC_GRID_APPLIED_CHANGES);
        public const string ANALYSES_GROUNDING_TABLE = nameof(ANALYSES_GROUNDING_TABLE);
        public const string DEFAULT_REGISTER_KEY = nameof(DEFAULT_REGISTER_KEY);
    }
}
