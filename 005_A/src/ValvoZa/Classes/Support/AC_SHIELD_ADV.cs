/*
 * Holds mesh, building, soil and feasibility arrays as public fields alongside a model viewer, and
 * moves point data to and from text files. SavePointsAsOBJ writes each point with its normal as
 * one comma-separated line. ReadLCA_OBJ_AS_ACFile fills ActivePointsLPS from a marked vertex block
 * and resets points, point_normals and the feasibility arrays to one entry each. AN always throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;


namespace ValvoZa.Classes.Support
{
    [Serializable]
    public class AC_SHIELD_ADV
    {
        public ulong[,] tri;
        public float[,] points;
        public float[,] point_normals;

        public float[] buildings_nodes;
        public int[] buildings_tri;
        public float[] buildings_normal;
        public int[] normals_map;

        public float[] degree_infeasibility;
        public float[] feasibility_dist;

        public int[,] tri_soil;
        public float[,] nodes_soil;
        public float[,] centers;

        public float[,] ActivePointsLPS;

        public List<Color> colors_from_solids;

        public AC_SHIELD_ADV()
        {
            // Each instance gets its own ModelViewer; the array fields stay null until they are
            // assigned or filled by a reader.
            Viewer = new XglCommons.Classes.ModelViewer();
        }

        public XglCommons.Classes.ModelViewer Viewer { get; set; }

        /// <summary>
        /// Writes one line per point with x,y,z followed by the normal's x,y,z, using the invariant
        /// culture's number format. point_normals needs at least as many rows as points.
        /// </summary>
        public void SavePointsAsOBJ(String filepath = "")
        {
            // An empty path, including the default argument, is replaced by a fixed file in a temp
            // folder.
            if (filepath == "")
                filepath = "C:\\TEMP\\ACfile.obj";

            // StreamWriter replaces any existing file, and the using block closes it even if a row
            // throws.
            using (StreamWriter output = new StreamWriter(filepath))
            {
                String a;

                for (int i = 0; i < points.GetLength(0); i++)
                {
                    // Invariant culture keeps '.' as the decimal mark, so the ',' separators stay
                    // unambiguous: point (1.5,2,3) with normal (0,0,1) gives 1.5,2,3,0,0,1.
                    a = points[i, 0].ToString(CultureInfo.InvariantCulture) + "," + points[i, 1].ToString(CultureInfo.InvariantCulture) + "," + points[i, 2].ToString(CultureInfo.InvariantCulture) + ",";
                    String aN = point_normals[i, 0].ToString(CultureInfo.InvariantCulture) + "," + point_normals[i, 1].ToString(CultureInfo.InvariantCulture) + "," + point_normals[i, 2].ToString(CultureInfo.InvariantCulture);
                    output.WriteLine(a + aN);
                }
            }

        }


        public void ReadLCA_OBJ_AS_ACFile(String file)
        {
            List<(float, float, float)> vertices = new List<(float, float, float)>();

            // Only lines between the two marker comments are read. Without the first marker
            // nothing is read; without the second, reading runs to the end of the file.
            bool inVertexBlock = false;

            foreach (var rawLine in File.ReadLines(file))
            {
                if (!inVertexBlock)
                {
                    if (rawLine.TrimStart().StartsWith("# List of geometric vertices"))
                    {
                        inVertexBlock = true;
                    }
                    continue;
                }

                // 2) sortie se finisce la sezione
                if (rawLine.TrimStart().StartsWith("# Parameter space vertices"))
                    break;

                // 3) skip eventuali linee vuote
                var tokens = rawLine.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Only lines with exactly three tokens count, so 'v 1 2 3', which has four tokens,
                // is skipped.
                if (tokens.Length != 3)
                    continue;

                // 4) prova a fare il parse dei tre float
                if (float.TryParse(tokens[0],
                                   NumberStyles.Float,
                                   CultureInfo.InvariantCulture,
                                   out var x)
                 && float.TryParse(tokens[1],
                                   NumberStyles.Float,
                                   CultureInfo.InvariantCulture,
                                   out var y)
                 && float.TryParse(tokens[2],
                                   NumberStyles.Float,
                                   CultureInfo.InvariantCulture,
                                   out var z))
                {
                    vertices.Add((x, y, z));
                }
                // else: ignora qualsiasi linea malformata
            }

            // 5) converti in array 2-dim
            ActivePointsLPS = new float[vertices.Count, 3];
            // Rows follow file order; with no vertices the array is 0 by 3 and this loop does
            // nothing.
            int idx = 0;
            foreach (var v in vertices)
            {
                ActivePointsLPS[idx, 0] = v.Item1;
                ActivePointsLPS[idx, 1] = v.Item2;
                ActivePointsLPS[idx, 2] = v.Item3;
                idx++;
            }
            // points becomes the single row (1,1,1), and point_normals refers to that same array,
            // so a change to either shows in both.
            points = new float[1, 3];
            points[0, 0] = 1;
            points[0, 1] =1;
            points[0, 2] = 1;

            point_normals = points;
            
            // Both feasibility arrays become single zero entries.
            feasibility_dist = new float[1];
            degree_infeasibility = new float[1];
        }

        /// <summary>Reads an interconnection results file (MainWindow.OpenProject's import of the interconnection studies' .o2p/.o2d results) into the model.</summary>
        public void AN(String file)
        {
            // The interconnection results' file format is in no file (ReadLCA_OBJ_AS_ACFile reads OBJ vertices only).
            throw new NotSupportedException("AC_SHIELD_ADV.AN(file): the interconnection results' file format is in no file.");
        }
    }
}
