/*
 * Holds one straight route between two points, with an id, a layer, text labels, and fixed-size
 * value and flag arrays built from the constructor's scalar arguments.
 */
namespace A
{
    /// <summary>A straight route from one point to another, with its identifiers, values and flags.</summary>
    public class LineRoute
    {
        public objPoint2 Start { get; }
        public objPoint2 End { get; }
        public int Id { get; }
        public int Layer { get; }
        public string Name { get; }
        public string Description { get; }
        /// <summary>
        /// Always holds five entries, in the order value1 to value5; the getter returns the array
        /// itself, so callers can change its elements even though the property has no setter.
        /// </summary>
        public double[] Values { get; }
        /// <summary>
        /// Always holds four entries, in the order flag1 to flag4.
        /// </summary>
        public bool[] Flags { get; }

        public LineRoute(objPoint2 start, objPoint2 end, int id, int layer, string name, string description,
            double value1, double value2, double value3, double value4, double value5,
            bool flag1, bool flag2, bool flag3, bool flag4)
        {
            Start = start;
            End = end;
            Id = id;
            Layer = layer;
            Name = name;
            Description = description;
            Values = new[] { value1, value2, value3, value4, value5 };
            Flags = new[] { flag1, flag2, flag3, flag4 };
        }
    }
}
