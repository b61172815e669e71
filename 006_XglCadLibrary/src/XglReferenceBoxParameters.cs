/*
 * Holds the inputs for XglReferenceBox.Create: an origin and three axis vectors whose lengths set
 * the box size, and a list of (offset, label) pairs for each axis. It also holds the font and its
 * height, the target layer, the layer's initial visibility, and the background colour from which
 * line shades are derived. Every value is a plain read-write property over a field, with no
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using devDept.Geometry;

namespace XglCadLibrary
{
    /// <summary>
    /// Classe parametri per il reference box
    /// </summary>
    public class XglReferenceBoxParameters
    {
        Point3D orig;
        Vector3D vx;
        Vector3D vy;
        Vector3D vz;

        /// <summary>
        /// Item1 is a distance in model units along the normalized axis, and Item2 is the label
        /// text drawn there.
        /// </summary>
        List<Tuple<double, string>> xvalues;
        List<Tuple<double, string>> yvalues;
        List<Tuple<double, string>> zvalues;
        Font font;
        string layername;
        /// <summary>
        /// Default text height when neither the constructor nor the setter provides one.
        /// </summary>
        double hFont=1;

        /// <summary>
        /// Leaves every field at its initializer or default, so the three lists and the font stay
        /// null; they must be set before Create, which reads every list and passes the font on.
        /// </summary>
        public XglReferenceBoxParameters()
        {
        }
        /// <summary>
        /// The lists come in Z, X, Y order, unlike the properties they fill.
        /// </summary>
        public XglReferenceBoxParameters(Point3D orig, Vector3D vx, Vector3D vy, Vector3D vz,
             List<Tuple<double, string>> zValues, List<Tuple<double, string>> xValues, List<Tuple<double, string>> yValues,
             Font font, string layername,double hFont=1,bool defaultVisible=false)
        {
            Orig = orig;
            Vx = vx;
            Vy = vy;
            Vz = vz;
            Xvalues = xValues;
            Yvalues = yValues;
            Zvalues = zValues;
            Font = font;
            LayerName = layername;
            FontHeight = hFont;
            DefaultVisible = defaultVisible;
        }
        
        public Point3D Orig
        {
            get { return orig; }
            set { orig = value; }
        }
        public Vector3D Vx
        {
            get { return vx; }
            set { vx = value; }
        }
        public Vector3D Vy
        {
            get { return vy; }
            set { vy = value; }
        }
        public Vector3D Vz
        {
            get { return vz; }
            set { vz = value; }
        }

        public List<Tuple<double, string>> Xvalues
        {
            get { return xvalues; }
            set { xvalues = value; }
        }
        public List<Tuple<double, string>> Yvalues
        {
            get { return yvalues; }
            set { yvalues = value; }
        }
        public List<Tuple<double, string>> Zvalues
        {
            get { return zvalues; }
            set { zvalues = value; }
        }
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }
        public string LayerName
        {
            get { return layername; }
            set { layername = value; }
        }


        public double FontHeight
        {
            get { return hFont; }
            set { hFont = value; }
        }
        public bool DefaultVisible
        {
            get
            {
                return defaultVisible;
            }

            set
            {
                defaultVisible = value;
            }
        }

        /// <summary>
        /// Applied only when Create has to add the layer.
        /// </summary>
        bool defaultVisible = false;

        /// <summary>
        /// background color
        /// </summary>
        Color backgroundColor = Color.LightGray;
        /// <summary>
        /// Background Color
        /// </summary>
        public Color BackgroundColor
        {
            // Create darkens this to 80% for the line colour.
            get
            {
                return backgroundColor;
            }

            set
            {
                backgroundColor = value;
            }
        }
    }
}
