/*
 * Holds one positioned item of a cable: three integer IDs tying it to a cell, cable and item, a
 * code string, horizontal and vertical coordinates X and Z, a separate display coordinate Zshown,
 * and a value Rc. The full constructor derives Zshown from z, but every property is a plain field
 * accessor, so nothing keeps Zshown tied to Z afterwards.
 */
using XGSLabData;
using XGSLabGlobals.Enums;

namespace A
{
    public class VWN
    {
        private int idCell;
        private int idCable;
        private int idItem;
        private string code;
        private double x;
        private double z;
        /// <summary>
        /// Stored independently of z; only the full constructor sets it from z.
        /// </summary>
        private double zShown;
        private double rc;

        /// <summary>
        /// Leaves every number at 0 and Code null, so Zshown is 0 here rather than -Z.
        /// </summary>
        public VWN()
        {
        }

        public VWN(int idCell, int idCable, int idItem, string code, double x, double z, double rc)
        {
            IDCell = idCell;
            IDCable = idCable;
            IDItem = idItem;
            Code = code;
            X = x;
            Z = z;
            // Negated once at construction, e.g. z = 1.5 gives Zshown = -1.5; later writes to Z do
            // not change it.
            Zshown = -z;
            Rc = rc;
        }

        public int IDCell
        {
            get
            {
                return idCell;
            }
            set
            {
                idCell = value;
            }
        }

        public int IDCable
        {
            get
            {
                return idCable;
            }
            set
            {
                idCable = value;
            }
        }

        public int IDItem
        {
            get
            {
                return idItem;
            }
            set
            {
                idItem = value;
            }
        }

        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public double X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
            }
        }

        public double Z
        {
            get
            {
                return z;
            }
            set
            {
                z = value;
            }
        }

        // default Zshown = -Z;
        public double Zshown
        {
            get
            {
                return zShown;
            }
            set
            {
                zShown = value;
            }
        }

        public double Rc
        {
            get
            {
                return rc;
            }
            set
            {
                rc = value;
            }
        }
    }
}
