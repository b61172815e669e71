namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Shield calculation method stored as an int in ShieldParams.CalcMethod. Written from the
    /// project panel, its only user: the method combo lists Val_Shield_CalcMethod_0 always and
    /// Val_Shield_CalcMethod_1 only when the shield analysis is active; the Shields module offers
    /// only the first item and forces TLsIsCalc; the panel's own code treats CalcMethod 1 as the
    /// Eriksson method, which hides the strike distance, reference and step inputs as Is does.
    /// </summary>
    public enum XGSLabShieldCalcMethod
    {
        TLsIsCalc = 0,
        Is = 1,
    }
}
