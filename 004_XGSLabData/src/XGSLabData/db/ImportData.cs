/*
 * Holds one imported record as an observable object. The three source quantities are kept only as
 * real and imaginary pairs: current (I), voltage (V) and current density (J). Paired polar
 * properties read and write those pairs as a magnitude and a phase in degrees, and RoundToZero
 * clears components below TOLERANCE. IsSource, SVType and ValidSources are derived from the six
 * components and are never stored. FragmLevelEnum ties the fragmentation level to Background.
 * Because a magnitude setter keeps the current phase and a phase setter keeps the current
 * magnitude, set the magnitude before the phase.
 */
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace XGSLabData.db
{
    /// <summary>
    /// Получение и сохранение данных из и в XML
    /// </summary>
    public class ImportData : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        int _Electrode;
        string _Layer;
        string _Tag;
        double _Deltaz;
        double _Lr;
        int _IdCondLib;
        int _IdCondType;
        int _IdCond;
        string _Conductor;
        string _Cover;
        string _RodBlockName;
        double _RodL;
        double _Ksi;
        double _Kui;
        double _Ksr;
        double _Kur;
        double _MinLength;
        bool _Background;
        bool _Enabled;
        /// <summary>
        /// These six fields are the only storage for the source quantities; every polar property
        /// below is computed from them on each access.
        /// </summary>
        double _IreSource;
        double _IimSource;
        double _VreSource;
        double _VimSource;
        double _JreSource;
        double _JimSource;
        /// <summary>
        /// Holds the level as an int; FragmLevelEnum casts it and also corrects it, while FragmLev
        /// exposes the raw value.
        /// </summary>
        int _FragmLev;

        /// <summary>
        /// Точность округления значения комплексного числа
        /// </summary>
        /// <remarks>Все числовые значения округляются с такой точностью.
        /// Необходимо для обнаружения равенства комплексных чисел нулю: 
        /// если все компоненты всех комплексных чисел пренебрежимо малы.</remarks>
        private readonly double TOLERANCE = NumericConstants.Tolerance;

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public ImportData()
        {
        }

        /// <summary>
        /// Конструктор в режиме клонирования
        /// </summary>
        /// <param name="another"></param>
        public ImportData(ImportData another)
        {
            // Takes a memberwise copy of another and then copies its properties onto this new
            // instance; another must not be null.
            var record = another.Clone() as ImportData;
            EntityHelper.CopyPropertiesTo(record, this);
        }

        /// <summary>
        /// Округление ничтожно малых значений до нуля.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private double RoundToZero(double val)
        {
            // Values strictly below TOLERANCE in absolute value become exactly 0. The exact != 0
            // test in IsSourceRecord then ignores cosine or sine residue, such as cos(90°) times a
            // magnitude, whenever that residue falls below TOLERANCE.
            return Math.Abs(val) < TOLERANCE ? 0d : val;
        }

        /// <summary>
        /// Модуль тока КЗ
        /// </summary>
        public double Isource
        {
            // Magnitude is sqrt(re² + im²); for example, IreSource 3 and IimSource 4 give 5.
            get => new Complex(IreSource, IimSource).Magnitude;
            set
            {
                // An exact zero clears both parts without trigonometry. A negative value is not
                // rejected: with phase 0, setting -10 gives IreSource -10, and the getters then
                // report 10 at 180°.
                if (value == 0d)
                {
                    IreSource = 0d;
                    IimSource = 0d;
                }
                else
                {
                    // Keeps the existing phase. On an all-zero pair Complex.Phase is 0, so setting
                    // 10 gives IreSource 10 and IimSource 0.
                    double phi = AngleConverter.DegToRad(PhiIsource);
                    IreSource = RoundToZero(value * Math.Cos(phi));
                    IimSource = RoundToZero(value * Math.Sin(phi));
                }
            }
        }

        /// <summary>
        /// Аргумент (фаза) тока КЗ
        /// </summary>
        public double PhiIsource
        {
            // Complex.Phase is Atan2(im, re), so the result lies in -180..180 degrees; the pair
            // (0, -5) gives -90.
            get => AngleConverter.RadToDeg(new Complex(IreSource, IimSource).Phase);
            set
            {
                // The magnitude is read before either part is overwritten. If it is zero, both
                // parts stay zero and the new phase is not kept.
                double magnitude = Isource;
                // With magnitude 10 and phase 90, IimSource becomes 10. IreSource gets the cosine
                // residue, which becomes 0 if it is below TOLERANCE.
                IreSource = RoundToZero(magnitude * Math.Cos(AngleConverter.DegToRad(value)));
                IimSource = RoundToZero(magnitude * Math.Sin(AngleConverter.DegToRad(value)));
            }
        }

        /// <summary>
        /// Модуль напряжения сети относительно бесконечности
        /// </summary>
        public double Vsource
        {
            // Same polar scheme as Isource, applied to VreSource and VimSource.
            get => new Complex(VreSource, VimSource).Magnitude;
            set
            {
                if (value == 0d)
                {
                    VreSource = 0d;
                    VimSource = 0d;
                }
                else
                {
                    double phi = AngleConverter.DegToRad(PhiVsource);
                    VreSource = RoundToZero(value * Math.Cos(phi));
                    VimSource = RoundToZero(value * Math.Sin(phi));
                }
            }
        }

        /// <summary>
        /// Аргумент (фаза) напряжения сети относительно бесконечности
        /// </summary>
        public double PhiVsource
        {
            get => AngleConverter.RadToDeg(new Complex(VreSource, VimSource).Phase);
            set
            {
                // Same ordering rule as PhiIsource: a phase set while the voltage magnitude is
                // zero is lost.
                double magnitude = Vsource;
                VreSource = RoundToZero(magnitude * Math.Cos(AngleConverter.DegToRad(value)));
                VimSource = RoundToZero(magnitude * Math.Sin(AngleConverter.DegToRad(value)));
            }
        }

        /// <summary>
        /// Модуль плотности тока источника
        /// </summary>
        public double Jsource
        {
            // Same polar scheme as Isource, applied to JreSource and JimSource.
            get => new Complex(JreSource, JimSource).Magnitude;
            set
            {
                if (value == 0d)
                {
                    JreSource = 0d;
                    JimSource = 0d;
                }
                else
                {
                    double phi = AngleConverter.DegToRad(PhiJsource);
                    JreSource = RoundToZero(value * Math.Cos(phi));
                    JimSource = RoundToZero(value * Math.Sin(phi));
                }
            }
        }

        /// <summary>
        /// Фаза плотности тока источника
        /// </summary>
        public double PhiJsource
        {
            get => AngleConverter.RadToDeg(new Complex(JreSource, JimSource).Phase);
            set
            {
                // Same ordering rule as PhiIsource: a phase set while the current-density
                // magnitude is zero is lost.
                double magnitude = Jsource;
                JreSource = RoundToZero(magnitude * Math.Cos(AngleConverter.DegToRad(value)));
                JimSource = RoundToZero(magnitude * Math.Sin(AngleConverter.DegToRad(value)));
            }
        }

        /// <summary>
        /// Источники свойств расчета заданы непротиворечиво
        /// </summary>
        public bool ValidSources
        {
            // Recomputed on each read from the V and J pairs; the current pair plays no part.
            get => IsSourceValid();
        }

        /// <summary>
        /// Уровень дробления (для фонового электрода всегда нулевой)
        /// </summary>
        public XGSLabGlobals.Enums.Level FragmLevelEnum
        {
            get
            {
                // The getter writes _FragmLev directly, not through SetProperty, so reading it
                // normalises the stored value: Background forces None, and None on a
                // non-background record becomes Normal.
                if (Background)
                    _FragmLev = (int)XGSLabGlobals.Enums.Level.None;
                else if (_FragmLev == (int)XGSLabGlobals.Enums.Level.None)
                    _FragmLev = (int)XGSLabGlobals.Enums.Level.Normal;
                return (XGSLabGlobals.Enums.Level)_FragmLev;
            }
            set
            {
                // Applies the same rule before storing, so setting None on a non-background record
                // stores Normal.
                if (Background)
                    value = XGSLabGlobals.Enums.Level.None;
                else if (value == XGSLabGlobals.Enums.Level.None)
                    value = XGSLabGlobals.Enums.Level.Normal;
                SetProperty(ref _FragmLev, (int)value);
            }
        }

        /// <summary>
        /// Если хоть одно из расчетных значений источника не ноль - это источник
        /// </summary>
        public XGSLabGlobals.Enums.SVType SVType
        {
            // Source when any of the six components is nonzero, otherwise Victim.
            get => IsSourceRecord() ? XGSLabGlobals.Enums.SVType.Source : XGSLabGlobals.Enums.SVType.Victim;
        }

        /// <summary>
        /// Если хоть одно из расчетных значений источника не ноль - это источник
        /// </summary>
        public bool IsSource
        {
            get => IsSourceRecord();
        }

        private bool IsSourceRecord()
        {
            // The comparison is exact, so it counts on the polar setters' rounding. Values
            // assigned straight to IreSource and the other component properties are not rounded.
            var values = new List<double> { IreSource, IimSource, VreSource, VimSource, JreSource, JimSource };
            return values.Any(x => x != 0d);
        }

        private bool IsSourceValid()
        {
            return (JreSource == 0d && JimSource == 0d) || (VreSource == 0d && VimSource == 0d);
        }

        /// <summary>
        /// Поверхностное копирование объекта
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy: the new object gets the same field values, including the same string
            // references.
            return MemberwiseClone();
        }

        public int ID { get => _ID; set => SetProperty(ref _ID, value); }
        public int IDProject { get => _IDProject; set => SetProperty(ref _IDProject, value); }
        public int Electrode { get => _Electrode; set => SetProperty(ref _Electrode, value); }
        public string Layer { get => _Layer; set => SetProperty(ref _Layer, value); }
        public string Tag { get => _Tag; set => SetProperty(ref _Tag, value); }
        public double Deltaz { get => _Deltaz; set => SetProperty(ref _Deltaz, value); }
        public double Lr { get => _Lr; set => SetProperty(ref _Lr, value); }
        public int IdCondLib { get => _IdCondLib; set => SetProperty(ref _IdCondLib, value); }
        public int IdCondType { get => _IdCondType; set => SetProperty(ref _IdCondType, value); }
        public int IdCond { get => _IdCond; set => SetProperty(ref _IdCond, value); }
        public string Conductor { get => _Conductor; set => SetProperty(ref _Conductor, value); }
        public string Cover { get => _Cover; set => SetProperty(ref _Cover, value); }
        public string RodBlockName { get => _RodBlockName; set => SetProperty(ref _RodBlockName, value); }
        public double RodL { get => _RodL; set => SetProperty(ref _RodL, value); }
        public double Ksi { get => _Ksi; set => SetProperty(ref _Ksi, value); }
        public double Kui { get => _Kui; set => SetProperty(ref _Kui, value); }
        public double Ksr { get => _Ksr; set => SetProperty(ref _Ksr, value); }
        public double Kur { get => _Kur; set => SetProperty(ref _Kur, value); }
        public double MinLength { get => _MinLength; set => SetProperty(ref _MinLength, value); }
        /// <summary>
        /// Changing Background does not touch _FragmLev; the level is corrected only when
        /// FragmLevelEnum is next read or set.
        /// </summary>
        public bool Background { get => _Background; set => SetProperty(ref _Background, value); }
        public bool Enabled { get => _Enabled; set => SetProperty(ref _Enabled, value); }
        public double IreSource { get => _IreSource; set => SetProperty(ref _IreSource, value); }
        public double IimSource { get => _IimSource; set => SetProperty(ref _IimSource, value); }
        public double VreSource { get => _VreSource; set => SetProperty(ref _VreSource, value); }
        public double VimSource { get => _VimSource; set => SetProperty(ref _VimSource, value); }
        public double JreSource { get => _JreSource; set => SetProperty(ref _JreSource, value); }
        public double JimSource { get => _JimSource; set => SetProperty(ref _JimSource, value); }
        /// <summary>
        /// Bypasses the Background rule, so the stored level can be None on a non-background record
        /// until FragmLevelEnum is read.
        /// </summary>
        public int FragmLev { get => _FragmLev; set => SetProperty(ref _FragmLev, value); }
    }
}
