/*
 * Fifteen codes numbered 0 to 14 in declaration order; rtNull, value 0, is what an unset field
 * holds.
 */
namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Report file types
    /// </summary>
    public enum EnumReportType
    {
        rtNull,
        rtINDEX,
        rtPJD,
        rtSMN,
        rtSMG,
        rtLYN,
        rtLYG,
        rtELN,
        rtLIT,
        rtELG,
        rtGPR,
        rtCSZ,
        rtLKC,
        rtLIC,
        rtARC
    }
}
