// Stand-in for the outside library SharpGL (OpenGL binding): the scene-graph matrix, a real rows x columns
// matrix of doubles.
namespace SharpGL.SceneGraph
{
    public class Matrix
    {
        private readonly double[,] _data;
        public Matrix(int rows, int columns) { _data = new double[rows, columns]; }
        public Matrix(double[,] data) { _data = (double[,])data.Clone(); }
        public double this[int row, int column] { get => _data[row, column]; set => _data[row, column] = value; }
    }
}
