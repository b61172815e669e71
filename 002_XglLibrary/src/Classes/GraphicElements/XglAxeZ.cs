/*
 * Builds a Z axis as a list of XglObject pieces. The constructor stores a start vertex and a
 * length. AddGraduateScale appends to Elements the axis segment, one tick per value in a
 * semicolon-separated string, and a text label for each non-empty value. Each piece is tagged with
 * an ElementsMarker, so tick lines and label text can be told apart later.
 */
using GlmNet;
using SharpGL;
using SharpGL.SceneGraph;
using System;
using System.Collections.Generic;
using System.Drawing;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes.GraphicElements
{
    /// <summary>
    /// Definisce un asse Z nello spazio. Proprietà e metodi di input e controllo dei dati
    /// </summary>
    public class XglAxeZ
    {
        /// <summary>
        /// AddGraduateScale reads entry 0 as the axis line, so Elements should be empty before the
        /// first call.
        /// </summary>
        public List<XglObject> Elements { get; set; } = new();

        private XglVertex _begin;
        private float _len;


        public XglAxeZ(XglVertex begin, float len)
        {
            _begin = begin;
            _len = len;
        }

        /// <summary>
        /// Aggiunge una scala graduata all'asse Z
        /// </summary>
        /// <param name="step_len">Mm tra un segmento graduato e l'altro</param>
        /// <param name="seg_len">Dimensione dei baffetti della scala graduata</param>
        /// <param name="font_size">Dimensione dei caratteri della scritta</param>
        /// <param name="values">Stringa. Elenca i valori separati da ; . Ad esempio "0;3.14;9999. </param>
        public void AddGraduateScale(float step_len, float seg_len, float font_size, string values, float alfa, float beta, float gamma, Planes plane)
        {
            // Labels are never taller than the tick spacing; font_size 8 with step_len 5 becomes
            // 5.
            if (font_size > step_len)
            {
                font_size = step_len;
            }
            XglObject Elem = new()
            {
                Mode = GLMode.GL_LINES,
                Marker = ElementsMarker.GraduatedScale
            };

            // The axis end is pushed past _len to the next multiple of step_len. With _len 10 and
            // step_len 3 the remainder is 1, so the axis reaches _begin.Z + 12. With _len 9 it
            // also reaches +12, because a zero remainder still adds a full step.
            float new_z = _begin.Z + _len + (step_len - _len % step_len);
            Elem.Vertices.Add(_begin);
            Elem.Vertices.Add(new XglVertex(_begin.X, _begin.Y, new_z, _begin.Color));
            Elements.Add(Elem);
            // Each field gives one tick, so "0;;10" yields three ticks but only two labels,
            // because the empty field is skipped below.
            string[] fields = values.Split(new char[] { ';' });
            // Conto la lunghezza dell'array
            float num_fields = fields.Length;
            XglHelper.Distance3D(Elements[0].Vertices[0], Elements[0].Vertices[1]);
            for (int i = 0; i < num_fields; i++)
            {
                // Ticks start at _begin.Z and rise by step_len whatever the axis length is; five
                // fields with step_len 2 sit at offsets 0, 2, 4, 6 and 8.
                float z_i = _begin.Z + step_len * i;
                float len_i = seg_len / 2;
                XglObject Segm_i = new()
                {
                    Mode = GLMode.GL_LINES,
                    Marker = ElementsMarker.GraduatedScale
                };
                // Each tick is a segment along X, seg_len long and centred on the axis, at the
                // axis start's Y and color.
                XglVertex v1 = new(-1 * len_i + Elements[0].Vertices[0].X, Elements[0].Vertices[0].Y, z_i, Elements[0].Vertices[0].Color);
                XglVertex v2 = new(len_i + Elements[0].Vertices[0].X, Elements[0].Vertices[0].Y, z_i, Elements[0].Vertices[0].Color);
                Segm_i.Vertices.Add(v1);
                Segm_i.Vertices.Add(v2);
                Elements.Add(Segm_i);
                if (fields.Length >= num_fields && fields[i] != "")
                {
                    // The shared color table is filled on first use, so that the Distance lookup
                    // below finds an entry.
                    if (XglGlobalVars.UsedColors.Count == 0)
                    {
                        XglGlobalVars.Initialize();
                    }
                    // The label starts at the right end of the tick, in the Distance color at 0.6
                    // alpha, rotated by alfa, beta and gamma on the given plane.
                    List<XglObject> testo = XglHelper.DrawString(new Charset.XglStringParameters(fields[i], v2, font_size, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f)
                    {
                        XDeg = alfa,
                        YDeg = beta,
                        ZDeg = gamma,
                        Plane = plane
                    }, out _);
                    foreach (XglObject xo in testo)
                    {
                        // Retagging keeps the text apart from the tick lines, which carry
                        // GraduatedScale.
                        xo.Marker = ElementsMarker.GradScaleText;
                    }
                    Elements.AddRange(testo);
                }
            }
        }
    }
}
