/*
 * Holds component-based value containers, per-layer element sizing settings and bindable plot
 * options. CRX keeps a component count, one plot flag per component and optional names, and
 * ERX<T0> adds one value list per component on top of that. VRX turns a Level into horizontal and
 * vertical element sizes, and VRXExtensions stores VRX objects in a dictionary keyed by layer id,
 * where key -1 is the fallback used for any layer without its own entry; SRX owns one such
 * dictionary. PlotBase and its subclasses pair an integer index with an enum, so setting either
 * updates both, and compare a filter range against a field range.
 */
using XGSLabGlobals.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace A
{
    /// <summary>
    /// empty result XRs based on a nr of components
    /// </summary>
    public class ERX<T0> : CRX
    {
        /// <summary>
        /// One inner list per component, in component order; the outer count is fixed by the
        /// constructor as ComponentsCount, and Clear empties the inner lists without removing them.
        /// </summary>
        private List<List<T0>> _values;

        /// <summary>
        /// The base constructor runs first, so ComponentsCount is already set when the loop runs;
        /// nr = 3 gives Values with three empty lists. A negative nr makes the List capacity
        /// constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public ERX(int nr) : base(nr)
        {
            _values = new List<List<T0>>(ComponentsCount);

            for (int i = 0; i < ComponentsCount; i++)
            {
                Values.Add(new List<T0>());
            }
        }

        /// <summary>
        /// ComponentsCount comes from the number of names, so two names give two empty value lists.
        /// </summary>
        public ERX(List<string> namesList) : base(namesList)
        {
            _values = new List<List<T0>>(ComponentsCount);

            for (int i = 0; i < ComponentsCount; i++)
            {
                Values.Add(new List<T0>());
            }
        }

        /// <summary>
        /// ComponentsCount comes from the number of flags, so the flag list's length fixes how many
        /// value lists are made.
        /// </summary>
        public ERX(List<bool> flagsList) : base(flagsList)
        {
            _values = new List<List<T0>>(ComponentsCount);

            for (int i = 0; i < ComponentsCount; i++)
            {
                Values.Add(new List<T0>());
            }
        }

        /// <summary>
        /// The base takes ComponentsCount from flagsList.Count, not from the names, so the flags
        /// decide how many value lists exist.
        /// </summary>
        public ERX(List<string> namesList, List<bool> flagsList) : base(namesList, flagsList)
        {
            _values = new List<List<T0>>(ComponentsCount);

            for (int i = 0; i < ComponentsCount; i++)
            {
                Values.Add(new List<T0>());
            }
        }

        /// <summary>
        /// Only the argument order differs from the names-then-flags constructor; both call the
        /// same base constructor, so the count again follows flagsList.
        /// </summary>
        public ERX(List<bool> flagsList, List<string> namesList) : base(namesList, flagsList)
        {
            _values = new List<List<T0>>(ComponentsCount);

            for (int i = 0; i < ComponentsCount; i++)
            {
                Values.Add(new List<T0>());
            }
        }

        public List<List<T0>> Values { get => _values; set => _values = value; }

        /// <summary>
        /// Builds new outer and inner lists so later adds or removes on the source do not show up
        /// here; the T0 items themselves are carried over as they are, so reference-type items stay
        /// shared. The existing ValuesNames of this object are left as they were.
        /// </summary>
        public void CopyFrom(ERX<T0> pSource)
        {
            ComponentsCount = pSource.ComponentsCount;
            // Select followed by ToList creates a separate list, so changing the source's flags
            // afterwards leaves this copy unchanged.
            ComponentPlotFlag = pSource.ComponentPlotFlag.Select(ok => ok).ToList();
            Values = pSource.Values.Select(p => p.ToList()).ToList();
        }

        /// <summary>
        /// Keeps the component structure: after Clear, Values.Count is still ComponentsCount and
        /// each inner list is empty.
        /// </summary>
        public void Clear()
        {
            foreach (var item in Values)
            {
                item.Clear();
            }
        }
    }

    /// <summary>
    /// Container for easy parameter passing.
    /// </summary>
    public class CRX
    {
        /// <summary>
        /// Number of components; each constructor derives it either from nr or from the length of
        /// one of the passed lists.
        /// </summary>
        private int _componentsCount;
        private List<bool> _componentPlotFlag;
        private List<string> _valuesNames;

        /// <summary>
        /// All plot flags start false and ValuesNames starts empty, with capacity nr only, so it
        /// holds no names until some are added.
        /// </summary>
        public CRX(int nr)
        {
            ComponentsCount = nr;
            ComponentPlotFlag = new List<bool>(nr);
            for (int i = 0; i < nr; i++)
            {
                ComponentPlotFlag.Add(false);
            }
            ValuesNames = new List<string>(nr);
        }

        /// <summary>
        /// Copies the flags element by element into a new list, so the caller's list can change
        /// later without affecting this object; names stay empty.
        /// </summary>
        public CRX(List<bool> flagsList)
        {
            ComponentsCount = flagsList.Count;
            ComponentPlotFlag = new List<bool>(ComponentsCount);
            foreach (var item in flagsList)
            {
                ComponentPlotFlag.Add(item);
            }

            ValuesNames = new List<string>(ComponentsCount);
        }

        /// <summary>
        /// Copies the names, then adds one false flag per name, so the two lists have the same
        /// length.
        /// </summary>
        public CRX(List<string> namesList)
        {
            ComponentsCount = namesList.Count;

            ValuesNames = new List<string>(ComponentsCount);
            foreach (var item in namesList)
            {
                ValuesNames.Add(item);
            }

            ComponentPlotFlag = new List<bool>(ComponentsCount);
            for (int i = 0; i < ComponentsCount; i++)
            {
                ComponentPlotFlag.Add(false);
            }
        }

        /// <summary>
        /// ComponentsCount and the flag list follow flagsList, while names are copied as given; the
        /// two lists are not checked against each other.
        /// </summary>
        public CRX(List<string> namesList, List<bool> flagsList)
        {
            ComponentsCount = flagsList.Count;

            ComponentPlotFlag = new List<bool>(ComponentsCount);
            foreach (var item in flagsList)
            {
                ComponentPlotFlag.Add(item);
            }

            ValuesNames = new List<string>(ComponentsCount);
            foreach (var item in namesList)
            {
                ValuesNames.Add(item);
            }
        }

        public int ComponentsCount { get => _componentsCount; set => _componentsCount = value; }

        public List<bool> ComponentPlotFlag { get => _componentPlotFlag; set => _componentPlotFlag = value; }

        /// <summary>
        /// Only constructors can replace the list, so CopyFrom in both classes leaves the names in
        /// place.
        /// </summary>
        public List<string> ValuesNames { get => _valuesNames; private set => _valuesNames = value; }

        /// <summary>
        /// Copies the count and a new flag list but not the names, which keep whatever the
        /// constructor put in them.
        /// </summary>
        public void CopyFrom(CRX pSource)
        {
            ComponentsCount = pSource.ComponentsCount;
            ComponentPlotFlag = pSource.ComponentPlotFlag.Select(ok => ok).ToList();
        }
    }

    /// <summary>
    /// Immutable-free record that groups a zone id with four complex values; every field is set
    /// once by the constructor and can be changed later through the public setters.
    /// </summary>
    public class URX
    {
        private int _ZoneID;
        private System.Numerics.Complex _cZaddt;
        private System.Numerics.Complex _cZadds;
        private System.Numerics.Complex _cZaddtCov;
        private System.Numerics.Complex _cZaddsCov;

        /// <summary>
        /// Constructor.
        /// </summary>
        public URX(int pZoneID, System.Numerics.Complex pcZaddt, System.Numerics.Complex pcZadds, System.Numerics.Complex pcZaddtCov, System.Numerics.Complex pcZaddsCov)
        {
            ZoneID = pZoneID;

            cZaddt = pcZaddt;
            cZadds = pcZadds;
            cZaddtCov = pcZaddtCov;
            cZaddsCov = pcZaddsCov;
        }

        // properties

        public int ZoneID { get => _ZoneID; set => _ZoneID = value; }

        public System.Numerics.Complex cZaddt { get => _cZaddt; set => _cZaddt = value; }
        public System.Numerics.Complex cZadds { get => _cZadds; set => _cZadds = value; }
        public System.Numerics.Complex cZaddtCov { get => _cZaddtCov; set => _cZaddtCov = value; }
        public System.Numerics.Complex cZaddsCov { get => _cZaddsCov; set => _cZaddsCov = value; }
    }

    /// <summary>
    /// results class for RF resonance
    /// </summary>
    public class RRX
    {

        private double _fRes;
        private double _bestZfi;
        private double _MaxAbsGRegion;
        private int _idx1;
        private int _idx2;

        /// <summary>
        /// Leaves every field at its default of zero, for callers that fill the properties
        /// afterwards.
        /// </summary>
        public RRX()
        {

        }

        public RRX(double fRes, double bestZfi, double MaxAbsGRegion, int idx1, int idx2)
        {
            this.fRes = fRes;
            this.bestZfi = bestZfi;
            this.MaxAbsGRegion = MaxAbsGRegion;
            this.Idx1 = idx1;
            this.Idx2 = idx2;
        }

        public double fRes { get => _fRes; set => _fRes = value; }
        public double bestZfi { get => _bestZfi; set => _bestZfi = value; }
        public double MaxAbsGRegion { get => _MaxAbsGRegion; set => _MaxAbsGRegion = value; }
        public int Idx1 { get => _idx1; set => _idx1 = value; }
        public int Idx2 { get => _idx2; set => _idx2 = value; }
    }

    public class VRX
    {
        /// <summary>
        ///  100 um default.
        /// </summary>
        private Level _fragLevel = Level.Level3;

        /// <summary>
        /// The initial values 5 and 2 are always replaced, because every switch branch in the only
        /// constructor assigns both sizes before returning.
        /// </summary>
        private double _horiz_L = 5;

        private double _vert_L = 2;



        public VRX(Level pFragLevel)
        {
            // FragLevel stores the level as it was passed, even when the switch below falls to the
            // default branch.
            FragLevel = pFragLevel;

            // Each level halves the element edge of the one before, with Level3 as the base:
            // Level1 is 4 times HFXCalc.QX and HFXCalc.BX, Level5 is a quarter of them. Undefined and
            // unknown levels fall back to the Level3 sizes.
            switch (FragLevel)
            {
                case Level.Level1:
                    Horiz_L = HFXCalc.QX * 4;
                    Vert_L = HFXCalc.BX * 4;
                    return;

                case Level.Level2:
                    Horiz_L = HFXCalc.QX * 2;
                    Vert_L = HFXCalc.BX * 2;
                    return;

                case Level.Level3:
                    Horiz_L = HFXCalc.QX;
                    Vert_L = HFXCalc.BX;
                    return;

                case Level.Level4:
                    Horiz_L = HFXCalc.QX / 2;
                    Vert_L = HFXCalc.BX / 2;
                    return;

                case Level.Level5:
                    Horiz_L = HFXCalc.QX / 4;
                    Vert_L = HFXCalc.BX / 4;
                    return;

                default:
                    Horiz_L = HFXCalc.QX;
                    Vert_L = HFXCalc.BX;
                    return;
            }
        }

        /// <summary>
        ///  100 um default.
        /// </summary>
        public Level FragLevel { get => _fragLevel; private set => _fragLevel = value; }

        public double Horiz_L { get => _horiz_L; private set => _horiz_L = value; }
        public double Vert_L { get => _vert_L; private set => _vert_L = value; }
    }

    public static class VRXExtensions
    {
        /// <summary>
        /// Key that stands for the global entry; it matches the literal -1 default of SetLevel and
        /// GetLevel.
        /// </summary>
        private const int GlobalLayerId = -1;

        /// <summary>
        ///  -1 means is global level
        /// </summary>
        public static void SetLevel(this Dictionary<int, VRX> pLevels, int layerId = -1, Level pLevel = Level.Level3)
        {
            // Replaces an existing entry instead of calling Add, so setting the same layer twice
            // overwrites it rather than throwing on a duplicate key.
            if (pLevels.ContainsKey(layerId))
                pLevels[layerId] = new VRX(pLevel);
            else
                pLevels.Add(layerId, new VRX(pLevel));
        }

        /// <summary>
        /// Lookup order is the layer's own entry, then the global entry at -1, then a new Level3
        /// VRX that is not stored. For example, with only {-1: Level2}, GetLevel(7) returns the
        /// Level2 object. Dictionary entries are returned by reference, not copied.
        /// </summary>
        public static VRX GetLevel(this Dictionary<int, VRX> pLevels, int layerId = -1)
        {
            var level = new VRX(Level.Level3);
            if (pLevels.ContainsKey(layerId))
                level = pLevels[layerId];
            else if (pLevels.ContainsKey(GlobalLayerId))
                level = pLevels[GlobalLayerId];
            return level;
        }

        /// <summary>
        ///  global level as default
        ///  -1 means is global level
        /// </summary>
        public static void ResetLevels(this Dictionary<int, VRX> pLevels)
        {
            // After Clear the default SetLevel call adds one entry, -1 with Level3, so GetLevel
            // keeps finding a global value for every layer id.
            pLevels.Clear();
            pLevels.SetLevel();
        }
    }

    public class QRX : PlotBase
    {
        private int _phasorPartIndex;
        private PhasorPart _phasorPart;


        public QRX() : base()
        {

        }

        /// <summary>
        /// The index setter casts straight to PhasorPart with no range check, so an index outside
        /// the enum is stored as an unnamed enum value; only the index goes through SetProperty
        /// here.
        /// </summary>
        public int PhasorPartIndex { get => _phasorPartIndex; set { SetProperty(ref _phasorPartIndex, value); _phasorPart = (PhasorPart)_phasorPartIndex; } }
        /// <summary>
        /// Setting the enum also writes its integer value to the index, keeping the pair in step
        /// from either side.
        /// </summary>
        public PhasorPart PhasorPart { get => _phasorPart; set { SetProperty(ref _phasorPart, value); SetProperty(ref _phasorPartIndex, (int)_phasorPart); } }

        /// <summary>
        /// Copies the field range into the filter, the same result as PlotBase.RestoreFilterLimits.
        /// </summary>
        public void ResetFilterToField()
        {
            FilterMax = FieldMax;
            FilterMin = FieldMin;
        }
    }

    public class BRX : PlotBase
    {
        private int _phasorPartIndex;
        private PhasorPart _phasorPart;


        public BRX() : base()
        {

        }

        /// <summary>
        /// Same index/enum pairing as QRX: the index is cast with no range check, and the enum
        /// field is written directly.
        /// </summary>
        public int PhasorPartIndex { get => _phasorPartIndex; set { SetProperty(ref _phasorPartIndex, value); _phasorPart = (PhasorPart)_phasorPartIndex; } }
        public PhasorPart PhasorPart { get => _phasorPart; set { SetProperty(ref _phasorPart, value); SetProperty(ref _phasorPartIndex, (int)_phasorPart); } }

        /// <summary>
        /// Resets the filter to the current field range; FilterMax is written before FilterMin.
        /// </summary>
        public void ResetFilterToField()
        {
            FilterMax = FieldMax;
            FilterMin = FieldMin;
        }
    }

    public class PRX : PlotBase
    {
        private int _ComplexPartIndex;
        private ComplexPart _ComplexPart;
        private double _stripsAcTsvZlevel;
        /// <summary>
        /// Strip width and spacing start at 1.0 and 0.5; the z level starts at 0.
        /// </summary>
        private double _StripsAcTsvWidth = 1.0;
        private double _StripsAcTsvSpacing = 0.5;



        public PRX() : base()
        {

        }

        /// <summary>
        /// Index and ComplexPart mirror each other; an index outside the enum is cast without a
        /// check.
        /// </summary>
        public int ComplexPartIndex { get => _ComplexPartIndex; set { SetProperty(ref _ComplexPartIndex, value); _ComplexPart = (ComplexPart)_ComplexPartIndex; } }
        public ComplexPart ComplexPart { get => _ComplexPart; set { SetProperty(ref _ComplexPart, value); SetProperty(ref _ComplexPartIndex, (int)_ComplexPart); } }
        private bool _areaFilterActive;
        /// <summary>Whether the area filter is on (the project panel's check box; a change rescans the cases).</summary>
        public bool AreaFilterActive { get => _areaFilterActive; set => SetProperty(ref _areaFilterActive, value); }

        /// <summary>
        /// Puts the field range back into the filter, matching the base RestoreFilterLimits.
        /// </summary>
        public void ResetFilterToField()
        {
            FilterMax = FieldMax;
            FilterMin = FieldMin;
        }

        public double StripsAcTsvZlevel { get => _stripsAcTsvZlevel; set => SetProperty(ref _stripsAcTsvZlevel, value); }

        public double StripsAcTsvWidth { get => _StripsAcTsvWidth; set => SetProperty(ref _StripsAcTsvWidth, value); }
        public double StripsAcTsvSpacing { get => _StripsAcTsvSpacing; set => SetProperty(ref _StripsAcTsvSpacing, value); }
    }

    public class GRX : PlotBase
    {
        private ColorCode _colCode;


        public GRX() : base()
        {

        }

        /// <summary>
        /// Hides PlotBase.ColCode, so a value set through SetColCode is read back only through a
        /// GRX-typed reference; a PlotBase reference reads the base property and its index pairing
        /// instead.
        /// </summary>
        public ColorCode ColCode => _colCode;

        /// <summary>
        /// Writes the field directly, without SetProperty and without touching the base
        /// ColCodeIndex.
        /// </summary>
        public void SetColCode(ColorCode pColCode)
        {
            _colCode = pColCode;
        }
    }

    public class ORX : PlotBase
    {
        private int _safeAcTypeIndex;
        private EnumSafeRefType _safeAcType;
        private bool _applySCL;
        private bool _isUtus;
        private bool _isUstuss;
        private int _numInjectionRef;
        private double _reachDistAc = 1.0;
        private double _zlevTV;
        private double _zlevSV;
        /// <summary>
        /// The double converts to a Complex with real part 1E+9 and imaginary part 0.
        /// </summary>
        private System.Numerics.Complex _refValAcTV = 1E+9;
        /// <summary>
        /// Both maxima start at Double.MinValue, so any finite value compared against them is
        /// larger.
        /// </summary>
        private double _maxTV = Double.MinValue;
        private double _maxSV = Double.MinValue;
        private devDept.Geometry.Point2D _VtMaxPosition = new devDept.Geometry.Point2D();
        private devDept.Geometry.Point2D _VsMaxPosition = new devDept.Geometry.Point2D();


        public ORX() : base()
        {

        }

        public int SafeAcTypeIndex { get => _safeAcTypeIndex; set { SetProperty(ref _safeAcTypeIndex, value); _safeAcType = (EnumSafeRefType)_safeAcTypeIndex; } }
        public EnumSafeRefType SafeAcType { get => _safeAcType; set { SetProperty(ref _safeAcType, value); SetProperty(ref _safeAcTypeIndex, (int)_safeAcType); } }
        /// <summary>
        /// Both flags are derived from SafeAcType on every read, so they change as soon as the type
        /// or its index is set.
        /// </summary>
        public bool IsAllElements => _safeAcType == EnumSafeRefType.All_Elems;
        public bool IsAllPoints => _safeAcType == EnumSafeRefType.All_Points;

        public bool ApplySCL { get => _applySCL; set => SetProperty(ref _applySCL, value); }
        /// <summary>
        /// Setting either flag sets the other to its negation, so after the first assignment
        /// exactly one of IsUtus and IsUstuss is true; before any assignment both are false.
        /// </summary>
        public bool IsUtus { get => _isUtus; set { SetProperty(ref _isUtus, value); SetProperty(ref _isUstuss, !_isUtus); } }
        public bool IsUstuss { get => _isUstuss; set { SetProperty(ref _isUstuss, value); SetProperty(ref _isUtus, !_isUstuss); } }

        public int NumInjectionRef { get => _numInjectionRef; set => SetProperty(ref _numInjectionRef, value); }
        /// <summary>
        /// The getter returns the stored value only while SafeAcType is Select_Points, and 1E+9
        /// otherwise. The setter always stores the value, so 500 set under All_Points reads as 1E+9
        /// until the type becomes Select_Points, and then reads 500.
        /// </summary>
        public System.Numerics.Complex RefValAcTV
        {
            get
            {
                if (_safeAcType == EnumSafeRefType.Select_Points)
                    return _refValAcTV;

                return 1E+9;
            }
            set => SetProperty(ref _refValAcTV, value);
        }


        public double ReachDistAc { get => _reachDistAc; set => SetProperty(ref _reachDistAc, value); }

        /// <summary>
        /// Positions, maxima and z levels use plain setters, unlike the SetProperty-backed options
        /// above.
        /// </summary>
        public devDept.Geometry.Point2D VtMaxPosition { get => _VtMaxPosition; set => _VtMaxPosition = value; }

        public devDept.Geometry.Point2D VsMaxPosition { get => _VsMaxPosition; set => _VsMaxPosition = value; }
        public double MaxTV { get => _maxTV; set => _maxTV = value; }
        public double MaxSV { get => _maxSV; set => _maxSV = value; }
        public double ZlevTV { get => _zlevTV; set => _zlevTV = value; }
        public double ZlevSV { get => _zlevSV; set => _zlevSV = value; }
    }

    public class ZRX : XGSLabData.db.NotifyPropertyChangedBase
    {
        private int _colCodeIndex;
        private ColorCode _colCode;

        public ZRX() : base()
        {

        }

        public int ColCodeIndex { get => _colCodeIndex; set { if (value > 0) { value = 3; } SetProperty(ref _colCodeIndex, value); _colCode = (ColorCode)_colCodeIndex; } }
        public ColorCode ColCode
        {
            get => _colCode;
            // Setting the enum writes its integer value to the index directly, without running the
            // index setter's adjustment.
            set { SetProperty(ref _colCode, value); SetProperty(ref _colCodeIndex, (int)_colCode); }
        }
    }

    /// <summary>
    /// fragmentation custom parameters
    /// </summary>
    public class SRX : XGSLabData.db.NotifyPropertyChangedBase
    {

        private bool _useGlobalSet;

        /// <summary>
        ///  100 um default,  <see cref="FragmLevel"/>
        /// </summary>
        private int _fragLevelIndex;
        /// <summary>
        /// Starts at the enum's default value; the replacement of 0 or Undefined by Level3 happens
        /// only inside the setters, not for this initial value.
        /// </summary>
        private Level _fragLevel;

        private int _desiredElems;
        private int _numElectrodes;
        private int _numElemVictim;
        private int _numElemSource;
        /// <summary>
        ///  100 um default.
        /// </summary>
        private Dictionary<int, VRX> _levels;


        public SRX() : base()
        {
            // Creates the layer dictionary with one global entry, key -1 at Level3, so GetLevel
            // has a fallback right away.
            Levels = new Dictionary<int, VRX>();
            Levels.SetLevel();
        }

        public bool UseGlobalSet { get => _useGlobalSet; set => SetProperty(ref _useGlobalSet, value); }
        /// <summary>
        /// An index of 0 is replaced by 3 before it is stored and cast to Level; any other index is
        /// cast without a range check.
        /// </summary>
        public int FragmLevelIndex { get => _fragLevelIndex; set { if (value == 0) { value = 3; } SetProperty(ref _fragLevelIndex, value); _fragLevel = (Level)_fragLevelIndex; } }
        /// <summary>
        /// An Undefined level is stored as Level3, and its integer value is written to the index as
        /// well.
        /// </summary>
        public Level FragmLevel { get => _fragLevel; set { if (value == Level.Undefined) { value = Level.Level3; } SetProperty(ref _fragLevel, value); SetProperty(ref _fragLevelIndex, (int)_fragLevel); } }

        public int DesiredElems { get => _desiredElems; set => SetProperty(ref _desiredElems, value); }
        public int NumElectrodes { get => _numElectrodes; set => SetProperty(ref _numElectrodes, value); }
        public int NumElemVictim { get => _numElemVictim; set => SetProperty(ref _numElemVictim, value); }
        public int NumElemSource { get => _numElemSource; set => SetProperty(ref _numElemSource, value); }

        /// <summary>
        ///  100 um default.
        /// </summary>
        public Dictionary<int, VRX> Levels { get => _levels; set => _levels = value; }

        /// <summary>
        /// Resets the layer dictionary to the single global Level3 entry and turns UseGlobalSet
        /// off; the element counts and FragmLevel keep their values.
        /// </summary>
        public void Reset()
        {
            Levels.ResetLevels();
            UseGlobalSet = false;
        }
    }

    /// <summary>
    /// base Plot general class
    /// </summary>
    public class PlotBase : XGSLabData.db.NotifyPropertyChangedBase
    {
        private int _plotScaleIndex;
        private UF _plotScaleType;
        private bool _normalOnly;
        /// <summary>
        /// Filter and field limits start at the extremes of double, so the filter and field ranges
        /// are equal until something is written.
        /// </summary>
        private double _filterMax = Double.MaxValue;
        private double _filterMin = Double.MinValue;
        private double _fieldMax = Double.MaxValue;
        private double _fieldMin = Double.MinValue;
        private int _colCodeIndex;
        private ColorCode _colCode;
        private List<double> _levels = new List<double>();


        public PlotBase()
        {

        }

        /// <summary>
        /// The index is cast to UF with no range check; setting PlotScaleType writes its integer
        /// value back to the index.
        /// </summary>
        public int PlotScaleIndex { get => _plotScaleIndex; set { SetProperty(ref _plotScaleIndex, value); _plotScaleType = (UF)_plotScaleIndex; } }
        public UF PlotScaleType { get => _plotScaleType; set { SetProperty(ref _plotScaleType, value); SetProperty(ref _plotScaleIndex, (int)_plotScaleType); } }
        public bool NormalOnly { get => _normalOnly; set => SetProperty(ref _normalOnly, value); }

        public double FilterMax { get => _filterMax; set => SetProperty(ref _filterMax, value); }
        public double FilterMin { get => _filterMin; set => SetProperty(ref _filterMin, value); }
        public double FieldMax { get => _fieldMax; set => SetProperty(ref _fieldMax, value); }
        public double FieldMin { get => _fieldMin; set => SetProperty(ref _fieldMin, value); }

        public int ColCodeIndex { get => _colCodeIndex; set { SetProperty(ref _colCodeIndex, value); _colCode = (ColorCode)_colCodeIndex; } }
        public ColorCode ColCode
        {
            get => _colCode;
            set { SetProperty(ref _colCode, value); SetProperty(ref _colCodeIndex, (int)_colCode); }
        }

        /// <summary>
        /// Replacing the list goes through SetProperty, but adding to or removing from the existing
        /// list does not pass through this setter.
        /// </summary>
        public List<double> Levels { get => _levels; set => SetProperty(ref _levels, value); }

        /// <summary>
        /// some updates reference filter max and min values. restore.
        /// </summary>
        public virtual void RestoreFilterLimits()
        {
            // Reads the backing fields, which hold the same values as FieldMax and FieldMin.
            FilterMax = _fieldMax;
            FilterMin = _fieldMin;
        }

        internal virtual bool AreFilterLimitsValid()
        {
            // Filter limits count as valid only when all three comparisons hold against the
            // tolerance HFXCalc.MN; whatever CN and EN test, a false result makes IsFieldWithinFilter
            // return false without looking at the field values.
            return FilterMax.CN(FilterMin, HFXCalc.MN) &&
                 FieldMax.EN(FilterMax, HFXCalc.MN) &&
                 FieldMin.CN(FilterMin, HFXCalc.MN);
        }

        /// <summary>
        /// Field max and min within filter max and min function.
        /// </summary>
        public virtual bool IsFieldWithinFilter()
        {
            // The field limits are compared with JN against tolerance HFXCalc.AX, a different
            // tolerance from the validity check; both the max pair and the min pair must pass.
            if (AreFilterLimitsValid())
                return FieldMax.JN(FilterMax, HFXCalc.AX) &&
                  FieldMin.JN(FilterMin, HFXCalc.AX);
            return false;
        }

        /// <summary>Tells the listeners that all of the binding's values may have changed (the
        /// project panel calls it once it has written a new field range).</summary>
        public void NotifyPropertyChanged()
        {
            OnPropertyChanged(string.Empty);
        }
        /// <summary>Whether the scale (the filter limits) lies within the field's range (the project panel asks to reset the scale when not).</summary>
        public bool IsScaleWithinField()
        {
            // Uses plain comparisons with no tolerance. For filter 2 to 10 and field 0 to 12 the
            // result is true; with the initial values both sides are equal, which also gives true.
            return FilterMax <= FieldMax && FilterMin >= FieldMin;
        }
    }
}
