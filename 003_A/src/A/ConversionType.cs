namespace A
{
    /// <summary>How a layout value control converts the value it shows (translation and factor).</summary>
    public enum ConversionType
    {
        Linear
    }
}
