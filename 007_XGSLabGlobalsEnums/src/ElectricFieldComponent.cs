/*
 * Five choices numbered 0 to 4; Static_Dinamic is the default.
 */
namespace XGSLabGlobals.Enums
{
    public enum ElectricFieldComponent
    {
        Static_Dinamic,
        Static,
        Dynamic,
        All,
        Potential
    }
}
