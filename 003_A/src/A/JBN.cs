/*
 * Builds the side panel of a result view in a draw box: a colour legend, stacked text blocks,
 * titles and a border. O wraps the given FBN in a new FBN and calls ShowLegend. ShowLegend clears
 * the box's Infos and hands off by ViewerKind to one Show*Legend method. Each of those gets legend
 * items from the colour scale (Ccap) through one of the Build*Items methods. It then adds caption,
 * value and project blocks, placing each below the earlier ones by their heights, sets the legend
 * on the box and draws an XglBox border. Shared state is _legendLabels, which the Show methods
 * fill before BuildLegendItemsFromRanges reads it by index. The other shared fields are
 * _reference, set by GetReference, and _limits, which must be set through Limits before the AcTv
 * kind is drawn.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.XtraNavBar;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using devDept.Eyeshot;
using devDept.Eyeshot.Translators;
using devDept.Eyeshot.Labels;
using devDept.Geometry;
using devDept.Graphics;
using XGSLabData;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XglCadLibrary;
using XglCadLibrary.Controls;
using System.Xml.Linq;
using ValvoZa;
using DevExpress.XtraEditors;
using DialogResult = System.Windows.Forms.DialogResult;
using VeldaVik;
using System.Numerics;
using DevExpress.XtraReports.UI;
using db = XGSLabData.db;

namespace A
{    
    public partial class JBN
    {
        #region [ Variables ]

        //
        // God Object
        //
        readonly IApplication _god;

        //
        // Box
        //
        FBN _box;

        //
        // Reference used to get calibration field value 
        //
        private LUX _reference;

        //
        // Layout offsets
        //
        private const int OriginX = 0;
        /// <summary>
        /// LegendX and LegendY anchor the panel's upper left corner. The border drawn by every Show
        /// method starts at x = LegendX + LegendY = 210 and is Box.Width - LegendX + LegendY wide.
        /// For a 1000-pixel box that is 1000 - 200 + 10 = 810.
        /// </summary>
        private const int LegendX = 200;
        private const int LegendY = 10;
        private const int Spacing = 10;
        private const int InfoX = 40;
        private const int LineHeight = 28;

        //
        // Limits
        //
        private List<db.Limits> _limits;

        //
        // Labels shown instead of the range values
        //
        private List<string> _legendLabels = new List<string>();

        #endregion

        #region [ Constructors ]

        /// <summary>
        /// Only the application object is stored here. _box stays null until O is called with a
        /// box, so ShowLegend returns at once on a fresh instance.
        /// </summary>
        public JBN(IApplication god)
        {
            _god = god;
        }
        #endregion

        #region [ Properties ]

        /// <summary>
        /// ShowProAcTvExtraLoopLegend reads _limits[0].LimitsSelection for the ACTV, ACST, ACTY,
        /// ACTF and ACBF kinds, so the list must hold at least one entry before those kinds are
        /// shown.
        /// </summary>
        public List<db.Limits> Limits
        {
            get { return _limits; }
            set { _limits = value; }
        }

        #endregion

        #region [ Public Methods (2)]

        /// <summary>
        /// Shows the legend in the given box
        /// </summary>
        public void O(FBN DBox = null)
        {

            //************************
            // 1. Inits
            //************************

            if (DBox != null)
            {
                // A non-null argument replaces the stored box with a new FBN built from it. A
                // later call with null keeps the previous box and only redraws it.
                _box = new FBN(DBox);
            }
            // When no box was ever given, nothing is drawn.
            if (_box != null)
            {
                ShowLegend();
            }
        }

        /// <summary>
        /// Shows the legend matching the viewer kind
        /// </summary>
        public void ShowLegend()
        {

            //************************
            // 0. Check
            //************************

            if (_box == null || _box.Box == null)
            {
                // Returning here leaves any earlier Infos in place, because the clearing below is
                // skipped.
                return;
            }

            //************************
            // 1. Goes for it
            //************************

            _box.Box.Infos.Clear();

            // Each viewer kind gets its own layout. A kind not listed here ends with Infos cleared
            // and nothing new added, and the legend already on the box is left as it was.
            switch (_box.ViewerKind)
            {
                case XglResultExport.XGR_BiotSavartIntegral:

                    ShowBiotSavartLegend();

                    break;

                case XglResultExport.XGR_Average:

                    ShowAverageLegend();

                    break;

                case XglResultExport.XGR_Magnetic:

                    ShowMagneticLegend();

                    break;

                case XglResultExport.XGR_VectorialOperations:

                    ShowVectorialOperationsLegend();

                    break;

                // The two shielding kinds share one layout. That layout tells them apart only
                // through the colour code, not through the kind.
                case XglResultExport.XGR_ShieldingAPA:
                case XglResultExport.XGR_ShieldingAA:

                    ShowShieldingLegend();

                    break;

                case XglResultExport.XGR_Frecuency:

                    ShowFrecuencyLegend();

                    break;

                case XglResultExport.XGR_HotSpot:

                    ShowHotSpotLegend();

                    break;

                case XglResultExport.XGR_XglAcTv:

                    ShowProAcTvExtraLoopLegend();

                    break;
            }
        }

        #endregion

        #region [ Private Methods ]

        /// <summary>
        /// The caption goes at the top and the legend directly below it, with no gap. The value
        /// block follows, then the project block, then the titles, the vertical titles and the
        /// border.
        /// </summary>
        private void ShowBiotSavartLegend()
        {

            int nextY = 0;

            //Color Legend
            List<XglLegendItem> legendItems = BuildLegendItemsFromRanges(_box.Ccap, false);
            Point pointUts = new Point(LegendX, LegendY);
            // With the box cleared by ShowLegend, this caption block becomes Infos[0], and the
            // lines below use its height to place everything under it.
            int nextPos = AddInfoToBox(_box.Box, pointUts, BuildCaptionInfo(), false, false, true, 0);

            // The legend starts right under the caption, at y = LegendY + caption height.
            pointUts = new Point(LegendX, LegendY + _box.Box.Infos[0].Height);
            XglLegend legend =
                new XglLegend(new XglLegendParameters {
                    DBox        = _box.Box,
                    Items       = legendItems,
                    Position    = pointUts,
                    Font        = _box.Font,
                    HAlignR     = true,
                    VAlignB     = true,
                    LSpace      =  1.3,
                    Shape       = LegendBoxShape.NoneDiagonalLineEffect });
            // The legend gets Order 1. The text blocks use orders 0, 2, 3, 4 or -1 depending on
            // the layout.
            legend.Order = 1;
            _box.Box.Legend = legend;
            pointUts = new Point(LegendX, LegendY + _box.Box.Infos[0].Height + legend.Height);
            // The returned value is treated as a row count. The next block is pushed down by 16
            // pixels per row.
            nextY = AddInfoToBox(_box.Box, pointUts, BuildValuesInfo(), true, false, true, 0);

            // For example, a caption 40 high, a legend 120 high and 5 value rows give y = 10 + 40
            // + 120 + 5 * 16 = 250.
            pointUts = new System.Drawing.Point(LegendX, LegendY + _box.Box.Infos[0].Height + legend.Height + (nextY * 16));
            int nextPos2 = AddInfoToBox(_box.Box, pointUts, ProjectInfos(), false, false, true, 0);

            // TitlePosition moves the anchor 20 left and 15 down, so the titles sit at (180, 25).
            pointUts = TitlePosition(LegendX, LegendY);
            AddInfoToBox(_box.Box, pointUts, TitleMarkers(), false, 0);

            // Vertical titles sit at the far left edge (x = 0), outside the panel that starts at
            // LegendX.
            pointUts = new System.Drawing.Point(OriginX, LegendY);
            AddInfoToBox(_box.Box, pointUts, VerticalTitles(), false, 0);

            // The border's height is the working area of the primary screen, not the box's height,
            // so it reaches past a short box.
            XglBox box =
                new XglBox(_box.Box, new System.Drawing.Point(LegendX + LegendY, 0),
                    new System.Drawing.Size(_box.Box.Width - LegendX + LegendY, Screen.PrimaryScreen.WorkingArea.Height),
                        _box.Box.Parameters.BackColor);

        }

        /// <summary>
        /// Same structure as the Biot-Savart layout, but the project titles come first. A team list
        /// can follow the legend, and the items come from BuildGRXlegendItems, which skips the
        /// first range.
        /// </summary>
        private void ShowAverageLegend() {

            int nextY = 0;

            //Color Legend
            List<XglLegendItem> items = BuildGRXlegendItems(_box.Ccap, UF.LINEAR);
            List<List<string>> ld = new List<List<string>>();

            // Only the project name is used below, as the argument to Titles.
            db.ProjectInfo currentProject = YB.krv(_god);

            //****************************
            // 1. Painting settings
            //****************************

            //
            // Project
            //
            Point pointProject = new Point(LegendX, LegendY);
            // Unlike the block-list calls, this call takes a plain list of title lines and aligns
            // it to the top.
            AddInfoToBox(_box.Box, pointProject, Titles(currentProject.Name), true, 0);

            // The loop adds the height of every info present plus 10 each. For example, one title
            // block 50 high moves y from 10 to 70.
            for (int i = 0; i < _box.Box.Infos.Count(); i++)
            {
                pointProject.Y += _box.Box.Infos[i].Height + 10;
            }

            //
            // Color legend
            //
            XglLegend legend = 
                new XglLegend(new XglLegendParameters {
                    DBox        = _box.Box,
                    Items       = items,
                    Position    = pointProject,
                    Font        = _box.Font,
                    HAlignR     = true,
                    VAlignB     = false,
                    LSpace      =  1.0,
                    Shape       = LegendBoxShape.DiagonalLine });
            legend.Order = 1;
            _box.Box.Legend = legend;
            // The 10-pixel gap after the legend applies only to the team list placed at
            // pointProject.
            pointProject.Y += legend.Height + 10;

            //
            // Team legend
            //
            if (_god.Module != XGSLabModule.CFT_DEL
                && _god.Module != XGSLabModule.CHART
                && _god.Module != XGSLabModule.MESH)
            {
                // The team list is skipped in the CFT_DEL, CHART and MESH modules. In those
                // modules nextY stays 0 and the project block goes right under the legend.
                ld = BuildTeamList(false);
                nextY = AddInfoToBox(_box.Box, pointProject, ld, false, true, true, 0);
            }

            //
            // General info
            //
            Point point4X = new System.Drawing.Point(LegendX, LegendY + _box.Box.Infos[0].Height + legend.Height + (nextY * 16));
            // This position is built from Infos[0].Height and the legend height, not from
            // pointProject. The 10-pixel gaps added above therefore do not move the project block.
            int nextPos = AddInfoToBox(_box.Box, point4X, ProjectInfos(), false, false, true, 0);

            //
            // Titles
            //
            pointProject = TitlePosition(LegendX, LegendY);
            AddInfoToBox(_box.Box, pointProject, TitleMarkers(), false, 0);

            pointProject = new System.Drawing.Point(OriginX, LegendY);
            AddInfoToBox(_box.Box, pointProject, VerticalTitles(), false, 0);

            //
            // Borde
            //
            XglBox box =
                new XglBox(_box.Box, new System.Drawing.Point(LegendX + LegendY, 0),
                    new System.Drawing.Size(_box.Box.Width - LegendX + LegendY, Screen.PrimaryScreen.WorkingArea.Height),
                        _box.Box.Parameters.BackColor);

        }

        private void ShowMagneticLegend()
        {
            int nextY = 0;

            //Color Legend
            List<List<string>> ld = new List<List<string>>();
            // BuildLegendItemsDC orders the ranges by ascending Max and appends two fixed items,
            // orange and red, after the range items.
            List<XglLegendItem> items = BuildLegendItemsDC(_box.Ccap, UF.LINEAR);

            db.ProjectInfo currentProject = YB.krv(_god);

            //****************************
            // 1. Painting settings
            //****************************

            //
            // Project
            //
            Point pointProject = new Point(LegendX, LegendY);
            // The project title is placed at (200, 10). Its height, plus 10, moves the legend down
            // in the loop below.
            AddInfoToBox(_box.Box, pointProject, Titles(currentProject.Name), true, 0);

            for (int i = 0; i < _box.Box.Infos.Count(); i++)
            {
                pointProject.Y += _box.Box.Infos[i].Height + 10;
            }

            //
            // Color legend
            //
            XglLegend legend = 
                new XglLegend(new XglLegendParameters {
                    DBox = _box.Box,
                    Items = items,
                    Position = pointProject,
                    Font = _box.Font,
                    HAlignR = true,
                    VAlignB = false,
                    LSpace =  1.0,
                    Shape = LegendBoxShape.DiagonalLine });
            // The legend joins the box with Order 1, and the pointer then moves 10 pixels past it
            // for the team list.
            legend.Order = 1;
            _box.Box.Legend = legend;
            pointProject.Y += legend.Height + 10;

            //
            // Team and projector legend
            //
            if (_god.Module != XGSLabModule.CHART)
            {
                // The nested checks give the same result as the Average layout: no team list in
                // CHART, CFT_DEL or MESH. Here the list is built with true and its block uses
                // order 2.
                if (_god.Module != XGSLabModule.CFT_DEL
                    && _god.Module != XGSLabModule.MESH)
                {
                    ld = BuildTeamList(true);
                    nextY = AddInfoToBox(_box.Box, pointProject, ld, false, true, true, 2);
                }
            }

            //
            // General info
            //
            if (ld.Count > 0)
            {
                pointProject.Y += legend.Height + 10 + ((ld[0].Count)*10);
            }
            // For example, a caption 30 high, a legend 200 high and nextY 4 place the project
            // block at y = 10 + 30 + 200 + 64 = 304.
            Point point4X = new System.Drawing.Point(LegendX, LegendY + _box.Box.Infos[0].Height + legend.Height + (nextY * 16));

            int nextPos = AddInfoToBox(_box.Box, point4X, ProjectInfos(), false, false, true, 0);

            //
            // Titles
            //
            pointProject = TitlePosition(LegendX, LegendY);
            // The titles here use order 4 and the vertical titles order -1, unlike the order 0
            // used by the Average layout.
            AddInfoToBox(_box.Box, pointProject, TitleMarkers(), false, 4);

            pointProject = new System.Drawing.Point(OriginX, LegendY);
            AddInfoToBox(_box.Box, pointProject, VerticalTitles(), false, -1);

            //
            // Borde
            //
            XglBox box =
                new XglBox(_box.Box, new System.Drawing.Point(LegendX + LegendY, 0),
                    new System.Drawing.Size(_box.Box.Width - LegendX + LegendY, Screen.PrimaryScreen.WorkingArea.Height),
                        _box.Box.Parameters.BackColor);
        }

        /// <summary>
        /// This layout has no team list. The value block sits directly under the legend, with no
        /// gap, and the items come from BuildLegendItemsANomalyMAp, which takes the labels in
        /// DebugLabels in order.
        /// </summary>
        private void ShowVectorialOperationsLegend()
        {

            //Color Legend
            List<XglLegendItem> legendItems = BuildLegendItemsANomalyMAp(_box.Ccap, UF.LINEAR);

            db.ProjectInfo currentProject = YB.krv(_god);

            //****************************
            // 1. Painting settings
            //****************************

            //
            // Project
            //
            Point pointProject = new Point(LegendX, LegendY);
            // The title block is added first, so the loop below finds it in Infos and moves the
            // legend under it.
            AddInfoToBox(_box.Box, pointProject, Titles(currentProject.Name), true, 0);

            for (int i = 0; i < _box.Box.Infos.Count(); i++)
            {
                pointProject.Y += _box.Box.Infos[i].Height + 10;
            }

            //
            // Color legend
            //
            XglLegend legend =
                new XglLegend(new XglLegendParameters {
                    DBox = _box.Box,
                    Items = legendItems,
                    Position = pointProject,
                    Font = _box.Font,
                    HAlignR = true,
                    VAlignB = false,
                    LSpace =  1.0,
                    Shape = LegendBoxShape.DiagonalLine });
            legend.Order = 1;
            _box.Box.Legend = legend;
            // No 10-pixel gap is added here, unlike the Average and Magnetic layouts.
            pointProject.Y += legend.Height;

            //
            // General info
            //
            int nextY = AddInfoToBox(_box.Box, pointProject, BuildValuesInfo(), true, false, true, 2);

            //
            // Titles
            //
            pointProject = TitlePosition(LegendX, LegendY);
            // The titles use order 3 and the vertical titles order 4 in this layout.
            AddInfoToBox(_box.Box, pointProject, TitleMarkers(), false, 3);

            pointProject = new Point(OriginX, LegendY);
            AddInfoToBox(_box.Box, pointProject, VerticalTitles(), false, 4);
            
            //
            // Borde
            //
            XglBox box =
                new XglBox(_box.Box, new Point(LegendX + LegendY, 0),
                    new System.Drawing.Size(_box.Box.Width - LegendX + LegendY, Screen.PrimaryScreen.WorkingArea.Height),
                        _box.Box.Parameters.BackColor);
        }

        /// <summary>
        /// The starting y here is 20 rather than LegendY. The shield block and the value block are
        /// stacked under the legend.
        /// </summary>
        private void ShowShieldingLegend()
        {
            Point pointProject = new Point(LegendX, 20);

            //Color Legend
            List<XglLegendItem> legendItems = new List<XglLegendItem>();

            // Only the LIMITS colour code builds range items. With any other code the legend gets
            // an empty item list and shows no colours.
            if (_god.Properties.Gui.Shield.ColCode == ColorCode.LIMITS)
            {
                // The list is cleared before these labels are added, because the range builder
                // reads them by position from the start of the list.
                _legendLabels.Clear();
                // The three labels are consumed by BuildLegendItemsFromRanges in ascending index
                // order, one per range taken by descending Max. The first label therefore goes to
                // the highest range.
                _legendLabels.Add(((MainApplication)_god).O.O(GDN.O(17878)));
                _legendLabels.Add(((MainApplication)_god).O.O(GDN.O(35593)) + GDN.O(310912) + ((MainApplication)_god).O.O(GDN.O(13655)) + GDN.O(34727));
                _legendLabels.Add(((MainApplication)_god).O.O(GDN.O(17901)));
                legendItems = BuildLegendItemsFromRanges(_box.Ccap, false);
            }

            db.ProjectInfo currentProject = YB.krv(_god);

            //
            // Project
            //
            AddInfoToBox(_box.Box, pointProject, Titles(currentProject.Name), true, 0);

            if (_god.Properties.Gui.Shield.ColCode == ColorCode.LIMITS)
            {
                // The extra 30 pixels under the title apply only when a limits legend is drawn.
                pointProject.Y += 30;
            }

            //
            // Color legend
            //
            XglLegend legend =
                new XglLegend(new XglLegendParameters {
                    DBox = _box.Box,
                    Items = legendItems,
                    Position = pointProject,
                    Font = _box.Font,
                    HAlignR = true,
                    VAlignB = false,
                    LSpace =  1.0,
                    Shape = LegendBoxShape.NoneDiagonalLineEffect });
            legend.Order = 1;
            _box.Box.Legend = legend;
            // The legend's height plus 10 moves the pointer to the shield info block.
            pointProject.Y += legend.Height + 10;

            //
            // General info
            //
            int nextY = AddInfoToBox(_box.Box, pointProject, BuildShieldInfo(), true, false, true, 0);

            // BuildShieldInfo is built a second time here to count the rows of its first column.
            // Each row takes 13 pixels plus one extra row; for example, 6 rows move y by (6 + 1) *
            // 13 = 91.
            pointProject.Y += ((BuildShieldInfo()[0].Count()) + 1) * 13;
            AddInfoToBox(_box.Box, pointProject, BuildValuesInfo(), true, false, true, 0);

            //
            // Titles
            //
            pointProject = TitlePosition(LegendX, LegendY);
            AddInfoToBox(_box.Box, pointProject, TitleMarkers(), false, 0);

            pointProject = new Point(OriginX, LegendY);
            AddInfoToBox(_box.Box, pointProject, VerticalTitles(), false, 0);

            //
            // Borde
            //
            XglBox box =
                new XglBox(_box.Box, new System.Drawing.Point(LegendX + LegendY, 0),
                    new System.Drawing.Size(_box.Box.Width - LegendX + LegendY, Screen.PrimaryScreen.WorkingArea.Height),
                        _box.Box.Parameters.BackColor);
        }

        /// <summary>
        /// This layout adds only a header, the titles and the border. It sets no legend on the box,
        /// and ShowLegend clears only Infos.
        /// </summary>
        private void ShowFrecuencyLegend()
        {

            //Color Legend
            List<XglLegendItem> legendItems = BuildLegendItemsFromRanges(_box.Ccap, false);

            db.ProjectInfo currentProject = YB.krv(_god);

            //
            // Project
            //
            Point pointProject = new Point(LegendX, LegendY);

            // BuildProjectHeader returns an empty list, so this info holds no lines. It still
            // becomes Infos[0], and its height places the titles below.
            AddInfoToBox(_box.Box, pointProject, BuildProjectHeader(currentProject.Name), true, 0);

            // The titles go 10 pixels under the header block added just above.
            pointProject = new Point(LegendX, LegendY + _box.Box.Infos[0].Height + 10);
            AddInfoToBox(_box.Box, pointProject, Titles(currentProject.Name), true, 0);

            //
            // Titles
            //
            pointProject = TitlePosition(LegendX, LegendY);
            AddInfoToBox(_box.Box, pointProject, TitleMarkers(), false, 0);

            pointProject = new Point(OriginX, LegendY);
            AddInfoToBox(_box.Box, pointProject, VerticalTitles(), false, 0);

            //
            // Borde
            //
            XglBox box =
                new XglBox(_box.Box, new System.Drawing.Point(LegendX + LegendY, 0),
                    new System.Drawing.Size(_box.Box.Width - LegendX + LegendY, Screen.PrimaryScreen.WorkingArea.Height),
                        _box.Box.Parameters.BackColor);

        }

        /// <summary>
        /// The layout follows Biot-Savart, but with limit labels chosen from the name of the kind.
        /// The legend's vertical alignment depends on the colour code.
        /// </summary>
        private void ShowHotSpotLegend()
        {
            // The reference is stored in the field, so it stays set after this method returns.
            // GetReference returns null for kinds it does not handle.
            _reference = GetReference(_box.XgsLabKind);

            int nextY;
            // The kind is compared as its enum name text. Contains matches a fragment anywhere in
            // that name.
            string kind = _box.XgsLabKind.ToString();

            if (_box.DebugLabels == null)
            {
                // The item builders read DebugLabels.Count, so the list is created here when it is
                // missing.
                _box.DebugLabels = new List<object>();
            }

            // Clearing first keeps labels from an earlier draw out of this legend. If the kind's
            // name matches neither fragment, the list stays empty.
            _legendLabels.Clear();

            if (_box.ColCode == ColorCode.LIMITS)
            {
                if (kind.Contains(GDN.O(311220)))
                {
                    // Three labels are added per kind, one for each range from the highest Max
                    // down. BuildLegendItemsFromRanges indexes them in LIMITS mode.
                    _legendLabels.Add(GDN.O(311227));
                    _legendLabels.Add(((MainApplication)_god).O.O(GDN.O(311236)));
                    _legendLabels.Add(GDN.O(311259));
                }
                else if (kind.Contains(GDN.O(311268)))
                {
                    _legendLabels.Add(GDN.O(311275));
                    _legendLabels.Add(((MainApplication)_god).O.O(GDN.O(311284)));
                    _legendLabels.Add(GDN.O(311307));
                }
            }

            List<XglLegendItem> items = BuildLegendItemsFromRanges(_box.Ccap, false);

            Point point = new Point(LegendX, LegendY);
            AddInfoToBox(_box.Box, point, BuildCaptionInfo(), false, false, true, 0);

            point = new Point(LegendX, LegendY + _box.Box.Infos[0].Height);
            // VAlignB is true unless the colour code is LIMITS, so range values and limit labels
            // align differently.
            XglLegend legend =
                new XglLegend(new XglLegendParameters {
                    DBox = _box.Box,
                    Items = items,
                    Position = point,
                    Font = _box.Font,
                    HAlignR = true,
                    VAlignB = _box.ColCode != ColorCode.LIMITS,
                    LSpace =  1.3,
                    Shape = LegendBoxShape.NoneDiagonalLineEffect });
            legend.Order = 1;
            _box.Box.Legend = legend;
            // The 10-pixel gap places the value block; the project block below is placed again
            // from Infos[0] and the legend height.
            point.Y += legend.Height + 10;

            nextY = AddInfoToBox(_box.Box, point, BuildValuesInfo(), true, false, true, 0);

            // This position ignores the 10-pixel gap above and uses nextY * 16 for the value rows.
            point = new Point(LegendX, LegendY + _box.Box.Infos[0].Height + legend.Height + (nextY * 16));
            int nextPos = AddInfoToBox(_box.Box, point, ProjectInfos(), false, false, true, 0);

            point = TitlePosition(LegendX, LegendY);

            AddInfoToBox(_box.Box, point, TitleMarkers(), false, 4);

            point = new Point(OriginX, LegendY);
            AddInfoToBox(_box.Box, point, VerticalTitles(), false, -1);

            XglBox box =
                new XglBox(_box.Box, new Point(LegendX + LegendY, 0),
                    new System.Drawing.Size(_box.Box.Width - LegendX + LegendY, Screen.PrimaryScreen.WorkingArea.Height),
                        _box.Box.Parameters.BackColor);
        }

        private void ShowProAcTvExtraLoopLegend()
        {
            #region <Variables>

            int nextY;
            // The line spacing stays 1.0 when no caption block goes above the legend. It becomes
            // 1.3 when one does.
            double lineSpace = 1.0;

            _reference = GetReference(_box.XgsLabKind);

            string tipoReferencia;
            string tipoParametro;
            string tipo;
            // All labels are fetched before the kind is checked, so every lookup runs even when
            // the method returns early.
            string noLimits = ((MainApplication)_god).O.O(GDN.O(310921));
            string tvReferenceLimit2 = ((MainApplication)_god).O.O(GDN.O(310944));
            string tvLimit2 = ((MainApplication)_god).O.O(GDN.O(310967));
            string tvReferenceLimit1 = ((MainApplication)_god).O.O(GDN.O(310990));
            string tvLimit1 = ((MainApplication)_god).O.O(GDN.O(311013));
            string stReferenceLimit1 = ((MainApplication)_god).O.O(GDN.O(311036));
            string stReferenceLimit2 = ((MainApplication)_god).O.O(GDN.O(311059));
            string stLimit1 = ((MainApplication)_god).O.O(GDN.O(311082));
            string stLimit2 = ((MainApplication)_god).O.O(GDN.O(311105));
            string tfParameterLimit1 = ((MainApplication)_god).O.O(GDN.O(311128));
            string tfParameterLimit2 = ((MainApplication)_god).O.O(GDN.O(311151));
            string parameterLimit1 = ((MainApplication)_god).O.O(GDN.O(311174));
            string parameterLimit2 = ((MainApplication)_god).O.O(GDN.O(311197));

            #endregion

            #region <Parameters List>
            
            _legendLabels.Clear();
            // ACTT, ACTW and any kind not listed return before anything is drawn. The Infos that
            // ShowLegend cleared then stay empty.
            switch (_box.XgsLabKind)
            {
                case EnumerationGraph.ACTT_DC:
                case EnumerationGraph.ACTW_DC:
                    return;

                    //ACTV
                case EnumerationGraph.ACTV_DC:

                    // LimitsSelection 1 or 2 picks the matching label, and any other value gives
                    // the no-limits text. For example, selection 2 on ACTV adds tvReferenceLimit2,
                    // tvLimit2 and parameterLimit2, in that order.
                    if (_limits[0].LimitsSelection == 1)
                    {
                        tipoReferencia = tvReferenceLimit1;
                    }
                    else if (_limits[0].LimitsSelection == 2)
                    {
                        tipoReferencia = tvReferenceLimit2;
                    }
                    else
                    {
                        tipoReferencia = noLimits;
                    }
                    if (_limits[0].LimitsSelection == 1)
                    {
                        tipoParametro = parameterLimit1;
                    }
                    else if (_limits[0].LimitsSelection == 2)
                    {
                        tipoParametro = parameterLimit2;
                    }
                    else
                    {
                        tipoParametro = noLimits;
                    }
                    if (_limits[0].LimitsSelection == 1)
                    {
                        tipo = tvLimit1;
                    }
                    else if (_limits[0].LimitsSelection == 2)
                    {
                        tipo = tvLimit2;
                    }
                    else
                    {
                        tipo = noLimits;
                    }
                    _legendLabels.Add(tipoReferencia);
                    _legendLabels.Add(tipo);
                    _legendLabels.Add(tipoParametro);
                    break;

                    //ACST
                case EnumerationGraph.ACST_DC:
                case EnumerationGraph.ACTY_DC:

                    // ACST and ACTY add two labels, reference then limit, so their scale should
                    // have two ranges for the range builder.
                    if (_limits[0].LimitsSelection == 1)
                    {
                        tipoReferencia = stReferenceLimit1;
                    }
                    else if (_limits[0].LimitsSelection == 2)
                    {
                        tipoReferencia = stReferenceLimit2;
                    }
                    else
                    {
                        tipoReferencia = noLimits;
                    }
                    if (_limits[0].LimitsSelection == 1)
                    {
                        tipo = stLimit1;
                    }
                    else if (_limits[0].LimitsSelection == 2)
                    {
                        tipo = stLimit2;
                    }
                    else
                    {
                        tipo = noLimits;
                    }
                    _legendLabels.Add(tipoReferencia);
                    _legendLabels.Add(tipo);
                    break;

                    //ACTF
                case EnumerationGraph.ACTF_DC:
                case EnumerationGraph.ACBF_DC:

                    // ACTF and ACBF add the parameter label before the limit label, which is the
                    // reverse of the ACTV order.
                    if (_limits[0].LimitsSelection == 1)
                    {
                        tipoParametro = tfParameterLimit1;
                    }
                    else if (_limits[0].LimitsSelection == 2)
                    {
                        tipoParametro = tfParameterLimit2;
                    }
                    else
                    {
                        tipoParametro = noLimits;
                    }
                    if (_limits[0].LimitsSelection == 1)
                    {
                        tipo = parameterLimit1;
                    }
                    else if (_limits[0].LimitsSelection == 2)
                    {
                        tipo = parameterLimit2;
                    }
                    else
                    {
                        tipo = noLimits;
                    }
                    _legendLabels.Add(tipoParametro);
                    _legendLabels.Add(tipo);
                    break;

                default:
                    return;
            }
 
            #endregion

            #region <Color legend>
            //Color Legend
            List<XglLegendItem> legendItems = BuildLegendItemsFromRanges(_box.Ccap, false);
            // ACST and ACTF add no caption, so their legend starts at (200, 10) and Infos[0] is
            // the value block added later.
            Point pointExample = new Point(LegendX, LegendY);

            // ACTV uses the interval caption, which puts the scale label and its value in separate
            // columns.
            if (_box.XgsLabKind == EnumerationGraph.ACTV_DC)
            {
                int captionLines = AddInfoToBox(_box.Box, pointExample, BuildCaptionIntervalInfo(), true, false, true, 0);
                pointExample = new Point(LegendX, LegendY + _box.Box.Infos[0].Height + 10);
                lineSpace = 1.3;
            }
            // ACTY and ACBF use the full caption block, whose height moves the legend down by that
            // height plus 10.
            if (_box.XgsLabKind == EnumerationGraph.ACTY_DC ||
                _box.XgsLabKind == EnumerationGraph.ACBF_DC)
            {
                int captionLines = AddInfoToBox(_box.Box, pointExample, BuildCaptionInfo(), false, false, true, 0);
                pointExample = new Point(LegendX, LegendY + _box.Box.Infos[0].Height + 10);
                lineSpace = 1.3;
            }

            XglLegend legend =
                new XglLegend(new XglLegendParameters {
                    DBox = _box.Box,
                    Items = legendItems,
                    Position = pointExample,
                    Font = _box.Font,
                    HAlignR = true,
                    VAlignB = _box.ColCode != ColorCode.LIMITS,
                    LSpace = lineSpace,
                    Shape = LegendBoxShape.NoneDiagonalLineEffect });
            legend.Order = 1;
            _box.Box.Legend = legend;

            // The value block starts at the legend's bottom edge and keeps the legend's x, which
            // may sit below a caption.
            pointExample = new Point(pointExample.X, pointExample.Y + legend.Height);
       
            #endregion

            #region <Lista 1>

            nextY = AddInfoToBox(_box.Box, pointExample, BuildValuesInfo(), true, false, true, 2);

            // The project block is placed from Infos[0], which is the caption when one was added
            // and otherwise the legend-level block.
            pointExample = new Point(LegendX, LegendY + _box.Box.Infos[0].Height + legend.Height + (nextY * 16));
            int nextPos = AddInfoToBox(_box.Box, pointExample, ProjectInfos(), false, false, true, 0);
            #endregion

            #region <Lista 2>
            pointExample = TitlePosition(LegendX, LegendY);
            AddInfoToBox(_box.Box, pointExample, TitleMarkers(), false, 0);

            pointExample = new Point(OriginX, LegendY);
            AddInfoToBox(_box.Box, pointExample, VerticalTitles(), false, -1);
            #endregion

            XglBox box =
                new XglBox(_box.Box, new System.Drawing.Point(LegendX + LegendY, 0),
                    new System.Drawing.Size(_box.Box.Width - LegendX + LegendY, Screen.PrimaryScreen.WorkingArea.Height),
                        _box.Box.Parameters.BackColor);
        }

        #endregion

        #region [ Private Methods ]

        /// <summary>
        /// Position of the titles
        /// </summary>
        private Point TitlePosition(int X, int Y)
        {
            // Shifts an anchor 20 left and 15 down; for example, (200, 10) becomes (180, 25).
            return new Point(X - 20, Y + 15);
        }

        /// <summary>
        /// Gets the reference of the graph
        /// </summary>
        /// <param name="type"></param>
        private LUX GetReference(EnumerationGraph type)
        {

            // The result stays null for ACBF and for every kind not listed. Code that reads
            // _reference must handle null for those kinds.
            LUX gres = null;

            String refe;
            Complex refva;

            db.GPRItems item1 = null;
            // The result items list is passed to BVN.O, which fills item1 through ref.
            List<db.GPRItems> glist1 = _god.Results.gef;

            switch (type)
            {
                case EnumerationGraph.ACTV_DC:
                    // The first BVN.O call returns the reference name and sets item1. The second
                    // call reads the reference value from that item, so the order of the two calls
                    // matters.
                    refe = BVN.O(_god, ref item1, glist1, _god.Properties.Gui.AcTV, EnumACTSVRes.TOTAL);
                    refva = BVN.O(item1, _god.Properties.Gui.AcTV);

                    gres = new LUX {
                        Reference = refe,
                        RefValue = refva
                    };
                    break;
                // ACST and ACTY build the reference exactly as ACTV does.
                case EnumerationGraph.ACST_DC:
                case EnumerationGraph.ACTY_DC:
                    refe = BVN.O(_god, ref item1, glist1, _god.Properties.Gui.AcTV, EnumACTSVRes.TOTAL);
                    refva = BVN.O(item1, _god.Properties.Gui.AcTV);
                    gres = new LUX {
                        Reference = refe,
                        RefValue = refva
                    };
                    break;
                case EnumerationGraph.ACBF_DC:
                    break;
            }

            return gres;

        }

        /// <summary>
        /// Create a group of items to input into the legend
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private List<XglLegendItem> BuildLegendItemsFromRanges(ColorScale info, bool alignTextRight = false)
        {
            List<XglLegendItem> items = new List<XglLegendItem>();
            int index = 0;
            // The plot type decides whether range bounds are passed to XL.AN as logarithmic.
            UF unit = _box.Parameters.PlotType;

            #region <Caption>
            string text = _box.Parameters.Caption;
            #endregion

            // Ranges are sorted from the highest Max down, so the legend reads top to bottom from
            // large to small. First throws if the scale has no ranges.
            var itemsList =
                (from f in info.Ranges
                 orderby f.Max descending
                 select f).ToList();

            var first = itemsList.First();

            // In the GRAPH module no items are added and the list comes back empty.
            if (_god.Module != XGSLabModule.GRAPH)
            {
                // Outside LIMITS mode, the first item has no colour and carries the top range's
                // Max. Each range then adds its Min, so N ranges give N + 1 items. For example,
                // ranges 0-10 and 10-20 give "20", "10" (colour of 10-20) and "0" (colour of
                // 0-10).
                if (_box.ColCode != ColorCode.LIMITS)
                {
                    text = XL.O<double>(XL.AN(first.Max, unit == UF.LOGARITHMIC), 4);
                    items.Add(new XglLegendItem {
                        Color = Color.Empty,
                        Text = text,
                        AlignText = alignTextRight });
                }

                foreach (KR range in itemsList)
                {
                    if (_box.ColCode != ColorCode.LIMITS)
                    {
                        text = XL.O<double>(XL.AN(range.Min, unit == UF.LOGARITHMIC), 4);
                    }
                    else
                    {
                        // In LIMITS mode each range takes _legendLabels[index]. The labels list
                        // needs at least as many entries as there are ranges.
                        text = _legendLabels[index];
                    }
                    // The index advances in both modes, and only the LIMITS mode reads it.
                    index++;
                    items.Add(new XglLegendItem {
                        Color = range.Color,
                        Text = text,
                        AlignText = alignTextRight });
                }
            }

            return items;

        }

        /// <summary>
        /// Creates the proper legend depending on the module and data
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private List<XglLegendItem> BuildLegendItemsDC(ColorScale info, UF unit = UF.LINEAR)
        {
            List<XglLegendItem> items = new List<XglLegendItem>();

            //****************************************************
            // 1. Order by ascending max value in each legend item
            //****************************************************
            var itemsList =
                (from f in info.Ranges
                 orderby f.Max
                 select f).ToList();


            // Ranges are taken in ascending order of Max here, the reverse of the other builders.
            var first = itemsList.First();
            int index = 0;

            // With at least as many ranges as labels, only the first DebugLabels.Count ranges get
            // an item. For example, 4 ranges and 3 labels give 3 items.
            while (index < itemsList.Count())
            {
                //
                // Has as many description labels as position must
                //
                if (itemsList.Count() >= _box.DebugLabels.Count)
                {
                    if (index <= _box.DebugLabels.Count - 1)
                    {
                        items.Add(new XglLegendItem {
                            Color = itemsList[index].Color,
                            Text = (string)_box.DebugLabels[index] });
                    }
                }
                //
                // Otherwise can be less than necesary
                //
                else if (index < itemsList.Count() - 1 || _god.Module == XGSLabModule.CHART)
                {
                    items.Add(new XglLegendItem {
                        Color = itemsList[index].Color,
                        Text = (string)_box.DebugLabels[index] });
                }
                else
                {
                    items.Add(new XglLegendItem {
                        Color = Color.Empty,
                        Text = ((MainApplication)_god).O.O(GDN.O(96829)) });
                }
                index++;
            }

            // The two fixed items are always appended after the range items, orange first and then
            // red.
            items.Add(new XglLegendItem {
                Color = Color.DarkOrange,
                Text = ((MainApplication)_god).O.O(GDN.O(35593)) });
            items.Add(new XglLegendItem {
                Color = Color.Red,
                Text = ((MainApplication)_god).O.O(GDN.O(167209)) });

            return items;

        }

        /// <summary>
        /// Create a group of items to input into the legend
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private List<XglLegendItem> BuildLegendItemsANomalyMAp(ColorScale info, UF unit = UF.LINEAR)
        {
            List<XglLegendItem> items = new List<XglLegendItem>();
            var itemsList =
                (from f in info.Ranges
                 orderby f.Max descending
                 select f).ToList();

            var first = itemsList.First();

            // Range positions are found with IndexOf in the descending order. Ranges past the
            // label count get no item, so 6 ranges with 4 labels give 4 items.
            foreach (KR range in itemsList)
            {
                if (itemsList.IndexOf(range) < _box.DebugLabels.Count)
                {
                    items.Add(new XglLegendItem {
                        Color = range.Color,
                        Text = (string)_box.DebugLabels[itemsList.IndexOf(range)]
                    });
                }
            }

            return items;
        }

        /// <summary>
        /// Create a group of items to input into the legend
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private List<XglLegendItem> BuildGRXlegendItems(ColorScale info, UF unit = UF.LINEAR)
        {
            // Ranges keep their stored order, and the loop starts at index 1. Range 0 never gets
            // an item, and range i takes label i - 1.
            List<XglLegendItem> items = new List<XglLegendItem>();
            List<KR> itemsList = info.Ranges.ToList();

            int index = 1;

            while (index < itemsList.Count())
            {
                // With more ranges than labels, ranges 1 to DebugLabels.Count are labelled. For
                // example, 5 ranges and 3 labels give ranges 1, 2 and 3 with labels 0, 1 and 2.
                if (itemsList.Count() > _box.DebugLabels.Count)
                {
                    if (index <= _box.DebugLabels.Count)
                    {
                        items.Add(new XglLegendItem {
                            Color = itemsList[index].Color,
                            Text = (string)_box.DebugLabels[index-1] });
                    }
                }
                else if (index < itemsList.Count() - 1)
                {
                    items.Add(new XglLegendItem {
                        Color = itemsList[index].Color,
                        Text = (string)_box.DebugLabels[index-1] });
                }
                else
                {
                    items.Add(new XglLegendItem {
                        Color = Color.Empty,
                        Text = ((MainApplication)_god).O.O(GDN.O(96829)) });
                }
                index++;
            }

            return items;
        }

        /// <summary>
        /// Add info to the graph
        /// </summary>
        /// <param name="DBox"></param>
        /// <param name="point"></param>
        /// <param name="text"></param>
        /// <param name="topTitle"></param>
        /// <param name="order"></param>
        private void AddInfoToBox(XglDrawBox DBox, Point point, string text, bool topTitle = true, int order = 0)
        {
            // The text uses the box font's family at a fixed 8-point size.
            Font font = new Font(_box.Font.FontFamily, 8);

            System.Drawing.Size size = TextRenderer.MeasureText(text, font);

            // X is forced to 40 whatever the caller passed, so only the caller's Y counts.
            // GdiPosition then becomes (40 - 200, Y) = (-160, Y).
            point.X = 40;

            XglInfo info = new XglInfo(DBox, point, font, false, 0.9);
            info.AlignTop = topTitle;
            info.GdiPosition = new Point(point.X - LegendX, point.Y);
            info.Order = order;

            info.Items.Add(new XglInfoTextItem(text, Color.Transparent, font));

            // The info is added to _box.Box.Infos, not to DBox's list. Callers in this class pass
            // _box.Box, so both refer to the same box.
            _box.Box.Infos.Add(info);
        }

        /// <summary>
        /// Builds a list of strings for the caption info legend
        /// </summary>
        /// <returns></returns>
        private List<List<string>> BuildCaptionInfo()
        {
            // The result holds two parallel columns, labels and values. Each row added to list
            // gets a matching empty entry in list2, so both columns stay the same length.
            List<List<string>> result = new List<List<string>>();
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();

            string antena = "";
            string mts = GDN.O(9023);
            string scantype = "";
            string k1 = "";
            string spa = "";

            List<string> list3 = new List<string>();
            list3.Clear();
            // Each string VL.O returns for the upper-cased caption becomes one row, with an empty
            // value.
            list3.AddRange(VL.O(_box.Parameters.Caption.ToUpper(), 25, true));

            foreach (string item in list3)
            {
                list.Add(item);
                list2.Add("");
            }

            // The unit row and the scan row appear only outside LIMITS mode and outside the GRAPH
            // module.
            if (_box.ColCode != ColorCode.LIMITS)
            {
                if (_god.Module != XGSLabModule.GRAPH)
                {
                    // The unit suffix starts as the metric text and is swapped for the other one
                    // when the box is not metric.
                    if (!_box.IsMetric)
                    {
                        mts = GDN.O(9030);
                    }

                    list.Add(((MainApplication)_god).O.O(GDN.O(311366)) + GDN.O(3360) + _box.Parameters.LabelUnit + GDN.O(3388) + mts);
                    list2.Add("");

                    // Only MarkN15, MarkP15 and Integrity set an antenna name. Other values leave
                    // it empty, but the separator and direction are still appended.
                    switch (_box.Parameters.NumPartShowed)
                    {
                        case NumParts.MarkN15:
                            antena = ((MainApplication)_god).O.O(GDN.O(75652));
                            break;
                        case NumParts.MarkP15:
                            antena = ((MainApplication)_god).O.O(GDN.O(311389));
                            break;
                        case NumParts.Integrity:
                            antena = ((MainApplication)_god).O.O(GDN.O(311412));
                            break;
                    }

                    // The separator is added after the antenna name, and again after Dir when Dir
                    // is set. For example, MarkN15 with Dir "X" and a LINEAR plot gives name +
                    // separator + "X" + separator + linear text.
                    if (_box.Parameters.NumPartShowed != NumParts.GPR)
                    {
                        antena += GDN.O(142373);
                    }

                    if (_box.Parameters.Dir != "")
                    {
                        antena += _box.Parameters.Dir;
                    }

                    // Plot types other than LINEAR and LOGARITHMIC leave scantype empty, so no
                    // scan text is appended.
                    if (_box.Parameters.PlotType == UF.LINEAR)
                    {
                        scantype = ((MainApplication)_god).O.O(GDN.O(233952));
                    }
                    if (_box.Parameters.PlotType == UF.LOGARITHMIC)
                    {
                        scantype = ((MainApplication)_god).O.O(GDN.O(233975));
                    }

                    if (_box.Parameters.NumPartShowed != NumParts.GPR)
                    {
                        if (_box.Parameters.Dir != "")
                        {
                            antena += GDN.O(142373);
                        }
                    }

                    if (scantype != "")
                    {
                        antena += scantype;
                    }

                    list.Add(antena);
                    list2.Add("");
                }
            }

            // Both Biot-Savart modules add a row with _god.VN, formatted to 4 places.
            if (_god.Module == XGSLabModule.CBIOSAVART || _god.Module == XGSLabModule.CBIOSAVARTZ)
            {

                spa = XL.O(((MainApplication)_god).O.O(GDN.O(89107)), 20) + GDN.O(311435) + XL.O<double>(_god.VN, 4);

                list.Add(spa);
                list2.Add("");
            }

            // The factor row appears only when IN differs from exactly 1.0. Label and value share
            // one string in this block.
            if (_god.IN != 1.0)
            {
                k1 = XL.O(((MainApplication)_god).O.O(GDN.O(311450)), 20) + GDN.O(3360) + XL.O<double>(_god.IN, 4);
                list.Add(k1);
                list2.Add("");
            }

            // A blank row closes the block and separates it from the next one.
            list.Add("");
            list2.Add("");
            result.Add(list);
            result.Add(list2);
            return result;
        }

        private List<List<string>> BuildCaptionIntervalInfo()
        {
            List<List<string>> result = new List<List<string>>();
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();

            List<string> list3 = new List<string>();
            list3.Clear();
            list3.AddRange(VL.O(_box.Parameters.Caption.ToUpper(), 25, true));
            foreach (string item in list3)
            {
                list.Add(item);
                list2.Add("");
            }

            // Here the factor label and its value go into separate columns, unlike
            // BuildCaptionInfo, which joins them in one row.
            if (_god.IN != 1.0)
            {
                list.Add(XL.O(((MainApplication)_god).O.O(GDN.O(311450)), 20));
                list2.Add(XL.O<double>(_god.IN, 4));
            }

            result.Add(list);
            result.Add(list2);
            return result;
        }

        /// <summary>
        /// Builds a list of strings for the titles
        /// </summary>
        /// <returns></returns>
        private List<string> Titles(string name)
        {

            List<string> list = new List<string>();
            string caption = _box.Parameters.Caption;
            string antena = "";

            // The antenna name is used only in the scale row below. Its localized lookups differ
            // from those in BuildCaptionInfo for MarkP15 and Integrity.
            switch (_box.Parameters.NumPartShowed)
            {
                case NumParts.MarkN15:
                    antena = ((MainApplication)_god).O.O(GDN.O(75652));
                    break;
                case NumParts.MarkP15:
                    antena = ((MainApplication)_god).O.O(GDN.O(66766));
                    break;
                case NumParts.Integrity:
                    antena = ((MainApplication)_god).O.O(GDN.O(66789));
                    break;
            }

            List<string> list2 = VL.O(name, 28, true);
            // list2 is cleared right after being built from the name, so the rows come from the
            // caption alone.
            list2.Clear();
            list2.AddRange(VL.O(_box.Parameters.Caption.ToUpper(), 25, true));

            foreach (string item in list2)
            {
                list.Add(item);
            }

            // The unit and scale rows appear only when LabelUnit is set. The second row is chosen
            // by plot type, and HOTSPOT uses the logarithmic text.
            if (_box.Parameters.LabelUnit != "")
            {
                caption = ((MainApplication)_god).O.O(GDN.O(311366)) + GDN.O(5807) + _box.Parameters.LabelUnit;

                list.Add(caption);

                if (_box.Parameters.PlotType == UF.LINEAR)
                {
                    caption = ((MainApplication)_god).O.O(GDN.O(311473)) + GDN.O(36408) + antena;
                }
                if (_box.Parameters.PlotType == UF.LOGARITHMIC || _box.Parameters.PlotType == UF.HOTSPOT)
                {
                    caption = ((MainApplication)_god).O.O(GDN.O(311496)) + GDN.O(36408) + antena;
                }
                list.Add(caption);
            }
            return list;
        }

        /// <summary>
        /// Builds a list of strings for the project info legend
        /// </summary>
        /// <returns></returns>
        private List<List<string>> ProjectInfos()
        {
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();

            // The project block starts with a blank row, followed by the scan values.
            AddProjectValues(list, list2);

            return new List<List<string>>() { list, list2 };
        }

        /// <summary>
        /// Add reference values
        /// </summary>
        private void AddReferenceInfo(List<string> list, List<string> list2)
        {
            // ACTV lists up to 10 point aliases, and the other kinds up to 5, before the overflow
            // marker.
            int maxPoints;

            if (_box.XgsLabKind == EnumerationGraph.ACTV_DC)
            {
                maxPoints = 8;
            }
            else
            {
                maxPoints = 3;
            }

            list.Add("");
            list2.Add("");

            list.Add(((MainApplication)_god).O.O(GDN.O(311887)) + GDN.O(3360));
            // The reference name goes through XL.AN with 9 and a fixed text. The reference must be
            // non-null here.
            list2.Add(XL.AN(_reference.Reference, 9, GDN.O(177841)));

            // Magnitude and phase rows are added only when the reference name matches neither of
            // the two localized texts.
            if (_reference.Reference != ((MainApplication)_god).O.O(GDN.O(302666)))
            {
                if (_reference.Reference != ((MainApplication)_god).O.O(GDN.O(95438)))
                {
                    list.Add(((MainApplication)_god).O.O(GDN.O(67605)) + GDN.O(67637));
                    list2.Add(XL.O<double>(_reference.RefValue.Magnitude, 4));
                    list.Add(((MainApplication)_god).O.O(GDN.O(15640)) + GDN.O(64636));
                    list2.Add(XL.NN(XL.O(_reference.RefValue.Phase)).ToString(HFX.CJ));
                }
            }

            if (_god.Properties.Gui.AcTV.IsAllElements)
            {
                AddTopLimit(ref list, ref list2, _god.Properties.Gui.AcTV.ReachDistAc);

                List<object> fileInfos = BVN.kxb(_god);

                list.Add(((MainApplication)_god).O.O(GDN.O(311910)));

                // Files are listed only when BVN.kxb returns more entries than _god.od holds.
                // Otherwise one fixed text stands for all of them.
                if (fileInfos.Count > _god.od.Count)
                {
                    foreach (string file in _god.od)
                    {
                        list2.Add(XL.AN(file, 9, GDN.O(177841)));
                        // Each file after the first adds an empty label, so the label column stays
                        // level with the value column.
                        if (_god.od.IndexOf(file) > 0)
                        {
                            list.Add("");
                        }
                        // At index 9 a marker row is added and the loop stops, so 10 file names
                        // are shown at most.
                        if (_god.od.IndexOf(file) > 8)
                        {
                            list2.Add(GDN.O(7398));
                            list.Add("");
                            break;
                        }
                    }
                }
                else
                {
                    list2.Add(((MainApplication)_god).O.O(GDN.O(311933)));
                }
            }
            if (_god.Properties.Gui.AcTV.IsAllPoints)
            {
                list.Add(((MainApplication)_god).O.O(GDN.O(311956)) + GDN.O(3360));

                if (_god.Results.gef.Count > _god.Properties.Gui.GprsAcSubset.Count)
                {
                    foreach (db.GPRItems gpr in _god.Properties.Gui.GprsAcSubset)
                    {
                        list2.Add(XL.AN(gpr.Alias, 9, GDN.O(177841)));

                        // The alias at index maxPoints + 1 is still added before the marker. With
                        // maxPoints 3 that is 5 aliases; with 8 it is 10.
                        if (_god.Properties.Gui.GprsAcSubset.IndexOf(gpr) > maxPoints)
                        {
                            list2.Add(GDN.O(7398));
                            list.Add("");
                            break;
                        }
                    }
                }
                else
                {
                    list2.Add(((MainApplication)_god).O.O(GDN.O(311933)));
                }
            }
        }

        /// <summary>
        /// Add Values of Scan
        /// </summary>
        private void AddProjectValues(List<string> list, List<string> list2)
        {
            list.Add("");
            list2.Add("");
            AddScanValues(ref list, ref list2);
        }

        private List<string> BuildProjectHeader(string name)
        {
            // The header is always an empty list, so the Frecuency layout's first info has no
            // text.
            return new List<string>();
        }

        private List<string> TitleMarkers()
        {
            // The title markers are a single entry, HFX.VN.
            return new List<string>() { HFX.VN };
        }

        /// <summary>
        /// Add surface depth 
        /// </summary>
        private void AddSurfaceDepth(ref List<string> list, ref List<string> list2)
        {

            list.Add("");
            list2.Add("");

            // Both branches show the same Z value. Only the label's unit text changes when the box
            // is not metric.
            if (_box.IsMetric)
            {
                list.Add(((MainApplication)_god).O.O(GDN.O(312033)));
                list2.Add(XL.O<double>(_box.Area.OriginAsAbsRef.Z, 4));
            }
            else
            {
                list.Add(((MainApplication)_god).O.O(GDN.O(312033)).Replace(GDN.O(9023), GDN.O(9030)));
                list2.Add(XL.O<double>(_box.Area.OriginAsAbsRef.Z, 4));
            }
        }

        /// <summary>
        /// Add limit for top
        /// </summary>
        private void AddTopLimit(ref List<string> list, ref List<string> list2, double depth)
        {

            list.Add(((MainApplication)_god).O.O(GDN.O(312056)));

            if (!_box.IsMetric)
            {
                // Only the unit text inside the label just added is replaced.
                list[list.Count - 1] = list.Last().Replace(GDN.O(9023), GDN.O(9030));
            }

            // Unlike the surface depth, this depth goes through ImperialConversion.XN with a non-metric flag, so
            // it is converted to match the label.
            list2.Add(XL.O<double>(ImperialConversion.XN(depth, !_box.IsMetric), 4));
        }

        /// <summary>
        /// Add Quantity min and max
        /// </summary>
        private void AddQuantityLimits(ref List<string> list, ref List<string> list2)
        {

            // Both labels are added first, and then the values in the same order: max, then min.
            list.Add(((MainApplication)_god).O.O(GDN.O(312145)) + GDN.O(5807) + _box.Parameters.LabelUnit);
            list.Add(((MainApplication)_god).O.O(GDN.O(312168)) + GDN.O(5807) + _box.Parameters.LabelUnit);

            if (_box.Parameters.PlotType == UF.LINEAR)
            {
                list2.Add(XL.O<double>(_box.Parameters.QuantityMax, 4));
                list2.Add(XL.O<double>(_box.Parameters.QuantityMin, 4));
            }
            else
            {
                // For non-LINEAR plots the stored bounds are treated as base-10 exponents. For
                // example, QuantityMax 3 is shown as 1000.
                list2.Add(XL.O<double>(Math.Pow(10, _box.Parameters.QuantityMax), 4));
                list2.Add(XL.O<double>(Math.Pow(10, _box.Parameters.QuantityMin), 4));
            }
        }

        /// <summary>
        /// Add Quantity min and max
        /// </summary>
        private void AddQuantityRange(ref List<string> list, ref List<string> list2, bool isBottom)
        {

            // isBottom only chooses which pair of labels is used. The values are the same quantity
            // bounds either way.
            if (isBottom)
            {
                list.Add(((MainApplication)_god).O.O(GDN.O(312191)));
                list.Add(((MainApplication)_god).O.O(GDN.O(312214)));
            }
            else
            {
                list.Add(((MainApplication)_god).O.O(GDN.O(312237)));
                list.Add(((MainApplication)_god).O.O(GDN.O(312260)));
            }

            if (_box.Parameters.PlotType == UF.LINEAR)
            {
                list2.Add(XL.O<double>(_box.Parameters.QuantityMax, 4));
                list2.Add(XL.O<double>(_box.Parameters.QuantityMin, 4));
            }
            else
            {
                list2.Add(XL.O<double>(Math.Pow(10, _box.Parameters.QuantityMax), 4));
                list2.Add(XL.O<double>(Math.Pow(10, _box.Parameters.QuantityMin), 4));
            }
        }

        /// <summary>
        /// Add Quantity min and max
        /// </summary>
        private void AddReferenceRange(ref List<string> list, ref List<string> list2, bool isBottom)
        {

            if (isBottom)
            {
                list.Add(((MainApplication)_god).O.O(GDN.O(312283)));
                list.Add(((MainApplication)_god).O.O(GDN.O(312306)));
            }
            else
            {
                list.Add(((MainApplication)_god).O.O(GDN.O(312329)));
                list.Add(((MainApplication)_god).O.O(GDN.O(312352)));
            }
            // The reference range shows the same quantity bounds as AddQuantityRange, converted by
            // 10 to the power for non-LINEAR plots.
            if (_box.Parameters.PlotType == UF.LINEAR)
            {
                list2.Add(XL.O<double>(_box.Parameters.QuantityMax, 4));
                list2.Add(XL.O<double>(_box.Parameters.QuantityMin, 4));
            }
            else
            {
                list2.Add(XL.O<double>(Math.Pow(10, _box.Parameters.QuantityMax), 4));
                list2.Add(XL.O<double>(Math.Pow(10, _box.Parameters.QuantityMin), 4));
            }
        }

        /// <summary>
        /// Add estimated max.
        /// </summary>
        private void AddEstimatedMax(ref List<string> list, ref List<string> list2)
        {

            // The estimated maximum appears only for the DEPH and WEALTH result types, after a
            // blank row.
            if (_god.GResults.Type == ResultsGraphType.DEPH || _god.GResults.Type == ResultsGraphType.WEALTH)
            {

                list.Add("");
                list2.Add("");
                list.Add(((MainApplication)_god).O.O(GDN.O(312375)));
                list2.Add(XL.O<double>(_god.GResults.EstMax, 4));
            }
        }

        /// <summary>
        /// Add small circunf
        /// </summary>
        private void AddSmallCircumference(ref List<string> list, ref List<string> list2)
        {

            // This row appears only for HOLDING_SHOCK results. The metric label is the raw GDN.O
            // text, not a localized lookup.
            if (_god.GResults.Type == ResultsGraphType.HOLDING_SHOCK)
            {

                list.Add("");
                list2.Add("");
                if (_box.IsMetric)
                {
                    list.Add(GDN.O(256559));
                    list2.Add(XL.O<double>(_god.GResults.SmallHoli, 4));
                }
                else
                {
                    list.Add(GDN.O(312398));
                    // The imperial value goes through ImperialConversion.AN, while the metric branch shows
                    // SmallHoli as stored.
                    list2.Add(XL.O<double>(ImperialConversion.AN(_god.GResults.SmallHoli), 4));
                }
            }
        }
        
        /// <summary>
        /// Add Type line
        /// </summary>
        /// <param name="val"></param>
        private void AddLineType(ref List<string> list, ref List<string> list2, bool val = true)
        {

            // The line type row is added only for the ACSV and ACSB kinds, and val picks one of
            // two localized texts.
            if (_box.XgsLabKind == EnumerationGraph.ACSV_DC
                || _box.XgsLabKind == EnumerationGraph.ACSB_DC)
            {
                list.Add("");
                list2.Add("");
                list.Add(((MainApplication)_god).O.O(GDN.O(312415)));
                if (val)
                {
                    list2.Add(((MainApplication)_god).O.O(GDN.O(132564)));
                }
                else
                {
                    list2.Add(((MainApplication)_god).O.O(GDN.O(132618)));
                }
            }
        }

        /// <summary>
        /// Add High Voltage
        /// </summary>
        /// <param name="val"></param>
        private void AddHighVoltage(ref List<string> list, ref List<string> list2, bool val)
        {
            // Unlike AddLineType, this always adds a blank row and a labelled row, with val
            // choosing between the same two texts.
            list.Add("");
            list2.Add("");
            list.Add(((MainApplication)_god).O.O(GDN.O(312438)));
            if (val)
            {
                list2.Add(((MainApplication)_god).O.O(GDN.O(132564)));
            }
            else
            {
                list2.Add(((MainApplication)_god).O.O(GDN.O(132618)));
            }


        }

        /// <summary>
        /// Add Labels
        /// </summary>
        private void AddLabelHeight(List<string> list, List<string> list2, bool val, double value)
        {

            // Nothing is added when val is false. The value is formatted to 2 places and is not
            // converted in either unit branch.
            if (val)
            {
                list.Add("");
                list2.Add("");
                if (_box.IsMetric)
                {
                    list.Add(((MainApplication)_god).O.O(GDN.O(312461)));
                }
                else
                {
                    list.Add(((MainApplication)_god).O.O(GDN.O(312461)).Replace(GDN.O(9023), GDN.O(9030)));
                }
                list2.Add(XL.O<double>(value, 2));
            }
        }

        #endregion
    }
}
