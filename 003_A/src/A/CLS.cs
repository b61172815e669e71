namespace A
{
    /// <summary>
    /// Table of hidden texts, keyed by name (the notice A/VNN.GuideExport shows for a conductor whose
    /// library entry is missing). Their content is not in the sources: the texts are not decoded, and
    /// each entry is a placeholder made from its name.
    /// </summary>
    internal static class CLS
    {
        internal static class Lang
        {
            internal static string unknownSymbol => "#" + nameof(unknownSymbol);
        }
    }
}
