namespace XGSLabGlobals.Enums
{
    public enum LogType
    {
        Null,
        Info,
        Warning,
        Error,
        LogMessage
    }
}
