/*
 * Static helpers: a luminance test for dark colours and the diagonal of the model's bounding box.
 */
using devDept.Eyeshot;
using devDept.Graphics;
using System;

namespace TalsaFen.ModelGl
{
    public class Tools
    {
        public static bool IsDarkColor(System.Drawing.Color color)
        {
            // Weighted brightness on a 0..255 scale, where below 110 counts as dark; pure blue
            // scores 18.4.
            return 0.2126 * color.R + 0.7152 * color.G + 0.0722 * color.B < 110;
        }

        public static double GetSceneDim(ModelDesign model)
        {
            // Only X and Y of the box size count; Z is ignored.
            return Math.Sqrt(Math.Pow(model.Entities.BoxSize.X, 2) + Math.Pow(model.Entities.BoxSize.Y, 2));
        }
    }
}
