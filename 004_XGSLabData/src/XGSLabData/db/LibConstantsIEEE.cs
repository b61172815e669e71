using PRIROBEXLibrary.Classes;
using System.ComponentModel;

namespace XGSLabData.db
{
    /// <summary>
    /// Поля таблицы констант по IEEE
    /// </summary>
    public class LibConstantsIEEE : NotifyPropertyChangedBase, IEditableObject
    {
        int _ID;
        string _Description;
        /// <summary>
        /// K0 is nullable, so a record may leave the value empty.
        /// </summary>
        float? _K0;
        string _Notes;
        string _Reference;
        float _SigmaPercent;
        float _TCAP;
        float _AlphaTr;
        float _RhoTr;
        float _Tambient;
        float _Tmax;

        /// <summary>
        /// This holds the snapshot taken at the start of an edit; null means no edit is in
        /// progress.
        /// </summary>
        LibConstantsIEEE _backup = null;

        /// <summary>
        /// ID записи - первичный идентификатор
        /// </summary>
        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        /// <summary>
        /// Наименование характеристики
        /// </summary>
        public string Description { get => _Description; set => SetProperty(ref _Description, value); }

        public float SigmaPercent { get => _SigmaPercent; set => SetProperty(ref _SigmaPercent, value); }
        public float TCAP { get => _TCAP; set => SetProperty(ref _TCAP, value); }
        public float AlphaTr { get => _AlphaTr; set => SetProperty(ref _AlphaTr, value); }
        public float RhoTr { get => _RhoTr; set => SetProperty(ref _RhoTr, value); }
        public float Tambient { get => _Tambient; set => SetProperty(ref _Tambient, value); }
        public float Tmax { get => _Tmax; set => SetProperty(ref _Tmax, value); }

        /// <summary>
        /// Значение характеристики
        /// </summary>
        public float? K0 { get => _K0; set => SetProperty(ref _K0, value); }

        /// <summary>
        /// Примечание 
        /// </summary>
        public string Notes { get => _Notes; set => SetProperty(ref _Notes, value); }

        /// <summary>
        /// Источник данных (обычно ссылка на документ)
        /// </summary>
        public string Reference { get => _Reference; set => SetProperty(ref _Reference, value); }


        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public LibConstantsIEEE() : base()
        {

        }

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="another"></param>
        public LibConstantsIEEE(LibConstantsIEEE another)
        {
            // This is also used by BeginEdit, so the snapshot is independent of later property
            // changes.
            var record = another.Clone() as LibConstantsIEEE;
            EntityHelper.CopyPropertiesTo(record, this);
        }

        // Saves a copy of the original object.
        public void BeginEdit()
        {
            // Nested BeginEdit calls keep the first snapshot, so a cancel restores the state from
            // before the outermost edit.
            if (_backup == null)
            {
                _backup = new LibConstantsIEEE(this);
            }

        }

        // Restores the original values.
        public void CancelEdit()
        {
            // A cancel without a prior BeginEdit does nothing. The backup is not cleared, so a
            // second cancel restores the same values again.
            LibConstantsIEEE imported = _backup;
            if (imported == null)
            {
                return;
            }
            // This writes through the property setters, so bindings are notified of each restored
            // value.
            EntityHelper.CopyPropertiesTo(imported, this);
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
            // Clearing the backup makes the next BeginEdit take a fresh snapshot.
            _backup = null;
        }
    }
}
