/*
 * Soils is pinned to 0 and the rest follow, so GIC is 5.
 */
namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Library types
    /// </summary>
    public enum Libraries
    {
        Soils = 0,
        Materials,
        Conductors,
        Cables,
        Lines,
        GIC
    }
}
