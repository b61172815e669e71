/*
 * Accumulates the complex magnetic field (first O) or electric field (second O) at one observation
 * point from a list of current-carrying segments near the ground surface. Each segment is cut into
 * more pieces the nearer the point is. Each piece is routed to one of four private helpers per
 * field, chosen by whether the segment centre z exceeds surfaceLevel and where the point z sits
 * relative to the ±HFXCalc.UN band. The helpers add direct, mirror and complex-depth image terms
 * into an array owned by the caller, using the attenuation and imageSign flags set by
 * FieldGeometry.O. Points inside the band are evaluated on both sides, and the two results are
 * merged after the loop.
 */
namespace A
{
	public partial class JUX
	{
		public const int ka = 0;

		public const int kb = 1;

		public const int kc = 2;

		public const int kd = 3;

		public const int FN = 4;

		public const int JN = 5;

		public const int EN = 0;

		public const int CN = 1;

		public const int UN = 2;

		public const int RN = 3;

		/// <summary>
		/// Complex one. It is passed as the scale argument of the coefficient helpers, so direct
		/// terms are unscaled.
		/// </summary>
		public static readonly System.Numerics.Complex ke = new System.Numerics.Complex(1.0, 0.0);

		/// <summary>
		/// Imaginary unit. It forms the −iω factor of every inductive electric term.
		/// </summary>
		public static readonly System.Numerics.Complex kf = new System.Numerics.Complex(0.0, 1.0);

		/// <summary>
		/// Complex zero. It is passed as the reflection of direct terms, so the (1 + reflection)
		/// factor in AddFilamentFieldTerm becomes 1.
		/// </summary>
		public static readonly System.Numerics.Complex kg = new System.Numerics.Complex(0.0, 0.0);

		/// <summary>
		/// Returns the three magnetic field components at (pointX, pointY, pointZ), summed over all
		/// segments. currents is read at row index + 1 and column 1, so it needs at least
		/// segments.Count + 1 rows and two columns. The sum is negated component-wise just before
		/// return.
		/// </summary>
		public static System.Numerics.Complex[] O(double permeability, double frequency, double pointX, double pointY, double pointZ, double surfaceLevel, System.Numerics.Complex reflection, System.Numerics.Complex soilPropagation, System.Numerics.Complex airPropagation, System.Numerics.Complex[,] currents, System.Collections.Generic.List<JLX> segments)
		{
			int index;
			// Main accumulator. The helpers write to it only when the point lies outside the
			// ±HFXCalc.UN band.
			System.Numerics.Complex[] field = new System.Numerics.Complex[3];
			double attenuation = 0.0;
			double imageSign = 0.0;
			// Holds End − Start in slots 0–2, then fa, fo and fn in slots 3–5. The helpers read
			// slot 3 as the filament length, slot 4 as a multiplier of the image corrections and
			// slot 5 as an angle through sin and cos.
			double[] segment = new double[6];
			double[] point = new double[3];
			double[] source = new double[3];
			// Set once any piece lands in the band. Every segment is tested against the same point
			// z, so either every piece goes to the side arrays or none does.
			bool onSurface = false;
			// Air-side and soil-side accumulators for a point inside the band. They are summed
			// over all pieces and segments and averaged after the loop.
			System.Numerics.Complex[] fieldAirSide = new System.Numerics.Complex[3];
			System.Numerics.Complex[] fieldSoilSide = new System.Numerics.Complex[3];
			// Never set to true in this method. It is passed on as the quasiStatic flag of the
			// direct terms.
			bool quasiStatic = false;
			// Complex depth derived from the soil and air propagation constants. It is computed
			// once and subtracted from the z offset of every complex image in the helpers.
			System.Numerics.Complex complexDepth = FieldGeometry.O(soilPropagation, airPropagation);
			XL.O(point, new double[] { pointX, pointY, pointZ });
			// Each segment contributes independently. Its list position also selects row index + 1
			// of currents.
			for (index = 0; index < segments.Count; index++)
			{
				// For each segment, source starts at the segment centre. XEX.O may move it per
				// piece below.
				XL.O(source, new double[] { segments[index].Centre.X, segments[index].Centre.Y, segments[index].Centre.Z });
				XL.O(segment, new double[] { segments[index].End.X - segments[index].Start.X, segments[index].End.Y - segments[index].Start.Y, segments[index].End.Z - segments[index].Start.Z, segments[index].fa, segments[index].fo, segments[index].fn });
				// Distance from the observation point to the segment centre. It drives the piece
				// count on the next line.
				double distanceToPoint = FieldGeometry.O(pointX, pointY, pointZ, source[0], source[1], source[2]);
				// Sub-piece count grows as the point gets closer relative to the segment's fa. The
				// target is HFXCalc.GN at distance zero and 1 at distance HFXCalc.ON times fa, falling
				// linearly. Ceiling rounds up, and Max clamps far points and negative results to a
				// single piece.
				int subdivisions = System.Math.Max(1, (int)System.Math.Ceiling(HFXCalc.GN - (HFXCalc.GN - 1.0) / HFXCalc.ON * (distanceToPoint / segments[index].fa)));
				// With n pieces, the direction vector and slots 3 and 4 are each divided by n, so
				// each piece carries 1/n of the segment. Slot 5 stays unchanged because it is used
				// as an angle. The current is not divided, because the scaled vector already
				// carries the share. Example: a vector (6, 0, 0) split into 3 pieces gives (2, 0,
				// 0) for every piece.
				if (subdivisions > 1)
				{
					segment[0] /= subdivisions;
					segment[1] /= subdivisions;
					segment[2] /= subdivisions;
					segment[3] /= subdivisions;
					segment[4] /= subdivisions;
				}
				// Pieces are numbered from 1 to subdivisions, and part tells XEX.O which one to
				// place.
				for (int part = 1; part <= subdivisions; part++)
				{
					if (subdivisions > 1)
					{
						// Runs only for more than one piece, so an unsplit segment keeps its
						// centre as source. source is passed by ref and updated for this part.
						XEX.O(ref source, subdivisions, part, segments[index]);
					}
					// Mode 0 sets attenuation and imageSign by ref from the segment centre, not
					// from the moved source, and from the point. These values feed the
					// buried-source and soil-point helpers.
					FieldGeometry.O(ref attenuation, ref imageSign, soilPropagation, segments[index].Centre.X, segments[index].Centre.Y, segments[index].Centre.Z, pointX, pointY, pointZ, 0);
					// A positive z lies below the surface here: a point with z > HFXCalc.UN is handled
					// as a soil point and z < -HFXCalc.UN as an air point. Source placement is tested
					// against surfaceLevel, but the observation point is tested against 0.
					if (segments[index].Centre.Z > surfaceLevel)
					{
						// Buried source, point above the band: handled as an air point.
						if (point[2] < 0.0 - HFXCalc.UN)
						{
							AddMagneticFieldBuriedSourceAirPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, segment, reflection, segments[index].fc, ref field);
						}
						else if (point[2] > HFXCalc.UN)
						{
							// Buried source, point below the band: handled as a soil point.
							AddMagneticFieldBuriedSourceSoilPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, segment, reflection, segments[index].fc, ref field);
						}
						else if (System.Math.Abs(point[2]) <= HFXCalc.UN)
						{
							// Inside the band, the flags are recomputed with mode 4 before the
							// air-side helper and with mode 1 before the soil-side one, so each
							// side gets its own attenuation and imageSign. The next piece resets
							// them with mode 0.
							FieldGeometry.O(ref attenuation, ref imageSign, soilPropagation, segments[index].Centre.X, segments[index].Centre.Y, segments[index].Centre.Z, pointX, pointY, pointZ, 4);
							AddMagneticFieldBuriedSourceAirPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, segment, reflection, segments[index].fc, ref fieldAirSide);
							FieldGeometry.O(ref attenuation, ref imageSign, soilPropagation, segments[index].Centre.X, segments[index].Centre.Y, segments[index].Centre.Z, pointX, pointY, pointZ, 1);
							AddMagneticFieldBuriedSourceSoilPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, segment, reflection, segments[index].fc, ref fieldSoilSide);
							onSurface = true;
						}
					}
					else if (point[2] < 0.0 - HFXCalc.UN)
					{
						// Source at or above surfaceLevel, point in air. No attenuation or
						// imageSign is passed, since both lie on the same side.
						AddMagneticFieldAirSourceAirPoint(point, source, complexDepth, soilPropagation, airPropagation, quasiStatic, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, segment, reflection, segments[index].fc, ref field);
					}
					else if (point[2] > HFXCalc.UN)
					{
						// Air source, soil point. The reflection is negated, so inside the helper
						// (1 − reflection) becomes 1 + R and the correction scale becomes
						// −R·factor·transmission.
						AddMagneticFieldAirSourceSoilPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, segment, -reflection, segments[index].fc, ref field);
					}
					else if (System.Math.Abs(point[2]) <= HFXCalc.UN)
					{
						// Within the band, the air and soil forms are summed into separate arrays
						// for averaging.
						AddMagneticFieldAirSourceAirPoint(point, source, complexDepth, soilPropagation, airPropagation, quasiStatic, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, segment, reflection, segments[index].fc, ref fieldAirSide);
						AddMagneticFieldAirSourceSoilPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, segment, -reflection, segments[index].fc, ref fieldSoilSide);
						onSurface = true;
					}
				}
			}
			// field was never written when onSurface is set, so it is replaced by the mean of the
			// two sides. Example: air side 2 and soil side 4 give 3 for that component.
			if (onSurface)
			{
				for (int component = 0; component < 3; component++)
				{
					field[component] = (fieldAirSide[component] + fieldSoilSide[component]) * 0.5;
				}
			}
			// All three components are negated before return, including an averaged result.
			field[0] *= -1.0;
			field[1] *= -1.0;
			field[2] *= -1.0;
			return field;
		}

		/// <summary>
		/// Adds the field of one piece below the surface at a point above the band. The z offset
		/// uses imageSign·source z, and the direct coefficient uses the air propagation. The
		/// horizontal segment components give the x, y and z parts of segment × offset, minus the
		/// same cross product for the complex image. The vertical component adds only x and y
		/// terms, scaled by (1 − reflection).
		/// </summary>
		private static void AddMagneticFieldBuriedSourceAirPoint(double[] point, double[] source, double imageSign, double attenuation, System.Numerics.Complex complexDepth, System.Numerics.Complex soilPropagation, System.Numerics.Complex propagation, bool quasiStatic, System.Numerics.Complex current, bool horizontalTerms, bool verticalTerms, double permeability, double[] segment, System.Numerics.Complex reflection, double radius, ref System.Numerics.Complex[] field)
		{
			double[] offset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				point[2] - imageSign * source[2]
			};
			double distance = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0) + System.Math.Pow(offset[2], 2.0));
			// Damping over the source depth, exp(-attenuation·soilPropagation·z_source), set by
			// the attenuation flag from FieldGeometry.O.
			System.Numerics.Complex transmission = System.Numerics.Complex.Exp((System.Numerics.Complex)(0.0 - attenuation) * soilPropagation * (System.Numerics.Complex)source[2]);
			// μ·I/(4π) times the depth damping. 12.566370614359172 is 4π.
			System.Numerics.Complex factor = (System.Numerics.Complex)permeability * current / (System.Numerics.Complex)12.566370614359172 * transmission;
			// Passing ke as the scale leaves the direct coefficient unscaled.
			System.Numerics.Complex direct = CoeffSourceOrImageB<double>((object)distance, offset, segment, radius, propagation, ke, quasiStatic);
			if (horizontalTerms)
			{
				// Complex image: same horizontal offset, with z shifted by the complex depth.
				System.Numerics.Complex[] imageOffset = new System.Numerics.Complex[3]
				{
					offset[0],
					offset[1],
					offset[2] - complexDepth
				};
				// The horizontal part is squared as a real value and added to the complex square
				// of the image z before the complex square root is taken.
				System.Numerics.Complex imageDistance = System.Numerics.Complex.Sqrt((System.Numerics.Complex)(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0)) + System.Numerics.Complex.Pow(imageOffset[2], 2.0));
				// The image always uses the non-quasi-static form, whatever quasiStatic holds.
				System.Numerics.Complex image = CoeffSourceOrImageB<System.Numerics.Complex>((object)imageDistance, imageOffset, segment, radius, propagation, ke, false);
				// x of segment × offset for a horizontal segment is s_y·dz. y is −s_x·dz, and z is
				// s_x·dy − s_y·dx. The image term subtracts the same pattern on the complex
				// offset.
				field[0] += factor * (direct * (System.Numerics.Complex)(segment[1] * offset[2]) - image * ((System.Numerics.Complex)segment[1] * imageOffset[2]));
				field[1] += factor * (direct * (System.Numerics.Complex)((0.0 - segment[0]) * offset[2]) - image * ((System.Numerics.Complex)(0.0 - segment[0]) * imageOffset[2]));
				field[2] += factor * (direct * (System.Numerics.Complex)(segment[0] * offset[1] - segment[1] * offset[0]) - image * ((System.Numerics.Complex)segment[0] * imageOffset[1] - (System.Numerics.Complex)segment[1] * imageOffset[0]));
				// The correction adds only to x and y, scaled by −reflection and by
				// factor·transmission.
				AddHorizontalImageCorrection(offset, imageOffset, distance, imageDistance, segment, (0.0 - reflection) * factor * transmission, field);
			}
			if (verticalTerms)
			{
				// s_z crossed with the offset gives −s_z·dy in x and s_z·dx in y, with no z term.
				// Example: reflection 0.2 keeps 0.8 of the direct term.
				field[0] += factor * direct * ((System.Numerics.Complex)1 - reflection) * (System.Numerics.Complex)(0.0 - segment[2] * offset[1]);
				field[1] += factor * direct * ((System.Numerics.Complex)1 - reflection) * (System.Numerics.Complex)(segment[2] * offset[0]);
			}
		}

		/// <summary>
		/// Adds the field of one piece at or above the surface at a point in air. It uses three
		/// geometries: the direct offset, a real mirror with z = point z + source z, and a complex
		/// image further shifted by complexDepth. Horizontal components subtract the complex image
		/// and apply the correction on the mirror geometry. The vertical component adds reflection
		/// times the mirror term. No damping factor is used.
		/// </summary>
		private static void AddMagneticFieldAirSourceAirPoint(double[] point, double[] source, System.Numerics.Complex complexDepth, System.Numerics.Complex soilPropagation, System.Numerics.Complex propagation, bool quasiStatic, System.Numerics.Complex current, bool horizontalTerms, bool verticalTerms, double permeability, double[] segment, System.Numerics.Complex reflection, double radius, ref System.Numerics.Complex[] field)
		{
			System.Numerics.Complex factor = (System.Numerics.Complex)permeability * current / (System.Numerics.Complex)12.566370614359172;
			double[] offset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				point[2] - source[2]
			};
			double distance = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0) + System.Math.Pow(offset[2], 2.0));
			// Mirror across z = 0. Example: point z −2 and source z −3 give mirror z −5, the same
			// offset as for a source at +3.
			double[] mirrorOffset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				point[2] + source[2]
			};
			double mirrorDistance = System.Math.Sqrt(System.Math.Pow(mirrorOffset[0], 2.0) + System.Math.Pow(mirrorOffset[1], 2.0) + System.Math.Pow(mirrorOffset[2], 2.0));
			System.Numerics.Complex direct = CoeffSourceOrImageB<double>((object)distance, offset, segment, radius, propagation, ke, quasiStatic);
			if (horizontalTerms)
			{
				// Complex image built on the mirror z and moved by complexDepth.
				System.Numerics.Complex[] imageOffset = new System.Numerics.Complex[3]
				{
					offset[0],
					offset[1],
					point[2] + source[2] - complexDepth
				};
				// All three squares are complex here, while the buried-source helpers square the
				// real horizontal part separately.
				System.Numerics.Complex imageDistance = System.Numerics.Complex.Sqrt(System.Numerics.Complex.Pow(imageOffset[0], 2.0) + System.Numerics.Complex.Pow(imageOffset[1], 2.0) + System.Numerics.Complex.Pow(imageOffset[2], 2.0));
				System.Numerics.Complex image = CoeffSourceOrImageB<System.Numerics.Complex>((object)imageDistance, imageOffset, segment, radius, propagation, ke, false);
				field[0] += factor * (direct * (System.Numerics.Complex)(segment[1] * offset[2]) - image * ((System.Numerics.Complex)segment[1] * imageOffset[2]));
				field[1] += factor * (direct * (System.Numerics.Complex)((0.0 - segment[0]) * offset[2]) - image * ((System.Numerics.Complex)(0.0 - segment[0]) * imageOffset[2]));
				field[2] += factor * (direct * (System.Numerics.Complex)(segment[0] * offset[1] - segment[1] * offset[0]) - image * ((System.Numerics.Complex)segment[0] * imageOffset[1] - (System.Numerics.Complex)segment[1] * imageOffset[0]));
				// The correction takes the real mirror offset and distance as its real geometry
				// and is scaled by −reflection.
				AddHorizontalImageCorrection(mirrorOffset, imageOffset, mirrorDistance, imageDistance, segment, (0.0 - reflection) * factor, field);
			}
			if (verticalTerms)
			{
				// The mirror coefficient is needed only by the vertical terms, so it is computed
				// inside this branch.
				System.Numerics.Complex mirror = CoeffSourceOrImageB<double>((object)mirrorDistance, mirrorOffset, segment, radius, propagation, ke, quasiStatic);
				// The mirror shares the direct x and y offsets, so the same lever arms −s_z·dy and
				// s_z·dx serve both, and the mirror enters with weight reflection.
				field[0] += factor * (direct * (System.Numerics.Complex)((0.0 - segment[2]) * offset[1]) + reflection * mirror * (System.Numerics.Complex)((0.0 - segment[2]) * offset[1]));
				field[1] += factor * (direct * (System.Numerics.Complex)(segment[2] * offset[0]) + reflection * mirror * (System.Numerics.Complex)(segment[2] * offset[0]));
			}
		}

		/// <summary>
		/// Adds the field of one piece at or above the surface at a point below the band. The z
		/// offset is imageSign·point z − source z, and damping uses the point depth:
		/// exp(−attenuation·γsoil·zpoint). The structure matches the buried-source air-point case,
		/// but the correction is scaled by +reflection, which the caller has already negated.
		/// </summary>
		private static void AddMagneticFieldAirSourceSoilPoint(double[] point, double[] source, double imageSign, double attenuation, System.Numerics.Complex complexDepth, System.Numerics.Complex soilPropagation, System.Numerics.Complex propagation, bool quasiStatic, System.Numerics.Complex current, bool horizontalTerms, bool verticalTerms, double permeability, double[] segment, System.Numerics.Complex reflection, double radius, ref System.Numerics.Complex[] field)
		{
			double[] offset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				imageSign * point[2] - source[2]
			};
			double distance = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0) + System.Math.Pow(offset[2], 2.0));
			// Damping uses the point depth because here the point, not the source, lies in soil.
			System.Numerics.Complex transmission = System.Numerics.Complex.Exp((System.Numerics.Complex)(0.0 - attenuation) * soilPropagation * (System.Numerics.Complex)point[2]);
			System.Numerics.Complex factor = (System.Numerics.Complex)permeability * current / (System.Numerics.Complex)12.566370614359172 * transmission;
			System.Numerics.Complex direct = CoeffSourceOrImageB<double>((object)distance, offset, segment, radius, propagation, ke, quasiStatic);
			if (horizontalTerms)
			{
				// Complex image z is −dz − complexDepth: the direct z offset is reflected before
				// the complex depth is taken off.
				System.Numerics.Complex[] imageOffset = new System.Numerics.Complex[3]
				{
					offset[0],
					offset[1],
					0.0 - offset[2] - complexDepth
				};
				// Real horizontal squares plus the complex square of the image z, then the complex
				// square root.
				System.Numerics.Complex imageDistance = System.Numerics.Complex.Sqrt((System.Numerics.Complex)(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0)) + System.Numerics.Complex.Pow(imageOffset[2], 2.0));
				System.Numerics.Complex image = CoeffSourceOrImageB<System.Numerics.Complex>((object)imageDistance, imageOffset, segment, radius, propagation, ke, false);
				field[0] += factor * (direct * (System.Numerics.Complex)(segment[1] * offset[2]) - image * ((System.Numerics.Complex)segment[1] * imageOffset[2]));
				field[1] += factor * (direct * (System.Numerics.Complex)((0.0 - segment[0]) * offset[2]) - image * ((System.Numerics.Complex)(0.0 - segment[0]) * imageOffset[2]));
				field[2] += factor * (direct * (System.Numerics.Complex)(segment[0] * offset[1] - segment[1] * offset[0]) - image * ((System.Numerics.Complex)segment[0] * imageOffset[1] - (System.Numerics.Complex)segment[1] * imageOffset[0]));
				// The caller passes −R, so this correction carries −R·factor·transmission.
				AddHorizontalImageCorrection(offset, imageOffset, distance, imageDistance, segment, reflection * factor * transmission, field);
			}
			if (verticalTerms)
			{
				// With the negated reflection from the caller, (1 − reflection) equals 1 + R.
				// Example: R = 0.25 gives 1.25.
				field[0] += factor * direct * ((System.Numerics.Complex)1 - reflection) * (System.Numerics.Complex)(0.0 - segment[2] * offset[1]);
				field[1] += factor * direct * ((System.Numerics.Complex)1 - reflection) * (System.Numerics.Complex)(segment[2] * offset[0]);
			}
		}

		/// <summary>
		/// Adds the field of one buried piece at a point below the band from four terms. Direct and
		/// mirror stay in soil, using the soil propagation and never the quasi-static form. A
		/// signed image uses the air propagation with transmission as its scale, and a complex
		/// image is shifted by complexDepth. Horizontal parts add direct − complexImage + image −
		/// mirror in the cross-product pattern. Vertical parts add direct − mirror + (1 −
		/// reflection)·image in x and y.
		/// </summary>
		private static void AddMagneticFieldBuriedSourceSoilPoint(double[] point, double[] source, double imageSign, double attenuation, System.Numerics.Complex complexDepth, System.Numerics.Complex soilPropagation, System.Numerics.Complex propagation, bool quasiStatic, System.Numerics.Complex current, bool horizontalTerms, bool verticalTerms, double permeability, double[] segment, System.Numerics.Complex reflection, double radius, ref System.Numerics.Complex[] field)
		{
			// factor carries no damping. Damping enters instead through transmission, which is the
			// scale of the two images.
			System.Numerics.Complex factor = (System.Numerics.Complex)permeability * current / (System.Numerics.Complex)12.566370614359172;
			double[] offset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				point[2] - source[2]
			};
			double distance = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0) + System.Math.Pow(offset[2], 2.0));
			// Mirror z is point z + source z. Example: depths 2 and 3 give 5.
			double[] mirrorOffset = new double[3]
			{
				offset[0],
				offset[1],
				point[2] + source[2]
			};
			double mirrorDistance = System.Math.Sqrt(System.Math.Pow(mirrorOffset[0], 2.0) + System.Math.Pow(mirrorOffset[1], 2.0) + System.Math.Pow(mirrorOffset[2], 2.0));
			// Differs from the mirror z only by the factor imageSign, so imageDistance equals
			// mirrorDistance whenever |imageSign| is 1.
			double[] imageOffset = new double[3]
			{
				offset[0],
				offset[1],
				imageSign * (point[2] + source[2])
			};
			double imageDistance = System.Math.Sqrt(System.Math.Pow(imageOffset[0], 2.0) + System.Math.Pow(imageOffset[1], 2.0) + System.Math.Pow(imageOffset[2], 2.0));
			// Damping over the combined depth point z + source z.
			System.Numerics.Complex transmission = System.Numerics.Complex.Exp((System.Numerics.Complex)(0.0 - attenuation) * soilPropagation * (System.Numerics.Complex)(point[2] + source[2]));
			// Direct and mirror both use soilPropagation and pass false for quasiStatic.
			System.Numerics.Complex direct = CoeffSourceOrImageB<double>((object)distance, offset, segment, radius, soilPropagation, ke, false);
			System.Numerics.Complex mirror = CoeffSourceOrImageB<double>((object)mirrorDistance, mirrorOffset, segment, radius, soilPropagation, ke, false);
			// The image uses the air propagation, passes transmission as its scale in place of ke,
			// and follows quasiStatic, unlike the direct and mirror terms.
			System.Numerics.Complex image = CoeffSourceOrImageB<double>((object)imageDistance, imageOffset, segment, radius, propagation, transmission, quasiStatic);
			if (horizontalTerms)
			{
				// Complex image z is −(imageSign·(point z + source z) + complexDepth).
				System.Numerics.Complex[] complexOffset = new System.Numerics.Complex[3]
				{
					offset[0],
					offset[1],
					0.0 - (imageSign * point[2] + imageSign * source[2] + complexDepth)
				};
				System.Numerics.Complex complexDistance = System.Numerics.Complex.Sqrt(System.Numerics.Complex.Pow(complexOffset[0], 2.0) + System.Numerics.Complex.Pow(complexOffset[1], 2.0) + System.Numerics.Complex.Pow(complexOffset[2], 2.0));
				// transmission is its scale, matching the signed image.
				System.Numerics.Complex complexImage = CoeffSourceOrImageB<System.Numerics.Complex>((object)complexDistance, complexOffset, segment, radius, propagation, transmission, false);
				// Each component sums four cross products: direct and image are added, complex
				// image and mirror are subtracted.
				field[0] += factor * (direct * (System.Numerics.Complex)(segment[1] * offset[2]) - complexImage * ((System.Numerics.Complex)segment[1] * complexOffset[2]) + image * (System.Numerics.Complex)(segment[1] * imageOffset[2]) - mirror * (System.Numerics.Complex)(segment[1] * mirrorOffset[2]));
				field[1] += factor * (direct * (System.Numerics.Complex)(0.0 - segment[0] * offset[2]) - complexImage * ((System.Numerics.Complex)(0.0 - segment[0]) * complexOffset[2]) + image * (System.Numerics.Complex)(0.0 - segment[0] * imageOffset[2]) - mirror * (System.Numerics.Complex)(0.0 - segment[0] * mirrorOffset[2]));
				field[2] += factor * (direct * (System.Numerics.Complex)(segment[0] * offset[1] - segment[1] * offset[0]) - complexImage * ((System.Numerics.Complex)segment[0] * complexOffset[1] - (System.Numerics.Complex)segment[1] * complexOffset[0]) + image * (System.Numerics.Complex)(segment[0] * imageOffset[1] - segment[1] * imageOffset[0]) - mirror * (System.Numerics.Complex)(segment[0] * mirrorOffset[1] - segment[1] * mirrorOffset[0]));
				// The correction pairs the signed image with the complex image, scaled by
				// −reflection·factor·transmission.
				AddHorizontalImageCorrection(imageOffset, complexOffset, imageDistance, complexDistance, segment, (0.0 - reflection) * factor * transmission, field);
			}
			if (verticalTerms)
			{
				// (1 − reflection) scales only the image. Direct and mirror are combined unscaled.
				field[0] += factor * (direct * (System.Numerics.Complex)(0.0 - segment[2] * offset[1]) - mirror * (System.Numerics.Complex)(0.0 - segment[2] * mirrorOffset[1]) + ((System.Numerics.Complex)1 - reflection) * image * (System.Numerics.Complex)(0.0 - segment[2] * imageOffset[1]));
				field[1] += factor * (direct * (System.Numerics.Complex)(segment[2] * offset[0]) - mirror * (System.Numerics.Complex)(segment[2] * mirrorOffset[0]) + ((System.Numerics.Complex)1 - reflection) * image * (System.Numerics.Complex)(segment[2] * imageOffset[0]));
			}
		}

		/// <summary>
		/// Adds an x and y correction for the horizontal component of a piece by comparing a real
		/// geometry (offset, distance) with a complex image (imageOffset, imageDistance).
		/// segment[5] enters as an angle through its sine and cosine, and segment[4] multiplies the
		/// result. Both expressions divide by ρ⁴, so points whose squared horizontal distance is
		/// below 1e-6 are skipped and add nothing. field[2] is never touched.
		/// </summary>
		private static void AddHorizontalImageCorrection(double[] offset, System.Numerics.Complex[] imageOffset, double distance, System.Numerics.Complex imageDistance, double[] segment, System.Numerics.Complex factor, System.Numerics.Complex[] field)
		{
			double radialSquared = offset[0] * offset[0] + offset[1] * offset[1];
			// Example: offset (0.0005, 0.0005, 1) gives ρ² = 5e-7, below the limit, so no
			// correction is added.
			if (!(radialSquared < 1E-06))
			{
				// radialSquared is ρ², difference is x² − y² and axialSquared is the real z².
				double radialFourth = radialSquared * radialSquared;
				double difference = offset[0] * offset[0] - offset[1] * offset[1];
				double axialSquared = offset[2] * offset[2];
				// polynomialX and polynomialY are shared by the direct and image expressions. Only
				// the z² part differs between them.
				double polynomialX = offset[0] * offset[0] * offset[0] * offset[0] - offset[0] * offset[0] * offset[1] * offset[1] - 2.0 * offset[1] * offset[1] * offset[1] * offset[1];
				double polynomialY = 2.0 * offset[0] * offset[0] * offset[0] * offset[0] + offset[0] * offset[0] * offset[1] * offset[1] - offset[1] * offset[1] * offset[1] * offset[1];
				// Direct x term: sin·(z²(x² − y²) + polynomialX) − cos·x·y·(2z² + 3ρ²), all over
				// ρ⁴·r³.
				double directX = (System.Math.Sin(segment[5]) * (axialSquared * difference + polynomialX) - System.Math.Cos(segment[5]) * offset[0] * offset[1] * (2.0 * axialSquared + 3.0 * radialSquared)) / (radialFourth * System.Math.Pow(distance, 3.0));
				// Same form, with the complex image z squared and the complex image distance
				// cubed.
				System.Numerics.Complex imageX = ((System.Numerics.Complex)System.Math.Sin(segment[5]) * (imageOffset[2] * imageOffset[2] * (System.Numerics.Complex)difference + (System.Numerics.Complex)polynomialX) - (System.Numerics.Complex)(System.Math.Cos(segment[5]) * offset[0] * offset[1]) * ((System.Numerics.Complex)2 * imageOffset[2] * imageOffset[2] + (System.Numerics.Complex)(3.0 * radialSquared))) / ((System.Numerics.Complex)radialFourth * System.Numerics.Complex.Pow(imageDistance, 3.0));
				// The y term swaps sin and cos, flips the sign of the cross term and uses
				// polynomialY.
				double directY = (System.Math.Cos(segment[5]) * (axialSquared * difference + polynomialY) + System.Math.Sin(segment[5]) * offset[0] * offset[1] * (2.0 * axialSquared + 3.0 * radialSquared)) / (radialFourth * System.Math.Pow(distance, 3.0));
				System.Numerics.Complex imageY = ((System.Numerics.Complex)System.Math.Cos(segment[5]) * (imageOffset[2] * imageOffset[2] * (System.Numerics.Complex)difference + (System.Numerics.Complex)polynomialY) + (System.Numerics.Complex)(System.Math.Sin(segment[5]) * offset[0] * offset[1]) * ((System.Numerics.Complex)2 * imageOffset[2] * imageOffset[2] + (System.Numerics.Complex)(3.0 * radialSquared))) / ((System.Numerics.Complex)radialFourth * System.Numerics.Complex.Pow(imageDistance, 3.0));
				// The direct term is weighted by |dz| and the image by the negated image z. Their
				// difference is scaled by factor and segment[4].
				field[0] += factor * (System.Numerics.Complex)segment[4] * ((System.Numerics.Complex)(System.Math.Abs(offset[2]) * directX) - (0.0 - imageOffset[2]) * imageX);
				field[1] += factor * (System.Numerics.Complex)segment[4] * ((System.Numerics.Complex)(System.Math.Abs(offset[2]) * directY) - (0.0 - imageOffset[2]) * imageY);
			}
		}

		/// <summary>
		/// Adds a z-only correction for a horizontal piece; only the electric helpers call it. The
		/// azimuth from atan2 enters through cos(angle − segment[5]), and the result is divided by
		/// the horizontal distance.
		/// </summary>
		private static void AddVerticalImageCorrection(double[] offset, System.Numerics.Complex[] imageOffset, double distance, System.Numerics.Complex imageDistance, double[] segment, System.Numerics.Complex factor, System.Numerics.Complex propagation, ref System.Numerics.Complex[] field)
		{
			double angle = System.Math.Atan2(offset[1], offset[0]);
			double radial = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0));
			// Points closer than HFXCalc.IN horizontally are skipped. The 1e-15 added to radial below
			// only guards against exact zero.
			if (radial > HFXCalc.IN)
			{
				// Direct part is exp(−γ|dz|) − (|dz|/r)·exp(−γr). Example: for γ = 0, dz = 3 and r
				// = 5 this is 1 − 0.6 = 0.4.
				System.Numerics.Complex direct = System.Numerics.Complex.Exp(0.0 - propagation * (System.Numerics.Complex)System.Math.Abs(offset[2])) - (System.Numerics.Complex)(System.Math.Abs(offset[2]) / distance) * System.Numerics.Complex.Exp(0.0 - propagation * (System.Numerics.Complex)distance);
				// The image part has the same form, with the negated complex image z in place of
				// |dz| and the complex distance in place of r.
				System.Numerics.Complex image = System.Numerics.Complex.Exp(0.0 - propagation * (0.0 - imageOffset[2])) - (0.0 - imageOffset[2]) / imageDistance * System.Numerics.Complex.Exp(0.0 - propagation * imageDistance);
				// Only field[2] changes. When angle equals segment[5] the cosine is 1, and at 90°
				// away it is 0, so no correction is added.
				field[2] += (0.0 - factor) * (System.Numerics.Complex)segment[4] * (System.Numerics.Complex)System.Math.Cos(angle - segment[5]) / (System.Numerics.Complex)(1E-15 + radial) * (direct - image);
			}
		}

		/// <summary>
		/// Returns the electric field at the point. Slots 0–2 hold x, y and z, and slot 3 stays +∞
		/// + i∞ unless the point lies inside the band. Each piece contributes a conductive part
		/// from the leakage current and an inductive part from the segment current. currents,
		/// leakageCurrents, correctionDenominators, correctionNumerators and layerCounts are all
		/// read at row index + 1, column 1.
		/// </summary>
		public static System.Numerics.Complex[] O(double permeability, double frequency, double pointX, double pointY, double pointZ, double surfaceLevel, System.Numerics.Complex complexResistivity, int[,] layerCounts, System.Numerics.Complex[] reflections, System.Numerics.Complex soilPropagation, System.Numerics.Complex airPropagation, System.Numerics.Complex[,] currents, System.Numerics.Complex[,] leakageCurrents, System.Numerics.Complex[,] correctionDenominators, System.Numerics.Complex[,] correctionNumerators, System.Collections.Generic.List<JLX> segments)
		{
			int index;
			// Angular frequency 2π·f.
			double omega = 6.283185307179586 * frequency;
			System.Numerics.Complex[] field = new System.Numerics.Complex[4];
			System.Numerics.Complex[] fieldAirSide = new System.Numerics.Complex[3];
			System.Numerics.Complex[] fieldSoilSide = new System.Numerics.Complex[3];
			bool onSurface = false;
			// Marker value. It is replaced only when the point lies within the band, where slot 3
			// receives the air-side z.
			field[3] = new System.Numerics.Complex(double.PositiveInfinity, double.PositiveInfinity);
			double attenuation = 0.0;
			double imageSign = 0.0;
			double[] segment = new double[6];
			double[] point = new double[3];
			double[] source = new double[3];
			// Complex depth shared by all image terms, computed once.
			System.Numerics.Complex complexDepth = FieldGeometry.O(soilPropagation, airPropagation);
			XL.O(point, new double[] { pointX, pointY, pointZ });
			// Resistivity passed to every soil-point helper: ρ·(1 + R0)/(1 − R0). Example: R0 =
			// 0.5 triples ρ. The air-point helpers receive complexResistivity unchanged.
			System.Numerics.Complex adjustedResistivity = complexResistivity * ((System.Numerics.Complex)1 + reflections[0]) / ((System.Numerics.Complex)1 - reflections[0]);
			// Never set to true in this method.
			bool quasiStatic = false;
			for (index = 0; index < segments.Count; index++)
			{
				XL.O(source, new double[] { segments[index].Centre.X, segments[index].Centre.Y, segments[index].Centre.Z });
				XL.O(segment, new double[] { segments[index].End.X - segments[index].Start.X, segments[index].End.Y - segments[index].Start.Y, segments[index].End.Z - segments[index].Start.Z, segments[index].fa, segments[index].fo, segments[index].fn });
				double distanceToPoint = FieldGeometry.O(pointX, pointY, pointZ, source[0], source[1], source[2]);
				// Same piece-count rule as in the magnetic method.
				int subdivisions = System.Math.Max(1, (int)System.Math.Ceiling(HFXCalc.GN - (HFXCalc.GN - 1.0) / HFXCalc.ON * (distanceToPoint / segments[index].fa)));
				// Same scaling of slots 0–4 by the piece count as in the magnetic method.
				if (subdivisions > 1)
				{
					segment[0] /= subdivisions;
					segment[1] /= subdivisions;
					segment[2] /= subdivisions;
					segment[3] /= subdivisions;
					segment[4] /= subdivisions;
				}
				System.Numerics.Complex correction;
				System.Numerics.Complex leakage;
				// A +∞ in either part of the denominator means no correction, so the leakage is
				// used as is. Otherwise numerator/denominator is removed from it. Either way, the
				// leakage is split evenly across the pieces. Example: leakage 6 and correction 0
				// over 3 pieces gives 2 per piece.
				if (correctionDenominators[index + 1, 1].Real == double.PositiveInfinity || correctionDenominators[index + 1, 1].Imaginary == double.PositiveInfinity)
				{
					correction = 0.0;
					leakage = leakageCurrents[index + 1, 1] / (System.Numerics.Complex)subdivisions;
				}
				else
				{
					correction = correctionNumerators[index + 1, 1] / correctionDenominators[index + 1, 1];
					leakage = (leakageCurrents[index + 1, 1] - correction) / (System.Numerics.Complex)subdivisions;
				}
				for (int part = 1; part <= subdivisions; part++)
				{
					if (subdivisions > 1)
					{
						// Moves source to this piece, by ref, only when the segment is split.
						XEX.O(ref source, subdivisions, part, segments[index]);
					}
					// Unlike the magnetic method, the flags here use the current piece's source
					// position.
					FieldGeometry.O(ref attenuation, ref imageSign, soilPropagation, source[0], source[1], source[2], pointX, pointY, pointZ, 0);
					if (segments[index].Centre.Z > surfaceLevel)
					{
						// Product of (1 + R_k) over the first layerCounts[index + 1, 1]
						// reflections, staying 1 when there are no layers. Example: R0 = 0.2 and
						// R1 = −0.5 give 1.2 · 0.5 = 0.6. Only the buried-source air-point helper
						// reads it.
						System.Numerics.Complex transmissionProduct = 1.0;
						for (int layer = 0; layer < layerCounts[index + 1, 1]; layer++)
						{
							transmissionProduct = (1.0 + reflections[layer]) * transmissionProduct;
						}
						if (point[2] < 0.0 - HFXCalc.UN)
						{
							// Air point: uses complexResistivity and the layer product.
							AddElectricFieldBuriedSourceAirPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, leakage, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, complexResistivity, omega, segment, reflections, transmissionProduct, segments[index].fc, ref field);
						}
						else if (point[2] > HFXCalc.UN)
						{
							// Soil point: uses adjustedResistivity.
							AddElectricFieldBuriedSourceSoilPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, leakage, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, adjustedResistivity, omega, segment, reflections, segments[index].fc, ref field);
						}
						else if (System.Math.Abs(point[2]) <= HFXCalc.UN)
						{
							// In the band, modes 4 and 1 recompute the flags for the air and soil
							// sides, as in the magnetic method.
							FieldGeometry.O(ref attenuation, ref imageSign, soilPropagation, source[0], source[1], source[2], pointX, pointY, pointZ, 4);
							AddElectricFieldBuriedSourceAirPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, leakage, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, complexResistivity, omega, segment, reflections, transmissionProduct, segments[index].fc, ref fieldAirSide);
							FieldGeometry.O(ref attenuation, ref imageSign, soilPropagation, source[0], source[1], source[2], pointX, pointY, pointZ, 1);
							AddElectricFieldBuriedSourceSoilPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, leakage, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, adjustedResistivity, omega, segment, reflections, segments[index].fc, ref fieldSoilSide);
							onSurface = true;
						}
					}
					else if (point[2] < 0.0 - HFXCalc.UN)
					{
						// Air source, air point: no damping flags are needed.
						AddElectricFieldAirSourceAirPoint(point, source, complexDepth, soilPropagation, airPropagation, quasiStatic, leakage, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, complexResistivity, omega, segment, reflections, segments[index].fc, ref field);
					}
					else if (point[2] > HFXCalc.UN)
					{
						// Air source, soil point: receives the flags and adjustedResistivity.
						AddElectricFieldAirSourceSoilPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, leakage, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, adjustedResistivity, omega, segment, reflections, segments[index].fc, ref field);
					}
					else if (System.Math.Abs(point[2]) <= HFXCalc.UN)
					{
						// Both sides are summed into the side arrays for the merge after the loop.
						AddElectricFieldAirSourceAirPoint(point, source, complexDepth, soilPropagation, airPropagation, quasiStatic, leakage, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, complexResistivity, omega, segment, reflections, segments[index].fc, ref fieldAirSide);
						AddElectricFieldAirSourceSoilPoint(point, source, imageSign, attenuation, complexDepth, soilPropagation, airPropagation, quasiStatic, leakage, currents[index + 1, 1], segments[index].fl, segments[index].fm, permeability, adjustedResistivity, omega, segment, reflections, segments[index].fc, ref fieldSoilSide);
						onSurface = true;
					}
				}
			}
			// In the band, x and y are averaged but z is not: slot 2 gets the soil-side z and slot
			// 3 the air-side z, so both values of the normal component are returned.
			if (onSurface)
			{
				for (int component = 0; component < 2; component++)
				{
					field[component] = (fieldAirSide[component] + fieldSoilSide[component]) * 0.5;
				}
				field[2] = fieldSoilSide[2];
				field[3] = fieldAirSide[2];
			}
			return field;
		}

		/// <summary>
		/// Adds the vector part of one source or image to field, scaled by factor, and returns its
		/// scalar potential for the inductive terms. Far from the piece it uses point-source
		/// formulas; near it, it uses ExactFiniteFilamentE over the length segment[3]. scale
		/// multiplies both the added vector and the return value, while (1 + reflection) multiplies
		/// only the added vector.
		/// </summary>
		private static System.Numerics.Complex AddFilamentFieldTerm(double distance, double[] offset, double[] segment, double radius, System.Numerics.Complex propagation, System.Numerics.Complex secondaryPropagation, System.Numerics.Complex factor, System.Numerics.Complex scale, System.Numerics.Complex reflection, ref System.Numerics.Complex[] field, bool quasiStatic = false, double weight = 1.0, double shift = 0.0)
		{
			// The far/near split is at HFXCalc.XN times the filament length (segment[3]).
			if (distance >= HFXCalc.XN * segment[3])
			{
				// Far case example: γ = 0, scale 1, reflection 0 and r = 2 give coefficient 1/8
				// and return value 1/2.
				double distanceCubed = System.Math.Pow(distance, 3.0);
				System.Numerics.Complex coefficient;
				// The quasi-static form drops the (1 + γr)·exp(−γr) factor and keeps 1/r³, but the
				// returned potential keeps its exponential.
				if (!quasiStatic)
				{
					coefficient = scale * ((System.Numerics.Complex)1 + reflection) * ((System.Numerics.Complex)1 + propagation * (System.Numerics.Complex)distance) * System.Numerics.Complex.Exp(0.0 - propagation * (System.Numerics.Complex)distance) / (System.Numerics.Complex)distanceCubed;
				}
				else
				{
					coefficient = scale * ((System.Numerics.Complex)1 + reflection) / (System.Numerics.Complex)distanceCubed;
				}
				System.Numerics.Complex potential = scale * System.Numerics.Complex.Exp(0.0 - propagation * (System.Numerics.Complex)distance) / (System.Numerics.Complex)distance;
				// The vector added is coefficient times the offset itself, so it points along the
				// line from source to point.
				field[0] = field[0] + factor * coefficient * (System.Numerics.Complex)offset[0];
				field[1] = field[1] + factor * coefficient * (System.Numerics.Complex)offset[1];
				field[2] += factor * coefficient * (System.Numerics.Complex)offset[2];
				return potential;
			}
			// Near case: every component of the exact filament result is requested, and
			// quasiStatic is not consulted.
			System.Numerics.Complex[] filament = ExactFiniteFilamentE(offset, segment, radius, XGSLabGlobals.Enums.ElectricFieldComponent.All);
			// The near coefficient divides by the filament length segment[3] where the far one
			// divides by r³.
			System.Numerics.Complex nearCoefficient = scale * ((System.Numerics.Complex)1 + reflection) * ((System.Numerics.Complex)1 + propagation * (System.Numerics.Complex)distance) * System.Numerics.Complex.Exp(0.0 - propagation * (System.Numerics.Complex)distance) / (System.Numerics.Complex)segment[3];
			// filament[2].Real is passed as the projection along the segment, and direction is the
			// offset with that part removed, normalised.
			double[] direction = UnitDirection(offset, segment, filament[2].Real);
			// The added vector is filament[0] along that perpendicular direction plus filament[1]
			// along the segment vector.
			field[0] = field[0] + factor * nearCoefficient * (filament[0] * (System.Numerics.Complex)direction[0] + filament[1] * (System.Numerics.Complex)segment[0]);
			field[1] = field[1] + factor * nearCoefficient * (filament[0] * (System.Numerics.Complex)direction[1] + filament[1] * (System.Numerics.Complex)segment[1]);
			field[2] += factor * nearCoefficient * (filament[0] * (System.Numerics.Complex)direction[2] + filament[1] * (System.Numerics.Complex)segment[2]);
			// Returns filament[3] in place of 1/r, with the same scale and exponential as the far
			// case.
			return scale * System.Numerics.Complex.Exp(0.0 - propagation * (System.Numerics.Complex)distance) * filament[3];
		}

		/// <summary>
		/// Adds the electric field of one buried piece at an air point. The conductive factor is
		/// ρ·leakage/(4π) times the layer product and the depth damping. The inductive factor is
		/// −iωμI/(4π) times the damping. The direct call adds the conductive vector to field and
		/// returns the potential used by the inductive terms.
		/// </summary>
		private static void AddElectricFieldBuriedSourceAirPoint(double[] point, double[] source, double imageSign, double attenuation, System.Numerics.Complex complexDepth, System.Numerics.Complex soilPropagation, System.Numerics.Complex propagation, bool quasiStatic, System.Numerics.Complex leakage, System.Numerics.Complex current, bool horizontalTerms, bool verticalTerms, double permeability, System.Numerics.Complex complexResistivity, double omega, double[] segment, System.Numerics.Complex[] reflections, System.Numerics.Complex transmissionProduct, double radius, ref System.Numerics.Complex[] field)
		{
			double[] offset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				point[2] - imageSign * source[2]
			};
			double distance = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0) + System.Math.Pow(offset[2], 2.0));
			System.Numerics.Complex transmission = System.Numerics.Complex.Exp((System.Numerics.Complex)(0.0 - attenuation) * soilPropagation * (System.Numerics.Complex)source[2]);
			System.Numerics.Complex conductive = complexResistivity * leakage / (System.Numerics.Complex)12.566370614359172 * transmissionProduct * transmission;
			// −i·ω·μ·I/(4π)·transmission.
			System.Numerics.Complex inductive = 0.0 - kf * (System.Numerics.Complex)omega * (System.Numerics.Complex)permeability * current / (System.Numerics.Complex)12.566370614359172 * transmission;
			// kg as reflection keeps the far coefficient factor at (1 + 0).
			System.Numerics.Complex direct = AddFilamentFieldTerm(distance, offset, segment, radius, propagation, soilPropagation, conductive, ke, kg, ref field, quasiStatic, 1.0, 0.0);
			if (horizontalTerms)
			{
				System.Numerics.Complex[] imageOffset = new System.Numerics.Complex[3]
				{
					offset[0],
					offset[1],
					offset[2] - complexDepth
				};
				System.Numerics.Complex imageDistance = System.Numerics.Complex.Sqrt((System.Numerics.Complex)(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0)) + System.Numerics.Complex.Pow(imageOffset[2], 2.0));
				System.Numerics.Complex image;
				// The image potential switches at the same HFXCalc.XN·segment[3] limit, tested on
				// the magnitude of the complex distance. The near form takes filament[3] from the
				// exact filament.
				if (imageDistance.Magnitude >= HFXCalc.XN * segment[3])
				{
					image = System.Numerics.Complex.Exp(0.0 - propagation * imageDistance) / imageDistance;
				}
				else
				{
					System.Numerics.Complex[] filament = ExactFiniteFilamentE(imageOffset, segment, radius, XGSLabGlobals.Enums.ElectricFieldComponent.All);
					image = System.Numerics.Complex.Exp(0.0 - propagation * imageDistance) * filament[3];
				}
				// Horizontal inductive parts are (direct − image) along each horizontal component.
				// The z part of a horizontal piece comes only from AddVerticalImageCorrection.
				field[0] += inductive * (direct * (System.Numerics.Complex)segment[0] - image * (System.Numerics.Complex)segment[0]);
				field[1] += inductive * (direct * (System.Numerics.Complex)segment[1] - image * (System.Numerics.Complex)segment[1]);
				AddVerticalImageCorrection(offset, imageOffset, distance, imageDistance, segment, inductive * reflections[0], propagation, ref field);
			}
			if (verticalTerms)
			{
				// Vertical piece: only the z component is changed, scaled by (1 + R0). Example: R0
				// = −0.4 keeps 0.6 of the direct term.
				field[2] += inductive * ((System.Numerics.Complex)1 + reflections[0]) * (direct * (System.Numerics.Complex)segment[2]);
			}
		}

		/// <summary>
		/// Adds the electric field of one piece at or above the surface at an air point. Direct and
		/// mirror conductive terms are both added, with the mirror weighted by R0. The inductive
		/// part uses direct minus a complex image for horizontal components and direct minus
		/// R0·mirror for the vertical one. No damping applies.
		/// </summary>
		private static void AddElectricFieldAirSourceAirPoint(double[] point, double[] source, System.Numerics.Complex complexDepth, System.Numerics.Complex soilPropagation, System.Numerics.Complex propagation, bool quasiStatic, System.Numerics.Complex leakage, System.Numerics.Complex current, bool horizontalTerms, bool verticalTerms, double permeability, System.Numerics.Complex complexResistivity, double omega, double[] segment, System.Numerics.Complex[] reflections, double radius, ref System.Numerics.Complex[] field)
		{
			System.Numerics.Complex reflection = reflections[0];
			System.Numerics.Complex conductive = complexResistivity * leakage / (System.Numerics.Complex)12.566370614359172;
			System.Numerics.Complex inductive = 0.0 - kf * (System.Numerics.Complex)omega * (System.Numerics.Complex)permeability * current / (System.Numerics.Complex)12.566370614359172;
			double[] offset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				point[2] - source[2]
			};
			double distance = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0) + System.Math.Pow(offset[2], 2.0));
			double[] mirrorOffset = new double[3]
			{
				offset[0],
				offset[1],
				point[2] + source[2]
			};
			double mirrorDistance = System.Math.Sqrt(System.Math.Pow(mirrorOffset[0], 2.0) + System.Math.Pow(mirrorOffset[1], 2.0) + System.Math.Pow(mirrorOffset[2], 2.0));
			System.Numerics.Complex direct = AddFilamentFieldTerm(distance, offset, segment, radius, propagation, propagation, conductive, ke, kg, ref field, quasiStatic, 1.0, 0.0);
			// The mirror conductive term is scaled by reflection, and its returned potential is
			// reused by the vertical branch.
			System.Numerics.Complex mirror = AddFilamentFieldTerm(mirrorDistance, mirrorOffset, segment, radius, propagation, propagation, reflection * conductive, ke, kg, ref field, quasiStatic, 1.0, 0.0);
			if (horizontalTerms)
			{
				// Complex image z is point z − |source z| − complexDepth. The absolute value makes
				// the image depend only on the source's distance from z = 0.
				System.Numerics.Complex[] imageOffset = new System.Numerics.Complex[3]
				{
					offset[0],
					offset[1],
					point[2] - System.Math.Abs(source[2]) - complexDepth
				};
				System.Numerics.Complex imageDistance = System.Numerics.Complex.Sqrt(System.Numerics.Complex.Pow(imageOffset[0], 2.0) + System.Numerics.Complex.Pow(imageOffset[1], 2.0) + System.Numerics.Complex.Pow(imageOffset[2], 2.0));
				System.Numerics.Complex image;
				if (imageDistance.Magnitude >= HFXCalc.XN * segment[3])
				{
					image = System.Numerics.Complex.Exp(0.0 - propagation * imageDistance) / imageDistance;
				}
				else
				{
					// Only the potential component is requested, since only filament[3] is read.
					System.Numerics.Complex[] filament = ExactFiniteFilamentE(imageOffset, segment, radius, XGSLabGlobals.Enums.ElectricFieldComponent.Potential);
					image = System.Numerics.Complex.Exp(0.0 - propagation * imageDistance) * filament[3];
				}
				field[0] += inductive * (direct * (System.Numerics.Complex)segment[0] - image * (System.Numerics.Complex)segment[0]);
				field[1] += inductive * (direct * (System.Numerics.Complex)segment[1] - image * (System.Numerics.Complex)segment[1]);
				// The correction uses the mirror geometry and is scaled by inductive·R0.
				AddVerticalImageCorrection(mirrorOffset, imageOffset, mirrorDistance, imageDistance, segment, inductive * reflection, propagation, ref field);
			}
			if (verticalTerms)
			{
				// Example: with R0 = 1 and equal direct and mirror potentials, the vertical term
				// cancels.
				field[2] += inductive * (direct - reflection * mirror) * (System.Numerics.Complex)segment[2];
			}
		}

		/// <summary>
		/// Adds the electric field of one piece at or above the surface at a soil point. Both
		/// factors carry the damping exp(−attenuation·γsoil·zpoint), and the conductive one also
		/// carries (1 − R0). The caller passes adjustedResistivity as complexResistivity.
		/// </summary>
		private static void AddElectricFieldAirSourceSoilPoint(double[] point, double[] source, double imageSign, double attenuation, System.Numerics.Complex complexDepth, System.Numerics.Complex soilPropagation, System.Numerics.Complex propagation, bool quasiStatic, System.Numerics.Complex leakage, System.Numerics.Complex current, bool horizontalTerms, bool verticalTerms, double permeability, System.Numerics.Complex complexResistivity, double omega, double[] segment, System.Numerics.Complex[] reflections, double radius, ref System.Numerics.Complex[] field)
		{
			double[] offset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				imageSign * point[2] - source[2]
			};
			double distance = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0) + System.Math.Pow(offset[2], 2.0));
			System.Numerics.Complex transmission = System.Numerics.Complex.Exp((System.Numerics.Complex)(0.0 - attenuation) * soilPropagation * (System.Numerics.Complex)point[2]);
			System.Numerics.Complex reflection = reflections[0];
			// Example: R0 = 0.25 keeps 0.75 of the conductive term before damping.
			System.Numerics.Complex conductive = complexResistivity * leakage * transmission * ((System.Numerics.Complex)1 - reflection) / (System.Numerics.Complex)12.566370614359172;
			System.Numerics.Complex inductive = 0.0 - kf * (System.Numerics.Complex)omega * (System.Numerics.Complex)permeability * current * transmission / (System.Numerics.Complex)12.566370614359172;
			// Only the direct term adds a conductive vector; no mirror is computed for this case.
			System.Numerics.Complex direct = AddFilamentFieldTerm(distance, offset, segment, radius, propagation, soilPropagation, conductive, ke, kg, ref field, quasiStatic, 1.0, 0.0);
			if (horizontalTerms)
			{
				// Complex image z is −dz − complexDepth, as in the magnetic air-source soil-point
				// case.
				System.Numerics.Complex[] imageOffset = new System.Numerics.Complex[3]
				{
					offset[0],
					offset[1],
					0.0 - offset[2] - complexDepth
				};
				System.Numerics.Complex imageDistance = System.Numerics.Complex.Sqrt((System.Numerics.Complex)(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0)) + System.Numerics.Complex.Pow(imageOffset[2], 2.0));
				System.Numerics.Complex image;
				if (imageDistance.Magnitude >= HFXCalc.XN * segment[3])
				{
					image = System.Numerics.Complex.Exp(0.0 - propagation * imageDistance) / imageDistance;
				}
				else
				{
					System.Numerics.Complex[] filament = ExactFiniteFilamentE(imageOffset, segment, radius, XGSLabGlobals.Enums.ElectricFieldComponent.Potential);
					image = System.Numerics.Complex.Exp(0.0 - propagation * imageDistance) * filament[3];
				}
				field[0] += inductive * (direct * (System.Numerics.Complex)segment[0] - image * (System.Numerics.Complex)segment[0]);
				field[1] += inductive * (direct * (System.Numerics.Complex)segment[1] - image * (System.Numerics.Complex)segment[1]);
				// The correction uses the direct geometry, not a mirror, and is scaled by
				// inductive·R0.
				AddVerticalImageCorrection(offset, imageOffset, distance, imageDistance, segment, inductive * reflection, propagation, ref field);
			}
			if (verticalTerms)
			{
				// direct − (1 − R0)·direct reduces to R0·direct. Example: R0 = 0.25 gives a
				// quarter of the direct term.
				field[2] += inductive * (direct - ((System.Numerics.Complex)1 - reflection) * direct) * (System.Numerics.Complex)segment[2];
			}
		}

		/// <summary>
		/// Adds the electric field of one buried piece at a soil point from four terms. Direct and
		/// negated mirror stay in soil. A signed image uses the air propagation, with transmission
		/// as its scale and −R0 as its reflection. A complex image is shifted by complexDepth. Each
		/// of the first three also adds its conductive vector through AddFilamentFieldTerm.
		/// </summary>
		private static void AddElectricFieldBuriedSourceSoilPoint(double[] point, double[] source, double imageSign, double attenuation, System.Numerics.Complex complexDepth, System.Numerics.Complex soilPropagation, System.Numerics.Complex propagation, bool quasiStatic, System.Numerics.Complex leakage, System.Numerics.Complex current, bool horizontalTerms, bool verticalTerms, double permeability, System.Numerics.Complex complexResistivity, double omega, double[] segment, System.Numerics.Complex[] reflections, double radius, ref System.Numerics.Complex[] field)
		{
			System.Numerics.Complex conductive = complexResistivity * leakage / (System.Numerics.Complex)12.566370614359172;
			System.Numerics.Complex inductive = 0.0 - kf * (System.Numerics.Complex)omega * (System.Numerics.Complex)permeability * current / (System.Numerics.Complex)12.566370614359172;
			// Passed as the image reflection, so the image's far coefficient carries (1 − R0).
			System.Numerics.Complex negatedReflection = 0.0 - reflections[0];
			double[] offset = new double[3]
			{
				point[0] - source[0],
				point[1] - source[1],
				point[2] - source[2]
			};
			double distance = System.Math.Sqrt(System.Math.Pow(offset[0], 2.0) + System.Math.Pow(offset[1], 2.0) + System.Math.Pow(offset[2], 2.0));
			double[] mirrorOffset = new double[3]
			{
				offset[0],
				offset[1],
				point[2] + source[2]
			};
			double mirrorDistance = System.Math.Sqrt(System.Math.Pow(mirrorOffset[0], 2.0) + System.Math.Pow(mirrorOffset[1], 2.0) + System.Math.Pow(mirrorOffset[2], 2.0));
			double[] imageOffset = new double[3]
			{
				offset[0],
				offset[1],
				imageSign * (point[2] + source[2])
			};
			double imageDistance = System.Math.Sqrt(System.Math.Pow(imageOffset[0], 2.0) + System.Math.Pow(imageOffset[1], 2.0) + System.Math.Pow(imageOffset[2], 2.0));
			// Damping over the combined depth point z + source z, shared by the signed and complex
			// images.
			System.Numerics.Complex transmission = System.Numerics.Complex.Exp((System.Numerics.Complex)(0.0 - attenuation) * soilPropagation * (System.Numerics.Complex)(point[2] + source[2]));
			// Direct and mirror use the soil propagation and never the quasi-static form.
			System.Numerics.Complex direct = AddFilamentFieldTerm(distance, offset, segment, radius, soilPropagation, soilPropagation, conductive, ke, kg, ref field, false, 1.0, 0.0);
			// The mirror is added with −conductive, and its returned potential is subtracted in
			// the inductive sums.
			System.Numerics.Complex mirror = AddFilamentFieldTerm(mirrorDistance, mirrorOffset, segment, radius, soilPropagation, soilPropagation, 0.0 - conductive, ke, kg, ref field, false, 1.0, 0.0);
			// The image uses the air propagation, transmission as its scale and quasiStatic from
			// the caller.
			System.Numerics.Complex image = AddFilamentFieldTerm(imageDistance, imageOffset, segment, radius, propagation, soilPropagation, conductive, transmission, negatedReflection, ref field, quasiStatic, 1.0, 0.0);
			if (horizontalTerms)
			{
				// Complex image z is −imageSign·(point z + source z) − complexDepth.
				System.Numerics.Complex[] complexOffset = new System.Numerics.Complex[3]
				{
					offset[0],
					offset[1],
					0.0 - imageSign * point[2] - imageSign * source[2] - complexDepth
				};
				System.Numerics.Complex complexDistance = System.Numerics.Complex.Sqrt(System.Numerics.Complex.Pow(complexOffset[0], 2.0) + System.Numerics.Complex.Pow(complexOffset[1], 2.0) + System.Numerics.Complex.Pow(complexOffset[2], 2.0));
				System.Numerics.Complex complexImage;
				if (complexDistance.Magnitude >= HFXCalc.XN * segment[3])
				{
					// transmission scales the complex image in the same way as the signed image.
					complexImage = transmission * System.Numerics.Complex.Exp(0.0 - propagation * complexDistance) / complexDistance;
				}
				else
				{
					System.Numerics.Complex[] filament = ExactFiniteFilamentE(complexOffset, segment, radius, XGSLabGlobals.Enums.ElectricFieldComponent.Potential);
					complexImage = transmission * System.Numerics.Complex.Exp(0.0 - propagation * complexDistance) * filament[3];
				}
				// Horizontal sum direct − complexImage + image − mirror, with the same signs as
				// the magnetic buried-soil case.
				field[0] += inductive * (direct - complexImage + image - mirror) * (System.Numerics.Complex)segment[0];
				field[1] += inductive * (direct - complexImage + image - mirror) * (System.Numerics.Complex)segment[1];
				// The correction pairs the signed image with the complex image and is scaled by
				// inductive·R0·transmission.
				AddVerticalImageCorrection(imageOffset, complexOffset, imageDistance, complexDistance, segment, inductive * reflections[0] * transmission, propagation, ref field);
			}
			if (verticalTerms)
			{
				// 1 − negatedReflection is 1 + R0. Example: R0 = 0.3 scales the image by 1.3.
				field[2] += inductive * (direct - mirror + ((System.Numerics.Complex)1 - negatedReflection) * image) * (System.Numerics.Complex)segment[2];
			}
		}

		/// <summary>
		/// Complex counterpart of UnitDirection. It removes projection·(segment vector /
		/// segment[3]) from vector and divides by the complex square root of the sum of squares,
		/// with no small offset added to the length.
		/// </summary>
		private static System.Numerics.Complex[] ComplexUnitDirection<T>(System.Numerics.Complex[] vector, double[] segment, System.Numerics.Complex projection)
		{
			System.Numerics.Complex[] direction = new System.Numerics.Complex[3];
			direction[0] = vector[0] - projection * (System.Numerics.Complex)segment[0] / (System.Numerics.Complex)segment[3];
			direction[1] = vector[1] - projection * (System.Numerics.Complex)segment[1] / (System.Numerics.Complex)segment[3];
			direction[2] = vector[2] - projection * (System.Numerics.Complex)segment[2] / (System.Numerics.Complex)segment[3];
			// This is the complex root of x² + y² + z², not a magnitude built with conjugates, so
			// the length itself can be complex.
			System.Numerics.Complex length = System.Numerics.Complex.Sqrt(System.Numerics.Complex.Pow(direction[0], 2.0) + System.Numerics.Complex.Pow(direction[1], 2.0) + System.Numerics.Complex.Pow(direction[2], 2.0));
			direction[0] /= length;
			direction[1] /= length;
			direction[2] /= length;
			return direction;
		}

		/// <summary>
		/// Removes the part of vector along the segment (projection times the segment vector over
		/// segment[3]) and normalises the rest. Example: vector (3, 4, 0), segment (1, 0, 0, 1) and
		/// projection 3 give (0, 4, 0) and then (0, 1, 0).
		/// </summary>
		private static double[] UnitDirection(double[] vector, double[] segment, double projection)
		{
			double[] direction = new double[3];
			direction[0] = vector[0] - projection * segment[0] / segment[3];
			direction[1] = vector[1] - projection * segment[1] / segment[3];
			direction[2] = vector[2] - projection * segment[2] / segment[3];
			double length = System.Math.Sqrt(System.Math.Pow(direction[0], 2.0) + System.Math.Pow(direction[1], 2.0) + System.Math.Pow(direction[2], 2.0));
			// 1e-20 avoids division by zero when the point lies on the segment line, in which case
			// the result is the zero vector.
			direction[0] /= (length + 1E-20);
			direction[1] /= (length + 1E-20);
			direction[2] /= (length + 1E-20);
			return direction;
		}
	}
}
