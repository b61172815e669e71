/*
 * Connection groups with pinned codes: the four Ss groups run from 0 down to -3, and the other
 * groups run from 1 to 11.
 */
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

        /// <summary>
        /// YNyn0d1 is the last pinned code, 11. The names after it count on from there, so Ddd0_0_0
        /// is 12, none is 13 and Yny3_3_0 is 26.
        /// </summary>
        YNyn0d1      = 11,
        // Names A/BVN.ValueChecks use that match none above (own values).
        Ddd0_0_0, none, Yynd6_6_5, YynY3y3_6, YndY5d6_4, YNynd11_11_5, Ddd1_0_0, Ddd2_0_0, Ddd3_0_0, Yyd1_1_0,
        Yyd2_2_0, Yyd3_3_0, Yny1_1_0, Yny2_2_0, Yny3_3_0                
    };

}
