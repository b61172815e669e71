using DevExpress.XtraEditors;

namespace XGSLab.Classes
{
    #region ENUMERATIONS

    public enum ResultsNetsType
    {
        /// <summary>
        /// Null is -1 so that it stays apart from the real kinds, which start at zero with
        /// Potential.
        /// </summary>
        Null = -1,
        Potential,
        Current,
        Current_Long,
        Electromotive_E,
        // The port impedances A/MainWindow.Results draws beside the other three kinds.
        Impedance,
    }

    //The valid values of an extendend variable into the CAD file
    enum VariableNames
    {
        /// <summary>
        /// Each member name is the key of an extended variable in the CAD file, so renaming one
        /// changes that key.
        /// </summary>
        CalcType,
    }

    #endregion

}
