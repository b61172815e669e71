using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Controls;
using Xunit;

namespace Tests.Part002
{
    // The box's pick: the pointer's ray goes to the segment search (stubs/xgs_boost), and the nearest
    // line within the box's distance threshold (1 for a small drawing) becomes the hovered line.
    public class XglSegmentSearchTests
    {
        static object Field(object o, string name) => typeof(XglDrawBox).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // Moves the pointer over the world point (x, y, 0) and returns what the box hovers.
        static List<XglHoveredItem> Hover(XglDrawBox box, float x, float y)
        {
            dynamic scene = Field(box, "_scene");
            GlmNet.vec3 p = scene.GetScreenCoords(x, y, 0f, ViewPortNames.CadScreen);
            var move = new MouseEventArgs(MouseButtons.None, 0, (int)Math.Round(p.x), (int)Math.Round(p.y), 0);
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field(box, "_gclCurrent"), new object[] { move });
            return ((XglDrawingVariables)Field(box, "_vars")).Hovered.ToList();
        }

        [Fact]
        public void PointerPicksTheNearestLineWithinTheThreshold()
        {
            // The README's example: a box in a form, loaded with three lines once it is shown and painted.
            var form = new Form { Width = 800, Height = 600 };
            var box = new XglDrawBox(ViewMode.Cad, Color.White) { Dock = DockStyle.Fill };
            form.Controls.Add(box);
            XglLine a = new XglLine(0, 0, 0, 10, 0, 0), b = new XglLine(0, 1, 0, 10, 1, 0), c = new XglLine(0, 10, 0, 10, 10, 0);
            List<XglHoveredItem> near = null, far = null;
            Exception error = null;
            form.Shown += (s, e) =>
            {
                try
                {
                    box.LoadCadElements(new XglCadVariables { Objects = new List<XglDrawObject> { a, b, c } });
                    ((Control)Field(box, "_gclCurrent")).Refresh();
                    near = Hover(box, 5, 0.7f);
                    far = Hover(box, 5, 5);
                }
                catch (Exception ex) { error = ex; }
                form.Close();
            };
            Application.Run(form);

            Assert.Null(error);

            // 0.3 from b, 0.7 from a: b is picked, at its distance.
            Assert.Same(b, Assert.Single(near).Item);
            Assert.True(near[0].Nearest);
            Assert.Equal(0.3f, near[0].Distance, 1);
            // 4 and more from every line: nothing.
            Assert.Empty(far);
        }
    }
}
