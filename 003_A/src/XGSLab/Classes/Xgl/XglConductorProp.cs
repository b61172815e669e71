/*
 * Shows one Conductors record in a property grid. SetProperty stores the record, builds the type,
 * library and description texts, finds its CAD layer among the layers already loaded and loads the
 * project info; most properties then read or write fields of that record directly. Layout points
 * are shifted by the project translation and have Z negated for display. Electrical values are
 * built as complex numbers from stored real and imaginary parts. Setting MultiSelection toggles
 * grid visibility for a fixed list of physical property names by rewriting their Browsable
 * attribute through reflection.
 */
using System;
using A;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using DevExpress.XtraReports.UserDesigner;
using XGSLab;
using XGSLab.Classes.Xgl;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes.Graphics3D;

namespace XGSLab.Classes.Xgl
{
    [Serializable]
    public class XglConductorProp : XglProp, IXMM
    {
        /// <summary>
        /// SetProperty must set this before any getter except Tag, LayerName and the
        /// auto-properties, since the rest dereference it without a null check.
        /// </summary>
        protected Conductors _cond;
        protected CadLayers _layer;
        /// <summary>
        /// Supplies TranslationX and TranslationY for Start and End, which dereference it, so
        /// SetProperty must run first.
        /// </summary>
        protected ProjectInfo _projectInfo;
        private bool _multiselection = false; // Flag to indicate multiple selection

        public XglConductorProp() { }

        public XglConductorProp(GsDataEntities ctx, Translator lang, bool isMetric) : base(ctx, lang, isMetric)
        {
        }

        public bool MultiSelection
        {
            get { return _multiselection; }
            // The flag is stored first because HidePhisicalProp reads it to decide visibility.
            set
            {
                _multiselection = value;
                HidePhisicalProp();
            }
        }

        private void HidePhisicalProp()
        {
            // A multiselection makes the listed properties non-browsable; clearing it shows them
            // again.
            bool _browsable = !_multiselection;

            // Properties come from the runtime instance, so names declared only in a subclass,
            // such as L and a in XglConductorProp_imperial, are found; names the type lacks return
            // null from Find and are skipped.
            PropertyDescriptorCollection propDescriptions = TypeDescriptor.GetProperties(this);

            string[] propertiesToHide = new string[] { "L", "d1", "a", "b", "c", "d", "N", "nt", "rs" };
            foreach (string propertiesName in propertiesToHide)
            {
                PropertyDescriptor propDesc = propDescriptions.Find(propertiesName, false);
                if (propDesc != null)
                {
                    BrowsableAttribute attr = (BrowsableAttribute)propDesc.Attributes[typeof(BrowsableAttribute)];

                    // BrowsableAttribute has no public setter, so its private instance field named
                    // browsable is overwritten through reflection.
                    attr.GetType().GetField("browsable", System.Reflection.BindingFlags.
                           NonPublic | System.Reflection.BindingFlags.Instance)
                            .SetValue(attr, _browsable);
                }
            }
        }

        public void SetProperty(Conductors cond)
        {
            _cond = cond;
            // IdCondType is cast to the CondType enum, and that value drives both the library
            // lookup and the translated type and library texts.
            var type = (CondType)cond.IdCondType;
            var lib = BVN.O(type);
            CondType = BVN.O(type, _lang);
            Library = BVN.O(lib, _lang);
            Description = _ctx.O(cond.IdCondType, cond.IdCond);
            // Only layers already in the context's Local collection are searched, so a layer not
            // loaded there leaves _layer null and LayerName empty.
            _layer = _ctx.CadLayers.Local.FirstOrDefault(i => i.ID == cond.IDLayer);
            _projectInfo = _ctx.O("", 1);
        }

        #region General
        [PropertyOrder(1)]
        [ReadOnly(true)]
        [Category("General")]
        [DisplayName("No")]
        [Description("Ordinal")]
        [Browsable(true)]
        public int Idx
        {
            get { return _cond.idx; }
            set { _cond.idx = value; }
        }

        [PropertyOrder(1)]
        [ReadOnly(true)]
        [Category("General")]
        [DisplayName("ID")]
        [Description("Identity")]
        [Browsable(true)]
        public int ID
        {
            get { return _cond.ID; }
        }

        [PropertyOrder(2)]
        [ReadOnly(true)]
        [DisplayName("IdCad")]
        [Browsable(true)]
        [Description("IdCad")]
        [Category("General")]
        public int IdCad
        {
            // A null IdCad shows as 0.
            get { return _cond.IdCad ?? 0; }
            set { _cond.IdCad = value; }
        }

        [PropertyOrder(2)]
        [ReadOnly(true)]
        [Category("General")]
        [DisplayName("Electrode")]
        [Browsable(true)]
        [Description("Electrode")]
        public int E
        {
            get { return _cond.E; }
            set { _cond.E = value; }
        }

        [PropertyOrder(3)]
        [ReadOnly(true)]
        [Category("General")]
        [DisplayName("Source/Victim")]
        [Browsable(true)]
        [Description("Source/Victim")]
        public bool SourceVictim
        {
            get { return _cond.source_type; }
            set { _cond.source_type = value; }
        }

        [PropertyOrder(4)]
        [ReadOnly(true)]
        [Category("General")]
        [DisplayName("ShieldCondType")]
        [Browsable(true)]
        [Description("Category")]
        public int ShieldCondType
        {
            get { return _cond.ShieldCondType; }
            set { _cond.ShieldCondType = value; }
        }

        [PropertyOrder(5)]
        [ReadOnly(true)]
        [Category("General")]
        [DisplayName("Tag")]
        [Browsable(true)]
        [Description("Tag")]
        public string Tag
        {
            // If _cond is null the tag shows as empty.
            get { return _cond?.Tag ?? string.Empty; }
            set { _cond.Tag = value; }
        }

        [PropertyOrder(5)]
        [ReadOnly(true)]
        [Category("General")]
        [DisplayName("LayerName")]
        [Browsable(true)]
        [Description("LayerName")]
        public string LayerName
        {
            get { return _layer?.Name ?? string.Empty; }
        }
        #endregion
        #region Layout
        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslPoint3dCnv))]
        [ReadOnly(true)]
        [Category("Layout")]
        [DisplayName("Start")]
        [Browsable(true)]
        [Description("Start")]
        public Point3D Start
        {
            get
            {
                // Example: ly_Xs 2 with TranslationX 100 shows X as 102, and ly_Zs 1.5 shows Z as
                // -1.5; the last argument passes !_isMetric to Point3D.
                return new Point3D(
                    _cond.ly_Xs + _projectInfo.TranslationX,
                    _cond.ly_Ys + _projectInfo.TranslationY,
                    -_cond.ly_Zs,
                    !_isMetric);
            }

            set
            {
                // The setter writes the coordinates into the record as given, without removing the
                // translation or changing the sign of Z.
                _cond.ly_Xs = value.X;
                _cond.ly_Ys = value.Y;
                _cond.ly_Zs = value.Z;
            }
        }

        [PropertyOrder(1)]
        [TypeConverter(typeof(XGSLab.Classes.XgslPoint3dCnv))]
        [ReadOnly(true)]
        [Category("Layout")]
        [DisplayName("End")]
        [Browsable(true)]
        [Description("End")]
        public Point3D End
        {
            get
            {
                // Uses the same transform as Start, applied to the end coordinates.
                return new Point3D(
                    _cond.ly_Xe + _projectInfo.TranslationX,
                    _cond.ly_Ye + _projectInfo.TranslationY,
                    -_cond.ly_Ze,
                    !_isMetric);
            }

            set
            {
                _cond.ly_Xe = value.X;
                _cond.ly_Ye = value.Y;
                _cond.ly_Ze = value.Z;
            }
        }
        #endregion
        #region Division
        [PropertyOrder(0)]
        [ReadOnly(true)]
        [Category("Division")]
        [DisplayName("Division")]
        [Browsable(true)]
        [Description("Elements")]
        public int Division
        {
            get { return _cond.dv_N; }
            set { _cond.dv_N = value; }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Library, CondType and Description are plain stored texts that SetProperty fills, not
        /// values read from the record.
        /// </summary>
        [PropertyOrder(0)]
        [Category("Properties")]
        [ReadOnly(true)]
        [DisplayName("Library")]
        [Browsable(true)]
        [Description("Library")]
        public string Library { get; set; }

        [PropertyOrder(1)]
        [Category("Properties")]
        [ReadOnly(true)]
        [DisplayName("CondType")]
        [Browsable(true)]
        [Description("CondType")]
        public string CondType { get; set; }

        [PropertyOrder(2)]
        [Category("Properties")]
        [ReadOnly(true)]
        [DisplayName("Description")]
        [Browsable(true)]
        [Description("Description")]
        public string Description { get; set; }

        #endregion
        #region ElectricalVictim
        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Victim")]
        [DisplayName("Z [Ω/m]")]
        [Browsable(true)]
        [Description("")]
        public Complex Zi
        {
            // Each electrical property builds a new Complex from a pair of stored real and
            // imaginary fields and has no setter, so these values are display-only.
            get { return new Complex(_cond.el_zi_Re, _cond.el_zi_Im); }
        }

        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Victim")]
        [DisplayName("Yc [S/m]")]
        [Browsable(true)]
        [Description("")]
        public Complex Yc
        {
            get { return new Complex(_cond.el_yc_Re, _cond.el_yc_Im); }
        }

        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Victim")]
        [DisplayName("Ees [V]")]
        [Browsable(true)]
        [Description("")]
        public Complex Ees
        {
            get { return new Complex(_cond.el_Ees_Re, _cond.el_Ees_Im); }
        }

        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Victim")]
        [DisplayName("Eee [V]")]
        [Browsable(true)]
        [Description("")]
        public Complex Eee
        {
            get { return new Complex(_cond.el_Eee_Re, _cond.el_Eee_Im); }
        }

        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Victim")]
        [DisplayName("Jes [A]")]
        [Browsable(true)]
        [Description("")]
        public Complex Jes
        {
            get { return new Complex(_cond.el_Jes_Re, _cond.el_Jes_Im); }
        }

        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Victim")]
        [DisplayName("Jee [A]")]
        [Browsable(true)]
        [Description("")]
        public Complex Jee
        {
            get { return new Complex(_cond.el_Jee_Re, _cond.el_Jee_Im); }
        }
        #endregion
        #region ElectricaSource
        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Source")]
        [DisplayName("U [V]")]
        [Browsable(true)]
        [Description("")]
        public Complex V
        {
            get { return new Complex(_cond.el_V_Re_source, _cond.el_V_Im_source); }
        }

        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Source")]
        [DisplayName("j [A/m]")]
        [Browsable(true)]
        [Description("")]
        public Complex J
        {
            get { return new Complex(_cond.el_J_Re_source, _cond.el_J_Im_source); }
        }

        [PropertyOrder(0)]
        [TypeConverter(typeof(XGSLab.Classes.XgslComplexCnv))]
        [ReadOnly(true)]
        [Category("Electrical Source")]
        [DisplayName("I [A]")]
        [Browsable(true)]
        [Description("")]
        public Complex I
        {
            get { return new Complex(_cond.el_I_Re_source, _cond.el_I_Im_source); }
        }
        #endregion
    }
}
