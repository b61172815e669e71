namespace XGSLabData.db
{
    /// <summary>Translation, unit system and data version that an export record takes over.</summary>
    public class XmlExportParams
    {
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public int DbVersion { get; set; }
        public bool IsMetric { get; set; }
    }
}
