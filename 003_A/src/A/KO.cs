/*
 * Builds a DevExpress report page on the QZ base with a title, a subtitle and graphs taken from
 * yt.ri. InitializeComponent lays out the two labels in zg and hides zh and zi. O runs the base O,
 * hides zj, replaces the labels' text and bookmarks, and passes the matching graphs to NN.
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
	
	public class KO : QZ
	{
		private IContainer components;
		private XRLabel titleLabel;
		private XRLabel subtitleLabel;
		public KO()
		{
			InitializeComponent();
		}
		
		public KO(IApplication owner):
			base(owner)
		{
			InitializeComponent();
		}

		public override void O(object data)
		{
			base.O(data);
			zj.Visible = false;
			titleLabel.Text = yt.O.O(GDN.O(11995));
			titleLabel.Bookmark = yt.O.O(GDN.O(11995));
			subtitleLabel.Text = yt.O.O(GDN.O(12060));
			subtitleLabel.Bookmark = yt.O.O(GDN.O(12060));
			// The graphs start at the subtitle's bottom edge: 58.96849 + 23.08002 gives Y =
			// 82.04851.
			AddGraphs(new PointF(yv, subtitleLabel.LocationF.Y + subtitleLabel.SizeF.Height), new SizeF(yw, yx), yy);
		}

		private void AddGraphs(PointF location, SizeF size, int columns)
		{
			// Keeps the graphs whose ffk is ABRIPORES or CENTIREPORES, in yt.ri order; an empty
			// list still reaches NN.
			List<HIN> graphs = (from graph in yt.ri
			where ((graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.ABRIPORES || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTIREPORES))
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
		/// BeginInit and EndInit bracket the layout so it is applied as one batch.
		/// </summary>
		private void InitializeComponent()
		{
			titleLabel = new XRLabel();
			subtitleLabel = new XRLabel();
			((ISupportInitialize)(this)).BeginInit();
			zg.Controls.AddRange(new XRControl[] {subtitleLabel, titleLabel});
			zg.HeightF = 96F;
			zh.Visible = false;
			zi.Visible = false;
			zj.HeightF = 118F;
			zj.StylePriority.UseBackColor = false;
			zj.StylePriority.UseBorderColor = false;
			titleLabel.Bookmark = GDN.O(12129);
			titleLabel.Dpi = 96F;
			titleLabel.Font = new DXFont(GDN.O(7319), 14.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {new DXFontAdditionalProperty(GDN.O(7330), (byte)0)});
			titleLabel.ForeColor = Color.Maroon;
			titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599973F, 26.60001F);
			titleLabel.Name = GDN.O(8165);
			titleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
			titleLabel.SizeF = new SizeF(357.4001F, 23.08002F);
			titleLabel.StylePriority.UseFont = false;
			titleLabel.StylePriority.UseForeColor = false;
			titleLabel.Text = GDN.O(12129);
			subtitleLabel.Bookmark = GDN.O(11818);
			subtitleLabel.BookmarkParent = titleLabel;
			subtitleLabel.Dpi = 96F;
			subtitleLabel.Font = new DXFont(GDN.O(7319), 9.75F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {new DXFontAdditionalProperty(GDN.O(7330), (byte)0)});
			subtitleLabel.ForeColor = Color.Maroon;
			subtitleLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599973F, 58.96849F);
			subtitleLabel.Name = GDN.O(11851);
			subtitleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
			subtitleLabel.SizeF = new SizeF(357.4001F, 23.08002F);
			subtitleLabel.StylePriority.UseFont = false;
			subtitleLabel.StylePriority.UseForeColor = false;
			subtitleLabel.Text = GDN.O(11818);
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
