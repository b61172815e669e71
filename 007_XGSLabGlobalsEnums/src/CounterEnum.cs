using System;

namespace XGSLabGlobals.Enums
{
        /// <summary>
        /// Thread counters enumeration 
        /// </summary>
        #region Threads Counter Enum

    public enum CounterEnum
    {
        /// <summary>
        /// Names partly match EnumerationGraph, but the order and values differ, so do not cast
        /// between the two.
        /// </summary>
        ND, LC_TSV, AC_TSV, LC_MF, AC_MF, LC_EF, AC_EF, SM_1, LY_0, LL_0, LS_0, LH_0, LL_1, LS_1, LH_1, LL_3, LL_2, LS_3,
        LS_2, LH_2, LH_3, PD_0, PD_1, PD_3, PD_2, PT_0, PT_1, PT_3, PT_2, CR_0, CR_1, CR_3, CR_2, ED_0, ED_1,
        ED_2, ED_3, EF_0, EF_1, EF_2, EF_3, CS_1, CS_2, CS_3, CP_1, CP_2, CP_3, HI_1, HI_2, LN_0, LN_1, LN_2, LN_3,
            
        DEBUG, 
        AR_1, AR_2, AR_3, AR_4, AR_5, AR_6, AR_7, AR_8,
        LM_0, LM_1, LM_2, LM_3,
        AM_1, AM_2, AM_3, AM_4,
        LE_0, LE_1, LE_2, LE_3,
        AE_1, AE_2, AE_3, AE_4,

        NETS_CR_1, NETS_OUT_1, NETS_PH_1, NETS_PT_1, NETS_SC_1, NETS_CL_1, NETS_EF_1, G_LIMITS,
        COUNT_LINE_CALC_TSV, COUNT_AREA_CALC_TSV, COUNT_LINE_CALC_MF, COUNT_AREA_CALC_MF, COUNT_LINE_CALC_EF,
        COUNT_AREA_CALC_EF, COUNT_MAIN_CALC, COUNT_LAYOUT2D, COUNT_LAYOUT3D,
        COUNT_AR4,
        COUNT_AR4MF,
        COUNT_AR4EF,
        
        COUNT_EM_FORCES,

        // SHIELD DEBUG COUNTERS
        AS_0, AS_1, AS_2,

        // Counters the main window keeps: runs started, the selected graph, the graph numbers per
        // kind and the running numbers of the AC/LC matrix exports.
        COUNTER_INVOCATIONS, CounterSelectedMaterialGraph, CounterAC_Results, MaxAcGraphNumber, MaxDcGraphNumber,
        MaxAeGraphNumber, VHACAN, NCHACAN, VRHACAN,

        // Counted by the XGSLab half of the main window and the conductors window (runs, saves).
        CalcPrjNEI, ConductorsSaved, ProjectSaved,
        // Saves and edits of the ground map window (frmMapEdit).
        GroundMapSave, GroundMapEdit,
        // Boundaries drawn (HG: line and AC/DC), connections created and saves of the connections window (JY).
        BoundaryLine, BoundaryACDC, LinksCreated, save,
        // The post-processing half's line runs (TSV, MF, EF): the numbers are the values of LC_TSV, LC_MF and LC_EF.
        POSTPROC_C1 = LC_TSV, POSTPROC_C3 = LC_MF, POSTPROC_C5 = LC_EF,
        // The NETS bus editor's two counters bumped per apply and DK's two per saved record
        // (own values, after save).
        Conductors = save + 1, Conductors_t, SG_RecordSaved, RecordSaved
    };

    /// <summary>
    /// Same first seven names and order as CounterEnum, so these values match CounterEnum's.
    /// </summary>
    public enum CounterEnumScheduling
    {
        ND, LC_TSV, AC_TSV, LC_MF, AC_MF, LC_EF, AC_EF
    }

        #endregion

}
