namespace A
{
    /// <summary>One link of an ordered conductor chain: the segment and the direction it is walked in (1 forward, -1 backward).</summary>
    public class ChainConductor
    {
        public ChainConductor(XGSLabData.db.Segments segment, int direction)
        {
            Segment = segment;
            Direction = direction;
        }

        public XGSLabData.db.Segments Segment { get; set; }

        public int Direction { get; set; }
    }

    /// <summary>A chain end found by the node numbering: the segment index before and after renumbering and the direction it leaves in.</summary>
    public class Nodes
    {
        public int OldIdx { get; set; }

        public int NewIdx { get; set; }

        public int Direction { get; set; }
    }

    /// <summary>A kilometre count of a segment and the delay derived from it.</summary>
    public class KmCount
    {
        public int KmCt { get; set; }

        public int SegmDelay { get; set; }
    }
}
