namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Two-winding transformer connection groups
    /// </summary>
    public enum TransfConnGrp
    {
        Ss0        =  0,
        Ss6        = -1,

        YNyn0      =  1,
        YNyn6      =  2,

        YNd1       =  3,
        YNd5       =  4,
        YNd11      =  5,

        YNzn1      =  6,
        YNzn5      =  7,
        YNzn11     =  8,

        Dyn1       =  9,
        Dyn5       = 10,
        Dyn11      = 11,

        Dd0        = 12,
        Dd6        = 13,

        Dzn0       = 14,
        Dzn6       = 15,
        // Names A/BVN.ValueChecks use that match none above (own values).
        Yy0_0, none, Yy6_6, Dd0_0, Dd2_2, Dd4_4, Dd6_6, Dd8_8, Dd10_10, Yd1_1, Yd3_3, Yd5_5, Yd7_7, Yd9_9, Yd11_11,
        Yyna0, Yyna6
    };
}
