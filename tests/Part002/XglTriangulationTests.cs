/*
 * Checks XglTriangulation's quad split and XglShape3D box generation. A unit square must give one
 * upward normal, four points and two triangles of total area 1. A turned box must keep each
 * triangle's normal perpendicular to its edges.
 */
using System.Collections.Generic;
using GlmNet;
using XglLibrary.Classes;
using XglLibrary.Classes.HelpersAndGlobals;
using Xunit;

namespace Tests.Part002
{
    public class XglTriangulationTests
    {
        [Fact]
        public void UnitSquareSplitsIntoTwoTrianglesFacingUp()
        {
            var corners = new List<vec3> { new vec3(0, 0, 0), new vec3(1, 0, 0), new vec3(1, 1, 0), new vec3(0, 1, 0) };
            var normals = new List<vec3>();
            var points = new List<vec3>();
            var normalsMap = new List<int>();
            var triangles = new List<int[]>();

            // The results land in the four ref lists. The triangles hold indices into points, not
            // into corners.
            XglTriangulation.Triangulate_rect_faces(new List<int[]> { new[] { 0, 1, 2, 3 } }, corners, 1f, ref normals, ref points, ref normalsMap, ref triangles);

            Assert.Single(normals);
            Assert.Equal(1f, normals[0].z, 5);
            Assert.Equal(4, points.Count);
            Assert.Equal(2, triangles.Count);
            float area = 0;
            foreach (var t in triangles)
            {
                // The square lies in z = 0, so half of the z part of each cross product is that
                // triangle's area. Two halves of 0.5 add up to 1.
                vec3 n = glm.cross(points[t[1]] - points[t[0]], points[t[2]] - points[t[0]]);
                area += System.Math.Abs(n.z) / 2;
            }
            Assert.Equal(1f, area, 5);
        }

        // A box turned a quarter round X: each triangle's normal still stands across its face.
        [Fact]
        public void TurnedBoxKeepsItsNormalsAcrossItsFaces()
        {
            var box = new XglShape3D(ShapeTypes.Box);
            box.Properties.Length = 2;
            box.Properties.Width = 1;
            box.Properties.Height = 1;
            box.Properties.Alpha = 90;
            box.Generate(ViewPortNames.CadScreen);

            XglObject g = box.Geometry;
            Assert.NotEmpty(g.Indices);
            for (int i = 0; i < g.Indices.Count; i += 3)
            {
                vec3 a = g.Vertices[(int)g.Indices[i]].Vec3(), b = g.Vertices[(int)g.Indices[i + 1]].Vec3(), c = g.Vertices[(int)g.Indices[i + 2]].Vec3();
                // Only the normal at each triangle's first vertex is tested. Both edges from that
                // vertex must have a dot product with it of 0, to three decimals.
                vec3 n = g.Normals[(int)g.Indices[i]].Vec3();
                Assert.Equal(0f, glm.dot(b - a, n), 3);
                Assert.Equal(0f, glm.dot(c - a, n), 3);
            }
        }
    }
}
