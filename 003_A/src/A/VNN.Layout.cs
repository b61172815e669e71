/*
 * Builds the whole layout of a conductor data-entry form: a banded grid over a data source typed
 * as Conductors, its columns grouped into seven bands, the lookup, text and button editors those
 * columns use, a navigator with its image list, and the form's own size, icon and events. YN first
 * constructs every component, then sets properties between BeginInit/SuspendLayout and
 * EndInit/ResumeLayout so each component applies its settings as one batch. Lookup editors read
 * their lists through BindingSource objects owned by the container ekk, but here those sources get
 * only item types, so any rows must be supplied at run time. Cell colour follows a rule: Azure
 * columns, except YX, are not editable, while light-yellow (255, 255, 192) columns keep the
 * default and can be edited. Grid, view and form events go to handlers RN, VN, KN and a YN
 * overload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;

namespace A
{
	public partial class VNN : DataEntryForm
	{
		/// <summary>
		/// Every field used later is created in the block below before any BeginInit call, because
		/// the property assignments that follow cross-reference them, for example DN.ColumnEdit =
		/// elk and elk.DataSource = elj. If a component were created after the line that references
		/// it, that assignment would store null. All the work happens inside the paired init and
		/// layout brackets, so nothing is laid out or data-bound until EndInit and ResumeLayout run
		/// at the end.
		/// </summary>
		private void YN()
		{
			// BindingSource(IContainer) adds each binding source to this container, so elj, elx,
			// elm, emc and ell are owned by ekk and disposed along with it instead of being
			// tracked one by one.
			ekk = new Container();
			// Only the grid's LevelTree holds this root node after YN returns. It gets an empty
			// RelationName below, which makes it a node with no detail relation.
			GridLevelNode gridLevelNode = new GridLevelNode();
			// A local button editor held only by dji.RepositoryItems. It is set up the same way as
			// the eleven button-edit fields that follow.
			RepositoryItemButtonEdit repositoryItemButtonEdit = new RepositoryItemButtonEdit();
			// Resources are looked up under the VNN type. This manager supplies the serialized
			// image stream for djn and the form icon stored under the key "dbp".
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VNN));
			// Eleven button editors, emk through elz. Each later gets one default EditorButton,
			// AutoHeight off and a name, and is registered in the grid repository.
			emk = new RepositoryItemButtonEdit();
			emj = new RepositoryItemButtonEdit();
			emi = new RepositoryItemButtonEdit();
			emh = new RepositoryItemButtonEdit();
			emg = new RepositoryItemButtonEdit();
			emf = new RepositoryItemButtonEdit();
			eme = new RepositoryItemButtonEdit();
			emd = new RepositoryItemButtonEdit();
			emb = new RepositoryItemButtonEdit();
			ema = new RepositoryItemButtonEdit();
			elz = new RepositoryItemButtonEdit();
			// ekl becomes dji's MainView and owns every column and band created below. elp, elr,
			// els, elt, elu, elv and elw are its seven bands.
			ekl = new BandedGridView();
			elp = new GridBand();
			ekn = new BandedGridColumn();
			DX = new BandedGridColumn();
			NF = new BandedGridColumn();
			RJ = new BandedGridColumn();
			VJ = new BandedGridColumn();
			ekm = new BandedGridColumn();
			DN = new BandedGridColumn();
			// Lookup editors pair with binding sources here: elk reads elj and ely reads elx. elq
			// gets no binding source in this method.
			elk = new RepositoryItemLookUpEdit();
			elj = new BindingSource(ekk);
			AF = new BandedGridColumn();
			ely = new RepositoryItemLookUpEdit();
			elx = new BindingSource(ekk);
			HN = new BandedGridColumn();
			IJ = new BandedGridColumn();
			elq = new RepositoryItemLookUpEdit();
			XJ = new BandedGridColumn();
			FF = new BandedGridColumn();
			elr = new GridBand();
			eko = new BandedGridColumn();
			// Each of the six aluminium-band columns eko, XN, ekp, JN, EN and CN gets its own
			// RepositoryItemTextEdit, eld through eli, as its ColumnEdit. Those columns are not
			// editable, so these editors only control how their cells are presented.
			eld = new RepositoryItemTextEdit();
			XN = new BandedGridColumn();
			ele = new RepositoryItemTextEdit();
			ekp = new BandedGridColumn();
			elf = new RepositoryItemTextEdit();
			JN = new BandedGridColumn();
			elg = new RepositoryItemTextEdit();
			EN = new BandedGridColumn();
			elh = new RepositoryItemTextEdit();
			CN = new BandedGridColumn();
			eli = new RepositoryItemTextEdit();
			UN = new BandedGridColumn();
			AX = new BandedGridColumn();
			els = new GridBand();
			BJ = new BandedGridColumn();
			ekq = new BandedGridColumn();
			elt = new GridBand();
			YX = new BandedGridColumn();
			HX = new BandedGridColumn();
			// eln is the lookup behind HX, the "代码" column in the reference band. Its list comes
			// through elm.
			eln = new RepositoryItemLookUpEdit();
			elm = new BindingSource(ekk);
			MX = new BandedGridColumn();
			elu = new GridBand();
			BX = new BandedGridColumn();
			PX = new BandedGridColumn();
			GX = new BandedGridColumn();
			OX = new BandedGridColumn();
			ekt = new BandedGridColumn();
			eku = new BandedGridColumn();
			IF = new BandedGridColumn();
			QF = new BandedGridColumn();
			ekv = new BandedGridColumn();
			ekw = new BandedGridColumn();
			BF = new BandedGridColumn();
			PF = new BandedGridColumn();
			ZX = new BandedGridColumn();
			SX = new BandedGridColumn();
			GF = new BandedGridColumn();
			OF = new BandedGridColumn();
			ekr = new BandedGridColumn();
			eks = new BandedGridColumn();
			ZF = new BandedGridColumn();
			SF = new BandedGridColumn();
			ekx = new BandedGridColumn();
			eky = new BandedGridColumn();
			WF = new BandedGridColumn();
			KF = new BandedGridColumn();
			FJ = new BandedGridColumn();
			ekz = new BandedGridColumn();
			ela = new BandedGridColumn();
			YF = new BandedGridColumn();
			HF = new BandedGridColumn();
			JJ = new BandedGridColumn();
			RX = new BandedGridColumn();
			VX = new BandedGridColumn();
			TF = new BandedGridColumn();
			DF = new BandedGridColumn();
			LJ = new BandedGridColumn();
			CJ = new BandedGridColumn();
			IX = new BandedGridColumn();
			QX = new BandedGridColumn();
			AJ = new BandedGridColumn();
			NJ = new BandedGridColumn();
			EJ = new BandedGridColumn();
			UJ = new BandedGridColumn();
			MN = new BandedGridColumn();
			TN = new BandedGridColumn();
			elv = new GridBand();
			NX = new BandedGridColumn();
			XX = new BandedGridColumn();
			FX = new BandedGridColumn();
			JX = new BandedGridColumn();
			elw = new GridBand();
			LX = new BandedGridColumn();
			EX = new BandedGridColumn();
			JF = new BandedGridColumn();
			LF = new BandedGridColumn();
			WX = new BandedGridColumn();
			KX = new BandedGridColumn();
			RF = new BandedGridColumn();
			VF = new BandedGridColumn();
			CX = new BandedGridColumn();
			UX = new BandedGridColumn();
			CF = new BandedGridColumn();
			UF = new BandedGridColumn();
			TX = new BandedGridColumn();
			QJ = new BandedGridColumn();
			// elo reads emc. elc gets no binding source, and ell is created alongside as a
			// separate binding source.
			elo = new RepositoryItemLookUpEdit();
			emc = new BindingSource(ekk);
			elc = new RepositoryItemLookUpEdit();
			ell = new BindingSource(ekk);
			((ISupportInitialize)djd).BeginInit();
			((ISupportInitialize)dji).BeginInit();
			((ISupportInitialize)repositoryItemButtonEdit).BeginInit();
			((ISupportInitialize)djj).BeginInit();
			((ISupportInitialize)djk).BeginInit();
			// Layout of djk stays suspended until djk.ResumeLayout(false) after the EndInit calls,
			// so its size settings below cause no intermediate layout passes.
			djk.SuspendLayout();
			((ISupportInitialize)djn).BeginInit();
			((ISupportInitialize)emk).BeginInit();
			((ISupportInitialize)emj).BeginInit();
			((ISupportInitialize)emi).BeginInit();
			((ISupportInitialize)emh).BeginInit();
			((ISupportInitialize)emg).BeginInit();
			((ISupportInitialize)emf).BeginInit();
			((ISupportInitialize)eme).BeginInit();
			((ISupportInitialize)emd).BeginInit();
			((ISupportInitialize)emb).BeginInit();
			((ISupportInitialize)ema).BeginInit();
			((ISupportInitialize)elz).BeginInit();
			((ISupportInitialize)ekl).BeginInit();
			((ISupportInitialize)elk).BeginInit();
			((ISupportInitialize)elj).BeginInit();
			((ISupportInitialize)ely).BeginInit();
			((ISupportInitialize)elx).BeginInit();
			((ISupportInitialize)elq).BeginInit();
			((ISupportInitialize)eld).BeginInit();
			((ISupportInitialize)ele).BeginInit();
			((ISupportInitialize)elf).BeginInit();
			((ISupportInitialize)elg).BeginInit();
			((ISupportInitialize)elh).BeginInit();
			((ISupportInitialize)eli).BeginInit();
			((ISupportInitialize)eln).BeginInit();
			((ISupportInitialize)elm).BeginInit();
			((ISupportInitialize)elo).BeginInit();
			((ISupportInitialize)emc).BeginInit();
			((ISupportInitialize)elc).BeginInit();
			((ISupportInitialize)ell).BeginInit();
			// The form's own layout is suspended until the final ResumeLayout(false), so the grid
			// and djk sizes below take effect in a single pass.
			SuspendLayout();
			// Giving djd a type instead of a list exposes the Conductors property schema with no
			// rows, which lets columns bind by FieldName before data arrives. AllowNew = true lets
			// djd create new Conductors items when a row is added.
			djd.AllowNew = true;
			djd.DataSource = typeof(Conductors);
			// Every embedded navigator button listed here is hidden, from Append to Remove. The
			// grid still has an embedded navigator object, but these buttons give no navigation
			// through it.
			dji.EmbeddedNavigator.Buttons.Append.Visible = false;
			dji.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			dji.EmbeddedNavigator.Buttons.Edit.Visible = false;
			dji.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			dji.EmbeddedNavigator.Buttons.First.Visible = false;
			dji.EmbeddedNavigator.Buttons.Last.Visible = false;
			dji.EmbeddedNavigator.Buttons.Next.Visible = false;
			dji.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			dji.EmbeddedNavigator.Buttons.Prev.Visible = false;
			dji.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			dji.EmbeddedNavigator.Buttons.Remove.Visible = false;
			// An empty RelationName makes this node the grid's root level with no detail relation,
			// so the grid shows flat rows only.
			gridLevelNode.RelationName = "";
			dji.LevelTree.Nodes.AddRange(new GridLevelNode[]
			{
			gridLevelNode
			});
			// AutoHeight = false lets the editor take the grid row's height rather than its own
			// preferred height. The same setting is repeated on every button and lookup editor
			// below.
			repositoryItemButtonEdit.AutoHeight = false;
			repositoryItemButtonEdit.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			repositoryItemButtonEdit.Name = "I";
			// ekl is both the grid's MainView and the only entry added to ViewCollection below, so
			// it is the view that draws every row of dji.
			dji.MainView = ekl;
			// Editors must be in the grid's RepositoryItems before a column can use them as
			// ColumnEdit. This list holds all 24 editors built in YN: the local button edit, the
			// eleven button-edit fields, the seven lookups and the six text edits.
			dji.RepositoryItems.AddRange(new RepositoryItem[]
			{
			repositoryItemButtonEdit,
			emk,
			emj,
			emi,
			emh,
			emg,
			emf,
			eme,
			emd,
			emb,
			ema,
			elz,
			elc,
			eld,
			ele,
			elf,
			elg,
			elh,
			eli,
			elk,
			eln,
			elo,
			elq,
			ely
			});
			// The grid takes 1411 × 362 and djk takes 1411 × 28. Together they fill the 1411 × 390
			// client area set near the end (362 + 28 = 390).
			dji.Size = new Size(1411, 362);
			dji.ViewCollection.AddRange(new BaseView[]
			{
			ekl
			});
			// The grid's Resize event goes to an overload named YN that accepts event arguments.
			// It is a different method from this parameterless one, which only builds the layout.
			dji.Resize += YN;
			// Even rows use RGB(255, 255, 192) and odd rows use LemonChiffon. The colours only
			// show because EnableAppearanceEvenRow and EnableAppearanceOddRow are set true further
			// down, and each UseBackColor flag must be true for its BackColor to apply.
			djj.Appearance.EvenRow.BackColor = Color.FromArgb(255, 255, 192);
			djj.Appearance.EvenRow.Options.UseBackColor = true;
			djj.Appearance.OddRow.BackColor = Color.LemonChiffon;
			djj.Appearance.OddRow.Options.UseBackColor = true;
			djj.Appearance.Row.ForeColor = SystemColors.ControlText;
			djj.Appearance.Row.Options.UseForeColor = true;
			// djj allows adding and deleting rows, auto-focuses a new row, and places the new-item
			// row at the bottom. This differs from ekl, which disallows adding rows.
			djj.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
			djj.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
			djj.OptionsNavigation.AutoFocusNewRow = true;
			djj.OptionsSelection.EnableAppearanceFocusedCell = false;
			djj.OptionsSelection.MultiSelect = true;
			djj.OptionsView.EnableAppearanceEvenRow = true;
			djj.OptionsView.EnableAppearanceOddRow = true;
			djj.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			djj.OptionsView.ShowGroupPanel = false;
			// Setting MaximumSize and MinimumSize to the same height of 28 pins djk's height. A
			// width of 0 leaves the width unconstrained, so only its height is fixed.
			djk.MaximumSize = new Size(0, 28);
			djk.MinimumSize = new Size(0, 28);
			djk.Size = new Size(1411, 28);
			// The ImageStream cast restores the whole image list from resources. The SetKeyName
			// calls that follow only give names to indices 0 to 21; the navigator below still
			// refers to images by index.
			djn.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject("odvImageCollection2.ImageStream");
			djn.Images.SetKeyName(0, "nav_first_16x16.gif");
			djn.Images.SetKeyName(1, "nav_next_16x16.gif");
			djn.Images.SetKeyName(2, "nav_prev_16x16.gif");
			djn.Images.SetKeyName(3, "nav_last_16x16.gif");
			djn.Images.SetKeyName(4, "nav_add_16x16.gif");
			djn.Images.SetKeyName(5, "nav_remove_16x16.gif");
			djn.Images.SetKeyName(6, "nav_edit_16x16.gif");
			djn.Images.SetKeyName(7, "nav_saveedit_16x16.gif");
			djn.Images.SetKeyName(8, "nav_cancel_16x16.gif");
			djn.Images.SetKeyName(9, "nav_exportto_16x16.gif");
			djn.Images.SetKeyName(10, "nav_sorting_16x16.gif");
			djn.Images.SetKeyName(11, "nav_gotonext_16x16.gif");
			djn.Images.SetKeyName(12, "nav_goto_16x16.gif");
			djn.Images.SetKeyName(13, "nav_restorelayout_16x16.gif");
			djn.Images.SetKeyName(14, "nav_refresh_16x16.gif");
			djn.Images.SetKeyName(15, "nav_copy_16x16.gif");
			djn.Images.SetKeyName(16, "nav_delete_16x16.gif");
			djn.Images.SetKeyName(17, "nav_button_16x16.gif");
			djn.Images.SetKeyName(18, "nav_columnoptions_16x16.gif");
			djn.Images.SetKeyName(19, "nav_print_16x16.gif");
			djn.Images.SetKeyName(20, "alert.png");
			djn.Images.SetKeyName(21, "32x32.png");
			// Navigator buttons pick images by index into djn: Append 4 is nav_add, CancelEdit 8
			// is nav_cancel, EndEdit 11 is nav_gotonext, First 0, Last 3, Next 1, Prev 2 and
			// Remove 5. The indices only resolve because ImageList is set to djn. Reordering the
			// names above without changing these numbers would put the wrong icons on the buttons.
			djp.Buttons.Append.ImageIndex = 4;
			djp.Buttons.CancelEdit.ImageIndex = 8;
			djp.Buttons.CancelEdit.Visible = false;
			djp.Buttons.EndEdit.ImageIndex = 11;
			djp.Buttons.First.ImageIndex = 0;
			djp.Buttons.ImageList = djn;
			djp.Buttons.Last.ImageIndex = 3;
			djp.Buttons.Next.ImageIndex = 1;
			djp.Buttons.NextPage.Visible = false;
			djp.Buttons.Prev.ImageIndex = 2;
			djp.Buttons.PrevPage.Visible = false;
			djp.Buttons.Remove.ImageIndex = 5;
			// emk's setup is repeated for each button editor below, giving one default button and
			// AutoHeight off. Only their Name strings differ: "I", "I1", "I4" and so on.
			emk.AutoHeight = false;
			emk.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			emk.Name = "I";
			emj.AutoHeight = false;
			emj.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			emj.Name = "I1";
			emi.AutoHeight = false;
			emi.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			emi.Name = "I4";
			emh.AutoHeight = false;
			emh.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			emh.Name = "I7";
			emg.AutoHeight = false;
			emg.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			emg.Name = "I9";
			emf.AutoHeight = false;
			emf.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			emf.Name = "I11";
			eme.AutoHeight = false;
			eme.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			eme.Name = "I14";
			emd.AutoHeight = false;
			emd.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			emd.Name = "I15";
			emb.AutoHeight = false;
			emb.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			emb.Name = "I16";
			ema.AutoHeight = false;
			ema.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			ema.Name = "I18";
			elz.AutoHeight = false;
			elz.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton()
			});
			elz.Name = "I19";
			// Focused and selected rows draw in bold black at 8.25 pt. Each UseFont and
			// UseForeColor flag must be true, or the view's default appearance wins over these
			// values.
			ekl.Appearance.FocusedRow.Font = new Font(".PingFang SC", 8.25f, FontStyle.Bold);
			ekl.Appearance.FocusedRow.ForeColor = Color.Black;
			ekl.Appearance.FocusedRow.Options.UseFont = true;
			ekl.Appearance.FocusedRow.Options.UseForeColor = true;
			ekl.Appearance.SelectedRow.Font = new Font(".PingFang SC", 8.25f, FontStyle.Bold);
			ekl.Appearance.SelectedRow.ForeColor = Color.Black;
			ekl.Appearance.SelectedRow.Options.UseFont = true;
			ekl.Appearance.SelectedRow.Options.UseForeColor = true;
			// The order of bands in this array matches their VisibleIndex values set later, 0 to
			// 6, so elp is leftmost and elw rightmost.
			ekl.Bands.AddRange(new GridBand[]
			{
			elp,
			elr,
			els,
			elt,
			elu,
			elv,
			elw
			});
			// A column must be in the view's Columns collection to exist in the view at all. Its
			// screen position, though, comes from the band it is added to and its Visible flag,
			// not from its place in this list. DX, XJ, FF, TX and QJ never set Visible, so they
			// stay hidden while still carrying their FieldName.
			ekl.Columns.AddRange(new BandedGridColumn[]
			{
			DX,
			NF,
			ekn,
			VJ,
			ekm,
			DN,
			AF,
			HN,
			IJ,
			RJ,
			eko,
			XN,
			ekp,
			JN,
			EN,
			CN,
			UN,
			AX,
			ekq,
			BJ,
			YX,
			HX,
			MX,
			TX,
			BX,
			PX,
			GX,
			OX,
			ZX,
			SX,
			ekr,
			eks,
			ekt,
			eku,
			ekv,
			ekw,
			ekx,
			eky,
			FJ,
			ekz,
			ela,
			JJ,
			RX,
			VX,
			LJ,
			IX,
			QX,
			EJ,
			TN,
			MN,
			XX,
			NX,
			FX,
			JX,
			LX,
			EX,
			WX,
			KX,
			CX,
			UX,
			XJ,
			FF,
			JF,
			LF,
			CF,
			UF,
			RF,
			VF,
			IF,
			QF,
			BF,
			PF,
			GF,
			OF,
			ZF,
			SF,
			WF,
			KF,
			YF,
			HF,
			TF,
			DF,
			CJ,
			AJ,
			NJ,
			UJ,
			QJ
			});
			// These are only the initial bounds of the column-customization window, placed to the
			// right of a 1411-wide form. They do not affect the grid itself.
			ekl.CustomizationFormBounds = new Rectangle(1464, 326, 216, 215);
			ekl.GridControl = dji;
			ekl.Name = "gridView1";
			// The view has no new-item row for adding records. Deleting and multi-row selection
			// are allowed, so several selected rows can be removed together.
			ekl.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
			ekl.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
			ekl.OptionsNavigation.AutoFocusNewRow = true;
			ekl.OptionsSelection.EnableAppearanceFocusedCell = false;
			ekl.OptionsSelection.MultiSelect = true;
			// With ColumnAutoWidth off, columns keep their set widths. The seven bands total 634 +
			// 683 + 150 + 300 + 3454 + 300 + 900 = 6421 pixels, far wider than the 1411-pixel
			// grid, so the view scrolls horizontally.
			ekl.OptionsView.ColumnAutoWidth = false;
			ekl.OptionsView.ShowGroupPanel = false;
			// Rows are initially sorted ascending by ekx, the "Xtd+0.1s c" column in the impedance
			// band. Rows therefore appear in that order rather than in source order.
			ekl.SortInfo.AddRange(new GridColumnSortInfo[]
			{
			new GridColumnSortInfo(ekx, ColumnSortOrder.Ascending)
			});
			// These view events all go to handlers named RN, except CellValueChanging, which goes
			// to VN. CellValueChanging fires while a cell is still being edited, and
			// CellValueChanged fires after the value is committed. CustomUnboundColumnData is the
			// event through which the 24 columns given UnboundDataType or UnboundType below
			// receive their values.
			ekl.CustomDrawRowIndicator += RN;
			ekl.RowCellStyle += RN;
			ekl.RowStyle += RN;
			ekl.ShowingEditor += RN;
			ekl.FocusedColumnChanged += RN;
			ekl.CellValueChanged += RN;
			ekl.CellValueChanging += VN;
			ekl.CustomUnboundColumnData += RN;
			ekl.KeyDown += RN;
			ekl.MouseWheel += RN;
			ekl.ValidatingEditor += RN;
			// With AutoFillDown off, band headers do not stretch down to fill empty header space.
			// All seven bands set this.
			elp.AutoFillDown = false;
			elp.Caption = "固有信息";
			elp.Columns.Add(ekn);
			elp.Columns.Add(DX);
			elp.Columns.Add(NF);
			elp.Columns.Add(RJ);
			elp.Columns.Add(VJ);
			elp.Columns.Add(ekm);
			elp.Columns.Add(DN);
			elp.Columns.Add(AF);
			elp.Columns.Add(HN);
			elp.Columns.Add(IJ);
			elp.Columns.Add(XJ);
			elp.Columns.Add(FF);
			elp.Name = "gUnchanged";
			elp.VisibleIndex = 0;
			// 634 is the sum of the visible widths: ekn 58, NF 94, VJ 50, ekm 60 and DN 72 make
			// 334. The four visible columns without a Width (RJ, AF, HN and IJ) supply the
			// remaining 300. DX, XJ and FF are hidden and add nothing.
			elp.Width = 634;
			// The "PH" column is white, right-aligned and not editable. It heads the first band.
			ekn.AppearanceCell.BackColor = Color.White;
			ekn.AppearanceCell.Options.UseBackColor = true;
			ekn.AppearanceCell.Options.UseTextOptions = true;
			ekn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekn.AppearanceHeader.Options.UseTextOptions = true;
			ekn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekn.Caption = "序号";
			ekn.FieldName = "PH";
			ekn.Name = "giPH";
			ekn.OptionsColumn.AllowEdit = false;
			ekn.Visible = true;
			ekn.Width = 58;
			// DX binds to the same "代码" field as HX in the reference band, but DX is never made
			// visible. The value is shown only through HX's lookup, which displays the matching
			// Value.
			DX.AppearanceHeader.Options.UseTextOptions = true;
			DX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			DX.Caption = "代码";
			DX.FieldName = "代码";
			DX.Name = "gl_DM";
			DX.OptionsColumn.AllowEdit = false;
			// NF is both not editable and read-only. AllowEdit = false stops the editor from
			// opening, and ReadOnly also blocks changes if an editor is opened some other way.
			NF.AppearanceHeader.Options.UseTextOptions = true;
			NF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			NF.Caption = "型号";
			NF.FieldName = "型号";
			NF.MinWidth = 25;
			NF.Name = "gl_NF";
			NF.OptionsColumn.AllowEdit = false;
			NF.OptionsColumn.ReadOnly = true;
			NF.Visible = true;
			NF.Width = 94;
			// RJ is captioned "系数1" but bound to "日常工程量系数". It is visible but not editable, unlike
			// VJ next to it.
			RJ.Caption = "系数1";
			RJ.FieldName = "日常工程量系数";
			RJ.Name = "gi_XS1";
			RJ.OptionsColumn.AllowEdit = false;
			RJ.Visible = true;
			// VJ aligns its cell text to the left (Near), while most other data columns align
			// right (Far). It is editable and uses the light-yellow editable colour.
			VJ.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			VJ.AppearanceCell.Options.UseBackColor = true;
			VJ.AppearanceCell.Options.UseTextOptions = true;
			VJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
			VJ.AppearanceHeader.Options.UseTextOptions = true;
			VJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			VJ.Caption = "系数";
			VJ.FieldName = "系数";
			VJ.Name = "gi_XS";
			VJ.Visible = true;
			VJ.Width = 50;
			// ekm binds to "DWM" and declares a numeric format type but no FormatString, so values
			// are shown with the default numeric formatting.
			ekm.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ekm.AppearanceCell.Options.UseBackColor = true;
			ekm.AppearanceCell.Options.UseTextOptions = true;
			ekm.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekm.AppearanceHeader.Options.UseTextOptions = true;
			ekm.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekm.Caption = "单位";
			ekm.DisplayFormat.FormatType = FormatType.Numeric;
			ekm.FieldName = "DWM";
			ekm.Name = "gl_DW";
			ekm.Visible = true;
			ekm.Width = 60;
			// DN stores a key in its "地区" field and displays it through the lookup elk. The cell
			// shows the matching item's Value, while the Key is what gets written back to the row.
			DN.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			DN.AppearanceCell.Options.UseBackColor = true;
			DN.AppearanceCell.Options.UseTextOptions = true;
			DN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			DN.AppearanceHeader.Options.UseTextOptions = true;
			DN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			DN.Caption = "地区";
			DN.ColumnEdit = elk;
			DN.FieldName = "地区";
			DN.Name = "gl_DQ";
			DN.Visible = true;
			DN.Width = 72;
			// Of the four lookup columns, only "Value" is visible; the sixth LookUpColumnInfo
			// argument is the visible flag. The popup therefore shows one column, while "代码",
			// "Code" and "Key" stay available as hidden fields.
			elk.AutoHeight = false;
			elk.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton(ButtonPredefines.Combo)
			});
			elk.Columns.AddRange(new LookUpColumnInfo[]
			{
			new LookUpColumnInfo("代码", "代码", 34, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
			new LookUpColumnInfo("Code", "Code", 34, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
			new LookUpColumnInfo("Key", "Key", 36, FormatType.None, "", false, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
			new LookUpColumnInfo("Value", "Value", 63, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default)
			});
			elk.DataSource = elj;
			elk.DisplayMember = "Value";
			elk.Name = "repositoryItemLookUpEdit1";
			// NullText "" shows a blank cell when the field is null, instead of the editor's
			// default null prompt.
			elk.NullText = "";
			elk.ValueMember = "Key";
			// elj exposes the OVN schema with no rows, so DN's lookup has nothing to match until a
			// list of OVN items is assigned to elj at run time.
			elj.DataSource = typeof(OVN);
			// AF is captioned "类别" but bound to "材质". It is edited through the lookup ely, which
			// shows Code and stores Key.
			AF.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			AF.AppearanceCell.Options.UseBackColor = true;
			AF.AppearanceCell.Options.UseTextOptions = true;
			AF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			AF.AppearanceHeader.Options.UseTextOptions = true;
			AF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			AF.Caption = "类别";
			AF.ColumnEdit = ely;
			AF.FieldName = "材质";
			AF.Name = "gl_XM";
			AF.Visible = true;
			ely.AutoHeight = false;
			ely.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton(ButtonPredefines.Combo)
			});
			ely.Columns.AddRange(new LookUpColumnInfo[]
			{
			new LookUpColumnInfo("Code", "Code", 36, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
			new LookUpColumnInfo("Key", "Key", 35, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default)
			});
			// ely stores Key and displays Code. In its popup Code is the visible column and the
			// numeric Key is hidden.
			ely.DataSource = elx;
			ely.DisplayMember = "Code";
			ely.Name = "repositoryItemLookUpEdit3";
			ely.ValueMember = "Key";
			elx.DataSource = typeof(KeyValuePair<string, int>);
			HN.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			HN.AppearanceCell.Options.UseBackColor = true;
			HN.AppearanceCell.Options.UseTextOptions = true;
			HN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			HN.AppearanceHeader.Options.UseTextOptions = true;
			HN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			HN.Caption = "规格";
			HN.FieldName = "规格";
			HN.Name = "gl_GG";
			HN.Visible = true;
			// IJ uses lookup elq but is read-only. It binds to "截面直径", and elq translates that
			// stored "代码" value into the displayed Value.
			IJ.AppearanceCell.Options.UseTextOptions = true;
			IJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			IJ.AppearanceHeader.Options.UseTextOptions = true;
			IJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			IJ.Caption = "外径";
			IJ.ColumnEdit = elq;
			IJ.FieldName = "截面直径";
			IJ.Name = "gl_WJ";
			IJ.OptionsColumn.ReadOnly = true;
			IJ.Visible = true;
			// No DataSource is assigned to elq in this method. Its ValueMember is "代码" and its
			// DisplayMember is "Value", and NullText "" keeps cells blank when there is no match.
			elq.AutoHeight = false;
			elq.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton(ButtonPredefines.Combo)
			});
			elq.Columns.AddRange(new LookUpColumnInfo[]
			{
			new LookUpColumnInfo("代码", "代码", 20, FormatType.None, "", false, HorzAlignment.Default, ColumnSortOrder.None, DefaultBoolean.Default),
			new LookUpColumnInfo("Value", "Value")
			});
			elq.DisplayMember = "Value";
			elq.Name = "repositoryItemLookUpEdit6";
			elq.NullText = "";
			elq.ValueMember = "代码";
			// XJ and FF sit in the first band but never set Visible, so they hold their "JSSM" and
			// "差异值" fields without showing them.
			XJ.Caption = "JSSM";
			XJ.FieldName = "JSSM";
			XJ.Name = "gl_JSSM";
			FF.Caption = "差异值";
			FF.FieldName = "差异值";
			FF.Name = "gi_CYZ";
			// 683 equals the member widths exactly: six 86-wide columns (516) plus UN 89 and AX
			// 78.
			elr.AutoFillDown = false;
			elr.Caption = "铝单线信息";
			elr.Columns.Add(eko);
			elr.Columns.Add(XN);
			elr.Columns.Add(ekp);
			elr.Columns.Add(JN);
			elr.Columns.Add(EN);
			elr.Columns.Add(CN);
			elr.Columns.Add(UN);
			elr.Columns.Add(AX);
			elr.Name = "gAl";
			elr.VisibleIndex = 1;
			elr.Width = 683;
			// The aluminium-band columns from eko to CN share this pattern: Azure with BackColor2
			// also Azure (so no gradient), right-aligned, "f0" formatted and not editable. With
			// "f0", a value such as 3.6 displays as "4".
			eko.AppearanceCell.BackColor = Color.Azure;
			eko.AppearanceCell.BackColor2 = Color.Azure;
			eko.AppearanceCell.Options.UseBackColor = true;
			eko.AppearanceCell.Options.UseTextOptions = true;
			eko.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			eko.AppearanceHeader.Options.UseTextOptions = true;
			eko.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			eko.Caption = "铝股根数";
			eko.ColumnEdit = eld;
			eko.DisplayFormat.FormatString = "f0";
			eko.DisplayFormat.FormatType = FormatType.Numeric;
			eko.FieldName = "铝股根数";
			eko.Name = "gAl_GS";
			eko.OptionsColumn.AllowEdit = false;
			eko.Visible = true;
			eko.Width = 86;
			eld.AutoHeight = false;
			eld.Name = "repositoryItemTextEdit1";
			XN.AppearanceCell.BackColor = Color.Azure;
			XN.AppearanceCell.BackColor2 = Color.Azure;
			XN.AppearanceCell.Options.UseBackColor = true;
			XN.AppearanceCell.Options.UseTextOptions = true;
			XN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			XN.AppearanceHeader.Options.UseTextOptions = true;
			XN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			XN.Caption = "铝股直径";
			XN.ColumnEdit = ele;
			XN.DisplayFormat.FormatString = "f0";
			XN.DisplayFormat.FormatType = FormatType.Numeric;
			XN.FieldName = "铝股直径";
			XN.Name = "gAl_ZJ";
			XN.OptionsColumn.AllowEdit = false;
			XN.Visible = true;
			XN.Width = 86;
			ele.AutoHeight = false;
			ele.Name = "repositoryItemTextEdit2";
			ekp.AppearanceCell.BackColor = Color.Azure;
			ekp.AppearanceCell.BackColor2 = Color.Azure;
			ekp.AppearanceCell.Options.UseBackColor = true;
			ekp.AppearanceCell.Options.UseTextOptions = true;
			ekp.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekp.AppearanceHeader.Options.UseTextOptions = true;
			ekp.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekp.Caption = "铝股面积";
			ekp.ColumnEdit = elf;
			ekp.DisplayFormat.FormatString = "f0";
			ekp.DisplayFormat.FormatType = FormatType.Numeric;
			ekp.FieldName = "铝股面积";
			ekp.Name = "gAl_MJ";
			ekp.OptionsColumn.AllowEdit = false;
			ekp.Visible = true;
			ekp.Width = 86;
			elf.AutoHeight = false;
			elf.Name = "repositoryItemTextEdit3";
			JN.AppearanceCell.BackColor = Color.Azure;
			JN.AppearanceCell.BackColor2 = Color.Azure;
			JN.AppearanceCell.Options.UseBackColor = true;
			JN.AppearanceCell.Options.UseTextOptions = true;
			JN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			JN.AppearanceHeader.Options.UseTextOptions = true;
			JN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			JN.Caption = "合金直径";
			JN.ColumnEdit = elg;
			JN.DisplayFormat.FormatString = "f0";
			JN.DisplayFormat.FormatType = FormatType.Numeric;
			JN.FieldName = "合金直径";
			JN.Name = "gAl_HJZJ";
			JN.OptionsColumn.AllowEdit = false;
			JN.Visible = true;
			JN.Width = 86;
			elg.AutoHeight = false;
			elg.Name = "repositoryItemTextEdit4";
			EN.AppearanceCell.BackColor = Color.Azure;
			EN.AppearanceCell.BackColor2 = Color.Azure;
			EN.AppearanceCell.Options.UseBackColor = true;
			EN.AppearanceCell.Options.UseTextOptions = true;
			EN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			EN.AppearanceHeader.Options.UseTextOptions = true;
			EN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			EN.Caption = "合金面积";
			EN.ColumnEdit = elh;
			EN.DisplayFormat.FormatString = "f0";
			EN.DisplayFormat.FormatType = FormatType.Numeric;
			EN.FieldName = "合金面积";
			EN.Name = "gAl_HJMJ";
			EN.OptionsColumn.AllowEdit = false;
			EN.Visible = true;
			EN.Width = 86;
			elh.AutoHeight = false;
			elh.Name = "repositoryItemTextEdit5";
			CN.AppearanceCell.BackColor = Color.Azure;
			CN.AppearanceCell.BackColor2 = Color.Azure;
			CN.AppearanceCell.Options.UseBackColor = true;
			CN.AppearanceCell.Options.UseTextOptions = true;
			CN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			CN.AppearanceHeader.Options.UseTextOptions = true;
			CN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			CN.Caption = "合金直径扣除";
			CN.ColumnEdit = eli;
			CN.DisplayFormat.FormatString = "f0";
			CN.DisplayFormat.FormatType = FormatType.Numeric;
			CN.FieldName = "合金直径扣除";
			CN.Name = "gAl_HJZJKC";
			CN.OptionsColumn.AllowEdit = false;
			CN.Visible = true;
			CN.Width = 86;
			eli.AutoHeight = false;
			eli.Name = "repositoryItemTextEdit6";
			// UN, "铝重", differs from its band neighbours by a white background and no custom
			// editor. Like them it is formatted "f0" and is not editable.
			UN.AppearanceCell.BackColor = Color.White;
			UN.AppearanceCell.Options.UseBackColor = true;
			UN.AppearanceCell.Options.UseTextOptions = true;
			UN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			UN.AppearanceHeader.Options.UseTextOptions = true;
			UN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			UN.Caption = "铝重";
			UN.DisplayFormat.FormatString = "f0";
			UN.DisplayFormat.FormatType = FormatType.Numeric;
			UN.FieldName = "铝重";
			UN.Name = "gAl_LZ";
			UN.OptionsColumn.AllowEdit = false;
			UN.Visible = true;
			UN.Width = 89;
			AX.AppearanceCell.BackColor = Color.Azure;
			AX.AppearanceCell.Options.UseBackColor = true;
			AX.AppearanceCell.Options.UseTextOptions = true;
			AX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			AX.AppearanceHeader.Options.UseTextOptions = true;
			AX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			AX.Caption = "类型";
			AX.FieldName = "材料类型";
			AX.Name = "gAl_LX";
			AX.OptionsColumn.AllowEdit = false;
			AX.Visible = true;
			AX.Width = 78;
			// The "工频" band pairs BJ, "电阻总", which is editable, with ekq, "直流电阻总", which is
			// read-only. Neither sets a Width, and the band is 150 wide.
			els.AutoFillDown = false;
			els.Caption = "工频";
			els.Columns.Add(BJ);
			els.Columns.Add(ekq);
			els.Name = "gPF";
			els.VisibleIndex = 2;
			els.Width = 150;
			BJ.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			BJ.AppearanceCell.Options.UseBackColor = true;
			BJ.AppearanceCell.Options.UseTextOptions = true;
			BJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			BJ.AppearanceHeader.Options.UseTextOptions = true;
			BJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			BJ.Caption = "电阻/时";
			BJ.DisplayFormat.FormatType = FormatType.Numeric;
			BJ.FieldName = "电阻总";
			BJ.Name = "gr_BR";
			BJ.Visible = true;
			ekq.AppearanceCell.BackColor = Color.White;
			ekq.AppearanceCell.Options.UseBackColor = true;
			ekq.AppearanceCell.Options.UseTextOptions = true;
			ekq.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekq.AppearanceHeader.Options.UseTextOptions = true;
			ekq.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekq.Caption = "直流电阻/时";
			ekq.DisplayFormat.FormatType = FormatType.Numeric;
			ekq.FieldName = "直流电阻总";
			ekq.Name = "gr_ZLBR";
			ekq.OptionsColumn.ReadOnly = true;
			ekq.Visible = true;
			// The reference band is 300 wide: YX 90 + HX 90 + MX 120.
			elt.AutoFillDown = false;
			elt.Caption = "参考";
			elt.Columns.Add(YX);
			elt.Columns.Add(HX);
			elt.Columns.Add(MX);
			elt.Name = "gbx";
			elt.VisibleIndex = 3;
			elt.Width = 300;
			// YX is the only Azure column in YN that keeps editing allowed. It is unbound with a
			// string data type, so its value comes through CustomUnboundColumnData rather than
			// from the Conductors row.
			YX.AppearanceCell.BackColor = Color.Azure;
			YX.AppearanceCell.BackColor2 = Color.Azure;
			YX.AppearanceCell.Options.UseBackColor = true;
			YX.AppearanceCell.Options.UseTextOptions = true;
			YX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			YX.AppearanceHeader.Options.UseTextOptions = true;
			YX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			YX.Caption = "Description";
			YX.FieldName = "GroupgNo";
			YX.Name = "GroupgNo";
			YX.UnboundDataType = typeof(string);
			YX.Visible = true;
			YX.Width = 90;
			HX.AppearanceCell.BackColor = Color.Azure;
			HX.AppearanceCell.BackColor2 = Color.Azure;
			HX.AppearanceCell.Options.UseBackColor = true;
			HX.AppearanceCell.Options.UseTextOptions = true;
			HX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			HX.AppearanceHeader.Options.UseTextOptions = true;
			HX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			HX.Caption = "Code";
			// HX shows the "代码" field through eln, so the cell displays the item's Value while the
			// row keeps the Key. AllowEdit is false, so the value cannot be changed here.
			HX.ColumnEdit = eln;
			HX.FieldName = "代码";
			HX.Name = "gl_DM1";
			HX.OptionsColumn.AllowEdit = false;
			HX.Visible = true;
			HX.Width = 90;
			eln.AutoHeight = false;
			eln.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton(ButtonPredefines.Combo)
			});
			// Only "Value" is visible in the popup. "Key" and "Description" are hidden and still
			// available to the editor.
			eln.Columns.AddRange(new LookUpColumnInfo[]
			{
			new LookUpColumnInfo("Value", "Value", 76, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
			new LookUpColumnInfo("Key", "Key", 41, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default),
			new LookUpColumnInfo("Description", "Description", 43, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default)
			});
			eln.DataSource = elm;
			eln.DisplayMember = "Value";
			eln.Name = "repositoryItemLookUpEdit2";
			eln.NullText = "";
			eln.ValueMember = "Key";
			// The reference lookup list is typed as ConductorTypeItem, whose items must expose "Key", "Value"
			// and "Description".
			elm.DataSource = typeof(ConductorTypeItem);
			// MX is unbound through UnboundType String and is not editable. Like YX, its value is
			// requested through CustomUnboundColumnData.
			MX.AppearanceCell.BackColor = Color.Azure;
			MX.AppearanceCell.BackColor2 = Color.Azure;
			MX.AppearanceCell.Options.UseBackColor = true;
			MX.AppearanceCell.Options.UseTextOptions = true;
			MX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			MX.AppearanceHeader.Options.UseTextOptions = true;
			MX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			MX.Caption = "Value";
			MX.FieldName = "GroupgValue";
			MX.Name = "GroupgValue";
			MX.OptionsColumn.AllowEdit = false;
			MX.UnboundType = DevExpress.Data.UnboundColumnType.String;
			MX.Visible = true;
			MX.Width = 120;
			// The impedance band holds 44 columns. Fourteen have Width 86 (1204) and thirty are
			// left unsized, which adds 2250 and gives the band's width of 3454.
			elu.AutoFillDown = false;
			elu.Caption = "阻抗";
			elu.Columns.Add(BX);
			elu.Columns.Add(PX);
			elu.Columns.Add(GX);
			elu.Columns.Add(OX);
			elu.Columns.Add(ekt);
			elu.Columns.Add(eku);
			elu.Columns.Add(IF);
			elu.Columns.Add(QF);
			elu.Columns.Add(ekv);
			elu.Columns.Add(ekw);
			elu.Columns.Add(BF);
			elu.Columns.Add(PF);
			elu.Columns.Add(ZX);
			elu.Columns.Add(SX);
			elu.Columns.Add(GF);
			elu.Columns.Add(OF);
			elu.Columns.Add(ekr);
			elu.Columns.Add(eks);
			elu.Columns.Add(ZF);
			elu.Columns.Add(SF);
			elu.Columns.Add(ekx);
			elu.Columns.Add(eky);
			elu.Columns.Add(WF);
			elu.Columns.Add(KF);
			elu.Columns.Add(FJ);
			elu.Columns.Add(ekz);
			elu.Columns.Add(ela);
			elu.Columns.Add(YF);
			elu.Columns.Add(HF);
			elu.Columns.Add(JJ);
			elu.Columns.Add(RX);
			elu.Columns.Add(VX);
			elu.Columns.Add(TF);
			elu.Columns.Add(DF);
			elu.Columns.Add(LJ);
			elu.Columns.Add(CJ);
			elu.Columns.Add(IX);
			elu.Columns.Add(QX);
			elu.Columns.Add(AJ);
			elu.Columns.Add(NJ);
			elu.Columns.Add(EJ);
			elu.Columns.Add(UJ);
			elu.Columns.Add(MN);
			elu.Columns.Add(TN);
			elu.Name = "gZK";
			elu.VisibleIndex = 4;
			elu.Width = 3454;
			// BX, PX, GX and OX use "f3", three decimals, where most other numeric columns use
			// "f0". For example, 0.12345 displays as "0.123" here but would show as "0" under
			// "f0".
			BX.AppearanceCell.BackColor = Color.White;
			BX.AppearanceCell.Options.UseBackColor = true;
			BX.Caption = "Xld";
			BX.DisplayFormat.FormatString = "f3";
			BX.DisplayFormat.FormatType = FormatType.Numeric;
			BX.FieldName = "Xld";
			BX.Name = "gw_DL_Xld";
			BX.OptionsColumn.AllowEdit = false;
			BX.Visible = true;
			PX.AppearanceCell.BackColor = Color.White;
			PX.AppearanceCell.Options.UseBackColor = true;
			PX.Caption = "Rzld";
			PX.DisplayFormat.FormatString = "f3";
			PX.DisplayFormat.FormatType = FormatType.Numeric;
			PX.FieldName = "Rzld";
			PX.Name = "gw_DL_Rzld";
			PX.OptionsColumn.AllowEdit = false;
			PX.Visible = true;
			GX.AppearanceCell.BackColor = Color.White;
			GX.AppearanceCell.Options.UseBackColor = true;
			GX.Caption = "Xld min";
			GX.DisplayFormat.FormatString = "f3";
			GX.DisplayFormat.FormatType = FormatType.Numeric;
			GX.FieldName = "Xld min";
			GX.Name = "gl_DL_Xldmin";
			GX.OptionsColumn.AllowEdit = false;
			GX.Visible = true;
			OX.AppearanceCell.BackColor = Color.White;
			OX.AppearanceCell.Options.UseBackColor = true;
			OX.Caption = "Rzld min";
			OX.DisplayFormat.FormatString = "f3";
			OX.DisplayFormat.FormatType = FormatType.Numeric;
			OX.FieldName = "Rzld min";
			OX.Name = "gl_DL_Rzldmin";
			OX.OptionsColumn.AllowEdit = false;
			OX.Visible = true;
			// The "c" columns, such as ekt and eku, are light yellow and editable. The matching
			// Azure columns without "c", such as IF and QF, are unbound and not editable.
			ekt.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ekt.AppearanceCell.Options.UseBackColor = true;
			ekt.AppearanceCell.Options.UseTextOptions = true;
			ekt.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekt.AppearanceHeader.Options.UseTextOptions = true;
			ekt.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekt.Caption = "Xld c";
			ekt.DisplayFormat.FormatString = "f0";
			ekt.DisplayFormat.FormatType = FormatType.Numeric;
			ekt.FieldName = "Xld c";
			ekt.Name = "gl_DL_Xldc";
			ekt.Visible = true;
			ekt.Width = 86;
			eku.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			eku.AppearanceCell.Options.UseBackColor = true;
			eku.AppearanceCell.Options.UseTextOptions = true;
			eku.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			eku.AppearanceHeader.Options.UseTextOptions = true;
			eku.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			eku.Caption = "Rzld c";
			eku.DisplayFormat.FormatString = "f0";
			eku.DisplayFormat.FormatType = FormatType.Numeric;
			eku.FieldName = "Rzld c";
			eku.Name = "gl_DL_Rzldc";
			eku.Visible = true;
			eku.Width = 86;
			// IF and the other Azure columns with UnboundDataType typeof(double) hold no stored
			// data. CustomUnboundColumnData supplies their values, and "f0" rounds them for
			// display.
			IF.AppearanceCell.BackColor = Color.Azure;
			IF.AppearanceCell.BackColor2 = Color.Azure;
			IF.AppearanceCell.Options.UseBackColor = true;
			IF.AppearanceCell.Options.UseTextOptions = true;
			IF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			IF.AppearanceHeader.Options.UseTextOptions = true;
			IF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			IF.Caption = "Xtd";
			IF.DisplayFormat.FormatString = "f0";
			IF.DisplayFormat.FormatType = FormatType.Numeric;
			IF.FieldName = "Xtd";
			IF.Name = "gl_TD_Xtd";
			IF.OptionsColumn.AllowEdit = false;
			IF.UnboundDataType = typeof(double);
			IF.Visible = true;
			QF.AppearanceCell.BackColor = Color.Azure;
			QF.AppearanceCell.BackColor2 = Color.Azure;
			QF.AppearanceCell.Options.UseBackColor = true;
			QF.AppearanceCell.Options.UseTextOptions = true;
			QF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			QF.AppearanceHeader.Options.UseTextOptions = true;
			QF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			QF.Caption = "Rtd";
			QF.DisplayFormat.FormatString = "f0";
			QF.DisplayFormat.FormatType = FormatType.Numeric;
			QF.FieldName = "Rtd";
			QF.Name = "gl_TD_Rtd";
			QF.OptionsColumn.AllowEdit = false;
			QF.UnboundDataType = typeof(double);
			QF.Visible = true;
			ekv.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ekv.AppearanceCell.Options.UseBackColor = true;
			ekv.AppearanceCell.Options.UseTextOptions = true;
			ekv.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekv.AppearanceHeader.Options.UseTextOptions = true;
			ekv.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekv.Caption = "Xtd c";
			ekv.DisplayFormat.FormatString = "f0";
			ekv.DisplayFormat.FormatType = FormatType.Numeric;
			ekv.FieldName = "Xtd c";
			ekv.Name = "gl_TD_Xtdc";
			ekv.Visible = true;
			ekv.Width = 86;
			ekw.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ekw.AppearanceCell.Options.UseBackColor = true;
			ekw.AppearanceCell.Options.UseTextOptions = true;
			ekw.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekw.AppearanceHeader.Options.UseTextOptions = true;
			ekw.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekw.Caption = "Rtd c";
			ekw.DisplayFormat.FormatString = "f0";
			ekw.DisplayFormat.FormatType = FormatType.Numeric;
			ekw.FieldName = "Rtd c";
			ekw.Name = "gl_TD_Rtdc";
			ekw.Visible = true;
			ekw.Width = 86;
			BF.AppearanceCell.BackColor = Color.Azure;
			BF.AppearanceCell.BackColor2 = Color.Azure;
			BF.AppearanceCell.Options.UseBackColor = true;
			BF.AppearanceCell.Options.UseTextOptions = true;
			BF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			BF.AppearanceHeader.Options.UseTextOptions = true;
			BF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			BF.Caption = "Xtd min";
			BF.DisplayFormat.FormatString = "f0";
			BF.DisplayFormat.FormatType = FormatType.Numeric;
			BF.FieldName = "Xtd min";
			BF.Name = "gl_TD_Xtdmin";
			BF.OptionsColumn.AllowEdit = false;
			BF.UnboundDataType = typeof(double);
			BF.Visible = true;
			PF.AppearanceCell.BackColor = Color.Azure;
			PF.AppearanceCell.BackColor2 = Color.Azure;
			PF.AppearanceCell.Options.UseBackColor = true;
			PF.AppearanceCell.Options.UseTextOptions = true;
			PF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			PF.AppearanceHeader.Options.UseTextOptions = true;
			PF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			PF.Caption = "Rtd min";
			PF.DisplayFormat.FormatString = "f0";
			PF.DisplayFormat.FormatType = FormatType.Numeric;
			PF.FieldName = "Rtd min";
			PF.Name = "gl_TD_Rtdmin";
			PF.OptionsColumn.AllowEdit = false;
			PF.UnboundDataType = typeof(double);
			PF.Visible = true;
			// ZX and SX set only background and "f0" format. They keep default text alignment
			// rather than the Far alignment most neighbours use.
			ZX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ZX.AppearanceCell.Options.UseBackColor = true;
			ZX.Caption = "Xtd c min";
			ZX.DisplayFormat.FormatString = "f0";
			ZX.DisplayFormat.FormatType = FormatType.Numeric;
			ZX.FieldName = "Xtd c min";
			ZX.Name = "gl_TD_Xtdcmin";
			ZX.Visible = true;
			SX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			SX.AppearanceCell.Options.UseBackColor = true;
			SX.Caption = "Rtd c min";
			SX.DisplayFormat.FormatString = "f0";
			SX.DisplayFormat.FormatType = FormatType.Numeric;
			SX.FieldName = "Rtd c min";
			SX.Name = "gl_TD_Rtdcmin";
			SX.Visible = true;
			GF.AppearanceCell.BackColor = Color.Azure;
			GF.AppearanceCell.BackColor2 = Color.Azure;
			GF.AppearanceCell.Options.UseBackColor = true;
			GF.AppearanceCell.Options.UseTextOptions = true;
			GF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			GF.AppearanceHeader.Options.UseTextOptions = true;
			GF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			GF.Caption = "Xtd0";
			GF.DisplayFormat.FormatString = "f0";
			GF.DisplayFormat.FormatType = FormatType.Numeric;
			GF.FieldName = "Xtd0";
			GF.Name = "gl_TD_Xtd0";
			GF.OptionsColumn.AllowEdit = false;
			GF.UnboundDataType = typeof(double);
			GF.Visible = true;
			OF.AppearanceCell.BackColor = Color.Azure;
			OF.AppearanceCell.BackColor2 = Color.Azure;
			OF.AppearanceCell.Options.UseBackColor = true;
			OF.AppearanceCell.Options.UseTextOptions = true;
			OF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			OF.AppearanceHeader.Options.UseTextOptions = true;
			OF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			OF.Caption = "Rtd0";
			OF.DisplayFormat.FormatString = "f0";
			OF.DisplayFormat.FormatType = FormatType.Numeric;
			OF.FieldName = "Rtd0";
			OF.Name = "gl_TD_Rtd0";
			OF.OptionsColumn.AllowEdit = false;
			OF.UnboundDataType = typeof(double);
			OF.Visible = true;
			ekr.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ekr.AppearanceCell.Options.UseBackColor = true;
			ekr.AppearanceCell.Options.UseTextOptions = true;
			ekr.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekr.AppearanceHeader.Options.UseTextOptions = true;
			ekr.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekr.Caption = "Xtd0 c";
			ekr.DisplayFormat.FormatString = "f0";
			ekr.DisplayFormat.FormatType = FormatType.Numeric;
			ekr.FieldName = "Xtd0 c";
			ekr.Name = "gl_TD_Xtd0c";
			ekr.Visible = true;
			ekr.Width = 86;
			eks.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			eks.AppearanceCell.Options.UseBackColor = true;
			eks.AppearanceCell.Options.UseTextOptions = true;
			eks.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			eks.AppearanceHeader.Options.UseTextOptions = true;
			eks.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			eks.Caption = "Rtd0 c";
			eks.DisplayFormat.FormatString = "f0";
			eks.DisplayFormat.FormatType = FormatType.Numeric;
			eks.FieldName = "Rtd0 c";
			eks.Name = "gl_TD_Rtd0c";
			eks.Visible = true;
			eks.Width = 86;
			ZF.AppearanceCell.BackColor = Color.Azure;
			ZF.AppearanceCell.BackColor2 = Color.Azure;
			ZF.AppearanceCell.Options.UseBackColor = true;
			ZF.AppearanceCell.Options.UseTextOptions = true;
			ZF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ZF.AppearanceHeader.Options.UseTextOptions = true;
			ZF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ZF.Caption = "Xtd+0.1s";
			ZF.DisplayFormat.FormatString = "f0";
			ZF.DisplayFormat.FormatType = FormatType.Numeric;
			ZF.FieldName = "Xtd+0.1s";
			ZF.Name = "gl_TD_Xtdpp01s";
			ZF.OptionsColumn.AllowEdit = false;
			ZF.UnboundDataType = typeof(double);
			ZF.Visible = true;
			SF.AppearanceCell.BackColor = Color.Azure;
			SF.AppearanceCell.BackColor2 = Color.Azure;
			SF.AppearanceCell.Options.UseBackColor = true;
			SF.AppearanceCell.Options.UseTextOptions = true;
			SF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			SF.AppearanceHeader.Options.UseTextOptions = true;
			SF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			SF.Caption = "Rtd+0.1s";
			SF.DisplayFormat.FormatString = "f0";
			SF.DisplayFormat.FormatType = FormatType.Numeric;
			SF.FieldName = "Rtd+0.1s";
			SF.Name = "gl_TD_Rtdpp01s";
			SF.OptionsColumn.AllowEdit = false;
			SF.UnboundDataType = typeof(double);
			SF.Visible = true;
			ekx.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ekx.AppearanceCell.Options.UseBackColor = true;
			ekx.AppearanceCell.Options.UseTextOptions = true;
			ekx.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekx.AppearanceHeader.Options.UseTextOptions = true;
			ekx.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekx.Caption = "Xtd+0.1s c";
			ekx.DisplayFormat.FormatString = "f0";
			ekx.DisplayFormat.FormatType = FormatType.Numeric;
			ekx.FieldName = "Xtd+0.1s c";
			ekx.Name = "gl_TD_Xtdpp01sc";
			ekx.Visible = true;
			ekx.Width = 86;
			eky.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			eky.AppearanceCell.Options.UseBackColor = true;
			eky.AppearanceCell.Options.UseTextOptions = true;
			eky.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			eky.AppearanceHeader.Options.UseTextOptions = true;
			eky.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			eky.Caption = "Rtd+0.1s c";
			eky.DisplayFormat.FormatString = "f0";
			eky.DisplayFormat.FormatType = FormatType.Numeric;
			eky.FieldName = "Rtd+0.1s c";
			eky.Name = "gl_TD_Rtdpp01sc";
			eky.Visible = true;
			eky.Width = 86;
			WF.AppearanceCell.BackColor = Color.Azure;
			WF.AppearanceCell.BackColor2 = Color.Azure;
			WF.AppearanceCell.Options.UseBackColor = true;
			WF.AppearanceCell.Options.UseTextOptions = true;
			WF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			WF.AppearanceHeader.Options.UseTextOptions = true;
			WF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			WF.Caption = "Xtd+0.5s";
			WF.DisplayFormat.FormatString = "f0";
			WF.DisplayFormat.FormatType = FormatType.Numeric;
			WF.FieldName = "Xtd+0.5s";
			WF.Name = "gl_TD_Xtdpp05s";
			WF.OptionsColumn.AllowEdit = false;
			WF.UnboundDataType = typeof(double);
			WF.Visible = true;
			KF.AppearanceCell.BackColor = Color.Azure;
			KF.AppearanceCell.BackColor2 = Color.Azure;
			KF.AppearanceCell.Options.UseBackColor = true;
			KF.AppearanceCell.Options.UseTextOptions = true;
			KF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			KF.AppearanceHeader.Options.UseTextOptions = true;
			KF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			KF.Caption = "Rtd+0.5s";
			KF.DisplayFormat.FormatString = "f0";
			KF.DisplayFormat.FormatType = FormatType.Numeric;
			KF.FieldName = "Rtd+0.5s";
			KF.Name = "gl_TD_Rtdpp05s";
			KF.OptionsColumn.AllowEdit = false;
			KF.UnboundDataType = typeof(double);
			KF.Visible = true;
			// FJ has no DisplayFormat, so its values show in default formatting, unlike the "f0"
			// columns beside it. JJ, LJ, EJ, CJ and UJ also set no DisplayFormat.
			FJ.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			FJ.AppearanceCell.Options.UseBackColor = true;
			FJ.AppearanceCell.Options.UseTextOptions = true;
			FJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			FJ.AppearanceHeader.Options.UseTextOptions = true;
			FJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			FJ.Caption = "Xtd+0.5s c";
			FJ.FieldName = "Xtd+0.5s c";
			FJ.Name = "gl_TD_Xtdpp05sc";
			FJ.Visible = true;
			FJ.Width = 86;
			ekz.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ekz.AppearanceCell.Options.UseBackColor = true;
			ekz.AppearanceCell.Options.UseTextOptions = true;
			ekz.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ekz.AppearanceHeader.Options.UseTextOptions = true;
			ekz.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ekz.Caption = "Rtd+0.5s c";
			ekz.DisplayFormat.FormatString = "f0";
			ekz.DisplayFormat.FormatType = FormatType.Numeric;
			ekz.FieldName = "Rtd+0.5s c";
			ekz.Name = "gl_TD_Rtdpp05sc";
			ekz.Visible = true;
			ekz.Width = 86;
			ela.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			ela.AppearanceCell.Options.UseBackColor = true;
			ela.AppearanceCell.Options.UseTextOptions = true;
			ela.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			ela.AppearanceHeader.Options.UseTextOptions = true;
			ela.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			ela.Caption = "Rtd+0.5s c";
			ela.DisplayFormat.FormatString = "f0";
			ela.DisplayFormat.FormatType = FormatType.Numeric;
			ela.FieldName = "Rtd+0.5s c";
			ela.Name = "gl_TD_Rtdpp05sc";
			ela.Visible = true;
			ela.Width = 86;
			YF.AppearanceCell.BackColor = Color.Azure;
			YF.AppearanceCell.BackColor2 = Color.Azure;
			YF.AppearanceCell.Options.UseBackColor = true;
			YF.AppearanceCell.Options.UseTextOptions = true;
			YF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			YF.AppearanceHeader.Options.UseTextOptions = true;
			YF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			YF.Caption = "Xtd+1.0s";
			YF.DisplayFormat.FormatString = "f0";
			YF.DisplayFormat.FormatType = FormatType.Numeric;
			YF.FieldName = "Xtd+1.0s";
			YF.Name = "gl_TD_Xtdpp1s";
			YF.OptionsColumn.AllowEdit = false;
			YF.UnboundDataType = typeof(double);
			YF.Visible = true;
			HF.AppearanceCell.BackColor = Color.Azure;
			HF.AppearanceCell.BackColor2 = Color.Azure;
			HF.AppearanceCell.Options.UseBackColor = true;
			HF.AppearanceCell.Options.UseTextOptions = true;
			HF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			HF.AppearanceHeader.Options.UseTextOptions = true;
			HF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			HF.Caption = "Rtd+1.0s";
			HF.DisplayFormat.FormatString = "f0";
			HF.DisplayFormat.FormatType = FormatType.Numeric;
			HF.FieldName = "Rtd+1.0s";
			HF.Name = "gl_TD_Rtdpp1s";
			HF.OptionsColumn.AllowEdit = false;
			HF.UnboundDataType = typeof(double);
			HF.Visible = true;
			JJ.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			JJ.AppearanceCell.Options.UseBackColor = true;
			JJ.AppearanceCell.Options.UseTextOptions = true;
			JJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			JJ.AppearanceHeader.Options.UseTextOptions = true;
			JJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			JJ.Caption = "Xtd+1.0s c";
			JJ.FieldName = "Xtd+1.0s c";
			JJ.Name = "gl_TD_Xtdpp1sc";
			JJ.Visible = true;
			JJ.Width = 86;
			RX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			RX.AppearanceCell.Options.UseBackColor = true;
			RX.Caption = "Rtd+1.0s c";
			RX.DisplayFormat.FormatString = "f0";
			RX.DisplayFormat.FormatType = FormatType.Numeric;
			RX.FieldName = "Rtd+1.0s c";
			RX.Name = "gl_TD_Rtdpp1sc";
			RX.Visible = true;
			VX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			VX.AppearanceCell.Options.UseBackColor = true;
			VX.Caption = "Rtd+1.0s c";
			VX.DisplayFormat.FormatString = "f0";
			VX.DisplayFormat.FormatType = FormatType.Numeric;
			VX.FieldName = "Rtd+1.0s c";
			VX.Name = "gl_TD_Rtdpp1sc1";
			VX.Visible = true;
			TF.AppearanceCell.BackColor = Color.Azure;
			TF.AppearanceCell.BackColor2 = Color.Azure;
			TF.AppearanceCell.Options.UseBackColor = true;
			TF.AppearanceCell.Options.UseTextOptions = true;
			TF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			TF.AppearanceHeader.Options.UseTextOptions = true;
			TF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			TF.Caption = "Xtd+2.0s";
			TF.DisplayFormat.FormatString = "f0";
			TF.DisplayFormat.FormatType = FormatType.Numeric;
			TF.FieldName = "Xtd+2.0s";
			TF.Name = "gl_TD_Xtdpp2s";
			TF.OptionsColumn.AllowEdit = false;
			TF.UnboundDataType = typeof(double);
			TF.Visible = true;
			DF.AppearanceCell.BackColor = Color.Azure;
			DF.AppearanceCell.BackColor2 = Color.Azure;
			DF.AppearanceCell.Options.UseBackColor = true;
			DF.AppearanceCell.Options.UseTextOptions = true;
			DF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			DF.AppearanceHeader.Options.UseTextOptions = true;
			DF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			DF.Caption = "Rtd+2.0s";
			DF.DisplayFormat.FormatString = "f0";
			DF.DisplayFormat.FormatType = FormatType.Numeric;
			DF.FieldName = "Rtd+2.0s";
			DF.Name = "gl_TD_Rtdpp2s";
			DF.OptionsColumn.AllowEdit = false;
			DF.UnboundDataType = typeof(double);
			DF.Visible = true;
			LJ.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			LJ.AppearanceCell.Options.UseBackColor = true;
			LJ.AppearanceCell.Options.UseTextOptions = true;
			LJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			LJ.AppearanceHeader.Options.UseTextOptions = true;
			LJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			LJ.Caption = "Xtd+2.0s c";
			LJ.FieldName = "Xtd+2.0s c";
			LJ.Name = "gl_TD_Xtdpp2sc";
			LJ.Visible = true;
			LJ.Width = 86;
			// CJ sets no appearance at all, so it uses the view's default colours and alignment
			// rather than the light-yellow style of its neighbours.
			CJ.Caption = "Rtd+2.0s c";
			CJ.FieldName = "Rtd+2.0s c";
			CJ.Name = "gl_TD_Rtdpp2sc";
			CJ.Visible = true;
			IX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			IX.AppearanceCell.Options.UseBackColor = true;
			IX.Caption = "Rtd+2.0s c2";
			IX.DisplayFormat.FormatString = "f0";
			IX.DisplayFormat.FormatType = FormatType.Numeric;
			IX.FieldName = "Rtd+2.0s c2";
			IX.Name = "gl_TD_Rtdpp2sc1";
			IX.Visible = true;
			QX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			QX.AppearanceCell.Options.UseBackColor = true;
			QX.Caption = "Rtd+2.0s c3";
			QX.DisplayFormat.FormatString = "f0";
			QX.DisplayFormat.FormatType = FormatType.Numeric;
			QX.FieldName = "Rtd+2.0s c3";
			QX.Name = "gl_TD_Rtdpp2sc2";
			QX.Visible = true;
			AJ.AppearanceCell.BackColor = Color.Azure;
			AJ.AppearanceCell.BackColor2 = Color.Azure;
			AJ.AppearanceCell.Options.UseBackColor = true;
			AJ.AppearanceCell.Options.UseTextOptions = true;
			AJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			AJ.AppearanceHeader.Options.UseTextOptions = true;
			AJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			AJ.Caption = "Xtd+3s";
			AJ.DisplayFormat.FormatString = "f0";
			AJ.DisplayFormat.FormatType = FormatType.Numeric;
			AJ.FieldName = "Xtd+3s";
			AJ.Name = "gl_TD_Xtdpp3ss";
			AJ.OptionsColumn.AllowEdit = false;
			AJ.UnboundDataType = typeof(double);
			AJ.Visible = true;
			NJ.AppearanceCell.BackColor = Color.Azure;
			NJ.AppearanceCell.BackColor2 = Color.Azure;
			NJ.AppearanceCell.Options.UseBackColor = true;
			NJ.AppearanceCell.Options.UseTextOptions = true;
			NJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			NJ.AppearanceHeader.Options.UseTextOptions = true;
			NJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			NJ.Caption = "Rtd+3s";
			NJ.DisplayFormat.FormatString = "f0";
			NJ.DisplayFormat.FormatType = FormatType.Numeric;
			NJ.FieldName = "Rtd+3s";
			NJ.Name = "gl_TD_Rtdpp3ss";
			NJ.OptionsColumn.AllowEdit = false;
			NJ.UnboundDataType = typeof(double);
			NJ.Visible = true;
			EJ.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			EJ.AppearanceCell.Options.UseBackColor = true;
			EJ.AppearanceCell.Options.UseTextOptions = true;
			EJ.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			EJ.AppearanceHeader.Options.UseTextOptions = true;
			EJ.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			EJ.Caption = "Xtd+3s c";
			EJ.FieldName = "Xtd+3s c";
			EJ.Name = "gl_TD_Xtdpp3ssc";
			EJ.Visible = true;
			EJ.Width = 86;
			UJ.Caption = "Rtd+3s c";
			UJ.FieldName = "Rtd+3s c";
			UJ.Name = "gl_TD_Rtdpp3ssc";
			UJ.Visible = true;
			// MN and TN are Azure and not editable but have no DisplayFormat and no unbound type.
			// They read "Xtd+5s" and "Rtd+5s" from the row as stored.
			MN.AppearanceCell.BackColor = Color.Azure;
			MN.AppearanceCell.BackColor2 = Color.Azure;
			MN.AppearanceCell.Options.UseBackColor = true;
			MN.AppearanceCell.Options.UseTextOptions = true;
			MN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			MN.AppearanceHeader.Options.UseTextOptions = true;
			MN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			MN.Caption = "Xtd+5s";
			MN.FieldName = "Xtd+5s";
			MN.Name = "gl_TD_Xtdpp5s";
			MN.OptionsColumn.AllowEdit = false;
			MN.Visible = true;
			TN.AppearanceCell.BackColor = Color.Azure;
			TN.AppearanceCell.BackColor2 = Color.Azure;
			TN.AppearanceCell.Options.UseBackColor = true;
			TN.AppearanceCell.Options.UseTextOptions = true;
			TN.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			TN.AppearanceHeader.Options.UseTextOptions = true;
			TN.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			TN.Caption = "Rtd+5s";
			TN.FieldName = "Rtd+5s";
			TN.Name = "gl_TD_Rtdpp5s";
			TN.OptionsColumn.AllowEdit = false;
			TN.Visible = true;
			// Unlike the other bands, elv and elw leave AutoFillDown at its default. elv's four
			// columns are unsized, which matches its width of 300.
			elv.Caption = "不同时间衰减常数";
			elv.Columns.Add(NX);
			elv.Columns.Add(XX);
			elv.Columns.Add(FX);
			elv.Columns.Add(JX);
			elv.Name = "gDecayTime";
			elv.VisibleIndex = 5;
			elv.Width = 300;
			NX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			NX.AppearanceCell.Options.UseBackColor = true;
			NX.AppearanceCell.Options.UseTextOptions = true;
			NX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			NX.AppearanceHeader.Options.UseTextOptions = true;
			NX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			NX.Caption = "Xtd+0.1s";
			NX.FieldName = "Xtd+0.1s";
			NX.Name = "gl_TD_Xtdpp01s1";
			NX.Visible = true;
			XX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			XX.AppearanceCell.Options.UseBackColor = true;
			XX.AppearanceCell.Options.UseTextOptions = true;
			XX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			XX.AppearanceHeader.Options.UseTextOptions = true;
			XX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			XX.Caption = "Rtd+0.1s";
			XX.FieldName = "Rtd+0.1s";
			XX.Name = "gl_TD_Rtdpp01s2";
			XX.Visible = true;
			FX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			FX.AppearanceCell.Options.UseBackColor = true;
			FX.AppearanceCell.Options.UseTextOptions = true;
			FX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			FX.AppearanceHeader.Options.UseTextOptions = true;
			FX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			FX.Caption = "Xtd+0.1s";
			FX.FieldName = "Xtd+0.1s";
			FX.Name = "gl_TD_Xtdpp01s3";
			FX.Visible = true;
			JX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			JX.AppearanceCell.Options.UseBackColor = true;
			JX.AppearanceCell.Options.UseTextOptions = true;
			JX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			JX.AppearanceHeader.Options.UseTextOptions = true;
			JX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			JX.Caption = "Rtd+0.1s";
			JX.FieldName = "Rtd+0.1s";
			JX.Name = "gl_TD_Rtdpp01s4";
			JX.Visible = true;
			// Twelve unsized columns make up this 900-wide band. It mixes editable light-yellow
			// columns with Azure computed ones.
			elw.Caption = "相关";
			elw.Columns.Add(LX);
			elw.Columns.Add(EX);
			elw.Columns.Add(JF);
			elw.Columns.Add(LF);
			elw.Columns.Add(WX);
			elw.Columns.Add(KX);
			elw.Columns.Add(RF);
			elw.Columns.Add(VF);
			elw.Columns.Add(CX);
			elw.Columns.Add(UX);
			elw.Columns.Add(CF);
			elw.Columns.Add(UF);
			elw.Name = "gg";
			elw.VisibleIndex = 6;
			elw.Width = 900;
			LX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			LX.AppearanceCell.Options.UseBackColor = true;
			LX.AppearanceCell.Options.UseTextOptions = true;
			LX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			LX.AppearanceHeader.Options.UseTextOptions = true;
			LX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			LX.Caption = "融化电流";
			LX.FieldName = "融化电流";
			LX.Name = "gw_RHDL";
			LX.Visible = true;
			EX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			EX.AppearanceCell.Options.UseBackColor = true;
			EX.AppearanceCell.Options.UseTextOptions = true;
			EX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			EX.AppearanceHeader.Options.UseTextOptions = true;
			EX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			EX.Caption = "1秒融化熔断面积";
			EX.FieldName = "1秒融化熔断电流";
			EX.Name = "gw_RHDL1M";
			EX.Visible = true;
			JF.AppearanceCell.BackColor = Color.Azure;
			JF.AppearanceCell.BackColor2 = Color.Azure;
			JF.AppearanceCell.Options.UseBackColor = true;
			JF.AppearanceCell.Options.UseTextOptions = true;
			JF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			JF.AppearanceHeader.Options.UseTextOptions = true;
			JF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			JF.Caption = "1秒给定电流密度";
			JF.DisplayFormat.FormatString = "f0";
			JF.DisplayFormat.FormatType = FormatType.Numeric;
			// JF and LF are unbound doubles bound to "si_RHDLMJ" and "si_RHDLMJ2", so their values
			// come through CustomUnboundColumnData and are shown rounded by "f0".
			JF.FieldName = "si_RHDLMJ";
			JF.Name = "gi_JXMJ";
			JF.OptionsColumn.AllowEdit = false;
			JF.UnboundDataType = typeof(double);
			JF.Visible = true;
			LF.AppearanceCell.BackColor = Color.Azure;
			LF.AppearanceCell.BackColor2 = Color.Azure;
			LF.AppearanceCell.Options.UseBackColor = true;
			LF.AppearanceCell.Options.UseTextOptions = true;
			LF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			LF.AppearanceHeader.Options.UseTextOptions = true;
			LF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			LF.Caption = "1秒给定能量";
			LF.DisplayFormat.FormatString = "f0";
			LF.DisplayFormat.FormatType = FormatType.Numeric;
			LF.FieldName = "si_RHDLMJ2";
			LF.Name = "gi_JXMJ1";
			LF.OptionsColumn.AllowEdit = false;
			LF.UnboundDataType = typeof(double);
			LF.Visible = true;
			WX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			WX.AppearanceCell.Options.UseBackColor = true;
			WX.AppearanceCell.Options.UseTextOptions = true;
			WX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			WX.AppearanceHeader.Options.UseTextOptions = true;
			WX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			WX.Caption = "1秒融化熔断温度";
			WX.FieldName = "si_1R_Te";
			WX.Name = "gr_Te";
			WX.Visible = true;
			KX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			KX.AppearanceCell.Options.UseBackColor = true;
			KX.AppearanceCell.Options.UseTextOptions = true;
			KX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			KX.AppearanceHeader.Options.UseTextOptions = true;
			KX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			KX.Caption = "绝缘热裂环境温度";
			KX.FieldName = "ic_Tf";
			KX.Name = "gc_Tf";
			KX.Visible = true;
			RF.AppearanceCell.BackColor = Color.Azure;
			RF.AppearanceCell.BackColor2 = Color.Azure;
			RF.AppearanceCell.Options.UseBackColor = true;
			RF.AppearanceCell.Options.UseTextOptions = true;
			RF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			RF.AppearanceHeader.Options.UseTextOptions = true;
			RF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			RF.Caption = "载荷";
			RF.DisplayFormat.FormatString = "f0";
			RF.DisplayFormat.FormatType = FormatType.Numeric;
			RF.FieldName = "载荷";
			RF.Name = "gl_ZH";
			RF.OptionsColumn.AllowEdit = false;
			// RF and VF are made unbound through UnboundType Decimal rather than UnboundDataType.
			// The effect is the same: their values come through CustomUnboundColumnData.
			RF.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			RF.Visible = true;
			VF.AppearanceCell.BackColor = Color.Azure;
			VF.AppearanceCell.BackColor2 = Color.Azure;
			VF.AppearanceCell.Options.UseBackColor = true;
			VF.AppearanceCell.Options.UseTextOptions = true;
			VF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			VF.AppearanceHeader.Options.UseTextOptions = true;
			VF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			VF.Caption = "载荷方差";
			VF.DisplayFormat.FormatString = "f0";
			VF.DisplayFormat.FormatType = FormatType.Numeric;
			VF.FieldName = "载荷方差";
			VF.Name = "gl_ZHFC";
			VF.OptionsColumn.AllowEdit = false;
			VF.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			VF.Visible = true;
			CX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			CX.AppearanceCell.Options.UseBackColor = true;
			CX.AppearanceCell.Options.UseTextOptions = true;
			CX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			CX.AppearanceHeader.Options.UseTextOptions = true;
			CX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			CX.Caption = "0.1s eta";
			CX.FieldName = "px_eta_0.1";
			CX.Name = "gx_eta_0.1";
			CX.Visible = true;
			UX.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
			UX.AppearanceCell.Options.UseBackColor = true;
			UX.AppearanceCell.Options.UseTextOptions = true;
			UX.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			UX.AppearanceHeader.Options.UseTextOptions = true;
			UX.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			UX.Caption = "0.5s eta";
			UX.FieldName = "px_eta_0.5";
			UX.Name = "gx_eta_0.5";
			UX.Visible = true;
			// CF and UF are unbound doubles. They are the last columns of the final band, and both
			// are read-only.
			CF.AppearanceCell.BackColor = Color.Azure;
			CF.AppearanceCell.BackColor2 = Color.Azure;
			CF.AppearanceCell.Options.UseBackColor = true;
			CF.AppearanceCell.Options.UseTextOptions = true;
			CF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			CF.AppearanceHeader.Options.UseTextOptions = true;
			CF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			CF.Caption = "x合金温度";
			CF.DisplayFormat.FormatString = "f0";
			CF.DisplayFormat.FormatType = FormatType.Numeric;
			CF.FieldName = "x合金温度";
			CF.Name = "px_xHJWD";
			CF.OptionsColumn.AllowEdit = false;
			CF.UnboundDataType = typeof(double);
			CF.Visible = true;
			UF.AppearanceCell.BackColor = Color.Azure;
			UF.AppearanceCell.BackColor2 = Color.Azure;
			UF.AppearanceCell.Options.UseBackColor = true;
			UF.AppearanceCell.Options.UseTextOptions = true;
			UF.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			UF.AppearanceHeader.Options.UseTextOptions = true;
			UF.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			UF.Caption = "x载荷";
			UF.DisplayFormat.FormatString = "f0";
			UF.DisplayFormat.FormatType = FormatType.Numeric;
			UF.FieldName = "x合金载荷";
			UF.Name = "px_xHJZH";
			UF.OptionsColumn.AllowEdit = false;
			UF.UnboundDataType = typeof(double);
			UF.Visible = true;
			// TX and QJ are the only columns in the view that belong to no band, and neither sets
			// Visible. They carry "ReviseK" and "rk_Tcf_1" without being displayed.
			TX.Caption = "ReviseK";
			TX.FieldName = "ReviseK";
			TX.Name = "gx_ReviseK";
			QJ.Caption = "rk_Tcf_1";
			QJ.FieldName = "rk_Tcf_1";
			QJ.Name = "gk_Tcf_1";
			// elo stores Code and displays Key, and both columns are visible in its popup. It is
			// registered in the grid repository, but no column in YN names it as its ColumnEdit.
			elo.AutoHeight = false;
			elo.Buttons.AddRange(new EditorButton[]
			{
			new EditorButton(ButtonPredefines.Combo)
			});
			elo.Columns.AddRange(new LookUpColumnInfo[]
			{
			new LookUpColumnInfo("Code", "Code", 36, FormatType.Numeric, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
			new LookUpColumnInfo("Key", "Key", 50, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default)
			});
			elo.DataSource = emc;
			elo.DisplayMember = "Key";
			elo.Name = "lkAAAA";
			elo.NullText = "";
			elo.ValueMember = "Code";
			// emc exposes the item schema of List<KeyValuePair<int, string>>. Any rows for elo
			// must be assigned to emc at run time.
			emc.DataSource = typeof(List<KeyValuePair<int, string>>);
			elc.Name = "repositoryItemLookUpEdit31";
			ell.DataSource = typeof(KeyValuePair<string, int>);
			// 1411 × 390 is the grid (1411 × 362) stacked with djk (1411 × 28).
			ClientSize = new Size(1411, 390);
			IconOptions.Icon = (Icon)componentResourceManager.GetObject("dbp");
			Name = "FrmConductorsDialog";
			Text = "导线工程选线";
			// Load and Enter go to handlers RN and KN, and Leave goes to VN, which shares its name
			// with the CellValueChanging handler.
			Load += RN;
			Enter += KN;
			Leave += VN;
			// After these two calls dji is at child index 0, the front of the z-order, and djk is
			// at index 1. Calling them in the other order would swap that result.
			Controls.SetChildIndex(djk, 0);
			Controls.SetChildIndex(dji, 0);
			((ISupportInitialize)djd).EndInit();
			((ISupportInitialize)repositoryItemButtonEdit).EndInit();
			((ISupportInitialize)dji).EndInit();
			((ISupportInitialize)djj).EndInit();
			((ISupportInitialize)djk).EndInit();
			// Passing false resumes djk's layout without forcing an immediate layout pass. The
			// form's final ResumeLayout(false) likewise leaves the next pass to run normally.
			djk.ResumeLayout(false);
			((ISupportInitialize)djn).EndInit();
			((ISupportInitialize)emk).EndInit();
			((ISupportInitialize)emj).EndInit();
			((ISupportInitialize)emi).EndInit();
			((ISupportInitialize)emh).EndInit();
			((ISupportInitialize)emg).EndInit();
			((ISupportInitialize)emf).EndInit();
			((ISupportInitialize)eme).EndInit();
			((ISupportInitialize)emd).EndInit();
			((ISupportInitialize)emb).EndInit();
			((ISupportInitialize)ema).EndInit();
			((ISupportInitialize)elz).EndInit();
			((ISupportInitialize)ekl).EndInit();
			((ISupportInitialize)elk).EndInit();
			((ISupportInitialize)elj).EndInit();
			((ISupportInitialize)ely).EndInit();
			((ISupportInitialize)elx).EndInit();
			((ISupportInitialize)elq).EndInit();
			((ISupportInitialize)eld).EndInit();
			((ISupportInitialize)ele).EndInit();
			((ISupportInitialize)elf).EndInit();
			((ISupportInitialize)elg).EndInit();
			((ISupportInitialize)elh).EndInit();
			((ISupportInitialize)eli).EndInit();
			((ISupportInitialize)eln).EndInit();
			((ISupportInitialize)elm).EndInit();
			((ISupportInitialize)elo).EndInit();
			((ISupportInitialize)emc).EndInit();
			((ISupportInitialize)elc).EndInit();
			((ISupportInitialize)ell).EndInit();
			// Ends the form's suspended layout last, after every EndInit, so the first layout pass
			// sees fully configured components.
			ResumeLayout(false);
		}

		/// <summary>
		/// Column fields. Each of the 87 columns created in YN is added to ekl.Columns, and all
		/// except TX and QJ also belong to exactly one band.
		/// </summary>
		private BandedGridColumn AF;
		private BandedGridColumn AJ;
		private BandedGridColumn AX;
		private BandedGridColumn BF;
		private BandedGridColumn BJ;
		private BandedGridColumn BX;
		private BandedGridColumn CF;
		private BandedGridColumn CJ;
		private BandedGridColumn CX;
		private BandedGridColumn DF;
		private BandedGridColumn DN;
		private BandedGridColumn DX;
		private BandedGridColumn EN;
		private BandedGridColumn EX;
		private BandedGridColumn FF;
		private BandedGridColumn FJ;
		private BandedGridColumn FX;
		private BandedGridColumn GF;
		private BandedGridColumn GX;
		private BandedGridColumn HN;
		private BandedGridColumn HX;
		private BandedGridColumn IX;
		private BandedGridColumn JF;
		private BandedGridColumn JN;
		private BandedGridColumn JX;
		private BandedGridColumn KF;
		private BandedGridColumn KX;
		private BandedGridColumn LF;
		private BandedGridColumn LJ;
		private BandedGridColumn LX;
		private BandedGridColumn MN;
		private BandedGridColumn MX;
		private BandedGridColumn NF;
		private BandedGridColumn NJ;
		private BandedGridColumn NX;
		private BandedGridColumn OX;
		private BandedGridColumn PF;
		private BandedGridColumn PX;
		private BandedGridColumn QX;
		private BandedGridColumn RF;
		private BandedGridColumn RJ;
		private BandedGridColumn RX;
		private BandedGridColumn SF;
		private BandedGridColumn SX;
		private BandedGridColumn TF;
		private BandedGridColumn TX;
		private BandedGridColumn UN;
		private BandedGridColumn UX;
		private BandedGridColumn VX;
		private BandedGridColumn WF;
		private BandedGridColumn WX;
		private BandedGridColumn XJ;
		private BandedGridColumn XN;
		private BandedGridColumn XX;
		private BandedGridColumn YF;
		private BandedGridColumn YX;
		private BandedGridColumn ZF;
		private BandedGridColumn ZX;
		/// <summary>
		/// ekk owns the five BindingSource components created in YN, so disposing it disposes them
		/// as well.
		/// </summary>
		private Container ekk;
		/// <summary>
		/// ekl is the grid's only view and owns every column and band field listed here.
		/// </summary>
		private BandedGridView ekl;
		private BandedGridColumn ekm;
		private BandedGridColumn ekn;
		private BandedGridColumn eko;
		private BandedGridColumn ekp;
		private BandedGridColumn ekq;
		private BandedGridColumn ekr;
		private BandedGridColumn eks;
		private BandedGridColumn ekt;
		private BandedGridColumn eku;
		private BandedGridColumn ekv;
		private BandedGridColumn ekw;
		private BandedGridColumn ekx;
		private BandedGridColumn eky;
		private BandedGridColumn ekz;
		private BandedGridColumn ela;
		/// <summary>
		/// elc is given only a Name in YN. It has no columns or data source, and its place in the
		/// grid repository is its only link to the grid.
		/// </summary>
		private RepositoryItemLookUpEdit elc;
		private RepositoryItemTextEdit eld;
		private RepositoryItemTextEdit ele;
		private RepositoryItemTextEdit elf;
		private RepositoryItemTextEdit elg;
		private RepositoryItemTextEdit elh;
		private RepositoryItemTextEdit eli;
		/// <summary>
		/// elj, ell, elm, elx and emc are the binding sources. elj, elm, elx and emc feed the
		/// lookups elk, eln, ely and elo, while ell is given a type in YN and attached to no
		/// editor.
		/// </summary>
		private BindingSource elj;
		private RepositoryItemLookUpEdit elk;
		private BindingSource ell;
		private BindingSource elm;
		private RepositoryItemLookUpEdit eln;
		private RepositoryItemLookUpEdit elo;
		/// <summary>
		/// The seven band fields, elp, elr, els, elt, elu, elv and elw, correspond to VisibleIndex
		/// 0 through 6 in YN.
		/// </summary>
		private GridBand elp;
		private RepositoryItemLookUpEdit elq;
		private GridBand elr;
		private GridBand els;
		private GridBand elt;
		private GridBand elu;
		private GridBand elv;
		private GridBand elw;
		private BindingSource elx;
		private RepositoryItemLookUpEdit ely;
		/// <summary>
		/// The eleven button-edit fields are configured alike in YN and differ only in their Name
		/// strings.
		/// </summary>
		private RepositoryItemButtonEdit elz;
		private RepositoryItemButtonEdit ema;
		private RepositoryItemButtonEdit emb;
		private BindingSource emc;
		private RepositoryItemButtonEdit emd;
		private RepositoryItemButtonEdit eme;
		private RepositoryItemButtonEdit emf;
		private RepositoryItemButtonEdit emg;
		private RepositoryItemButtonEdit emh;
		private RepositoryItemButtonEdit emi;
		private RepositoryItemButtonEdit emj;
		private RepositoryItemButtonEdit emk;
		/// <summary>
		/// These later declarations are further columns of the same view. VJ and IJ sit in the
		/// first band, CN in the aluminium band, and IF, QF, OF, HF, JJ, EJ, UJ and TN in the
		/// impedance band. VF and UF sit in the final band, and QJ is in no band.
		/// </summary>
		private BandedGridColumn VJ;
		private BandedGridColumn IJ;
		private BandedGridColumn CN;
		private BandedGridColumn IF;
		private BandedGridColumn QF;
		private BandedGridColumn OF;
		private BandedGridColumn HF;
		private BandedGridColumn JJ;
		private BandedGridColumn EJ;
		private BandedGridColumn UJ;
		private BandedGridColumn TN;
		private BandedGridColumn VF;
		private BandedGridColumn UF;
		private BandedGridColumn QJ;
	}
}
