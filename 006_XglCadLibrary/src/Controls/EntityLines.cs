using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using TalsaFen.ModelGl;

namespace XglCadLibrary.Controls
{
    /// <summary>
    /// The segment ends of an entity as snap nodes: every vertex of a path, the two ends of any
    /// other curve.
    /// </summary>
    internal class EntityLines
    {
        private readonly Entity entity;

        public EntityLines(Entity entity)
        {
            this.entity = entity;
        }

        public List<Node> Get()
        {
            if (entity is LinearPath path)
                return path.Vertices.Select(v => new Node(v)).ToList();
            if (entity is ICurve curve)
                return new List<Node> { new Node(curve.StartPoint), new Node(curve.EndPoint) };
            return new List<Node>();
        }
    }
}
