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
    };
}
