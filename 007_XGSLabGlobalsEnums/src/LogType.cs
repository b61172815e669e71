namespace XGSLabGlobals.Enums
{
    public enum LogType
    {
        Null,
        Info,
        Warning,
        Error,
        LogMessage,

        // Entry kinds the calculation logs use that have no value above.
        Ok,
        Traceability,
        cdvLogs,

        // The names the calculation classes use for the kinds above.
        None = Null, Text = Info, message = LogMessage
    }
}
