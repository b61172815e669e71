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
        Void
    }
}
