namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Three-winding transformer connection groups
    /// </summary>
    public enum TransfConnGrp3W
    {
        Ss0s0        =  0,
        Ss0s6        = -1,
        Ss6s0        = -2,
        Ss6s6        = -3,

        YNyn0yn0     =  1,                
        YNyn6yn6     =  2,

        YNd1d1       =  3,
        YNd5d5       =  4,
        YNd11d11     =  5,

        Dyn1yn1      =  6,
        Dyn5yn5      =  7,
        Dyn11yn11    =  8,

        Dd0d0        =  9,
        Dd6d6        = 10,

        YNyn0d1      = 11                
    };

}
