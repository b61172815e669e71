/*
 * Wire is 0, which is also the default, and Mast is 1.
 */
namespace XGSLabGlobals.Enums
{
    public enum ShieldCondType
    {
        Wire,
        Mast
    }
}
