/*
 * Gathers leakage field results per load case together with per-element data taken from a list of
 * Elements. The main constructor keeps the field arrays and the distribution choice as given. It
 * builds six parallel lists in input order, so index i in lTag, lIdConductor, lIdEl, lXm, lYm and
 * lZm all describe the same element. The parameterless constructor leaves every list null.
 */
using System.Collections.Generic;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public class JRX
    {
        #region Properties

        // Leakage Fields
        // [Load case][id Eelem]
        private List<double[,]> llF;
        /// <summary>
        /// The list passed to the constructor is kept by reference, not copied, so later changes to
        /// it or to its arrays are seen here too.
        /// </summary>
        public List<double[,]> lF
        {
            get
            {
                return llF;
            }
            set
            {
                llF = value;
            }
        }

        private Distributions mnCaseDistrib;
        public Distributions iCaseDistrib
        {
            get
            {
                return mnCaseDistrib;
            }
            set
            {
                mnCaseDistrib = value;
            }
        }

        private List<string> mslTag;
        public List<string> lTag
        {
            get
            {
                return mslTag;
            }
            set
            {
                mslTag = value;
            }
        }

        private List<int> mllIdConductor;
        public List<int> lIdConductor
        {
            get
            {
                return mllIdConductor;
            }
            set
            {
                mllIdConductor = value;
            }
        }

        private List<int> mllIdEl;
        public List<int> lIdEl
        {
            get
            {
                return mllIdEl;
            }
            set
            {
                mllIdEl = value;
            }
        }

        // Geometrical center
        private List<double> mllXm;
        public List<double> lXm
        {
            get
            {
                return mllXm;
            }
            set
            {
                mllXm = value;
            }
        }
        private List<double> mllYm;
        public List<double> lYm
        {
            get
            {
                return mllYm;
            }
            set
            {
                mllYm = value;
            }
        }
        private List<double> mllZm;
        public List<double> lZm
        {
            get
            {
                return mllZm;
            }
            set
            {
                mllZm = value;
            }
        }

        #endregion

        #region Constructors

        public JRX()
        {

        }

        public JRX(List<double[,]> lF, Distributions iCaseDistrib, List<Elements> lEl)
        {
            this.lF = lF;
            this.iCaseDistrib = iCaseDistrib;
            lTag = new List<string>();
            lIdConductor = new List<int>();
            lIdEl = new List<int>();
            lXm = new List<double>();
            lYm = new List<double>();
            lZm = new List<double>();

            // Each element adds exactly one entry to every list, which keeps all six lists the
            // same length as lEl. An empty lEl gives empty lists, and a null lEl throws when the
            // loop starts.
            foreach (Elements ele in lEl)
            {
                lTag.Add(ele.Tag);
                lIdConductor.Add(ele.C);
                lIdEl.Add(ele.idx);
                // The centre is the average of the start and end coordinates on each axis. For
                // example, xs = 2 and xe = 6 give lXm = 4.
                lXm.Add((ele.ly_xs + ele.ly_xe) / 2.0);
                lYm.Add((ele.ly_ys + ele.ly_ye) / 2.0);
                lZm.Add((ele.ly_zs + ele.ly_ze) / 2.0);
            }
        }
        #endregion
    }
}
