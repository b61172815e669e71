/*
 * Lays out a report page on the QZ base with a title, a subtitle and a set of graphs.
 * InitializeComponent places the labels in zg. O then overwrites their text and bookmarks with
 * runtime values and hands NN the graphs from yt.ri that match eight kinds.
 */
namespace A
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using DevExpress.Drawing;
	using DevExpress.Drawing.Printing;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	
	public class WO : QZ
	{
		private IContainer components;
		private XRLabel titleLabel;
		private XRLabel subtitleLabel;
		public WO()
		{
			InitializeComponent();
		}
		
		public WO(IApplication owner):
			base(owner)
		{
			InitializeComponent();
		}

		public override void O(object data)
		{
			base.O(data);
			zj.Visible = false;
			titleLabel.Text = yt.O.O(GDN.O(11647));
			titleLabel.Bookmark = yt.O.O(GDN.O(11647));
			subtitleLabel.Text = yt.O.O(GDN.O(11872));
			subtitleLabel.Bookmark = yt.O.O(GDN.O(11872));
			// Y = 46.96819 + 23.08002 = 70.04821, the subtitle's bottom edge; width, height and
			// column count come from yw, yx and yy.
			AddGraphs(new PointF(yv, subtitleLabel.LocationF.Y + subtitleLabel.SizeF.Height), new SizeF(yw, yx), yy);
		}

		private void AddGraphs(PointF location, SizeF size, int columns)
		{
			// Every condition is joined by OR, so the inner parentheses do not change the result:
			// CENTABRASION, outside them, is kept just like the seven kinds inside.
			List<HIN> graphs = (from graph in yt.ri
			where ((graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGGLOSS || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.ABRIGLOSS || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTIREGLOSS || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGSHARPNESS || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.ABRISHARPNESS || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTSHARPNESS || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTIRESHARPNESS) || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTABRASION)
			select graph).ToList();
			NN(graphs, location, size, columns);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// With a custom paper kind and RollPaper set, the page is laid out as one continuous roll.
		/// </summary>
		private void InitializeComponent()
		{
			titleLabel = new XRLabel();
			subtitleLabel = new XRLabel();
			((ISupportInitialize)(this)).BeginInit();
			zg.Controls.AddRange(new XRControl[] {subtitleLabel, titleLabel});
			zg.HeightF = 79F;
			zh.Visible = false;
			zi.Visible = false;
			zj.HeightF = 118F;
			zj.StylePriority.UseBackColor = false;
			zj.StylePriority.UseBorderColor = false;
			titleLabel.Bookmark = GDN.O(11771);
			titleLabel.Dpi = 96F;
			titleLabel.Font = new DXFont(GDN.O(7319), 14.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {new DXFontAdditionalProperty(GDN.O(7330), (byte)0)});
			titleLabel.ForeColor = Color.Maroon;
			titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.448819F, 14.60032F);
			titleLabel.Name = GDN.O(8165);
			titleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
			titleLabel.SizeF = new SizeF(357.4001F, 23.08002F);
			titleLabel.StylePriority.UseFont = false;
			titleLabel.StylePriority.UseForeColor = false;
			titleLabel.Text = GDN.O(11771);
			subtitleLabel.Bookmark = GDN.O(11941);
			subtitleLabel.BookmarkParent = titleLabel;
			subtitleLabel.Dpi = 96F;
			subtitleLabel.Font = new DXFont(GDN.O(7319), 9.75F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {new DXFontAdditionalProperty(GDN.O(7330), (byte)0)});
			subtitleLabel.ForeColor = Color.Maroon;
			subtitleLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.448819F, 46.96819F);
			subtitleLabel.Name = GDN.O(11974);
			subtitleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
			subtitleLabel.SizeF = new SizeF(357.4001F, 23.08002F);
			subtitleLabel.StylePriority.UseFont = false;
			subtitleLabel.StylePriority.UseForeColor = false;
			subtitleLabel.Text = GDN.O(11941);
			Bands.AddRange(new Band[] {zg, zj, zh, zi});
			Margins = new DXMargins(33, 21, 118, 15);
			PaperKind = DXPaperKind.Custom;
			RollPaper = true;
			SnapGridSize = 9.448819F;
			Version = GDN.O(8371);
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
