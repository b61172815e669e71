/*
 * Bundles the settings used with an XglDrawBox into one object: parameters, colour code and scale,
 * font, notation, unit and grid flags, a result area, two kind enums, debug labels and an optional
 * PpvAc record. It only stores values; the full constructor fills every setting, and the copy
 * constructor copies each one from another instance. Copies are shallow, so reference-typed
 * settings such as the font and the debug-label list are shared with the source, not cloned.
 */
using A;
using devDept.Eyeshot.Entities;

namespace XGSLab.Projects
{
    public class SolidCAD
    {
        private XglCadLibrary.Controls.XglDrawBox _box;
        private IBN _parameters;
        private ColorScale _ccap;
        private bool _exponentialNotation;
        private bool _isMetric;
        private bool _showGrid;
        private ResultAreaFrame _area;
        private XGSLabGlobals.Enums.EnumerationGraph _xgsLabKind;
        private XGSLabGlobals.Enums.XglResultExport _viewerKind;
        /// <summary>
        /// Until it is assigned, ColCode holds the value -1 cast to ColorCode; both non-default
        /// constructors overwrite it.
        /// </summary>
        private ColorCode _colCode = (ColorCode)(-1);
        /// <summary>
        /// The parameterless constructor keeps this default 8-point font; the other constructors
        /// replace it with the given or copied font.
        /// </summary>
        private System.Drawing.Font _font = new System.Drawing.Font(GDN.O(6239), 8f);
        /// <summary>
        /// Starts as an empty list, so DebugLabels is not null after the parameterless constructor.
        /// </summary>
        private System.Collections.Generic.List<object> _debugLabels = new System.Collections.Generic.List<object>();
        /// <summary>
        /// Being readonly, this can only be set in a constructor; the parameterless constructor
        /// leaves it null, and CurrPpvAc exposes it only inside the assembly and only for reading.
        /// </summary>
        private readonly XGSLabData.db.PpvAc _currPpvAc;

        public SolidCAD()
        {
        }
        /// <summary>
        /// Reads every property of other, so other must not be null; the PpvAc record is copied
        /// through its internal getter because it has no setter.
        /// </summary>
        public SolidCAD(SolidCAD other)
        {
            Box = other.Box;
            Parameters = other.Parameters;
            ColCode = other.ColCode;
            Ccap = other.Ccap;
            Font = other.Font;
            ExponentialNotation = other.ExponentialNotation;
            IsMetric = other.IsMetric;
            Area = other.Area;
            XgsLabKind = other.XgsLabKind;
            ViewerKind = other.ViewerKind;
            DebugLabels = other.DebugLabels;
            ShowGrid = other.ShowGrid;
            _currPpvAc = other.CurrPpvAc;
        }
        /// <summary>
        /// currPpvAc is optional and defaults to null when callers omit it.
        /// </summary>
        public SolidCAD(XglCadLibrary.Controls.XglDrawBox box, IBN parameters, ColorCode colCode, ColorScale ccap, System.Drawing.Font font, bool exponentialNotation, bool isMetric, ResultAreaFrame area, XGSLabGlobals.Enums.EnumerationGraph xgsLabKind, XGSLabGlobals.Enums.XglResultExport viewerKind, System.Collections.Generic.List<object> debugLabels, bool showGrid, XGSLabData.db.PpvAc currPpvAc = null)
        {
            Box = box;
            Parameters = parameters;
            ColCode = colCode;
            Ccap = ccap;
            Font = font;
            ExponentialNotation = exponentialNotation;
            IsMetric = isMetric;
            Area = area;
            XgsLabKind = xgsLabKind;
            ViewerKind = viewerKind;
            DebugLabels = debugLabels;
            ShowGrid = showGrid;
            _currPpvAc = currPpvAc;
        }
        public XglCadLibrary.Controls.XglDrawBox Box
        {
            get
            {
                return _box;
            }
            set
            {
                _box = value;
            }
        }
        public IBN Parameters
        {
            get
            {
                return _parameters;
            }
            set
            {
                _parameters = value;
            }
        }
        public ColorCode ColCode
        {
            get
            {
                return _colCode;
            }
            set
            {
                _colCode = value;
            }
        }
        public ColorScale Ccap
        {
            get
            {
                return _ccap;
            }
            set
            {
                _ccap = value;
            }
        }
        /// <summary>
        /// Copies can share this Font instance, so disposing it through one SolidCAD affects every
        /// instance that holds it.
        /// </summary>
        public System.Drawing.Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                _font = value;
            }
        }
        public bool ExponentialNotation
        {
            get
            {
                return _exponentialNotation;
            }
            set
            {
                _exponentialNotation = value;
            }
        }
        public bool IsMetric
        {
            get
            {
                return _isMetric;
            }
            set
            {
                _isMetric = value;
            }
        }
        public bool ShowGrid
        {
            get
            {
                return _showGrid;
            }
            set
            {
                _showGrid = value;
            }
        }
        public ResultAreaFrame Area
        {
            get
            {
                return _area;
            }
            set
            {
                _area = value;
            }
        }
        public XGSLabGlobals.Enums.EnumerationGraph XgsLabKind
        {
            get
            {
                return _xgsLabKind;
            }
            set
            {
                _xgsLabKind = value;
            }
        }
        public XGSLabGlobals.Enums.XglResultExport ViewerKind
        {
            get
            {
                return _viewerKind;
            }
            set
            {
                _viewerKind = value;
            }
        }
        /// <summary>
        /// The setter replaces the list reference; after a copy, adding to this list also changes
        /// the source's list until one of them is given a new list.
        /// </summary>
        public System.Collections.Generic.List<object> DebugLabels
        {
            get
            {
                return _debugLabels;
            }
            set
            {
                _debugLabels = value;
            }
        }
        internal XGSLabData.db.PpvAc CurrPpvAc
        {
            get
            {
                return _currPpvAc;
            }
        }
    }
}
