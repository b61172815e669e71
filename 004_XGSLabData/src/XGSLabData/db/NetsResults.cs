/*
 * Holds one result row: cell and port numbers, two complex values each split into real and
 * imaginary parts, a section number, a port block number and a triggered flag. Unlike the element
 * classes it has no navigation property, so it points to a cell only through the CellNum int.
 */
namespace XGSLabData.db
{
    public class NetsResults : NotifyPropertyChangedBase
    {
        private int _ID;
        private int _CellNum;
        private int _PortNum;
        private double _I_Re;
        private double _I_Im;
        private double _U_Re;
        private double _U_Im;
        private int _NSection;
        private int _PortBlock;
        private bool _Triggered;

        public NetsResults()
        {
        }

        public int ID
        {
            get => _ID;
            set => SetProperty(ref _ID, value);
        }

        /// <summary>
        /// CellNum and PortNum are plain ints. Nothing here checks that they match an existing cell
        /// or port.
        /// </summary>
        public int CellNum
        {
            get => _CellNum;
            set => SetProperty(ref _CellNum, value);
        }

        public int PortNum
        {
            get => _PortNum;
            set => SetProperty(ref _PortNum, value);
        }

        /// <summary>
        /// Each part is set on its own, so writing a full complex result raises two events, and the
        /// U pair adds two more.
        /// </summary>
        public double I_Re
        {
            get => _I_Re;
            set => SetProperty(ref _I_Re, value);
        }

        public double I_Im
        {
            get => _I_Im;
            set => SetProperty(ref _I_Im, value);
        }

        public double U_Re
        {
            get => _U_Re;
            set => SetProperty(ref _U_Re, value);
        }

        public double U_Im
        {
            get => _U_Im;
            set => SetProperty(ref _U_Im, value);
        }

        public int NSection
        {
            get => _NSection;
            set => SetProperty(ref _NSection, value);
        }

        public int PortBlock
        {
            get => _PortBlock;
            set => SetProperty(ref _PortBlock, value);
        }

        /// <summary>
        /// A new row starts false, since the constructor does not set it.
        /// </summary>
        public bool Triggered
        {
            get => _Triggered;
            set => SetProperty(ref _Triggered, value);
        }
    }
}
