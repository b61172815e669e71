/*
 * Defines a QZ report for the electric field graphs (the X, Y and Z components and the module),
 * with both labels placed at X 9.448819, which equals the snap grid size. Both constructors build
 * the layout. Calling O hides zj, replaces the designed label text and bookmarks with yt.O.O
 * lookups, and hands the filtered graphs to NN.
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

    public class YO : QZ
    {
        private IContainer components;
        private XRLabel subtitleLabel;
        private XRLabel titleLabel;

        public YO()
        {
            this.InitializeComponent();
        }

        public YO(IApplication O)
          : base(O)
        {
            this.InitializeComponent();
        }

        public override void O(object O)
        {
            base.O(O);
            this.zj.Visible = false;
            this.titleLabel.Text = this.yt.O.O(GDN.O(11995));
            this.titleLabel.Bookmark = this.yt.O.O(GDN.O(11995));
            this.subtitleLabel.Text = this.yt.O.O(GDN.O(11872));
            this.subtitleLabel.Bookmark = this.yt.O.O(GDN.O(11872));
            // The origin is the subtitle's bottom edge: 58.96819 plus 23.08003, about 82.05.
            this.AddGraphs(new PointF(this.yv, this.subtitleLabel.LocationF.Y + this.subtitleLabel.SizeF.Height), new SizeF(this.yw, this.yx), this.yy);
        }

        private void AddGraphs(PointF location, SizeF size, int columns)
        {
            // Only the four electric field kinds remain, in yt.ri order. An empty list still
            // reaches NN.
            List<HIN> list = this.yt.ri.Where(graph => graph.ffk == EnumerationGraph.ElectricFieldX || graph.ffk == EnumerationGraph.ElectricFieldY || graph.ffk == EnumerationGraph.ElectricFieldZ || graph.ffk == EnumerationGraph.ElectricFieldModule).ToList<HIN>();
            this.NN(list, location, size, columns);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal. The base cleanup runs in both
            // cases.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.subtitleLabel = new XRLabel();
            this.titleLabel = new XRLabel();
            ((ISupportInitialize)this).BeginInit();
            this.zg.Controls.AddRange(new XRControl[]
            {
        this.titleLabel,
        this.subtitleLabel
            });
            this.zg.HeightF = 123f;
            this.zh.Visible = false;
            this.zi.Visible = false;
            this.zj.HeightF = 118f;
            this.zj.StylePriority.UseBackColor = false;
            this.zj.StylePriority.UseBorderColor = false;
            this.subtitleLabel.Bookmark = GDN.O(11941);
            this.subtitleLabel.BookmarkParent = this.titleLabel;
            this.subtitleLabel.Dpi = 96f;
            this.subtitleLabel.Font = new DXFont(GDN.O(7319), 9.75f, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[]
            {
        new DXFontAdditionalProperty(GDN.O(7330), (byte) 0)
            });
            this.subtitleLabel.ForeColor = Color.Maroon;
            this.subtitleLabel.LocationFloat = new PointFloat(9.448819f, 58.96819f);
            this.subtitleLabel.Name = GDN.O(11974);
            this.subtitleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
            this.subtitleLabel.SizeF = new SizeF(357.4001f, 23.08003f);
            this.subtitleLabel.StylePriority.UseFont = false;
            this.subtitleLabel.StylePriority.UseForeColor = false;
            this.subtitleLabel.Text = GDN.O(11941);
            this.titleLabel.Bookmark = GDN.O(12129);
            this.titleLabel.Dpi = 96f;
            this.titleLabel.Font = new DXFont(GDN.O(7319), 14.25f, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[]
            {
        new DXFontAdditionalProperty(GDN.O(7330), (byte) 0)
            });
            this.titleLabel.ForeColor = Color.Maroon;
            this.titleLabel.LocationFloat = new PointFloat(9.448819f, 26.60031f);
            this.titleLabel.Name = GDN.O(8165);
            this.titleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
            this.titleLabel.SizeF = new SizeF(357.4001f, 23.08002f);
            this.titleLabel.StylePriority.UseFont = false;
            this.titleLabel.StylePriority.UseForeColor = false;
            this.titleLabel.Text = GDN.O(12129);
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
