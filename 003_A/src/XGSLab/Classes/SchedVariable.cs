using System;
using XGSLabGlobals.Enums;

namespace XGSLab.Classes
{
    /// <summary>One scheduling parameter: its kind and the value given for it (text for most kinds).</summary>
    [Serializable]
    public class SchedVariable
    {
        public SchedParamTyp Key { get; set; }
        public object Value { get; set; }
    }
}
