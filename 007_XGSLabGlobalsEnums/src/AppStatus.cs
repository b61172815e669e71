/*
 * Graph states numbered 0 to 8 in declaration order; stNull, value 0, is the default.
 */
namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// State of the graph
    /// </summary>
    public enum AppStatus
    {
        stNull,
        stStartOK,
        stStandardOk,
        stSoilModelOk,
        stImportOK,
        stElectrodeLayoutOk,
        stEarthingCurrentOk,
        stTouchAndStepVOk,
        stCalculateOk
    }
}
