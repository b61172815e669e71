using DevExpress.XtraEditors.Repository;

namespace XglLibrary.Controls
{
    partial class XglDrawBox
    {
        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraBars.Bar bar1;
            DevExpress.XtraBars.Bar bar3;
            DevExpress.XtraBars.Bar bar2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XglDrawBox));
            this.btnUndo = new DevExpress.XtraBars.BarButtonItem();
            this.btnRedo = new DevExpress.XtraBars.BarButtonItem();
            this.itmCurrLayer = new DevExpress.XtraBars.BarEditItem();
            this.cmbLayer = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnLineLink = new DevExpress.XtraBars.BarButtonItem();
            this.btnLinegroup = new DevExpress.XtraBars.BarButtonItem();
            this.btnRectangle = new DevExpress.XtraBars.BarButtonItem();
            this.btnArc = new DevExpress.XtraBars.BarButtonItem();
            this.btnCircle = new DevExpress.XtraBars.BarButtonItem();
            this.btnRod = new DevExpress.XtraBars.BarButtonItem();
            this.itmViewsEx = new DevExpress.XtraBars.BarEditItem();
            this.cmbViewsEx = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnAddView = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelView = new DevExpress.XtraBars.BarButtonItem();
            this.btnRegen = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoom100 = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomRegion = new DevExpress.XtraBars.BarButtonItem();
            this.btnExtendGrid = new DevExpress.XtraBars.BarButtonItem();
            this.btnCaptureImage = new DevExpress.XtraBars.BarButtonItem();
            this.btnIdle = new DevExpress.XtraBars.BarButtonItem();
            this.btnRotate = new DevExpress.XtraBars.BarButtonItem();
            this.btnMove = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveSelected = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelect = new DevExpress.XtraBars.BarButtonItem();
            this.btnDistance = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnselect = new DevExpress.XtraBars.BarButtonItem();
            this.cmbViews = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnYx = new DevExpress.XtraBars.BarButtonItem();
            this.btnZx = new DevExpress.XtraBars.BarButtonItem();
            this.btnZy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuOffeset = new DevExpress.XtraBars.BarButtonItem();
            this.barShowView = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.btnDrawLine = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomPlus = new DevExpress.XtraBars.BarButtonItem();
            this.btnZoomMinus = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowGrid = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.btnLoad = new DevExpress.XtraBars.BarButtonItem();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barFiles = new DevExpress.XtraBars.Bar();
            this.barMenu = new DevExpress.XtraBars.Bar();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.txtStatus = new DevExpress.XtraBars.BarStaticItem();
            this.txtPhase = new DevExpress.XtraBars.BarStaticItem();
            this.txtView = new DevExpress.XtraBars.BarStaticItem();
            this.txtCoords = new DevExpress.XtraBars.BarStaticItem();
            this.txtDrawInfo = new DevExpress.XtraBars.BarStaticItem();
            this.txtNotification = new DevExpress.XtraBars.BarStaticItem();
            this.txtUnitInfo = new DevExpress.XtraBars.BarStaticItem();
            this.txtInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barViewer = new DevExpress.XtraBars.Bar();
            this.chkRotateX = new DevExpress.XtraBars.BarCheckItem();
            this.chkRotateY = new DevExpress.XtraBars.BarCheckItem();
            this.chkRotateZ = new DevExpress.XtraBars.BarCheckItem();
            this.barAppearance = new DevExpress.XtraBars.Bar();
            this.itmBackColor = new DevExpress.XtraBars.BarEditItem();
            this.cmbBackcolor = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.itmFontColor = new DevExpress.XtraBars.BarEditItem();
            this.cmbFontColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.itmFontSize = new DevExpress.XtraBars.BarEditItem();
            this.txtFontSize = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.itmFrameRate = new DevExpress.XtraBars.BarEditItem();
            this.txtFrameRate = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barXGSLabViewer = new DevExpress.XtraBars.Bar();
            this.itmZNormPerc = new DevExpress.XtraBars.BarEditItem();
            this.spinVerticalRange = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.itmResolution = new DevExpress.XtraBars.BarEditItem();
            this.cmbResolution = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.itmShowMesh = new DevExpress.XtraBars.BarEditItem();
            this.chkShowMesh = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.itmShowGradation = new DevExpress.XtraBars.BarEditItem();
            this.chkGradation = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.itmShowAxes = new DevExpress.XtraBars.BarEditItem();
            this.chkShowAxes = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.itmShowAreaCalc = new DevExpress.XtraBars.BarEditItem();
            this.chkShowAreaCalc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.itmShowPlant = new DevExpress.XtraBars.BarEditItem();
            this.chkShowPlant = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.itmShowBackground = new DevExpress.XtraBars.BarEditItem();
            this.chkShowBackground = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.itmShowSolid3D = new DevExpress.XtraBars.BarEditItem();
            this.chkSolid3D = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.itmShowLighting = new DevExpress.XtraBars.BarEditItem();
            this.chkShowLighting = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.itmSelectLayers = new DevExpress.XtraBars.BarEditItem();
            this.cmbSelectLayers = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.itmAreaCalcTrasparency = new DevExpress.XtraBars.BarEditItem();
            this.txtAreaCalcTrasparency = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.itmAreaColor = new DevExpress.XtraBars.BarEditItem();
            this.cmbAreaColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.itmLightsSettings = new DevExpress.XtraBars.BarButtonItem();
            this.bar3DShapes = new DevExpress.XtraBars.Bar();
            this.btn3DShape = new DevExpress.XtraBars.BarButtonItem();
            this.btn3DShapeEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btn3DShapeDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btn3DShapeMove = new DevExpress.XtraBars.BarButtonItem();
            this.barCommands = new DevExpress.XtraBars.Bar();
            this.txtCmdHint = new DevExpress.XtraBars.BarStaticItem();
            this.itmCommands = new DevExpress.XtraBars.BarEditItem();
            this.txtCmd2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.mnuDelete2 = new DevExpress.XtraBars.BarStaticItem();
            this.mnuModify2 = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.mnuMove2 = new DevExpress.XtraBars.BarStaticItem();
            this.mnuDelete = new DevExpress.XtraBars.BarSubItem();
            this.mnuEdit = new DevExpress.XtraBars.BarSubItem();
            this.mnuMove = new DevExpress.XtraBars.BarSubItem();
            this.mnuCopy = new DevExpress.XtraBars.BarSubItem();
            this.mnuCreateMesh = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.mnuLineSplit = new DevExpress.XtraBars.BarSubItem();
            this.mnuReverseVertex = new DevExpress.XtraBars.BarSubItem();
            this.mnuScaleFigure = new DevExpress.XtraBars.BarSubItem();
            this.mnuRotateFigure = new DevExpress.XtraBars.BarSubItem();
            this.mnuMoveLineAnchored = new DevExpress.XtraBars.BarSubItem();
            this.mnuJoinVertex = new DevExpress.XtraBars.BarSubItem();
            this.mnuSplitIntersection = new DevExpress.XtraBars.BarSubItem();
            this.mnuChamfer = new DevExpress.XtraBars.BarSubItem();
            this.mnuOffset = new DevExpress.XtraBars.BarSubItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mnuCreateShape3D = new DevExpress.XtraBars.BarSubItem();
            this.mnuEditShape3D = new DevExpress.XtraBars.BarSubItem();
            this.mnuDeleteShape3D = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.mnuMoveShape3D = new DevExpress.XtraBars.BarSubItem();
            this.mnuAssignLyAndZ = new DevExpress.XtraBars.BarSubItem();
            this.mnuEditPhysical = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.mnuCutIntersection = new DevExpress.XtraBars.BarSubItem();
            this.mnuFillet = new DevExpress.XtraBars.BarSubItem();
            this.mnuArray = new DevExpress.XtraBars.BarSubItem();
            this.mnuUngroupLines = new DevExpress.XtraBars.BarButtonItem();
            this.mnuGroupLines = new DevExpress.XtraBars.BarButtonItem();
            this.mnuExtend = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cmbLayerEx = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mnuSelection = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuShape3D = new DevExpress.XtraBars.PopupMenu(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.mnuDrawing = new DevExpress.XtraBars.PopupMenu(this.components);
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.BaseToolTip = new System.Windows.Forms.ToolTip(this.components);
            bar1 = new DevExpress.XtraBars.Bar();
            bar3 = new DevExpress.XtraBars.Bar();
            bar2 = new DevExpress.XtraBars.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbViewsEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbViews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBackcolor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrameRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinVerticalRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMesh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGradation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAxes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAreaCalc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowPlant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSolid3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLighting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaCalcTrasparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCmd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLayerEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuShape3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuDrawing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            bar1.BarName = "Draw Object";
            bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            bar1.DockCol = 1;
            bar1.DockRow = 2;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.FloatLocation = new System.Drawing.Point(1401, 216);
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmCurrLayer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLineLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLinegroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnArc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCircle),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRod)});
            bar1.Offset = 1339;
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.All;
            bar1.Text = "Draw Objects";
            // 
            // btnUndo
            // 
            this.btnUndo.Caption = "Undo";
            this.btnUndo.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.btnUndo.Id = 19;
            this.btnUndo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageOptions.Image")));
            this.btnUndo.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageOptions.LargeImage")));
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUndo_ItemClick);
            // 
            // btnRedo
            // 
            this.btnRedo.Caption = "Redo";
            this.btnRedo.CategoryGuid = new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e");
            this.btnRedo.Id = 79;
            this.btnRedo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.ImageOptions.Image")));
            this.btnRedo.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnRedo.ImageOptions.LargeImage")));
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRedo_ItemClick);
            // 
            // itmCurrLayer
            // 
            this.itmCurrLayer.Caption = "Layer";
            this.itmCurrLayer.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.itmCurrLayer.Edit = this.cmbLayer;
            this.itmCurrLayer.EditWidth = 100;
            this.itmCurrLayer.Id = 37;
            this.itmCurrLayer.Name = "itmCurrLayer";
            this.itmCurrLayer.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmCurrLayer.EditValueChanged += new System.EventHandler(this.itmCurrLayer_EditValueChanged);
            this.itmCurrLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itmCurrLayer_ItemClick);
            // 
            // cmbLayer
            // 
            this.cmbLayer.AutoHeight = false;
            this.cmbLayer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLayer.Name = "cmbLayer";
            this.cmbLayer.NullText = "";
            this.cmbLayer.EditValueChanged += new System.EventHandler(this.cmbLayer_EditValueChanged);
            // 
            // btnLineLink
            // 
            this.btnLineLink.Caption = "Line";
            this.btnLineLink.CategoryGuid = new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e");
            this.btnLineLink.Id = 8;
            this.btnLineLink.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLineLink.ImageOptions.Image")));
            this.btnLineLink.Name = "btnLineLink";
            this.btnLineLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnLineLink_ItemClick);
            // 
            // btnLinegroup
            // 
            this.btnLinegroup.Caption = "Linegroup";
            this.btnLinegroup.CategoryGuid = new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e");
            this.btnLinegroup.Id = 9;
            this.btnLinegroup.ImageOptions.Image = global::XglLibrary.Properties.Resources.xgl_polyline;
            this.btnLinegroup.Name = "btnLinegroup";
            this.btnLinegroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnGroup_ItemClick);
            // 
            // btnRectangle
            // 
            this.btnRectangle.Caption = "Rectangle";
            this.btnRectangle.CategoryGuid = new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e");
            this.btnRectangle.Id = 11;
            this.btnRectangle.ImageOptions.Image = global::XglLibrary.Properties.Resources.xgl_rectangle;
            this.btnRectangle.Name = "btnRectangle";
            this.btnRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnRectangle_ItemClick);
            // 
            // btnArc
            // 
            this.btnArc.Caption = "Arc";
            this.btnArc.CategoryGuid = new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e");
            this.btnArc.Id = 110;
            this.btnArc.ImageOptions.Image = global::XglLibrary.Properties.Resources.xgl_arc;
            this.btnArc.Name = "btnArc";
            this.btnArc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnArc_ItemClick);
            // 
            // btnCircle
            // 
            this.btnCircle.Caption = "Circle";
            this.btnCircle.CategoryGuid = new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e");
            this.btnCircle.Id = 10;
            this.btnCircle.ImageOptions.Image = global::XglLibrary.Properties.Resources.xgl_circle;
            this.btnCircle.Name = "btnCircle";
            this.btnCircle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnCircle_ItemClick);
            // 
            // btnRod
            // 
            this.btnRod.Caption = "Rod";
            this.btnRod.CategoryGuid = new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e");
            this.btnRod.Id = 83;
            this.btnRod.ImageOptions.Image = global::XglLibrary.Properties.Resources.xgl_rod_16;
            this.btnRod.Name = "btnRod";
            this.btnRod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRod_ItemClick);
            // 
            // bar3
            // 
            bar3.BarName = "Views";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            bar3.DockCol = 1;
            bar3.DockRow = 1;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.itmViewsEx),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAddView),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelView),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRegen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnZoom100),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnZoomRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExtendGrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCaptureImage)});
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.All;
            bar3.Text = "Views";
            // 
            // itmViewsEx
            // 
            this.itmViewsEx.Caption = "Views";
            this.itmViewsEx.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.itmViewsEx.Edit = this.cmbViewsEx;
            this.itmViewsEx.EditWidth = 140;
            this.itmViewsEx.Id = 68;
            this.itmViewsEx.Name = "itmViewsEx";
            this.itmViewsEx.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // cmbViewsEx
            // 
            this.cmbViewsEx.AutoHeight = false;
            this.cmbViewsEx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbViewsEx.DropDownRows = 10;
            this.cmbViewsEx.Name = "cmbViewsEx";
            this.cmbViewsEx.SmallImages = this.imageCollection1;
            this.cmbViewsEx.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cmbViewsEx_CloseUp);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "cube_top.png");
            this.imageCollection1.Images.SetKeyName(1, "cube_down.png");
            this.imageCollection1.Images.SetKeyName(2, "cube_front.png");
            this.imageCollection1.Images.SetKeyName(3, "cube_back.png");
            this.imageCollection1.Images.SetKeyName(4, "cube_right.png");
            this.imageCollection1.Images.SetKeyName(5, "cube_left.png");
            this.imageCollection1.Images.SetKeyName(6, "cube_nw.png");
            this.imageCollection1.Images.SetKeyName(7, "cube_ne.png");
            this.imageCollection1.Images.SetKeyName(8, "cube_se.png");
            this.imageCollection1.Images.SetKeyName(9, "cube_sw.png");
            // 
            // btnAddView
            // 
            this.btnAddView.Caption = "Add View";
            this.btnAddView.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnAddView.Id = 50;
            this.btnAddView.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddView.ImageOptions.Image")));
            this.btnAddView.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnAddView.ImageOptions.LargeImage")));
            this.btnAddView.Name = "btnAddView";
            this.btnAddView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddView_ItemClick);
            // 
            // btnDelView
            // 
            this.btnDelView.Caption = "Del View";
            this.btnDelView.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnDelView.Id = 51;
            this.btnDelView.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelView.ImageOptions.Image")));
            this.btnDelView.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDelView.ImageOptions.LargeImage")));
            this.btnDelView.Name = "btnDelView";
            this.btnDelView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelView_ItemClick);
            // 
            // btnRegen
            // 
            this.btnRegen.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnRegen.Hint = "Restore";
            this.btnRegen.Id = 109;
            this.btnRegen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRegen.ImageOptions.Image")));
            this.btnRegen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnRegen.ImageOptions.LargeImage")));
            this.btnRegen.Name = "btnRegen";
            this.btnRegen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.btnRegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRegen_ItemClick);
            // 
            // btnZoom100
            // 
            this.btnZoom100.Caption = "Zoom 100";
            this.btnZoom100.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnZoom100.Id = 26;
            this.btnZoom100.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnZoom100.ImageOptions.Image")));
            this.btnZoom100.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoom100.ImageOptions.LargeImage")));
            this.btnZoom100.Name = "btnZoom100";
            this.btnZoom100.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoom100_ItemClick);
            // 
            // btnZoomRegion
            // 
            this.btnZoomRegion.Caption = "Zoom Region";
            this.btnZoomRegion.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnZoomRegion.Hint = "ciccio";
            this.btnZoomRegion.Id = 81;
            this.btnZoomRegion.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomRegion.ImageOptions.Image")));
            this.btnZoomRegion.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoomRegion.ImageOptions.LargeImage")));
            this.btnZoomRegion.Name = "btnZoomRegion";
            this.btnZoomRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomRegion_ItemClick);
            // 
            // btnExtendGrid
            // 
            this.btnExtendGrid.Caption = "Adapt Area";
            this.btnExtendGrid.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnExtendGrid.Id = 22;
            this.btnExtendGrid.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExtendGrid.ImageOptions.Image")));
            this.btnExtendGrid.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExtendGrid.ImageOptions.LargeImage")));
            this.btnExtendGrid.Name = "btnExtendGrid";
            this.btnExtendGrid.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExtendGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExtendGrid_ItemClick);
            // 
            // btnCaptureImage
            // 
            this.btnCaptureImage.Caption = "Capture Image";
            this.btnCaptureImage.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnCaptureImage.Id = 53;
            this.btnCaptureImage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCaptureImage.ImageOptions.Image")));
            this.btnCaptureImage.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCaptureImage.ImageOptions.LargeImage")));
            this.btnCaptureImage.Name = "btnCaptureImage";
            this.btnCaptureImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCaptureImage_ItemClick);
            // 
            // bar2
            // 
            bar2.BarName = "Operations";
            bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            bar2.DockCol = 2;
            bar2.DockRow = 1;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.FloatLocation = new System.Drawing.Point(4660, 270);
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIdle),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRotate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMove),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDistance)});
            bar2.Offset = 495;
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.All;
            bar2.Text = "Operations";
            // 
            // btnIdle
            // 
            this.btnIdle.Caption = "Idle";
            this.btnIdle.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.btnIdle.Id = 42;
            this.btnIdle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnIdle.ImageOptions.Image")));
            this.btnIdle.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnIdle.ImageOptions.LargeImage")));
            this.btnIdle.Name = "btnIdle";
            this.btnIdle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIdle_ItemClick);
            // 
            // btnRotate
            // 
            this.btnRotate.Caption = "Rotate\r\n";
            this.btnRotate.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.btnRotate.Id = 17;
            this.btnRotate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRotate.ImageOptions.Image")));
            this.btnRotate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnRotate.ImageOptions.LargeImage")));
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRotate_ItemClick);
            // 
            // btnMove
            // 
            this.btnMove.Caption = "Move";
            this.btnMove.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.btnMove.Id = 18;
            this.btnMove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMove.ImageOptions.Image")));
            this.btnMove.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnMove.ImageOptions.LargeImage")));
            this.btnMove.Name = "btnMove";
            this.btnMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMove_ItemClick);
            // 
            // btnRemoveSelected
            // 
            this.btnRemoveSelected.Caption = "Clear All ";
            this.btnRemoveSelected.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.btnRemoveSelected.Hint = "Remove Selected";
            this.btnRemoveSelected.Id = 20;
            this.btnRemoveSelected.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelected.ImageOptions.Image")));
            this.btnRemoveSelected.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelected.ImageOptions.LargeImage")));
            this.btnRemoveSelected.Name = "btnRemoveSelected";
            this.btnRemoveSelected.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnRemoveSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearAll_ItemClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Caption = "Select layer elements";
            this.btnSelect.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.btnSelect.Id = 29;
            this.btnSelect.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.ImageOptions.Image")));
            this.btnSelect.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSelect.ImageOptions.LargeImage")));
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelect_ItemClick);
            // 
            // btnDistance
            // 
            this.btnDistance.Caption = "Distance";
            this.btnDistance.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.btnDistance.Hint = "Distance";
            this.btnDistance.Id = 40;
            this.btnDistance.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDistance.ImageOptions.Image")));
            this.btnDistance.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDistance.ImageOptions.LargeImage")));
            this.btnDistance.Name = "btnDistance";
            this.btnDistance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDistance_ItemClick);
            // 
            // btnUnselect
            // 
            this.btnUnselect.Caption = "Unselect";
            this.btnUnselect.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.btnUnselect.Id = 30;
            this.btnUnselect.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUnselect.ImageOptions.Image")));
            this.btnUnselect.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnUnselect.ImageOptions.LargeImage")));
            this.btnUnselect.Name = "btnUnselect";
            this.btnUnselect.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnUnselect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnselect_ItemClick);
            // 
            // cmbViews
            // 
            this.cmbViews.AutoHeight = false;
            this.cmbViews.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbViews.Items.AddRange(new object[] {
            "Assonometria SE"});
            this.cmbViews.Name = "cmbViews";
            // 
            // btnYx
            // 
            this.btnYx.Caption = "View XY";
            this.btnYx.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnYx.Id = 13;
            this.btnYx.Name = "btnYx";
            this.btnYx.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnYx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnXY_ItemClick);
            // 
            // btnZx
            // 
            this.btnZx.Caption = "View ZX";
            this.btnZx.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnZx.Id = 14;
            this.btnZx.Name = "btnZx";
            this.btnZx.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnZx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnXZ_ItemClick);
            // 
            // btnZy
            // 
            this.btnZy.Caption = "View ZY";
            this.btnZy.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnZy.Id = 54;
            this.btnZy.Name = "btnZy";
            this.btnZy.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnZy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnZy_ItemClick);
            // 
            // mnuOffeset
            // 
            this.mnuOffeset.AllowDrawArrow = false;
            this.mnuOffeset.Id = 67;
            this.mnuOffeset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuOffeset.ImageOptions.Image")));
            this.mnuOffeset.Name = "mnuOffeset";
            // 
            // barShowView
            // 
            this.barShowView.Caption = "Viewer";
            this.barShowView.CategoryGuid = new System.Guid("1d8667e8-2859-4b47-8356-c440364acba2");
            this.barShowView.Id = 52;
            this.barShowView.Name = "barShowView";
            // 
            // btnDrawLine
            // 
            this.btnDrawLine.Caption = "Line";
            this.btnDrawLine.CategoryGuid = new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e");
            this.btnDrawLine.Id = 7;
            this.btnDrawLine.Name = "btnDrawLine";
            this.btnDrawLine.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnDrawLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnDrawLine_ItemClick);
            // 
            // btnZoomPlus
            // 
            this.btnZoomPlus.Caption = "Zoom +";
            this.btnZoomPlus.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnZoomPlus.Id = 15;
            this.btnZoomPlus.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoomPlus.ImageOptions.LargeImage")));
            this.btnZoomPlus.Name = "btnZoomPlus";
            this.btnZoomPlus.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnZoomPlus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomPlus_ItemClick);
            // 
            // btnZoomMinus
            // 
            this.btnZoomMinus.Caption = "Zoom -";
            this.btnZoomMinus.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnZoomMinus.Id = 16;
            this.btnZoomMinus.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnZoomMinus.ImageOptions.LargeImage")));
            this.btnZoomMinus.Name = "btnZoomMinus";
            this.btnZoomMinus.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnZoomMinus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomMinus_ItemClick);
            // 
            // btnShowGrid
            // 
            this.btnShowGrid.BindableChecked = true;
            this.btnShowGrid.Caption = "Show Grid";
            this.btnShowGrid.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.btnShowGrid.Checked = true;
            this.btnShowGrid.Id = 21;
            this.btnShowGrid.Name = "btnShowGrid";
            this.btnShowGrid.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnShowGrid.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowGrid_CheckedChanged);
            // 
            // btnLoad
            // 
            this.btnLoad.Caption = "Open File";
            this.btnLoad.CategoryGuid = new System.Guid("a6646974-756b-440f-889d-fb796fd74db4");
            this.btnLoad.Id = 5;
            this.btnLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.ImageOptions.Image")));
            this.btnLoad.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnLoad.ImageOptions.LargeImage")));
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLoad_ItemClick);
            // 
            // btnSave
            // 
            this.btnSave.Caption = "Save File";
            this.btnSave.CategoryGuid = new System.Guid("a6646974-756b-440f-889d-fb796fd74db4");
            this.btnSave.Id = 6;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.LargeImage")));
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barFiles,
            this.barMenu,
            this.barStatus,
            bar1,
            bar3,
            bar2,
            this.barViewer,
            this.barAppearance,
            this.barXGSLabViewer,
            this.bar3DShapes,
            this.barCommands});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Views", new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d")),
            new DevExpress.XtraBars.BarManagerCategory("Operations", new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639")),
            new DevExpress.XtraBars.BarManagerCategory("DrawObject", new System.Guid("201822d2-acbf-4069-9352-a6f4ef2b905e")),
            new DevExpress.XtraBars.BarManagerCategory("Files", new System.Guid("a6646974-756b-440f-889d-fb796fd74db4")),
            new DevExpress.XtraBars.BarManagerCategory("Status", new System.Guid("8e724d96-a45d-4ae0-9e36-578367ca6658")),
            new DevExpress.XtraBars.BarManagerCategory("Appearance", new System.Guid("1d8667e8-2859-4b47-8356-c440364acba2")),
            new DevExpress.XtraBars.BarManagerCategory("Rotation", new System.Guid("0013631a-cbe3-43e5-ac2c-69b49f2f63d8")),
            new DevExpress.XtraBars.BarManagerCategory("PopMenu", new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325")),
            new DevExpress.XtraBars.BarManagerCategory("XGSLabViewer", new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868")),
            new DevExpress.XtraBars.BarManagerCategory("3DShapes", new System.Guid("fa413dab-d70a-4ed5-9a79-0df4201322d9")),
            new DevExpress.XtraBars.BarManagerCategory("CommandBar", new System.Guid("75bd4d06-aa01-4c90-b384-81949362203d"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection2;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.txtStatus,
            this.txtPhase,
            this.txtView,
            this.txtCoords,
            this.txtInfo,
            this.btnLoad,
            this.btnSave,
            this.btnDrawLine,
            this.btnLineLink,
            this.btnLinegroup,
            this.btnCircle,
            this.btnRectangle,
            this.btnYx,
            this.btnZx,
            this.btnZoomPlus,
            this.btnZoomMinus,
            this.btnRotate,
            this.btnMove,
            this.btnUndo,
            this.btnRemoveSelected,
            this.btnShowGrid,
            this.btnExtendGrid,
            this.mnuDelete2,
            this.mnuModify2,
            this.btnZoom100,
            this.btnSelect,
            this.btnUnselect,
            this.barSubItem1,
            this.mnuMove2,
            this.mnuDelete,
            this.mnuEdit,
            this.mnuMove,
            this.itmCurrLayer,
            this.txtDrawInfo,
            this.mnuCopy,
            this.btnDistance,
            this.mnuCreateMesh,
            this.btnIdle,
            this.barButtonItem2,
            this.chkRotateY,
            this.chkRotateX,
            this.chkRotateZ,
            this.btnAddView,
            this.btnDelView,
            this.barShowView,
            this.btnCaptureImage,
            this.btnZy,
            this.itmBackColor,
            this.itmZNormPerc,
            this.itmShowMesh,
            this.itmShowGradation,
            this.itmResolution,
            this.itmShowAxes,
            this.itmShowAreaCalc,
            this.mnuOffeset,
            this.itmViewsEx,
            this.itmFontColor,
            this.barCheckItem1,
            this.itmShowPlant,
            this.itmShowBackground,
            this.itmFrameRate,
            this.mnuLineSplit,
            this.mnuReverseVertex,
            this.mnuScaleFigure,
            this.mnuRotateFigure,
            this.mnuMoveLineAnchored,
            this.btnRedo,
            this.mnuJoinVertex,
            this.btnZoomRegion,
            this.mnuSplitIntersection,
            this.btnRod,
            this.mnuChamfer,
            this.mnuOffset,
            this.barEditItem1,
            this.itmShowLighting,
            this.btn3DShape,
            this.itmShowSolid3D,
            this.itmCommands,
            this.mnuCreateShape3D,
            this.btn3DShapeEdit,
            this.mnuEditShape3D,
            this.btn3DShapeDelete,
            this.mnuDeleteShape3D,
            this.itmSelectLayers,
            this.btn3DShapeMove,
            this.barButtonItem1,
            this.mnuMoveShape3D,
            this.itmAreaCalcTrasparency,
            this.mnuAssignLyAndZ,
            this.mnuEditPhysical,
            this.txtCmdHint,
            this.btnRegen,
            this.btnArc,
            this.itmAreaColor,
            this.itmLightsSettings,
            this.barSubItem2,
            this.mnuCutIntersection,
            this.txtNotification,
            this.itmFontSize,
            this.mnuFillet,
            this.mnuArray,
            this.mnuUngroupLines,
            this.mnuGroupLines,
            this.mnuExtend,
            this.txtUnitInfo});
            this.barManager1.MainMenu = this.barMenu;
            this.barManager1.MaxItemId = 126;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cmbViews,
            this.cmbLayer,
            this.cmbBackcolor,
            this.spinVerticalRange,
            this.chkShowMesh,
            this.chkGradation,
            this.repositoryItemTextEdit1,
            this.cmbResolution,
            this.repositoryItemTextEdit2,
            this.chkShowAxes,
            this.chkShowAreaCalc,
            this.cmbViewsEx,
            this.cmbFontColor,
            this.chkShowPlant,
            this.chkShowBackground,
            this.txtFrameRate,
            this.cmbLayerEx,
            this.repositoryItemTextEdit3,
            this.chkShowLighting,
            this.chkSolid3D,
            this.txtCmd2,
            this.cmbSelectLayers,
            this.repositoryItemTextEdit4,
            this.txtAreaCalcTrasparency,
            this.repositoryItemTextEdit5,
            this.cmbAreaColor,
            this.txtFontSize});
            this.barManager1.StatusBar = this.barStatus;
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // 
            // barFiles
            // 
            this.barFiles.BarName = "Files";
            this.barFiles.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barFiles.DockCol = 0;
            this.barFiles.DockRow = 1;
            this.barFiles.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barFiles.FloatLocation = new System.Drawing.Point(-1194, 171);
            this.barFiles.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLoad),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSave)});
            this.barFiles.Offset = 1;
            this.barFiles.OptionsBar.AllowQuickCustomization = false;
            this.barFiles.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.All;
            this.barFiles.OptionsBar.DisableCustomization = true;
            this.barFiles.Text = "Files";
            this.barFiles.Visible = false;
            // 
            // barMenu
            // 
            this.barMenu.BarName = "Main menu";
            this.barMenu.DockCol = 0;
            this.barMenu.DockRow = 0;
            this.barMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMenu.OptionsBar.MultiLine = true;
            this.barMenu.OptionsBar.UseWholeRow = true;
            this.barMenu.Text = "Main menu";
            this.barMenu.Visible = false;
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.txtStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtPhase),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtView),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtCoords),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtNotification),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtDrawInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtUnitInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtInfo)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // txtStatus
            // 
            this.txtStatus.Caption = "...";
            this.txtStatus.CategoryGuid = new System.Guid("8e724d96-a45d-4ae0-9e36-578367ca6658");
            this.txtStatus.Hint = "Mode";
            this.txtStatus.Id = 0;
            this.txtStatus.ItemAppearance.Normal.BackColor = System.Drawing.SystemColors.Highlight;
            this.txtStatus.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.ItemAppearance.Normal.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtStatus.ItemAppearance.Normal.Options.UseBackColor = true;
            this.txtStatus.ItemAppearance.Normal.Options.UseFont = true;
            this.txtStatus.ItemAppearance.Normal.Options.UseForeColor = true;
            this.txtStatus.Name = "txtStatus";
            // 
            // txtPhase
            // 
            this.txtPhase.Caption = "...";
            this.txtPhase.CategoryGuid = new System.Guid("8e724d96-a45d-4ae0-9e36-578367ca6658");
            this.txtPhase.Hint = "Phase";
            this.txtPhase.Id = 1;
            this.txtPhase.Name = "txtPhase";
            // 
            // txtView
            // 
            this.txtView.Caption = "...";
            this.txtView.CategoryGuid = new System.Guid("8e724d96-a45d-4ae0-9e36-578367ca6658");
            this.txtView.Id = 2;
            this.txtView.Name = "txtView";
            this.txtView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // txtCoords
            // 
            this.txtCoords.Caption = "...";
            this.txtCoords.CategoryGuid = new System.Guid("8e724d96-a45d-4ae0-9e36-578367ca6658");
            this.txtCoords.Hint = "Coordinates";
            this.txtCoords.Id = 3;
            this.txtCoords.Name = "txtCoords";
            // 
            // txtDrawInfo
            // 
            this.txtDrawInfo.Caption = "...";
            this.txtDrawInfo.CategoryGuid = new System.Guid("8e724d96-a45d-4ae0-9e36-578367ca6658");
            this.txtDrawInfo.Id = 38;
            this.txtDrawInfo.Name = "txtDrawInfo";
            // 
            // txtNotification
            // 
            this.txtNotification.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.txtNotification.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtNotification.Hint = "Anchor Point active";
            this.txtNotification.Id = 116;
            this.txtNotification.Name = "txtNotification";
            this.txtNotification.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.txtNotification.Size = new System.Drawing.Size(24, 16);
            this.txtNotification.Width = 24;
            // 
            // txtUnitInfo
            // 
            this.txtUnitInfo.Caption = "Length in [m]; Angles in [deg]";
            this.txtUnitInfo.Id = 125;
            this.txtUnitInfo.Name = "txtUnitInfo";
            // 
            // txtInfo
            // 
            this.txtInfo.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.txtInfo.Caption = "...";
            this.txtInfo.CategoryGuid = new System.Guid("8e724d96-a45d-4ae0-9e36-578367ca6658");
            this.txtInfo.Id = 4;
            this.txtInfo.Name = "txtInfo";
            // 
            // barViewer
            // 
            this.barViewer.BarName = "Viewer";
            this.barViewer.DockCol = 4;
            this.barViewer.DockRow = 1;
            this.barViewer.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barViewer.FloatLocation = new System.Drawing.Point(1229, 179);
            this.barViewer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.chkRotateX),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkRotateY),
            new DevExpress.XtraBars.LinkPersistInfo(this.chkRotateZ)});
            this.barViewer.Offset = 1169;
            this.barViewer.Text = "Rotation";
            // 
            // chkRotateX
            // 
            this.chkRotateX.Caption = "RotateX";
            this.chkRotateX.CategoryGuid = new System.Guid("0013631a-cbe3-43e5-ac2c-69b49f2f63d8");
            this.chkRotateX.Id = 48;
            this.chkRotateX.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkRotateX.ImageOptions.Image")));
            this.chkRotateX.Name = "chkRotateX";
            this.chkRotateX.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkRotateX_CheckedChanged);
            // 
            // chkRotateY
            // 
            this.chkRotateY.Caption = "RotateY";
            this.chkRotateY.CategoryGuid = new System.Guid("0013631a-cbe3-43e5-ac2c-69b49f2f63d8");
            this.chkRotateY.Id = 47;
            this.chkRotateY.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkRotateY.ImageOptions.Image")));
            this.chkRotateY.Name = "chkRotateY";
            this.chkRotateY.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkRotateY_CheckedChanged);
            // 
            // chkRotateZ
            // 
            this.chkRotateZ.Caption = "RotateZ";
            this.chkRotateZ.CategoryGuid = new System.Guid("0013631a-cbe3-43e5-ac2c-69b49f2f63d8");
            this.chkRotateZ.Id = 49;
            this.chkRotateZ.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("chkRotateZ.ImageOptions.Image")));
            this.chkRotateZ.Name = "chkRotateZ";
            this.chkRotateZ.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chkRotateZ_CheckedChanged);
            // 
            // barAppearance
            // 
            this.barAppearance.BarName = "Appearance";
            this.barAppearance.DockCol = 3;
            this.barAppearance.DockRow = 1;
            this.barAppearance.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barAppearance.FloatLocation = new System.Drawing.Point(2277, 143);
            this.barAppearance.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.itmBackColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmFontColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmFontSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmFrameRate)});
            this.barAppearance.Offset = 687;
            this.barAppearance.Text = "Appearance";
            // 
            // itmBackColor
            // 
            this.itmBackColor.Caption = "BackColor";
            this.itmBackColor.CategoryGuid = new System.Guid("1d8667e8-2859-4b47-8356-c440364acba2");
            this.itmBackColor.Description = "Select BackColor";
            this.itmBackColor.Edit = this.cmbBackcolor;
            this.itmBackColor.Id = 55;
            this.itmBackColor.Name = "itmBackColor";
            this.itmBackColor.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // cmbBackcolor
            // 
            this.cmbBackcolor.AutoHeight = false;
            this.cmbBackcolor.AutomaticColor = System.Drawing.Color.Black;
            this.cmbBackcolor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBackcolor.Name = "cmbBackcolor";
            this.cmbBackcolor.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cmbBackcolor_CloseUp);
            // 
            // itmFontColor
            // 
            this.itmFontColor.Caption = "FontColor";
            this.itmFontColor.CategoryGuid = new System.Guid("1d8667e8-2859-4b47-8356-c440364acba2");
            this.itmFontColor.Description = "Select Font Color";
            this.itmFontColor.Edit = this.cmbFontColor;
            this.itmFontColor.Id = 69;
            this.itmFontColor.Name = "itmFontColor";
            this.itmFontColor.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmFontColor.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // cmbFontColor
            // 
            this.cmbFontColor.AutoHeight = false;
            this.cmbFontColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFontColor.Name = "cmbFontColor";
            this.cmbFontColor.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cmbFontcolor_CloseUp);
            // 
            // itmFontSize
            // 
            this.itmFontSize.Caption = "FontSize";
            this.itmFontSize.Description = "FontSize in world unit";
            this.itmFontSize.Edit = this.txtFontSize;
            this.itmFontSize.Id = 118;
            this.itmFontSize.Name = "itmFontSize";
            this.itmFontSize.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmFontSize.EditValueChanged += new System.EventHandler(this.itmFontSize_EditValueChanged);
            // 
            // txtFontSize
            // 
            this.txtFontSize.AutoHeight = false;
            this.txtFontSize.Name = "txtFontSize";
            // 
            // itmFrameRate
            // 
            this.itmFrameRate.Caption = "F.Rate";
            this.itmFrameRate.CategoryGuid = new System.Guid("1d8667e8-2859-4b47-8356-c440364acba2");
            this.itmFrameRate.Description = "Frame Rate";
            this.itmFrameRate.Edit = this.txtFrameRate;
            this.itmFrameRate.EditValue = "10";
            this.itmFrameRate.Hint = "Frame Rate";
            this.itmFrameRate.Id = 73;
            this.itmFrameRate.Name = "itmFrameRate";
            this.itmFrameRate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmFrameRate.EditValueChanged += new System.EventHandler(this.itmFrameRate_EditValueChanged);
            // 
            // txtFrameRate
            // 
            this.txtFrameRate.AutoHeight = false;
            this.txtFrameRate.Name = "txtFrameRate";
            // 
            // barXGSLabViewer
            // 
            this.barXGSLabViewer.BarName = "XGSLabViewer";
            this.barXGSLabViewer.DockCol = 0;
            this.barXGSLabViewer.DockRow = 2;
            this.barXGSLabViewer.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barXGSLabViewer.FloatLocation = new System.Drawing.Point(71, 181);
            this.barXGSLabViewer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.itmZNormPerc),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmResolution),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmShowMesh),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmShowGradation),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmShowAxes),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmShowAreaCalc),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmShowPlant),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmShowBackground),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.itmShowSolid3D, "", false, true, true, 20),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmShowLighting),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmSelectLayers),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmAreaCalcTrasparency),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmAreaColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmLightsSettings)});
            this.barXGSLabViewer.Offset = 1;
            this.barXGSLabViewer.Text = "XGSLabViewer";
            // 
            // itmZNormPerc
            // 
            this.itmZNormPerc.Caption = "Vertical Zoom %";
            this.itmZNormPerc.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmZNormPerc.Edit = this.spinVerticalRange;
            this.itmZNormPerc.EditValue = "100";
            this.itmZNormPerc.Id = 56;
            this.itmZNormPerc.Name = "itmZNormPerc";
            this.itmZNormPerc.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmZNormPerc.EditValueChanged += new System.EventHandler(this.itmZNormPerc_EditValueChanged);
            // 
            // spinVerticalRange
            // 
            this.spinVerticalRange.AutoHeight = false;
            this.spinVerticalRange.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinVerticalRange.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinVerticalRange.Name = "spinVerticalRange";
            this.spinVerticalRange.NullText = "0";
            // 
            // itmResolution
            // 
            this.itmResolution.Caption = "Resolution";
            this.itmResolution.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmResolution.Edit = this.cmbResolution;
            this.itmResolution.EditValue = "Medium";
            this.itmResolution.EditWidth = 80;
            this.itmResolution.Id = 61;
            this.itmResolution.Name = "itmResolution";
            this.itmResolution.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmResolution.EditValueChanged += new System.EventHandler(this.itmResolution_EditValueChanged);
            // 
            // cmbResolution
            // 
            this.cmbResolution.AutoHeight = false;
            this.cmbResolution.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbResolution.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.cmbResolution.Name = "cmbResolution";
            // 
            // itmShowMesh
            // 
            this.itmShowMesh.Caption = "Mesh";
            this.itmShowMesh.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmShowMesh.Edit = this.chkShowMesh;
            this.itmShowMesh.EditWidth = 30;
            this.itmShowMesh.Id = 58;
            this.itmShowMesh.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
            this.itmShowMesh.Name = "itmShowMesh";
            this.itmShowMesh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmShowMesh.EditValueChanged += new System.EventHandler(this.itmShowSquares_EditValueChanged);
            // 
            // chkShowMesh
            // 
            this.chkShowMesh.AutoHeight = false;
            this.chkShowMesh.Caption = "";
            this.chkShowMesh.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkShowMesh.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.chkShowMesh.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkShowMesh.Name = "chkShowMesh";
            // 
            // itmShowGradation
            // 
            this.itmShowGradation.Caption = "Gradation";
            this.itmShowGradation.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmShowGradation.Edit = this.chkGradation;
            this.itmShowGradation.EditWidth = 30;
            this.itmShowGradation.Id = 59;
            this.itmShowGradation.Name = "itmShowGradation";
            this.itmShowGradation.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmShowGradation.EditValueChanged += new System.EventHandler(this.itmShowGradation_EditValueChanged);
            // 
            // chkGradation
            // 
            this.chkGradation.AutoHeight = false;
            this.chkGradation.Caption = "";
            this.chkGradation.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkGradation.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.chkGradation.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkGradation.Name = "chkGradation";
            // 
            // itmShowAxes
            // 
            this.itmShowAxes.Caption = "Axes";
            this.itmShowAxes.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmShowAxes.Edit = this.chkShowAxes;
            this.itmShowAxes.EditWidth = 30;
            this.itmShowAxes.Id = 65;
            this.itmShowAxes.Name = "itmShowAxes";
            this.itmShowAxes.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmShowAxes.EditValueChanged += new System.EventHandler(this.itmShowAxes_EditValueChanged);
            // 
            // chkShowAxes
            // 
            this.chkShowAxes.AutoHeight = false;
            this.chkShowAxes.Caption = "";
            this.chkShowAxes.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkShowAxes.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkShowAxes.Name = "chkShowAxes";
            // 
            // itmShowAreaCalc
            // 
            this.itmShowAreaCalc.Caption = "Area";
            this.itmShowAreaCalc.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmShowAreaCalc.Edit = this.chkShowAreaCalc;
            this.itmShowAreaCalc.EditWidth = 30;
            this.itmShowAreaCalc.Id = 66;
            this.itmShowAreaCalc.Name = "itmShowAreaCalc";
            this.itmShowAreaCalc.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmShowAreaCalc.EditValueChanged += new System.EventHandler(this.itmShowAreaCalc_EditValueChanged);
            // 
            // chkShowAreaCalc
            // 
            this.chkShowAreaCalc.AutoHeight = false;
            this.chkShowAreaCalc.Caption = "";
            this.chkShowAreaCalc.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkShowAreaCalc.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkShowAreaCalc.Name = "chkShowAreaCalc";
            // 
            // itmShowPlant
            // 
            this.itmShowPlant.Caption = "System";
            this.itmShowPlant.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmShowPlant.Edit = this.chkShowPlant;
            this.itmShowPlant.EditWidth = 30;
            this.itmShowPlant.Id = 71;
            this.itmShowPlant.Name = "itmShowPlant";
            this.itmShowPlant.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmShowPlant.EditValueChanged += new System.EventHandler(this.itmShowPlant_EditValueChanged);
            // 
            // chkShowPlant
            // 
            this.chkShowPlant.AutoHeight = false;
            this.chkShowPlant.Caption = "";
            this.chkShowPlant.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkShowPlant.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkShowPlant.Name = "chkShowPlant";
            // 
            // itmShowBackground
            // 
            this.itmShowBackground.Caption = "Background";
            this.itmShowBackground.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmShowBackground.Edit = this.chkShowBackground;
            this.itmShowBackground.EditWidth = 30;
            this.itmShowBackground.Id = 72;
            this.itmShowBackground.Name = "itmShowBackground";
            this.itmShowBackground.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmShowBackground.EditValueChanged += new System.EventHandler(this.itmShowBackground_EditValueChanged);
            // 
            // chkShowBackground
            // 
            this.chkShowBackground.AutoHeight = false;
            this.chkShowBackground.Caption = "";
            this.chkShowBackground.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkShowBackground.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkShowBackground.Name = "chkShowBackground";
            // 
            // itmShowSolid3D
            // 
            this.itmShowSolid3D.Caption = "Solid 3D";
            this.itmShowSolid3D.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmShowSolid3D.Edit = this.chkSolid3D;
            this.itmShowSolid3D.EditWidth = 30;
            this.itmShowSolid3D.Id = 90;
            this.itmShowSolid3D.Name = "itmShowSolid3D";
            this.itmShowSolid3D.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmShowSolid3D.EditValueChanged += new System.EventHandler(this.itmShowSolid3D_EditValueChanged);
            // 
            // chkSolid3D
            // 
            this.chkSolid3D.AutoHeight = false;
            this.chkSolid3D.Caption = "";
            this.chkSolid3D.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkSolid3D.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkSolid3D.Name = "chkSolid3D";
            // 
            // itmShowLighting
            // 
            this.itmShowLighting.Caption = "Lights";
            this.itmShowLighting.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmShowLighting.Edit = this.chkShowLighting;
            this.itmShowLighting.EditWidth = 30;
            this.itmShowLighting.Id = 88;
            this.itmShowLighting.Name = "itmShowLighting";
            this.itmShowLighting.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmShowLighting.EditValueChanged += new System.EventHandler(this.itmShowLighting_EditValueChanged);
            // 
            // chkShowLighting
            // 
            this.chkShowLighting.AutoHeight = false;
            this.chkShowLighting.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle1;
            this.chkShowLighting.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.chkShowLighting.Name = "chkShowLighting";
            // 
            // itmSelectLayers
            // 
            this.itmSelectLayers.Caption = "Layers";
            this.itmSelectLayers.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.itmSelectLayers.Edit = this.cmbSelectLayers;
            this.itmSelectLayers.EditWidth = 100;
            this.itmSelectLayers.Id = 98;
            this.itmSelectLayers.Name = "itmSelectLayers";
            this.itmSelectLayers.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmSelectLayers.Size = new System.Drawing.Size(150, 0);
            this.itmSelectLayers.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.itmSelectLayers.EditValueChanged += new System.EventHandler(this.itmSelectLayers_EditValueChanged);
            // 
            // cmbSelectLayers
            // 
            this.cmbSelectLayers.AutoHeight = false;
            this.cmbSelectLayers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSelectLayers.Name = "cmbSelectLayers";
            // 
            // itmAreaCalcTrasparency
            // 
            this.itmAreaCalcTrasparency.Caption = "Transparency";
            this.itmAreaCalcTrasparency.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmAreaCalcTrasparency.Edit = this.txtAreaCalcTrasparency;
            this.itmAreaCalcTrasparency.EditValue = "0";
            this.itmAreaCalcTrasparency.EditWidth = 100;
            this.itmAreaCalcTrasparency.Hint = "Area Transparency (0 no transparency)";
            this.itmAreaCalcTrasparency.Id = 105;
            this.itmAreaCalcTrasparency.Name = "itmAreaCalcTrasparency";
            this.itmAreaCalcTrasparency.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmAreaCalcTrasparency.Size = new System.Drawing.Size(120, 0);
            this.itmAreaCalcTrasparency.EditValueChanged += new System.EventHandler(this.itmAreaCalcTrasparency_EditValueChanged);
            // 
            // txtAreaCalcTrasparency
            // 
            this.txtAreaCalcTrasparency.AutoHeight = false;
            this.txtAreaCalcTrasparency.Name = "txtAreaCalcTrasparency";
            // 
            // itmAreaColor
            // 
            this.itmAreaColor.Caption = "Area Color";
            this.itmAreaColor.CategoryGuid = new System.Guid("49e19023-5a6c-4454-9bb0-ddc05a02867d");
            this.itmAreaColor.Edit = this.cmbAreaColor;
            this.itmAreaColor.Id = 112;
            this.itmAreaColor.Name = "itmAreaColor";
            this.itmAreaColor.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // cmbAreaColor
            // 
            this.cmbAreaColor.AutoHeight = false;
            this.cmbAreaColor.AutomaticColor = System.Drawing.Color.Black;
            this.cmbAreaColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAreaColor.Name = "cmbAreaColor";
            this.cmbAreaColor.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cmbAreaColor_CloseUp);
            // 
            // itmLightsSettings
            // 
            this.itmLightsSettings.Caption = "...";
            this.itmLightsSettings.CategoryGuid = new System.Guid("917a7c01-8ce5-4d42-89a8-7be23fcaa868");
            this.itmLightsSettings.Hint = "Light1 Settings";
            this.itmLightsSettings.Id = 113;
            this.itmLightsSettings.Name = "itmLightsSettings";
            this.itmLightsSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itmLightsSettings_ItemClick);
            // 
            // bar3DShapes
            // 
            this.bar3DShapes.BarName = "3D Shapes";
            this.bar3DShapes.DockCol = 5;
            this.bar3DShapes.DockRow = 1;
            this.bar3DShapes.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3DShapes.FloatLocation = new System.Drawing.Point(1420, 184);
            this.bar3DShapes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn3DShape),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn3DShapeEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn3DShapeDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn3DShapeMove)});
            this.bar3DShapes.Offset = 1297;
            this.bar3DShapes.Text = "3D Shapes";
            // 
            // btn3DShape
            // 
            this.btn3DShape.Caption = "Create 3D Shape";
            this.btn3DShape.CategoryGuid = new System.Guid("fa413dab-d70a-4ed5-9a79-0df4201322d9");
            this.btn3DShape.Id = 89;
            this.btn3DShape.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn3DShape.ImageOptions.Image")));
            this.btn3DShape.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btn3DShape.ImageOptions.LargeImage")));
            this.btn3DShape.Name = "btn3DShape";
            this.btn3DShape.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn3DBox_ItemClick);
            // 
            // btn3DShapeEdit
            // 
            this.btn3DShapeEdit.Caption = "Edit 3D Shape";
            this.btn3DShapeEdit.CategoryGuid = new System.Guid("fa413dab-d70a-4ed5-9a79-0df4201322d9");
            this.btn3DShapeEdit.Id = 93;
            this.btn3DShapeEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn3DShapeEdit.ImageOptions.Image")));
            this.btn3DShapeEdit.Name = "btn3DShapeEdit";
            this.btn3DShapeEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn3DBoxEdit_ItemClick);
            // 
            // btn3DShapeDelete
            // 
            this.btn3DShapeDelete.Caption = "Delete 3D Shape";
            this.btn3DShapeDelete.CategoryGuid = new System.Guid("fa413dab-d70a-4ed5-9a79-0df4201322d9");
            this.btn3DShapeDelete.Id = 95;
            this.btn3DShapeDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn3DShapeDelete.ImageOptions.Image")));
            this.btn3DShapeDelete.Name = "btn3DShapeDelete";
            this.btn3DShapeDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn3DShapeDelete_ItemClick);
            // 
            // btn3DShapeMove
            // 
            this.btn3DShapeMove.Caption = "Move";
            this.btn3DShapeMove.CategoryGuid = new System.Guid("fa413dab-d70a-4ed5-9a79-0df4201322d9");
            this.btn3DShapeMove.Id = 99;
            this.btn3DShapeMove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn3DShapeMove.ImageOptions.Image")));
            this.btn3DShapeMove.Name = "btn3DShapeMove";
            this.btn3DShapeMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn3DShapeMove_ItemClick);
            // 
            // barCommands
            // 
            this.barCommands.BarName = "CAD Inputs";
            this.barCommands.DockCol = 0;
            this.barCommands.DockRow = 1;
            this.barCommands.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barCommands.FloatLocation = new System.Drawing.Point(2308, 777);
            this.barCommands.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.txtCmdHint),
            new DevExpress.XtraBars.LinkPersistInfo(this.itmCommands)});
            this.barCommands.Offset = 1;
            this.barCommands.Text = "CAD Inputs";
            // 
            // txtCmdHint
            // 
            this.txtCmdHint.Caption = "...";
            this.txtCmdHint.CategoryGuid = new System.Guid("75bd4d06-aa01-4c90-b384-81949362203d");
            this.txtCmdHint.Id = 108;
            this.txtCmdHint.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCmdHint.ItemAppearance.Normal.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Information;
            this.txtCmdHint.ItemAppearance.Normal.Options.UseFont = true;
            this.txtCmdHint.ItemAppearance.Normal.Options.UseForeColor = true;
            this.txtCmdHint.Name = "txtCmdHint";
            // 
            // itmCommands
            // 
            this.itmCommands.AutoFillWidth = true;
            this.itmCommands.Caption = "Commands";
            this.itmCommands.CategoryGuid = new System.Guid("75bd4d06-aa01-4c90-b384-81949362203d");
            this.itmCommands.Description = "Commands";
            this.itmCommands.Edit = this.txtCmd2;
            this.itmCommands.Id = 91;
            this.itmCommands.Name = "itmCommands";
            this.itmCommands.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.itmCommands.EditValueChanged += new System.EventHandler(this.itmCommands_EditValueChanged);
            // 
            // txtCmd2
            // 
            this.txtCmd2.AutoHeight = false;
            this.txtCmd2.Name = "txtCmd2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1573, 70);
            this.barDockControlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BarDockControlTop_MouseMove);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 661);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1573, 43);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 70);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 591);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1573, 70);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 591);
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(0, "locknavigation_16x16.png");
            // 
            // mnuDelete2
            // 
            this.mnuDelete2.Caption = "Delete";
            this.mnuDelete2.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.mnuDelete2.Id = 23;
            this.mnuDelete2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuDelete2.ImageOptions.Image")));
            this.mnuDelete2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuDelete2.ImageOptions.LargeImage")));
            this.mnuDelete2.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.SystemColors.Highlight;
            this.mnuDelete2.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.mnuDelete2.Name = "mnuDelete2";
            this.mnuDelete2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mnuDelete2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDelete_ItemClick);
            // 
            // mnuModify2
            // 
            this.mnuModify2.Caption = "Modify";
            this.mnuModify2.CategoryGuid = new System.Guid("1c69629b-33ed-4421-9135-4d9cf86e9639");
            this.mnuModify2.Id = 24;
            this.mnuModify2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuModify2.ImageOptions.Image")));
            this.mnuModify2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuModify2.ImageOptions.LargeImage")));
            this.mnuModify2.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.SystemColors.Highlight;
            this.mnuModify2.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.mnuModify2.Name = "mnuModify2";
            this.mnuModify2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mnuModify2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuEditSelection_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Move";
            this.barSubItem1.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.barSubItem1.Id = 32;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // mnuMove2
            // 
            this.mnuMove2.Caption = "Move";
            this.mnuMove2.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuMove2.Id = 33;
            this.mnuMove2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuMove2.ImageOptions.Image")));
            this.mnuMove2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuMove2.ImageOptions.LargeImage")));
            this.mnuMove2.ItemAppearance.Hovered.BackColor = System.Drawing.SystemColors.Highlight;
            this.mnuMove2.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.mnuMove2.ItemInMenuAppearance.Hovered.BackColor = System.Drawing.SystemColors.Highlight;
            this.mnuMove2.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            this.mnuMove2.Name = "mnuMove2";
            this.mnuMove2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.mnuMove2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMove_ItemClick);
            // 
            // mnuDelete
            // 
            this.mnuDelete.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuDelete.Caption = "Delete";
            this.mnuDelete.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuDelete.Id = 34;
            this.mnuDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuDelete.ImageOptions.Image")));
            this.mnuDelete.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuDelete.ImageOptions.LargeImage")));
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDelete_ItemClick);
            // 
            // mnuEdit
            // 
            this.mnuEdit.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuEdit.Caption = "Edit ...";
            this.mnuEdit.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuEdit.Id = 35;
            this.mnuEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuEdit.ImageOptions.Image")));
            this.mnuEdit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuEdit.ImageOptions.LargeImage")));
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.mnuEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuEditSelection_ItemClick);
            // 
            // mnuMove
            // 
            this.mnuMove.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuMove.Caption = "Move";
            this.mnuMove.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuMove.Id = 36;
            this.mnuMove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuMove.ImageOptions.Image")));
            this.mnuMove.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuMove.ImageOptions.LargeImage")));
            this.mnuMove.Name = "mnuMove";
            this.mnuMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMove_ItemClick);
            // 
            // mnuCopy
            // 
            this.mnuCopy.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuCopy.Id = 39;
            this.mnuCopy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopy.ImageOptions.Image")));
            this.mnuCopy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuCopy.ImageOptions.LargeImage")));
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
            // 
            // mnuCreateMesh
            // 
            this.mnuCreateMesh.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuCreateMesh.Caption = "Create Mesh";
            this.mnuCreateMesh.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuCreateMesh.Id = 41;
            this.mnuCreateMesh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuCreateMesh.ImageOptions.Image")));
            this.mnuCreateMesh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuCreateMesh.ImageOptions.LargeImage")));
            this.mnuCreateMesh.Name = "mnuCreateMesh";
            this.mnuCreateMesh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCreateMesh_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "RotateY";
            this.barButtonItem2.CategoryGuid = new System.Guid("1d8667e8-2859-4b47-8356-c440364acba2");
            this.barButtonItem2.Id = 44;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "fffff";
            this.barCheckItem1.Id = 70;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // mnuLineSplit
            // 
            this.mnuLineSplit.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuLineSplit.Caption = "Split into half line";
            this.mnuLineSplit.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuLineSplit.Id = 74;
            this.mnuLineSplit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuLineSplit.ImageOptions.Image")));
            this.mnuLineSplit.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuLineSplit.ImageOptions.LargeImage")));
            this.mnuLineSplit.Name = "mnuLineSplit";
            this.mnuLineSplit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuLineSplit_ItemClick);
            // 
            // mnuReverseVertex
            // 
            this.mnuReverseVertex.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuReverseVertex.Caption = "Reverse line vertex";
            this.mnuReverseVertex.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuReverseVertex.Id = 75;
            this.mnuReverseVertex.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuReverseVertex.ImageOptions.Image")));
            this.mnuReverseVertex.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuReverseVertex.ImageOptions.LargeImage")));
            this.mnuReverseVertex.Name = "mnuReverseVertex";
            this.mnuReverseVertex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuReverseVertex_ItemClick);
            // 
            // mnuScaleFigure
            // 
            this.mnuScaleFigure.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuScaleFigure.Caption = "Scale selection";
            this.mnuScaleFigure.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuScaleFigure.Id = 76;
            this.mnuScaleFigure.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuScaleFigure.ImageOptions.Image")));
            this.mnuScaleFigure.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuScaleFigure.ImageOptions.LargeImage")));
            this.mnuScaleFigure.Name = "mnuScaleFigure";
            this.mnuScaleFigure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuScaleFigure_ItemClick);
            // 
            // mnuRotateFigure
            // 
            this.mnuRotateFigure.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuRotateFigure.Caption = "Rotate selection";
            this.mnuRotateFigure.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuRotateFigure.Id = 77;
            this.mnuRotateFigure.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuRotateFigure.ImageOptions.Image")));
            this.mnuRotateFigure.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuRotateFigure.ImageOptions.LargeImage")));
            this.mnuRotateFigure.Name = "mnuRotateFigure";
            this.mnuRotateFigure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuRotateFigure_ItemClick);
            // 
            // mnuMoveLineAnchored
            // 
            this.mnuMoveLineAnchored.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuMoveLineAnchored.Caption = "Anchor line and move";
            this.mnuMoveLineAnchored.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuMoveLineAnchored.Id = 78;
            this.mnuMoveLineAnchored.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuMoveLineAnchored.ImageOptions.Image")));
            this.mnuMoveLineAnchored.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuMoveLineAnchored.ImageOptions.LargeImage")));
            this.mnuMoveLineAnchored.Name = "mnuMoveLineAnchored";
            this.mnuMoveLineAnchored.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.mnuMoveLineAnchored.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMoveLineAnchored_ItemClick);
            // 
            // mnuJoinVertex
            // 
            this.mnuJoinVertex.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuJoinVertex.Caption = "Join vertex and move";
            this.mnuJoinVertex.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuJoinVertex.Id = 80;
            this.mnuJoinVertex.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuJoinVertex.ImageOptions.Image")));
            this.mnuJoinVertex.Name = "mnuJoinVertex";
            this.mnuJoinVertex.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.mnuJoinVertex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuJoinVertex_ItemClick);
            // 
            // mnuSplitIntersection
            // 
            this.mnuSplitIntersection.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuSplitIntersection.Caption = "Split into intersection";
            this.mnuSplitIntersection.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuSplitIntersection.Id = 82;
            this.mnuSplitIntersection.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuSplitIntersection.ImageOptions.Image")));
            this.mnuSplitIntersection.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuSplitIntersection.ImageOptions.LargeImage")));
            this.mnuSplitIntersection.Name = "mnuSplitIntersection";
            this.mnuSplitIntersection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSplitIntersection_ItemClick);
            // 
            // mnuChamfer
            // 
            this.mnuChamfer.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuChamfer.Caption = "Chamfer vertex";
            this.mnuChamfer.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuChamfer.Id = 84;
            this.mnuChamfer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuChamfer.ImageOptions.Image")));
            this.mnuChamfer.Name = "mnuChamfer";
            this.mnuChamfer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuChamfer_ItemClick);
            // 
            // mnuOffset
            // 
            this.mnuOffset.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuOffset.Caption = "Offset";
            this.mnuOffset.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuOffset.Id = 85;
            this.mnuOffset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuOffset.ImageOptions.Image")));
            this.mnuOffset.Name = "mnuOffset";
            this.mnuOffset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuOffset_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemTextEdit3;
            this.barEditItem1.Id = 87;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // mnuCreateShape3D
            // 
            this.mnuCreateShape3D.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuCreateShape3D.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            this.mnuCreateShape3D.Caption = "Create 3D Shape";
            this.mnuCreateShape3D.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuCreateShape3D.Id = 92;
            this.mnuCreateShape3D.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuCreateShape3D.ImageOptions.Image")));
            this.mnuCreateShape3D.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuCreateShape3D.ImageOptions.LargeImage")));
            this.mnuCreateShape3D.Name = "mnuCreateShape3D";
            this.mnuCreateShape3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCreateShape3D_ItemClick);
            // 
            // mnuEditShape3D
            // 
            this.mnuEditShape3D.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuEditShape3D.Caption = "Edit 3D Shape";
            this.mnuEditShape3D.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuEditShape3D.Id = 94;
            this.mnuEditShape3D.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditShape3D.ImageOptions.Image")));
            this.mnuEditShape3D.Name = "mnuEditShape3D";
            this.mnuEditShape3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuEditShape3D_ItemClick);
            // 
            // mnuDeleteShape3D
            // 
            this.mnuDeleteShape3D.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuDeleteShape3D.Caption = "Delete Shape 3D";
            this.mnuDeleteShape3D.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuDeleteShape3D.Id = 97;
            this.mnuDeleteShape3D.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeleteShape3D.ImageOptions.Image")));
            this.mnuDeleteShape3D.Name = "mnuDeleteShape3D";
            this.mnuDeleteShape3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuDeleteShape3D_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 100;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // mnuMoveShape3D
            // 
            this.mnuMoveShape3D.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuMoveShape3D.Caption = "Move Shape 3D";
            this.mnuMoveShape3D.CategoryGuid = new System.Guid("fa413dab-d70a-4ed5-9a79-0df4201322d9");
            this.mnuMoveShape3D.Id = 101;
            this.mnuMoveShape3D.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuMoveShape3D.ImageOptions.Image")));
            this.mnuMoveShape3D.Name = "mnuMoveShape3D";
            this.mnuMoveShape3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuMoveShape3D_ItemClick);
            // 
            // mnuAssignLyAndZ
            // 
            this.mnuAssignLyAndZ.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuAssignLyAndZ.Caption = "Assign Layer and Z";
            this.mnuAssignLyAndZ.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuAssignLyAndZ.Id = 106;
            this.mnuAssignLyAndZ.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuAssignLyAndZ.ImageOptions.Image")));
            this.mnuAssignLyAndZ.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuAssignLyAndZ.ImageOptions.LargeImage")));
            this.mnuAssignLyAndZ.Name = "mnuAssignLyAndZ";
            this.mnuAssignLyAndZ.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.mnuAssignLyAndZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAssignLyAndZ_ItemClick);
            // 
            // mnuEditPhysical
            // 
            this.mnuEditPhysical.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuEditPhysical.Caption = "Conductor Editor ...";
            this.mnuEditPhysical.CategoryGuid = new System.Guid("c068bced-f4db-46f3-a61d-63c6533b0325");
            this.mnuEditPhysical.Id = 107;
            this.mnuEditPhysical.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditPhysical.ImageOptions.Image")));
            this.mnuEditPhysical.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuEditPhysical.ImageOptions.LargeImage")));
            this.mnuEditPhysical.Name = "mnuEditPhysical";
            this.mnuEditPhysical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuEditPhysical_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "barSubItem2";
            this.barSubItem2.Id = 114;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // mnuCutIntersection
            // 
            this.mnuCutIntersection.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuCutIntersection.Caption = "Cut into intersection";
            this.mnuCutIntersection.Id = 115;
            this.mnuCutIntersection.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuCutIntersection.ImageOptions.Image")));
            this.mnuCutIntersection.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuCutIntersection.ImageOptions.LargeImage")));
            this.mnuCutIntersection.Name = "mnuCutIntersection";
            this.mnuCutIntersection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCutIntersection_ItemClick);
            // 
            // mnuFillet
            // 
            this.mnuFillet.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuFillet.Caption = "Round vertex";
            this.mnuFillet.Id = 119;
            this.mnuFillet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuRoundVertex.ImageOptions.Image")));
            this.mnuFillet.Name = "mnuFillet";
            this.mnuFillet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuFillet_ItemClick);
            // 
            // mnuArray
            // 
            this.mnuArray.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
            this.mnuArray.Caption = "Array...";
            this.mnuArray.Id = 121;
            this.mnuArray.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuArray.ImageOptions.Image")));
            this.mnuArray.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuArray.ImageOptions.LargeImage")));
            this.mnuArray.Name = "mnuArray";
            this.mnuArray.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCreateArray_ItemClick);
            // 
            // mnuUngroupLines
            // 
            this.mnuUngroupLines.Caption = "Ungroup Lines";
            this.mnuUngroupLines.Id = 122;
            this.mnuUngroupLines.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuUngroupLines.ImageOptions.Image")));
            this.mnuUngroupLines.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuUngroupLines.ImageOptions.LargeImage")));
            this.mnuUngroupLines.Name = "mnuUngroupLines";
            this.mnuUngroupLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuUngroupLines_ItemClick);
            // 
            // mnuGroupLines
            // 
            this.mnuGroupLines.Caption = "Group Lines";
            this.mnuGroupLines.Id = 123;
            this.mnuGroupLines.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuGroupLines.ImageOptions.Image")));
            this.mnuGroupLines.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("mnuGroupLines.ImageOptions.LargeImage")));
            this.mnuGroupLines.Name = "mnuGroupLines";
            this.mnuGroupLines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGroupLines_ItemClick);
            // 
            // mnuExtend
            // 
            this.mnuExtend.Caption = "Extend";
            this.mnuExtend.Id = 124;
            this.mnuExtend.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mnuExtend.ImageOptions.Image")));
            this.mnuExtend.Name = "mnuExtend";
            this.mnuExtend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuExtend_ItemClick);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // cmbLayerEx
            // 
            this.cmbLayerEx.AutoHeight = false;
            this.cmbLayerEx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLayerEx.EditValueType = DevExpress.XtraEditors.Repository.EditValueTypeCollection.List;
            this.cmbLayerEx.Name = "cmbLayerEx";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // mnuSelection
            // 
            this.mnuSelection.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEditPhysical),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuMove),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAssignLyAndZ),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuLineSplit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSplitIntersection),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCutIntersection),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuReverseVertex),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuMoveLineAnchored),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGroupLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuUngroupLines),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuScaleFigure, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuRotateFigure),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuJoinVertex),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuExtend),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuChamfer),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFillet),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuOffset),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuArray)});
            this.mnuSelection.Manager = this.barManager1;
            this.mnuSelection.Name = "mnuSelection";
            // 
            // mnuShape3D
            // 
            this.mnuShape3D.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCreateMesh),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCreateShape3D, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEditShape3D),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuDeleteShape3D),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuMoveShape3D)});
            this.mnuShape3D.Manager = this.barManager1;
            this.mnuShape3D.Name = "mnuShape3D";
            // 
            // toolTipController1
            // 
            this.toolTipController1.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController1_BeforeShow);
            // 
            // mnuDrawing
            // 
            this.mnuDrawing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLineLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLinegroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRectangle),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnArc),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCircle),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRod),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCreateMesh, true)});
            this.mnuDrawing.Manager = this.barManager1;
            this.mnuDrawing.Name = "mnuDrawing";
            // 
            // repositoryItemTextEdit6
            // 
            this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            // 
            // XglDrawBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "XglDrawBox";
            this.Size = new System.Drawing.Size(1573, 704);
            this.Load += new System.EventHandler(this.XglCadBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.XglDrawBox_Paint);
            this.Enter += new System.EventHandler(this.XglDrawBox_Enter);
            this.Resize += new System.EventHandler(this.openGLControl1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbViewsEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbViews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBackcolor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrameRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinVerticalRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowMesh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGradation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAxes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAreaCalc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowPlant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSolid3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowLighting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSelectLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaCalcTrasparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCmd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLayerEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuShape3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuDrawing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
