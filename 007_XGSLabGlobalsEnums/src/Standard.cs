namespace XGSLabGlobals.Enums
{
    public enum Standard
    {
        Null = -1,
        Custom = 0,
        EN1999,
        IEEE2000,
        EN2010,
        IEEE2013,
        IEC2005,
        IEC2018,
        EN2022,
        IEC60865,
        EN60865,
        // Standards XEX.RatingsAndDistances rates by its curve (values of their own, clear of the list above).
        CEI0_17 = EN60865 + 101, MALTA_MODIFIED, MALTA_ORIGINAL, IEC62597, MIL_STD_461,
        // "No standard" as the main window's handlers name it.
        None = Null,
        noneCurrent = Null,
        // The project panel's names: the editions above under their full titles, "no standard", user limits (Custom), then standards of their own.
        IEEE_Std_80_2000 = IEEE2000,
        IEEE_Std_80_2013 = IEEE2013,
        IEEE80_2013 = IEEE2013,
        IEC_60479_1_2005 = IEC2005,
        CEI_EN_50522_2010 = EN2010,
        NoStandart = Null,
        NotValid = Null,
        Undefined = Null,
        Desconocida = Null,
        User = Custom,
        EDF = EN60865 + 1,
        DIN,
        IEEE,
        IEC,
        NFC,
        VDE,
        EN,
        UK6674,
        ATC,
        Ieee665,
        Ieee665_old,
        PUE,
        EPR,
        PUR,
        PTC_AENOR,
        PURINFRA,
        NT_BT_RT_RT,
        CNE,
        INE,
        ENEL_1964_July_1992,
        NFC_15_100,
        TSV_64_Coax,
        TSV_ESP_Coax,
        IEC_61936_1_2010,
        UNE_EN_50522_2011,
        UNE_HD_61936_1_2014,
        ITU_T_61936_2_2021,
        UNE_20448_2011,
        DIN_VDE_0141_N2,
        BS_7671_2018_Amd2_2022,
        // The conductor report's standard families (DO: DIN and ABNT with IEC, ANSI and JIS with IEEE), own values.
        ANSI, JIS, ABNT, ABNT_NBR_5410, ABNT_IEC,
        // Standards of their own: vibration analyses (MVN), installation parts (IZ), soil tests (QNN),
        // field exposure limits (XGSLab.Utilities.BVN).
        VibrationResponse, VibrationCorrelation, StationaryRandom, TransientRandom, RandomRSA,
        IEC_60364_7_721_2009, IEC_60364_5_561_2019, IEC_60364_5_562_2019,
        ISO17892, ISO17892_ASTM2850, EN13286_1_47, CLG, CLG2, ICNIRP2010, FranceRegulatory,
        // XEX.ElementPatches's standards that get the impedance-corrected second section: the editions above
        // under their titles (IEEE 80 2000 below, EN 50522, IEC 61936), then one of its own.
        EN50522 = EN2010, IEC61936 = IEC_61936_1_2010, IEEE80_2023 = FranceRegulatory + 1,
        // XEX_001's names for the same five (its twin of that section lists them in the same order).
        SIST_NN_RGB = IEEE80_2000, SIST_NN_MONO = IEEE80_2013, SIST_NN_BIT = IEC61936, SIST_IN_MONO = EN50522, SIST_IN_RGB = IEEE80_2023,
        // The main window's reset names "no standard" so too.
        NotDefined = Null,
        // The field limits' names of the editions above (as IEEE80_2013) and of "no standard" (as NoStandart).
        IEEE80_2000 = IEEE2000,
        NoStandard = Null,
        // Names A/ConductorSizingForm, A/PO, XGSLab/Utilities/BVN use that match none above (own values).
        CENELEC = MIL_STD_461 + 1, Other, AN, UK, UA, UY, BBY, DE, UZ, VA, VN, IEC479_1_1994, IEEEGermany,
        IEC479_1_2020
    }
}
