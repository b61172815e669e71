/*
 * Builds vertex lists for on-screen text, 2D markers, arcs, circles and simple 3D solids, and
 * supplies the vector, angle, matrix, picking and bounding-box math that the drawing code relies
 * on. Text goes through DrawString, which walks the characters, looks each glyph up in the shared
 * static charset, advances by GetCharWidth and lets DrawChar scale, rotate and place the glyph's
 * map points. Most shape builders return bare XglVertex lists whose order suits a line-pair or
 * triangle draw mode picked by the caller; a few return XglObject instances with the mode already
 * set. The charset field is the only state the class holds, so every other method depends only on
 * its arguments. Composite operations chain the smaller helpers: JoinWithArc calls
 * GetNearestVertices, UnitVector and the three-point DrawArcL, and GetVolumeSize dispatches on its
 * type argument to the matching GetMaxMin overload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SharpGL;
using System.Linq;
using XglLibrary.Classes.General;
using XglLibrary.Classes.GraphicElements.Charset;
using GlmNet;

namespace XglLibrary.Classes.HelpersAndGlobals
{
#pragma warning disable IDE1006 // Stili di denominazione
    /// <summary>
    /// Every member is static, and many are extension methods on XglVertex, XglLine, vec3, mat4 or
    /// OpenGL, so callers usually reach them as instance-style calls.
    /// </summary>
    public static class XglHelper
    #region Attributes
    {
        /// <summary>
        /// Single glyph table shared by every text method; its Size is the reference font size that
        /// all scale factors divide by, and each lookup is a linear FirstOrDefault search over
        /// Charset by Symbol.
        /// </summary>
        private static XglCharSet3 _charset = new XglCharSet3();
        #endregion
        #region Letters/Numbers
        /// <summary>
        /// Returns one XglObject per glyph that exists in the charset and reports the total advance
        /// in width; characters without a glyph are skipped and add nothing, so the width matches
        /// GetStringWidth for the same text and size.
        /// </summary>
        public static List<XglObject> DrawString(XglStringParameters textparams, out float width)
        {
            List<XglObject> strLst = new List<XglObject>();
            width = 0;
            // Glyph centres sit half a font size above the baseline point, for example FontSize 10
            // puts every glyph centre at BottomLeft.Y + 5.
            float yMove = textparams.FontSize / 2f;
            for (int i = 0; i < textparams.Text.Length; i++)
            {
                // A comma is drawn and measured with the period glyph, both here and in
                // GetStringWidth, so the two stay in agreement.
                char currentC = (textparams.Text[i] == ',') ? '.' : textparams.Text[i];
                bool headbox = (textparams.Text[i] == ',') || (textparams.Text[i] == '.');
                XglChar thisChar = GetCharInfos(currentC);
                if (thisChar != null)
                {
                    GLMode mode = thisChar.Mode;
                    float thisWidth = GetCharWidth(currentC, textparams.FontSize);
                    // The glyph centre is the left edge plus half its own advance plus all
                    // previous advances; with advances 6 and 4 from X = 0 the centres land at 3
                    // and 8.
                    float x = textparams.BottomLeft.X + thisWidth / 2 + width;
                    float y = textparams.BottomLeft.Y + yMove;
                    float z = textparams.BottomLeft.Z;
                    XglVertex position = new XglVertex(x, y, z);
                    // For the XZf and YZr planes the half-size offset moves to X and the advance
                    // runs toward negative Y, so successive glyphs step down in Y instead of right
                    // in X; other planes keep the position computed above.
                    switch (textparams.Plane)
                    {
                        case Planes.XZf:
                            {
                                position.X = textparams.BottomLeft.X + yMove;
                                position.Y = textparams.BottomLeft.Y - thisWidth / 2 - width;
                                break;
                            }
                        case Planes.YZr:
                            {
                                position.X = textparams.BottomLeft.X + yMove;
                                position.Y = textparams.BottomLeft.Y - thisWidth / 2 - width;
                                break;
                            }
                    }
                    // Rotation angles and plane travel with each glyph so DrawChar can rotate the
                    // glyph about its own centre.
                    XglCharParameters parameters = new XglCharParameters(currentC, position, textparams.FontSize, textparams.Color, textparams.Alpha)
                    {
                        XDeg = textparams.XDeg,
                        YDeg = textparams.YDeg,
                        ZDeg = textparams.ZDeg,
                        Plane = textparams.Plane
                    };
                    // Each glyph becomes its own object because the primitive mode comes from the
                    // glyph entry and can differ between characters.
                    XglObject str = new XglObject(ElementsMarker.Text)
                    {
                        Mode = mode,
                        Vertices = DrawChar(parameters)
                    };
                    strLst.Add(str);
                    // The advance is added only after the glyph is placed, so the next character
                    // starts at the right edge of this one.
                    width += thisWidth;
                }
            }
            return strLst;
        }
        #endregion
        #region widths
        /// <summary>
        /// Builds a triangular prism around the segment whose cross-section is offset by width in X
        /// and Y only (apex at +Y, two feet at -Y and ±X), whatever the line's direction; the
        /// result is 24 vertices, or eight triangles, in GL_TRIANGLES mode.
        /// </summary>
        public static XglObject DrawLinePrismWidth(XglLine ln, float width, XglColor color, ViewPortNames vpname)
        {
            XglObject obj = new XglObject { Mode = GLMode.GL_TRIANGLES, ViewPort = vpname };
            float l_width = width; // the width is in xyz
            vec3 p0 = ln.Ps.Vec3();
            vec3 p1 = ln.Pe.Vec3();

            vec3 np0_t = new vec3(p0.x, p0.y + l_width, p0.z);
            vec3 np0_l = new vec3(p0.x - l_width, p0.y - l_width, p0.z);
            vec3 np0_r = new vec3(p0.x + l_width, p0.y - l_width, p0.z);

            vec3 np1_t = new vec3(p1.x, p1.y + l_width, p1.z);
            vec3 np1_l = new vec3(p1.x - l_width, p1.y - l_width, p1.z);
            vec3 np1_r = new vec3(p1.x + l_width, p1.y - l_width, p1.z);

            // The first six vertices are the two end caps: the start triangle, then the same
            // triangle at the end point.
            obj.Vertices.Add(new XglVertex(np0_t) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_r) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_l) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_t) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_r) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_l) { Color = color });

            // These two triangles join the left and right edges, closing the face under the prism.
            obj.Vertices.Add(new XglVertex(np1_l) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_r) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_l) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_l) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_r) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_r) { Color = color });

            // Face spanning the apex edge and the right-foot edge.
            obj.Vertices.Add(new XglVertex(np0_t) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_t) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_r) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_t) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_r) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_r) { Color = color });

            // Face spanning the apex edge and the left-foot edge, the last of the three side
            // faces.
            obj.Vertices.Add(new XglVertex(np0_t) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_t) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_l) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_t) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_l) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_l) { Color = color });

            return obj;
        }
        /// <summary>
        /// Builds a flat band along the segment from four triangles: dir is ln.NormVector(true)
        /// normalized and scaled to width, and the segment is widened by dir on one side and by
        /// -dir on the other, giving a total thickness of twice width.
        /// </summary>
        public static XglObject DrawLineWidth(XglLine ln, float width, XglColor color, ViewPortNames vpname)
        {
            XglObject obj = new XglObject { Mode = GLMode.GL_TRIANGLES, ViewPort = vpname };
            vec3 dir = glm.normalize(ln.NormVector(true)) * width;
            vec3 p0 = ln.Ps.Vec3();
            vec3 p1 = ln.Pe.Vec3();

            vec3 lineslope0 = p0 + dir;
            vec3 lineslope1 = p1 - dir;

            vec3 np1_t = p1 + dir;
            vec3 np0_r = p0 - dir;

            // Triangles one and two cover the quad p0, p1, p1 + dir, p0 + dir.
            obj.Vertices.Add(new XglVertex(p0) { Color = color });
            obj.Vertices.Add(new XglVertex(lineslope0) { Color = color });
            obj.Vertices.Add(new XglVertex(p1) { Color = color });

            obj.Vertices.Add(new XglVertex(p1) { Color = color });
            obj.Vertices.Add(new XglVertex(np1_t) { Color = color });
            obj.Vertices.Add(new XglVertex(lineslope0) { Color = color });

            // Triangles three and four cover the quad p0, p1, p1 - dir, p0 - dir on the opposite
            // side of the segment.
            obj.Vertices.Add(new XglVertex(p0) { Color = color });
            obj.Vertices.Add(new XglVertex(p1) { Color = color });
            obj.Vertices.Add(new XglVertex(lineslope1) { Color = color });

            obj.Vertices.Add(new XglVertex(p0) { Color = color });
            obj.Vertices.Add(new XglVertex(lineslope1) { Color = color });
            obj.Vertices.Add(new XglVertex(np0_r) { Color = color });

            return obj;
        }
        #endregion
        #region Characters
        /// <summary>
        /// Sums the scaled advance of every character, substituting the period for a comma as
        /// DrawString does; characters missing from the charset add 0, and an empty string returns
        /// 0.
        /// </summary>
        public static float GetStringWidth(string text, float font_size)
        {
            float length = 0;
            float move_x = font_size / 2;
            for (int i = 0; i < text.Length; i++)
            {
                char cur_c = (text[i] == ',') ? '.' : text[i];
                length += GetCharWidth(cur_c, font_size);
            }
            return length;
        }
        /// <summary>
        /// Scales the glyph's stored width by font_size over the charset's reference size; with a
        /// reference size of 20, a stored width of 12 and font_size 10 the result is 6. A character
        /// with no glyph returns 0.
        /// </summary>
        public static float GetCharWidth(char letter, float font_size)
        {
            List<XglVertex> lst = new List<XglVertex>();
            float size_factor = font_size / _charset.Size;
            XglChar charobj = _charset.Charset.FirstOrDefault(i => i.Symbol == letter);
            if (charobj == null)
            {
                return 0;
            }
            return charobj.Width * size_factor;
        }
        /// <summary>
        /// Returns the charset entry for the character, or null when there is none, which
        /// DrawString uses to skip the character.
        /// </summary>
        public static XglChar GetCharInfos(char letter)
        {
            return _charset.Charset.FirstOrDefault(i => i.Symbol == letter);
        }
        /// <summary>
        /// Each map row holds one glyph point (column 0 is X, column 1 is Y) in charset units; the
        /// points are scaled, rotated while still centred on the origin and only then moved to
        /// Center, so the rotation pivots on the glyph centre rather than on the world origin. A
        /// missing glyph yields an empty list.
        /// </summary>
        public static List<XglVertex> DrawChar(XglCharParameters parameters)
        {
            List<XglVertex> lst = new List<XglVertex>();
            float size_factor = parameters.Size / _charset.Size;
            XglChar charobj = _charset.Charset.FirstOrDefault(i => i.Symbol == parameters.Letter);
            if (charobj == null)
            {
                return lst;
            }
            // GetLength(0) is the number of map rows, one per vertex; Z starts at 0 so rotation
            // about X or Y can lift the glyph out of its plane.
            for (int i = 0; i < charobj.Map.GetLength(0); i++)
            {
                XglVertex v = new XglVertex((charobj.Map[i, 0]) * size_factor, charobj.Map[i, 1] * size_factor, 0.0f, parameters.Color, parameters.Alpha);
                v.Rotate(parameters.XDeg, parameters.YDeg, parameters.ZDeg);
                lst.Add(v);
            }
            //translate in the correct location
            foreach (XglVertex v in lst)
            {
                v.X = v.X + parameters.Center.X;
                v.Y = v.Y + parameters.Center.Y;
                v.Z = v.Z + parameters.Center.Z;
            }

            return lst;
        }
        /// <summary>
        /// Emits line-pair strokes for the axis labels X, Y and Z around center, with ps as half
        /// the size; size 2 draws the X strokes from (cx-1, cy-1) to (cx+1, cy+1) and so on. Any
        /// letter or plane combination not handled below returns an empty list.
        /// </summary>
        public static List<XglVertex> DrawLetter(this XglVertex center, char letter, float size, Planes plane = Planes.XYt)
        {
            List<XglVertex> vl = new List<XglVertex>();
            float ps = size / 2;
            if (plane == Planes.XYt)
            {
                // X is two crossing diagonals, four vertices.
                if (letter == 'X')
                {
                    //First stroke
                    vl.Add(new XglVertex(center.X - ps, center.Y - ps, center.Z));
                    vl.Add(new XglVertex(center.X + ps, center.Y + ps, center.Z));
                    //Second stroke
                    vl.Add(new XglVertex(center.X + ps, center.Y - ps, center.Z));
                    vl.Add(new XglVertex(center.X - ps, center.Y + ps, center.Z));
                }
                // Y is three strokes that all start at the centre: one straight down and two up to
                // the upper corners.
                if (letter == 'Y')
                {
                    //First stroke
                    vl.Add(new XglVertex(center.X, center.Y, center.Z));
                    vl.Add(new XglVertex(center.X, center.Y - ps, center.Z));
                    //Second stroke
                    vl.Add(new XglVertex(center.X, center.Y, center.Z));
                    vl.Add(new XglVertex(center.X - ps, center.Y + ps, center.Z));
                    //Second stroke
                    vl.Add(new XglVertex(center.X, center.Y, center.Z));
                    vl.Add(new XglVertex(center.X + ps, center.Y + ps, center.Z));
                }
                // Z is the bottom edge, the top edge and the diagonal joining bottom-left to
                // top-right.
                if (letter == 'Z')
                {
                    //First stroke
                    vl.Add(new XglVertex(center.X - ps, center.Y - ps, center.Z));
                    vl.Add(new XglVertex(center.X + ps, center.Y - ps, center.Z));
                    //Second stroke
                    vl.Add(new XglVertex(center.X - ps, center.Y + ps, center.Z));
                    vl.Add(new XglVertex(center.X + ps, center.Y + ps, center.Z));
                    //Second stroke
                    vl.Add(new XglVertex(center.X - ps, center.Y - ps, center.Z));
                    vl.Add(new XglVertex(center.X + ps, center.Y + ps, center.Z));
                }
            }
            // In the YZr plane only Z is drawn, at constant X with offsets applied to Y and Z
            // instead of X and Y.
            if (plane == Planes.YZr)
            {
                if (letter == 'Z')
                {
                    //First stroke
                    vl.Add(new XglVertex(center.X, center.Y - ps, center.Z - ps));
                    vl.Add(new XglVertex(center.X, center.Y - ps, center.Z + ps));
                    //Second stroke
                    vl.Add(new XglVertex(center.X, center.Y + ps, center.Z - ps));
                    vl.Add(new XglVertex(center.X, center.Y + ps, center.Z + ps));
                    //Second stroke
                    vl.Add(new XglVertex(center.X, center.Y + ps, center.Z - ps));
                    vl.Add(new XglVertex(center.X, center.Y - ps, center.Z + ps));
                }
            }
            return vl;
        }
        #endregion

        #region Shapes2D
        /// <summary>
        /// Builds a UV sphere as a flat triangle list; the same vertex objects are added to several
        /// triangles, so changing one moves every triangle that uses it. Any exception is caught
        /// and whatever list was built so far is returned.
        /// </summary>
        public static List<XglVertex> Sphere(XglPoint3D center, float radius, XglColor color)
        {
            List<XglVertex> vertpool = new List<XglVertex>();
            List<XglVertex> vertexList = new List<XglVertex>();
            // With 24 slices and 24 stacks there are 25 rings of 25 points each, 625 pool
            // vertices, because both loops below use <= and the last point of each ring repeats
            // the first position.
            int num_slices = 24;
            int num_stacks = 24;
            float theta;
            float x;
            float y;
            // dTheta is 15 degrees around each ring and dPhi is 7.5 degrees between rings.
            float dTheta = (float)((2.0 * Math.PI) / num_stacks);
            float dPhi = (float)(Math.PI / num_slices);
            float rr, rz;
            // Pool vertices receive sequential IDs starting at 1.
            uint vsid = 1;
            try
            {
                for (int i = 0; i <= num_slices; i++)
                {
                    // phi starts at +90 degrees and falls to -90, so ring 0 is the +Z pole and
                    // ring 24 the -Z pole; at i = 12, phi is 0 and the ring has the full radius at
                    // height 0.
                    float thisphi = (float)(Math.PI / 2.0 - i * dPhi);
                    rr = (float)(radius * Math.Cos(thisphi));
                    rz = (float)(radius * Math.Sin(thisphi));
                    // Each ring is a circle of radius rr at height rz, traced from theta 0 to 360
                    // degrees.
                    for (int j = 0; j <= num_stacks; j++)
                    {
                        theta = j * dTheta;
                        x = (float)(rr * (Math.Cos(theta)));
                        y = (float)(rr * (Math.Sin(theta)));
                        vertpool.Add(new XglVertex(x, y, rz) { ID = vsid++, Color = color });
                    }

                }
                // The pool is built around the origin and shifted to center in a separate pass.
                for (int i = 0; i < vertpool.Count; i++)
                {
                    vertpool[i].X += center.X;
                    vertpool[i].Y += center.Y;
                    vertpool[i].Z += center.Z;
                }
                int faceindex = 1;
                // Each quad between ring i and ring i + 1 becomes up to two triangles, 1104
                // triangles in all for 24 by 24.
                for (int i = 0; i < num_slices; i++)
                {
                    // Rings hold num_stacks + 1 entries, so ring i starts at i * 25 and the next
                    // ring 25 later; for i = 2, v0 is 50 and v1 is 75.
                    int v0 = i * (num_stacks + 1); //first vertex for i circle
                    int v1 = v0 + num_stacks + 1; //first vertex for next circle
                    for (int j = 0; j < num_stacks; j++)
                    {
                        // Ring 0 has zero radius at the pole, so the triangle using two of its
                        // points would collapse and is skipped.
                        if (i != 0)
                        {
                            vertexList.Add(vertpool[v0]);
                            vertexList.Add(vertpool[v1]);
                            vertexList.Add(vertpool[v0 + 1]);
                            faceindex++;
                        }
                        // Likewise the last ring pair skips the triangle that would use two points
                        // of the bottom pole ring.
                        if (i != num_slices - 1)
                        {
                            vertexList.Add(vertpool[v0 + 1]);
                            vertexList.Add(vertpool[v1]);
                            vertexList.Add(vertpool[v1 + 1]);
                            faceindex++;
                        }
                        ++v0;
                        ++v1;
                    }
                }
            }
            catch (Exception) { }
            return vertexList;
        }
        /// <summary>
        /// Builds a closed cylinder as a triangle list: two rings of 48 points (12 per quadrant), a
        /// fan for each cap and two triangles per side segment, 576 vertices in total.
        /// </summary>
        static List<XglVertex> Cylinder(XglPoint3D center, float radius, float height, XglColor color)
        {
            List<XglVertex> lstv = new List<XglVertex>();
            List<XglVertex> cyl_down = new List<XglVertex>();
            List<XglVertex> cyl_up = new List<XglVertex>();
            int elements = 12;
            // The first quadrant uses angle steps of 90 / 12 = 7.5 degrees starting at 0.
            float i_l = 90f / elements;
            uint id = 1;
            // First quadrant points are made for both rings at once, the lower ring at center.Z
            // and the upper at center.Z + height.
            for (int i = 0; i < elements; i++)
            {
                double a = i_l * i;
                float x = (float)(radius * Math.Cos(Rad(a)));
                float y = (float)(radius * Math.Sin(Rad(a)));
                cyl_down.Add(new XglVertex(x, y, center.Z) { ID = id++, Color = color });
                cyl_up.Add(new XglVertex(x, y, center.Z + height) { ID = id++, Color = color });
            }
            // Second quadrant mirrors the first across the Y axis by negating X, walking backwards
            // so the ring keeps going counter-clockwise.
            for (int i = elements - 1; i >= 0; i--)
            {
                float x = -1 * cyl_down[i].X;
                float y = cyl_down[i].Y;
                cyl_down.Add(new XglVertex(x, y, center.Z) { ID = id++, Color = color });
                cyl_up.Add(new XglVertex(x, y, center.Z + height) { ID = id++, Color = color });
            }
            // Third quadrant negates both coordinates of the first-quadrant points.
            for (int i = 0; i < elements; i++)
            {
                float x = -1 * cyl_down[i].X;
                float y = -1 * cyl_down[i].Y;
                cyl_down.Add(new XglVertex(x, y, center.Z) { ID = id++, Color = color });
                cyl_up.Add(new XglVertex(x, y, center.Z + height) { ID = id++, Color = color });
            }
            // Fourth quadrant negates Y, again walking backwards to keep the ring's order.
            for (int i = elements - 1; i >= 0; i--)
            {
                float x = cyl_down[i].X;
                float y = -1 * cyl_down[i].Y;
                cyl_down.Add(new XglVertex(x, y, center.Z) { ID = id++, Color = color });
                cyl_up.Add(new XglVertex(x, y, center.Z + height) { ID = id++, Color = color });
            }
            // Ring X and Y were built around the origin, so this pass moves both rings by center.
            for (int i = 0; i < cyl_down.Count; i++)
            {
                cyl_down[i].X += center.X;
                cyl_down[i].Y += center.Y;
                cyl_down[i].Z += center.Z;

                cyl_up[i].X += center.X;
                cyl_up[i].Y += center.Y;
                cyl_up[i].Z += center.Z;
            }
            // vc and vt are the hub vertices of the bottom and top cap fans.
            XglVertex vc = new XglVertex(center.X, center.Y, center.Z) { ID = id++, Color = color };
            XglVertex vt = new XglVertex(center.X, center.Y, center.Z + height) { ID = id++, Color = color };
            //to be clock wise
            for (int i = 0; i < cyl_down.Count; i++)
            {
                // Bottom cap triangles list next, hub, current, while the top cap below lists
                // current, hub, next, so the two caps wind in opposite directions; the last
                // segment wraps to ring index 0.
                if (i < cyl_down.Count - 1)
                {
                    lstv.Add(cyl_down[(i + 1)]);
                }
                else
                {
                    lstv.Add(cyl_down[0]);
                }
                lstv.Add(vc);
                lstv.Add(cyl_down[i]);
            }
            // Top cap fan around vt, wrapping from the last ring point back to the first.
            for (int i = 0; i < cyl_up.Count; i++)
            {
                lstv.Add(cyl_up[i]);
                lstv.Add(vt);
                if (i < cyl_up.Count - 1)
                {
                    lstv.Add(cyl_up[(i + 1)]);
                }
                else
                {
                    lstv.Add(cyl_up[0]);
                }
            }
            // Each side segment becomes two triangles: lower i, lower i + 1, upper i, and upper i,
            // upper i + 1, lower i + 1, with the same wrap to index 0.
            for (int i = 0; i < cyl_down.Count; i++)
            {
                lstv.Add(cyl_down[i]);
                if (i < cyl_down.Count - 1)
                {
                    lstv.Add(cyl_down[(i + 1)]);
                }
                else
                {
                    lstv.Add(cyl_down[0]);
                }
                lstv.Add(cyl_up[i]);
                lstv.Add(cyl_up[i]);

                if (i < cyl_up.Count - 1)
                {
                    lstv.Add(cyl_up[(i + 1)]);
                }
                else
                {
                    lstv.Add(cyl_up[0]);
                }
                if (i < cyl_down.Count - 1)
                {
                    lstv.Add(cyl_down[(i + 1)]);
                }
                else
                {
                    lstv.Add(cyl_down[0]);
                }
            }
            return lstv;
        }
        /// <summary>
        /// Builds a circle outline in the plane z = center.Z by tracing the first quadrant and
        /// mirroring it three times; the list runs counter-clockwise from angle 0 and its last
        /// point sits back on the starting position.
        /// </summary>
        public static List<XglVertex> DrawCircleL(this XglVertex center, float radius, System.Drawing.Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>();
            // The count per quadrant grows with radius up to CIRCLE_ELEM_MAX and is a quarter of
            // the sum, rounded up; if CIRCLE_ELEM_MIN plus the rounded radius came to 40, each
            // quadrant would get 10 segments.
            int numsegments = (int)Math.Ceiling(
       (XglGlobalVars.CIRCLE_ELEM_MIN + (int)Math.Ceiling(Math.Min(radius, XglGlobalVars.CIRCLE_ELEM_MAX))) * 0.25);
            // Angle step in degrees; with 10 segments it is 9 degrees.
            float iL = 90f / numsegments;
            // The first quadrant includes both 0 and 90 degrees, numsegments + 1 points.
            for (int i = 0; i <= numsegments; i++)
            {
                double a = iL * i;
                float x = (float)(radius * Math.Cos(Rad(a)));
                float y = (float)(radius * Math.Sin(Rad(a)));
                vertices.Add(new XglVertex(x, y, center.Z, color, alpha));
            }
            // Second quadrant: first-quadrant points taken from the one just before 90 degrees
            // back to 0, with X negated, giving angles just above 90 up to 180.
            for (int i = numsegments - 1; i >= 0; i--)
            {
                float x = -1 * vertices[i].X;
                float y = vertices[i].Y;
                vertices.Add(new XglVertex(x, y, center.Z, color, alpha));
            }
            // Third quadrant: first-quadrant points with both coordinates negated, angles 180 to
            // 270.
            for (int i = 0; i <= numsegments; i++)
            {
                float x = -1 * vertices[i].X;
                float y = -1 * vertices[i].Y;
                vertices.Add(new XglVertex(x, y, center.Z, color, alpha));
            }
            // Fourth quadrant: first-quadrant points from just before 90 back to 0 with Y negated,
            // ending at angle 360, the starting position.
            for (int i = numsegments - 1; i >= 0; i--)
            {
                float x = vertices[i].X;
                float y = -1 * vertices[i].Y;
                vertices.Add(new XglVertex(x, y, center.Z, color, alpha));
            }
            // Points were built around the origin, so only X and Y are shifted here; Z was already
            // set from center.Z.
            foreach (var item in vertices)
            {
                item.X += center.X;
                item.Y += center.Y;
            }
            return vertices;
        }

        /// <summary>
        /// Builds an open arc of num_segments points from start_angle through arc_angle (both in
        /// degrees) by rotating the current point incrementally instead of calling sin and cos for
        /// every point.
        /// </summary>
        public static List<XglVertex> DrawArc1L(this XglVertex center, float radius, float start_angle, float arc_angle, Color color, float alpha = 1.0f)
        {
            // The point count grows with radius up to CIRCLE_ELEM_MAX, on top of half of
            // CIRCLE_ELEM_MIN rounded up.
            int num_segments = (int)Math.Ceiling(XglGlobalVars.CIRCLE_ELEM_MIN / 2d) + (int)Math.Ceiling(Math.Min(radius, XglGlobalVars.CIRCLE_ELEM_MAX));
            List<XglVertex> vertices = new List<XglVertex> { };
            int numsegments = (int)Math.Ceiling(num_segments * 0.25);
            // The first point is at start_angle, relative to the centre.
            float x = radius * (float)Math.Cos(Rad(start_angle)), y = radius * (float)Math.Sin(Rad(start_angle));
            float theta = Rad(arc_angle) / (float)(num_segments - 1);//theta is now calculated from the arc angle instead, the - 1 bit comes from the fact that the arc is open
            // A tangent step of length r·tan θ moves the point by angle θ but lengthens it to r /
            // cos θ; multiplying by cos θ afterwards restores radius r, so each iteration rotates
            // by exactly θ.
            float tangetial_factor = (float)Math.Tan(theta);//calculate the tangential factor 
            float radial_factor = (float)Math.Cos(theta);//calculate the radial factor 
            // Points are stored before each step, so the first is at start_angle and the last
            // lands at start_angle + arc_angle.
            for (int i = 0; i < num_segments; i++)
            {
                vertices.Add(new XglVertex(x + center.X, y + center.Y, center.Z) { Color = new XglColor(color, alpha) });
                // (-y, x) is the current point turned 90 degrees counter-clockwise, the tangent
                // direction for positive arc angles.
                float tx = -y;
                float ty = x;
                x += tx * tangetial_factor;
                y += ty * tangetial_factor;
                x *= radial_factor;
                y *= radial_factor;
            }
            return vertices;
        }

        /// <summary>
        /// Builds arc points at a fixed angle step starting at start_angle; the arc stops at the
        /// last whole step that fits, so it can end short of start_angle + arc_angle.
        /// </summary>
        public static List<XglVertex> DrawArcL(this XglVertex center, float radius, float start_angle, float arc_angle, Color color, float alpha = 1.0f)
        {
            // Same segment count formula as DrawCircleL, but here it divides the full 360 degrees.
            int num_segments = (int)Math.Ceiling(
            (XglGlobalVars.CIRCLE_ELEM_MIN + (int)Math.Ceiling(Math.Min(radius, XglGlobalVars.CIRCLE_ELEM_MAX))) * 0.25);
            // Both operands are integers, so the step is whole degrees: 10 segments give 36, and 7
            // give 51.
            float increment = (360) / num_segments;
            List<XglVertex> vertices = new List<XglVertex> { };
            // The point count truncates, so an arc of 90 degrees with a 36-degree step gives 2
            // points, at start and start + 36.
            int elements = (int)(arc_angle / increment);
            for (int i = 0; i < elements; i++)
            {
                // The modulo keeps the angle below 360 before conversion to radians.
                float adegree = (start_angle + i * increment) % 360;
                float x = (float)Math.Cos(Rad(adegree)) * radius, y = (float)Math.Sin(Rad(adegree)) * radius;
                vertices.Add(new XglVertex(x + center.X, y + center.Y, center.Z) { Color = new XglColor(color, alpha) });
            }
            return vertices;
        }
        /// <summary>
        /// Builds an arc centred on p0 from p1 to p2 by sampling the chord p1 to p2 and pushing
        /// each sample out to radius from p0, which gives the arc on the chord's side; the samples
        /// are evenly spaced along the chord, not in angle.
        /// </summary>
        public static List<XglVertex> DrawArcL(XglVertex p0, XglVertex p1, XglVertex p2, float radius, System.Drawing.Color color, float alpha = 1.0f)
        {
            var l0 = new XglLine(p0, p1);
            var l1 = new XglLine(p0, p2);
            var l2 = new XglLine(p1, p2);
            // The lengths are compared as text with three decimals, so both points must lie at
            // radius from p0 to that precision or the method returns null.
            if ((l0.Length.ToString("0.000") != l1.Length.ToString("0.000")) ||
                (l1.Length.ToString("0.000") != radius.ToString("0.000")))
            {
                return null;
            }
            // Segment count scales with the angle between the two radii and with radius up to
            // CIRCLE_ELEM_MAX, and is raised to at least ARC_ELEM_MIN.
            int num_segments = (int)Math.Ceiling(AngleBetween(l0.Vector(), l1.Vector()) * XglGlobalVars.CIRCLE_ELEM_MIN / 360) +
                (int)Math.Ceiling(Math.Min(radius, XglGlobalVars.CIRCLE_ELEM_MAX));
            num_segments = Math.Max(num_segments, XglGlobalVars.ARC_ELEM_MIN);
            //min number of segments
            float increment = (float)(l2.Length / num_segments);
            // Chord direction; samples are taken from p1 at steps of chord length / num_segments,
            // so i = 0 is p1 itself.
            vec3 unit_base = UnitVector(l2).Vec3();
            List<vec3> vectors = new List<vec3>();
            // This loop gives num_segments chord samples; the end point p2 is appended after it,
            // for num_segments + 1 in all.
            for (int i = 0; i < num_segments; i++)
            {
                vectors.Add(unit_base * (i * increment) + l2.Ps.Vec3());
            }
            //the last element is in the middle we make it in the end
            vectors.Add(l2.Pe.Vec3());
            List<XglVertex> _v = new List<XglVertex>();
            foreach (var v in vectors)
            {
                // Each chord sample is projected radially: the unit direction from p0 toward it,
                // times radius, added to p0.
                var l = new XglLine(p0, new XglVertex(v));
                vec3 np = (p0.Vec3() + (UnitVector(l).Vec3() * radius));
                _v.Add(new XglVertex(np) { Color = new XglColor(color, alpha) });
            }
            return _v;
        }
        /// <summary>
        /// Returns the four square corners counter-clockwise from bottom-left; halfwidth is rounded
        /// to two decimals, so width 0.3456 gives corners 0.17 from the centre.
        /// </summary>
        public static List<XglVertex> DrawSquareL(this XglVertex center, float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>();
            float halfwidth = (float)Math.Round((width / 2), 2);
            float x1 = center.X - halfwidth;
            float x2 = center.X + halfwidth;
            float y1 = center.Y - halfwidth;
            float y2 = center.Y + halfwidth;
            vertices.Add(new XglVertex(x1, y1, center.Z, color, alpha));
            vertices.Add(new XglVertex(x2, y1, center.Z, color, alpha));
            vertices.Add(new XglVertex(x2, y2, center.Z, color, alpha));
            vertices.Add(new XglVertex(x1, y2, center.Z, color, alpha));
            return vertices;
        }
        /// <summary>
        /// Returns four vertices: the pole from pZero up by height, then a stroke from the flag tip
        /// back to the pole; height 10 puts the tip at height - 1.5 = 8.5 and the lower attach
        /// point at height - 3 = 7.
        /// </summary>
        public static List<XglVertex> DrawFlagL(XglVertex pZero, float width, float height, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vl = new List<XglVertex>();
            float ymi = height * 0.30f;
            float ybox = height * 0.15f;
            //Line part
            vl.Add(new XglVertex(pZero.X, pZero.Y, pZero.Z, color, alpha));
            vl.Add(new XglVertex(pZero.X, pZero.Y + height, pZero.Z, color, alpha));
            //Lines
            vl.Add(new XglVertex(pZero.X + width, pZero.Y + height - ybox, pZero.Z, color, alpha));
            vl.Add(new XglVertex(pZero.X, pZero.Y + height - ymi, pZero.Z, color, alpha));

            return vl;
        }
        /// <summary>
        /// Returns two objects with the Flag marker in the given viewport: a GL_LINES pole and a
        /// GL_TRIANGLES pennant joining the pole top, the tip width to the right and the lower
        /// attach point.
        /// </summary>
        public static List<XglObject> DrawFlagT(XglVertex pZero, float width, float height, ViewPortNames vpname, Color color, float alpha = 1.0f)
        {
            List<XglObject> objs = new List<XglObject>();
            List<XglVertex> vl = new List<XglVertex>();
            float ymi = height * 0.30f;
            float ybox = height * 0.15f;
            //Line part
            vl.Add(new XglVertex(pZero.X, pZero.Y, pZero.Z, color, alpha));
            vl.Add(new XglVertex(pZero.X, pZero.Y + height, pZero.Z, color, alpha));
            XglObject lin = new XglObject(ElementsMarker.Flag)
            {
                Mode = GLMode.GL_LINES,
                Vertices = vl,
                ViewPort = vpname
            };
            objs.Add(lin);
            List<XglVertex> tri = new List<XglVertex>();
            tri.Add(new XglVertex(pZero.X, pZero.Y + height, pZero.Z, color, alpha));
            tri.Add(new XglVertex(pZero.X + width, pZero.Y + height - ybox, pZero.Z, color, alpha));
            tri.Add(new XglVertex(pZero.X, pZero.Y + height - ymi, pZero.Z, color, alpha));
            XglObject tri1 = new XglObject(ElementsMarker.Flag)
            {
                Mode = GLMode.GL_TRIANGLES,
                Vertices = tri,
                ViewPort = vpname
            };
            objs.Add(tri1);
            return objs;
        }
        /// <summary>
        /// Returns two triangles covering the rectangle around center: bottom-left, bottom-right,
        /// top-right, then top-right, top-left, bottom-left.
        /// </summary>
        public static List<XglVertex> DrawRect2T(this XglPoint3D center, float width, float height, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>() { };
            float half_width = width / 2;
            float half_height = height / 2;
            vertices.Add(new XglVertex(center.X - half_width, center.Y - half_height, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y - half_height, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y + half_height, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y + half_height, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y + half_height, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y - half_height, center.Z, color, alpha));
            return vertices;
        }
        /// <summary>
        /// Square version that passes width as both sides of the rectangle.
        /// </summary>
        public static List<XglVertex> DrawSquare2T(this XglVertex center, float width, Color color, float alpha = 1.0f)
        {
            return DrawRect2T(center, width, width, color, alpha);
        }
        /// <summary>
        /// Builds the arrowhead around the origin, rotates it about Z by angle degrees, translates
        /// it to position and forces Z to position.Z.
        /// </summary>
        public static List<XglVertex> DrawArrowL(XglVertex position, float angle, float width, bool dir_right, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = dir_right ? DrawArrowL(width, true, color, alpha) : DrawArrowL(width, false, color, alpha);
            for (int i = 0; i < vertices.Count; i++)
            {
                vertices[i] = Rotate(vertices[i], angle);
                vertices[i].Translate(position);
                vertices[i].Z = position.Z;
            }
            return vertices;
        }
        /// <summary>
        /// All three angles go through the same Rotate about Z, so the net turn is alpha + beta +
        /// gamma in the XY plane; trasparency is the colour alpha.
        /// </summary>
        public static List<XglVertex> DrawArrowL(XglVertex position, float alpha, float beta, float gamma, float width, bool dir_right, Color color, float trasparency = 1.0f)
        {
            List<XglVertex> vertices = dir_right ? DrawArrowL(width, true, color, trasparency) : DrawArrowL(width, false, color, trasparency);
            for (int i = 0; i < vertices.Count; i++)
            {
                vertices[i] = Rotate(vertices[i], alpha);
                vertices[i] = Rotate(vertices[i], beta);
                vertices[i] = Rotate(vertices[i], gamma);
                vertices[i].Translate(position);
                vertices[i].Z = position.Z;
            }
            return vertices;
        }
        /// <summary>
        /// Two line pairs from the origin tip to arms at ±half_width in X and ±stroke/2 in Y; width
        /// 4 gives arms ending at (2, ±1) when dir_right is true and at (-2, ±1) otherwise.
        /// </summary>
        public static List<XglVertex> DrawArrowL(float width, bool dir_right, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>() { };
            float half_width = width / 2;
            float stroke = half_width;
            if (dir_right)
            {
                //First stroke
                vertices.Add(new XglVertex(0, 0, 0, color, alpha));
                vertices.Add(new XglVertex(0 + half_width, 0 + stroke / 2, 0, color, alpha));
                //Second stroke
                vertices.Add(new XglVertex(0, 0, 0, color, alpha));
                vertices.Add(new XglVertex(0 + half_width, 0 - stroke / 2, 0, color, alpha));
            }
            else
            {
                //First stroke
                vertices.Add(new XglVertex(0, 0, 0, color, alpha));
                vertices.Add(new XglVertex(0 - half_width, 0 + stroke / 2, 0, color, alpha));
                //Second stroke
                vertices.Add(new XglVertex(0, 0, 0, color, alpha));
                vertices.Add(new XglVertex(0 - half_width, 0 - stroke / 2, 0, color, alpha));
            }
            return vertices;
        }
        /// <summary>
        /// Four line pairs: top edge, left edge run down past the square by machin, bottom edge,
        /// right edge run up past it by machin; width 3 gives half_width 1.5 and machin 1.
        /// </summary>
        public static List<XglVertex> DrawOrthoMarkerL(this XglPoint3D center, float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>() { };
            float half_width = width / 2;
            float machin = half_width / 1.5f;
            vertices.Add(new XglVertex(center.X + half_width, center.Y + half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y + half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y + half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y - half_width - machin, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y + half_width + machin, center.Z, color, alpha));
            return vertices;
        }
        /// <summary>
        /// Holds the same eight outline vertices as DrawOrthoMarkerL followed by the six triangle
        /// vertices of DrawSquare2T, so the list mixes line-pair and triangle data in that order.
        /// </summary>
        public static List<XglVertex> DrawOrthoMarker2T(this XglVertex center, float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>() { };
            float half_width = width / 2;
            float machin = half_width / 1.5f;
            vertices.Add(new XglVertex(center.X + half_width, center.Y + half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y + half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y + half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y - half_width - machin, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y + half_width + machin, center.Z, color, alpha));

            vertices.AddRange(DrawSquare2T(center, width, color, alpha));
            return vertices;
        }
        /// <summary>
        /// center0 to width
        /// </summary>
        /// <param name="center"></param>
        /// <param name="width"></param>
        /// <param name="color"></param>
        /// <param name="alpha"></param>
        /// <returns></returns>
        public static List<XglVertex> DrawRhombusL(this XglVertex center, float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>() { };
            float half_width = width / 2;
            vertices.Add(new XglVertex(center.X, center.Y + half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y, center.Z, color, alpha));
            return vertices;
        }
        /// <summary>
        /// center0 to width
        /// </summary>
        /// <param name="center"></param>
        /// <param name="width"></param>
        /// <param name="color"></param>
        /// <param name="alpha"></param>
        /// <returns></returns>
        public static List<XglVertex> DrawRhombusT(this XglVertex center, float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>() { };
            float half_width = width / 2;
            vertices.Add(new XglVertex(center.X, center.Y + half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + half_width, center.Y, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X, center.Y - half_width, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - half_width, center.Y, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X, center.Y + half_width, center.Z, color, alpha));
            return vertices;
        }
        /// <summary>
        /// Six points with flat top and bottom edges, emitted as six separate line pairs; width 4
        /// gives half width 2, top edge from x-1 to x+1 at y+2 and side points at x±2.
        /// </summary>
        public static List<XglVertex> DrawHexagonL(this XglVertex center, float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>() { };
            float halfwidth = width / 2;
            XglVertex p1 = new XglVertex(center.X - halfwidth / 2, center.Y + halfwidth, center.Z, color, alpha);
            XglVertex p2 = new XglVertex(center.X + halfwidth / 2, center.Y + halfwidth, center.Z, color, alpha);
            XglVertex p3 = new XglVertex(center.X + halfwidth, center.Y, center.Z, color, alpha);
            XglVertex p4 = new XglVertex(center.X + halfwidth / 2, center.Y - halfwidth, center.Z, color, alpha);
            XglVertex p5 = new XglVertex(center.X - halfwidth / 2, center.Y - halfwidth, center.Z, color, alpha);
            XglVertex p6 = new XglVertex(center.X - halfwidth, center.Y, center.Z, color, alpha);
            vertices.Add(p1);
            vertices.Add(p2);
            vertices.Add(p2);
            vertices.Add(p3);
            vertices.Add(p3);
            vertices.Add(p4);
            vertices.Add(p4);
            vertices.Add(p5);
            vertices.Add(p5);
            vertices.Add(p6);
            vertices.Add(p6);
            vertices.Add(p1);

            return vertices;
        }
        /// <summary>
        /// Takes two opposite corners in any order and emits the rectangle edges as four line
        /// pairs, all at v1.Z; with v1 (0,0) and v2 (-2,3) the sign factors give corners (0,3),
        /// (-2,3) and (-2,0).
        /// </summary>
        public static List<XglVertex> DrawRectangleL(XglVertex v1, XglVertex v2, Color color, float alpha = 1.0f)
        {
            //v1 bottom left, v2 top right
            List<XglVertex> verts = new List<XglVertex>();

            float deltax = Math.Abs(v2.X - v1.X);
            float deltay = Math.Abs(v2.Y - v1.Y);
            // The sign factors and absolute deltas together always reach v2's X and Y; when the
            // coordinates are equal the factor is -1, but the delta is 0, so nothing shifts.
            float xdir = (v2.X > v1.X) ? 1 : -1;
            float ydir = (v2.Y > v1.Y) ? 1 : -1;

            verts.Add(new XglVertex(v1.X, v1.Y, v1.Z, color, alpha));
            verts.Add(new XglVertex(v1.X, v1.Y + ydir * deltay, v1.Z, color, alpha));
            verts.Add(new XglVertex(v1.X, v1.Y + ydir * deltay, v1.Z, color, alpha));
            verts.Add(new XglVertex(v1.X + xdir * deltax, v1.Y + ydir * deltay, v1.Z, color, alpha));
            verts.Add(new XglVertex(v1.X + xdir * deltax, v1.Y + ydir * deltay, v1.Z, color, alpha));
            verts.Add(new XglVertex(v1.X + xdir * deltax, v1.Y, v1.Z, color, alpha));
            verts.Add(new XglVertex(v1.X + xdir * deltax, v1.Y, v1.Z, color, alpha));
            verts.Add(new XglVertex(v1.X, v1.Y, v1.Z, color, alpha));
            return verts;
        }
        /// <summary>
        /// Two triangles over the rectangle with opposite corners v1 and v3; v2 and v4 take v1's Z,
        /// while v3 keeps its own Z.
        /// </summary>
        public static List<XglVertex> DrawRectangle2T(XglVertex v1, XglVertex v3, Color color, float alpha = 1.0f)
        {
            List<XglVertex> verts = new List<XglVertex>();
            XglVertex v2 = new XglVertex(v1.X, v3.Y, v1.Z);
            XglVertex v4 = new XglVertex(v3.X, v1.Y, v1.Z);
            verts.Add(new XglVertex(v1.X, v1.Y, v1.Z, color, alpha));
            verts.Add(new XglVertex(v2.X, v2.Y, v2.Z, color, alpha));
            verts.Add(new XglVertex(v3.X, v3.Y, v3.Z, color, alpha));

            verts.Add(new XglVertex(v3.X, v3.Y, v3.Z, color, alpha));
            verts.Add(new XglVertex(v4.X, v4.Y, v4.Z, color, alpha));
            verts.Add(new XglVertex(v1.X, v1.Y, v1.Z, color, alpha));
            return verts;
        }
        /// <summary>
        /// Returns two fresh vertices built from the coordinates of v1 and v2, so the caller's
        /// vertex objects are not placed in the list.
        /// </summary>
        public static List<XglVertex> DrawLine(XglVertex v1, XglVertex v2, Color color, float alpha = 1.0f)
        {
            return new List<XglVertex>
            {
                new XglVertex(v1.X,v1.Y,v1.Z,color,alpha),
                new XglVertex(v2.X,v2.Y,v2.Z,color,alpha)
            };
        }
        /// <summary>
        /// Builds a box as 12 triangles, 36 entries, with width along X, depth along Y and height
        /// along Z around center; the eight corner objects are reused across triangles, and each
        /// corner's colour is built with alpha 1.0.
        /// </summary>
        public static List<XglVertex> DrawBoxT(XglVertex center, float width, float height, float depth, Color color, float alpha = 1.0f)
        {
            List<XglVertex> verts = new List<XglVertex>();
            XglPoint3D vert0 = new XglPoint3D(center.X - width / 2, center.Y - depth / 2, center.Z - height / 2);
            XglVertex v0 = new XglVertex(vert0.X, vert0.Y, vert0.Z) { ID = 1, Color = new XglColor(color, 1.0f) };
            XglVertex v1 = new XglVertex(vert0.X + width, vert0.Y, vert0.Z) { ID = 2, Color = new XglColor(color, 1.0f) };
            XglVertex v2 = new XglVertex(vert0.X + width, vert0.Y + depth, vert0.Z) { ID = 3, Color = new XglColor(color, 1.0f) };
            XglVertex v3 = new XglVertex(vert0.X, vert0.Y + depth, vert0.Z) { ID = 4, Color = new XglColor(color, 1.0f) };
            XglVertex v4 = new XglVertex(vert0.X, vert0.Y, vert0.Z + height) { ID = 5, Color = new XglColor(color, 1.0f) };
            XglVertex v5 = new XglVertex(vert0.X + width, vert0.Y, vert0.Z + height) { ID = 6, Color = new XglColor(color, 1.0f) };
            XglVertex v6 = new XglVertex(vert0.X + width, vert0.Y + depth, vert0.Z + height) { ID = 7, Color = new XglColor(color, 1.0f) };
            XglVertex v7 = new XglVertex(vert0.X, vert0.Y + depth, vert0.Z + height) { ID = 8, Color = new XglColor(color, 1.0f) };
            // Faces in order: the Y-min side, the X-max side, the Y-max side, the X-min side, the
            // Z-max top and the Z-min bottom, each as two triangles.
            verts.Add(v5);
            verts.Add(v1);
            verts.Add(v0);
            verts.Add(v0);
            verts.Add(v4);
            verts.Add(v5);
            verts.Add(v2);
            verts.Add(v1);
            verts.Add(v6);
            verts.Add(v6);
            verts.Add(v1);
            verts.Add(v5);
            verts.Add(v7);
            verts.Add(v3);
            verts.Add(v2);
            verts.Add(v2);
            verts.Add(v6);
            verts.Add(v7);
            verts.Add(v4);
            verts.Add(v0);
            verts.Add(v3);
            verts.Add(v3);
            verts.Add(v7);
            verts.Add(v4);
            verts.Add(v6);
            verts.Add(v5);
            verts.Add(v4);
            verts.Add(v4);
            verts.Add(v7);
            verts.Add(v6);
            verts.Add(v0);
            verts.Add(v1);
            verts.Add(v2);
            verts.Add(v2);
            verts.Add(v3);
            verts.Add(v0);

            return verts;
        }

        /// <summary>
        /// Returns 24 uncoloured vertices in six groups of four: the Y-top face, the Y-bottom face,
        /// then the Z-front, Z-back, X-right and X-left faces.
        /// </summary>
        public static List<XglVertex> DrawPoligonL(this XglVertex center, float size_x, float size_y, float size_z)
        {
            List<XglVertex> va = new List<XglVertex>() { };
            float x_offset = size_x / 2;
            float y_offset = size_y / 2;
            float z_offset = size_z / 2;
            float x_left = center.X - x_offset;
            float x_right = center.X + x_offset;
            float y_bottom = center.Y - y_offset;
            float y_top = center.Y + y_offset;
            float z_back = center.Z - z_offset;
            float z_front = center.Z + z_offset;
            //corners
            va.Add(new XglVertex(x_left, y_top, z_front));
            va.Add(new XglVertex(x_left, y_top, z_back));
            va.Add(new XglVertex(x_right, y_top, z_back));
            va.Add(new XglVertex(x_right, y_top, z_front));
            va.Add(new XglVertex(x_left, y_bottom, z_front));
            va.Add(new XglVertex(x_left, y_bottom, z_back));
            va.Add(new XglVertex(x_right, y_bottom, z_back));
            va.Add(new XglVertex(x_right, y_bottom, z_front));
            //front side
            va.Add(new XglVertex(x_left, y_top, z_front));
            va.Add(new XglVertex(x_left, y_bottom, z_front));
            va.Add(new XglVertex(x_right, y_bottom, z_front));
            va.Add(new XglVertex(x_right, y_top, z_front));
            //back side
            va.Add(new XglVertex(x_left, y_top, z_back));
            va.Add(new XglVertex(x_left, y_bottom, z_back));
            va.Add(new XglVertex(x_right, y_bottom, z_back));
            va.Add(new XglVertex(x_right, y_top, z_back));
            //right side
            va.Add(new XglVertex(x_right, y_top, z_front));
            va.Add(new XglVertex(x_right, y_bottom, z_front));
            va.Add(new XglVertex(x_right, y_bottom, z_back));
            va.Add(new XglVertex(x_right, y_top, z_back));
            //left side
            va.Add(new XglVertex(x_left, y_top, z_front));
            va.Add(new XglVertex(x_left, y_bottom, z_front));
            va.Add(new XglVertex(x_left, y_bottom, z_back));
            va.Add(new XglVertex(x_left, y_top, z_back));
            return va;
        }
        /// <summary>
        /// Builds the cross at the origin and moves each vertex by center, storing the Translate
        /// result back into the list.
        /// </summary>
        public static List<XglVertex> DrawCrossL(this XglVertex center, float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vl = DrawCrossL(width, color, alpha);
            for (int i = 0; i < vl.Count; i++)
            {
                vl[i] = vl[i].Translate(center);
            }

            return vl;
        }
        /// <summary>
        /// One vertical segment then one horizontal segment, each width long and centred on the
        /// origin.
        /// </summary>
        public static List<XglVertex> DrawCrossL(float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> verts = new List<XglVertex>();
            double moveFactor = (double)width / 2;
            verts.Add(new XglVertex(0, (float)(0 - moveFactor), 0, color, alpha));
            verts.Add(new XglVertex(0, (float)(0 + moveFactor), 0, color, alpha));
            verts.Add(new XglVertex((float)(0 + moveFactor), 0, 0, color, alpha));
            verts.Add(new XglVertex((float)(0 - moveFactor), 0, 0, color, alpha));
            return verts;
        }
        /// <summary>
        /// Two line pairs through cross_point that span the whole area, horizontal at its Y and
        /// vertical at its X, with Z set to 0.
        /// </summary>
        public static List<XglVertex> DrawCrossPointL(System.Drawing.RectangleF area, XglVertex cross_point, Color color, float alpha = 1.0f)
        {
            List<XglVertex> verts = new List<XglVertex>();
            verts.Add(new XglVertex(area.Left, cross_point.Y, 0, color, alpha));
            verts.Add(new XglVertex(area.Right, cross_point.Y, 0, color, alpha));
            verts.Add(new XglVertex(cross_point.X, area.Top, 0, color, alpha));
            verts.Add(new XglVertex(cross_point.X, area.Bottom, 0, color, alpha));
            return verts;
        }
        /// <summary>
        /// Two diagonals of a square of side width centred on the origin.
        /// </summary>
        public static List<XglVertex> DrawX(float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> verts = new List<XglVertex>();
            float stroke = width / 2;
            //First stroke
            verts.Add(new XglVertex(0 - stroke, stroke, 0, color, alpha));
            verts.Add(new XglVertex(0 + stroke, 0 - stroke, 0, color, alpha));
            //Second stroke
            verts.Add(new XglVertex(0 + stroke, 0 + stroke, 0, color, alpha));
            verts.Add(new XglVertex(0 - stroke, 0 - stroke, 0, color, alpha));
            return verts;
        }
        /// <summary>
        /// Same diagonals as the origin version, offset by center and placed at center.Z.
        /// </summary>
        public static List<XglVertex> DrawX(XglPoint3D center, float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> verts = new List<XglVertex>();
            float stroke = width / 2;
            //First stroke
            verts.Add(new XglVertex(0 - stroke + center.X, stroke + center.Y, center.Z, color, alpha));
            verts.Add(new XglVertex(0 + stroke + center.X, 0 - stroke + center.Y, center.Z, color, alpha));
            //Second stroke
            verts.Add(new XglVertex(0 + stroke + center.X, 0 + stroke + center.Y, center.Z, color, alpha));
            verts.Add(new XglVertex(0 - stroke + center.X, 0 - stroke + center.Y, center.Z, color, alpha));
            return verts;
        }
        /// <summary>
        /// The two diagonals followed by the four square edges (top, right, bottom, left) as line
        /// pairs, 12 vertices.
        /// </summary>
        public static List<XglVertex> DrawEdgedX(float width, Color color, float alpha = 1.0f)
        {
            List<XglVertex> verts = new List<XglVertex>();
            float stroke = width / 2;
            //First stroke
            verts.Add(new XglVertex(0 - stroke, stroke, 0, color, alpha));
            verts.Add(new XglVertex(0 + stroke, 0 - stroke, 0, color, alpha));
            //Second stroke
            verts.Add(new XglVertex(0 + stroke, 0 + stroke, 0, color, alpha));
            verts.Add(new XglVertex(0 - stroke, 0 - stroke, 0, color, alpha));
            //borders
            verts.Add(new XglVertex(0 - stroke, stroke, 0, color, alpha));
            verts.Add(new XglVertex(0 + stroke, stroke, 0, color, alpha));

            verts.Add(new XglVertex(0 + stroke, stroke, 0, color, alpha));
            verts.Add(new XglVertex(0 + stroke, 0 - stroke, 0, color, alpha));

            verts.Add(new XglVertex(0 + stroke, 0 - stroke, 0, color, alpha));
            verts.Add(new XglVertex(0 - stroke, 0 - stroke, 0, color, alpha));

            verts.Add(new XglVertex(0 - stroke, 0 - stroke, 0, color, alpha));
            verts.Add(new XglVertex(0 - stroke, stroke, 0, color, alpha));
            return verts;
        }

        /// <summary>
        /// Isosceles triangle with its apex at the top centre and its base at the bottom, height
        /// and base centred on center.
        /// </summary>
        public static List<XglVertex> DrawTriangle(this XglPoint3D center, float base_length, float height, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>();
            float hb = base_length / 2;
            float h = height / 2;
            vertices.Add(new XglVertex(center.X, center.Y + h, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + hb, center.Y - h, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - hb, center.Y - h, center.Z, color, alpha));
            return vertices;
        }
        /// <summary>
        /// Right triangle with its apex above the bottom-left corner, so the right angle sits at
        /// bottom-left.
        /// </summary>
        public static List<XglVertex> DrawTriangleR(this XglPoint3D center, float base_length, float height, Color color, float alpha = 1.0f)
        {
            List<XglVertex> vertices = new List<XglVertex>();
            float hb = base_length / 2;
            float h = height / 2;
            vertices.Add(new XglVertex(center.X - hb, center.Y + h, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X + hb, center.Y - h, center.Z, color, alpha));
            vertices.Add(new XglVertex(center.X - hb, center.Y - h, center.Z, color, alpha));
            return vertices;
        }
        #endregion
        #region Shapes3D
        /// <summary>
        /// Builds a cone from a base circle around ps, of diameter width, up to the apex pe, as
        /// GL_TRIANGLES with one flat normal per vertex; no base cap is added.
        /// </summary>
        public static XglObject DrawArrowT(XglPoint3D ps, XglPoint3D pe, float width, Color color)
        {
            XglObject v = new XglObject(ElementsMarker.Arrows) { Mode = GLMode.GL_TRIANGLES };
            vec3 y_axis;
            vec3 x_axis;
            vec3 z_axis = XglHelper.UnitVector(new XglLine(ps, pe)).Vec3();
            // Crossing with +X would give a zero vector when the axis itself is +X or -X, so Y is
            // used instead in those cases. Both directions are caught by this test.
            vec3 test = z_axis - new vec3(1, 0, 0);
            if (magnitude(test) <= 0.001 || magnitude(z_axis + new vec3(1, 0, 0)) <= 0.001)
            {
                y_axis = glm.normalize(glm.cross(z_axis, new vec3(0, 1, 0)));
            }
            else
            {
                y_axis = glm.normalize(glm.cross(z_axis, new vec3(1, 0, 0)));
            }
            // Normal(y, 0, z) works out to normalize(cross(z, y)), a unit vector perpendicular to
            // both, so x_axis, y_axis and z_axis form an orthonormal frame for the base circle.
            x_axis = XglHelper.Normal(y_axis, new vec3(0, 0, 0), z_axis);

            int count = 6;
            vec3[] xCircle = new vec3[count];
            vec3 top_v = pe.Vec3();
            // The angle step is 2π / (count - 1) = 72 degrees, so xCircle[5] lands on the same
            // position as xCircle[0].
            for (int i = 0; i < count; i++)
            {
                xCircle[i] = ps.Vec3() + width / 2f * (float)Math.Cos(i * 2 * Math.PI / (count - 1)) * x_axis
                              + width / 2f * (float)Math.Sin(i * 2 * Math.PI / (count - 1)) * y_axis;
            }
            // Each triangle joins one base edge to the apex; the final pairing wraps to
            // xCircle[0].
            for (int i = 0; i < count; i++)
            {
                vec3 p0 = xCircle[i];
                vec3 p1 = (i == count - 1) ? xCircle[0] : xCircle[i + 1];
                v.Vertices.Add(new XglVertex(p0) { Color = new XglColor(color, 1.0f) });
                v.Vertices.Add(new XglVertex(p1) { Color = new XglColor(color, 1.0f) });
                v.Vertices.Add(new XglVertex(top_v) { Color = new XglColor(color, 1.0f) });
                // The face normal is added three times, once per vertex, so Normals stays
                // index-aligned with Vertices.
                XglPoint3D normal1 = GetNormal(p0, p1, top_v, false);
                v.Normals.Add(normal1.CloneEx());
                v.Normals.Add(normal1.CloneEx());
                v.Normals.Add(normal1.CloneEx());
            }

            return v;
        }

        /// <summary>
        /// Four side triangles from the apex at center.Z + height/2 to the base corners at center.Z
        /// - height/2, then two base triangles, 18 vertices; length runs along X and width along Y.
        /// </summary>
        public static List<XglVertex> DrawPiramidT(this XglPoint3D center, float length, float width, float height, Color color)
        {
            List<XglVertex> vertices = new List<XglVertex>();
            float halflenght = length / 2;
            float half_width = width / 2;
            float half_height = height / 2;
            //side 1
            vertices.Add(new XglVertex(center.X, center.Y, center.Z + half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X + halflenght, center.Y + half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X + halflenght, center.Y - half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            //side 2
            vertices.Add(new XglVertex(center.X, center.Y, center.Z + half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X - halflenght, center.Y + half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X - halflenght, center.Y - half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            //side 3
            vertices.Add(new XglVertex(center.X, center.Y, center.Z + half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X + halflenght, center.Y + half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X - halflenght, center.Y + half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            //side 4
            vertices.Add(new XglVertex(center.X, center.Y, center.Z + half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X + halflenght, center.Y - half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X - halflenght, center.Y - half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            //base
            vertices.Add(new XglVertex(center.X + halflenght, center.Y - half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X - halflenght, center.Y - half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X - halflenght, center.Y + half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });

            vertices.Add(new XglVertex(center.X + halflenght, center.Y + half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X - halflenght, center.Y + half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });
            vertices.Add(new XglVertex(center.X - halflenght, center.Y - half_width, center.Z - half_height) { Color = new XglColor(color, 1.0f) });

            return vertices;
        }
        #endregion
        #region Others
        /// <summary>
        /// Colours repeat in a cycle of four, red, yellow, blue, blue, because the index runs 0 to
        /// 3; a length of 5 gives red, yellow, blue, blue, red.
        /// </summary>
        public static List<XglColor> GetColors(int list_length, float alpha)
        {
            List<XglColor> list = new List<XglColor>();
            int color_inx = 0;
            for (int i = 0; i < list_length; i++)
            {
                if (color_inx == 0)
                {
                    list.Add(new XglColor(Color.Red, alpha));
                }
                else if (color_inx == 1)
                {
                    list.Add(new XglColor(Color.Yellow, alpha));
                }
                else
                {
                    list.Add(new XglColor(Color.Blue, alpha));
                }
                color_inx = color_inx == 3 ? 0 : color_inx + 1;
            }
            return list;
        }
        public static void SetColor(this OpenGL gl, Color myColor, float alpha = 1.0f)
        {
            // Byte channels are scaled into the 0 to 1 range OpenGL expects, so 255 becomes 1.0
            // and 128 about 0.502; alpha is passed unchanged.
            gl.Color((float)myColor.R / 255, (float)myColor.G / 255, (float)myColor.B / 255, alpha);
        }
        #endregion
        #region Join
        /// <summary>
        /// lines are like default XglLine(XglPoint,XglPoint)
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static List<XglVertex> JoinWithArc(List<XglDrawObject> lines, float radius)
        {
            List<XglVertex> arc_vl = new List<XglVertex>() { };
            // Anything other than exactly two objects returns at once; both items are then cast to
            // XglLine, which throws for any other type.
            if (lines.Count != 2)
            {
                return arc_vl;
            }
            XglLine l1 = (XglLine)lines[0];
            XglLine l2 = (XglLine)lines[1];
            // The returned case number says which ends of the two lines face each other; the
            // switch uses it to point a and b from those near ends toward the far ends.
            int nearestVerticesType = GetNearestVertices(l1, l2, out XglVertex nVert, out XglVertex fVert);
            var i = l1.Intersection3D(l2, out XglVertex _intersection);
            vec3 a = new vec3();
            vec3 b = new vec3();
            switch (nearestVerticesType)
            {
                case 1:
                    {
                        a = l1.Ps.Vec3() - l1.Pe.Vec3();
                        b = l2.Ps.Vec3() - l2.Pe.Vec3();
                        break;
                    }
                case 2:
                    {
                        a = l1.Ps.Vec3() - l1.Pe.Vec3();
                        b = l2.Pe.Vec3() - l2.Ps.Vec3();
                        break;
                    }
                case 3:
                    {
                        a = l1.Pe.Vec3() - l1.Ps.Vec3();
                        b = l2.Ps.Vec3() - l2.Pe.Vec3();
                        break;
                    }
                case 4:
                    {
                        a = l1.Pe.Vec3() - l1.Ps.Vec3();
                        b = l2.Pe.Vec3() - l2.Ps.Vec3();
                        break;
                    }
            }
            vec3 cross = glm.cross(a, b);
            // Half the angle between the lines is what the centre distance below needs.
            double angle = AngleBetween(new XglPoint3D(a), new XglPoint3D(b)) / 2;
            if (!i)
            {
                return arc_vl;
            }
            // tmp_l1 and tmp_l2 run from the intersection out to each line's far end, the ones the
            // arc keeps.
            XglLine tmp_l1 = null;
            XglLine tmp_l2 = null;
            switch (nearestVerticesType)
            {
                case 1:
                    {
                        tmp_l1 = new XglLine(_intersection, l1.Ps);
                        tmp_l2 = new XglLine(_intersection, l2.Ps);
                        break;
                    }
                case 2:
                    {
                        tmp_l1 = new XglLine(_intersection, l1.Ps);
                        tmp_l2 = new XglLine(_intersection, l2.Pe);
                        break;
                    }
                case 3:
                    {
                        tmp_l1 = new XglLine(_intersection, l1.Pe);
                        tmp_l2 = new XglLine(_intersection, l2.Ps);
                        break;
                    }
                case 4:
                    {
                        tmp_l1 = new XglLine(_intersection, l1.Pe);
                        tmp_l2 = new XglLine(_intersection, l2.Pe);
                        break;
                    }
            }
            vec3 v1 = XglHelper.UnitVector(tmp_l1).Vec3();
            vec3 v2 = XglHelper.UnitVector(tmp_l2).Vec3();
            // The centre lies on the bisector at radius / sin(half angle) from the intersection;
            // for a 90-degree corner with radius 1 that is about 1.414.
            XglVertex center = new XglVertex((glm.normalize(v1 + v2) * (float)(radius / Math.Sin(Rad(angle)))) + _intersection.Vec3());
            XglLine toproj = new XglLine(_intersection, center);
            // Projecting the intersection-to-centre vector onto each direction gives the tangent
            // distance radius / tan(half angle), 1 in the 90-degree example.
            float dot1 = glm.dot(v1, toproj.Vec3());
            float dot2 = glm.dot(v2, toproj.Vec3());
            XglVertex p1 = new XglVertex(_intersection.Vec3() + v1 * dot1);
            XglVertex p2 = new XglVertex(_intersection.Vec3() + v2 * dot2);
            bool c1 = tmp_l1.Contains(p1);
            bool c2 = tmp_l2.Contains(p2);
            //Here attach lines to the arc
            if ((c1) && (c2))
            {
                // Each line now runs from its far end to its tangent point, so its direction can
                // be reversed compared with the input.
                l1.Ps = tmp_l1.Pe.CloneEx();
                l1.Pe = p1.CloneEx();
                l2.Ps = tmp_l2.Pe.CloneEx();
                l2.Pe = p2.CloneEx();
            }
            else
            {
                return arc_vl;
            }
            // The three-point DrawArcL runs from l1's tangent point to l2's in l1's layer colour;
            // its three-decimal radius check can make this return null.
            return arc_vl = DrawArcL(center, l1.Pe, l2.Pe, radius, l1.Layer.Color);
        }

        /// <summary>
        /// Projects pt1 onto the line through ptcommon and pt2; with ptcommon at the origin, pt2
        /// (2,0,0) and pt1 (1,3,0) the dot product 2 over length 2 gives (1,0,0).
        /// </summary>
        public static vec3 ProjectVectors(vec3 pt1, vec3 pt2, vec3 ptcommon)
        {
            vec3 telExt2alNormalInt1 = ptcommon;
            vec3 A = pt2;
            vec3 B = pt1;

            vec3 B_A = A - telExt2alNormalInt1;
            float dotProd = glm.dot(B - telExt2alNormalInt1, B_A);
            float length = magnitude(B_A);
            float operation = dotProd / length;
            return glm.normalize(B_A) * operation + telExt2alNormalInt1;
        }
        /// <summary>
        /// Distance in XY from p0 to the infinite line through p1 and p2, as a cross product
        /// divided by the segment length; for p1 (0,0), p2 (2,0) and p0 (1,3) that is 6 / 2 = 3.
        /// </summary>
        public static double DistancePntLine2D(vec3 p0, vec3 p1, vec3 p2)
        {
            double a = Math.Sqrt(Math.Pow((double)(p2.x - p1.x), 2) + Math.Pow((double)(p2.y - p1.y), 2));
            return Math.Abs((p2.x - p1.x) * (p1.y - p0.y) - (p1.x - p0.x) * (p2.y - p1.y)) / a;
        }
        #endregion
        #region Basics
        /// <summary>
        /// Ignores Z, and returns 0 when either vertex is null, unlike Distance3D which throws.
        /// </summary>
        public static double Distance2D(this XglVertex p1, XglVertex p2)
        {
            if ((p1 == null) || (p2 == null))
            {
                return 0;
            }
            return Math.Sqrt(Math.Pow((double)(p2.X - p1.X), 2)
            + Math.Pow((double)(p2.Y - p1.Y), 2));
        }
        public static double Distance2D(this vec3 p1, vec3 p2)
        {
            return Math.Sqrt(Math.Pow((double)(p2.x - p1.x), 2)
           + Math.Pow((double)(p2.y - p1.y), 2));
        }
        public static double Distance3D(this XglVertex p1, XglVertex p2)
        {
            if ((p1 == null) || (p2 == null))
            {
                throw new Exception("Distance3D() vertex not passed!");
            }
            return Math.Sqrt(Math.Pow((double)(p2.X - p1.X), 2)
            + Math.Pow((double)(p2.Y - p1.Y), 2)
            + Math.Pow((double)(p2.Z - p1.Z), 2));
        }
        /// <summary>
        /// Distance from point to the segment: when the projection falls between the ends,
        /// nearest_point is the foot of the perpendicular; when it falls outside, nearest_point is
        /// null and the smaller end distance is returned, with ties going to Pe.
        /// </summary>
        public static double Distance3D(this XglLine line, XglVertex point, out XglVertex nearest_point)
        {
            vec3 lp0 = line.Ps.Vec3();
            vec3 lp1 = line.Pe.Vec3();
            vec3 p = point.Vec3();

            vec3 lv = lp1 - lp0;
            vec3 v = p - lp0;
            // dp is the signed distance along the line from Ps; for Ps (0,0,0), Pe (4,0,0) and
            // point (1,2,0), dp is 1 and the foot is (1,0,0).
            float dp = glm.dot(v, lv) / magnitude(lv);
            vec3 p0 = glm.normalize(lv) * dp;
            nearest_point = new XglVertex(p0 + lp0);

            if ((dp < 0) || (dp > line.Length))
            {
                nearest_point = null;
                double dist_1 = Distance3D(line.Ps, point);
                double dist_2 = Distance3D(line.Pe, point);
                if (dist_1 < dist_2)
                {
                    return dist_1;
                }
                else
                {
                    return dist_2;
                }
            }
            // v and p0 are both relative to Ps, so their difference is the perpendicular
            // component; the example above returns 2.
            return Distance3D(new XglVertex(v), new XglVertex(p0));
        }
        /// <summary>
        /// Checks only that p falls inside the XY box spanned by the end points, both bounds
        /// included; Z and the distance from the line are not tested.
        /// </summary>
        public static bool StrictlyBelong(this XglLine l, XglVertex p)
        {
            return p.X >= Math.Min(l.Ps.X, l.Pe.X) && p.X <= Math.Max(l.Ps.X, l.Pe.X) && p.Y >= Math.Min(l.Ps.Y, l.Pe.Y) && p.Y <= Math.Max(l.Ps.Y, l.Pe.Y);
        }
        /// <summary>
        /// Direction from v1 to v2 in the XY plane, in degrees from -180 to 180; (0,0) to (0,1)
        /// gives 90, and coincident points give 0.
        /// </summary>
        public static float Angle(this XglVertex v1, XglVertex v2)
        {
            double dx = v2.X - v1.X;
            double dy = v2.Y - v1.Y;

            if ((dx == 0) && (dy == 0))
            {
                return 0;
            }
            return (float)(Math.Atan2(dy, dx) * 180.0 / Math.PI);
        }
        /// <summary>
        /// Unsigned angle between the vectors in degrees, 0 to 180; module uses only X and Y, but
        /// it divides both sin and cos, so atan2 cancels it whenever it is non-zero; (1,0,0) and
        /// (0,1,0) give 90.
        /// </summary>
        public static double AngleBetween(XglPoint3D v1, XglPoint3D v2)
        {
            vec3 y3 = v1.Vec3();
            vec3 y4 = v2.Vec3();
            double module = Math.Sqrt(v1.X * v1.X + v1.Y * v1.Y) * Math.Sqrt(v2.X * v2.X + v2.Y * v2.Y);
            double cos = glm.dot(y3, y4) / module;
            vec3 cross_n = glm.cross(y3, y4);
            double dist = Math.Sqrt(cross_n.x * cross_n.x + cross_n.y * cross_n.y + cross_n.z * cross_n.z);
            double sin = dist / module;
            double angle = Math.Atan2(sin, cos);
            return Deg(angle);
        }
        /// <summary>
        /// Returns the "nearest_point" of two lines. It is understandable as the two points next to ortho intersection
        /// 1 - line1.Pe and line2.Pe are near
        /// 2 - line1.Pe and line2.Ps are near
        /// 3 - line1.Ps and line2.Pe are near
        /// 4 - line1.Ps and line2.Ps are near
        /// </summary>
        /// <param name="ln1"></param>
        /// <param name="ln2"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static int GetNearestVertices(XglLine ln1, XglLine ln2, out XglVertex p1, out XglVertex p2)
        {
            double d1 = XglHelper.Distance3D(ln1.Pe, ln2.Pe);
            double d2 = XglHelper.Distance3D(ln1.Pe, ln2.Ps);
            double d3 = XglHelper.Distance3D(ln1.Ps, ln2.Pe);
            double d4 = XglHelper.Distance3D(ln1.Ps, ln2.Ps);
            double dmin = double.MaxValue;
            p1 = null; p2 = null;
            int tt = 0;
            if (d1 < dmin)
            {
                dmin = d1; p1 = ln1.Pe; p2 = ln2.Pe; tt = 1;
            }
            if (d2 < dmin)
            {
                dmin = d2; p1 = ln1.Pe; p2 = ln2.Ps; tt = 2;
            }
            if (d3 < dmin)
            {
                dmin = d3; p1 = ln1.Ps; p2 = ln2.Pe; tt = 3;
            }
            if (d4 < dmin)
            {
                dmin = d4; p1 = ln1.Ps; p2 = ln2.Ps; tt = 4;
            }
            return tt;
        }
        /// <summary>
        /// Returns the point at distance along direction angle (degrees) in XY, keeping p's Z; p
        /// (0,0) with angle 90 and distance 2 gives about (0,2). A null p returns null.
        /// </summary>
        public static XglVertex GetPointEx(this XglVertex p, float angle, float distance)
        {
            if (p == null)
            {
                return null;
            }
            double radian = Rad(angle);
            float x = p.X + (float)(distance * Math.Cos(radian));
            float y = p.Y + (float)(distance * Math.Sin(radian));
            return new XglVertex(x, y, p.Z);
        }
        /// <summary>
        /// Rotates about the Z axis through the origin by angle degrees and returns a new vertex
        /// with the same Z, Color and ID; (1,0) by 90 gives about (0,1).
        /// </summary>
        public static XglVertex Rotate(this XglVertex v, double angle)
        {
            double ang = Rad(angle);
            double cosa = Math.Cos(ang);
            double sina = Math.Sin(ang);
            return new XglVertex((float)((cosa * v.X) - (sina * v.Y)), (float)((sina * v.X) + (cosa * v.Y)), v.Z) { Color = v.Color, ID = v.ID };
        }
        /// <summary>
        /// Foot of the perpendicular from point to the infinite line, using the same projection as
        /// Distance3D; with strictlyBelong it is returned only when it lies inside the XY box of
        /// the segment, otherwise null.
        /// </summary>
        public static XglVertex OrthoIntersection(this XglLine line, XglVertex point, bool strictlyBelong = true)
        {
            if ((line == null) || (point == null))
            {
                return null;
            }
            vec3 lp0 = line.Ps.Vec3();
            vec3 lp1 = line.Pe.Vec3();
            vec3 p = point.Vec3();
            vec3 lv = lp1 - lp0;
            vec3 v = p - lp0;
            float dp = glm.dot(v, lv) / magnitude(lv);
            vec3 p0 = glm.normalize(lv) * dp;
            XglVertex inters = new XglVertex((p0 + lp0));
            if ((strictlyBelong) && (inters != null))
            {
                if (StrictlyBelong(line, inters))
                {
                    return inters;
                }
                return null;
            }

            return inters;
        }
        public static XglVertex MiddlePoint(this XglLine line)
        {
            return MiddlePoint(line.Ps, line.Pe);
        }
        public static XglVertex MiddlePoint(XglVertex p1, XglVertex p2)
        {
            return new XglVertex((p1.X + p2.X) / 2.0f, (p1.Y + p2.Y) / 2.0f, (p1.Z + p2.Z) / 2.0f);
        }
        /// <summary>
        /// Uses the segment distance, so points beyond the ends are measured to the nearer end; the
        /// threshold test is strict.
        /// </summary>
        public static bool IsNear(this XglLine line, XglVertex point, float distance_threshold, out double measured_dist)
        {
            measured_dist = Distance3D(line, point, out _);
            return measured_dist < distance_threshold;
        }
        /// <summary>
        /// The ranges are open on the low side and closed on the high side: with Region X 0 and
        /// Width 10, X = 0 is outside and X = 10 inside.
        /// </summary>
        public static bool InsideNoteRegion(this XglNote note, XglVertex point)
        {
            return (
                ((point.X) > note.Region.X) && ((point.X) <= (note.Region.X + note.Region.Width))
                &&
                ((point.Y) > note.Region.Y) && ((point.Y) <= (note.Region.Y + note.Region.Height))
            );
        }
        /// <summary>
        /// Direction from Ps to Pe divided by its length; a null line or end point returns null,
        /// and coincident end points divide 0 by 0, giving NaN components.
        /// </summary>
        public static XglVertex UnitVector(this XglLine line)
        {
            if (line == null)
            {
                return null;
            }
            if ((line.Ps == null) || (line.Pe == null))
            {
                return null;
            }
            double dist = Distance3D(line.Pe, line.Ps);
            return new XglVertex((float)((line.Pe.X - line.Ps.X) / dist), (float)((line.Pe.Y - line.Ps.Y) / dist), (float)((line.Pe.Z - line.Ps.Z) / dist));
        }
        public static XglPoint3D GetNormal(XglPoint3D p1, XglPoint3D p2, XglPoint3D p3, bool change_dir = false)
        {
            return GetNormal(p1.Vec3(), p2.Vec3(), p3.Vec3());
        }
        public static XglVertex GetNormal(XglVertex p1, XglVertex p2, XglVertex p3, bool change_dir = false)
        {
            XglPoint3D nrm = GetNormal(p1.Vec3(), p2.Vec3(), p3.Vec3());
            return new XglVertex(nrm.X, nrm.Y, nrm.Z);
        }
        public static XglPoint3D GetNormal(vec3 p1, vec3 p2, vec3 p3, bool change_dir = false)
        {
            vec3 nrm_v = Normal(p1, p2, p3);
            return new XglPoint3D(nrm_v);
        }
        /// <summary>
        /// Unit normal of the triangle p1, p2, p3 from the cross product of (p2 - p1) and (p3 -
        /// p1), so counter-clockwise points seen from above give +Z; (0,0,0), (1,0,0), (0,1,0) give
        /// (0,0,1).
        /// </summary>
        public static vec3 Normal(vec3 p1, vec3 p2, vec3 p3, bool change_dir = false)
        {
            vec3 a = p1, c = p2, b = p3;    //Points
            vec3 x = c - a;                 //Vector from p1 to p2
            vec3 y = b - a;                 //Vector from p1 to p3
            vec3 z = glm.cross(x, y);       //cross product of two vectors (normal)
            return glm.normalize(z);
        }
        /// <summary>
        /// Squared length without the square root; (1,2,2) gives 9.
        /// </summary>
        public static float norm2(vec3 v)
        {
            return (v.x * v.x + v.y * v.y + v.z * v.z);
        }
        /// <summary>
        /// Centroid of the three points, the mean of each coordinate.
        /// </summary>
        public static XglPoint3D GetCenter(XglPoint3D p1, XglPoint3D p2, XglPoint3D p3)
        {
            return new XglPoint3D
            {
                X = (p1.X + p2.X + p3.X) / 3,
                Y = (p1.Y + p2.Y + p3.Y) / 3,
                Z = (p1.Z + p2.Z + p3.Z) / 3
            };
        }
        /// <summary>
        /// Reads the current modelview as 16 doubles and extracts three rotation angles in degrees,
        /// each negated; index k holds the entry the mat4 overload reads as mv[k / 4, k % 4], so
        /// both overloads read the same entries.
        /// </summary>
        public static void GetAngles(this OpenGL gl, out float angle_x, out float angle_y, out float angle_z)
        {
            double[] matrix = new double[16];
            gl.GetDouble(OpenGL.GL_MODELVIEW_MATRIX, matrix);
            double angle1 = Math.Atan2(matrix[9], matrix[10]);            //.X of camera
            var cosp = Math.Sqrt(matrix[0] * matrix[0] + matrix[4] * matrix[4]);
            // The second angle uses atan2 with a non-negative second argument, so it stays within
            // -90 to 90 degrees.
            double angle2 = Math.Atan2(-matrix[8], cosp);                //Y of camera
            var prirobex = Math.Sin(angle1);
            var cost = Math.Cos(angle1);
            // The third angle is worked out after taking the first rotation back out, using its
            // sine and cosine.
            double angle3 = Math.Atan2(prirobex * matrix[2] - cost * matrix[1], cost * matrix[5] - prirobex * matrix[6]);
            angle_x = -(float)Deg(angle1);
            angle_y = -(float)Deg(angle2);
            angle_z = -(float)Deg(angle3);
        }
        public static void GetAngles(mat4 mv, out float angle_x, out float angle_y, out float angle_z)
        {

            double angle1 = Math.Atan2(mv[2, 1], mv[2, 2]);            //.X of camera
            var cosp = Math.Sqrt(Math.Pow(mv[0, 0], 2) + Math.Pow(mv[1, 0], 2));
            double angle2 = Math.Atan2(-mv[2, 0], cosp);                //Y of camera
            var prirobex = Math.Sin(angle1);
            var cost = Math.Cos(angle1);
            double angle3 = Math.Atan2(prirobex * mv[0, 2] - cost * mv[0, 1], cost * mv[1, 1] - prirobex * mv[1, 2]);
            angle_x = -(float)Deg(angle1);
            angle_y = -(float)Deg(angle2);
            angle_z = -(float)Deg(angle3);
        }
        /// <summary>
        /// Window Y grows downward, so it is flipped against the viewport height before
        /// unprojecting; with height 600, window Y 100 becomes 500.
        /// </summary>
        public static vec3 GetWorldCoords(vec3 pos, mat4 modelView, mat4 projection, vec4 viewport)
        {
            float x = pos.x;
            float y = viewport[3] - pos.y;
            float z = pos.z;
            vec3 tmp = new vec3(x, y, z);
            return glm.unProject(tmp, modelView, projection, viewport);
        }
        /// <summary>
        /// Unprojects the same window point at depth 0 and depth 1, giving the near and far ends of
        /// the picking ray.
        /// </summary>
        public static void GetRayPickingVec(vec3 pos, mat4 modelView, mat4 projection, vec4 viewport, out vec3 v1, out vec3 v2)
        {
            pos[2] = 0.0f;
            v1 = GetWorldCoords(pos, modelView, projection, viewport);
            pos[2] = 1.0f;
            v2 = GetWorldCoords(pos, modelView, projection, viewport);
        }
        /// <summary>
        /// Each call multiplies onto the right, so a point is scaled first, then rotated about Z, Y
        /// and X, and then translated; rot is passed to glm.rotate unchanged, which Rotate2 feeds
        /// radians.
        /// </summary>
        public static mat4 GetTranformationMtx(vec3 trasl, vec3 rot, vec3 scale)
        {
            mat4 tmp_proj = mat4.identity();
            tmp_proj = glm.translate(tmp_proj, trasl);
            tmp_proj = glm.rotate(tmp_proj, rot[0], new vec3(1, 0, 0));
            tmp_proj = glm.rotate(tmp_proj, rot[1], new vec3(0, 1, 0));
            tmp_proj = glm.rotate(tmp_proj, rot[2], new vec3(0, 0, 1));
            tmp_proj = glm.scale(tmp_proj, scale);
            return tmp_proj;
        }
        /// <summary>
        /// Translating to center, rotating and translating back makes center the pivot of the
        /// rotation; scaling is still applied to the point first and trasl last.
        /// </summary>
        public static mat4 GetTranformationMtx(vec3 trasl, vec3 center, vec3 rot, vec3 scale)
        {
            mat4 tmp_proj = mat4.identity();

            tmp_proj = glm.translate(tmp_proj, trasl);
            tmp_proj = glm.translate(tmp_proj, center);
            tmp_proj = glm.rotate(tmp_proj, rot[0], new vec3(1, 0, 0));
            tmp_proj = glm.rotate(tmp_proj, rot[1], new vec3(0, 1, 0));
            tmp_proj = glm.rotate(tmp_proj, rot[2], new vec3(0, 0, 1));
            tmp_proj = glm.translate(tmp_proj, -1.0f * center);
            tmp_proj = glm.scale(tmp_proj, scale);
            return tmp_proj;
        }

        /// <summary>
        /// Projects to window coordinates and flips Y to a top-left origin, the reverse of
        /// GetWorldCoords.
        /// </summary>
        public static vec3 GetScreenCoords(vec3 pos, mat4 modelView, mat4 projection, vec4 viewport)
        {
            vec3 gl_pos = glm.project(pos, modelView, projection, viewport);
            gl_pos[1] = viewport[3] - gl_pos[1];
            return gl_pos;
        }
        /// <summary>
        /// The inverse modelview maps eye space to world space, so its translation part is the
        /// camera's world position.
        /// </summary>
        public static vec3 GetCameraPosition(mat4 modelView)
        {
            mat4 inversemv = glm.inverse(modelView);
            return new vec3(inversemv[3, 0], inversemv[3, 1], inversemv[3, 2]);
        }
        /// <summary>
        /// Reads the translation part of the modelview itself, the world origin's position in eye
        /// space rather than the camera position.
        /// </summary>
        public static vec3 GetTranlation(mat4 modelView)
        {
            return new vec3(modelView[3, 0], modelView[3, 1], modelView[3, 2]);
        }
        /// <summary>
        /// Copies element by element with the same [i, j] indexing on both sides, narrowing double
        /// to float.
        /// </summary>
        public static mat4 CastMatrix(this SharpGL.SceneGraph.Matrix matrix)
        {
            mat4 mtx4 = new mat4(4);
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    mtx4[i, j] = (float)matrix[i, j];
                }
            }
            return mtx4;
        }
        /// <summary>
        /// Copies the top-left size by size block, widening float to double.
        /// </summary>
        public static SharpGL.SceneGraph.Matrix CastMatrix(mat4 matrix, int size = 4)
        {
            double[,] mtx4 = new double[size, size];
            for (int i = 0; i < size; i++)
            {
                for (int j = 0; j < size; j++)
                {
                    mtx4[i, j] = matrix[i, j];
                }
            }
            return new SharpGL.SceneGraph.Matrix(mtx4);
        }
        /// <summary>
        /// Picks a snap step of 1, 2 or 5 times a power of ten from size / minstep; size 350 gives
        /// 3.5, power 1 and step 2, while size 1200 gives 12, power 10 and step 10.
        /// </summary>
        public static float CalculateSnapDistance(float size,int minstep = 100)
        {
            //We divide by MINSTEP (Minimum 100 steps
            float tmp = size / (float)minstep;
            // The cast truncates log10, choosing the power of ten whose leading factor lands
            // between 1 and 10 for values of 1 and above.
            float possible_value = (float)System.Math.Pow(10, (int)System.Math.Log10(tmp));
            float factor = tmp / possible_value;
            int factor_convert = 1;
            if ((factor >= 1) && (factor < 2))
            {
                factor_convert = 1;
            }
            else if ((factor >= 2) && (factor < 5))
            {
                factor_convert = 2;
            }
            else if ((factor >= 5) && (factor <= 10))
            {
                factor_convert = 5;
            }
            return possible_value * factor_convert;
        }
        /// <summary>
        /// Degrees to radians; 180 gives π.
        /// </summary>
        public static double Rad(this double value)
        {
            return value * Math.PI / 180.0;
        }
        public static float Rad(this float value)
        {
            return (float)(value * Math.PI / 180.0);
        }
        /// <summary>
        /// Radians to degrees; π gives 180.
        /// </summary>
        public static double Deg(this double value)
        {
            return value * 180.0 / Math.PI;
        }
        public static float Deg(this float value)
        {
            return (float)(value * 180f / Math.PI);
        }
        /// <summary>
        /// Maps values in (180, 360) down by 360 and values in (-360, -180) up by 360, so 270 gives
        /// -90 and -270 gives 90; exactly ±180 gives 0, and anything else is returned unchanged.
        /// </summary>
        public static float CastDeg180(this float value)
        {
            if ((value > 180f) && (value < 360f))
            {
                return value - 360f;
            }
            if ((value < -180f) && (value > -360f))
            {
                return 360f + value;
            }
            if (value == 180f || value == -180f)
            {
                return 0f;
            }
            return value;
        }
        /// <summary>
        /// Double version with the same ranges and results as the float overload.
        /// </summary>
        public static double CastDeg180(this double value)
        {
            if ((value > 180d) && (value < 360d))
            {
                return value - 360d;
            }
            if ((value < -180d) && (value > -360d))
            {
                return 360d + value;
            }
            if (value == 180d || value == -180d)
            {
                return 0d;
            }
            return value;
        }

        public static void ShowDeviceInfo(OpenGLControl ogl)
        {
        }
        #endregion
        #region RaySphere collision
        /// <summary>
        /// Tests the segment, not an endless ray, against the sphere: the centre's projection is
        /// clamped to the end points and the distance compared with the radius, boundary included.
        /// From (0,0,0) to (10,0,0), centre (5,3,0) and radius 3 give true.
        /// </summary>
        public static bool RaySphereCollision(vec3 sphere_center, float sphere_radius, XglLine ray)
        {
            vec3 _start = ray.Ps.Vec3();
            vec3 _end = ray.Pe.Vec3();

            vec3 sphere_to_start = sphere_center - _start;
            vec3 ray_unit = glm.normalize(_end - _start);
            float ray_length = (float)Distance3D(ray.Ps, ray.Pe);
            float dot_product = glm.dot(sphere_to_start, ray_unit);
            vec3 nearest_pt_less_sig = (dot_product <= 0) ? _start :
                ((dot_product >= ray_length) ? _end : _start + (ray_unit * dot_product));
            var myLine = new XglLine(sphere_center, nearest_pt_less_sig);
            return myLine.Length <= sphere_radius;
        }
        /// <summary>
        /// Intersects the infinite line through the segment with the plane through coord with the
        /// given normal; t is not clamped, so contact can lie outside the segment, and a line
        /// parallel to the plane returns false with contact at zero.
        /// </summary>
        public static bool GetLinePlaneIntersection(out vec3 contact, XglLine ray_vector, vec3 normal, vec3 coord)
        {
            contact = new vec3();
            vec3 rPoint = ray_vector.Ps.Vec3();
            vec3 rVector = ray_vector.Pe.Vec3() - ray_vector.Ps.Vec3();
            float d = glm.dot(normal, coord);
            float denom = glm.dot(normal, rVector);
            if (denom == 0) return false;
            // From (0,0,5) to (0,0,4), normal (0,0,1) and coord at the origin, d is 0, denom is -1
            // and t is 5, giving contact (0,0,0).
            float t = (d - glm.dot(normal, rPoint)) / denom;
            contact = rPoint + rVector * t;
            return true;
        }

        /// <summary>
        /// Linear interpolation along the segment to the requested Z; with p1.z 0, p2.z 10 and z
        /// 2.5 the X and Y are a quarter of the way from p1 to p2.
        /// </summary>
        public static vec3 GetPointIn3DSegment(vec3 p1, vec3 p2, float z)
        {
            float dx = (float)((z - p1.z) / (p2.z - p1.z));
            float x0 = ((1 - dx) * p1.x) + (dx * p2.x);
            float y0 = ((1 - dx) * p1.y) + (dx * p2.y);
            return new vec3(x0, y0, z);
        }
        #endregion

        /// <summary>
        /// Euclidean length of the vector.
        /// </summary>
        public static float magnitude(this vec3 v)
        {
            return (float)Math.Sqrt((v.x * v.x) + (v.y * v.y) + (v.z * v.z));
        }
        /// <summary>
        /// Builds identity · Rx(alpha) · Ry(beta) · Rz(gamma) from degrees and multiplies the
        /// point, so the point is turned about Z first, then Y, then X.
        /// </summary>
        public static vec3 Rotate2(this vec3 pos, double alpha, double beta, double gamma)
        {
            vec4 proj_in = glm.rotate(
                glm.rotate(
                   glm.rotate(mat4.identity(),
                   (float)Rad(alpha), new vec3(1, 0, 0)),
                   (float)Rad(beta), new vec3(0, 1, 0)),
                   (float)Rad(gamma), new vec3(0, 0, 1)) * new vec4(pos.x, pos.y, pos.z, 1);
            return new vec3(proj_in.x, proj_in.y, proj_in.z);
        }
        /// <summary>
        /// Applies X, Y and Z rotations in that order as successive matrix products, skipping any
        /// axis whose angle is 0 and returning pos unchanged when all are 0; this order is the
        /// reverse of Rotate2. An exception is reported through XglMessages and the value rotated
        /// so far is returned.
        /// </summary>
        public static vec3 Rotate(this vec3 pos, double alpha, double beta, double gamma)
        {
            if ((alpha == 0) && (beta == 0) && (gamma == 0))
            {
                return pos;
            }
            vec3 return_value = new vec3(pos);
            try
            {
                if (alpha != 0)
                {
                    vec3 col01 = new vec3(1, 0, 0);
                    vec3 col02 = new vec3(0, (float)Math.Cos(Rad(alpha)), -1f * (float)Math.Sin(Rad(alpha)));
                    vec3 col03 = new vec3(0, (float)Math.Sin(Rad(alpha)), (float)Math.Cos(Rad(alpha)));
                    mat3 alpha_rotation_mtr = new mat3(col01, col02, col03);
                    return_value = alpha_rotation_mtr * return_value;
                }
                if (beta != 0)
                {
                    vec3 col01 = new vec3((float)Math.Cos(Rad(beta)), 0, (float)Math.Sin(Rad(beta)));
                    vec3 col02 = new vec3(0, 1, 0);
                    vec3 col03 = new vec3(-1f * (float)Math.Sin(Rad(beta)), 0, (float)Math.Cos(Rad(beta)));
                    mat3 beta_rotation_mtr = new mat3(col01, col02, col03);
                    return_value = beta_rotation_mtr * return_value;
                }
                if (gamma != 0)
                {
                    vec3 col01 = new vec3((float)Math.Cos(Rad(gamma)), -1f * (float)Math.Sin(Rad(gamma)), 0);
                    vec3 col02 = new vec3((float)Math.Sin(Rad(gamma)), (float)Math.Cos(Rad(gamma)), 0);
                    vec3 col03 = new vec3(0, 0, 1);
                    mat3 gamma_rotation_mtr = new mat3(col01, col02, col03);
                    return_value = gamma_rotation_mtr * return_value;
                }
            }
            catch (Exception e)
            {
                XglMessages.ShowError(e);
                return return_value;
            }
            return return_value;
        }

        /// <summary>
        /// For a null or empty list the minima stay at float.MaxValue and the maxima at 0;
        /// otherwise each extent comes from its own LINQ Max or Min pass.
        /// </summary>
        public static void GetMaxMin(List<XglVertex> vertexlist, out float x_max, out float x_min, out float y_max, out float y_min, out float z_max, out float z_min)
        {
            x_min = float.MaxValue;
            x_max = 0;
            y_min = float.MaxValue;
            y_max = 0;
            z_min = float.MaxValue;
            z_max = 0;
            if (vertexlist == null || vertexlist.Count == 0)
            {
                return;
            }
            if (vertexlist.Count > 0)
            {
                x_max = vertexlist.Max(i => i.X);
                x_min = vertexlist.Min(i => i.X);
                y_max = vertexlist.Max(i => i.Y);
                y_min = vertexlist.Min(i => i.Y);
                z_max = vertexlist.Max(i => i.Z);
                z_min = vertexlist.Min(i => i.Z);
            }
        }
        /// <summary>
        /// vec3 version with the same empty-list defaults and the same per-axis passes.
        /// </summary>
        public static void GetMaxMin(List<vec3> vertexlist, out float x_max, out float x_min, out float y_max, out float y_min, out float z_max, out float z_min)
        {
            x_min = float.MaxValue;
            x_max = 0;
            y_min = float.MaxValue;
            y_max = 0;
            z_min = float.MaxValue;
            z_max = 0;
            if (vertexlist == null || vertexlist.Count == 0)
            {
                return;
            }
            if (vertexlist.Count > 0)
            {
                x_max = vertexlist.Max(i => i.x);
                x_min = vertexlist.Min(i => i.x);
                y_max = vertexlist.Max(i => i.y);
                y_min = vertexlist.Min(i => i.y);
                z_max = vertexlist.Max(i => i.z);
                z_min = vertexlist.Min(i => i.z);
            }
        }
        /// <summary>
        /// Wraps the six extents into a volume from the minimum corner to the maximum corner.
        /// </summary>
        public static void GetMaxMin(List<vec3> vertexlist, out XglLibrary.Classes.General.XglVolumeSize size)
        {
            GetMaxMin(vertexlist, out float x_max, out float x_min, out float y_max, out float y_min, out float z_max, out float z_min);
            size = new General.XglVolumeSize(new XglPoint3D(x_min, y_min, z_min), new XglPoint3D(x_max, y_max, z_max));
        }
        public static void GetMaxMin(List<XglVertex> vertexlist, out XglLibrary.Classes.General.XglVolumeSize size)
        {
            GetMaxMin(vertexlist, out float x_max, out float x_min, out float y_max, out float y_min, out float z_max, out float z_min);
            size = new General.XglVolumeSize(new XglPoint3D(x_min, y_min, z_min), new XglPoint3D(x_max, y_max, z_max));
        }
        /// <summary>
        /// Merges the extents of every object whose Marker is not in ignoreMarkers; an object with
        /// no vertices reports MaxValue minima and 0 maxima, so it leaves the merged minima
        /// unchanged.
        /// </summary>
        public static void GetMaxMin(List<XglObject> list, out float x_max, out float x_min, out float y_max, out float y_min, out float z_max, out float z_min, List<ElementsMarker> ignoreMarkers = null)
        {
            x_min = float.MaxValue;
            x_max = 0;
            y_min = float.MaxValue;
            y_max = 0;
            z_min = float.MaxValue;
            z_max = 0;
            if (list == null || list.Count == 0)
            {
                return;
            }
            foreach (XglObject obj in list)
            {
                bool itm = true;
                if (ignoreMarkers != null && ignoreMarkers.Count > 0)
                {
                    itm = ignoreMarkers.IndexOf(obj.Marker) == -1;
                }
                if (itm)
                {
                    GetMaxMin(obj.Vertices, out float local_x_max, out float local_x_min, out float local_y_max, out float local_y_min, out float local_z_max, out float local_z_min);
                    if (local_x_max > x_max) x_max = local_x_max;
                    if (local_x_min < x_min) x_min = local_x_min;
                    if (local_y_max > y_max) y_max = local_y_max;
                    if (local_y_min < y_min) y_min = local_y_min;
                    if (local_z_max > z_max) z_max = local_z_max;
                    if (local_z_min < z_min) z_min = local_z_min;
                }
            }
        }
        public static void GetMaxMin(List<XglObject> list, out XglLibrary.Classes.General.XglVolumeSize size, List<ElementsMarker> ignoreMarkers = null)
        {
            GetMaxMin(list, out float x_max, out float x_min, out float y_max, out float y_min, out float z_max, out float z_min, ignoreMarkers);
            size = new General.XglVolumeSize(new XglPoint3D(x_min, y_min, z_min), new XglPoint3D(x_max, y_max, z_max));
        }
        /// <summary>
        /// Unlike the other overloads, an empty or null list gives all zeros, and otherwise the
        /// maxima start at float.MinValue so negative extents are kept; only XglLine end points and
        /// XglShape3D geometry vertices are measured, and other object types are skipped.
        /// </summary>
        public static void GetMaxMin(List<XglDrawObject> objects, out float sz_x_max, out float sz_x_min, out float sz_y_max, out float sz_y_min, out float sz_z_max, out float sz_z_min)
        {
            sz_x_min = 0;
            sz_x_max = 0;
            sz_y_min = 0;
            sz_y_max = 0;
            sz_z_min = 0;
            sz_z_max = 0;
            if (objects == null || objects.Count == 0)
            {
                return;
            }
            sz_x_min = float.MaxValue;
            sz_x_max = float.MinValue;
            sz_y_min = float.MaxValue;
            sz_y_max = float.MinValue;
            sz_z_min = float.MaxValue;
            sz_z_max = float.MinValue;
            foreach (XglDrawObject obj in objects)
            {
                if (obj is XglLine line)
                {
                    if (sz_x_min > line.Ps.X) sz_x_min = line.Ps.X;
                    if (sz_x_min > line.Pe.X) sz_x_min = line.Pe.X;
                    if (sz_y_min > line.Ps.Y) sz_y_min = line.Ps.Y;
                    if (sz_y_min > line.Pe.Y) sz_y_min = line.Pe.Y;
                    if (sz_z_min > line.Ps.Z) sz_z_min = line.Ps.Z;
                    if (sz_z_min > line.Pe.Z) sz_z_min = line.Pe.Z;

                    if (sz_x_max < line.Ps.X) sz_x_max = line.Ps.X;
                    if (sz_x_max < line.Pe.X) sz_x_max = line.Pe.X;
                    if (sz_y_max < line.Ps.Y) sz_y_max = line.Ps.Y;
                    if (sz_y_max < line.Pe.Y) sz_y_max = line.Pe.Y;
                    if (sz_z_max < line.Ps.Z) sz_z_max = line.Ps.Z;
                    if (sz_z_max < line.Pe.Z) sz_z_max = line.Pe.Z;
                }
                else if (obj is XglShape3D sh)
                {
                    foreach (XglVertex v in sh.Geometry.Vertices)
                    {
                        if (sz_x_min > v.X) sz_x_min = v.X;
                        if (sz_x_min > v.X) sz_x_min = v.X;
                        if (sz_y_min > v.Y) sz_y_min = v.Y;
                        if (sz_y_min > v.Y) sz_y_min = v.Y;
                        if (sz_z_min > v.Z) sz_z_min = v.Z;
                        if (sz_z_min > v.Z) sz_z_min = v.Z;

                        if (sz_x_max < v.X) sz_x_max = v.X;
                        if (sz_x_max < v.X) sz_x_max = v.X;
                        if (sz_y_max < v.Y) sz_y_max = v.Y;
                        if (sz_y_max < v.Y) sz_y_max = v.Y;
                        if (sz_z_max < v.Z) sz_z_max = v.Z;
                        if (sz_z_max < v.Z) sz_z_max = v.Z;
                    }
                }
            }
        }
        public static void GetMaxMin(List<XglDrawObject> objects, out XglLibrary.Classes.General.XglVolumeSize size)
        {
            GetMaxMin(objects, out float x_max, out float x_min, out float y_max, out float y_min, out float z_max, out float z_min);
            size = new General.XglVolumeSize(new XglPoint3D(x_min, y_min, z_min), new XglPoint3D(x_max, y_max, z_max));
        }

        /// <summary>
        /// Dispatches on the exact type argument; a null list or any other T, including a subclass
        /// such as XglLine, returns a default XglVolumeSize. Each branch copies the list through
        /// Cast and ToList.
        /// </summary>
        public static XglVolumeSize GetVolumeSize<T>(List<T> objects, List<ElementsMarker> ignoreMarkers = null)
        {
            var t = new XglVolumeSize();
            if (objects != null)
            {
                if (typeof(T) == typeof(XglObject))
                {
                    GetMaxMin(objects.Cast<XglObject>().ToList(), out t, ignoreMarkers);
                }
                else if (typeof(T) == typeof(XglDrawObject))
                {
                    GetMaxMin(objects.Cast<XglDrawObject>().ToList(), out t);
                }
                else if (typeof(T) == typeof(XglVertex))
                {
                    GetMaxMin(objects.Cast<XglVertex>().ToList(), out t);
                }
                else if (typeof(T) == typeof(vec3))
                {
                    GetMaxMin(objects.Cast<vec3>().ToList(), out t);
                }
            }
            return t;
        }
        /// <summary>
        /// Builds a rotated grid of (iNX + 1) by (iNY + 1) points at p0.Z, with spacing spacX along
        /// dAngleRad (radians) and spacY along dAngleRad + 90 degrees, and returns its lines: iNX +
        /// 1 along the second direction and then iNY + 1 along the first, so iNX 2 and iNY 1 give 5
        /// lines.
        /// </summary>
        public static List<XglLine> CreateMesh(XglVertex p0, double dAngleRad, int iNX, double spacX, int iNY, double spacY)
        {
            System.Numerics.Complex[,] rgmtxOut = new System.Numerics.Complex[iNX + 1, iNY + 1];
            List<XglLine> o_lines = new List<XglLine>();
            for (int i = 0; i <= iNX; i++)
            {
                double x = p0.X + i * spacX * Math.Cos(dAngleRad);
                double y = p0.Y + i * spacX * Math.Sin(dAngleRad);
                for (int j = 0; j <= iNY; j++)
                {
                    double tmpx = x + j * spacY * Math.Cos(dAngleRad + Math.PI / 2);
                    double tmpy = y + j * spacY * Math.Sin(dAngleRad + Math.PI / 2);
                    // Each grid point is kept as a complex number whose real part is X and
                    // imaginary part is Y.
                    rgmtxOut[i, j] = new System.Numerics.Complex(tmpx, tmpy);
                }
            }
            try
            {
                o_lines.Clear();
                for (int i = 0; i <= iNX; i++)
                {
                    o_lines.Add(new XglLine(new XglVertex(rgmtxOut[i, 0].Real, rgmtxOut[i, 0].Imaginary, p0.Z), new XglVertex(rgmtxOut[i, iNY].Real, rgmtxOut[i, iNY].Imaginary, p0.Z)));
                }
                for (int i = 0; i <= iNY; i++)
                {
                    o_lines.Add(new XglLine(new XglVertex(rgmtxOut[0, i].Real, rgmtxOut[0, i].Imaginary, p0.Z), new XglVertex(rgmtxOut[iNX, i].Real, rgmtxOut[iNX, i].Imaginary, p0.Z)));
                }
            }
            catch (Exception e)
            {
                XglMessages.ShowError(e);
            }
            return o_lines;
        }
        /// <summary>
        /// Copies every source line into an n_x by n_y by n_z pattern, skipping index (0,0,0),
        /// which is the source itself, so each line yields n_x·n_y·n_z - 1 copies; any exception is
        /// reported and null returned.
        /// </summary>
        public static List<XglLine> CreateArray(List<XglLine> source_lines, double angle_rad, int n_x, double spac_x, int n_y, double spac_y, int n_z, double spac_z, ref int group_counter)
        {
            try
            {
                System.Numerics.Complex[,] rgmtxOut = new System.Numerics.Complex[n_x + 1, n_y + 1];
                List<XglLine> o_lines = new List<XglLine> { };
                for (int o = 0; o < source_lines.Count; o++)
                {
                    XglLine mainLine = source_lines[o];
                    for (int i = 0; i < n_x; i++)
                    {
                        for (int j = 0; j < n_y; j++)
                        {
                            for (int k = 0; k < n_z; k++)
                            {
                                if (!(i == 0 && j == 0 && k == 0))
                                {
                                    // group_counter is passed by reference and incremented before
                                    // use, so every copy gets its own GroupId and numbering
                                    // continues across calls; starting at 10, three copies get 11,
                                    // 12 and 13.
                                    group_counter++;
                                    float x0, x1, y0, y1, z0, z1;
                                    // Offsets step i along angle_rad by spac_x and j along
                                    // angle_rad + 90 degrees by spac_y, with both end points moved
                                    // alike so each copy keeps the source's length and direction.
                                    x0 = (float)(mainLine.Ps.X + spac_x * Math.Cos(angle_rad) * i + spac_y * Math.Cos(angle_rad + Math.PI / 2) * j);
                                    x1 = (float)(mainLine.Pe.X + spac_x * Math.Cos(angle_rad) * i + spac_y * Math.Cos(angle_rad + Math.PI / 2) * j);

                                    y0 = (float)(mainLine.Ps.Y + spac_x * Math.Sin(angle_rad) * i + spac_y * Math.Sin(angle_rad + Math.PI / 2) * j);
                                    y1 = (float)(mainLine.Pe.Y + spac_x * Math.Sin(angle_rad) * i + spac_y * Math.Sin(angle_rad + Math.PI / 2) * j);

                                    // Layers step along Z by spac_z per k.
                                    z0 = (float)(mainLine.Ps.Z + spac_z * k);
                                    z1 = (float)(mainLine.Pe.Z + spac_z * k);
                                    o_lines.Add(new XglLine(new XglVertex(x0, y0, z0), new XglVertex(x1, y1, z1)) { ParentID = mainLine.SourceID, Layer = mainLine.Layer, GroupId = group_counter });
                                }
                            }
                        }
                    }
                }
                return o_lines;
            }
            catch (Exception e)
            {
                XglMessages.ShowError(e);
                return null;
            }
        }
        /// <summary>
        /// Matrix in configuration Xx, Yy, Zz == R1, R2, R3 where the three lines are columns (System.Numerics)
        /// </summary>
        /// <param name="mtx"></param>
        public static void PrintMtx(this mat4 mtx)
        {
            // Each text line lists mtx[r, 0] to mtx[r, 3] for one value of the first index, with
            // two decimals.
            string res = string.Format(@"
{0:n2}, {1:n2}, {2:n2}, {3:n2}; 
{4:n2}, {5:n2}, {6:n2}, {7:n2}; 
{8:n2}, {9:n2}, {10:n2}, {11:n2}; 
{12:n2}, {13:n2}, {14:n2}, {15:n2}",
mtx[0, 0], mtx[0, 1], mtx[0, 2], mtx[0, 3],
mtx[1, 0], mtx[1, 1], mtx[1, 2], mtx[1, 3],
mtx[2, 0], mtx[2, 1], mtx[2, 2], mtx[2, 3],
mtx[3, 0], mtx[3, 1], mtx[3, 2], mtx[3, 3]);
        }
        /// <summary>
        /// Sets the fourth column to m[0]·v.x + m[1]·v.y + m[2]·v.z + m[3], the same result as
        /// multiplying m on the right by a translation of v.
        /// </summary>
        public static mat4 translateNew(this mat4 m, vec3 v)
        {
            mat4 res = m;
            res[3] = m[0] * v[0] + m[1] * v[1] + m[2] * v[2] + m[3];
            return res;
        }
    }
#pragma warning restore IDE1006 // Stili di denominazione
}
