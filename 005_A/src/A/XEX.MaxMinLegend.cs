/*
 * Draws text legends for a distribution chart and builds coloured grid cells for a 3D plot. The
 * first O writes rows onto a GDI+ Graphics. It draws a title, a maximum block and a minimum block,
 * and moves the caller's y down 20 pixels for each row drawn. The second O adds one value and four
 * corner points to a PointRGB_Value cell for a grid node. The node's column and row against the
 * division count decide how far the cell reaches on each side of the node centre. The two methods
 * share no state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using XGSLabData.db;
using PRIROBEXLibrary.Classes;
using ValvoZa.Classes.Graphic;
using PRIROBEXLibrary.Classes.Matrix;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;
using devDept.Eyeshot;
using devDept.Geometry;
using DevExpress.XtraEditors;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Draws a legend block: the title, then the maximum line (result.me) and the minimum line
        /// (result.mg), each optionally followed by its X/Y/Z centre and a position marker. y is
        /// advanced by 20 for every row drawn, so on return it points to the first free row below
        /// the block. (Named O, as CEX's distribution chart calls it with these 31 arguments.)
        /// </summary>
        public static void O(string title,
            string firstLinear, string firstParabolic, string firstRectangular, string firstSinusoidal,
            string firstTriangle, string firstGaussian, string firstTwinTriangle,
            string secondLinear, string secondParabolic, string secondRectangular, string secondSinusoidal,
            string secondTriangle, string secondGaussian, string secondTwinTriangle,
            string xLabel, string yLabel, string zLabel, string positionLabel,
            Font font, int labelX, int valueX, ref int y, bool showPosition, bool showCoordinates,
            BEX marker, XGSLabGlobals.Enums.Distributions distribution, DistributionChartValues result,
            StringFormat format, Graphics graphics, PRIROBEXLibrary.Enums.ProjectUnits units)
        {
            // One brush and one pen are made for each call. Only the pen changes colour, red
            // before the maximum marker and blue before the minimum marker.
            SolidBrush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(Color.Black);
            // Only the default ProjectUnits value counts as base units; every other value rewrites
            // unit text in the labels and converts coordinates through ImperialConversion.XN.
            bool baseUnits = units == default(PRIROBEXLibrary.Enums.ProjectUnits);
            // The title takes the first row, and every later row starts 20 pixels lower.
            graphics.DrawString(title, font, brush, labelX, y, format);
            y = y + 20;
            // The chosen distribution picks which of the seven first-line strings is drawn. For
            // LINEAR with non-default units, firstLinear is drawn with one unit substring
            // replaced. A distribution that matches no branch draws no label, but its value is
            // still drawn.
            if (distribution == XGSLabGlobals.Enums.Distributions.LINEAR)
            {
                graphics.DrawString(baseUnits ? firstLinear : firstLinear.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.PARABOLIC)
            {
                graphics.DrawString(baseUnits ? firstParabolic : firstParabolic.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.SCALLOP_SINE_ZERO)
            {
                // SCALLOP_SINE_ZERO draws the parabolic text unchanged, even when the units are
                // not the base units.
                graphics.DrawString(firstParabolic, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.RECTANGULAR || distribution == XGSLabGlobals.Enums.Distributions.SCALLOP_SINE_CENTER)
            {
                // SCALLOP_SINE_CENTER shares the rectangular text with RECTANGULAR, and its label
                // is never rewritten for units.
                graphics.DrawString(firstRectangular, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.SENOIDAL)
            {
                graphics.DrawString(firstSinusoidal, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.TRIANGLE)
            {
                graphics.DrawString(baseUnits ? firstTriangle : firstTriangle.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.ACTUAL)
            {
                // ACTUAL also draws the rectangular text as it is.
                graphics.DrawString(firstRectangular, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.Gaussian)
            {
                graphics.DrawString(baseUnits ? firstGaussian : firstGaussian.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.Twin_Triangle)
            {
                // Twin_Triangle labels get their own replacement pair, different from the pair
                // used by the other distribution labels.
                graphics.DrawString(baseUnits ? firstTwinTriangle : firstTwinTriangle.Replace(SIX.O(6428), SIX.O(6437)), font, brush, labelX, y, format);
            }
            // The maximum value result.me goes in the value column of the same row as its label,
            // and 4 is passed with it to XL.O.
            graphics.DrawString(XL.O<double>(result.me, 4), font, brush, valueX, y, format);
            y = y + 20;
            // With showPosition and showCoordinates both set, the maximum block takes five rows:
            // the value, X, Y, Z and the position. If y starts at 20 after the title, it ends at
            // 120.
            if (showPosition)
            {
                if (showCoordinates)
                {
                    graphics.DrawString(baseUnits ? xLabel : xLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    // When the units are not the base units, each centre coordinate goes through
                    // ImperialConversion.XN with true before formatting. The axis labels get a
                    // different replacement pair from the distribution labels.
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mf.Centre.X, 4) : XL.O<double>(ImperialConversion.XN(result.mf.Centre.X, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                    graphics.DrawString(baseUnits ? yLabel : yLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mf.Centre.Y, 4) : XL.O<double>(ImperialConversion.XN(result.mf.Centre.Y, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                    graphics.DrawString(baseUnits ? zLabel : zLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mf.Centre.Z, 4) : XL.O<double>(ImperialConversion.XN(result.mf.Centre.Z, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                }
                graphics.DrawString(positionLabel, font, brush, labelX, y, format);
                pen.Color = Color.Red;
                // The marker is drawn through BEX.O at valueX + 7 and y + 10, so it sits halfway
                // down its 20-pixel row, beside where the values go.
                marker.O(valueX + 7, y + 10, 1, pen, graphics);
                y = y + 20;
            }
            // This chain matches the first one but uses the second-line strings, so both lines of
            // a distribution use the same branch rules.
            if (distribution == XGSLabGlobals.Enums.Distributions.LINEAR)
            {
                graphics.DrawString(baseUnits ? secondLinear : secondLinear.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.PARABOLIC)
            {
                graphics.DrawString(baseUnits ? secondParabolic : secondParabolic.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.SCALLOP_SINE_ZERO)
            {
                graphics.DrawString(secondParabolic, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.RECTANGULAR || distribution == XGSLabGlobals.Enums.Distributions.SCALLOP_SINE_CENTER)
            {
                graphics.DrawString(secondRectangular, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.SENOIDAL)
            {
                graphics.DrawString(secondSinusoidal, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.TRIANGLE)
            {
                graphics.DrawString(baseUnits ? secondTriangle : secondTriangle.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.ACTUAL)
            {
                graphics.DrawString(secondRectangular, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.Gaussian)
            {
                graphics.DrawString(baseUnits ? secondGaussian : secondGaussian.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.Twin_Triangle)
            {
                graphics.DrawString(baseUnits ? secondTwinTriangle : secondTwinTriangle.Replace(SIX.O(6428), SIX.O(6437)), font, brush, labelX, y, format);
            }
            // The minimum value result.mg is drawn on the row of the second label.
            graphics.DrawString(XL.O<double>(result.mg, 4), font, brush, valueX, y, format);
            y = y + 20;
            // The minimum block takes its coordinates from result.mh, not result.mf. With both
            // flags set, the whole legend is 11 rows, which moves y down by 220.
            if (showPosition)
            {
                if (showCoordinates)
                {
                    graphics.DrawString(baseUnits ? xLabel : xLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mh.Centre.X, 4) : XL.O<double>(ImperialConversion.XN(result.mh.Centre.X, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                    graphics.DrawString(baseUnits ? yLabel : yLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mh.Centre.Y, 4) : XL.O<double>(ImperialConversion.XN(result.mh.Centre.Y, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                    graphics.DrawString(baseUnits ? zLabel : zLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mh.Centre.Z, 4) : XL.O<double>(ImperialConversion.XN(result.mh.Centre.Z, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                }
                graphics.DrawString(positionLabel, font, brush, labelX, y, format);
                pen.Color = Color.Blue;
                marker.O(valueX + 7, y + 10, 1, pen, graphics);
                y = y + 20;
            }
        }

        /// <summary>
        /// Fills one grid cell from a node. It adds the node value four times, then adds four
        /// corner points around the centre. The x reach is cut to one side when the row is at
        /// either end, and the y reach is cut when the column is at either end.
        /// </summary>
        public static void O(ValvoZa.Classes.Graphic.PointRGB_Value cell, TCX grid, LLX centre, double value, int column, int row, int divisions)
        {
            double halfWidth;
            double xMax = 0;
            double xMin = 0;
            double halfHeight;
            double yMax = 0;
            double yMin = 0;
            // A half-step is the grid size divided by the division count, then halved. With
            // grid.IN = 10 and divisions = 5, halfWidth is 1, so an interior cell spans 2 units in
            // x.
            halfWidth = grid.IN / divisions / 2.0;
            halfHeight = grid.VN / divisions / 2.0;
            // Each corner point added below gets one copy of the value, so Values and Points grow
            // together by four entries.
            cell.Values.Add(value);
            cell.Values.Add(value);
            cell.Values.Add(value);
            cell.Values.Add(value);
            // Interior nodes reach ±half on both axes. Row 0 keeps only the positive x half and
            // row == divisions only the negative x half. Column 0 keeps only the positive y half
            // and column == divisions only the negative y half.
            if (column > 0 && column < divisions && row > 0 && row < divisions)
            {
                xMin = -halfWidth; xMax = halfWidth; yMin = -halfHeight; yMax = halfHeight;
            }
            else if (column == 0 && row == 0)
            {
                // At column 0 and row 0, with the example numbers, x and y both span 0 to 1. That
                // is a quarter of an interior cell's area.
                xMin = 0; xMax = halfWidth; yMin = 0; yMax = halfHeight;
            }
            else if (column == 0 && row == divisions)
            {
                xMin = -halfWidth; xMax = 0; yMin = 0; yMax = halfHeight;
            }
            else if (column == divisions && row == divisions)
            {
                xMin = -halfWidth; xMax = 0; yMin = -halfHeight; yMax = 0;
            }
            else if (column == divisions && row == 0)
            {
                xMin = 0; xMax = halfWidth; yMin = -halfHeight; yMax = 0;
            }
            else if (column > 0 && column < divisions && row == 0)
            {
                xMin = 0; xMax = halfWidth; yMin = -halfHeight; yMax = halfHeight;
            }
            else if (column > 0 && column < divisions && row == divisions)
            {
                xMin = -halfWidth; xMax = 0; yMin = -halfHeight; yMax = halfHeight;
            }
            else if (column == 0 && row > 0 && row < divisions)
            {
                xMin = -halfWidth; xMax = halfWidth; yMin = 0; yMax = halfHeight;
            }
            else if (column == divisions && row > 0 && row < divisions)
            {
                // A column or row outside 0 to divisions matches no branch. Every extent then
                // stays 0 and all four points fall on the same spot.
                xMin = -halfWidth; xMax = halfWidth; yMin = -halfHeight; yMax = 0;
            }
            // Corners are added in the order (xMax, yMax), (xMin, yMax), (xMin, yMin), (xMax,
            // yMin), which goes around the rectangle. Each corner comes from XEX.JN and XEX.EN
            // with the centre, both offsets and grid.EN. All four keep centre.Z and start white.
            cell.Points.Add(new devDept.Geometry.PointRGB(XEX.JN(centre.X, xMax, yMax, grid.EN), XEX.EN(centre.Y, xMax, yMax, grid.EN), centre.Z, System.Drawing.Color.White));
            cell.Points.Add(new devDept.Geometry.PointRGB(XEX.JN(centre.X, xMin, yMax, grid.EN), XEX.EN(centre.Y, xMin, yMax, grid.EN), centre.Z, System.Drawing.Color.White));
            cell.Points.Add(new devDept.Geometry.PointRGB(XEX.JN(centre.X, xMin, yMin, grid.EN), XEX.EN(centre.Y, xMin, yMin, grid.EN), centre.Z, System.Drawing.Color.White));
            cell.Points.Add(new devDept.Geometry.PointRGB(XEX.JN(centre.X, xMax, yMin, grid.EN), XEX.EN(centre.Y, xMax, yMin, grid.EN), centre.Z, System.Drawing.Color.White));
        }
    }
}
