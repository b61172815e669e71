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
        // The region result kinds of A/MainWindow.Commands's graph switch.
        LineTSV, AreaTSV, LineMF, AreaMF, LineEF,
        // The distributions A/MainWindow.Distribution draws beside Potential (each its own case there).
        CAbsorptionCurrent, IflGroundingSystem, PotentialGridStep, PotentialGridTouch, PotentialGround, Ep,
        // The label families of GraphForm's surface and line graphs.
        TSV, MMG, MF, EF, TSVFlow, MMGFlow, OPP, TRAN, VIBRATION, Profile,
        // Names A/BVN.LibraryJoints, A/BVN.ColourRange, A/MMN, A/NBN, A/NK, A/MainWindow.Distribution ... use that match none above (own values).
        ImpedanceFD, Modulus, Grad, DC, V, J, touch, E, Impedance, step, MagneticForces, LeakageCurrent,
        LeakageCurrentDensity, Touch, CurrentDensity, ElectricField, CoatingVoltage, HolidayCurrentDensity,
        Resistance, ELECTRIC_FIELD, MAGNETIC_FIELD, SSP, VTHROWN, THROWN_CURRENT, LEAKAGE_CURRENT,
        ELECTRIC_FIELD_IN_SURFACE, TOUCH_POTENTIAL, ZVECTOR, EMAGNFORCES, GPR, EMagForces, Network, NetworkEMagn,
        Densitycurrent, Faults_Ife_max, GPREMagn, Voltages, VoltagesEMagn, Points, 竖向加速度, 规格化因子, 动力放大系数, 加速度大值, Aω,
        角加速度大值, 烈度, 地震作用强度, X坐标位移大值, PotentialDifferenceTouch, PotentialDifferenceStep, MM, WEALTH, DEPH,
        HOLDING_SHOCK,
        // A/MainWindow.Distribution's electromagnetic forces graph (its own DistributionChartValues from EMagnForcesResults); nothing else uses ElectroMagneticForce
        EMagnForces = ElectroMagneticForce,
        // NBN's no-graph case, as the other enums' None = Null
        None = Null
    }
}
