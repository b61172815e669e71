/*
 * Describes one draw call over an XglDataBlock vertex array: which array to use, the primitive
 * mode, the vertex range, the viewport, line and color styling, and whether indices or normals
 * apply.
 */
using SharpGL.Enumerations;

namespace XglLibrary.Classes.General
{
    public class XglDrawArrayInfos
    {
        /// <summary>
        /// These styling defaults are kept by both parameterized constructors, which set only mode,
        /// range and viewport, plus stipple, width and color in the longer form.
        /// </summary>
        public ushort StippleMask { get; set; } = XglGlobalVars.DASHED_LINE_MASK;
        public float LineWidth { get; set; } = 1.0f;
        public uint SFactor { get; set; } = 770;
        public uint DFactor { get; set; } = 771;

        /// <summary>
        /// Index into XglDataBlock.DataBuffer; First and Count count vertices within that array,
        /// not floats.
        /// </summary>
        public int VBAIndex { get; set; }
        public GLMode Mode { get; set; }
        public ElementsMarker Marker { get; set; }
        public int Count { get; set; }
        public int First { get; set; }
        public ViewPortNames Viewport { get; set; }
        public bool LineStipple { get; set; }

        public bool UseColor { get; set; }
        public XglColor Color { get; set; }

        public bool UseIndices { get; set; }
        public int IndicesSize { get; set; }

        public bool UseNormals { get; set; }

        public string Tag { get; set; }

        public XglDrawArrayInfos()
        {
        }

        public XglDrawArrayInfos(GLMode mode, int count, int first, ViewPortNames viewport)
        {
            Mode = mode;
            Count = count;
            First = first;
            Viewport = viewport;
        }

        public XglDrawArrayInfos(GLMode mode, int count, int first, ViewPortNames viewport, bool linestripple, float linewidth, XglColor color)
        {
            Mode = mode;
            Count = count;
            First = first;
            Viewport = viewport;
            LineStipple = linestripple;
            LineWidth = linewidth;
            Color = color;
        }
    }
}
