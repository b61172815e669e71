namespace XGSLabGlobals.Enums
{
    public enum EnumACTSVRes
    {
        SafeHaz,
        TV,
        SV,
        // The names 005's ForcesData uses for the touch and step voltage maps.
        touch = TV, step = SV,
        // ProjectPanelControlEx computes both maps through FD_AC_TSV.NN, which acts on touch and step only.
        nete = TV, ninf = SV,
        // BVN's reference lookup skips its module checks for Old (its default); JBN asks for TOTAL.
        Old, TOTAL,
        // MainWindow.CalculateAcSafetyVoltages' three maps (graphs BMPG_ATS, BMPG_S, BMPG_UST).
        Ust, OnlyUs, OnlyUst,
        // MainWindow's result views: soil resistivity points, probes, cross section.
        SOILRES, PROBES, CROSSSECTION,
    }
}
