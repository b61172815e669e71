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

        // What the program is doing, shown on the status bar (A/MainWindow.Startup UpdateStatusCaption, VNN):
        // activities, not steps of the order above, so they have their own values.
        Uploading, Initializing, ModifyingData, Calculating, Designing, Checking, Freezing, ShowingMessage,
        // Activities the rest of part 003 sets or tests (EJN, RXN, FNN, the project panel, A/MainWindow.ResultsExport).
        Editing, EditingSegments, PlacingConductors, Notifying, Refreshing, Running,

        // Status names of the other windows that name none of the steps above: values of their own,
        // past every step (so a comparison with a step sees them as past the calculation). Each
        // group keeps the order its callers compare: A/MainWindow.cs's ribbon ladder (Inactive ... Closed;
        // its Calculated is the calculate step below), A/MainWindow.ModelCheck, A/MainWindow.Windows, A/MainWindow.InitProject, MainWindow.XR's
        // ribbon, A/MainWindow.OpenProject, JY, VNN.GridAndImport, then names only set or tested for equality (MechanicalDataLibraryForm's View, Saved last).
        NotSolved, Inactive, Model, Segmented, Connected, Study, Scenario, Solved, Closed,
        NetworkModelObtained, BuildEquationsSystem,
        NetworkDesigned, Warning_2nd_7, ItCanBeCalculated, PermittedCalculation,
        ShieldApplied, SolutionsFound1, Segmentized, SolutionsFound2,
        SoilMeasurementDataEntry, CalculationDataEntry, GridDefinitionAndReportLayout, CalculationStandardsAndReport,
        MESH_CREATED, FEM_RESISTANCE_ASSC, GRID_NOT_CALCULATED,
        AuraConductors, CreateAuraConnections, AuraCalculated,
        PropertiesSaved, CableTypesSaved,
        SoilDefined, Edited, Edit, Changed, Modified, Clean, NotChanged, NewDataLoad, dataLoaded, LoadedProject,
        Loads, Workflow, Processed, ShieldGeomCreated, OnMGFastAnalysisResults, PLSimulation, NODESCALCULADOS,
        VOLUMENDEFINIDO, CONFIGURATION_CHANGED, DEFAULT, CreatedLocally, UploadedFromServer, LibModalDialog,
        PrjObjBr, Marshalled, Prepared, Project_Changed, RV, Resultado, ReticularData, STR_STATUS_CONFIGURED,
        STR_STATUS_PROCESSED, Treeview, Zenith, _template, saved, View, Saved,

        // The name the status holder (SessionStatus) starts from.
        None = stNull,
        // The name A/MainWindow.SaveAndRun sets when it resets everything to an empty study (as its Standard and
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

        // The main window's soil model switches (A/MainWindow.CalculationHandlers.cs ON, ZN) ask before they clear the
        // stored results once the status is at or past Realized, as BVN.kwu does at or past
        // CalculationCompleted: the step whose results exist.
        Realized = stCalculateOk,

        // More names of the calculate step: the project panel's soil guard asks before it drops
        // the results at or past Calculated (as the main window does at Realized), and A/MainWindow.cs
        // marks the calculation unsaved at or below it; A/MainWindow.Closures sets WithResults when a run
        // completes; A/MainWindow.ModelCheck sets ComputeDone right after a computation (and tests the state
        // "between the network model and compute-done" as ComputedDone); RlcMatrixForm sends a change of a
        // Project_Calculated project through BVN.kwu ("changing a calculated project").
        Calculated = stCalculateOk,
        WithResults = stCalculateOk,
        ComputeDone = stCalculateOk,
        ComputedDone = stCalculateOk,
        Project_Calculated = stCalculateOk,
        // The fall-backs after the results are dropped, as BVN.kwu falls back to ReadyToCalculate
        // and the project panel to Dirty: A/MainWindow.CalculationHandlers.cs drops to NotSaved once it has cleared the
        // results (status at or past Realized); the project panel's soil guard (PPCEx.19) drops
        // to ChkData, or for AcQSI to ImportedShield, the import step.
        NotSaved = stDebugOk,
        ChkData = stDebugOk,
        ImportedShield = stImportOK,
        // The project panel sets SoilUsable once the soil model is complete (a positive
        // resistivity, at least one layer or zone): the soil model step.
        SoilUsable = stSoilModelOk,
        // A/MainWindow.Ribbon's module switch (SelectModule) sets Initialized right after it has launched the
        // chosen module and asks before a change of module once the status is at or past it (the
        // module step, as MainWindow.InitProject's ModuleSet); its modules that work without a frequency then zero
        // it, turn the wave form boxes off and set Ready before they show the soil page (the wave
        // form step, as MainWindow.InitProject's WaveformFilled).
        Initialized = stModuleOk,
        Ready = stWaveFormOk,
        // The project panel compares the status (read as SessionStatus.Step / SessionStatus.Data) with these
        // steps: its TSV group may open once the study reached Computing, the check passed so a
        // calculation may start (as ReadyToCalculate); the element count is computed once the data
        // is Complete, the layout (the conductors it sums) being in.
        Computing = stDebugOk,
        Complete = stLayoutOk,
        // The CAD import window sets Imported once a file is read in (the import step) and
        // tests for Successful and sets Error, names of no step above (values of their own, past Saved).
        Imported = stImportOK,
        Successful = Saved + 1,
        Error,
        // The NETS grids' names for the guard and fall-back pair of BVN.kwu (asks past
        // CalculationCompleted, on yes sets ReadyToCalculate), as the project panel's Completed and
        // Dirty: KT asks at or past Loading and on yes drops to ModelPrepared, NetsBusPage asks at or
        // past Edited and drops to EditLoaded; the cell, bus grid and bus editor hand an edit to
        // BVN.kwu when the status is Building / EditedSaveNeeded / PlacingComponents and else set
        // ModelPrepared / EditLoaded / Modifying.
        Loading = stCalculateOk,
        Building = stCalculateOk,
        EditedSaveNeeded = stCalculateOk,
        PlacingComponents = stCalculateOk,
        ModelPrepared = stDebugOk,
        EditLoaded = stDebugOk,
        Modifying = stDebugOk,
        // KT sets ModelCreated when the last cell is deleted; no step above is shown (own value).
        ModelCreated = Error + 1,
        // frmMapEdit asks before a ground map change at or past HasMeshData and on yes sets
        // Editing, "so later calls skip the prompt": a value past Editing (own value).
        HasMeshData
    }
}
