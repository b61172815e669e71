/*
 * Holds the flat arrays uploaded into one vertex array: three floats per vertex for positions and
 * normals, four for RGBA colors, plus an index list. Create discards the old arrays and allocates
 * new zero-filled ones, so data written before a Create call is not kept in the mesh.
 */
namespace XglLibrary.Classes.General
{
    public class XglMesh
    {
        private int _vertex_number;
        private float[] _vertices;
        private float[] _normals;
        private float[] _colors;
        private uint[] _indices;

        public int VertexNumber { get => _vertex_number; set => _vertex_number = value; }
        public float[] Vertices { get => _vertices; set => _vertices = value; }
        public float[] Normals { get => _normals; set => _normals = value; }
        public float[] Colors { get => _colors; set => _colors = value; }
        public uint[] Indices { get => _indices; set => _indices = value; }

        /// <summary>
        /// Leaves every array null until Create is called.
        /// </summary>
        public XglMesh()
        {
        }

        public XglMesh(int vertex_num)
        {
            Create(vertex_num);
        }

        /// <summary>
        /// Fill the array to sent to the buffer
        /// </summary>
        /// <param name="vertex_num"></param>
        public void Create(int vertex_num)
        {
            Clear();

            _vertex_number = vertex_num;
            _vertices = new float[vertex_num * 3];
            _colors = new float[vertex_num * 4];
            _indices = new uint[0];
            _normals = new float[vertex_num * 3];
        }

        /// <summary>
        /// The index count is independent of vertex_num; nothing here ties index values to the
        /// vertex range.
        /// </summary>
        public void Create(int vertex_num, int index_num)
        {
            Clear();

            _vertex_number = vertex_num;
            _vertices = new float[vertex_num * 3];
            _colors = new float[vertex_num * 4];
            _indices = new uint[index_num];
            _normals = new float[vertex_num * 3];
        }

        /// <summary>
        /// After Clear every array is null, so reading a Length throws NullReferenceException.
        /// </summary>
        public void Clear()
        {
            _vertex_number = 0;
            _vertices = null;
            _normals = null;
            _colors = null;
            _indices = null;
        }
    }
}
