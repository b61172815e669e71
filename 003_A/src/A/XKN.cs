using System.Collections.Generic;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// An LT graph that also carries nodes (fpj) and conductors (fpk); fpl is set when both are
    /// present, fpt is the selection flag.
    /// </summary>
    public class XKN : AKN
    {
        public List<LRX> fpj;
        public List<GUX> fpk;
        public bool fpl;
        public bool fpt;

        public XKN(EnumerationGraph graphType) : base(graphType)
        {
        }
    }
}
