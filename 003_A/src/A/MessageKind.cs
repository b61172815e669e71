namespace A
{
    /// <summary>
    /// Kind of an entry of the Messages panel. The callers name the same kinds in several
    /// ways; each other name stands for one of the five kinds.
    /// </summary>
    public enum MessageKind
    {
        Info = 0,
        Warning = 1,
        Error = 2,
        Question = 3,
        Success = 4,

        Information = Info,
        INFORMATION = Info,
        ConsoleWrite = Info,
        MessageExt = Info,
        Control = Info,
        Hours = Info,
        SOURCE = Info,
        CF = Info,
        O = Info,
        DF = Info,

        Wrn = Warning,
        desktopAlertWarning = Warning,
        OXI = Warning,
        YF = Warning,
        FN = Warning,

        Err = Error,
        // The CAD import window's name.
        Errors = Error,
        ERROR = Error,
        OF_Error = Error,
        _PM_GENERIC_ERROR = Error,
        MF = Error,
        AN = Error,

        LibConductorsChangedQuestion = Question,
        TF = Question,

        SuccesfulSave = Success,
        SUCCESS = Success,
        Complete = Success,
        Succes = Success,
    }
}
