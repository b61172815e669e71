namespace XGSLabGlobals.Enums
{
    public enum FileFormat
    {
        TXT,
        CSV,
        XML,
        BIN
    }
}
