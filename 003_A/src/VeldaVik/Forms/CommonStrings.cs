namespace VeldaVik.Forms
{
    /// <summary>
    /// Table of hidden texts, keyed by name (notices, log date format and part text of the nets
    /// editor). Their content is not in the sources: the texts are not decoded, and each entry is a
    /// placeholder made from its name.
    /// </summary>
    internal static class CommonStrings
    {
        internal static string CablesInNode => "#" + nameof(CablesInNode);
        internal static string DuringSavedTagMessage => "#" + nameof(DuringSavedTagMessage);
        internal static string HybridsInNode => "#" + nameof(HybridsInNode);
        internal static string ItemPending => "#" + nameof(ItemPending);
        internal static string LinePending => "#" + nameof(LinePending);
        internal static string LinesInNode => "#" + nameof(LinesInNode);
        internal static string LogDateFormat => "#" + nameof(LogDateFormat);
        internal static string NodeNotCorrespondLine => "#" + nameof(NodeNotCorrespondLine);
        internal static string NotEnoughVoltageDrop => "#" + nameof(NotEnoughVoltageDrop);
        internal static string PartPending => "#" + nameof(PartPending);
        internal static string PhasePending => "#" + nameof(PhasePending);
        internal static string _0 => "#" + nameof(_0);
    }
}
