using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GlmNet;
using SharpGL;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Controls;
using XglLibrary.Forms;
using Xunit;

namespace Tests.Part002
{
    public class XglDrawBoxTests
    {
        // The box is built and shown in a form; the layout's scaling resizes it before its scene exists.
        [Fact]
        public void DrawBoxShowsInAForm()
        {
            var form = new Form { Width = 800, Height = 600 };
            var box = new XglLibrary.Controls.XglDrawBox(XglLibrary.Classes.ViewMode.Cad, Color.White) { Dock = DockStyle.Fill };
            form.Controls.Add(box);
            bool shown = false;
            form.Shown += (s, e) => { shown = box.IsHandleCreated; form.Close(); };
            Application.Run(form);
            Assert.True(shown);
        }

        // A scene block with a mesh given without normals, an outline whose source object is not in
        // the scene, and a plain line: every draw entry finds its own buffer array.
        [Fact]
        public void SceneBlockGivesEveryEntryItsBufferArray()
        {
            var mesh = new XglObject { Indices = { 0, 1, 2 } };
            mesh.Append(new List<XglVertex> { new XglVertex(0f, 0f, 0f), new XglVertex(1f, 0f, 0f), new XglVertex(0f, 1f, 0f) }, Color.Red);
            var outline = new XglObject { UseDifferentVertexList = true, VertexListFromObjectID = -1, Indices = { 0, 1, 2 } };
            var line = new XglObject { Mode = GLMode.GL_LINES };
            line.Append(new List<XglVertex> { new XglVertex(0f, 0f, 0f), new XglVertex(2f, 0f, 0f) }, Color.Blue);

            var block = new XglDataBlock(new OpenGL(), XglDestBuffer.Dynamic);
            block.CreateVerticesForFigure(new List<XglObject> { line, outline, mesh }, new vec3(0, 0, 0));

            // The mesh draws from array 0 and the line from the shared array 1; the outline has nothing to draw.
            Assert.Equal(2, block.DataBuffer.Count);
            Assert.Equal(new[] { 0, 1 }, block.Summary.Select(s => s.VBAIndex));
        }

        // An arrow head on a line drawn leftwards (pointing along -X) is a ring around the start.
        [Fact]
        public void ArrowPointingLeftHasItsRing()
        {
            XglObject arrow = XglHelper.DrawArrowT(new XglPoint3D(1, 0, 0), new XglPoint3D(0, 0, 0), 0.2f, Color.Red);
            foreach (XglVertex v in arrow.Vertices.Where(v => v.X != 0))
                Assert.Equal(0.1f, new vec3(v.X - 1, v.Y, v.Z).magnitude(), 4);
        }

        static object Field(object o, string name) => typeof(XglDrawBox).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        static T Child<T>(Control c, string text) where T : Control => c.Controls.OfType<T>().First(i => i.Text == text);

        // Shows a box loaded with the lines on one layer, moves the pointer over the world point (x, y, 0) and runs the job.
        static void RunInBox(List<XglDrawObject> lines, float x, float y, Action<XglDrawBox> job)
        {
            var form = new Form { Width = 800, Height = 600 };
            var box = new XglDrawBox(ViewMode.Cad, Color.White) { Dock = DockStyle.Fill };
            form.Controls.Add(box);
            Exception error = null;
            form.Shown += (s, e) =>
            {
                try
                {
                    box.LoadCadElements(new XglCadVariables { Objects = lines, Layers = new List<XglLayer> { new XglLayer(1, "L1", Color.Red) } });
                    // The language's tips give the undo and redo buttons the super tips that each edit's history refresh fills.
                    foreach (var name in new[] { "btnUndo", "btnRedo" })
                        ((DevExpress.XtraBars.BarItem)Field(box, name)).SuperTip = new DevExpress.Utils.SuperToolTip();
                    var gl = (Control)Field(box, "_gclCurrent");
                    gl.Refresh();
                    dynamic scene = Field(box, "_scene");
                    GlmNet.vec3 p = scene.GetScreenCoords(x, y, 0f, ViewPortNames.CadScreen);
                    typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gl, new object[] { new MouseEventArgs(MouseButtons.None, 0, (int)Math.Round(p.x), (int)Math.Round(p.y), 0) });
                    job(box);
                }
                catch (Exception ex) { error = ex; }
                form.Close();
            };
            Application.Run(form);
            Assert.Null(error);
        }

        // Join vertex on two selected lines, no line end under the pointer: the near ends meet at the pointer.
        [Fact]
        public void JoinVertexWithNoEndHoveredJoinsAtThePointer()
        {
            XglLine a = new XglLine(0, 0, 0, 10, 0, 0) { Selected = true }, b = new XglLine(0, 5, 0, 10, 5, 0) { Selected = true };
            RunInBox(new List<XglDrawObject> { a, b }, 2, 2.5f, box => ((DevExpress.XtraBars.BarItem)Field(box, "mnuJoinVertex")).PerformClick());

            Assert.Equal(2f, a.Ps.X, 1);
            Assert.Equal(2.5f, a.Ps.Y, 1);
            Assert.Equal(a.Ps.X, b.Ps.X);
            Assert.Equal(a.Ps.Y, b.Ps.Y);
            Assert.Equal(10f, a.Pe.X);
        }

        // Create mesh: a spacing typed key by key keeps its decimals, and grouping a line afterwards gives it a group
        // other than the mesh's.
        [Fact]
        public void MeshKeepsTypedDecimalsAndTheNextGroupIsNew()
        {
            var loose = new XglLine(0, 20, 0, 10, 20, 0);
            var lines = new List<XglDrawObject> { loose };
            string typed = "2" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5";
            EventHandler answer = (s, e) =>
            {
                var mesh = Application.OpenForms.OfType<XglEditMeshForm>().FirstOrDefault();
                if (mesh != null)
                {
                    foreach (var name in new[] { "txtRows", "txtColumns" })
                        ((Control)typeof(XglEditMeshForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mesh)).Text = "1";
                    var cd = (Control)typeof(XglEditMeshForm).GetField("txtCd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mesh);
                    cd.Text = "";
                    foreach (char c in typed)
                        cd.Text += c;
                    mesh.btnApply.PerformClick();
                }
                var edit = Application.OpenForms.OfType<XglEditSelectionForm>().FirstOrDefault();
                if (edit != null)
                {
                    Child<CheckBox>(edit, "Group").Checked = true;
                    Child<Button>(edit, "Apply").PerformClick();
                    edit.Close();
                }
            };
            Application.Idle += answer;
            try
            {
                RunInBox(lines, 5, 5, box =>
                {
                    ((DevExpress.XtraBars.BarItem)Field(box, "mnuCreateMesh")).PerformClick();
                    loose.Selected = true;
                    ((DevExpress.XtraBars.BarItem)Field(box, "mnuEdit")).PerformClick();
                });
            }
            finally { Application.Idle -= answer; }

            var meshLines = ((List<XglDrawObject>)lines).OfType<XglLine>().Where(i => i != loose).ToList();
            Assert.Equal(4, meshLines.Count);
            Assert.Equal(2.5f, meshLines.Max(i => Math.Max(i.Ps.X, i.Pe.X)) - meshLines.Min(i => Math.Min(i.Ps.X, i.Pe.X)), 3);
            int group = meshLines[0].GroupId;
            Assert.True(group > 0);
            Assert.All(meshLines, i => Assert.Equal(group, i.GroupId));
            Assert.True(loose.GroupId > 0);
            Assert.NotEqual(group, loose.GroupId);
        }
    }
}
