/*
 * Groups per-shape mesh lists (vectors, integer maps, extra index arrays and per-point colors),
 * all created empty.
 */
using GlmNet;
using System.Collections.Generic;

namespace XglLibrary.Classes.General
{
    public class XglShapeDetails
    {
        //Mesh Information

        public List<vec3> normals_structure = new List<vec3>();

        public List<vec3> points_additional = new List<vec3>();
        public List<int> normals_map = new List<int>();
        public List<int[]> triangulation_additional = new List<int[]>();

        public List<XglColor> point_color = new List<XglColor>();

        public XglShapeDetails()
        {
        }

        /// <summary>
        /// Clear swaps in new lists instead of emptying the old ones, so code still holding a
        /// previous list keeps its contents.
        /// </summary>
        public void Clear()
        {
            this.normals_structure = new List<vec3>();
            this.points_additional = new List<vec3>();
            this.normals_map = new List<int>();
            this.triangulation_additional = new List<int[]>();
            this.point_color = new List<XglColor>();
        }
    }
}
