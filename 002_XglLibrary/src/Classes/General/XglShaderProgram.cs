/*
 * Extends SharpGL's ShaderProgram with a setter for four-float uniforms, which looks the location
 * up by name on each call, and with a handle property.
 */
using System;

namespace XglLibrary.Classes.General
{
    public class XglShaderProgram : global::SharpGL.Shaders.ShaderProgram
    {
        public void SetUniform4(global::SharpGL.OpenGL gl, string uniformName, float v1, float v2, float v3, float v4)
        {
            gl.Uniform4(GetUniformLocation(gl, uniformName), v1, v2, v3, v4);
        }

        public IntPtr OpenGLHandle { get; set; } = IntPtr.Zero;
    }
}
