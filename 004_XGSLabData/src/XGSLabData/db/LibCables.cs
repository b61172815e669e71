using System.ComponentModel;

namespace XGSLabData.db
{
    /// <summary>
    /// Библиотека сечений проводов (кабелей)
    /// </summary>
    public class LibCables : NotifyPropertyChangedBase
    {
        int _ID;
        int _IdCondType;
        string _Description;
        string _Manufacturer;
        string _RatedVoltage;
        /// <summary>
        /// The material is nullable, so a cable may have no core material recorded.
        /// </summary>
        int? _cndr_material;
        double _cndr_d;
        double _cndr_s;
        int _cndr_insulation;
        double _cndr_t;
        double _cndr_r;
        double _cndr_l;
        double _cndr_c;
        /// <summary>
        /// The screen material is nullable, so a cable without a screen can store null.
        /// </summary>
        int? _scrn_material;
        double _scrn_d;
        double _scrn_s;
        int _scrn_insulation;
        double _scrn_t;
        double _scrn_r;
        double _scrn_l;
        double _scrn_c;
        /// <summary>
        /// The armour material is nullable, so an unarmoured cable can store null.
        /// </summary>
        int? _armr_material;
        double _armr_d;
        double _armr_s;
        int _armr_insulation;
        double _armr_t;
        double _armr_r;
        double _armr_l;
        double _armr_c;
        string _Notes;
        string _Reference;
        double _RatedCurrent;
        bool _Favorite;
        /// <summary>
        /// Price is decimal so that money values avoid binary rounding.
        /// </summary>
        decimal _Price;
        string _CrcCode;
        int _cndr_n;
        double _cndr_rc;

        /// <summary>
        /// ID записи - первичный идентификатор
        /// </summary>
        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        /// <summary>
        /// Идентификатор типа проводника
        /// </summary>
        public int IdCondType { get => _IdCondType; set => SetProperty(ref _IdCondType, value); }

        /// <summary>
        /// Тип кабеля
        /// </summary>
        public string Description { get => _Description; set => SetProperty(ref _Description, value); }

        /// <summary>
        /// Производитель
        /// </summary>
        public string Manufacturer { get => _Manufacturer; set => SetProperty(ref _Manufacturer, value); }

        /// <summary>
        /// Номинальное напряжение
        /// </summary>
        public string RatedVoltage { get => _RatedVoltage; set => SetProperty(ref _RatedVoltage, value); }

        /// <summary>
        /// Материал жилы
        /// </summary>
        public int? cndr_material { get => _cndr_material; set => SetProperty(ref _cndr_material, value); }

        /// <summary>
        /// Диаметр жилы
        /// </summary>
        public double cndr_d { get => _cndr_d; set => SetProperty(ref _cndr_d, value); }

        /// <summary>
        /// Сечение жилы
        /// </summary>
        public double cndr_s { get => _cndr_s; set => SetProperty(ref _cndr_s, value); }

        /// <summary>
        /// Изоляция жилы
        /// </summary>
        public int cndr_insulation { get => _cndr_insulation; set => SetProperty(ref _cndr_insulation, value); }

        /// <summary>
        /// толщина стенки жилы
        /// </summary>
        public double cndr_t { get => _cndr_t; set => SetProperty(ref _cndr_t, value); }

        /// <summary>
        /// радиус окружности, описанной вокруг токопроводящей жилы кабеля
        /// </summary>
        public double cndr_r { get => _cndr_r; set => SetProperty(ref _cndr_r, value); }

        /// <summary>
        /// Номер жилы в кабеле
        /// </summary>
        public int cndr_n { get => _cndr_n; set => SetProperty(ref _cndr_n, value); }

        /// <summary>
        /// радиус окружности, на которой расположены центры токопроводящих жил
        /// </summary>
        public double cndr_rc { get => _cndr_rc; set => SetProperty(ref _cndr_rc, value); }

        public double cndr_l { get => _cndr_l; set => SetProperty(ref _cndr_l, value); }

        public double cndr_c { get => _cndr_c; set => SetProperty(ref _cndr_c, value); }

        /// <summary>
        /// Материал экрана
        /// </summary>
        public int? scrn_material { get => _scrn_material; set => SetProperty(ref _scrn_material, value); }

        /// <summary>
        /// Диаметр экрана
        /// </summary>
        public double scrn_d { get => _scrn_d; set => SetProperty(ref _scrn_d, value); }

        /// <summary>
        /// Сечение экрана
        /// </summary>
        public double scrn_s { get => _scrn_s; set => SetProperty(ref _scrn_s, value); }

        /// <summary>
        /// Изоляция экрана
        /// </summary>
        public int scrn_insulation { get => _scrn_insulation; set => SetProperty(ref _scrn_insulation, value); }

        /// <summary>
        /// толщина стенки экрана
        /// </summary>
        public double scrn_t { get => _scrn_t; set => SetProperty(ref _scrn_t, value); }

        /// <summary>
        /// радиус экрана
        /// </summary>
        public double scrn_r { get => _scrn_r; set => SetProperty(ref _scrn_r, value); }

        public double scrn_l { get => _scrn_l; set => SetProperty(ref _scrn_l, value); }

        public double scrn_c { get => _scrn_c; set => SetProperty(ref _scrn_c, value); }

        /// <summary>
        /// Материал брони
        /// </summary>
        public int? armr_material { get => _armr_material; set => SetProperty(ref _armr_material, value); }

        /// <summary>
        /// Диаметр брони
        /// </summary>
        public double armr_d { get => _armr_d; set => SetProperty(ref _armr_d, value); }

        /// <summary>
        /// Сечение брони
        /// </summary>
        public double armr_s { get => _armr_s; set => SetProperty(ref _armr_s, value); }

        /// <summary>
        /// Изоляция брони
        /// </summary>
        public int armr_insulation { get => _armr_insulation; set => SetProperty(ref _armr_insulation, value); }

        /// <summary>
        /// толщина стенки брони
        /// </summary>
        public double armr_t { get => _armr_t; set => SetProperty(ref _armr_t, value); }

        /// <summary>
        /// радиус брони
        /// </summary>
        public double armr_r { get => _armr_r; set => SetProperty(ref _armr_r, value); }

        public double armr_l { get => _armr_l; set => SetProperty(ref _armr_l, value); }

        public double armr_c { get => _armr_c; set => SetProperty(ref _armr_c, value); }

        /// <summary>
        /// Примечание 
        /// </summary>
        public string Notes { get => _Notes; set => SetProperty(ref _Notes, value); }

        /// <summary>
        /// Источник данных (обычно ссылка на документ)
        /// </summary>
        public string Reference { get => _Reference; set => SetProperty(ref _Reference, value); }

        /// <summary>
        /// Номинальный ток кабеля
        /// </summary>
        public double RatedCurrent { get => _RatedCurrent; set => SetProperty(ref _RatedCurrent, value); }

        /// <summary>
        /// Параметр учета записи при отображении в интерфейсе 
        /// </summary>
        public bool Favorite { get => _Favorite; set => SetProperty(ref _Favorite, value); }

        /// <summary>
        /// Цена
        /// </summary>
        public decimal Price { get => _Price; set => SetProperty(ref _Price, value); }

        /// <summary>
        /// Контрольная сумма записи
        /// </summary>
        public string CrcCode { get => _CrcCode; set => SetProperty(ref _CrcCode, value); }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public LibCables() : base()
        {
            
        }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="another"></param>
        public LibCables(LibCables another)
        {
            // The source is shallow-cloned and its properties copied into this instance; each
            // property setter raises its own change notification.
            var record = another.Clone() as LibCables;
            PRIROBEXLibrary.Classes.EntityHelper.CopyPropertiesTo(record, this);
        }

        /// <summary>
        /// Поверхностное копирование всех полей
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy shares references, which is harmless for the string fields because they are
            // immutable.
            return MemberwiseClone();
        }
        // Members the callers use that the table lacked
        /// <summary>Conductor type.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int cond_idtype { get => IdCondType; set => IdCondType = value; }
        /// <summary>Code (the description).</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public string CODIGO { get => Description; set => Description = value; }
        /// <summary>Cable number.</summary>
        private int _Cable_ID; public int Cable_ID { get => _Cable_ID; set => SetProperty(ref _Cable_ID, value); }
        /// <summary>The sixth material of a cable's checksum (UFX.CrcCodes), after the armour's insulation.</summary>
        public int? armr_rpt { get; set; }
    }
}
