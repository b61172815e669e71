/*
 * Describes a box by its Min and Max corners and derives its X and Y extents, the larger of the
 * two, and its center with a radius chosen from the half-extents.
 */
using System;

namespace XglLibrary.Classes.General
{
    public class XglVolumeSize
    {
        public XglPoint3D Min { get; set; }
        public XglPoint3D Max { get; set; }

        public XglVolumeSize()
        {
        }

        public XglVolumeSize(XglPoint3D min, XglPoint3D max)
        {
            Min = min;
            Max = max;
        }

        /// <summary>
        /// Width and Height take absolute differences, so swapped corners still give positive
        /// sizes; MaxSize does not consider Z.
        /// </summary>
        public float Width => Math.Abs(Max.X - Min.X);
        public float Height => Math.Abs(Max.Y - Min.Y);
        public float MaxSize => Math.Max(Width, Height);

        /// <summary>
        /// The center is the corner midpoint; radius is the largest half-extent for Max, the
        /// smallest for Min, and otherwise their mean. E.g. a 4 by 2 by 6 box gives 3, 1 or 2.
        /// </summary>
        public XglVertex GetGravityCenter(out float radius, SphereRadius radius_type = SphereRadius.Max)
        {
            XglVertex v = new XglVertex()
            {
                X = (Min.X + Max.X) / 2,
                Y = (Min.Y + Max.Y) / 2,
                Z = (Min.Z + Max.Z) / 2
            };
            float w = Math.Abs(Max.X - Min.X) / 2f;
            float h = Math.Abs(Max.Y - Min.Y) / 2f;
            float d = Math.Abs(Max.Z - Min.Z) / 2f;

            if (radius_type == SphereRadius.Max)
            {
                float max = (float)Math.Max(Math.Max(w, h), d);
                radius = max;
                return v;
            }
            else if (radius_type == SphereRadius.Min)
            {
                float min = (float)Math.Min(Math.Min(w, h), d);
                radius = min;
                return v;
            }
            else
            {
                float max = (float)Math.Max(Math.Max(w, h), d);
                float min = (float)Math.Min(Math.Min(w, h), d);
                radius = (max + min) / 2;
                return v;
            }
        }
    }
}
