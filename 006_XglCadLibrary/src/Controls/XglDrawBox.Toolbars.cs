/*
 * Builds the control's toolbars and status bars, registers their items with one bar manager, and
 * wires the item clicks to handlers.
 */
using System;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using devDept.Geometry;
using devDept.Graphics;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;

namespace XglCadLibrary.Controls {
	public partial class XglDrawBox : XtraUserControl {

		/// <summary>
		/// Layout stays suspended and the editors stay inside BeginInit until all settings are
		/// applied, then layout runs once.
		/// </summary>
		private void InitializeComponent() {

			oq = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XglDrawBox));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions buttonImageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject appearanceNormal = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject appearanceHovered = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject appearancePressed = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject appearanceDisabled = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SuperToolTip superToolTipPF = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItemPF = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTipBF = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItemBF = new DevExpress.Utils.ToolTipItem();
			oy = new DevExpress.XtraBars.BarButtonItem();
			oz = new DevExpress.XtraBars.BarButtonItem();
			pa = new DevExpress.XtraBars.BarButtonItem();
			pb = new DevExpress.XtraBars.BarButtonItem();
			DevExpress.XtraBars.Bar barDraw = new DevExpress.XtraBars.Bar();
			pc = new DevExpress.XtraBars.BarButtonItem();
			pd = new DevExpress.XtraBars.BarButtonItem();
			pe = new DevExpress.XtraBars.BarButtonItem();
			pf = new DevExpress.XtraBars.BarButtonItem();
			DevExpress.XtraBars.Bar barLayers = new DevExpress.XtraBars.Bar();
			tw = new DevExpress.XtraBars.BarButtonItem();
			GF = new DevExpress.XtraBars.BarButtonItem();
			YF = new DevExpress.XtraBars.BarButtonItem();
			pg = new DevExpress.XtraBars.BarEditItem();
			ph = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			sy = new DevExpress.Utils.ImageCollection(oq);
			pi = new DevExpress.XtraBars.BarButtonItem();
			pj = new DevExpress.XtraBars.BarButtonItem();
			sz = new DevExpress.XtraBars.BarEditItem();
			ta = new RepositoryItemCustomEditLayers();
			KF = new DevExpress.XtraBars.BarButtonItem();
			SF = new DevExpress.XtraBars.BarButtonItem();
			DevExpress.XtraBars.Bar barView = new DevExpress.XtraBars.Bar();
			pm = new DevExpress.XtraBars.BarButtonItem();
			pp = new DevExpress.XtraBars.BarButtonItem();
			pn = new DevExpress.XtraBars.BarButtonItem();
			pl = new DevExpress.XtraBars.BarButtonItem();
			ui = new DevExpress.XtraBars.BarButtonItem();
			po = new DevExpress.XtraBars.BarButtonItem();
			pk = new DevExpress.XtraBars.BarButtonItem();
			os = new DevExpress.XtraBars.BarManager(oq);
			ot = new DevExpress.XtraBars.Bar();
			ou = new DevExpress.XtraBars.Bar();
			ov = new DevExpress.XtraBars.BarStaticItem();
			ur = new DevExpress.XtraBars.BarStaticItem();
			ox = new DevExpress.XtraBars.BarStaticItem();
			ow = new DevExpress.XtraBars.BarStaticItem();
			pu = new DevExpress.XtraBars.Bar();
			tb = new DevExpress.XtraBars.BarEditItem();
			pv = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
			tc = new DevExpress.XtraBars.BarEditItem();
			qr = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			uk = new DevExpress.XtraBars.BarEditItem();
			ul = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			un = new DevExpress.XtraBars.BarEditItem();
			uo = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			vb = new DevExpress.XtraBars.BarEditItem();
			uz = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			qv = new DevExpress.XtraBars.Bar();
			qw = new DevExpress.XtraBars.BarButtonItem();
			qx = new DevExpress.XtraBars.BarButtonItem();
			qy = new DevExpress.XtraBars.BarButtonItem();
			qz = new DevExpress.XtraBars.BarButtonItem();
			te = new DevExpress.XtraBars.Bar();
			tf = new DevExpress.XtraBars.BarButtonItem();
			tg = new DevExpress.XtraBars.BarButtonItem();
			ua = new DevExpress.XtraBars.BarButtonItem();
			WF = new DevExpress.XtraBars.BarButtonItem();
			IF = new DevExpress.XtraBars.BarButtonItem();
			OF = new DevExpress.XtraBars.BarButtonItem();
			ZF = new DevExpress.XtraBars.BarButtonItem();
			th = new DevExpress.XtraBars.Bar();
			ti = new DevExpress.XtraBars.BarButtonItem();
			tj = new DevExpress.XtraBars.BarButtonItem();
			tk = new DevExpress.XtraBars.BarButtonItem();
			tl = new DevExpress.XtraBars.BarButtonItem();
			tm = new DevExpress.XtraBars.BarButtonItem();
			tn = new DevExpress.XtraBars.Bar();
			to = new DevExpress.XtraBars.BarButtonItem();
			tp = new DevExpress.XtraBars.BarButtonItem();
			tq = new DevExpress.XtraBars.BarButtonItem();
			tr = new DevExpress.XtraBars.BarButtonItem();
			ts = new DevExpress.XtraBars.BarButtonItem();
			tt = new DevExpress.XtraBars.BarButtonItem();
			tu = new DevExpress.XtraBars.BarButtonItem();
			tv = new DevExpress.XtraBars.BarButtonItem();
			tx = new DevExpress.XtraBars.Bar();
			tz = new DevExpress.XtraBars.BarButtonItem();
			ty = new DevExpress.XtraBars.BarButtonItem();
			uc = new DevExpress.XtraBars.BarButtonItem();
			ue = new DevExpress.XtraBars.BarButtonItem();
			ud = new DevExpress.XtraBars.BarButtonItem();
			uf = new DevExpress.XtraBars.BarButtonItem();
			ug = new DevExpress.XtraBars.BarButtonItem();
			uh = new DevExpress.XtraBars.BarButtonItem();
			ub = new DevExpress.XtraBars.BarButtonItem();
			QF = new DevExpress.XtraBars.BarButtonItem();
			uj = new DevExpress.XtraBars.Bar();
			PF = new DevExpress.XtraBars.BarButtonItem();
			BF = new DevExpress.XtraBars.BarButtonItem();
			HF = new DevExpress.XtraBars.BarButtonItem();
			up = new DevExpress.XtraBars.Bar();
			uq = new DevExpress.XtraBars.BarStaticItem();
			rb = new DevExpress.XtraBars.BarDockControl();
			rc = new DevExpress.XtraBars.BarDockControl();
			rd = new DevExpress.XtraBars.BarDockControl();
			re = new DevExpress.XtraBars.BarDockControl();
			rf = new DevExpress.XtraBars.BarButtonItem();
			rg = new DevExpress.XtraBars.BarButtonItem();
			rh = new DevExpress.XtraBars.BarButtonItem();
			ri = new DevExpress.XtraBars.BarToggleSwitchItem();
			rj = new DevExpress.XtraBars.BarStaticItem();
			rk = new DevExpress.XtraBars.BarStaticItem();
			rl = new DevExpress.XtraBars.BarButtonItem();
			rm = new DevExpress.XtraBars.BarSubItem();
			rn = new DevExpress.XtraBars.BarStaticItem();
			ro = new DevExpress.XtraBars.BarSubItem();
			rp = new DevExpress.XtraBars.BarSubItem();
			rq = new DevExpress.XtraBars.BarSubItem();
			rr = new DevExpress.XtraBars.BarSubItem();
			rs = new DevExpress.XtraBars.BarSubItem();
			rt = new DevExpress.XtraBars.BarButtonItem();
			pr = new DevExpress.XtraBars.BarCheckItem();
			pq = new DevExpress.XtraBars.BarCheckItem();
			ps = new DevExpress.XtraBars.BarCheckItem();
			ru = new DevExpress.XtraBars.BarToggleSwitchItem();
			rv = new DevExpress.XtraBars.BarButtonItem();
			py = new DevExpress.XtraBars.BarEditItem();
			pz = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			qa = new DevExpress.XtraBars.BarEditItem();
			qb = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			qc = new DevExpress.XtraBars.BarEditItem();
			qd = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			qe = new DevExpress.XtraBars.BarEditItem();
			qf = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			qg = new DevExpress.XtraBars.BarEditItem();
			qh = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			rw = new DevExpress.XtraBars.BarButtonItem();
			rx = new DevExpress.XtraBars.BarCheckItem();
			qi = new DevExpress.XtraBars.BarEditItem();
			qj = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			qk = new DevExpress.XtraBars.BarEditItem();
			ql = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			ry = new DevExpress.XtraBars.BarSubItem();
			rz = new DevExpress.XtraBars.BarSubItem();
			sa = new DevExpress.XtraBars.BarSubItem();
			sb = new DevExpress.XtraBars.BarSubItem();
			sc = new DevExpress.XtraBars.BarSubItem();
			sd = new DevExpress.XtraBars.BarSubItem();
			se = new DevExpress.XtraBars.BarSubItem();
			sf = new DevExpress.XtraBars.BarSubItem();
			sg = new DevExpress.XtraBars.BarSubItem();
			sh = new DevExpress.XtraBars.BarEditItem();
			si = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			qo = new DevExpress.XtraBars.BarEditItem();
			qp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			qm = new DevExpress.XtraBars.BarEditItem();
			qn = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			sj = new DevExpress.XtraBars.BarSubItem();
			sk = new DevExpress.XtraBars.BarSubItem();
			sl = new DevExpress.XtraBars.BarSubItem();
			sm = new DevExpress.XtraBars.BarButtonItem();
			sn = new DevExpress.XtraBars.BarSubItem();
			so = new DevExpress.XtraBars.BarSubItem();
			sp = new DevExpress.XtraBars.BarSubItem();
			qs = new DevExpress.XtraBars.BarEditItem();
			qt = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
			qu = new DevExpress.XtraBars.BarButtonItem();
			sq = new DevExpress.XtraBars.BarSubItem();
			sr = new DevExpress.XtraBars.BarSubItem();
			ss = new DevExpress.XtraBars.BarSubItem();
			st = new DevExpress.XtraBars.BarSubItem();
			su = new DevExpress.XtraBars.BarButtonItem();
			sv = new DevExpress.XtraBars.BarButtonItem();
			sw = new DevExpress.XtraBars.BarButtonItem();
			RF = new DevExpress.XtraBars.BarButtonItem();
			VF = new DevExpress.XtraBars.BarButtonItem();
			pw = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
			ra = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			px = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			qq = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
			um = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			ut = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			uu = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			uv = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			uw = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
			ux = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			uy = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			va = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			vd = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			vc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			sx = new Panel();
			td = new DevExpress.XtraBars.Bar();
			us = new DevExpress.Utils.ToolTipController(oq);
			TF = new DevExpress.XtraBars.BarButtonItem();
			((ISupportInitialize)(ph)).BeginInit();
			((ISupportInitialize)(sy)).BeginInit();
			((ISupportInitialize)(ta)).BeginInit();
			((ISupportInitialize)(os)).BeginInit();
			((ISupportInitialize)(pv)).BeginInit();
			((ISupportInitialize)(qr)).BeginInit();
			((ISupportInitialize)(ul)).BeginInit();
			((ISupportInitialize)(uo)).BeginInit();
			((ISupportInitialize)(uz)).BeginInit();
			((ISupportInitialize)(pz)).BeginInit();
			((ISupportInitialize)(qb)).BeginInit();
			((ISupportInitialize)(qd)).BeginInit();
			((ISupportInitialize)(qf)).BeginInit();
			((ISupportInitialize)(qh)).BeginInit();
			((ISupportInitialize)(qj)).BeginInit();
			((ISupportInitialize)(ql)).BeginInit();
			((ISupportInitialize)(si)).BeginInit();
			((ISupportInitialize)(qp)).BeginInit();
			((ISupportInitialize)(qn)).BeginInit();
			((ISupportInitialize)(qt)).BeginInit();
			((ISupportInitialize)(pw)).BeginInit();
			((ISupportInitialize)(ra)).BeginInit();
			((ISupportInitialize)(px)).BeginInit();
			((ISupportInitialize)(qq)).BeginInit();
			((ISupportInitialize)(um)).BeginInit();
			((ISupportInitialize)(ut)).BeginInit();
			((ISupportInitialize)(uu)).BeginInit();
			((ISupportInitialize)(uv)).BeginInit();
			((ISupportInitialize)(uw)).BeginInit();
			((ISupportInitialize)(ux)).BeginInit();
			((ISupportInitialize)(uy)).BeginInit();
			((ISupportInitialize)(va)).BeginInit();
			((ISupportInitialize)(vd)).BeginInit();
			((ISupportInitialize)(vc)).BeginInit();
			SuspendLayout();
			//
			// barDraw
			//
			barDraw.BarName = A.LB.O(448);
			barDraw.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			barDraw.DockCol = 0;
			barDraw.DockRow = 2;
			barDraw.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			barDraw.FloatLocation = new Point(913, 209);
			barDraw.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(oy), new DevExpress.XtraBars.LinkPersistInfo(oz), new DevExpress.XtraBars.LinkPersistInfo(pa), new DevExpress.XtraBars.LinkPersistInfo(pb), new DevExpress.XtraBars.LinkPersistInfo(pc), new DevExpress.XtraBars.LinkPersistInfo(pd), new DevExpress.XtraBars.LinkPersistInfo(pe), new DevExpress.XtraBars.LinkPersistInfo(pf), new DevExpress.XtraBars.LinkPersistInfo(tw), new DevExpress.XtraBars.LinkPersistInfo(GF, true) });
			barDraw.OptionsBar.AllowQuickCustomization = false;
			barDraw.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
			barDraw.Text = A.LB.O(10321);
			//
			// oy
			//
			oy.Caption = A.LB.O(10346);
			oy.CategoryGuid = new Guid(A.LB.O(10355));
			oy.Enabled = false;
			oy.Id = 19;
			oy.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(10428));
			oy.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(10481));
			oy.Name = A.LB.O(10544);
			oy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnUndoActionClick);
			//
			// oz
			//
			oz.Caption = A.LB.O(10559);
			oz.CategoryGuid = new Guid(A.LB.O(10568));
			oz.Enabled = false;
			oz.Id = 79;
			oz.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(10641));
			oz.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(10694));
			oz.Name = A.LB.O(10757);
			oz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnRedoActionClick);
			//
			// pa
			//
			pa.Caption = A.LB.O(10772);
			pa.CategoryGuid = new Guid(A.LB.O(10568));
			pa.Id = 8;
			pa.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(10781));
			pa.Name = A.LB.O(10834);
			pa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnLineClick);
			//
			// pb
			//
			pb.Caption = A.LB.O(10849);
			pb.CategoryGuid = new Guid(A.LB.O(10568));
			pb.Id = 9;
			pb.ImageOptions.Image = Properties.Resources.xgl_polyline;
			pb.Name = A.LB.O(10868);
			pb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnPolylineClick);
			//
			// pc
			//
			pc.Caption = A.LB.O(10891);
			pc.CategoryGuid = new Guid(A.LB.O(10568));
			pc.Id = 11;
			pc.ImageOptions.Image = Properties.Resources.xgl_rectangle;
			pc.Name = A.LB.O(10910);
			pc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnRectangleClick);
			//
			// pd
			//
			pd.Caption = A.LB.O(10935);
			pd.CategoryGuid = new Guid(A.LB.O(10568));
			pd.Id = 110;
			pd.ImageOptions.Image = Properties.Resources.xgl_arc;
			pd.Name = A.LB.O(10942);
			pd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnArcClick);
			//
			// pe
			//
			pe.Caption = A.LB.O(10955);
			pe.CategoryGuid = new Guid(A.LB.O(10568));
			pe.Id = 10;
			pe.ImageOptions.Image = Properties.Resources.xgl_circle;
			pe.Name = A.LB.O(10968);
			pe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnCircleClick);
			//
			// pf
			//
			pf.Caption = A.LB.O(10987);
			pf.CategoryGuid = new Guid(A.LB.O(10568));
			pf.Id = 83;
			pf.ImageOptions.Image = Properties.Resources.xgl_rod_16;
			pf.Name = A.LB.O(11004);
			pf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnRodClick);
			//
			// barLayers
			//
			barLayers.BarName = A.LB.O(624);
			barLayers.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			barLayers.DockCol = 2;
			barLayers.DockRow = 1;
			barLayers.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			barLayers.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(YF), new DevExpress.XtraBars.LinkPersistInfo(pg), new DevExpress.XtraBars.LinkPersistInfo(pi), new DevExpress.XtraBars.LinkPersistInfo(pj), new DevExpress.XtraBars.LinkPersistInfo(sz), new DevExpress.XtraBars.LinkPersistInfo(KF), new DevExpress.XtraBars.LinkPersistInfo(SF) });
			barLayers.OptionsBar.AllowQuickCustomization = false;
			barLayers.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
			barLayers.Text = A.LB.O(624);
			//
			// tw
			//
			tw.Caption = A.LB.O(11027);
			tw.Id = 142;
			tw.ImageOptions.Image = Properties.Resources.xgl_catenary;
			tw.Name = A.LB.O(11044);
			tw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnCatenaryClick);
			//
			// GF
			//
			GF.Caption = A.LB.O(11067);
			GF.Id = 161;
			GF.ImageOptions.Image = Properties.Resources.EditConn2;
			GF.Name = A.LB.O(11088);
			GF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnConnectionClick);
			//
			// YF
			//
			YF.Caption = A.LB.O(11115);
			YF.Id = 187;
			YF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(11138));
			YF.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(11205));
			YF.Name = A.LB.O(11282);
			YF.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			YF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// pg
			//
			pg.Caption = A.LB.O(624);
			pg.CategoryGuid = new Guid(A.LB.O(11311));
			pg.Edit = ph;
			pg.EditWidth = 140;
			pg.Id = 68;
			pg.Name = A.LB.O(11384);
			pg.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// ph
			//
			ph.AutoHeight = false;
			ph.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			ph.DropDownRows = 10;
			ph.Name = A.LB.O(11405);
			ph.SmallImages = sy;
			ph.SelectedValueChanged += new EventHandler(OnImageComboBoxEditCustomViewIndexChang);
			ph.Leave += new EventHandler(OnImageComboBoxEditCustomViewTextChang);
			//
			// sy
			//
			sy.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(A.LB.O(3944));
			sy.Images.SetKeyName(0, A.LB.O(11426));
			sy.Images.SetKeyName(1, A.LB.O(11451));
			sy.Images.SetKeyName(2, A.LB.O(11478));
			sy.Images.SetKeyName(3, A.LB.O(11507));
			sy.Images.SetKeyName(4, A.LB.O(11534));
			sy.Images.SetKeyName(5, A.LB.O(11563));
			sy.Images.SetKeyName(6, A.LB.O(11590));
			sy.Images.SetKeyName(7, A.LB.O(11613));
			sy.Images.SetKeyName(8, A.LB.O(11636));
			sy.Images.SetKeyName(9, A.LB.O(11659));
			sy.Images.SetKeyName(10, A.LB.O(11682));
			//
			// pi
			//
			pi.Caption = A.LB.O(11699);
			pi.CategoryGuid = new Guid(A.LB.O(11311));
			pi.Hint = A.LB.O(11699);
			pi.Id = 50;
			pi.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(11716));
			pi.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(11775));
			pi.Name = A.LB.O(11844);
			pi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnCreateNewCustomView);
			//
			// pj
			//
			pj.Caption = A.LB.O(11865);
			pj.CategoryGuid = new Guid(A.LB.O(11311));
			pj.Hint = A.LB.O(11882);
			pj.Id = 51;
			pj.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(11905));
			pj.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(11964));
			pj.Name = A.LB.O(12033);
			pj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnEraseCustomView);
			//
			// sz
			//
			sz.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
			sz.Caption = A.LB.O(12054);
			sz.Edit = ta;
			sz.EditWidth = 200;
			sz.Id = 126;
			sz.ItemAppearance.Normal.Options.UseTextOptions = true;
			sz.ItemAppearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
			sz.ItemInMenuAppearance.Normal.Options.UseTextOptions = true;
			sz.ItemInMenuAppearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
			sz.Name = A.LB.O(12065);
			sz.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			sz.EditValueChanged += new EventHandler(WorkLayer_Changed);
			sz.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(OnControlPopup);
			sz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(LayersAvailable_Popup);
			//
			// ta
			//
			ta.AppearanceFocused.Options.UseTextOptions = true;
			ta.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
			ta.AppearanceReadOnly.Options.UseTextOptions = true;
			ta.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
			ta.AutoHeight = false;
			appearanceNormal.Options.UseTextOptions = true;
			appearanceNormal.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
			appearancePressed.Options.UseTextOptions = true;
			appearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
			ta.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, A.LB.O(13), -1, true, true, false, buttonImageOptions, new DevExpress.Utils.KeyShortcut(Keys.None), appearanceNormal, appearanceHovered, appearancePressed, appearanceDisabled, A.LB.O(6841), null, null, DevExpress.Utils.ToolTipAnchor.Default) });
			ta.Name = A.LB.O(12084);
			//
			// KF
			//
			KF.Hint = A.LB.O(12113);
			KF.Id = 176;
			KF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(12148));
			KF.Name = A.LB.O(12213);
			KF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(LayerManagerButton_ItemClick);
			//
			// SF
			//
			SF.Caption = A.LB.O(12240);
			SF.Id = 171;
			SF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(12251));
			SF.Name = A.LB.O(12316);
			SF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// barView
			//
			barView.BarName = A.LB.O(471);
			barView.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			barView.DockCol = 1;
			barView.DockRow = 1;
			barView.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			barView.FloatLocation = new Point(4660, 270);
			barView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(pm), new DevExpress.XtraBars.LinkPersistInfo(pp) });
			barView.Offset = 239;
			barView.OptionsBar.AllowQuickCustomization = false;
			barView.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
			barView.Text = A.LB.O(471);
			//
			// pm
			//
			pm.Caption = A.LB.O(12343);
			pm.CategoryGuid = new Guid(A.LB.O(10355));
			pm.Id = 42;
			pm.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(12352));
			pm.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(12405));
			pm.Name = A.LB.O(12468);
			pm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonZoomAll);
			//
			// pp
			//
			pp.Caption = A.LB.O(12483);
			pp.CategoryGuid = new Guid(A.LB.O(10355));
			pp.Hint = A.LB.O(12483);
			pp.Id = 40;
			pp.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(12500));
			pp.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(12561));
			pp.Name = A.LB.O(12632);
			pp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonGenAndPrint1);
			//
			// pn
			//
			pn.Caption = A.LB.O(12655);
			pn.CategoryGuid = new Guid(A.LB.O(10355));
			pn.Hint = A.LB.O(12676);
			pn.Id = 20;
			pn.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(12707));
			pn.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(12780));
			pn.Name = A.LB.O(12863);
			pn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// pl
			//
			pl.CategoryGuid = new Guid(A.LB.O(11311));
			pl.Hint = A.LB.O(12898);
			pl.Id = 53;
			pl.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(12919));
			pl.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(12982));
			pl.Name = A.LB.O(13055);
			pl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// ui
			//
			ui.Hint = A.LB.O(13080);
			ui.Id = 153;
			ui.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(13107));
			ui.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(13176));
			ui.Name = A.LB.O(13255);
			ui.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// po
			//
			po.Caption = A.LB.O(13286);
			po.CategoryGuid = new Guid(A.LB.O(10355));
			po.Id = 29;
			po.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(13329));
			po.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(13386));
			po.Name = A.LB.O(13453);
			//
			// pk
			//
			pk.Caption = A.LB.O(13472);
			pk.CategoryGuid = new Guid(A.LB.O(11311));
			pk.Id = 22;
			pk.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(13493));
			pk.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(13558));
			pk.Name = A.LB.O(13633);
			pk.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// os
			//
			os.AllowCustomization = false;
			os.AllowQuickCustomization = false;
			os.AllowShowToolbarsPopup = false;
			os.Bars.AddRange(new DevExpress.XtraBars.Bar[] { ot, ou, barDraw, barLayers, barView, pu, qv, te, th, tn, tx, uj, up });
			os.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] { new DevExpress.XtraBars.BarManagerCategory(A.LB.O(624), new Guid(A.LB.O(11311))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(471), new Guid(A.LB.O(10355))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(13660), new Guid(A.LB.O(10568))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(437), new Guid(A.LB.O(13681))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(13754), new Guid(A.LB.O(13767))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(492), new Guid(A.LB.O(13840))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(8923), new Guid(A.LB.O(13913))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(13986), new Guid(A.LB.O(14001))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(513), new Guid(A.LB.O(14074))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(14147), new Guid(A.LB.O(14164))), new DevExpress.XtraBars.BarManagerCategory(A.LB.O(14237), new Guid(A.LB.O(14258))) });
			os.DockControls.Add(rb);
			int alq = os.DockControls.Add(rc);
			int als = os.DockControls.Add(rd);
			os.DockControls.Add(re);
			os.Form = this;
			os.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ov, ow, ox, rf, pa, pb, pe, pc, rg, rh, oy, pn, ri, pk, rj, rk, po, rl, rm, rn, ro, rp, rq, rr, pp, rs, pm, rt, pr, pq, ps, pi, pj, ru, pl, rv, tb, py, qa, qc, qe, qg, rw, pg, rx, qi, qk, ry, rz, sa, sb, sc, oz, sd, se, pf, sf, sg, sh, qo, qw, qm, sj, qx, sk, qy, sl, qz, sm, sn, tc, so, sp, pd, qs, qu, sq, sr, ss, st, su, sv, sw, sz, tf, tg, ti, tj, tk, tl, tm, to, tp, tq, tr, ts, tt, tu, tv, tw, ty, tz, ua, ub, uc, ud, ue, uf, ug, uh, ui, RF, VF, IF, QF, BF, PF, GF, uk, OF, ZF, un, SF, uq, WF, ur, KF, vb, YF, HF, TF });
			os.MainMenu = ot;
			os.MaxItemId = 190;
			os.OptionsLayout.AllowAddNewItems = false;
			os.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { pv, pz, qb, qd, qf, qh, ph, pw, qj, ql, si, qp, qn, ra, qr, qt, px, qq, ta, ul, um, uo, ut, uu, uv, uw, ux, uy, uz, va, vd, vc });
			//
			// ot
			//
			ot.BarName = A.LB.O(14331);
			ot.DockCol = 0;
			ot.DockRow = 0;
			ot.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			ot.OptionsBar.MultiLine = true;
			ot.OptionsBar.UseWholeRow = true;
			ot.Text = A.LB.O(14331);
			ot.Visible = false;
			//
			// ou
			//
			ou.BarName = A.LB.O(14350);
			ou.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			ou.DockCol = 0;
			ou.DockRow = 1;
			ou.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			ou.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(ov), new DevExpress.XtraBars.LinkPersistInfo(ur), new DevExpress.XtraBars.LinkPersistInfo(ox), new DevExpress.XtraBars.LinkPersistInfo(ow, true) });
			ou.OptionsBar.AllowQuickCustomization = false;
			ou.OptionsBar.DrawDragBorder = false;
			ou.OptionsBar.UseWholeRow = true;
			ou.Text = A.LB.O(14350);
			//
			// ov
			//
			ov.Caption = A.LB.O(7226);
			ov.CategoryGuid = new Guid(A.LB.O(13767));
			ov.Id = 0;
			ov.ItemAppearance.Normal.BackColor = SystemColors.Highlight;
			ov.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 8.25f, FontStyle.Bold);
			ov.ItemAppearance.Normal.ForeColor = SystemColors.HighlightText;
			ov.ItemAppearance.Normal.Options.UseBackColor = true;
			ov.ItemAppearance.Normal.Options.UseFont = true;
			ov.ItemAppearance.Normal.Options.UseForeColor = true;
			ov.Name = A.LB.O(14371);
			//
			// ur
			//
			ur.Caption = A.LB.O(7226);
			ur.Id = 175;
			ur.Name = A.LB.O(14390);
			//
			// ox
			//
			ox.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			ox.Caption = A.LB.O(7226);
			ox.CategoryGuid = new Guid(A.LB.O(13767));
			ox.Id = 4;
			ox.Name = A.LB.O(14407);
			//
			// ow
			//
			ow.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
			ow.Caption = A.LB.O(7226);
			ow.CategoryGuid = new Guid(A.LB.O(13767));
			ow.Id = 3;
			ow.Name = A.LB.O(14422);
			//
			// pu
			//
			pu.BarName = A.LB.O(492);
			pu.DockCol = 3;
			pu.DockRow = 1;
			pu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			pu.FloatLocation = new Point(2277, 143);
			pu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(tb), new DevExpress.XtraBars.LinkPersistInfo(tc), new DevExpress.XtraBars.LinkPersistInfo(uk), new DevExpress.XtraBars.LinkPersistInfo(un), new DevExpress.XtraBars.LinkPersistInfo(vb) });
			pu.Offset = 850;
			pu.Text = A.LB.O(492);
			//
			// tb
			//
			tb.Caption = A.LB.O(127);
			tb.CategoryGuid = new Guid(A.LB.O(13840));
			tb.Description = A.LB.O(14441);
			tb.Edit = pv;
			tb.Id = 55;
			tb.Name = A.LB.O(14474);
			tb.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// pv
			//
			pv.AutoHeight = false;
			pv.AutomaticColor = Color.Black;
			pv.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			pv.Name = A.LB.O(14499);
			pv.NullColor = Color.Empty;
			pv.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(OnButtonColor);
			//
			// tc
			//
			tc.Caption = A.LB.O(146);
			tc.CategoryGuid = new Guid(A.LB.O(14074));
			tc.Edit = qr;
			tc.EditValue = A.LB.O(6841);
			tc.EditWidth = 100;
			tc.Hint = A.LB.O(14524);
			tc.Id = 105;
			tc.Name = A.LB.O(14599);
			tc.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			tc.Size = new Size(120, 0);
			tc.EditValueChanged += new EventHandler(OnButtonTransparencyEditValueChanged);
			//
			// qr
			//
			qr.AutoHeight = false;
			qr.Name = A.LB.O(14644);
			//
			// uk
			//
			uk.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			uk.Caption = A.LB.O(14689);
			uk.CaptionAlignment = DevExpress.Utils.HorzAlignment.Center;
			uk.Edit = ul;
			uk.Id = 166;
			uk.Name = A.LB.O(14702);
			uk.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			uk.Size = new Size(70, 0);
			uk.EditValueChanged += new EventHandler(Arrows_EditValueChanged);
			//
			// ul
			//
			ul.AutoHeight = false;
			ul.Caption = "";
			ul.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			ul.CheckBoxOptions.SvgColorChecked = Color.FromArgb(0, 192, 0);
			ul.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			ul.Name = A.LB.O(14729);
			//
			// un
			//
			un.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			un.Caption = A.LB.O(14756);
			un.CaptionAlignment = DevExpress.Utils.HorzAlignment.Center;
			un.Edit = uo;
			un.Id = 170;
			un.Name = A.LB.O(14765);
			un.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			un.Size = new Size(70, 0);
			un.EditValueChanged += new EventHandler(Grid_EditValueChanged);
			//
			// uo
			//
			uo.AutoHeight = false;
			uo.Caption = "";
			uo.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			uo.CheckBoxOptions.SvgColorChecked = Color.FromArgb(0, 192, 0);
			uo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			uo.Name = A.LB.O(14788);
			//
			// vb
			//
			vb.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			vb.Caption = A.LB.O(14811);
			vb.CaptionAlignment = DevExpress.Utils.HorzAlignment.Center;
			vb.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Center;
			vb.Edit = uz;
			vb.Id = 186;
			vb.Name = A.LB.O(14822);
			vb.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			vb.Size = new Size(70, 0);
			vb.EditValueChanged += new EventHandler(Infos_EditValueChanged);
			//
			// uz
			//
			uz.AutoHeight = false;
			uz.Caption = "";
			uz.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			uz.CheckBoxOptions.SvgColorChecked = Color.FromArgb(0, 192, 0);
			uz.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			uz.Name = A.LB.O(14847);
			//
			// qv
			//
			qv.BarName = A.LB.O(538);
			qv.DockCol = 5;
			qv.DockRow = 2;
			qv.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			qv.FloatLocation = new Point(1420, 184);
			qv.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(qw), new DevExpress.XtraBars.LinkPersistInfo(qx), new DevExpress.XtraBars.LinkPersistInfo(qy), new DevExpress.XtraBars.LinkPersistInfo(qz) });
			qv.Offset = 1080;
			qv.Text = A.LB.O(538);
			//
			// qw
			//
			qw.Caption = A.LB.O(14872);
			qw.CategoryGuid = new Guid(A.LB.O(14164));
			qw.Id = 89;
			qw.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(14903));
			qw.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(14962));
			qw.Name = A.LB.O(15031);
			qw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonOK);
			//
			// qx
			//
			qx.Caption = A.LB.O(15052);
			qx.CategoryGuid = new Guid(A.LB.O(14164));
			qx.Id = 93;
			qx.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(15079));
			qx.Name = A.LB.O(15146);
			qx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonCancel);
			//
			// qy
			//
			qy.Caption = A.LB.O(15175);
			qy.CategoryGuid = new Guid(A.LB.O(14164));
			qy.Id = 95;
			qy.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(15206));
			qy.Name = A.LB.O(15277);
			qy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonRedo);
			//
			// qz
			//
			qz.Caption = A.LB.O(15310);
			qz.CategoryGuid = new Guid(A.LB.O(14164));
			qz.Id = 99;
			qz.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(15319));
			qz.Name = A.LB.O(15386);
			qz.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// te
			//
			te.BarName = A.LB.O(437);
			te.DockCol = 0;
			te.DockRow = 1;
			te.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			te.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(tf), new DevExpress.XtraBars.LinkPersistInfo(tg), new DevExpress.XtraBars.LinkPersistInfo(ua), new DevExpress.XtraBars.LinkPersistInfo(WF), new DevExpress.XtraBars.LinkPersistInfo(IF), new DevExpress.XtraBars.LinkPersistInfo(pl), new DevExpress.XtraBars.LinkPersistInfo(ui), new DevExpress.XtraBars.LinkPersistInfo(OF), new DevExpress.XtraBars.LinkPersistInfo(ZF) });
			te.Text = A.LB.O(437);
			//
			// tf
			//
			tf.Caption = A.LB.O(15415);
			tf.Id = 127;
			tf.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(15434));
			tf.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(15487));
			tf.Name = A.LB.O(15550);
			tf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnOpenActionClick);
			//
			// tg
			//
			tg.Caption = A.LB.O(15565);
			tg.Id = 128;
			tg.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(15584));
			tg.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(15637));
			tg.Name = A.LB.O(15700);
			tg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnSaveActionClick);
			//
			// ua
			//
			ua.Hint = A.LB.O(15715);
			ua.Id = 145;
			ua.ImageOptions.Image = Properties.Resources.kml_globe_24;
			ua.Name = A.LB.O(15758);
			ua.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// WF
			//
			WF.Id = 174;
			WF.ImageOptions.Image = Properties.Resources.ExpCsv_32x32;
			WF.Name = A.LB.O(15787);
			WF.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			WF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// IF
			//
			IF.Caption = A.LB.O(15806);
			IF.Hint = A.LB.O(15813);
			IF.Id = 157;
			IF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(15834));
			IF.Name = A.LB.O(15891);
			IF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// OF
			//
			OF.Caption = A.LB.O(3609);
			OF.Id = 167;
			OF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(15910));
			OF.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(15969));
			OF.Name = A.LB.O(16038);
			OF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// ZF
			//
			ZF.Caption = A.LB.O(16059);
			ZF.Id = 169;
			ZF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(16064));
			ZF.Name = A.LB.O(16133);
			ZF.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			ZF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// th
			//
			th.BarName = A.LB.O(578);
			th.DockCol = 1;
			th.DockRow = 2;
			th.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			th.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(ti), new DevExpress.XtraBars.LinkPersistInfo(tj), new DevExpress.XtraBars.LinkPersistInfo(tk), new DevExpress.XtraBars.LinkPersistInfo(tl), new DevExpress.XtraBars.LinkPersistInfo(tm) });
			th.Offset = 259;
			th.Text = A.LB.O(578);
			//
			// ti
			//
			ti.Caption = A.LB.O(15310);
			ti.Id = 129;
			ti.ImageOptions.Image = Properties.Resources.MoveCol_16x16;
			ti.Name = A.LB.O(16164);
			ti.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonEditMove);
			//
			// tj
			//
			tj.Caption = A.LB.O(3907);
			tj.Id = 130;
			tj.ImageOptions.Image = Properties.Resources.Copy_16x16;
			tj.Name = A.LB.O(6630);
			tj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonEditCopy);
			//
			// tk
			//
			tk.Caption = A.LB.O(10159);
			tk.Id = 131;
			tk.ImageOptions.Image = Properties.Resources.Rotate2;
			tk.Name = A.LB.O(16179);
			tk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonEditRotate);
			//
			// tl
			//
			tl.Caption = A.LB.O(1445);
			tl.Id = 132;
			tl.ImageOptions.Image = Properties.Resources.Scale;
			tl.Name = A.LB.O(16198);
			tl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonEditScale);
			//
			// tm
			//
			tm.Caption = A.LB.O(16215);
			tm.Id = 133;
			tm.ImageOptions.Image = Properties.Resources.Array_16x16;
			tm.Name = A.LB.O(16226);
			tm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnArrayClick);
			//
			// tn
			//
			tn.BarName = A.LB.O(609);
			tn.DockCol = 2;
			tn.DockRow = 2;
			tn.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			tn.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(to), new DevExpress.XtraBars.LinkPersistInfo(tp), new DevExpress.XtraBars.LinkPersistInfo(tq), new DevExpress.XtraBars.LinkPersistInfo(tr), new DevExpress.XtraBars.LinkPersistInfo(ts), new DevExpress.XtraBars.LinkPersistInfo(tt), new DevExpress.XtraBars.LinkPersistInfo(tu), new DevExpress.XtraBars.LinkPersistInfo(tv) });
			tn.Offset = 448;
			tn.Text = A.LB.O(609);
			//
			// to
			//
			to.Caption = A.LB.O(70);
			to.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Far;
			to.Id = 134;
			to.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 15f);
			to.ItemAppearance.Normal.ForeColor = Color.DodgerBlue;
			to.ItemAppearance.Normal.Options.UseFont = true;
			to.ItemAppearance.Normal.Options.UseForeColor = true;
			to.Name = A.LB.O(16243);
			to.Size = new Size(20, 0);
			to.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// tp
			//
			tp.Caption = A.LB.O(67);
			tp.Id = 135;
			tp.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 15f);
			tp.ItemAppearance.Normal.ForeColor = Color.OrangeRed;
			tp.ItemAppearance.Normal.Options.UseFont = true;
			tp.ItemAppearance.Normal.Options.UseForeColor = true;
			tp.ItemAppearance.Normal.Options.UseTextOptions = true;
			tp.Name = A.LB.O(16274);
			tp.Size = new Size(30, 0);
			tp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// tq
			//
			tq.Caption = A.LB.O(79);
			tq.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Far;
			tq.Id = 136;
			tq.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 20f, FontStyle.Bold);
			tq.ItemAppearance.Normal.ForeColor = Color.OrangeRed;
			tq.ItemAppearance.Normal.Options.UseFont = true;
			tq.ItemAppearance.Normal.Options.UseForeColor = true;
			tq.Name = A.LB.O(16305);
			tq.Size = new Size(0, 30);
			tq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// tr
			//
			tr.Caption = A.LB.O(73);
			tr.Id = 137;
			tr.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 20f);
			tr.ItemAppearance.Normal.ForeColor = Color.Green;
			tr.ItemAppearance.Normal.Options.UseFont = true;
			tr.ItemAppearance.Normal.Options.UseForeColor = true;
			tr.Name = A.LB.O(16324);
			tr.Size = new Size(0, 30);
			tr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// ts
			//
			ts.Caption = A.LB.O(76);
			ts.Id = 138;
			ts.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 15f);
			ts.ItemAppearance.Normal.ForeColor = Color.Green;
			ts.ItemAppearance.Normal.Options.UseFont = true;
			ts.ItemAppearance.Normal.Options.UseForeColor = true;
			ts.Name = A.LB.O(16341);
			ts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// tt
			//
			tt.Caption = A.LB.O(82);
			tt.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Far;
			tt.Id = 139;
			tt.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 20f);
			tt.ItemAppearance.Normal.ForeColor = Color.Green;
			tt.ItemAppearance.Normal.Options.UseFont = true;
			tt.ItemAppearance.Normal.Options.UseForeColor = true;
			tt.Name = A.LB.O(16358);
			tt.Size = new Size(0, 30);
			tt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// tu
			//
			tu.Caption = A.LB.O(85);
			tu.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Far;
			tu.Id = 140;
			tu.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 20f);
			tu.ItemAppearance.Normal.ForeColor = Color.Green;
			tu.ItemAppearance.Normal.Options.UseFont = true;
			tu.ItemAppearance.Normal.Options.UseForeColor = true;
			tu.Name = A.LB.O(16379);
			tu.Size = new Size(0, 30);
			tu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// tv
			//
			tv.Caption = A.LB.O(88);
			tv.ContentHorizontalAlignment = DevExpress.XtraBars.BarItemContentAlignment.Far;
			tv.Id = 141;
			tv.ItemAppearance.Normal.Font = new Font(A.LB.O(94), 15f);
			tv.ItemAppearance.Normal.ForeColor = Color.DodgerBlue;
			tv.ItemAppearance.Normal.Options.UseFont = true;
			tv.ItemAppearance.Normal.Options.UseForeColor = true;
			tv.Name = A.LB.O(16400);
			tv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// tx
			//
			tx.BarName = A.LB.O(635);
			tx.DockCol = 3;
			tx.DockRow = 2;
			tx.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			tx.FloatLocation = new Point(1064, 182);
			tx.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(tz), new DevExpress.XtraBars.LinkPersistInfo(ty), new DevExpress.XtraBars.LinkPersistInfo(uc), new DevExpress.XtraBars.LinkPersistInfo(ue), new DevExpress.XtraBars.LinkPersistInfo(ud), new DevExpress.XtraBars.LinkPersistInfo(uf), new DevExpress.XtraBars.LinkPersistInfo(ug), new DevExpress.XtraBars.LinkPersistInfo(uh), new DevExpress.XtraBars.LinkPersistInfo(ub), new DevExpress.XtraBars.LinkPersistInfo(QF), new DevExpress.XtraBars.LinkPersistInfo(TF) });
			tx.Offset = 674;
			tx.Text = A.LB.O(635);
			//
			// tz
			//
			tz.Caption = A.LB.O(16429);
			tz.Id = 144;
			tz.ImageOptions.Image = Properties.Resources.cut_16x16;
			tz.ImageOptions.LargeImage = Properties.Resources.cut_32x32;
			tz.Name = A.LB.O(16438);
			tz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonTrimPart);
			//
			// ty
			//
			ty.Caption = A.LB.O(16453);
			ty.Id = 143;
			ty.ImageOptions.Image = Properties.Resources.xgl_chamfer;
			ty.Name = A.LB.O(16466);
			ty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonAdjust);
			//
			// uc
			//
			uc.Caption = A.LB.O(1125);
			uc.Id = 147;
			uc.ImageOptions.Image = Properties.Resources.Extend;
			uc.Name = A.LB.O(16485);
			uc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonExtend);
			//
			// ue
			//
			ue.Caption = A.LB.O(16504);
			ue.Id = 149;
			ue.ImageOptions.Image = Properties.Resources.SplitHalf;
			ue.Name = A.LB.O(16533);
			ue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnSplitHalfClick);
			//
			// ud
			//
			ud.Caption = A.LB.O(16558);
			ud.Id = 148;
			ud.ImageOptions.Image = Properties.Resources.SplitInt;
			ud.Name = A.LB.O(16605);
			ud.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnSplitIntersectionClick);
			//
			// uf
			//
			uf.Caption = A.LB.O(16646);
			uf.Id = 150;
			uf.ImageOptions.Image = Properties.Resources.Convert_16x16;
			uf.Name = A.LB.O(16685);
			uf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnReverseClick);
			//
			// ug
			//
			ug.Caption = A.LB.O(16706);
			ug.Id = 151;
			ug.ImageOptions.Image = Properties.Resources.Round;
			ug.Name = A.LB.O(16731);
			ug.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonFillet);
			//
			// uh
			//
			uh.Caption = A.LB.O(980);
			uh.Id = 152;
			uh.ImageOptions.Image = Properties.Resources.Chamfer;
			uh.Name = A.LB.O(16750);
			uh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonChamfer);
			//
			// ub
			//
			ub.Caption = A.LB.O(16771);
			ub.Id = 146;
			ub.ImageOptions.Image = Properties.Resources.offset_16;
			ub.Name = A.LB.O(16784);
			ub.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonOffset);
			//
			// QF
			//
			QF.Hint = A.LB.O(16803);
			QF.Id = 158;
			QF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(16818));
			QF.Name = A.LB.O(16893);
			QF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// uj
			//
			uj.BarName = A.LB.O(644);
			uj.DockCol = 4;
			uj.DockRow = 2;
			uj.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			uj.FloatLocation = new Point(3274, 184);
			uj.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(PF), new DevExpress.XtraBars.LinkPersistInfo(BF), new DevExpress.XtraBars.LinkPersistInfo(HF) });
			uj.Offset = 1008;
			uj.Text = A.LB.O(644);
			//
			// PF
			//
			PF.Caption = A.LB.O(16930);
			PF.Id = 160;
			PF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(16949));
			PF.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(17010));
			PF.Name = A.LB.O(17081);
			toolTipItemPF.Text = A.LB.O(17104);
			int baz = superToolTipPF.Items.Add(toolTipItemPF);
			PF.SuperTip = superToolTipPF;
			PF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonShape3DAdd);
			//
			// BF
			//
			BF.Caption = A.LB.O(17123);
			BF.Id = 159;
			BF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(17140));
			BF.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(17201));
			BF.Name = A.LB.O(17272);
			toolTipItemBF.Text = A.LB.O(17295);
			int bbk = superToolTipBF.Items.Add(toolTipItemBF);
			BF.SuperTip = superToolTipBF;
			BF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonShape3DEdit);
			//
			// HF
			//
			HF.Id = 188;
			HF.ImageOptions.Image = Properties.Resources.MoveCol_16x16;
			HF.Name = A.LB.O(17314);
			HF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnCopyMoveClick);
			//
			// up
			//
			up.BarName = A.LB.O(17337);
			up.DockCol = 0;
			up.DockRow = 0;
			up.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			up.FloatLocation = new Point(1968, 657);
			up.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(uq) });
			up.OptionsBar.AllowQuickCustomization = false;
			up.OptionsBar.DrawDragBorder = false;
			up.Text = A.LB.O(17352);
			//
			// uq
			//
			uq.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
			uq.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			uq.Caption = A.LB.O(7226);
			uq.Id = 173;
			uq.Name = A.LB.O(17361);
			//
			// rb
			//
			rb.CausesValidation = false;
			rb.Dock = DockStyle.Top;
			rb.Location = new Point(0, 0);
			rb.Manager = os;
			rb.Size = new Size(1418, 106);
			//
			// rc
			//
			rc.CausesValidation = false;
			rc.Dock = DockStyle.Bottom;
			rc.Location = new Point(0, 496);
			rc.Manager = os;
			rc.Size = new Size(1418, 58);
			//
			// rd
			//
			rd.CausesValidation = false;
			rd.Dock = DockStyle.Left;
			rd.Location = new Point(0, 106);
			rd.Manager = os;
			rd.Size = new Size(0, 390);
			//
			// re
			//
			re.CausesValidation = false;
			re.Dock = DockStyle.Right;
			re.Location = new Point(1418, 106);
			re.Manager = os;
			re.Size = new Size(0, 390);
			//
			// rf
			//
			rf.Caption = A.LB.O(10772);
			rf.CategoryGuid = new Guid(A.LB.O(10568));
			rf.Id = 7;
			rf.Name = A.LB.O(17376);
			rf.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// rg
			//
			rg.Caption = A.LB.O(17399);
			rg.CategoryGuid = new Guid(A.LB.O(11311));
			rg.Id = 13;
			rg.Name = A.LB.O(17414);
			rg.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// rh
			//
			rh.Caption = A.LB.O(17425);
			rh.CategoryGuid = new Guid(A.LB.O(11311));
			rh.Id = 14;
			rh.Name = A.LB.O(17440);
			rh.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// ri
			//
			ri.BindableChecked = true;
			ri.Caption = A.LB.O(17451);
			ri.CategoryGuid = new Guid(A.LB.O(11311));
			ri.Checked = true;
			ri.Id = 21;
			ri.Name = A.LB.O(17470);
			ri.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// rj
			//
			rj.Caption = A.LB.O(17493);
			rj.CategoryGuid = new Guid(A.LB.O(10355));
			rj.Id = 23;
			rj.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(17506));
			rj.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(17565));
			rj.ItemInMenuAppearance.Hovered.BackColor = SystemColors.Highlight;
			rj.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
			rj.Name = A.LB.O(17634);
			rj.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// rk
			//
			rk.Caption = A.LB.O(17655);
			rk.CategoryGuid = new Guid(A.LB.O(10355));
			rk.Id = 24;
			rk.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(17668));
			rk.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(17727));
			rk.ItemInMenuAppearance.Hovered.BackColor = SystemColors.Highlight;
			rk.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
			rk.Name = A.LB.O(17796);
			rk.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// rl
			//
			rl.Caption = A.LB.O(17817);
			rl.CategoryGuid = new Guid(A.LB.O(10355));
			rl.Id = 30;
			rl.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(17834));
			rl.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(17895));
			rl.Name = A.LB.O(17966);
			rl.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// rm
			//
			rm.Caption = A.LB.O(15310);
			rm.CategoryGuid = new Guid(A.LB.O(14001));
			rm.Id = 32;
			rm.Name = A.LB.O(17989);
			//
			// rn
			//
			rn.Caption = A.LB.O(15310);
			rn.CategoryGuid = new Guid(A.LB.O(14001));
			rn.Id = 33;
			rn.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(18012));
			rn.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(18067));
			rn.ItemAppearance.Hovered.BackColor = SystemColors.Highlight;
			rn.ItemAppearance.Hovered.Options.UseBackColor = true;
			rn.ItemInMenuAppearance.Hovered.BackColor = SystemColors.Highlight;
			rn.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
			rn.Name = A.LB.O(18132);
			rn.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// ro
			//
			ro.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			ro.Caption = A.LB.O(17493);
			ro.CategoryGuid = new Guid(A.LB.O(14001));
			ro.Id = 34;
			ro.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(18149));
			ro.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(18206));
			ro.Name = A.LB.O(18273);
			//
			// rp
			//
			rp.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			rp.Caption = A.LB.O(18292);
			rp.CategoryGuid = new Guid(A.LB.O(14001));
			rp.Id = 35;
			rp.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(18309));
			rp.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(18362));
			rp.Name = A.LB.O(18425);
			rp.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// rq
			//
			rq.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			rq.Caption = A.LB.O(15310);
			rq.CategoryGuid = new Guid(A.LB.O(14001));
			rq.Id = 36;
			rq.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(18440));
			rq.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(18493));
			rq.Name = A.LB.O(18556);
			//
			// rr
			//
			rr.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			rr.Caption = A.LB.O(3907);
			rr.CategoryGuid = new Guid(A.LB.O(14001));
			rr.Id = 39;
			rr.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(18571));
			rr.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(18624));
			rr.Name = A.LB.O(3892);
			//
			// rs
			//
			rs.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			rs.Caption = A.LB.O(18687);
			rs.CategoryGuid = new Guid(A.LB.O(14001));
			rs.Id = 41;
			rs.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(18710));
			rs.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(18775));
			rs.Name = A.LB.O(18850);
			//
			// rt
			//
			rt.Caption = A.LB.O(18877);
			rt.CategoryGuid = new Guid(A.LB.O(13840));
			rt.Id = 44;
			rt.Name = A.LB.O(18892);
			//
			// pr
			//
			pr.Caption = A.LB.O(18877);
			pr.CategoryGuid = new Guid(A.LB.O(13913));
			pr.Id = 47;
			pr.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(18921));
			pr.Name = A.LB.O(18980);
			//
			// pq
			//
			pq.Caption = A.LB.O(19001);
			pq.CategoryGuid = new Guid(A.LB.O(13913));
			pq.Id = 48;
			pq.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(19016));
			pq.Name = A.LB.O(19075);
			//
			// ps
			//
			ps.Caption = A.LB.O(19096);
			ps.CategoryGuid = new Guid(A.LB.O(13913));
			ps.Id = 49;
			ps.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(19111));
			ps.Name = A.LB.O(19170);
			//
			// ru
			//
			ru.Caption = A.LB.O(19191);
			ru.CategoryGuid = new Guid(A.LB.O(13840));
			ru.Id = 52;
			ru.Name = A.LB.O(19204);
			//
			// rv
			//
			rv.Caption = A.LB.O(19227);
			rv.CategoryGuid = new Guid(A.LB.O(11311));
			rv.Id = 54;
			rv.Name = A.LB.O(19242);
			rv.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// py
			//
			py.Caption = A.LB.O(19253);
			py.CategoryGuid = new Guid(A.LB.O(14074));
			py.Edit = pz;
			py.EditValue = A.LB.O(19284);
			py.Id = 56;
			py.Name = A.LB.O(19291);
			py.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// pz
			//
			pz.AutoHeight = false;
			pz.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			pz.Increment = new decimal(new int[] { 5, 0, 0, 0 });
			pz.Name = A.LB.O(19316);
			pz.NullText = A.LB.O(6841);
			//
			// qa
			//
			qa.Caption = A.LB.O(19351);
			qa.CategoryGuid = new Guid(A.LB.O(14074));
			qa.Edit = qb;
			qa.EditWidth = 30;
			qa.Id = 58;
			qa.MergeType = DevExpress.XtraBars.BarMenuMerge.Remove;
			qa.Name = A.LB.O(19360);
			qa.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// qb
			//
			qb.AutoHeight = false;
			qb.Caption = "";
			qb.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			qb.CheckBoxOptions.SvgColorChecked = Color.FromArgb(0, 192, 0);
			qb.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			qb.Name = A.LB.O(19383);
			//
			// qc
			//
			qc.Caption = A.LB.O(19406);
			qc.CategoryGuid = new Guid(A.LB.O(14074));
			qc.Edit = qd;
			qc.EditWidth = 30;
			qc.Id = 59;
			qc.Name = A.LB.O(19425);
			qc.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// qd
			//
			qd.AutoHeight = false;
			qd.Caption = "";
			qd.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			qd.CheckBoxOptions.SvgColorChecked = Color.FromArgb(0, 192, 0);
			qd.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			qd.Name = A.LB.O(19458);
			//
			// qe
			//
			qe.Caption = A.LB.O(19483);
			qe.CategoryGuid = new Guid(A.LB.O(14074));
			qe.Edit = qf;
			qe.EditWidth = 30;
			qe.Id = 65;
			qe.Name = A.LB.O(19492);
			qe.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// qf
			//
			qf.AutoHeight = false;
			qf.Caption = "";
			qf.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			qf.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			qf.Name = A.LB.O(19515);
			//
			// qg
			//
			qg.Caption = A.LB.O(19538);
			qg.CategoryGuid = new Guid(A.LB.O(14074));
			qg.Edit = qh;
			qg.EditWidth = 30;
			qg.Id = 66;
			qg.Name = A.LB.O(19547);
			qg.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// qh
			//
			qh.AutoHeight = false;
			qh.Caption = "";
			qh.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			qh.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			qh.Name = A.LB.O(19578);
			//
			// rw
			//
			rw.AllowDrawArrow = false;
			rw.Id = 67;
			rw.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(19609));
			rw.Name = A.LB.O(19668);
			//
			// rx
			//
			rx.Caption = A.LB.O(19689);
			rx.Id = 70;
			rx.Name = A.LB.O(19700);
			//
			// qi
			//
			qi.Caption = A.LB.O(19727);
			qi.CategoryGuid = new Guid(A.LB.O(14074));
			qi.Edit = qj;
			qi.EditWidth = 30;
			qi.Id = 71;
			qi.Name = A.LB.O(19740);
			qi.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// qj
			//
			qj.AutoHeight = false;
			qj.Caption = "";
			qj.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			qj.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			qj.Name = A.LB.O(19765);
			//
			// qk
			//
			qk.Caption = A.LB.O(691);
			qk.CategoryGuid = new Guid(A.LB.O(14074));
			qk.Edit = ql;
			qk.EditWidth = 30;
			qk.Id = 72;
			qk.Name = A.LB.O(19790);
			qk.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// ql
			//
			ql.AutoHeight = false;
			ql.Caption = "";
			ql.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			ql.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			ql.Name = A.LB.O(19825);
			//
			// ry
			//
			ry.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			ry.Caption = A.LB.O(19860);
			ry.CategoryGuid = new Guid(A.LB.O(14001));
			ry.Id = 74;
			ry.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(19901));
			ry.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(19964));
			ry.Name = A.LB.O(20037);
			//
			// rz
			//
			rz.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			rz.Caption = A.LB.O(16646);
			rz.CategoryGuid = new Guid(A.LB.O(14001));
			rz.Id = 75;
			rz.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(20062));
			rz.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(20133));
			rz.Name = A.LB.O(20214);
			//
			// sa
			//
			sa.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sa.Caption = A.LB.O(20247);
			sa.CategoryGuid = new Guid(A.LB.O(14001));
			sa.Id = 76;
			sa.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(20278));
			sa.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(20345));
			sa.Name = A.LB.O(20422);
			//
			// sb
			//
			sb.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sb.Caption = A.LB.O(20451);
			sb.CategoryGuid = new Guid(A.LB.O(14001));
			sb.Id = 77;
			sb.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(20484));
			sb.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(20553));
			sb.Name = A.LB.O(20632);
			//
			// sc
			//
			sc.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sc.Caption = A.LB.O(20663);
			sc.CategoryGuid = new Guid(A.LB.O(14001));
			sc.Id = 78;
			sc.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(20704));
			sc.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(20781));
			sc.Name = A.LB.O(20868);
			sc.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// sd
			//
			sd.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sd.Caption = A.LB.O(20907);
			sd.CategoryGuid = new Guid(A.LB.O(14001));
			sd.Id = 80;
			sd.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(20948));
			sd.Name = A.LB.O(21013);
			sd.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// se
			//
			se.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			se.Caption = A.LB.O(16558);
			se.CategoryGuid = new Guid(A.LB.O(14001));
			se.Id = 82;
			se.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(21040));
			se.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(21119));
			se.Name = A.LB.O(21208);
			//
			// sf
			//
			sf.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sf.Caption = A.LB.O(21249);
			sf.CategoryGuid = new Guid(A.LB.O(14001));
			sf.Id = 84;
			sf.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(21278));
			sf.Name = A.LB.O(21337);
			//
			// sg
			//
			sg.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sg.Caption = A.LB.O(16771);
			sg.CategoryGuid = new Guid(A.LB.O(14001));
			sg.Id = 85;
			sg.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(21358));
			sg.Name = A.LB.O(21415);
			//
			// sh
			//
			sh.Caption = A.LB.O(21434);
			sh.Edit = si;
			sh.Id = 87;
			sh.Name = A.LB.O(21434);
			//
			// si
			//
			si.AutoHeight = false;
			si.Name = A.LB.O(21459);
			//
			// qo
			//
			qo.Caption = A.LB.O(21506);
			qo.CategoryGuid = new Guid(A.LB.O(14074));
			qo.Edit = qp;
			qo.EditWidth = 30;
			qo.Id = 88;
			qo.Name = A.LB.O(21519);
			qo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// qp
			//
			qp.AutoHeight = false;
			qp.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			qp.CheckBoxOptions.SvgColorChecked = Color.FromArgb(0, 192, 0);
			qp.Name = A.LB.O(21550);
			//
			// qm
			//
			qm.Caption = A.LB.O(21581);
			qm.CategoryGuid = new Guid(A.LB.O(14074));
			qm.Edit = qn;
			qm.EditWidth = 30;
			qm.Id = 90;
			qm.Name = A.LB.O(21598);
			qm.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// qn
			//
			qn.AutoHeight = false;
			qn.Caption = "";
			qn.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			qn.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			qn.Name = A.LB.O(21627);
			//
			// sj
			//
			sj.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sj.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
			sj.Caption = A.LB.O(14872);
			sj.CategoryGuid = new Guid(A.LB.O(14001));
			sj.Id = 92;
			sj.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(21648));
			sj.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(21719));
			sj.Name = A.LB.O(21800);
			//
			// sk
			//
			sk.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sk.Caption = A.LB.O(15052);
			sk.CategoryGuid = new Guid(A.LB.O(14001));
			sk.Id = 94;
			sk.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(21833));
			sk.Name = A.LB.O(21900);
			//
			// sl
			//
			sl.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sl.Caption = A.LB.O(21929);
			sl.CategoryGuid = new Guid(A.LB.O(14001));
			sl.Id = 97;
			sl.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(21960));
			sl.Name = A.LB.O(22031);
			//
			// sm
			//
			sm.Caption = A.LB.O(22064);
			sm.Id = 100;
			sm.Name = A.LB.O(22064);
			//
			// sn
			//
			sn.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sn.Caption = A.LB.O(22093);
			sn.CategoryGuid = new Guid(A.LB.O(14164));
			sn.Id = 101;
			sn.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(22120));
			sn.Name = A.LB.O(22187);
			//
			// so
			//
			so.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			so.Caption = A.LB.O(22216);
			so.CategoryGuid = new Guid(A.LB.O(14001));
			so.Id = 106;
			so.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(22253));
			so.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(22322));
			so.Name = A.LB.O(22401);
			so.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			//
			// sp
			//
			sp.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sp.Caption = A.LB.O(22432);
			sp.CategoryGuid = new Guid(A.LB.O(14001));
			sp.Id = 107;
			sp.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(22473));
			sp.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(22542));
			sp.Name = A.LB.O(22621);
			//
			// qs
			//
			qs.Caption = A.LB.O(22652);
			qs.CategoryGuid = new Guid(A.LB.O(11311));
			qs.Edit = qt;
			qs.Id = 112;
			qs.Name = A.LB.O(22673);
			qs.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			//
			// qt
			//
			qt.AutoHeight = false;
			qt.AutomaticColor = Color.Black;
			qt.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			qt.Name = A.LB.O(22698);
			qt.NullColor = Color.Empty;
			//
			// qu
			//
			qu.Caption = A.LB.O(7226);
			qu.CategoryGuid = new Guid(A.LB.O(14074));
			qu.Hint = A.LB.O(22723);
			qu.Id = 113;
			qu.Name = A.LB.O(22754);
			//
			// sq
			//
			sq.Caption = A.LB.O(22789);
			sq.Id = 114;
			sq.Name = A.LB.O(22789);
			//
			// sr
			//
			sr.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			sr.Caption = A.LB.O(22812);
			sr.Id = 115;
			sr.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(22855));
			sr.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(22930));
			sr.Name = A.LB.O(23015);
			//
			// ss
			//
			ss.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			ss.Caption = A.LB.O(16706);
			ss.Id = 119;
			ss.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(23052));
			ss.Name = A.LB.O(23109);
			//
			// st
			//
			st.AllowDrawArrow = DevExpress.Utils.DefaultBoolean.False;
			st.Caption = A.LB.O(23128);
			st.Id = 121;
			st.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(23145));
			st.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(23200));
			st.Name = A.LB.O(23265);
			//
			// su
			//
			su.Caption = A.LB.O(23282);
			su.Id = 122;
			su.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(23309));
			su.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(23378));
			su.Name = A.LB.O(23457);
			//
			// sv
			//
			sv.Caption = A.LB.O(23488);
			sv.Id = 123;
			sv.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(23511));
			sv.ImageOptions.LargeImage = (Image)resources.GetObject(A.LB.O(23576));
			sv.Name = A.LB.O(23651);
			//
			// sw
			//
			sw.Caption = A.LB.O(1125);
			sw.Id = 124;
			sw.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(23678));
			sw.Name = A.LB.O(23735);
			//
			// RF
			//
			RF.Caption = A.LB.O(23754);
			RF.Id = 154;
			RF.Name = A.LB.O(23754);
			//
			// VF
			//
			VF.Caption = A.LB.O(23783);
			VF.Id = 155;
			VF.Name = A.LB.O(23783);
			//
			// pw
			//
			pw.AutoHeight = false;
			pw.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			pw.Name = A.LB.O(23812);
			pw.NullColor = Color.Empty;
			//
			// ra
			//
			ra.AutoHeight = false;
			ra.Name = A.LB.O(23837);
			//
			// px
			//
			px.AutoHeight = false;
			px.Name = A.LB.O(23852);
			//
			// qq
			//
			qq.AutoHeight = false;
			qq.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			qq.Name = A.LB.O(23875);
			//
			// um
			//
			um.AutoHeight = false;
			um.Caption = "";
			um.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Flat2;
			um.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
			um.Name = A.LB.O(23912);
			//
			// ut
			//
			ut.AutoHeight = false;
			ut.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			ut.Name = A.LB.O(4814);
			//
			// uu
			//
			uu.AutoHeight = false;
			uu.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			uu.Name = A.LB.O(5602);
			//
			// uv
			//
			uv.AutoHeight = false;
			uv.Name = A.LB.O(23941);
			//
			// uw
			//
			uw.AutoHeight = false;
			uw.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			uw.Name = A.LB.O(23990);
			//
			// ux
			//
			ux.AutoHeight = false;
			ux.Name = A.LB.O(24059);
			//
			// uy
			//
			uy.AutoHeight = false;
			uy.Name = A.LB.O(24106);
			//
			// va
			//
			va.AutoHeight = false;
			va.Name = A.LB.O(24153);
			//
			// vd
			//
			vd.AutoHeight = false;
			vd.Name = A.LB.O(24202);
			//
			// vc
			//
			vc.AutoHeight = false;
			vc.Name = A.LB.O(24249);
			//
			// sx
			//
			sx.Dock = DockStyle.Fill;
			sx.Location = new Point(0, 106);
			sx.Name = A.LB.O(24298);
			sx.Size = new Size(1418, 390);
			sx.TabIndex = 4;
			//
			// td
			//
			td.BarName = A.LB.O(24323);
			td.DockCol = 0;
			td.DockRow = 4;
			td.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			td.Text = A.LB.O(24323);
			//
			// TF
			//
			TF.Caption = A.LB.O(24342);
			TF.Id = 189;
			TF.ImageOptions.Image = (Image)resources.GetObject(A.LB.O(24353));
			TF.Name = A.LB.O(24416);
			TF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnButtonItemClick);
			//
			// XglDrawBox
			//
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(sx);
			Controls.Add(rd);
			Controls.Add(re);
			Controls.Add(rc);
			Controls.Add(rb);
			Name = A.LB.O(9983);
			Size = new Size(1418, 554);
			Load += new EventHandler(UpdateModeCaption);
			((ISupportInitialize)(ph)).EndInit();
			((ISupportInitialize)(sy)).EndInit();
			((ISupportInitialize)(ta)).EndInit();
			((ISupportInitialize)(os)).EndInit();
			((ISupportInitialize)(pv)).EndInit();
			((ISupportInitialize)(qr)).EndInit();
			((ISupportInitialize)(ul)).EndInit();
			((ISupportInitialize)(uo)).EndInit();
			((ISupportInitialize)(uz)).EndInit();
			((ISupportInitialize)(pz)).EndInit();
			((ISupportInitialize)(qb)).EndInit();
			((ISupportInitialize)(qd)).EndInit();
			((ISupportInitialize)(qf)).EndInit();
			((ISupportInitialize)(qh)).EndInit();
			((ISupportInitialize)(qj)).EndInit();
			((ISupportInitialize)(ql)).EndInit();
			((ISupportInitialize)(si)).EndInit();
			((ISupportInitialize)(qp)).EndInit();
			((ISupportInitialize)(qn)).EndInit();
			((ISupportInitialize)(qt)).EndInit();
			((ISupportInitialize)(pw)).EndInit();
			((ISupportInitialize)(ra)).EndInit();
			((ISupportInitialize)(px)).EndInit();
			((ISupportInitialize)(qq)).EndInit();
			((ISupportInitialize)(um)).EndInit();
			((ISupportInitialize)(ut)).EndInit();
			((ISupportInitialize)(uu)).EndInit();
			((ISupportInitialize)(uv)).EndInit();
			((ISupportInitialize)(uw)).EndInit();
			((ISupportInitialize)(ux)).EndInit();
			((ISupportInitialize)(uy)).EndInit();
			((ISupportInitialize)(va)).EndInit();
			((ISupportInitialize)(vd)).EndInit();
			((ISupportInitialize)(vc)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}

	}

}
