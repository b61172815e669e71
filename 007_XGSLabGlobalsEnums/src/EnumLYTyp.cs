/*
 * Four layout types numbered 0 to 3; Null is the default.
 */
namespace XGSLabGlobals.Enums
{
    public enum EnumLYTyp
    {
        Null,
        Orthogonal,
        Isometric,
        OrthogonalSA
    }
}
