namespace PRIROBEXLibrary.Elaboration
{
    /// <summary>Fixed values the library checks use.</summary>
    public static class HardCodedParameters
    {
        /// <summary>
        /// Share of a stranded conductor's circle taken up beyond the wires themselves; the
        /// callers multiply the circle area by (1 + factor). Zero keeps the plain circle area.
        /// </summary>
        public const double ConductorRoundingWireInciseFactor = 0.0;

        /// <summary>Description of the material record that stands for "no material".</summary>
        public const string NotDefinedRecordName = "Not defined";
    }
}
