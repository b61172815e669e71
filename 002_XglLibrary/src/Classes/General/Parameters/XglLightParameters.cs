/*
 * Holds the lighting settings: an on/off switch, ambient and specular factors, light position,
 * direction and color. Property initializers set the defaults, and the attributes let a property
 * grid show the settings as an expandable Lighting category. LightPosition is hidden from the grid
 * by Browsable(false) but is still copied by Assign. Assign overwrites every property from another
 * instance and rebuilds the two points through the XglPoint3D constructor that takes a point.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XglLibrary.Classes.Base;

namespace XglLibrary.Classes.General.Parameters
{
    /// <summary>
    /// Class for settings store
    /// </summary>
    [Serializable]
    [Description("Light Parameters")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class XglLightParameters
    {
        #region properties

        [DisplayName("Light On")]
        [Description("Light On|Off")]
        [Category("Lighting")]
        [Browsable(true)]
        public bool LightOn { get; set; } = true;

        [Description("Ambient Factor")]
        [Category("Lighting")]
        [Browsable(true)]
        public float Ambient { get; set; } = 0.25F;

        [Description("Specular Factor")]
        [Category("Lighting")]
        [Browsable(true)]
        public float Specular { get; set; } = 5F;
        
        [Description("Light Position")]
        [Category("Lighting")]
        [Browsable(false)]
        public XglPoint3D LightPosition { get; set; } = new XglPoint3D(100, -100, -100);
        
        [Description("Light Direction")]
        [Category("Lighting")]
        [Browsable(true)]
        public XglPoint3D LightDirection { get; set; } = new XglPoint3D(-3, 1, -5);

        /// <summary>
        /// The DefaultValue of Beige matches the initializer, so a property grid treats Beige as
        /// the unchanged value: it shows it non-bold, and Reset returns to it.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Color), "Beige")]
        [Description("Light Color")]
        [Category("Lighting")]
        [Browsable(true)]
        [Editor(typeof(System.Drawing.Design.ColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color LightColor { get; set; } = System.Drawing.Color.Beige;

        #endregion
        #region constructors

        public XglLightParameters()
        {
        }

        #endregion

        /// <summary>
        /// item must not be null, because every line reads one of its members.
        /// </summary>
        public void Assign(XglLightParameters item)
        {
            LightOn = item.LightOn;
            Ambient = item.Ambient;
            Specular = item.Specular;
            LightPosition = new XglPoint3D(item.LightPosition);
            LightDirection = new XglPoint3D(item.LightDirection);
            LightColor = item.LightColor;
        }
    }
}
