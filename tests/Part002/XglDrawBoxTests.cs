using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GlmNet;
using SharpGL;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.HelpersAndGlobals;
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
    }
}
