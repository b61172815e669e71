using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Error entry of the project check: the error, up to three indices of the items concerned,
    /// a value, a status flag and a name. The warning counterpart is CheckWarning.
    /// </summary>
    public class ProjectCheckError
    {
        public ProjectCheckError(XGSLabDebugErr type, int index1, int index2, int index3, double value, bool cellOk, string name = "")
        {
            Type = type;
            Index1 = index1;
            Index2 = index2;
            Index3 = index3;
            Value = value;
            CellOk = cellOk;
            Name = name;
        }

        public XGSLabDebugErr Type { get; set; }

        public int Index1 { get; set; }

        public int Index2 { get; set; }

        public int Index3 { get; set; }

        public double Value { get; set; }

        public bool CellOk { get; set; }

        public string Name { get; set; }
    }
}
