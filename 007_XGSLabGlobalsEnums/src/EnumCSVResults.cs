namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// CSV file types
    /// </summary>
    public enum EnumCSVResults
    {
        TSV_LC,
        TSV_LC_PT,
        TSV_AC,
        MF_LC,
        MF_LC_PT,
        MF_AC,
        EF_LC,
        EF_LC_PT,
        EF_AC,
        ELEMENTS,
        NETS_Dist,
        HarmImp,

        // Result files HTN writes: line and area results and the shell results.
        FD_LC,
        FD_AC,
        FD_SHELL_E_LC,
        FD_SHELL_E_AC,
        FD_SHELL_M_LC,
        FD_SHELL_M_AC,
        FD_SHELL_S_LC,
        FD_SHELL_S_AC,
        FD_SHELL_SUMMARY_LC,
        FD_SHELL_SUMMARY_AC,

        // Line-current result files (005 PostProBaseLC).
        LineCurrent_Point_MagneticField, LineCurrent_Point_Current, LineCurrent_MagneticField, LineCurrent_MagneticVectorPotential,
        LineCurrent_ElectricField, LineCurrent_ElectricFieldIntensity, LineCurrent_FortescuePathImpulsiveAttenuation,
        LineCurrent_PathImpulsiveAttenuation, LineCurrent_PathContinousAttenuation, LineCurrent_FortescuePathContinousAttenuation,
        // Result files the project panel reads the line currents from.
        WeCalculateRyI,
        WeCalculateRyB,
        // The main window's matrix and point exports (MainWindow.ResultsExport's export switch), own values.
        SegmentsPanelModel, CorrespondenceTable, XMatrix, ZMatrixControlPoins, ZMatrixRealControlPoins, SMatrix,
        Points, ResponsesNets, GreenFunctionValues, PlotDataFile,
        // The AC and LC matrix and voltage assignment exports of A/MainWindow.Results and the field magnitude and
        // phase export of CalcInfosMF, own values.
        MatrixC, MatrixD, VoltageAssignment, LcMatrixC, LcMatrixD, LcVoltageAssignment, MAG_PHASE,
        // Names A/MainWindow.Commands, XGSLab/Classes/Calculation/EFLineCalcInfos, XGSLab/Classes/Calculation/MFLineCalcInfos, XGSLab/Classes/Calculation/PostPro/NEW/CalcInfosEF, XGSLab/Classes/Calculation/PostPro/NEW/CalcInfosTSV use that match none above (own values).
        GeoRep, TsvRepPG, TsvRepAll, AreaTsvRepAll, AreaTsvRepPG, LineRepMF, AreaRepMF, AreaRepMFPG, LineRepEF,
        AreaVals, Computed, LCData, Electric_Field_3D, LC_TSV
    }
}
