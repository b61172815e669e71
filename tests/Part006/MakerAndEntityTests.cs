/*
 * Runs the CAD entities and their makers on a ModelDesign created without a window: scaling,
 * symbol rotation, shape regeneration, surrogate round trips, match-properties undo, symbol block
 * colour, rod dragging, the layer chosen for drawn lines and viewer clicks. Several tests create
 * the draw box, makers or controller with FormatterServices.GetUninitializedObject, which skips
 * every constructor, and then set by reflection just the private fields that the code under test
 * reads. Everything else in those objects stays null or default, so these tests hold only while
 * the tested paths touch nothing more. Geometry is compared after rounding because regeneration
 * leaves floating-point residues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using XglCadLibrary;
using XglCadLibrary.Entities;
using XglCadLibrary.Makers;
using Xunit;

namespace Tests.Part006
{
    // The draw box itself can't be built: its designer reads the bar categories' GUIDs from the
    // hidden string table (LB.O(10355) ...). These jobs run on a model without it.
    public class MakerAndEntityTests
    {
        [Fact]
        public void ScaleMakerScalesTheSelectionAboutThePickedPoint()
        {
            var md = new ModelDesign(false);
            var line = new XglLine(new Point3D(1, 1, 0), new Point3D(3, 1, 0), 1);
            md.Entities.Add(line);
            line.Selected = true;

            var maker = new XglScaleMaker(false, false, true);
            // The first input is the base point (1, 1, 0).
            maker.SessionParameters(md.GetViewport(), new InputController.InputEventArgs(maker.InSession, new Point3D(1, 1, 0)));
            // Marking the first input parameter as executed makes the maker read the next input,
            // 3.0, as the scale factor.
            maker.InSession.InputParametersList[0].Executed = true;
            maker.SessionParameters(md.GetViewport(), new InputController.InputEventArgs(maker.InSession, 3.0));
            // The base point stays fixed and the end moves by 3 × (2, 0, 0): (1, 1, 0) + (6, 0, 0)
            // = (7, 1, 0).
            maker.Terminate(md, new EntityProperties(), null);

            // Single also shows that scaling left one entity, not the original plus a copy.
            var scaled = (XglLine)Assert.Single(md.Entities);
            Assert.Equal(new Point3D(1, 1, 0), scaled.StartPoint);
            Assert.Equal(new Point3D(7, 1, 0), scaled.EndPoint);
        }

        [Fact]
        public void LongitudinalSymbolFollowsItsLineAndOthersStayUpright()
        {
            // The line runs along +y from the origin. SourceID 9 is what the symbols report as
            // LinkedIdCad.
            var line = new XglLine(new Point3D(0, 0, 0), new Point3D(0, 5, 0), 2) { SourceID = 9 };

            var atStart = new XglSymbol(SymbolType.LongitudinalImpedance, new Point3D(0, 0, 0), line, 1);
            var atEnd = new XglSymbol(SymbolType.LongitudinalImpedance, new Point3D(0, 5, 0), line, 1);
            var injection = new XglSymbol(SymbolType.InjectionPoint, new Point3D(0, 0, 0), line, 1);

            Assert.Equal(9, atStart.LinkedIdCad);
            // At the start the symbol takes the line's direction angle, +π/2. At the end it faces
            // back toward the start, −π/2. The injection point ignores the line and keeps angle 0.
            Assert.Equal(Math.PI / 2, atStart.RotationAngleXY, 9);
            Assert.Equal(-Math.PI / 2, atEnd.RotationAngleXY, 9);
            Assert.Equal(0, injection.RotationAngleXY);
        }

        [Fact]
        public void BoxShapeIsTurnedByGammaThenPlacedAtItsLocation()
        {
            // The box spans x 0..4, y 0..2 and z 0..3. A 90° turn about z takes it to x −2..0 and
            // y 0..4, and the move by (10, 0, 0) then gives x 8..10.
            var infos = new XglShapeInfos { ShapeType = ShapeTypes.Box, Length = 4, Width = 2, Height = 3, Gamma = 90, Location = new Point3D(10, 0, 0) };

            var shape = new XglShape(infos, 5);
            shape.Regen(0.01);

            Assert.Equal(5, shape.ID);
            // Each coordinate is rounded to 9 decimals because cos 90° in floating point leaves
            // tiny residues.
            Assert.Equal(new Point3D(8, 0, 0), new Point3D(Math.Round(shape.BoxMin.X, 9), Math.Round(shape.BoxMin.Y, 9), Math.Round(shape.BoxMin.Z, 9)));
            Assert.Equal(new Point3D(10, 4, 3), new Point3D(Math.Round(shape.BoxMax.X, 9), Math.Round(shape.BoxMax.Y, 9), Math.Round(shape.BoxMax.Z, 9)));
        }

        [Fact]
        public void TriangularPrismRunsAcrossItsWidth()
        {
            // With no Gamma and no Location set, the prism stays at the origin. Its bounding box
            // shows that length lies along x, width along y and height along z.
            var infos = new XglShapeInfos { ShapeType = ShapeTypes.TriangularPrism, Length = 4, Width = 2, Height = 3, X1 = 1 };

            var shape = new XglShape(infos, 6);
            shape.Regen(0.01);

            Assert.Equal(new Point3D(0, 0, 0), new Point3D(Math.Round(shape.BoxMin.X, 9), Math.Round(shape.BoxMin.Y, 9), Math.Round(shape.BoxMin.Z, 9)));
            Assert.Equal(new Point3D(4, 2, 3), new Point3D(Math.Round(shape.BoxMax.X, 9), Math.Round(shape.BoxMax.Y, 9), Math.Round(shape.BoxMax.Z, 9)));
        }

        [Fact]
        public void ArcAndCircleReadBackFromTheirFileFormAreDrawnAsBefore()
        {
            // The three arc points lie on the radius-10 circle around the origin. The circle has
            // radius 5 around (1, 2) on the XY plane.
            var arc = new XglArc(new Point3D(10, 0, 0), new Point3D(0, 10, 0), new Point3D(-10, 0, 0), 3);
            var circle = new XglCircle(Plane.XY, new Point3D(1, 2, 0), 5, 4);

            var loadedArc = (XglArc)new XglArcSurrogate(arc).ToObject();
            var loadedCircle = (XglCircle)new XglCircleSurrogate(circle).ToObject();
            // The reloaded entities are regenerated at a 0.001 tolerance, so their vertices exist
            // and can be compared with the originals after rounding.
            loadedArc.Regen(new RegenParams(0.001, null));
            loadedCircle.Regen(new RegenParams(0.001, null));

            Assert.Equal(3, loadedArc.ID);
            Assert.Equal(arc.Vertices.Select(Rounded), loadedArc.Vertices.Select(Rounded));
            Assert.Equal(circle.Vertices.Select(Rounded), loadedCircle.Vertices.Select(Rounded));
        }

        [Fact]
        public void LinkedConnectionReadBackFromItsFileFormKeepsItsLinks()
        {
            // The link references are tuples, which compare by value, so the reloaded ones can be
            // matched with new tuples.
            var connection = new XglConnection(new Point3D(0, 0, 0), new Point3D(4, 0, 0), 7)
            { SourceID = 8, FromRef = new Tuple<int, int>(3, 1), ToRef = new Tuple<int, int>(5, 0) };

            var loaded = (XglConnection)new XglConnectionSurrogate(connection).ToObject();

            Assert.Equal(8, loaded.SourceID);
            Assert.Equal(new Tuple<int, int>(3, 1), loaded.FromRef);
            Assert.Equal(new Tuple<int, int>(5, 0), loaded.ToRef);
            Assert.True(loaded.IsLinked);
        }

        [Fact]
        public void DrawnConnectionIsRemovedFromTheModel()
        {
            var md = new ModelDesign(false);
            var connection = new XglConnection(new Point3D(0, 0, 0), new Point3D(4, 0, 0), 1);
            md.Entities.Add(connection);

            // Remove returns true only when the entity was in the collection.
            Assert.True(md.Entities.Remove(connection));
            Assert.Empty(md.Entities);
        }

        [Fact]
        public void UndoOfMatchPropertiesBringsBackTheTargets()
        {
            var md = new ModelDesign(false);
            // The box is built without its constructor. The only field set here is nu, which gets
            // a ModelDesignControl wrapping md.
            var box = (XglCadLibrary.Controls.XglDrawBox)FormatterServices.GetUninitializedObject(typeof(XglCadLibrary.Controls.XglDrawBox));
            typeof(XglCadLibrary.Controls.XglDrawBox).GetField("nu", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(box, new TalsaFen.ModelGl.Controls.ModelDesignControl(md));
            // The handler accepts every validation request, so the maker's change is applied.
            box.OnValidateEntities += (sender, entities, operation, link) => true;
            var source = new XglLine(new Point3D(0, 0, 0), new Point3D(4, 0, 0), 1) { SourceID = 1, LayerName = "Source" };
            var first = new XglLine(new Point3D(0, 1, 0), new Point3D(4, 1, 0), 2) { SourceID = 2 };
            var second = new XglLine(new Point3D(0, 2, 0), new Point3D(4, 2, 0), 3) { SourceID = 3 };
            md.Entities.AddRange(new Entity[] { source, first, second });

            // The maker's constructor reads its description from the hidden texts: a bare one holds the picked source.
            var maker = (XglMatchPropMaker)FormatterServices.GetUninitializedObject(typeof(XglMatchPropMaker));
            // The bare maker gets the draw box, id 1 and the source line, which are the private
            // fields ModifyEntity reads.
            foreach (var (field, value) in new (string, object)[] { ("_drawBox", box), ("_id", 1), ("_entity", source) })
                typeof(XglMatchPropMaker).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(maker, value);
            // The source is selected together with the two targets.
            source.Selected = first.Selected = second.Selected = true;
            typeof(XglMatchPropMaker).GetMethod("ModifyEntity", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(maker, new object[] { md, new EntityProperties() });
            // Undo returns true only if ModifyEntity recorded a step. Afterwards all three lines
            // are back, and they are sorted before comparing because undo may change their order.
            Assert.True(md.UndoRedo.Undo());

            Assert.Equal(new[] { 1, 2, 3 }, md.Entities.Select(e => ((XglLine)e).SourceID).OrderBy(id => id));
        }

        [Fact]
        public void InjectionPointFillKeepsItsOwnYellow()
        {
            var md = new ModelDesign(false);
            // The non-public SymbolBlocks constructor gets md. The new instance is thrown away;
            // the test only reads the blocks that md holds afterwards.
            Activator.CreateInstance(typeof(XglSymbol).Assembly.GetType("XglCadLibrary.SymbolBlocks"), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { md }, null);

            // Single requires the injection point block to hold exactly one Mesh.
            var fill = md.Blocks.First(b => b.Name == SymbolType.InjectionPoint.ToString()).Entities.OfType<devDept.Eyeshot.Entities.Mesh>().Single();
            Assert.Equal(devDept.Eyeshot.Entities.colorMethodType.byEntity, fill.ColorMethod);
            // Colours are compared as ARGB values because Color equality also compares names, so
            // Yellow would not equal the same colour built from numbers.
            Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), fill.Color.ToArgb());
        }

        [Fact]
        public void DraggingTheTopOfARodMovesTheTopEnd()
        {
            var md = new ModelDesign(false);
            var box = (XglCadLibrary.Controls.XglDrawBox)FormatterServices.GetUninitializedObject(typeof(XglCadLibrary.Controls.XglDrawBox));
            var source = new List<Point3D> { new Point3D(1, 1, 0), new Point3D(1, 1, 4) };
            var makerType = typeof(XglCadLibrary.Controls.XglDrawBox).Assembly.GetType("XglCadLibrary.Controls.MakerImpl.XglRodMaker");
            // The rod maker is internal and is built with the box, the rod's two points, the
            // grabbed point (the top, (1, 1, 4)) and id 1.
            var maker = (TalsaFen.ModelGl.Makers.LineMaker)Activator.CreateInstance(makerType, box, source, new Point3D(1, 1, 4), 1);
            maker.ExeOnEditor = true;

            maker.SessionParameters(md.GetViewport(), new InputController.InputEventArgs(maker.InSession, new Point3D(1, 1, 0)));
            // The first input (1, 1, 0) is the fixed bottom. The second moves the grabbed top from
            // z = 4 to z = 6, while the start stays where it was.
            maker.SessionParameters(md.GetViewport(), new InputController.InputEventArgs(maker.InSession, new Point3D(1, 1, 6)));
            // MakeEntity is non-public, so it is called through reflection to get the rod without
            // adding it anywhere.
            var rod = (XglRod)makerType.GetMethod("MakeEntity", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(maker, new object[] { md, new EntityProperties() });

            Assert.Equal(new Point3D(1, 1, 0), rod.StartPoint);
            Assert.Equal(new Point3D(1, 1, 6), rod.EndPoint);
        }

        [Fact]
        public void LinesDrawnAfterARegionLineStayOnTheWorkLayer()
        {
            // The maker controller can't be built here (hidden string table): a bare one holds the properties.
            var md = new ModelDesign(false);
            // The bare controller is given only _Properties on layer Work. Placing it in md's
            // _MAKER field lets md.Maker.Properties return it when Draw terminates.
            var controller = (MakerController)FormatterServices.GetUninitializedObject(typeof(MakerController));
            typeof(MakerController).GetField("_Properties", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(controller, new EntityProperties { LayerName = "Work" });
            typeof(ModelDesign).GetField("_MAKER", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(md, controller);
            md.Layers.Add("Work");
            var box = (XglCadLibrary.Controls.XglDrawBox)FormatterServices.GetUninitializedObject(typeof(XglCadLibrary.Controls.XglDrawBox));
            box.OnValidateEntities += (sender, entities, operation, link) => true;
            var makerType = typeof(XglCadLibrary.Controls.XglDrawBox).Assembly.GetType("XglCadLibrary.Controls.MakerImpl.XglLineMaker");

            // Each call builds a new line maker, sets IsRegion and puts two points into the base
            // class's private pts list, then terminates it with the shared controller properties.
            // The region line is drawn first so that the second call shows the shared properties
            // were not left on the region layer.
            Entity Draw(bool region)
            {
                var maker = (TalsaFen.ModelGl.Makers.LineMaker)Activator.CreateInstance(makerType, box, false, false);
                makerType.GetProperty("IsRegion").SetValue(maker, region);
                var pts = (List<Point3D>)typeof(TalsaFen.ModelGl.Makers.LineMaker).GetField("pts", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(maker);
                pts.AddRange(new[] { new Point3D(0, 0, 0), new Point3D(4, 0, 0) });
                return maker.Terminate(md, md.Maker.Properties, null);
            }

            Assert.Equal(XglGlobalVars.LAYER_REGION, Draw(true).LayerName);
            Assert.Equal("Work", Draw(false).LayerName);
        }

        [Fact]
        public void ViewerClickReportsTheGeoreferencedPointOnce()
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            var box = (XglCadLibrary.Controls.XglDrawBox)FormatterServices.GetUninitializedObject(typeof(XglCadLibrary.Controls.XglDrawBox));
            typeof(XglCadLibrary.Controls.XglDrawBox).GetField("nu", flags).SetValue(box, new TalsaFen.ModelGl.Controls.ModelDesignControl(new ModelDesign(false)));
            // The box is put in Viewer mode. oi gets (1000, 2000, 0) and ow gets a fresh
            // BarStaticItem.
            typeof(XglCadLibrary.Controls.XglDrawBox).GetField("nx", flags).SetValue(box, ViewMode.Viewer);
            typeof(XglCadLibrary.Controls.XglDrawBox).GetField("oi", flags).SetValue(box, new Point3D(1000, 2000, 0));
            typeof(XglCadLibrary.Controls.XglDrawBox).GetField("ow", flags).SetValue(box, new DevExpress.XtraBars.BarStaticItem());
            List<Point3D> reported = null;
            box.OnMouseLeftClick += (sender, values) => reported = values;

            // The move reaches the world point (3, 4, 0). The expected (1003, 2004, 0) is that
            // point shifted by the (1000, 2000, 0) written into oi.
            typeof(XglCadLibrary.Controls.XglDrawBox).GetMethod("MouseMoveEvent", flags).Invoke(box, new object[] { null, new Point3D(3, 4, 0), null, false });
            // The click's own screen position (10, 10) is not what gets reported. Single shows
            // that the click hands on exactly one point.
            typeof(XglCadLibrary.Controls.XglDrawBox).GetMethod("OnMouseClick", flags).Invoke(box, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 10, 10, 0) });

            Assert.Equal(new Point3D(1003, 2004, 0), Assert.Single(reported));
        }

        /// <summary>
        /// Rounding to 6 decimals makes vertices from regeneration match. The result is a tuple,
        /// which compares by value.
        /// </summary>
        static (double, double, double) Rounded(Point3D p) => (Math.Round(p.X, 6), Math.Round(p.Y, 6), Math.Round(p.Z, 6));
    }
}
