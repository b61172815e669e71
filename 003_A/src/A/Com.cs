namespace A
{
    /// <summary>
    /// Table of hidden texts, keyed by name (standard names, notices, validation texts and number
    /// format of ConductorSizingForm). Their content is not in the sources: the texts are not decoded, and each entry
    /// is a placeholder made from its name.
    /// </summary>
    internal static class Com
    {
        internal static string MT_CENELEC => "#" + nameof(MT_CENELEC);
        internal static string MT_CalcErr => "#" + nameof(MT_CalcErr);
        internal static string MT_DIN => "#" + nameof(MT_DIN);
        internal static string MT_DINSQ => "#" + nameof(MT_DINSQ);
        internal static string MT_IEEE => "#" + nameof(MT_IEEE);
        internal static string MT_OTHER => "#" + nameof(MT_OTHER);
        internal static string R250 => "#" + nameof(R250);
        internal static string R253 => "#" + nameof(R253);
        internal static string R254 => "#" + nameof(R254);
        internal static string R255 => "#" + nameof(R255);
        internal static string R358 => "#" + nameof(R358);
        internal static string R49 => "#" + nameof(R49);
    }
}
