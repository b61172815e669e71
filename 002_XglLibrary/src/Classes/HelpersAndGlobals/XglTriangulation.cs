/*
 * Builds triangle meshes for planar outlines, parallelogram faces, extruded segment strips,
 * cylinder and cone sides, spheres and discs. The routines share four caller-owned lists.
 * points_additional holds vertices, normals_structure holds normal vectors, normals_map gives each
 * vertex the index of its normal, and triangulation_additional holds index triples into
 * points_additional. Every routine reads the list counts on entry and offsets its new indices by
 * them, so several shapes can be accumulated in one set of lists. TriSchew hands planar outlines
 * to the native Triangle_2dSurf and is driven by Triangulate_tri_faces, while
 * Triangulate_extrusion_side builds quads and passes them to Triangulate_rect_faces.
 */
using GlmNet;
using System;
using System.Collections.Generic;
using System.Linq;
using XglLibrary.Classes.GraphicElements;

namespace XglLibrary.Classes.HelpersAndGlobals
{
    /// <summary>
    /// Contiene alcune funzioni e strumenti utili alla triangolazione delle superfici sul piano
    /// </summary>
    public static class XglTriangulation
    {
        ///<summary>
        ///Triangola la la regione delimitata da un segmento o più segmenti
        /// </summary>
        /// <param name="segments">Lista di segmenti che compongono i bordi della figura</param>
        public static bool TriSchew(List<Tuple<vec3, vec3>> segments, double[] nodes, double[] hole, float maxdim, vec3 norm, ref List<int[]> Triangles, ref List<vec3> Nodes)
        {
            vec3 x, y, z;
            float surf_h;
            int point_num = 0, seg_num, hole_num, nodes_num, points_cur_num;

            // The frame is built from the first segment's direction and norm; PFi takes world
            // points into coordinates on that frame, and PF takes the triangulator's 2D output
            // back to world space.
            x = glm.normalize(new vec3(segments[0].Item2 - segments[0].Item1));
            z = glm.normalize((x - glm.dot(x, norm)));
            y = glm.cross(z, norm);
            mat3 PF = new mat3(z, y, norm);
            mat3 PFi = glm.inverse(PF);
            surf_h = 0;

            double[] points;

            // The node count on entry is the offset added to every triangle index the native
            // routine returns.
            points_cur_num = Nodes.Count();
            seg_num = segments.Count();
            nodes_num = nodes.Count();
            hole_num = hole.Count();
            // A count below two is passed as zero, so a one-element placeholder array means no
            // interior nodes or no hole. The array still needs an element, because fixed takes the
            // address of element 0.
            if (nodes_num < 2)
            {
                nodes_num = 0; //Controllo se effettivamnete esiste un nodo all'interno del buco
            }
            if (hole_num < 2)
            {
                hole_num = 0; //In caso contrario non ho nessun buco da esaminare
            }
            // Each segment adds both endpoints as separate 2D points. The buffer therefore holds
            // seg_num * 4 doubles, the native call receives seg_num * 2 points, and endpoints
            // shared by consecutive segments appear twice.
            points = new double[seg_num * 2 * 2];

            //Traspongo i punti delle coordinate dei bordi nel
            //piano alle coordinate locali
            for (int k = 0; k < seg_num; k++)
            {
                vec3 Node = PFi * segments[k].Item1;
                points[point_num] = Node.x; point_num++;
                points[point_num] = Node.y; point_num++;
                Node = PFi * segments[k].Item2;
                points[point_num] = Node.x; point_num++;
                points[point_num] = Node.y; point_num++;
                if (k == 0)
                {
                    // The out-of-plane coordinate of the first segment's end becomes the height of
                    // the whole surface. Every returned point is lifted back to it, so the outline
                    // is taken to lie in one plane.
                    surf_h = Node.z;
                }
            }
            //Funzione di triangolazione
            unsafe
            {
                // Pinning keeps the three arrays from moving while the native routine reads them
                // through raw pointers.
                fixed (double* ptr_points = &points[points.GetLowerBound(0)], ptr_holes = &hole[hole.GetLowerBound(0)], ptr_nodes = &nodes[nodes.GetLowerBound(0)])
                {
                    // The returned structure holds dim_tri triangles as index triples in tri and
                    // dim_points 2D points as x,y pairs in points.
                    out_struct result = *TestRollSphere.Triangle_2dSurf(ptr_nodes, nodes_num, ptr_points, points.GetLength(0) / 2, 20, maxdim, ptr_holes, hole_num);

                    for (int i = 0; i < result.dim_tri; i++)
                    {
                        int[] position = new int[3];
                        for (int k = 0; k < 3; k++)
                        {
                            // With 10 nodes already in Nodes, a native triangle (0, 1, 2) is
                            // stored as (10, 11, 12), so it indexes the points appended below.
                            position[k] = result.tri[i * 3 + k] + points_cur_num;
                        }
                        Triangles.Add(position);
                    }

                    for (int i = 0; i < result.dim_points; i++)
                    {
                        // Each 2D point gets z = surf_h and is mapped through PF, so Nodes
                        // receives world coordinates.
                        vec3 Node = PF * new vec3((float)result.points[i * 2], (float)result.points[i * 2 + 1], surf_h);
                        Nodes.Add(Node);
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Triangola le normali in maniera uniforme
        /// </summary>
        public static void Triangulate_tri_faces(List<Tuple<vec3, vec3>> segments_list, vec3 surface_normal, float scale, ref List<vec3> normals_structure, ref List<vec3> points_additional, ref List<int> normals_map, ref List<int[]> triangulation_additional)
        {
            // One array of length 1 serves as both the interior nodes and the hole; its length
            // makes TriSchew count both as zero while still giving fixed an element to pin.
            double[] x = new double[1];
            TriSchew(segments_list, x, x, scale, surface_normal, ref triangulation_additional, ref points_additional);
            int normals_structure_num = normals_structure.Count();
            // Every point TriSchew just appended maps to the single normal added after the loop at
            // index normals_structure_num. Starting at normals_map.Count assumes normals_map and
            // points_additional had the same length before the call.
            for (int i = normals_map.Count(); i < points_additional.Count(); i++)
            {
                normals_map.Add(normals_structure_num);
            }
            normals_structure.Add(surface_normal);
        }

        /// <summary>
        /// Triangola le rettangolari
        /// </summary>
        public static void Triangulate_rect_faces(List<int[]> faces, List<vec3> vertex_fine, float scale, ref List<vec3> normals_structure, ref List<vec3> points_additional, ref List<int> normals_map, ref List<int[]> triangulation_additional)
        {
            vec3 norm, u, v;
            int norm_cur_num = normals_structure.Count();
            int points_additional_cur_num = points_additional.Count();
            float u_len, v_len;
            float[] x, y;

            // Each face lists four vertex indices. Corner 0 is the origin, u runs to corner 1 and
            // v runs to corner 3, so corner 2 is never read and the face is filled as a
            // parallelogram with one normal, normalize(u × v).
            for (int i = 0; i < faces.Count(); i++)
            {
                u = vertex_fine[faces[i][1]] - vertex_fine[faces[i][0]];
                v = vertex_fine[faces[i][3]] - vertex_fine[faces[i][0]];
                norm = glm.cross(u, v);
                norm = glm.normalize(norm);
                normals_structure.Add(norm);
                u = vertex_fine[faces[i][1]] - vertex_fine[faces[i][0]];
                u_len = (float)Math.Sqrt(glm.dot(u, u));
                v = vertex_fine[faces[i][3]] - vertex_fine[faces[i][0]];
                v_len = (float)Math.Sqrt(glm.dot(v, v));

                // Each edge gets at least two samples, about scale apart; u_len 1 with scale 0.3
                // gives ceil(3.33) = 4 samples at 0, 1/3, 2/3 and 1.
                x = new float[(int)Math.Max(2, Math.Ceiling(u_len / scale))];
                y = new float[(int)Math.Max(2, Math.Ceiling(v_len / scale))];

                for (int k = 0; k < x.GetLength(0); k++)
                {
                    x[k] = k / (float)(x.GetLength(0) - 1);
                }
                for (int k = 0; k < y.GetLength(0); k++)
                {
                    y[k] = k / (float)(y.GetLength(0) - 1);
                }

                // Points are stored with j outer and k inner, so sample (j, k) of this face sits
                // at points_additional_cur_num + k + j * ny, where ny is y's length.
                for (int j = 0; j < x.GetLength(0); j++)
                {
                    for (int k = 0; k < y.GetLength(0); k++)
                    {
                        points_additional.Add(vertex_fine[faces[i][0]] + x[j] * u + y[k] * v);
                        normals_map.Add(i + norm_cur_num);
                        // The quad between columns j and j+1 and rows k and k+1 is split in two.
                        // Triangle (k,j),(k+1,j),(k,j+1) is added while visiting column j, and
                        // (k,j+1),(k+1,j+1),(k+1,j) is added while visiting column j+1.
                        if (k != y.GetLength(0) - 1)
                        {
                            if (k + (j + 1) * y.GetLength(0) < y.GetLength(0) * x.GetLength(0))
                            {
                                triangulation_additional.Add(new int[] { points_additional_cur_num + k + j * y.GetLength(0), points_additional_cur_num + k + 1 + j * y.GetLength(0), points_additional_cur_num + k + (j + 1) * y.GetLength(0) });
                            }
                            // With k below ny - 1 this holds only from column 1 on, so column 0
                            // adds no backward triangle.
                            if ((k + 1 + (j - 1) * y.GetLength(0)) > 0)
                            {
                                triangulation_additional.Add(new int[] { points_additional_cur_num + k + j * y.GetLength(0), points_additional_cur_num + k + 1 + j * y.GetLength(0), points_additional_cur_num + k + 1 + (j - 1) * y.GetLength(0) });
                            }
                        }
                    }
                }
                // The base moves past this face's nx * ny points, so the next face's triangles
                // index its own grid.
                points_additional_cur_num = points_additional_cur_num + y.GetLength(0) * x.GetLength(0);
            }
        }

        /// <summary>
        /// Triangola la figura estrusa di un segmento
        /// </summary>
        public static void Triangulate_extrusion_side(List<Tuple<vec3, vec3>> segments_list, vec3 normal, float extrusion, float scale, ref List<vec3> normals_structure, ref List<vec3> points_additional, ref List<int> normals_map, ref List<int[]> triangulation_additional)
        {
            // Each segment becomes a quad p1, p2, p2 + normal*extrusion, p1 + normal*extrusion at
            // local indices 4j to 4j+3. In that order, u runs along the segment and v runs along
            // the extrusion in Triangulate_rect_faces.
            List<vec3> vertex_fine = new List<vec3>();
            List<int[]> faces = new List<int[]>();
            int last_face = 0;
            for (int j = 0; j < segments_list.Count(); j++)
            {
                vertex_fine.Add(segments_list[j].Item1);
                vertex_fine.Add(segments_list[j].Item2);
                vertex_fine.Add(segments_list[j].Item2 + normal * extrusion);
                vertex_fine.Add(segments_list[j].Item1 + normal * extrusion);
                faces.Add(new int[4] { last_face, last_face + 1, last_face + 2, last_face + 3 });
                last_face = last_face + 4;
            }
            // The grid spacing passed on is the fixed value 0.2.
            Triangulate_rect_faces(faces, vertex_fine, 0.2f, ref normals_structure, ref points_additional, ref normals_map, ref triangulation_additional);
            return;
        }

        /// <summary>
        /// Triangola la figura ed estrusione di una circonferenza
        /// </summary>
        public static void Triangulate_cyl_side(vec3 center, float radius, float height, float scale, ref List<vec3> normals_structure, ref List<vec3> points_additional, ref List<int> normals_map, ref List<int[]> triangulation_additional)
        {
            int num_sector = 20;
            // The maximum with 3 is taken before the cast; height 10 with scale 2 gives 5 layers
            // at 0, 2.5, 5, 7.5 and 10, and height 1 with scale 2 still gives 3.
            int num_layer = (int)Math.Max(3, height / scale);
            float[] angle = new float[num_sector];
            float[] height_layer = new float[num_layer];
            int normals_structure_cur_num = normals_structure.Count();
            int points_additional_cur_num = points_additional.Count();
            for (int i = 0; i < num_layer; i++)
            {
                height_layer[i] = i * height / (num_layer - 1);
            }
            // Twenty angles run from 0 to 2π inclusive in steps of 2π/19, so the last sample
            // repeats the first point and closes the seam with two coincident vertices.
            for (int i = 0; i < num_sector; i++)
            {
                angle[i] = (float)(i * 2 * Math.PI / (num_sector - 1));
            }
            int map_num;
            float x, y;
            for (int i = 0; i < num_layer; i++)
            {
                map_num = normals_structure_cur_num;
                for (int n = 0; n < num_sector; n++)
                {
                    x = radius * (float)Math.Cos(angle[n]) + center.x;
                    y = radius * (float)Math.Sin(angle[n]) + center.y;
                    points_additional.Add(new vec3(x, y, center.z + height_layer[i]));
                    // Radial normals are created only on the first layer. map_num restarts on
                    // every layer, so the n-th point of each layer shares the n-th normal.
                    if (i == 0)
                    {
                        normals_structure.Add(glm.normalize(new vec3(x - center.x, y - center.y, 0)));
                    }
                    normals_map.Add(map_num);
                    map_num++;
                    // Quads split as in Triangulate_rect_faces, with sectors as rows and layers as
                    // columns. The backward test holds only from layer 1 on, and the last sector
                    // starts no quad because the duplicate point closes the ring.
                    if (n < num_sector - 1)
                    {
                        if (i < num_layer - 1)
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + n + i * num_sector, points_additional_cur_num + n + i * num_sector + 1, points_additional_cur_num + n + (i + 1) * num_sector });
                        }
                        if ((n + (i - 1) * num_sector + 1) > 0)
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + n + i * num_sector, points_additional_cur_num + n + i * num_sector + 1, points_additional_cur_num + n + (i - 1) * num_sector + 1 });
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Triangola la figura estrusa di una circonferenza
        /// </summary>
        public static void Triangulate_cone_side(vec3 center, float radius, float height, float dim, ref List<vec3> normals_structure, ref List<vec3> points_additional, ref List<int> normals_map, ref List<int[]> triangulation_additional)
        {
            int num_sector = 20;
            int num_lay_rad = (int)Math.Max(2, radius / dim);
            // The layer count comes from radius/dim, not from height; radius 5 with dim 1 gives
            // layers at heights 0, h/4, h/2, 3h/4 and h.
            int num_layer = (int)Math.Max(3, radius / dim);
            float[] rad = new float[num_lay_rad];
            float[] angle = new float[num_sector];
            float[] height_layer = new float[num_layer];
            for (int i = 0; i < num_lay_rad; i++)
            {
                rad[i] = (i + 1) * radius / num_lay_rad;
            }
            for (int i = 0; i < num_sector; i++)
            {
                angle[i] = (float)(i * 2 * Math.PI / (num_sector - 1));
            }
            for (int i = 0; i < num_layer; i++)
            {
                height_layer[i] = i * height / (num_layer - 1);
            }
            int normals_structure_cur_num = normals_structure.Count();
            normals_map.Add(normals_structure_cur_num);
            normals_structure.Add(new vec3(0, 0, 1));
            // The apex and an upward normal are appended first, so the rings begin one index after
            // vertex_top_index.
            points_additional.Add(new vec3(center.x, center.y, center.z + height));
            int vertex_top_index = points_additional.Count() - 1; //L'indice del punto in alto
            int points_additional_cur_num = points_additional.Count();
            for (int y = 0; y < num_layer; y++)
            {
                int map_num = normals_structure_cur_num;
                for (int x = 0; x < num_sector; x++)
                {
                    // The ring radius shrinks linearly to zero at the top; radius 4 at half the
                    // height gives 2, and the last layer falls onto the apex position.
                    float radius_cur = radius * (height - height_layer[y]) / height;
                    float coord_x_cur = radius_cur * (float)Math.Cos(angle[x]); //Faccio una variazione del raggio, in maniera tale
                    float coord_y_cur = radius_cur * (float)Math.Sin(angle[x]); //che ad altezza 0 ho il raggio pieno
                    points_additional.Add(new vec3(coord_x_cur + center.x, coord_y_cur + center.y, center.z + height_layer[y]));
                    if (y == 0)
                    {
                        // At the base, (x, y, radius²/height) equals radius times (cosθ, sinθ,
                        // radius/height), the direction perpendicular to the sloped side.
                        normals_structure.Add(glm.normalize(new vec3(coord_x_cur, coord_y_cur, radius * radius / height)));
                    }
                    normals_map.Add(map_num);
                    map_num++;
                    // Quads between layers split as in Triangulate_cyl_side. On the last layer,
                    // the forward triangle of each sector closes onto the apex instead of a next
                    // layer.
                    if (x < num_sector - 1)
                    {
                        if (y < num_layer - 1)
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + x + y * num_sector, points_additional_cur_num + x + y * num_sector + 1, points_additional_cur_num + x + (y + 1) * num_sector });
                        }
                        else
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + x + y * num_sector, points_additional_cur_num + x + y * num_sector + 1, vertex_top_index });
                        }
                        if ((x + (y - 1) * num_sector + 1) > 0)
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + x + y * num_sector, points_additional_cur_num + x + y * num_sector + 1, points_additional_cur_num + x + (y - 1) * num_sector + 1 });
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Triangola una sfera
        /// </summary>
        public static void Triangulate_sphere(vec3 center, float radius, float scale, ref List<vec3> normals_structure, ref List<vec3> points_additional, ref List<int> normals_map, ref List<int[]> triangulation_additional)
        {
            // Radius 3 with scale 1 gives 3 latitude rings and 6 longitude samples; there are
            // never fewer than 2 rings.
            int num_phi = Math.Max(2, (int)Math.Ceiling(radius / scale));
            int num_tetha = 2 * num_phi;
            float x, y, z, z_temp, x_temp, y_temp, phi, tetha;
            int normals_structure_cur_num = normals_structure.Count();
            int points_additional_cur_num = points_additional.Count();
            float[] phis = new float[num_phi];
            float[] thethas = new float[num_tetha];

            for (int i = 0; i < num_phi; i++)
            {
                // Latitudes are spread evenly strictly between the poles; for 3 rings they are
                // -π/4, 0 and π/4, so the poles are added on their own.
                phis[i] = (float)(-Math.PI / 2 + (i + 1) * Math.PI / (num_phi + 1));
            }
            for (int i = 0; i < num_tetha; i++)
            {
                // Longitudes run from 0 to 2π inclusive, so each ring's last point repeats its
                // first.
                thethas[i] = (float)(i * 2 * Math.PI / (num_tetha - 1));
            }
            // The poles take the next two normal and point indices, and the rings follow them.
            normals_map.Add(normals_structure_cur_num);
            normals_structure.Add(new vec3(0, 0, -1));
            points_additional.Add(new vec3(center.x, center.y, center.z - radius)); //il punto in basso
            normals_map.Add(normals_structure_cur_num + 1);
            normals_structure.Add(new vec3(0, 0, 1));
            points_additional.Add(new vec3(center.x, center.y, center.z + radius)); //il punto in alto
            int vertex_bot_index = points_additional_cur_num; //L'indice del punto in basso
            int vertex_top_index = points_additional_cur_num + 1; //L'indice del punto in alto
            points_additional_cur_num = points_additional_cur_num + 2;
            normals_structure_cur_num = normals_structure_cur_num + 2;
            for (int i = 0; i < num_phi; i++)
            {
                phi = phis[i];
                // z_temp is the ring's radius in the XY plane, and y_temp is its height above the
                // center.
                z_temp = radius * (float)Math.Cos(phi);
                y_temp = radius * (float)Math.Sin(phi);
                for (int j = 0; j < num_tetha; j++)
                {
                    tetha = thethas[j];
                    x = z_temp * (float)Math.Cos(tetha);
                    y = z_temp * (float)Math.Sin(tetha);
                    points_additional.Add(new vec3(x + center.x, y + center.y, y_temp + center.z));
                    // Unlike the cylinder, every ring point gets its own outward normal, so
                    // normals_structure grows by one entry per point.
                    normals_map.Add(normals_structure_cur_num);
                    normals_structure_cur_num++;
                    normals_structure.Add(glm.normalize(new vec3(x, y, y_temp)));

                    if (j < num_tetha - 1)
                    {
                        // Inner rings join the next ring, and the last ring fans into the top
                        // pole.
                        if (i < num_phi - 1)
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + j + i * num_tetha, points_additional_cur_num + j + i * num_tetha + 1, points_additional_cur_num + j + (i + 1) * num_tetha });
                        }
                        else if (i == num_phi - 1)
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + j + i * num_tetha, points_additional_cur_num + j + i * num_tetha + 1, vertex_top_index });
                        }
                        // On ring 0 this is false, because j + 1 - num_tetha is negative, so the
                        // else branch fans the first ring into the bottom pole.
                        if ((j + (i - 1) * num_tetha + 1) > 0)
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + j + i * num_tetha, points_additional_cur_num + j + i * num_tetha + 1, points_additional_cur_num + j + (i - 1) * num_tetha + 1 });
                        }
                        else if (i == 0)
                        {
                            triangulation_additional.Add(new int[] { points_additional_cur_num + j + i * num_tetha, points_additional_cur_num + j + i * num_tetha + 1, vertex_bot_index });
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Triangola una circonferenza contenuta in un piano arbitrario
        /// </summary>
        public static void Triangulate_circ_faces(vec3 center, vec3 normal, float radius, float scale, ref List<vec3> normals_structure, ref List<vec3> points_additional, ref List<int> normals_map, ref List<int[]> triangulation_additional)
        {
            int num_sector = 20;
            // Rings sit at (i+1)·radius/n; radius 3 with scale 1 gives rings at 1, 2 and 3, so the
            // innermost ring lies away from the center and is fanned to it.
            int num_lay_rad = (int)Math.Max(2, radius / scale);
            float[] rad = new float[num_lay_rad];
            float[] angle = new float[num_sector];
            for (int i = 0; i < num_lay_rad; i++)
            {
                rad[i] = (i + 1) * radius / num_lay_rad;
            }
            for (int i = 0; i < num_sector; i++)
            {
                angle[i] = (float)(i * 2 * Math.PI / (num_sector - 1));
            }
            int normals_structure_cur_num = normals_structure.Count();
            int points_additional_cur_num = points_additional.Count();
            // The center and the given normal come first. points_additional_cur_num then holds the
            // center's index, points_bord holds the first ring's index, and every disc point maps
            // to that one normal.
            normals_map.Add(normals_structure_cur_num);
            normals_structure.Add(normal);
            points_additional.Add(center);
            points_additional_cur_num = points_additional.Count() - 1;
            int points_bord = points_additional.Count();
            vec3 near = new vec3(1, 0, 0);
            // When the normal is close to +X or -X, +Y is used so the in-plane axis is not degenerate.
            if (XglHelper.magnitude(near - normal) < 0.001 || XglHelper.magnitude(near + normal) < 0.001)
            {
                near = new vec3(0, 1, 0);
            }
            // The projection of near on the normal is removed, leaving an in-plane axis.
            vec3 x = glm.normalize(near - glm.dot(near, normal) * normal);
            vec3 y = glm.cross(x, normal);
            mat3 NF = new mat3(x, y, normal);
            // The center is expressed in NF coordinates, each ring point is placed around it at
            // the same third coordinate, and NF maps it back, so the disc lies in the x,y plane
            // through center.
            vec3 temp = glm.inverse(NF) * center;
            float coord_x = temp.x, coord_y = temp.y, coord_z = temp.z;

            for (int i = 0; i < num_lay_rad; i++)
            {
                for (int j = 0; j < num_sector; j++)
                {
                    float x1 = coord_x + rad[i] * (float)Math.Cos(angle[j]);
                    float y1 = coord_y + rad[i] * (float)Math.Sin(angle[j]);
                    points_additional.Add(NF * new vec3(x1, y1, coord_z));
                    normals_map.Add(normals_structure_cur_num);
                    if (j < num_sector - 1)
                    {
                        if (i < num_lay_rad - 1)
                        {
                            triangulation_additional.Add(new int[] { points_bord + j + i * num_sector, points_bord + j + i * num_sector + 1, points_bord + j + (i + 1) * num_sector });
                        }
                        // For the innermost ring this is false, and the else branch joins each
                        // sector to the center point.
                        if ((j + (i - 1) * num_sector + 1) > 0)
                        {
                            triangulation_additional.Add(new int[] { points_bord + j + i * num_sector, points_bord + j + i * num_sector + 1, points_bord + j + (i - 1) * num_sector + 1 });
                        }
                        else if (i == 0)
                        {
                            triangulation_additional.Add(new int[] { points_bord + j + i * num_sector, points_bord + j + i * num_sector + 1, points_additional_cur_num });
                        }
                    }
                }
            }
        }
    }
}
