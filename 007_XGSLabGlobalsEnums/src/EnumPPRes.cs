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
            SHIELD_A            
        }
}
