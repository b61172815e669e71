namespace XGSLabGlobals.Enums
{
    public enum Level
    {
        Null = 0,
        VeryLow = 1,
        Low = 2,
        Medium = 3,
        High = 4,
        VeryHigh = 5,
        Undefined = 0,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        None = Null,
        Normal = Medium,
        Nulo = Null,
        AreaLevel3 = Level3,
        Maximum = VeryHigh,
        Level = Level3,
        // The fragmentation level the layer options start from (NiveauNormal), and levels of their own.
        NiveauNormal = Normal,
        ByWire = VeryHigh + 1,
        NoCalcolo,
        // Names A/FW, XGSLab/Utilities/BVN, A/CadManager.SaveLoad use that match none above (own values).
        Direct, NoRefine, CAD,
        // The CAD import window's level column (own values).
        SDef, Level10e_1, Level10e_2, Level10e_3, Level10e_4, Level10e_5
    }
}
