/*
 * Builds the complete control tree of the AD form inside one layout method, GN, and declares the
 * fields that hold those controls. GN creates every control first, then opens an initialisation
 * bracket (BeginInit and SuspendLayout) on the tab control, the panels and each editor's
 * Properties. Inside that bracket it sets positions, appearance, default values, data sources and
 * event handlers, and it closes the bracket in the same order at the end. The form has three tab
 * pages built on one plan: a left column of labels, editors and buttons, a bordered panel holding
 * a white picture box, and a top strip with two image buttons, a Debug button and two values
 * beside the "Sr Minimo" and "Sr Massimo" labels. Editable inputs are pale yellow and read-only
 * results are white. User actions reach the rest of the class only through the handlers attached
 * here.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

#endregion

#pragma warning disable

namespace A
{
    public partial class AD : CD
    {
		/// <summary>
		/// Creates, arranges and wires every control of the form, and adds the tab control dba as
		/// the form's only direct child. Every control field stays null until this method runs. A
		/// second call would build a new set of controls and add a second tab control to the form
		/// on top of the first. The steps must stay in this order: construct,
		/// BeginInit/SuspendLayout, configure, EndInit/ResumeLayout. Configuring a control before
		/// it is constructed throws a NullReferenceException, and a missing EndInit leaves that
		/// control's settings stuck in initialisation mode.
		/// </summary>
		private void GN()
		{
			// The component container. Passing daw to the ToolTip and BindingSource constructors
			// below adds those three non-visual components to it, so they are disposed whenever
			// daw is disposed. Visual controls are not added here; they are owned through the
			// Controls collections of their parents.
			daw = new System.ComponentModel.Container();
			// The only control kept in a local variable instead of a field. Once GN returns, the
			// only way to reach it is through del's Controls collection, where it serves as the
			// "Descrizione" label of the Grafici page.
			DevExpress.XtraEditors.LabelControl labelControl9;
			// Reads the resources stored for the AD type. Below, they supply the images of the six
			// small square buttons and the form icon, looked up by keys such as
			// "dbe.ImageOptions.Image". GetObject returns null for a missing key, which leaves
			// that button without an image instead of throwing.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AD));
			// ToolTip registered with daw. No control is given tooltip text anywhere in this
			// method.
			dax = new System.Windows.Forms.ToolTip(daw);
			// GridView that receives only a Name below. This method does not attach it to any grid
			// control.
			day = new DevExpress.XtraGrid.Views.Grid.GridView();
			// BindingSource shared by all three LookUpEdits (dcb, des, dds). Because they share
			// it, a row added to daz shows up in the popup of every lookup.
			daz = new System.Windows.Forms.BindingSource(daw);
			// Tab control that holds the three pages and fills almost the whole client area. It is
			// the one control added directly to the form.
			dba = new DevExpress.XtraTab.XtraTabControl();
			dbb = new DevExpress.XtraTab.XtraTabPage();
			// The Input page's controls are created from here down to dbk. Creation order has no
			// effect on display: stacking order comes from the Controls.Add calls and keyboard
			// order comes from the TabIndex values set further down.
			dbe = new DevExpress.XtraEditors.SimpleButton();
			// Borderless panel that forms the Input page's left column. Every label, editor and
			// button of that column is added to this panel, not to the page itself.
			dbo = new DevExpress.XtraEditors.PanelControl();
			dbp = new DevExpress.XtraEditors.LabelControl();
			dbq = new DevExpress.XtraEditors.TextEdit();
			dbr = new DevExpress.XtraEditors.SimpleButton();
			dbs = new DevExpress.XtraEditors.TextEdit();
			dbt = new DevExpress.XtraEditors.TextEdit();
			dcu = new DevExpress.XtraEditors.LabelControl();
			dbu = new DevExpress.XtraEditors.TextEdit();
			dcb = new DevExpress.XtraEditors.LookUpEdit();
			dbv = new DevExpress.XtraEditors.TextEdit();
			CN = new DevExpress.XtraEditors.TextEdit();
			UN = new DevExpress.XtraEditors.TextEdit();
			dbw = new DevExpress.XtraEditors.TextEdit();
			dbx = new DevExpress.XtraEditors.TextEdit();
			dby = new DevExpress.XtraEditors.TextEdit();
			dbz = new DevExpress.XtraEditors.TextEdit();
			dca = new DevExpress.XtraEditors.LabelControl();
			dcc = new DevExpress.XtraEditors.LabelControl();
			dcd = new DevExpress.XtraEditors.LabelControl();
			dce = new DevExpress.XtraEditors.LabelControl();
			dcf = new DevExpress.XtraEditors.LabelControl();
			dcg = new DevExpress.XtraEditors.LabelControl();
			dch = new DevExpress.XtraEditors.LabelControl();
			dci = new DevExpress.XtraEditors.LabelControl();
			dcj = new DevExpress.XtraEditors.SimpleButton();
			dck = new DevExpress.XtraEditors.LabelControl();
			dcl = new DevExpress.XtraEditors.TextEdit();
			dcm = new DevExpress.XtraEditors.LabelControl();
			dcn = new DevExpress.XtraEditors.LabelControl();
			dco = new DevExpress.XtraEditors.TextEdit();
			dcp = new DevExpress.XtraEditors.TextEdit();
			dcq = new DevExpress.XtraEditors.TextEdit();
			dcr = new DevExpress.XtraEditors.LabelControl();
			dcs = new DevExpress.XtraEditors.LabelControl();
			dct = new DevExpress.XtraEditors.LabelControl();
			dcv = new DevExpress.XtraEditors.LabelControl();
			dcw = new DevExpress.XtraEditors.SimpleButton();
			dbf = new DevExpress.XtraEditors.SimpleButton();
			dbi = new DevExpress.XtraEditors.SimpleButton();
			// Plain WinForms Panel and PictureBox that make up the Input page's drawing area. The
			// same pair appears again as dei/dej on Grafici and as dde/ddf on Confronto.
			dbg = new System.Windows.Forms.Panel();
			dbh = new System.Windows.Forms.PictureBox();
			dbn = new DevExpress.XtraEditors.LabelControl();
			dbm = new DevExpress.XtraEditors.LabelControl();
			dbj = new DevExpress.XtraEditors.TextEdit();
			dbl = new DevExpress.XtraEditors.TextEdit();
			dbk = new DevExpress.XtraEditors.LabelControl();
			// The Grafici page's controls are created from here down to dez. Its left column is
			// the panel del.
			dbd = new DevExpress.XtraTab.XtraTabPage();
			deg = new DevExpress.XtraEditors.SimpleButton();
			// Borderless panel for the Grafici page's left column, the counterpart of dbo on
			// Input.
			del = new DevExpress.XtraEditors.PanelControl();
			dfd = new DevExpress.XtraEditors.SimpleButton();
			JF = new DevExpress.XtraEditors.LabelControl();
			dfc = new DevExpress.XtraEditors.TextEdit();
			dem = new DevExpress.XtraEditors.TextEdit();
			den = new DevExpress.XtraEditors.TextEdit();
			deo = new DevExpress.XtraEditors.TextEdit();
			dep = new DevExpress.XtraEditors.TextEdit();
			deq = new DevExpress.XtraEditors.TextEdit();
			der = new DevExpress.XtraEditors.TextEdit();
			OX = new DevExpress.XtraEditors.LabelControl();
			des = new DevExpress.XtraEditors.LookUpEdit();
			ZX = new DevExpress.XtraEditors.LabelControl();
			SX = new DevExpress.XtraEditors.LabelControl();
			det = new DevExpress.XtraEditors.TextEdit();
			WX = new DevExpress.XtraEditors.LabelControl();
			deu = new DevExpress.XtraEditors.TextEdit();
			KX = new DevExpress.XtraEditors.LabelControl();
			dev = new DevExpress.XtraEditors.ComboBoxEdit();
			YX = new DevExpress.XtraEditors.LabelControl();
			HX = new DevExpress.XtraEditors.LabelControl();
			MX = new DevExpress.XtraEditors.LabelControl();
			TX = new DevExpress.XtraEditors.LabelControl();
			DX = new DevExpress.XtraEditors.LabelControl();
			dew = new DevExpress.XtraEditors.SimpleButton();
			dex = new DevExpress.XtraEditors.TextEdit();
			AF = new DevExpress.XtraEditors.LabelControl();
			dey = new DevExpress.XtraEditors.SimpleButton();
			deh = new DevExpress.XtraEditors.SimpleButton();
			dek = new DevExpress.XtraEditors.SimpleButton();
			// Drawing-area panel and picture box for the Grafici page.
			dei = new System.Windows.Forms.Panel();
			dej = new System.Windows.Forms.PictureBox();
			FF = new DevExpress.XtraEditors.LabelControl();
			XF = new DevExpress.XtraEditors.LabelControl();
			NF = new DevExpress.XtraEditors.LabelControl();
			dfa = new DevExpress.XtraEditors.TextEdit();
			dez = new DevExpress.XtraEditors.TextEdit();
			// The Confronto page's controls are created from here to ddc. Its left column is the
			// panel ddh, which holds more rows than the other two columns.
			dbc = new DevExpress.XtraTab.XtraTabPage();
			dcx = new DevExpress.XtraEditors.SimpleButton();
			// Left-column panel of the Confronto page. It holds seventeen result boxes and labels,
			// compared with ten on the other pages.
			ddh = new DevExpress.XtraEditors.PanelControl();
			LF = new DevExpress.XtraEditors.LabelControl();
			dff = new DevExpress.XtraEditors.TextEdit();
			dfe = new DevExpress.XtraEditors.SimpleButton();
			ddi = new DevExpress.XtraEditors.TextEdit();
			ddj = new DevExpress.XtraEditors.TextEdit();
			ddk = new DevExpress.XtraEditors.TextEdit();
			ddl = new DevExpress.XtraEditors.TextEdit();
			ddm = new DevExpress.XtraEditors.TextEdit();
			ddn = new DevExpress.XtraEditors.TextEdit();
			ddo = new DevExpress.XtraEditors.TextEdit();
			ddp = new DevExpress.XtraEditors.TextEdit();
			ddq = new DevExpress.XtraEditors.TextEdit();
			FX = new DevExpress.XtraEditors.TextEdit();
			ddr = new DevExpress.XtraEditors.LabelControl();
			dds = new DevExpress.XtraEditors.LookUpEdit();
			ddt = new DevExpress.XtraEditors.LabelControl();
			ddu = new DevExpress.XtraEditors.LabelControl();
			ddv = new DevExpress.XtraEditors.ComboBoxEdit();
			ddw = new DevExpress.XtraEditors.LabelControl();
			ddx = new DevExpress.XtraEditors.LabelControl();
			ddy = new DevExpress.XtraEditors.ComboBoxEdit();
			ddz = new DevExpress.XtraEditors.LabelControl();
			JX = new DevExpress.XtraEditors.LabelControl();
			dea = new DevExpress.XtraEditors.ComboBoxEdit();
			LX = new DevExpress.XtraEditors.LabelControl();
			deb = new DevExpress.XtraEditors.SimpleButton();
			EX = new DevExpress.XtraEditors.LabelControl();
			CX = new DevExpress.XtraEditors.LabelControl();
			dec = new DevExpress.XtraEditors.TextEdit();
			UX = new DevExpress.XtraEditors.LabelControl();
			ded = new DevExpress.XtraEditors.TextEdit();
			RX = new DevExpress.XtraEditors.LabelControl();
			dee = new DevExpress.XtraEditors.TextEdit();
			VX = new DevExpress.XtraEditors.LabelControl();
			IX = new DevExpress.XtraEditors.LabelControl();
			def = new DevExpress.XtraEditors.SimpleButton();
			QX = new DevExpress.XtraEditors.LabelControl();
			BX = new DevExpress.XtraEditors.LabelControl();
			PX = new DevExpress.XtraEditors.LabelControl();
			GX = new DevExpress.XtraEditors.LabelControl();
			dcy = new DevExpress.XtraEditors.SimpleButton();
			dcz = new DevExpress.XtraEditors.SimpleButton();
			ddg = new DevExpress.XtraEditors.TextEdit();
			dda = new DevExpress.XtraEditors.LabelControl();
			// Drawing-area panel and picture box for the Confronto page.
			dde = new System.Windows.Forms.Panel();
			ddf = new System.Windows.Forms.PictureBox();
			ddb = new DevExpress.XtraEditors.TextEdit();
			ddd = new DevExpress.XtraEditors.LabelControl();
			ddc = new DevExpress.XtraEditors.LabelControl();
			// Second BindingSource, registered with daw. Further down its DataSource is set to the
			// LibSoils type; no editor in this method binds to it.
			dfb = new System.Windows.Forms.BindingSource(daw);
			// The local label is created last but configured first once the initialisation bracket
			// is open.
			labelControl9 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(day)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(daz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dba)).BeginInit();
			((System.Windows.Forms.Control)(dba)).SuspendLayout();
			((System.Windows.Forms.Control)(dbb)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dbo)).BeginInit();
			((System.Windows.Forms.Control)(dbo)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dbq.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbu.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dcb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbv.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(CN.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(UN.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbw.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbx.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dby.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dcl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dco.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dcp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dcq.Properties)).BeginInit();
			// dbg is a plain WinForms Panel, so SuspendLayout is called on it directly. Calling it
			// through the Control cast, as is done for the DevExpress panels, would have the same
			// effect.
			dbg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dbh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbj.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dbl.Properties)).BeginInit();
			((System.Windows.Forms.Control)(dbd)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(del)).BeginInit();
			((System.Windows.Forms.Control)(del)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dfc.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(den.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(deo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(deq.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(der.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(des.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(det.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(deu.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dev.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dex.Properties)).BeginInit();
			// Grafici drawing panel: its layout is suspended here and resumed in the matching call
			// near the end.
			dei.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dej)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dfa.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dez.Properties)).BeginInit();
			((System.Windows.Forms.Control)(dbc)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(ddh)).BeginInit();
			((System.Windows.Forms.Control)(ddh)).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dff.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddi.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddj.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddk.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddm.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddq.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(FX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dds.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddv.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dea.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ded.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dee.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddg.Properties)).BeginInit();
			// Confronto drawing panel: its layout is likewise suspended until the matching
			// ResumeLayout.
			dde.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(ddf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ddb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dfb)).BeginInit();
			((System.Windows.Forms.Control)this).SuspendLayout();
			// Verdana 8.25 pt with GDI charset 0, the font used by most labels and editors on the
			// form. The UseFont flag on the next line is what makes the control apply this font
			// instead of its skin's default.
			labelControl9.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelControl9.Appearance.Options.UseFont = true;
			labelControl9.Appearance.Options.UseTextOptions = true;
			// Top vertical alignment keeps the text on the same baseline as the editor beside it,
			// which starts 3 px higher (label at y=27, editor at y=24).
			labelControl9.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			labelControl9.AutoEllipsis = true;
			// AutoSizeMode None keeps the label at its fixed 140x20 size. Together with
			// AutoEllipsis, text that is too long is cut off with "..." instead of enlarging the
			// label over the editor column that starts at x=200.
			labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(labelControl9)).Location = new System.Drawing.Point(22, 27);
			((System.Windows.Forms.Control)(labelControl9)).Name = "labelControl4";
			((System.Windows.Forms.Control)(labelControl9)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(labelControl9)).TabIndex = 513;
			((System.Windows.Forms.Control)(labelControl9)).Text = "Descrizione";
			((DevExpress.XtraGrid.Views.Base.BaseView)(day)).Name = "gridView1";
			// Assigning a Type rather than a list gives daz the properties of SoilZoneItems, so
			// the lookups can resolve the "Nome" field, but no rows. The popups stay empty until
			// rows are added to daz or a list is assigned to its DataSource.
			daz.DataSource = typeof(XGSLabData.db.SoilZoneItems);
			// Light grey (235,236,239) for the tab control's background and border. The Grafici
			// and Confronto page clients use the same colour; the Input page overrides it with
			// Gray.
			dba.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			dba.Appearance.BorderColor = System.Drawing.Color.FromArgb(235, 236, 239);
			dba.Appearance.Options.UseBackColor = true;
			dba.Appearance.Options.UseBorderColor = true;
			dba.AppearancePage.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			dba.AppearancePage.PageClient.Options.UseBackColor = true;
			((System.Windows.Forms.Control)(dba)).Location = new System.Drawing.Point(5, 3);
			// Turning off the default look and feel makes this tab control use its own LookAndFeel
			// settings, so a change to the application-wide default skin does not reach it.
			dba.LookAndFeel.UseDefaultLookAndFeel = false;
			((System.Windows.Forms.Control)(dba)).Name = "xtraTabControl1";
			// Makes the Input page the one visible when the form opens.
			dba.SelectedTabPage = dbb;
			((System.Windows.Forms.Control)(dba)).Size = new System.Drawing.Size(1035, 695);
			((System.Windows.Forms.Control)(dba)).TabIndex = 477;
			// The order in this array is the order of the tab headers: Input (dbb), Grafici (dbd),
			// Confronto (dbc). The field names are not in display order, so check this array
			// before relying on a page's position.
			dba.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[]
			{
				dbb,
				dbd,
				dbc
			});
			// The Input page's client area is Gray, not the light grey of the other pages. The
			// left panel is borderless and draws over most of it.
			dbb.Appearance.PageClient.BackColor = System.Drawing.Color.Gray;
			dbb.Appearance.PageClient.Options.UseBackColor = true;
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbe);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbo);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbf);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbi);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbg);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbn);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbm);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbj);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbl);
			((System.Windows.Forms.Control)(dbb)).Controls.Add(dbk);
			((System.Windows.Forms.Control)(dbb)).Name = "xtraTabPage2";
			// The page is 1033x670 inside a 1035x695 tab control. The 25 px of height left over
			// (695 − 670) is taken by the row of tab headers.
			dbb.Size = new System.Drawing.Size(1033, 670);
			((System.Windows.Forms.Control)(dbb)).Text = "Input";
			((DevExpress.Utils.ImageOptions)(dbe.ImageOptions)).Image = (System.Drawing.Image)resources.GetObject("dbe.ImageOptions.Image");
			((System.Windows.Forms.Control)(dbe)).Location = new System.Drawing.Point(334, 8);
			((System.Windows.Forms.Control)(dbe)).MaximumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dbe)).MinimumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dbe)).Name = "butPreview";
			((System.Windows.Forms.Control)(dbe)).Size = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dbe)).TabIndex = 550;
			((System.Windows.Forms.Control)(dbe)).Click += new System.EventHandler(AX);
			((System.Windows.Forms.Control)(dbo)).Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			// Anchoring on all four sides stretches this panel with the page. Because the form's
			// minimum and maximum sizes are equal, the window cannot be resized by dragging, so
			// this anchor matters only if code changes the size.
			dbo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbp);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbq);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbr);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbs);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbt);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcu);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbu);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcb);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbv);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(CN);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(UN);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbw);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbx);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dby);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dbz);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dca);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcc);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcd);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dce);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcf);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcg);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dch);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dci);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcj);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dck);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcl);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcm);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcn);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dco);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcp);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcq);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcr);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcs);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dct);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcv);
			((System.Windows.Forms.Control)(dbo)).Controls.Add(dcw);
			((System.Windows.Forms.Control)(dbo)).Location = new System.Drawing.Point(6, 5);
			((System.Windows.Forms.Control)(dbo)).Name = "LAYOUT";
			((System.Windows.Forms.Control)(dbo)).Size = new System.Drawing.Size(292, 662);
			((System.Windows.Forms.Control)(dbo)).TabIndex = 473;
			// This label and the editor dbq at y=50 both start hidden and disabled. The visible
			// column therefore jumps from the Descrizione row at y=24 to the row at y=76, leaving
			// a 52 px gap.
			dbp.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbp.Appearance.Options.UseFont = true;
			dbp.Appearance.Options.UseTextOptions = true;
			dbp.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			// AutoEllipsis with a fixed 140x20 size is the label pattern used throughout the
			// column: long captions are trimmed, never wrapped or widened.
			dbp.AutoEllipsis = true;
			dbp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dbp)).Enabled = false;
			((System.Windows.Forms.Control)(dbp)).Location = new System.Drawing.Point(22, 53);
			((System.Windows.Forms.Control)(dbp)).Name = "labelControl5";
			((System.Windows.Forms.Control)(dbp)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dbp)).TabIndex = 563;
			((System.Windows.Forms.Control)(dbp)).Text = "Sottotitolo IN";
			((System.Windows.Forms.Control)(dbp)).Visible = false;
			// An empty string rather than null, so code that reads EditValue as a string gets ""
			// for this hidden field until something sets it.
			dbq.EditValue = "";
			((System.Windows.Forms.Control)(dbq)).Enabled = false;
			((System.Windows.Forms.Control)(dbq)).Location = new System.Drawing.Point(200, 50);
			((System.Windows.Forms.Control)(dbq)).Name = "textEdit1";
			// Pale yellow (255,255,192) marks a user-input field on every page, while read-only
			// result boxes are white. Keeping that convention lets a user tell inputs from outputs
			// at a glance.
			dbq.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dbq.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbq.Properties.Appearance.Options.UseBackColor = true;
			dbq.Properties.Appearance.Options.UseFont = true;
			dbq.Properties.Appearance.Options.UseTextOptions = true;
			// Near horizontal alignment puts the text at the left edge of the box. The same
			// setting is used on every editor in the column.
			dbq.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dbq)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbq)).TabIndex = 1;
			((System.Windows.Forms.Control)(dbq)).Visible = false;
			((DevExpress.XtraEditors.BaseStyleControl)(dbr)).Appearance.Options.UseTextOptions = true;
			((DevExpress.XtraEditors.BaseStyleControl)(dbr)).Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(dbr)).Enabled = false;
			((System.Windows.Forms.Control)(dbr)).Location = new System.Drawing.Point(200, 470);
			((System.Windows.Forms.Control)(dbr)).Name = "btSimula3";
			((System.Windows.Forms.Control)(dbr)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(dbr)).TabIndex = 19;
			((System.Windows.Forms.Control)(dbr)).Text = "Modifica";
			((System.Windows.Forms.Control)(dbr)).Click += new System.EventHandler(XX);
			// Lowest read-only result box on Input, at y=444 beside the "c' [Kpa]" label dce at
			// y=447. The result boxes run upward in steps of 26 px (one step of 27 between 261 and
			// 288). Each label sits 3 px below the top of its box.
			dbs.EditValue = "";
			((System.Windows.Forms.Control)(dbs)).Location = new System.Drawing.Point(200, 444);
			((System.Windows.Forms.Control)(dbs)).Name = "textEdit9";
			dbs.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dbs.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbs.Properties.Appearance.Options.UseBackColor = true;
			dbs.Properties.Appearance.Options.UseFont = true;
			dbs.Properties.Appearance.Options.UseTextOptions = true;
			dbs.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// ReadOnly blocks typing but keeps the box focusable and its text selectable and
			// copyable. Values reach it only when code sets EditValue or Text.
			dbs.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dbs)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbs)).TabIndex = 18;
			// Result box at y=418, paired with the "Gs" label dcf at y=421, TabIndex 17.
			dbt.EditValue = "";
			((System.Windows.Forms.Control)(dbt)).Location = new System.Drawing.Point(200, 418);
			((System.Windows.Forms.Control)(dbt)).Name = "textEdit2";
			dbt.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dbt.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbt.Properties.Appearance.Options.UseBackColor = true;
			dbt.Properties.Appearance.Options.UseFont = true;
			dbt.Properties.Appearance.Options.UseTextOptions = true;
			dbt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// Read-only like the other white boxes; Tab still stops here because TabStop is left
			// on.
			dbt.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dbt)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbt)).TabIndex = 17;
			// The "Intervallo" label is disabled and shows greyed text, even though the lookup dcb
			// beside it (y=154) stays enabled and editable.
			dcu.Appearance.Options.UseTextOptions = true;
			dcu.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcu.AutoEllipsis = true;
			dcu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcu)).Enabled = false;
			((System.Windows.Forms.Control)(dcu)).Location = new System.Drawing.Point(22, 157);
			((System.Windows.Forms.Control)(dcu)).Name = "labelControl51";
			((System.Windows.Forms.Control)(dcu)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcu)).TabIndex = 199;
			((System.Windows.Forms.Control)(dcu)).Text = "Intervallo";
			// Result box at y=392, paired with the "e0" label dcv at y=395.
			dbu.EditValue = "";
			((System.Windows.Forms.Control)(dbu)).Location = new System.Drawing.Point(200, 392);
			((System.Windows.Forms.Control)(dbu)).Name = "textEdit3";
			dbu.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dbu.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbu.Properties.Appearance.Options.UseBackColor = true;
			dbu.Properties.Appearance.Options.UseFont = true;
			dbu.Properties.Appearance.Options.UseTextOptions = true;
			dbu.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			dbu.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dbu)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbu)).TabIndex = 16;
			((System.Windows.Forms.Control)(dcb)).Location = new System.Drawing.Point(200, 154);
			((System.Windows.Forms.Control)(dcb)).Name = "LL_SOIL";
			// The lookup uses the pale yellow input colour because the user picks from it.
			dcb.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dcb.Properties.Appearance.Options.UseBackColor = true;
			dcb.Properties.Appearance.Options.UseTextOptions = true;
			dcb.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// Adds the standard drop-down arrow button that opens the popup list.
			dcb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			// The popup shows a single column bound to the "Nome" field: caption "Nome", width 36,
			// visible, no sort order. Rows therefore appear in the order they have in daz.
			dcb.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nome", "Nome", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
			});
			// Binding to the shared daz means the popup lists whatever rows daz holds when the
			// popup opens.
			dcb.Properties.DataSource = daz;
			// DisplayMember and ValueMember are both "Nome", so EditValue holds the chosen name
			// string itself, not a separate key. Two rows with the same Nome cannot be told apart
			// by EditValue.
			dcb.Properties.DisplayMember = "Nome";
			// An empty NullText shows a blank box, rather than the editor's default null caption,
			// while EditValue is null.
			dcb.Properties.NullText = "";
			dcb.Properties.ValueMember = "Nome";
			((System.Windows.Forms.Control)(dcb)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dcb)).TabIndex = 5;
			// Closing the popup calls RN, the same handler used for the form's Load and for dbj's
			// validation. CloseUp fires before the new value is committed; its event args carry
			// the pending value and whether it will be accepted.
			dcb.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(RN);
			// Result box at y=366, paired with the "ID" label dcs at y=369, TabIndex 15.
			dbv.EditValue = "";
			((System.Windows.Forms.Control)(dbv)).Location = new System.Drawing.Point(200, 366);
			((System.Windows.Forms.Control)(dbv)).Name = "textEdit4";
			dbv.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dbv.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbv.Properties.Appearance.Options.UseBackColor = true;
			dbv.Properties.Appearance.Options.UseFont = true;
			dbv.Properties.Appearance.Options.UseTextOptions = true;
			dbv.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// ReadOnly, so typing is blocked here just as in the other white boxes.
			dbv.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dbv)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbv)).TabIndex = 15;
			// Result box at y=340, paired with the "PI" label dcd at y=343, TabIndex 14.
			CN.EditValue = "";
			((System.Windows.Forms.Control)(CN)).Location = new System.Drawing.Point(200, 340);
			((System.Windows.Forms.Control)(CN)).Name = "textEdit5";
			CN.Properties.Appearance.BackColor = System.Drawing.Color.White;
			CN.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CN.Properties.Appearance.Options.UseBackColor = true;
			CN.Properties.Appearance.Options.UseFont = true;
			CN.Properties.Appearance.Options.UseTextOptions = true;
			CN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// Read-only result box.
			CN.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(CN)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(CN)).TabIndex = 14;
			// Result box at y=314, paired with the "PL" label dcc at y=317, TabIndex 13. The field
			// name UN sits among the two-letter label fields, but this control is a TextEdit.
			UN.EditValue = "";
			((System.Windows.Forms.Control)(UN)).Location = new System.Drawing.Point(200, 314);
			((System.Windows.Forms.Control)(UN)).Name = "textEdit6";
			UN.Properties.Appearance.BackColor = System.Drawing.Color.White;
			UN.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			UN.Properties.Appearance.Options.UseBackColor = true;
			UN.Properties.Appearance.Options.UseFont = true;
			UN.Properties.Appearance.Options.UseTextOptions = true;
			UN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			UN.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(UN)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(UN)).TabIndex = 13;
			// Result box at y=288, paired with the "PPC" label dch at y=291, TabIndex 12.
			dbw.EditValue = "";
			((System.Windows.Forms.Control)(dbw)).Location = new System.Drawing.Point(200, 288);
			((System.Windows.Forms.Control)(dbw)).Name = "textEdit7";
			dbw.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dbw.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbw.Properties.Appearance.Options.UseBackColor = true;
			dbw.Properties.Appearance.Options.UseFont = true;
			dbw.Properties.Appearance.Options.UseTextOptions = true;
			dbw.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			dbw.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dbw)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbw)).TabIndex = 12;
			// Result box at y=261, paired with the "gs" label dci at y=264. Its Name "textEdit8"
			// is a plain string with no link to the field.
			dbx.EditValue = "";
			((System.Windows.Forms.Control)(dbx)).Location = new System.Drawing.Point(200, 261);
			((System.Windows.Forms.Control)(dbx)).Name = "textEdit8";
			dbx.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dbx.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbx.Properties.Appearance.Options.UseBackColor = true;
			dbx.Properties.Appearance.Options.UseFont = true;
			dbx.Properties.Appearance.Options.UseTextOptions = true;
			dbx.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			dbx.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dbx)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbx)).TabIndex = 11;
			// Result box at y=235, paired with the "GL" label dcn at y=238. Its Name "textEdit9"
			// is also given to dbs and to controls on the other pages, so
			// Controls.Find("textEdit9", true) returns several matches; use the field instead.
			dby.EditValue = "";
			((System.Windows.Forms.Control)(dby)).Location = new System.Drawing.Point(200, 235);
			((System.Windows.Forms.Control)(dby)).Name = "textEdit9";
			dby.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dby.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dby.Properties.Appearance.Options.UseBackColor = true;
			dby.Properties.Appearance.Options.UseFont = true;
			dby.Properties.Appearance.Options.UseTextOptions = true;
			dby.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			dby.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dby)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dby)).TabIndex = 10;
			// Top result box at y=209, paired with the "USCS" label dcg at y=212. It is the first
			// stop after the Confronta button in tab order (TabIndex 9 follows 8).
			dbz.EditValue = "";
			((System.Windows.Forms.Control)(dbz)).Location = new System.Drawing.Point(200, 209);
			((System.Windows.Forms.Control)(dbz)).Name = "textEdit10";
			dbz.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dbz.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbz.Properties.Appearance.Options.UseBackColor = true;
			dbz.Properties.Appearance.Options.UseFont = true;
			dbz.Properties.Appearance.Options.UseTextOptions = true;
			dbz.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			dbz.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dbz)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbz)).TabIndex = 9;
			// Header label 249 px wide (x=22 to 271), wide enough to cover both the label and
			// editor columns. The transparent back colour lets the panel show through.
			dca.Appearance.BackColor = System.Drawing.Color.Transparent;
			dca.Appearance.Options.UseBackColor = true;
			dca.Appearance.Options.UseTextOptions = true;
			dca.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dca.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dca)).Location = new System.Drawing.Point(22, 3);
			((System.Windows.Forms.Control)(dca)).Name = "labelControl145";
			((System.Windows.Forms.Control)(dca)).Size = new System.Drawing.Size(249, 20);
			((System.Windows.Forms.Control)(dca)).TabIndex = 550;
			((System.Windows.Forms.Control)(dca)).Text = "Valori inseriti da codice R.";
			// The row labels from here on repeat the same four settings: top alignment, ellipsis,
			// fixed size and no auto-size.
			dcc.Appearance.Options.UseTextOptions = true;
			dcc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcc.AutoEllipsis = true;
			dcc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcc)).Location = new System.Drawing.Point(22, 317);
			((System.Windows.Forms.Control)(dcc)).Name = "wcfcControl5";
			((System.Windows.Forms.Control)(dcc)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcc)).TabIndex = 520;
			((System.Windows.Forms.Control)(dcc)).Text = "PL";
			// "PI" label. Its Name "wcfcControl3" is one of several similar names that follow no
			// row order.
			dcd.Appearance.Options.UseTextOptions = true;
			dcd.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcd.AutoEllipsis = true;
			dcd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcd)).Location = new System.Drawing.Point(22, 343);
			((System.Windows.Forms.Control)(dcd)).Name = "wcfcControl3";
			((System.Windows.Forms.Control)(dcd)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcd)).TabIndex = 519;
			((System.Windows.Forms.Control)(dcd)).Text = "PI";
			// "c' [Kpa]" label for the bottom result row.
			dce.Appearance.Options.UseTextOptions = true;
			dce.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dce.AutoEllipsis = true;
			dce.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dce)).Location = new System.Drawing.Point(22, 447);
			((System.Windows.Forms.Control)(dce)).Name = "wcCohesion1";
			((System.Windows.Forms.Control)(dce)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dce)).TabIndex = 516;
			((System.Windows.Forms.Control)(dce)).Text = "c' [Kpa]";
			// "Gs" label for the row at y=418.
			dcf.Appearance.Options.UseTextOptions = true;
			dcf.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcf.AutoEllipsis = true;
			dcf.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcf)).Location = new System.Drawing.Point(22, 421);
			((System.Windows.Forms.Control)(dcf)).Name = "wcfcControl6";
			((System.Windows.Forms.Control)(dcf)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcf)).TabIndex = 514;
			((System.Windows.Forms.Control)(dcf)).Text = "Gs";
			// "USCS" label for the top result row at y=209.
			dcg.Appearance.Options.UseTextOptions = true;
			dcg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcg.AutoEllipsis = true;
			dcg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcg)).Location = new System.Drawing.Point(22, 212);
			((System.Windows.Forms.Control)(dcg)).Name = "wcfcControl2";
			((System.Windows.Forms.Control)(dcg)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcg)).TabIndex = 512;
			((System.Windows.Forms.Control)(dcg)).Text = "USCS";
			// "PPC" label. The Name "wcfcControl" is shared with dci and dcv, so these labels
			// cannot be found by name.
			dch.Appearance.Options.UseTextOptions = true;
			dch.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dch.AutoEllipsis = true;
			dch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dch)).Location = new System.Drawing.Point(22, 291);
			((System.Windows.Forms.Control)(dch)).Name = "wcfcControl";
			((System.Windows.Forms.Control)(dch)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dch)).TabIndex = 510;
			((System.Windows.Forms.Control)(dch)).Text = "PPC";
			// "gs" label, lowercase, distinct from the "Gs" label dcf.
			dci.Appearance.Options.UseTextOptions = true;
			dci.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dci.AutoEllipsis = true;
			dci.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dci)).Location = new System.Drawing.Point(22, 264);
			((System.Windows.Forms.Control)(dci)).Name = "wcfcControl";
			((System.Windows.Forms.Control)(dci)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dci)).TabIndex = 508;
			((System.Windows.Forms.Control)(dci)).Text = "gs";
			// Reset button at y=499, disabled when the form opens. Its Click goes to BN, which is
			// also the InvalidValue and Validating handler of dbl in the top strip. With TabIndex
			// 20 it is the last stop in the column.
			dcj.Appearance.Options.UseTextOptions = true;
			// Ellipsis trimming shortens the caption with "..." if it is too long for the 70 px
			// button.
			dcj.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(dcj)).Enabled = false;
			((System.Windows.Forms.Control)(dcj)).Location = new System.Drawing.Point(201, 499);
			((System.Windows.Forms.Control)(dcj)).Name = "butBase1";
			((System.Windows.Forms.Control)(dcj)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(dcj)).TabIndex = 20;
			((System.Windows.Forms.Control)(dcj)).Text = "Reset";
			((System.Windows.Forms.Control)(dcj)).Click += new System.EventHandler(BN);
			// "Descrizione" label. Its Name "labelControl4" is shared with the local label on
			// Grafici and with CX on Confronto.
			dck.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dck.Appearance.Options.UseFont = true;
			dck.Appearance.Options.UseTextOptions = true;
			dck.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dck.AutoEllipsis = true;
			dck.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dck)).Location = new System.Drawing.Point(22, 27);
			((System.Windows.Forms.Control)(dck)).Name = "labelControl4";
			((System.Windows.Forms.Control)(dck)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dck)).TabIndex = 494;
			((System.Windows.Forms.Control)(dck)).Text = "Descrizione";
			// Description input at the top of the column. TabIndex 0 makes it the first field to
			// receive focus on this page, and it starts as an empty string.
			dcl.EditValue = "";
			((System.Windows.Forms.Control)(dcl)).Location = new System.Drawing.Point(200, 24);
			((System.Windows.Forms.Control)(dcl)).Name = "textEdit203";
			dcl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dcl.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dcl.Properties.Appearance.Options.UseBackColor = true;
			dcl.Properties.Appearance.Options.UseFont = true;
			dcl.Properties.Appearance.Options.UseTextOptions = true;
			dcl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dcl)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dcl)).TabIndex = 0;
			// Three handlers are attached. InvalidValue is raised by the editor after validation
			// has rejected its value. TextChanged fires on every change of text, whether typed or
			// set from code, so ON runs once per keystroke and also when other code fills the box.
			// Validating runs when focus leaves; setting e.Cancel there keeps focus in this box.
			dcl.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(QN);
			dcl.TextChanged += new System.EventHandler(ON);
			dcl.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// "BwBw" label next to dcq at y=128.
			dcm.Appearance.Options.UseTextOptions = true;
			dcm.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcm.AutoEllipsis = true;
			dcm.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcm)).Location = new System.Drawing.Point(22, 131);
			((System.Windows.Forms.Control)(dcm)).Name = "dfhdControl";
			((System.Windows.Forms.Control)(dcm)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcm)).TabIndex = 166;
			((System.Windows.Forms.Control)(dcm)).Text = "BwBw";
			// "GL" label. Its Name "labelControl5" is reused by dbp, OX and ddc.
			dcn.Appearance.Options.UseTextOptions = true;
			dcn.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcn.AutoEllipsis = true;
			dcn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcn)).Location = new System.Drawing.Point(22, 238);
			((System.Windows.Forms.Control)(dcn)).Name = "labelControl5";
			((System.Windows.Forms.Control)(dcn)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcn)).TabIndex = 496;
			((System.Windows.Forms.Control)(dcn)).Text = "GL";
			// Input at y=76 with default "0", a string rather than a number. Code that reads it
			// must parse the text. Like the other inputs it has ON for TextChanged and QN for
			// Validating.
			dco.EditValue = "0";
			((System.Windows.Forms.Control)(dco)).Location = new System.Drawing.Point(200, 76);
			((System.Windows.Forms.Control)(dco)).Name = "textEdit11";
			dco.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dco.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dco.Properties.Appearance.Options.UseBackColor = true;
			dco.Properties.Appearance.Options.UseFont = true;
			dco.Properties.Appearance.Options.UseTextOptions = true;
			dco.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dco)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dco)).TabIndex = 2;
			// This editor shares the ON/QN pair used by the description field, so every input on
			// the column goes through the same two handlers.
			dco.TextChanged += new System.EventHandler(ON);
			dco.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// Input at y=102 with default "15" (string), paired with the "Bwx" label dcr at y=105,
			// TabIndex 3.
			dcp.EditValue = "15";
			((System.Windows.Forms.Control)(dcp)).Location = new System.Drawing.Point(200, 102);
			((System.Windows.Forms.Control)(dcp)).Name = "textEdit12";
			dcp.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dcp.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dcp.Properties.Appearance.Options.UseBackColor = true;
			dcp.Properties.Appearance.Options.UseFont = true;
			dcp.Properties.Appearance.Options.UseTextOptions = true;
			dcp.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dcp)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dcp)).TabIndex = 3;
			// ON runs on every change to this box, including the initial "15" if that is applied
			// after the handler is attached.
			dcp.TextChanged += new System.EventHandler(ON);
			dcp.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// Default 0.04 is set as a double, not a string, unlike the other defaults on this
			// page. Code reading EditValue across these inputs must accept both types, or read
			// Text, which shows the formatted number.
			dcq.EditValue = 0.04;
			((System.Windows.Forms.Control)(dcq)).Location = new System.Drawing.Point(200, 128);
			((System.Windows.Forms.Control)(dcq)).Name = "gantCtrl1";
			dcq.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dcq.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dcq.Properties.Appearance.Options.UseBackColor = true;
			dcq.Properties.Appearance.Options.UseFont = true;
			dcq.Properties.Appearance.Options.UseTextOptions = true;
			dcq.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dcq)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dcq)).TabIndex = 4;
			// ON/QN again, so this numeric field is checked in the same place as the string
			// fields.
			dcq.TextChanged += new System.EventHandler(ON);
			dcq.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// "Bwx" label for dcp.
			dcr.Appearance.Options.UseTextOptions = true;
			dcr.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcr.AutoEllipsis = true;
			dcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcr)).Location = new System.Drawing.Point(22, 105);
			((System.Windows.Forms.Control)(dcr)).Name = "wcfcControl1";
			((System.Windows.Forms.Control)(dcr)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcr)).TabIndex = 124;
			((System.Windows.Forms.Control)(dcr)).Text = "Bwx";
			// "ID" label for the result row at y=366.
			dcs.Appearance.Options.UseTextOptions = true;
			dcs.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcs.AutoEllipsis = true;
			dcs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcs)).Location = new System.Drawing.Point(22, 369);
			((System.Windows.Forms.Control)(dcs)).Name = "wcfcControl4";
			((System.Windows.Forms.Control)(dcs)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcs)).TabIndex = 492;
			((System.Windows.Forms.Control)(dcs)).Text = "ID";
			// "Ys" label for dco at y=76. Its top at y=79 is 3 px below the editor, the same
			// offset used on every row.
			dct.Appearance.Options.UseTextOptions = true;
			dct.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dct.AutoEllipsis = true;
			dct.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dct)).Location = new System.Drawing.Point(22, 79);
			((System.Windows.Forms.Control)(dct)).Name = "labelControl2";
			((System.Windows.Forms.Control)(dct)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dct)).TabIndex = 123;
			((System.Windows.Forms.Control)(dct)).Text = "Ys";
			// "e0" label for the result row at y=392.
			dcv.Appearance.Options.UseTextOptions = true;
			dcv.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			dcv.AutoEllipsis = true;
			dcv.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dcv)).Location = new System.Drawing.Point(22, 395);
			((System.Windows.Forms.Control)(dcv)).Name = "wcfcControl";
			((System.Windows.Forms.Control)(dcv)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(dcv)).TabIndex = 221;
			((System.Windows.Forms.Control)(dcv)).Text = "e0";
			// Confronta button at y=180, TabIndex 8, enabled from the start. Its Click also goes
			// to QN, the handler that validates the input boxes, so QN is reached both from a
			// click and from focus leaving an input.
			dcw.Appearance.Options.UseTextOptions = true;
			dcw.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(dcw)).Location = new System.Drawing.Point(200, 180);
			((System.Windows.Forms.Control)(dcw)).Name = "butBase2";
			((System.Windows.Forms.Control)(dcw)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(dcw)).TabIndex = 8;
			((System.Windows.Forms.Control)(dcw)).Text = "Confronta";
			((System.Windows.Forms.Control)(dcw)).Click += new System.EventHandler(QN);
			((System.Windows.Forms.Control)(dbf)).Location = new System.Drawing.Point(925, 11);
			((System.Windows.Forms.Control)(dbf)).MaximumSize = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(dbf)).MinimumSize = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(dbf)).Name = "cmAggiungi";
			((System.Windows.Forms.Control)(dbf)).Size = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(dbf)).TabIndex = 549;
			((System.Windows.Forms.Control)(dbf)).Text = "Debug";
			((System.Windows.Forms.Control)(dbf)).Click += new System.EventHandler(HN);
			((DevExpress.Utils.ImageOptions)(dbi.ImageOptions)).Image = (System.Drawing.Image)resources.GetObject("dbi.ImageOptions.Image");
			((System.Windows.Forms.Control)(dbi)).Location = new System.Drawing.Point(304, 8);
			((System.Windows.Forms.Control)(dbi)).MaximumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dbi)).MinimumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dbi)).Name = "butPreview";
			((System.Windows.Forms.Control)(dbi)).Size = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dbi)).TabIndex = 543;
			((System.Windows.Forms.Control)(dbi)).Click += new System.EventHandler(ZN);
			// A Fixed3D border frames the drawing area. The panel is 686x472 at (302,41), so it
			// ends at x=988 and y=513. The MaximumSize of 688x472 allows only 2 px more width and
			// no more height.
			dbg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// The picture box is the panel's only child.
			dbg.Controls.Add(dbh);
			dbg.Location = new System.Drawing.Point(302, 41);
			dbg.MaximumSize = new System.Drawing.Size(688, 472);
			// The Name "D3" is repeated on dei and dde, and "DrawingControl" on every picture box,
			// so these controls are only reliable through their fields.
			dbg.Name = "D3";
			dbg.Size = new System.Drawing.Size(686, 472);
			dbg.TabIndex = 527;
			// A white background shows while nothing is drawn, against the grey page around it.
			dbh.BackColor = System.Drawing.Color.White;
			dbh.Cursor = System.Windows.Forms.Cursors.Default;
			dbh.Location = new System.Drawing.Point(0, 0);
			// Zero margin with the picture box at (0,0) puts it flush against the panel's inner
			// top-left corner. At 614x452 it leaves 72 px of the panel's 686 px width and 20 px of
			// its 472 px height uncovered.
			dbh.Margin = new System.Windows.Forms.Padding(0);
			dbh.Name = "DrawingControl";
			dbh.Size = new System.Drawing.Size(614, 452);
			dbh.TabIndex = 516;
			// TabStop false keeps the picture box out of the Tab key sequence, so keyboard focus
			// moves only through the editors.
			dbh.TabStop = false;
			// Caption label at x=367, 119 px wide, ending at x=486. The top strip then runs: dbi
			// at 304 to 328, dbe at 334 to 358, this label, dbm at 492 to 562, dbl at 568 to 638,
			// dbk at 689 to 759, dbj at 765 to 835, and dbf at 925 to 982.
			dbn.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbn.Appearance.Options.UseFont = true;
			dbn.AutoEllipsis = true;
			// Equal Minimum and Maximum sizes, set below, stop layout from resizing this caption.
			// The ellipsis trims text that is too long.
			dbn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dbn)).Location = new System.Drawing.Point(367, 11);
			((System.Windows.Forms.Control)(dbn)).MaximumSize = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(dbn)).MinimumSize = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(dbn)).Name = "txtPlotVer";
			((System.Windows.Forms.Control)(dbn)).Size = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(dbn)).TabIndex = 545;
			((System.Windows.Forms.Control)(dbn)).Text = "Grado di Saturazione";
			// "Sr Minimo" label, directly left of dbl (label ends at x=562, editor starts at 568).
			// Center vertical alignment lines it up with the 20 px high editor at y=10.
			dbm.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbm.Appearance.Options.UseFont = true;
			dbm.Appearance.Options.UseTextOptions = true;
			dbm.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			dbm.AutoEllipsis = true;
			dbm.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dbm)).Location = new System.Drawing.Point(492, 11);
			((System.Windows.Forms.Control)(dbm)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbm)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbm)).Name = "labelControl16";
			((System.Windows.Forms.Control)(dbm)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbm)).TabIndex = 548;
			((System.Windows.Forms.Control)(dbm)).Text = "Sr Minimo";
			// Top-strip input at x=765 with default "0.5" as a string, directly right of the "Sr
			// Massimo" label dbk, which ends at x=759.
			dbj.EditValue = "0.5";
			((System.Windows.Forms.Control)(dbj)).Location = new System.Drawing.Point(765, 10);
			((System.Windows.Forms.Control)(dbj)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbj)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbj)).Name = "textEdit1";
			// Pale yellow marks this as user input. ForeColor is pinned to the system ControlText
			// colour together with UseForeColor.
			dbj.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dbj.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbj.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			dbj.Properties.Appearance.Options.UseBackColor = true;
			dbj.Properties.Appearance.Options.UseFont = true;
			dbj.Properties.Appearance.Options.UseForeColor = true;
			dbj.Properties.Appearance.Options.UseTextOptions = true;
			dbj.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dbj)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbj)).TabIndex = 544;
			// Both InvalidValue and Validating go to RN, which is also attached to the lookup's
			// CloseUp and to the form's Load, so RN runs on several unrelated triggers.
			dbj.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(RN);
			dbj.Validating += new System.ComponentModel.CancelEventHandler(RN);
			// Top-strip input at x=568 with default "1" as a string, right of the "Sr Minimo"
			// label dbm.
			dbl.EditValue = "1";
			((System.Windows.Forms.Control)(dbl)).Location = new System.Drawing.Point(568, 10);
			((System.Windows.Forms.Control)(dbl)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbl)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbl)).Name = "textEdit2";
			dbl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dbl.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbl.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl.Properties.Appearance.Options.UseBackColor = true;
			dbl.Properties.Appearance.Options.UseFont = true;
			dbl.Properties.Appearance.Options.UseForeColor = true;
			dbl.Properties.Appearance.Options.UseTextOptions = true;
			dbl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dbl)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbl)).TabIndex = 547;
			// InvalidValue and Validating go to BN, which is also the Reset button's Click
			// handler.
			dbl.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(BN);
			dbl.Validating += new System.ComponentModel.CancelEventHandler(BN);
			// "Sr Massimo" label at x=689, paired with dbj to its right.
			dbk.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dbk.Appearance.Options.UseFont = true;
			dbk.Appearance.Options.UseTextOptions = true;
			dbk.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			dbk.AutoEllipsis = true;
			dbk.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dbk)).Location = new System.Drawing.Point(689, 10);
			((System.Windows.Forms.Control)(dbk)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbk)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbk)).Name = "labelControl20";
			((System.Windows.Forms.Control)(dbk)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dbk)).TabIndex = 546;
			((System.Windows.Forms.Control)(dbk)).Text = "Sr Massimo";
			// Grafici page: light grey client area, with ten direct children added below in the
			// same arrangement as Input.
			dbd.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			dbd.Appearance.PageClient.Options.UseBackColor = true;
			((System.Windows.Forms.Control)(dbd)).Controls.Add(deg);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(del);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(deh);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(dek);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(dei);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(FF);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(XF);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(NF);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(dfa);
			((System.Windows.Forms.Control)(dbd)).Controls.Add(dez);
			((System.Windows.Forms.Control)(dbd)).Name = "xtraTabPage3";
			// Same 1033x670 size as the other pages, so switching tabs does not shift the layout.
			dbd.Size = new System.Drawing.Size(1033, 670);
			((System.Windows.Forms.Control)(dbd)).Text = "Grafici";
			((DevExpress.Utils.ImageOptions)(deg.ImageOptions)).Image = (System.Drawing.Image)resources.GetObject("deg.ImageOptions.Image");
			((System.Windows.Forms.Control)(deg)).Location = new System.Drawing.Point(334, 8);
			((System.Windows.Forms.Control)(deg)).MaximumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(deg)).MinimumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(deg)).Name = "butPreview";
			((System.Windows.Forms.Control)(deg)).Size = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(deg)).TabIndex = 557;
			((System.Windows.Forms.Control)(deg)).Click += new System.EventHandler(NX);
			// Borderless left column for Grafici. Its contents, from top to bottom: description
			// dex (24), hidden dfc (50), read-only der (76), combo dev (102), inputs det and deu
			// (128, 154), lookup des (180), Confronta dey (206), five result boxes (235 to 339),
			// then Modifica dfd (365) and Reset dew (394).
			del.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			((System.Windows.Forms.Control)(del)).Controls.Add(dfd);
			((System.Windows.Forms.Control)(del)).Controls.Add(JF);
			((System.Windows.Forms.Control)(del)).Controls.Add(dfc);
			((System.Windows.Forms.Control)(del)).Controls.Add(dem);
			((System.Windows.Forms.Control)(del)).Controls.Add(den);
			((System.Windows.Forms.Control)(del)).Controls.Add(deo);
			((System.Windows.Forms.Control)(del)).Controls.Add(dep);
			((System.Windows.Forms.Control)(del)).Controls.Add(deq);
			((System.Windows.Forms.Control)(del)).Controls.Add(der);
			((System.Windows.Forms.Control)(del)).Controls.Add(OX);
			((System.Windows.Forms.Control)(del)).Controls.Add(des);
			((System.Windows.Forms.Control)(del)).Controls.Add(ZX);
			((System.Windows.Forms.Control)(del)).Controls.Add(SX);
			((System.Windows.Forms.Control)(del)).Controls.Add(det);
			((System.Windows.Forms.Control)(del)).Controls.Add(WX);
			((System.Windows.Forms.Control)(del)).Controls.Add(deu);
			((System.Windows.Forms.Control)(del)).Controls.Add(KX);
			((System.Windows.Forms.Control)(del)).Controls.Add(dev);
			((System.Windows.Forms.Control)(del)).Controls.Add(YX);
			((System.Windows.Forms.Control)(del)).Controls.Add(HX);
			((System.Windows.Forms.Control)(del)).Controls.Add(MX);
			((System.Windows.Forms.Control)(del)).Controls.Add(TX);
			((System.Windows.Forms.Control)(del)).Controls.Add(DX);
			((System.Windows.Forms.Control)(del)).Controls.Add(labelControl9);
			((System.Windows.Forms.Control)(del)).Controls.Add(dew);
			((System.Windows.Forms.Control)(del)).Controls.Add(dex);
			((System.Windows.Forms.Control)(del)).Controls.Add(AF);
			((System.Windows.Forms.Control)(del)).Controls.Add(dey);
			((System.Windows.Forms.Control)(del)).Location = new System.Drawing.Point(6, 5);
			((System.Windows.Forms.Control)(del)).Name = "LAYOUT";
			((System.Windows.Forms.Control)(del)).Size = new System.Drawing.Size(292, 662);
			((System.Windows.Forms.Control)(del)).TabIndex = 475;
			((DevExpress.XtraEditors.BaseStyleControl)(dfd)).Appearance.Options.UseTextOptions = true;
			((DevExpress.XtraEditors.BaseStyleControl)(dfd)).Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(dfd)).Enabled = false;
			((System.Windows.Forms.Control)(dfd)).Location = new System.Drawing.Point(200, 365);
			((System.Windows.Forms.Control)(dfd)).Name = "butBase14";
			((System.Windows.Forms.Control)(dfd)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(dfd)).TabIndex = 15;
			((System.Windows.Forms.Control)(dfd)).Text = "Modifica";
			((System.Windows.Forms.Control)(dfd)).Click += new System.EventHandler(XX);
			// Hidden and disabled caption at y=53, together with dfc, in the same place as the
			// hidden row on Input.
			JF.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			JF.Appearance.Options.UseFont = true;
			JF.Appearance.Options.UseTextOptions = true;
			JF.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			JF.AutoEllipsis = true;
			// The fixed size keeps this hidden label from affecting layout if it is ever shown.
			JF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(JF)).Enabled = false;
			((System.Windows.Forms.Control)(JF)).Location = new System.Drawing.Point(22, 53);
			((System.Windows.Forms.Control)(JF)).Name = "labelControl3";
			((System.Windows.Forms.Control)(JF)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(JF)).TabIndex = 575;
			((System.Windows.Forms.Control)(JF)).Text = "Sottotitolo IN";
			((System.Windows.Forms.Control)(JF)).Visible = false;
			// Hidden, disabled input at y=50 with TabIndex 1. Hidden controls are skipped by the
			// Tab key, so focus goes from dex (0) straight to der (2).
			dfc.EditValue = "";
			((System.Windows.Forms.Control)(dfc)).Enabled = false;
			((System.Windows.Forms.Control)(dfc)).Location = new System.Drawing.Point(200, 50);
			((System.Windows.Forms.Control)(dfc)).Name = "textEdit2";
			// Pale yellow even though it is hidden, so it already matches the other inputs if it
			// is made visible.
			dfc.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dfc.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dfc.Properties.Appearance.Options.UseBackColor = true;
			dfc.Properties.Appearance.Options.UseFont = true;
			dfc.Properties.Appearance.Options.UseTextOptions = true;
			dfc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dfc)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dfc)).TabIndex = 1;
			((System.Windows.Forms.Control)(dfc)).Visible = false;
			((System.Windows.Forms.Control)(dem)).Location = new System.Drawing.Point(200, 339);
			((System.Windows.Forms.Control)(dem)).Name = "textEdit11";
			// Result box at y=339, paired with the "c' [Kpa]" label ZX at y=342, TabIndex 14, the
			// last result row before the Modifica button at 365.
			dem.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dem.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dem.Properties.Appearance.Options.UseBackColor = true;
			dem.Properties.Appearance.Options.UseFont = true;
			dem.Properties.Appearance.Options.UseTextOptions = true;
			dem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// Read-only result box.
			dem.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dem)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dem)).TabIndex = 14;
			((System.Windows.Forms.Control)(den)).Location = new System.Drawing.Point(200, 313);
			((System.Windows.Forms.Control)(den)).Name = "textEdit10";
			// Result box at y=313, paired with the "Gs" label WX at y=316.
			den.Properties.Appearance.BackColor = System.Drawing.Color.White;
			den.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			den.Properties.Appearance.Options.UseBackColor = true;
			den.Properties.Appearance.Options.UseFont = true;
			den.Properties.Appearance.Options.UseTextOptions = true;
			den.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			den.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(den)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(den)).TabIndex = 13;
			((System.Windows.Forms.Control)(deo)).Location = new System.Drawing.Point(200, 287);
			((System.Windows.Forms.Control)(deo)).Name = "textEdit9";
			// Result box at y=287, paired with the "e0" label HX at y=290.
			deo.Properties.Appearance.BackColor = System.Drawing.Color.White;
			deo.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			deo.Properties.Appearance.Options.UseBackColor = true;
			deo.Properties.Appearance.Options.UseFont = true;
			deo.Properties.Appearance.Options.UseTextOptions = true;
			deo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			deo.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(deo)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(deo)).TabIndex = 12;
			((System.Windows.Forms.Control)(dep)).Location = new System.Drawing.Point(200, 261);
			((System.Windows.Forms.Control)(dep)).Name = "textEdit18";
			// Result box at y=261, paired with the "ID" label KX at y=264.
			dep.Properties.Appearance.BackColor = System.Drawing.Color.White;
			dep.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dep.Properties.Appearance.Options.UseBackColor = true;
			dep.Properties.Appearance.Options.UseFont = true;
			dep.Properties.Appearance.Options.UseTextOptions = true;
			dep.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			dep.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(dep)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dep)).TabIndex = 11;
			((System.Windows.Forms.Control)(deq)).Location = new System.Drawing.Point(200, 235);
			((System.Windows.Forms.Control)(deq)).Name = "textEdit16";
			// Result box at y=235, paired with the "Gs" label AF at y=238. It is the first box
			// after the Confronta button (TabIndex 10 follows 9).
			deq.Properties.Appearance.BackColor = System.Drawing.Color.White;
			deq.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			deq.Properties.Appearance.Options.UseBackColor = true;
			deq.Properties.Appearance.Options.UseFont = true;
			deq.Properties.Appearance.Options.UseTextOptions = true;
			deq.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			deq.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(deq)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(deq)).TabIndex = 10;
			// Read-only result in the position at y=76 that is an input on the other two pages. It
			// pairs with the "USCS" label DX at y=79 and starts as an empty string.
			der.EditValue = "";
			((System.Windows.Forms.Control)(der)).Location = new System.Drawing.Point(200, 76);
			((System.Windows.Forms.Control)(der)).Name = "textEdit20";
			der.Properties.Appearance.BackColor = System.Drawing.Color.White;
			der.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			der.Properties.Appearance.Options.UseBackColor = true;
			der.Properties.Appearance.Options.UseFont = true;
			der.Properties.Appearance.Options.UseTextOptions = true;
			der.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// ReadOnly here although the row at y=76 takes input on Input and Confronto.
			der.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(der)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(der)).TabIndex = 2;
			// Header label for the Grafici column, 248 px wide with a transparent background,
			// matching dca on Input.
			OX.Appearance.BackColor = System.Drawing.Color.Transparent;
			OX.Appearance.Options.UseBackColor = true;
			OX.Appearance.Options.UseTextOptions = true;
			OX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			OX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(OX)).Location = new System.Drawing.Point(22, 3);
			((System.Windows.Forms.Control)(OX)).Name = "labelControl5";
			((System.Windows.Forms.Control)(OX)).Size = new System.Drawing.Size(248, 20);
			((System.Windows.Forms.Control)(OX)).TabIndex = 533;
			((System.Windows.Forms.Control)(OX)).Text = "Valori assunti dopo la modifica.";
			((System.Windows.Forms.Control)(des)).Location = new System.Drawing.Point(200, 180);
			((System.Windows.Forms.Control)(des)).Name = "dewrdstrddx";
			// Lookup at y=180, paired with the "Intervallo" label SX at y=184, TabIndex 6.
			des.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			des.Properties.Appearance.Options.UseBackColor = true;
			des.Properties.Appearance.Options.UseTextOptions = true;
			des.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// Drop-down arrow for the lookup popup.
			des.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			// Same single "Nome" column, width 36, as the Input lookup.
			des.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nome", "Nome", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
			});
			// Bound to the shared daz, so this lookup offers the same rows as dcb and dds.
			des.Properties.DataSource = daz;
			des.Properties.DisplayMember = "Nome";
			// Blank display while EditValue is null.
			des.Properties.NullText = "";
			// EditValue holds the Nome string, as on the other lookups.
			des.Properties.ValueMember = "Nome";
			((System.Windows.Forms.Control)(des)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(des)).TabIndex = 6;
			// Unlike dcb, this lookup also has a TextChanged handler, so picking a row runs both
			// RN (on CloseUp) and ON (when the displayed text changes).
			des.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(RN);
			des.TextChanged += new System.EventHandler(ON);
			// "c' [Kpa]" label for dem.
			ZX.Appearance.Options.UseTextOptions = true;
			ZX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			ZX.AutoEllipsis = true;
			ZX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ZX)).Location = new System.Drawing.Point(22, 342);
			((System.Windows.Forms.Control)(ZX)).Name = "wcfdcControl1";
			((System.Windows.Forms.Control)(ZX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(ZX)).TabIndex = 528;
			((System.Windows.Forms.Control)(ZX)).Text = "c' [Kpa]";
			// "Intervallo" label, disabled so it appears greyed beside the enabled lookup des.
			SX.Appearance.Options.UseTextOptions = true;
			SX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			SX.AutoEllipsis = true;
			SX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(SX)).Enabled = false;
			((System.Windows.Forms.Control)(SX)).Location = new System.Drawing.Point(22, 184);
			((System.Windows.Forms.Control)(SX)).Name = "dfcControl";
			((System.Windows.Forms.Control)(SX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(SX)).TabIndex = 522;
			((System.Windows.Forms.Control)(SX)).Text = "Intervallo";
			// Input at y=128 with default "15" as a string, paired with the "Ys" label TX at
			// y=131.
			det.EditValue = "15";
			((System.Windows.Forms.Control)(det)).Location = new System.Drawing.Point(200, 128);
			((System.Windows.Forms.Control)(det)).Name = "textEdit15";
			det.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			det.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			det.Properties.Appearance.Options.UseBackColor = true;
			det.Properties.Appearance.Options.UseFont = true;
			det.Properties.Appearance.Options.UseTextOptions = true;
			det.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(det)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(det)).TabIndex = 4;
			// ON on every text change and QN when focus leaves, as on the other inputs.
			det.TextChanged += new System.EventHandler(ON);
			det.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// "Gs" label for den.
			WX.Appearance.Options.UseTextOptions = true;
			WX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			WX.AutoEllipsis = true;
			WX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(WX)).Location = new System.Drawing.Point(22, 316);
			((System.Windows.Forms.Control)(WX)).Name = "wcfdcControl11";
			((System.Windows.Forms.Control)(WX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(WX)).TabIndex = 526;
			((System.Windows.Forms.Control)(WX)).Text = "Gs";
			// Input at y=154 with default "15", paired with the "Bwx" label YX at y=157, TabIndex
			// 5.
			deu.EditValue = "15";
			((System.Windows.Forms.Control)(deu)).Location = new System.Drawing.Point(200, 154);
			((System.Windows.Forms.Control)(deu)).Name = "textEdit42";
			deu.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			deu.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			deu.Properties.Appearance.Options.UseBackColor = true;
			deu.Properties.Appearance.Options.UseFont = true;
			deu.Properties.Appearance.Options.UseTextOptions = true;
			deu.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(deu)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(deu)).TabIndex = 5;
			// Same ON/QN pair as the other inputs.
			deu.TextChanged += new System.EventHandler(ON);
			deu.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// "ID" label for dep.
			KX.Appearance.Options.UseTextOptions = true;
			KX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			KX.AutoEllipsis = true;
			KX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(KX)).Location = new System.Drawing.Point(22, 264);
			((System.Windows.Forms.Control)(KX)).Name = "rtdRDTtControl";
			((System.Windows.Forms.Control)(KX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(KX)).TabIndex = 524;
			((System.Windows.Forms.Control)(KX)).Text = "ID";
			((System.Windows.Forms.Control)(dev)).Location = new System.Drawing.Point(200, 102);
			((System.Windows.Forms.Control)(dev)).Name = "testEdit6";
			// ComboBoxEdit at y=102, paired with the "LL" label MX at y=105. No items are added in
			// this method, so its drop-down list starts empty.
			dev.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dev.Properties.Appearance.Options.UseBackColor = true;
			dev.Properties.Appearance.Options.UseTextOptions = true;
			dev.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// The Combo button opens the item list.
			dev.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((System.Windows.Forms.Control)(dev)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dev)).TabIndex = 3;
			// Only TextChanged is attached, with no Validating handler, so ON sees every change
			// but nothing checks the value when focus leaves.
			dev.TextChanged += new System.EventHandler(ON);
			// "Bwx" label for deu.
			YX.Appearance.Options.UseTextOptions = true;
			YX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			YX.AutoEllipsis = true;
			YX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(YX)).Location = new System.Drawing.Point(22, 157);
			((System.Windows.Forms.Control)(YX)).Name = "wcfdcControl15";
			((System.Windows.Forms.Control)(YX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(YX)).TabIndex = 524;
			((System.Windows.Forms.Control)(YX)).Text = "Bwx";
			// "e0" label for deo.
			HX.Appearance.Options.UseTextOptions = true;
			HX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			HX.AutoEllipsis = true;
			HX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(HX)).Location = new System.Drawing.Point(22, 290);
			((System.Windows.Forms.Control)(HX)).Name = "dfrControl5";
			((System.Windows.Forms.Control)(HX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(HX)).TabIndex = 523;
			((System.Windows.Forms.Control)(HX)).Text = "e0";
			// "LL" label for the combo dev.
			MX.Appearance.Options.UseTextOptions = true;
			MX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			MX.AutoEllipsis = true;
			MX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(MX)).Location = new System.Drawing.Point(22, 105);
			((System.Windows.Forms.Control)(MX)).Name = "wcfdcControl2";
			((System.Windows.Forms.Control)(MX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(MX)).TabIndex = 522;
			((System.Windows.Forms.Control)(MX)).Text = "LL";
			// "Ys" label for det.
			TX.Appearance.Options.UseTextOptions = true;
			TX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			TX.AutoEllipsis = true;
			TX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(TX)).Location = new System.Drawing.Point(22, 131);
			((System.Windows.Forms.Control)(TX)).Name = "wcfdcControl5";
			((System.Windows.Forms.Control)(TX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(TX)).TabIndex = 523;
			((System.Windows.Forms.Control)(TX)).Text = "Ys";
			// "USCS" label for the read-only box der. It is the only label in this column given
			// the Verdana font explicitly, apart from the description label.
			DX.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			DX.Appearance.Options.UseFont = true;
			DX.Appearance.Options.UseTextOptions = true;
			DX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			DX.AutoEllipsis = true;
			// The next two blocks set up the Reset button dew (y=394, disabled, Click to IN) and
			// the description input dex.
			DX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(DX)).Location = new System.Drawing.Point(22, 79);
			((System.Windows.Forms.Control)(DX)).Name = "labelControl1";
			((System.Windows.Forms.Control)(DX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(DX)).TabIndex = 515;
			((System.Windows.Forms.Control)(DX)).Text = "USCS";
			((DevExpress.XtraEditors.BaseStyleControl)(dew)).Appearance.Options.UseTextOptions = true;
			((DevExpress.XtraEditors.BaseStyleControl)(dew)).Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(dew)).Enabled = false;
			((System.Windows.Forms.Control)(dew)).Location = new System.Drawing.Point(200, 394);
			((System.Windows.Forms.Control)(dew)).Name = "butBase2";
			((System.Windows.Forms.Control)(dew)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(dew)).TabIndex = 16;
			((System.Windows.Forms.Control)(dew)).Text = "Reset";
			((System.Windows.Forms.Control)(dew)).Click += new System.EventHandler(IN);
			((System.Windows.Forms.Control)(dex)).Location = new System.Drawing.Point(200, 24);
			((System.Windows.Forms.Control)(dex)).Name = "textEdit221";
			// Description input at y=24 with TabIndex 0, which receives focus first on this page.
			// It is left at its default EditValue, while the Input page sets "" explicitly.
			dex.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dex.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dex.Properties.Appearance.Options.UseBackColor = true;
			dex.Properties.Appearance.Options.UseFont = true;
			dex.Properties.Appearance.Options.UseTextOptions = true;
			dex.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dex)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dex)).TabIndex = 0;
			// ON/QN, the same pair as the Input description field.
			dex.TextChanged += new System.EventHandler(ON);
			dex.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// "Gs" label for deq. After this come the Confronta button dey (y=206, Click to VN)
			// and the top-strip buttons deh (Debug, MN) and dek (image, WN).
			AF.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			AF.Appearance.Options.UseFont = true;
			AF.Appearance.Options.UseTextOptions = true;
			AF.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			AF.AutoEllipsis = true;
			AF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(AF)).Location = new System.Drawing.Point(22, 238);
			((System.Windows.Forms.Control)(AF)).Name = "labelControl7";
			((System.Windows.Forms.Control)(AF)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(AF)).TabIndex = 320;
			((System.Windows.Forms.Control)(AF)).Text = "Gs";
			((DevExpress.XtraEditors.BaseStyleControl)(dey)).Appearance.Options.UseTextOptions = true;
			((DevExpress.XtraEditors.BaseStyleControl)(dey)).Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(dey)).Location = new System.Drawing.Point(200, 206);
			((System.Windows.Forms.Control)(dey)).Name = "butBase11";
			((System.Windows.Forms.Control)(dey)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(dey)).TabIndex = 9;
			((System.Windows.Forms.Control)(dey)).Text = "Confronta";
			((System.Windows.Forms.Control)(dey)).Click += new System.EventHandler(VN);
			((System.Windows.Forms.Control)(deh)).Location = new System.Drawing.Point(925, 11);
			((System.Windows.Forms.Control)(deh)).MaximumSize = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(deh)).MinimumSize = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(deh)).Name = "cmAggiungi";
			((System.Windows.Forms.Control)(deh)).Size = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(deh)).TabIndex = 556;
			((System.Windows.Forms.Control)(deh)).Text = "Debug";
			((System.Windows.Forms.Control)(deh)).Click += new System.EventHandler(MN);
			((DevExpress.Utils.ImageOptions)(dek.ImageOptions)).Image = (System.Drawing.Image)resources.GetObject("dek.ImageOptions.Image");
			((System.Windows.Forms.Control)(dek)).Location = new System.Drawing.Point(304, 8);
			((System.Windows.Forms.Control)(dek)).MaximumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dek)).MinimumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dek)).Name = "butPreview";
			((System.Windows.Forms.Control)(dek)).Size = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dek)).TabIndex = 550;
			((System.Windows.Forms.Control)(dek)).Click += new System.EventHandler(WN);
			// Grafici drawing panel, with the same geometry as dbg: 686x472 at (302,41) and a
			// Fixed3D border.
			dei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dei.Controls.Add(dej);
			dei.Location = new System.Drawing.Point(302, 41);
			dei.MaximumSize = new System.Drawing.Size(688, 472);
			dei.Name = "D3";
			dei.Size = new System.Drawing.Size(686, 472);
			dei.TabIndex = 528;
			// White picture box, 614x452 at (0,0), with no margin and no tab stop, the same as
			// dbh.
			dej.BackColor = System.Drawing.Color.White;
			dej.Cursor = System.Windows.Forms.Cursors.Default;
			dej.Location = new System.Drawing.Point(0, 0);
			dej.Margin = new System.Windows.Forms.Padding(0);
			dej.Name = "DrawingControl";
			dej.Size = new System.Drawing.Size(614, 452);
			dej.TabIndex = 516;
			dej.TabStop = false;
			// "Grado di Saturazione" caption at x=367, repeated from the Input strip.
			FF.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			FF.Appearance.Options.UseFont = true;
			FF.AutoEllipsis = true;
			FF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(FF)).Location = new System.Drawing.Point(367, 11);
			((System.Windows.Forms.Control)(FF)).MaximumSize = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(FF)).MinimumSize = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(FF)).Name = "txtPlotVer";
			((System.Windows.Forms.Control)(FF)).Size = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(FF)).TabIndex = 552;
			((System.Windows.Forms.Control)(FF)).Text = "Grado di Saturazione";
			// "Sr Massimo" label at x=689, directly left of dfa at 765.
			XF.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			XF.Appearance.Options.UseFont = true;
			XF.Appearance.Options.UseTextOptions = true;
			XF.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			XF.AutoEllipsis = true;
			XF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(XF)).Location = new System.Drawing.Point(689, 10);
			((System.Windows.Forms.Control)(XF)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(XF)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(XF)).Name = "labelControl16";
			((System.Windows.Forms.Control)(XF)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(XF)).TabIndex = 553;
			((System.Windows.Forms.Control)(XF)).Text = "Sr Massimo";
			// "Sr Minimo" label at x=492, directly left of dez at 568.
			NF.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			NF.Appearance.Options.UseFont = true;
			NF.Appearance.Options.UseTextOptions = true;
			NF.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			NF.AutoEllipsis = true;
			NF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(NF)).Location = new System.Drawing.Point(492, 11);
			((System.Windows.Forms.Control)(NF)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(NF)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(NF)).Name = "labelControl15";
			((System.Windows.Forms.Control)(NF)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(NF)).TabIndex = 555;
			((System.Windows.Forms.Control)(NF)).Text = "Sr Minimo";
			// Top-strip input with default "0.5" (string) at x=765.
			dfa.EditValue = "0.5";
			((System.Windows.Forms.Control)(dfa)).Location = new System.Drawing.Point(765, 10);
			((System.Windows.Forms.Control)(dfa)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dfa)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dfa)).Name = "textEdit1";
			dfa.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dfa.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dfa.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			dfa.Properties.Appearance.Options.UseBackColor = true;
			dfa.Properties.Appearance.Options.UseFont = true;
			dfa.Properties.Appearance.Options.UseForeColor = true;
			dfa.Properties.Appearance.Options.UseTextOptions = true;
			dfa.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dfa)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dfa)).TabIndex = 551;
			// InvalidValue and Validating go to IN, which is also the Reset button dew's Click
			// handler on this page.
			dfa.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(IN);
			dfa.Validating += new System.ComponentModel.CancelEventHandler(IN);
			// Top-strip input with default "1" (string) at x=568.
			dez.EditValue = "1";
			((System.Windows.Forms.Control)(dez)).Location = new System.Drawing.Point(568, 10);
			((System.Windows.Forms.Control)(dez)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dez)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dez)).Name = "textEdit2";
			dez.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dez.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dez.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			dez.Properties.Appearance.Options.UseBackColor = true;
			dez.Properties.Appearance.Options.UseFont = true;
			dez.Properties.Appearance.Options.UseForeColor = true;
			dez.Properties.Appearance.Options.UseTextOptions = true;
			dez.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dez)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dez)).TabIndex = 554;
			// InvalidValue and Validating go to PN, which is also the Click handler of the
			// Confronta button deb on the Confronto page.
			dez.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(PN);
			dez.Validating += new System.ComponentModel.CancelEventHandler(PN);
			// Confronto page: light grey client area. Its top strip holds dcx (image, DN), dcz
			// (image, KN), dcy (Debug, YN), the caption ddd and two inputs, ddb at 568 and ddg at
			// 765.
			dbc.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			dbc.Appearance.PageClient.Options.UseBackColor = true;
			((System.Windows.Forms.Control)(dbc)).Controls.Add(dcx);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(ddh);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(dcy);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(dcz);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(ddg);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(dda);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(dde);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(ddb);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(ddd);
			((System.Windows.Forms.Control)(dbc)).Controls.Add(ddc);
			((System.Windows.Forms.Control)(dbc)).Name = "xtraTabPage4";
			// Same 1033x670 size as the other pages.
			dbc.Size = new System.Drawing.Size(1033, 670);
			((System.Windows.Forms.Control)(dbc)).Text = "Confronto";
			((DevExpress.Utils.ImageOptions)(dcx.ImageOptions)).Image = (System.Drawing.Image)resources.GetObject("dcx.ImageOptions.Image");
			((System.Windows.Forms.Control)(dcx)).Location = new System.Drawing.Point(334, 8);
			((System.Windows.Forms.Control)(dcx)).MaximumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dcx)).MinimumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dcx)).Name = "butPreview";
			((System.Windows.Forms.Control)(dcx)).Size = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dcx)).TabIndex = 543;
			((System.Windows.Forms.Control)(dcx)).Click += new System.EventHandler(DN);
			// Borderless left column for Confronto. Inputs run from y=24 to y=206 (dec, hidden
			// dff, ded, dee, combos ddv/ddy/dea, lookup dds), then Confronta deb at 232, eleven
			// result boxes from 261 to 495 in 26 px steps, Modifica dfe at 521 and Reset def at
			// 550.
			ddh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			((System.Windows.Forms.Control)(ddh)).Controls.Add(LF);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(dff);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(dfe);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddi);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddj);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddk);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddl);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddm);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddn);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddo);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddp);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddq);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(FX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddr);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(dds);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddt);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddu);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddv);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddw);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddx);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddy);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ddz);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(JX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(dea);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(LX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(deb);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(EX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(CX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(dec);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(UX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(ded);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(RX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(dee);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(VX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(IX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(def);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(QX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(BX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(PX);
			((System.Windows.Forms.Control)(ddh)).Controls.Add(GX);
			((System.Windows.Forms.Control)(ddh)).Location = new System.Drawing.Point(6, 5);
			((System.Windows.Forms.Control)(ddh)).Name = "LAYOUT";
			((System.Windows.Forms.Control)(ddh)).Size = new System.Drawing.Size(292, 662);
			((System.Windows.Forms.Control)(ddh)).TabIndex = 475;
			// Hidden, disabled caption at y=53, the Confronto copy of the hidden row.
			LF.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			LF.Appearance.Options.UseFont = true;
			LF.Appearance.Options.UseTextOptions = true;
			LF.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			LF.AutoEllipsis = true;
			LF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(LF)).Enabled = false;
			((System.Windows.Forms.Control)(LF)).Location = new System.Drawing.Point(22, 53);
			((System.Windows.Forms.Control)(LF)).Name = "labelControl1";
			((System.Windows.Forms.Control)(LF)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(LF)).TabIndex = 585;
			((System.Windows.Forms.Control)(LF)).Text = "Sottotitolo IN";
			((System.Windows.Forms.Control)(LF)).Visible = false;
			// Hidden, disabled input at y=50, TabIndex 2. Because it is hidden, Tab goes from dec
			// (1) to ded (3).
			dff.EditValue = "";
			((System.Windows.Forms.Control)(dff)).Enabled = false;
			((System.Windows.Forms.Control)(dff)).Location = new System.Drawing.Point(200, 50);
			((System.Windows.Forms.Control)(dff)).Name = "textEdit2";
			// Pale yellow input colour.
			dff.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dff.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dff.Properties.Appearance.Options.UseBackColor = true;
			dff.Properties.Appearance.Options.UseFont = true;
			dff.Properties.Appearance.Options.UseTextOptions = true;
			dff.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dff)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dff)).TabIndex = 2;
			((System.Windows.Forms.Control)(dff)).Visible = false;
			((DevExpress.XtraEditors.BaseStyleControl)(dfe)).Appearance.Options.UseTextOptions = true;
			((DevExpress.XtraEditors.BaseStyleControl)(dfe)).Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(dfe)).Enabled = false;
			((System.Windows.Forms.Control)(dfe)).Location = new System.Drawing.Point(200, 521);
			((System.Windows.Forms.Control)(dfe)).Name = "butBase8";
			((System.Windows.Forms.Control)(dfe)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(dfe)).TabIndex = 22;
			((System.Windows.Forms.Control)(dfe)).Text = "Modifica";
			((System.Windows.Forms.Control)(dfe)).Click += new System.EventHandler(XX);
			((System.Windows.Forms.Control)(ddi)).Location = new System.Drawing.Point(200, 495);
			((System.Windows.Forms.Control)(ddi)).Name = "textEdit10";
			// Bottom result box at y=495, paired with the "c' [Kpa]" label ddt at y=498, TabIndex
			// 21. The disabled Modifica button dfe (y=521, Click to XX) was set up just above.
			ddi.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddi.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddi.Properties.Appearance.Options.UseBackColor = true;
			ddi.Properties.Appearance.Options.UseFont = true;
			ddi.Properties.Appearance.Options.UseTextOptions = true;
			ddi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// Read-only result box.
			ddi.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddi)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddi)).TabIndex = 21;
			((System.Windows.Forms.Control)(ddj)).Location = new System.Drawing.Point(200, 469);
			((System.Windows.Forms.Control)(ddj)).Name = "textEdit9";
			// Result box at y=469, paired with the "Gs" label ddw at y=472.
			ddj.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddj.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddj.Properties.Appearance.Options.UseBackColor = true;
			ddj.Properties.Appearance.Options.UseFont = true;
			ddj.Properties.Appearance.Options.UseTextOptions = true;
			ddj.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			ddj.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddj)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddj)).TabIndex = 20;
			((System.Windows.Forms.Control)(ddk)).Location = new System.Drawing.Point(200, 443);
			((System.Windows.Forms.Control)(ddk)).Name = "textEdit8";
			// Result box at y=443, paired with the "e0" label JX at y=446.
			ddk.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddk.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddk.Properties.Appearance.Options.UseBackColor = true;
			ddk.Properties.Appearance.Options.UseFont = true;
			ddk.Properties.Appearance.Options.UseTextOptions = true;
			ddk.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			ddk.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddk)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddk)).TabIndex = 19;
			((System.Windows.Forms.Control)(ddl)).Location = new System.Drawing.Point(200, 417);
			((System.Windows.Forms.Control)(ddl)).Name = "textEdit7";
			// Result box at y=417, paired with the "ID" label ddx at y=420.
			ddl.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddl.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddl.Properties.Appearance.Options.UseBackColor = true;
			ddl.Properties.Appearance.Options.UseFont = true;
			ddl.Properties.Appearance.Options.UseTextOptions = true;
			ddl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			ddl.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddl)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddl)).TabIndex = 18;
			((System.Windows.Forms.Control)(ddm)).Location = new System.Drawing.Point(200, 391);
			((System.Windows.Forms.Control)(ddm)).Name = "textEdit11";
			// Result box at y=391, paired with the "PI" label ddz at y=394.
			ddm.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddm.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddm.Properties.Appearance.Options.UseBackColor = true;
			ddm.Properties.Appearance.Options.UseFont = true;
			ddm.Properties.Appearance.Options.UseTextOptions = true;
			ddm.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			ddm.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddm)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddm)).TabIndex = 17;
			((System.Windows.Forms.Control)(ddn)).Location = new System.Drawing.Point(200, 365);
			((System.Windows.Forms.Control)(ddn)).Name = "textEdit15";
			// Result box at y=365, paired with the "PL" label ddu at y=368.
			ddn.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddn.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddn.Properties.Appearance.Options.UseBackColor = true;
			ddn.Properties.Appearance.Options.UseFont = true;
			ddn.Properties.Appearance.Options.UseTextOptions = true;
			ddn.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			ddn.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddn)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddn)).TabIndex = 16;
			((System.Windows.Forms.Control)(ddo)).Location = new System.Drawing.Point(200, 339);
			((System.Windows.Forms.Control)(ddo)).Name = "textEdit18";
			// Result box at y=339, paired with the "PPC" label EX at y=342.
			ddo.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddo.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddo.Properties.Appearance.Options.UseBackColor = true;
			ddo.Properties.Appearance.Options.UseFont = true;
			ddo.Properties.Appearance.Options.UseTextOptions = true;
			ddo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			ddo.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddo)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddo)).TabIndex = 15;
			((System.Windows.Forms.Control)(ddp)).Location = new System.Drawing.Point(200, 313);
			((System.Windows.Forms.Control)(ddp)).Name = "textEdit44";
			// Result box at y=313, paired with the "gs" label UX at y=315. That label sits 2 px
			// below the box instead of the usual 3.
			ddp.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddp.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddp.Properties.Appearance.Options.UseBackColor = true;
			ddp.Properties.Appearance.Options.UseFont = true;
			ddp.Properties.Appearance.Options.UseTextOptions = true;
			ddp.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			ddp.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddp)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddp)).TabIndex = 14;
			((System.Windows.Forms.Control)(ddq)).Location = new System.Drawing.Point(200, 287);
			((System.Windows.Forms.Control)(ddq)).Name = "textEdit42";
			// Result box at y=287, paired with the "GL" label RX at y=290.
			ddq.Properties.Appearance.BackColor = System.Drawing.Color.White;
			ddq.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddq.Properties.Appearance.Options.UseBackColor = true;
			ddq.Properties.Appearance.Options.UseFont = true;
			ddq.Properties.Appearance.Options.UseTextOptions = true;
			ddq.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			ddq.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(ddq)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddq)).TabIndex = 13;
			((System.Windows.Forms.Control)(FX)).Location = new System.Drawing.Point(200, 261);
			((System.Windows.Forms.Control)(FX)).Name = "textEdit5";
			// Top result box at y=261, paired with the "USCS" label QX at y=264. The field name FX
			// is one of the two-letter fields, but this control is a TextEdit.
			FX.Properties.Appearance.BackColor = System.Drawing.Color.White;
			FX.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			FX.Properties.Appearance.Options.UseBackColor = true;
			FX.Properties.Appearance.Options.UseFont = true;
			FX.Properties.Appearance.Options.UseTextOptions = true;
			FX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// Read-only result box.
			FX.Properties.ReadOnly = true;
			((System.Windows.Forms.Control)(FX)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(FX)).TabIndex = 12;
			// Header label across the Confronto column, transparent, 248 px wide.
			ddr.Appearance.BackColor = System.Drawing.Color.Transparent;
			ddr.Appearance.Options.UseBackColor = true;
			ddr.Appearance.Options.UseTextOptions = true;
			ddr.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			ddr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ddr)).Location = new System.Drawing.Point(22, 3);
			((System.Windows.Forms.Control)(ddr)).Name = "labelControl3";
			((System.Windows.Forms.Control)(ddr)).Size = new System.Drawing.Size(248, 20);
			((System.Windows.Forms.Control)(ddr)).TabIndex = 551;
			((System.Windows.Forms.Control)(ddr)).Text = "Valori assunti dopo la modifica.";
			((System.Windows.Forms.Control)(dds)).Location = new System.Drawing.Point(200, 206);
			((System.Windows.Forms.Control)(dds)).Name = "xlsrtstte";
			// Lookup at y=206, paired with the "Intervallo" label BX at y=209, TabIndex 8. It has
			// no HAlignment setting, unlike dcb and des.
			dds.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dds.Properties.Appearance.Options.UseBackColor = true;
			// Drop-down arrow for the popup.
			dds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			// Same single "Nome" column as the other two lookups.
			dds.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nome", "Nome", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)
			});
			// Third editor bound to the shared daz, with the same rows as dcb and des.
			dds.Properties.DataSource = daz;
			dds.Properties.DisplayMember = "Nome";
			dds.Properties.NullText = "";
			// EditValue is the Nome string.
			dds.Properties.ValueMember = "Nome";
			((System.Windows.Forms.Control)(dds)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dds)).TabIndex = 8;
			// RN on CloseUp and ON on TextChanged, the same pair as on des.
			dds.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(RN);
			dds.TextChanged += new System.EventHandler(ON);
			// "c' [Kpa]" label for ddi.
			ddt.Appearance.Options.UseTextOptions = true;
			ddt.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			ddt.AutoEllipsis = true;
			ddt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ddt)).Location = new System.Drawing.Point(22, 498);
			((System.Windows.Forms.Control)(ddt)).Name = "wcfdcControl1";
			((System.Windows.Forms.Control)(ddt)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(ddt)).TabIndex = 524;
			((System.Windows.Forms.Control)(ddt)).Text = "c' [Kpa]";
			// "PL" label for ddn.
			ddu.Appearance.Options.UseTextOptions = true;
			ddu.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			ddu.AutoEllipsis = true;
			ddu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ddu)).Location = new System.Drawing.Point(22, 368);
			((System.Windows.Forms.Control)(ddu)).Name = "wcfdcControl3";
			((System.Windows.Forms.Control)(ddu)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(ddu)).TabIndex = 520;
			((System.Windows.Forms.Control)(ddu)).Text = "PL";
			((System.Windows.Forms.Control)(ddv)).Location = new System.Drawing.Point(200, 128);
			((System.Windows.Forms.Control)(ddv)).Name = "testEdit6";
			// ComboBoxEdit at y=128, paired with the "LL" label PX at y=131. No items are added
			// here, so the list starts empty.
			ddv.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			ddv.Properties.Appearance.Options.UseBackColor = true;
			// The Combo button opens the item list.
			ddv.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((System.Windows.Forms.Control)(ddv)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddv)).TabIndex = 5;
			// TextChanged only, with no Validating handler.
			ddv.TextChanged += new System.EventHandler(ON);
			// "Gs" label for ddj.
			ddw.Appearance.Options.UseTextOptions = true;
			ddw.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			ddw.AutoEllipsis = true;
			ddw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ddw)).Location = new System.Drawing.Point(22, 472);
			((System.Windows.Forms.Control)(ddw)).Name = "wcfdcControl11";
			((System.Windows.Forms.Control)(ddw)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(ddw)).TabIndex = 522;
			((System.Windows.Forms.Control)(ddw)).Text = "Gs";
			// "ID" label for ddl. Its Name "rtdRDTtControl" is shared with JX and with KX on
			// Grafici.
			ddx.Appearance.Options.UseTextOptions = true;
			ddx.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			ddx.AutoEllipsis = true;
			ddx.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ddx)).Location = new System.Drawing.Point(22, 420);
			((System.Windows.Forms.Control)(ddx)).Name = "rtdRDTtControl";
			((System.Windows.Forms.Control)(ddx)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(ddx)).TabIndex = 520;
			((System.Windows.Forms.Control)(ddx)).Text = "ID";
			((System.Windows.Forms.Control)(ddy)).Location = new System.Drawing.Point(200, 154);
			((System.Windows.Forms.Control)(ddy)).Name = "textEdit42";
			// ComboBoxEdit at y=154, paired with the "Ys" label GX at y=157. Its Name "textEdit42"
			// is shared with ddq and with deu on Grafici, so it cannot be found reliably by name.
			ddy.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			ddy.Properties.Appearance.Options.UseBackColor = true;
			ddy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((System.Windows.Forms.Control)(ddy)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddy)).TabIndex = 6;
			// ON on every text change of this combo.
			ddy.TextChanged += new System.EventHandler(ON);
			// "PI" label for ddm.
			ddz.Appearance.Options.UseTextOptions = true;
			ddz.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			ddz.AutoEllipsis = true;
			ddz.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ddz)).Location = new System.Drawing.Point(22, 394);
			((System.Windows.Forms.Control)(ddz)).Name = "wcfdcControl5";
			((System.Windows.Forms.Control)(ddz)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(ddz)).TabIndex = 519;
			((System.Windows.Forms.Control)(ddz)).Text = "PI";
			// "e0" label for ddk.
			JX.Appearance.Options.UseTextOptions = true;
			JX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			JX.AutoEllipsis = true;
			JX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(JX)).Location = new System.Drawing.Point(22, 446);
			((System.Windows.Forms.Control)(JX)).Name = "rtdRDTtControl";
			((System.Windows.Forms.Control)(JX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(JX)).TabIndex = 519;
			((System.Windows.Forms.Control)(JX)).Text = "e0";
			((System.Windows.Forms.Control)(dea)).Location = new System.Drawing.Point(200, 180);
			((System.Windows.Forms.Control)(dea)).Name = "xlsrtstte";
			// ComboBoxEdit at y=180, paired with the "PLA" label LX at y=185. No items are added
			// here.
			dea.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dea.Properties.Appearance.Options.UseBackColor = true;
			dea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			((System.Windows.Forms.Control)(dea)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dea)).TabIndex = 7;
			// TextChanged goes to ON, like the other two combos on this page.
			dea.TextChanged += new System.EventHandler(ON);
			// "PLA" label for dea. After it comes the Confronta button deb at y=232, TabIndex 11,
			// enabled, with Click going to PN.
			LX.Appearance.Options.UseTextOptions = true;
			LX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			LX.AutoEllipsis = true;
			LX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(LX)).Location = new System.Drawing.Point(22, 185);
			((System.Windows.Forms.Control)(LX)).Name = "yxtrdsdtx";
			((System.Windows.Forms.Control)(LX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(LX)).TabIndex = 528;
			((System.Windows.Forms.Control)(LX)).Text = "PLA";
			((DevExpress.XtraEditors.BaseStyleControl)(deb)).Appearance.Options.UseTextOptions = true;
			((DevExpress.XtraEditors.BaseStyleControl)(deb)).Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(deb)).Location = new System.Drawing.Point(200, 232);
			((System.Windows.Forms.Control)(deb)).Name = "butBase10";
			((System.Windows.Forms.Control)(deb)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(deb)).TabIndex = 11;
			((System.Windows.Forms.Control)(deb)).Text = "Confronta";
			((System.Windows.Forms.Control)(deb)).Click += new System.EventHandler(PN);
			// "PPC" label for ddo.
			EX.Appearance.Options.UseTextOptions = true;
			EX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			EX.AutoEllipsis = true;
			EX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(EX)).Location = new System.Drawing.Point(22, 342);
			((System.Windows.Forms.Control)(EX)).Name = "dteDTGControl";
			((System.Windows.Forms.Control)(EX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(EX)).TabIndex = 520;
			((System.Windows.Forms.Control)(EX)).Text = "PPC";
			// "Descrizione" label at y=27 for dec, with the same Verdana font as on the other
			// pages.
			CX.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CX.Appearance.Options.UseFont = true;
			CX.Appearance.Options.UseTextOptions = true;
			CX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			CX.AutoEllipsis = true;
			CX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(CX)).Location = new System.Drawing.Point(22, 27);
			((System.Windows.Forms.Control)(CX)).Name = "labelControl4";
			((System.Windows.Forms.Control)(CX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(CX)).TabIndex = 526;
			((System.Windows.Forms.Control)(CX)).Text = "Descrizione";
			((System.Windows.Forms.Control)(dec)).Location = new System.Drawing.Point(200, 24);
			((System.Windows.Forms.Control)(dec)).Name = "textEdit1";
			// Description input at y=24. TabIndex 1 is the lowest index on this page, so it still
			// receives focus first.
			dec.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dec.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dec.Properties.Appearance.Options.UseBackColor = true;
			dec.Properties.Appearance.Options.UseFont = true;
			dec.Properties.Appearance.Options.UseTextOptions = true;
			dec.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dec)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dec)).TabIndex = 1;
			// ON/QN pair, as on the other description fields.
			dec.TextChanged += new System.EventHandler(ON);
			dec.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// "gs" label for ddp.
			UX.Appearance.Options.UseTextOptions = true;
			UX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			UX.AutoEllipsis = true;
			UX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(UX)).Location = new System.Drawing.Point(22, 315);
			((System.Windows.Forms.Control)(UX)).Name = "xrdtrGHStr";
			((System.Windows.Forms.Control)(UX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(UX)).TabIndex = 518;
			((System.Windows.Forms.Control)(UX)).Text = "gs";
			// Input at y=76 with default "0" as a string, paired with the "Ys" label IX at y=79,
			// TabIndex 3.
			ded.EditValue = "0";
			((System.Windows.Forms.Control)(ded)).Location = new System.Drawing.Point(200, 76);
			((System.Windows.Forms.Control)(ded)).Name = "textEdit14";
			ded.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			ded.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ded.Properties.Appearance.Options.UseBackColor = true;
			ded.Properties.Appearance.Options.UseFont = true;
			ded.Properties.Appearance.Options.UseTextOptions = true;
			ded.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(ded)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ded)).TabIndex = 3;
			// ON for text changes and QN for validation.
			ded.TextChanged += new System.EventHandler(ON);
			ded.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// "GL" label for ddq.
			RX.Appearance.Options.UseTextOptions = true;
			RX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			RX.AutoEllipsis = true;
			RX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(RX)).Location = new System.Drawing.Point(22, 290);
			((System.Windows.Forms.Control)(RX)).Name = "wcdckcControl";
			((System.Windows.Forms.Control)(RX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(RX)).TabIndex = 518;
			((System.Windows.Forms.Control)(RX)).Text = "GL";
			// Input at y=102 with default "15" as a string, paired with the "Bwx" label VX at
			// y=105, TabIndex 4.
			dee.EditValue = "15";
			((System.Windows.Forms.Control)(dee)).Location = new System.Drawing.Point(200, 102);
			((System.Windows.Forms.Control)(dee)).Name = "textEdit200";
			dee.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dee.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dee.Properties.Appearance.Options.UseBackColor = true;
			dee.Properties.Appearance.Options.UseFont = true;
			dee.Properties.Appearance.Options.UseTextOptions = true;
			dee.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(dee)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dee)).TabIndex = 4;
			// ON/QN as on the other inputs.
			dee.TextChanged += new System.EventHandler(ON);
			dee.Validating += new System.ComponentModel.CancelEventHandler(QN);
			// "Bwx" label for dee.
			VX.Appearance.Options.UseTextOptions = true;
			VX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			VX.AutoEllipsis = true;
			VX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(VX)).Location = new System.Drawing.Point(22, 105);
			((System.Windows.Forms.Control)(VX)).Name = "wcdckcControl";
			((System.Windows.Forms.Control)(VX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(VX)).TabIndex = 525;
			((System.Windows.Forms.Control)(VX)).Text = "Bwx";
			// "Ys" label for ded. The block after it is the Reset button def at y=550, TabIndex 23
			// (last in the column), disabled at start, with Click going to GN.
			IX.Appearance.Options.UseTextOptions = true;
			IX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			IX.AutoEllipsis = true;
			IX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(IX)).Location = new System.Drawing.Point(22, 79);
			((System.Windows.Forms.Control)(IX)).Name = "labelControl1";
			((System.Windows.Forms.Control)(IX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(IX)).TabIndex = 524;
			((System.Windows.Forms.Control)(IX)).Text = "Ys";
			((DevExpress.XtraEditors.BaseStyleControl)(def)).Appearance.Options.UseTextOptions = true;
			((DevExpress.XtraEditors.BaseStyleControl)(def)).Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			((System.Windows.Forms.Control)(def)).Enabled = false;
			((System.Windows.Forms.Control)(def)).Location = new System.Drawing.Point(200, 550);
			((System.Windows.Forms.Control)(def)).Name = "butBase3";
			((System.Windows.Forms.Control)(def)).Size = new System.Drawing.Size(70, 23);
			((System.Windows.Forms.Control)(def)).TabIndex = 23;
			((System.Windows.Forms.Control)(def)).Text = "Reset";
			((System.Windows.Forms.Control)(def)).Click += new System.EventHandler(GN);
			// "USCS" label for FX.
			QX.Appearance.Options.UseTextOptions = true;
			QX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			QX.AutoEllipsis = true;
			QX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(QX)).Location = new System.Drawing.Point(22, 264);
			((System.Windows.Forms.Control)(QX)).Name = "xgrdstsrst";
			((System.Windows.Forms.Control)(QX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(QX)).TabIndex = 516;
			((System.Windows.Forms.Control)(QX)).Text = "USCS";
			// "Intervallo" label, disabled and greyed, for the lookup dds.
			BX.Appearance.Options.UseTextOptions = true;
			BX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			BX.AutoEllipsis = true;
			BX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(BX)).Enabled = false;
			((System.Windows.Forms.Control)(BX)).Location = new System.Drawing.Point(22, 209);
			((System.Windows.Forms.Control)(BX)).Name = "dfdGJDT";
			((System.Windows.Forms.Control)(BX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(BX)).TabIndex = 513;
			((System.Windows.Forms.Control)(BX)).Text = "Intervallo";
			// "LL" label for the combo ddv.
			PX.Appearance.Options.UseTextOptions = true;
			PX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			PX.AutoEllipsis = true;
			PX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(PX)).Location = new System.Drawing.Point(22, 131);
			((System.Windows.Forms.Control)(PX)).Name = "dgrdgsdst";
			((System.Windows.Forms.Control)(PX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(PX)).TabIndex = 298;
			((System.Windows.Forms.Control)(PX)).Text = "LL";
			// "Ys" label for the combo ddy. The next two blocks set up the top-strip Debug button
			// dcy (x=925, Click to YN) and the image button dcz (x=304, Click to KN).
			GX.Appearance.Options.UseTextOptions = true;
			GX.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			GX.AutoEllipsis = true;
			GX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(GX)).Location = new System.Drawing.Point(22, 157);
			((System.Windows.Forms.Control)(GX)).Name = "xtrgdsrtsr";
			((System.Windows.Forms.Control)(GX)).Size = new System.Drawing.Size(140, 20);
			((System.Windows.Forms.Control)(GX)).TabIndex = 473;
			((System.Windows.Forms.Control)(GX)).Text = "Ys";
			((System.Windows.Forms.Control)(dcy)).Location = new System.Drawing.Point(925, 11);
			((System.Windows.Forms.Control)(dcy)).MaximumSize = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(dcy)).MinimumSize = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(dcy)).Name = "cmAggiungi";
			((System.Windows.Forms.Control)(dcy)).Size = new System.Drawing.Size(57, 18);
			((System.Windows.Forms.Control)(dcy)).TabIndex = 542;
			((System.Windows.Forms.Control)(dcy)).Text = "Debug";
			((System.Windows.Forms.Control)(dcy)).Click += new System.EventHandler(YN);
			((DevExpress.Utils.ImageOptions)(dcz.ImageOptions)).Image = (System.Drawing.Image)resources.GetObject("dcz.ImageOptions.Image");
			((System.Windows.Forms.Control)(dcz)).Location = new System.Drawing.Point(304, 8);
			((System.Windows.Forms.Control)(dcz)).MaximumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dcz)).MinimumSize = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dcz)).Name = "butPreview";
			((System.Windows.Forms.Control)(dcz)).Size = new System.Drawing.Size(24, 24);
			((System.Windows.Forms.Control)(dcz)).TabIndex = 523;
			((System.Windows.Forms.Control)(dcz)).Click += new System.EventHandler(KN);
			// Top-strip input at x=765 with default "0.5" (string), right of the "Sr Massimo"
			// label ddc.
			ddg.EditValue = "0.5";
			((System.Windows.Forms.Control)(ddg)).Location = new System.Drawing.Point(765, 10);
			((System.Windows.Forms.Control)(ddg)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddg)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddg)).Name = "textEdit1";
			// Pale yellow input with ForeColor pinned to the system ControlText colour.
			ddg.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			ddg.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddg.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			ddg.Properties.Appearance.Options.UseBackColor = true;
			ddg.Properties.Appearance.Options.UseFont = true;
			ddg.Properties.Appearance.Options.UseForeColor = true;
			ddg.Properties.Appearance.Options.UseTextOptions = true;
			ddg.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(ddg)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddg)).TabIndex = 530;
			// InvalidValue and Validating go to VN, which is also the Click handler of the
			// Confronta button dey on Grafici.
			ddg.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(VN);
			ddg.Validating += new System.ComponentModel.CancelEventHandler(VN);
			// "Sr Minimo" label at x=492. Unlike its copies on the other pages, it sets only a
			// MaximumSize and no MinimumSize.
			dda.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dda.Appearance.Options.UseFont = true;
			dda.Appearance.Options.UseTextOptions = true;
			dda.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			dda.AutoEllipsis = true;
			// Fixed size with ellipsis, as on the other caption labels.
			dda.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(dda)).Location = new System.Drawing.Point(492, 11);
			((System.Windows.Forms.Control)(dda)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dda)).Name = "labelControl15";
			((System.Windows.Forms.Control)(dda)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(dda)).TabIndex = 534;
			((System.Windows.Forms.Control)(dda)).Text = "Sr Minimo";
			// Confronto drawing panel, with the same geometry and border as the other two pages.
			dde.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dde.Controls.Add(ddf);
			dde.Location = new System.Drawing.Point(302, 41);
			dde.MaximumSize = new System.Drawing.Size(688, 472);
			dde.Name = "D3";
			dde.Size = new System.Drawing.Size(686, 472);
			dde.TabIndex = 526;
			// White picture box, 614x452, flush at (0,0), with no tab stop.
			ddf.BackColor = System.Drawing.Color.White;
			ddf.Cursor = System.Windows.Forms.Cursors.Default;
			ddf.Location = new System.Drawing.Point(0, 0);
			ddf.Margin = new System.Windows.Forms.Padding(0);
			ddf.Name = "DrawingControl";
			ddf.Size = new System.Drawing.Size(614, 452);
			ddf.TabIndex = 516;
			ddf.TabStop = false;
			// Top-strip input with default "1" (string) at x=568, right of the "Sr Minimo" label
			// dda.
			ddb.EditValue = "1";
			((System.Windows.Forms.Control)(ddb)).Location = new System.Drawing.Point(568, 10);
			((System.Windows.Forms.Control)(ddb)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddb)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddb)).Name = "textEdit2";
			// Pale yellow input styling, the same as the other top-strip inputs.
			ddb.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			ddb.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddb.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			ddb.Properties.Appearance.Options.UseBackColor = true;
			ddb.Properties.Appearance.Options.UseFont = true;
			ddb.Properties.Appearance.Options.UseForeColor = true;
			ddb.Properties.Appearance.Options.UseTextOptions = true;
			ddb.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			((System.Windows.Forms.Control)(ddb)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddb)).TabIndex = 533;
			// InvalidValue and Validating of this input are attached to GN.
			ddb.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(GN);
			ddb.Validating += new System.ComponentModel.CancelEventHandler(GN);
			// "Grado di Saturazione" caption at x=367, the third copy.
			ddd.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddd.Appearance.Options.UseFont = true;
			ddd.AutoEllipsis = true;
			ddd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ddd)).Location = new System.Drawing.Point(367, 11);
			((System.Windows.Forms.Control)(ddd)).MaximumSize = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(ddd)).MinimumSize = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(ddd)).Name = "txtPlotVer";
			((System.Windows.Forms.Control)(ddd)).Size = new System.Drawing.Size(119, 20);
			((System.Windows.Forms.Control)(ddd)).TabIndex = 531;
			((System.Windows.Forms.Control)(ddd)).Text = "Grado di Saturazione";
			// "Sr Massimo" label at x=689, left of ddg.
			ddc.Appearance.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ddc.Appearance.Options.UseFont = true;
			ddc.Appearance.Options.UseTextOptions = true;
			ddc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			ddc.AutoEllipsis = true;
			ddc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			((System.Windows.Forms.Control)(ddc)).Location = new System.Drawing.Point(689, 10);
			((System.Windows.Forms.Control)(ddc)).MaximumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddc)).MinimumSize = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddc)).Name = "labelControl5";
			((System.Windows.Forms.Control)(ddc)).Size = new System.Drawing.Size(70, 20);
			((System.Windows.Forms.Control)(ddc)).TabIndex = 532;
			((System.Windows.Forms.Control)(ddc)).Text = "Sr Massimo";
			// Assigning the LibSoils type gives dfb that type's properties and no rows, in the
			// same way as daz.
			dfb.DataSource = typeof(XGSLabData.db.LibSoils);
			// AutoScaleMode None switches off font and DPI scaling, so every coordinate in this
			// method is applied as literal pixels.
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			// The 1040x728 client area fits the tab control, which spans x=5 to 1040 and y=3 to
			// 698.
			base.ClientSize = new System.Drawing.Size(1040, 728);
			// The tab control is the form's only direct child. Every other control reaches the
			// form through it.
			base.Controls.Add(dba);
			((DevExpress.XtraEditors.BaseFormIconOptions) (IconOptions)).Icon = (System.Drawing.Icon)resources.GetObject("$this.IconOptions.Icon");
			// Equal maximum and minimum sizes (1050x760) fix the window size. That leaves 10 px of
			// width and 32 px of height beyond the 1040x728 client area for the frame and title
			// bar.
			MaximumSize = new System.Drawing.Size(1050, 760);
			MinimumSize = new System.Drawing.Size(1050, 760);
			// The Name matches the class name.
			base.Name = "AD";
			// Window caption, in Italian like the rest of the form's text.
			Text = "Input Debug Parametri del Terreno";
			// RN runs when the form loads, and also on several editor events on the Input page and
			// from the lookups' CloseUp.
			Load += new System.EventHandler(RN);
			// TN runs on Leave, the Control event raised when focus moves away from this form.
			Leave += new System.EventHandler(TN);
			((System.ComponentModel.ISupportInitialize)(day)).EndInit();
			((System.ComponentModel.ISupportInitialize)(daz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dba)).EndInit();
			((System.Windows.Forms.Control)(dba)).ResumeLayout(false);
			((System.Windows.Forms.Control)(dbb)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dbo)).EndInit();
			((System.Windows.Forms.Control)(dbo)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dbq.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbu.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dcb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbv.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(CN.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(UN.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbw.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbx.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dby.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbz.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dcl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dco.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dcp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dcq.Properties)).EndInit();
			// ResumeLayout(false) ends the suspension without forcing a layout pass. Layout then
			// happens the next time the control needs it, such as when it is first shown.
			dbg.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dbh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbj.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dbl.Properties)).EndInit();
			((System.Windows.Forms.Control)(dbd)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(del)).EndInit();
			((System.Windows.Forms.Control)(del)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dfc.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(den.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(deo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(deq.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(der.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(des.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(det.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(deu.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dev.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dex.Properties)).EndInit();
			// Closes the Grafici drawing panel's layout suspension.
			dei.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dej)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dfa.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dez.Properties)).EndInit();
			((System.Windows.Forms.Control)(dbc)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(ddh)).EndInit();
			((System.Windows.Forms.Control)(ddh)).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dff.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddi.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddj.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddk.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddm.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddq.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(FX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dds.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddv.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dea.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ded.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dee.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddg.Properties)).EndInit();
			// Closes the Confronto drawing panel's layout suspension. The EndInit calls around it
			// close every BeginInit opened above, one for one.
			dde.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(ddf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ddb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dfb)).EndInit();
			((System.Windows.Forms.Control)this).ResumeLayout(false);
		}

		/// <summary>
		/// The fields with two-letter names are mostly labels on Grafici and Confronto, but FX, UN
		/// and CN are TextEdits, and UN and CN are on Input. Their names do not say which page they
		/// belong to; the Controls.Add lists in GN do.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl AF;
		private DevExpress.XtraEditors.LabelControl BX;
		private DevExpress.XtraEditors.LabelControl CX;
		private DevExpress.XtraEditors.LabelControl DX;
		private DevExpress.XtraEditors.LabelControl EX;
		private DevExpress.XtraEditors.LabelControl FF;
		/// <summary>
		/// Top read-only result box of the Confronto column.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit FX;
		private DevExpress.XtraEditors.LabelControl GX;
		private DevExpress.XtraEditors.LabelControl HX;
		private DevExpress.XtraEditors.LabelControl IX;
		private DevExpress.XtraEditors.LabelControl JF;
		private DevExpress.XtraEditors.LabelControl JX;
		private DevExpress.XtraEditors.LabelControl KX;
		private DevExpress.XtraEditors.LabelControl LF;
		private DevExpress.XtraEditors.LabelControl LX;
		private DevExpress.XtraEditors.LabelControl MX;
		private DevExpress.XtraEditors.LabelControl NF;
		private DevExpress.XtraEditors.LabelControl OX;
		private DevExpress.XtraEditors.LabelControl PX;
		private DevExpress.XtraEditors.LabelControl QX;
		private DevExpress.XtraEditors.LabelControl RX;
		private DevExpress.XtraEditors.LabelControl SX;
		private DevExpress.XtraEditors.LabelControl TX;
		/// <summary>
		/// Read-only result box on the Input page, in the row at y=314.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit UN;
		private DevExpress.XtraEditors.LabelControl UX;
		private DevExpress.XtraEditors.LabelControl VX;
		private DevExpress.XtraEditors.LabelControl WX;
		private DevExpress.XtraEditors.LabelControl XF;
		private DevExpress.XtraEditors.LabelControl YX;
		private DevExpress.XtraEditors.LabelControl ZX;
		/// <summary>
		/// Owner of the ToolTip and the two BindingSources.
		/// </summary>
		private System.ComponentModel.Container daw;
		private System.Windows.Forms.ToolTip dax;
		/// <summary>
		/// GridView that receives only a Name in GN.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView day;
		/// <summary>
		/// Shared row source for the three lookups, typed on SoilZoneItems.
		/// </summary>
		private System.Windows.Forms.BindingSource daz;
		/// <summary>
		/// The form's tab control and only direct child.
		/// </summary>
		private DevExpress.XtraTab.XtraTabControl dba;
		/// <summary>
		/// Input page, shown first.
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage dbb;
		/// <summary>
		/// Confronto page, the third tab.
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage dbc;
		/// <summary>
		/// Grafici page, the second tab.
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage dbd;
		private DevExpress.XtraEditors.SimpleButton dbe;
		private DevExpress.XtraEditors.SimpleButton dbf;
		/// <summary>
		/// Input drawing panel; dbh is its picture box.
		/// </summary>
		private System.Windows.Forms.Panel dbg;
		/// <summary>
		/// White picture box on Input, 614x452.
		/// </summary>
		private System.Windows.Forms.PictureBox dbh;
		private DevExpress.XtraEditors.SimpleButton dbi;
		private DevExpress.XtraEditors.TextEdit dbj;
		private DevExpress.XtraEditors.LabelControl dbk;
		private DevExpress.XtraEditors.TextEdit dbl;
		private DevExpress.XtraEditors.LabelControl dbm;
		private DevExpress.XtraEditors.LabelControl dbn;
		/// <summary>
		/// Input page left column.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl dbo;
		private DevExpress.XtraEditors.LabelControl dbp;
		private DevExpress.XtraEditors.TextEdit dbq;
		private DevExpress.XtraEditors.SimpleButton dbr;
		private DevExpress.XtraEditors.TextEdit dbs;
		private DevExpress.XtraEditors.TextEdit dbt;
		private DevExpress.XtraEditors.TextEdit dbu;
		private DevExpress.XtraEditors.TextEdit dbv;
		private DevExpress.XtraEditors.TextEdit dbw;
		private DevExpress.XtraEditors.TextEdit dbx;
		private DevExpress.XtraEditors.TextEdit dby;
		private DevExpress.XtraEditors.TextEdit dbz;
		private DevExpress.XtraEditors.LabelControl dca;
		/// <summary>
		/// Input page lookup, bound to daz through the "Nome" field.
		/// </summary>
		private DevExpress.XtraEditors.LookUpEdit dcb;
		private DevExpress.XtraEditors.LabelControl dcc;
		private DevExpress.XtraEditors.LabelControl dcd;
		private DevExpress.XtraEditors.LabelControl dce;
		private DevExpress.XtraEditors.LabelControl dcf;
		private DevExpress.XtraEditors.LabelControl dcg;
		private DevExpress.XtraEditors.LabelControl dch;
		private DevExpress.XtraEditors.LabelControl dci;
		private DevExpress.XtraEditors.SimpleButton dcj;
		private DevExpress.XtraEditors.LabelControl dck;
		/// <summary>
		/// Input page description field, first in tab order.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit dcl;
		private DevExpress.XtraEditors.LabelControl dcm;
		private DevExpress.XtraEditors.LabelControl dcn;
		private DevExpress.XtraEditors.TextEdit dco;
		private DevExpress.XtraEditors.TextEdit dcp;
		/// <summary>
		/// Input field whose default is the double 0.04, not a string.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit dcq;
		private DevExpress.XtraEditors.LabelControl dcr;
		private DevExpress.XtraEditors.LabelControl dcs;
		private DevExpress.XtraEditors.LabelControl dct;
		private DevExpress.XtraEditors.LabelControl dcu;
		private DevExpress.XtraEditors.LabelControl dcv;
		private DevExpress.XtraEditors.SimpleButton dcw;
		private DevExpress.XtraEditors.SimpleButton dcx;
		private DevExpress.XtraEditors.SimpleButton dcy;
		private DevExpress.XtraEditors.SimpleButton dcz;
		private DevExpress.XtraEditors.LabelControl dda;
		private DevExpress.XtraEditors.TextEdit ddb;
		private DevExpress.XtraEditors.LabelControl ddc;
		private DevExpress.XtraEditors.LabelControl ddd;
		/// <summary>
		/// Confronto drawing panel; ddf is its picture box.
		/// </summary>
		private System.Windows.Forms.Panel dde;
		private System.Windows.Forms.PictureBox ddf;
		private DevExpress.XtraEditors.TextEdit ddg;
		/// <summary>
		/// Confronto page left column.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl ddh;
		private DevExpress.XtraEditors.TextEdit ddi;
		private DevExpress.XtraEditors.TextEdit ddj;
		private DevExpress.XtraEditors.TextEdit ddk;
		private DevExpress.XtraEditors.TextEdit ddl;
		private DevExpress.XtraEditors.TextEdit ddm;
		private DevExpress.XtraEditors.TextEdit ddn;
		private DevExpress.XtraEditors.TextEdit ddo;
		private DevExpress.XtraEditors.TextEdit ddp;
		private DevExpress.XtraEditors.TextEdit ddq;
		private DevExpress.XtraEditors.LabelControl ddr;
		/// <summary>
		/// Confronto page lookup, bound to daz.
		/// </summary>
		private DevExpress.XtraEditors.LookUpEdit dds;
		private DevExpress.XtraEditors.LabelControl ddt;
		private DevExpress.XtraEditors.LabelControl ddu;
		/// <summary>
		/// The first of the three Confronto combo boxes (ddv, ddy, dea), which start with no items.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit ddv;
		private DevExpress.XtraEditors.LabelControl ddw;
		private DevExpress.XtraEditors.LabelControl ddx;
		private DevExpress.XtraEditors.ComboBoxEdit ddy;
		private DevExpress.XtraEditors.LabelControl ddz;
		private DevExpress.XtraEditors.ComboBoxEdit dea;
		private DevExpress.XtraEditors.SimpleButton deb;
		private DevExpress.XtraEditors.TextEdit dec;
		private DevExpress.XtraEditors.TextEdit ded;
		private DevExpress.XtraEditors.TextEdit dee;
		private DevExpress.XtraEditors.SimpleButton def;
		private DevExpress.XtraEditors.SimpleButton deg;
		private DevExpress.XtraEditors.SimpleButton deh;
		/// <summary>
		/// Grafici drawing panel; dej is its picture box.
		/// </summary>
		private System.Windows.Forms.Panel dei;
		private System.Windows.Forms.PictureBox dej;
		private DevExpress.XtraEditors.SimpleButton dek;
		/// <summary>
		/// Grafici page left column.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl del;
		private DevExpress.XtraEditors.TextEdit dem;
		private DevExpress.XtraEditors.TextEdit den;
		private DevExpress.XtraEditors.TextEdit deo;
		private DevExpress.XtraEditors.TextEdit dep;
		private DevExpress.XtraEditors.TextEdit deq;
		private DevExpress.XtraEditors.TextEdit der;
		/// <summary>
		/// Grafici page lookup, bound to daz.
		/// </summary>
		private DevExpress.XtraEditors.LookUpEdit des;
		private DevExpress.XtraEditors.TextEdit det;
		private DevExpress.XtraEditors.TextEdit deu;
		private DevExpress.XtraEditors.ComboBoxEdit dev;
		private DevExpress.XtraEditors.SimpleButton dew;
		private DevExpress.XtraEditors.TextEdit dex;
		private DevExpress.XtraEditors.SimpleButton dey;
		private DevExpress.XtraEditors.TextEdit dez;
		private DevExpress.XtraEditors.TextEdit dfa;
		/// <summary>
		/// Second BindingSource, typed on LibSoils.
		/// </summary>
		private System.Windows.Forms.BindingSource dfb;
		private DevExpress.XtraEditors.TextEdit dfc;
		private DevExpress.XtraEditors.SimpleButton dfd;
		private DevExpress.XtraEditors.SimpleButton dfe;
		private DevExpress.XtraEditors.TextEdit dff;
		/// <summary>
		/// Read-only result box on Input at y=340.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit CN;
    }
}
