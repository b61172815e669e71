/*
 * Hosts a CAD view (CADFrame) together with DevExpress toolbars, and turns toolbar clicks into
 * drawing and editing commands. Most click handlers focus the view, create a new XglBuilder bound
 * to this control, run one command, then pass the original sender and arguments on to
 * OnButtonClick so a host can react. The constructor stores the custom views and graphics flag,
 * builds the bars through InitializeComponent and then calls Initialize. InitLayers builds a
 * layer-picker popup: choosing a layer there sets the work layer in Parameters, shows it in the sz
 * bar item and closes the popup. NewReferenceBox records a layer name that OnMouseUp later uses to
 * swap layers between reference boxes and the entities on that layer.
 */
using A;
using TalsaFen.ModelGl.Controls;
using TalsaFen.ModelGl.Makers;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLabGlobals;
using XglCadLibrary.Controls;
using XglCadLibrary.Helper;
using XglCadLibrary.Utility;

namespace XglCadLibrary.Controls
{
    /// <summary>
    ///  Class that initialize the Drawbox control.
    /// </summary>
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by InitLayers and read by OnControlPopup, so InitLayers must run before the
        /// layer popup first opens or the sizing code finds a null field.
        /// </summary>
        private LayersControl _layersControl;
        /// <summary>
        /// Lower bounds, in pixels, for the layer popup; the grid's own width or height is used
        /// only when it is larger, so the popup never shrinks below 380 by 400.
        /// </summary>
        private const int MIN_WIDTH = 380;
        private const int MIN_HEIGHT = 400;


        /// <summary>
        /// Layer name passed to the latest NewReferenceBox call; OnMouseUp moves every
        /// reference-box entity onto this layer. It stays null until NewReferenceBox has run once.
        /// </summary>
        private string _changeLayerName;

        #region Attributes
        /// <summary>
        /// Defaults to 1, matching the default of the constructor's rotStep parameter.
        /// </summary>
        private double _rotStep = 1;
        private Vector3D np = Vector3D.AxisZ;
        private Dictionary<object, List<Entity>> ns = new Dictionary<object, List<Entity>>();
        private linearUnitsType nt = linearUnitsType.Meters;

        private List<XglInfo> nz = new List<XglInfo>();

        private bool _isOriginVisible = true;
        private bool _isOriginHighlighted = true;

        /// <summary>
        /// List of custom views.
        /// </summary>
        private List<XglCustomView> od = new List<XglCustomView>();

        private string _currentText = "";
        private int of = 1;
        private List<string> _textList = new List<string>();
        private bool? _pendingState = false;
        private Point3D _startPoint = Point3D.Origin;
        private Point3D _endPoint = Point3D.Origin;

        #region Dynamic markers vars

        /// <summary>
        /// These are public delegate fields rather than events, so any holder can invoke them
        /// directly, and assigning with = replaces every earlier subscriber.
        /// </summary>
        public EventCadPropertyChanged OnCadPropertyChanged;
        public EventChangedLayer OnChangeTableLayer;

        public EventAskLayerOptions OnAskLayerOptions;

        public EventHandler OnChangeLayer;

        /// <summary>
        ///  Gets or sets the CAD button click event
        /// </summary>
        /// <value>The CAD button click event.</value>
        public ItemClickEventHandler OnButtonClick;
        private EventChangedEntities nh;
        private EventValidateEntities ni;
        private EventSelection nj;
        private EventValue<(Int32, Point3D)> _onSelectionSecondPoint;
        private EventSelectEntities nl;


        /// <summary>
        /// Mouse left button click 
        /// </summary>
        public EventValue<Point3D> OnMouseLeftClick;
        /// <summary>
        /// Event to capture mouse right beutton click
        /// </summary>
        public MouseEventHandler OnMouseRightClick;
        /// <summary>
        /// Event to capture mouse left button click on entity
        /// </summary>
        public EventClickEntities OnLeftClickEntity;
        /// <summary>
        /// Event to capture mouse left double click on entity
        /// </summary>
        public EventClickEntities OnLeftDoubleClickEntity;

        /// <summary>
        /// Event raised when the view changes
        /// </summary>
        private EventChangedView nm;

        /// <summary>
        /// Event to capture mouse move after GEarth capture XY
        /// </summary>
        private EventGEarthCaptureXY nn;


        /// <summary>
        /// Both lists stay null until something assigns them, so readers must allow for null.
        /// </summary>
        private List<Entity> _preHighlightedEntity;
        private List<Entity> _preSelectedEntity;

        private ModelDesignControl nu = null;

        private XglDrawBoxParameters nv;
        private XglDynamicMarkers nw;


        private ViewMode nx;
        private XglLegend ny;

        /// <summary>
        /// Operation status of modelgl library
        /// </summary>
        private OperationStatus ob;

        private XglSnapGrid oj;

        private IFace ok = null;

        private XglLanguageManager ol;

        /// <summary>
        /// Flag to indicate if start up process was finished
        /// </summary>
        private bool _IsStartUpFinished = false;


        /// <summary>
        /// Flag to indicate if EnhanceGraphics was requested
        /// </summary>
        private bool _wasEnhancedGraphicsInvoked = false;

        // State the other parts of this class keep under these names.
        private Act<(int, Point3D)> nk;
        private List<Entity> nq;
        private List<Entity> nr;
        private string ng;
        private bool oa;
        private bool oc;
        private string oe;
        private List<string> og;
        private bool? oh;
        private Point3D oi = Point3D.Origin;
        private bool om;
        private bool oo;
        private Point3D op;
        private float no = 1;
        private bool isInMakingMode;

        #endregion

        #endregion Attributes

        #region Controls

        private IContainer oq;
        private BarManager os;
        private Bar ot;
        private Bar ou;
        private BarStaticItem ov;
        private BarStaticItem ur;
        private BarStaticItem ox;
        private BarButtonItem oy;
        private BarButtonItem oz;
        private BarButtonItem pa;
        private BarButtonItem pb;
        private BarButtonItem pc;
        private BarButtonItem pd;
        private BarButtonItem pe;
        private BarButtonItem pf;
        private BarEditItem pg;
        private RepositoryItemImageComboBox ph;
        private BarButtonItem tw;
        private BarButtonItem GF;
        private BarButtonItem YF;
        private BarButtonItem pi;
        private BarButtonItem pj;
        private BarButtonItem KF;
        private BarButtonItem SF;
        private BarButtonItem pm;
        private BarCheckItem pr;
        private BarCheckItem pq;
        private BarCheckItem ps;
        private Bar pu;
        private RepositoryItemColorPickEdit pv;
        private RepositoryItemColorEdit pw;
        private RepositoryItemTextEdit qr;
        private BarEditItem qk;
        private RepositoryItemSpinEdit pz;
        private BarEditItem sh;
        private RepositoryItemCheckEdit ul;
        private BarEditItem uk;
        private RepositoryItemCheckEdit uo;
        private BarEditItem un;
        private RepositoryItemCheckEdit uz;
        private BarEditItem vb;
        private RepositoryItemCheckEdit qb;
        private BarEditItem py;
        private RepositoryItemCheckEdit qd;
        private BarEditItem qa;
        private RepositoryItemCheckEdit qf;
        private BarEditItem qc;
        private RepositoryItemCheckEdit qh;
        private BarEditItem qe;
        private RepositoryItemCheckEdit qj;
        private RepositoryItemCheckedComboBoxEdit qq;
        private RepositoryItemTextEdit si;
        private BarEditItem qg;
        private RepositoryItemColorPickEdit qt;
        private BarButtonItem pp;
        private Bar qv;
        private BarButtonItem pn;
        private BarButtonItem pl;
        private BarButtonItem ui;
        private BarButtonItem po;
        private RepositoryItemTextEdit ra;
        private BarDockControl rb;
        private BarDockControl rc;
        private BarDockControl rd;
        private BarDockControl re;
        private BarButtonItem pk;
        private BarButtonItem qw;
        private BarButtonItem qx;
        private BarToggleSwitchItem ri;
        private BarStaticItem ow;
        private BarStaticItem uq;
        private BarButtonItem qy;
        private BarSubItem rm;
        private BarStaticItem rj;
        private BarSubItem ro;
        private BarSubItem rp;
        private BarSubItem rq;
        private BarSubItem rr;
        private BarSubItem rs;
        private BarButtonItem qz;
        private BarToggleSwitchItem ru;
        private BarButtonItem tf;
        private BarButtonItem tg;
        private BarCheckItem rx;
        private BarSubItem ry;
        private BarSubItem rz;
        private BarSubItem sa;
        private BarSubItem sb;
        private BarSubItem sc;
        private BarSubItem sd;
        private BarSubItem se;
        private BarSubItem sf;
        private BarSubItem sg;
        private BarEditItem qi;
        private RepositoryItemTextEdit px;
        private BarSubItem sj;
        private BarSubItem sk;
        private BarSubItem sl;
        private BarButtonItem ua;
        private BarSubItem sn;
        private BarSubItem so;
        private BarSubItem sp;
        private BarSubItem sq;
        private BarSubItem sr;
        private BarSubItem ss;
        private BarSubItem st;
        private BarButtonItem WF;
        private BarButtonItem IF;
        private BarButtonItem OF;
        private Panel sx;
        private ImageCollection sy;
        private BarEditItem sz;
        private RepositoryItemCustomEditLayers ta;
        internal BarEditItem tb;
        internal BarEditItem tc;
        private Bar te;
        private Bar th;
        private BarButtonItem ZF;
        private BarButtonItem ti;
        private Bar tn;
        private BarButtonItem tj;
        private BarButtonItem tk;
        private BarButtonItem tl;
        private BarButtonItem tm;
        private BarButtonItem to;
        private Bar tx;
        private BarButtonItem tp;
        private BarButtonItem tq;
        private BarButtonItem tr;
        private BarButtonItem ts;
        private BarButtonItem tt;
        private BarButtonItem tu;
        private BarButtonItem tv;
        private BarButtonItem tz;
        private BarButtonItem ty;
        private Bar uj;
        private BarButtonItem uc;
        private BarButtonItem ue;
        private BarButtonItem ud;
        private BarButtonItem uf;
        private BarButtonItem ug;
        private BarButtonItem uh;
        private BarButtonItem ub;
        private BarButtonItem QF;
        private BarButtonItem PF;
        private BarButtonItem BF;
        private BarButtonItem HF;
        private BarButtonItem rf;
        private BarButtonItem rg;
        private BarButtonItem rh;
        private BarButtonItem rl;
        private Bar up;
        private BarButtonItem rt;
        private BarButtonItem rv;
        private BarButtonItem rw;
        private BarEditItem qo;
        private RepositoryItemCheckEdit ql;
        private BarButtonItem sm;
        private RepositoryItemCheckEdit qp;
        private BarButtonItem qu;
        private BarEditItem qm;
        private RepositoryItemCheckEdit qn;
        private BarButtonItem su;
        private Bar td;
        private BarStaticItem rk;
        private BarButtonItem sv;
        private BarStaticItem rn;
        private BarButtonItem sw;
        private ToolTipController us;
        private RepositoryItemButtonEdit ut;
        private RepositoryItemButtonEdit uu;
        private RepositoryItemCheckEdit um;
        private RepositoryItemCheckedComboBoxEdit uw;
        private RepositoryItemTextEdit ux;
        private RepositoryItemTextEdit uy;
        private RepositoryItemCheckEdit uv;
        private RepositoryItemCheckEdit va;
        private BarEditItem qs;
        private RepositoryItemCheckEdit vc;
        private RepositoryItemTextEdit vd;
        private BarButtonItem RF;
        private BarButtonItem VF;
        private BarButtonItem TF;

        #endregion Controls

        #region Constructor

        /// <summary>
        ///  Constructor of the Drawbox object.
        /// </summary>
        /// <param name="viewMode">The mode of the view.</param>
        /// <param name="backColor">Color of the back.</param>
        /// <param name="enhancedGraphics">if set to <c>true</c> [enhanced graphics].</param>
        /// <param name="dTransparency">The dtransparency.</param>
        /// <param name="viewsCustom">The custom views.</param>
        /// <param name="rotStep">The rotation step.</param>
        public XglDrawBox(ViewMode viewMode, Color backColor, bool? enhancedGraphics = false,
            double dTransparency = 0, List<XglCustomView> viewsCustom = null, double rotStep = 1)
        {
            // A null viewsCustom is replaced by an empty list before it is handed to Views.
            this.Views = viewsCustom ?? new List<XglCustomView>();
            // The flag is nullable, and a null is passed through unchanged rather than turned into
            // false.
            this.EnhancedGraphics = enhancedGraphics;


            // VN must run before Initialize, because the draw box setup uses the controls
            // and bars that VN creates.
            this.InitializeComponent();
            // Initialize receives the remaining constructor arguments only after the bars and
            // editors exist.
            this.Initialize(viewMode, backColor, dTransparency, rotStep);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Shows a layer in the toolbar's layer editor without changing the work layer;
        /// OnControlChange and OnWorkLayerChanged update Parameters separately.
        /// </summary>
        public void SetLayerInControl(Layer layer)
        {
            // A null argument falls back to the first layer that is visible both in general and in
            // the 3D view; if no layer qualifies, First throws InvalidOperationException.
            layer = layer ?? this.CADFrame.Model.Layers.Cast<Layer>().First(x => !x.IsHidden && !x.IsHiddenOf3DView);

            sz.EditValue = layer;
        }

        /// <summary>
        /// Each call builds a new grid and container and replaces the popup previously assigned to
        /// ta, and _layersControl then points at the new grid.
        /// </summary>
        public void InitLayers()
        {
            // The layers grid fills the popup container. It is kept in _layersControl so OnControlPopup can
            // size the popup from the grid's own width and height.
            LayersControl layersControl = new LayersControl(this) { Dock = DockStyle.Fill };
            // Picking a layer in the grid runs OnControlChange, which sets the work layer and
            // closes the popup.
            layersControl.OnWorkLayerChanged += this.OnControlChange;
            _layersControl = layersControl;
            var pControl = new PopupContainerControl();
            pControl.Controls.Add(layersControl);
            // Attaching the container to the repository item makes the layer bar editor open this
            // grid as its drop-down.
            ta.PopupControl = pControl;
        }

        /// <summary>
        /// Uses only the first layer in the collection: it shows that layer in the toolbar, makes
        /// it the work layer, and then makes sure the shape layer exists.
        /// </summary>
        private void OnWorkLayerChanged(LayerKeyedCollection obj)
        {
            this.SetLayerInControl(obj[0]);

            this.Parameters.SetWorkLayer(this.CADFrame.Model, obj[0].Name);

            // The shape layer is created only when it is missing, so repeated calls never add
            // duplicates.
            if (this.CADFrame.Model.Layers.Contains(XglGlobalVars.LAYER_SHAPE_NAME) == false)
            {
                // Add returns the new layer's index, which is used right away to colour the layer
                // gray.
                var iIndex = this.CADFrame.Model.Layers.Add(XglGlobalVars.LAYER_SHAPE_NAME);
                this.CADFrame.Model.Layers[iIndex].Color = Color.Gray;
            }
        }

        /// <summary>
        /// Expects the sender to be the LayersControl wired up in InitLayers; its parent is the
        /// PopupContainerControl created there.
        /// </summary>
        private void OnControlChange(object sender, EventArgs e)
        {
            var control = sender as LayersControl;
            // The work layer is set before the toolbar shows the layer, and both steps read the
            // grid's currently focused layer.
            this.Parameters.SetWorkLayer(this.CADFrame.Model, control.GetFocusedLayer().Name);
            this.SetLayerInControl(control.GetFocusedLayer());
            // OwnerEdit is the editor that opened the popup; it is null when the container is not
            // open from an editor, and then there is nothing to close.
            var owner = (((Control)control).Parent as PopupContainerControl).OwnerEdit;

            if (owner == null)
                return;

            owner.ClosePopup();
        }

        /// <summary>
        /// Sizes the popup's parent to the grid, but never below the minimums. For example, a grid
        /// 300 wide and 450 high gives 380 by 450, while a grid exactly 400 high gets 400, because
        /// the &lt;= test picks MIN_HEIGHT on a tie.
        /// </summary>
        private void OnControlPopup(object sender, ItemCancelEventArgs e)
        {
            int layerGridWidth = 0;
            ((Control)this._layersControl).Parent.Width = layerGridWidth = this._layersControl.WidthGrid > XglDrawBox.MIN_WIDTH
                ? this._layersControl.WidthGrid : XglDrawBox.MIN_WIDTH;
            ((Control)this._layersControl).Parent.Height = this._layersControl.HeigthGrid <= XglDrawBox.MIN_HEIGHT
                ? XglDrawBox.MIN_HEIGHT : this._layersControl.HeigthGrid;
        }

        /// <summary>
        /// XglReferenceBox adds the box entities to the model. The layer name is then kept for
        /// OnMouseUp, and DrawBox_PropertyChanged is called with CadProperty.BackColor once the box
        /// exists.
        /// </summary>
        public void NewReferenceBox(XglReferenceBoxParameters param)
        {
            (new XglReferenceBox(this.CADFrame.Model))
                .Create(param);
            _changeLayerName = param.LayerName;
            DrawBox_PropertyChanged(this, CadProperty.BackColor);
        }

        /// <summary>
        /// Swaps layers between the reference boxes and the entities on _changeLayerName. For
        /// example, with boxes on layer Ref and _changeLayerName set to Grid, the boxes move to
        /// Grid and whatever was on Grid moves to Ref.
        /// </summary>
        private void OnMouseUp()
        {
            var refbox = this.CADFrame.Model.Entities.Where(x => x is IEntityReferenceBox).ToList();
            this.CADFrame.Model.Invalidate();

            // With no reference box in the model, nothing moves and the view is only redrawn.
            if (refbox.Any())
            {
                // The layer of the first reference box found is used as the target for the swap,
                // even if other boxes sit on different layers.
                var refBoxLayer = refbox[0].LayerName;
                // The colour is read before any entity changes layer, so it is the original box
                // layer's colour.
                var referenceColor = this.CADFrame.Model.Layers[refBoxLayer].Color;

                // All reference-box entities move, not only the first one, so they all end up on
                // _changeLayerName.
                this.CADFrame.Model.Entities.Where(x => x is IEntityReferenceBox).ToList()
                    .ForEach(x => x.LayerName = _changeLayerName);

                // The query runs after the boxes have moved, so they now share _changeLayerName;
                // excluding IEntityReferenceBox keeps them from being moved straight back. Layer
                // names are matched ignoring case.
                var referenceEntity = this.CADFrame.Model.Entities.Where(
                    x => x.LayerName.Equals(_changeLayerName, StringComparison.OrdinalIgnoreCase)
                    && !(x is IEntityReferenceBox)).ToList();

                Color refColor = Color.FromArgb(80, referenceColor);
                referenceEntity.ForEach(x => x.LayerName = refBoxLayer);
            }


            // A second redraw shows the entities on their new layers.
            this.CADFrame.Model.Invalidate();
        }



        /// <summary>
        /// Undo action button click.
        /// </summary>
        /// <param name="sender">    Source of the event. </param>
        /// <param name="e">         Item click event information. </param>
        private void OnUndoActionClick(object sender, ItemClickEventArgs e)
        {
            // Input focus goes to the CAD view before the command starts, so the command runs with
            // the view focused rather than the toolbar.
            this.CADFrame.Focus();
            // A new builder is created for each click and bound to this control; no builder is
            // kept between commands.
            new XglBuilder(this).Undo();
            // The null-conditional call lets the control work with no host subscribed, and the
            // host is notified only after the builder call returns.
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnRedoActionClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).Redo();
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnOpenActionClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).Open();
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnSaveActionClick(object sender, ItemClickEventArgs e)
        {
            this.CADFrame.Focus();
            new XglBuilder(this).Save();
            OnButtonClick?.Invoke(sender, e);
        }
        /// <summary>
        /// Prepares a selection before the copy-move command. A null selection list ends the method
        /// early, without focusing the view or raising OnButtonClick.
        /// </summary>
        private void OnCopyMoveClick(object sender, ItemClickEventArgs e)
        {
            List<Entity> selected = this.CADFrame.Model.GetSelected();
            if (selected == null) return;

            if (selected.Any())
            {
                // Reference boxes are deselected and dropped from the working list, so copy-move
                // never acts on them, while the other selected entities stay selected.
                selected.Where(x => x is IEntityReferenceBox).ToList().ForEach(x => x.Selected = false);
                selected = selected.Where(x => !(x is IEntityReferenceBox)).ToList();
                selected.ForEach(x => x.Selected = true);
            }
            else
            {
                // When nothing is selected and the model holds exactly one entity that is not a
                // reference box, that entity is selected automatically; with zero or several such
                // entities, nothing is selected.
                var tempList = this.CADFrame.Model.Entities.Where(x => !(x is IEntityReferenceBox)).ToList();

                if (tempList.Count == 1)
                    tempList[0].Selected = true;
            }

            // Redraws so the changed selection is visible before the command begins.
            this.CADFrame.Model.Invalidate();

            var aaaXx = this.CADFrame.Focus();
            new XglBuilder(this).XglCopyMove(false, false);
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnLayerClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawLayer();
            OnButtonClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Routing and wall drawing pass the same colour and the same second argument to the
        /// builder.
        /// </summary>
        private void OnRoutingClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawRouting(Color.Green, A.LB.O(765));
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnWallClick(object sender, ItemClickEventArgs e)
        {
            this.CADFrame.Focus();
            new XglBuilder(this).DrawWall(Color.Green, A.LB.O(765));
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnLimitShapeClick(object sender, ItemClickEventArgs e)
        {
            this.CADFrame.Focus();
            new XglBuilder(this).DrawLimitShape();
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnShapeClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawShape();
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnLineClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawLine();
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnPolylineClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawPolyline();
            OnButtonClick?.Invoke(sender, e);
        }
        /// <summary>
        /// From here on the symbol handlers differ only in the SymbolType passed to DrawSymbol.
        /// </summary>
        private void OnReferenceClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.ReferencePoint);
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnInjectionPointClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.InjectionPoint);
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnExternalEMFClick(object sender, ItemClickEventArgs e)
        {
            this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.ExternalEMF);
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnLongitudinalImpedanceClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.LongitudinalImpedance);
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnTransverseImpedanceClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.TransverseImpedance);
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnLongitudinalSpdClick(object sender, ItemClickEventArgs e)
        {
            this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.LongitudinalSPD);
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnTransverseSpdClick(object sender, ItemClickEventArgs e)
        {
            this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.TransverseSPD);
            OnButtonClick?.Invoke(sender, e);
        }
        private void OnInfiniteLengthClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.InfiniteLength);
            OnButtonClick?.Invoke(sender, e);
        }
        /// <summary>
        /// Unlike the click handlers, this starts the symbol command without raising OnButtonClick,
        /// because it has no sender or click arguments to pass on.
        /// </summary>
        private void InitXSymbol()
        {
            var xGlBuilder = this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.XSymbol);
        }

        /// <summary>
        /// Delete is called with false, and the host is notified after the builder returns.
        /// </summary>
        private void OnDeleteActionClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).Delete(false);
            OnButtonClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Escape and Cancel map to two separate builder methods, both followed by the usual host
        /// notification.
        /// </summary>
        private void OnEscapeActionClick(object sender, ItemClickEventArgs e)
        {
            this.CADFrame.Focus();
            new XglBuilder(this).Escape();
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnCancelClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).Cancel();
            OnButtonClick?.Invoke(sender, e);
        }
        #endregion
    }
}
