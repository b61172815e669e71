/*
 * Holds the display and drawing settings of one XglDrawBox. Many setters also act on the owning
 * box: they copy the value into one of its controls, update mesh entities, move the working Z
 * plane, or invalidate the model so it redraws. Setters that call OnCadProperty raise
 * PropertyChanged with the CadProperty member that has the same name as the property. Units,
 * RotationStep, Scaling and the layer properties raise nothing. SaveWorkLayer and RestoreWorkLayer
 * keep one saved layer name so that the work layer can be switched temporarily and then put back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using XglCadLibrary.Entities;
using XglCadLibrary.Controls;
using devDept.Eyeshot.Entities;

namespace XglCadLibrary
{
    public class XglDrawBoxParameters
    {

        #region doit ########################################################* EventCadPropertyChanged

        public event EventCadPropertyChanged PropertyChanged;

        private XglDrawBox ownerbox;

        public XglDrawBoxParameters(XglDrawBox box)
        {
            ownerbox = box;
        }
        /// <summary>
        /// CallerMemberName fills name with the calling property's name, for example "BackColor".
        /// The event is raised only if a listener exists and that name parses as a CadProperty
        /// member; if it does not, nothing is raised.
        /// </summary>
        private void OnCadProperty([CallerMemberName] string name = "")
        {
            if (PropertyChanged != null)
            {
                if (Enum.TryParse(name, out CadProperty cp))
                {
                    PropertyChanged?.Invoke(this, cp);
                }
            }
        }

        #endregion

        #region ProprieteVisuelle ###########################################*
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Background color")]
        /// <summary>
        /// Colour map of the soil model's sources: a soil label coloured by its layer is shown
        /// only when its colour is a key. Null (nothing set) shows every label.
        /// </summary>
        public System.Collections.Generic.Dictionary<Color, double> SoilModelSourceSquared { get; set; }

        /// <summary>
        /// Stores the colour, copies it into ownerbox.tb.EditValue and raises the change event;
        /// this setter does not invalidate the model.
        /// </summary>
        public Color BackColor
        {
            get { return _backgroundColor; }
            set
            {
                _backgroundColor = value;
                ownerbox.tb.EditValue = _backgroundColor;
                OnCadProperty();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Transparency of Mesh")]
        public double Transparency
        {
            get { return _transparency; }
            set
            {
                // Values are clamped to the range 0 to 95: 120 becomes 95 and -5 becomes 0.
                _transparency = value > 95.0 ? 95.0 : value < 0.0 ? 0.0 : value;
                ownerbox.tc.EditValue = _transparency;
                // Only XglMesh entities whose EntityData is null are changed. Each one gets the
                // percentage as a fraction (40 becomes 0.4) and is recompiled so the new
                // transparency is used. ToList takes a snapshot of the matches before the loop
                // starts.
                foreach (Entity entity in ownerbox.CADFrame.Model.Entities.Where(x => x is XglMesh && x.EntityData == null).ToList())
                {
                    (entity as XglMesh).Transparency = _transparency / 100;
                    (entity as XglMesh).Compile(new devDept.Eyeshot.CompileParams(ownerbox.CADFrame.Model));
                }
                ownerbox.CADFrame.Model.Invalidate();
                OnCadProperty();
            }
        }


        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Show Vertical objects, like rods, with a square in a top View XY")]
        [System.ComponentModel.Category("Appearance")]
        public bool ShowVertical
        {
            get { return _showVertical; }
            set
            {
                // ShowVertical, ShowArrows, ShowGrid and ShowInfos all store the value, raise the
                // event and then invalidate the model so it redraws.
                _showVertical = value;
                OnCadProperty();
                ownerbox.CADFrame.Model.Invalidate();
            }
        }


        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Show line arrow, indicate directions")]
        [System.ComponentModel.Category("Appearance")]
        public bool ShowArrows
        {
            get { return _showArrows; }
            set
            {
                _showArrows = value;
                OnCadProperty();
                ownerbox.CADFrame.Model.Invalidate();
            }
        }

        [System.ComponentModel.Description("Show snap grid")]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Browsable(false)]
        public bool ShowGrid
        {
            get { return _showGrid; }
            set
            {
                _showGrid = value;
                OnCadProperty();
                ownerbox.CADFrame.Model.Invalidate();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Show infos")]
        public bool ShowInfos
        {
            get { return _showinfos; }
            set
            {
                _showinfos = value;
                OnCadProperty();
                ownerbox.CADFrame.Model.Invalidate();
            }
        }

        [System.ComponentModel.DisplayName("Snap step")]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("snap grid step")]
        [System.ComponentModel.Browsable(true)]
        public float Snap
        {
            get { return gridsnap; }
            set
            {
                // Stored as an absolute value, so -2.5 becomes 2.5; no redraw is triggered.
                gridsnap = Math.Abs(value);
                OnCadProperty();
            }
        }
        #endregion

        #region Layer #################
        /// <summary>
        /// Read-only; an empty string means no layer is currently saved by SaveWorkLayer.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("General")]
        public string SavedLayer
        {
            get { return _savedlayer; }
        }

        [System.ComponentModel.Description("")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("General")]
        public string WorkLayer
        {
            get
            {
                // Null or empty reads as XglGlobalVars.LAYER_DEFAULT, so callers never get an
                // empty name back.
                return string.IsNullOrEmpty(_worklayer) ? XglGlobalVars.LAYER_DEFAULT : _worklayer;
            }
            set
            {
                // Null is stored as the default layer; an empty string is stored as given but is
                // still read back as the default.
                _worklayer = value ?? XglGlobalVars.LAYER_DEFAULT;
            }
        }
        #endregion

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Units standard")]
        [System.ComponentModel.Category("General")]
        public XglUnitsStandard Units
        {
            get { return _units; }
            set { _units = value; }
        }


        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("View rotation step")]
        [System.ComponentModel.Browsable(false)]
        public double RotationStep
        {
            get { return _rotationstep; }
            set { _rotationstep = value; }
        }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Last selected view")]
        public string SelectedView
        {
            get { return _selectedview; }
            set { _selectedview = value; OnCadProperty(); }

        }

        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Enable snap to grid (F9)")]
        public bool SnapToGrid
        {
            get { return _snaptogrid; }
            set { _snaptogrid = value; OnCadProperty(); }
        }
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Othogonal Draw (F8)")]
        [System.ComponentModel.Browsable(true)]
        public bool AutoOrtho
        {
            get { return _auto_ortho; }
            set { _auto_ortho = value; OnCadProperty(); }
        }

        private Color _backgroundColor = Color.Black;
        private double _transparency;
        private bool _showVertical = true;
        private bool _showArrows;
        private bool _showGrid;
        private bool _showinfos;
        private float gridsnap;
        private string _savedlayer = "";
        /// <summary>
        /// Field defaults: black background, vertical objects shown, the default work layer, and
        /// the top view as the selected view.
        /// </summary>
        private string _worklayer = XglGlobalVars.LAYER_DEFAULT;
        private XglUnitsStandard _units;
        private double _rotationstep;
        private string _selectedview = XglGlobalVars.TopView.Name;
        private bool _snaptogrid;
        public bool _auto_ortho = false;

        [System.ComponentModel.Description("Working plan Z, in world unit (<0 is underground)")]
        [System.ComponentModel.DisplayName("Z Level")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Draw")]
        public float Zdraw {
            get { return workzlevel; }
            set
            {
                // The owner's ZPlan is called with the new level before the change event is
                // raised.
                workzlevel = value;
                ownerbox.ZPlan(workzlevel);
                OnCadProperty();
            }
        }
        private float workzlevel;


        private XglScalingFactors globalScaling = new XglScalingFactors();
        [System.ComponentModel.Category("Draw")]
        [System.ComponentModel.DisplayName("Scaling")]
        [System.ComponentModel.Description("Scaling Factors")]
        [System.ComponentModel.TypeConverter(typeof(MyExpandableConverter))]
        [System.ComponentModel.Browsable(true)]
        public XglScalingFactors Scaling { get { return globalScaling; } set { globalScaling = value; } }

        /// <summary>
        /// Goes through the WorkLayer property and reads it back, so a null or empty name reaches
        /// model.Maker.Properties.LayerName as the default layer.
        /// </summary>
        public void SetWorkLayer(TalsaFen.ModelGl.ModelDesign model, string layername)
        {
            WorkLayer = layername;
            model.Maker.Properties.LayerName = WorkLayer;
        }

        /// <summary>
        /// Only the first save counts: while a saved name is pending, later calls keep it until
        /// RestoreWorkLayer clears it.
        /// </summary>
        public void SaveWorkLayer(TalsaFen.ModelGl.ModelDesign model)
        {
            if (_savedlayer != "")
            {
                return;
            }
            _savedlayer = WorkLayer;
        }

        /// <summary>
        /// Does nothing when nothing is saved. Otherwise it reapplies the saved layer through
        /// SetWorkLayer and then clears the saved name so the next SaveWorkLayer can store a new
        /// one.
        /// </summary>
        public void RestoreWorkLayer(TalsaFen.ModelGl.ModelDesign model)
        {
            if (_savedlayer == "")
            {
                return;
            }
            SetWorkLayer(model, _savedlayer);
            _savedlayer = "";
        }

    }
}
