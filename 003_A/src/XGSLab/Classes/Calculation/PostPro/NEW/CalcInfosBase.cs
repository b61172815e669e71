using XGSLabGlobals.Enums;

namespace XGSLab.Classes.Calculation.PostPro.NEW
{
    /// <summary>
    /// What the post-processing export and import (JDN) read of every stored calculation
    /// (CalcInfosTSV, CalcInfosMF, CalcInfosEF, CalcInfosShield): its name and its result type.
    /// </summary>
    public interface CalcInfosBase
    {
        string Name { get; }
        EnumPPRes CalcTyp { get; }
    }
}
