// Stand-in for the outside library SharpGL (OpenGL binding): shader programs. Nothing is compiled; the
// program keeps its object name and uniform locations.
using System;
using System.Collections.Generic;

namespace SharpGL.Shaders
{
    public class ShaderCompilationException : Exception
    {
        public ShaderCompilationException(string message) : base(message) { }
    }

    public class ShaderProgram
    {
        private readonly Dictionary<string, int> _uniforms = new Dictionary<string, int>();
        public uint ShaderProgramObject { get; private set; }

        public void Create(OpenGL gl, string vertexShaderSource, string fragmentShaderSource, Dictionary<uint, string> attributeLocations)
        {
            if (string.IsNullOrEmpty(vertexShaderSource)) throw new ShaderCompilationException("Empty vertex shader source");
            if (string.IsNullOrEmpty(fragmentShaderSource)) throw new ShaderCompilationException("Empty fragment shader source");
            // Only checks that both sources are non-empty and takes a name; SharpGL compiles and
            // links the shaders here.
            ShaderProgramObject = gl.GenName();
        }

        public void BindAttributeLocation(OpenGL gl, uint location, string attribute) { }
        public void AssertValid(OpenGL gl)
        {
            if (ShaderProgramObject == 0) throw new Exception("The shader program was not created");
        }
        public void Bind(OpenGL gl) { }
        public void Unbind(OpenGL gl) { }

        /// <summary>Each uniform name gets its own location, handed out on first use.</summary>
        public int GetUniformLocation(OpenGL gl, string uniformName)
        {
            if (!_uniforms.TryGetValue(uniformName, out int location))
                _uniforms[uniformName] = location = _uniforms.Count;
            return location;
        }

        /// <summary>
        /// Sends no value and only reserves a location, where SharpGL sets the uniform.
        /// </summary>
        public void SetUniform1(OpenGL gl, string uniformName, float v1) => GetUniformLocation(gl, uniformName);
        public void SetUniform3(OpenGL gl, string uniformName, float v1, float v2, float v3) => GetUniformLocation(gl, uniformName);
        public void SetUniformMatrix4(OpenGL gl, string uniformName, float[] m) => GetUniformLocation(gl, uniformName);
    }
}
