using System;
using XGSLabGlobals.Enums;

namespace XGSLab.Classes
{
    /// <summary>
    /// One result line of a scheduled run: its kind, name, start point, direction angles, length
    /// and step, as taken from a calculation region.
    /// </summary>
    [Serializable]
    public class LcPicVariable
    {
        public EnumACParamsType Key { get; set; }
        public string Name { get; set; } = "";
        public double Xo { get; set; }
        public double Yo { get; set; }
        public double Zo { get; set; }
        public double Alfa { get; set; }
        public double Beta { get; set; }
        public double Len { get; set; }
        public double Step { get; set; }
    }
}
