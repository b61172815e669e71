/*
 * Turns one wrapped entity into a list of TalsaFen.ModelGl.Node points. GetNodes first checks the
 * entity's runtime type and then, for shapes, the shape type. Most shape types give one node per
 * vertex. Cylinders add the base location and a point one height along their axis. Cones add their
 * location. Rods give their start and end points. A null entity, or one that is neither an
 * XglShape nor an XglRod, gives an empty list. Only the constructor assigns the entity.
 */
using System;
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Entities;

namespace XglCadLibrary
{
    class EntityNodes
    {
        #region private fields
        private Entity _entity;
        #endregion
        #region constructor
        public EntityNodes(Entity entity)
        {
            Entity = entity;
        }
        #endregion
        #region public properties
        public Entity Entity
        {
            get { return _entity; }
            private set { _entity = value; }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Wraps each vertex in a node, in vertex order, without looking at the shape type; the
        /// cylinder and cone lists start from this list.
        /// </summary>
        private List<TalsaFen.ModelGl.Node> GetNodes_Cube(XglShape shape)
        {
            List<TalsaFen.ModelGl.Node> t = new List<TalsaFen.ModelGl.Node>();
            foreach (Point3D ptv in shape.Vertices)
            {
                t.Add(new TalsaFen.ModelGl.Node(ptv));
            }

            return t;
        }
        private List<TalsaFen.ModelGl.Node> GetNodes_Cylinder(XglShape shape)
        {
            List<TalsaFen.ModelGl.Node> t = GetNodes_Cube(shape);
            // The axis direction comes from the first two vertices, so the shape must have at
            // least two, or t[1] throws; the vertex order decides which way the top node lies.
            Vector3D v = new Vector3D((Point3D)t[0], (Point3D)t[1]);
            // Normalizing makes the direction unit length, so Height below becomes a distance;
            // e.g. vertices (0,0,0) and (0,0,5) with Height 2 put the top node at Location +
            // (0,0,2).
            bool status = v.Normalize();
            // The base and top nodes are appended after all vertex nodes, so they are always the
            // last two entries.
            t.Add(new TalsaFen.ModelGl.Node(shape.Properties.Location));
            t.Add(new TalsaFen.ModelGl.Node(shape.Properties.Location + shape.Properties.Height * v));
            return t;
        }

        private List<TalsaFen.ModelGl.Node> GetNodes_Cone(XglShape shape)
        {
            List<TalsaFen.ModelGl.Node> t = GetNodes_Cube(shape);
            // The cone's location is appended as the last node, after its vertices.
            t.Add(new TalsaFen.ModelGl.Node(shape.Properties.Location));
            return t;
        }
        private List<TalsaFen.ModelGl.Node> GetNodes_XglRod(XglRod rod)
        {
            return new List<TalsaFen.ModelGl.Node>() { new TalsaFen.ModelGl.Node(rod.StartPoint), new TalsaFen.ModelGl.Node(rod.EndPoint) };
        }
        #endregion
        #region public methods
        /// <summary>
        /// Builds a new list on every call, so callers may change it freely; Box, Pyramid,
        /// TriangularPrism, Sphere and any unlisted shape type all give the plain vertex list.
        /// </summary>
        public List<TalsaFen.ModelGl.Node> GetNodes()
        {
            List<TalsaFen.ModelGl.Node> t = new List<TalsaFen.ModelGl.Node>();
            if (Entity != null)
            {
                if (Entity is XglShape)
                {
                    XglShape shape = Entity as XglShape;
                    if (shape.Properties.ShapeType == ShapeTypes.Box ||
                        shape.Properties.ShapeType == ShapeTypes.Pyramid ||
                        shape.Properties.ShapeType == ShapeTypes.TriangularPrism ||
                        shape.Properties.ShapeType == ShapeTypes.Sphere)
                    {
                        t = GetNodes_Cube(shape);
                    }
                    else if (shape.Properties.ShapeType == ShapeTypes.Cylinder)
                    {
                        t = GetNodes_Cylinder(shape);
                    }
                    else if (shape.Properties.ShapeType == ShapeTypes.Cone)
                    {
                        t = GetNodes_Cone(shape);
                    }
                    else
                    {
                        t = GetNodes_Cube(shape);
                    }
                }
                else if (Entity is XglRod)
                {
                    t = GetNodes_XglRod(Entity as XglRod);
                }
            }
            return t;
        }
        #endregion

    }
}
