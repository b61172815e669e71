namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Moves source to the centre of sub-piece part (1-based) when the segment is cut into
        /// count equal pieces from its start to its end.
        /// </summary>
        public static void O(ref double[] source, int count, int part, JLX segment)
        {
            double t = (part - 0.5) / count;
            source[0] = segment.Start.X + t * (segment.End.X - segment.Start.X);
            source[1] = segment.Start.Y + t * (segment.End.Y - segment.Start.Y);
            source[2] = segment.Start.Z + t * (segment.End.Z - segment.Start.Z);
        }
    }
}
