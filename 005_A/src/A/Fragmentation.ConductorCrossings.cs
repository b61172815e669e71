/*
 * Finds pairs of grounding conductors that cross or nearly meet, cuts them at their common point,
 * and pulls nearby ends onto that point. It then deletes conductors left shorter than a minimum
 * length and moves neighbouring ends onto the deleted pieces' midpoints. The large O method drives
 * this, using the midpoint-distance O as a cheap pre-filter and XEX.O for the result c whose
 * Centre is the common point. The three-argument O runs the same geometric tests with a given
 * precision and only reports whether a pair would be cut or joined. Conductors are changed in
 * place in the shared list and kept in step with the db context, through Add for new halves and
 * Remove for deleted ones, and the context is then passed to UFX.NN. AN gives the same midpoint
 * distance for Segments.
 */
using devDept.Geometry;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XGSLabData.Classes.Support;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public static partial class Fragmentation
    {
        /// <summary>
        /// Splits pairs of conductors that cross or nearly meet at their common point, moves nearby
        /// ends onto that point, and then deletes conductors shorter than minimumConductorLength.
        /// allConductors is changed in place and the db context is kept in step with it. The return
        /// value holds the IDs of the deleted conductors.
        /// </summary>
        public static List<int> O(
       GsDataEntities db,
       ref List<Conductors> allConductors,
       double minimumConductorLength,
       bool onlySelfExtractability,
       int lastConductorID,
       BackgroundWorker worker = null)
        {
            // distanceStart_1 to distanceEnd_2 hold the distances from c.Centre to each end of the
            // current pair and are set once per pair before anything moves; distance1 to distance4
            // are scratch values for the later end checks.
            double distanceStart_1;
            double distanceEnd_1;
            double distanceStart_2;
            double distanceEnd_2;
            double distance1;
            double distance2;
            double distance3;
            double distance4;
            // result holds the ID, not the idx, of every conductor deleted by the removal step; it
            // stays empty when that step is not reached.
            List<int> result = new List<int>();

            // materials is a snapshot of the materials the context has already loaded through its
            // Local view, so the type lookup below can only find those.
            List<LibMaterials> materials = db.LibMaterials.Local.ToList();

            // points collects the midpoint of each conductor removed for being too short; the
            // final step pulls nearby ends onto these points.
            List<LLX> points = new List<LLX>();

            // lp1 and lp2 are rebuilt for every pair that reaches the material step and are used
            // only to read IdCond1.
            LinkProperties lp1;
            LinkProperties lp2;

            // The library lists are copied from Local once and only read afterwards; they are
            // passed to every LinkProperties built below.
            List<LibConductors> libConductors = db.LibConductors.Local.ToList();
            List<LibLines> libLines = db.LibLines.Local.ToList();
            List<LibCables> libCables = db.LibCables.Local.ToList();
            List<LibSC> libSC = db.LibSC.Local.ToList();
            List<LibMaterials> libMaterials = db.LibMaterials.Local.ToList();

            // isExtractable keeps the value computed for the last pair that reached the distance
            // step. The one-sided cuts of a pair always see the value just computed for that same
            // pair.
            bool isExtractable = true;

            try
            {
                // Cancellation is checked before and inside each loop; an early return leaves the
                // conductors already split or moved in that state and skips the final removal and
                // snapping steps.
                if (worker != null)
                {
                    // A null worker turns off every cancellation check in this method.
                    if (worker.CancellationPending)
                    {
                        // This return, like every later cancellation return, leaves the try before
                        // both UFX.NN calls, so the context does not get that call.
                        return result;
                    }
                }

                // i picks conductor_1 and j runs only over later positions, so each pair is taken
                // once in list order.
                for (int i = 0; i < allConductors.Count(); i++)
                {
                    // conductor_1 is the list's own object, so changes made to it here are what
                    // later pairs and the removal step see.
                    Conductors conductor_1 = allConductors[i];

                    // The preferred piece length is taken here, before the loops can shorten ly_L,
                    // so every split made from conductor_1 reuses the piece size the conductor had
                    // on entry. A dv_Nref of zero would make this infinite and every later count
                    // 1.
                    double preferredLength_1 = conductor_1.ly_L / conductor_1.dv_Nref;

                    if (worker != null)
                    {
                        if (worker.CancellationPending)
                        {
                            return result;
                        }
                    }

                    // For each j, conductor_1 is tested with its current coordinates, which an
                    // earlier j may already have cut or moved.
                    for (int j = i + 1; j < allConductors.Count; j++)
                    {
                        if (worker != null)
                        {
                            if (worker.CancellationPending)
                            {
                                return result;
                            }
                        }

                        // conductor_2 may be a half created earlier in this same call, since new
                        // halves are appended to the end of the list.
                        Conductors conductor_2 = allConductors[j];

                        // Unlike conductor_1, this divides by dv_N, not dv_Nref, so the two halves
                        // of a split conductor_2 are counted from a different property.
                        double preferredLength_2 = conductor_2.ly_L / conductor_2.dv_N;

                        // Every clone made here gets a fresh idx, so two halves of one conductor
                        // are not skipped by this test and can be compared with each other.
                        if (conductor_2.idx != conductor_1.idx)
                        {
                            // Only conductors with the same E value are compared with each other.
                            if (conductor_2.E == conductor_1.E)
                            {
                                // This quick check on centre distance skips any pair whose centres
                                // are farther apart than half the sum of their lengths; such
                                // segments are taken to be too far apart to touch, so the
                                // closest-point work is avoided.
                                if (O(conductor_1, conductor_2) <
                                    0.5 * (conductor_1.ly_L + conductor_2.ly_L))
                                {
                                    // This call uses the O overload that takes two JLX built from
                                    // each conductor's start and end. The pair goes on only when
                                    // the first item of its result is greater than HFXCalc.NX.
                                    if (O(
                                        new JLX(conductor_1.ly_Xs,
                                        conductor_1.ly_Ys,
                                        conductor_1.ly_Zs,
                                        conductor_1.ly_Xe,
                                        conductor_1.ly_Ye,
                                        conductor_1.ly_Ze),
                                        new JLX(conductor_2.ly_Xs,
                                        conductor_2.ly_Ys,
                                        conductor_2.ly_Zs,
                                        conductor_2.ly_Xe,
                                        conductor_2.ly_Ye,
                                        conductor_2.ly_Ze)).Item1 > HFXCalc.NX) 
                                    {
                                        // Both direction vectors come from the coordinates as they
                                        // are now, after any cut or move made by earlier pairs.
                                        DirectionVector conductorVector_1 = VectorFromConductor(conductor_1);
                                        DirectionVector conductorVector_2 = VectorFromConductor(conductor_2);

                                        // The pair is treated as crossing unless both the
                                        // difference and the sum of the direction vectors are
                                        // within HFXCalc.NX on every axis. The closest-point step is
                                        // reached in all cases except where both the difference
                                        // and the sum are small.
                                        if (Math.Abs(conductorVector_1.X - conductorVector_2.X)
                                            > HFXCalc.NX
                                            || Math.Abs(conductorVector_1.Y - conductorVector_2.Y)
                                            > HFXCalc.NX
                                            || Math.Abs(conductorVector_1.Z - conductorVector_2.Z)
                                            > HFXCalc.NX
                                            || Math.Abs(conductorVector_1.X + conductorVector_2.X)
                                            > HFXCalc.NX
                                            || Math.Abs(conductorVector_1.Y + conductorVector_2.Y)
                                            > HFXCalc.NX
                                            || Math.Abs(conductorVector_1.Z + conductorVector_2.Z)
                                            > HFXCalc.NX)
                                        {
                                            // XEX.O takes the two directions and each conductor's
                                            // start point and returns c. Below, c.fa is compared
                                            // with the minimum length, c.Start is tested against
                                            // conductor_1 and c.End against conductor_2. c.Centre
                                            // is the single point that every cut and move then
                                            // uses.
                                            JLX c = XEX.O(conductorVector_1,
                                                conductorVector_2,
                                                new LLX(conductor_1.ly_Xs,
                                                conductor_1.ly_Ys,
                                                conductor_1.ly_Zs),
                                                new LLX(conductor_2.ly_Xs,
                                                conductor_2.ly_Ys,
                                                conductor_2.ly_Zs));

                                            // LinkProperties gets the conductor's IdCondType and
                                            // IdCond, all the library lists, an empty string and
                                            // 0; only its IdCond1 is used afterwards.
                                            lp1 = new LinkProperties(conductor_1.IdCondType,
                                                conductor_1.IdCond,
                                                libConductors,
                                                libCables,
                                                libLines,
                                                libSC,
                                                libMaterials,
                                                "",
                                                0);

                                            lp2 = new LinkProperties(conductor_2.IdCondType,
                                                conductor_2.IdCond,
                                                libConductors,
                                                libCables,
                                                libLines,
                                                libSC,
                                                libMaterials,
                                                "",
                                                0);

                                            // The material is looked up on the conductor first,
                                            // then on the line, then on the cable. If all three
                                            // lookups miss, Type is read from null and the
                                            // exception ends the whole pass in the catch below.
                                            // (LinkProperties holds the core material of each
                                            // kind, conductor, line or cable, in IdCond1, so the
                                            // three lookups read the same id here.)
                                            LibMaterials conductor1_mat1 = materials.SingleOrDefault
                                                (x => x.ID == lp1.IdCond1);

                                            LibMaterials conductor2_mat1 = materials.SingleOrDefault
                                               (x => x.ID == lp2.IdCond1);

                                            if (conductor1_mat1 == null)
                                            {
                                                conductor1_mat1 = materials.SingleOrDefault
                                                    (x => x.ID == lp1.IdCond1);
                                            }

                                            if (conductor1_mat1 == null)
                                            {
                                                conductor1_mat1 = materials.SingleOrDefault
                                                    (x => x.ID == lp1.IdCond1);
                                            }

                                            // type1 and type2 are read before c.fa is tested, so a
                                            // conductor whose material is not in materials stops
                                            // the pass even when the pair would not be cut.
                                            string type1 = conductor1_mat1.Type;

                                            if (conductor2_mat1 == null)
                                            {
                                                conductor2_mat1 = materials.SingleOrDefault
                                                    (x => x.ID == lp2.IdCond1);
                                            }

                                            if (conductor2_mat1 == null)
                                            {
                                                conductor2_mat1 = materials.SingleOrDefault
                                                    (x => x.ID == lp2.IdCond1);
                                            }

                                            string type2 = conductor2_mat1.Type;

                                            // The pair is split only when the two closest points
                                            // lie closer together than the minimum length, so
                                            // near-misses count as crossings, not just exact ones.
                                            if (c.fa < minimumConductorLength)
                                            {
                                                // This first XEX.O test checks c.Start against
                                                // conductor_1's ends and direction with the minimum
                                                // length, and the nested one checks c.End against
                                                // conductor_2 the same way. If either is false, the
                                                // pair is left as it is.
                                                if (XEX.O(
                                                    c.Start,
                                                    conductor_1.ly_Xs,
                                                    conductor_1.ly_Ys,
                                                    conductor_1.ly_Zs,
                                                    conductor_1.ly_Xe,
                                                    conductor_1.ly_Ye,
                                                    conductor_1.ly_Ze,
                                                    conductorVector_1,
                                                    minimumConductorLength))
                                                {
                                                    if (XEX.O(
                                                        c.End,
                                                        conductor_2.ly_Xs,
                                                        conductor_2.ly_Ys,
                                                        conductor_2.ly_Zs,
                                                        conductor_2.ly_Xe,
                                                        conductor_2.ly_Ye,
                                                        conductor_2.ly_Ze,
                                                        conductorVector_2,
                                                        minimumConductorLength))
                                                    {
                                                        // The four distances are taken once, before either
                                                        // conductor changes. The branch choices below use
                                                        // these saved values even after a branch has moved
                                                        // an end.
                                                        distanceStart_1 = FieldGeometry.O(c.Centre.X,
                                                            c.Centre.Y,
                                                            c.Centre.Z,
                                                            conductor_1.ly_Xs,
                                                            conductor_1.ly_Ys,
                                                            conductor_1.ly_Zs);
                                                        distanceEnd_1 = FieldGeometry.O(c.Centre.X,
                                                            c.Centre.Y,
                                                            c.Centre.Z,
                                                            conductor_1.ly_Xe,
                                                            conductor_1.ly_Ye,
                                                            conductor_1.ly_Ze);
                                                        distanceStart_2 = FieldGeometry.O(c.Centre.X,
                                                            c.Centre.Y,
                                                            c.Centre.Z,
                                                            conductor_2.ly_Xs,
                                                            conductor_2.ly_Ys,
                                                            conductor_2.ly_Zs);
                                                        distanceEnd_2 = FieldGeometry.O(c.Centre.X,
                                                            c.Centre.Y,
                                                            c.Centre.Z,
                                                            conductor_2.ly_Xe,
                                                            conductor_2.ly_Ye,
                                                            conductor_2.ly_Ze);

                                                        // isExtractable depends on onlySelfExtractability
                                                        // and both material types; when it is false, this
                                                        // both-split branch is skipped even if the geometry
                                                        // allows it.
                                                        isExtractable = CheckDifferentEarthGrid(onlySelfExtractability,
                                                            type1,
                                                            type2);

                                                        // All four centre-to-end distances must exceed the
                                                        // minimum length, so that every piece left after the
                                                        // split is at least that long; any shorter piece
                                                        // makes this branch decline the split.
                                                        if (distanceStart_1 > minimumConductorLength
                                                        && distanceEnd_1 > minimumConductorLength
                                                        && distanceStart_2 > minimumConductorLength
                                                        && distanceEnd_2 > minimumConductorLength
                                                        && isExtractable)
                                                        {
                                                            /// If original segment and commonSegment have not
                                                            /// the points too close, the segment break
                                                            /// in to three. 

                                                            /// This is the new conductor.

                                                            Conductors newConductor_1 = new Conductors();

                                                            // The clone keeps every property of conductor_1,
                                                            // including its material and IdCond, and only gets a
                                                            // fresh idx here, so both halves stay the same kind
                                                            // of conductor.
                                                            newConductor_1 =
                                                                    EntityHelper.Clone(conductor_1);

                                                            // lastConductorID is a by-value parameter, so the
                                                            // ids handed out here never reach the caller;
                                                            // repeated calls must pass in an updated value
                                                            // themselves.
                                                            lastConductorID++;

                                                            // idx is set before the clone is added, so the idx
                                                            // tests and the intersectConductors filter treat it
                                                            // as a conductor of its own.
                                                            newConductor_1.idx = lastConductorID;

                                                            // The clone gets the common point as its start (the
                                                            // true flag) and keeps the end of conductor_1, while
                                                            // conductor_1 itself gets the common point as its
                                                            // end. Swapping the flag on either call would make
                                                            // the two halves overlap.
                                                            AssignConductorCoords(newConductor_1,
                                                                c.Centre.X,
                                                                c.Centre.Y,
                                                                c.Centre.Z,
                                                                true);

                                                            AssignConductorCoords(conductor_1,
                                                                c.Centre.X,
                                                                c.Centre.Y,
                                                                c.Centre.Z);

                                                            // The lengths are taken from the distances measured
                                                            // before the coordinates moved; this matches the new
                                                            // geometry because the common point lies on
                                                            // conductor_1 within the minimum length.
                                                            conductor_1.ly_L = distanceStart_1;

                                                            // Example: conductor_1 from (0,0,0) to (10,0,0) with
                                                            // c.Centre at (4,0,0) becomes (0,0,0) to (4,0,0)
                                                            // with ly_L 4, and the clone runs from (4,0,0) to
                                                            // (10,0,0) with ly_L 6.
                                                            newConductor_1.ly_L = distanceEnd_1;

                                                            // The piece count is recomputed so that each piece
                                                            // keeps roughly the preferred length. For example,
                                                            // ly_L 10 with dv_Nref 5 gives a preferred length of
                                                            // 2; a 7-long half then gets ceil(3.5) = 4 pieces.
                                                            // Math.Max keeps at least one piece.
                                                            conductor_1.dv_Nref =
                                                                Math.Max(1, (int)Math.Ceiling(conductor_1.ly_L /
                                                                preferredLength_1));
                                                            // Both halves divide by the same preferredLength_1,
                                                            // so together their counts are at least the original
                                                            // count. For example, ly_L 10 with dv_Nref 4 gives
                                                            // 2.5, and halves of 3 and 7 get 2 and 3 pieces.
                                                            newConductor_1.dv_Nref =
                                                                Math.Max(1, (int)Math.Ceiling(newConductor_1.ly_L /
                                                                preferredLength_1));

                                                            // ResetConductorEl runs only once the coordinates,
                                                            // ly_L and dv_Nref are final for both halves, and
                                                            // only the clone's call passes true.
                                                            ResetConductorEl(conductor_1);
                                                            ResetConductorEl(newConductor_1, true);

                                                            // The new conductor is added both to the context and
                                                            // to the shared list. Because the outer and inner
                                                            // loops read Count on every pass, the new halves are
                                                            // also compared against later pairs during this same
                                                            // call.
                                                            db.Conductors.Add(newConductor_1);
                                                            allConductors.Add(newConductor_1);

                                                            /// This is the new conductor if necessary.

                                                            Conductors newConductor_2 = new Conductors();

                                                            // conductor_2 is cut at the same c.Centre in the
                                                            // same way, so after this branch four conductors
                                                            // meet at that point.
                                                            newConductor_2 =
                                                                    EntityHelper.Clone(conductor_2);

                                                            lastConductorID++;

                                                            newConductor_2.idx = lastConductorID;

                                                            AssignConductorCoords(newConductor_2,
                                                                c.Centre.X,
                                                                c.Centre.Y,
                                                                c.Centre.Z,
                                                                true);
                                                            AssignConductorCoords(conductor_2,
                                                                c.Centre.X,
                                                                c.Centre.Y,
                                                                c.Centre.Z);

                                                            conductor_2.ly_L = distanceStart_2;

                                                            newConductor_2.ly_L = distanceEnd_2;

                                                            // These counts use preferredLength_2, which came
                                                            // from dv_N. For example, ly_L 12 with dv_N 3 gives
                                                            // 4, so halves of 5 and 7 both get dv_Nref 2.
                                                            conductor_2.dv_Nref =
                                                                Math.Max(1, (int)Math.Ceiling(conductor_2.ly_L /
                                                                preferredLength_2));
                                                            newConductor_2.dv_Nref =
                                                                Math.Max(1, (int)Math.Ceiling(newConductor_2.ly_L /
                                                                preferredLength_2));

                                                            // conductor_2 and its clone get ResetConductorEl
                                                            // with the same flags as conductor_1's halves, again
                                                            // only after their lengths and counts are set.
                                                            ResetConductorEl(conductor_2);
                                                            ResetConductorEl(newConductor_2, true);

                                                            var result2 = db.Conductors.Add(newConductor_2);
                                                            allConductors.Add(newConductor_2);
                                                        }
                                                        else
                                                        {
                                                            // From here on, at least one of the four distances
                                                            // is within the minimum length, so only a conductor
                                                            // with the common point well inside it is split, and
                                                            // the other one is trimmed or stretched onto that
                                                            // point.
                                                            if (distanceStart_2 <= minimumConductorLength ||
                                                            distanceEnd_2 <= minimumConductorLength)
                                                            {
                                                                // conductor_2 has an end within the minimum length
                                                                // of c.Centre, so it is not cut. conductor_1 is cut
                                                                // only if the centre is more than the minimum length
                                                                // from both of its ends, and conductor_2 is then
                                                                // stretched or trimmed to meet it.
                                                                if (distanceStart_1 > minimumConductorLength &&
                                                                distanceEnd_1 > minimumConductorLength)
                                                                {
                                                                    // For this one-sided split, an iron conductor_1 is
                                                                    // split only when isExtractable holds; any other
                                                                    // material is always split.
                                                                    if (type1 != MaterialType.IRON.ToString()
                                                                        || isExtractable)
                                                                    {
                                                                        /// This is the original coonductor.

                                                                        Conductors newConductor_1 = new Conductors();

                                                                        // The cut follows the same steps as in the two-sided
                                                                        // case: fresh idx, clone starting at c.Centre,
                                                                        // conductor_1 ending there, new lengths and piece
                                                                        // counts, then the clone added to the context and
                                                                        // the list.
                                                                        newConductor_1 =
                                                                                EntityHelper.Clone(conductor_1);

                                                                        lastConductorID++;

                                                                        newConductor_1.idx = lastConductorID;

                                                                        AssignConductorCoords(newConductor_1,
                                                                            c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z,
                                                                            true);
                                                                        AssignConductorCoords(conductor_1,
                                                                            c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z);

                                                                        conductor_1.ly_L = distanceStart_1;

                                                                        newConductor_1.ly_L = distanceEnd_1;

                                                                        conductor_1.dv_Nref =
                                                                            Math.Max(1, (int)Math.Ceiling(conductor_1.ly_L /
                                                                            preferredLength_1));
                                                                        newConductor_1.dv_Nref =
                                                                            Math.Max(1, (int)Math.Ceiling(newConductor_1.ly_L /
                                                                            preferredLength_1));

                                                                        ResetConductorEl(conductor_1);
                                                                        ResetConductorEl(newConductor_1, true);

                                                                        var result1 = db.Conductors.Add(newConductor_1);
                                                                        allConductors.Add(newConductor_1);

                                                                        /// If centre of segment is most closer to the start of the conductor,
                                                                        /// assign ini coords to centre coords. Else,
                                                                        /// assign end coords to centre coords

                                                                        distance1 = FieldGeometry.O(c.Centre.X,
                                                                                c.Centre.Y,
                                                                                c.Centre.Z,
                                                                                conductor_2.ly_Xs,
                                                                                conductor_2.ly_Ys,
                                                                                conductor_2.ly_Zs);

                                                                        // conductor_2 has not moved yet in this branch, so
                                                                        // distance1 and distance2 equal distanceStart_2 and
                                                                        // distanceEnd_2. Its nearer end moves, and a tie
                                                                        // moves the end point; for example, distances 0.2
                                                                        // and 8 move the start onto c.Centre.
                                                                        distance2 = FieldGeometry.O(c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z,
                                                                            conductor_2.ly_Xe,
                                                                            conductor_2.ly_Ye,
                                                                            conductor_2.ly_Ze);

                                                                        // The end of conductor_2 nearer to the common point
                                                                        // is the one moved onto it, and its length is then
                                                                        // measured again from its coordinates, since the old
                                                                        // length no longer applies.
                                                                        if (distance1 < distance2)
                                                                        {
                                                                            AssignConductorCoords(conductor_2,
                                                                                c.Centre.X,
                                                                                c.Centre.Y,
                                                                                c.Centre.Z,
                                                                                true);

                                                                            // Only ly_L is refreshed for conductor_2; its
                                                                            // dv_Nref is not recomputed and ResetConductorEl is
                                                                            // not called for it.
                                                                            conductor_2.ly_L = FieldGeometry.O(conductor_2.ly_Xs,
                                                                                conductor_2.ly_Ys,
                                                                                conductor_2.ly_Zs,
                                                                                conductor_2.ly_Xe,
                                                                                conductor_2.ly_Ye,
                                                                                conductor_2.ly_Ze);

                                                                        }
                                                                        else
                                                                        {
                                                                            AssignConductorCoords(conductor_2,
                                                                                c.Centre.X,
                                                                                c.Centre.Y,
                                                                                c.Centre.Z);

                                                                            conductor_2.ly_L = FieldGeometry.O(conductor_2.ly_Xs,
                                                                                conductor_2.ly_Ys,
                                                                                conductor_2.ly_Zs,
                                                                                conductor_2.ly_Xe,
                                                                                conductor_2.ly_Ye,
                                                                                conductor_2.ly_Ze);
                                                                        }

                                                                        if (worker != null)
                                                                        {
                                                                            if (worker.CancellationPending)
                                                                            {
                                                                                return result;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // This block is not an else of the one above: if
                                                            // both conditions hold, both one-sided splits can
                                                            // run on the same pair, after the first has already
                                                            // moved conductor_2's end.
                                                            if (distanceStart_1 <= minimumConductorLength ||
                                                                distanceEnd_1 <= minimumConductorLength)
                                                            {
                                                                // In the mirror case, conductor_1 has an end near
                                                                // c.Centre. conductor_2 is cut when the centre is
                                                                // clear of both its ends, with iron again needing
                                                                // isExtractable, and conductor_1's nearer end is
                                                                // moved to the centre.
                                                                if (distanceStart_2 > minimumConductorLength &&
                                                                    distanceEnd_2 > minimumConductorLength)
                                                                {
                                                                    if (type2 != MaterialType.IRON.ToString()
                                                                        || isExtractable)
                                                                    {

                                                                        /// This is the extracted conductor.

                                                                        Conductors newConductor_2 = new Conductors();

                                                                        newConductor_2 =
                                                                                EntityHelper.Clone(conductor_2);

                                                                        lastConductorID++;

                                                                        newConductor_2.idx = lastConductorID;

                                                                        AssignConductorCoords(newConductor_2,
                                                                            c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z,
                                                                            true);

                                                                        AssignConductorCoords(conductor_2,
                                                                            c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z);

                                                                        conductor_2.ly_L = distanceStart_2;

                                                                        newConductor_2.ly_L = distanceEnd_2;

                                                                        conductor_2.dv_Nref =
                                                                            Math.Max(1, (int)Math.Ceiling(conductor_2.ly_L /
                                                                            preferredLength_2));
                                                                        newConductor_2.dv_Nref =
                                                                            Math.Max(1, (int)Math.Ceiling(newConductor_2.ly_L /
                                                                            preferredLength_2));

                                                                        ResetConductorEl(conductor_2);
                                                                        ResetConductorEl(newConductor_2, true);

                                                                        var result2 = db.Conductors.Add(newConductor_2);
                                                                        allConductors.Add(newConductor_2);

                                                                        /// If centre of segment is most closer to the start of the conductor,
                                                                        /// assign ini coords to centre coords. Else,
                                                                        /// assign end coords to centre coords

                                                                        distance3 = FieldGeometry.O(c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z,
                                                                            conductor_1.ly_Xs,
                                                                            conductor_1.ly_Ys,
                                                                            conductor_1.ly_Zs);
                                                                        // distance3 and distance4 are conductor_1's current
                                                                        // end distances. The nearer end moves, and on a tie
                                                                        // the end point is the one moved.
                                                                        distance4 = FieldGeometry.O(c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z,
                                                                            conductor_1.ly_Xe,
                                                                            conductor_1.ly_Ye,
                                                                            conductor_1.ly_Ze);

                                                                        if (distance3 < distance4)
                                                                        {
                                                                            AssignConductorCoords(conductor_1,
                                                                                c.Centre.X,
                                                                                c.Centre.Y,
                                                                                c.Centre.Z,
                                                                                true);

                                                                            conductor_1.ly_L =
                                                                                FieldGeometry.O(conductor_1.ly_Xs,
                                                                                conductor_1.ly_Ys,
                                                                                conductor_1.ly_Zs,
                                                                                conductor_1.ly_Xe,
                                                                                conductor_1.ly_Ye,
                                                                                conductor_1.ly_Ze);

                                                                        }
                                                                        else
                                                                        {
                                                                            AssignConductorCoords(conductor_1,
                                                                                c.Centre.X,
                                                                                c.Centre.Y,
                                                                                c.Centre.Z);

                                                                            conductor_1.ly_L =
                                                                                FieldGeometry.O(conductor_1.ly_Xs,
                                                                                conductor_1.ly_Ys,
                                                                                conductor_1.ly_Zs,
                                                                                conductor_1.ly_Xe,
                                                                                conductor_1.ly_Ye,
                                                                                conductor_1.ly_Ze);
                                                                        }

                                                                        if (worker != null)
                                                                        {
                                                                            if (worker.CancellationPending)
                                                                            {
                                                                                return result;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // When both conductors have an end near the common
                                                            // point, neither is split; each simply has its
                                                            // nearer end moved onto the point so that the two
                                                            // meet there.
                                                            if (distanceStart_2 <= minimumConductorLength ||
                                                                distanceEnd_2 <= minimumConductorLength)
                                                            {
                                                                if (distanceStart_1 <= minimumConductorLength ||
                                                                    distanceEnd_1 <= minimumConductorLength)
                                                                {
                                                                    // Here the saved distances pick the end to move. For
                                                                    // example, distanceStart_1 0.3 and distanceEnd_1 9.7
                                                                    // move the start, while equal distances move the
                                                                    // end.
                                                                    if (distanceStart_1 < distanceEnd_1)
                                                                    {
                                                                        AssignConductorCoords(conductor_1,
                                                                            c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z,
                                                                            true);

                                                                        conductor_1.ly_L =
                                                                            FieldGeometry.O(conductor_1.ly_Xs,
                                                                                            conductor_1.ly_Ys,
                                                                                            conductor_1.ly_Zs,
                                                                                            conductor_1.ly_Xe,
                                                                                            conductor_1.ly_Ye,
                                                                                            conductor_1.ly_Ze);
                                                                    }
                                                                    else
                                                                    {
                                                                        AssignConductorCoords(conductor_1,
                                                                            c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z);

                                                                        conductor_1.ly_L =
                                                                            FieldGeometry.O(conductor_1.ly_Xs,
                                                                                            conductor_1.ly_Ys,
                                                                                            conductor_1.ly_Zs,
                                                                                            conductor_1.ly_Xe,
                                                                                            conductor_1.ly_Ye,
                                                                                            conductor_1.ly_Ze);
                                                                    }

                                                                    // conductor_2 follows the same rule on its own, so
                                                                    // each conductor may move its start or its end,
                                                                    // whichever was nearer to c.Centre.
                                                                    if (distanceStart_2 < distanceEnd_2)
                                                                    {
                                                                        AssignConductorCoords(conductor_2,
                                                                            c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z,
                                                                            true);

                                                                        conductor_2.ly_L =
                                                                            FieldGeometry.O(conductor_2.ly_Xs,
                                                                                            conductor_2.ly_Ys,
                                                                                            conductor_2.ly_Zs,
                                                                                            conductor_2.ly_Xe,
                                                                                            conductor_2.ly_Ye,
                                                                                            conductor_2.ly_Ze);
                                                                    }
                                                                    else
                                                                    {
                                                                        AssignConductorCoords(conductor_2,
                                                                            c.Centre.X,
                                                                            c.Centre.Y,
                                                                            c.Centre.Z);

                                                                        conductor_2.ly_L =
                                                                            FieldGeometry.O(conductor_2.ly_Xs,
                                                                                            conductor_2.ly_Ys,
                                                                                            conductor_2.ly_Zs,
                                                                                            conductor_2.ly_Xe,
                                                                                            conductor_2.ly_Ye,
                                                                                            conductor_2.ly_Ze);
                                                                    }
                                                                }
                                                            }

                                                            /// Now. we need to update the conductors which the start o end 
                                                            /// is very close to the centre.

                                                            List<Conductors> intersectConductors = allConductors.
                                                                Where(y => y.idx != conductor_1.idx &&
                                                                y.idx != conductor_2.idx).
                                                                ToList<Conductors>();

                                                            // This loop runs only on the path where the pair was
                                                            // not cut on both sides. Any other conductor in the
                                                            // list, including halves just made, that has an end
                                                            // closer than the minimum length to c.Centre gets
                                                            // that end moved onto it. Ends already exactly on
                                                            // the point, such as a clone's start, are left
                                                            // alone.
                                                            foreach (Conductors intersectConductor in intersectConductors)
                                                            {
                                                                distance3 = FieldGeometry.O(c.Centre.X,
                                                                        c.Centre.Y,
                                                                        c.Centre.Z,
                                                                        intersectConductor.ly_Xs,
                                                                        intersectConductor.ly_Ys,
                                                                        intersectConductor.ly_Zs);
                                                                distance4 = FieldGeometry.O(c.Centre.X,
                                                                    c.Centre.Y,
                                                                    c.Centre.Z,
                                                                    intersectConductor.ly_Xe,
                                                                    intersectConductor.ly_Ye,
                                                                    intersectConductor.ly_Ze);

                                                                // The check distance3 > 0 skips ends that already
                                                                // sit exactly on the common point, so they are not
                                                                // moved or measured again.
                                                                if (distance3 <
                                                                minimumConductorLength
                                                                && distance3 > 0)
                                                                {
                                                                    // The start is handled first; when both ends
                                                                    // qualify, the ly_L computed after the start move is
                                                                    // replaced by the one computed after the end move.
                                                                    intersectConductor.ly_Xs = c.Centre.X;
                                                                    intersectConductor.ly_Ys = c.Centre.Y;
                                                                    intersectConductor.ly_Zs = c.Centre.Z;

                                                                    // Only the coordinates and ly_L change for such a
                                                                    // neighbour; its dv_Nref stays as it was.
                                                                    intersectConductor.ly_L =
                                                                        FieldGeometry.O(intersectConductor.ly_Xs,
                                                                        intersectConductor.ly_Ys,
                                                                        intersectConductor.ly_Zs,
                                                                        intersectConductor.ly_Xe,
                                                                        intersectConductor.ly_Ye,
                                                                        intersectConductor.ly_Ze);
                                                                    if (worker != null)
                                                                    {
                                                                        if (worker.CancellationPending)
                                                                        {
                                                                            return result;
                                                                        }
                                                                    }
                                                                }

                                                                // distance4 was measured before the start moved, so
                                                                // a neighbour shorter than the minimum length can
                                                                // have both ends moved onto c.Centre. Its ly_L is
                                                                // then 0, and the removal step deletes it when the
                                                                // minimum is positive.
                                                                if (distance4 <
                                                                minimumConductorLength
                                                                && distance4 > 0)
                                                                {
                                                                    intersectConductor.ly_Xe = c.Centre.X;
                                                                    intersectConductor.ly_Ye = c.Centre.Y;
                                                                    intersectConductor.ly_Ze = c.Centre.Z;

                                                                    intersectConductor.ly_L =
                                                                        FieldGeometry.O(intersectConductor.ly_Xs,
                                                                        intersectConductor.ly_Ys,
                                                                        intersectConductor.ly_Zs,
                                                                        intersectConductor.ly_Xe,
                                                                        intersectConductor.ly_Ye,
                                                                        intersectConductor.ly_Ze);

                                                                    if (worker != null)
                                                                    {
                                                                        if (worker.CancellationPending)
                                                                        {
                                                                            return result;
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
                }

                /// Now. We need to verify all conductors with length below
                /// the minimum conductor length. Start and end points
                /// will not be moved to avoid errors in Snap2Centre 
                /// function.

                for (int i = 0; i < allConductors.Count; i++)
                {
                    Conductors conductor = allConductors[i];

                    // Any conductor now shorter than the minimum is removed, whether it came in
                    // that way, was cut here or was shortened by a move. For example, with a
                    // minimum of 0.5 a conductor of ly_L 0.3 is deleted and its midpoint is kept.
                    if (conductor.ly_L < minimumConductorLength)
                    {
                        // The midpoint is taken from the coordinates, not from ly_L, and is
                        // recorded before the conductor is removed.
                        double pointX = (conductor.ly_Xs + conductor.ly_Xe) / 2;
                        double pointY = (conductor.ly_Ys + conductor.ly_Ye) / 2;
                        double pointZ = (conductor.ly_Zs + conductor.ly_Ze) / 2;

                        points.Add(new LLX(pointX, pointY, pointZ));

                        // Removing it from both the list and the context keeps the two matching.
                        allConductors.Remove(conductor);
                        db.Conductors.Remove(conductor);

                        // The entity's ID is what goes back to the caller, not the idx used for
                        // pairing.
                        result.Add(conductor.ID);

                        // Stepping the index back after Remove keeps the element that slid into
                        // this position from being skipped.
                        i--;
                    }
                }

                /// This is the process to snap to centre point.
                /// Only start and end conductor points are moved.

                foreach (LLX point in points)
                {
                    // An end within half the minimum length (plus HFXCalc.NX) of a removed conductor's
                    // midpoint is moved onto it. Only the start is moved when both ends qualify,
                    // and ly_L is not recomputed here.
                    foreach (Conductors conductor in allConductors)
                    {
                        // Each recorded point is tried on every remaining conductor in turn, so an
                        // end near two points can move twice and keeps the last one. With a
                        // minimum of 0.5 the radius is 0.25 plus HFXCalc.NX, so a start 0.2 from a
                        // point moves onto it whenever 0.2 is below that radius.
                        if (FieldGeometry.O(point.X,
                                point.Y,
                                point.Z,
                                conductor.ly_Xs,
                                conductor.ly_Ys,
                                conductor.ly_Zs)
                            < (minimumConductorLength / 2 + HFXCalc.NX))
                        {
                            conductor.ly_Xs = point.X;
                            conductor.ly_Ys = point.Y;
                            conductor.ly_Zs = point.Z;
                        }
                        else if (FieldGeometry.O(point.X,
                                point.Y,
                                point.Z,
                                conductor.ly_Xe,
                                conductor.ly_Ye,
                                conductor.ly_Ze)
                            < (minimumConductorLength / 2 + HFXCalc.NX))
                        {
                            conductor.ly_Xe = point.X;
                            conductor.ly_Ye = point.Y;
                            conductor.ly_Ze = point.Z;
                        }
                    }
                }

                // The context is handed to UFX.NN here and again after the catch, so it still gets
                // this call when an exception cuts the pass short.
                UFX.NN(db);
            }
            catch (Exception ex)
            {
                string mensaje = ex.Message;

                if (ex.InnerException != null)
                {
                    mensaje = mensaje + "\n\n" + ex.InnerException.Message;
                }

                // VL.O receives the label EVX.O and the exception, and the pass stops here. The
                // caller sees this only as a result with fewer IDs or none.
                VL.O("EVX.O", ex, null);
            }

            UFX.NN(db);

            // Reached after normal completion and after a caught exception; cancellation returns
            // leave from inside the try instead.
            return result;
        }

        /// <summary>
        /// Check whether a conductor segment was intersected.
        /// </summary>
        public static bool O(
            Conductors firstConductor,
            Conductors secondConductor,
            double precisionParam)
        {
            // result starts false and becomes true only through the final distance checks, so any
            // failed test or caught exception returns false.
            bool result = false;

            double distanceStart_1;
            double distanceEnd_1;
            double distanceStart_2;
            double distanceEnd_2;

            try
            {
                // The tests mirror the cutting pass: idx, midpoint distance, direction difference
                // and sum, c.fa and both XEX.O checks, with precisionParam in place of the minimum
                // length. The E comparison, the JLX overload test and the material lookups are
                // left out.
                if (secondConductor.idx != firstConductor.idx)
                {
                    if (O(firstConductor, secondConductor) <
                        0.5 * (firstConductor.ly_L + secondConductor.ly_L))
                    {
                        DirectionVector conductorVector = VectorFromConductor(firstConductor);
                        DirectionVector conductorVector_2 = VectorFromConductor(secondConductor);

                        if (Math.Abs(conductorVector.X - conductorVector_2.X)
                            > HFXCalc.NX
                            || Math.Abs(conductorVector.Y - conductorVector_2.Y)
                            > HFXCalc.NX
                            || Math.Abs(conductorVector.Z - conductorVector_2.Z)
                            > HFXCalc.NX
                            || Math.Abs(conductorVector.X + conductorVector_2.X)
                            > HFXCalc.NX
                            || Math.Abs(conductorVector.Y + conductorVector_2.Y)
                            > HFXCalc.NX
                            || Math.Abs(conductorVector.Z + conductorVector_2.Z)
                            > HFXCalc.NX)
                        {
                            JLX c = XEX.O(conductorVector,
                            conductorVector_2,
                            new LLX(firstConductor.ly_Xs,
                                firstConductor.ly_Ys,
                                firstConductor.ly_Zs),
                            new LLX(secondConductor.ly_Xs,
                                secondConductor.ly_Ys,
                                secondConductor.ly_Zs));

                            // Example: with precisionParam 0.01, closest points 0.005 apart go on
                            // to the segment checks, while points 0.02 apart give false.
                            if (c.fa < precisionParam)
                            {
                                if (XEX.O(
                                    c.Start,
                                    firstConductor.ly_Xs,
                                    firstConductor.ly_Ys,
                                    firstConductor.ly_Zs,
                                    firstConductor.ly_Xe,
                                    firstConductor.ly_Ye,
                                    firstConductor.ly_Ze,
                                    conductorVector,
                                    precisionParam))
                                {
                                    if (XEX.O(c.End,
                                        secondConductor.ly_Xs,
                                        secondConductor.ly_Ys,
                                        secondConductor.ly_Zs,
                                        secondConductor.ly_Xe,
                                        secondConductor.ly_Ye,
                                        secondConductor.ly_Ze,
                                        conductorVector_2,
                                        precisionParam))
                                    {
                                        distanceStart_1 = FieldGeometry.O(c.Centre.X,
                                            c.Centre.Y,
                                            c.Centre.Z,
                                            firstConductor.ly_Xs,
                                            firstConductor.ly_Ys,
                                            firstConductor.ly_Zs);
                                        distanceEnd_1 = FieldGeometry.O(c.Centre.X,
                                            c.Centre.Y,
                                            c.Centre.Z,
                                            firstConductor.ly_Xe,
                                            firstConductor.ly_Ye,
                                            firstConductor.ly_Ze);
                                        distanceStart_2 = FieldGeometry.O(c.Centre.X,
                                            c.Centre.Y,
                                            c.Centre.Z,
                                            secondConductor.ly_Xs,
                                            secondConductor.ly_Ys,
                                            secondConductor.ly_Zs);
                                        distanceEnd_2 = FieldGeometry.O(c.Centre.X,
                                            c.Centre.Y,
                                            c.Centre.Z,
                                            secondConductor.ly_Xe,
                                            secondConductor.ly_Ye,
                                            secondConductor.ly_Ze);
                                        // The three else checks together cover every case where
                                        // some distance is within precisionParam, so once both
                                        // closest points lie on their segments, the result is
                                        // always true.
                                        if (distanceStart_1 > precisionParam &&
                                            distanceEnd_1 > precisionParam &&
                                            distanceStart_2 > precisionParam &&
                                            distanceEnd_2 > precisionParam)
                                        {
                                            result = true;
                                        }
                                        else
                                        {
                                            if (distanceStart_2 <= precisionParam || distanceEnd_2 <= precisionParam)
                                            {
                                                if (distanceStart_1 > precisionParam && distanceEnd_1 > precisionParam)
                                                {
                                                    result = true;
                                                }
                                            }

                                            if (distanceStart_1 <= precisionParam || distanceEnd_1 <= precisionParam)
                                            {
                                                if (distanceStart_2 > precisionParam && distanceEnd_2 > precisionParam)
                                                {
                                                    result = true;
                                                }
                                            }

                                            // This last check makes a pair whose ends are both
                                            // near the common point count as intersecting,
                                            // matching the case where the cutting pass only joins
                                            // ends.
                                            if (distanceStart_2 <= precisionParam || distanceEnd_2 <= precisionParam)
                                            {
                                                if (distanceStart_1 <= precisionParam || distanceEnd_1 <= precisionParam)
                                                {
                                                    result = true;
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
            catch (Exception ex)
            {
                // Any exception leaves result false; nothing is logged here, unlike the cutting
                // pass.
                string mensaje = ex.Message;

                if (ex.InnerException != null)
                {
                    mensaje = mensaje + "\n\n" + ex.InnerException.Message;
                }
            }

            return result;
        }

        /// <summary>
        /// Get the distance from conductor centers in 3D.
        /// </summary>
        public static double O(
            Conductors firstConductor,
            Conductors secondConductor)
        {
            // Each conductor's midpoint is the per-axis average of its ends, and the two midpoints
            // go to FieldGeometry.O. For example, (0,0,0)-(4,0,0) and (2,3,0)-(2,5,0) give (2,0,0)
            // and (2,4,0), which are 4 apart.
            try
            {
                double y1 = 0;
                double z1 = 0;

                double x2 = 0;
                double y2 = 0;
                double z2 = 0;

                double x1 = (firstConductor.ly_Xs +
                    firstConductor.ly_Xe) / 2;

                y1 = (firstConductor.ly_Ys +
                    firstConductor.ly_Ye) / 2;

                z1 = (firstConductor.ly_Zs +
                    firstConductor.ly_Ze) / 2;

                x2 = (secondConductor.ly_Xs +
                    secondConductor.ly_Xe) / 2;

                y2 = (secondConductor.ly_Ys +
                    secondConductor.ly_Ye) / 2;

                z2 = (secondConductor.ly_Zs +
                    secondConductor.ly_Ze) / 2;

                return FieldGeometry.O(x1,
                    y1,
                    z1,
                    x2,
                    y2,
                    z2);
            }
            catch (Exception ex)
            {
                // On an exception the error is logged under CDataLink.GetDistance3D and 0 is
                // returned. Callers compare this with half the summed lengths, so with positive
                // lengths such a pair passes the pre-filter.
                VL.O("CDataLink.GetDistance3D", ex, null);

                return 0;
            }
        }

        /// <summary>
        /// Does the same midpoint distance for Segments, but with no exception handling, so a null
        /// argument throws to the caller.
        /// </summary>
        public static double AN(Segments firstConductor,
            Segments secondConductor)
        {
            double y1 = 0;
            double z1 = 0;

            double x2 = 0;
            double y2 = 0;
            double z2 = 0;

            double x1 = (firstConductor.ly_Xs +
                firstConductor.ly_Xe) / 2;

            y1 = (firstConductor.ly_Ys +
                firstConductor.ly_Ye) / 2;

            z1 = (firstConductor.ly_Zs +
                firstConductor.ly_Ze) / 2;

            x2 = (secondConductor.ly_Xs +
                secondConductor.ly_Xe) / 2;

            y2 = (secondConductor.ly_Ys +
                secondConductor.ly_Ye) / 2;

            z2 = (secondConductor.ly_Zs +
                secondConductor.ly_Ze) / 2;

            return FieldGeometry.O(x1,
                y1,
                z1,
                x2,
                y2,
                z2);
        }
    }
}
