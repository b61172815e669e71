/*
 * Builds the CoronaForm window entirely in code. A borderless, auto-sizing panel holds a framed
 * settings column on the left, a white framed picture area on the right, a caption, a print button
 * and a small image button above the picture. The settings column is a DevExpress LayoutControl
 * whose root stacks five collapsible groups of two-column rows, each row pairing a caption label
 * with an editor. Every object is constructed first, then opened with BeginInit and SuspendLayout,
 * configured and wired, and finally closed in matching order before one layout pass. Editors
 * report changes to PN and validation to RN or VN, and Load goes to IN.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
	public partial class CoronaForm : CD
	{
		/// <summary>
		/// Each call constructs a fresh instance for every field and adds a new bog to the form, so
		/// running it a second time would leave two copies of the screen on the form. IN is
		/// attached to Load near the end, so it can only run after every control here exists. The
		/// four phases must keep their order: construct, begin initialization, configure, end
		/// initialization. A property set outside a BeginInit/EndInit pair would be applied and
		/// laid out at once, against neighbours that are only half built.
		/// </summary>
		private void QN()
		{
			// The resource manager is keyed on the type CoronaForm, so the embedded images and the icon
			// are looked up under names like "brd.ImageOptions.Image" in this form's resources.
			// Renaming the class or those keys makes GetObject come back empty for them.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoronaForm));
			// All objects are created before any of them is configured, because the settings below
			// point at each other. StyleController refers to bok, every layout item's Control
			// refers to a label or editor, and the groups list their items. If each object were
			// configured right after it was created, some of these references would still be null
			// at the moment they are assigned.
			this.bog = new DevExpress.XtraEditors.PanelControl();
			this.brc = new DevExpress.XtraEditors.LabelControl();
			this.boj = new DevExpress.XtraEditors.SimpleButton();
			// bok arranges its children itself. Once a layout item's Control points to a control,
			// the item's Location and Size inside its group decide where that control appears. The
			// Location values assigned directly to those controls further down are only starting
			// values, and they agree with what the layout control computes.
			this.bok = new DevExpress.XtraLayout.LayoutControl();
			this.brd = new DevExpress.XtraEditors.SimpleButton();
			this.bql = new DevExpress.XtraEditors.LabelControl();
			this.bqm = new DevExpress.XtraEditors.LabelControl();
			this.bqn = new DevExpress.XtraEditors.LabelControl();
			this.bqo = new DevExpress.XtraEditors.LabelControl();
			// TextEdit and ComboBoxEdit keep most of their settings in a separate Properties
			// object. That is why the BeginInit and EndInit calls for these editors address
			// .Properties rather than the editor itself.
			this.bqp = new DevExpress.XtraEditors.TextEdit();
			this.bqq = new DevExpress.XtraEditors.TextEdit();
			this.bqr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.bqs = new DevExpress.XtraEditors.ComboBoxEdit();
			this.bqj = new DevExpress.XtraEditors.LabelControl();
			this.bqk = new DevExpress.XtraEditors.LabelControl();
			this.bqg = new DevExpress.XtraEditors.TextEdit();
			this.bqh = new DevExpress.XtraEditors.TextEdit();
			this.bqi = new DevExpress.XtraEditors.TextEdit();
			this.bol = new DevExpress.XtraEditors.LabelControl();
			this.bom = new DevExpress.XtraEditors.LabelControl();
			this.bon = new DevExpress.XtraEditors.TextEdit();
			this.boo = new DevExpress.XtraEditors.TextEdit();
			this.NN = new DevExpress.XtraEditors.TextEdit();
			this.bop = new DevExpress.XtraEditors.LabelControl();
			this.XN = new DevExpress.XtraEditors.TextEdit();
			this.boq = new DevExpress.XtraEditors.LabelControl();
			this.FN = new DevExpress.XtraEditors.TextEdit();
			this.bor = new DevExpress.XtraEditors.LabelControl();
			this.bos = new DevExpress.XtraEditors.TextEdit();
			this.bot = new DevExpress.XtraEditors.LabelControl();
			this.EN = new DevExpress.XtraEditors.TextEdit();
			this.bou = new DevExpress.XtraEditors.LabelControl();
			this.CN = new DevExpress.XtraEditors.TextEdit();
			this.bov = new DevExpress.XtraEditors.LabelControl();
			this.UN = new DevExpress.XtraEditors.LabelControl();
			this.bow = new DevExpress.XtraEditors.LabelControl();
			this.boy = new DevExpress.XtraEditors.TextEdit();
			this.boz = new DevExpress.XtraEditors.LabelControl();
			this.bpa = new DevExpress.XtraEditors.TextEdit();
			this.bpb = new DevExpress.XtraEditors.TextEdit();
			this.bpc = new DevExpress.XtraEditors.ComboBoxEdit();
			this.bpd = new DevExpress.XtraEditors.LabelControl();
			this.bpe = new DevExpress.XtraEditors.ComboBoxEdit();
			this.bpf = new DevExpress.XtraEditors.LabelControl();
			this.bpg = new DevExpress.XtraEditors.TextEdit();
			this.bph = new DevExpress.XtraEditors.LabelControl();
			this.bpi = new DevExpress.XtraEditors.LabelControl();
			this.bqt = new DevExpress.XtraEditors.LabelControl();
			this.bqu = new DevExpress.XtraEditors.LabelControl();
			this.bqv = new DevExpress.XtraEditors.LabelControl();
			this.bqw = new DevExpress.XtraEditors.LabelControl();
			this.bqx = new DevExpress.XtraEditors.TextEdit();
			this.bqy = new DevExpress.XtraEditors.TextEdit();
			this.bqz = new DevExpress.XtraEditors.TextEdit();
			this.bra = new DevExpress.XtraEditors.TextEdit();
			// From here on the objects are layout groups and layout items, not controls. None of
			// them is added to a Controls collection. They take effect only through the Items list
			// of a parent group and, at the top, through bok.Root.
			this.bpj = new DevExpress.XtraLayout.LayoutControlGroup();
			this.bpk = new DevExpress.XtraLayout.LayoutControlGroup();
			this.bpl = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpm = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpn = new DevExpress.XtraLayout.LayoutControlItem();
			this.JX = new DevExpress.XtraLayout.LayoutControlItem();
			this.LX = new DevExpress.XtraLayout.LayoutControlItem();
			this.EX = new DevExpress.XtraLayout.LayoutControlItem();
			this.CX = new DevExpress.XtraLayout.LayoutControlItem();
			this.UX = new DevExpress.XtraLayout.LayoutControlItem();
			// The five groups are bpo, bpk, bqc, bqe and brb. They become the sections captioned
			// VENTAS, COBRO DE COMISIONES, PROGRAMA DE MTTO, LABORATORIO and CONSULTA EN LINEA,
			// stacked in that order from the top. Their creation order here is different, because
			// the order on screen comes from each group's Location.
			this.bpo = new DevExpress.XtraLayout.LayoutControlGroup();
			this.bpp = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpq = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpr = new DevExpress.XtraLayout.LayoutControlItem();
			this.bps = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpt = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpu = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpv = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpw = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpx = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpy = new DevExpress.XtraLayout.LayoutControlItem();
			this.bpz = new DevExpress.XtraLayout.LayoutControlItem();
			this.bqa = new DevExpress.XtraLayout.LayoutControlItem();
			this.bqb = new DevExpress.XtraLayout.LayoutControlItem();
			this.ON = new DevExpress.XtraLayout.LayoutControlItem();
			this.ZN = new DevExpress.XtraLayout.LayoutControlItem();
			this.WN = new DevExpress.XtraLayout.LayoutControlItem();
			this.DX = new DevExpress.XtraLayout.LayoutControlItem();
			this.bqe = new DevExpress.XtraLayout.LayoutControlGroup();
			this.XX = new DevExpress.XtraLayout.LayoutControlItem();
			this.FX = new DevExpress.XtraLayout.LayoutControlItem();
			this.RX = new DevExpress.XtraLayout.LayoutControlItem();
			this.VX = new DevExpress.XtraLayout.LayoutControlItem();
			this.bqc = new DevExpress.XtraLayout.LayoutControlGroup();
			this.KN = new DevExpress.XtraLayout.LayoutControlItem();
			this.YN = new DevExpress.XtraLayout.LayoutControlItem();
			this.HN = new DevExpress.XtraLayout.LayoutControlItem();
			this.MN = new DevExpress.XtraLayout.LayoutControlItem();
			this.TN = new DevExpress.XtraLayout.LayoutControlItem();
			this.DN = new DevExpress.XtraLayout.LayoutControlItem();
			this.AX = new DevExpress.XtraLayout.LayoutControlItem();
			this.NX = new DevExpress.XtraLayout.LayoutControlItem();
			this.IX = new DevExpress.XtraLayout.LayoutControlItem();
			this.QX = new DevExpress.XtraLayout.LayoutControlItem();
			this.BX = new DevExpress.XtraLayout.LayoutControlItem();
			this.PX = new DevExpress.XtraLayout.LayoutControlItem();
			this.GX = new DevExpress.XtraLayout.LayoutControlItem();
			this.OX = new DevExpress.XtraLayout.LayoutControlItem();
			this.brb = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ZX = new DevExpress.XtraLayout.LayoutControlItem();
			this.SX = new DevExpress.XtraLayout.LayoutControlItem();
			this.WX = new DevExpress.XtraLayout.LayoutControlItem();
			this.KX = new DevExpress.XtraLayout.LayoutControlItem();
			this.YX = new DevExpress.XtraLayout.LayoutControlItem();
			this.HX = new DevExpress.XtraLayout.LayoutControlItem();
			this.MX = new DevExpress.XtraLayout.LayoutControlItem();
			this.TX = new DevExpress.XtraLayout.LayoutControlItem();
			// bqd owns no control at all. It is an EmptySpaceItem that only occupies room in the
			// root group.
			this.bqd = new DevExpress.XtraLayout.EmptySpaceItem();
			// These last four objects stay outside the layout control. bqf frames bok, boi frames
			// the picture box bof, and boh is a plain image button placed directly in bog.
			this.bqf = new DevExpress.XtraEditors.PanelControl();
			this.boi = new System.Windows.Forms.Panel();
			this.bof = new System.Windows.Forms.PictureBox();
			this.boh = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)this.bog).BeginInit();
			// Layout is suspended on each container that receives children below. Without this,
			// every Controls.Add and Size change would trigger its own layout pass.
			this.bog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.bok).BeginInit();
			// The layout control must stay suspended until its Root and all its items are
			// assigned. Otherwise it would try to arrange controls that are not yet in any group.
			this.bok.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.bqp.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqq.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqr.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqs.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqg.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqh.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqi.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bon.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.boo.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NN.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.XN.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FN.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bos.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EN.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.CN.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.boy.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpa.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpb.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpc.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpe.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpg.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqx.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqy.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqz.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bra.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpj).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpk).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpl).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpm).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpn).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.JX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.LX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.EX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.CX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.UX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpp).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpq).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpr).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bps).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpt).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpu).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpv).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpw).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpx).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpy).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bpz).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqa).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqb).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ON).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ZN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.WN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqe).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.XX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.FX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.VX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqc).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.KN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.YN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.HN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.MN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.TN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.AX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.IX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.QX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.BX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.GX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.OX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.brb).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ZX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.WX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.KX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.YX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.HX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.MX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.TX).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqd).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bqf).BeginInit();
			// The outer panel bqf and the preview panel boi hold other controls, so they are
			// suspended too, to match the ResumeLayout calls near the end.
			this.bqf.SuspendLayout();
			this.boi.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.bof).BeginInit();
			// The form itself is suspended last and resumed last, after all children, so its
			// single final layout pass sees the finished tree.
			base.SuspendLayout();
			// 
			// bog
			// 
			this.bog.AutoSize = true;
			this.bog.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// bog gets exactly five direct children: the caption brc, the print button boj, the
			// framed settings column bqf, the picture frame boi and the small image button boh.
			// Every other control reaches bog only through bqf or boi.
			this.bog.Controls.Add(this.brc);
			this.bog.Controls.Add(this.boj);
			this.bog.Controls.Add(this.bqf);
			this.bog.Controls.Add(this.boi);
			this.bog.Controls.Add(this.boh);
			// The panel sits at (4, 2) and is 998 wide, ending at x=1002. That fits inside the
			// 1011-pixel client width set for the form below.
			this.bog.Location = new System.Drawing.Point(4, 2);
			// The minimum size equals the designed size. AutoSize can grow the panel, but never
			// below 998 by 621.
			this.bog.MinimumSize = new System.Drawing.Size(998, 621);
			this.bog.Name = "bog";
			this.bog.Size = new System.Drawing.Size(998, 621);
			// The TabIndex values in this method are large and scattered. Focus moves by ascending
			// TabIndex among the children of the same container, so only the relative order inside
			// each container matters, not the numbers themselves.
			this.bog.TabIndex = 517;
			// 
			// brc
			// 
			this.brc.Appearance.BackColor = System.Drawing.Color.Transparent;
			// Setting a BackColor alone is not enough in DevExpress appearances; the matching Use
			// flag must also be true. Here the transparent background lets bog's surface show
			// through behind the caption text.
			this.brc.Appearance.Options.UseBackColor = true;
			this.brc.Location = new System.Drawing.Point(366, 10);
			this.brc.Name = "brc";
			this.brc.Size = new System.Drawing.Size(101, 13);
			this.brc.TabIndex = 534;
			this.brc.Text = "Documento Timbrado";
			// 
			// boj
			// 
			this.boj.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			// The button's right edge is 235 + 98 = 333, two pixels left of the picture frame at
			// x=335. Its top at 589 is six pixels below the bottom of bqf, which ends at 10 + 573
			// = 583. Because it is anchored to the top and right, a wider bog keeps the button 998
			// - 333 = 665 pixels from bog's right edge.
			this.boj.Location = new System.Drawing.Point(235, 589);
			this.boj.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
			this.boj.Name = "boj";
			this.boj.Size = new System.Drawing.Size(98, 22);
			// The print button sits outside the layout control but takes its look from it through
			// StyleController, so it matches the editors inside.
			this.boj.StyleController = this.bok;
			this.boj.TabIndex = 528;
			this.boj.Text = "Imprimir";
			// BN runs the print action for the stamped document shown in the preview.
			this.boj.Click += new System.EventHandler(this.BN);
			// 
			// bok
			// 
			this.bok.Controls.Add(this.brd);
			// The order of these Controls.Add calls does not decide placement inside bok. Each
			// control's place comes from the layout item whose Control points to it. The 51
			// controls added here match the 51 items spread over the five groups: 17 in VENTAS, 8
			// in COBRO DE COMISIONES, 14 in PROGRAMA DE MTTO, 4 in LABORATORIO and 8 in CONSULTA
			// EN LINEA.
			this.bok.Controls.Add(this.bql);
			this.bok.Controls.Add(this.bqm);
			this.bok.Controls.Add(this.bqn);
			this.bok.Controls.Add(this.bqo);
			this.bok.Controls.Add(this.bqp);
			this.bok.Controls.Add(this.bqq);
			this.bok.Controls.Add(this.bqr);
			this.bok.Controls.Add(this.bqs);
			this.bok.Controls.Add(this.bqj);
			this.bok.Controls.Add(this.bqk);
			this.bok.Controls.Add(this.bqg);
			this.bok.Controls.Add(this.bqh);
			this.bok.Controls.Add(this.bqi);
			this.bok.Controls.Add(this.bol);
			this.bok.Controls.Add(this.bom);
			this.bok.Controls.Add(this.bon);
			this.bok.Controls.Add(this.boo);
			this.bok.Controls.Add(this.NN);
			this.bok.Controls.Add(this.bop);
			this.bok.Controls.Add(this.XN);
			this.bok.Controls.Add(this.boq);
			this.bok.Controls.Add(this.FN);
			this.bok.Controls.Add(this.bor);
			this.bok.Controls.Add(this.bos);
			this.bok.Controls.Add(this.bot);
			this.bok.Controls.Add(this.EN);
			this.bok.Controls.Add(this.bou);
			this.bok.Controls.Add(this.CN);
			this.bok.Controls.Add(this.bov);
			this.bok.Controls.Add(this.UN);
			this.bok.Controls.Add(this.bow);
			this.bok.Controls.Add(this.boy);
			this.bok.Controls.Add(this.boz);
			this.bok.Controls.Add(this.bpa);
			this.bok.Controls.Add(this.bpb);
			this.bok.Controls.Add(this.bpc);
			this.bok.Controls.Add(this.bpd);
			this.bok.Controls.Add(this.bpe);
			this.bok.Controls.Add(this.bpf);
			this.bok.Controls.Add(this.bpg);
			this.bok.Controls.Add(this.bph);
			this.bok.Controls.Add(this.bpi);
			this.bok.Controls.Add(this.bqt);
			this.bok.Controls.Add(this.bqu);
			this.bok.Controls.Add(this.bqv);
			this.bok.Controls.Add(this.bqw);
			this.bok.Controls.Add(this.bqx);
			this.bok.Controls.Add(this.bqy);
			this.bok.Controls.Add(this.bqz);
			this.bok.Controls.Add(this.bra);
			this.bok.Location = new System.Drawing.Point(3, 4);
			this.bok.Name = "bok";
			// The root group must be assigned for any of the five groups below to appear. Every
			// item reaches the screen only through bpj's Items list.
			this.bok.Root = this.bpj;
			this.bok.Size = new System.Drawing.Size(311, 565);
			this.bok.TabIndex = 33;
			this.bok.Text = "layoutControl1";
			// 
			// brd
			// 
			this.brd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.brd.Appearance.Options.UseImage = true;
			this.brd.Appearance.Options.UseTextOptions = true;
			this.brd.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			// The button image is read from the form's resources by this exact key. Renaming the
			// control in the designer changes the key the resource file must contain.
			this.brd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("brd.ImageOptions.Image")));
			this.brd.ImeMode = System.Windows.Forms.ImeMode.On;
			// The position follows from the button cell DX at (120, 0) in VENTAS, with the group's
			// first row 8 pixels in and 26 down, plus the cell's padding of 2 left and 3 top. That
			// gives x = 8 + 120 + 2 = 130 and y = 26 + 0 + 3 = 29, the same top as the branch
			// combo beside it.
			this.brd.Location = new System.Drawing.Point(130, 29);
			// Max and Min are both 24 by 20, so the layout control cannot stretch this image
			// button. It always matches the room left in its cell.
			this.brd.MaximumSize = new System.Drawing.Size(24, 20);
			this.brd.MinimumSize = new System.Drawing.Size(24, 20);
			this.brd.Name = "brd";
			this.brd.Size = new System.Drawing.Size(24, 20);
			this.brd.StyleController = this.bok;
			this.brd.TabIndex = 571;
			// GN handles the button next to the branch combo. The button has no text and is
			// identified only by its image.
			this.brd.Click += new System.EventHandler(this.GN);
			// 
			// bql
			// 
			this.bql.AutoEllipsis = true;
			this.bql.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// Label positions follow a fixed rule: 8 across and 26 down from the group's corner,
			// plus the item's Location, plus the label cell's 2-pixel padding. OX sits at (0, 104)
			// in the group at y=381. That gives x = 8 + 0 + 2 = 10 and y = 381 + 26 + 104 + 2 =
			// 513.
			this.bql.Location = new System.Drawing.Point(10, 513);
			// The label cells use AutoSizeMode None with AutoEllipsis, so long captions are cut
			// with an ellipsis inside the fixed width rather than widening the row.
			this.bql.Name = "bql";
			// 146 by 22 is the 150 by 26 label cell less 2 pixels on every side. The same
			// arithmetic gives 116 by 22 for the narrower 120-pixel branch label cell.
			this.bql.Size = new System.Drawing.Size(146, 22);
			this.bql.StyleController = this.bok;
			this.bql.TabIndex = 381;
			this.bql.Text = "CUENTA BORIGEN :";
			this.bql.ToolTip = "CLAVE CORTA DEL CLIENTE (TIENDA) O PROVEEDOR PARA VENTAS, COMPRAS Y CUENTAS POR COB" +
    "RAR Y PAGAR ";
			// 
			// bqm
			// 
			this.bqm.AutoEllipsis = true;
			this.bqm.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// y=539 is one 26-pixel row below bql at 513. That matches GX at y=130 coming right
			// after OX at y=104 in the same group.
			this.bqm.Location = new System.Drawing.Point(10, 539);
			this.bqm.Name = "bqm";
			this.bqm.Size = new System.Drawing.Size(146, 22);
			this.bqm.StyleController = this.bok;
			this.bqm.TabIndex = 380;
			this.bqm.Text = "CUENTA DESTINO :";
			this.bqm.ToolTip = "CLAVE CORTA DEL PAIS ";
			// 
			// bqn
			// 
			this.bqn.AutoEllipsis = true;
			this.bqn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bqn.Location = new System.Drawing.Point(10, 565);
			this.bqn.Name = "bqn";
			this.bqn.Size = new System.Drawing.Size(146, 22);
			this.bqn.StyleController = this.bok;
			this.bqn.TabIndex = 379;
			this.bqn.Text = "EXCLUIR DEL CONTEO :";
			this.bqn.ToolTip = "Excluir esta clave del conteo";
			// 
			// bqo
			// 
			this.bqo.AutoEllipsis = true;
			this.bqo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// Although this label is created among the PROGRAMA DE MTTO labels, its cell VX is in
			// LABORATORIO, at (0, 26) in the group at y=597. That places it at 597 + 26 + 26 + 2 =
			// 651, beside the combo bqr.
			this.bqo.Location = new System.Drawing.Point(10, 651);
			this.bqo.Name = "bqo";
			this.bqo.Size = new System.Drawing.Size(146, 22);
			this.bqo.StyleController = this.bok;
			this.bqo.TabIndex = 378;
			this.bqo.Text = "AUTORIZACION CANCELACION :";
			this.bqo.ToolTip = "En las impresiones de mi pantalla, requerir clave de autorización antes de procesa" +
    " la cancelación";
			// 
			// bqp
			// 
			this.bqp.Location = new System.Drawing.Point(161, 514);
			this.bqp.Name = "bqp";
			// Editable fields share the pale yellow background (255, 255, 192). The read-only
			// signature fields further down use white instead, so the two kinds can be told apart
			// on screen.
			this.bqp.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bqp.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			// Each colour needs its Use flag set to true. Without UseBackColor, the pale yellow
			// assigned above would be ignored and the skin's default background would show
			// instead. The same pair of flags repeats on every editor in this method.
			this.bqp.Properties.Appearance.Options.UseBackColor = true;
			this.bqp.Properties.Appearance.Options.UseForeColor = true;
			// The width of 122 is the 128-pixel editor cell less 3 pixels on each side. Together
			// with the 20-pixel height, this means an editor exactly fills its cell's inner area.
			this.bqp.Size = new System.Drawing.Size(122, 20);
			this.bqp.StyleController = this.bok;
			this.bqp.TabIndex = 377;
			// The same three events are wired on most text editors: InvalidValue and Validating go
			// to RN or VN, and every text change goes to PN. A new field added to the screen needs
			// the same wiring to behave like the rest.
			this.bqp.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			// TextChanged fires on each keystroke. It also fires whenever code assigns a new
			// value, so PN runs as well when values are filled in from code after this method.
			this.bqp.TextChanged += new System.EventHandler(this.PN);
			// This editor validates through VN, while most others use RN. Only bqp, bon and XN are
			// wired to VN here.
			this.bqp.Validating += new System.ComponentModel.CancelEventHandler(this.VN);
			// 
			// bqq
			// 
			this.bqq.Location = new System.Drawing.Point(161, 540);
			this.bqq.Name = "bqq";
			this.bqq.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bqq.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqq.Properties.Appearance.Options.UseBackColor = true;
			this.bqq.Properties.Appearance.Options.UseForeColor = true;
			this.bqq.Size = new System.Drawing.Size(122, 20);
			this.bqq.StyleController = this.bok;
			this.bqq.TabIndex = 376;
			this.bqq.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bqq.TextChanged += new System.EventHandler(this.PN);
			// Validating here uses RN, the same method that handles InvalidValue, CloseUp and
			// FormClosing elsewhere in this method. RN is therefore overloaded for each of those
			// event signatures.
			this.bqq.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bqr
			// 
			this.bqr.Location = new System.Drawing.Point(161, 652);
			this.bqr.Name = "bqr";
			// Mouse-wheel changes are turned off so scrolling the settings panel over this combo
			// cannot silently change its selection.
			this.bqr.Properties.AllowMouseWheel = false;
			this.bqr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bqr.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqr.Properties.Appearance.Options.UseBackColor = true;
			this.bqr.Properties.Appearance.Options.UseForeColor = true;
			// The single Combo button is the drop-down arrow. A ComboBoxEdit shows the list held
			// in Properties.Items, and no items are added in this method, so each combo opens with
			// an empty list until items are supplied.
			this.bqr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			// HideTextEditor lets the user pick only from the list, with no free typing. The
			// branch combo bpc does not set it, so the branch can still be typed.
			this.bqr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.bqr.Size = new System.Drawing.Size(122, 20);
			this.bqr.StyleController = this.bok;
			this.bqr.TabIndex = 375;
			this.bqr.ToolTip = "No atender lo que hace mi menú en esta pantalla";
			// Only TextChanged is wired on this combo. There is no validation handler, because the
			// value can only come from the list.
			this.bqr.TextChanged += new System.EventHandler(this.PN);
			// 
			// bqs
			// 
			this.bqs.Location = new System.Drawing.Point(161, 566);
			this.bqs.Name = "bqs";
			this.bqs.Properties.AllowMouseWheel = false;
			this.bqs.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bqs.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqs.Properties.Appearance.Options.UseBackColor = true;
			this.bqs.Properties.Appearance.Options.UseForeColor = true;
			this.bqs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.bqs.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.bqs.Size = new System.Drawing.Size(122, 20);
			this.bqs.StyleController = this.bok;
			this.bqs.TabIndex = 374;
			this.bqs.ToolTip = "No atender lo que hace mi menú en esta pantalla";
			this.bqs.TextChanged += new System.EventHandler(this.PN);
			// 
			// bqj
			// 
			this.bqj.AutoEllipsis = true;
			this.bqj.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// UX is at (0, 52) in COBRO DE COMISIONES at y=243: 243 + 26 + 52 + 2 = 323. This
			// label is therefore in the third row, beside the editor bqg.
			this.bqj.Location = new System.Drawing.Point(10, 323);
			this.bqj.Name = "bqj";
			this.bqj.Size = new System.Drawing.Size(146, 22);
			this.bqj.StyleController = this.bok;
			this.bqj.TabIndex = 373;
			this.bqj.Text = "CAMBIOS EN PRECIOS? :";
			this.bqj.ToolTip = "CUANDO AJUSTAS EL INVENTARIO CON UN REMANENTE NEGATIVO, EL SISTEMA AUTORIZA PONIE" +
    "NDO CEROS";
			// 
			// bqk
			// 
			this.bqk.AutoEllipsis = true;
			this.bqk.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// CX is at (0, 26) in the group at y=243: 243 + 26 + 26 + 2 = 297. That is the second
			// row, beside bqh.
			this.bqk.Location = new System.Drawing.Point(10, 297);
			this.bqk.Name = "bqk";
			this.bqk.Size = new System.Drawing.Size(146, 22);
			this.bqk.StyleController = this.bok;
			this.bqk.TabIndex = 372;
			this.bqk.Text = "BLOQUEAR SISTEMA? :";
			this.bqk.ToolTip = "CUANDO AJUSTAS EL INVENTARIO CON UN REMANENTE NEGATIVO, EL SISTEMA AUTORIZA PONIE" +
    "NDO CEROS";
			// 
			// bqg
			// 
			this.bqg.Location = new System.Drawing.Point(161, 324);
			this.bqg.Name = "bqg";
			this.bqg.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bqg.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqg.Properties.Appearance.Options.UseBackColor = true;
			this.bqg.Properties.Appearance.Options.UseForeColor = true;
			this.bqg.Size = new System.Drawing.Size(122, 20);
			this.bqg.StyleController = this.bok;
			this.bqg.TabIndex = 371;
			// The tooltip gives the accepted values: 1 for yes, 0 for no. The field is a plain
			// text editor, so any other text is caught only by the validation handlers.
			this.bqg.ToolTip = "1 SI // 0 NO";
			this.bqg.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bqg.TextChanged += new System.EventHandler(this.PN);
			this.bqg.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bqh
			// 
			this.bqh.EditValue = "0";
			// LX is at (150, 26) in the group at y=243: 243 + 26 + 26 + 3 = 298, one pixel below
			// the label bqk at 297.
			this.bqh.Location = new System.Drawing.Point(161, 298);
			this.bqh.Name = "bqh";
			this.bqh.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bqh.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqh.Properties.Appearance.Options.UseBackColor = true;
			this.bqh.Properties.Appearance.Options.UseForeColor = true;
			this.bqh.Size = new System.Drawing.Size(122, 20);
			this.bqh.StyleController = this.bok;
			this.bqh.TabIndex = 370;
			this.bqh.ToolTip = "1 SI // 0 NO";
			this.bqh.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bqh.TextChanged += new System.EventHandler(this.PN);
			this.bqh.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bqi
			// 
			this.bqi.EditValue = "0";
			// JX is at (150, 78): 243 + 26 + 78 + 3 = 350. That is the fourth row, beside the
			// label bpf at 349, and this editor also starts at "0".
			this.bqi.Location = new System.Drawing.Point(161, 350);
			this.bqi.Name = "bqi";
			this.bqi.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bqi.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqi.Properties.Appearance.Options.UseBackColor = true;
			this.bqi.Properties.Appearance.Options.UseForeColor = true;
			this.bqi.Size = new System.Drawing.Size(122, 20);
			this.bqi.StyleController = this.bok;
			this.bqi.TabIndex = 368;
			this.bqi.ToolTip = "1 SI // 0 NO";
			this.bqi.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bqi.TextChanged += new System.EventHandler(this.PN);
			this.bqi.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bol
			// 
			this.bol.AutoEllipsis = true;
			this.bol.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// KN is at (0, 0) in PROGRAMA DE MTTO at y=381: 381 + 26 + 0 + 2 = 409. This label
			// starts the group's first row.
			this.bol.Location = new System.Drawing.Point(10, 409);
			this.bol.Name = "bol";
			this.bol.Size = new System.Drawing.Size(146, 22);
			this.bol.StyleController = this.bok;
			this.bol.TabIndex = 366;
			this.bol.Text = "FORMATO DE IMPRESIÓN :";
			this.bol.ToolTip = "CLAVE CORTA DEL CLIENTE (TIENDA) O PROVEEDOR PARA VENTAS, COMPRAS Y CUENTAS POR COB" +
    "RAR Y PAGAR ";
			// 
			// bom
			// 
			this.bom.AutoEllipsis = true;
			this.bom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bom.Location = new System.Drawing.Point(10, 435);
			this.bom.Name = "bom";
			this.bom.Size = new System.Drawing.Size(146, 22);
			this.bom.StyleController = this.bok;
			this.bom.TabIndex = 365;
			this.bom.Text = "RAMA DEL CATALOGO :";
			this.bom.ToolTip = "CLAVE CORTA DEL PAIS ";
			// 
			// bon
			// 
			this.bon.Location = new System.Drawing.Point(161, 410);
			this.bon.Name = "bon";
			this.bon.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bon.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bon.Properties.Appearance.Options.UseBackColor = true;
			this.bon.Properties.Appearance.Options.UseForeColor = true;
			this.bon.Size = new System.Drawing.Size(122, 20);
			this.bon.StyleController = this.bok;
			this.bon.TabIndex = 362;
			this.bon.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bon.TextChanged += new System.EventHandler(this.PN);
			this.bon.Validating += new System.ComponentModel.CancelEventHandler(this.VN);
			// 
			// boo
			// 
			this.boo.Location = new System.Drawing.Point(161, 436);
			this.boo.Name = "boo";
			this.boo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.boo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.boo.Properties.Appearance.Options.UseBackColor = true;
			this.boo.Properties.Appearance.Options.UseForeColor = true;
			this.boo.Size = new System.Drawing.Size(122, 20);
			this.boo.StyleController = this.bok;
			this.boo.TabIndex = 360;
			this.boo.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.boo.TextChanged += new System.EventHandler(this.PN);
			this.boo.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// NN
			// 
			this.NN.Location = new System.Drawing.Point(161, 488);
			this.NN.Name = "NN";
			this.NN.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.NN.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NN.Properties.Appearance.Options.UseBackColor = true;
			this.NN.Properties.Appearance.Options.UseForeColor = true;
			this.NN.Size = new System.Drawing.Size(122, 20);
			this.NN.StyleController = this.bok;
			this.NN.TabIndex = 361;
			this.NN.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.NN.TextChanged += new System.EventHandler(this.PN);
			this.NN.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bop
			// 
			this.bop.AutoEllipsis = true;
			this.bop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bop.Location = new System.Drawing.Point(10, 461);
			this.bop.Name = "bop";
			this.bop.Size = new System.Drawing.Size(146, 22);
			this.bop.StyleController = this.bok;
			this.bop.TabIndex = 363;
			this.bop.Text = "LINEA DE NEGOCIO :";
			this.bop.ToolTip = "CLAVE CORTA DEL CLIENTE (TIENDA) O PROVEEDOR PARA VENTAS, COMPRAS Y CUENTAS POR COB" +
    "RAR Y PAGAR ";
			// 
			// XN
			// 
			this.XN.Location = new System.Drawing.Point(161, 462);
			this.XN.Name = "XN";
			this.XN.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.XN.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.XN.Properties.Appearance.Options.UseBackColor = true;
			this.XN.Properties.Appearance.Options.UseForeColor = true;
			this.XN.Size = new System.Drawing.Size(122, 20);
			this.XN.StyleController = this.bok;
			this.XN.TabIndex = 359;
			this.XN.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.XN.TextChanged += new System.EventHandler(this.PN);
			this.XN.Validating += new System.ComponentModel.CancelEventHandler(this.VN);
			// 
			// boq
			// 
			this.boq.AutoEllipsis = true;
			this.boq.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.boq.Location = new System.Drawing.Point(10, 487);
			this.boq.Name = "boq";
			this.boq.Size = new System.Drawing.Size(146, 22);
			this.boq.StyleController = this.bok;
			this.boq.TabIndex = 364;
			this.boq.Text = "REGION :";
			this.boq.ToolTip = "CLAVE CORTA DEL PAIS ";
			// 
			// FN
			// 
			this.FN.EditValue = "2";
			this.FN.Location = new System.Drawing.Point(161, 212);
			this.FN.Name = "FN";
			this.FN.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.FN.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FN.Properties.Appearance.Options.UseBackColor = true;
			this.FN.Properties.Appearance.Options.UseForeColor = true;
			this.FN.Size = new System.Drawing.Size(122, 20);
			this.FN.StyleController = this.bok;
			this.FN.TabIndex = 348;
			this.FN.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.FN.TextChanged += new System.EventHandler(this.PN);
			this.FN.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bor
			// 
			this.bor.AutoEllipsis = true;
			this.bor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bor.Location = new System.Drawing.Point(10, 211);
			// Max and Min equal the size, fixing this label at 150 by 22 even outside the layout
			// item's own constraints.
			this.bor.MaximumSize = new System.Drawing.Size(150, 22);
			this.bor.MinimumSize = new System.Drawing.Size(150, 22);
			this.bor.Name = "bor";
			this.bor.Size = new System.Drawing.Size(150, 22);
			this.bor.StyleController = this.bok;
			this.bor.TabIndex = 357;
			this.bor.Text = "ID DE DECIMALES PREC2 :";
			this.bor.ToolTip = "N 2 PARA MANEJAR PRECIOS DE 2 DECIMALES O CERO PARA PRECIOS ENTEROS ";
			// 
			// bos
			// 
			this.bos.EditValue = "2";
			this.bos.Location = new System.Drawing.Point(161, 186);
			this.bos.Name = "bos";
			this.bos.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bos.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bos.Properties.Appearance.Options.UseBackColor = true;
			this.bos.Properties.Appearance.Options.UseForeColor = true;
			this.bos.Size = new System.Drawing.Size(122, 20);
			this.bos.StyleController = this.bok;
			this.bos.TabIndex = 349;
			this.bos.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bos.TextChanged += new System.EventHandler(this.PN);
			this.bos.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bot
			// 
			this.bot.AutoEllipsis = true;
			this.bot.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bot.Location = new System.Drawing.Point(10, 185);
			this.bot.MaximumSize = new System.Drawing.Size(150, 22);
			this.bot.MinimumSize = new System.Drawing.Size(150, 22);
			this.bot.Name = "bot";
			this.bot.Size = new System.Drawing.Size(150, 22);
			this.bot.StyleController = this.bok;
			this.bot.TabIndex = 358;
			this.bot.Text = "ID DE DECIMALES CANT1:";
			this.bot.ToolTip = "N 2 PARA MANEJAR CANTIDADES DE 2 DECIMALES O CERO PARA CANTIDADES ENTERAS";
			// 
			// EN
			// 
			this.EN.EditValue = "A";
			this.EN.Location = new System.Drawing.Point(161, 56);
			this.EN.Name = "EN";
			this.EN.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.EN.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.EN.Properties.Appearance.Options.UseBackColor = true;
			this.EN.Properties.Appearance.Options.UseForeColor = true;
			this.EN.Size = new System.Drawing.Size(122, 20);
			this.EN.StyleController = this.bok;
			this.EN.TabIndex = 341;
			this.EN.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.EN.TextChanged += new System.EventHandler(this.PN);
			this.EN.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bou
			// 
			this.bou.AutoEllipsis = true;
			this.bou.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// ZN is at (0, 105) in VENTAS: 26 + 105 + 2 = 133. That puts this label beside the
			// editor CN at 134.
			this.bou.Location = new System.Drawing.Point(10, 133);
			this.bou.MaximumSize = new System.Drawing.Size(150, 22);
			this.bou.MinimumSize = new System.Drawing.Size(150, 22);
			this.bou.Name = "bou";
			this.bou.Size = new System.Drawing.Size(150, 22);
			this.bou.StyleController = this.bok;
			this.bou.TabIndex = 351;
			this.bou.Text = "ID DEL PRECIO PREC1:";
			this.bou.ToolTip = "IDENTIFICADOR DEL PRECIO BASE PARA PRECIO MOSTRADOR";
			// 
			// CN
			// 
			this.CN.EditValue = "1";
			this.CN.Location = new System.Drawing.Point(161, 134);
			this.CN.Name = "CN";
			this.CN.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.CN.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CN.Properties.Appearance.Options.UseBackColor = true;
			this.CN.Properties.Appearance.Options.UseForeColor = true;
			this.CN.Size = new System.Drawing.Size(122, 20);
			this.CN.StyleController = this.bok;
			this.CN.TabIndex = 344;
			this.CN.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.CN.TextChanged += new System.EventHandler(this.PN);
			this.CN.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bov
			// 
			this.bov.AutoEllipsis = true;
			this.bov.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bov.Location = new System.Drawing.Point(10, 55);
			this.bov.MaximumSize = new System.Drawing.Size(150, 22);
			this.bov.MinimumSize = new System.Drawing.Size(150, 22);
			this.bov.Name = "bov";
			this.bov.Size = new System.Drawing.Size(150, 22);
			this.bov.StyleController = this.bok;
			this.bov.TabIndex = 356;
			this.bov.Text = "ID DEL ALMACEN :";
			this.bov.ToolTip = "IDENTIFICADOR DEL ALMACEN DE VENTAS PREDETERMINADO";
			// 
			// UN
			// 
			this.UN.AutoEllipsis = true;
			this.UN.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// CausesValidation is false on this label. Focusing it does not fire the Validating
			// handler of the editor the user just left.
			this.UN.CausesValidation = false;
			// bpp is at (0, 79): 26 + 79 + 2 = 107. So this label sits beside the editor boy at
			// 108, and not beside bpb, which is at 82.
			this.UN.Location = new System.Drawing.Point(10, 107);
			this.UN.MaximumSize = new System.Drawing.Size(150, 22);
			this.UN.MinimumSize = new System.Drawing.Size(150, 22);
			this.UN.Name = "UN";
			this.UN.Size = new System.Drawing.Size(150, 22);
			this.UN.StyleController = this.bok;
			this.UN.TabIndex = 350;
			this.UN.Text = "ID DE TIENDA (CLIENTE) :";
			this.UN.ToolTip = "IDENTIFICADOR DE LA TIENDA (CLIENTE) PREDETERMINADA PARA EMISIÓN DE VENTAS AL PUBL" +
    "ICO, CUENTAS POR COBRAR Y MOVIMIENTOS DE INVENTARIO";
			// 
			// bow
			// 
			this.bow.AutoEllipsis = true;
			this.bow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bow.Location = new System.Drawing.Point(10, 81);
			this.bow.MaximumSize = new System.Drawing.Size(150, 22);
			this.bow.MinimumSize = new System.Drawing.Size(150, 22);
			this.bow.Name = "bow";
			this.bow.Size = new System.Drawing.Size(150, 22);
			this.bow.StyleController = this.bok;
			this.bow.TabIndex = 355;
			this.bow.Text = "ID DEL PROVEEDOR :";
			this.bow.ToolTip = "IDENTIFICADOR DEL PROVEEDOR PREDETERMINADO  PARA EMISIÓN DE COMPRAS Y CUENTAS POR" +
    " PAGAR";
			// 
			// boy
			// 
			this.boy.EditValue = "";
			// bpr is at (150, 79): 26 + 79 + 3 = 108. That is the fourth VENTAS row, beside the
			// label UN.
			this.boy.Location = new System.Drawing.Point(161, 108);
			this.boy.Name = "boy";
			this.boy.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.boy.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.boy.Properties.Appearance.Options.UseBackColor = true;
			this.boy.Properties.Appearance.Options.UseForeColor = true;
			// "n0" shows a numeric value with group separators and no decimals. For example, 1234
			// displays as "1,234" under an English culture; the stored value is not rounded.
			this.boy.Properties.DisplayFormat.FormatString = "n0";
			this.boy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.boy.Size = new System.Drawing.Size(122, 20);
			this.boy.StyleController = this.bok;
			this.boy.TabIndex = 343;
			this.boy.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.boy.TextChanged += new System.EventHandler(this.PN);
			this.boy.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// boz
			// 
			this.boz.AutoEllipsis = true;
			this.boz.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// bpq is at (0, 131): 26 + 131 + 2 = 159. This label sits beside the editor bpa at
			// 160.
			this.boz.Location = new System.Drawing.Point(10, 159);
			this.boz.MaximumSize = new System.Drawing.Size(150, 22);
			this.boz.MinimumSize = new System.Drawing.Size(150, 22);
			this.boz.Name = "boz";
			this.boz.Size = new System.Drawing.Size(150, 22);
			this.boz.StyleController = this.bok;
			this.boz.TabIndex = 352;
			this.boz.Text = "ID CAMPO PRECIO PREC3:";
			this.boz.ToolTip = "INDICA EL IDENTIFICADOR DEL PRECIO PREDETERMINADO PARA VISUALIZAR EN LA PESTAÑA D" +
    "E TIENDAS (CLIENTES)";
			// 
			// bpa
			// 
			this.bpa.EditValue = "2";
			this.bpa.Location = new System.Drawing.Point(161, 160);
			this.bpa.Name = "bpa";
			this.bpa.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bpa.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bpa.Properties.Appearance.Options.UseBackColor = true;
			this.bpa.Properties.Appearance.Options.UseForeColor = true;
			this.bpa.Size = new System.Drawing.Size(122, 20);
			this.bpa.StyleController = this.bok;
			this.bpa.TabIndex = 345;
			this.bpa.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bpa.TextChanged += new System.EventHandler(this.PN);
			this.bpa.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bpb
			// 
			this.bpb.Location = new System.Drawing.Point(161, 82);
			this.bpb.Name = "bpb";
			this.bpb.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bpb.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bpb.Properties.Appearance.Options.UseBackColor = true;
			this.bpb.Properties.Appearance.Options.UseForeColor = true;
			this.bpb.Size = new System.Drawing.Size(122, 20);
			this.bpb.StyleController = this.bok;
			this.bpb.TabIndex = 342;
			this.bpb.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bpb.TextChanged += new System.EventHandler(this.PN);
			this.bpb.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bpc
			// 
			this.bpc.Location = new System.Drawing.Point(161, 29);
			this.bpc.Name = "bpc";
			this.bpc.Properties.AllowMouseWheel = false;
			this.bpc.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bpc.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bpc.Properties.Appearance.Options.UseBackColor = true;
			this.bpc.Properties.Appearance.Options.UseForeColor = true;
			this.bpc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.bpc.Size = new System.Drawing.Size(122, 20);
			this.bpc.StyleController = this.bok;
			this.bpc.TabIndex = 338;
			// The branch combo reacts on CloseUp, when the drop-down closes, rather than on
			// Validating. A choice is handled as soon as it is picked.
			this.bpc.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.RN);
			this.bpc.TextChanged += new System.EventHandler(this.PN);
			// 
			// bpd
			// 
			this.bpd.AutoEllipsis = true;
			this.bpd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// bpt is at (0, 0): 26 + 0 + 2 = 28. Its 116 by 22 size fits the 120-pixel cell less 2
			// pixels on each side, which makes it the only narrower label.
			this.bpd.Location = new System.Drawing.Point(10, 28);
			this.bpd.Name = "bpd";
			this.bpd.Size = new System.Drawing.Size(116, 22);
			this.bpd.StyleController = this.bok;
			this.bpd.TabIndex = 337;
			this.bpd.Text = "SUCURSAL :";
			this.bpd.ToolTip = "SUCURSAL :";
			// 
			// bpe
			// 
			this.bpe.Location = new System.Drawing.Point(161, 626);
			this.bpe.Name = "bpe";
			this.bpe.Properties.AllowMouseWheel = false;
			this.bpe.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bpe.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bpe.Properties.Appearance.Options.UseBackColor = true;
			this.bpe.Properties.Appearance.Options.UseForeColor = true;
			this.bpe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.bpe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.bpe.Size = new System.Drawing.Size(122, 20);
			this.bpe.StyleController = this.bok;
			this.bpe.TabIndex = 311;
			this.bpe.ToolTip = "No atender lo que hace mi menú en esta pantalla";
			this.bpe.TextChanged += new System.EventHandler(this.PN);
			// 
			// bpf
			// 
			this.bpf.AutoEllipsis = true;
			this.bpf.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// bpn is at (0, 78) in the group at y=243: 243 + 26 + 78 + 2 = 349. This label sits
			// beside bqi at 350.
			this.bpf.Location = new System.Drawing.Point(10, 349);
			this.bpf.Name = "bpf";
			this.bpf.Size = new System.Drawing.Size(146, 22);
			this.bpf.StyleController = this.bok;
			this.bpf.TabIndex = 308;
			this.bpf.Text = "MODIFICAR EXISTENCIAS? :";
			this.bpf.ToolTip = "CUANDO AJUSTAS EL INVENTARIO CON UN REMANENTE NEGATIVO, EL SISTEMA AUTORIZA PONIE" +
    "NDO CEROS";
			// 
			// bpg
			// 
			this.bpg.Location = new System.Drawing.Point(161, 272);
			this.bpg.Name = "bpg";
			this.bpg.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.bpg.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bpg.Properties.Appearance.Options.UseBackColor = true;
			this.bpg.Properties.Appearance.Options.UseForeColor = true;
			this.bpg.Size = new System.Drawing.Size(122, 20);
			this.bpg.StyleController = this.bok;
			this.bpg.TabIndex = 18;
			this.bpg.ToolTip = "1 SI // 0 NO";
			this.bpg.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.RN);
			this.bpg.TextChanged += new System.EventHandler(this.PN);
			this.bpg.Validating += new System.ComponentModel.CancelEventHandler(this.RN);
			// 
			// bph
			// 
			this.bph.AutoEllipsis = true;
			this.bph.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// bpl is at (0, 0) in the group at y=243: 243 + 26 + 0 + 2 = 271. This label starts
			// that group's first row.
			this.bph.Location = new System.Drawing.Point(10, 271);
			this.bph.Name = "bph";
			this.bph.Size = new System.Drawing.Size(146, 22);
			this.bph.StyleController = this.bok;
			this.bph.TabIndex = 289;
			this.bph.Text = "USA IMPUESTOS? :";
			this.bph.ToolTip = "ID PARA MANEJAR IMPUESTOS";
			// 
			// bpi
			// 
			this.bpi.AutoEllipsis = true;
			this.bpi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// XX is at (0, 0) in LABORATORIO at y=597: 597 + 26 + 0 + 2 = 625. This label starts
			// that group's first row, beside bpe.
			this.bpi.Location = new System.Drawing.Point(10, 625);
			this.bpi.Name = "bpi";
			this.bpi.Size = new System.Drawing.Size(146, 22);
			this.bpi.StyleController = this.bok;
			this.bpi.TabIndex = 292;
			this.bpi.Text = "IDIOMA DEL SISTEMA :";
			this.bpi.ToolTip = "PRERRADO DEL IDIOMA (ESP = ESPAÑOL, ENG = INGLES, FRA = FRANCES)";
			// 
			// bqt
			// 
			this.bqt.AutoEllipsis = true;
			this.bqt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			// ZX is at (0, 0) in CONSULTA EN LINEA at y=683: 683 + 26 + 0 + 2 = 711. The next
			// three labels follow 26 pixels apart, at 737, 763 and 789, through SX, WX and KX.
			this.bqt.Location = new System.Drawing.Point(10, 711);
			this.bqt.Name = "bqt";
			this.bqt.Size = new System.Drawing.Size(146, 22);
			this.bqt.StyleController = this.bok;
			this.bqt.TabIndex = 366;
			this.bqt.Text = "USA FIRMA ELECTRONICA :";
			this.bqt.ToolTip = "CLAVE CORTA DEL CLIENTE (TIENDA) O PROVEEDOR PARA VENTAS, COMPRAS Y CUENTAS POR COB" +
    "RAR Y PAGAR ";
			// 
			// bqu
			// 
			this.bqu.AutoEllipsis = true;
			this.bqu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bqu.Location = new System.Drawing.Point(10, 737);
			this.bqu.Name = "bqu";
			this.bqu.Size = new System.Drawing.Size(146, 22);
			this.bqu.StyleController = this.bok;
			this.bqu.TabIndex = 365;
			this.bqu.Text = "ENCRIPTADO SHA256 :";
			this.bqu.ToolTip = "CLAVE CORTA DEL PAIS ";
			// 
			// bqv
			// 
			this.bqv.AutoEllipsis = true;
			this.bqv.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bqv.Location = new System.Drawing.Point(10, 763);
			this.bqv.Name = "bqv";
			this.bqv.Size = new System.Drawing.Size(146, 22);
			this.bqv.StyleController = this.bok;
			this.bqv.TabIndex = 363;
			this.bqv.Text = "CLAVE ENCRIPTADO SHA256 :";
			this.bqv.ToolTip = "CLAVE CORTA DEL CLIENTE (TIENDA) O PROVEEDOR PARA VENTAS, COMPRAS Y CUENTAS POR COB" +
    "RAR Y PAGAR ";
			// 
			// bqw
			// 
			this.bqw.AutoEllipsis = true;
			this.bqw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.bqw.Location = new System.Drawing.Point(10, 789);
			this.bqw.Name = "bqw";
			this.bqw.Size = new System.Drawing.Size(146, 22);
			this.bqw.StyleController = this.bok;
			this.bqw.TabIndex = 364;
			this.bqw.Text = "ARCHIVO SELLO DIGITAL :";
			this.bqw.ToolTip = "CLAVE CORTA DEL PAIS ";
			// 
			// bqx
			// 
			this.bqx.Location = new System.Drawing.Point(161, 790);
			this.bqx.Name = "bqx";
			// The white background marks these fields as display-only, in contrast with the yellow
			// editable ones.
			this.bqx.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.bqx.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqx.Properties.Appearance.Options.UseBackColor = true;
			this.bqx.Properties.Appearance.Options.UseForeColor = true;
			// The signature fields are read-only and have no handlers wired. Their values are set
			// from code, not typed by the user.
			this.bqx.Properties.ReadOnly = true;
			this.bqx.Size = new System.Drawing.Size(122, 20);
			this.bqx.StyleController = this.bok;
			this.bqx.TabIndex = 361;
			// 
			// bqy
			// 
			this.bqy.Location = new System.Drawing.Point(161, 764);
			this.bqy.Name = "bqy";
			this.bqy.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.bqy.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqy.Properties.Appearance.Options.UseBackColor = true;
			this.bqy.Properties.Appearance.Options.UseForeColor = true;
			// ReadOnly blocks editing but still lets the user focus the field, select its text and
			// copy it.
			this.bqy.Properties.ReadOnly = true;
			this.bqy.Size = new System.Drawing.Size(122, 20);
			this.bqy.StyleController = this.bok;
			this.bqy.TabIndex = 359;
			// 
			// bqz
			// 
			this.bqz.Location = new System.Drawing.Point(161, 712);
			this.bqz.Name = "bqz";
			this.bqz.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.bqz.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bqz.Properties.Appearance.Options.UseBackColor = true;
			this.bqz.Properties.Appearance.Options.UseForeColor = true;
			this.bqz.Properties.ReadOnly = true;
			this.bqz.Size = new System.Drawing.Size(122, 20);
			this.bqz.StyleController = this.bok;
			this.bqz.TabIndex = 362;
			// 
			// bra
			// 
			this.bra.Location = new System.Drawing.Point(161, 738);
			this.bra.Name = "bra";
			this.bra.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.bra.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bra.Properties.Appearance.Options.UseBackColor = true;
			this.bra.Properties.Appearance.Options.UseForeColor = true;
			this.bra.Properties.ReadOnly = true;
			this.bra.Size = new System.Drawing.Size(122, 20);
			this.bra.StyleController = this.bok;
			this.bra.TabIndex = 360;
			// 
			// bpj
			// 
			this.bpj.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			// The root group shows no border, and EnableIndentsWithoutBorders keeps the indents
			// anyway. The visible groups therefore start flush with the layout control.
			this.bpj.GroupBordersVisible = false;
			// The order of groups here does not set their position on screen; each group's
			// Location does. The groups stack vertically: VENTAS at 0 (height 243), COBRO DE
			// COMISIONES at 243 (138), PROGRAMA DE MTTO at 381 (216), LABORATORIO at 597 (86),
			// CONSULTA EN LINEA at 683 (138), and a 10-pixel empty item at 821. That adds up to
			// 831.
			this.bpj.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.bpk,
			this.bpo,
			this.bqe,
			this.bqc,
			this.brb,
			this.bqd});
			// The root group is named "Root" rather than after its field. Any saved or restored
			// layout refers to items by their Name.
			this.bpj.Name = "Root";
			// Zero padding on the root lets each group supply its own 5-pixel padding instead.
			this.bpj.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			// The root is 831 pixels tall while the layout control is only 565 pixels tall. The
			// groups therefore extend below the visible area of the control. Changing a group's
			// height means shifting the Location of every group beneath it, and this total, by the
			// same amount.
			this.bpj.Size = new System.Drawing.Size(294, 831);
			// With TextVisible false, the root draws no caption of its own. Its first group
			// therefore starts right at the top of the layout control.
			this.bpj.TextVisible = false;
			// 
			// bpk
			// 
			this.bpk.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			// ExpandButtonVisible lets the user collapse this group. The other groups then move up
			// inside the same layout control, while the root's fixed height stays as designed.
			this.bpk.ExpandButtonVisible = true;
			this.bpk.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.bpl,
			this.bpm,
			this.bpn,
			this.JX,
			this.LX,
			this.EX,
			this.CX,
			this.UX});
			// 243 is exactly the height of VENTAS, which sits at y=0. So COBRO DE COMISIONES
			// starts where that group ends, with no gap.
			this.bpk.Location = new System.Drawing.Point(0, 243);
			this.bpk.Name = "bpk";
			// With 5 pixels of padding each side, the 294-pixel group leaves 284 pixels for its
			// 278-pixel rows.
			this.bpk.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			// Every group's height is its rows plus 34. Here four 26-pixel rows end at 104, and
			// 104 + 34 = 138. The same sum holds for VENTAS (209 + 34 = 243), PROGRAMA DE MTTO
			// (182 + 34 = 216), LABORATORIO (52 + 34 = 86) and CONSULTA EN LINEA (104 + 34 = 138).
			// Adding a row therefore means adding 26 to the group and to every Location below it.
			this.bpk.Size = new System.Drawing.Size(294, 138);
			this.bpk.Text = "COBRO DE COMISIONES  ";
			// 
			// bpl
			// 
			this.bpl.Control = this.bph;
			this.bpl.Location = new System.Drawing.Point(0, 0);
			this.bpl.MaxSize = new System.Drawing.Size(150, 26);
			this.bpl.MinSize = new System.Drawing.Size(150, 26);
			this.bpl.Name = "IdImpuestos";
			this.bpl.Size = new System.Drawing.Size(150, 26);
			// The Min and Max sizes on this item only apply because SizeConstraintsType is Custom.
			// This is what pins every label cell to 150 by 26, so the value column keeps the
			// remaining width.
			this.bpl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			// Item captions are hidden and given zero size because each caption is a separate
			// LabelControl in its own cell. Turning TextVisible on would show a second, duplicate
			// caption beside each one.
			this.bpl.TextSize = new System.Drawing.Size(0, 0);
			this.bpl.TextVisible = false;
			// 
			// bpm
			// 
			this.bpm.Control = this.bpg;
			// Each row pairs a 150-pixel label cell at x=0 with a 128-pixel editor cell at x=150.
			// That gives 278 pixels per row inside a 294-pixel group with 5-pixel padding on each
			// side.
			this.bpm.Location = new System.Drawing.Point(150, 0);
			this.bpm.Name = "UsaImpuestos";
			// The 3-pixel padding around the 20-pixel-high editor fills the 26-pixel row: 20 + 3 +
			// 3 = 26. That keeps editors aligned with their 22-pixel labels.
			this.bpm.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.bpm.Size = new System.Drawing.Size(128, 26);
			this.bpm.TextSize = new System.Drawing.Size(0, 0);
			this.bpm.TextVisible = false;
			// 
			// bpn
			// 
			this.bpn.Control = this.bpf;
			// Rows are 26 pixels apart, so y=78 is the fourth row: 0, 26, 52, 78. In this group
			// the rows do not follow the order of the Items list, and the Location values decide
			// the order.
			this.bpn.Location = new System.Drawing.Point(0, 78);
			this.bpn.MaxSize = new System.Drawing.Size(150, 26);
			this.bpn.MinSize = new System.Drawing.Size(150, 26);
			this.bpn.Name = "ModificaExistencias";
			this.bpn.Size = new System.Drawing.Size(150, 26);
			this.bpn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.bpn.TextSize = new System.Drawing.Size(0, 0);
			this.bpn.TextVisible = false;
			// 
			// JX
			// 
			this.JX.Control = this.bqi;
			this.JX.Location = new System.Drawing.Point(150, 78);
			this.JX.Name = "CambiosEnPrecios";
			this.JX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.JX.Size = new System.Drawing.Size(128, 26);
			this.JX.TextSize = new System.Drawing.Size(0, 0);
			this.JX.TextVisible = false;
			// 
			// LX
			// 
			this.LX.Control = this.bqh;
			// LX puts the editor bqh in the row at y=26. It pairs with the label cell CX, also at
			// y=26, even though CX comes later in the group's Items list.
			this.LX.Location = new System.Drawing.Point(150, 26);
			this.LX.Name = "BloquearSistema";
			this.LX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.LX.Size = new System.Drawing.Size(128, 26);
			this.LX.TextSize = new System.Drawing.Size(0, 0);
			this.LX.TextVisible = false;
			// 
			// EX
			// 
			this.EX.Control = this.bqg;
			// EX pairs the editor bqg with the label cell UX, both at y=52, so the two share the
			// third row of COBRO DE COMISIONES.
			this.EX.Location = new System.Drawing.Point(150, 52);
			this.EX.Name = "FusionarGruposCat";
			this.EX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.EX.Size = new System.Drawing.Size(128, 26);
			this.EX.TextSize = new System.Drawing.Size(0, 0);
			this.EX.TextVisible = false;
			// 
			// CX
			// 
			this.CX.Control = this.bqk;
			this.CX.Location = new System.Drawing.Point(0, 26);
			this.CX.MaxSize = new System.Drawing.Size(150, 26);
			this.CX.MinSize = new System.Drawing.Size(150, 26);
			this.CX.Name = "BloquearSistemaLbl";
			this.CX.Size = new System.Drawing.Size(150, 26);
			this.CX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.CX.TextSize = new System.Drawing.Size(0, 0);
			this.CX.TextVisible = false;
			// 
			// UX
			// 
			this.UX.Control = this.bqj;
			this.UX.Location = new System.Drawing.Point(0, 52);
			this.UX.MaxSize = new System.Drawing.Size(150, 26);
			this.UX.MinSize = new System.Drawing.Size(150, 26);
			this.UX.Name = "CambiosEnPreciosLbl";
			this.UX.Size = new System.Drawing.Size(150, 26);
			this.UX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.UX.TextSize = new System.Drawing.Size(0, 0);
			this.UX.TextVisible = false;
			// 
			// bpo
			// 
			this.bpo.ExpandButtonVisible = true;
			// The seventeen items are eight label cells, eight editor cells and the small button
			// cell DX in the first row. The first row is 27 pixels high, and the others are 26.
			this.bpo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.bpp,
			this.bpq,
			this.bpr,
			this.bps,
			this.bpt,
			this.bpu,
			this.bpv,
			this.bpw,
			this.bpx,
			this.bpy,
			this.bpz,
			this.bqa,
			this.bqb,
			this.ON,
			this.ZN,
			this.WN,
			this.DX});
			this.bpo.Location = new System.Drawing.Point(0, 0);
			// Layout item names like "AppVtas" identify groups and items when a layout is saved or
			// restored. Renaming one breaks the match with a previously saved layout.
			this.bpo.Name = "AppVtas";
			this.bpo.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.bpo.Size = new System.Drawing.Size(294, 243);
			this.bpo.Text = "VENTAS";
			// 
			// bpp
			// 
			this.bpp.Control = this.UN;
			// The VENTAS rows start at y=0, 27, 53, 79, 105, 131, 157 and 183. The first row is 27
			// pixels high because of the branch combo and its button, so every later row is offset
			// by one pixel.
			this.bpp.Location = new System.Drawing.Point(0, 79);
			this.bpp.MaxSize = new System.Drawing.Size(150, 26);
			this.bpp.MinSize = new System.Drawing.Size(150, 26);
			this.bpp.Name = "IdDelPrecio";
			this.bpp.Size = new System.Drawing.Size(150, 26);
			this.bpp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.bpp.TextSize = new System.Drawing.Size(0, 0);
			this.bpp.TextVisible = false;
			// 
			// bpq
			// 
			this.bpq.Control = this.boz;
			this.bpq.Location = new System.Drawing.Point(0, 131);
			this.bpq.MaxSize = new System.Drawing.Size(150, 26);
			this.bpq.MinSize = new System.Drawing.Size(150, 26);
			this.bpq.Name = "IdCampoPrecio";
			this.bpq.Size = new System.Drawing.Size(150, 26);
			this.bpq.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.bpq.TextSize = new System.Drawing.Size(0, 0);
			this.bpq.TextVisible = false;
			// 
			// bpr
			// 
			this.bpr.Control = this.boy;
			this.bpr.Location = new System.Drawing.Point(150, 79);
			this.bpr.Name = "IdLote";
			this.bpr.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.bpr.Size = new System.Drawing.Size(128, 26);
			this.bpr.TextSize = new System.Drawing.Size(0, 0);
			this.bpr.TextVisible = false;
			// 
			// bps
			// 
			this.bps.Control = this.bpa;
			this.bps.Location = new System.Drawing.Point(150, 131);
			this.bps.Name = "IdDecimalesPrec3";
			this.bps.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.bps.Size = new System.Drawing.Size(128, 26);
			this.bps.TextSize = new System.Drawing.Size(0, 0);
			this.bps.TextVisible = false;
			// 
			// bpt
			// 
			this.bpt.Control = this.bpd;
			this.bpt.Location = new System.Drawing.Point(0, 0);
			this.bpt.MaxSize = new System.Drawing.Size(120, 26);
			this.bpt.MinSize = new System.Drawing.Size(120, 26);
			this.bpt.Name = "Sucursal";
			this.bpt.Size = new System.Drawing.Size(120, 27);
			this.bpt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.bpt.TextSize = new System.Drawing.Size(0, 0);
			this.bpt.TextVisible = false;
			// 
			// bpu
			// 
			this.bpu.Control = this.bpc;
			this.bpu.Location = new System.Drawing.Point(150, 0);
			this.bpu.Name = "IdSucursal";
			this.bpu.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			// The combo's cell is 27 pixels high to match the first row. Its 3-pixel padding
			// leaves 21 pixels for a 20-pixel combo, so one spare pixel stays at the bottom.
			this.bpu.Size = new System.Drawing.Size(128, 27);
			this.bpu.TextSize = new System.Drawing.Size(0, 0);
			this.bpu.TextVisible = false;
			// 
			// bpv
			// 
			this.bpv.Control = this.bov;
			this.bpv.Location = new System.Drawing.Point(0, 27);
			this.bpv.MaxSize = new System.Drawing.Size(150, 26);
			this.bpv.MinSize = new System.Drawing.Size(150, 26);
			this.bpv.Name = "IdAlmacen";
			this.bpv.Size = new System.Drawing.Size(150, 26);
			this.bpv.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.bpv.TextSize = new System.Drawing.Size(0, 0);
			this.bpv.TextVisible = false;
			// 
			// bpw
			// 
			this.bpw.Control = this.EN;
			// bpw's row at y=27 pairs EN with the label cell bpv at the same y. That makes it the
			// second row of VENTAS.
			this.bpw.Location = new System.Drawing.Point(150, 27);
			this.bpw.Name = "IdCcent";
			this.bpw.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.bpw.Size = new System.Drawing.Size(128, 26);
			this.bpw.TextSize = new System.Drawing.Size(0, 0);
			this.bpw.TextVisible = false;
			// 
			// bpx
			// 
			this.bpx.Control = this.bow;
			this.bpx.Location = new System.Drawing.Point(0, 53);
			this.bpx.MaxSize = new System.Drawing.Size(150, 26);
			this.bpx.MinSize = new System.Drawing.Size(150, 26);
			this.bpx.Name = "IdProveedor";
			this.bpx.Size = new System.Drawing.Size(150, 26);
			this.bpx.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.bpx.TextSize = new System.Drawing.Size(0, 0);
			this.bpx.TextVisible = false;
			// 
			// bpy
			// 
			this.bpy.Control = this.bpb;
			this.bpy.Location = new System.Drawing.Point(150, 53);
			this.bpy.Name = "IdTienda";
			this.bpy.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.bpy.Size = new System.Drawing.Size(128, 26);
			this.bpy.TextSize = new System.Drawing.Size(0, 0);
			this.bpy.TextVisible = false;
			// 
			// bpz
			// 
			this.bpz.Control = this.bor;
			this.bpz.Location = new System.Drawing.Point(0, 183);
			this.bpz.MaxSize = new System.Drawing.Size(150, 26);
			this.bpz.MinSize = new System.Drawing.Size(150, 26);
			this.bpz.Name = "IdDecimalesPrec2";
			this.bpz.Size = new System.Drawing.Size(150, 26);
			this.bpz.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.bpz.TextSize = new System.Drawing.Size(0, 0);
			this.bpz.TextVisible = false;
			// 
			// bqa
			// 
			this.bqa.Control = this.FN;
			// bqa shares y=183 with bpz, so FN is shown in the last VENTAS row, next to bor's
			// caption.
			this.bqa.Location = new System.Drawing.Point(150, 183);
			this.bqa.Name = "IdDecimalesCant1";
			this.bqa.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.bqa.Size = new System.Drawing.Size(128, 26);
			this.bqa.TextSize = new System.Drawing.Size(0, 0);
			this.bqa.TextVisible = false;
			// 
			// bqb
			// 
			this.bqb.Control = this.bot;
			this.bqb.Location = new System.Drawing.Point(0, 157);
			this.bqb.MaxSize = new System.Drawing.Size(150, 26);
			this.bqb.MinSize = new System.Drawing.Size(150, 26);
			this.bqb.Name = "IdDecimalesCant";
			this.bqb.Size = new System.Drawing.Size(150, 26);
			this.bqb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.bqb.TextSize = new System.Drawing.Size(0, 0);
			this.bqb.TextVisible = false;
			// 
			// ON
			// 
			this.ON.Control = this.bos;
			// ON shares y=157 with bqb, so the editor bos is shown beside bot's caption.
			this.ON.Location = new System.Drawing.Point(150, 157);
			this.ON.Name = "IdDecimalesPrec1";
			this.ON.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.ON.Size = new System.Drawing.Size(128, 26);
			this.ON.TextSize = new System.Drawing.Size(0, 0);
			this.ON.TextVisible = false;
			// 
			// ZN
			// 
			this.ZN.Control = this.bou;
			this.ZN.Location = new System.Drawing.Point(0, 105);
			this.ZN.MaxSize = new System.Drawing.Size(150, 26);
			this.ZN.MinSize = new System.Drawing.Size(150, 26);
			this.ZN.Name = "IDDelPrecio";
			this.ZN.Size = new System.Drawing.Size(150, 26);
			this.ZN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.ZN.TextSize = new System.Drawing.Size(0, 0);
			this.ZN.TextVisible = false;
			// 
			// WN
			// 
			this.WN.Control = this.CN;
			this.WN.Location = new System.Drawing.Point(150, 105);
			this.WN.Name = "IdLote";
			this.WN.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.WN.Size = new System.Drawing.Size(128, 26);
			this.WN.TextSize = new System.Drawing.Size(0, 0);
			this.WN.TextVisible = false;
			// 
			// DX
			// 
			this.DX.Control = this.brd;
			// The small button cell sits between the 120-pixel branch label and the branch combo
			// at x=150: 120 + 30 = 150. Its padding (2, 2, 3, 2) leaves 26 by 22 pixels inside the
			// 30 by 27 cell for the fixed 24 by 20 button.
			this.DX.Location = new System.Drawing.Point(120, 0);
			this.DX.Name = "layoutControlItem2";
			this.DX.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 3, 2);
			this.DX.Size = new System.Drawing.Size(30, 27);
			this.DX.TextSize = new System.Drawing.Size(0, 0);
			this.DX.TextVisible = false;
			// 
			// bqe
			// 
			this.bqe.ExpandButtonVisible = true;
			// LABORATORIO holds two rows. The first pairs bpi with the combo bpe, and the second
			// pairs bqo with the combo bqr.
			this.bqe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.XX,
			this.FX,
			this.RX,
			this.VX});
			// 597 = 381 + 216. LABORATORIO begins where PROGRAMA DE MTTO ends.
			this.bqe.Location = new System.Drawing.Point(0, 597);
			this.bqe.Name = "layoutControlGroup4";
			this.bqe.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.bqe.Size = new System.Drawing.Size(294, 86);
			this.bqe.Text = "LABORATORIO";
			// 
			// XX
			// 
			this.XX.Control = this.bpi;
			this.XX.CustomizationFormText = "IdAgentes";
			this.XX.Location = new System.Drawing.Point(0, 0);
			this.XX.MaxSize = new System.Drawing.Size(150, 26);
			this.XX.MinSize = new System.Drawing.Size(150, 26);
			this.XX.Name = "IdAgentes";
			this.XX.Size = new System.Drawing.Size(150, 26);
			this.XX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.XX.TextSize = new System.Drawing.Size(0, 0);
			this.XX.TextVisible = false;
			// 
			// FX
			// 
			this.FX.Control = this.bpe;
			// FX shares y=0 with the label cell XX, so bpe is the first-row editor of this group.
			this.FX.Location = new System.Drawing.Point(150, 0);
			this.FX.Name = "UseDigitalSignature";
			this.FX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.FX.Size = new System.Drawing.Size(128, 26);
			this.FX.TextSize = new System.Drawing.Size(0, 0);
			this.FX.TextVisible = false;
			// 
			// RX
			// 
			this.RX.Control = this.bqr;
			this.RX.Location = new System.Drawing.Point(150, 26);
			this.RX.Name = "HashVersion";
			this.RX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.RX.Size = new System.Drawing.Size(128, 26);
			this.RX.TextSize = new System.Drawing.Size(0, 0);
			this.RX.TextVisible = false;
			// 
			// VX
			// 
			this.VX.Control = this.bqo;
			this.VX.Location = new System.Drawing.Point(0, 26);
			this.VX.MaxSize = new System.Drawing.Size(150, 26);
			this.VX.MinSize = new System.Drawing.Size(150, 26);
			this.VX.Name = "CancelPassword";
			this.VX.Size = new System.Drawing.Size(150, 26);
			this.VX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.VX.TextSize = new System.Drawing.Size(0, 0);
			this.VX.TextVisible = false;
			// 
			// bqc
			// 
			this.bqc.ExpandButtonVisible = true;
			// This group holds 7 rows at y=0, 26, 52, 78, 104, 130 and 156, for 182 pixels of rows
			// inside its 216-pixel height.
			this.bqc.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.KN,
			this.YN,
			this.HN,
			this.MN,
			this.TN,
			this.DN,
			this.AX,
			this.NX,
			this.IX,
			this.QX,
			this.BX,
			this.PX,
			this.GX,
			this.OX});
			// 381 = 243 + 138. PROGRAMA DE MTTO begins where COBRO DE COMISIONES ends.
			this.bqc.Location = new System.Drawing.Point(0, 381);
			this.bqc.Name = "layoutControlGroup3";
			this.bqc.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.bqc.Size = new System.Drawing.Size(294, 216);
			this.bqc.Text = "PROGRAMA DE MTTO";
			// 
			// KN
			// 
			this.KN.Control = this.bol;
			this.KN.Location = new System.Drawing.Point(0, 0);
			this.KN.MaxSize = new System.Drawing.Size(150, 26);
			this.KN.MinSize = new System.Drawing.Size(150, 26);
			this.KN.Name = "IdNota";
			this.KN.Size = new System.Drawing.Size(150, 26);
			this.KN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.KN.TextSize = new System.Drawing.Size(0, 0);
			this.KN.TextVisible = false;
			// 
			// YN
			// 
			this.YN.Control = this.bom;
			this.YN.Location = new System.Drawing.Point(0, 26);
			this.YN.MaxSize = new System.Drawing.Size(150, 26);
			this.YN.MinSize = new System.Drawing.Size(150, 26);
			this.YN.Name = "IdRama";
			this.YN.Size = new System.Drawing.Size(150, 26);
			this.YN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.YN.TextSize = new System.Drawing.Size(0, 0);
			this.YN.TextVisible = false;
			// 
			// HN
			// 
			this.HN.Control = this.bop;
			this.HN.Location = new System.Drawing.Point(0, 52);
			this.HN.MaxSize = new System.Drawing.Size(150, 26);
			this.HN.MinSize = new System.Drawing.Size(150, 26);
			this.HN.Name = "IdDivision";
			this.HN.Size = new System.Drawing.Size(150, 26);
			this.HN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.HN.TextSize = new System.Drawing.Size(0, 0);
			this.HN.TextVisible = false;
			// 
			// MN
			// 
			this.MN.Control = this.boq;
			this.MN.Location = new System.Drawing.Point(0, 78);
			this.MN.MaxSize = new System.Drawing.Size(150, 26);
			this.MN.MinSize = new System.Drawing.Size(150, 26);
			this.MN.Name = "IdNegocio";
			this.MN.Size = new System.Drawing.Size(150, 26);
			this.MN.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.MN.TextSize = new System.Drawing.Size(0, 0);
			this.MN.TextVisible = false;
			// 
			// TN
			// 
			this.TN.Control = this.NN;
			// TN at (150, 78) pairs NX's neighbour row with MN at (0, 78). That puts the editor NN
			// beside the label boq.
			this.TN.Location = new System.Drawing.Point(150, 78);
			this.TN.Name = "IdMoneda";
			this.TN.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.TN.Size = new System.Drawing.Size(128, 26);
			this.TN.TextSize = new System.Drawing.Size(0, 0);
			this.TN.TextVisible = false;
			// 
			// DN
			// 
			this.DN.Control = this.XN;
			// DN at (150, 52) pairs the editor XN with the label cell HN at the same y, which
			// holds bop.
			this.DN.Location = new System.Drawing.Point(150, 52);
			this.DN.Name = "IdRegion";
			this.DN.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.DN.Size = new System.Drawing.Size(128, 26);
			this.DN.TextSize = new System.Drawing.Size(0, 0);
			this.DN.TextVisible = false;
			// 
			// AX
			// 
			this.AX.Control = this.bon;
			this.AX.Location = new System.Drawing.Point(150, 0);
			this.AX.Name = "IdUnidadNeg";
			this.AX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.AX.Size = new System.Drawing.Size(128, 26);
			this.AX.TextSize = new System.Drawing.Size(0, 0);
			this.AX.TextVisible = false;
			// 
			// NX
			// 
			this.NX.Control = this.boo;
			this.NX.Location = new System.Drawing.Point(150, 26);
			this.NX.Name = "IdUnidad";
			this.NX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.NX.Size = new System.Drawing.Size(128, 26);
			this.NX.TextSize = new System.Drawing.Size(0, 0);
			this.NX.TextVisible = false;
			// 
			// IX
			// 
			this.IX.Control = this.bqs;
			this.IX.Location = new System.Drawing.Point(150, 156);
			this.IX.Name = "IdPais";
			this.IX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.IX.Size = new System.Drawing.Size(128, 26);
			this.IX.TextSize = new System.Drawing.Size(0, 0);
			this.IX.TextVisible = false;
			// 
			// QX
			// 
			this.QX.Control = this.bqp;
			this.QX.Location = new System.Drawing.Point(150, 104);
			this.QX.Name = "IdCuentaOrigen";
			this.QX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.QX.Size = new System.Drawing.Size(128, 26);
			this.QX.TextSize = new System.Drawing.Size(0, 0);
			this.QX.TextVisible = false;
			// 
			// BX
			// 
			this.BX.Control = this.bqq;
			this.BX.Location = new System.Drawing.Point(150, 130);
			this.BX.Name = "IdCuentaDestino";
			this.BX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.BX.Size = new System.Drawing.Size(128, 26);
			this.BX.TextSize = new System.Drawing.Size(0, 0);
			this.BX.TextVisible = false;
			// 
			// PX
			// 
			this.PX.Control = this.bqn;
			this.PX.Location = new System.Drawing.Point(0, 156);
			this.PX.MaxSize = new System.Drawing.Size(150, 26);
			this.PX.MinSize = new System.Drawing.Size(150, 26);
			this.PX.Name = "ExcluirDelConteo";
			this.PX.Size = new System.Drawing.Size(150, 26);
			this.PX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.PX.TextSize = new System.Drawing.Size(0, 0);
			this.PX.TextVisible = false;
			// 
			// GX
			// 
			this.GX.Control = this.bqm;
			this.GX.Location = new System.Drawing.Point(0, 130);
			this.GX.MaxSize = new System.Drawing.Size(150, 26);
			this.GX.MinSize = new System.Drawing.Size(150, 26);
			this.GX.Name = "CuentaDestinoLbl";
			this.GX.Size = new System.Drawing.Size(150, 26);
			this.GX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.GX.TextSize = new System.Drawing.Size(0, 0);
			this.GX.TextVisible = false;
			// 
			// OX
			// 
			this.OX.Control = this.bql;
			this.OX.Location = new System.Drawing.Point(0, 104);
			this.OX.MaxSize = new System.Drawing.Size(150, 26);
			this.OX.MinSize = new System.Drawing.Size(150, 26);
			this.OX.Name = "CuentaOrigenLbl";
			this.OX.Size = new System.Drawing.Size(150, 26);
			this.OX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.OX.TextSize = new System.Drawing.Size(0, 0);
			this.OX.TextVisible = false;
			// 
			// brb
			// 
			this.brb.CustomizationFormText = "PROGRAMA DE MTTO";
			this.brb.ExpandButtonVisible = true;
			// This group holds 4 rows, each pairing a signature label with a read-only field. The
			// caption CustomizationFormText set here differs from the one shown in Text.
			this.brb.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.ZX,
			this.SX,
			this.WX,
			this.KX,
			this.YX,
			this.HX,
			this.MX,
			this.TX});
			// 683 = 597 + 86. CONSULTA EN LINEA begins where LABORATORIO ends, and it ends at 683
			// + 138 = 821, where the empty item bqd starts.
			this.brb.Location = new System.Drawing.Point(0, 683);
			this.brb.Name = "layoutControlGroup1";
			this.brb.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.brb.Size = new System.Drawing.Size(294, 138);
			this.brb.Text = "CONSULTA EN LINEA";
			// 
			// ZX
			// 
			this.ZX.Control = this.bqt;
			// CustomizationFormText and Text name this cell in the layout customization window
			// only. What the user sees on the form comes from the label bqt that the cell holds.
			this.ZX.CustomizationFormText = "IdNota";
			this.ZX.Location = new System.Drawing.Point(0, 0);
			this.ZX.MaxSize = new System.Drawing.Size(150, 26);
			this.ZX.MinSize = new System.Drawing.Size(150, 26);
			this.ZX.Name = "TimbradoAutomatico";
			this.ZX.Size = new System.Drawing.Size(150, 26);
			this.ZX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			// Text and CustomizationFormText only affect the customization form here, since
			// TextVisible is false. The visible caption is the LabelControl bqt.
			this.ZX.Text = "IdNota";
			this.ZX.TextSize = new System.Drawing.Size(0, 0);
			this.ZX.TextVisible = false;
			// 
			// SX
			// 
			this.SX.Control = this.bqu;
			this.SX.CustomizationFormText = "IdRama";
			this.SX.Location = new System.Drawing.Point(0, 26);
			this.SX.MaxSize = new System.Drawing.Size(150, 26);
			this.SX.MinSize = new System.Drawing.Size(150, 26);
			this.SX.Name = "EncriptadoSha256";
			this.SX.Size = new System.Drawing.Size(150, 26);
			this.SX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.SX.Text = "IdRama";
			this.SX.TextSize = new System.Drawing.Size(0, 0);
			this.SX.TextVisible = false;
			// 
			// WX
			// 
			this.WX.Control = this.bqv;
			this.WX.CustomizationFormText = "IdDivision";
			this.WX.Location = new System.Drawing.Point(0, 52);
			this.WX.MaxSize = new System.Drawing.Size(150, 26);
			this.WX.MinSize = new System.Drawing.Size(150, 26);
			this.WX.Name = "Sha256";
			this.WX.Size = new System.Drawing.Size(150, 26);
			this.WX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.WX.Text = "IdDivision";
			this.WX.TextSize = new System.Drawing.Size(0, 0);
			this.WX.TextVisible = false;
			// 
			// KX
			// 
			this.KX.Control = this.bqw;
			this.KX.CustomizationFormText = "IdNegocio";
			this.KX.Location = new System.Drawing.Point(0, 78);
			this.KX.MaxSize = new System.Drawing.Size(150, 26);
			this.KX.MinSize = new System.Drawing.Size(150, 26);
			this.KX.Name = "NombreFirmaDigital";
			this.KX.Size = new System.Drawing.Size(150, 26);
			this.KX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.KX.Text = "IdNegocio";
			this.KX.TextSize = new System.Drawing.Size(0, 0);
			this.KX.TextVisible = false;
			// 
			// YX
			// 
			this.YX.Control = this.bqx;
			this.YX.CustomizationFormText = "IdMoneda";
			this.YX.Location = new System.Drawing.Point(150, 78);
			this.YX.Name = "CertificadoFirma";
			this.YX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.YX.Size = new System.Drawing.Size(128, 26);
			this.YX.Text = "IdMoneda";
			this.YX.TextSize = new System.Drawing.Size(0, 0);
			this.YX.TextVisible = false;
			// 
			// HX
			// 
			this.HX.Control = this.bqy;
			this.HX.CustomizationFormText = "IdRegion";
			this.HX.Location = new System.Drawing.Point(150, 52);
			this.HX.Name = "MostrarSha256";
			this.HX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.HX.Size = new System.Drawing.Size(128, 26);
			this.HX.Text = "IdRegion";
			this.HX.TextSize = new System.Drawing.Size(0, 0);
			this.HX.TextVisible = false;
			// 
			// MX
			// 
			this.MX.Control = this.bqz;
			this.MX.CustomizationFormText = "IdUnidadNeg";
			this.MX.Location = new System.Drawing.Point(150, 0);
			this.MX.Name = "EncriptadoSha2562";
			this.MX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.MX.Size = new System.Drawing.Size(128, 26);
			this.MX.Text = "IdUnidadNeg";
			this.MX.TextSize = new System.Drawing.Size(0, 0);
			this.MX.TextVisible = false;
			// 
			// TX
			// 
			this.TX.Control = this.bra;
			this.TX.CustomizationFormText = "IdUnidad";
			this.TX.Location = new System.Drawing.Point(150, 26);
			this.TX.Name = "NombreCertificado";
			this.TX.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this.TX.Size = new System.Drawing.Size(128, 26);
			this.TX.Text = "IdUnidad";
			this.TX.TextSize = new System.Drawing.Size(0, 0);
			this.TX.TextVisible = false;
			// 
			// bqd
			// 
			this.bqd.AllowHotTrack = false;
			// This empty item fills the last 10 pixels, from 821 to 831. It keeps the root's
			// height equal to the sum of the groups, so the layout does not stretch the last
			// group.
			this.bqd.Location = new System.Drawing.Point(0, 821);
			this.bqd.Name = "bqd";
			// The 294-pixel width spans both columns of the root. So the filler sits under the
			// whole last group, not just one column.
			this.bqd.Size = new System.Drawing.Size(294, 10);
			this.bqd.TextSize = new System.Drawing.Size(0, 0);
			// 
			// bqf
			// 
			this.bqf.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			// The layout control is nested in the flat-bordered panel bqf. Moving or resizing the
			// settings column means changing bqf, not bok.
			this.bqf.Controls.Add(this.bok);
			// Placed at (8, 10) with a width of 322, bqf ends at x=330 and y=583. That leaves 5
			// pixels before the picture frame at x=335.
			this.bqf.Location = new System.Drawing.Point(8, 10);
			this.bqf.Name = "panelControl2";
			// The 322 by 573 panel holds the 311 by 565 layout control placed at (3, 4). That
			// leaves a few pixels of border on each side.
			this.bqf.Size = new System.Drawing.Size(322, 573);
			this.bqf.TabIndex = 527;
			// 
			// boi
			// 
			this.boi.BackColor = System.Drawing.Color.White;
			this.boi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// The preview image lives inside a white, 3D-bordered panel. The 650 by 580 panel
			// frames the preview area, whatever size the image box takes.
			this.boi.Controls.Add(this.bof);
			// The frame at (335, 29) measuring 650 by 580 ends at x=985 and y=609. Both values lie
			// inside bog's 998 by 621 area.
			this.boi.Location = new System.Drawing.Point(335, 29);
			this.boi.Name = "panel1";
			this.boi.Size = new System.Drawing.Size(650, 580);
			this.boi.TabIndex = 526;
			// 
			// bof
			// 
			this.bof.BackColor = System.Drawing.Color.White;
			this.bof.Cursor = System.Windows.Forms.Cursors.Default;
			// The picture box sits in the frame's top-left corner with no margin. No Image is
			// assigned in this method, so it starts empty.
			this.bof.Location = new System.Drawing.Point(0, 0);
			this.bof.Margin = new System.Windows.Forms.Padding(0);
			this.bof.Name = "image2";
			// 420 by 320 is only the starting size of the image box; the frame around it is
			// larger.
			this.bof.Size = new System.Drawing.Size(420, 320);
			this.bof.TabIndex = 515;
			// The preview image is display-only and is skipped when tabbing.
			this.bof.TabStop = false;
			// 
			// boh
			// 
			this.boh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("boh.ImageOptions.Image")));
			// The show/hide button sits at (336, 3), just left of the "Documento Timbrado" caption
			// at (366, 10) and above the preview frame at y=29.
			this.boh.Location = new System.Drawing.Point(336, 3);
			this.boh.Name = "button2";
			// The square 24 by 24 button shows only its resource image. Its purpose is given on
			// screen through the tooltip set next.
			this.boh.Size = new System.Drawing.Size(24, 24);
			this.boh.TabIndex = 521;
			this.boh.ToolTip = "Mostrar / ocultar estructura";
			// The show/hide button uses an event-handler overload of QN, with the standard click
			// arguments, different from this parameterless method.
			this.boh.Click += new System.EventHandler(this.QN);
			// 
			// CoronaForm
			// 
			base.ClientSize = new System.Drawing.Size(1011, 635);
			// bog is the form's only direct child. Every other control reaches the form through
			// it.
			base.Controls.Add(this.bog);
			// The window icon comes from the same resources, under the key "SY.IconOptions.Icon".
			base.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SY.IconOptions.Icon")));
			// The minimum size of 1013 by 667 is the outer size, including border and title bar.
			// It stops the form from shrinking below what the fixed-size panel needs.
			this.MinimumSize = new System.Drawing.Size(1013, 667);
			// The form's Name is SY, which is why the icon's resource key starts with SY rather
			// than CoronaForm. The Name and that key must stay in step.
			base.Name = "SY";
			// The window caption is a fixed literal set once here. Nothing else in this method
			// changes it.
			this.Text = "Facturas XML - XGS 4.0 - Pedro Ruiz  (2025)";
			// Closing goes through RN as well, in its FormClosing overload.
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RN);
			// IN runs on Load, after this method has built every control. It can therefore fill in
			// the stored settings and the combo lists.
			this.Load += new System.EventHandler(this.IN);
			((System.ComponentModel.ISupportInitialize)this.bog).EndInit();
			// The outer panel is AutoSize. ResumeLayout(false) followed by an explicit
			// PerformLayout lets it compute its size once, from its finished children.
			this.bog.ResumeLayout(false);
			this.bog.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.bok).EndInit();
			// The layout control resumes without an immediate layout. It arranges its items when
			// the form performs its own layout at the end.
			this.bok.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.bqp.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqq.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqr.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqs.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqg.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqh.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqi.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bon.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.boo.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NN.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.XN.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FN.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bos.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EN.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.CN.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.boy.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpa.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpb.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpc.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpe.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpg.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqx.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqy.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqz.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bra.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpj).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpk).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpl).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpm).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpn).EndInit();
			((System.ComponentModel.ISupportInitialize)this.JX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.LX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.EX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.CX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.UX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpp).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpq).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpr).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bps).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpt).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpu).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpv).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpw).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpx).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bpz).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqa).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqb).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ON).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ZN).EndInit();
			((System.ComponentModel.ISupportInitialize)this.WN).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqe).EndInit();
			((System.ComponentModel.ISupportInitialize)this.XX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.FX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.VX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqc).EndInit();
			((System.ComponentModel.ISupportInitialize)this.KN).EndInit();
			((System.ComponentModel.ISupportInitialize)this.YN).EndInit();
			((System.ComponentModel.ISupportInitialize)this.HN).EndInit();
			((System.ComponentModel.ISupportInitialize)this.MN).EndInit();
			((System.ComponentModel.ISupportInitialize)this.TN).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DN).EndInit();
			((System.ComponentModel.ISupportInitialize)this.AX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.IX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.QX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.BX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.GX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.OX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.brb).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ZX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.WX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.KX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.YX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.HX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.MX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.TX).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqd).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bqf).EndInit();
			// bqf and boi resume without a pass of their own. The form-level PerformLayout at the
			// end arranges them along with everything else.
			this.bqf.ResumeLayout(false);
			this.boi.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.bof).EndInit();
			// The form resumes last, then lays out once. That single pass sizes the AutoSize panel
			// and positions the anchored print button.
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
