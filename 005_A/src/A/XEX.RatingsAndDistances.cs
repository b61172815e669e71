/*
 * Builds per-cell rating and field maps over a grid from line currents, and supplies the geometry,
 * interpolation and drawing helpers those maps use. The first O pairs each grid coordinate with
 * its lines, keeping both the line current and its difference from the field. It then picks one
 * entry per cell through the context predicates and rates it with the per-cell O, which calls the
 * curve-crossing solver O. The map-building O scans the inner grid with the solver AN to fill a
 * value map and track its extremes. The other helpers give point-to-line measures, an
 * expanding-radius line search, table interpolation, nearest-item lookup, bitmap filling and pens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals.Enums;
using System.Data;
using DevExpress.XtraEditors;
using PRIROBEXLibrary;
using ValvoZa.Classes;
using System.Xml.Linq;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Numerics;
using ValvoZa;
using XGSLabData.db;
using System.Drawing;
using System.Windows.Forms;
using XGSLabGlobals;
using PRIROBEXLibrary.Classes;
using Line = devDept.Eyeshot.Entities.Line;
using Point3D = devDept.Geometry.Point3D;
using Vector3D = devDept.Geometry.Vector3D;
using Segment3D = devDept.Geometry.Segment3D;

namespace A
{
    public static partial class XEX
    {
        /// <summary>
        /// Fills values and currents for each grid cell from the lines' currents. lineCurrents must
        /// be indexed like lines, and field must be indexed like the coordinates support.agq
        /// returns, because both are looked up by IndexOf. results is replaced by a new list. Any
        /// exception is logged through VL.O and ends the fill, and the cells already written stay
        /// in place.
        /// </summary>
        public static void O ( ValvoZa.Classes.Support.FD_AC_TSV support , ref double [ , ] values , ref Complex [ , ] currents , ref List < RC > results , SortedList < double , double > curve , List < Complex > lineCurrents , TCX settings , Standard standard , List < Limits > limits , List < URX > phases , List < JLX > lines , double target )
        {
            KLX context = new KLX ();
            context.tl = target;

            int [ , ] zones = support.IdZone;
            List < PRIROBEXLibrary.Classes.Matrix.CompactMatrix > field = support.Field;
            List < PRIROBEXLibrary.Classes.Matrix.CompactMatrixCoord > coords = support.agq ();

            double distance = 0d;
            double value = 0;
            results = new List < RC > ();

            int rows;
            int columns;

            Complex difference;

            List < RC > matching = new List < RC > ();
            List < RC > differences = new List < RC > ();
            List < RC > cell = new List < RC > ();
            List < RC > lowest = new List < RC > ();

            // tk is the root of the summed squares of VN and IN: VN 3 and IN 4 give 5. It is set
            // on the shared context before any predicate runs.
            context.tk = Math.Sqrt ( Math.Pow ( settings.VN , 2d ) + Math.Pow ( settings.IN , 2d ) );

            try
            {
                foreach ( var line in lines )
                {
                    // A fresh scope per line carries that line and the shared context into the
                    // coordinate predicate lineScope.O.
                    YLX lineScope = new YLX ();
                    lineScope.tt = context;

                    lineScope.ts = line;

                    foreach ( var coord in coords.Where ( lineScope.O ).ToList () )
                    {
                        // Each accepted coordinate yields two parallel entries. results keeps the
                        // line's own current and differences keeps that current minus the field
                        // value at the coordinate's index. Both are tagged with the clamped
                        // segment distance from NN and the line's UN.
                        difference = lineCurrents [ lines.IndexOf ( lineScope.ts ) ] - field [ coords.IndexOf ( coord ) ].Value;

                        distance = NN ( lineScope.ts.Start.X , lineScope.ts.Start.Y , lineScope.ts.End.X , lineScope.ts.End.Y , coord.Value [ 0 ] , coord.Value [ 1 ] );

                        results.Add( new RC ( new PRIROBEXLibrary.Classes.Matrix.CompactMatrix ( coord.Row , coord.Column , lineCurrents [ lines.IndexOf ( lineScope.ts ) ] ) , distance , lineScope.ts.UN ) );
                        differences.Add( new RC ( new PRIROBEXLibrary.Classes.Matrix.CompactMatrix ( coord.Row , coord.Column , difference ) , distance , lineScope.ts.UN ) );
                    }
                }

                rows = values.GetLength ( 0 );
                columns = values.GetLength ( 1 );

                // Both loops start at 1, so row 0 and column 0 of values and currents are never
                // written.
                HLX rowScope = new HLX ();
                for ( rowScope.tu = 1 ; rowScope.tu < rows ; rowScope.tu++ )
                {
                    MLX cellScope = new MLX ();
                    cellScope.tx = rowScope;
                    for ( cellScope.tw = 1 ; cellScope.tw < columns ; cellScope.tw++ )
                    {
                        cell = differences.Where ( rowScope.O ).ToList ();
                        cell = cell.Where ( cellScope.O ).ToList ();
                        if ( cell.Count > 0 )
                        {
                            // Each context field (tm, tn, FN) is assigned just before the next
                            // context predicate runs, so keep this order when editing.
                            matching = results.Where ( cellScope.AN ).ToList ();
                            context.tm = cell.Min ( item => e.sj.O ( item ) );
                            lowest = cell.Where ( context.O ).ToList ();
                            matching = matching.Where ( context.AN ).ToList ();
                            context.tn = lowest.Max ( item => e.sj.AN ( item ) );
                            var nearest = lowest.Where ( context.NN ).ToList ();
                            context.FN = matching.Max ( item => e.sj.NN ( item ) );
                            matching = matching.Where ( context.XN ).ToList ();
                            // Only the magnitude of the first nearest entry is rated, as a Complex
                            // with zero imaginary part. If nearest or matching is empty, the index
                            // throws and the catch ends the fill.
                            difference = (Complex)nearest[0].ValueAndCoord.Value.Magnitude;

                            value = O ( zones , curve , difference , settings.jy , standard , limits , phases , rowScope.tu , cellScope.tw );

                            values [ rowScope.tu , cellScope.tw ] = value;
                            currents [ rowScope.tu , cellScope.tw ] = matching [ 0 ].ValueAndCoord.Value;

                            // Entries used by this cell are removed from differences, so later
                            // cells filter a shorter list and cannot reuse them.
                            foreach ( RC item in cell )
                            {
                                differences.Remove ( item );
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                VL.O ( SIX.O ( 6012 ) , ex , null );
            }
        }

        /// <summary>
        /// Rates one cell. With several phases, the phase is the one that scope.O selects for this
        /// zone cell, and SingleOrDefault throws if more than one matches. For the listed
        /// standards, the threshold magnitude from solver O is the result in SWEEP_MODE.
        /// FIELD_MAGNITUDE returns the field magnitude for any standard. Any other selection
        /// returns 0. phases and limits must not be empty.
        /// </summary>
        public static double O ( int [ , ] zones , SortedList < double , double > curve , Complex field , bool covered , Standard standard , List < Limits > limits , List < URX > phases , int row , int column )
        {
            TLX scope = new TLX ();
            scope.ty = zones;

            scope.tz = row;
            scope.AN = column;

            double result = 0;
            Complex threshold = 0;

            URX phase;
            if ( phases.Count () > 1 )
            {
                phase = phases.SingleOrDefault ( scope.O );
            }
            else
            {
                phase = phases [ 0 ];
            }

            if ( standard == Standard.CEI0_17 || standard == Standard.MALTA_MODIFIED || standard == Standard.MALTA_ORIGINAL || standard == Standard.IEC62597 || standard == Standard.MIL_STD_461 )
            {
                if ( covered == true )
                {
                    threshold = O ( field , phase.cZaddtCov , curve );
                }
                else
                {
                    threshold = O ( field , phase.cZaddt , curve );
                }

                if ( limits [ 0 ].LimitsSelection == LimitsSelection.SWEEP_MODE )
                {
                    result = threshold.Magnitude;
                }

            }
            // This check sits outside the standards block, so FIELD_MAGNITUDE applies to every
            // standard.
            if ( limits [ 0 ].LimitsSelection == LimitsSelection.FIELD_MAGNITUDE )
            {
                result = field.Magnitude;
            }

            return result;
        }

        /// <summary>
        /// Fills map for the inner cells of field and returns {max, min} of the values written, or
        /// null when field is null. maxPosition must hold two entries and receives the x and y of
        /// the maximum from xCoords and yCoords. It uses the same standard and limits rules as the
        /// per-cell O, but with solver AN, the cZadds impedances and settings.jy as the covered
        /// flag.
        /// </summary>
        public static double [] O (
            ref double [ , ] map ,
            ref double [] maxPosition ,
            int [ , ] zones ,
            SortedList < double , double > curve ,
            Complex [ , ] field ,
            double [ , ] xCoords ,
            double [ , ] yCoords , 
            TCX settings , Standard standard , List < Limits > limits , List < URX > phases
            )
        {
            DLX rowScope = new DLX ();

            rowScope.O = zones;

            // When VN and IN are both at least 0.5, margin is 0 and the cell value comes from O
            // instead of AN. For a 10 by 10 field, lastRow is 8, so rows 2 to 7 are scanned with
            // margin 1 and rows 1 to 8 with margin 0.
            int margin = 1;
            double [] result = new double [ 2 ];

            // Any value above 1e-9 becomes a new maximum and any value below 1e9 a new minimum. If
            // no cell exceeds 1e-9, maxPosition keeps its old contents.
            double maxValue = 0.000000001;
            double minValue = 1000000000;
            double value = 0d;

            if ( field == null )
            {
                return null;
            }

            double fieldValue;
            Complex corrected;
            URX phase;

            int lastRow = field.GetLength ( 0 ) - 2;
            int lastColumn = field.GetLength ( 1 ) - 2;

            if ( settings.VN >= 0.5 && settings.IN >= 0.5 )
            {
                margin = 0;
            }

            rowScope.ua = 1 + margin;

            while ( rowScope.ua <= lastRow - margin )
            {
                AEX cellScope = new AEX ();
                cellScope.uc = rowScope;

                cellScope.ub = 1 + margin;
                while ( cellScope.ub <= lastColumn - margin )
                {
                    if ( settings.VN >= 0.5 && settings.IN >= 0.5 )
                    {
                        fieldValue = O ( field , settings.VN , settings.IN , rowScope.ua , cellScope.ub );
                    }
                    else
                    {
                        fieldValue = AN ( field , settings.VN , settings.IN , rowScope.ua , cellScope.ub );
                    }

                    if ( phases.Count () > 1 )
                    {
                        phase = phases.SingleOrDefault ( cellScope.O );
                    }
                    else
                    {
                        phase = phases [ 0 ];
                    }

                    if ( standard == Standard.CEI0_17 || standard == Standard.MALTA_MODIFIED || standard == Standard.MALTA_ORIGINAL || standard == Standard.IEC62597 || standard == Standard.MIL_STD_461 )
                    {
                        if ( settings.jy )
                        {
                            corrected = AN (
                            fieldValue ,
                            phase.cZaddsCov ,
                            curve
                            );
                        }
                        else
                        {
                            corrected = AN (
                            fieldValue ,
                            phase.cZadds ,
                            curve
                            );
                        }

                        if ( limits [ 0 ].LimitsSelection == LimitsSelection.SWEEP_MODE )
                        {
                            value = corrected.Magnitude;
                        }

                    }

                    if ( limits [ 0 ].LimitsSelection == LimitsSelection.FIELD_MAGNITUDE )
                    {
                        value = ( (Complex)fieldValue ).Magnitude;
                    }

                    // Because the test is <=, the last scanned cell among equal maxima sets
                    // maxPosition.
                    if ( maxValue <= value )
                    {
                        maxValue = value;

                        maxPosition [ 0 ] = xCoords [ rowScope.ua , cellScope.ub ];
                        maxPosition [ 1 ] = yCoords [ rowScope.ua , cellScope.ub ];
                    }
                    if ( minValue >= value )
                    {
                        minValue = value;
                    }

                    map [ rowScope.ua , cellScope.ub ] = value;
                    cellScope.ub++;
                }
                rowScope.ua++;
            }

            result [ 0 ] = maxValue;
            result [ 1 ] = minValue;

            return result;
        }

        /// <summary>
        /// Sets angle and sizes from the direction of x2,y2 relative to x1,y1. The X span is
        /// divided by scaleX and factor, and the Y span by scaleY and factor. x1&gt;=x2 with
        /// y1&lt;y2 gives 0; x1&gt;=x2 with y1&gt;=y2 gives -90; x1&lt;x2 with y1&lt;y2 gives 90;
        /// any other case gives 180. The ±90 cases swap the spans. Example: (10,0) to (4,6) with
        /// scaleX 2, scaleY 3 and factor 1 gives angle 0, sizeX 3 and sizeY 2.
        /// </summary>
        public static void O ( int x1 , int y1 , int x2 , int y2 , double scaleX , double scaleY , double factor , ref double angle , ref double sizeX , ref double sizeY )
        {
            if ( (double)x1 >= (double)x2 )
            {
                if ( (double)y1 < (double)y2 )
                {
                    angle = 0.0;
                    sizeX = Math.Abs ( ( (double)x1 - (double)x2 ) / scaleX / factor );
                    sizeY = Math.Abs ( ( (double)y1 - (double)y2 ) / scaleY / factor );
                    return;
                }
            }
            if ( (double)x1 >= (double)x2 && (double)y1 >= (double)y2 )
            {
                angle = -90.0;
                sizeY = Math.Abs ( ( (double)x1 - (double)x2 ) / scaleX / factor );
                sizeX = Math.Abs ( ( (double)y1 - (double)y2 ) / scaleY / factor );
                return;
            }
            if ( (double)x1 < (double)x2 && (double)y1 < (double)y2 )
            {
                angle = 90.0;
                sizeY = Math.Abs ( ( (double)x1 - (double)x2 ) / scaleX / factor );
                sizeX = Math.Abs ( ( (double)y1 - (double)y2 ) / scaleY / factor );
                return;
            }

            angle = 180.0;
            sizeX = Math.Abs ( ( (double)x1 - (double)x2 ) / scaleX / factor );
            sizeY = Math.Abs ( ( (double)y1 - (double)y2 ) / scaleY / factor );
        }

        /// <summary>
        /// The arguments are paired per axis (x1, x2, y1, y2, z1, z2), and length must be nonzero.
        /// Example: (0,0,0) to (3,4,0) with length 5 gives (0.6, 0.8, 0), with 5 kept alongside.
        /// </summary>
        public static DirectionVector O (
                double x1 ,
                double x2 ,
                double y1 ,
                double y2 ,
                double z1 ,
                double z2 ,
                double length
                )
        {
            return new DirectionVector ( ( x2 - x1 ) / length , ( y2 - y1 ) / length , ( z2 - z1 ) / length , length );
        }

        /// <summary>
        /// Distance from the point to the infinite line through both ends, using a*x + b*y + c = 0.
        /// Example: ends (0,0) and (4,0) with point (2,3) give a 0, b 4, c 0, so |12| / 4 = 3. A
        /// point beyond an end still gets its perpendicular distance.
        /// </summary>
        public static double O ( double x1 , double y1 , double x2 , double y2 , double px , double py )
        {
            double a = y1 - y2;
            double b = x2 - x1;
            double c = y2 * x1 - x2 * y1;

            // Ends closer than 0.01 on both axes are treated as one point. In that case the start
            // is passed to FieldGeometry.O together with the query point.
            if ( Math.Abs ( x2 - x1 ) > 0.01 || Math.Abs ( y2 - y1 ) > 0.01 )
            {
                return
                    Math.Abs ( a * px + b * py + c ) / Math.Sqrt ( Math.Pow ( a , 2d ) + Math.Pow ( b , 2d ) );
            }

            return
                FieldGeometry.O ( x1 , y1 , 0d ,
                    px , py , 0d );
        }

        /// <summary>
        /// limit is the hypotenuse of the segment length and the perpendicular distance. If both
        /// end values from FieldGeometry.O are below limit, the perpendicular distance is kept.
        /// Otherwise the start value is returned when it is smaller and the end value exceeds
        /// length, and the end value is returned in every other case.
        /// </summary>
        public static double AN (
                double x1 ,
                double y1 ,
                double x2 ,
                double y2 ,
                double px ,
                double py
                )
        {
            double a = y1 - y2;
            double b = x2 - x1;
            double c = y2 * x1 - x2 * y1;
            double length = FieldGeometry.O ( x1 , y1 , 0d ,
                        x2 , y2 , 0d );
            double lineDistance, toStart, toEnd, result;
            if ( Math.Abs ( x2 - x1 ) > 0.01 || Math.Abs ( y2 - y1 ) > 0.01 )
            {
                lineDistance = Math.Abs ( a * px + b * py + c ) / Math.Sqrt ( Math.Pow ( a , 2d ) + Math.Pow ( b , 2d ) );
                toStart = FieldGeometry.O ( px , py , 0d ,
                        x1 , y1 , 0d );
                toEnd = FieldGeometry.O ( px , py , 0d ,
                        x2 , y2 , 0d );
                double limit = Math.Sqrt ( Math.Pow ( length , 2d ) + Math.Pow ( lineDistance , 2d ) );
                if ( toEnd < limit && toStart < limit )
                {
                    result = lineDistance;
                }
                else if ( toStart < toEnd && toEnd > length )
                {
                    result = toStart;
                }
                else
                {
                    result = toEnd;
                }

                return
                    result;
            }

            return
                FieldGeometry.O ( x1 , y1 , 0d ,
                    px , py , 0d );
        }

        /// <summary>
        /// Clamped projection: projection is the dot product of (point − start) with the direction.
        /// A value &lt;= 0 measures to the start, a value &gt;= the squared length measures to the
        /// end, and anything between gives the perpendicular distance. Example: (0,0) to (4,0) with
        /// point (2,3) gives projection 8, between 0 and 16, so |−12| / 4 = 3. A zero-length
        /// segment gives projection 0 and never reaches the division.
        /// </summary>
        public static double NN (
                double x1 ,
                double y1 ,
                double x2 ,
                double y2 ,
                double px ,
                double py )
        {
            double result;
            double dx = x2 - x1;
            double dy = y2 - y1;
            double projection = ( px - x1 ) *
                            ( dx ) + ( py - y1 ) * ( dy );


            if ( projection <= 0.0 )
            {
                result = FieldGeometry.O ( px , py , 0.0 , x1 , y1 , 0d );
            }
            else
            {
                double squaredLength = dx * dx + dy * dy;

                if ( projection >= squaredLength )
                {
                    result = FieldGeometry.O ( px , py , 0.0 , x2 , y2 , 0.0 );
                }
                else
                {
                    result = Math.Abs ( ( dy ) * px - ( dx ) * py + x2 * y1 - y2 * x1 ) / Math.Sqrt ( squaredLength );
                }
            }

            return
                result;
        }

        /// <summary>
        /// The same clamping as NN, done in 3D on an Eyeshot Line. Comparing against the squared
        /// length avoids a square root, and only the interior case builds a Segment3D.
        /// </summary>
        public static double O ( Line line , Point3D point )
        {
            Vector3D toPoint = new Vector3D ( line.StartPoint , point );

            double result;
            Vector3D direction = new Vector3D ( line.StartPoint , line.EndPoint );
            double projection = Vector3D.Dot ( toPoint , direction );

            if ( projection <= 0.0 )
            {
                result = line.StartPoint.DistanceTo ( point );
            }
            else if ( projection >= Math.Pow ( line.Length () , 2d ) )
            {
                result = line.EndPoint.DistanceTo ( point );
            }
            else
            {
                Segment3D segment = new Segment3D ( line.StartPoint , line.EndPoint );
                result = point.DistanceTo ( segment );
            }

            return result;
        }

        public static float O ( Vector3 first , Vector3 second )
        {
            return first.X * second.X + first.Y * second.Y + first.Z * second.Z;
        }

        /// <summary>
        /// The length is computed in double before casting back to float, and a zero vector returns
        /// a zero vector instead of dividing.
        /// </summary>
        public static Vector3 O ( Vector3 vector )
        {
            double length = Math.Sqrt ( Math.Pow ( vector.X , 2d ) + Math.Pow ( vector.Y , 2d ) + Math.Pow ( vector.Z , 2d ) );

            if ( length == 0.0 )
            {
                return ( new Vector3 () );
            }

            return new Vector3 ( (float)( vector.X / length ) , (float)( vector.Y / length ) , (float)( vector.Z / length ) );
        }

        /// <summary>
        /// The same steps as NN, with projection and distances taken from X and Y only and Z fixed
        /// at 0 in the FieldGeometry.O calls.
        /// </summary>
        public static double AN (
                double x1 ,
                double y1 ,
                double z1 ,
                double x2 ,
                double y2 ,
                double z2 ,
                double px ,
                double py ,
                double pz )
        {
            double result;
            double dx = x2 - x1;
            double dy = y2 - y1;
            double projection = ( px - x1 ) *
                            ( dx ) + ( py - y1 ) * ( dy );

            if ( projection <= 0.0 )
            {
                result = FieldGeometry.O ( px , py , 0.0 , x1 , y1 , 0d );
            }
            else
            {
                var squaredLength = dx * dx + dy * dy;

                if ( projection >= squaredLength )
                {
                    result = FieldGeometry.O ( px , py , 0.0 , x2 , y2 , 0.0 );
                }
                else
                {
                    result = Math.Abs ( ( dy ) * px - ( dx ) * py + x2 * y1 - y2 * x1 ) / Math.Sqrt ( squaredLength );
                }
            }

            return result;
        }



        /// <summary>
        /// along is the scalar projection of (point − start) on the direction, so start + unit
        /// direction × along is the foot point. Example: (0,0,0) to (4,0,0) with point (1,2,0)
        /// gives along 1 and projection (1,0,0). When along is below 0 or above line.fa, projection
        /// becomes null and the smaller of the two end values is returned, with ties going to the
        /// end. The coordinates are narrowed to float.
        /// </summary>
        public static double O ( this JLX line , LLX point , out LLX projection )
        {
            Vector3 start = new Vector3 ( (float)line.Start.X , (float)line.Start.Y , (float)line.Start.Z );
            Vector3 end = new Vector3 ( (float)line.End.X , (float)line.End.Y , (float)line.End.Z );
            Vector3 target = new Vector3 ( (float)point.X , (float)point.Y , (float)point.Z );

            Vector3 direction = end - start;
            Vector3 toPoint = target - start;

            float along = XEX.O ( toPoint , direction ) / (float)Math.Sqrt ( Math.Pow ( direction.X , 2d ) + Math.Pow ( direction.Y , 2d ) + Math.Pow ( direction.Z , 2d ) );
            Vector3 offset = O ( direction ) * along;
            projection = new LLX ( ( offset.X + start.X ) , ( offset.Y + start.Y ) , ( offset.Z + start.Z ) );

            if ( along < 0.0 || along > line.fa )
            {
                projection = null;
                double toStart = FieldGeometry.O ( line.Start.X , line.Start.Y , line.Start.Z , point.X , point.Y , point.Z );
                double toEnd = FieldGeometry.O ( line.End.X , line.End.Y , line.End.Z , point.X , point.Y , point.Z );

                if ( toStart < toEnd )
                {
                    return toStart;
                }

                return
                    toEnd;
            }

            return FieldGeometry.O ( toPoint.X , toPoint.Y , toPoint.Z , offset.X , offset.Y , offset.Z );
        }

        /// <summary>
        /// Grows a search radius of max(5·step², minRadius), which is 5, 20 and 45 for steps 1 to
        /// 3. The search stops once the previous radius exceeds half the largest e.sj.O over lines
        /// plus tolerance. Lines that pass the scope predicates and fall within the radius are
        /// scored by NN. The closest line gives the returned current and sets isInside when its
        /// distance is within tolerance. The loop repeats only while nearest is empty. The result
        /// is 0 if nothing is found or an exception is logged.
        /// </summary>
        public static Complex O ( double x , double y , double z , double tolerance , double minRadius , List < Complex > lineCurrents , List < JLX > lines , ref bool isInside , ref List < JLX > nearest )
        {
            NEX scope = new NEX ();
            scope.ud = x;
            scope.ue = y;
            scope.uf = z;

            Complex current = 0;
            try
            {
                double distance;
                double minDistance = 100000000000d;
                scope.XN = 0.0d;
                double maxExtent = 0.0;

                List < JLX > candidates = new List < JLX > ();

                int index = 0;
                int step = 0;

                isInside = false;
                nearest = new List < JLX > ();

                List < double > distances = new List < double > ();

                maxExtent = lines.Max ( item => e.sj.O ( item ) );

                do
                {
                    step++;

                    if ( scope.XN > maxExtent / 2d + tolerance )
                    {
                        break;
                    }

                    scope.XN = Math.Max ( 5 * step * step , minRadius );

                    foreach ( var line in lines.Where ( scope.O ).ToList ().Where ( scope.AN ).ToList ().Where ( scope.NN ).ToList () )
                    {
                        if ( XEX.O ( new Line ( line.Start , line.End ) , new Point3D ( scope.ud , scope.ue , scope.uf ) ) < scope.XN )
                        {
                            distance = NN ( line.Start.X , line.Start.Y , line.End.X , line.End.Y , scope.ud , scope.ue );

                            candidates.Add ( line );

                            if ( distance < minDistance )
                            {
                                index = lines.IndexOf ( line );
                                current = lineCurrents [ index ];

                                if ( distance <= tolerance )
                                {
                                    isInside = true;
                                }
                                else
                                {
                                    isInside = false;
                                }
                            }
                            minDistance = Math.Min ( distance , minDistance );

                            distances.Add ( distance );
                        }
                    }

                    // distances and candidates grow in step, so the index of a distance is the
                    // index of its line.
                    foreach ( var sorted in distances.OrderBy ( item => e.sj.O ( item ) ).ToList () )
                    {
                        index = distances.IndexOf ( sorted );
                        nearest.Add ( candidates [ index ] );

                        // Checked after each add, so nearest holds at most three lines.
                        if ( nearest.Count > 2 )
                        {
                            break;
                        }
                    }
                }
                while ( nearest.Count == 0 );

                return current;
            }
            catch ( Exception ex )
            {
                VL.O ( SIX.O ( 6033 ) ,
                    ex ,
                    null
                    );


                return current;
            }
        }

        /// <summary>
        /// Picks the items entry with the smallest FieldGeometry.O value from (x,y,z), with the
        /// first entry winning ties. value gets magnitude V and angle XL.AN(PhiV). items must be
        /// non-empty, since First runs first. The bool result is false on every path.
        /// </summary>
        public static bool O ( ref Complex value , ref GPRItems item , double x , double y , double z , List < GPRItems > items , double tolerance )
        {
            bool result = false;
            double minDistance;
            minDistance = 100000000000;

            item = items.First ();

            if ( items != null )
            {

                foreach ( var candidate in items )
                {
                    var distance = FieldGeometry.O ( x , y , z , candidate.X , candidate.Y , candidate.Z );
                    if ( distance < minDistance )
                    {
                        minDistance = distance;
                        item = candidate;
                    }
                }
            }

            value = new Complex ( item.V * Math.Cos ( XL.AN ( item.PhiV ) ) , item.V * Math.Sin ( XL.AN ( item.PhiV ) ) );

            return result;
        }

        /// <summary>
        /// Covers the whole bitmap with color through a Graphics made from it. A null bitmap is
        /// left untouched.
        /// </summary>
        public static void O ( Graphics graphics , Bitmap bitmap , Color color )
        {
            SolidBrush brush = new SolidBrush ( color );

            if ( bitmap == null )
                return;
            graphics = Graphics.FromImage ( bitmap );
            graphics.FillRectangle ( brush , 0 , 0 , bitmap.Width , bitmap.Height );
        }

        /// <summary>
        /// Scans ascending keys k for a sign change of |current| − k(1 + 1/(factor·O(k))), where
        /// factor is 0.786 over the impedance magnitude. At the first change from &gt;=0 to &lt;=0,
        /// the root is interpolated linearly and given current's phase through current/|current|.
        /// Example: keys 1 and 2 with values 3 and −1 give 1 + 3·1/4 = 1.75. If there is no sign
        /// change, the result is 0.
        /// </summary>
        public static Complex O ( Complex current , Complex impedance , SortedList < double , double > curve )
        {
            Complex result = 0;
            double previous;
            double next;
            double factor = 0.786 / impedance.Magnitude;

            previous = current.Magnitude - curve.Keys [ 0 ] * ( 1d + 1d / ( factor * O ( curve.Keys [ 0 ] , curve ) ) );

            for ( int k = 1 ; k < curve.Count () ; k++ )
            {
                next = current.Magnitude - curve.Keys [ k ] * ( 1d + 1d / ( factor * O ( curve.Keys [ k ] , curve ) ) );

                if ( previous >= 0.0 )
                {
                    if ( next <= 0.0 )
                    {
                        result = ( curve.Keys [ k - 1 ] + previous * ( curve.Keys [ k ] - curve.Keys [ k - 1 ] ) / ( previous - next ) );

                        result =
                            ( result * current /
                            current.Magnitude );

                        break;
                    }
                }

                previous = next;
            }

            return result;
        }

        /// <summary>
        /// The same crossing search as O, using 1.074 in place of 0.786.
        /// </summary>
        public static Complex AN ( Complex current , Complex impedance , SortedList < double , double > curve )
        {
            Complex result = 0;
            double previous;
            double next;
            double factor = 1.074 / impedance.Magnitude;

            previous = current.Magnitude - curve.Keys [ 0 ] * ( 1d + 1d / ( factor * O ( curve.Keys [ 0 ] , curve ) ) );

            for ( int k = 1 ; k < curve.Count () ; k++ )
            {
                next = current.Magnitude - curve.Keys [ k ] * ( 1d + 1d / ( factor * O ( curve.Keys [ k ] , curve ) ) );

                if ( previous >= 0.0 && next <= 0.0 )
                {
                    result = ( curve.Keys [ k - 1 ] + previous * ( curve.Keys [ k ] - curve.Keys [ k - 1 ] ) / ( previous - next ) );

                    result =
                        ( result * current /
                        current.Magnitude );

                    break;
                }

                previous = next;
            }

            return result;
        }

        /// <summary>
        /// Linear interpolation through (x1,y1) and (x2,y2) at x; note the argument order. Example:
        /// (0,10) and (4,30) at x 1 give 15. x1 must differ from x2.
        /// </summary>
        public static double NN ( double x1 , double x2 , double x , double y1 , double y2 )
        {
            return y1 + ( y2 - y1 ) / ( x2 - x1 ) * ( x - x1 );
        }


        /// <summary>
        /// A negative key throws. A key at or below the first key returns the first value, and a
        /// key above the last key returns the last value. A key in between is interpolated.
        /// Example: {1:10, 3:30} at key 2 gives 10 + 20/2·1 = 20. table must not be empty.
        /// </summary>
        public static double O ( double key , SortedList < double , double > table )
        {
            double result = 0.0d;
            bool found = false;

            if ( key < 0 )
            {
                throw new Exception ( SIX.O ( 6062 ) );
            }

            for ( int i = 0 ; i < table.Count ; i++ )
            {
                if ( key <= table.Keys [ i ] )
                {
                    if ( i == 0 )
                    {
                        result = table.Values [ i ];
                        found = true;
                        break;
                    }
                    else
                    {
                        result = table.Values [ i - 1 ] + ( table.Values [ i ] - table.Values [ i - 1 ] ) / ( table.Keys [ i ] - table.Keys [ i - 1 ] ) * ( key - table.Keys [ i - 1 ] );
                        found = true;
                        break;
                    }
                }
            }

            if ( !found )
            {
                result = table.Values [ table.Count - 1 ];
            }

            return result;
        }

        /// <summary>
        /// The flags are taken in priority order. The indexed colour applies only when byIndex is
        /// set and every other style flag is clear; after that come arrow, buried, grey and dashed,
        /// and with no flag set the pen stays black. TEM and AMP modules then override the dash
        /// style by line centre Z. withEndCap adds the arrow cap whatever style was chosen.
        /// </summary>
        public static Pen O ( 
            ChartSettings palette , 

            JLX line ,

            XGSLabModule module ,  
            int colorCount ,

            bool byIndex ,
            bool isGrey ,
            bool isBuried ,
            bool isArrow ,
            bool isDashed ,
            bool withEndCap
            )
        {
            Pen pen = new Pen ( Color.Black );
            int colorIndex = 0;
            AdjustableArrowCap arrowCap = new AdjustableArrowCap ( 3f , 3f );

            if ( byIndex == true && isGrey == false && isBuried == false && isArrow == false && isDashed == false )
            {
                colorIndex = line.EN;

                // Indexes above colorCount wrap around: with colorCount 16, EN 20 gives 4, and EN
                // 32 gives 0, which becomes 15.
                if ( line.EN > colorCount )
                {
                    colorIndex = (int)Math.Truncate ( (double)line.EN / (double)colorCount );

                    colorIndex = line.EN - ( colorIndex * colorCount );

                    if ( colorIndex == 0 )
                    {
                        colorIndex = 15;
                    }
                }

                pen.Width = 1;
                pen.Color = palette.AN [ colorIndex ];
            }
            else if ( isArrow == true )
            {
                pen.Width = 1;
                pen.CustomEndCap = arrowCap;
                // fk takes precedence over fj; otherwise RN picks the palette colour.
                if ( line.fk == true )
                {
                    pen.Color = Color.Red;
                }
                else if ( line.fj == true )
                {
                    pen.Color = Color.Orange;
                }
                else
                {
                    pen.Color = palette.AN [ line.RN ];
                }
            }
            else if ( isBuried == true )
            {

                pen.Width = 1;

                // The −0.01 threshold keeps lines at Z 0 with palette entry 20 instead of 19.
                if ( line.Centre.Z < -0.01 )
                {
                    pen.Color = palette.NN [ 19 ];

                    pen.DashStyle = DashStyle.Solid;
                }
                else
                {
                    pen.Color = palette.NN [ 20 ];
                    pen.DashStyle = DashStyle.Solid;
                }
            }
            else if ( isGrey == true )
            {
                pen.DashStyle = DashStyle.Solid;
                pen.Color = Color.Gray;
            }
            else if ( isDashed == true )
            {
                // Dashes of 5 with gaps of 25, scaled by pen width, in a mid grey.
                float [] pattern = new float [] { 5 , 25 };
                pen.DashStyle = DashStyle.Dash;
                pen.DashPattern = pattern;
                pen.Color = Color.FromArgb ( 118 , 118 , 118 );
            }

            if ( module == XGSLabModule.TEM || module == XGSLabModule.AMP )
            {
                if ( line.Centre.Z > 0 )
                {
                    pen.DashStyle = DashStyle.Dash;
                }
                else
                {
                    pen.DashStyle = DashStyle.Solid;
                }
            }

            if ( withEndCap == true )
            {
                pen.CustomEndCap = arrowCap;
            }

            return
                pen;
        }
    }
}
