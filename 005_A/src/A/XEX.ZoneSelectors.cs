namespace A
{
    /// <summary>
    /// XEX.ElementPatches's zone selector (the compiler's closure class of its zone fill): a zone's outline
    /// segments are those XEX.ZoneOutlines built under its ID (JLX.fg = SoilZonePoint.ID; "each kept piece is added
    /// twice, once under each owning ID, so that each zone's outline gets the shared edge").
    /// </summary>
    public class SLX
    {
        public SoilZonePoint tg;

        public bool O(JLX segment) => segment.fg == tg.ID;
    }

    /// <summary>
    /// The same selector in XEX_001's twin of that zone fill (Windows: "only segments that match
    /// this material's predicate are filled"): the segments XEX.ZoneOutlines built under the element's ID.
    /// </summary>
    public class ZLX
    {
        public SoilZonePoint tf;

        public bool O(JLX segment) => segment.fg == tf.ID;
    }
}
