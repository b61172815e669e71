using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Vertex lookup of ScalarMesh: vertices at the same coordinates share one index.
    /// </summary>
    public class UBN
    {
        private readonly Dictionary<(double, double, double), uint> indices = new Dictionary<(double, double, double), uint>();

        /// <summary>Finds the index of a vertex already added at the same coordinates.</summary>
        public bool O(VBN vertex, out uint index)
        {
            return indices.TryGetValue((vertex.X, vertex.Y, vertex.Z), out index);
        }

        /// <summary>Records the index of a newly added vertex.</summary>
        public void O(uint index, VBN vertex)
        {
            indices[(vertex.X, vertex.Y, vertex.Z)] = index;
        }
    }
}
