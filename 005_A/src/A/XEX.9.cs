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
        /// the block.
        /// </summary>
        public static void DrawDistributionLegend(string title,
            string firstLinear, string firstParabolic, string firstRectangular, string firstSinusoidal,
            string firstTriangle, string firstGaussian, string firstTwinTriangle,
            string secondLinear, string secondParabolic, string secondRectangular, string secondSinusoidal,
            string secondTriangle, string secondGaussian, string secondTwinTriangle,
            string xLabel, string yLabel, string zLabel, string positionLabel,
            Font font, int labelX, int valueX, ref int y, bool showPosition, bool showCoordinates,
            BEX marker, XGSLabGlobals.Enums.Distributions distribution, KUX result,
            StringFormat format, Graphics graphics, PRIROBEXLibrary.Enums.ProjectUnits units)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(Color.Black);
            // Only the default ProjectUnits value counts as base units; every other value rewrites
            // unit text in the labels and converts coordinates through PE.XN.
            bool baseUnits = units == default(PRIROBEXLibrary.Enums.ProjectUnits);
            graphics.DrawString(title, font, brush, labelX, y, format);
            y = y + 20;
            if (distribution == XGSLabGlobals.Enums.Distributions.LINEAR)
            {
                // The label branches run in the same order here as for the second value below, so
                // the maximum and minimum rows stay aligned for a given distribution.
                graphics.DrawString(baseUnits ? firstLinear : firstLinear.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.PARABOLIC)
            {
                graphics.DrawString(baseUnits ? firstParabolic : firstParabolic.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.SCALLOP_SINE_ZERO)
            {
                // SCALLOP_SINE_ZERO reuses the parabolic text without unit replacement, so its
                // label stays the same in any unit system.
                graphics.DrawString(firstParabolic, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.RECTANGULAR || distribution == XGSLabGlobals.Enums.Distributions.SCALLOP_SINE_CENTER)
            {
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
                // ACTUAL reuses the rectangular label, as RECTANGULAR and SCALLOP_SINE_CENTER do.
                graphics.DrawString(firstRectangular, font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.Gaussian)
            {
                graphics.DrawString(baseUnits ? firstGaussian : firstGaussian.Replace(SIX.O(6416), SIX.O(6421)), font, brush, labelX, y, format);
            }
            else if (distribution == XGSLabGlobals.Enums.Distributions.Twin_Triangle)
            {
                // Twin_Triangle swaps a different pair of unit strings from the other
                // distributions.
                graphics.DrawString(baseUnits ? firstTwinTriangle : firstTwinTriangle.Replace(SIX.O(6428), SIX.O(6437)), font, brush, labelX, y, format);
            }
            // The value is drawn on the same row as its label, before y moves on; if the
            // distribution matches no branch, the value still appears, just without a label.
            graphics.DrawString(XL.O<double>(result.me, 4), font, brush, valueX, y, format);
            y = y + 20;
            if (showPosition)
            {
                if (showCoordinates)
                {
                    // Coordinate labels use their own unit-string pair, separate from the value
                    // labels.
                    graphics.DrawString(baseUnits ? xLabel : xLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    // In base units the raw centre coordinate is shown; otherwise the coordinate
                    // is converted first. Either way it is formatted through XL.O with the
                    // argument 4.
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mf.Centre.X, 4) : XL.O<double>(PE.XN(result.mf.Centre.X, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                    graphics.DrawString(baseUnits ? yLabel : yLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mf.Centre.Y, 4) : XL.O<double>(PE.XN(result.mf.Centre.Y, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                    graphics.DrawString(baseUnits ? zLabel : zLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mf.Centre.Z, 4) : XL.O<double>(PE.XN(result.mf.Centre.Z, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                }
                graphics.DrawString(positionLabel, font, brush, labelX, y, format);
                // Red marks the position of the first value and blue (below) marks the second. The
                // same pen is recoloured, not replaced.
                pen.Color = Color.Red;
                // The marker is drawn 7 px right of the value column and 10 px down, which is half
                // of a 20 px row.
                marker.O(valueX + 7, y + 10, 1, pen, graphics);
                y = y + 20;
            }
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
            // The second value is result.mg, and its position comes from result.mh, just as
            // result.me pairs with result.mf above.
            graphics.DrawString(XL.O<double>(result.mg, 4), font, brush, valueX, y, format);
            y = y + 20;
            if (showPosition)
            {
                if (showCoordinates)
                {
                    graphics.DrawString(baseUnits ? xLabel : xLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mh.Centre.X, 4) : XL.O<double>(PE.XN(result.mh.Centre.X, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                    graphics.DrawString(baseUnits ? yLabel : yLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mh.Centre.Y, 4) : XL.O<double>(PE.XN(result.mh.Centre.Y, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                    graphics.DrawString(baseUnits ? zLabel : zLabel.Replace(SIX.O(6452), SIX.O(6459)), font, brush, labelX, y, format);
                    graphics.DrawString(baseUnits ? XL.O<double>(result.mh.Centre.Z, 4) : XL.O<double>(PE.XN(result.mh.Centre.Z, true), 4), font, brush, valueX, y, format);
                    y = y + 20;
                }
                graphics.DrawString(positionLabel, font, brush, labelX, y, format);
                pen.Color = Color.Blue;
                marker.O(valueX + 7, y + 10, 1, pen, graphics);
                y = y + 20;
            }
        }

        /// <summary>
        /// Appends four equal values and four white corner points to cell, for grid node (column,
        /// row) on a grid split into divisions steps each way. The node owns half a step on each
        /// side and is clipped at the grid border. column and row are expected in 0..divisions.
        /// </summary>
        public static void AddCellCorners(ValvoZa.Classes.Graphic.PointRGB_Value cell, TCX grid, LLX centre, double value, int column, int row, int divisions)
        {
            double halfWidth;
            double xMax = 0;
            double xMin = 0;
            double halfHeight;
            double yMax = 0;
            double yMin = 0;
            // Half of one step. For example, grid.IN = 10 with divisions = 5 gives halfWidth = 1.
            halfWidth = grid.IN / divisions / 2.0;
            halfHeight = grid.VN / divisions / 2.0;
            // One value per corner, added in the same order as the four points below, so Values
            // and Points stay index-aligned.
            cell.Values.Add(value);
            cell.Values.Add(value);
            cell.Values.Add(value);
            cell.Values.Add(value);
            // An interior node covers the full step in both directions. The corner and edge cases
            // below keep only the half that lies inside the grid.
            if (column > 0 && column < divisions && row > 0 && row < divisions)
            {
                xMin = -halfWidth; xMax = halfWidth; yMin = -halfHeight; yMax = halfHeight;
            }
            else if (column == 0 && row == 0)
            {
                // Only four corners and four edges are handled. A column or row outside
                // 0..divisions falls through with all offsets 0, which gives four identical points
                // at the centre.
                xMin = 0; xMax = halfWidth; yMin = 0; yMax = halfHeight;
            }
            else if (column == 0 && row == divisions)
            {
                // At the corners and edges, the mapping from column and row to the x and y offset
                // signs is not a plain column→x, row→y mapping. Check it against JN/EN before
                // changing any case.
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
                xMin = -halfWidth; xMax = halfWidth; yMin = -halfHeight; yMax = 0;
            }
            // Corners are added in the order (max,max), (min,max), (min,min), (max,min), which
            // walks the cell consistently. The offsets are mapped through JN/EN with grid.EN, and
            // every corner keeps the centre's Z.
            cell.Points.Add(new devDept.Geometry.PointRGB(XEX.JN(centre.X, xMax, yMax, grid.EN), XEX.EN(centre.Y, xMax, yMax, grid.EN), centre.Z, System.Drawing.Color.White));
            cell.Points.Add(new devDept.Geometry.PointRGB(XEX.JN(centre.X, xMin, yMax, grid.EN), XEX.EN(centre.Y, xMin, yMax, grid.EN), centre.Z, System.Drawing.Color.White));
            cell.Points.Add(new devDept.Geometry.PointRGB(XEX.JN(centre.X, xMin, yMin, grid.EN), XEX.EN(centre.Y, xMin, yMin, grid.EN), centre.Z, System.Drawing.Color.White));
            cell.Points.Add(new devDept.Geometry.PointRGB(XEX.JN(centre.X, xMax, yMin, grid.EN), XEX.EN(centre.Y, xMax, yMin, grid.EN), centre.Z, System.Drawing.Color.White));
        }
    }

    /// <summary>
    /// Holds the settings for a printed report: page size, colour palettes, soil view types, author
    /// text, run time, six icons and the unit system. Apart from Units, every value is fixed at
    /// construction.
    /// </summary>
    public class FEX
    {
        #region Private Attributes

        private SL sl;
        private Color[] KColor;
        private Color[] MsColor;
        private Color[] mbColor;
        private int delIndex;
        /// <summary>
        /// These defaults are always overwritten by the constructor arguments.
        /// </summary>
        private int impWidth = 780;
        private int impHeight = 1040;
        /// <summary>
        /// impRes is never set by the constructor, so ImpResolution always returns 5 even though
        /// the constructor takes an impres argument.
        /// </summary>
        private int impRes = 5;
        private int totaLeg;
        private XGSLabGlobals.Enums.EnumSoilLayers TypeVis;
        private XGSLabGlobals.Enums.EnumSoilZones TypeZone;
        private int CurIndex;
        private string Desig = "";
        private string Symbol = "";
        private string Operator = "";
        private long _timeE;
        private Image _imageIcon1;
        private Image _imageIcon2;
        private Image _imageIcon3;
        private Image _imageIcon4;
        private Image _imageIcon5;
        private Image _imageIcon6;

        private PRIROBEXLibrary.Enums.ProjectUnits _units;

        #endregion

        #region Constructors

        public FEX(SL oSL, Color[] KColor, Color[] MsColor, Color[] mbColor, int delIndx,
            int impWidth, int impHeight, int impres, int totaLeg,
            XGSLabGlobals.Enums.EnumSoilLayers TypeVis,
            XGSLabGlobals.Enums.EnumSoilZones TypeZone,
            int CurrentModelIndex,
            string Desig, string Symbol, string Operator,
            long timeExcute, Image imageIcon1, Image imageIcon2, Image imageIcon3,
            Image imageIcon4, Image imageIcon5, Image imageIcon6, PRIROBEXLibrary.Enums.ProjectUnits vUnits
            )
        {
            sl = oSL;
            // The colour arrays and images are stored by reference; later changes made by the
            // caller show through the properties.
            this.KColor = KColor;
            this.MsColor = MsColor;
            this.mbColor = mbColor;
            this.delIndex = delIndx;
            this.impWidth = impWidth;
            this.impHeight = impHeight;
            this.totaLeg = totaLeg;
            this.TypeVis = TypeVis;
            this.TypeZone = TypeZone;
            this.CurIndex = CurrentModelIndex;
            this.Desig = Desig;
            this.Symbol = Symbol;
            this.Operator = Operator;
            _timeE = timeExcute;
            _imageIcon1 = imageIcon1;
            _imageIcon2 = imageIcon2;
            _imageIcon3 = imageIcon3;
            _imageIcon4 = imageIcon4;
            _imageIcon5 = imageIcon5;
            _imageIcon6 = imageIcon6;
            // Goes through the Units property, the only member that can also be changed after
            // construction.
            Units = vUnits;
        }

        #endregion

        #region Public Properties

        public SL Sl
        {
            get { return sl; }
        }

        // Read by the charts as O (texts), AN and NN (colour tables).
        public SL O => sl;
        public Color[] AN => KColor;
        public Color[] NN => MsColor;

        public Color[] KColors
        {
            get { return KColor; }
        }

        public Color[] MsColors
        {
            get { return MsColor; }
        }

        public Color[] MbColors
        {
            get { return mbColor; }
        }

        public int DelIndex
        {
            get { return delIndex; }
        }

        public int ImpWidth
        {
            get { return impWidth; }
        }

        public int ImpHeight
        {
            get { return impHeight; }
        }

        public int ImpResolution
        {
            get { return impRes; }
        }

        public int TotalLegend
        {
            get { return totaLeg; }
        }

        public XGSLabGlobals.Enums.EnumSoilLayers SoilLayerType
        {
            get { return TypeVis; }
        }

        public XGSLabGlobals.Enums.EnumSoilZones SoilZoneType
        {
            get { return TypeZone; }
        }

        public int CurrentIndex
        {
            get { return CurIndex; }
        }

        public string Designation
        {
            get { return Desig; }
        }

        public string SymbolText
        {
            get { return Symbol; }
        }

        public string OperatorName
        {
            get { return Operator; }
        }

        public long TimeExecute
        {
            get { return _timeE; }
        }

        public Image ImageIcon1
        {
            get { return _imageIcon1; }
        }

        public Image ImageIcon2
        {
            get { return _imageIcon2; }
        }

        public Image ImageIcon3
        {
            get { return _imageIcon3; }
        }

        public Image ImageIcon4
        {
            get { return _imageIcon4; }
        }

        public Image ImageIcon5
        {
            get { return _imageIcon5; }
        }

        public Image ImageIcon6
        {
            get { return _imageIcon6; }
        }

        /// <summary>
        /// Units is the only setter, so the report's unit system can be switched without building a
        /// new FEX.
        /// </summary>
        public PRIROBEXLibrary.Enums.ProjectUnits Units
        {
            get { return _units; }
            set { _units = value; }
        }

        #endregion
    }
}
