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
            TypeEF = EF
        }
}
