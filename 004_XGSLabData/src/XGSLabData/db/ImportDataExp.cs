using System;

namespace XGSLabData.db
{
    /// <summary>
    /// Получение и сохранение данных из и в XML
    /// </summary>
    [Serializable]
    public class ImportDataExp : ImportData, IExport
    {
        /// <summary>
        /// The offsets, version and unit flag are copied first, because ApplyScaleAndGeoref
        /// converts the offsets according to IsMetric.
        /// </summary>
        public ImportDataExp(ImportData record, string crc, string descr, XmlExportParams xmlParams) : this(record, crc, descr)
        {
            TranslationX = xmlParams.TranslationX;
            TranslationY = xmlParams.TranslationY;
            DbVersion = xmlParams.DbVersion;
            IsMetric = xmlParams.IsMetric;
            // The offsets are converted from feet to metres only when IsMetric is false.
            ApplyScaleAndGeoref();
        }

        /// <summary>
        /// Рудимент - описание отсутствует в модели, но нужно для реализации интерфейса IExport
        /// </summary>
        public string Description { get; set; } = "";

        /// <summary>
        /// Сдвиг начала координат - для проекта, в котором находится элемент.
        /// </summary>
        public double TranslationX { get; set; } = 0d;

        /// <summary>
        /// Сдвиг начала координат - для проекта, в котором находится элемент.
        /// </summary>
        public double TranslationY { get; set; } = 0d;

        /// <summary>
        /// Координаты проекта в метрической системе (T) или футовой (F).
        /// </summary>
        public bool IsMetric { get; set; } = true;

        /// <summary>
        /// Версия структуры БД, с которой система запускалась на экспорто-импорт.
        /// </summary>
        public int DbVersion { get; set; } = -1;

        /// <summary>
        /// CRC-код для контроля целостности данных после экспорт-импорт операций.
        /// </summary>
        public string CrcCode { get; set; } = "";

        /// <summary>
        /// This parameterless constructor is needed for serialization.
        /// </summary>
        private ImportDataExp()
        {
        }

        /// <summary>
        /// The copy goes through the ImportData copy constructor, so all data fields are carried
        /// over.
        /// </summary>
        private ImportDataExp(ImportData record, string crc, string descr) : base(record)
        {
            CrcCode = crc;
            Description = descr;
        }

        /// <summary>
        /// Преобразует сдвиги из футов в метры, если они были записаны в футах (IsMetric = false).
        /// </summary>
        public void ApplyScaleAndGeoref()
        {
            // When the flag is false the offsets are scaled; when it is true they are left as they
            // are.
            TranslationX = UnitConverter.FeetToMeters(TranslationX, !IsMetric);
            TranslationY = UnitConverter.FeetToMeters(TranslationY, !IsMetric);
        }

        /// <summary>
        /// Преобразует сдвиги из метров в футы, если они были записаны в футах (IsMetric = false).
        /// </summary>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0d, double currProjTraslY = 0d)
        {
            // This is the inverse of ApplyScaleAndGeoref. It mutates this object in place, so
            // calling it twice converts twice.
            TranslationX = UnitConverter.MetersToFeet(TranslationX, !IsMetric);
            TranslationY = UnitConverter.MetersToFeet(TranslationY, !IsMetric);
        }

        /// <summary>
        /// Создаёт ImportData с координатами базы из ImportData с координатами из расширенного формата.
        /// currProjTraslX и currProjTraslY - координаты сдвига текущего (открываемого) проекта.
        /// </summary>
        public ImportData CloneToBase(double currProjTraslX = 0d, double currProjTraslY = 0d)
        {
            // This call rewrites this object's own offsets before the copy is made.
            RemoveScaleAndGeoref(currProjTraslX, currProjTraslY);
            // ID is reset to 0 so the copy is stored as a new record instead of overwriting the
            // source's key.
            return new ImportData(this) { ID = 0 };
        }
    }
}
