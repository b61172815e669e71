/*
 * Serializable camera settings (position, up, right and target), which its attributes let a
 * property grid show as an expandable entry; by default the camera sits at (0,0,1) with its target
 * at the origin and up along +Y.
 */
using System;
using System.ComponentModel;

namespace XglLibrary.Classes.General.Parameters
{
    [Serializable]
    [Description("Camera Parameters")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class XglCameraParams
    {
        [Browsable(true)]
        public XglPoint3D Position { get; set; } = new XglPoint3D(0, 0, 1);
        [Browsable(true)]
        public XglPoint3D Up { get; set; } = new XglPoint3D(0, 1, 0);
        [Browsable(true)]
        public XglPoint3D Right { get; set; } = new XglPoint3D(-1, 0, 0);
        [Browsable(true)]
        public XglPoint3D Target { get; set; } = new XglPoint3D(0, 0, 0);

        public XglCameraParams()
        {
        }
    }
}
