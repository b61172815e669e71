/*
 * Reduces and orders the segments of one conductor, picked by C equal to the conductor's ID.
 * ReduceSegmentDivisions lowers each segment's dv_N toward the conductor's dv_Nref, starting with
 * the shortest segment by dv_L. SortSegmentsAlongConductor orders the segments from the start
 * point to the end point along the conductor's largest axis of extent. Both methods return an
 * empty list for a null conductor.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData;
using XGSLabData.db;

namespace A
{
    public static partial class Fragmentation
    {
        /// <summary>
        /// Decrements change the Segments objects themselves, so the caller's segments list sees
        /// the new dv_N values. The returned list holds the same objects, ordered by dv_L
        /// ascending.
        /// </summary>
        static List<XGSLabData.db.Segments> ReduceSegmentDivisions(ref List<XGSLabData.db.Segments> segments, XGSLabData.db.Conductors conductor)
        {
            List<XGSLabData.db.Segments> sorted;
            List<XGSLabData.db.Segments> conductorSegments;
            int total;

            sorted = new List<XGSLabData.db.Segments>();
            conductorSegments = new List<XGSLabData.db.Segments>();
            total = 0;
            
            if (conductor == null)
            {
                return conductorSegments;
            }

            conductorSegments = segments.Where(x => x.C == conductor.ID).ToList();
            total = conductorSegments.Sum(x => x.dv_N);
            sorted = conductorSegments.OrderBy(x => x.dv_L).ToList();

            // Each pass takes one division from every segment that has more than one, and never
            // takes a count below 1. For example, counts 3,2,1 with dv_Nref 4 give 2,2,1 (sum 5),
            // then 2,1,1 (sum 4), and the pass stops.
            while (total > conductor.dv_Nref && sorted.Where(x => x.dv_N > 1).Count() > 0)
            {
                foreach (XGSLabData.db.Segments segment in sorted)
                {
                    if (segment.dv_N > 1) segment.dv_N -= 1;
                    // Stops in the middle of a pass as soon as the sum equals dv_Nref.
                    if( conductorSegments.Sum(x => x.dv_N) == conductor.dv_Nref)
                    {
                        total = conductorSegments.Sum(x => x.dv_N);
                        break;
                    }
                }
            }
                
            return sorted;

        }

        static List<XGSLabData.db.Segments> SortSegmentsAlongConductor (List<XGSLabData.db.Segments> segments, XGSLabData.db.Conductors conductor)
        {
            List<XGSLabData.db.Segments> result;  
            List<XGSLabData.db.Segments> conductorSegments;

            double x, y, z;

            result = new List<XGSLabData.db.Segments>();              
            conductorSegments = new List<XGSLabData.db.Segments>();    
            
            if (conductor == null)
            {
                return result;
            }

            // The start-to-end vector picks the axis, and its sign picks ascending or descending
            // order.
            x = conductor.ly_Xe - conductor.ly_Xs;
            y = conductor.ly_Ye - conductor.ly_Ys;
            z = conductor.ly_Ze - conductor.ly_Zs;            

            conductorSegments = segments.Where(a => a.C == conductor.ID).ToList();

            // An X-Y tie in extent uses the X axis; other ties, including a zero-length conductor,
            // fall through to the Z axis.
            if (Math.Abs(x) >= Math.Abs(y) && Math.Abs(x) > Math.Abs(z))
            {
                if (x >= 0)
                {
                    // Sorts by segment midpoint, so a conductor pointing toward +X lists its
                    // segments from the start end outward.
                    result.AddRange(conductorSegments.OrderBy(a => a.sg_Xm));
                }
                else
                {
                    result.AddRange(conductorSegments.OrderByDescending(a => a.sg_Xm));                    
                }
            }else if(Math.Abs(y) > Math.Abs(x) && Math.Abs(y) > Math.Abs(z))
            {
                if (y >= 0)
                {
                    result.AddRange(conductorSegments.OrderBy(a => a.sg_Ym));                    
                }else
                {
                    result.AddRange(conductorSegments.OrderByDescending(a => a.sg_Ym));                    
                }
            }
            else
            {
                if (z >= 0)
                {
                    result.AddRange(conductorSegments.OrderBy(a => a.sg_Zm));
                }
                else
                {
                    result.AddRange(conductorSegments.OrderByDescending(a => a.sg_Zm));
                }
            }

            return result;

        }
    }
}
