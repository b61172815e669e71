/*
 * Fixed lookup tables between the graph-related enums, and from view key strings to GraphView,
 * each built once when GraphMaps is first used. ResGraphMap sends a result type to its _3 graph
 * and GraphResMap sends each _0 to _3 member of a family back, so GraphResMap[ResGraphMap[t]]
 * returns t for each of ResGraphMap's ten keys. The properties return the dictionaries themselves,
 * so a caller's additions or removals change what every later caller sees. Indexing a missing key
 * throws KeyNotFoundException; TryGetValue avoids that.
 */
using System.Collections.Generic;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Collection initializers call Add, so two equal keys in one table would make the type
    /// initializer throw ArgumentException, and every GraphMaps access would then fail.
    /// </summary>
    public static class GraphMaps
    {
        /// <summary>
        /// ResultsGraphType.Null shares Distributions.Emf with ElectroMotiveForce, so the null type
        /// still yields a value instead of a missing key.
        /// </summary>
        private static readonly Dictionary<ResultsGraphType, Distributions> graphDistMap = new Dictionary<ResultsGraphType, Distributions>(){
            { ResultsGraphType.Null, Distributions.Emf },
            { ResultsGraphType.LeakageCurrentLinear, Distributions.Lcd1},
            { ResultsGraphType.LeakageCurrentSuperficial, Distributions.Lcd2},
            { ResultsGraphType.LeakageCurrentSmallHolidays, Distributions.LcdSH},
            { ResultsGraphType.Potential, Distributions.Pd},
            { ResultsGraphType.PotentialDifference, Distributions.Pdiff },
            { ResultsGraphType.Current, Distributions.Cd },
            { ResultsGraphType.ElectroMotiveForce, Distributions.Emf },
            { ResultsGraphType.CoatingStressVoltage, Distributions.Csv },
            { ResultsGraphType.ComplexPower, Distributions.Cp},
            { ResultsGraphType.ElectroMagneticForce, Distributions.EMagnForce},
        };

        /// <summary>
        /// Covers only the LN, LM and LE families at levels 0 to 2. Levels 0 and 1 map to the Line
        /// variant and level 2 to the Res variant, e.g. LM_1 gives LcMfLine and LM_2 gives LcMfRes;
        /// any other member, such as LN_3, is absent.
        /// </summary>
        private static readonly Dictionary<EnumerationGraph, PostProcessLC> graphPostProcessMap = new Dictionary<EnumerationGraph, PostProcessLC>(){
            { EnumerationGraph.LN_0, PostProcessLC.LcTsvLine},
            { EnumerationGraph.LN_1, PostProcessLC.LcTsvLine},
            { EnumerationGraph.LN_2, PostProcessLC.LcTsvRes},
            { EnumerationGraph.LM_0, PostProcessLC.LcMfLine},
            { EnumerationGraph.LM_1, PostProcessLC.LcMfLine},
            { EnumerationGraph.LM_2, PostProcessLC.LcMfRes},
            { EnumerationGraph.LE_0, PostProcessLC.LcEfLine},
            { EnumerationGraph.LE_1, PostProcessLC.LcEfLine},
            { EnumerationGraph.LE_2, PostProcessLC.LcEfRes},
        };

        /// <summary>
        /// Keys come from the same StringTable offsets as Globals.GraphView1DKey through
        /// GraphView3DKey, so they equal those fields. Both the 2178 and 2183 entries give
        /// GraphView._2D, and keys are compared ordinally and case-sensitively.
        /// </summary>
        private static readonly Dictionary<string, GraphView> graphViewMap = new Dictionary<string, GraphView>(){
            { StringTable.Get(2173), GraphView._1D},
            { StringTable.Get(2178), GraphView._2D},
            { StringTable.Get(2183), GraphView._2D},
            { StringTable.Get(2190), GraphView._3D}
        };

        /// <summary>
        /// Picks the _3 member of each family as the graph for a result type, e.g. Potential gives
        /// PT_3; ResultsGraphType.Null has no entry.
        /// </summary>
        private static readonly Dictionary<ResultsGraphType, EnumerationGraph> resGraphMap = new Dictionary<ResultsGraphType, EnumerationGraph>(){
            { ResultsGraphType.LeakageCurrentLinear, EnumerationGraph.LL_3},
            { ResultsGraphType.LeakageCurrentSuperficial, EnumerationGraph.LS_3},
            { ResultsGraphType.LeakageCurrentSmallHolidays, EnumerationGraph.LH_3},
            { ResultsGraphType.Potential, EnumerationGraph.PT_3},
            { ResultsGraphType.PotentialDifference, EnumerationGraph.PD_3 },
            { ResultsGraphType.Current, EnumerationGraph.CR_3 },
            { ResultsGraphType.ElectroMotiveForce, EnumerationGraph.EF_3 },
            { ResultsGraphType.CoatingStressVoltage, EnumerationGraph.CS_3 },
            { ResultsGraphType.ComplexPower, EnumerationGraph.CP_3},
            { ResultsGraphType.ElectroMagneticForce, EnumerationGraph.ED_3},
        };

        /// <summary>
        /// PT_0 through PT_3 all give Potential, so the level is lost: for every key here, mapping
        /// back through ResGraphMap lands on that family's _3 member.
        /// </summary>
        private static readonly Dictionary<EnumerationGraph, ResultsGraphType> graphResMap = new Dictionary<EnumerationGraph, ResultsGraphType>(){
            { EnumerationGraph.LL_3, ResultsGraphType.LeakageCurrentLinear},
            { EnumerationGraph.LL_2, ResultsGraphType.LeakageCurrentLinear},
            { EnumerationGraph.LL_1, ResultsGraphType.LeakageCurrentLinear},
            { EnumerationGraph.LL_0, ResultsGraphType.LeakageCurrentLinear},

            { EnumerationGraph.LS_3, ResultsGraphType.LeakageCurrentSuperficial},
            { EnumerationGraph.LS_2, ResultsGraphType.LeakageCurrentSuperficial},
            { EnumerationGraph.LS_1, ResultsGraphType.LeakageCurrentSuperficial},
            { EnumerationGraph.LS_0, ResultsGraphType.LeakageCurrentSuperficial},

            { EnumerationGraph.LH_3, ResultsGraphType.LeakageCurrentSmallHolidays},
            { EnumerationGraph.LH_2,ResultsGraphType.LeakageCurrentSmallHolidays},
            { EnumerationGraph.LH_1, ResultsGraphType.LeakageCurrentSmallHolidays},
            { EnumerationGraph.LH_0, ResultsGraphType.LeakageCurrentSmallHolidays},

            { EnumerationGraph.PT_3, ResultsGraphType.Potential},
            { EnumerationGraph.PT_2, ResultsGraphType.Potential},
            { EnumerationGraph.PT_1, ResultsGraphType.Potential},
            { EnumerationGraph.PT_0, ResultsGraphType.Potential},

            { EnumerationGraph.PD_3, ResultsGraphType.PotentialDifference },
            { EnumerationGraph.PD_2, ResultsGraphType.PotentialDifference},
            { EnumerationGraph.PD_1, ResultsGraphType.PotentialDifference},
            { EnumerationGraph.PD_0, ResultsGraphType.PotentialDifference},

            { EnumerationGraph.CR_3, ResultsGraphType.Current},
            { EnumerationGraph.CR_2, ResultsGraphType.Current},
            { EnumerationGraph.CR_1, ResultsGraphType.Current},
            { EnumerationGraph.CR_0, ResultsGraphType.Current},

            { EnumerationGraph.EF_3, ResultsGraphType.ElectroMotiveForce},
            { EnumerationGraph.EF_2, ResultsGraphType.ElectroMotiveForce},
            { EnumerationGraph.EF_1, ResultsGraphType.ElectroMotiveForce},
            { EnumerationGraph.EF_0, ResultsGraphType.ElectroMotiveForce},

            { EnumerationGraph.CS_3, ResultsGraphType.CoatingStressVoltage},
            { EnumerationGraph.CS_2, ResultsGraphType.CoatingStressVoltage},
            { EnumerationGraph.CS_1, ResultsGraphType.CoatingStressVoltage},
            { EnumerationGraph.CS_0, ResultsGraphType.CoatingStressVoltage},

            { EnumerationGraph.CP_3, ResultsGraphType.ComplexPower},
            { EnumerationGraph.CP_2, ResultsGraphType.ComplexPower},
            { EnumerationGraph.CP_1, ResultsGraphType.ComplexPower},
            { EnumerationGraph.CP_0, ResultsGraphType.ComplexPower},

            { EnumerationGraph.ED_3, ResultsGraphType.ElectroMagneticForce},
            { EnumerationGraph.ED_2, ResultsGraphType.ElectroMagneticForce},
            { EnumerationGraph.ED_1, ResultsGraphType.ElectroMagneticForce},
            { EnumerationGraph.ED_0, ResultsGraphType.ElectroMagneticForce},
        };

        public static Dictionary<ResultsGraphType, Distributions> GraphDistMap => graphDistMap;
        public static Dictionary<EnumerationGraph, PostProcessLC> GraphPostPMap => graphPostProcessMap;
        public static Dictionary<string, GraphView> GraphViewMap => graphViewMap;
        public static Dictionary<ResultsGraphType, EnumerationGraph> ResGraphMap => resGraphMap;
        public static Dictionary<EnumerationGraph, ResultsGraphType> GraphResMap => graphResMap;
    }
}
