/*
 * Four states numbered 0 to 3; tsNull is the default.
 */
namespace XGSLabGlobals.Enums
{
    public enum TimeoutState
    {
        tsNull,
        tsOK,
        tsEnded,
        tsError
    }
}
