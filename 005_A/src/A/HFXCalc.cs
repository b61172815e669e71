namespace A
{
    /// <summary>
    /// Constants of the calculation part (005): tolerances and ratios of the field kernel, the
    /// segment records and the fragmentation. The part has its own constants class, apart from
    /// the program's HFX, because the same short names mean other things here. Only the members
    /// the part reads are here; each value follows from its callers' names, comments and use.
    /// </summary>
    public static class HFXCalc
    {
        // Segment records (JLX): a plan length or rise over the full length above CN sets the
        // horizontal (fl) or vertical (fm) current terms.
        public const double CN = 1.0E-6;

        // Field kernel (JUX).
        public const double UN = 1.0E-6;   // |z| at or below which a point lies on the surface
        public const double GN = 10.0;     // sub-pieces of a segment for a point at its centre
        public const double ON = 5.0;      // distance, in segment lengths, from which one piece is used
        public const double XN = 5.0;      // far/near split, in filament lengths
        public const double IN = 0.001;    // plan distance below which the vertical image correction is skipped

        // Fragmentation (Fragmentation, Classes_Fragmentation).
        public const double NX = 0.001;    // geometric tolerance, m
        public const double XX = 1.0;      // segment size
        public const double QX = 1.0;      // horizontal fragment length at level 3
        public const double BX = 1.0;      // vertical fragment length at level 3
        public const double MN = 0.01;     // tolerance of the field filter bounds
        public const double AX = 0.01;     // tolerance of the field range check
    }
}
