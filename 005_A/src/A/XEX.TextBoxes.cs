using System;
using System.Collections.Generic;
using System.Drawing;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Places the result text boxes of a chart (CEX, before XEX.ZoneOutlines's box painter draws them), as
        /// the readable WorkBench.UpdateTextBoxes does: each anchor is projected with
        /// ProjectToSection (WorkBench's ProjectPoint, columns 0 and 2) and the box set beside it,
        /// by its orientation or, without one, on the side facing the chart's centre; InVolViz
        /// tells whether the anchor lies in the shown volume (within the tolerance). The two
        /// reference values are not read, as in the twin.
        /// </summary>
        public static void O(double scale, double tolerance, double xReference, double yReference, VolumeVisualization volume, PlotArea area, List<TextBoxDistrib> textBoxes, bool useOrientation)
        {
            Rectangle rect = default(Rectangle);
            int gap = 20;
            foreach (TextBoxDistrib textBox in textBoxes)
            {
                bool inside = Within(textBox.Pt.X, volume.xd1, volume.xd2, tolerance) && Within(textBox.Pt.Y, volume.yd1, volume.yd2, tolerance) && Within(textBox.Pt.Z, volume.zd1, volume.zd2, tolerance);
                double[] coordinates = ProjectToSection(textBox.Pt, volume, scale, area);
                textBox.X = coordinates[0];
                textBox.Y = coordinates[2];
                if (!useOrientation)
                {
                    PlaceTextBox(textBox.R.Width, textBox.R.Height, textBox.X, textBox.Y, area.XN, area.NN, ref rect);
                    textBox.R = rect;
                }
                else
                {
                    switch (textBox.Orientation)
                    {
                        case OrientationTxtBox.TopRight:
                            textBox.R = new Rectangle((int)Math.Round(coordinates[0]) + gap, (int)Math.Round(coordinates[2]) - gap - textBox.R.Height, textBox.R.Width, textBox.R.Height);
                            break;
                        case OrientationTxtBox.TopLeft:
                            textBox.R = new Rectangle((int)Math.Round(coordinates[0]) - gap - textBox.R.Width, (int)Math.Round(coordinates[2]) - gap - textBox.R.Height, textBox.R.Width, textBox.R.Height);
                            break;
                        case OrientationTxtBox.BottomLeft:
                            textBox.R = new Rectangle((int)Math.Round(coordinates[0]) - gap - textBox.R.Width, (int)Math.Round(coordinates[2]) + gap, textBox.R.Width, textBox.R.Height);
                            break;
                        case OrientationTxtBox.BottomRight:
                            // Bottom-right takes a vertical gap of 10, as in the twin.
                            textBox.R = new Rectangle((int)Math.Round(coordinates[0]) + gap, (int)Math.Round(coordinates[2]) + 10, textBox.R.Width, textBox.R.Height);
                            break;
                    }
                }
                textBox.InVolViz = inside;
            }
        }

        /// <summary>
        /// The readable WorkBench.PlaceTextBox (BVN.NetsChains calls it under this name): the box goes on
        /// the side of the anchor that faces the centre of a width x height chart, at the given
        /// scale; force always uses the top-right rule; otherwise a NaN coordinate gives an empty rect.
        /// </summary>
        public static void O(int boxWidth, int boxHeight, double x, double y, double scaleX, double scaleY, double width, double height, out Rectangle rect, bool force)
        {
            rect = Rectangle.Empty;
            bool right = x > width / 2d;
            bool lower = y > height / 2d;
            if (!force && (double.IsNaN(x) || double.IsNaN(y)))
            {
                return;
            }
            if (force)
            {
                right = true;
                lower = false;
            }
            double left = Math.Round(right ? x / scaleX - boxWidth : x / scaleX, 0);
            double top = Math.Round(lower ? y / scaleY - boxHeight : y / scaleY, 0);
            rect = new Rectangle((int)Math.Round(left), (int)Math.Round(top), boxWidth, boxHeight);
        }

        private static bool Within(double value, double first, double second, double tolerance)
        {
            return value >= Math.Min(first, second) - tolerance && value <= Math.Max(first, second) + tolerance;
        }

        /// <summary>
        /// WorkBench.PlaceTextBox at scale 1: the box goes on the side of the anchor that faces the
        /// centre of a width x height chart (a right-hand anchor puts the box's right edge at x, a
        /// lower anchor its bottom at y). A NaN coordinate leaves rect as it was.
        /// </summary>
        private static void PlaceTextBox(double boxWidth, double boxHeight, double x, double y, double width, double height, ref Rectangle rect)
        {
            bool right = x > width / 2d;
            bool lower = y > height / 2d;
            if (double.IsNaN(x) || double.IsNaN(y))
            {
                return;
            }
            double left = Math.Round(right ? x - boxWidth : x, 0);
            double top = Math.Round(lower ? y - boxHeight : y, 0);
            rect = new Rectangle((int)Math.Round(left), (int)Math.Round(top), (int)Math.Round(boxWidth), (int)Math.Round(boxHeight));
        }
    }
}
