/*
 * Defines a QZ report that shows only the magnetic flux density graphs beneath a heading. Both
 * constructors build a fixed layout: two maroon labels in band zg, hidden bands zh and zi, and
 * custom roll paper. Calling O then hides zj, fills the text and bookmarks of both labels through
 * yt.O.O, and hands the filtered graphs to NN.
 */
namespace A {
    using DevExpress.Drawing;
    using DevExpress.Drawing.Printing;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using XGSLabGlobals.Enums;

    public class HO : QZ
    {
        private IContainer components;
        private XRLabel titleLabel;
        private XRLabel subtitleLabel;

        public HO()
        {
            this.InitializeComponent();
        }

        public HO(IApplication O)
          : base(O)
        {
            this.InitializeComponent();
        }

        public override void O(object O)
        {
            base.O(O);
            this.zj.Visible = false;
            this.titleLabel.Text = this.yt.O.O(GDN.O(12168));
            this.titleLabel.Bookmark = this.yt.O.O(GDN.O(12168));
            this.subtitleLabel.Text = this.yt.O.O(GDN.O(11702));
            this.subtitleLabel.Bookmark = this.yt.O.O(GDN.O(11702));
            // The graphs start at the subtitle's bottom edge. With its designed Y of 58.96849 and
            // height of 23.08002, that is about 82.05.
            this.AddGraphs(new PointF(this.yv, this.subtitleLabel.LocationF.Y + this.subtitleLabel.SizeF.Height), new SizeF(this.yw, this.yx), this.yy);
        }

        private void AddGraphs(PointF location, SizeF size, int columns)
        {
            // Keeps only the map and profile kinds. An empty list is still passed to NN.
            List<HIN> list = this.yt.ri.Where(graph => graph.ffk == EnumerationGraph.MagneticFluxDensityMap || graph.ffk == EnumerationGraph.MagneticFluxDensityProfile).ToList<HIN>();
            this.NN(list, location, size, columns);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.titleLabel = new XRLabel();
            this.subtitleLabel = new XRLabel();
            ((ISupportInitialize)this).BeginInit();
            this.zg.Controls.AddRange(new XRControl[]
            {
        this.subtitleLabel,
        this.titleLabel
            });
            this.zg.HeightF = 96f;
            this.zh.Visible = false;
            this.zi.Visible = false;
            this.zj.HeightF = 118f;
            this.zj.StylePriority.UseBackColor = false;
            this.zj.StylePriority.UseBorderColor = false;
            this.titleLabel.Bookmark = GDN.O(12233);
            this.titleLabel.Dpi = 96f;
            this.titleLabel.Font = new DXFont(GDN.O(7319), 14.25f, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[]
            {
        new DXFontAdditionalProperty(GDN.O(7330), (byte) 0)
            });
            this.titleLabel.ForeColor = Color.Maroon;
            this.titleLabel.LocationFloat = new PointFloat(9.599973f, 26.60001f);
            this.titleLabel.Name = GDN.O(8165);
            this.titleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
            this.titleLabel.SizeF = new SizeF(357.4001f, 23.08002f);
            this.titleLabel.StylePriority.UseFont = false;
            this.titleLabel.StylePriority.UseForeColor = false;
            this.titleLabel.Text = GDN.O(12233);
            this.subtitleLabel.Bookmark = GDN.O(11818);
            this.subtitleLabel.BookmarkParent = this.titleLabel;
            this.subtitleLabel.Dpi = 96f;
            this.subtitleLabel.Font = new DXFont(GDN.O(7319), 9.75f, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[]
            {
        new DXFontAdditionalProperty(GDN.O(7330), (byte) 0)
            });
            this.subtitleLabel.ForeColor = Color.Maroon;
            this.subtitleLabel.LocationFloat = new PointFloat(9.599973f, 58.96849f);
            this.subtitleLabel.Name = GDN.O(11851);
            this.subtitleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
            this.subtitleLabel.SizeF = new SizeF(357.4001f, 23.08002f);
            this.subtitleLabel.StylePriority.UseFont = false;
            this.subtitleLabel.StylePriority.UseForeColor = false;
            this.subtitleLabel.Text = GDN.O(11818);
            this.Bands.AddRange(new Band[]
            {
        this.zg,
        this.zj,
        this.zh,
        this.zi
            });
            this.Margins = new DXMargins(33f, 21f, 118f, 15f);
            this.PaperKind = DXPaperKind.Custom;
            this.RollPaper = true;
            this.SnapGridSize = 9.448819f;
            this.Version = GDN.O(8371);
            ((ISupportInitialize)this).EndInit();
        }
    }
}
