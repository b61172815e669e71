/*
 * Builds drawable marker objects for a line from a marker type, fill style, size and viewport.
 * CreateLineMarker picks geometry by Type: an outline drawn as a line loop or a filled triangle
 * shape at the line's start, end or midpoint, or a line-based mark at RefPoint for the orthogonal
 * and intersection types. Colors come from the shared UsedColors table, and start, end and middle
 * markers keep this instance as their marker properties.
 */
using System.Collections.Generic;

namespace XglLibrary.Classes.General
{
    public class XglMarkerProp
    {
        public XglMarkerProp()
        {
        }

        /// <summary>
        /// ViewPort defaults to CadScreen; RefPoint is left null and must be set separately before
        /// orthogonal or intersection markers can be produced.
        /// </summary>
        public XglMarkerProp(MarkerType type, MarkerFill fill, float size, ViewPortNames viewPort = ViewPortNames.CadScreen)
        {
            Type = type;
            Fill = fill;
            Size = size;
            ViewPort = viewPort;
        }

        public MarkerType Type { get; set; }
        public MarkerFill Fill { get; set; }
        public float Size { get; set; }
        public XglPoint3D RefPoint { get; set; }
        public ViewPortNames ViewPort { get; set; } = ViewPortNames.CadScreen;

        /// <summary>
        /// Each Type case is a separate if, so only the one matching Type adds objects. The result
        /// is empty when no case matches or RefPoint is missing, holds two objects for a filled
        /// orthogonal marker, and otherwise holds one.
        /// </summary>
        public List<XglObject> CreateLineMarker(XglLine line)
        {
            XglObject obj = null;
            List<XglObject> list = new List<XglObject>();

            if (Type == MarkerType.LineStart)
            {
                obj = new XglObject(ElementsMarker.LineMarkers) { MarkerProperties = this };
                if (Fill == MarkerFill.None)
                {
                    obj.Mode = GLMode.GL_LINE_LOOP;
                    obj.Vertices = HelpersAndGlobals.XglHelper.DrawSquareL(line.Ps, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerBegin], 1);
                    obj.ViewPort = ViewPort;
                }
                else
                {
                    // Filled variants switch the tag to LineMarkersFill and use MarkerHighlight1
                    // instead of MarkerBegin, so Marker differs between filled and outline
                    // objects.
                    obj.Marker = ElementsMarker.LineMarkersFill;
                    obj.Mode = GLMode.GL_TRIANGLES;
                    obj.Vertices = HelpersAndGlobals.XglHelper.DrawRect2T(line.Ps, Size, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerHighlight1], 1);
                    obj.ViewPort = ViewPort;
                }
                list.Add(obj);
            }
            // Same as the start case but anchored at Pe instead of Ps.
            if (Type == MarkerType.LineEnd)
            {
                obj = new XglObject(ElementsMarker.LineMarkers) { MarkerProperties = this };
                if (Fill == MarkerFill.None)
                {
                    obj.Mode = GLMode.GL_LINE_LOOP;
                    obj.Vertices = HelpersAndGlobals.XglHelper.DrawSquareL(line.Pe, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerBegin], 1);
                    obj.ViewPort = ViewPort;
                }
                else
                {
                    obj.Marker = ElementsMarker.LineMarkersFill;
                    obj.Mode = GLMode.GL_TRIANGLES;
                    obj.Vertices = HelpersAndGlobals.XglHelper.DrawRect2T(line.Pe, Size, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerHighlight1], 1);
                    obj.ViewPort = ViewPort;
                }
                list.Add(obj);
            }
            // Middle markers sit at the point MiddlePoint computes for the line and use
            // MarkerMiddle or, when filled, MarkerHighlight2.
            if (Type == MarkerType.LineMiddle)
            {
                obj = new XglObject(ElementsMarker.LineMarkers) { MarkerProperties = this };
                if (Fill == MarkerFill.None)
                {
                    obj.Mode = GLMode.GL_LINE_LOOP;
                    obj.Vertices = HelpersAndGlobals.XglHelper.DrawTriangle(HelpersAndGlobals.XglHelper.MiddlePoint(line), Size, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerMiddle], 1);
                    obj.ViewPort = ViewPort;
                }
                else
                {
                    obj.Marker = ElementsMarker.LineMarkersFill; ;
                    obj.Mode = GLMode.GL_TRIANGLES;
                    obj.Vertices = HelpersAndGlobals.XglHelper.DrawTriangle(HelpersAndGlobals.XglHelper.MiddlePoint(line), Size, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerHighlight2], 1);
                    obj.ViewPort = ViewPort;
                }
                list.Add(obj);
            }
            // Orthogonal and intersection markers ignore the line's endpoints and are anchored at
            // RefPoint; they always use the CadScreen viewport rather than the ViewPort property,
            // and they do not set MarkerProperties.
            if (Type == MarkerType.LineOrthogonal)
            {
                if (RefPoint == null)
                    return list;

                if (Fill == MarkerFill.None)
                {
                    obj = new XglObject(ElementsMarker.LineMarkers) { Mode = GLMode.GL_LINES, Vertices = HelpersAndGlobals.XglHelper.DrawOrthoMarkerL(RefPoint, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerOrtho], 1), ViewPort = ViewPortNames.CadScreen };
                    list.Add(obj);
                }
                else
                {
                    obj = new XglObject(ElementsMarker.LineMarkers) { Mode = GLMode.GL_LINES, Vertices = HelpersAndGlobals.XglHelper.DrawOrthoMarkerL(RefPoint, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerOrtho], 1), ViewPort = ViewPortNames.CadScreen };
                    list.Add(obj);

                    // The filled orthogonal case adds a second triangle object at RefPoint, built
                    // with the parameterless constructor, so it carries no LineMarkers tag.
                    obj = new XglObject() { Mode = GLMode.GL_TRIANGLES, Vertices = HelpersAndGlobals.XglHelper.DrawRect2T(RefPoint, Size, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerOrtho], 1), ViewPort = ViewPortNames.CadScreen };
                    list.Add(obj);
                }
            }
            // Intersection markers also use the MarkerOrtho color and come out the same whatever
            // Fill is.
            if (Type == MarkerType.LineIntersection)
            {
                if (RefPoint == null)
                    return list;

                obj = new XglObject(ElementsMarker.LineMarkers) { Mode = GLMode.GL_LINES, Vertices = HelpersAndGlobals.XglHelper.DrawX(RefPoint, Size, XglGlobalVars.UsedColors[ColorAliasNames.MarkerOrtho], 1), ViewPort = ViewPortNames.CadScreen };
                list.Add(obj);
            }
            return list;
        }
    }
}
