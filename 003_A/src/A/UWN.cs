using XGSLabData.db;

namespace A
{
    /// <summary>A segment clone with the idx it had before it was renumbered.</summary>
    public class UWN
    {
        public UWN(Segments segment, int originalIdx)
        {
            Segment = segment;
            OriginalIdx = originalIdx;
        }

        public Segments Segment { get; }

        public int OriginalIdx { get; }
    }
}
