// Stand-in for the outside library SharpGL (OpenGL binding): buffer objects. Nothing reaches a GPU;
// each buffer gets its object name from the context.
namespace SharpGL.VertexBuffers
{
    public class VertexBuffer
    {
        public uint VertexBufferObject { get; private set; }
        public void Create(OpenGL gl) => VertexBufferObject = gl.GenName();
        public void Bind(OpenGL gl) { }
        public void Unbind(OpenGL gl) { }
        public void SetData(OpenGL gl, uint attributeIndex, float[] rawData, bool isNormalised, int stride) { }
    }

    public class IndexBuffer
    {
        public uint IndexBufferObject { get; private set; }
        public void Create(OpenGL gl) => IndexBufferObject = gl.GenName();
        public void Bind(OpenGL gl) { }
        public void Unbind(OpenGL gl) { }
    }

    public class VertexBufferArray
    {
        public uint VertexBufferArrayObject { get; private set; }
        public void Create(OpenGL gl) => VertexBufferArrayObject = gl.GenName();
        public void Bind(OpenGL gl) { }
        public void Unbind(OpenGL gl) { }
        public void Delete(OpenGL gl) => VertexBufferArrayObject = 0;
    }
}
