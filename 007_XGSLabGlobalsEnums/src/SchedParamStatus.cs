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
        _True, _False,

        // Results of the schedule checks (GQN). The tag check returns BVN's result, which GQN
        // compares with NOT_FOUND before it reports the missing tags: NOT_FOUND is _False.
        OK, FAILED, UPDATED, NOT_VALID,
        NOT_FOUND = _False
    }
}
