/*
 * Version codes 25 through 31 in order, with DEPRECATE pinned at -1.
 */
namespace XGSLabGlobals.Enums
{
    public enum DBVersions
    {
        DEPRECATE = -1,
        _9_5 = 25,
        _9_6 = 26,
        _10_1 = 27,
        _10_2 = 28,
        _10_3 = 29,
        _2024_1 = 30,
        _2025_1 = 31,
    }
}
