using System;

namespace A
{
    /// <summary>
    /// Made by the gap step of the fragmentation (Fragmentation.SegmentCrossings), which makes one and reads nothing of it.
    /// </summary>
    public class GJX
    {
    }

    /// <summary>
    /// Called by the fragmentation's database pass (Fragmentation.SegmentCrossings) before and after it deletes the changed
    /// conductors' segments; 003's CalculationManager formats a stopwatch with GJ.O(watch, format, scale).
    /// </summary>
    public static partial class GJ
    {
        /// <summary>
        /// Called before the deletions. No caller reads anything it leaves, so what it does is not
        /// known: it stops here.
        /// </summary>
        public static void O()
        {
            throw new NotSupportedException("GJ.O(): nothing tells what it does before the segment deletions.");
        }

        /// <summary>
        /// Called after the deletions. No caller reads anything it leaves, so what it does is not
        /// known: it stops here.
        /// </summary>
        public static void AN()
        {
            throw new NotSupportedException("GJ.AN(): nothing tells what it does after the segment deletions.");
        }

        /// <summary>
        /// The text of a stopwatch's time for the logs (CalculationManager logs each transient step with
        /// (watch, "hh:mm:ss", the most steps); FLN would pass (watch, label, 1.0) but its watch is
        /// never set). Whether the text is a format or a label, and what the number scales, the
        /// callers don't agree on: it stops here.
        /// </summary>
        public static string O(System.Diagnostics.Stopwatch watch, string text, double scale)
        {
            throw new NotSupportedException("GJ.O(watch, text, scale): the time text's rule is in no file.");
        }
    }

    /// <summary>
    /// The names of the default materials the gap step (Fragmentation.SegmentCrossings) falls back on when a conductor's link
    /// names neither a core nor a steel core material. They belong to another version of the
    /// library; this one has no default material, so reading them stops.
    /// </summary>
    public static class FX
    {
        public static class gN
        {
            /// <summary>Default material of the first conductor of a pair: not in this library.</summary>
            public static string GN => throw new NotSupportedException("FX.gN.GN: the library has no default material.");

            /// <summary>Default material of the second conductor of a pair: not in this library.</summary>
            public static string aN => throw new NotSupportedException("FX.gN.aN: the library has no default material.");
        }

        /// <summary>
        /// Id of the base material whose code every conductor and LibSC checksum (UFX.CrcCodes) joins in:
        /// not in this library, so those builders give "" (their catch).
        /// </summary>
        public static int A_27 => throw new NotSupportedException("FX.A_27: the library has no base material.");
    }
}
