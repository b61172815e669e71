/*
 * The two enums have eleven members each in parallel order, ND first at 0; for example, Inch2 and
 * mm2 both have value 3.
 */
namespace XglCadLibrary.Controls
{
    public enum InputUnitType
    {
        ND,

        Foot,

        Inch,

        Inch2,

        kfoot_1,

        foot_1,

        pound,

        pound_foot,

        kpsi,

        lbf,

        lbf_foot
    }

    public enum OutputUnitType
    {
        ND,

        Meter,

        mm,

        mm2,

        kmeter_1,

        meter_1,

        kg,

        kg_m,

        N_mm2,

        N,

        N_m
    }
}
