namespace XGSLabGlobals.Enums
{
    public enum ResultsGraphType
    {
        ElectroMagneticForce = -2,
        Null = -1,
        LeakageCurrentLinear = 0,
        LeakageCurrentSuperficial = 1,
        Potential = 2,
        Current = 3,
        ElectroMotiveForce = 4,
        CoatingStressVoltage = 5,
        ComplexPower = 6,
        LeakageCurrentSmallHolidays = 7,
        PotentialDifference = 8,
        // Graph kinds the project panel tests for.
        Forces = 9,
        Acumulative,
        Void,
        // The region result kinds of A/XW.6's graph switch.
        LineTSV, AreaTSV, LineMF, AreaMF, LineEF,
        // The distributions A/XW.5 draws beside Potential (each its own case there).
        CAbsorptionCurrent, IflGroundingSystem, PotentialGridStep, PotentialGridTouch, PotentialGround, Ep,
        // The label families of ZAN's surface and line graphs.
        TSV, MMG, MF, EF, TSVFlow, MMGFlow, OPP, TRAN, VIBRATION, Profile
    }
}
