namespace XGSLabGlobals.Enums
{
    public enum SchedParamStatus
    {
        NotUsed,
        NotFound,
        Found,
        InvalidValue,
        ValueOk
    }
}
