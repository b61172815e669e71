// Stand-in for the outside library SharpGL (OpenGL binding): a plain renderer. GL calls draw nothing;
// the state the project reads back (errors, matrices, cleared buffers, object names) is kept.
using System;
using System.Collections.Generic;
using SharpGL.Enumerations;
using SharpGL.Version;

namespace SharpGL
{
    public class OpenGL
    {
        public const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
        public const uint GL_STENCIL_BUFFER_BIT = 0x00000400;
        public const uint GL_COLOR_BUFFER_BIT = 0x00004000;
        public const uint GL_SRC_ALPHA = 0x0302;
        public const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;
        public const uint GL_FRONT_AND_BACK = 0x0408;
        public const uint GL_DEPTH_TEST = 0x0B71;
        public const uint GL_MODELVIEW_MATRIX = 0x0BA6;
        public const uint GL_BLEND = 0x0BE2;
        public const uint GL_UNSIGNED_BYTE = 0x1401;
        public const uint GL_UNSIGNED_INT = 0x1405;
        public const uint GL_FLOAT = 0x1406;
        public const uint GL_DEPTH_COMPONENT = 0x1902;
        public const uint GL_RGB = 0x1907;
        public const uint GL_LINE = 0x1B01;
        public const uint GL_FILL = 0x1B02;
        public const uint GL_POLYGON_OFFSET_LINE = 0x2A02;
        public const uint GL_ELEMENT_ARRAY_BUFFER = 0x8893;
        public const uint GL_STATIC_DRAW = 0x88E4;

        private readonly Queue<ErrorCode> _errors = new Queue<ErrorCode>();
        private readonly float[] _clearColor = new float[4];
        private readonly byte[] _colorBuffer = new byte[3];
        private float _depthBuffer = 1f;
        private uint _lastName;

        /// <summary>Creates the (drawing-less) context on the window handle given.</summary>
        public bool Create(OpenGLVersion openGLVersion, RenderContextType renderContextType, int width, int height, int bitDepth, object parameter)
        {
            // Returns true without making any render context, where SharpGL's Create sets one up
            // for the given size and parameter; MakeCurrent below likewise does nothing.
            return true;
        }

        public void MakeCurrent() { }

        /// <summary>Returns and clears the oldest pending error; NoError when none is pending.</summary>
        public ErrorCode GetErrorCode() => _errors.Count > 0 ? _errors.Dequeue() : ErrorCode.NoError;

        private void Error(ErrorCode code) => _errors.Enqueue(code);

        /// <summary>
        /// The capability is ignored, unlike SharpGL, which passes it on to glEnable, so depth
        /// testing and blending are never actually switched on here.
        /// </summary>
        public void Enable(uint cap) { }

        public void ClearColor(float red, float green, float blue, float alpha)
        {
            _clearColor[0] = red; _clearColor[1] = green; _clearColor[2] = blue; _clearColor[3] = alpha;
        }

        /// <summary>Fills the buffers named by mask with their clear values.</summary>
        public void Clear(uint mask)
        {
            // Only the colour and depth bits are acted on; the stencil bit is ignored, unlike real
            // OpenGL, which also clears the stencil buffer.
            if ((mask & GL_COLOR_BUFFER_BIT) != 0)
                for (int i = 0; i < 3; i++) _colorBuffer[i] = (byte)Math.Round(Math.Max(0, Math.Min(1, _clearColor[i])) * 255);
            if ((mask & GL_DEPTH_BUFFER_BIT) != 0) _depthBuffer = 1f;
        }

        /// <summary>Nothing is drawn, so every pixel holds what the last Clear wrote.</summary>
        public void ReadPixels(int x, int y, int width, int height, uint format, uint type, byte[] pixels)
        {
            // Only RGB bytes and float depth are accepted; other pairs that real OpenGL can read,
            // such as RGBA bytes, queue InvalidEnum here instead.
            if (format == GL_RGB && type == GL_UNSIGNED_BYTE)
                for (int i = 0; i + 2 < pixels.Length && i < width * height * 3; i += 3) Array.Copy(_colorBuffer, 0, pixels, i, 3);
            else if (format == GL_DEPTH_COMPONENT && type == GL_FLOAT)
                for (int i = 0; i + 3 < pixels.Length && i < width * height * 4; i += 4) Array.Copy(BitConverter.GetBytes(_depthBuffer), 0, pixels, i, 4);
            else
                Error(ErrorCode.InvalidEnum);
        }

        /// <summary>The fixed-function modelview matrix is never loaded by the project, so it stays identity.</summary>
        public void GetDouble(uint pname, double[] parameters)
        {
            if (pname == GL_MODELVIEW_MATRIX)
                for (int i = 0; i < 16; i++) parameters[i] = i % 5 == 0 ? 1 : 0;
            else
                Error(ErrorCode.InvalidEnum);
        }

        internal uint GenName() => ++_lastName;

        public void Viewport(int x, int y, int width, int height) { }
        public void BlendFunc(uint sfactor, uint dfactor) { }
        public void PolygonMode(uint face, uint mode) { }
        public void PolygonOffset(float factor, float units) { }
        public void Color(float red, float green, float blue, float alpha) { }
        public void BufferData(uint target, int size, IntPtr data, uint usage) { }
        public void DeleteBuffers(int n, uint[] buffers) { }
        public void DrawArrays(uint mode, int first, int count) { }
        public void DrawElements(uint mode, int count, uint type, IntPtr indices) { }
        public void Uniform4(int location, float v0, float v1, float v2, float v3) { }
    }

    public enum RenderContextType { DIBSection, NativeWindow, HiddenWindow, FBO }

    public enum RenderTrigger { TimerBased, Manual }

    public class RenderEventArgs : EventArgs
    {
        public RenderEventArgs(System.Drawing.Graphics graphics) { Graphics = graphics; }
        public System.Drawing.Graphics Graphics { get; }
    }

    public delegate void RenderEventHandler(object sender, RenderEventArgs args);
}

namespace SharpGL.Enumerations
{
    public enum ErrorCode : uint
    {
        NoError = 0,
        InvalidEnum = 0x0500,
        InvalidValue = 0x0501,
        InvalidOperation = 0x0502,
        StackOverflow = 0x0503,
        StackUnderflow = 0x0504,
        OutOfMemory = 0x0505
    }
}

namespace SharpGL.Version
{
    public enum OpenGLVersion { OpenGL2_1, OpenGL3_0, OpenGL3_1, OpenGL3_2, OpenGL3_3, OpenGL4_0, OpenGL4_1, OpenGL4_2, OpenGL4_3, OpenGL4_4 }
}
