/*
 * Draws a legend: one row per item, each with an optional coloured marker (line, square or
 * rectangle) and optional text. It can draw on the model's screen through a render context or on a
 * GDI Graphics. XglLegendParameters gathers the settings that the first constructor copies; the
 * second constructor takes them directly. The render-context overload places the legend relative
 * to the model's edges, while the Graphics overload starts at GdiPosition and steps the other way.
 * Row height is the font height times the line spacing, cut to three quarters for Rect markers,
 * and GetHeight adds up those rows.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using devDept.Eyeshot;
using devDept.Geometry;
using devDept.Graphics;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Control;
using devDept.Serialization;
using Math = System.Math;
using System;
using devDept.Eyeshot.Translators;
using XglCadLibrary.Utility;
using XglCadLibrary.Entities;
using XglCadLibrary.Controls;
using devDept.Eyeshot.UserStrings;
using System.Resources;
using XglCadLibrary.Editors;
using XglCadLibrary.Forms;
using XglCadLibrary.Makers;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Editors;
using TalsaFen.ModelGl.Makers;

namespace XglCadLibrary
{
    /// <summary>
    /// Default settings are a 9-point Segoe UI font, left alignment, bottom vertical alignment, a
    /// line spacing of 1.3 and square markers.
    /// </summary>
    public class XglLegendParameters
    {
        #region public fields

        public XglDrawBox DBox { get; set; }
        public List<XglLegendItem> Items { get; set; }
        public Point Position { get; set; }
        public Font Font { get; set; } = new Font("Segoe UI", 9);
        public bool HAlignR { get; set; } = false;
        public bool VAlignB { get; set; } = true;
        public double LSpace { get; set; } = 1.3;
        public LegendBoxShape Shape { get; set; } = LegendBoxShape.Square;
        public double Snap { get; set; } = 0;

        #endregion

        public XglLegendParameters()
        {
        }
    }

    public class XglLegend : XglGDI
    {
        #region private fields
        private XglDrawBox dBox;
        private List<XglLegendItem> items;
        private Point position;
        private bool hAlignR = false;
        private bool vAlignB = true;
        /// <summary>
        /// Pixel gap added after every row; it also offsets each marker inside its row.
        /// </summary>
        private int lItemMargin = 1;
        private Font font;
        double lSpace = 1.3;
        LegendBoxShape shape = LegendBoxShape.Square;
        private Point position_gdi;
        private int order;
        private bool visible = true;

        double snap = 1;
        #endregion

        /// <summary>
        /// The Items list reference is stored, not copied, so later changes to that list show up in
        /// the next drawing.
        /// </summary>
        public XglLegend(XglLegendParameters parameters)
        {
            dBox = parameters.DBox;
            items = parameters.Items;
            position = parameters.Position;
            font = parameters.Font;
            hAlignR = parameters.HAlignR;
            vAlignB = parameters.VAlignB;
            lSpace = parameters.LSpace;
            this.shape = parameters.Shape;
            this.snap = parameters.Snap;
        }

        /// <summary>
        /// Here halignr defaults to true, unlike XglLegendParameters; shape stays Square and snap
        /// stays 1.
        /// </summary>
        public XglLegend(XglDrawBox dbox, List<XglLegendItem> litems, Point pt, Font fnt, bool halignr = true, bool valignb = true, double lspace = 1.3)
        {
            dBox = dbox;
            items = litems;
            position = pt;
            font = fnt;
            hAlignR = halignr;
            vAlignB = valignb;
            lSpace = lspace;
        }

        public Point GdiPosition
        {
            get { return position_gdi; }
            set { position_gdi = value; }
        }
        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        /// <summary>
        /// The setter refreshes the CAD model at once, so dBox, its frame and its model must be
        /// non-null before Visible is set.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                dBox.CADFrame.Model.Refresh();
            }
        }

        /// <summary>
        /// One font-height-plus-margin line per item plus half a line; e.g. font height 16 with 3
        /// items gives 17*3 + 8 = 59. Unlike GetHeight, it ignores lSpace and the marker shape.
        /// </summary>
        public int Height
        {
            get
            {
                int margin = font.Height + lItemMargin;
                return margin * items.Count + margin / 2;
            }
        }
        public Point Position
        {
            get { return position; }
        }

        public int Top { get { return position.Y; } }
        public List<XglLegendItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        public void Drawing(RenderContextBase renderContext)
        {
            if (Visible)
            {
                int fontHeight = font.Height;
                // The marker width keeps the full row height, so Rect markers come out wider than
                // tall; e.g. font height 16 and lSpace 1.3 give width 20 and, for Rect, height
                // (int)15.6 = 15.
                int heightRect = (int)(fontHeight * lSpace);
                int itemW = heightRect;
                if (shape == LegendBoxShape.Rect)
                {
                    heightRect = (int)(0.75 * fontHeight * lSpace);
                }
                int margin = fontHeight;
                // Position.X counts from the right edge when hAlignR is set, and from the left
                // edge otherwise; Position.Y is subtracted from the model height, so it counts
                // from the bottom edge.
                int x = hAlignR ? dBox.CADFrame.Model.Width - position.X : position.X;
                int y = dBox.CADFrame.Model.Height - position.Y - heightRect / 2;
                // The text colour is chosen against the viewport's top background colour, so the
                // text stays readable on dark backgrounds.
                Color ctext = dBox.CADFrame.Model.ActiveViewport.Background.TopColor.IsDarkColor() ? Color.White : Color.Black;

                // The wire colour is saved here and restored after the loop, so the last item's
                // colour doesn't carry over into later drawing.
                Color color = renderContext.CurrentWireColor;

                foreach (var item in items)
                {
                    // Items whose colour is Color.Empty draw no marker but still take a row and
                    // may still show text.
                    if (item.Color != Color.Empty)
                    {
                        renderContext.SetColorWireframe(item.Color);

                        // When vAlignB is false, the marker is shifted by half a row height from
                        // the text line.
                        var yc = vAlignB ? y : y - heightRect / 2;
                        RectangleF rect = new RectangleF(x, yc + lItemMargin, itemW, heightRect);
                        switch (shape)
                        {
                            case LegendBoxShape.Line:
                                Point2D p2d_1 = new Point2D(x, yc + lItemMargin + heightRect / 2);
                                Point2D p2d_2 = new Point2D(x + itemW, yc + lItemMargin + heightRect / 2);
                                renderContext.DrawLine(p2d_1, p2d_2);
                                break;
                            case LegendBoxShape.Square:
                                renderContext.DrawQuad(rect);
                                break;
                            case LegendBoxShape.Rect:
                                renderContext.DrawQuad(rect);
                                break;
                        }
                    }
                    if (!string.IsNullOrEmpty(item.Text))
                    {
                        // AlignText places the text at the marker column; otherwise it starts
                        // after the marker plus a gap of one font height.
                        dBox.CADFrame.Model.DrawTextOnScreen(item.AlignText ? x : x + itemW + margin, y, item.Text,
                            font, ctext, Color.Transparent, ContentAlignment.MiddleLeft);
                    }
                    // y decreases by one row plus the margin per item, whereas the Graphics
                    // overload increases y.
                    y -= heightRect + lItemMargin;
                }
                renderContext.SetColorWireframe(color);
            }
        }

        /// <summary>
        /// This overload ignores Visible, uses GdiPosition instead of Position and always draws
        /// black text.
        /// </summary>
        public void Drawing(Graphics g)
        {
            int fontHeight = font.Height;
            int heightRect = (int)(fontHeight * lSpace);
            int itemW = heightRect;
            if (shape == LegendBoxShape.Rect)
            {
                heightRect = (int)(0.75 * fontHeight * lSpace);
            }
            int margin = fontHeight;
            int x = position_gdi.X;
            int y = position_gdi.Y - heightRect / 2;
            Color ctext = Color.Black;

            foreach (var item in items)
            {
                Pen pen = new Pen(item.Color, 1);
                if (item.Color != Color.Empty)
                {
                    var yc = vAlignB ? y : y - heightRect / 2;
                    Rectangle rect = new Rectangle(x, yc + lItemMargin, itemW, heightRect);
                    switch (shape)
                    {
                        case LegendBoxShape.Line:
                            Point p2d_1 = new Point(x, yc + lItemMargin + heightRect / 2);
                            Point p2d_2 = new Point(x + itemW, yc + lItemMargin + heightRect / 2);
                            g.DrawLine(pen, p2d_1, p2d_2);
                            break;
                        case LegendBoxShape.Square:
                            // Square and Rect both use the inherited Rectangle helper; they differ
                            // only in the heightRect computed above.
                            Rectangle(g, rect, item.Color);
                            break;
                        case LegendBoxShape.Rect:
                            Rectangle(g, rect, item.Color);
                            break;
                    }
                }
                if (!string.IsNullOrEmpty(item.Text))
                {
                    Point pt = item.AlignText ? new Point(x, y) :
                   new Point(x + itemW + margin, y);
                    Text(g, pt, item.Text, font, ctext);
                }
                y += heightRect + lItemMargin;
            }
        }

        /// <summary>
        /// Adds row height plus margin once per item and returns 0 for an empty list; e.g. font
        /// height 16, lSpace 1.3 and Square with 3 items give 3 * (20 + 1) = 63.
        /// </summary>
        public int GetHeight()
        {
            int fontHeight = font.Height;
            int heightRect = (int)(fontHeight * lSpace);
            if (shape == LegendBoxShape.Rect)
            {
                heightRect = (int)(0.75 * fontHeight * lSpace);
            }

            int ih = 0;
            foreach (var item in items)
            {
                ih += heightRect + lItemMargin;
            }
            return ih;
        }
    }
}
