namespace XGSLab.Utilities
{
    /// <summary>
    /// Table of hidden texts, keyed by name (the standards' names that XGSLab.Utilities.BVN returns
    /// and looks for in a standard's text). Their content is not in the sources: the texts are not
    /// decoded, and each entry is a placeholder made from its name.
    /// </summary>
    internal static class SSR
    {
        internal static string StdIEC62949 => "#" + nameof(StdIEC62949);
        internal static string StdIEEE80 => "#" + nameof(StdIEEE80);
        internal static string StdUndefined => "#" + nameof(StdUndefined);
        internal static string Std_France => "#" + nameof(Std_France);
        internal static string Std_ICNIRP_2010 => "#" + nameof(Std_ICNIRP_2010);
        internal static string Std_IEC_479_1_1994 => "#" + nameof(Std_IEC_479_1_1994);
        internal static string Std_IEC_479_1_2020 => "#" + nameof(Std_IEC_479_1_2020);
        internal static string Std_IEEEGeorgia72 => "#" + nameof(Std_IEEEGeorgia72);
        internal static string Std_IEEEGermany => "#" + nameof(Std_IEEEGermany);
        internal static string Std_IEEE_80_2000 => "#" + nameof(Std_IEEE_80_2000);
        internal static string Std_IEEE_80_2013 => "#" + nameof(Std_IEEE_80_2013);
        internal static string Std_IEEE_80_2013Draft => "#" + nameof(Std_IEEE_80_2013Draft);
        internal static string Std_NoStandard => "#" + nameof(Std_NoStandard);
    }

    /// <summary>
    /// Table of hidden texts, keyed by name (two error texts of XGSLab.Utilities.BVN). Their content
    /// is not in the sources: the texts are not decoded, and each entry is a placeholder made from
    /// its name.
    /// </summary>
    internal static class SmartResources
    {
        internal static string String10622_String => "#" + nameof(String10622_String);
        internal static string String10640_E => "#" + nameof(String10640_E);
    }
}
