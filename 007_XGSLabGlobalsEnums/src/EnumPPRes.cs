namespace XGSLabGlobals.Enums
{
        public enum EnumPPRes
        {
            Null = -1,
            TSV,
            MF,
            EF,
            SC,
            SHIELD,
            SHIELD_A,
            EH,
            EV,
            J,
            PathImpulsiveAttenuation,
            PathContinousAttenuation,
            FortescuePathImpulsiveAttenuation,
            T = TSV,
            M = MF,
            E = EF,
            TypePP = TSV,
            TypeMF = MF,
            TypeEF = EF,
            // Names 005 uses for the same kinds: the potential (p), magnetic field (mf) and
            // electric field (ef) records of PpvLc/PpvAc, then the three kinds that follow.
            PROFILE = TSV, MIRROR = MF, ENTRANCE_FRAME = EF, EXIT_FRAME = SC, SECOND_MIRROR = SHIELD, SATURN_PROBE = SHIELD_A,
            PHMax = TSV, FLMax = MF, ELMax = EF,
            enumPPRes_plot = TSV, enumPPRes_mag = MF, enumPPRes_el = EF,
            // Names the main window uses beside the TSV/MF/EF line pages.
            TSVRes = TSV, TSVAN = MF, DamageTSVAls = EF, Conducted = TSV, Radiated = MF,
            // The main window's line/surface handlers number the three kinds (touch/step, magnetic, electric).
            First = TSV, Second = MF, Third = EF,
            // BVN's result lists: Transferred reads the TSV results, Magnetic the MF, Electric the EF;
            // the other three have no result set of their own.
            Transferred = TSV, Magnetic = MF, Electric = EF,
            Potential = FortescuePathImpulsiveAttenuation + 1, ResistiveResultant, InductiveResultant,
            // The post-processing half of the main window: QUO is the potential line (lc_p_ fields), EQU the electric one (lc_ef_).
            QUO = TSV, EQU = EF,
            // The project panel's names: its area/line pages and lookups of the touch-step (TSV), magnetic (MF) and electric (EF) records, then kinds of their own.
            AreaTSV = TSV,
            LineTSV = TSV,
            EarthSurfacePotential = TSV,
            Area = TSV,
            AreaMF = MF,
            LineMF = MF,
            AcMagField = MF,
            MagneticField = MF,
            AreaEF = EF,
            LineEF = EF,
            AcElecField = EF,
            ElectricField = EF,
            pprEF = EF,
            VSV = InductiveResultant + 1,
            WKD,
            pR,
            Local,
            // The XGSLab half of the main window: its profile results (touch/step voltage is TSV) and
            // result kinds of its own (resonant modes, near/far field statics and conduction).
            TouchStepVoltage = TSV,
            ACResonantModesRes = Local + 1, LCResonantModesRes, Electrostatics, Magnetostatics, ACConduction,
            // Kinds of their own: the post-processing manager's dynamic field and kA results (each its own
            // case beside EF), the Ground83 module's results, the imported input data.
            EF_Dyna = ACConduction + 1, kA, Grounding83, INPUT_DATA,
            // The post-processing manager's shield case builds its region with type 4, SHIELD's value.
            Shield = SHIELD,
            // 005's line charts: CEX's voltage legend passes mo, its magnetic one mg (scaled by 1e6, as
            // tesla to microtesla), its electric one mi. BEX prints the line's tilt only for LF and OF:
            // the MF and EF lines are built with a tilt, the TSV line with 0 (which of the two is which
            // isn't told; BEX only tests them together).
            mo = TSV, mg = MF, mi = EF, LF = MF, OF = EF,
            // Names A/MainWindow.PostProc, A/MainWindow.Graphs, A/MainWindow.Closures, A/MainWindow.Windows, A/MainWindow.Commands, XGSLab/Controls/ProjectPanelControlEx.TsvReferences use that match none above (own values).
            LCD = INPUT_DATA + 1, PP_Surface, DebugAnchor, DebugShield, Common, DamageTSVPGA, TVR
        }
}
