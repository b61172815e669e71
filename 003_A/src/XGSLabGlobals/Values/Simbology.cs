namespace XGSLabGlobals.Values
{
    /// <summary>
    /// Table of hidden symbol texts, keyed by name (the switch symbol MZImpedances puts in its
    /// triggered column's tool tip). Each entry is a placeholder made from its name.
    /// </summary>
    internal static class Simbology
    {
        internal static string SWITCH_ON_SYMBOL => "#" + nameof(SWITCH_ON_SYMBOL);
    }
}
