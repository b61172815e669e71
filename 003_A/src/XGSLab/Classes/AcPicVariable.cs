/*
 * Describes one calculation region as a set of editable properties: key, name, origin, two angles,
 * length, width and two step values, with a fixed planar offset applied to the origin. The region
 * constructor copies a CalcRegion's fields and turns its type into an EnumACParamsType key. X and
 * Y are stored without the offset; Xo and Yo show them shifted by it, and X() and Y() return the
 * stored values.
 */
using System;
using System.ComponentModel;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using XGSLabGlobals;
using A;

namespace XGSLab.Classes
{

    [Serializable]
    public class AcPicVariable
    {
        /// <summary>
        /// Leaves Key at its enum default, Name empty, every number at 0 and both offsets at 0, so
        /// Xo equals X() and Yo equals Y().
        /// </summary>
        public AcPicVariable()
        {

        }

        public AcPicVariable(CalcRegion region, double translationX = 0, double translationY = 0)
        {
            // The key is not copied directly: region.Type is read as an EnumPPRes and then
            // converted.
            msKey = XGSLabGlobals.Enums.EnumConverter.ToACParamsType((EnumPPRes)region.Type);
            Name = region.Name;
            ac_x = region.X;
            ac_y = region.Y;
            ac_z = region.Z;
            ac_alfa = region.Alfa;
            ac_beta = region.Beta;
            ac_len = region.Lenght;
            ac_width = region.Width;
            ac_stepL = region.StepL;
            ac_stepW = region.StepW;
            // Nothing else in the class changes the offsets after this. ac_x and ac_y above stay
            // unshifted.
            _translationX = translationX;
            _translationY = translationY;
        }


        private EnumACParamsType msKey;
        public EnumACParamsType Key
        {
            get { return msKey; }
            set
            {
                msKey = value;
            }
        }

        private string msName = "";
        public string Name
        {
            get { return msName; }
            set
            {
                msName = value;
            }
        }

        private double ac_x;
        /// <summary>
        /// Shows the stored X shifted by the offset. With an offset of 100 and ac_x of 5 it reads
        /// 105; writing 110 stores 10, so reading back returns what was written.
        /// </summary>
        public double Xo
        {
            get { return ac_x + _translationX; }
            set
            {
                ac_x = value - _translationX;
            }
        }

        private double ac_y;
        public double Yo
        {
            get { return ac_y + _translationY; }
            set
            {
                ac_y = value - _translationY;
            }
        }

        private double ac_z;
        /// <summary>
        /// Unlike Xo and Yo, the height has no offset applied.
        /// </summary>
        public double Zo
        {
            get { return ac_z; }
            set
            {
                ac_z = value;
            }
        }

        private double ac_alfa;
        public double Alfa
        {
            get { return ac_alfa; }
            set
            {
                ac_alfa = value;
            }
        }

        private double ac_beta;
        public double Beta
        {
            get { return ac_beta; }
            set
            {
                ac_beta = value;
            }
        }

        private double ac_len;
        public double Len
        {
            get { return ac_len; }
            set
            {
                ac_len = value;
            }
        }

        private double ac_width;
        public double Width
        {
            get { return ac_width; }
            set
            {
                ac_width = value;
            }
        }

        private double ac_stepL;
        [DisplayName("Spacing")]
        [Description("Spacing")]
        public double StepL
        {
            get { return ac_stepL; }
            set
            {
                ac_stepL = value;
            }
        }

        private double ac_stepW;
        /// <summary>
        /// Hidden from property grids, while StepL above is shown under the label Spacing.
        /// </summary>
        [Browsable(false)]
        public double StepW
        {
            get { return ac_stepW; }
            set
            {
                ac_stepW = value;
            }
        }

        private double _translationX { get; set; }
        private double _translationY { get; set; }

        public void Refresh(IApplication model)
        {
        }

        /// <summary>
        /// Subtracting the offset from Xo gives back ac_x. For example, with offset 100 and Xo 105
        /// the result is 5, the unshifted value.
        /// </summary>
        public double X()
        {
            return Xo - _translationX;
        }

        public double Y()
        {
            return Yo - _translationY;
        }
    }
}
