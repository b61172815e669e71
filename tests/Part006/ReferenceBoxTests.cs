/*
 * Builds a reference box on a fresh model and checks everything it adds. All entities go on the
 * named layer, and that layer is left hidden. The box draws ten lines and two meshes, places
 * labels beside the box, and colours its grid lines from the background colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using XglCadLibrary;
using XglCadLibrary.Entities;
using Xunit;

namespace Tests.Part006
{
    public class ReferenceBoxTests
    {
        [Fact]
        public void ReferenceBoxDrawsAxesGridLabelsAndWallsOnItsLayer()
        {
            var md = new ModelDesign(false);
            // The box spans 10 by 20 by 30 from the origin. The first label list holds one entry
            // at 15, and the checks below find it at height 15.
            var param = new XglReferenceBoxParameters(Point3D.Origin, new Vector3D(10, 0, 0), new Vector3D(0, 20, 0), new Vector3D(0, 0, 30),
                new List<Tuple<double, string>> { Tuple.Create(15.0, "15 m") }, new List<Tuple<double, string>> { Tuple.Create(5.0, "5 m") },
                new List<Tuple<double, string>>(), new Font("Arial", 8), "Box")
            { BackgroundColor = Color.LightGray };

            new XglReferenceBox(md).Create(param);

            Assert.False(md.Layers["Box"].Visible);
            Assert.All(md.Entities, e => Assert.Equal("Box", e.LayerName));
            Assert.Equal(10, md.Entities.OfType<Line>().Count());
            Assert.Equal(2, md.Entities.OfType<XglMesh>().Count());
            var zLabel = md.Entities.OfType<Text>().Single(t => t.TextString == "15 m");
            // The label sits at X 11, one unit past the box's X extent of 10, and at the height
            // given by its value.
            Assert.Equal(new Point3D(11, 0, 15), zLabel.InsertionPoint);
            // Grid lines at Z 15 take the edge colour: the background darkened to 80%.
            var grid = md.Entities.OfType<Line>().Where(l => l.StartPoint.Z == 15).ToList();
            Assert.Equal(2, grid.Count);
            // LightGray has channels of 211, and 211 times 0.8 is 168.8, so the expected 168 drops
            // the fraction.
            Assert.All(grid, l => Assert.Equal(Color.FromArgb(255, 168, 168, 168), l.Color));
        }
    }
}
