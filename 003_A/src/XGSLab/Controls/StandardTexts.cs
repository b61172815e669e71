namespace XGSLab.Controls
{
    /// <summary>
    /// Table of hidden texts, keyed by name (names of standards the project panel shows). Their
    /// content is not in the sources: the texts are not decoded, and each entry is a placeholder made
    /// from its name.
    /// </summary>
    internal static class StandardTexts
    {
        internal static string Cne => "#" + nameof(Cne);
        internal static string Epr => "#" + nameof(Epr);
        internal static string NtBtRtRt => "#" + nameof(NtBtRtRt);
        internal static string PtcAenor => "#" + nameof(PtcAenor);
        internal static string Pue => "#" + nameof(Pue);
        internal static string Pur => "#" + nameof(Pur);
        internal static string PurInfra => "#" + nameof(PurInfra);
        internal static string Unknown => "#" + nameof(Unknown);
    }
}
