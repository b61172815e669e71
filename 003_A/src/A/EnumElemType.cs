namespace A
{
    /// <summary>
    /// The kind of element an impedance row (ZItems.Element) belongs to; BVN.TagsImpedances reads the
    /// conductor rows. Written from its one caller.
    /// </summary>
    public enum EnumElemType
    {
        Conductor
    }
}
