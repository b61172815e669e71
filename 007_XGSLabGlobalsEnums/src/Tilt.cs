/*
 * None is declared last but pinned to -1, so Horizontal stays 0 and is the default.
 */
namespace XGSLabGlobals.Enums
{
    public enum Tilt
    {
        Horizontal,
        Vertical,
        None = -1,
    }
}
