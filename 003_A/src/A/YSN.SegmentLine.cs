using devDept.Eyeshot.Entities;

namespace A
{
    // YSN members only TZN calls.
    public static partial class YSN
    {
        /// <summary>
        /// A segment record as a line in stored units, from its start to its end point, or from the
        /// end to the start when reversed is set, as O(Conductors, bool) makes a conductor's line
        /// (TZN draws the soil zones' boundaries with it).
        /// </summary>
        public static Line O(JLX segment, bool reversed)
        {
            return reversed ? new Line(segment.End, segment.Start) : new Line(segment.Start, segment.End);
        }
    }
}
