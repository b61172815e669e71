namespace A
{
    /// <summary>The report's console (IApplication.LightReportSource): holds the last message the calculation library sent to it.</summary>
    public class LightReportSource
    {
        public string MessageConsole { get; set; }
    }
}
