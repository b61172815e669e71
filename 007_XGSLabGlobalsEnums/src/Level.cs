namespace XGSLabGlobals.Enums
{
    public enum Level
    {
        Null = 0,
        VeryLow = 1,
        Low = 2,
        Medium = 3,
        High = 4,
        VeryHigh = 5,
        None = Null,
        Normal = Medium
    }
}
