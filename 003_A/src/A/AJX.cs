using System.Collections.Generic;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The graph maps under the name the main window and the graph windows read them by: 007's
    /// GraphMaps (the same five members, by name).
    /// </summary>
    public static class AJX
    {
        public static Dictionary<ResultsGraphType, Distributions> GraphDistMap => GraphMaps.GraphDistMap;
        public static Dictionary<EnumerationGraph, PostProcessLC> GraphPostPMap => GraphMaps.GraphPostPMap;
        public static Dictionary<string, GraphView> GraphViewMap => GraphMaps.GraphViewMap;
        public static Dictionary<ResultsGraphType, EnumerationGraph> ResGraphMap => GraphMaps.ResGraphMap;
        public static Dictionary<EnumerationGraph, ResultsGraphType> GraphResMap => GraphMaps.GraphResMap;
    }
}
