/*
 * Builds triangle meshes for a box, cylinder, triangular prism, cone, pyramid or sphere from the
 * values in Properties. Generate empties the buffers and runs the builder for the shape type. Each
 * builder passes the Details lists by ref to XglTriangulation, which fills in points, face
 * normals, a point-to-normal map and index triples. VertexRotation then turns the points and
 * normals about Location by Alpha, Beta and Gamma. Draw copies the result into a new Geometry
 * object and an Edges object that reuses Geometry's vertices. NormalLines and TargetSphere are
 * created once and afterwards only cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.General;
using GlmNet;
using System.Xml.Serialization;

namespace XglLibrary.Classes
{
    /// <summary>
    /// Listed in XglDrawObject's XmlInclude, so it serializes wherever the base type is expected.
    /// It shares the base's static ID counter.
    /// </summary>
    [Serializable]
    public class XglShape3D : XglDrawObject
    {
        /// <summary>
        /// Replaced by a new object on each Draw, so references kept from an earlier Generate go
        /// stale.
        /// </summary>
        public XglObject Geometry { get; set; }
        public XglObject Edges { get; set; }
        public XglObject NormalLines { get; set; }
        public XglObject TargetSphere { get; set; }
        public XglShapeInfos Properties { get; set; } = new XglShapeInfos();
        public XglShapeDetails Details { get; set; } = new XglShapeDetails();
        
        private Boolean _generated_vertices;

        public XglShape3D() {}

        /// <summary>
        /// Only the shape type is set here. Details stays empty until Generate is called with
        /// generateVertices true.
        /// </summary>
        public XglShape3D(ShapeTypes type)
        {
            Properties.ShapeType = type;
        }

        /// <summary>
        /// With generateVertices false, Details is kept and only Draw runs. The stored points were
        /// already rotated, so this redraws the same mesh without rotating it a second time.
        /// </summary>
        public void Generate(ViewPortNames viewport, Boolean generateVertices = true)
        {
            _generated_vertices = generateVertices;

            // Created only when null, so later calls keep the same object and its ID, and only
            // clear it.
            if (NormalLines == null)
            {
                NormalLines = new XglObject(ElementsMarker.NormalLine)
                {     
                    Mode = GLMode.GL_LINES, 
                    ViewPort = viewport, 
                    Visible = true  
                };
            }

            if (TargetSphere == null)
            {
                TargetSphere = new XglObject(ElementsMarker.SphereContainer)
                {    
                    Mode = GLMode.GL_LINE_STRIP,  
                    ViewPort = viewport,
                    Visible = true   
                };
            }

            if (generateVertices)
            {
                // The builders add to the Details lists, and Pyramid calls the triangulation
                // several times. The lists are emptied first so that a new mesh does not pile onto
                // the old one.
                if (Geometry != null)
                    Geometry.Clear();
                if (Edges != null)
                    Edges.Clear();
                if (NormalLines != null)
                    NormalLines.Clear();
                if (TargetSphere != null)
                    TargetSphere.Clear();
                if (Details != null)
                    Details.Clear();

                // There is no default case. An unlisted type leaves Details empty, and rotation
                // and Draw then run over nothing and give an empty Geometry.
                switch (Properties.ShapeType)
                {
                    case ShapeTypes.Box:  
                        Box();  
                        break;

                    case ShapeTypes.Cylinder:
                        Cylinder();
                        break;

                    case ShapeTypes.TriangularPrism:
                        TriangularPrism();
                        break;

                    case ShapeTypes.Cone:
                        Cone();
                        break;

                    case ShapeTypes.Pyramid:
                        Pyramid();
                        break;

                    case ShapeTypes.Sphere:
                        Sphere();
                        break;
                }

                // Rotation runs after triangulation and before Draw, so Draw reads the rotated
                // points. The normals in normals_structure are rotated as well.
                VertexRotation();
            }

            // Runs in both modes, so Geometry and Edges are rebuilt on every call.
            Draw(viewport);
        }

        /// <summary>
        /// Points are moved so that Location becomes the origin, rotated, then moved back, which
        /// turns the shape about Location. Example: Location (1,2,0) and point (3,2,0) give the
        /// offset (2,0,0); this offset is rotated, then (1,2,0) is added back.
        /// </summary>
        private void VertexRotation()
        {
            XglVertex anchor = new XglVertex(Properties.Location.X, Properties.Location.Y, Properties.Location.Z);
            XglVertex neg = new XglVertex(-1.0f * anchor.X, -1.0f * anchor.Y, -1.0f * anchor.Z);

            for (int i = 0; i < Details.points_additional.Count; i++)
            {
                vec3 point = Details.points_additional[i];
                vec3 point_final = point + neg.Vec3();
                point_final = XglHelper.Rotate(point_final,
 (double)Properties.Alpha, (double)Properties.Beta, (double)Properties.Gamma);
                point_final = point_final + anchor.Vec3();
                Details.points_additional[i] = point_final;
            }

            // Normals are directions, so they are rotated without moving them to Location.
            for (int i = 0; i < Details.normals_structure.Count; i++)
            {
                Details.normals_structure[i] = XglHelper.Rotate(Details.normals_structure[i],
 (double)Properties.Alpha, (double)Properties.Beta, (double)Properties.Gamma);
            }

        }

        /// <summary>
        /// Each call makes fresh objects. Edges holds no vertices of its own: it draws Geometry's
        /// vertex list, found by Geometry.ID, in EdgeColor. So Geometry has to be built first.
        /// </summary>
        private void Draw(ViewPortNames viewport)
        {
            // Geometry
            Geometry = new XglObject(ElementsMarker.Shape3D)
            {
                Mode = GLMode.GL_TRIANGLES,
                ViewPort = viewport,
                Visible = true
            };

            Edges = new XglObject(ElementsMarker.Edges)
            {
                Mode = GLMode.GL_TRIANGLES,                
                ViewPort = viewport,
                Visible = true,
                UseDifferentVertexList = true,
                VertexListFromObjectID = Geometry.ID,
                VertexListColor = Properties.EdgeColor,
                LineStipple = false                
            };
            
            // In Edges mode the Geometry object itself carries the Edges marker, and the Edges
            // object gets no indices, so just one object holds the mesh.
            if (Properties.ShapeParts == ShapeParts.Edges)
                Geometry.Marker = ElementsMarker.Edges;
            

            // Each triangulation entry is a triple of indices into points_additional, added as one
            // GL_TRIANGLES triangle.
            for (int i = 0; i < Details.triangulation_additional.Count; i++)
            {
                if (Properties.ShapeParts == ShapeParts.Edges)
                {
                    Geometry.Indices.Add((uint)Details.triangulation_additional[i][0]);
                    Geometry.Indices.Add((uint)Details.triangulation_additional[i][1]);
                    Geometry.Indices.Add((uint)Details.triangulation_additional[i][2]);
                }
                else
                {
                    Geometry.Indices.Add((uint)Details.triangulation_additional[i][0]);
                    Geometry.Indices.Add((uint)Details.triangulation_additional[i][1]);
                    Geometry.Indices.Add((uint)Details.triangulation_additional[i][2]);

                    Edges.Indices.Add((uint)Details.triangulation_additional[i][0]);
                    Edges.Indices.Add((uint)Details.triangulation_additional[i][1]);
                    Edges.Indices.Add((uint)Details.triangulation_additional[i][2]);
                }
            }
    
            
            // Per-point colours are used only when point_color has exactly one entry per point.
            // Example: 10 points and 9 colours give every vertex Properties.Color.
            for (int i = 0; i < Details.points_additional.Count; i++)
            { 
                if (Details.point_color.Count != Details.points_additional.Count)
                    Geometry.Vertices.Add(new XglVertex(Details.points_additional[i]) { Color = Properties.Color });
                else
                    Geometry.Vertices.Add(new XglVertex(Details.points_additional[i]) { Color = Details.point_color[i] });
                // normals_map[i] picks the face normal in normals_structure for point i, so all
                // points of a face share one normal. The map needs at least as many entries as
                // there are points.
                Geometry.Normals.Add(new XglPoint3D(Details.normals_structure[Details.normals_map[i]]));
            }
        }

        /// <summary>
        /// Takes the smallest measurement and divides it by the step count for Properties.Division.
        /// Unused arguments default to +infinity, so they never win the Min. Example: Length 10,
        /// Width 4, Height 6 at Medium gives 4 / 10 = 0.4, and Radius 5 alone at Fine gives 5 / 15
        /// ≈ 0.33.
        /// </summary>
        private float GetScale(float meas1, float meas2 = float.PositiveInfinity, float meas3 = float.PositiveInfinity)
        {
            // Any Division value not handled below keeps a divisor of 1, the same as ExtraCoarse.
            int division = 1;

            switch (Properties.Division)
            {
                case Division.ExtraCoarse:
                    division = 1;
                    break;

                case Division.Coarse:
                    division = 5;
                    break;

                case Division.Medium:
                    division = 10;
                    break;

                case Division.Fine:
                    division = 15;
                    break;

                case Division.ExtraFine:
                    division = 20;
                    break;
            }

            float scale = Math.Min(Math.Min(meas1, meas2), meas3) / division;

            if (scale == float.NaN)
                scale = 1f;

            return scale;
        }

        /// <summary>
        /// Location is the minimum corner. The box spans Length along X, Width along Y and Height
        /// along Z. The vertex IDs and colours are not used further; only the coordinates go into
        /// cbox_vertex.
        /// </summary>
        private void Box()
        {
            XglPoint3D start = Properties.Location;

            XglVertex vertex1 = new XglVertex(start.X, start.Y, start.Z)
            { ID = 1, Color = Properties.Color };

            XglVertex vertex2 = new XglVertex(start.X + Properties.Length, start.Y, start.Z)
            { ID = 2, Color = Properties.Color };

            XglVertex vertex3 = new XglVertex(start.X + Properties.Length, start.Y + Properties.Width, start.Z)
            { ID = 3, Color = Properties.Color };

            XglVertex vertex4 = new XglVertex(start.X, start.Y + Properties.Width, start.Z)
            { ID = 4, Color = Properties.Color };

            XglVertex vertex5 = new XglVertex(start.X, start.Y, start.Z + Properties.Height)
            { ID = 5, Color = Properties.Color };

            XglVertex vertex6 = new XglVertex(start.X + Properties.Length, start.Y, start.Z + Properties.Height)
            { ID = 6, Color = Properties.Color };

            XglVertex vertex7 = new XglVertex(start.X + Properties.Length, start.Y + Properties.Width, start.Z + Properties.Height)
            { ID = 7, Color = Properties.Color };

            XglVertex vertex8 = new XglVertex(start.X, start.Y + Properties.Width, start.Z + Properties.Height)
            { ID = 8, Color = Properties.Color };

            float SCALE = GetScale(Properties.Length, Properties.Width, Properties.Height);

            List<vec3> cbox_vertex = new List<vec3>();
            cbox_vertex.Add(new vec3(vertex1.X, vertex1.Y, vertex1.Z));
            cbox_vertex.Add(new vec3(vertex2.X, vertex2.Y, vertex2.Z));
            cbox_vertex.Add(new vec3(vertex3.X, vertex3.Y, vertex3.Z));
            cbox_vertex.Add(new vec3(vertex4.X, vertex4.Y, vertex4.Z));
            cbox_vertex.Add(new vec3(vertex5.X, vertex5.Y, vertex5.Z));
            cbox_vertex.Add(new vec3(vertex6.X, vertex6.Y, vertex6.Z));
            cbox_vertex.Add(new vec3(vertex7.X, vertex7.Y, vertex7.Z));
            cbox_vertex.Add(new vec3(vertex8.X, vertex8.Y, vertex8.Z));

            // Indices 0–3 are the bottom corners at start.Z and 4–7 the top corners. The bottom
            // face is listed 0,3,2,1, the opposite way round from the top 4,5,6,7, and each side
            // face runs two bottom corners then the two top corners above them.
            List<int[]> faces = new List<int[]>();
            faces.Add(new[] { 0, 3, 2, 1 });
            faces.Add(new[] { 4, 5, 6, 7 });
            faces.Add(new[] { 0, 1, 5, 4 });
            faces.Add(new[] { 1, 2, 6, 5 });
            faces.Add(new[] { 2, 3, 7, 6 });
            faces.Add(new[] { 3, 0, 4, 7 }); 
                   
                        

            // SCALE, the smallest box dimension divided by the division count, is passed as the
            // size step for subdividing the faces.
            XglTriangulation.Triangulate_rect_faces(faces,
                                            cbox_vertex,
                                            SCALE,
                                            ref Details.normals_structure,
                                            ref Details.points_additional,
                                            ref Details.normals_map,
                                            ref Details.triangulation_additional);
        }
     
        /// <summary>
        /// Rectangular base with Location as a corner, plus an apex centred above it at Height. The
        /// base goes through the rectangle triangulation. Each of the four sides is given as a
        /// closed loop of three edges together with its own normal. The triangle calls get SCALE *
        /// SCALE where the rectangle call gets SCALE.
        /// </summary>
        private void Pyramid()
        {
            XglPoint3D start = Properties.Location;

            XglVertex vertex1 = new XglVertex(start.X, start.Y, start.Z)
            { ID = 1, Color = Properties.Color };

            XglVertex vertex2 = new XglVertex(start.X + Properties.Length, start.Y, start.Z)
            { ID = 2, Color = Properties.Color };

            XglVertex vertex3 = new XglVertex(start.X + Properties.Length, start.Y + Properties.Width, start.Z)
            { ID = 3, Color = Properties.Color };

            XglVertex vertex4 = new XglVertex(start.X, start.Y + Properties.Width, start.Z)
            { ID = 4, Color = Properties.Color };

            XglVertex vertex5 = new XglVertex(start.X + 0.5 * Properties.Length, start.Y + 0.5 * Properties.Width, start.Z + Properties.Height)
            { ID = 5, Color = Properties.Color };

            float SCALE = GetScale(Properties.Length, Properties.Width, Properties.Height);

            List<vec3> cbox_vertex = new List<vec3>();
            cbox_vertex.Add(new vec3(vertex1.X, vertex1.Y, vertex1.Z));
            cbox_vertex.Add(new vec3(vertex2.X, vertex2.Y, vertex2.Z));
            cbox_vertex.Add(new vec3(vertex3.X, vertex3.Y, vertex3.Z));
            cbox_vertex.Add(new vec3(vertex4.X, vertex4.Y, vertex4.Z));
            cbox_vertex.Add(new vec3(vertex5.X, vertex5.Y, vertex5.Z));

            List<int[]> faces = new List<int[]>();
            faces.Add(new[] { 1, 2, 3, 0 });
            
            XglTriangulation.Triangulate_rect_faces(faces,
                                                    cbox_vertex,
                                                    SCALE,
                                                    ref Details.normals_structure,
                                                    ref Details.points_additional,
                                                    ref Details.normals_map,
                                                    ref Details.triangulation_additional);

            // 0, 1, 4
            List<Tuple<vec3, vec3>> tri_triangles = new List<Tuple<vec3, vec3>>
            {
                Tuple.Create(vertex1.Vec3(), vertex2.Vec3()),
                Tuple.Create(vertex2.Vec3(), vertex5.Vec3()),
                Tuple.Create(vertex5.Vec3(), vertex1.Vec3())
            };

            // Example: Location at the origin, Length 2, Width 2, Height 1 gives v0 (0,0,0), v1
            // (2,0,0), apex (1,1,1). Then cross((-2,0,0), (-1,-1,-1)) = (0,-2,2), which normalises
            // to about (0,-0.71,0.71): outward from the y = 0 side and upward.
            vec3 normal = glm.normalize(glm.cross((cbox_vertex[0] - cbox_vertex[1]), (cbox_vertex[0] - cbox_vertex[4])));

            XglTriangulation.Triangulate_tri_faces(tri_triangles,
                                                    normal,
                                                    SCALE * SCALE,
                                                    ref Details.normals_structure,
                                                    ref Details.points_additional,
                                                    ref Details.normals_map,
                                                    ref Details.triangulation_additional);

            // 1, 2, 4
            tri_triangles.Clear();
            tri_triangles.Add(Tuple.Create(vertex2.Vec3(), vertex3.Vec3()));
            tri_triangles.Add(Tuple.Create(vertex3.Vec3(), vertex5.Vec3()));
            tri_triangles.Add(Tuple.Create(vertex5.Vec3(), vertex2.Vec3()));
            // Same pattern for the side at x = start.X + Length. The edge order 1→2 paired with
            // the apex gives the outward normal for this face.
            normal = glm.normalize(glm.cross((cbox_vertex[1] - cbox_vertex[2]), (cbox_vertex[1] - cbox_vertex[4])));

            XglTriangulation.Triangulate_tri_faces(tri_triangles,
                                                    normal,
                                                    SCALE * SCALE,
                                                    ref Details.normals_structure,
                                                    ref Details.points_additional,
                                                    ref Details.normals_map,
                                                    ref Details.triangulation_additional);            

            // 2, 3, 4
            tri_triangles.Clear();
            tri_triangles.Add(Tuple.Create(vertex3.Vec3(), vertex4.Vec3()));
            tri_triangles.Add(Tuple.Create(vertex4.Vec3(), vertex5.Vec3()));
            tri_triangles.Add(Tuple.Create(vertex5.Vec3(), vertex3.Vec3()));
            normal = glm.normalize(glm.cross((cbox_vertex[2] - cbox_vertex[3]), (cbox_vertex[2] - cbox_vertex[4])));

            XglTriangulation.Triangulate_tri_faces(tri_triangles,
                                                    normal,
                                                    SCALE * SCALE,
                                                    ref Details.normals_structure,
                                                    ref Details.points_additional,
                                                    ref Details.normals_map,
                                                    ref Details.triangulation_additional);

            // 3, 0, 4
            tri_triangles.Clear();
            tri_triangles.Add(Tuple.Create(vertex4.Vec3(), vertex1.Vec3()));
            tri_triangles.Add(Tuple.Create(vertex1.Vec3(), vertex5.Vec3()));
            tri_triangles.Add(Tuple.Create(vertex5.Vec3(), vertex4.Vec3()));
            normal = glm.normalize(glm.cross((cbox_vertex[3] - cbox_vertex[0]), (cbox_vertex[3] - cbox_vertex[4])));

            XglTriangulation.Triangulate_tri_faces(tri_triangles,
                                                    normal,
                                                    SCALE * SCALE,
                                                    ref Details.normals_structure,
                                                    ref Details.points_additional,
                                                    ref Details.normals_map,
                                                    ref Details.triangulation_additional);



        }
        /// <summary>
        /// Rectangular base with a top ridge from vertex5 to vertex6, set X1 along X from Location
        /// at Height. This gives a base and two sloped quads, built by the rectangle triangulation,
        /// and two triangular ends.
        /// </summary>
        private void TriangularPrism()
        {
            XglPoint3D start = Properties.Location;

            XglVertex vertex1 = new XglVertex(start.X, start.Y, start.Z)
            { ID = 1, Color = Properties.Color };

            XglVertex vertex2 = new XglVertex(start.X + Properties.Length, start.Y, start.Z)
            { ID = 2, Color = Properties.Color };

            XglVertex vertex3 = new XglVertex(start.X + Properties.Length, start.Y + Properties.Width, start.Z)
            { ID = 3, Color = Properties.Color };

            XglVertex vertex4 = new XglVertex(start.X, start.Y + Properties.Width, start.Z)
            { ID = 4, Color = Properties.Color };

            XglVertex vertex5 = new XglVertex(start.X + Properties.X1, start.Y, start.Z + Properties.Height)
            { ID = 5, Color = Properties.Color };

            XglVertex vertex6 = new XglVertex(start.X + Properties.X1, start.Y + Properties.Width, start.Z + Properties.Height)
            { ID = 6, Color = Properties.Color };


            float SCALE = GetScale(Properties.Length, Properties.Width, Properties.Height);

            List<vec3> cbox_vertex = new List<vec3>();
            cbox_vertex.Add(new vec3(vertex1.X, vertex1.Y, vertex1.Z));
            cbox_vertex.Add(new vec3(vertex2.X, vertex2.Y, vertex2.Z));
            cbox_vertex.Add(new vec3(vertex3.X, vertex3.Y, vertex3.Z));
            cbox_vertex.Add(new vec3(vertex4.X, vertex4.Y, vertex4.Z));
            cbox_vertex.Add(new vec3(vertex5.X, vertex5.Y, vertex5.Z));
            cbox_vertex.Add(new vec3(vertex6.X, vertex6.Y, vertex6.Z));

            List<int[]> faces = new List<int[]>();
            // Quads index cbox_vertex: 3,2,1,0 is the base, and 0,4,5,3 and 4,1,2,5 are the slopes
            // on either side of the ridge.
            faces.Add(new[] { 3, 2, 1, 0 });
            faces.Add(new[] { 0, 4, 5, 3 });
            faces.Add(new[] { 4, 1, 2, 5 });

            XglTriangulation.Triangulate_rect_faces(faces,
                                                    cbox_vertex,
                                                    SCALE,
                                                    ref Details.normals_structure,
                                                    ref Details.points_additional,
                                                    ref Details.normals_map,
                                                    ref Details.triangulation_additional);


            // 0,1,4
            List<Tuple<vec3, vec3>> tri_triangles = new List<Tuple<vec3, vec3>>
            {
                Tuple.Create(vertex1.Vec3(), vertex2.Vec3()),
                Tuple.Create(vertex2.Vec3(), vertex5.Vec3()),
                Tuple.Create(vertex5.Vec3(), vertex1.Vec3())
            };

            // The triangular ends lie in the planes y = start.Y and y = start.Y + Width, so fixed
            // normals along -Y and +Y are exact. VertexRotation turns them later.
            vec3 normal = new vec3(0.0f, -1.0f, 0.0f);

            XglTriangulation.Triangulate_tri_faces(tri_triangles,
                                                    normal,
                                                    SCALE * SCALE,
                                                    ref Details.normals_structure,
                                                    ref Details.points_additional,
                                                    ref Details.normals_map,
                                                    ref Details.triangulation_additional);

            // 2, 3, 5
            tri_triangles.Clear();
            tri_triangles.Add(Tuple.Create(vertex3.Vec3(), vertex6.Vec3()));
            tri_triangles.Add(Tuple.Create(vertex6.Vec3(), vertex4.Vec3()));
            tri_triangles.Add(Tuple.Create(vertex4.Vec3(), vertex3.Vec3()));
            normal = new vec3(0.0f, 1.0f, 0.0f);

            XglTriangulation.Triangulate_tri_faces(tri_triangles,
                                                    normal,
                                                    SCALE * SCALE,
                                                    ref Details.normals_structure,
                                                    ref Details.points_additional,
                                                    ref Details.normals_map,
                                                    ref Details.triangulation_additional);


        }

        /// <summary>
        /// Location is the centre of the bottom disc here, not a corner as in Box. The step comes
        /// from Radius and Height, so a tall thin cylinder is stepped by its radius.
        /// </summary>
        private void Cylinder()
        {
            XglPoint3D start = Properties.Location;

            float SCALE = GetScale(Properties.Radius, Properties.Height);

            vec3 lowcenter = new vec3(start.X, start.Y, start.Z);
            vec3 lowcnormal = new vec3(0, 0, -1);

            // The bottom disc faces -Z. The side then runs from this centre up by Height, and the
            // top disc is added at Location + Height facing +Z.
            XglTriangulation.Triangulate_circ_faces(lowcenter,
                                            lowcnormal,
                                            Properties.Radius,
                                                SCALE,
                                            ref Details.normals_structure,
                                            ref Details.points_additional,
                                            ref Details.normals_map,
                                            ref Details.triangulation_additional);

            XglTriangulation.Triangulate_cyl_side(lowcenter,
                                            Properties.Radius,
                                            Properties.Height,
                                            SCALE,
                                            ref Details.normals_structure,
                                            ref Details.points_additional,
                                            ref Details.normals_map,
                                            ref Details.triangulation_additional);

            vec3 upcenter = new vec3(start.X, start.Y, start.Z + Properties.Height);
            vec3 upcnormal = new vec3(0, 0, +1);

            XglTriangulation.Triangulate_circ_faces(upcenter,
                                            upcnormal,
                                            Properties.Radius,
                                                SCALE,
                                            ref Details.normals_structure,
                                            ref Details.points_additional,
                                            ref Details.normals_map,
                                            ref Details.triangulation_additional);
        }

        /// <summary>
        /// Location is the sphere's centre. With only Radius given, the step is Radius divided by
        /// the division count.
        /// </summary>
        private void Sphere()
        {
            XglPoint3D start = Properties.Location;

            float SCALE = GetScale(Properties.Radius);

            XglTriangulation.Triangulate_sphere(new vec3(start.X, start.Y, start.Z),
                                                Properties.Radius,
                                                SCALE,
                                             ref Details.normals_structure,
                                            ref Details.points_additional,
                                            ref Details.normals_map,
                                            ref Details.triangulation_additional);
        }

        /// <summary>
        /// A bottom disc facing -Z plus a sloped side rising Height above Location. The side meets
        /// at the apex, so there is no top disc.
        /// </summary>
        private void Cone()
        {
            XglPoint3D start = Properties.Location;


            float SCALE = GetScale(Properties.Radius, Properties.Height);

            vec3 lowcenter = new vec3(start.X, start.Y, start.Z);
            vec3 lowcnormal = new vec3(0, 0, -1);

            XglTriangulation.Triangulate_circ_faces(lowcenter,
                                            lowcnormal,
                                            Properties.Radius,
                                                SCALE,
                                            ref Details.normals_structure,
                                            ref Details.points_additional,
                                            ref Details.normals_map,
                                            ref Details.triangulation_additional);

            XglTriangulation.Triangulate_cone_side(lowcenter,
                                            Properties.Radius,
                                            Properties.Height,
                                            SCALE,
                                            ref Details.normals_structure,
                                            ref Details.points_additional,
                                            ref Details.normals_map,
                                            ref Details.triangulation_additional);
        }
    }
}
