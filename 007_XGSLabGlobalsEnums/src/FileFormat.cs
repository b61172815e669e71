namespace XGSLabGlobals.Enums
{
    public enum FileFormat
    {
        TXT,
        CSV,
        XML,
        BIN,
        // The post-process export of the main window (JDN) writes JSON too.
        JSON,
        // The result files of PostProcessManagement (JDN): OLD is the .tsv text form, NEW the .json one.
        OLD,
        NEW = JSON,
        // Names A/MainWindow.OpenProject use that match none above (own values).
        AC_ADVANCED = OLD + 1
    }
}
