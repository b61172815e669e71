using System;
using System.Collections.Generic;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using A;
using XGSLab.Classes.Xgl;

namespace A
{
    /// <summary>
    /// Finds duplicate nodes by grouping them under a key built from their coordinates. Several
    /// nodes can share one key, so each key holds a list.
    /// </summary>
    public class NodeIndex
    {
        //Dictionary with key: node coordinate, and value = node list
        private Dictionary<string, List<IndexedNode>> dic = new Dictionary<string, List<IndexedNode>>();

        public NodeIndex() { }
        public Dictionary<string, List<IndexedNode>> Nodes
        { get { return dic; }}

        /// <summary>
        /// Looks for the node coordinates and returns its internal id.
        /// Returns true if found, otherwise returns false.
        /// </summary>
        public bool TryFindNode(ValuedPoint node, out uint nodeFoundId)
        {
            // Nodes whose key strings are equal are candidates only; the loop below still compares
            // each one in full.
            String dicKey = BVN.O(node);
            nodeFoundId = 0;
            //Search among nodes with same X,Y and Z
            if (dic.ContainsKey(dicKey))
            {
                //Search data node id
                foreach (var s in dic[dicKey])
                {
                    // == on ValuedPoint compares both the coordinates and Value. A node at the
                    // same position with a different Value is therefore not a match.
                    if (s.Vertex == node)
                    {
                        nodeFoundId = s.ID;
                        return true;
                    }
                }
            }
            // nodeFoundId stays 0 on a miss, so test the return value rather than the id.
            return false;
        }

        /// <summary>
        /// Save
        /// </summary>
        public void AddNode(uint id, ValuedPoint node)
        {
            //Match X,Y and Z
            String key = BVN.O(node);
            //Add
            if (dic.ContainsKey(key))
            {
                // No duplicate check happens here. Calling AddNode twice with the same node stores
                // it twice, and TryFindNode returns the id added first.
                dic[key].Add(new IndexedNode(id, node));
            }
            else
            {
                var tmpInside = new List<IndexedNode>() { new IndexedNode(id, node)};
                dic.Add(key, tmpInside);
            }

        }
    }

    public class IndexedNode
    {
        private uint _id;
        private ValuedPoint _vertex;
        public IndexedNode() { }
        public IndexedNode(uint id, ValuedPoint vertex)
        {
            ID = id;
            Vertex = vertex;
        }
        public uint ID
        { 
            get { return _id; }
            set { _id = value; }
        }
        public ValuedPoint Vertex
        { 
            get { return _vertex; } 
            set { _vertex = value; }
        }
    }

    /// <summary>
    /// A 3D point that carries a value, either a double or a (double, uint) pair. The value takes
    /// part in equality.
    /// </summary>
    public class ValuedPoint : devDept.Geometry.Point3D
    {
        
        //Values declaration
        private object _value;

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public ValuedPoint() { }
        /// <summary>
        /// Constructor with a single value
        /// </summary>
        /// <param name="x">x Coordinate</param>
        /// <param name="y">y Coordinate</param>
        /// <param name="z">z Coordinate</param>
        public ValuedPoint(double x, double y, double z, double val) : base(x, y, z) { Value = val; }

        /// <summary>
        /// The tuple is boxed into Value, so it equals only another tuple with the same items,
        /// never a bare double.
        /// </summary>
        public ValuedPoint(double x, double y, double z, ValueTuple<double, uint> newValor) : base(x, y, z) { Value = newValor; }

        /// <summary>
        /// Generates a copy of current object
        /// </summary>
        /// <param name="vertex"></param>
        public ValuedPoint(devDept.Geometry.Point3D vertex, double val): base(vertex) { Value = val; } 

        public ValuedPoint(devDept.Geometry.Point3D vertex, ValueTuple<double, uint> newValue): base(vertex) { Value = newValue; }

        public object Value 
        {
            get{ return _value;}
            set { _value = value;  }
        }

        //Important to send to dictionary
        public override bool Equals(object obj)
        {
            ValuedPoint per2 = obj as ValuedPoint;

            // A null or non-ValuedPoint argument is never equal.
            if (!ReferenceEquals(per2, null))
            {
                if (base.Equals(per2) == true)
                    return object.Equals(Value, per2.Value);
                else
                    return false;
            }
            else
                return false;
        }
        public override int GetHashCode()
        {
            // Value must be set before hashing: the empty constructor leaves it null, and calling
            // GetHashCode on it then throws. The hash mixes in Value so that it agrees with
            // Equals.
            return base.GetHashCode() ^ Value.GetHashCode();
        }
        /// <summary>
        /// The left operand must not be null, because Equals is called on it.
        /// </summary>
        public static bool operator ==(ValuedPoint a, ValuedPoint b)
        {
            return (a.Equals(b));
        }
        public static bool operator !=(ValuedPoint a, ValuedPoint b)
        {
            return !(a.Equals(b));
        }

    }
}
