using System;
using XGSLabGlobals.Enums;

namespace XGSLab.Classes
{
    /// <summary>
    /// One distribution chart of a scheduled run: the chart kind and unit, the conductor range,
    /// tag filter and limits, and which components are drawn.
    /// </summary>
    [Serializable]
    public class DistribPicVariable
    {
        public ResultsGraphType Key { get; set; }
        public string Dim { get; set; }
        public bool Consecutive { get; set; }
        public bool Invert { get; set; }
        public bool Magnitude { get; set; }
        public bool Real { get; set; }
        public bool Imaginary { get; set; }
        public bool Fmod { get; set; }
        public bool Fx { get; set; }
        public bool Fy { get; set; }
        public bool Fz { get; set; }
        public int? FromCond { get; set; }
        public int? ToCond { get; set; }
        public string TagFilter { get; set; }
        public double? Limit1 { get; set; }
        public double? Limit2 { get; set; }
    }
}
