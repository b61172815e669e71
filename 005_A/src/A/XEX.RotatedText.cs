namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// X of the point offset by (along, across) from x in a grid turned by heading (radians):
        /// along runs on the heading, across at heading + 90°, as the grid edges of O(TCX) run.
        /// </summary>
        public static double JN(double x, double along, double across, double heading)
        {
            return x + along * System.Math.Cos(heading) - across * System.Math.Sin(heading);
        }

        /// <summary>Y of the same offset point (see JN).</summary>
        public static double EN(double y, double along, double across, double heading)
        {
            return y + along * System.Math.Sin(heading) + across * System.Math.Cos(heading);
        }

        /// <summary>
        /// Writes text turned by angle degrees about (x, y), aligned there as asked (XEX.LogGrids writes
        /// the vertical axis titles and labels with -90).
        /// </summary>
        public static void O(System.Drawing.Graphics graphics, int angle, string text, int x, int y, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.StringAlignment alignment)
        {
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            graphics.TranslateTransform(x, y);
            graphics.RotateTransform(angle);
            using (System.Drawing.StringFormat format = new System.Drawing.StringFormat { Alignment = alignment })
            {
                graphics.DrawString(text, font, brush, 0, 0, format);
            }
            graphics.Restore(state);
        }
    }
}
