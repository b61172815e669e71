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
        public List<CheckWarning> fpj;
        public List<ProjectCheckError> fpk;
        public bool fpl;
        public bool fpt;

        /// <summary>
        /// The print surface's offsets and graphics (BVN.NetsChains's text boxes read them as they read a
        /// window graph's LKN.frw, frx and ftw).
        /// </summary>
        public double fne;
        public double fnf;
        public System.Drawing.Graphics foq;

        public XKN(EnumerationGraph graphType) : base(graphType)
        {
        }
    }
}
