/*
 * Three planes numbered 0 to 2; Top is the default.
 */
namespace XGSLabGlobals.Enums
{
    public enum EnumOrthProjPlane
    {
        Top,
        Front,
        Left
    }
}
