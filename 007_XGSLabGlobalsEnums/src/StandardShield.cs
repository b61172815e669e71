namespace XGSLabGlobals.Enums
{
        public enum StandardShield
        {
            Null = 0,
            IEC62305_3,
            IEEE998
        }
}
