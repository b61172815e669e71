namespace XGSLabGlobals.Enums
{
    public enum FileFormat
    {
        TXT,
        CSV,
        XML,
        BIN,
        // The post-process export of the main window (JDN) writes JSON too.
        JSON
    }
}
