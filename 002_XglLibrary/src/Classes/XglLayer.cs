/*
 * Holds a layer's integer ID, name, color and visibility for display in a property grid and for
 * XML serialization. Changes to Name, Color and Visible are reported through the OnParamChanged
 * delegate with the property name as a string, which a collection can subscribe to and forward. In
 * XML, Color is written as an HTML color string through HtmlColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using XglLibrary.Classes.Format;

namespace XglLibrary.Classes
{
    /// <summary>Identifies an arbitrary layer</summary>
    [Serializable]
    [Description("Layer")]
    public class XglLayer
    {
        #region " Fields "
        /// <summary>
        /// A layer built with the parameterless constructor is named "Default", red and visible.
        /// </summary>
        private string _name = "Default";
        private Color _color = Color.Red;
        private bool _visible = true;
        #endregion

        #region " Properties "
        /// <summary>Gets or sets the layer ID</summary>
        [Description("ID")]
        [Category("Design")]
        [Browsable(true)]
        [ReadOnly(true)]
        public int ID { get; set; }
        /// <summary>Gets or sets the layer Name</summary>
        [Description("Name")]
        [Category("Design")]
        [Browsable(true)]
        public string Name
        {
            get => _name;
            set 
            { 
                // Unlike Color and Visible, assigning the same name again still raises
                // OnParamChanged.
                _name = value;
                OnParamChanged?.Invoke(this, "Name");
            }
        }
        /// <summary>Gets or sets the layer color</summary>
        [Description("Color")]
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Red")]
        [XmlIgnore]
        public Color Color
        {
            get => _color; 
            set 
            { 
                // The equality check means assigning the current color raises no notification.
                if (_color != value)
                {
                    _color = value;
                    OnParamChanged?.Invoke(this, "Color");
                }
            }
        }
        /// <summary>Gets or sets the color in Html format</summary>
        [XmlElement("HtmlColor")]
        [Browsable(false)]
        public string HtmlColor
        {
            get { return ColorTranslator.ToHtml(_color); }
            // Writes the field directly, so loading a color from XML raises no OnParamChanged.
            set { _color = ColorTranslator.FromHtml(value); }
        }
        /// <summary>Gets or sets whether the layer can be visible or not</summary>
        [Description("Visible")]
        [Category("Appearance")]
        [Browsable(true)]
        [XmlElement("Visibility")]
        public bool Visible 
        {
            get => _visible;
            set
            {
                // Only a real change of visibility notifies listeners.
                if (_visible != value)  // to avoid update layer
                {
                    _visible = value;
                    OnParamChanged?.Invoke(this, "Visible");
                }
            }
        }
        #endregion

        #region " OnParamChange "
        /// <summary>Event raised when a param was changed</summary>
        [field: NonSerialized]
        [XmlIgnore]
        public ParamChanged OnParamChanged;
        #endregion

        #region " Constructor "
        public XglLayer()
        {
        }

        /// <summary>
        /// Copies ID, name, color and visibility, but not OnParamChanged subscribers, so the copy
        /// starts with no listeners.
        /// </summary>
        public XglLayer(XglLayer layer)
        {
            ID = layer.ID;
            _name = layer.Name;
            _color = layer.Color;
            _visible = layer.Visible;
        }
        public XglLayer(int id, string name, Color color)
        {
            ID = id;
            _name = name;
            _color = color;
        }
        public XglLayer(int id, string name, Color color, bool visible)
        {
            ID = id;
            _name = name;
            _color = color;
            _visible = visible;
        }
        /// <summary>
        /// ID stays 0 and the layer stays visible.
        /// </summary>
        public XglLayer(string name, Color color)
        {
            _name = name;
            _color = color;
        }
        #endregion

        #region " Methods "
        /// <summary>
        /// Lists and property grids show the layer by its Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
