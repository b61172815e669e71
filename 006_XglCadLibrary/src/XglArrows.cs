/*
 * Turns a list of lines into 3D arrow meshes. The constructor captures each line's start point,
 * its start-to-end vector and its color. BuildArrows then sets the layer and an optional fixed
 * radius and calls BuildInternal, which sizes each arrow from its vector length and asks
 * CreateArrow for a mesh shaped by ArrowStyle. Arrows, Count and ArrowsColors are filled only by
 * BuildArrows, so read them only after it has run.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using devDept.Geometry;
using System.Drawing;
using TalsaFen.ModelGl;

namespace XglCadLibrary
{
    public class XglArrows
    {
        private int mCount;
        private List<devDept.Eyeshot.Entities.Mesh> mArrows;
        private List<Point3D> mArrowsStart;
        private List<Tuple<Vector3D, System.Drawing.Color>> mArrowsAxis;
        private List<Color> mArrowsColors;
        /// <summary>
        /// Stays zero unless BuildArrows receives dFixedRad; once set, the value is kept by later
        /// calls that pass null.
        /// </summary>
        private double mFixedRadious;
        private string mLayerName = "";
        private ArrowStyle mArrowStyle;

        /// <summary>
        /// ArrowsStart and ArrowsAxis are filled in the same order so that BuildInternal can pair
        /// them by index. ArrowStyle starts as NULL, which draws only a cone.
        /// </summary>
        public XglArrows(List<Line> lines)
        {
            ArrowsStart = new List<Point3D>(lines.Count);
            ArrowsAxis = new List<Tuple<Vector3D, System.Drawing.Color>>(lines.Count);
            Vector3D v;

            foreach (Line line in lines)
            {
                ArrowsStart.Add(line.StartPoint);
                v = new Vector3D(line.StartPoint, line.EndPoint);
                ArrowsAxis.Add(new(v, line.Color));
            }

            ArrowStyle = ArrowStyle.NULL;
        }

        internal int Count { get => mCount; private set => mCount = value; }
        public List<Mesh> Arrows { get => mArrows; private set => mArrows = value; }
        private List<Point3D> ArrowsStart { get => mArrowsStart; set => mArrowsStart = value; }
        private List<Tuple<Vector3D, Color>> ArrowsAxis { get => mArrowsAxis; set => mArrowsAxis = value; }
        public List<Color> ArrowsColors { get => mArrowsColors; set => mArrowsColors = value; }
        private double FixedRadious { get => mFixedRadious; set => mFixedRadious = value; }
        public string LayerName { get => mLayerName; set => mLayerName = value; }
        public ArrowStyle ArrowStyle { get => mArrowStyle; set => mArrowStyle = value; }

        /// <summary>
        /// The layer and the radius are stored before BuildInternal runs, because it reads both.
        /// Count afterwards equals the number of arrows actually built, which can be fewer than the
        /// input lines.
        /// </summary>
        public void BuildArrows(string sLayer, double? dFixedRad = null, double lengthScale = 1)
        {
            LayerName = sLayer;

            if (dFixedRad.HasValue)
            {
                FixedRadious = dFixedRad.Value;
            }
            //                               lengthscale  pixel size = 0.0001
            Arrows = BuildInternal(lengthScale, 0.0001);
            Count = Arrows.Count;
        }

        /// <summary>
        /// Computes the arrows starting from a list of points and a list of vectors with geometry
        /// </summary>
        /// <returns>list of arrows</returns>
        /// <param name="LengthScale">length of arrows</param>
        /// <param name="pixel">length of 1 pixel</param>
        /// <exception cref="ApplicationException"></exception>
        List<Mesh> BuildInternal(double LengthScale = 1.0, double pixel = 0.0001)
        {
            // An empty input gives an empty list, and Count becomes 0.
            if (!ArrowsStart.Any())
            {
                return new();
            }

            int i = 0;

            List<Mesh> leArrows = new();

            double radius,
            coneLength,
            rodLength,
            coneRadius;

            ArrowsColors = new();

            // A fixed radius of zero or less falls back to 0. The radius is then taken from the
            // first arrow long enough to draw and reused for every later arrow.
            if (FixedRadious > 0)
                radius = FixedRadious;
            else
                radius = 0;

            try
            {
                foreach (var arrow in ArrowsStart)
                {
                    Vector3D v = new Vector3D(ArrowsAxis[i].Item1.X, ArrowsAxis[i].Item1.Y, ArrowsAxis[i].Item1.Z);

                    // Vectors no longer than pixel are skipped. i still advances so starts and
                    // axes stay paired, but ArrowsColors then holds entries only for the arrows
                    // that were drawn.
                    if (v.Length > pixel)
                    {
                        // Example: a length of 10 with LengthScale 1 and no fixed radius gives
                        // radius 0.2, coneRadius 0.4, rodLength 0.8 and coneLength 10.
                        coneLength = v.Length * LengthScale;
                        if (radius == 0)
                            radius = v.Length / 50;

                        coneRadius = 2 * radius;
                        rodLength = 2 * coneRadius;

                        // Normalized only after the length has been used for sizing, because
                        // CreateArrow scales a unit direction by the computed lengths.
                        v.Normalize();

                        // In the example, 10 is greater than 0.84, so coneLength drops to 9.2 and
                        // coneLength plus rodLength equals the scaled length. Otherwise coneLength
                        // is kept as it is: with a fixed radius of 3, rodLength is 12 and a
                        // NULL-style cone spans 10 to 22, past the vector's end.
                        if (coneLength > 1.05 * rodLength)
                        {
                            coneLength -= rodLength;
                        }
                        Mesh m = CreateArrow(arrow, v, radius, coneLength, coneRadius, rodLength, 55);
                        leArrows.Add(m);
                        leArrows.Last().ColorMethod = colorMethodType.byEntity;

                        leArrows.Last().Color = ArrowsAxis[i].Item2;
                        leArrows.Last().LayerName = LayerName;
                        ArrowsColors.Add(ArrowsAxis[i].Item2);
                    }

                    i++;
                }
                return leArrows;
            }
            catch (Exception X)
            {
                // Any failure in the loop is rethrown as an ApplicationException, with a resource
                // string placed before the original message.
                throw new ApplicationException(LB.O(10) + X.Message);
            }
        }

        /// <summary>
        ///  Creates an arrow consisting of a rod which is a cylinder, and a tip which is a cone
        /// </summary>
        /// <param name="pStart">Start of the arrow: thus for a field arrow a feed pin</param>
        /// <param name="v">Vector of arrow. Should be normalized, otherwise the arrow gets streched </param>
        /// <param name="Radious">Radius of the rod</param>
        /// <param name="coneLength">Length of the arrow's tip</param>
        /// <param name="coneRadius">The arrow tip maximal radius</param>
        /// <param name="rodLength">Length of the rod</param>
        /// <param name="nVertexAlongCircum">Number of vertices along the circumference</param>
        /// <returns></returns>
        Mesh CreateArrow(Point3D pStart, Vector3D v, double Radious, double coneLength, double coneRadius, double rodLength, int nVertexAlongCircum)
        {
            // NULL and Victim build only a cone tapering from coneRadius to 0, starting coneLength
            // along v and rodLength long. Source passes the values unchanged to Mesh.CreateArrow.
            switch (ArrowStyle)
            {

                case ArrowStyle.NULL:
                case ArrowStyle.Victim:
                    Point3D pCone1 = pStart + coneLength * v;
                    Point3D pCone2 = pStart + (coneLength + rodLength) * v;
                    return Mesh.CreateCone(coneRadius, 0, pCone1, pCone2, nVertexAlongCircum, Mesh.natureType.Smooth, Mesh.edgeStyleType.NoSharpEdges);

                case ArrowStyle.Source:
                    return Mesh.CreateArrow(pStart, v, Radious, coneLength, coneRadius, rodLength, nVertexAlongCircum, Mesh.natureType.Smooth, Mesh.edgeStyleType.NoSharpEdges);


                case ArrowStyle.ScreenedCond:
                    // For example, coneRadius 0.4 becomes 0.48, and the rod radius is set equal to
                    // it.
                    coneRadius *= 1.2;
                    Radious = coneRadius;
                    return Mesh.CreateArrow(pStart, v, Radious, coneLength, coneRadius, rodLength, nVertexAlongCircum, Mesh.natureType.Smooth, Mesh.edgeStyleType.NoSharpEdges);

                // A style without a case gives null.
                default:
                    return null;
            }
        }
    }
}
