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
using Utils.Helpers;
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
        private LayersControl LC;
        private const int MIN_WIDTH = 380;
        private const int MIN_HEIGHT = 400;


        private string _changeLayerName;

        #region Attributes
        private double _rotStep = 1;
        private Vector3D _dir = Vector3D.AxisZ;
        private Dictionary<object, List<Entity>> _dynamicEntities = new Dictionary<object, List<Entity>>();
        private linearUnitsType _curUnit = linearUnitsType.Meters;

        private List<XglInfo> _mouseClickList = new List<XglInfo>();

        private bool _isOriginVisible = true;
        private bool _isOriginHighlighted = true;

        /// <summary>
        /// List of custom views.
        /// </summary>
        private List<XglCustomView> _views = new List<XglCustomView>();

        private string _currentText = "";
        private int _currentIndex = 1;
        private List<string> _textList = new List<string>();
        private bool? _pendingState = false;
        private Point3D _startPoint = Point3D.Origin;
        private Point3D _endPoint = Point3D.Origin;

        #region Dynamic markers vars

        public EventCadPropertyChanged OnCadPropertyChanged;
        public EventChangedLayer OnChangeTableLayer;

        public EventAskLayerOptions OnAskLayerOptions;

        public EventHandler OnChangeLayer;

        /// <summary>
        ///  Gets or sets the CAD button click event
        /// </summary>
        /// <value>The CAD button click event.</value>
        public ItemClickEventHandler OnButtonClick;
        private EventChangedEntities _onChangedEntities;
        private EventValidateEntities _onValidateEntities;
        private EventSelection _onSelection;
        private EventValue<(Int32, Point3D)> _onSelectionSecondPoint;
        private EventSelectEntities _onSelectEntities;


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
        private EventChangedView _onChangeView;

        /// <summary>
        /// Event to capture mouse move after GEarth capture XY
        /// </summary>
        private EventGEarthCaptureXY _onGoogleEarthCaptureXY;


        private List<Entity> _preHighlightedEntity;
        private List<Entity> _preSelectedEntity;

        private ModelDesignControl _cadFrame = null;

        private XglDrawBoxParameters _parameters;
        private XglDynamicMarkers _dynamicMarkers;


        private ViewMode _viewMode;
        private XglLegend _dxfLegend;

        /// <summary>
        /// Operation status of modelgl library
        /// </summary>
        private OperationStatus _curModelGlOperationStatus;

        private XglSnapGrid _snapGrid;

        private IFace _currentFace = null;

        private XglLanguageManager _languageHelper;

        /// <summary>
        /// Flag to indicate if start up process was finished
        /// </summary>
        private bool _IsStartUpFinished = false;


        /// <summary>
        /// Flag to indicate if EnhanceGraphics was requested
        /// </summary>
        private bool _wasEnhancedGraphicsInvoked = false;

        #endregion

        #endregion Attributes

        #region Controls

        private IContainer components;
        private BarManager barManager;
        private Bar bar1;
        private Bar bar2;
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItem3;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarEditItem barEditItem1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem10;
        private BarButtonItem barButtonItem11;
        private BarButtonItem barButtonItem12;
        private BarButtonItem barButtonItem13;
        private BarButtonItem barButtonItem14;
        private BarButtonItem barButtonItem15;
        private BarButtonItem barButtonItem16;
        private BarCheckItem barCheckItem1;
        private BarCheckItem barCheckItem2;
        private BarCheckItem barCheckItem3;
        private Bar bar3;
        private RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private RepositoryItemColorEdit repositoryItemColorEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarEditItem barEditItem2;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private BarEditItem barEditItem3;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BarEditItem barEditItem4;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private BarEditItem barEditItem5;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private BarEditItem barEditItem6;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private BarEditItem barEditItem7;
        private RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private BarEditItem barEditItem8;
        private RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private BarEditItem barEditItem9;
        private RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private BarEditItem barEditItem10;
        private RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarEditItem barEditItem11;
        private RepositoryItemColorPickEdit repositoryItemColorPickEdit2;
        private BarButtonItem barButtonItem17;
        private Bar bar4;
        private BarButtonItem barButtonItem18;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem22;
        private BarButtonItem barButtonItem23;
        private BarButtonItem barButtonItem24;
        private BarToggleSwitchItem barToggleSwitchItem1;
        private BarStaticItem barStaticItem4;
        private BarStaticItem barStaticItem5;
        private BarButtonItem barButtonItem25;
        private BarSubItem barSubItem1;
        private BarStaticItem barStaticItem6;
        private BarSubItem barSubItem2;
        private BarSubItem barSubItem3;
        private BarSubItem barSubItem4;
        private BarSubItem barSubItem5;
        private BarSubItem barSubItem6;
        private BarButtonItem barButtonItem26;
        private BarToggleSwitchItem barToggleSwitchItem2;
        private BarButtonItem barButtonItem27;
        private BarButtonItem barButtonItem28;
        private BarCheckItem barCheckItem4;
        private BarSubItem barSubItem7;
        private BarSubItem barSubItem8;
        private BarSubItem barSubItem9;
        private BarSubItem barSubItem10;
        private BarSubItem barSubItem11;
        private BarSubItem barSubItem12;
        private BarSubItem barSubItem13;
        private BarSubItem barSubItem14;
        private BarSubItem barSubItem15;
        private BarEditItem barEditItem12;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private BarSubItem barSubItem16;
        private BarSubItem barSubItem17;
        private BarSubItem barSubItem18;
        private BarButtonItem barButtonItem29;
        private BarSubItem barSubItem19;
        private BarSubItem barSubItem20;
        private BarSubItem barSubItem21;
        private BarSubItem barSubItem22;
        private BarSubItem barSubItem23;
        private BarSubItem barSubItem24;
        private BarSubItem barSubItem25;
        private BarButtonItem barButtonItem30;
        private BarButtonItem barButtonItem31;
        private BarButtonItem barButtonItem32;
        private Panel panelCad;
        private ImageCollection imageCollection;
        private BarEditItem barEditItemLayer;
        private RepositoryItemCustomEditLayers repositoryItemLayers;
        internal BarEditItem barEditItem13;
        internal BarEditItem barEditItem14;
        private Bar bar5;
        private Bar bar6;
        private BarButtonItem barButtonItem33;
        private BarButtonItem barButtonItem34;
        private Bar bar7;
        private BarButtonItem barButtonItem35;
        private BarButtonItem barButtonItem36;
        private BarButtonItem barButtonItem37;
        private BarButtonItem barButtonItem38;
        private BarButtonItem barButtonItem39;
        private Bar bar8;
        private BarButtonItem barButtonItem40;
        private BarButtonItem barButtonItem41;
        private BarButtonItem barButtonItem42;
        private BarButtonItem barButtonItem43;
        private BarButtonItem barButtonItem44;
        private BarButtonItem barButtonItem45;
        private BarButtonItem barButtonItem46;
        private BarButtonItem barButtonItem47;
        private BarButtonItem barButtonItem48;
        private Bar bar9;
        private BarButtonItem barButtonItem49;
        private BarButtonItem barButtonItem50;
        private BarButtonItem barButtonItem51;
        private BarButtonItem barButtonItem52;
        private BarButtonItem barButtonItem53;
        private BarButtonItem barButtonItem54;
        private BarButtonItem barButtonItem55;
        private BarButtonItem barButtonItem56;
        private BarButtonItem barButtonItem57;
        private BarButtonItem barButtonItem58;
        private BarButtonItem barButtonItem59;
        private BarButtonItem barButtonItem60;
        private BarButtonItem barButtonItem61;
        private BarButtonItem barButtonItem62;
        private BarButtonItem barButtonItem63;
        private Bar bar10;
        private BarButtonItem barButtonItem64;
        private BarButtonItem barButtonItem65;
        private BarButtonItem barButtonItem66;
        private BarEditItem barEditItem15;
        private RepositoryItemCheckEdit repositoryItemCheckEdit9;
        private BarButtonItem barButtonItem67;
        private RepositoryItemCheckEdit repositoryItemCheckEdit10;
        private BarButtonItem barButtonItem68;
        private BarEditItem barEditItem16;
        private RepositoryItemCheckEdit repositoryItemCheckEdit11;
        private BarButtonItem barButtonItem69;
        private Bar bar11;
        private BarStaticItem barStaticItem7;
        private BarButtonItem barButtonItem70;
        private BarStaticItem barStaticItem8;
        private BarButtonItem barButtonItem71;
        private ToolTipController toolTipController;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit12;
        private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private RepositoryItemCheckEdit repositoryItemCheckEdit13;
        private RepositoryItemCheckEdit repositoryItemCheckEdit14;
        private BarEditItem barEditItem17;
        private RepositoryItemCheckEdit repositoryItemCheckEdit15;
        private RepositoryItemTextEdit repositoryItemTextEdit7;
        private BarButtonItem barButtonItem72;
        private BarButtonItem barButtonItem73;
        private BarButtonItem barButtonItem74;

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
            // A null list of custom views becomes an empty list, so Views is never null after
            // construction.
            this.Views = viewsCustom ?? new List<XglCustomView>();
            this.EnhancedGraphics = enhancedGraphics;


            // InitForm must run before InitDrawBox, because the draw box setup uses the controls
            // and bars that InitForm creates.
            this.InitForm();
            this.InitDrawBox(viewMode, backColor, dTransparency, rotStep);
        }
        #endregion

        #region Public methods
        public void SetLayerInControl(Layer layer)
        {
            // With no layer given, the first layer that is visible in both the 2D and 3D views is
            // used. First throws if the model has no such layer, so callers passing null rely on
            // at least one visible layer existing.
            layer = layer ?? this.CADFrame.Model.Layers.Cast<Layer>().First(x => !x.IsHidden && !x.IsHiddenOf3DView);

            // The value is set on the toolbar layer editor only; the work layer in Parameters is
            // not changed here.
            barEditItemLayer.EditValue = layer;
        }

        public void InitLayers()
        {
            // The layers grid fills the popup container. It is kept in LC so OnControlPopup can
            // size the popup from the grid's own width and height.
            LayersControl layersControl = new LayersControl(this) { Dock = DockStyle.Fill };
            layersControl.OnWorkLayerChanged += this.OnWorkLayerChanged;
            LC = layersControl;
            var pControl = new PopupContainerControl();
            pControl.Controls.Add(layersControl);
            repositoryItemLayers.PopupControl = pControl;
        }

        private void OnWorkLayerChanged(LayerKeyedCollection obj)
        {
            // Only the first layer of the collection is used, both for the toolbar and as the work
            // layer. An empty collection makes obj[0] throw.
            this.SetLayerInControl(obj[0]);

            // The work layer is set by name, so the name given here must match a layer already in
            // the model.
            this.Parameters.SetWorkLayer(this.CADFrame.Model, obj[0].Name);

            // The shape layer is created on demand the first time the work layer changes and the
            // model lacks it. Layers.Add returns the new index, which is used to give the layer
            // its gray color.
            if (this.CADFrame.Model.Layers.Contains(XglGlobalVars.LAYER_SHAPE_NAME) == false)
            {
                var iIndex = this.CADFrame.Model.Layers.Add(XglGlobalVars.LAYER_SHAPE_NAME);
                this.CADFrame.Model.Layers[iIndex].Color = Color.Gray;
            }
        }

        private void OnControlChange(object sender, EventArgs e)
        {
            // The sender is expected to be a LayersControl placed directly inside a
            // PopupContainerControl. Any other sender or parent makes the casts below yield null
            // and throw.
            var control = sender as LayersControl;
            // The work layer is updated before the toolbar editor, so both end up showing the
            // focused layer.
            this.Parameters.SetWorkLayer(this.CADFrame.Model, control.GetFocusedLayer().Name);
            this.SetLayerInControl(control.GetFocusedLayer());
            var owner = (((Control)control).Parent as PopupContainerControl).OwnerEdit;

            // The popup can be detached from any edit. In that case there is nothing to close and
            // the selection has already been applied.
            if (owner == null)
                return;

            owner.ClosePopup();
        }

        private void OnControlPopup(object sender, ItemCancelEventArgs e)
        {
            // The popup is never smaller than MIN_WIDTH by MIN_HEIGHT. For example, a grid 300
            // wide and 520 high gives a popup of 380 by 520, and a grid 450 by 200 gives 450 by
            // 400.
            int layerGridWidth = 0;
            ((Control)this.LC).Parent.Width = layerGridWidth = this.LC.WidthGrid > XglDrawBox.MIN_WIDTH
                ? this.LC.WidthGrid : XglDrawBox.MIN_WIDTH;
            ((Control)this.LC).Parent.Height = this.LC.HeigthGrid <= XglDrawBox.MIN_HEIGHT
                ? XglDrawBox.MIN_HEIGHT : this.LC.HeigthGrid;
        }

        /// <summary>
        /// Creates a reference box in the current model and remembers its layer name. OnMouseUp
        /// later uses that name to swap layers between the boxes and the entities drawn on it.
        /// </summary>
        public void NewReferenceBox(XglReferenceBoxParameters param)
        {
            (new XglReferenceBox(this.CADFrame.Model))
                .Create(param);
            _changeLayerName = param.LayerName;
            // Raises the back color property change so listeners refresh after the box is added.
            DrawBox_PropertyChanged(this, CadProperty.BackColor);
        }

        /// <summary>
        /// Reference boxes all take the layer name stored by NewReferenceBox, and the ordinary
        /// entities on that layer move to the layer the first box was on. The two groups
        /// effectively trade layers.
        /// </summary>
        private void OnMouseUp()
        {
            var refbox = this.CADFrame.Model.Entities.Where(x => x is IEntityReferenceBox).ToList();
            this.CADFrame.Model.Invalidate();

            if (refbox.Any())
            {
                // The first reference box decides the target layer for the other entities, even
                // when several boxes sit on different layers.
                var refBoxLayer = refbox[0].LayerName;
                var referenceColor = this.CADFrame.Model.Layers[refBoxLayer].Color;

                // The boxes are moved before the entities are queried, so the query below must
                // exclude reference boxes. Otherwise the boxes just moved would be sent back.
                this.CADFrame.Model.Entities.Where(x => x is IEntityReferenceBox).ToList()
                    .ForEach(x => x.LayerName = _changeLayerName);

                // Layer names are matched ignoring case, so "Shape" and "SHAPE" count as the same
                // layer here.
                var referenceEntity = this.CADFrame.Model.Entities.Where(
                    x => x.LayerName.Equals(_changeLayerName, StringComparison.OrdinalIgnoreCase)
                    && !(x is IEntityReferenceBox)).ToList();

                Color refColor = Color.FromArgb(80, referenceColor);
                referenceEntity.ForEach(x => x.LayerName = refBoxLayer);
            }


            // A second invalidate redraws the model after the layer names have changed.
            this.CADFrame.Model.Invalidate();
        }



        /// <summary>
        /// Undo action button click.
        /// </summary>
        /// <param name="sender">    Source of the event. </param>
        /// <param name="e">         Item click event information. </param>
        private void OnUndoActionClick(object sender, ItemClickEventArgs e)
        {
            // Focus goes to the CAD frame before each builder action, so the keyboard and mouse
            // input that follows reaches the model and not the toolbar.
            this.CADFrame.Focus();
            new XglBuilder(this).Undo();
            // OnButtonClick is raised only after the builder action has been started, so listeners
            // see the state that action set up.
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
        private void OnCopyMoveClick(object sender, ItemClickEventArgs e)
        {
            // A null selection leaves the command entirely, with no focus change and no
            // OnButtonClick.
            List<Entity> selected = this.CADFrame.Model.GetSelected();
            if (selected == null) return;

            if (selected.Any())
            {
                // Reference boxes are dropped from the list so they are never copied or moved.
                // Only the remaining entities are marked selected again.
                selected = selected.Where(x => !(x is IEntityReferenceBox)).ToList();
                selected.ForEach(x => x.Selected = true);
            }
            else
            {
                // With nothing selected, the command picks the single entity automatically, but
                // only when the model holds exactly one entity besides reference boxes. With zero
                // or several, nothing is selected.
                var tempList = this.CADFrame.Model.Entities.Where(x => !(x is IEntityReferenceBox)).ToList();

                if (tempList.Count == 1)
                    tempList[0].Selected = true;
            }

            // The model is redrawn so the selection marks are visible before the copy or move
            // begins.
            this.CADFrame.Model.Invalidate();

            var aaaXx = this.CADFrame.Focus();
            // Starts the copy or move on whatever is selected at this point.
            new XglBuilder(this).XglCopyMove(false, false);
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnLayerClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            new XglBuilder(this).DrawLayer();
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnRoutingClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            // Routing and wall drawing both start with a green color and the same text argument.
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
        private void OnReferenceClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            // Each symbol button differs only in the SymbolType it passes. The builder handles
            // placement for all of them the same way.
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
        /// Starts placing an X symbol. Unlike the toolbar handlers it raises no OnButtonClick.
        /// </summary>
        private void InitXSymbol()
        {
            var xGlBuilder = this.CADFrame.Focus();
            new XglBuilder(this).DrawSymbol(SymbolType.XSymbol);
        }

        private void OnDeleteActionClick(object sender, ItemClickEventArgs e)
        {
            var aaa = this.CADFrame.Focus();
            // Delete is called with false, the same flag pattern as XglCopyMove above.
            new XglBuilder(this).Delete(false);
            OnButtonClick?.Invoke(sender, e);
        }

        private void OnEscapeActionClick(object sender, ItemClickEventArgs e)
        {
            this.CADFrame.Focus();
            // Escape and Cancel are separate builder calls on separate buttons and are not
            // interchangeable.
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
