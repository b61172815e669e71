namespace A
{
    /// <summary>
    /// Table of hidden texts, keyed by name (the error and summary texts of the post-processing
    /// management in JDN). Their content is not in the sources: the texts are not decoded, and each
    /// entry is a placeholder made from its name.
    /// </summary>
    internal static class ULK
    {
        internal static string tbd => "#" + nameof(tbd);
        internal static string tbj => "#" + nameof(tbj);
        internal static string tbn => "#" + nameof(tbn);
        internal static string tbp => "#" + nameof(tbp);
        internal static string tbq => "#" + nameof(tbq);
        internal static string tbw => "#" + nameof(tbw);
    }
}
