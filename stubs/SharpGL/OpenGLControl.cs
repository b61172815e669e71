// Stand-in for the outside library SharpGL (OpenGL binding): the Windows Forms control. Plain: it raises
// OpenGLInitialized when initialised and OpenGLDraw on each paint; nothing is rendered.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SharpGL.Version;

namespace SharpGL
{
    public class OpenGLControl : UserControl, ISupportInitialize
    {
        public OpenGL OpenGL { get; } = new OpenGL();
        public RenderContextType RenderContextType { get; set; } = RenderContextType.NativeWindow;
        public RenderTrigger RenderTrigger { get; set; } = RenderTrigger.TimerBased;
        public OpenGLVersion OpenGLVersion { get; set; } = OpenGLVersion.OpenGL2_1;
        public bool DrawFPS { get; set; }
        public int FrameRate { get; set; } = 20;

        public event EventHandler OpenGLInitialized;
        public event RenderEventHandler OpenGLDraw;

        public void BeginInit() { }

        public void EndInit()
        {
            OpenGL.Create(OpenGLVersion, RenderContextType, Width, Height, 32, IsHandleCreated ? Handle : IntPtr.Zero);
            OpenGLInitialized?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OpenGLDraw?.Invoke(this, new RenderEventArgs(e.Graphics));
            base.OnPaint(e);
        }
    }
}
