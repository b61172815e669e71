/*
 * Adds up, at one observation point, the complex field vectors from a list of straight conductors,
 * each carrying the shared current scaled by its own entry in the currents array. MagneticField
 * and ElectricField each loop over the conductors and pick a segment count from the conductor's fa
 * and the point's distances to its two ends. They then treat the conductor either as one element
 * at its centre, or as segments whose coordinates XEX.O fills in and whose contributions are
 * summed. A conductor whose centre z exceeds tolerance takes an upper branch built on
 * FieldGeometry.FN and FieldGeometry.XN, and every other conductor takes a lower branch with image
 * terms. Points with z above zero get zero field components, and the two methods share no state,
 * so they can be called in any order.
 */
namespace A
{
    using System;
	using System.Collections.Generic;
    using System.Numerics;
    using XGSLabGlobals;
    using XGSLabGlobals.Enums;
	
	using devDept.Eyeshot.Entities;
	using devDept.Geometry;
	using devDept.Eyeshot;
	using devDept.Eyeshot.Triangulation;
	using devDept.Graphics;	
	
	/// <summary>
	/// Has only static methods and no fields, so every call works solely from its arguments.
	/// </summary>
	public class FieldCalculator
    {
        /// <summary>
        /// Returns the x, y and z magnetic field components at the point as three complex values.
        /// The per-conductor factor currents[index + 1, 1] is read at row index + 1, so conductor 0
        /// uses row 1 and row 0 is never read, and column 1 is the only column used. When frequency
        /// is below tolerance a static sum is used and reflectionCoefficient, layerGamma and gamma
        /// play no part; otherwise each term carries a propagation factor built from gamma.
        /// </summary>
        public static Complex[] MagneticField(double current, double frequency, double pointX, double pointY, double pointZ, double tolerance, Complex reflectionCoefficient, Complex layerGamma, Complex gamma, Complex[,] currents, List<JLX> conductors)
        {
            int segmentCount, index, segment;
            // These scratch values are shared by all conductors and segments; each branch assigns
            // the values it needs before reading them, and XEX.O refreshes the segment coordinates
            // for every segment.
            double distance = 0, imageDistance = 0, startDistance = 0, endDistance = 0, cubedDistance = 0, mirrorDistance = 0, segX = 0, segY = 0, segZ = 0, startX = 0, startY = 0, startZ = 0, endX = 0, endY = 0, endZ = 0;
            double horizontalLength, verticalLength;
            Complex lowerImageDistance = new Complex(), upperImageDistance = new Complex(), fieldX = new Complex(), fieldY = new Complex(), fieldZ = new Complex();
            // The array starts as three zero complex values, which is exactly what the early
            // return below hands back.
            Complex[] result = new Complex[3];
            Complex attenuation = new Complex();
            // A point with positive z gets no field, because the method returns before visiting
            // any conductor; a point at exactly z = 0 is still evaluated.
            if (pointZ > 0)
            {
                return result;
            }
            // Static case: no propagation factor, image or reflection term is applied, and each
            // contribution is a plain cross product divided by a cubed distance.
            if (frequency < tolerance)
            {
                for (index = 0; index < conductors.Count; index++)
                {

                    // distance is measured from the conductor centre and is used only by the
                    // single-element case, because the segmented loop overwrites it for each
                    // segment.
                    distance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, conductors[index].Centre.Z, pointX, pointY, pointZ);
                    startDistance = FieldGeometry.O(conductors[index].Start.X, conductors[index].Start.Y, conductors[index].Start.Z, pointX, pointY, pointZ);
                    endDistance = FieldGeometry.O(conductors[index].End.X, conductors[index].End.Y, conductors[index].End.Z, pointX, pointY, pointZ);
                    // The segment count grows as the point gets closer to the conductor relative
                    // to its fa. Example: fa = 10 with start and end distances summing to 20 gives
                    // Truncate(1 + 500 / 20) = 26 segments, while a sum of 600 gives
                    // Truncate(1.83) = 1, so a far point sees the conductor as one element. For
                    // positive inputs the count is at least 1.
                    segmentCount =(int)( Math.Truncate(1 + 50 * conductors[index].fa / (startDistance + endDistance)));
                    if (segmentCount == 1)
                    {
                        // The x component is Δy·(pz − cz) − Δz·(py − cy), the x part of (End −
                        // Start) × (point − Centre) over the cubed distance; the y and z lines
                        // follow the same cyclic pattern.
                        fieldX += current * currents[index + 1, 1] / (12.566370614359172 * Math.Pow(distance, 3)) * ((conductors[index].End.Y - conductors[index].Start.Y) * (pointZ - conductors[index].Centre.Z) - (conductors[index].End.Z - conductors[index].Start.Z) * (pointY - conductors[index].Centre.Y));
                        fieldY += current * currents[index + 1, 1] / (12.566370614359172 * Math.Pow(distance, 3)) * ((conductors[index].End.Z - conductors[index].Start.Z) * (pointX - conductors[index].Centre.X) - (conductors[index].End.X - conductors[index].Start.X) * (pointZ - conductors[index].Centre.Z));
                        fieldZ += current * currents[index + 1, 1] / (12.566370614359172 * Math.Pow(distance, 3)) * ((conductors[index].End.X - conductors[index].Start.X) * (pointY - conductors[index].Centre.Y) - (conductors[index].End.Y - conductors[index].Start.Y) * (pointX - conductors[index].Centre.X));
                    }
                    else
                    {



                        // Segments run from 1 to segmentCount inclusive, which is the numbering
                        // XEX.O is given.
                        for (segment = 1; segment <= segmentCount; segment++)
                        {

                            // XEX.O writes the segment point (segX, segY, segZ) and the start and
                            // end coordinates through its ref arguments; the lines below use these
                            // in place of the conductor's centre and ends.
                            XEX.O(ref segX, ref segY, ref segZ, ref startX, ref startY, ref startZ, ref endX, ref endY, ref endZ, segmentCount, segment, conductors[index]);
                            distance = FieldGeometry.O(segX, segY, segZ, pointX, pointY, pointZ);
                            // A segment within 0.001 of the point is skipped and adds nothing, so
                            // distance is never zero in the divisions below.
                            if (distance > 0.001)
                            {

                                // Below the threshold sqrt(k), where k = fc / 2 · fa / (2 ·
                                // segmentCount), the cube is replaced by k · distance. The two
                                // forms agree at distance = sqrt(k), so the switch is continuous,
                                // and below it the denominator falls only linearly. Example: fc =
                                // 0.02, fa = 10 and 25 segments give k = 0.002 and a threshold
                                // near 0.0447; at distance 0.03 the denominator is 0.00006 instead
                                // of 0.000027.
                                if (distance > Math.Sqrt(conductors[index].fc / 2 * conductors[index].fa / (2 * segmentCount)))
                                {
                                    cubedDistance = Math.Pow(distance, 3);
                                }
                                else
                                {
                                    cubedDistance = conductors[index].fc / 2 * conductors[index].fa / (2 * segmentCount) * distance;
                                }
                                // This is the same cross product as in the single-element case,
                                // but it uses the segment's end-minus-start vector and the offset
                                // from the segment point to the observation point.
                                fieldX += current * currents[index + 1, 1] / (12.566370614359172 * cubedDistance) * ((endY - startY) * (pointZ - segZ) - (endZ - startZ) * (pointY - segY));
                                fieldY += current * currents[index + 1, 1] / (12.566370614359172 * cubedDistance) * ((endZ - startZ) * (pointX - segX) - (endX - startX) * (pointZ - segZ));
                                fieldZ += current * currents[index + 1, 1] / (12.566370614359172 * cubedDistance) * ((endX - startX) * (pointY - segY) - (endY - startY) * (pointX - segX));
                            }

                        }


                    }
                }


            }
            else
            {
                // Time-varying case: each direct or image term carries (1 +
                // gamma·r)·exp(−gamma·r)/r³, which reduces to the static 1/r³ when gamma is zero.
                // Conductors are then split by centre height.
                for (index = 0; index < conductors.Count; index++)
                {

                    // FieldGeometry.O gets the two ends with z forced to 0 for horizontalLength,
                    // and with x and y forced to 0 for verticalLength. Each result is used only
                    // after division by fa, to decide which group of terms is added.
                    horizontalLength = FieldGeometry.O(conductors[index].Start.X, conductors[index].Start.Y, 0, conductors[index].End.X, conductors[index].End.Y, 0);
                    verticalLength = FieldGeometry.O(0, 0, conductors[index].Start.Z, 0, 0, conductors[index].End.Z);
                    distance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, conductors[index].Centre.Z, pointX, pointY, pointZ);
                    startDistance = FieldGeometry.O(conductors[index].Start.X, conductors[index].Start.Y, conductors[index].Start.Z, pointX, pointY, pointZ);
                    endDistance = FieldGeometry.O(conductors[index].End.X, conductors[index].End.Y, conductors[index].End.Z, pointX, pointY, pointZ);
                    // The count is computed before the split by height, so both branches use the
                    // same segmentation for a given conductor and point.
                    segmentCount = (int)(Math.Truncate(1 + 50 * conductors[index].fa / (startDistance + endDistance)));

                    // Conductors with centre z above the tolerance lie on the z > 0 side, the side
                    // opposite the point. For these, the source depth is scaled by FieldGeometry.FN and
                    // attenuated by FieldGeometry.XN. Everything else is treated in the lower branch.
                    if (conductors[index].Centre.Z > tolerance)
                    {

                        // distance here is the centre-to-point distance. It also feeds FieldGeometry.FN and
                        // FieldGeometry.XN for every segment in the loop below, since it is not recomputed
                        // per segment in this branch.
                        imageDistance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z, pointX, pointY, pointZ);
                        // The upper image adds a complex offset, FieldGeometry.O(layerGamma, gamma), to the
                        // depth, so this distance is complex and needs Complex.Sqrt and
                        // Complex.Pow.
                        upperImageDistance = Complex.Sqrt(Complex.Pow(conductors[index].Centre.X - pointX, 2) + Complex.Pow(conductors[index].Centre.Y - pointY, 2) + Complex.Pow(Math.Abs(FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));
                        // In the single-element case attenuation is computed once from |Centre.Z|
                        // and reused by both the horizontal and vertical groups.
                        if (segmentCount == 1)
                        {
                            attenuation = Complex.Exp(-FieldGeometry.XN(distance, layerGamma) * layerGamma * Math.Abs(conductors[index].Centre.Z));

                            // The horizontal group is added only when horizontalLength / fa
                            // exceeds tolerance, so a purely vertical conductor skips it, while a
                            // slanted one can add both groups. Example: horizontalLength 3 and fa
                            // 5 give 0.6, which passes for any tolerance below that.
                            if (horizontalLength / conductors[index].fa > tolerance)
                            {
                                // Each horizontal line is a direct term at imageDistance minus an
                                // image term at the complex upperImageDistance, whose z lever arm
                                // is pointZ − (|FN·Centre.Z| + O(layerGamma, gamma)). Only Δx and
                                // Δy appear here, and the Δz parts of the cross product come from
                                // the vertical group.
                                fieldX += current * currents[index + 1, 1] / 12.566370614359172 * attenuation * ((conductors[index].End.Y - conductors[index].Start.Y) * (pointZ - FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3) - (conductors[index].End.Y - conductors[index].Start.Y) * (pointZ - (Math.Abs(FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z) + FieldGeometry.O(layerGamma, gamma))) * (1 + gamma * upperImageDistance) * Complex.Exp(-gamma * upperImageDistance) / Complex.Pow(upperImageDistance, 3));
                                // fieldY is decreased, which gives the −Δx·(pz − z) part of the
                                // cross product.
                                fieldY -= current * currents[index + 1, 1] / 12.566370614359172 * attenuation * ((conductors[index].End.X - conductors[index].Start.X) * (pointZ - FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3) - (conductors[index].End.X - conductors[index].Start.X) * (pointZ - (Math.Abs(FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z) + FieldGeometry.O(layerGamma, gamma))) * (1 + gamma * upperImageDistance) * Complex.Exp(-gamma * upperImageDistance) / Complex.Pow(upperImageDistance, 3));
                                // The z component uses only Δx and Δy, so it belongs wholly to the
                                // horizontal group; its lever arm is the horizontal offset from
                                // the centre, with no depth scaling.
                                fieldZ += current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (((conductors[index].End.X - conductors[index].Start.X) * (pointY - conductors[index].Centre.Y) - (conductors[index].End.Y - conductors[index].Start.Y) * (pointX - conductors[index].Centre.X)) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3) - ((conductors[index].End.X - conductors[index].Start.X) * (pointY - conductors[index].Centre.Y) - (conductors[index].End.Y - conductors[index].Start.Y) * (pointX - conductors[index].Centre.X)) * (1 + gamma * upperImageDistance) * Complex.Exp(-gamma * upperImageDistance) / Complex.Pow(upperImageDistance, 3));
                            }
                            // The vertical group holds only the Δz parts of the cross product,
                            // −Δz·(py − cy) for x and Δz·(px − cx) for y. It is scaled by (1 −
                            // reflectionCoefficient) and has no image term.
                            if (verticalLength / conductors[index].fa > tolerance)
                            {
                                fieldX -= current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (1 - reflectionCoefficient) * ((conductors[index].End.Z - conductors[index].Start.Z) * (pointY - conductors[index].Centre.Y) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3));
                                fieldY += current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (1 - reflectionCoefficient) * ((conductors[index].End.Z - conductors[index].Start.Z) * (pointX - conductors[index].Centre.X) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3));
                            }
                        }
                        else
                        {
                            // Each segment adds both groups with its own attenuation,
                            // imageDistance and upperImageDistance, and the results are summed
                            // over the segments.
                            for (segment = 1; segment <= segmentCount; segment++)
                            {
                                XEX.O(ref segX, ref segY, ref segZ, ref startX, ref startY, ref startZ, ref endX, ref endY, ref endZ, segmentCount, segment, conductors[index]);

                                // The depth used per segment is FN(distance, layerGamma)·segZ, so
                                // the scaling factor stays fixed for the conductor while the
                                // segment position changes.
                                imageDistance = FieldGeometry.O(segX, segY, FieldGeometry.FN(distance, layerGamma) * segZ, pointX, pointY, pointZ);
                                upperImageDistance = Complex.Sqrt(Complex.Pow(segX - pointX, 2) + Complex.Pow(segY - pointY, 2) + Complex.Pow(Math.Abs(FieldGeometry.FN(distance, layerGamma) * segZ) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));
                                // In this loop, attenuation is updated for every segment
                                // before the checks, so the vertical terms below use the
                                // value for this segment.
                                attenuation = Complex.Exp(-FieldGeometry.XN(distance, layerGamma) * layerGamma * Math.Abs(segZ));
                                // The segment's end-minus-start components replace the conductor's
                                // Δx and Δy; otherwise these lines match the single-element
                                // horizontal group.
                                if (horizontalLength / conductors[index].fa > tolerance)
                                {
                                    fieldX += current * currents[index + 1, 1] / 12.566370614359172 * attenuation * ((endY - startY) * (pointZ - FieldGeometry.FN(distance, layerGamma) * segZ) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3) - (endY - startY) * (pointZ - (Math.Abs(FieldGeometry.FN(distance, layerGamma) * segZ) + FieldGeometry.O(layerGamma, gamma))) * (1 + gamma * upperImageDistance) * Complex.Exp(-gamma * upperImageDistance) / Complex.Pow(upperImageDistance, 3));
                                    fieldY -= current * currents[index + 1, 1] / 12.566370614359172 * attenuation * ((endX - startX) * (pointZ - FieldGeometry.FN(distance, layerGamma) * segZ) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3) - (endX - startX) * (pointZ - (Math.Abs(FieldGeometry.FN(distance, layerGamma) * segZ) + FieldGeometry.O(layerGamma, gamma))) * (1 + gamma * upperImageDistance) * Complex.Exp(-gamma * upperImageDistance) / Complex.Pow(upperImageDistance, 3));
                                    fieldZ += current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (((endX - startX) * (pointY - segY) - (endY - startY) * (pointX - segX)) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3) - ((endX - startX) * (pointY - segY) - (endY - startY) * (pointX - segX)) * (1 + gamma * upperImageDistance) * Complex.Exp(-gamma * upperImageDistance) / Complex.Pow(upperImageDistance, 3));
                                }
                                // The vertical group again uses only imageDistance and (1 −
                                // reflectionCoefficient), with no image term.
                                if (verticalLength / conductors[index].fa > tolerance)
                                {
                                    fieldX -= current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (1 - reflectionCoefficient) * ((endZ - startZ) * (pointY - segY) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3));
                                    fieldY += current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (1 - reflectionCoefficient) * ((endZ - startZ) * (pointX - segX) * (1 + gamma * imageDistance) * Complex.Exp(-gamma * imageDistance) / Math.Pow(imageDistance, 3));
                                }
                            }
                        }
                    }
                    else
                    {
                        // In this branch the centre distance is used directly for the source,
                        // without FN depth scaling or an attenuation factor.
                        distance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, conductors[index].Centre.Z, pointX, pointY, pointZ);


                        // lowerImageDistance is complex because its vertical offset is |Centre.Z|
                        // + |pointZ| plus the complex O(layerGamma, gamma). It serves the
                        // horizontal group, while the vertical group uses a real mirror instead.
                        lowerImageDistance = Complex.Sqrt(Complex.Pow(conductors[index].Centre.X - pointX, 2) + Complex.Pow(conductors[index].Centre.Y - pointY, 2) + Complex.Pow(Math.Abs(conductors[index].Centre.Z) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));
                        if (segmentCount == 1)
                        {
                            // The horizontal group is a direct term at distance minus the complex
                            // image term, whose z lever arm is pointZ − (|Centre.Z| +
                            // O(layerGamma, gamma)).
                            if (horizontalLength / conductors[index].fa > tolerance)
                            {

                                fieldX += current * currents[index + 1, 1] / 12.566370614359172 * ((conductors[index].End.Y - conductors[index].Start.Y) * (pointZ - conductors[index].Centre.Z) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / Math.Pow(distance, 3) - (conductors[index].End.Y - conductors[index].Start.Y) * (pointZ - (Math.Abs(conductors[index].Centre.Z) + FieldGeometry.O(layerGamma, gamma))) * (1 + gamma * lowerImageDistance) * Complex.Exp(-gamma * lowerImageDistance) / Complex.Pow(lowerImageDistance, 3));
                                fieldY -= current * currents[index + 1, 1] / 12.566370614359172 * ((conductors[index].End.X - conductors[index].Start.X) * (pointZ - conductors[index].Centre.Z) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / Math.Pow(distance, 3) - (conductors[index].End.X - conductors[index].Start.X) * (pointZ - (Math.Abs(conductors[index].Centre.Z) + FieldGeometry.O(layerGamma, gamma))) * (1 + gamma * lowerImageDistance) * Complex.Exp(-gamma * lowerImageDistance) / Complex.Pow(lowerImageDistance, 3));
                                fieldZ += current * currents[index + 1, 1] / 12.566370614359172 * (((conductors[index].End.X - conductors[index].Start.X) * (pointY - conductors[index].Centre.Y) - (conductors[index].End.Y - conductors[index].Start.Y) * (pointX - conductors[index].Centre.X)) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / Math.Pow(distance, 3) - ((conductors[index].End.X - conductors[index].Start.X) * (pointY - conductors[index].Centre.Y) - (conductors[index].End.Y - conductors[index].Start.Y) * (pointX - conductors[index].Centre.X)) * (1 + gamma * lowerImageDistance) * Complex.Exp(-gamma * lowerImageDistance) / Complex.Pow(lowerImageDistance, 3));
                            }
                            // The vertical group adds, rather than subtracts, an image term scaled
                            // by reflectionCoefficient at mirrorDistance.
                            if (verticalLength / conductors[index].fa > tolerance)
                            {


                                // mirrorDistance is computed from the centre with z negated, so a
                                // centre at z = −2 is taken at z = 2.
                                mirrorDistance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, -conductors[index].Centre.Z, pointX, pointY, pointZ);
                                fieldX -= current * currents[index + 1, 1] / 12.566370614359172 * ((conductors[index].End.Z - conductors[index].Start.Z) * (pointY - conductors[index].Centre.Y) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / Math.Pow(distance, 3) + reflectionCoefficient * (conductors[index].End.Z - conductors[index].Start.Z) * (pointY - conductors[index].Centre.Y) * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) / Complex.Pow(mirrorDistance, 3));
                                fieldY += current * currents[index + 1, 1] / 12.566370614359172 * ((conductors[index].End.Z - conductors[index].Start.Z) * (pointX - conductors[index].Centre.X) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / Math.Pow(distance, 3) + reflectionCoefficient * (conductors[index].End.Z - conductors[index].Start.Z) * (pointX - conductors[index].Centre.X) * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) / Complex.Pow(mirrorDistance, 3));
                            }
                        }
                        else
                        {

                            for (segment = 1; segment <= segmentCount; segment++)
                            {
                                // Unlike the upper branch, distance is recomputed here from each
                                // segment point, so the near-segment checks below work per
                                // segment.
                                XEX.O(ref segX, ref segY, ref segZ, ref startX, ref startY, ref startZ, ref endX, ref endY, ref endZ, segmentCount, segment, conductors[index]);
                                distance = FieldGeometry.O(segX, segY, segZ, pointX, pointY, pointZ);
                                lowerImageDistance = Complex.Sqrt(Complex.Pow(segX - pointX, 2) + Complex.Pow(segY - pointY, 2) + Complex.Pow(Math.Abs(segZ) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));
                                // Both groups need distance above 0.001, so a segment at the point
                                // adds nothing. Each group then chooses cubedDistance with the
                                // same threshold rule as the static case.
                                if (horizontalLength / conductors[index].fa > tolerance && distance > 0.001)
                                {
                                    if (distance > Math.Sqrt(conductors[index].fc / 2 * conductors[index].fa / (2 * segmentCount)))
                                    {
                                        cubedDistance = Math.Pow(distance, 3);
                                    }
                                    else
                                    {
                                        cubedDistance = conductors[index].fc / 2 * conductors[index].fa / (2 * segmentCount) * distance;
                                    }

                                    lowerImageDistance = Complex.Sqrt(Complex.Pow(segX - pointX, 2) + Complex.Pow(segY - pointY, 2) + Complex.Pow(Math.Abs(segZ) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));
                                    // Direct terms divide by cubedDistance, which may be the
                                    // reduced near-field form, while image terms keep the full
                                    // cube of lowerImageDistance.
                                    fieldX += current * currents[index + 1, 1] / 12.566370614359172 * ((endY - startY) * (pointZ - segZ) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / cubedDistance - (endY - startY) * (pointZ - (Math.Abs(segZ) + FieldGeometry.O(layerGamma, gamma))) * (1 + gamma * lowerImageDistance) * Complex.Exp(-gamma * lowerImageDistance) / Complex.Pow(lowerImageDistance, 3));
                                    fieldY -= current * currents[index + 1, 1] / 12.566370614359172 * ((endX - startX) * (pointZ - segZ) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / cubedDistance - (endX - startX) * (pointZ - (Math.Abs(segZ) + FieldGeometry.O(layerGamma, gamma))) * (1 + gamma * lowerImageDistance) * Complex.Exp(-gamma * lowerImageDistance) / Complex.Pow(lowerImageDistance, 3));
                                    fieldZ += current * currents[index + 1, 1] / 12.566370614359172 * (((endX - startX) * (pointY - segY) - (endY - startY) * (pointX - segX)) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / cubedDistance - ((endX - startX) * (pointY - segY) - (endY - startY) * (pointX - segX)) * (1 + gamma * lowerImageDistance) * Complex.Exp(-gamma * lowerImageDistance) / Complex.Pow(lowerImageDistance, 3));

                                }
                                // The cubedDistance choice is repeated here because the horizontal
                                // block may have been skipped and left it unset for this segment.
                                if (verticalLength / conductors[index].fa > tolerance && distance > 0.001)
                                {
                                    if (distance > Math.Sqrt(conductors[index].fc / 2 * conductors[index].fa / (2 * segmentCount)))
                                    {
                                        cubedDistance = Math.Pow(distance, 3);
                                    }
                                    else
                                    {
                                        cubedDistance = conductors[index].fc / 2 * conductors[index].fa / (2 * segmentCount) * distance;
                                    }
                                    // The mirror for a segment negates segZ, just as the
                                    // single-element case negates Centre.Z.
                                    mirrorDistance = FieldGeometry.O(segX, segY, -segZ, pointX, pointY, pointZ);
                                    fieldX -= current * currents[index + 1, 1] / 12.566370614359172 * ((endZ - startZ) * (pointY - segY) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / cubedDistance + reflectionCoefficient * (endZ - startZ) * (pointY - segY) * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) / Complex.Pow(mirrorDistance, 3));
                                    fieldY += current * currents[index + 1, 1] / 12.566370614359172 * ((endZ - startZ) * (pointX - segX) * (1 + gamma * distance) * Complex.Exp(-gamma * distance) / cubedDistance + reflectionCoefficient * (endZ - startZ) * (pointX - segX) * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) / Complex.Pow(mirrorDistance, 3));


                                }
                            }


                        }
                    }
                }




            }

            // Both the static and the time-varying branches reach this point, and the three sums
            // are stored only here.
            result[0] = fieldX; result[1] = fieldY; result[2] = fieldZ;



            return result;
        }
        /// <summary>
        /// Returns four complex values: the x, y and z electric field components at the point, and
        /// a fourth entry that is set to positive infinity in both parts and never changed. Each
        /// conductor adds a scalar term from fieldFactor times leakageCurrents minus a charge
        /// correction, and a vector term from the imaginary unit, angularFrequency, current and
        /// currents. Per-conductor arrays are read at row index + 1 and column 1, and there is no
        /// separate static case.
        /// </summary>
        public static Complex[] ElectricField(double current, double frequency, double pointX, double pointY, double pointZ, double tolerance, double permittivity, Complex fieldFactor, int[,] layerIndices, Complex[] reflectionCoefficients, EnumSoilLayers soilLayers, Complex layerGamma, Complex gamma, Complex[,] currents, Complex[,] leakageCurrents, Complex[,] chargeDivisors, Complex[,] chargeTerms, List<JLX> conductors)
        {
            int segmentCount, index, segment;
            Complex imaginaryUnit = new Complex(0, 1);
            double angularFrequency, distance = 0, transmittedDistance = 0, startDistance = 0, endDistance = 0, cubedDistance = 0, mirrorDistance = 0, segX = 0, segY = 0, segZ = 0, startX = 0, startY = 0, startZ = 0, endX = 0, endY = 0, endZ = 0;
            double horizontalLength, verticalLength;
            Complex lowerImageDistance = new Complex(), upperImageDistance = new Complex(), chargeCorrection, transmission, fieldX = new Complex(), fieldY = new Complex(), fieldZ = new Complex();
            Complex[] result = new Complex[4];
            // The fourth entry is set before the early return, so even a point above ground gets
            // it back as positive infinity.
            result[3] = new Complex(double.PositiveInfinity, double.PositiveInfinity);

            // Example: frequency 50 gives about 314.16. This factor scales only the vector terms,
            // so at frequency 0 only the scalar terms remain.
            angularFrequency = 2 * Math.PI * frequency;

            Complex attenuation = new Complex();
            // Points with positive z return zeros in the first three entries.
            if (pointZ > 0)
            {
                return result;
            }
            for (index = 0; index < conductors.Count; index++)
            {
                horizontalLength = FieldGeometry.O(conductors[index].Start.X, conductors[index].Start.Y, 0, conductors[index].End.X, conductors[index].End.Y, 0);
                verticalLength = FieldGeometry.O(0, 0, conductors[index].Start.Z, 0, 0, conductors[index].End.Z);
                startDistance = FieldGeometry.O(conductors[index].Start.X, conductors[index].Start.Y, conductors[index].Start.Z, pointX, pointY, pointZ);
                endDistance = FieldGeometry.O(conductors[index].End.X, conductors[index].End.Y, conductors[index].End.Z, pointX, pointY, pointZ);
                // This is the same rule as in MagneticField, Truncate(1 + 50·fa / (startDistance +
                // endDistance)), computed before the split by height.
                segmentCount = (int)(Math.Truncate(1 + 50 * conductors[index].fa / (startDistance + endDistance)));
                // When the charge divisor has positive infinity in its real or imaginary part, the
                // correction is zero and the scalar term uses the leakage current alone. Example:
                // a term of 2 and a divisor of 4 give a correction of 0.5, which is subtracted
                // from leakageCurrents.
                if (chargeDivisors[index + 1, 1].Real == double.PositiveInfinity || chargeDivisors[index + 1, 1].Imaginary == double.PositiveInfinity)
                {
                    chargeCorrection = new Complex(0, 0);
                }
                else
                {
                    chargeCorrection = chargeTerms[index + 1, 1] / chargeDivisors[index + 1, 1];

                }
                // This uses the same split by centre height as MagneticField. The upper branch
                // applies the layer transmission product, FieldGeometry.FN depth scaling and FieldGeometry.XN
                // attenuation to both the scalar and vector terms.
                if (conductors[index].Centre.Z > tolerance)
                {
                    // Here distance is set inside the branch, and it stays the centre distance for
                    // every segment of this conductor.
                    distance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, conductors[index].Centre.Z, pointX, pointY, pointZ);
                    // transmittedDistance uses the source depth scaled by FieldGeometry.FN. distance stays
                    // the centre distance and drives FieldGeometry.FN and FieldGeometry.XN for all segments of this
                    // conductor.
                    transmittedDistance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z, pointX, pointY, pointZ);
                    upperImageDistance = Complex.Sqrt(Complex.Pow(conductors[index].Centre.X - pointX, 2) + Complex.Pow(conductors[index].Centre.Y - pointY, 2) + Complex.Pow(Math.Abs(FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));
                    // transmission is the product of (1 + reflectionCoefficients[layer]) for layer
                    // 0 up to layerIndices[index + 1, 1] − 1. Example: an index of 2 gives (1 +
                    // r0)(1 + r1), while an index of 0 or less leaves it at 1. It is used only in
                    // this branch.
                    transmission = new Complex(1, 0);
                    int layer = 0;
                    while (layer < layerIndices[index + 1, 1])
                    {
                        transmission = (1 + reflectionCoefficients[layer]) * transmission;
                        layer++;
                    }
                    if (segmentCount == 1)
                    {
                        // attenuation is computed once from |Centre.Z| and shared by the scalar
                        // and vector terms of the single element.
                        attenuation = Complex.Exp(-FieldGeometry.XN(distance, layerGamma) * layerGamma * Math.Abs(conductors[index].Centre.Z));
                        // The scalar term is (1 + gamma·r)·exp(−gamma·r)/r³ times the offset from
                        // source to point, scaled by transmission, attenuation and
                        // fieldFactor·(leakage − chargeCorrection). Its z offset uses the
                        // FN-scaled depth.
                        fieldX += transmission * attenuation * (1 + gamma * transmittedDistance) * (fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) * Complex.Exp(-gamma * transmittedDistance) / (12.566370614359172 * Math.Pow(transmittedDistance, 3))) * (pointX - conductors[index].Centre.X);
                        fieldY += transmission * attenuation * (1 + gamma * transmittedDistance) * (fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) * Complex.Exp(-gamma * transmittedDistance) / (12.566370614359172 * Math.Pow(transmittedDistance, 3))) * (pointY - conductors[index].Centre.Y);
                        fieldZ += transmission * attenuation * (1 + gamma * transmittedDistance) * (fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) * Complex.Exp(-gamma * transmittedDistance) / (12.566370614359172 * Math.Pow(transmittedDistance, 3))) * (pointZ - FieldGeometry.FN(distance, layerGamma) * conductors[index].Centre.Z);
                        // The horizontal vector terms take exp(−gamma·r)/r at the direct distance
                        // minus the same at the upper image distance, times −i·angularFrequency
                        // and the conductor's Δx or Δy.
                        if (horizontalLength / conductors[index].fa > tolerance)
                        {
                            fieldX -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (Complex.Exp(-gamma * transmittedDistance) / transmittedDistance - Complex.Exp(-gamma * upperImageDistance) / upperImageDistance) * (conductors[index].End.X - conductors[index].Start.X);
                            fieldY -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (Complex.Exp(-gamma * transmittedDistance) / transmittedDistance - Complex.Exp(-gamma * upperImageDistance) / upperImageDistance) * (conductors[index].End.Y - conductors[index].Start.Y);
                        }
                        // The vertical vector term has no image and is scaled by (1 +
                        // reflectionCoefficients[0]) instead.
                        if (verticalLength / conductors[index].fa > tolerance)
                        {
                            fieldZ -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (1 + reflectionCoefficients[0]) * Complex.Exp(-gamma * transmittedDistance) / transmittedDistance * (conductors[index].End.Z - conductors[index].Start.Z);
                        }
                    }
                    else
                    {
                        for (segment = 1; segment <= segmentCount; segment++)
                        {
                            XEX.O(ref segX, ref segY, ref segZ, ref startX, ref startY, ref startZ, ref endX, ref endY, ref endZ, segmentCount, segment, conductors[index]);
                            transmittedDistance = FieldGeometry.O(segX, segY, FieldGeometry.FN(distance, layerGamma) * segZ, pointX, pointY, pointZ);
                            upperImageDistance = Complex.Sqrt(Complex.Pow(segX - pointX, 2) + Complex.Pow(segY - pointY, 2) + Complex.Pow(Math.Abs(FieldGeometry.FN(distance, layerGamma) * segZ) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));

                            // attenuation is refreshed for each segment from |segZ|, while XN
                            // still takes the conductor's centre distance.
                            attenuation = Complex.Exp(-FieldGeometry.XN(distance, layerGamma) * layerGamma * Math.Abs(segZ));
                            // The scalar divisor here includes segmentCount, so the conductor's
                            // leakage term is spread over the segments; with 26 segments each one
                            // adds 1/26 of it at its own position. The vector terms instead use
                            // the segment's end-minus-start vector.
                            fieldX += transmission * attenuation * (1 + gamma * transmittedDistance) * (fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) * Complex.Exp(-gamma * transmittedDistance) / (segmentCount * 4 * Math.PI * Math.Pow(transmittedDistance, 3))) * (pointX - segX);
                            fieldY += transmission * attenuation * (1 + gamma * transmittedDistance) * (fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) * Complex.Exp(-gamma * transmittedDistance) / (segmentCount * 4 * Math.PI * Math.Pow(transmittedDistance, 3))) * (pointY - segY);
                            fieldZ += transmission * attenuation * (1 + gamma * transmittedDistance) * (fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) * Complex.Exp(-gamma * transmittedDistance) / (segmentCount * 4 * Math.PI * Math.Pow(transmittedDistance, 3))) * (pointZ - FieldGeometry.FN(distance, layerGamma) * segZ);
                            if (horizontalLength / conductors[index].fa > tolerance)
                            {
                                fieldX -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (Complex.Exp(-gamma * transmittedDistance) / transmittedDistance - Complex.Exp(-gamma * upperImageDistance) / upperImageDistance) * (endX - startX);
                                fieldY -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (Complex.Exp(-gamma * transmittedDistance) / transmittedDistance - Complex.Exp(-gamma * upperImageDistance) / upperImageDistance) * (endY - startY);
                            }
                            if (verticalLength / conductors[index].fa > tolerance)
                            {
                                fieldZ -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * attenuation * (1 + reflectionCoefficients[0]) * Complex.Exp(-gamma * transmittedDistance) / transmittedDistance * (endZ - startZ);
                            }
                        }
                    }
                }
                else
                {

                    // The lower branch has no transmission product or attenuation, and it uses
                    // reflectionCoefficients[0] for its mirror terms.
                    distance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, conductors[index].Centre.Z, pointX, pointY, pointZ);
                    lowerImageDistance = Complex.Sqrt(Complex.Pow(conductors[index].Centre.X - pointX, 2) + Complex.Pow(conductors[index].Centre.Y - pointY, 2) + Complex.Pow(Math.Abs(conductors[index].Centre.Z) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));
                    if (segmentCount == 1)
                    {

                        // The mirror point negates Centre.Z, so its z lever arm below is pointZ +
                        // Centre.Z; for a centre at −2 and a point at −1 that gives −3.
                        mirrorDistance = FieldGeometry.O(conductors[index].Centre.X, conductors[index].Centre.Y, -conductors[index].Centre.Z, pointX, pointY, pointZ);
                        // The scalar term is the direct term plus reflectionCoefficients[0] times
                        // the mirror term, both of the form (1 + gamma·r)·exp(−gamma·r)/r³ times
                        // the offset.
                        fieldX += fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) / 12.566370614359172 * ((1 + gamma * distance) * Complex.Exp(-gamma * distance) * (pointX - conductors[index].Centre.X) / Math.Pow(distance, 3) + reflectionCoefficients[0] * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) * (pointX - conductors[index].Centre.X) / Math.Pow(mirrorDistance, 3));
                        fieldY += fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) / 12.566370614359172 * ((1 + gamma * distance) * Complex.Exp(-gamma * distance) * (pointY - conductors[index].Centre.Y) / Math.Pow(distance, 3) + reflectionCoefficients[0] * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) * (pointY - conductors[index].Centre.Y) / Math.Pow(mirrorDistance, 3));
                        fieldZ += fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) / 12.566370614359172 * ((1 + gamma * distance) * Complex.Exp(-gamma * distance) * (pointZ - conductors[index].Centre.Z) / Math.Pow(distance, 3) + reflectionCoefficients[0] * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) * (pointZ + conductors[index].Centre.Z) / Math.Pow(mirrorDistance, 3));
                        // The horizontal vector terms subtract the complex image at
                        // lowerImageDistance from the direct term.
                        if (horizontalLength / conductors[index].fa > tolerance)
                        {
                            fieldX -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * (Complex.Exp(-gamma * distance) / distance - Complex.Exp(-gamma * lowerImageDistance) / lowerImageDistance) * (conductors[index].End.X - conductors[index].Start.X);
                            fieldY -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * (Complex.Exp(-gamma * distance) / distance - Complex.Exp(-gamma * lowerImageDistance) / lowerImageDistance) * (conductors[index].End.Y - conductors[index].Start.Y);
                        }
                        // The vertical vector term subtracts the real mirror term scaled by
                        // reflectionCoefficients[0], while the scalar mirror term above is added.
                        if (verticalLength / conductors[index].fa > tolerance)
                        {
                            fieldZ -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * (Complex.Exp(-gamma * distance) / distance - reflectionCoefficients[0] * Complex.Exp(-gamma * mirrorDistance) / mirrorDistance) * (conductors[index].End.Z - conductors[index].Start.Z);
                        }
                    }
                    else
                    {
                        for (segment = 1; segment <= segmentCount; segment++)
                        {
                            XEX.O(ref segX, ref segY, ref segZ, ref startX, ref startY, ref startZ, ref endX, ref endY, ref endZ, segmentCount, segment, conductors[index]);
                            distance = FieldGeometry.O(segX, segY, segZ, pointX, pointY, pointZ);
                            // Segments within 0.001 of the point add neither scalar nor vector
                            // terms.
                            if (distance > 0.001)
                            {
                                // This uses the same threshold rule as MagneticField, so the
                                // reduced form k·distance replaces the cube close to the segment.
                                if (distance > Math.Sqrt(conductors[index].fc / 2 * conductors[index].fa / (2 * segmentCount)))
                                {
                                    cubedDistance = Math.Pow(distance, 3);
                                }
                                else
                                {
                                    cubedDistance = conductors[index].fc / 2 * conductors[index].fa / (2 * segmentCount) * distance;
                                }

                                mirrorDistance = FieldGeometry.O(segX, segY, -segZ, pointX, pointY, pointZ);
                                lowerImageDistance = Complex.Sqrt(Complex.Pow(segX - pointX, 2) + Complex.Pow(segY - pointY, 2) + Complex.Pow(Math.Abs(conductors[index].Centre.Z) + Math.Abs(pointZ) + FieldGeometry.O(layerGamma, gamma), 2));




                                // Only the direct scalar term uses the reduced cubedDistance; the
                                // mirror term keeps the full cube of mirrorDistance.
                                fieldX += fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) / (segmentCount * 4 * Math.PI) * ((1 + gamma * distance) * Complex.Exp(-gamma * distance) * (pointX - segX) / cubedDistance + reflectionCoefficients[0] * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) * (pointX - segX) / Math.Pow(mirrorDistance, 3));
                                fieldY += fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) / (segmentCount * 4 * Math.PI) * ((1 + gamma * distance) * Complex.Exp(-gamma * distance) * (pointY - segY) / cubedDistance + reflectionCoefficients[0] * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) * (pointY - segY) / Math.Pow(mirrorDistance, 3));
                                fieldZ += fieldFactor * (leakageCurrents[index + 1, 1] - chargeCorrection) / (segmentCount * 4 * Math.PI) * ((1 + gamma * distance) * Complex.Exp(-gamma * distance) * (pointZ - segZ) / cubedDistance + reflectionCoefficients[0] * (1 + gamma * mirrorDistance) * Complex.Exp(-gamma * mirrorDistance) * (pointZ + segZ) / Math.Pow(mirrorDistance, 3));
                                // distance is raised to fc / 2 only after the scalar terms, so the
                                // clamp affects just the vector terms below. Example: fc = 0.02
                                // and distance 0.004 give 0.01 in exp(−gamma·r)/r.
                                if (distance < conductors[index].fc / 2)
                                {
                                    distance = conductors[index].fc / 2;
                                }
                                // The horizontal and vertical vector terms take the segment's
                                // end-minus-start components, with the same image choices as the
                                // single-element case.
                                if (horizontalLength / conductors[index].fa > tolerance)
                                {
                                    fieldX -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * (Complex.Exp(-gamma * distance) / distance - Complex.Exp(-gamma * lowerImageDistance) / lowerImageDistance) * (endX - startX);
                                    fieldY -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * (Complex.Exp(-gamma * distance) / distance - Complex.Exp(-gamma * lowerImageDistance) / lowerImageDistance) * (endY - startY);
                                }
                                if (verticalLength / conductors[index].fa > tolerance)
                                {
                                    fieldZ -= imaginaryUnit * angularFrequency * current * currents[index + 1, 1] / 12.566370614359172 * (Complex.Exp(-gamma * distance) / distance - reflectionCoefficients[0] * Complex.Exp(-gamma * mirrorDistance) / mirrorDistance) * (endZ - startZ);
                                }

                            }
                        }
                    }
                }
            }




            // Entry 3 keeps the positive-infinity value set at the start.
            result[0] = fieldX; result[1] = fieldY; result[2] = fieldZ;
            return result;
        }
    }
}
