namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Graph types enumeration
    /// </summary>
    #region Graphs Types Enum

    public enum EnumerationGraph
    {
        NULL, LY_0, DEBUG, SM_1, LL_0, LL_1, LL_2, LL_3, LS_0, LS_1, LS_2, LS_3, LH_0, LH_1, LH_2, LH_3, PT_0, PT_1,
            PT_2, PT_3, PD_0, PD_1, PD_2, PD_3, CR_0, CR_1, CR_2, CR_3, ED_0, ED_1, ED_2, ED_3, HI_1, HI_2,
            EF_0, EF_1, EF_2, EF_3, CS_0, CS_1, CS_2, CS_3, CP_0, CP_1, CP_2, CP_3, LN_0, LN_1, LN_2, LN_3,
            AR_1, AR_2, AR_3, AR_4, AR_5, AR_6, AR_7, AR_8,
            LM_0, LM_1, LM_2, LM_3,
            AM_1, AM_2, AM_3, AM_4,
            LE_0, LE_1, LE_2, LE_3,
            AE_1, AE_2, AE_3, AE_4,
            /// <summary>
            /// The AS group has AS_3 here, which CounterEnum does not have.
            /// </summary>
            AS_0, AS_1, AS_2, AS_3,
            G_LIMITS, NETS_SC_1,
            NETS_OUT_1, NETS_PH_1, NETS_PT_1, NETS_CR_1, NETS_CL_1, NETS_EF_1
    }

    #endregion
}
