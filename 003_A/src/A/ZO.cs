/*
 * Builds the report page with the broadest graph set on the QZ base. InitializeComponent creates
 * two labels and adds them to zg. O runs the base O, hides zj, replaces both labels' text and
 * bookmarks with runtime values, and hands NN every graph in yt.ri whose ffk is one of the listed
 * kinds.
 */
namespace A
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using DevExpress.Drawing;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	
	public class ZO : QZ
	{
		private IContainer components;
		/// <summary>
		/// Title label; the subtitle's bookmark is nested under it.
		/// </summary>
		private XRLabel titleLabel;
		private XRLabel subtitleLabel;
		/// <summary>
		/// Both constructors build the same layout; this one leaves base construction to the
		/// parameterless QZ constructor.
		/// </summary>
		public ZO()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The owner goes to the base constructor before InitializeComponent runs.
		/// </summary>
		public ZO(IApplication owner):
			base(owner)
		{
			InitializeComponent();
		}

		public override void O(object data)
		{
			base.O(data);
			// zj is hidden here on every call, after base.O has run.
			zj.Visible = false;
			titleLabel.Text = yt.O.O(GDN.O(11057));
			titleLabel.Bookmark = yt.O.O(GDN.O(11057));
			// The subtitle's text and bookmark use the same runtime value, so the document map
			// matches what is printed.
			subtitleLabel.Text = yt.O.O(GDN.O(11530));
			subtitleLabel.Bookmark = yt.O.O(GDN.O(11530));
			// The graphs start at the subtitle's bottom: 45 + 23.08002 gives Y = 68.08002, within
			// the 82-high zg.
			AddGraphs(new PointF(yv, subtitleLabel.LocationF.Y + subtitleLabel.SizeF.Height), new SizeF(yw, yx), yy);
		}

		private void AddGraphs(PointF location, SizeF size, int columns)
		{
			// A graph is kept if its ffk equals any listed kind. Because every test is joined by
			// OR, the parentheses do not change the result. Order follows yt.ri, and an empty list
			// is still passed on.
			List<HIN> graphs = (from graph in yt.ri
			where ((graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.BOTH || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNG || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PDF || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGRESOLUTION || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PDFRESOLUTION || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTNOTPRESSURES || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTPOTASSIUM || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTIRERESO || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGRADON || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PDFRADON || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTCESIUM || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTLITHIUM || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTIRERADON || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGSTENCIL || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PDFSTENCIL || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTIRESTENCIL || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGRADIOMETER || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PDFRADIOMETER || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTCOLORIMETRY || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTLINCOLORIMETER || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTPYCONOMETER || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTBRINEL || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.ABRIBRINEL || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGPAGES || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PDFPAGES || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.ABRIBRINELCONT || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGHUMIDITY || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PDFHUMIDITY || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTARACHOMETER || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTABR || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.CENTIRERADON || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PNGSTENCIL) || graph.ffk == XGSLabGlobals.Enums.EnumerationGraph.PDFSTENCIL)
			select graph).ToList();
			NN(graphs, location, size, columns);
		}

		protected override void Dispose(bool disposing)
		{
			// Both checks are combined here, so components is disposed only on an explicit dispose
			// and only when it is set; base.Dispose runs either way.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets no margins, paper kind, roll paper or zj height, so those keep the values they had
		/// before this method ran; BeginInit and EndInit apply the rest as one batch.
		/// </summary>
		private void InitializeComponent()
		{
			titleLabel = new XRLabel();
			subtitleLabel = new XRLabel();
			((ISupportInitialize)(this)).BeginInit();
			zg.Controls.AddRange(new XRControl[] {subtitleLabel, titleLabel});
			zg.HeightF = 82F;
			zh.Visible = false;
			zi.Visible = false;
			zj.StylePriority.UseBackColor = false;
			zj.StylePriority.UseBorderColor = false;
			titleLabel.Bookmark = GDN.O(11151);
			titleLabel.Dpi = 96F;
			titleLabel.Font = new DXFont(GDN.O(7319), 14.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {new DXFontAdditionalProperty(GDN.O(7330), (byte)0)});
			titleLabel.ForeColor = Color.Maroon;
			titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.600099F, 9.600008F);
			titleLabel.Name = GDN.O(8165);
			titleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
			titleLabel.SizeF = new SizeF(357.4001F, 23.08002F);
			titleLabel.StylePriority.UseFont = false;
			titleLabel.StylePriority.UseForeColor = false;
			titleLabel.Text = GDN.O(11151);
			subtitleLabel.Bookmark = GDN.O(11589);
			subtitleLabel.BookmarkParent = titleLabel;
			subtitleLabel.Dpi = 96F;
			subtitleLabel.Font = new DXFont(GDN.O(7319), 9.75F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] {new DXFontAdditionalProperty(GDN.O(7330), (byte)0)});
			subtitleLabel.ForeColor = Color.Maroon;
			subtitleLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.600099F, 45F);
			subtitleLabel.Name = GDN.O(11616);
			subtitleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
			subtitleLabel.SizeF = new SizeF(357.4001F, 23.08002F);
			subtitleLabel.StylePriority.UseFont = false;
			subtitleLabel.StylePriority.UseForeColor = false;
			subtitleLabel.Text = GDN.O(11589);
			Bands.AddRange(new Band[] {zg, zj, zh, zi});
			SnapGridSize = 9.448819F;
			Version = GDN.O(8371);
			((ISupportInitialize)(this)).EndInit();
		}
	}
}
