/*
 * Shows the project's LibConstantsEN records in an editable banded grid bound through a
 * BindingSource. On load the form enables the group panel, binds the data context's local entity
 * set and then applies translated captions and tooltips. Navigator buttons tagged "Print" or
 * "PrintAll" are routed through CustomAction to the library print helpers. Deleting removes the
 * selected entities from the context's local set and marks the project modified, without saving
 * here. Row validation checks only the column that has focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

using System.Data.SqlClient;
using System.Data.Entity.Validation;
using XGSLabGlobals;
using XGSLabData.db;
using ValvoZa;
using System.Data.Entity;
using DevExpress.XtraEditors.DXErrorProvider;


namespace A {
	public class DNN : KNN
	{
		IContainer components;

		#region Constructor
		public DNN()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Hands the project and the Thermocouple library form type to the base form before the
		/// controls are built.
		/// </summary>
		public DNN(IApplication project) : base(project, XGSLabGlobals.Enums.LibFormsType.Thermocouple)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The names this window's code and designer give to the application object (CD's diy) and
		/// to the base grid form's controls (DataEntryForm); the designer sets them up as KNN's and FXN's set
		/// djd, dji, djj, djk and djp (same grid appearance, same navigator image indexes and image
		/// list djn), and navPrint gets the text and image FXN gives djh.
		/// </summary>
		IApplication Project => diy;
		/// <summary>Flags the unsaved change of the rows just removed (the project's MarkModified).</summary>
		void SetModified() => Project.MarkModified();
		/// <summary>
		/// Read-only aliases for the base form's controls, used by the handlers and designer code
		/// below; each getter reads the base field on every access.
		/// </summary>
		BindingSource bsMain => djd;
		DevExpress.XtraGrid.GridControl grdLib => dji;
		GridView gvMain => djj;
		PanelControl navRcrd => djk;
		DataNavigator navLib => djp;
		ToolStripMenuItem navPrint => djh;
		#endregion Constructor

		#region Loading Data
		void F1120_Load(object sender, EventArgs e)
		{
			// Overrides the designer, which turns the group panel off.
			gvMain.OptionsView.ShowGroupPanel = true;
			// Binding happens before translation; RefreshData ignores its argument, so null is
			// accepted.
			RefreshData(null);

			#region Translations
			AddTranslations();
			// Removes the new-item row that the designer places at the bottom of gvMain.
			gvMain.OptionsView.NewItemRowPosition= DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
			this.Text=Project.Language.O(61034);
			navPrint.Text = Project.Language.O(61202);
			navPrint.Image = (System.Drawing.Image)OZ.Clear_16x16;
			#endregion Translations

		}
		public override void RefreshData(NavigatorButtonClickEventArgs e)
		{
			try
			{
				// With no open project or data context the method returns quietly and leaves the
				// current binding as it was.
				if ((Project.Project == null)) {
					return;
				}
				if ((Project.Project.ctx == null)) {
					return;
				}
				// Load pulls the table into the context's Local cache; ToBindingList then gives
				// the grid a list kept in step with that cache, so grid edits and removals reach
				// the context.
				Project.Project.ctx.LibConstantsEN.Load();
				// Clearing the data source first makes the BindingSource drop its current list
				// before it takes the new one.
				bsMain.DataSource = null;
				bsMain.DataSource = Project.Project.ctx.LibConstantsEN.Local.ToBindingList();

				gvMain.RefreshData();
			}
			catch (Exception ex) {
				((CD)this).RN(ex);
			}
		}
		void AddCustomButtonsToNavigatorPopup()
		{
			NavigatorCustomButton btnPrt = navLib.Buttons.CustomButtons.Add();
			btnPrt.Tag = "Print";
			btnPrt.Hint = Project.Language.O(61220);
			btnPrt.ImageIndex = 12;

			NavigatorCustomButton btnPrtAll = navLib.Buttons.CustomButtons.Add();
			btnPrtAll.Tag = "PrintAll";
			btnPrtAll.Hint = Project.Language.O(61233);
			btnPrtAll.ImageIndex = 13;


		}
		public override void CustomAction(NavigatorButtonClickEventArgs e)
		{
			base.CustomAction(e);

			// Base handling runs first; the tag strings must match the Tag values given to the
			// custom buttons.
			if (e.Button.Tag.ToString()=="Print")
				{ ValvoZa.LibUtils.PrintAsRichText(Project, XGSLabGlobals.Enums.LibFormsType.Thermocouple); return; }


			if (e.Button.Tag.ToString()=="PrintAll")
				{ bool bb = ValvoZa.LibUtils.PrintAll(Project, XGSLabGlobals.Enums.LibFormsType.Thermocouple);
				// Only PrintAll rebinds the grid afterwards; Print returns without reloading.
				RefreshData(null);
				return;
				}
		}
		#endregion Loading Data

		#region Loading Data in the Bands
		void AddTranslations()
		{
			#region Translations
			#region Columns
			// Precondition: grvMain must contain columns with each field name below and bands with
			// exactly these names, because ColumnByFieldName or SingleOrDefault returning null
			// would throw here.
			var cl = grvMain;

			cl.Columns.ColumnByFieldName("Description").Caption = Project.Language.O(22002) +":";

			cl.Columns.ColumnByFieldName("Type").ToolTip			= Project.Language.O(61358);

			cl.Columns.ColumnByFieldName("Beta").ToolTip			= Project.Language.O(61365);
			cl.Columns.ColumnByFieldName("K").ToolTip				= Project.Language.O(61372);
			cl.Columns.ColumnByFieldName("Tmax").ToolTip			= Project.Language.O(61379);
			cl.Columns.ColumnByFieldName("Tambient").ToolTip		= Project.Language.O(61386);
			cl.Columns.ColumnByFieldName("Accuracy").ToolTip		= Project.Language.O(61393);


			// Accuracy and Type have no caption in the designer and get their only captions here.
			cl.Columns.ColumnByFieldName("Accuracy").Caption = Project.Language.O(61063);
			cl.Columns.ColumnByFieldName("Type").Caption = Project.Language.O(61070);

			cl.Bands.SingleOrDefault(b=>b.Name == "bandEssay").Caption =					Project.Language.O(120);
			cl.Bands.SingleOrDefault(b=>b.Name == "bandDefinition").Caption =				Project.Language.O(16199);
			cl.Bands.SingleOrDefault(b=>b.Name == "bandGeneralCalPoints").Caption =			Project.Language.O(4527);
			

			gvMain.Invalidate();
			#endregion Columns	
			#endregion Translations
		}

		#endregion Loading Data in the Bands

		#region Deleting Data
		void BtnDelete_Click(object sender, EventArgs e)
		{
			this.AN();
		}
		public override void AN()
		{
			// Works on grvMain, the grid's MainView, where multi-select is enabled.
			GridView view = grvMain;
			int[] selectedRows = view.GetSelectedRows();
			// With nothing selected it returns before asking the user anything.
			if (selectedRows.Length == 0) {
				return;
			}
			if (!VL.O(Project.Language.O("Delete the selected records?"), "")) {
				return;
			}
			ProjectInfo projectInfo = YB.GetProjectInfo(Project);
			Project.MainWindow.ShowWaitForm();

			// All row handles are turned into entities before any removal, because removing rows
			// changes which row each handle points to.
			var rowsToDelete = new List<LibConstantsEN>();
			foreach (int rowHandle in selectedRows) {
				var row = (LibConstantsEN)view.GetRow(rowHandle);
				rowsToDelete.Add(row);
			}

			// Change detection is switched off for the removal loop and switched back on after it.
			Project.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
			foreach (var row in rowsToDelete) {
				bool removed = Project.Project.ctx.LibConstantsEN.Local.Remove(row);
			}
			Project.Project.ctx.Configuration.AutoDetectChangesEnabled = true;

			// The rows are only removed from the context here; writing them to the database is
			// left to whatever saves the project.
			SetModified();
			view.RefreshData();
			Project.MainWindow.CloseWaitForm();
		}
		#endregion Deleting Data

		#region Control Events
		void GvMain_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
		{
			BVN.O(sender, e);
		}
		void GridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
		{
			// Raised after ValidateRow returns false; it shows the translated message instead of
			// throwing.
			e.ExceptionMode = ExceptionMode.DisplayError;
			e.ErrorText = Project.Language.O(64287);
		}
		void GridView1_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			var view = sender as GridView;
			var row = view.GetRow(e.RowHandle) as LibConstantsEN;
			// A row handle whose row is not a LibConstantsEN, such as null, counts as valid.
			e.Valid = ValidateRow(sender, row);
		}
		/// <summary>
		/// Clears earlier column errors, then tests only the focused field. Example: with focus on
		/// Beta and Beta = -1, Beta is marked and the row is invalid. With focus on Description, a
		/// negative K passes. Description fails when it is null or "".
		/// </summary>
		bool ValidateRow(object sender, LibConstantsEN row)
		{
			var view = sender as GridView;
			if (row == null) {
				return true;
			}

			view.ClearColumnErrors();

			GridColumn gcol;

			if (view.FocusedColumn.FieldName == "Description")
			{
				if (row.Description == "" || row.Description == null) {

					// The column that receives the error comes from VR.O for the focused field
					// name.
					gcol = VR.O(view, view.FocusedColumn.FieldName);
					view.SetColumnError(gcol, Project.Language.O(64287));
					return false;
				}

			}

			else if (view.FocusedColumn.FieldName == "Beta")
			{
				if (row.Beta < 0) {
					gcol = VR.O(view, view.FocusedColumn.FieldName);
					view.SetColumnError(gcol, Project.Language.O(64287));
					return false;
				}
			}


			else if (view.FocusedColumn.FieldName == "K")
			{
				if (row.K < 0) {
					gcol = VR.O(view, view.FocusedColumn.FieldName);
					view.SetColumnError(gcol, Project.Language.O(64287));
					return false;
				}
			}

			return true;
		}
		void GridView1_NewRow(object sender, AddingNewEventArgs e)
		{
			// Wired to bsMain.AddingNew. These defaults pass ValidateRow: the description is not
			// empty, and K = 226 and Beta = 234.5 are not negative.
			e.NewObject = new LibConstantsEN
			{ 
				Description = "New entry",
				Tambient = 40,
				Tmax = 250,
				K = 226,
				Beta = 234.5f
			};
		}
		
		#endregion Control Events

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			// The designer's components are disposed before the base form releases its own
			// resources.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region Windows Form Designer generated code
		DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		DevExpress.XtraGrid.Columns.GridColumn gvmCalPtsId;
		DevExpress.XtraGrid.Columns.GridColumn gvmNiDet;
		DevExpress.XtraGrid.Columns.GridColumn gvmType;
		DevExpress.XtraGrid.Columns.GridColumn gvmBeta;
		DevExpress.XtraGrid.Columns.GridColumn gvmK;
		DevExpress.XtraGrid.Columns.GridColumn gvmTmax;
		DevExpress.XtraGrid.Columns.GridColumn gvmTm;
		DevExpress.XtraGrid.Columns.GridColumn gvmConstType;
		DevExpress.XtraGrid.Columns.GridColumn gvmManufacturersName;
		DevExpress.XtraGrid.Columns.GridColumn gvmTr;
		DevExpress.XtraGrid.Columns.GridColumn gvmExpectedRadiationTmin;
		DevExpress.XtraGrid.Columns.GridColumn gvmExpectedRadiationTmax;
		DevExpress.XtraGrid.Columns.GridColumn gvmEssay;
		DevExpress.XtraGrid.Columns.GridColumn gvmEssayIdNum;
		DevExpress.XtraGrid.Columns.GridColumn gvmIEC584_45_Size;
		DevExpress.XtraGrid.Columns.GridColumn gvmIEC584_45_L;
		DevExpress.XtraGrid.Columns.GridColumn gvmIEC584_45_Nf;
		DevExpress.XtraGrid.Columns.GridColumn gvmIEC584_45_Gf;
		DevExpress.XtraGrid.Columns.GridColumn gvmIEC584_45_Ngf;
		DevExpress.XtraGrid.Columns.GridColumn gvmIEC584_45_Rf;
		DevExpress.XtraGrid.Columns.GridColumn gvmIEC584_45_Nxf;
		DevExpress.XtraGrid.Columns.GridColumn gvmIEC584_45_Type;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridView grvMain;
		DevExpress.XtraGrid.Views.BandedGrid.GridBand bandEssay;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bgcDescription;
		DevExpress.XtraGrid.Views.BandedGrid.GridBand bandDefinition;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gvbK;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gvbBeta;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gvbTambient;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gvbTmax;
		DevExpress.XtraGrid.Views.BandedGrid.GridBand bandGeneralCalPoints;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gvbAccuracy;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gvbType;
		DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gvbId;
		/// <summary>
		/// Builds grvMain with three bands, Essay (Id, Description), Definition (K, Beta, Tambient,
		/// Tmax) and GeneralCal Points (Accuracy, Type), and makes it grdLib's MainView. Also wires
		/// the load, validation, indicator-drawing and AddingNew handlers. AddTranslations looks up
		/// these field and band names, so renaming them here breaks it.
		/// </summary>
		void InitializeComponent()
		{
			var levelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			var repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DNN));
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.gvmCalPtsId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmNiDet = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmBeta = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmK = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmTmax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmTm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmConstType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmManufacturersName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmTr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmExpectedRadiationTmin = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmExpectedRadiationTmax = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmEssay = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmEssayIdNum = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmIEC584_45_Size = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmIEC584_45_L = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmIEC584_45_Nf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmIEC584_45_Gf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmIEC584_45_Ngf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmIEC584_45_Rf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmIEC584_45_Nxf = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvmIEC584_45_Type = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grvMain = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
			this.bandEssay = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gvbId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bgcDescription = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandDefinition = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gvbK = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gvbBeta = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gvbTambient = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gvbTmax = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.bandGeneralCalPoints = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gvbAccuracy = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gvbType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			((System.ComponentModel.ISupportInitialize)(this.bsMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdLib)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navRcrd)).BeginInit();
			this.navRcrd.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvMain)).BeginInit();
			this.SuspendLayout();
			// 
			// bsMain
			// 
			this.bsMain.DataSource = typeof(XGSLabData.db.LibConstantsEN);
			this.bsMain.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.GridView1_NewRow);
			// 
			// grdLib
			// 
			this.grdLib.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.First.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.grdLib.EmbeddedNavigator.Buttons.Remove.Visible = false;
			levelNode1.RelationName = "TransducerInfoEN";
			this.grdLib.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            levelNode1});
			this.grdLib.MainView = this.grvMain;
			this.grdLib.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit2,
            this.repositoryItemButtonEdit1});
			this.grdLib.Size = new System.Drawing.Size(902, 362);
			this.grdLib.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvMain});
			// 
			// gvMain
			// 
			this.gvMain.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.gvMain.Appearance.EvenRow.Options.UseBackColor = true;
			this.gvMain.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
			this.gvMain.Appearance.OddRow.Options.UseBackColor = true;
			this.gvMain.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gvMain.Appearance.Row.Options.UseForeColor = true;
			this.gvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.gvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.gvMain.OptionsNavigation.AutoFocusNewRow = true;
			this.gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvMain.OptionsSelection.MultiSelect = true;
			this.gvMain.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gvMain.OptionsView.ShowGroupPanel = false;
			// 
			// navRcrd
			// 
			this.navRcrd.Size = new System.Drawing.Size(902, 28);
			// 
			// imageCollection1
			// 
			this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			this.djn.Images.SetKeyName(0, "Image00");
			this.djn.Images.SetKeyName(1, "Image01");
			this.djn.Images.SetKeyName(2, "Image02");
			this.djn.Images.SetKeyName(3, "Image03");
			this.djn.Images.SetKeyName(4, "Image04");
			this.djn.Images.SetKeyName(5, "Image05");
			this.djn.Images.SetKeyName(6, "Image06");
			this.djn.Images.SetKeyName(7, "Image07");
			this.djn.Images.SetKeyName(8, "Image08");
			this.djn.Images.SetKeyName(9, "Image09");
			this.djn.Images.SetKeyName(10, "Image10");
			this.djn.Images.SetKeyName(11, "Image11");
			this.djn.Images.SetKeyName(12, "Image12");
			this.djn.Images.SetKeyName(13, "Image13");
			this.djn.Images.SetKeyName(14, "Image14");
			this.djn.Images.SetKeyName(15, "Image15");
			this.djn.Images.SetKeyName(16, "Image16");
			this.djn.Images.SetKeyName(17, "Image17");
			this.djn.Images.SetKeyName(18, "Image18");
			this.djn.Images.SetKeyName(19, "Image19");
			this.djn.Images.SetKeyName(20, "Image20");
			this.djn.Images.SetKeyName(21, "Image21");
			// 
			// navLib
			// 
			this.navLib.Buttons.Append.ImageIndex = 4;
			this.navLib.Buttons.CancelEdit.ImageIndex = 8;
			this.navLib.Buttons.CancelEdit.Visible = false;
			this.navLib.Buttons.EndEdit.ImageIndex = 11;
			this.navLib.Buttons.First.ImageIndex = 0;
			this.navLib.Buttons.ImageList = this.djn;
			this.navLib.Buttons.Last.ImageIndex = 3;
			this.navLib.Buttons.Next.ImageIndex = 1;
			this.navLib.Buttons.NextPage.Visible = false;
			this.navLib.Buttons.Prev.ImageIndex = 2;
			this.navLib.Buttons.PrevPage.Visible = false;
			this.navLib.Buttons.Remove.ImageIndex = 5;
			// 
			// repositoryItemMemoEdit1
			// 
			repositoryItemButtonEdit2.AutoHeight = false;
			repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			repositoryItemButtonEdit2.Name = "repositoryItemMemoEdit1";
			// 
			// repositoryItemButtonEdit1
			// 
			this.repositoryItemButtonEdit1.AutoHeight = false;
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// gvmCalPtsId
			// 
			this.gvmCalPtsId.FieldName = "Id";
			this.gvmCalPtsId.Name = "gvmCalPtsId";
			// 
			// gvmNiDet
			// 
			this.gvmNiDet.FieldName = "Description";
			this.gvmNiDet.Name = "gvmNiDet";
			this.gvmNiDet.Visible = true;
			this.gvmNiDet.VisibleIndex = 0;
			// 
			// gvmType
			// 
			this.gvmType.Caption = "K";
			this.gvmType.FieldName = "K";
			this.gvmType.Name = "gvmType";
			this.gvmType.Visible = true;
			this.gvmType.VisibleIndex = 1;
			// 
			// gvmBeta
			// 
			this.gvmBeta.Caption = "Beta";
			this.gvmBeta.FieldName = "Beta";
			this.gvmBeta.Name = "gvmBeta";
			this.gvmBeta.Visible = true;
			this.gvmBeta.VisibleIndex = 2;
			// 
			// gvmK
			// 
			this.gvmK.Caption = "Tmax";
			this.gvmK.FieldName = "Tmax";
			this.gvmK.Name = "gvmK";
			this.gvmK.Visible = true;
			this.gvmK.VisibleIndex = 4;
			// 
			// gvmTmax
			// 
			this.gvmTmax.Caption = "Tm";
			this.gvmTmax.FieldName = "Tambient";
			this.gvmTmax.Name = "gvmTmax";
			this.gvmTmax.Visible = true;
			this.gvmTmax.VisibleIndex = 3;
			// 
			// gvmTm
			// 
			this.gvmTm.FieldName = "Accuracy";
			this.gvmTm.Name = "gvmTm";
			this.gvmTm.Visible = true;
			this.gvmTm.VisibleIndex = 5;
			// 
			// gvmConstType
			// 
			this.gvmConstType.FieldName = "Type";
			this.gvmConstType.Name = "gvmConstType";
			this.gvmConstType.Visible = true;
			this.gvmConstType.VisibleIndex = 6;
			// 
			// gvmManufacturersName
			// 
			this.gvmManufacturersName.FieldName = "Id";
			this.gvmManufacturersName.Name = "gvmManufacturersName";
			this.gvmManufacturersName.Visible = true;
			this.gvmManufacturersName.VisibleIndex = 0;
			// 
			// gvmTr
			// 
			this.gvmTr.FieldName = "Description";
			this.gvmTr.Name = "gvmTr";
			this.gvmTr.Visible = true;
			this.gvmTr.VisibleIndex = 1;
			// 
			// gvmExpectedRadiationTmin
			// 
			this.gvmExpectedRadiationTmin.FieldName = "K";
			this.gvmExpectedRadiationTmin.Name = "gvmExpectedRadiationTmin";
			this.gvmExpectedRadiationTmin.Visible = true;
			this.gvmExpectedRadiationTmin.VisibleIndex = 2;
			// 
			// gvmExpectedRadiationTmax
			// 
			this.gvmExpectedRadiationTmax.FieldName = "Beta";
			this.gvmExpectedRadiationTmax.Name = "gvmExpectedRadiationTmax";
			this.gvmExpectedRadiationTmax.Visible = true;
			this.gvmExpectedRadiationTmax.VisibleIndex = 3;
			// 
			// gvmEssay
			// 
			this.gvmEssay.FieldName = "Accuracy";
			this.gvmEssay.Name = "gvmEssay";
			this.gvmEssay.Visible = true;
			this.gvmEssay.VisibleIndex = 6;
			// 
			// gvmEssayIdNum
			// 
			this.gvmEssayIdNum.FieldName = "Type";
			this.gvmEssayIdNum.Name = "gvmEssayIdNum";
			this.gvmEssayIdNum.Visible = true;
			this.gvmEssayIdNum.VisibleIndex = 7;
			// 
			// gvmIEC584_45_Size
			// 
			this.gvmIEC584_45_Size.FieldName = "Id";
			this.gvmIEC584_45_Size.Name = "gvmIEC584_45_Size";
			this.gvmIEC584_45_Size.Visible = true;
			this.gvmIEC584_45_Size.VisibleIndex = 0;
			// 
			// gvmIEC584_45_L
			// 
			this.gvmIEC584_45_L.FieldName = "Description";
			this.gvmIEC584_45_L.Name = "gvmIEC584_45_L";
			this.gvmIEC584_45_L.Visible = true;
			this.gvmIEC584_45_L.VisibleIndex = 1;
			// 
			// gvmIEC584_45_Nf
			// 
			this.gvmIEC584_45_Nf.FieldName = "K";
			this.gvmIEC584_45_Nf.Name = "gvmIEC584_45_Nf";
			this.gvmIEC584_45_Nf.Visible = true;
			this.gvmIEC584_45_Nf.VisibleIndex = 2;
			// 
			// gvmIEC584_45_Gf
			// 
			this.gvmIEC584_45_Gf.FieldName = "Beta";
			this.gvmIEC584_45_Gf.Name = "gvmIEC584_45_Gf";
			this.gvmIEC584_45_Gf.Visible = true;
			this.gvmIEC584_45_Gf.VisibleIndex = 3;
			// 
			// gvmIEC584_45_Ngf
			// 
			this.gvmIEC584_45_Ngf.FieldName = "Tambient";
			this.gvmIEC584_45_Ngf.Name = "gvmIEC584_45_Ngf";
			this.gvmIEC584_45_Ngf.Visible = true;
			this.gvmIEC584_45_Ngf.VisibleIndex = 4;
			// 
			// gvmIEC584_45_Rf
			// 
			this.gvmIEC584_45_Rf.FieldName = "Tmax";
			this.gvmIEC584_45_Rf.Name = "gvmIEC584_45_Rf";
			this.gvmIEC584_45_Rf.Visible = true;
			this.gvmIEC584_45_Rf.VisibleIndex = 5;
			// 
			// gvmIEC584_45_Nxf
			// 
			this.gvmIEC584_45_Nxf.FieldName = "Accuracy";
			this.gvmIEC584_45_Nxf.Name = "gvmIEC584_45_Nxf";
			this.gvmIEC584_45_Nxf.Visible = true;
			this.gvmIEC584_45_Nxf.VisibleIndex = 6;
			// 
			// gvmIEC584_45_Type
			// 
			this.gvmIEC584_45_Type.FieldName = "Type";
			this.gvmIEC584_45_Type.Name = "gvmIEC584_45_Type";
			this.gvmIEC584_45_Type.Visible = true;
			this.gvmIEC584_45_Type.VisibleIndex = 7;
			// 
			// grvMain
			// 
			this.grvMain.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.grvMain.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grvMain.Appearance.EvenRow.Options.UseBackColor = true;
			this.grvMain.Appearance.EvenRow.Options.UseForeColor = true;
			this.grvMain.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.grvMain.Appearance.FocusedRow.Options.UseFont = true;
			this.grvMain.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
			this.grvMain.Appearance.OddRow.Options.UseBackColor = true;
			this.grvMain.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grvMain.Appearance.Row.Options.UseForeColor = true;
			this.grvMain.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.grvMain.Appearance.SelectedRow.Options.UseFont = true;
			this.grvMain.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.bandEssay,
            this.bandDefinition,
            this.bandGeneralCalPoints});
			this.grvMain.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gvbId,
            this.bgcDescription,
            this.gvbK,
            this.gvbBeta,
            this.gvbTambient,
            this.gvbTmax,
            this.gvbAccuracy,
            this.gvbType});
			this.grvMain.GridControl = this.grdLib;
			this.grvMain.Name = "grvMain";
			this.grvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.grvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.grvMain.OptionsNavigation.AutoFocusNewRow = true;
			this.grvMain.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grvMain.OptionsSelection.MultiSelect = true;
			this.grvMain.OptionsView.ColumnAutoWidth = false;
			this.grvMain.OptionsView.EnableAppearanceEvenRow = true;
			this.grvMain.OptionsView.EnableAppearanceOddRow = true;
			this.grvMain.OptionsView.ShowGroupPanel = false;
			this.grvMain.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GvMain_CustomDrawRowIndicator);
			this.grvMain.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.GridView1_InvalidRowException);
			this.grvMain.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridView1_ValidateRow);
			// 
			// bandEssay
			// 
			this.bandEssay.Caption = "Essay";
			this.bandEssay.Columns.Add(this.gvbId);
			this.bandEssay.Columns.Add(this.bgcDescription);
			this.bandEssay.Name = "bandEssay";
			this.bandEssay.VisibleIndex = 0;
			this.bandEssay.Width = 150;
			// 
			// gvbId
			// 
			this.gvbId.AppearanceCell.BackColor = System.Drawing.Color.White;
			this.gvbId.AppearanceCell.Options.UseBackColor = true;
			this.gvbId.Caption = "Id";
			this.gvbId.FieldName = "Id";
			this.gvbId.Name = "Id";
			this.gvbId.OptionsColumn.ReadOnly = true;
			this.gvbId.Width = 100;
			// 
			// bgcDescription
			// 
			this.bgcDescription.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bgcDescription.AppearanceCell.Options.UseBackColor = true;
			this.bgcDescription.Caption = "Description";
			this.bgcDescription.FieldName = "Description";
			this.bgcDescription.Name = "bgcDescription";
			this.bgcDescription.OptionsColumn.FixedWidth = true;
			this.bgcDescription.Visible = true;
			this.bgcDescription.Width = 150;
			// 
			// bandDefinition
			// 
			this.bandDefinition.Caption = "Definition";
			this.bandDefinition.Columns.Add(this.gvbK);
			this.bandDefinition.Columns.Add(this.gvbBeta);
			this.bandDefinition.Columns.Add(this.gvbTambient);
			this.bandDefinition.Columns.Add(this.gvbTmax);
			this.bandDefinition.Name = "bandDefinition";
			this.bandDefinition.VisibleIndex = 1;
			this.bandDefinition.Width = 400;
			// 
			// gvbK
			// 
			this.gvbK.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.gvbK.AppearanceCell.Options.UseBackColor = true;
			this.gvbK.Caption = "Under the ITS-90";
			this.gvbK.FieldName = "K";
			this.gvbK.Name = "gvbK";
			this.gvbK.OptionsColumn.FixedWidth = true;
			this.gvbK.Visible = true;
			this.gvbK.Width = 100;
			// 
			// gvbBeta
			// 
			this.gvbBeta.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.gvbBeta.AppearanceCell.Options.UseBackColor = true;
			this.gvbBeta.Caption = "Beta";
			this.gvbBeta.FieldName = "Beta";
			this.gvbBeta.Name = "gvbBeta";
			this.gvbBeta.OptionsColumn.FixedWidth = true;
			this.gvbBeta.Visible = true;
			this.gvbBeta.Width = 100;
			// 
			// gvbTambient
			// 
			this.gvbTambient.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.gvbTambient.AppearanceCell.Options.UseBackColor = true;
			this.gvbTambient.Caption = "Tm";
			this.gvbTambient.FieldName = "Tambient";
			this.gvbTambient.Name = "gvbTambient";
			this.gvbTambient.OptionsColumn.FixedWidth = true;
			this.gvbTambient.Visible = true;
			this.gvbTambient.Width = 100;
			// 
			// gvbTmax
			// 
			this.gvbTmax.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.gvbTmax.AppearanceCell.Options.UseBackColor = true;
			this.gvbTmax.Caption = "Tmax";
			this.gvbTmax.FieldName = "Tmax";
			this.gvbTmax.Name = "gvbTmax";
			this.gvbTmax.OptionsColumn.FixedWidth = true;
			this.gvbTmax.Visible = true;
			this.gvbTmax.Width = 100;
			// 
			// bandGeneralCalPoints
			// 
			this.bandGeneralCalPoints.Caption = "GeneralCal Points";
			this.bandGeneralCalPoints.Columns.Add(this.gvbAccuracy);
			this.bandGeneralCalPoints.Columns.Add(this.gvbType);
			this.bandGeneralCalPoints.Name = "bandGeneralCalPoints";
			this.bandGeneralCalPoints.VisibleIndex = 2;
			this.bandGeneralCalPoints.Width = 200;
			// 
			// gvbAccuracy
			// 
			this.gvbAccuracy.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.gvbAccuracy.AppearanceCell.Options.UseBackColor = true;
			this.gvbAccuracy.FieldName = "Accuracy";
			this.gvbAccuracy.Name = "gvbAccuracy";
			this.gvbAccuracy.OptionsColumn.FixedWidth = true;
			this.gvbAccuracy.Visible = true;
			this.gvbAccuracy.Width = 100;
			// 
			// gvbType
			// 
			this.gvbType.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.gvbType.AppearanceCell.Options.UseBackColor = true;
			this.gvbType.FieldName = "Type";
			this.gvbType.Name = "gvbType";
			this.gvbType.OptionsColumn.FixedWidth = true;
			this.gvbType.Visible = true;
			this.gvbType.Width = 100;
			// 
			// DNN
			// 
			this.ClientSize = new System.Drawing.Size(902, 390);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
			this.Name = "DNN";
			this.Text = "NiDET/MIM-M Radiation Thermometers ML-Smt-Rt TLibForm";
			this.Load += new System.EventHandler(this.F1120_Load);
			this.Controls.SetChildIndex(this.navRcrd, 0);
			this.Controls.SetChildIndex(this.grdLib, 0);
			((System.ComponentModel.ISupportInitialize)(this.bsMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdLib)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navRcrd)).EndInit();
			this.navRcrd.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvMain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
