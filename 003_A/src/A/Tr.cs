namespace A
{
    /// <summary>
    /// Table of hidden texts, keyed by name (translation keys of QNN). Their content is not in the
    /// sources: the texts are not decoded, and each entry is a placeholder made from its name.
    /// </summary>
    internal static class Tr
    {
        internal static string hss => "#" + nameof(hss);
        internal static string hst => "#" + nameof(hst);
        internal static string hsu => "#" + nameof(hsu);
        internal static string hsv => "#" + nameof(hsv);
        internal static string hsw => "#" + nameof(hsw);
        internal static string hsx => "#" + nameof(hsx);
        internal static string hsy => "#" + nameof(hsy);
        internal static string hsz => "#" + nameof(hsz);
        internal static string htb => "#" + nameof(htb);
        internal static string htc => "#" + nameof(htc);
        internal static string htd => "#" + nameof(htd);
        internal static string htf => "#" + nameof(htf);
        internal static string htg => "#" + nameof(htg);
        internal static string hth => "#" + nameof(hth);
        internal static string htj => "#" + nameof(htj);
        internal static string htl => "#" + nameof(htl);
    }
}
