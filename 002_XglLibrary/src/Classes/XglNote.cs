/*
 * Describes a text note anchored at a vertex, with a font name and size that default to Arial and
 * 12, plus a region rectangle, all hidden from property grids. Changing its layer raises
 * OnParamChanged with "Layer", and the event's backing field is left out of serialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;


namespace XglLibrary.Classes
{
    [Serializable]
    public class XglNote : XglDrawObject
    {
        [field: NonSerialized]
        public event ParamChanged OnParamChanged;

        [Browsable(false)]
        public string Text { get; set; }

        [Browsable(false)]
        public XglVertex Position { get; set; }

        [Browsable(false)]
        public string FontName { get; set; } = "Arial";

        [Browsable(false)]
        public float FontSize { get; set; } = 12;

        [Browsable(false)]
        public RectangleF Region { get; set; }

        public XglNote()
        {
        }
        public XglNote(string text, XglVertex position, bool incrementId = true) : base()
        {
            if (incrementId) IncrementID();
            Text = text;
            Position = position;
        }

        protected override void OnChangeLayer()
        {
            OnParamChanged?.Invoke(this, "Layer");
        }
    }
}
