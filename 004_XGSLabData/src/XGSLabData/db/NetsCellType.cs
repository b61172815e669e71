/*
 * Holds a cell type: an integer ID, a class number, a name and an image as a byte array, each
 * change-notified through SetProperty.
 */
namespace XGSLabData.db
{
    public class NetsCellType : NotifyPropertyChangedBase
    {
        private int _ID;
        private string _Name;
        private byte[] _Image;
        private int _IDClass;

        public NetsCellType()
        {
        }

        public int ID
        {
            get => _ID;
            set => SetProperty(ref _ID, value);
        }

        public string Name
        {
            get => _Name;
            set => SetProperty(ref _Name, value);
        }

        /// <summary>
        /// An array compares by reference. A new array with equal bytes raises an event, while
        /// editing bytes inside the stored array raises none.
        /// </summary>
        public byte[] Image
        {
            get => _Image;
            set => SetProperty(ref _Image, value);
        }

        public int IDClass
        {
            get => _IDClass;
            set => SetProperty(ref _IDClass, value);
        }
    }
}
