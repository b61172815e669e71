using System.ComponentModel;

namespace XGSLabData.db
{
    /// <summary>
    /// Библиотека сечений проводов
    /// </summary>
    public class LibConductors : NotifyPropertyChangedBase
    {
        int _ID;
        int _IdCondType;
        string _Description;
        string _Manufacturer;
        /// <summary>
        /// The nullable material allows a conductor record without an assigned material.
        /// </summary>
        int? _cndr_material;
        double _cndr_d;
        double _cndr_s;
        /// <summary>
        /// The covering is nullable, but the default constructor sets it to 24.
        /// </summary>
        int? _cndr_covering;
        double _cndr_t;
        double _cndr_r;
        double _cndr_l;
        double _cndr_c;
        string _Notes;
        string _Reference;
        bool _Favorite;
        decimal _Price;
        string _CrcCode;

        /// <summary>
        /// ID записи - первичный идентификатор
        /// </summary>
        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        /// <summary>
        /// Идентификатор типа проводника
        /// </summary>
        public int IdCondType { get => _IdCondType; set => SetProperty(ref _IdCondType, value); }

        /// <summary>
        /// Тип проводника
        /// </summary>
        public string Description { get => _Description; set => SetProperty(ref _Description, value); }

        /// <summary>
        /// Производитель
        /// </summary>
        public string Manufacturer { get => _Manufacturer; set => SetProperty(ref _Manufacturer, value); }

        /// <summary>
        /// Материал проводника
        /// </summary>
        public int? cndr_material { get => _cndr_material; set => SetProperty(ref _cndr_material, value); }

        /// <summary>
        /// Диаметр
        /// </summary>
        public double cndr_d { get => _cndr_d; set => SetProperty(ref _cndr_d, value); }

        /// <summary>
        /// Сечение проводника
        /// </summary>
        public double cndr_s { get => _cndr_s; set => SetProperty(ref _cndr_s, value); }

        /// <summary>
        /// Покрытие
        /// </summary>
        public int? cndr_covering { get => _cndr_covering; set => SetProperty(ref _cndr_covering, value); }

        /// <summary>
        /// толщина стенки проводника
        /// </summary>
        public double cndr_t { get => _cndr_t; set => SetProperty(ref _cndr_t, value); }

        /// <summary>
        /// радиус окружности, описанной вокруг проводника
        /// </summary>
        public double cndr_r { get => _cndr_r; set => SetProperty(ref _cndr_r, value); }

        public double cndr_l { get => _cndr_l; set => SetProperty(ref _cndr_l, value); }

        public double cndr_c { get => _cndr_c; set => SetProperty(ref _cndr_c, value); }

        /// <summary>
        /// Примечание 
        /// </summary>
        public string Notes { get => _Notes; set => SetProperty(ref _Notes, value); }

        /// <summary>
        /// Источник данных (обычно ссылка на документ)
        /// </summary>
        public string Reference { get => _Reference; set => SetProperty(ref _Reference, value); }

        /// <summary>
        /// Параметр учета записи при отображении в интерфейсе 
        /// </summary>
        public bool Favorite { get => _Favorite; set => SetProperty(ref _Favorite, value); }

        public decimal Price { get => _Price; set => SetProperty(ref _Price, value); }

        /// <summary>
        /// Контрольная сумма записи
        /// </summary>
        public string CrcCode { get => _CrcCode; set => SetProperty(ref _CrcCode, value); }

        public LibConductors(LibConductors another)
        {
            // This copies every property, including CrcCode and ID, so the copy carries the same
            // key.
            var record = another.Clone() as LibConductors;
            PRIROBEXLibrary.Classes.EntityHelper.CopyPropertiesTo(record, this);
        }


        /// <summary>
        /// New records start with covering 24; the copy constructor keeps the source's covering
        /// instead.
        /// </summary>
        public LibConductors()
        {
            cndr_covering = 24;
        }

        /// <summary>
        /// Поверхностное копирование всех полей
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The shallow clone shares string references.
            return MemberwiseClone();
        }

        // Members the callers use that the table lacked
        /// <summary>Conductor type.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int cond_idtype { get => IdCondType; set => IdCondType = value; }
        /// <summary>Code (the description).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public string COD { get => Description; set => Description = value; }
    }
}
