/*
 * Serializable named view holding three angles, one per axis, with Standard true unless changed.
 */
using System;

namespace XglLibrary.Classes.General
{
    [Serializable]
    public class XglView
    {
        public bool Standard { get; set; } = true;

        public String Name { get; set; }
        public float AngleX { get; set; }
        public float AngleY { get; set; }
        public float AngleZ { get; set; }

        public XglView()
        {
        }

        /// <summary>
        /// Standard is not a constructor argument, so views built here also start with it true.
        /// </summary>
        public XglView(String name, float angle_x, float angle_y, float angle_z)
        {
            Name = name;
            AngleX = angle_x;
            AngleY = angle_y;
            AngleZ = angle_z;
        }
    }
}
