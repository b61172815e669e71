namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Null is zero and so the default; members number by position, so append new ones.
    /// </summary>
    public enum XglResultExport
    {
        Null,
        Layout,
        Debug,
        Area_LineCalc,
        GriddedAreaCalc,
        PixelledAreaCalc,
        Distribuz,
        Shield,
        Shield_Erik,
        ShieldA,

        // Viewer kinds the legend (JBN) draws for, and the CSV save of the region check.
        XGR_Average,
        XGR_BiotSavartIntegral,
        XGR_Frecuency,
        XGR_HotSpot,
        XGR_Magnetic,
        XGR_ShieldingAA,
        XGR_ShieldingAPA,
        XGR_VectorialOperations,
        XGR_XglAcTv,
        CsvSave,
        // Drawing kinds of the result export (RPN) that match none above.
        Scalars,
        Trace,
        Codes,
        CalcAreaPicture,
        CalcAreaPictureField,
        CalcAreaPictureFieldTouchVoltages,
        // Names A/EPN, A/RPN use that match none above (own values).
        TBM_Face, UDM_ContourPlot, Tunnels_2D, TBM_Excavat, UDM_Excavation, ShieldMap, CalcArea, Area,
        // RPN's fallback when no export kind matches
        None = Null
    }
}
