/*
 * Finds pairs of straight segments that come within tolerance of each other and cuts them at the
 * point where they meet, so that both end up with a shared end point there. Method O walks every
 * outer/inner pair and either splits one or both segments, or moves their nearest ends onto that
 * point. It then removes segments left shorter than tolerance and pulls neighbouring ends onto
 * each removed segment's midpoint. Unless inMemoryOnly is set, it then rewrites every affected
 * conductor's segment rows and renumbers idx across all segments. targetSegments is changed in
 * place throughout, and pieces created by a split are appended to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace A
{
    public static partial class Fragmentation
    {
        // 계통을 확장해 줌
        public static void O(XGSLabData.db.GsDataEntities context, List<XGSLabData.db.Conductors> conductors, List<XGSLabData.db.Segments> targetSegments, List<XGSLabData.db.Segments> sourceSegments, double tolerance, bool compareMaterials, int lastIdx, double segmentSize, bool inMemoryOnly = false, BackgroundWorker worker = null)
        {
            // These working variables are declared once, outside both loops, so each keeps its
            // last value from one pair to the next until it is reassigned.
            string outerMaterialType = "";
            string innerMaterialType = "";
            new GJX();
            // Midpoints of the segments removed near the end are kept here so that the ends of
            // other segments can be pulled onto them afterwards.
            List<LLX> removedCentres = new List<LLX>();
            DirectionVector outerVector = new DirectionVector();
            DirectionVector innerVector = new DirectionVector();
            JLX link = new JLX();
            double outerStep = (double)0.0;
            double innerStep = (double)0.0;
            double outerStartDist = (double)0.0;
            double outerEndDist = (double)0.0;
            double innerStartDist = (double)0.0;
            double innerEndDist = (double)0.0;
            double startDist = (double)0.0;
            double endDist = (double)0.0;

            // Local holds only the entities the context already tracks, and ToList takes a
            // snapshot of them, so none of these lookups queries the database.
            var libraryMaterials = context.LibMaterials.Local.ToList();
            var linkedCond = context.LibConductors.Local.ToList();
            var linkedLine = context.LibLines.Local.ToList();
            var linkedCab = context.LibCables.Local.ToList();
            var linkedSC = context.LibSC.Local.ToList();
            var linkedMaterials = context.LibMaterials.Local.ToList();

            // Starts as true, but it is always overwritten by CheckDifferentEarthGrid before any
            // split test reads it.
            bool canSplit = true;

            try
            {
                if (!inMemoryOnly)
                {
                    // Turning off automatic change detection spares Entity Framework a full scan
                    // on each Local access and Add during the bulk edits below. The explicit
                    // DetectChanges calls further down make up for it, and the finally block turns
                    // it back on.
                    context.Configuration.AutoDetectChangesEnabled = false;
                }

                if (worker != null)
                {
                    if (worker.CancellationPending == true)
                    {
                        return;
                    }
                }

                // 도체 교차되는 곳을 찾음
                // Outer 도체마다 순회
                for (int i = 0; i < targetSegments.Count; i++)
                {
                    XGSLabData.db.Segments outer = targetSegments[i];
                    // The element length is taken from the segment's length and division count
                    // before any split, so both pieces are re-divided with the parent's element
                    // size. For example, ly_L 10 and dv_N 4 give a step of 2.4975. A piece of
                    // length 5 then gets floor(2.002) = 2 elements rather than 1. The 0.999 factor
                    // keeps exact multiples from flooring down.
                    outerStep = outer.ly_L / outer.dv_N * 0.999;

                    if (worker != null)
                    {
                        if (worker.CancellationPending == true)
                        {
                            return;
                        }
                    }

                    // Inner 도체마다 순회
                    for (int j = i + 1; j < sourceSegments.Count; j++)
                    {
                        if (worker != null)
                        {
                            if (worker.CancellationPending == true)
                            {
                                return;
                            }
                        }

                        XGSLabData.db.Segments inner = sourceSegments[j];
                        // The inner step is fixed from the inner segment's current length and
                        // count, just as outerStep is for the outer segment.
                        innerStep = inner.ly_L / inner.dv_N * 0.999;

                        // 특정 원소와 동일하면 넘어간다.
                        if (inner.idx != outer.idx)
                        {
                            // 두 도체의 중점 거리가 두 도체 길이 합의 반을 넘는다면 거리 계산이 의미가 없음.
                            if (Fragmentation.AN(outer, inner) < (outer.ly_L + inner.ly_L) / 2)
                            {
                                // Item1 of the tuple that Fragmentation.O returns for the two
                                // segment lines must exceed HFXCalc.NX before the pair is examined
                                // further.
                                if (Fragmentation.O(new JLX(outer.ly_Xs, outer.ly_Ys, outer.ly_Zs, outer.ly_Xe, outer.ly_Ye, outer.ly_Ze),
                                        new JLX(inner.ly_Xs, inner.ly_Ys, inner.ly_Zs, inner.ly_Xe, inner.ly_Ye, inner.ly_Ze)).Item1 > HFXCalc.NX)
                                {
                                    outerVector = VectorFromConductor(outer);
                                    innerVector = VectorFromConductor(inner);

                                    if (
                                        Math.Abs(outerVector.X - innerVector.X) > HFXCalc.NX ||
                                        Math.Abs(outerVector.Y - innerVector.Y) > HFXCalc.NX ||
                                        Math.Abs(outerVector.Z - innerVector.Z) > HFXCalc.NX ||
                                        Math.Abs(outerVector.X + innerVector.X) > HFXCalc.NX ||
                                        Math.Abs(outerVector.Y + innerVector.Y) > HFXCalc.NX ||
                                        Math.Abs(outerVector.Z + innerVector.Z) > HFXCalc.NX)
                                    {
                                        // link holds the result for the two direction vectors and
                                        // start points. Below, link.fa is compared with tolerance,
                                        // link.Start and link.End are checked against the two
                                        // segments, and link.Centre serves as the cut point.
                                        link = XEX.O(outerVector, innerVector,
                                        new LLX(outer.ly_Xs, outer.ly_Ys, outer.ly_Zs),
                                        new LLX(inner.ly_Xs, inner.ly_Ys, inner.ly_Zs)
                                        );

                                        // outerLink and innerLink are built only so that their
                                        // Cond1 and Cond2 descriptions can be looked up in the
                                        // material library below.
                                        XGSLabData.Classes.Support.LinkProperties outerLink = new XGSLabData.Classes.Support.LinkProperties(
                                            outer.IdCondType,
                                            outer.IdCond,
                                            linkedCond,
                                            linkedCab,
                                            linkedLine,
                                            linkedSC,
                                            linkedMaterials,
                                            "",
                                            0);

                                        XGSLabData.Classes.Support.LinkProperties innerLink = new XGSLabData.Classes.Support.LinkProperties(
                                            inner.IdCondType,
                                            inner.IdCond,
                                            linkedCond,
                                            linkedCab,
                                            linkedLine,
                                            linkedSC,
                                            linkedMaterials,
                                            "",
                                            0);

                                        // 원본 파일에서 도체 타입을 가져오는게 목적
                                        XGSLabData.db.LibMaterials material =
                                            libraryMaterials.SingleOrDefault(m => m.Description == outerLink.Cond1) ??
                                            libraryMaterials.SingleOrDefault(m => m.Description == outerLink.Cond2) ??
                                            libraryMaterials.SingleOrDefault(m => m.Description == FX.gN.GN);

                                        // When no material matches, outerMaterialType keeps the
                                        // value it had for an earlier pair.
                                        if (material != null)
                                        {
                                            outerMaterialType = material.Type;
                                        }

                                        XGSLabData.db.LibMaterials secondaryMaterial =
                                            libraryMaterials.SingleOrDefault(m => m.Description == innerLink.Cond1) ??
                                            libraryMaterials.SingleOrDefault(m => m.Description == innerLink.Cond2) ??
                                            libraryMaterials.SingleOrDefault(m => m.Description == FX.gN.aN);

                                        if (secondaryMaterial != null)
                                        {
                                            innerMaterialType = secondaryMaterial.Type;
                                        }

                                        // 계통 확장 (파일 분할)
                                        if (link.fa < tolerance)
                                        {
                                            // A split is considered only when link.Start passes
                                            // the XEX.O check against the outer segment and
                                            // link.End passes it against the inner segment, both
                                            // with the same tolerance.
                                            if (XEX.O(link.Start, outer.ly_Xs, outer.ly_Ys, outer.ly_Zs, outer.ly_Xe, outer.ly_Ye, outer.ly_Ze, outerVector, tolerance))
                                            {
                                                if (XEX.O(link.End, inner.ly_Xs, inner.ly_Ys, inner.ly_Zs, inner.ly_Xe, inner.ly_Ye, inner.ly_Ze, innerVector, tolerance))
                                                {
                                                    // These four distances from link.Centre to each end
                                                    // of the two segments decide between three cases:
                                                    // split both, split one and snap the other, or snap
                                                    // both.
                                                    outerStartDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, outer.ly_Xs, outer.ly_Ys, outer.ly_Zs);
                                                    outerEndDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, outer.ly_Xe, outer.ly_Ye, outer.ly_Ze);

                                                    innerStartDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, inner.ly_Xs, inner.ly_Ys, inner.ly_Zs);
                                                    innerEndDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, inner.ly_Xe, inner.ly_Ye, inner.ly_Ze);

                                                    canSplit = Fragmentation.CheckDifferentEarthGrid(compareMaterials, outerMaterialType, innerMaterialType);

                                                    // 대상도체, 내부도체 둘 다 거리가 FN보다 클 때
                                                    if (outerStartDist > tolerance && outerEndDist > tolerance && innerStartDist > tolerance && innerEndDist > tolerance && canSplit)
                                                    {
                                                        XGSLabData.db.Segments outerPart = PRIROBEXLibrary.Classes.EntityHelper.Clone<XGSLabData.db.Segments>(outer);
                                                        // lastIdx is the method's local copy of the
                                                        // parameter, so each new piece gets the next number
                                                        // after the last one used. The caller's value is not
                                                        // updated.
                                                        lastIdx = lastIdx + 1;
                                                        outerPart.idx = lastIdx;

                                                        AssignConductorCoords(outerPart, link.Centre.X, link.Centre.Y, link.Centre.Z, true);
                                                        AssignConductorCoords(outer, link.Centre.X, link.Centre.Y, link.Centre.Z, false);

                                                        outer.ly_L = outerStartDist;
                                                        outerPart.ly_L = outerEndDist;

                                                        outer.dv_N = Math.Max(1, (int)Math.Floor(outer.ly_L / outerStep));
                                                        outerPart.dv_N = Math.Max(1, (int)Math.Floor(outerPart.ly_L / outerStep));

                                                        ResetConductorEl(outer, false, false);
                                                        ResetConductorEl(outerPart, true, false);

                                                        // The new piece goes into targetSegments, which is
                                                        // why a later pass of the outer loop can split it
                                                        // again.
                                                        targetSegments.Add(outerPart);

                                                        XGSLabData.db.Segments innerPart = PRIROBEXLibrary.Classes.EntityHelper.Clone<XGSLabData.db.Segments>(inner);
                                                        lastIdx = lastIdx + 1;
                                                        innerPart.idx = lastIdx;

                                                        AssignConductorCoords(innerPart, link.Centre.X, link.Centre.Y, link.Centre.Z, true);
                                                        AssignConductorCoords(inner, link.Centre.X, link.Centre.Y, link.Centre.Z, false);

                                                        inner.ly_L = innerStartDist;
                                                        innerPart.ly_L = innerEndDist;

                                                        inner.dv_N = Math.Max(1, (int)Math.Floor(inner.ly_L / innerStep));
                                                        innerPart.dv_N = Math.Max(1, (int)Math.Floor(innerPart.ly_L / innerStep));

                                                        ResetConductorEl(inner, false, false);
                                                        ResetConductorEl(innerPart, true, false);

                                                        // The inner piece is appended to targetSegments, not
                                                        // to sourceSegments, so it can be visited as an
                                                        // outer segment but never as an inner one.
                                                        targetSegments.Add(innerPart);
                                                    }
                                                    else
                                                    {
                                                        // adjusted lets at most one of the following three
                                                        // cases run for a given pair.
                                                        bool adjusted = false;

                                                        // 내부도체 쪽 거리가 FN 이하이고 외부도체 양쪽 거리가 FN보다 크면 외부도체를 분할
                                                        if (innerStartDist <= tolerance || innerEndDist <= tolerance)
                                                        {
                                                            if (outerStartDist > tolerance && outerEndDist > tolerance)
                                                            {
                                                                // The outer segment is split even for an insulator
                                                                // material, provided canSplit is true.
                                                                if (material.Type != XGSLabGlobals.Enums.MaterialType.Insulator.ToString() || canSplit)
                                                                {
                                                                    // 분할
                                                                    XGSLabData.db.Segments outerPart = PRIROBEXLibrary.Classes.EntityHelper.Clone<XGSLabData.db.Segments>(outer);
                                                                    lastIdx = lastIdx + 1;
                                                                    outerPart.idx = lastIdx;

                                                                    AssignConductorCoords(outerPart, link.Centre.X, link.Centre.Y, link.Centre.Z, true);
                                                                    AssignConductorCoords(outer, link.Centre.X, link.Centre.Y, link.Centre.Z, false);

                                                                    outer.ly_L = outerStartDist;
                                                                    outerPart.ly_L = outerEndDist;

                                                                    outer.dv_N = Math.Max(1, (int)Math.Floor(outer.ly_L / outerStep));
                                                                    outerPart.dv_N = Math.Max(1, (int)Math.Floor(outerPart.ly_L / outerStep));

                                                                    ResetConductorEl(outer, false, false);
                                                                    ResetConductorEl(outerPart, true, false);

                                                                    targetSegments.Add(outerPart);

                                                                    // 내부도체 원소가 중점보다 시작점 쪽에 가까우면
                                                                    startDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, inner.ly_Xs, inner.ly_Ys, inner.ly_Zs);
                                                                    endDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, inner.ly_Xe, inner.ly_Ye, inner.ly_Ze);

                                                                    // The inner segment is not split here. Its end
                                                                    // nearer the centre is moved onto the centre and its
                                                                    // length recomputed, while its dv_N is left
                                                                    // unchanged.
                                                                    if (startDist < endDist)
                                                                    {
                                                                        AssignConductorCoords(inner, link.Centre.X, link.Centre.Y, link.Centre.Z, true);
                                                                        inner.ly_L = FieldGeometry.O(inner.ly_Xs, inner.ly_Ys, inner.ly_Zs, inner.ly_Xe, inner.ly_Ye, inner.ly_Ze);
                                                                    }
                                                                    else
                                                                    {
                                                                        AssignConductorCoords(inner, link.Centre.X, link.Centre.Y, link.Centre.Z, false);
                                                                        inner.ly_L = FieldGeometry.O(inner.ly_Xs, inner.ly_Ys, inner.ly_Zs, inner.ly_Xe, inner.ly_Ye, inner.ly_Ze);
                                                                    }

                                                                    // A cancellation here leaves every change made so
                                                                    // far in the segment objects in place. Only the
                                                                    // finally block runs after the return.
                                                                    if (worker != null)
                                                                    {
                                                                        if (worker.CancellationPending == true)
                                                                        {
                                                                            return;
                                                                        }
                                                                    }

                                                                    adjusted = true;
                                                                }
                                                            }
                                                        }

                                                        // 외부도체 쪽 거리가 FN 이하이고 내부도체 양쪽 거리가 FN보다 크면 내부도체를 분할
                                                        if (!adjusted && (outerStartDist <= tolerance || outerEndDist <= tolerance))
                                                        {
                                                            if (innerStartDist > tolerance && innerEndDist > tolerance)
                                                            {
                                                                if (secondaryMaterial.Type != XGSLabGlobals.Enums.MaterialType.Insulator.ToString() || canSplit)
                                                                {
                                                                    XGSLabData.db.Segments innerPart = PRIROBEXLibrary.Classes.EntityHelper.Clone<XGSLabData.db.Segments>(inner);
                                                                    lastIdx = lastIdx + 1;
                                                                    innerPart.idx = lastIdx;

                                                                    AssignConductorCoords(innerPart, link.Centre.X, link.Centre.Y, link.Centre.Z, true);
                                                                    AssignConductorCoords(inner, link.Centre.X, link.Centre.Y, link.Centre.Z, false);

                                                                    inner.ly_L = innerStartDist;
                                                                    innerPart.ly_L = innerEndDist;

                                                                    inner.dv_N = Math.Max(1, (int)Math.Floor(inner.ly_L / innerStep));
                                                                    innerPart.dv_N = Math.Max(1, (int)Math.Floor(innerPart.ly_L / innerStep));

                                                                    ResetConductorEl(inner, false, false);
                                                                    ResetConductorEl(innerPart, true, false);

                                                                    targetSegments.Add(innerPart);

                                                                    // 외부도체 원소가 중점보다 시작점 쪽에 가까우면
                                                                    startDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, outer.ly_Xs, outer.ly_Ys, outer.ly_Zs);
                                                                    endDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, outer.ly_Xe, outer.ly_Ye, outer.ly_Ze);

                                                                    if (startDist < endDist)
                                                                    {
                                                                        AssignConductorCoords(outer, link.Centre.X, link.Centre.Y, link.Centre.Z, true);
                                                                        outer.ly_L = FieldGeometry.O(outer.ly_Xs, outer.ly_Ys, outer.ly_Zs, outer.ly_Xe, outer.ly_Ye, outer.ly_Ze);
                                                                    }
                                                                    else
                                                                    {
                                                                        AssignConductorCoords(outer, link.Centre.X, link.Centre.Y, link.Centre.Z, false);
                                                                        outer.ly_L = FieldGeometry.O(outer.ly_Xs, outer.ly_Ys, outer.ly_Zs, outer.ly_Xe, outer.ly_Ye, outer.ly_Ze);
                                                                    }

                                                                    if (worker != null)
                                                                    {
                                                                        if (worker.CancellationPending == true)
                                                                        {
                                                                            return;
                                                                        }
                                                                    }

                                                                    adjusted = true;
                                                                }
                                                            }
                                                        }

                                                        // 두 도체 모두 어느 한쪽 거리가 FN 이하이면 가까운 끝점을 중점으로 옮김
                                                        if (!adjusted && (innerStartDist <= tolerance || innerEndDist <= tolerance))
                                                        {
                                                            // When both segments already end within tolerance of
                                                            // the cut point, neither is split. Instead, each
                                                            // segment's nearer end is moved onto the centre, so
                                                            // that both share that exact point.
                                                            if (outerStartDist <= tolerance || outerEndDist <= tolerance)
                                                            {
                                                                if (outerStartDist < outerEndDist)
                                                                {
                                                                    AssignConductorCoords(outer, link.Centre.X, link.Centre.Y, link.Centre.Z, true);
                                                                    outer.ly_L = FieldGeometry.O(outer.ly_Xs, outer.ly_Ys, outer.ly_Zs, outer.ly_Xe, outer.ly_Ye, outer.ly_Ze);
                                                                }
                                                                else
                                                                {
                                                                    AssignConductorCoords(outer, link.Centre.X, link.Centre.Y, link.Centre.Z, false);
                                                                    outer.ly_L = FieldGeometry.O(outer.ly_Xs, outer.ly_Ys, outer.ly_Zs, outer.ly_Xe, outer.ly_Ye, outer.ly_Ze);
                                                                }

                                                                if (innerStartDist < innerEndDist)
                                                                {
                                                                    AssignConductorCoords(inner, link.Centre.X, link.Centre.Y, link.Centre.Z, true);
                                                                    inner.ly_L = FieldGeometry.O(inner.ly_Xs, inner.ly_Ys, inner.ly_Zs, inner.ly_Xe, inner.ly_Ye, inner.ly_Ze);
                                                                }
                                                                else
                                                                {
                                                                    AssignConductorCoords(inner, link.Centre.X, link.Centre.Y, link.Centre.Z, false);
                                                                    inner.ly_L = FieldGeometry.O(inner.ly_Xs, inner.ly_Ys, inner.ly_Zs, inner.ly_Xe, inner.ly_Ye, inner.ly_Ze);
                                                                }
                                                            }
                                                        }

                                                        // After each adjustment, every segment in
                                                        // targetSegments now shorter than tolerance is
                                                        // checked, not only the two in this pair.
                                                        List<XGSLabData.db.Segments> shortList = targetSegments.Where(s => s.ly_L < tolerance).ToList();

                                                        foreach (XGSLabData.db.Segments shortSegment in shortList)
                                                        {
                                                            startDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, shortSegment.ly_Xs, shortSegment.ly_Ys, shortSegment.ly_Zs);
                                                            endDist = FieldGeometry.O(link.Centre.X, link.Centre.Y, link.Centre.Z, shortSegment.ly_Xe, shortSegment.ly_Ye, shortSegment.ly_Ze);

                                                            // 중점과 시작점 간 거리가 FN보다 작고 영이 아니면 시작점을 중점으로 옮기고 길이를 재계산함.
                                                            if (startDist < tolerance && startDist > (double)0.0)
                                                            {
                                                                shortSegment.ly_Xs = link.Centre.X;
                                                                shortSegment.ly_Ys = link.Centre.Y;
                                                                shortSegment.ly_Zs = link.Centre.Z;
                                                                shortSegment.ly_L = FieldGeometry.O(shortSegment.ly_Xs, shortSegment.ly_Ys, shortSegment.ly_Zs, shortSegment.ly_Xe, shortSegment.ly_Ye, shortSegment.ly_Ze);

                                                                if (worker != null)
                                                                {
                                                                    if (worker.CancellationPending == true)
                                                                    {
                                                                        return;
                                                                    }
                                                                }
                                                            }
                                                            if (endDist < tolerance && endDist > (double)0.0)
                                                            {
                                                                shortSegment.ly_Xe = link.Centre.X;
                                                                shortSegment.ly_Ye = link.Centre.Y;
                                                                shortSegment.ly_Ze = link.Centre.Z;
                                                                shortSegment.ly_L = FieldGeometry.O(shortSegment.ly_Xs, shortSegment.ly_Ys, shortSegment.ly_Zs, shortSegment.ly_Xe, shortSegment.ly_Ye, shortSegment.ly_Ze);

                                                                if (worker != null)
                                                                {
                                                                    if (worker.CancellationPending == true)
                                                                    {
                                                                        return;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A first clean-up pass hands each short segment, with the full list, to Fragmentation.O.
                // The second loop below then removes anything still shorter than tolerance.
                List<XGSLabData.db.Segments> shortSegments = targetSegments.Where(s => s.ly_L < tolerance).ToList();

                for (int i = 0; i < shortSegments.Count; i++)
                {
                    Fragmentation.SplitSegment(shortSegments[i], targetSegments);
                }

                if (!inMemoryOnly)
                {
                    // Because automatic detection is off, DetectChanges has to be called by hand
                    // so that the edits made to tracked segments are picked up before UFX.NN runs.
                    context.ChangeTracker.DetectChanges();
                    UFX.NN(context);
                }

                // 너무 짧은 도체는 제거하고 그 중점을 기억함
                for (int i = 0; i < targetSegments.Count; i++)
                {
                    XGSLabData.db.Segments segment = targetSegments[i];
                    if (segment.ly_L < tolerance)
                    {
                        // A segment from (0,0,0) to (0.02,0,0) records the centre (0.01,0,0).
                        double centreX = (segment.ly_Xs + segment.ly_Xe) / 2;
                        double centreY = (segment.ly_Ys + segment.ly_Ye) / 2;
                        double centreZ = (segment.ly_Zs + segment.ly_Ze) / 2;
                        removedCentres.Add(new LLX(centreX, centreY, centreZ));

                        targetSegments.Remove(segment);
                        if (!inMemoryOnly)
                        {
                            context.Segments.Local.Remove(segment);
                        }
                        i--;
                    }
                }

                // 제거한 도체의 중점 근처 끝점을 중점으로 옮김
                foreach (LLX centre in removedCentres)
                {
                    // A removed segment was shorter than tolerance, so each of its ends lay less
                    // than tolerance/2 from its midpoint. Any neighbour end that touched it falls
                    // within this threshold and is pulled onto the midpoint, which rejoins the
                    // neighbours. When both ends qualify, only the start moves.
                    foreach (XGSLabData.db.Segments segment in targetSegments)
                    {
                        if (FieldGeometry.O(centre.X, centre.Y, centre.Z, segment.ly_Xs, segment.ly_Ys, segment.ly_Zs) < tolerance / 2 + HFXCalc.NX)
                        {
                            segment.ly_Xs = centre.X;
                            segment.ly_Ys = centre.Y;
                            segment.ly_Zs = centre.Z;
                        }
                        else if (FieldGeometry.O(centre.X, centre.Y, centre.Z, segment.ly_Xe, segment.ly_Ye, segment.ly_Ze) < tolerance / 2 + HFXCalc.NX)
                        {
                            segment.ly_Xe = centre.X;
                            segment.ly_Ye = centre.Y;
                            segment.ly_Ze = centre.Z;
                        }
                    }
                }

                if (!inMemoryOnly)
                {
                    int nextIdx = 0;
                    XGSLabData.db.Conductors conductor = new XGSLabData.db.Conductors();
                    List<XGSLabData.db.Segments> newSegments = new List<XGSLabData.db.Segments>();
                    List<XGSLabData.db.Segments> existingSegments = new List<XGSLabData.db.Segments>();
                    List<XGSLabData.db.Segments> orderedSegments = new List<XGSLabData.db.Segments>();

                    // Every conductor that owns a segment in targetSegments counts as changed. All
                    // of its database rows are deleted and then written again from targetSegments.
                    // (A segment's conductor is C = Conductors.ID here; IdCond is its library item.)
                    List<int> changedIds = targetSegments.Select(s => s.C).Distinct().ToList();

                    GJ.O();
                    int batchSize = 50;
                    string idList;

                    if (context.Segments.Local.Any())
                    {
                        idList = "";
                        // count starts at 1, so a DELETE runs after the 50th, the 100th and each
                        // later multiple of 50. Any remainder runs after the loop: 120 ids give
                        // batches of 50, 50 and 20. The Substring drops the trailing comma. An
                        // empty id list issues no DELETE.
                        int count = 1;
                        foreach (int id in changedIds)
                        {
                            idList += id + ",";
                            if ((count % batchSize) == 0) { idList = idList.Substring(0, idList.Length - 1); UFX.XN(context, SIX.O(18062), "DELETE FROM Segments WHERE CND IN (" + idList + ")"); idList = ""; }
                            count++;
                        }
                        if (idList.Length > 0) { idList = idList.Substring(0, idList.Length - 1); UFX.XN(context, SIX.O(18062), "DELETE FROM Segments WHERE CND IN (" + idList + ")"); idList = ""; }
                        GJ.AN();
                    }
                    // This second DetectChanges picks up the idx edits and removals made since the
                    // one before.
                    context.ChangeTracker.DetectChanges();
                    UFX.NN(context);
                    UFX.AN(context);
                    UFX.UN(context, 1);

                    // Both queries take tracked conductor-type segments in idx order. The first is
                    // the pool to sort from, and the second gives each conductor id once, in the
                    // order its first segment appears.
                    orderedSegments = context.Segments.Local
                        .Where(s => IsConductorTypeSegment(s))
                        .OrderBy(s => s.idx).ToList();
                    List<int> remainingIds = context.Segments.Local
                        .Where(s => IsConductorTypeSegment(s))
                        .OrderBy(s => s.idx).Select(s => s.C).Distinct().ToList();

                    // 남은 도체의 원소 번호를 다시 매김
                    foreach (int id in remainingIds)
                    {
                        // SingleOrDefault can return null if no conductor matches the id. That
                        // null is passed to Fragmentation.O unchanged.
                        conductor = conductors.SingleOrDefault(c => c.ID == id);

                        existingSegments.Clear();
                        existingSegments = Fragmentation.SortSegmentsAlongConductor(orderedSegments, conductor);

                        // nextIdx runs across all conductors, so the numbering is continuous. If
                        // the remaining segments number 1 to 3, the changed conductors continue
                        // from 4.
                        foreach (XGSLabData.db.Segments segment in existingSegments)
                        {
                            nextIdx = nextIdx + 1;
                            segment.idx = nextIdx;
                        }
                    }

                    // 변경된 도체의 원소를 다시 추가함
                    foreach (int id in changedIds)
                    {
                        conductor = conductors.SingleOrDefault(c => c.ID == id);

                        // targetSegments is passed by ref, so ReduceSegmentDivisions can replace
                        // the list the later iterations read.
                        Fragmentation.ReduceSegmentDivisions(ref targetSegments, conductor);
                        newSegments.Clear();
                        newSegments = Fragmentation.SortSegmentsAlongConductor(targetSegments, conductor);

                        // The segments of each changed conductor are numbered after all the
                        // remaining ones and added back to the tracked set in their sorted order.
                        foreach (XGSLabData.db.Segments segment in newSegments)
                        {
                            nextIdx = nextIdx + 1;
                            segment.idx = nextIdx;
                            context.Segments.Local.Add(segment);
                        }
                    }
                }

                if (!inMemoryOnly)
                {
                    context.Configuration.AutoDetectChangesEnabled = true;
                    UFX.NN(context);
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;

                if (ex.InnerException != null)
                    message += "\n" + ex.InnerException.Message;

                // A bare throw rethrows the same exception with its original stack trace. The
                // message built above does not travel with it.
                throw;
            }
            finally
            {
                // This runs after a normal finish, after a cancellation return and after an
                // exception, so the context is never left with automatic change detection turned
                // off.
                context.Configuration.AutoDetectChangesEnabled = true;
            }
        }
    }
}
