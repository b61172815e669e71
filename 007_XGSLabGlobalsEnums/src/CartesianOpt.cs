namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Cartesian coords option
    /// </summary>
    public enum CartesianOpt
    {
        X,
        LC,

        // NetsPortEdit's names: CylinderNo shows the reactance columns (Xl, Xc, Xlt, Xct) and
        // Cartesian the inductance and capacitance columns (L, C, Lt, Ct).
        CylinderNo = X,
        Cartesian = LC
    }
}
