using System.Collections.Generic;
using XGSLab.Classes;

namespace A
{
    /// <summary>
    /// The network results query (IApplication.NETSResults): the common query settings plus the port chosen
    /// (by tag or number), the value range of the curves and their manual scale, and the lines,
    /// cables or hybrids shown.
    /// </summary>
    public class NETSResultsQuery : ResultsQueryClass
    {
        public string PortTag { get; set; }

        public int PortNum { get; set; }

        public double MaxNets { get; set; }

        public double MinNets { get; set; }

        public double MaxRNets { get; set; }

        public double MinRNets { get; set; }

        public List<string> lLineOrCableOrHybrid { get; set; } = new List<string>();

        /// <summary>
        /// The network result shown (potential, current ...): every reader of IApplication.NETSResults.Type
        /// (MainWindow.Commands's network result commands, the panel's max/min update) takes it as a
        /// ResultsNetsType, Null while no network result is chosen.
        /// </summary>
        public new ResultsNetsType Type { get; set; } = ResultsNetsType.Null;
    }
}
