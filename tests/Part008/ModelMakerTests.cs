/*
 * Runs the general makers, snapping, undo, entity properties and the OBJ and PDF exporters on a
 * ModelDesign created without a window. Draw passes each point to a maker as one session input in
 * order and then calls Terminate with default properties. It returns whatever Terminate gives,
 * which is null when nothing is made, and DrawLine uses it to add a 10 m line along x. The snap
 * tests convert a world point to screen coordinates and place the mouse a few pixels away from it.
 * The converter tests write to fixed file names in the temp folder and check the result code.
 */
using System.Collections.Generic;
using System.IO;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Converters;
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;
using Xunit;

namespace Tests.Part008
{
    public class ModelMakerTests
    {
        // A model without the maker controller: its construction aid needs a font name from the
        // part's hidden string table. The makers get their points as MakerController hands them on.
        static ModelDesign NewModel()
        {
            return new ModelDesign(false);
        }

        static Entity Draw(ModelDesign md, Maker maker, params Point3D[] pts)
        {
            foreach (var pt in pts)
                maker.SessionParameters(md.GetViewport(), new InputController.InputEventArgs(maker.InSession, pt));
            return maker.Terminate(md, new EntityProperties(), null);
        }

        static Line DrawLine(ModelDesign md)
        {
            // This is the line from (0, 0, 0) to (10, 0, 0) that the move, undo, snap and export
            // tests rely on.
            return (Line)Draw(md, new LineMaker(false), new Point3D(0, 0, 0), new Point3D(10, 0, 0));
        }

        [Fact]
        public void MakersDrawLinePolylineAndCircle()
        {
            var md = NewModel();
            DrawLine(md);
            // Three points given to this LineMaker configuration make one LinearPath, not two
            // lines.
            Draw(md, new LineMaker(false, false, true), new Point3D(0, 5, 0), new Point3D(5, 5, 0), new Point3D(5, 10, 0));
            // The second point sets the radius: √(3² + 4²) = 5.
            Draw(md, new CircleMaker(false), new Point3D(20, 20, 0), new Point3D(23, 24, 0));

            Assert.Equal(3, md.Entities.Count);
            var line = Assert.IsType<Line>(md.Entities[0]);
            Assert.Equal(new Point3D(0, 0, 0), line.StartPoint);
            Assert.Equal(new Point3D(10, 0, 0), line.EndPoint);
            var path = Assert.IsType<LinearPath>(md.Entities[1]);
            Assert.Equal(new[] { new Point3D(0, 5, 0), new Point3D(5, 5, 0), new Point3D(5, 10, 0) }, path.Vertices);
            var circle = Assert.IsType<Circle>(md.Entities[2]);
            Assert.Equal(new Point3D(20, 20, 0), circle.Center);
            Assert.Equal(5, circle.Radius, 9);
        }

        [Fact]
        public void MoveOfSelectionAndItsUndo()
        {
            var md = NewModel();
            var line = DrawLine(md);
            line.Selected = true;
            // The move runs from (1, 1) to (4, 5), a shift of (3, 4), so the line ends up at (3,
            // 4)–(13, 4). Assert.Same shows the line was moved in place, not replaced.
            Draw(md, new TranslationMaker(false, false, true), new Point3D(1, 1, 0), new Point3D(4, 5, 0));

            Assert.Same(line, Assert.Single(md.Entities));
            Assert.Equal(new Point3D(3, 4, 0), line.StartPoint);
            Assert.Equal(new Point3D(13, 4, 0), line.EndPoint);

            Assert.True(md.UndoRedo.Undo());
            // After undo the entity is cast again from the model, since it is checked by its
            // contents, not as the moved object.
            var back = (Line)Assert.Single(md.Entities);
            Assert.Equal(new Point3D(0, 0, 0), back.StartPoint);
            Assert.Equal(new Point3D(10, 0, 0), back.EndPoint);
        }

        [Fact]
        public void UndoOfAnAddDeselectsTheRemovedEntity()
        {
            var md = NewModel();
            DrawLine(md);
            var second = Draw(md, new LineMaker(false), new Point3D(0, 5, 0), new Point3D(10, 5, 0));
            // Selecting second, with nothing deselected, creates one editor. Undoing its addition
            // must remove that editor and clear its selection.
            md.Edit.Selection.SetSelection(new List<Entity> { second }, new List<Entity>());
            Assert.Single(md.Edit.Editors);

            Assert.True(md.UndoRedo.Undo());
            Assert.False(second.Selected);
            Assert.Empty(md.Edit.Editors);
        }

        [Fact]
        public void SnapFindsTheEndPointNearTheCursor()
        {
            var md = NewModel();
            var line = DrawLine(md);
            var vp = md.GetViewport();
            var snap = new SnapController(md);
            Point3D end = vp.WorldToScreen(line.EndPoint);
            // Mouse y counts from the top of the viewport, so the screen y is flipped against its
            // height. The +3 and −2 pixel offset puts the cursor near the end point, not on it.
            snap.MousePositionCheck(vp, new System.Drawing.Point((int)end.X + 3, vp.Size.Height - (int)end.Y - 2));

            Assert.Equal(new Point3D(10, 0, 0), snap.SnapNode);
        }

        [Fact]
        public void SnapFindsTheExtensionPointOfADimension()
        {
            var md = NewModel();
            // The dimension measures from (0, 0) to (7.3, 1.1), with its line through (3, 4) and
            // text height 2.5. The snap has to find the second defining point.
            md.Entities.Add(new LinearDim(Plane.XY, new Point3D(0, 0, 0), new Point3D(7.3, 1.1, 0), new Point3D(3, 4, 0), 2.5));
            var vp = md.GetViewport();
            var snap = new SnapController(md);
            Point3D end = vp.WorldToScreen(new Point3D(7.3, 1.1, 0));
            snap.MousePositionCheck(vp, new System.Drawing.Point((int)end.X + 3, vp.Size.Height - (int)end.Y - 2));

            Assert.Equal(new Point3D(7.3, 1.1, 0), snap.SnapNode);
        }

        [Fact]
        public void CircleThroughThreePointsOnOneLineMakesNoEntity()
        {
            var md = NewModel();
            var maker = new CircleMaker(false, CircleMaker.MakeType.ThreePTs);

            // Three points on one line define no circle, so Terminate returns null and nothing is
            // added.
            Assert.Null(Draw(md, maker, new Point3D(0, 0, 0), new Point3D(5, 0, 0), new Point3D(10, 0, 0)));
            Assert.Empty(md.Entities);
        }

        [Fact]
        public void RectangleOnASideWorkPlane()
        {
            var md = NewModel();
            // On the YZ plane the corners (0, 0, 0) and (0, 3, 2) give a rectangle in y and z. It
            // has five vertices, because the first is repeated to close it.
            md.WorkPlane = Plane.YZ;
            Draw(md, new RectangleMaker(false), new Point3D(0, 0, 0), new Point3D(0, 3, 2));

            var path = Assert.IsType<LinearPath>(Assert.Single(md.Entities));
            Assert.Equal(new[] { new Point3D(0, 0, 0), new Point3D(0, 3, 0), new Point3D(0, 3, 2), new Point3D(0, 0, 2), new Point3D(0, 0, 0) }, path.Vertices);
        }

        [Fact]
        public void PropertiesReadFromADimensionGoBackUnchanged()
        {
            var dim = new LinearDim(Plane.XY, new Point3D(0, 0, 0), new Point3D(10, 0, 0), new Point3D(5, 2, 0), 2.5) { Alignment = Text.alignmentType.MiddleCenter, StyleName = "Dims" };
            var props = new EntityProperties();
            props.GetFromEntity(dim);
            // Reading the properties and writing them straight back must leave alignment, style
            // and text height as they were.
            props.AssignToEntity(dim);

            Assert.Equal(Text.alignmentType.MiddleCenter, dim.Alignment);
            Assert.Equal("Dims", dim.StyleName);
            Assert.Equal(2.5, dim.Height);
        }

        [Fact]
        public void OrthoSnapOnASplineCrossingTheProbeLine()
        {
            var md = NewModel();
            // A degree-1 curve through two points is the straight segment x = 10 from y = −50 to
            // 50.
            md.Entities.Add(new Curve(1, new[] { new Point3D(10, -50, 0), new Point3D(10, 50, 0) }));
            var vp = md.GetViewport();
            // From LastPoint at the origin, the horizontal probe toward the cursor crosses the
            // curve at (10, 0). AutoIntersect is off, so this is the only intersection the snap
            // can report.
            var snap = new SnapController(md) { LastPoint = new Point3D(0, 0, 0), AutoIntersect = false };
            Point3D hit = vp.WorldToScreen(new Point3D(10, 0, 0));
            snap.MousePositionCheck(vp, new System.Drawing.Point((int)hit.X + 2, vp.Size.Height - (int)hit.Y));

            Assert.Equal(NodeShape.OrthoIntersection, snap.SnapNode.Shape);
            Assert.Equal(10, snap.SnapNode.X, 6);
        }

        [Fact]
        public void ExtendOfASplineThatAlreadyEndsOnTheBoundary()
        {
            var md = NewModel();
            var boundary = new Line(new Point3D(10, -10, 0), new Point3D(10, 10, 0));
            var spline = new Curve(1, new[] { new Point3D(0, 0, 0), new Point3D(10, 0, 0) });
            md.Entities.Add(boundary);
            md.Entities.Add(spline);
            var maker = new ExtendMaker(false);
            var selection = new SelectionController(md);
            boundary.Selected = true;
            // The boundary is picked while it is selected, and the spline is picked after the
            // selection moves to it. This order tells the maker which entity is the boundary and
            // which one is extended.
            maker.SessionParameters(md.GetViewport(), new InputController.InputEventArgs(maker.InSession, selection, new Point3D(10, 5, 0)));
            boundary.Selected = false;
            spline.Selected = true;
            maker.SessionParameters(md.GetViewport(), new InputController.InputEventArgs(maker.InSession, selection, new Point3D(9, 0, 0)));
            maker.Terminate(md, new EntityProperties(), null);

            // The spline already ends at x = 10, so both entities stay in their order, no new
            // entity is added and the end point does not move.
            Assert.Equal(new Entity[] { boundary, spline }, md.Entities);
            Assert.Equal(new Point3D(10, 0, 0), spline.EndPoint);
        }

        [Fact]
        public void ObjConverterWritesTheModel()
        {
            var md = NewModel();
            DrawLine(md);
            string file = Path.Combine(Path.GetTempPath(), "part008-model.obj");
            var export = new ExportController(md, file);
            export.Execute(typeof(ExportOBJ));

            Assert.Equal((int)MessageLabel.Correct, export.Result.Code);
            // The OBJ file holds the two vertices and one line element, which refers to them by
            // 1-based index.
            Assert.Equal(new[] { "v 0 0 0", "v 10 0 0", "l 1 2" }, File.ReadAllLines(file));

            // The test needs the part008-missing folder not to exist, so that the write fails and
            // returns ErrWriteFile.
            var failed = new ExportController(md, Path.Combine(Path.GetTempPath(), "part008-missing", "model.obj"));
            failed.Execute(typeof(ExportOBJ));
            Assert.Equal((int)MessageLabel.ErrWriteFile, failed.Result.Code);
        }

        [Fact]
        public void PdfConverterHandsTheModelToThePdfWriter()
        {
            var md = NewModel();
            DrawLine(md);
            // The stand-in writes neither PDF nor STEP, so the model reports the writer that failed.
            devDept.WorkUnit writer = null;
            // The handler keeps the work unit of the failed run, so the test can check which
            // writer the model was handed to.
            md.WorkFailed += (s, e) => writer = e.WorkUnit;
            new ExportController(md, Path.Combine(Path.GetTempPath(), "part008-model.pdf"), true).Execute(typeof(ExportPDF));

            Assert.IsType<devDept.Eyeshot.Translators.WritePDF>(writer);
        }
    }
}
