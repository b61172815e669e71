namespace XGSLabGlobals.Enums
{
    public enum SchedParamStatus
    {
        NotUsed,
        NotFound,
        Found,
        InvalidValue,
        ValueOk,
        // BVN's tag check: every tag of the schedule found (_True) or some missing (_False).
        _True, _False
    }
}
