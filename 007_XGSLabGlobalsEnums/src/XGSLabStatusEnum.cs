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

        // The name the status holder (GVN) starts from.
        None = stNull,

        // The names the callers use for steps of the order above: the project check passed, so a
        // calculation may start (ReadyToCalculate); the calculation is done (CalculationCompleted);
        // the module is chosen (ModuleSet); the wave form is filled in (WaveformFilled).
        ReadyToCalculate = stDebugOk,
        CalculationCompleted = stCalculateOk,
        ModuleSet = stModuleOk,
        WaveformFilled = stWaveFormOk,

        // The main window's soil model switches (XGSLab/XW.cs ON, ZN) run BVN.kwu's sequence:
        // at or past a step the user confirms, the stored results are cleared, the calculation is
        // marked unsaved and the status goes back a step. kwu names those steps
        // CalculationCompleted and ReadyToCalculate; the switches name them Realized and NotSaved.
        Realized = stCalculateOk,
        NotSaved = stDebugOk
    }
}
