namespace XGSLab
{
    /// <summary>
    /// The number formats the report pages print values with: measured values with two decimals
    /// (the format the same pages give their other values, "0.00"), counts and indices as whole
    /// numbers.
    /// </summary>
    public static class DataBase
    {
        public const string DigitFormatString = "0.00";
        public const string NumberFormatString = "0";
    }
}
