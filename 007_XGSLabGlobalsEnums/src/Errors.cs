namespace XGSLabGlobals.Enums
{
    public enum Errors
    {
        NoError = 0,
        NoLineBlock = 1,
        MultiBlockLine = 2
    }
}
