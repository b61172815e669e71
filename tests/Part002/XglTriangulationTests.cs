using System.Collections.Generic;
using GlmNet;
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

            XglTriangulation.Triangulate_rect_faces(new List<int[]> { new[] { 0, 1, 2, 3 } }, corners, 1f, ref normals, ref points, ref normalsMap, ref triangles);

            Assert.Single(normals);
            Assert.Equal(1f, normals[0].z, 5);
            Assert.Equal(4, points.Count);
            Assert.Equal(2, triangles.Count);
            float area = 0;
            foreach (var t in triangles)
            {
                vec3 n = glm.cross(points[t[1]] - points[t[0]], points[t[2]] - points[t[0]]);
                area += System.Math.Abs(n.z) / 2;
            }
            Assert.Equal(1f, area, 5);
        }
    }
}
