namespace XGSLabGlobals.Enums
{
    public enum Standard
    {
        Null = -1,
        Custom = 0,
        EN1999,
        IEEE2000,
        EN2010,
        IEEE2013,
        IEC2005,
        IEC2018,
        EN2022,
        IEC60865,
        EN60865,
        // Standards XEX.5 rates by its curve (values of their own, clear of the list above).
        CEI0_17 = EN60865 + 101, MALTA_MODIFIED, MALTA_ORIGINAL, IEC62597, MIL_STD_461,
        // "No standard" as the main window's handlers name it.
        None = Null,
        noneCurrent = Null
    }
}
