namespace A
{
    /// <summary>
    /// One conductor renumbered while BVN orders the segments: its index before (FormerIdx) and
    /// after (IdxBecomes); BVN maps the new index back to the former one.
    /// </summary>
    public class ConvertedConductor
    {
        public int FormerIdx { get; set; }

        public int IdxBecomes { get; set; }
    }
}
