namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Type of cond library
    /// </summary>
    public enum CondLib
    {
        Null,
        LibCond,
        LibCables,
        LibLines,
        LibScrnCond,
        WIRE,
        MINILOOP,
        OHPOWERWIRE,
        RING,
        // The names BVN's library lookups use for the first five (none, conductors, cables, lines, screened conductors).
        NONE = Null, None = Null, CondLib_COND = LibCond, CondLib_CABLE = LibCables, CondLib_LINE = LibLines, CondLib_SC = LibScrnCond,
        // BVN's library combo (same texts, same LibConductors/LibCables/LibLines/LibSC tables) and WK's switch.
        Conductors = LibCond, Cables = LibCables, Lines = LibLines, Supports = LibScrnCond, SC = LibScrnCond,
        // The CAD import window's switch: conductors, cables, SupLines, SC, as its export reads LibConductors, LibCables, LibLines, LibSC.
        SupLines = LibLines,
        // The project panel's names for the libraries (its SetDescription reads LibConductors/LibCables/LibLines/LibSC; the nets edits LibCables/LibLines), then libraries of their own.
        Conductor = LibCond,
        conductors = LibCond,
        eMaterialConductores = LibCond,
        Cable = LibCables,
        cables = LibCables,
        eCables = LibCables,
        Line = LibLines,
        lines = LibLines,
        eLines = LibLines,
        structures = LibScrnCond,
        eSoilCores = RING + 1,
        eMaterialConductoresBDEDT,
        NonStackedElectrodes,
        MechElectrodes,
        MechStackElectrodes,
        GenericElectrodes,
        NotImplemented
    }
}
