/*
 * Carries one check message: a log type, two indices, a flag for whether the cell passed, and a
 * name, all filled once by the constructor and exposed for reading or change.
 */
using System;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace A
{
    public class CheckWarning
    {
        #region Properties

        // Index 1
        private double mdIndex1;
        public double Index1
        {
            get
            {
                return mdIndex1;
            }
            set
            {
                mdIndex1 = value;
            }
        }

        // Index 2
        private double mdIndex2;
        public double Index2
        {
            get
            {
                return mdIndex2;
            }
            set
            {
                mdIndex2 = value;
            }
        }

        // CellOk
        private bool mbCellOk;
        public bool CellOk
        {
            get
            {
                return mbCellOk;
            }
            set
            {
                mbCellOk = value;
            }
        }

        // Name
        private string mName;
        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        // Log type
        public XGSLabDebugWarn miLogTyoe;

        #endregion

        #region Constructors

        /// <summary>
        /// Index1 and Index2 are taken as int and widened to double when stored, so whole numbers
        /// pass through exactly. The log type goes into a public field rather than a property.
        /// </summary>
        public CheckWarning(XGSLabDebugWarn iLogTyoe, int Index1, int Index2, bool CellOk, string Name)
        {
            miLogTyoe = iLogTyoe;
            this.Index1 = Index1;
            this.Index2 = Index2;
            this.CellOk = CellOk;
            this.Name = Name;
        }

        #endregion
    }
}
