namespace XGSLabGlobals.Enums
{
    public enum XGSLabStatusEnum
    {
        stNull,
        stStartOk,
        stModuleOk,
        stWaveFormOk,
        stSoilModelOk,
        stImportOK,
        stLayoutOk,
        stDebugOk,
        stCalculateOk,

        // What the program is doing, shown on the status bar (A/XW_01 UpdateStatusCaption, VNN):
        // activities, not steps of the order above, so they have their own values.
        Uploading, Initializing, ModifyingData, Calculating, Designing, Checking, Freezing, ShowingMessage,

        // The name the status holder (GVN) starts from.
        None = stNull,
        // The name A/XW.9 sets when it resets everything to an empty study (as its Standard and
        // XGSLabModule NotDefined = Null).
        NotDefined = stNull,

        // The names the callers use for steps of the order above: the project check passed, so a
        // calculation may start (ReadyToCalculate); the calculation is done (CalculationCompleted);
        // the module is chosen (ModuleSet); the wave form is filled in (WaveformFilled).
        ReadyToCalculate = stDebugOk,
        CalculationCompleted = stCalculateOk,
        ModuleSet = stModuleOk,
        WaveformFilled = stWaveFormOk,

        // The project panel's names for the same two steps: its spin/combo guards ask when the
        // status is Completed and on yes set Dirty, as BVN.kwu asks past CalculationCompleted and
        // on yes sets ReadyToCalculate.
        Completed = stCalculateOk,
        Dirty = stDebugOk,

        // The main window's soil model switches (XGSLab/XW.cs ON, ZN) ask before they clear the
        // stored results once the status is at or past Realized, as BVN.kwu does at or past
        // CalculationCompleted: the step whose results exist.
        Realized = stCalculateOk
    }
}
