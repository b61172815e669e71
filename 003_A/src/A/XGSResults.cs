using System.Collections.Concurrent;

namespace A
{
    /// <summary>
    /// The results of the last calculation kept on the application (IApplication.XGSResult): the parts'
    /// results by part name (MainWindow.AddPartResults keeps the first one stored for a name).
    /// </summary>
    public class XGSResults
    {
        private readonly PartsResults parts = new PartsResults();

        /// <summary>The parts' results.</summary>
        public PartsResults GetParts() => parts;
    }

    /// <summary>The parts' results of a calculation, by part name.</summary>
    public class PartsResults
    {
        public ConcurrentDictionary<string, ChillFitResults> QSS { get; } = new ConcurrentDictionary<string, ChillFitResults>();
    }

    /// <summary>
    /// One part's results as a calculation hands them to the main window (LTN.Parts, read by
    /// MainWindow.AddPartResults): the part's name and the sixteen values ChillFitResults keeps.
    /// </summary>
    public class PartResult
    {
        public string Name { get; set; }
        public double MaxTouch { get; set; }
        public double MaxStep { get; set; }
        public double MaxTensile { get; set; }
        public double MinTouch { get; set; }
        public double MinStep { get; set; }
        public double MinTensile { get; set; }
        public double VA1 { get; set; }
        public double VA2 { get; set; }
        public double UVA1 { get; set; }
        public double UVA2 { get; set; }
        public double VB1 { get; set; }
        public double VB2 { get; set; }
        public double UVB1 { get; set; }
        public double UVB2 { get; set; }
        public double MaxZ { get; set; }
        public double MinZ { get; set; }
    }
}
