/*
 * Names the selectable boxes and pages of the application's panels, one enum per panel or panel
 * area. Members take values from zero in declared order, so inserting or reordering a member
 * renumbers every later one. Only PanelGroups, PanelPages and StandardBoxes set values explicitly.
 */
using System;

namespace XGSLab.Controls
{
    #region ENUMERATIONS

    public enum AreaBoxesEF
    {
        AreaCalculation,
        Results,
    }

    public enum AreaBoxesMF
    {
        AreaCalculation,
        Results,
    }

    public enum AreaBoxesTSV
    {
        AreaCalculation,
        EarthSurfacePotential,
        TouchAndStepVoltages,
    }

    public enum DBoxes
    {
        Scale,
        Distributions,
        NetsSol,
        Shield,
        Shield_A,
        HarmImpedance,
        // The resonant mode boxes (A/MainWindow.ResultsExport, after an AC or LC resonant mode result is loaded).
        ACResonantModes,
        LCResonantModes,
    }

    public enum DataBoxes
    {
        ElectrodeDataReport,
        Display,
        Draw,
        DrawNETS,
        SetConn,
        Shielding,
        ShieldingA,
    }

    public enum EMForcesBoxes
    {
        Calculation,
        Results,
    }

    public enum LimitsBoxes
    {
        TouchAndStep,
        MagneticField,
        ElectricField,
    }

    public enum LineBoxesE
    {
        LineCalculation,
        Results,
    }

    public enum LineBoxesM
    {
        LineCalculation,
        Results,
    }

    public enum LineBoxesTSV
    {
        LineCalculation,
        Results,
    }

    /// <summary>
    /// No member has the value 0, so default(PanelGroups), such as an unassigned field, holds 0 and
    /// matches no name. Null marks "no group" explicitly, and the real groups run from 1 to 3.
    /// </summary>
    public enum PanelGroups
    {
        Null = -1,
        Distrib = 1,
        LcAll = 2,
        AcAll = 3,
    }

    public enum PanelPages
    {
        /// <summary>
        /// Null is -1, so General takes 0 and is also the default value. The rest count up in
        /// order: Results is 6, AreaEF is 12 and EFNearFieldRes is 15.
        /// </summary>
        Null = -1,
        General,
        Waveform,
        Soil,
        Data,
        Limits,
        Study,
        Results,
        LineTSV,
        AreaTSV,
        LineMF,
        AreaMF,
        LineEF,
        AreaEF,
        EMagnForce,
        AcAll,
        // The static field result pages (A/MainWindow.ResultsExport picks one by result kind and near/far field).
        EFNearFieldRes,
        EFFarFieldRes,
        MFNearFieldRes,
        MFFarFieldRes,
        EDNearFieldRes,
        EDFarFieldRes,
    }

    public enum SoilBoxes
    {
        Model,
        Uniform,
        Double,
        Multizone,
        Multilayer,
        Surface,
        Results,
    }

    public enum StandardBoxes
    {
        Standard,
        /// <summary>
        /// RefStd is a second name for the value 0, so it compares equal to Standard, and a switch
        /// cannot list both as separate cases.
        /// </summary>
        RefStd = Standard,
    }

    public enum StudyBoxes
    {
        Debug,
        Compute,
    }

    public enum WaveformBoxes
    {
        Frequency,
        Transient,
    }

    #endregion
}
