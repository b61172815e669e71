/*
 * Flattens a triangle mesh into plain arrays and hands it to the native VTK_SOLRIVAN plotting
 * routines. PlotVTK sends points and triangles, and PlotVTK_normals also sends one normal per
 * entry of map. Both read lists in the layout the XglTriangulation routines build, with each vec3
 * spread into three doubles and each triangle into three ints.
 */
using GlmNet;
using SharpGL;
using SharpGL.SceneGraph;
using System;
using System.Collections.Generic;
using System.Linq;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes.HelpersAndGlobals
{
    public static class XglVTK
    {
        /// <summary>
        /// The arrays are pinned so their addresses stay fixed during the native call, and the
        /// counts passed are lengths divided by 3. If either list is empty, taking the address of
        /// element 0 throws IndexOutOfRangeException before anything is plotted.
        /// </summary>
        public static void PlotVTK(List<vec3> Points_additional, List<int[]> Triangulation_additional)
        {
            List<double> points = new List<double>();
            List<int> triangulas = new List<int>();
            for (int i = 0; i < Points_additional.Count(); i++)
            {
                points.Add(Points_additional[i].x);
                points.Add(Points_additional[i].y);
                points.Add(Points_additional[i].z);
            }

            for (int i = 0; i < Triangulation_additional.Count(); i++)
            {
                triangulas.Add(Triangulation_additional[i][0]);
                triangulas.Add(Triangulation_additional[i][1]);
                triangulas.Add(Triangulation_additional[i][2]);
            }

            double[] points_arr = points.ToArray();
            int[] triangulas_arr = triangulas.ToArray();

            unsafe
            {
                fixed (double* points_ptr = &points_arr[points_arr.GetLowerBound(0)])
                fixed (int* triangulas_ptr = &triangulas_arr[triangulas_arr.GetLowerBound(0)])
                {
                    VTK_SOLRIVAN.Plot_vtk(points_ptr, points_arr.GetLength(0) / 3, triangulas_ptr, triangulas_arr.GetLength(0) / 3);
                }
            }
        }

        public static void PlotVTK_normals(List<vec3> Points_additional, List<int[]> Triangulation_additional, List<vec3> normals, List<int> map)
        {
            List<double> points = new List<double>(), normals_temp = new List<double>();
            List<int> triangulas = new List<int>();
            for (int i = 0; i < Points_additional.Count(); i++)
            {
                points.Add(Points_additional[i].x);
                points.Add(Points_additional[i].y);
                points.Add(Points_additional[i].z);
            }

            for (int i = 0; i < Triangulation_additional.Count(); i++)
            {
                triangulas.Add(Triangulation_additional[i][0]);
                triangulas.Add(Triangulation_additional[i][1]);
                triangulas.Add(Triangulation_additional[i][2]);
            }

            // Normals are expanded through map, so normals[map[i]] becomes the i-th triple; map
            // {0, 0, 1} yields three triples, the first two equal. No normal count is passed, so
            // map is expected to have one entry per point.
            for (int i = 0; i < map.Count(); i++)
            {
                normals_temp.Add(normals[map[i]].x);
                normals_temp.Add(normals[map[i]].y);
                normals_temp.Add(normals[map[i]].z);
            }

            double[] points_arr = points.ToArray();
            int[] triangulas_arr = triangulas.ToArray();
            double[] normals_arr = normals_temp.ToArray();

            unsafe
            {
                fixed (double* points_ptr = &points_arr[points_arr.GetLowerBound(0)], normals_ptr = &normals_arr[normals_arr.GetLowerBound(0)])
                fixed (int* triangulas_ptr = &triangulas_arr[triangulas_arr.GetLowerBound(0)])
                {
                    // The normals pointer has to stay valid for the whole call; it is pinned in
                    // the same fixed statement as the points.
                    VTK_SOLRIVAN.Plot_vtk_normals(points_ptr, points_arr.GetLength(0) / 3, triangulas_ptr, triangulas_arr.GetLength(0) / 3, normals_ptr);
                }
            }
        }
    }
}
