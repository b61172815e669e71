namespace A
{
    /// <summary>
    /// The length unit a grid column shows, as TT (the seasonal soil window, its only user) passes
    /// it: metres in a metric project, feet otherwise. No file shows numbers: own values.
    /// </summary>
    public enum LengthUnit
    {
        Meter,
        Foot,
    }
}
