/*
 * Builds a DevExpress report page that shows the selected standard, a set of graphs and a table
 * with one row per limit record of the project. O fills the labels, then builds a comma-separated
 * header string. The header's column set depends on the standard and on whether any limit has a
 * nonzero alarm field. O then adds the graphs and calls NN(string, bool), which splits that header
 * and rebuilds the table. The row-building branches in NN test the same standards and the same
 * alarm flag as the header, so a column added to one side must be added to the other.
 */
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace A
{
    public partial class PO : QZ
    {
        private DevExpress.XtraReports.UI.XRLabel titleLabel;
        private XRTableCell headerCell3;
        private XRTableCell headerCell2;
        private XRTableCell headerCell1;
        private XRTableRow headerRow;
        private XRTable limitsTable;
        private XRLabel standardTitleLabel;
        private XRLabel standardCaptionLabel;
        private XRLabel standardValueLabel;
        /// <summary>
        /// Only disposed in Dispose when it is non-null.
        /// </summary>
        private IContainer components = null;
        private XGSLabData.db.SoilZoneItems soilZoneItem = new XGSLabData.db.SoilZoneItems();
        /// <summary>
        /// Builds the layout without an owner; the other constructor passes the owner on to QZ
        /// first.
        /// </summary>
        public PO()
        {
            this.InitializeComponent();
        }
        public PO(IApplication owner)
          : base(owner)
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Runs base.O before reading yt, then fills labels, graphs and the table in that order.
        /// </summary>
        public override void O(object data)
        {
            // Stays false in the Selection module, so neither the header nor the rows get alarm
            // columns there.
            bool hasAlarmLevels = false;
            base.O(data);
            this.zj.Visible = false;
            this.titleLabel.Text = this.yt.O.O(GDN.O(9992));
            this.titleLabel.Bookmark = this.yt.O.O(GDN.O(9992));
            // The label below takes its standard from the TSV of this reference selection, while
            // the column choice further down reads yt.Standard.
            XGSLabData.db.RefSelection refSelection = YB.krz(this.yt);
            this.standardTitleLabel.Text = this.yt.O.O(GDN.O(10065));
            this.standardTitleLabel.Bookmark = this.yt.O.O(GDN.O(10065));
            this.standardCaptionLabel.Text = this.yt.O.O(GDN.O(7183));
            Standard tsv = (Standard)refSelection.TSV;
            // AN, UK and any value not listed leave standardValueLabel with the text set in
            // InitializeComponent.
            switch (tsv)
            {
                case Standard.AN:
                case Standard.UK:
                    break;
                case Standard.UA:
                    this.standardValueLabel.Text = HFX.MJ;
                    break;
                case Standard.DE:
                    this.standardValueLabel.Text = HFX.TJ;
                    break;
                case Standard.UY:
                    this.standardValueLabel.Text = HFX.AL;
                    break;
                case Standard.UZ:
                    this.standardValueLabel.Text = HFX.NL;
                    break;
                case Standard.VA:
                    this.standardValueLabel.Text = HFX.XL;
                    break;
                case Standard.VN:
                    this.standardValueLabel.Text = HFX.FL;
                    break;
                case Standard.BBY:
                    this.standardValueLabel.Text = HFX.DJ;
                    break;
            }
            // Every variant starts with the translated 10118 text. DE or UZ then appends
            // GDN.O(10141), VA or VN appends GDN.O(10317), and any other standard appends
            // GDN.O(10569).
            string header = (!(this.yt.Standard == Standard.DE) && !(this.yt.Standard == Standard.UZ) ? (!(this.yt.Standard == Standard.VA) && !(this.yt.Standard == Standard.VN) ? this.yt.O.O(GDN.O(10118)) + GDN.O(10569) : this.yt.O.O(GDN.O(10118)) + GDN.O(10317)) : this.yt.O.O(GDN.O(10118)) + GDN.O(10141));
            if (this.yt.Module != XGSLabGlobals.Enums.XGSLabModule.Selection)
            {
                // Stops at the first limit with any alarm field not exactly 0.0.
                foreach (XGSLabData.db.Limits limit in this.yt.Project.ctx.Limits)
                {
                    if (limit.el_Bwrn != 0.0 || limit.el_Bdng != 0.0 || limit.el_Ewrn != 0.0 || limit.el_Edng != 0.0)
                    {
                        hasAlarmLevels = true;
                        break;
                    }
                }
                // Adds four captions, each preceded by GDN.O(9278), matching the four alarm cells
                // NN adds to each row.
                if (hasAlarmLevels)
                    header = header + GDN.O(9278) + this.yt.O.O(GDN.O(10763)) + GDN.O(9278) + this.yt.O.O(GDN.O(10786)) + GDN.O(9278) + this.yt.O.O(GDN.O(10809)) + GDN.O(9278) + this.yt.O.O(GDN.O(10832));
            }
            this.AddLimitGraphs(new PointF(this.yv, 180f), new SizeF(this.yw, this.yx), this.yy);
            this.NN(header, hasAlarmLevels);
        }
        /// <summary>
        /// The header row uses bold 9-point text and data rows use regular text. Rows are 25 high,
        /// and every cell is passed width 0, so the table sizes the columns.
        /// </summary>
        public void NN(string columns, bool showAlarmLevels)
        {
            Font richFont1 = new Font(GDN.O(7319), 9f, FontStyle.Bold);
            Font richFont2 = new Font(GDN.O(7319), 9f, FontStyle.Regular);
            string[] strArray = columns.Split(',');
            float num1 = 25f;
            float num2 = 784f;
            XRTable table = this.limitsTable;
            // Rows.Clear removes the three-cell designer row, so only the split header and data
            // rows remain; BeginInit and EndInit bracket the rebuild.
            table.BeginInit();
            table.Rows.Clear();
            table.Borders = DevExpress.XtraPrinting.BorderSide.All;
            XRTableRow row = new XRTableRow();
            row.HeightF = num1;
            row.WidthF = num2;
            for (int index = 0; index < strArray.Length; ++index)
                this.NN(row, richFont1, strArray[index], 0.0f);
            table.Rows.Add(row);
            // With no Results.gef the table ends with only the header row.
            if (this.yt.Results.gef == null)
            {
                table.EndInit();
            }
            else
            {
                foreach (XGSLabData.db.Limits limit in this.yt.Project.ctx.Limits)
                {
                    // SingleOrDefault throws if two zone items share the IDZone; when none
                    // matches, the first cell is empty.
                    XGSLabData.db.SoilZoneItems soilZoneItems = this.yt.Project.ctx.SoilZoneItems.SingleOrDefault(d => d.IDZone == limit.IDZone);
                    string str = "";
                    if (soilZoneItems != null)
                        str = soilZoneItems.name;
                    row = new XRTableRow();
                    row.HeightF = num1;
                    this.NN(row, richFont2, str, 0.0f);
                    this.NN(row, richFont2, limit.el_tf.ToString(GDN.O(4300)), 0.0f);
                    this.NN(row, richFont2, limit.el_rsh.ToString(GDN.O(4300)), 0.0f);
                    this.NN(row, richFont2, limit.el_rgl.ToString(GDN.O(4300)), 0.0f);
                    // The two conditions are complements: DE and UZ rows get el_bw, and all other
                    // standards get el_Utp and el_Usp instead.
                    if (this.yt.Standard == Standard.DE || this.yt.Standard == Standard.UZ)
                        this.NN(row, richFont2, limit.el_bw.ToString(GDN.O(4300)), 0.0f);
                    if (this.yt.Standard != Standard.DE && this.yt.Standard != Standard.UZ)
                    {
                        this.NN(row, richFont2, limit.el_Utp.ToString(GDN.O(4300)), 0.0f);
                        this.NN(row, richFont2, limit.el_Usp.ToString(GDN.O(4300)), 0.0f);
                    }
                    this.NN(row, richFont2, limit.el_Ustp.ToString(GDN.O(4300)), 0.0f);
                    this.NN(row, richFont2, limit.el_Ussp.ToString(GDN.O(4300)), 0.0f);
                    this.NN(row, richFont2, limit.el_Ustp_cov.ToString(GDN.O(4300)), 0.0f);
                    this.NN(row, richFont2, limit.el_Ussp_cov.ToString(GDN.O(4300)), 0.0f);
                    // VA and VN rows add three cells: two enum names and the body-resistance text
                    // from NN(BodyRes).
                    if (this.yt.Standard == Standard.VA || this.yt.Standard == Standard.VN)
                    {
                        this.NN(row, richFont2, ((FibrillationCurr)limit.el_FibCurr).ToString(), 0.0f);
                        this.NN(row, richFont2, ((XGSLabGlobals.Enums.Conditions)limit.el_Cond).ToString(), 0.0f);
                        this.NN(row, richFont2, this.NN((BodyRes)limit.el_BodyRes).ToString(), 0.0f);
                    }
                    if (this.yt.Module != XGSLabGlobals.Enums.XGSLabModule.Selection)
                    {
                        if (showAlarmLevels)
                        {
                            this.NN(row, richFont2, limit.el_Bwrn.ToString(GDN.O(4300)), 0.0f);
                            this.NN(row, richFont2, limit.el_Bdng.ToString(GDN.O(4300)), 0.0f);
                            this.NN(row, richFont2, limit.el_Ewrn.ToString(GDN.O(4300)), 0.0f);
                            this.NN(row, richFont2, limit.el_Edng.ToString(GDN.O(4300)), 0.0f);
                        }
                    }
                    table.Rows.Add(row);
                }
                table.EndInit();
            }
        }
        /// <summary>
        /// N and any unlisted value map to an empty string; F, B and M each map to a GDN.O text.
        /// </summary>
        public string NN(BodyRes bodyResistance)
        {
            switch (bodyResistance)
            {
                case BodyRes.N:
                    return "";
                case BodyRes.F:
                    return GDN.O(10858);
                case BodyRes.B:
                    return GDN.O(10863);
                case BodyRes.M:
                    return GDN.O(10870);
                default:
                    return "";
            }
        }
        /// <summary>
        /// Gives each cell a 2-unit padding on all sides. The width is applied only when positive,
        /// so the default 0 leaves the table to size the column.
        /// </summary>
        public XRTableCell NN(XRTableRow row, Font font, string text, float width = 0.0f)
        {
            XRTableCell xrTableCell = new XRTableCell();
            xrTableCell.Font = font;
            xrTableCell.Text = text;
            xrTableCell.Padding = new PaddingInfo(2, 2, 2, 2);
            if ((double)width > 0.0)
                xrTableCell.WidthF = width;
            row.Cells.Add(xrTableCell);
            return xrTableCell;
        }
        /// <summary>
        /// Keeps only the yt.ri entries whose ffk is EnumerationGraph.D and passes them, with the
        /// position, size and layout, to the inherited NN overload.
        /// </summary>
        private void AddLimitGraphs(PointF location, SizeF size, int layout)
        {
            List<HIN> list = this.yt.ri.Where<HIN>((Func<HIN, bool>)(d => d.ffk == EnumerationGraph.D)).ToList<HIN>();
            this.NN(list, location, size, layout);
        }
        /// <summary>
        /// Disposes components before the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the title at the top, the standard labels below it, and the table at y
        /// 121. The table's three-cell header row is replaced at run time by NN. Margins are 44
        /// left, 25 right, 123 top and 15 bottom.
        /// </summary>
        private void InitializeComponent()
        {
            titleLabel = new XRLabel();
            limitsTable = new XRTable();
            headerRow = new XRTableRow();
            headerCell1 = new XRTableCell();
            headerCell2 = new XRTableCell();
            headerCell3 = new XRTableCell();
            standardTitleLabel = new XRLabel();
            standardCaptionLabel = new XRLabel();
            standardValueLabel = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)this.limitsTable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.zg.Controls.AddRange(new XRControl[4]
            {
        (XRControl) this.standardTitleLabel,
        (XRControl) this.standardCaptionLabel,
        (XRControl) this.standardValueLabel,
        (XRControl) this.limitsTable
            });
            this.zg.Controls.Add((XRControl)this.titleLabel);
            this.zg.HeightF = 169.3331f;
            this.zg.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            this.zh.Visible = false;
            this.zi.Visible = false;
            this.zj.HeightF = 123f;
            this.zj.StylePriority.UseBackColor = false;
            this.zj.StylePriority.UseBorderColor = false;
            this.titleLabel.Bookmark = GDN.O(10877);
            this.titleLabel.Dpi = 96f;
            this.titleLabel.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 14.25f, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
            {
        new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (object) (Byte) 0)
            });
            this.titleLabel.ForeColor = Color.Maroon;
            this.titleLabel.LocationFloat = new PointFloat(9.599976f, 25.6f);
            this.titleLabel.Name = GDN.O(8610);
            this.titleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
            this.titleLabel.SizeF = new SizeF(207.4001f, 23.08002f);
            this.titleLabel.StylePriority.UseFont = false;
            this.titleLabel.StylePriority.UseForeColor = false;
            this.titleLabel.Text = GDN.O(10877);
            this.limitsTable.Dpi = 96f;
            this.limitsTable.LocationFloat = new PointFloat(9.599976f, 121.0598f);
            this.limitsTable.Name = GDN.O(9529);
            this.limitsTable.Rows.AddRange(new XRTableRow[1]
            {
        this.headerRow
            });
            this.limitsTable.SizeF = new SizeF(743.0399f, 24f);
            this.headerRow.Cells.AddRange(new XRTableCell[3]
            {
        this.headerCell1,
        this.headerCell2,
        this.headerCell3
            });
            this.headerRow.Dpi = 96f;
            this.headerRow.Name = GDN.O(9431);
            this.headerRow.Weight = 1.0;
            this.headerCell1.Dpi = 96f;
            this.headerCell1.Name = GDN.O(9454);
            this.headerCell1.Text = GDN.O(9454);
            this.headerCell1.Weight = 1.121054744077927;
            this.headerCell2.Dpi = 96f;
            this.headerCell2.Name = GDN.O(9479);
            this.headerCell2.Text = GDN.O(9479);
            this.headerCell2.Weight = 1.0;
            this.headerCell3.Dpi = 96f;
            this.headerCell3.Name = GDN.O(9504);
            this.headerCell3.Text = GDN.O(9504);
            this.headerCell3.Weight = 1.0;
            this.standardTitleLabel.Bookmark = GDN.O(8180);
            this.standardTitleLabel.Dpi = 96f;
            this.standardTitleLabel.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75f, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
            {
        new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (object) (Byte) 0)
            });
            this.standardTitleLabel.ForeColor = Color.Black;
            this.standardTitleLabel.LocationFloat = new PointFloat(10f, 60.8392f);
            this.standardTitleLabel.Name = GDN.O(8217);
            this.standardTitleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
            this.standardTitleLabel.SizeF = new SizeF(212f, 22.08002f);
            this.standardTitleLabel.StylePriority.UseFont = false;
            this.standardTitleLabel.StylePriority.UseForeColor = false;
            this.standardTitleLabel.Text = GDN.O(8180);
            this.standardCaptionLabel.Dpi = 96f;
            this.standardCaptionLabel.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
            {
        new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (object) (Byte) 0)
            });
            this.standardCaptionLabel.LocationFloat = new PointFloat(10f, 82.91995f);
            this.standardCaptionLabel.Name = GDN.O(7655);
            this.standardCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
            this.standardCaptionLabel.SizeF = new SizeF(96f, 22.07997f);
            this.standardCaptionLabel.StylePriority.UseFont = false;
            this.standardCaptionLabel.Text = GDN.O(7674);
            this.standardValueLabel.Dpi = 96f;
            this.standardValueLabel.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
            {
        new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (object) (Byte) 0)
            });
            this.standardValueLabel.LocationFloat = new PointFloat(118.4001f, 82.91995f);
            this.standardValueLabel.Name = GDN.O(7628);
            this.standardValueLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
            this.standardValueLabel.SizeF = new SizeF(313f, 22.07997f);
            this.standardValueLabel.StylePriority.UseFont = false;
            this.standardValueLabel.Text = GDN.O(7398);
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[4]
            {
        (DevExpress.XtraReports.UI.Band) this.zg,
        (DevExpress.XtraReports.UI.Band) this.zj,
        (DevExpress.XtraReports.UI.Band) this.zh,
        (DevExpress.XtraReports.UI.Band) this.zi
            });
            this.Margins = new DevExpress.Drawing.DXMargins(44f, 25f, 123f, 15f);
            this.Version = GDN.O(8694);
            ((System.ComponentModel.ISupportInitialize)this.limitsTable).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
