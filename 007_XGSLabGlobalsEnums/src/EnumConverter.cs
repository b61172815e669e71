/*
 * Extension methods converting between EnumerationGraph, EnumACParamsType and EnumPPRes, each a
 * switch with a default branch, so no input throws.
 */
namespace XGSLabGlobals.Enums
{
    public static class EnumConverter
    {
        /// <summary>
        /// AS_3 alone gives SHIELD_A. Every member not listed here, whatever its family, falls
        /// through to TSV, so a TSV result does not prove the input was an AR member.
        /// </summary>
        public static EnumPPRes ToPPRes(this EnumerationGraph enumgrp)
        {

            switch (enumgrp)
            {
                case EnumerationGraph.AR_1:
                case EnumerationGraph.AR_2:
                case EnumerationGraph.AR_3:
                case EnumerationGraph.AR_4:
                case EnumerationGraph.AR_5:
                case EnumerationGraph.AR_6:
                case EnumerationGraph.AR_7:
                case EnumerationGraph.AR_8: return EnumPPRes.TSV;

                case EnumerationGraph.AM_1:
                case EnumerationGraph.AM_2:
                case EnumerationGraph.AM_3:
                case EnumerationGraph.AM_4: return EnumPPRes.MF;

                case EnumerationGraph.AE_1:
                case EnumerationGraph.AE_2:
                case EnumerationGraph.AE_3:
                case EnumerationGraph.AE_4: return EnumPPRes.EF;

                case EnumerationGraph.AS_1:
                case EnumerationGraph.AS_2: return EnumPPRes.SHIELD;
                case EnumerationGraph.AS_3: return EnumPPRes.SHIELD_A;
                default: return EnumPPRes.TSV;
            }
        }

        /// <summary>
        /// Unlike the EnumerationGraph overload, an unmatched input gives EnumPPRes.Null rather
        /// than TSV.
        /// </summary>
        public static EnumPPRes ToPPRes(this EnumACParamsType enumgrp)
        {
            switch (enumgrp)
            {
                case EnumACParamsType.PT: return EnumPPRes.TSV;
                case EnumACParamsType.MF: return EnumPPRes.MF;
                case EnumACParamsType.EF: return EnumPPRes.EF;
                case EnumACParamsType.SH: return EnumPPRes.SHIELD;
                default: return EnumPPRes.Null;
            }
        }

        /// <summary>
        /// Reverses the four pairs of the overload above, so PT goes to TSV and back to PT.
        /// SHIELD_A has no case and gives EnumACParamsType.Null, so AS_3 converted through
        /// EnumPPRes never reaches SH.
        /// </summary>
        public static EnumACParamsType ToACParamsType(this EnumPPRes enumgrp)
        {

            switch (enumgrp)
            {
                case EnumPPRes.TSV: return EnumACParamsType.PT;
                case EnumPPRes.MF: return EnumACParamsType.MF;
                case EnumPPRes.EF: return EnumACParamsType.EF;
                case EnumPPRes.SHIELD: return EnumACParamsType.SH;
                default: return EnumACParamsType.Null;
            }
        }
    }
}
