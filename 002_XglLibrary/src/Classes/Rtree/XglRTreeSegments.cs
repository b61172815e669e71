/*
 * Builds a native R-tree over 3D line segments, one segment per XglLine tagged with the line's ID,
 * and queries it with points to find the nearest lines. CreateTree fills three arrays and pins
 * them, RTCreate passes their addresses to the native library, and the returned handle is kept in
 * _handle for every later call. Search runs a k-nearest query per point through RTSearch, keeps
 * the closest point for each line ID, then sorts by distance. Release frees the pins and the
 * native tree, so CreateTree must come before Search and Release must come last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes.Rtree
{
    /// <summary>
    /// One hit: the line ID, its distance to the query point, and which query point produced it.
    /// </summary>
    public class XglRTreeSearchItem
    {
        public int IDLine { get; set; }
        public float Distance { get; set; }
        public int PointIndex { get; set; }
        public GlmNet.vec3 Point { get; set; }
        public float D1 { get; set; }
        public float D2 { get; set; }
        public float D3 { get; set; }
        public XglRTreeSearchItem() { }
        public XglRTreeSearchItem(int iDLine, float distance, int pointIndex)
        {
            IDLine = iDLine;
            Distance = distance;
            PointIndex = pointIndex;
        }
        /// <summary>
        /// Returns the smallest of D1, D2 and D3, e.g. D1=4, D2=1.5, D3=2 gives 1.5.
        /// </summary>
        public float MinD()
        {
            float o = D1;
            if (D2 < o) o = D2;
            if (D3 < o) o = D3;
            return o;
        }
    }
    public class XglRTreeSegments : IDisposable
    {
        // Dll and API exports
        [DllImport("xgs_boost.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static unsafe extern void* Rtree_segments(IntPtr inlet_segments_start, IntPtr inlet_segments_end, IntPtr belongings, int num_segments);
        [DllImport("xgs_boost.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static unsafe extern int Rtree_segments_find_radius(IntPtr query_point, IntPtr query_dists, IntPtr belonging, double radius, int limit_obj, void* rtree);
        /// <summary>
        /// RTSearch passes arrays of length num_segments and reads that many distances and line IDs
        /// back from query_dists and belonging.
        /// </summary>
        [DllImport("xgs_boost.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static unsafe extern void* Rtree_segments_find_knn(double* query_point, double* query_dists, int* belonging, int num_segments, void* rtree);
        [DllImport("xgs_boost.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static unsafe extern int Rtree_segments_add(IntPtr inlet_segments_start, IntPtr inlet_segments_end, IntPtr belongings, int num_segments, void* rtree);
        [DllImport("xgs_boost.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static unsafe extern int Rtree_segments_remove(IntPtr inlet_segments_start, IntPtr inlet_segments_end, IntPtr belongings, int num_segments, void* rtree);
        [DllImport("xgs_boost.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static unsafe extern void Rtree_release(void* rtree);
        // end

        private GCHandle _hdl_s;
        /// <summary>
        /// The three handles stay allocated until Release, so the arrays keep fixed addresses for
        /// every call that passes Ptrs, Ptre or Ptri.
        /// </summary>
        private GCHandle _hdl_e;
        private GCHandle _hdl_i;
        private unsafe void* _handle;
        /// <summary>
        /// Set only by RTCreate; Dispose calls Release only when it is true.
        /// </summary>
        bool _init = false;
        double[] _start_pts, _end_pts;
        int[] _ids;
        /// <summary>
        /// GCHandle.AddrOfPinnedObject throws if the handle was never allocated, so these are
        /// usable only after CreateTree.
        /// </summary>
        private IntPtr Ptrs { get { return _hdl_s.AddrOfPinnedObject(); } }
        private IntPtr Ptre { get { return _hdl_e.AddrOfPinnedObject(); } }
        private IntPtr Ptri { get { return _hdl_i.AddrOfPinnedObject(); } }
        public XglRTreeSegments(bool enable = true) { }
        ~XglRTreeSegments() { Dispose(); }
        public void Dispose() { if (_init) Release(); }
        /// <summary>
        /// Frees the pins before releasing the native tree; any exception is caught and dropped, in
        /// which case _init can stay true.
        /// </summary>
        public unsafe void Release()
        {
            try
            {
                if (_hdl_s.IsAllocated) _hdl_s.Free();
                if (_hdl_e.IsAllocated) _hdl_e.Free();
                if (_hdl_i.IsAllocated) _hdl_i.Free();
                Rtree_release(_handle); _init = false;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// create rtree
        /// </summary>
        public void CreateTree(List<XglLine> lines)
        {
            // Number of segments each line is split into; with 1, only the last-segment branch
            // runs and each segment is exactly Ps to Pe.
            int segments_percentile = 1;
            // Layout is x, y, z per segment, so segment k occupies indices 3k to 3k+2 and its ID
            // sits at _ids[k].
            _start_pts = new double[lines.Count * segments_percentile * 3]; 
            _end_pts = new double[lines.Count * segments_percentile * 3];
            _ids = new int[lines.Count * segments_percentile];
            _hdl_s = GCHandle.Alloc(_start_pts, GCHandleType.Pinned);
            _hdl_e = GCHandle.Alloc(_end_pts, GCHandleType.Pinned);
            _hdl_i = GCHandle.Alloc(_ids, GCHandleType.Pinned);

            int c = 0;
            int c3 = 0;

            for (int i = 0; i < lines.Count; i++)
            {
                // With a value of 3 and a line of length 9, seglen is 3 and the segments start at
                // 0, 3 and 6 along the unit vector.
                float seglen = (float)lines[i].Length / segments_percentile;
                var uv = XglHelper.UnitVector(lines[i]).Vec3();
                var start_p = lines[i].Ps.Vec3();
                var end_p = lines[i].Pe.Vec3();
                var seg_start_p = start_p;
                for (int seg_i = 0; seg_i < segments_percentile; seg_i++)
                {
                    GlmNet.vec3 seg_ps_i = default;
                    GlmNet.vec3 seg_pe_i = default;
                    // The last segment ends at end_p itself rather than at a stepped point, so
                    // rounding in uv * seglen cannot move the line's end.
                    if (seg_i == segments_percentile - 1)
                    {
                        seg_ps_i = seg_start_p;
                        seg_pe_i = end_p;
                    }
                    else if (seg_i == 0)
                    {
                        seg_ps_i = start_p;
                        seg_pe_i = seg_ps_i + uv * (seglen);
                    }
                    else
                    {
                        seg_ps_i = seg_start_p;
                        seg_pe_i = seg_start_p + uv * seglen;
                    }
                    // c counts segments and c3 counts coordinates; both advance once per segment,
                    // c3 by three.
                    _ids[c++] = lines[i].ID;
                    _start_pts[c3] = seg_ps_i.x;
                    _end_pts[c3++] = seg_pe_i.x;
                    _start_pts[c3] = seg_ps_i.y;
                    _end_pts[c3++] = seg_pe_i.y;
                    _start_pts[c3] = seg_ps_i.z;
                    _end_pts[c3++] = seg_pe_i.z;
                    // Chains segments so each one starts where the previous ended.
                    seg_start_p = seg_pe_i;
                }
            }

            RTCreate(_start_pts, _end_pts, _ids);
        }
        /// <summary>
        /// mindist is the smallest distance among the at most size sorted results, taken before the
        /// threshold filter, and stays float.MaxValue when no point has a hit.
        /// </summary>
        public List<XglRTreeSearchItem> Search(List<XglPoint3D> points, int size, double threshold, bool useThreshold, out float mindist)
        {
            var returns = new List<XglRTreeSearchItem>();
            var flatsearch_r = new List<XglRTreeSearchItem>();
            mindist = float.MaxValue;
            double[] pt_0 = new double[3];
            int cnt = 0;
            foreach (var pt in points)
            {
                pt_0[0] = pt.X;
                pt_0[1] = pt.Y;
                pt_0[2] = pt.Z;
                // cnt is the point's index in points and is recorded as PointIndex.
                var searchRes = RTSearch(pt_0, size, cnt);
                // A point with no hit is skipped; hits from the other points are kept.
                if (searchRes.Count == 0)
                {
                    cnt++;
                    continue;
                }
                // Only the first entry of RTSearch's list counts for each point; for every line ID
                // the point with the smallest distance is kept.
                var e = flatsearch_r.FirstOrDefault(i => i.IDLine == searchRes[0].IDLine);
                if (e == null)
                {
                    var f = new XglRTreeSearchItem() { IDLine = searchRes[0].IDLine, Distance = searchRes[0].Distance, PointIndex = cnt, Point = new GlmNet.vec3(pt.X, pt.Y, pt.Z) };
                    flatsearch_r.Add(f);
                }
                else if (e.Distance > searchRes[0].Distance)
                {
                    e.Distance = searchRes[0].Distance;
                    e.PointIndex = cnt;
                    e.Point = new GlmNet.vec3(pt.X, pt.Y, pt.Z);
                }
                cnt++;
            }
            var srt = flatsearch_r.OrderBy(x => x.Distance).ToList();

            // E.g. size 2 with sorted distances 0.5, 1.2 and 3.0 and threshold 1.0 gives mindist
            // 0.5 and returns only the 0.5 item.
            for (int xl = 0; xl < size; xl++)
            {
                if (srt.Count > xl)
                {

                    if (srt[xl].Distance < mindist) mindist = srt[xl].Distance;
                    if (useThreshold)
                    {
                        if (srt[xl].Distance <= threshold)
                            returns.Add(srt[xl]);
                    }
                    else
                        returns.Add(srt[xl]);
                }
            }

            return returns;
        }
        // Private Utils
        private unsafe void RTCreate(double[] start_pts, double[] end_pts, int[] ids)
        {
            // The segment count comes from ids.Length, which matches the pinned arrays built in
            // CreateTree.
            _handle = Rtree_segments(Ptrs, Ptre, Ptri, ids.Length);
            _init = true;
        }
        private unsafe void RTAppend(double[] start_pts, double[] end_pts, int[] ids, int size)
        {
            Rtree_segments_add(Ptrs, Ptre, Ptri, size, _handle);
        }
        private unsafe void RTRemove(double[] start_pts, double[] end_pts, int[] ids, int size)
        {
            Rtree_segments_remove(Ptrs, Ptre, Ptri, size, _handle);
        }
        /// <summary>
        /// size must be at least 1; with 0, &amp;d[0] throws IndexOutOfRangeException.
        /// </summary>
        private unsafe List<XglRTreeSearchItem> RTSearch(double[] pt, int size, int ptindex)
        {
            var returns = new List<XglRTreeSearchItem>();
            double[] d = new double[size];
            int[] belonging = new int[size];
            // The fixed block pins pt, d and belonging only for the duration of the native call.
            fixed (double* pt_p = &pt[0], d_p = &d[0]) fixed (int* belong_p = &belonging[0])
                {
                    Rtree_segments_find_knn(pt_p, d_p, belong_p, size, _handle);
                }
            if (size == 1)
            {
                // An ID of 0 is treated as an empty slot, and IDs not present in _ids are dropped.
                if (belonging[0] != 0 && _ids.Contains(belonging[0]))
                    returns.Add(new XglRTreeSearchItem(belonging[0], (float)d[0], ptindex));
            }
            else
            {
                for (int i = 0; i < size; i++)
                {
                    if (belonging[i] != 0 && _ids.Contains(belonging[i]))
                    {
                        // If the same line ID comes back from several segments, only its first
                        // entry in belonging is kept.
                        if (!returns.Any(x => x.IDLine == belonging[i]))
                        {
                            returns.Add(new XglRTreeSearchItem(belonging[i], (float)d[i], ptindex));
                        }
                    }
                }
            }

            return returns;
        }
    }
}
