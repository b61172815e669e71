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
        ShieldA
    }
}
