namespace XGSLabGlobals.Enums
{
    public enum FileFormat
    {
        TXT,
        CSV,
        XML,
        BIN,
        // The two formats of the stored calculation files (JDN): OLD is ".tsv", NEW ".json".
        OLD,
        NEW
    }
}
