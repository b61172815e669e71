using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// What an LT graph window shows: its graph type (fnk), the kind it is listed under (AN), its
    /// number (RN), the element it targets (CN) and the drawing settings (foo).
    /// </summary>
    public class AKN
    {
        public EnumerationGraph fnk;
        public EnumerationGraph AN;
        public int RN;
        public int CN;
        public ChartSettings foo;

        public AKN(EnumerationGraph graphType)
        {
            this.fnk = graphType;
            this.AN = graphType;
        }
    }
}
