using System;

using devDept;
using devDept.Geometry;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;

namespace XglCadLibrary
{
    /// <summary>
    /// custom CAD view parameters
    /// </summary>
    [Serializable]
    public class XglCustomView : XglView
    {
        /// <summary>
        /// The default name comes from A.LB.O(791).
        /// </summary>
        public XglCustomView()
            : this(A.LB.O(791))
        {
        }
        /// <summary>
        /// vision zoom
        /// </summary>
        public float Zoom { get; set; } = 1;

        /// <summary>
        /// view parameters constructor
        /// </summary>
        /// <param name="name">view name</param>
        /// <param name="p">camera focus point</param>
        /// <param name="zoom">zoom size near focus point</param>
        /// <param name="yaw">yaw</param>
        /// <param name="pitch">pitch</param>
        /// <param name="roll">roll</param>
        public XglCustomView(string name = "", Point3D p = null, float zoom = 10, float yaw = 0, float pitch = 0, float roll = 0)
        {
            // A missing focus point becomes the origin.
            if (p == null)
                p = new Point3D(0, 0, 0);
            this.Name = name;
            this.FocusPoint = p;
            this.Yaw = yaw;
            this.Pitch = pitch;
            this.Roll = roll;
            this.Zoom = zoom;
        }

        /// <summary>
        /// focus point
        /// </summary>
        public Point3D FocusPoint { get; set; }

        /// <summary>
        /// Yaw, pitch and roll are stored in the base angles Z, Y and X, so both sets of names
        /// change the same values.
        /// </summary>
        public float Yaw { get { return AngleZ; } set { AngleZ = value; } }
        public float Pitch { get { return AngleY; } set { AngleY = value; } }
        public float Roll { get { return AngleX; } set { AngleX = value; } }
    }
    [Serializable]
    public class XglView
    {
        /// <summary>
        /// check that view is standard
        /// </summary>
        public bool Standard { get; set; } = true;
        public XglView()
        {

        }
        /// <summary>
        /// default view angles
        /// </summary>
        /// <param name="name">view name</param>
        /// <param name="angle_x">angle X-axis verter</param>
        /// <param name="angle_y">angle Y-axis verter</param>
        /// <param name="angle_z">worth diagram axis angle</param>
        public XglView(string name, float angle_x, float angle_y, float angle_z)
        {
            this.Name = name;
            this.AngleX = angle_x;
            this.AngleY = angle_y;
            this.AngleZ = angle_z;
        }
        /// <summary>
        /// view name
        /// </summary>
        public string Name { get; set; }
        public float AngleX { get; set; }
        public float AngleY { get; set; }
        public float AngleZ { get; set; }
    }
}
