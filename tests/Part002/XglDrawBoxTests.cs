using System.Drawing;
using System.Windows.Forms;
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
    }
}
