/*
 * Lists the shield view's drawing layers as one enum, with values assigned in order from zero.
 */
namespace XGSLabGlobals.Enums
{
    public enum XglShieldLayers
    {
        /// <summary>
        /// Default is 0 and IndexOnBuildings is 12, so inserting a member shifts every later value.
        /// </summary>
        Default,
        Background,
        SoilSurface,
        Mesh,
        Axis,
        AreaCalc,
        ReferenceBox,
        LevelContours,
        Shapes,
        PointCloud,
        PointCloud_LPS,
        PointCloud_NOT_PROTECTED_STRUCT,
        IndexOnBuildings,
        // Names A/EPN use that match none above (own values).
        DataShield, CloudOfPoints, ActivePlasticPt, NotProtectedPt, Excavation, FacePlane, _0_AxisXYZ
    }
}
