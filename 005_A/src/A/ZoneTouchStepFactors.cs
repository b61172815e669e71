/*
 * Groups a zone number with four System.Numerics.Complex values into one mutable record; the
 * constructor sends every argument through its property setter, and each setter stores the value
 * unchanged in its private backing field.
 */
using System.Numerics;

namespace A
{
    /// <summary>
    /// Holds four complex results for one zone, two of them in the Cov variant.
    /// </summary>
    public class ZoneTouchStepFactors
    {
        #region Constructors

        /// <summary>
        /// The values are stored as given; nothing here checks that ZoneID matches any zone.
        /// </summary>
        public ZoneTouchStepFactors(int ZoneID, Complex cFt, Complex cFs, Complex cFtCov, Complex cFsCov)
        {
            // Each parameter has the same name as its property, so this. is needed to reach the
            // property instead of reassigning the parameter.
            this.ZoneID = ZoneID;
            this.cFt = cFt;
            this.cFs = cFs;
            this.cFtCov = cFtCov;
            this.cFsCov = cFsCov;
        }

        #endregion

        #region Properties

        private int miZoneID;
        public int ZoneID
        {
            get
            {
                return miZoneID;
            }
            set
            {
                miZoneID = value;
            }
        }

        /// <summary>
        /// Complex is a value type, so the getter hands out a copy; changing a stored value means
        /// assigning a whole new Complex through the setter.
        /// </summary>
        private Complex mcFt;
        public Complex cFt
        {
            get
            {
                return mcFt;
            }
            set
            {
                mcFt = value;
            }
        }

        private Complex mcFs;
        public Complex cFs
        {
            get
            {
                return mcFs;
            }
            set
            {
                mcFs = value;
            }
        }

        private Complex mcFtCov;
        public Complex cFtCov
        {
            get
            {
                return mcFtCov;
            }
            set
            {
                mcFtCov = value;
            }
        }

        private Complex mcFsCov;
        public Complex cFsCov
        {
            get
            {
                return mcFsCov;
            }
            set
            {
                mcFsCov = value;
            }
        }

        #endregion
    }
}
