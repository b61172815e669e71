/*
 * Three choices numbered 0 to 2; Planar is the default.
 */
namespace XGSLabGlobals.Enums
{
    public enum ShieldASoil
    {
        Planar,
        NonPlanar,
        Custom
    }
}
