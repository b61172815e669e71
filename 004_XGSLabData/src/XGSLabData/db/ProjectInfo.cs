/*
 * Holds the descriptive record of one project as settable properties: text for the project itself,
 * for two parties under the Cus and Des prefixes and for a site, two nullable timestamps, short
 * and int codes, and doubles prefixed Geo and Translation. The using directive brings in System
 * for DateTime. Every setter passes its field by reference to SetProperty from
 * NotifyPropertyChangedBase and checks nothing, so null or empty strings and any numeric values
 * are kept as given.
 */
using System;

namespace XGSLabData.db
{
    /// <summary>
    /// INFORMAZIONI DI BASE DEL PROGETTO
    /// </summary>
    public class ProjectInfo : NotifyPropertyChangedBase
    {
        /// <summary>
        /// After the empty constructor every string and both DateTime? fields are null, the numbers
        /// are 0, and TransposedCoords is false.
        /// </summary>
        int _ID;
        int _IDProject;
        string _Name;
        string _Description;
        string _Code;
        /// <summary>
        /// CreationDate is nullable, so a missing date is null rather than DateTime.MinValue, and
        /// readers must test HasValue before reading Value.
        /// </summary>
        DateTime? _CreationDate;
        string _CusCompany;
        /// <summary>
        /// CusLogo and DesLogo are plain strings; nothing here loads or checks what they refer to.
        /// </summary>
        string _CusLogo;
        string _CusAddress;
        string _CusCity;
        string _CusZip;
        string _CusState;
        string _DesCompany;
        string _DesLogo;
        string _DesAddress;
        string _DesCity;
        string _DesZip;
        string _DesState;
        string _DesEditor;
        string _SiteAddress;
        string _SiteCity;
        string _SiteState;
        /// <summary>
        /// RefStd and Module are short, so assigning an int needs an explicit cast, and values
        /// outside -32768 to 32767 cannot be stored.
        /// </summary>
        short _RefStd;
        short _Module;
        /// <summary>
        /// LastCalcSaved follows the same rule as CreationDate: null means no value has been set.
        /// </summary>
        DateTime? _LastCalcSaved;
        int _Unit;
        /// <summary>
        /// No range is checked on the Geo doubles, so any value assigned is kept.
        /// </summary>
        double _GeoLatitude;
        double _GeoLongitude;
        double _GeoRotation;
        double _GeoRelX;
        double _GeoRelY;
        double _TranslationX;
        double _TranslationY;
        /// <summary>
        /// TransposedCoords is only a stored flag; no property here swaps coordinates or applies
        /// TranslationX or TranslationY when it changes.
        /// </summary>
        bool _TransposedCoords;

        public ProjectInfo()
        {
        }

        public int ID { get => _ID; set { SetProperty(ref _ID, value); } }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        public string Name { get => _Name; set { SetProperty(ref _Name, value); } }

        public string Description { get => _Description; set { SetProperty(ref _Description, value); } }

        public string Code { get => _Code; set { SetProperty(ref _Code, value); } }

        public DateTime? CreationDate { get => _CreationDate; set { SetProperty(ref _CreationDate, value); } }

        public string CusCompany { get => _CusCompany; set { SetProperty(ref _CusCompany, value); } }

        public string CusLogo { get => _CusLogo; set { SetProperty(ref _CusLogo, value); } }

        public string CusAddress { get => _CusAddress; set { SetProperty(ref _CusAddress, value); } }

        public string CusCity { get => _CusCity; set { SetProperty(ref _CusCity, value); } }

        public string CusZip { get => _CusZip; set { SetProperty(ref _CusZip, value); } }

        public string CusState { get => _CusState; set { SetProperty(ref _CusState, value); } }

        /// <summary>
        /// The Des fields match the Cus fields one for one and add DesEditor, which has no Cus
        /// counterpart.
        /// </summary>
        public string DesCompany { get => _DesCompany; set => SetProperty(ref _DesCompany, value); }

        public string DesLogo { get => _DesLogo; set => SetProperty(ref _DesLogo, value); }

        public string DesAddress { get => _DesAddress; set { SetProperty(ref _DesAddress, value); } }

        public string DesCity { get => _DesCity; set { SetProperty(ref _DesCity, value); } }

        public string DesZip { get => _DesZip; set => SetProperty(ref _DesZip, value); }

        public string DesState { get => _DesState; set { SetProperty(ref _DesState, value); } }

        public string DesEditor { get => _DesEditor; set { SetProperty(ref _DesEditor, value); } }

        /// <summary>
        /// The Site group has an address, a city and a state, but unlike the Cus and Des groups it
        /// has no zip, company or logo.
        /// </summary>
        public string SiteAddress { get => _SiteAddress; set { SetProperty(ref _SiteAddress, value); } }

        public string SiteCity { get => _SiteCity; set { SetProperty(ref _SiteCity, value); } }

        public string SiteState { get => _SiteState; set { SetProperty(ref _SiteState, value); } }

        public short RefStd { get => _RefStd; set { SetProperty(ref _RefStd, value); } }

        public short Module { get => _Module; set { SetProperty(ref _Module, value); } }

        public DateTime? LastCalcSaved { get => _LastCalcSaved; set { SetProperty(ref _LastCalcSaved, value); } }

        public int Unit { get => _Unit; set => SetProperty(ref _Unit, value); }

        public double GeoLatitude { get => _GeoLatitude; set { SetProperty(ref _GeoLatitude, value); } }

        public double GeoLongitude { get => _GeoLongitude; set { SetProperty(ref _GeoLongitude, value); } }

        public double GeoRotation { get => _GeoRotation; set { SetProperty(ref _GeoRotation, value); } }

        public double GeoRelX { get => _GeoRelX; set { SetProperty(ref _GeoRelX, value); } }

        public double GeoRelY { get => _GeoRelY; set { SetProperty(ref _GeoRelY, value); } }

        public double TranslationX { get => _TranslationX; set { SetProperty(ref _TranslationX, value); } }

        public double TranslationY { get => _TranslationY; set { SetProperty(ref _TranslationY, value); } }

        public bool TransposedCoords { get => _TransposedCoords; set { SetProperty(ref _TransposedCoords, value); } }
    }
}
