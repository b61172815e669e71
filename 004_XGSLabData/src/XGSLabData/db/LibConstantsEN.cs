using System.ComponentModel;

namespace XGSLabData.db
{
    /// <summary>
    /// Таблица констант по EN 50162-1 
    /// </summary>
    public class LibConstantsEN : NotifyPropertyChangedBase, IEditableObject
    {
        int _ID;
        string _Description;
        /// <summary>
        /// K and Beta are nullable, so either may be empty.
        /// </summary>
        float? _K;
        float? _Beta;
        string _Notes;
        string _Reference;
        float _Tambient;
        float _Tmax;

        /// <summary>
        /// This is the edit snapshot; null means no edit is in progress.
        /// </summary>
        LibConstantsEN _backup = null;

        /// <summary>
        /// ID записи - первичный идентификатор
        /// </summary>
        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        /// <summary>
        /// Наименование характеристики
        /// </summary>
        public string Description { get => _Description; set => SetProperty(ref _Description, value); }

        /// <summary>
        /// Значение характеристики
        /// </summary>
        public float? K { get => _K; set => SetProperty(ref _K, value); }

        /// <summary>
        /// Значение характеристики
        /// </summary>
        public float? Beta { get => _Beta; set => SetProperty(ref _Beta, value); }

        /// <summary>
        /// Примечание 
        /// </summary>
        public string Notes { get => _Notes; set => SetProperty(ref _Notes, value); }

        /// <summary>
        /// Источник данных (обычно ссылка на документ)
        /// </summary>
        public string Reference { get => _Reference; set => SetProperty(ref _Reference, value); }
        public float Tambient { get => _Tambient; set => SetProperty(ref _Tambient, value); }
        public float Tmax { get => _Tmax; set => SetProperty(ref _Tmax, value); }

        public LibConstantsEN(LibConstantsEN another)
        {
            // This is used as the BeginEdit snapshot, taking a shallow clone and copying its
            // properties.
            var record = another.Clone() as LibConstantsEN;
            PRIROBEXLibrary.Classes.EntityHelper.CopyPropertiesTo(record, this);
        }

        // Saves a copy of the original object.
        public void BeginEdit()
        {
            // Only the first BeginEdit records a snapshot; repeated calls keep the original state.
            if (_backup == null)
            {
                _backup = new LibConstantsEN(this);
            }
        }

        // Restores the original values.
        public void CancelEdit()
        {
            // Without a snapshot, a cancel does nothing; the snapshot survives a cancel until
            // EndEdit.
            LibConstantsEN imported = _backup;
            if (imported == null)
            {
                return;
            }
            // Values are restored through the setters so that change notifications fire.
            PRIROBEXLibrary.Classes.EntityHelper.CopyPropertiesTo(imported, this);
        }

        /// <summary>
        /// Поверхностное копирование всех полей
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return MemberwiseClone();
        }

        // Indicates the completion of an edit session.
        public void EndEdit()
        {
            // Dropping the snapshot commits the edit and lets the next BeginEdit capture again.
            _backup = null;
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public LibConstantsEN() : base()
        {

        }
    }
}
