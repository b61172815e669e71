/*
 * YJN holds one record of a cell's port names: an integer cell id, an integer in/out value, a
 * name, and 26 string slots lettered A to Z. Both constructors set the id, the in/out value and
 * the name. Only the long constructor fills the port slots, taking them in A-to-Z argument order.
 * Every value can also be written through its property afterwards, with no checks, so the object
 * is a plain mutable holder.
 */
namespace A
{
    public class YJN
    {
        /// <summary>
        /// Leaves all 26 port slots at their field defaults of empty strings, so a record built
        /// this way reads "" from every port rather than null.
        /// </summary>
        public YJN(int idCell, int inOut, string name)
        {
            IDcell = idCell;
            InOut = inOut;
            Name = name;
        }
        /// <summary>
        /// Arguments map by position, portA to PortA through portZ to PortZ, so swapping two
        /// arguments at a call site silently swaps the ports. A null argument replaces the
        /// empty-string default with null.
        /// </summary>
        public YJN(int idCell, int inOut, string name, string portA, string portB, string portC, string portD, string portE, string portF, string portG, string portH, string portI, string portJ, string portK, string portL, string portM, string portN, string portO, string portP, string portQ, string portR, string portS, string portT, string portU, string portV, string portW, string portX, string portY, string portZ)
        {
            // These are the same three assignments as the short constructor. The port assignments
            // that follow then overwrite the "" defaults the field initializers already set.
            IDcell = idCell;
            InOut = inOut;
            Name = name;
            PortA = portA;
            PortB = portB;
            PortC = portC;
            PortD = portD;
            PortE = portE;
            PortF = portF;
            PortG = portG;
            PortH = portH;
            PortI = portI;
            PortJ = portJ;
            PortK = portK;
            PortL = portL;
            PortM = portM;
            PortN = portN;
            PortO = portO;
            PortP = portP;
            PortQ = portQ;
            PortR = portR;
            PortS = portS;
            PortT = portT;
            PortU = portU;
            PortV = portV;
            PortW = portW;
            PortX = portX;
            PortY = portY;
            PortZ = portZ;
        }

        /// <summary>
        /// The cell id is stored as given; no range or uniqueness check is made, so duplicate or
        /// negative ids are kept unchanged.
        /// </summary>
        private int _idCell;
        public int IDcell
        {
            get { return _idCell; }
            set
            {
                _idCell = value;
            }
        }

        /// <summary>
        /// Stored as a raw int; this class gives no meaning to particular values and accepts any
        /// number.
        /// </summary>
        private int _inOut;
        public int InOut
        {
            get { return _inOut; }
            set
            {
                _inOut = value;
            }
        }

        /// <summary>
        /// Unlike the port fields, _name has no initializer, so it holds whatever a constructor
        /// passed, including null.
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// This is the first of 26 port fields that all start as "". Each one is read and written
        /// only through its own property, which stores the value unchanged.
        /// </summary>
        private string _portA = "";
        public string PortA
        {
            get { return _portA; }
            set
            {
                _portA = value;
            }
        }

        private string _portB = "";
        public string PortB
        {
            get { return _portB; }
            set
            {
                _portB = value;
            }
        }

        private string _portC = "";
        public string PortC
        {
            get { return _portC; }
            set
            {
                _portC = value;
            }
        }

        private string _portD = "";
        public string PortD
        {
            get { return _portD; }
            set
            {
                _portD = value;
            }
        }

        private string _portE = "";
        public string PortE
        {
            get { return _portE; }
            set
            {
                _portE = value;
            }
        }

        private string _portF = "";
        public string PortF
        {
            get { return _portF; }
            set
            {
                _portF = value;
            }
        }

        private string _portG = "";
        public string PortG
        {
            get { return _portG; }
            set
            {
                _portG = value;
            }
        }

        private string _portH = "";
        public string PortH
        {
            get { return _portH; }
            set
            {
                _portH = value;
            }
        }

        private string _portI = "";
        public string PortI
        {
            get { return _portI; }
            set
            {
                _portI = value;
            }
        }

        private string _portJ = "";
        public string PortJ
        {
            get { return _portJ; }
            set
            {
                _portJ = value;
            }
        }

        private string _portK = "";
        public string PortK
        {
            get { return _portK; }
            set
            {
                _portK = value;
            }
        }

        private string _portL = "";
        public string PortL
        {
            get { return _portL; }
            set
            {
                _portL = value;
            }
        }

        private string _portM = "";
        public string PortM
        {
            get { return _portM; }
            set
            {
                _portM = value;
            }
        }

        /// <summary>
        /// Port slots are independent: setting one never touches another, and empty slots are not
        /// compacted, so a record may hold a value in PortN while PortA to PortM stay empty.
        /// </summary>
        private string _portN = "";
        public string PortN
        {
            get { return _portN; }
            set
            {
                _portN = value;
            }
        }

        private string _portO = "";
        public string PortO
        {
            get { return _portO; }
            set
            {
                _portO = value;
            }
        }

        private string _portP = "";
        public string PortP
        {
            get { return _portP; }
            set
            {
                _portP = value;
            }
        }

        private string _portQ = "";
        public string PortQ
        {
            get { return _portQ; }
            set
            {
                _portQ = value;
            }
        }

        private string _portR = "";
        public string PortR
        {
            get { return _portR; }
            set
            {
                _portR = value;
            }
        }

        private string _portS = "";
        public string PortS
        {
            get { return _portS; }
            set
            {
                _portS = value;
            }
        }

        /// <summary>
        /// Setters keep no history and raise no change notification, so code holding this object
        /// only sees a new port name by reading the property again.
        /// </summary>
        private string _portT = "";
        public string PortT
        {
            get { return _portT; }
            set
            {
                _portT = value;
            }
        }

        private string _portU = "";
        public string PortU
        {
            get { return _portU; }
            set
            {
                _portU = value;
            }
        }

        private string _portV = "";
        public string PortV
        {
            get { return _portV; }
            set
            {
                _portV = value;
            }
        }

        private string _portW = "";
        public string PortW
        {
            get { return _portW; }
            set
            {
                _portW = value;
            }
        }

        private string _portX = "";
        public string PortX
        {
            get { return _portX; }
            set
            {
                _portX = value;
            }
        }

        private string _portY = "";
        public string PortY
        {
            get { return _portY; }
            set
            {
                _portY = value;
            }
        }

        /// <summary>
        /// This is the last lettered slot, filled from the final argument of the long constructor.
        /// Adding a slot means adding a field, a property and a constructor parameter in matching
        /// order.
        /// </summary>
        private string _portZ = "";
        public string PortZ
        {
            get { return _portZ; }
            set
            {
                _portZ = value;
            }
        }
    }
}
