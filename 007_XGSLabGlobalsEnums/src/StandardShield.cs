namespace XGSLabGlobals.Enums
{
        public enum StandardShield
        {
            Null = 0,
            IEC62305_3,
            IEEE998,
            // The shield standards XGSLab.Utilities.BVN sets and tests.
            IEEE80,
            IEC62949
        }
}
