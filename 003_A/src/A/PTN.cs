/*
 * Assembles and solves a sparse complex linear system for transformers and sectioned lines.
 * Vector-group codes are parsed into windings, from which BuildWindingMatrix, FN, JN and EN derive
 * 1-based winding, connection, mask and stabilisation matrices. XN(DWN, …) combines these with
 * supplied admittance matrices, and private helpers build such admittances from impedances and
 * ratios. Stamping methods write rows into the shared MSL, advancing a caller-held row counter,
 * with a second set of columns offset by ffh.pr. Sectioning a line inserts rows into gjp and
 * columns into MSL and AN, then raises ffh.pr, so later stamps see the new layout; XN(out String)
 * sorts, merges and solves last.
 */
using System;
using System.Numerics;
using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XGSLabData.db;

namespace A
{
    /// <summary>
    /// Keeps MSL, gjp and AN as state shared across calls: stamping methods add to MSL, and XN(out
    /// String) consumes it, so entries stamped after a solve are not part of that solve's result.
    /// </summary>
    public class PTN : YIN
    {
        /// <summary>
        /// Sentinel cast from -1 that the vector-group parser uses to tell whether the second and
        /// third winding slots have been filled yet.
        /// </summary>
        private static readonly TransfWindings NoWinding = (TransfWindings)(-1);

        FE progressCounter;
        GTN calculation;
        SparseMatrix sparseMatrix;
        /// <summary>
        /// Width of one inserted column run from the last StampLineSections call, (sections - 1) *
        /// phases.
        /// </summary>
        public Int32 gjo;
        /// <summary>
        /// Vector passed with MSL to ComplexMatrixMath.O when solving; StampLineSections inserts
        /// zero entries into it at the row where it adds equations, then appends as many again at
        /// its end.
        /// </summary>
        public Complex[] gjp;
        /// <summary>
        /// Receives what ComplexMatrixMath.O returns in XN(out String), where null counts as
        /// failure; StampLineSections lengthens it four times by the added column count, with zeros
        /// at its end, when it is not null.
        /// </summary>
        public Complex[] AN;
        /// <summary>
        /// Small value, 1e-9 from the constructor, placed where a block row would otherwise be
        /// empty, such as entry 4,4 of a star block. It also sets the large admittance
        /// 1/(tolerance·|impedance1|) in the three-winding builders.
        /// </summary>
        Double tolerance;

        public PTN(IApplication owner) : base(owner)
        {
            tolerance = 1e-9;
            progressCounter = new FE(ffh.Settings.O);
        }

        /// <summary>
        /// Matrix that every stamp writes into and XN(out String) solves; it has to be assigned
        /// before the first stamp, since stamping calls a method on it.
        /// </summary>
        public SparseMatrix MSL
        {
            get { return sparseMatrix; }
            set { sparseMatrix = value; }
        }

        public event VG MessageReported;

        /// <summary>
        /// Raises MessageReported with the text and an empty second argument; with no subscribers
        /// the message is dropped.
        /// </summary>
        protected void XN(String message)
        {
            if (MessageReported == null) return;
            MessageReported.Invoke(this, new RG(message, ""));
        }

        /// <summary>
        /// Progress handler for an FE counter: the sender's XN is scaled against the width of
        /// calculation's Min..Max range. It needs calculation to be set, otherwise reading Max
        /// throws.
        /// </summary>
        private void OnProgress(object sender, EventArgs e)
        {
            Int32 total = calculation.Max - calculation.Min + 1;

            Int32 percent;

            // Integer division truncates: with Min 1, Max 8 (total 8) and a count of 3, percent is
            // 300 / 8 = 37. Counts past the range are capped at 100 below.
            percent = ((FE)sender).XN * 100 / total;
            if (percent > 100) percent = 100;
            if (calculation.Worker != null)
                calculation.Worker.ReportProgress(percent, string.Format(GDN.O(317507), percent.ToString()));
            // Cancellation clears calculation.Worker before throwing, so the WorkRange loop and
            // any later progress report find no worker; the exception unwinds out of whatever
            // raised the progress event.
            if (calculation.Worker != null && calculation.Worker.CancellationPending)
            {
                calculation.Worker = null;
                throw (new ApplicationException(((MainApplication)ffh).O.O(GDN.O(317540))));
            }
        }

        /// <summary>
        /// Walks range from Min to Max, adding one to range.Step per index, and stops as soon as
        /// the calculation has no worker or cancellation is pending; it does nothing when
        /// calculation is null.
        /// </summary>
        public void XN(WorkRange range)
        {
            if (calculation == null) return;
            VL.RN(string.Format(GDN.O(321869), range.Min, range.Max));
            try
            {
                Int32 step = range.Min;
                while (step <= range.Max)
                {
                    // Step is advanced before the check, so the index the loop stops on is still
                    // counted: with Min 3, Max 5 and cancellation seen at once, Step rises by 1,
                    // and with no cancellation by 3.
                    range.Step++;
                    if ((calculation.Worker == null) || calculation.Worker.CancellationPending) return;
                    step++;
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes an error entry in calculation.Messages and sets
                // range.Error, instead of propagating to the caller.
                calculation.Messages.Add(new MessageEntry(MessageKind.Error, HFX.KF, GDN.O(321918) + ex.Message));
                range.Error = true;
            }

        }

        /// <summary>
        /// Transforms a 3×3 matrix with the symmetrical-component matrix built from the operator a
        /// = cos 120° + j sin 120° and with its inverse. These literals are ordinary zero-based C#
        /// arrays, and 0 is passed as the last argument of ComplexMatrixMath.AN, where the rest of
        /// the file passes 1.
        /// </summary>
        public static Complex[,] XN(Complex[,] values)
        {
            Complex rotation = new Complex(Math.Cos(Math.PI * 2 / 3), Math.Sin(Math.PI * 2 / 3));

            Complex[,] forward = new Complex[3, 3]
            {{1,1,1},
            {1,Complex.Pow(rotation,2),rotation},
            {1,rotation,Complex.Pow(rotation,2)}};

            Complex[,] inverse = new Complex[3, 3]
            {{1,1,1},
            {1,rotation,Complex.Pow(rotation,2)},
            {1,Complex.Pow(rotation,2),rotation}};

            // Dividing by 3 makes inverse the exact inverse of forward: forward times the unscaled
            // matrix is 3I, because 1 + a + a² = 0 and a³ = 1.
            for (Int32 i = 0; i < inverse.GetLength(0); i++)
                for (Int32 j = 0; j < inverse.GetLength(0); j++)
                    inverse[i, j] = inverse[i, j] / 3;

            forward = ComplexMatrixMath.AN(forward, values, 0);
            return ComplexMatrixMath.AN(forward, inverse, 0);
        }

        /// <summary>
        /// Stamps blocks·phases rows into MSL from row onward, where blocks is the row count of
        /// first divided by phases and may be at most 3, the length of the port tables. Without
        /// swap, each row takes coefficients of first on the voltage columns of every block and
        /// negated coefficients of second on one block's columns shifted by ffh.pr. swap exchanges
        /// the matrices and which side stays fixed. row is left one past the last row written.
        /// </summary>
        public void XN(Boolean swap,
            Int32 phases,
            ref Int32 row,
            Int32 offset1, Int32 offset2, Int32 offset3, Int32 offset4, Int32 offset5, Int32 offset6,
            Complex[,] first, Complex[,] second)
        {
            Int32 port;
            Int32 blocks = first.GetLength(0) / phases;

            Int32[] voltagePorts = new Int32[3];
            Int32[] currentPorts = new Int32[3];

            // Block v starts at voltagePorts[v], and currentPorts holds the same starts shifted by
            // ffh.pr; columns are 1-based, so phase o of block v lands on voltagePorts[v] + o.
            voltagePorts[0] = offset1 + offset2 + offset3;
            voltagePorts[1] = offset4 + offset5 + offset6 + offset2 + offset3;
            voltagePorts[2] = offset4 + 2 * offset5 + 2 * offset6 + offset3;
            currentPorts[0] = ffh.pr + offset1 + offset2 + offset3;
            currentPorts[1] = ffh.pr + offset4 + offset5 + offset6 + offset2 + offset3;
            currentPorts[2] = ffh.pr + offset4 + 2 * offset5 + 2 * offset6 + offset3;

            if (!swap)
            {
                for (Int32 j = 0; j < blocks; j++)
                {
                    for (Int32 p = 1; p <= phases; p++)
                    {
                        for (Int32 v = 0; v < blocks; v++)
                        {
                            for (Int32 o = 1; o <= phases; o++)
                            {
                                port = voltagePorts[v] + o;
                                XN(MSL, row, port, first[p + j * phases, o + v * phases]);
                            }

                            for (Int32 o = 1; o <= phases; o++)
                            {
                                port = currentPorts[j] + o;
                                // currentPorts[j] does not depend on v, so each (row, column) pair
                                // here is stamped once per block v. The sort and merge in
                                // XN(SparseMatrix) before solving adds these repeats into a single
                                // coefficient, −Σv second[p + j·phases, o + v·phases].
                                XN(MSL, row, port, -second[p + j * phases, o + v * phases]);
                            }
                        }

                        row = row + 1;
                    }
                }
            }

            else
            {
                // Mirror case: block j now fixes the voltage columns, which are filled from second
                // and repeat across v, while every block v puts negated entries of first on its
                // own shifted columns.
                for (Int32 j = 0; j < blocks; j++)
                {
                    for (Int32 p = 1; p <= phases; p++)
                    {
                        for (Int32 v = 0; v < blocks; v++)
                        {
                            for (Int32 o = 1; o <= phases; o++)
                            {
                                port = voltagePorts[j] + o;
                                XN(MSL, row, port, second[p + j * phases, o + v * phases]);
                            }
                            for (Int32 o = 1; o <= phases; o++)
                            {
                                port = currentPorts[v] + o;
                                XN(MSL, row, port, -first[p + j * phases, o + v * phases]);
                            }
                        }

                        row = row + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a transformer's matrix from its windings. The winding matrix, the connection
        /// matrix (returned through connection), JN's mask and EN's stabilisation matrix (returned
        /// through stabilization) come first. Units with a zigzag winding then use zigzagAdmittance
        /// with inverses of the winding matrix, and all others use admittance with the winding
        /// matrix directly. BuildWindingMatrix runs first because it fills
        /// transformer.bReverse_Windings, which ApplyDeltaCorrection reads.
        /// </summary>
        public Complex[,] XN(DWN transformer, Complex[,] zigzagAdmittance, Complex[,] admittance,
            ref Complex[,] connection, ref Complex[,] stabilization)
        {
            Double determinant = default(Double);

            Complex[,] windingMatrix = BuildWindingMatrix(transformer);
            connection = FN(transformer);
            Complex[,] inverse, inverseTransposed;

            Complex[,] neutralMask = JN(transformer);
            stabilization = EN(transformer);

            if (transformer.Windings.Contains(TransfWindings.Z))
            {
                // With a delta first winding, two matrices are corrected separately before
                // inversion: the clone with withNeutral true, which also writes ±3 at column 4 of
                // the delta block, and GC.NN's result with false. Cloning leaves windingMatrix
                // itself unchanged for the GC.NN call. determinant is overwritten by each
                // inversion and not read afterwards.
                if (transformer.Windings[0] == TransfWindings.D)
                {
                    Complex[,] corrected = (Complex[,])windingMatrix.Clone();
                    ApplyDeltaCorrection(corrected, transformer, true);
                    inverse = ComplexMatrixMath.O(corrected, ref determinant);

                    Complex[,] transposed = GC.NN(windingMatrix, 1);
                    ApplyDeltaCorrection(transposed, transformer, false);
                    inverseTransposed = ComplexMatrixMath.O(transposed, ref determinant);
                }
                else
                {
                    // Without a delta first winding no correction applies, and inverseTransposed
                    // is taken from the single inverse rather than from a second inversion.
                    inverse = ComplexMatrixMath.O(windingMatrix, ref determinant);
                    inverseTransposed = GC.NN(inverse, 1);
                }

                Complex[,] result = ComplexMatrixMath.AN(inverse, zigzagAdmittance, 1);
                result = ComplexMatrixMath.AN(result, inverseTransposed, 1);

                result = GC.EN(result, 8, 8, 1);
                // Only delta-first zigzag units apply JN's mask here; the result then goes with
                // connection to GC.XN.
                if (transformer.Windings[0] == TransfWindings.D)
                {
                    result = ComplexMatrixMath.AN(neutralMask, result, 1);
                }
                return GC.XN(connection, result, 1);
            }
            else
            {
                // Non-zigzag path: admittance is placed between GC.NN's result for the winding
                // matrix and the winding matrix itself. The product is masked with JN's matrix and
                // then passed to GC.XN together with stabilization.
                Complex[,] product = ComplexMatrixMath.AN(GC.NN(windingMatrix, 1), admittance, 1);
                product = ComplexMatrixMath.AN(product, windingMatrix, 1);
                product = ComplexMatrixMath.AN(neutralMask, product, 1);
                return GC.XN(product, stabilization, 1);
            }
        }

        /// <summary>
        /// Chooses how many sections a line of line.Span units is cut into, so that no section
        /// exceeds a limit derived from the norm of values. It writes the count to line.NSection
        /// and returns it. sectionLength and lastSectionLength receive the common and the last
        /// length, and warnings gets a message when the limit comes out as 1 or less.
        /// </summary>
        public Int32 XN(Complex[,] values, NetsLine line,
            List<String> warnings,
            ref Int32 sectionLength, ref Int32 lastSectionLength,
            Boolean split = true)
        {
            Double norm;

            Int32 span = line.Span;
            Int32 sections = 0;

            // values is copied so that ComplexMatrixMath.O works on a separate array; Array.Copy
            // treats both 2-D arrays as flat in row-major order, so this relies on copy having the
            // same shape.
            Complex[,] copy = ZC.AN<Complex>(values.GetLength(0), values.GetLength(1), 1);
            Array.Copy(values, copy, values.GetLength(0) * values.GetLength(1));

            norm = ComplexMatrixMath.O(copy);
            Int32 maxLength;

            // A norm below 1 gives a positive length. For example, norm 0.5 with HFX.TN = 1e-6
            // gives log10(1e-6)/-log10(0.5) ≈ 19.9 → 19. A norm of 1 or more gives 0 or less,
            // which is clamped below with a warning.
            maxLength = (Int32)(Math.Log10(HFX.TN) / (-Math.Log10(norm)));
            // A limit of exactly 1 also adds the warning, although it is left unchanged.
            if (maxLength <= 1)
            {
                warnings.Add(((MainApplication)ffh).O.O(GDN.O(322728)));
                maxLength = 1;
            }

            // Example: span 100 and limit 19 give sections = ⌈5.26⌉ = 6, sectionLength = ⌈16.67⌉ =
            // 17 and lastSectionLength = 100 − 17·5 = 15. Rounding up makes the first sections−1
            // pieces equal and leaves the remainder to the last one.
            sections = (Int32)Math.Ceiling((Double)span / (Double)maxLength);
            sectionLength = (Int32)Math.Ceiling((Double)span / (Double)sections);
            lastSectionLength = span - sectionLength * (sections - 1);

            line.NSection = sections;

            // Both lengths are checked against the limit again; if one exceeds it, a message goes
            // to VL.NN and the computed values are still kept.
            if ((sectionLength > maxLength) || (lastSectionLength > maxLength))
            {
                VL.NN(GDN.O(322751));
            }

            // base.XN() runs only when split is true and at least two sections are needed; the
            // count is returned either way.
            if (split && sections > 1) base.XN();

            return sections;
        }

        /// <summary>
        /// Parses a vector-group code into up to three windings, each passed to transformer.O with
        /// index + 1. Upper-case letters set the first winding, and lower-case letters set the
        /// second and then the third. Digits collect the group of the winding before the next
        /// lower-case letter or the end, and 'N' and 'n' are skipped. Example "YNyn0d1": first Y,
        /// second y with group 0, read when 'd' arrives, and third d with group 1, read at the end.
        /// </summary>
        public void XN(String code, Int32 index, DWN transformer)
        {
            String digits = String.Empty;
            Int32 group2 = 0;
            Int32 group3 = -1;
            Int32 size1 = 4, size2 = 4, size3 = 4;
            Double ratio1 = 0, ratio2 = 0, ratio3 = 0;
            TransfWindings winding1 = NoWinding;
            TransfWindings winding2 = NoWinding;
            TransfWindings winding3 = NoWinding;

            foreach (Char c in code)
            {
                switch (c)
                {
                    case 'N':
                    case 'n':
                        break;
                    // Each upper-case letter overwrites the first winding, so only the last one in
                    // the code counts. A first delta gets ratio 1/√3 and a later delta √3, and Z
                    // and S change the slot size from 4 to 8 and 2.
                    case 'Y':
                        winding1 = TransfWindings.Y;
                        ratio1 = 1;
                        break;
                    case 'D':
                        winding1 = TransfWindings.D;
                        ratio1 = 1 / Math.Sqrt(3);
                        break;
                    case 'Z':
                        winding1 = TransfWindings.Z;
                        size1 = 8;
                        ratio1 = 1;
                        break;
                    case 'S':
                        winding1 = TransfWindings.SinglePhase;
                        size1 = 2;
                        ratio1 = 1;
                        break;
                    // A lower-case letter fills the second slot while it is still NoWinding.
                    // Otherwise it fills the third slot, and the digits seen so far become group2;
                    // a fourth lower-case letter overwrites the third slot and group2 again.
                    case 'y':
                        if (winding2 == NoWinding)
                        {
                            ratio2 = 1;
                            winding2 = TransfWindings.Y;
                        }

                        else
                        {
                            // Int32.Parse throws FormatException when no digits come before the
                            // third winding's letter, as in "Yyd1".
                            group2 = Int32.Parse(digits);
                            digits = String.Empty;
                            winding3 = TransfWindings.Y;
                            ratio3 = 1;
                        }
                        break;
                    case 'd':
                        if (winding2 == NoWinding)
                        {
                            ratio2 = Math.Sqrt(3);
                            winding2 = TransfWindings.D;
                        }

                        else
                        {
                            ratio3 = Math.Sqrt(3);
                            group2 = Int32.Parse(digits);
                            digits = String.Empty;
                            winding3 = TransfWindings.D;
                        }
                        break;
                    case 'z':
                        if (winding2 == NoWinding)
                        {
                            ratio2 = 1;
                            winding2 = TransfWindings.Z;
                            size2 = 8;
                        }

                        else
                        {
                            ratio3 = 1;
                            group2 = Int32.Parse(digits);
                            digits = String.Empty;
                            winding3 = TransfWindings.Z;
                            size3 = 8;
                        }
                        break;
                    case 's':
                        if (winding2 == NoWinding)
                        {
                            ratio2 = 1;
                            winding2 = TransfWindings.SinglePhase;
                            size2 = 2;
                        }

                        else
                        {
                            ratio3 = 1;
                            group2 = Int32.Parse(digits);
                            digits = String.Empty;
                            winding3 = TransfWindings.SinglePhase;
                            size3 = 2;
                        }
                        break;
                    default:
                        if (Char.IsDigit(c))
                        {
                            digits += c;
                        }
                        break;
                }
            }

            // The remaining digits belong to the last winding: group2 for a two-winding code,
            // group3 otherwise. A code ending without digits, such as "Dy", throws FormatException
            // here.
            if (winding3 == NoWinding)
            {
                group2 = Int32.Parse(digits);
            }
            else
            {
                group3 = Int32.Parse(digits);
            }

            // The first winding always gets group 0, and the third call happens only when a third
            // lower-case letter was found.
            transformer.O(winding1, 0, size1, ratio1, index + 1, false);
            transformer.O(winding2, group2, size2, ratio2, index + 1, false);
            if (winding3 != NoWinding)
            {
                transformer.O(winding3, group3, size3, ratio3, index + 1, false);
            }
        }

        /// <summary>
        /// Builds the connection matrix, count·phases square, from ZC.NN's result. Each delta, star
        /// or single-phase winding writes ones into one row of its phases-wide block and advances
        /// the offset. Example: windings D and Y with phases 4 give ones at 1,2 and 1,3, then
        /// across row 8 at columns 5 to 8.
        /// </summary>
        public Complex[,] FN(DWN transformer)
        {
            Int32 count = 0, offset = 0;
            count = transformer.Windings.Count();

            TransfWindings winding;
            Int32 phases = transformer.PhasesNumber;

            Complex[,] result = ZC.NN<Complex>(count * phases, count * phases, 1);

            for (Int32 w = 1; w <= count; w++)
            {
                winding = transformer.Windings[w - 1];
                switch (winding)
                {
                    case TransfWindings.D:
                        result[offset + 1, offset + 2] = 1;
                        result[offset + 1, offset + 3] = 1;
                        offset += phases;
                        break;
                    // The star case writes columns offset+1 to offset+4 whatever phases is, so it
                    // fills exactly its own block only when phases is 4.
                    case TransfWindings.Y:
                        result[offset + phases, offset + 1] = 1;
                        result[offset + phases, offset + 2] = 1;
                        result[offset + phases, offset + 3] = 1;
                        result[offset + phases, offset + 4] = 1;
                        offset += phases;
                        break;
                    case TransfWindings.SinglePhase:
                        result[offset + phases, offset + 1] = 1;
                        offset += phases;
                        break;
                    // A zigzag winding drops the entries written so far and restarts from ZC.AN's
                    // result at fixed positions. It sets row 8 at columns 5 to 4+phases and entry
                    // 4,4, plus row 4 for a star first winding or row 1, columns 1 to 3, for a
                    // delta first winding. It does not advance offset.
                    case TransfWindings.Z:
                        result = ZC.AN<Complex>(count * phases, count * phases, 1);
                        for (Int32 k = 1; k <= phases; k++)
                        {
                            result[8, 4 + k] = 1;
                            result[4, 4] = 1;
                            if (transformer.Windings[0] == TransfWindings.Y)
                            {
                                result[4, k] = 1;
                            }

                            else if (transformer.Windings[0] == TransfWindings.D && k < 4)
                            {
                                result[1, k] = 1;
                            }
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a mask of the same size from ZC.NN's result by setting chosen diagonal entries to
        /// 0: the first and last of a delta block, and the last of a star or single-phase block.
        /// Example: D and Y with phases 4 clear 1,1, 4,4 and 8,8.
        /// </summary>
        public Complex[,] JN(DWN transformer)
        {
            Int32 count = 0, offset = 0;
            count = transformer.Windings.Count();

            Int32 phases = transformer.PhasesNumber;

            Complex[,] result = ZC.NN<Complex>(count * phases, count * phases, 1);

            for (Int32 w = 1; w <= count; w++)
            {
                switch (transformer.Windings[w - 1])
                {
                    case TransfWindings.D:
                        result[offset + 1, offset + 1] = 0;
                        result[offset + phases, offset + phases] = 0;
                        offset += phases;
                        break;
                    case TransfWindings.Y:
                    case TransfWindings.SinglePhase:
                        result[offset + phases, offset + phases] = 0;
                        offset += phases;

                        break;
                    // For a zigzag winding the mask is rebuilt from scratch: ZC.NN's result with
                    // only 1,1 cleared when the first winding is delta, otherwise ZC.AN's result
                    // as it comes.
                    case TransfWindings.Z:
                        if (transformer.Windings[0] == TransfWindings.D)
                        {
                            result = ZC.NN<Complex>(count * phases, count * phases, 1);
                            result[1, 1] = 0;
                        }

                        else
                        {
                            result = ZC.AN<Complex>(count * phases, count * phases, 1);
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the stabilisation matrix from ZC.AN's result by writing tolerance into one row of
        /// each delta, star or single-phase block. Delta blocks get row offset+1, columns offset+1
        /// to offset+phases−1, plus their last diagonal entry, while star and single-phase blocks
        /// get their whole last row.
        /// </summary>
        public Complex[,] EN(DWN transformer)
        {
            Int32 count = 0, offset = 0;

            count = transformer.Windings.Count();
            TransfWindings winding;
            Int32 phases = transformer.PhasesNumber;
            Complex[,] result = ZC.AN<Complex>(count * phases, count * phases, 1);

            for (Int32 w = 1; w <= count; w++)
            {
                winding = transformer.Windings[w - 1];
                switch (winding)
                {
                    case TransfWindings.D:
                        for (Int32 i = 1; i < phases; i++)
                        {
                            result[offset + 1, offset + i] = tolerance;
                        }
                        result[offset + phases, offset + phases] = tolerance;
                        offset += phases;
                        break;
                    case TransfWindings.Y:
                    case TransfWindings.SinglePhase:
                        for (Int32 k = 1; k < phases; k++)
                        {
                            result[offset + phases, offset + k] = tolerance;
                        }
                        result[offset + phases, offset + phases] = tolerance;
                        offset += phases;
                        break;
                    // Unlike FN and JN, the zigzag case keeps earlier blocks and adds to them. It
                    // puts ones on diagonal entries 1 to phases−1 (star first) or 2 to phases−1
                    // (delta first) and from 5 to w·phases−1, and tolerance across row 8, columns
                    // 5 to 8. As second winding with phases 4, the second loop sets 5,5 to 7,7.
                    case TransfWindings.Z:
                        if (transformer.Windings[0] == TransfWindings.Y)
                        {
                            for (Int32 i = 1; i < phases; i++)
                            {
                                result[i, i] = 1;
                            }
                        }

                        if (transformer.Windings[0] == TransfWindings.D)
                        {
                            for (Int32 i = 2; i < phases; i++)
                            {
                                result[i, i] = 1;
                            }
                        }
                        for (Int32 i = 5; i < w * phases; i++)
                        {
                            result[i, i] = 1;
                        }

                        result[8, 5] = tolerance;
                        result[8, 6] = tolerance;
                        result[8, 7] = tolerance;
                        result[8, 8] = tolerance;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Stamps value into the sparse matrix at (row, column).
        /// </summary>
        public void XN(SparseMatrix values, Int32 row, Int32 column, Complex value) => values.O(row, column, value);

        /// <summary>
        /// Opens count rows after row position: every stored row index above position moves up by
        /// count, and vector gets count zeros inserted at index position. Example: length 5,
        /// position 2 and count 3 give length 8, with old entries 2 to 4 now at 5 to 7 and zeros at
        /// 2 to 4. Nothing changes when count is not positive or the matrix holds no entries.
        /// </summary>
        public void XN(SparseMatrix values, ref Complex[] vector, Int32 position, Int32 count)
        {
            Complex[] expanded = new Complex[vector.GetLength(0) + count];
            if (count <= 0 || values.iNonZeros <= 0) return;

            Int32 i = 0;

            while (i < values.iNonZeros)
            {
                if (values.Row[i] > position) values.Row[i] = values.Row[i] + count;
                i++;
            }

            Array.Copy(vector, 0, expanded, 0, position);
            Array.Copy(vector, position, expanded, position + count, vector.GetLength(0) - position);
            Array.Resize(ref vector, vector.GetLength(0) + count);
            vector = expanded;
        }

        /// <summary>
        /// Opens count columns after column position by moving every stored column index above it.
        /// vector, when not null, only grows by count zeros at its end rather than being split at
        /// position; nothing changes when count is not positive or the matrix is empty.
        /// </summary>
        public void FN(SparseMatrix values, ref Complex[] vector, Int32 position, Int32 count)
        {
            if (count <= 0 || values.iNonZeros <= 0) return;

            Int32 i = 0;
            while (i < values.iNonZeros)
            {
                if (values.Column[i] > position) values.Column[i] = values.Column[i] + count;
                i++;
            }

            if (vector != null)
                Array.Resize(ref vector, vector.GetLength(0) + count);
        }

        /// <summary>
        /// Merges entries that share a (row, column) pair and are adjacent, so it expects the order
        /// XN(SparseMatrix) produces. Within a run of equal pairs each value is added into the
        /// next, so the sum ends in the run's last entry and the earlier ones are dropped. Example:
        /// three entries at (2,3) holding 1, 2 and 4 become one entry holding 7.
        /// </summary>
        public void FN(SparseMatrix values)
        {
            Int32 count = values.iNonZeros;
            Boolean found = false;
            Int32 next = 0;
            List<Int32> duplicates = new List<Int32>();

            // duplicates collects indexes in increasing order, which the copy loop below relies on
            // when it walks them with next.
            for (Int32 k = 1; k < count; k++)
            {
                if (values.Row[k] == values.Row[k - 1])
                {
                    if (values.Column[k] == values.Column[k - 1])
                    {
                        found = true;
                        duplicates.Add(k - 1);
                        values.Value[k] += values.Value[k - 1];
                    }
                }
            }

            if (!found) return;

            // compact holds only the surviving entries; they are copied back into the front of
            // values' arrays and iNonZeros is lowered, while slots past the new count keep their
            // old contents.
            SparseMatrix compact = new SparseMatrix(values.Row.Length - duplicates.Count(), values.Row.Length - duplicates.Count());
            Int32 position = 0;

            for (Int32 k = 0; k < count; k++)
            {
                if (next >= duplicates.Count || k != duplicates[next])
                {
                    compact.Row[position] = values.Row[k];
                    compact.Column[position] = values.Column[k];
                    compact.Value[position] = values.Value[k];
                    compact.iNonZeros++;
                    position++;
                }
                else
                {
                    next++;
                }
            }

            for (Int32 k = 0; k < compact.iNonZeros; k++)
            {
                values.Row[k] = compact.Row[k];
                values.Column[k] = compact.Column[k];
                values.Value[k] = compact.Value[k];
            }
            values.iNonZeros = compact.iNonZeros;
        }

        /// <summary>
        /// Permutes values[start] to values[start+length−1] in place so that new values[start+i] is
        /// old values[start+order[i]], with order relative to start. Example: [a, b, c, d] with
        /// start 1, length 3 and order [2, 0, 1] becomes [a, d, b, c]. It returns values itself, or
        /// null with error set if an exception occurs.
        /// </summary>
        public static T[] XN<T>(T[] values, Int32[] order, Int32 start, Int32 length, out String error)
        {
            error = "";
            // A segment of zero or one element is returned untouched and order is never read.
            if (length <= 1) return values;

            try
            {
                Int32 k = 0;
                T[] reordered = new T[length];
                for (Int32 i = start; i < start + length; i++)
                {
                    // Reading into a separate buffer first keeps the result right even when a
                    // slot's source is itself overwritten by the permutation.
                    reordered[i - start] = values[order[k] + start];
                    k++;
                }

                for (Int32 i = start; i < start + length; i++)
                {
                    values[i] = reordered[i - start];
                }

                return values;
            }
            catch (Exception)
            {
                error = GDN.O(322836);
                return null;
            }
        }

        /// <summary>
        /// Solves the assembled system: MSL is sorted and merged, then passed with gjp to
        /// ComplexMatrixMath.O, and the result is stored in AN. It returns false when that result
        /// is null or any exception occurs. message carries the solver call's error text and stays
        /// empty if an exception comes first.
        /// </summary>
        public Boolean XN(out String message)
        {
            String error = "";
            message = error;

            try
            {
                // The sort and merge run on each call, so MSL stays sorted and compacted
                // afterwards.
                XN(MSL);
                AN = ComplexMatrixMath.O(MSL, gjp, ref error);
                message = error;

                if (AN == null)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stamps 2·phases rows for a two-port whose values is a 2×2 block matrix with block size
        /// offset. The first phases rows take the top blocks on the first column group and the
        /// group shifted by ffh.pr, with −1 on the matching column of the second group. The next
        /// phases rows take the bottom blocks, with −1 on the second group shifted by ffh.pr. port
        /// is left at the last column computed.
        /// </summary>
        private void StampTwoPort(Int32 offset, Int32 phases, ref Int32 port, ref Int32 row,
            Int32 offset1, Int32 offset2, Int32 offset3, Int32 offset4, Int32 offset5, Int32 offset6,
            Complex[,] values)
        {
            for (Int32 j = 1; j <= phases; j++)
            {
                for (Int32 k = 1; k <= phases; k++)
                {
                    port = offset1 + offset2 + offset3 + k;
                    XN(MSL, row, port, values[j, k]);
                }

                // Only j == k stamps, so each row gets exactly one −1, tying row j to phase j of
                // the second group.
                for (Int32 k = 1; k <= phases; k++)
                {
                    port = offset4 + offset5 + offset6 + offset2 + offset3 + k;
                    if (j == k)
                    {
                        XN(MSL, row, port, -1);
                    }
                }

                for (Int32 k = 1; k <= phases; k++)
                {
                    port = ffh.pr + offset1 + offset2 + offset3 + k;
                    XN(MSL, row, port, values[j, k + offset]);
                }
                row = row + 1;
            }

            // Second half: rows built from the bottom blocks of values, with the −1 on the second
            // group's columns shifted by ffh.pr instead of its unshifted columns.
            for (Int32 j = 1; j <= phases; j++)
            {
                for (Int32 k = 1; k <= phases; k++)
                {
                    port = offset1 + offset2 + offset3 + k;
                    XN(MSL, row, port, values[j + offset, k]);
                }

                for (Int32 k = 1; k <= phases; k++)
                {
                    port = ffh.pr + offset1 + offset2 + offset3 + k;
                    XN(MSL, row, port, values[j + offset, k + offset]);
                }

                for (Int32 k = 1; k <= phases; k++)
                {
                    port = ffh.pr + offset4 + offset5 + offset6 + offset2 + offset3 + k;
                    if (j == k)
                    {
                        XN(MSL, row, port, -1);
                    }
                }
                row = row + 1;
            }
        }

        /// <summary>
        /// Expands one line into sections. It opens 2·(sections−1)·phases rows at row and appends
        /// as many to gjp, inserts four runs of (sections−1)·phases columns into MSL and AN, then
        /// raises offset5 and ffh.pr so later stamps see the shifted layout. first fills the first
        /// section's rows and other every later section; both are 2×2 block matrices with block
        /// size ports.Count. The joint equations go into the appended rows.
        /// </summary>
        private void StampLineSections(List<NetsLinePorts> ports,
            Int32 phases, ref Int32 port, ref Int32 row,
            Int32 offset1, Int32 offset2, Int32 offset3, Int32 offset4, ref Int32 offset5,
            Int32 offset6, Complex[,] first, Complex[,] other, Int32 extra, Int32 sections)
        {
            Int32 constraintRow = gjp.GetLength(0);

            Int32 addedRows = 2 * (sections - 1) * phases;
            Int32 addedColumns = (sections - 1) * phases;

            // The two stamping loops write 2·sections·phases rows from row onward; this insertion
            // supplies 2·(sections−1)·phases of them, and the remaining 2·phases are not inserted
            // here.
            XN(MSL, ref gjp, row, addedRows);
            constraintRow += addedRows;

            // Inserting at the current length adds addedRows zeros to the end of gjp; only stored
            // rows beyond its length would be shifted.
            XN(MSL, ref gjp, gjp.GetLength(0), addedRows);
            Int32 position;

            // Each later column position already counts the runs opened before it. The second adds
            // (sections−1)·phases for the first run, the third adds 2·(sections−1)·phases to
            // ffh.pr for the first two runs, and the fourth adds another (sections−1)·phases for
            // the third.
            position = offset1 + offset2 + offset3 + phases;
            FN(MSL, ref AN, position, addedColumns);

            position = offset4 + offset5 + offset6 + offset2 + offset3 + (sections - 1) * phases;
            FN(MSL, ref AN, position, addedColumns);

            position = ffh.pr + 2 * (sections - 1) * phases + offset1 + offset2 + offset3 + phases;
            FN(MSL, ref AN, position, addedColumns);

            position = ffh.pr + 2 * (sections - 1) * phases + offset4 + offset5 + offset6 + (sections - 1) * phases + offset2 + offset3;
            FN(MSL, ref AN, position, addedColumns);

            // offset5 is a ref parameter, so the caller's layout moves too; ffh.pr grows by the
            // two runs inserted ahead of the shifted columns, and gjo records one run's width.
            offset5 = offset5 + (sections - 1) * phases;
            ffh.pr = ffh.pr + 2 * (sections - 1) * phases;
            gjo = (sections - 1) * phases;

            Int32 portCount = ports.Count();

            // Rows for section j: the top-left block of first or other on section j's first-group
            // columns, −1 on its matching second-group column, and the top-right block on its
            // first-group columns shifted by ffh.pr.
            for (Int32 j = 1; j <= sections; j++)
            {
                for (Int32 k = 1; k <= phases; k++)
                {
                    for (Int32 g = 1; g <= phases; g++)
                    {
                        port = offset1 + offset2 + offset3 + (j - 1) * phases + g;
                        if (j == 1)
                        {
                            XN(MSL, row, port, first[k, g]);
                        }

                        else
                        {
                            XN(MSL, row, port, other[k, g]);
                        }
                    }

                    for (Int32 a = 1; a <= phases; a++)
                    {
                        port = offset4 + offset5 + offset6 + offset2 + offset3 + (j - 1) * phases + a;
                        if (k == a)
                        {
                            XN(MSL, row, port, -1);
                        }
                    }

                    for (Int32 b = 1; b <= phases; b++)
                    {
                        port = ffh.pr + (j - 1) * phases + offset1 + offset2 + offset3 + b;
                        if (j == 1)
                        {
                            XN(MSL, row, port, first[k, b + portCount]);
                        }

                        else
                        {
                            XN(MSL, row, port, other[k, b + portCount]);
                        }
                    }
                    row = row + 1;
                }
            }

            // Second pass for each section: the bottom-left block on the first group's columns, −1
            // on the second group's columns shifted by ffh.pr, and the bottom-right block on the
            // shifted first-group columns.
            for (Int32 j = 1; j <= sections; j++)
            {
                for (Int32 g = 1; g <= phases; g++)
                {
                    for (Int32 a = 1; a <= phases; a++)
                    {
                        port = offset1 + offset2 + offset3 + (j - 1) * phases + a;
                        if (j == 1)
                        {
                            XN(MSL, row, port, first[g + portCount, a]);
                        }

                        else
                        {
                            XN(MSL, row, port, other[g + portCount, a]);
                        }
                    }

                    for (Int32 b = 1; b <= phases; b++)
                    {
                        port = ffh.pr + offset4 + offset5 + offset6 + offset2 + offset3 + (j - 1) * phases + b;
                        if (g == b)
                        {
                            XN(MSL, row, port, -1);
                        }
                    }

                    for (Int32 c = 1; c <= phases; c++)
                    {
                        port = ffh.pr + (j - 1) * phases + offset1 + offset2 + offset3 + c;
                        if (j == 1)
                        {
                            XN(MSL, row, port, first[g + portCount, c + portCount]);
                        }

                        else
                        {
                            XN(MSL, row, port, other[g + portCount, c + portCount]);
                        }
                    }

                    row = row + 1;
                }
            }

            // constraintRow is now the old length plus addedRows plus one. The joint loop writes
            // 2·phases rows for each of the sections−1 joints, exactly addedRows rows, matching
            // the block appended to the end of gjp.
            constraintRow++;

            // For each joint v, the end voltage of section v and the start voltage of section v+1
            // have opposite signs, so they are equal. For the currents, the current leaving section
            // v and the current entering section v+1 have opposite signs, so they balance.
            for (Int32 v = 1; v < sections; v++)
            {
                for (Int32 d = 1; d <= phases; d++)
                {
                    port = offset4 + offset5 + offset6 + offset2 + offset3 + (v - 1) * phases + d;
                    XN(MSL, constraintRow, port, 1);
                    port = offset1 + offset2 + offset3 + v * phases + d;
                    XN(MSL, constraintRow, port, -1);
                    constraintRow++;
                }

                for (Int32 d = 1; d <= phases; d++)
                {
                    port = ffh.pr + offset4 + offset5 + offset6 + offset2 + offset3 + (v - 1) * phases + d;
                    XN(MSL, constraintRow, port, 1);
                    port = ffh.pr + offset1 + offset2 + offset3 + v * phases + d;
                    XN(MSL, constraintRow, port, -1);
                    constraintRow++;
                }
            }
        }

        /// <summary>
        /// Adjusts row offset+3 of the delta block only when the unit has both a delta and a zigzag
        /// winding. Blocks are 4 wide and zigzag blocks 8, hence the extra 4 in the zigzag case.
        /// Example windings D, Z: entries 3,1 to 3,3 gain 1, or each becomes −entry−1 when
        /// reversed, and with withNeutral 3,4 becomes −3, or 3 when reversed.
        /// </summary>
        private void ApplyDeltaCorrection(Complex[,] values, DWN transformer, Boolean withNeutral)
        {
            Boolean reverse = false;
            Int32 offset = 0;
            Int32 size = 4;

            if (!transformer.Windings.Contains(TransfWindings.D) || !transformer.Windings.Contains(TransfWindings.Z)) return;

            foreach (TransfWindings winding in transformer.Windings)
            {
                switch (winding)
                {
                    case TransfWindings.D:
                        // The flag is read at the index given by the delta enum value minus one;
                        // BuildWindingMatrix fills bReverse_Windings, so it has to run before
                        // this.
                        reverse = transformer.bReverse_Windings[((Int32)winding) - 1];

                        for (Int32 i = 1; i < size; i++)
                        {
                            if (reverse == false)
                            {
                                values[offset + 3, offset + i] = values[offset + 3, offset + i] + 1;
                            }
                            else
                            {
                                values[offset + 3, offset + i] = -values[offset + 3, offset + i] - 1;
                            }
                        }

                        if (withNeutral)
                        {
                            if (reverse == false)
                            {
                                values[offset + 3, offset + 4] = -3;
                            }
                            else
                            {
                                values[offset + 3, offset + 4] = 3;
                            }
                        }

                        break;
                    case TransfWindings.Z:
                        offset = offset + size;

                        break;
                }
                offset = offset + size;
            }
        }

        /// <summary>
        /// Builds the square winding matrix of size transformer.iDimConnectionMatrix. Each
        /// winding's group becomes a phase shift and a reverse flag, its sparse block is built and
        /// then copied in at a running diagonal offset. Star, delta and single-phase blocks advance
        /// the offset by phases and zigzag blocks by 2·phases. Each flag is also stored in
        /// transformer.bReverse_Windings.
        /// </summary>
        private Complex[,] BuildWindingMatrix(DWN transformer)
        {
            Int32 shift = 0, remainder = 0, group = 0, count = 2, extra = 0, phases, offset = 0;
            Boolean reverse = false;
            TransfWindings winding, first;
            SparseMatrix block = null;

            phases = transformer.PhasesNumber;
            count = transformer.Windings.Count();
            first = transformer.Windings[0];

            Complex[,] result = ZC.AN<Complex>(transformer.iDimConnectionMatrix, transformer.iDimConnectionMatrix, 1);
            for (Int32 w = 1; w <= count; w++)
            {
                group = transformer.Groups[w - 1];
                winding = transformer.Windings[w - 1];

                // Even groups: multiples of 4 give shift group/4 without reversal (0 → 0, 4 → 1, 8
                // → 2), and the others give shift (group+6)/4 with reversal (2 → 2, 6 → 3, 10 →
                // 4).
                if (group % 2 == 0)
                {
                    Math.DivRem(group, 4, out remainder);
                    if (remainder == 0)
                    {
                        shift = group / 4;
                        reverse = false;
                    }

                    else
                    {
                        shift = (group + 6) / 4;
                        reverse = true;
                    }
                }
                else
                {
                    // Odd groups: if group−3 is a multiple of 4 the shift is (group−3)/4 (3 → 0, 7
                    // → 1, 11 → 2), otherwise (group+3)/4 (1 → 1, 5 → 2, 9 → 3). Math.DivRem keeps
                    // the dividend's sign, so group 1 gives remainder −2 and takes the second
                    // rule. Reversal depends on a delta first winding, and the two rules give
                    // opposite flags.
                    Math.DivRem(group - 3, 4, out remainder);
                    if (remainder == 0)
                    {
                        shift = (group - 3) / 4;
                        if (first == TransfWindings.D)
                        {
                            reverse = true;
                        }

                        else
                        {
                            reverse = false;
                        }
                    }

                    else
                    {
                        shift = (group + 3) / 4;
                        if (first == TransfWindings.D)
                        {
                            reverse = false;
                        }

                        else
                        {
                            reverse = true;
                        }
                    }
                }
                transformer.bReverse_Windings[w - 1] = reverse;

                switch (winding)
                {
                    case TransfWindings.Y:
                        block = StarWinding(shift, reverse);
                        break;
                    case TransfWindings.D:
                        block = DeltaWinding(shift, reverse);
                        break;
                    case TransfWindings.Z:
                        block = ZigzagWinding(shift, reverse);
                        extra = phases;
                        break;
                    case TransfWindings.SinglePhase:
                        block = ScreenWinding(reverse);
                        break;
                    default:
                        block.iNonZeros = 0;
                        break;
                }

                // Blocks use 1-based local indices and are moved into place by adding offset to
                // both row and column, which changes the block's own arrays.
                for (Int32 i = 0; i < block.iNonZeros; i++)
                {
                    block.Column[i] = block.Column[i] + offset;
                    block.Row[i] = block.Row[i] + offset;
                    result[block.Row[i], block.Column[i]] = block.Value[i];
                }

                offset = offset + phases + extra;
                extra = 0;
                block = null;
            }

            return result;
        }

        /// <summary>
        /// Builds a 4×4 star block: phase row i has 1 at column i−shift, wrapped into 1..3, and −1
        /// at column 4, and row 4 holds only −tolerance; reverse flips every sign. Example shift 1:
        /// rows 1, 2 and 3 use columns 3, 1 and 2.
        /// </summary>
        private SparseMatrix StarWinding(Int32 shift, Boolean reverse = false)
        {
            SparseMatrix block = new SparseMatrix(10, 0);

            Int32 size = 4, column = 0;
            for (Int32 i = 1; i < size; i++)
            {
                // The while loop wraps any non-positive column, so shifts above 3 still land in
                // 1..3: shift 4 gives −3 → 0 → 3 for row 1.
                column = i - shift;
                while (column <= 0) column = column + 3;

                if (reverse == false)
                {
                    XN(block, i, column, 1);
                    XN(block, i, size, -1);
                }

                else
                {
                    XN(block, i, column, -1);
                    XN(block, i, size, 1);
                }
            }

            if (reverse == false)
            {
                XN(block, size, size, -tolerance);
            }

            else
            {
                XN(block, size, size, tolerance);
            }

            return block;
        }

        /// <summary>
        /// Single-phase block: one row with 1 at column 1 and −1 at column 2, signs swapped when
        /// reversed.
        /// </summary>
        private SparseMatrix ScreenWinding(Boolean reverse = false)
        {
            SparseMatrix block = new SparseMatrix(10, 0);
            if (reverse == false)
            {
                XN(block, 1, 1, 1);
                XN(block, 1, 2, -1);
            }

            else
            {
                XN(block, 1, 1, -1);
                XN(block, 1, 2, 1);
            }
            return block;
        }

        /// <summary>
        /// Builds an 8×8 zigzag block. Rows 1 to 3 take 1 on a shifted first-half column and −1 on
        /// a further shifted second-half column picked through order, while rows 5 to 7 tie the
        /// second half to column 8. Row 4 has 1 at 4,4 and −1 at 4,8, and 8,8 holds tolerance;
        /// reverse flips every sign except tolerance's.
        /// </summary>
        private SparseMatrix ZigzagWinding(Int32 shift, Boolean reverse = false)
        {
            SparseMatrix block = new SparseMatrix(10, 0);

            Int32 size = 4, column = 0;
            Int32[] order = { 2, 3, 1, 4 };
            // The shift is lowered by 2, and each column is wrapped once into 1..3. Example shift
            // 2, from group 8 or 11, becomes 0: rows 1 to 3 use columns 1, 2, 3 and second-half
            // columns 6, 7, 5 from order 2, 3, 1.
            shift -= 2;

            for (Int32 i = 1; i < size; i++)
            {
                column = i - shift;
                if (column <= 0) column = column + 3;
                if (column > 3) column -= 3;

                if (reverse == false)
                {
                    XN(block, i, column, 1);
                    XN(block, i + size, column + size, -1);
                    XN(block, i + size, 2 * size, 1);
                }

                else
                {
                    XN(block, i, column, -1);
                    XN(block, i + size, column + size, 1);
                    XN(block, i + size, 2 * size, -1);
                }
            }

            for (Int32 i = 1; i < size; i++)
            {
                column = order[i - 1] - shift;
                if (column <= 0) column = column + 3;
                if (column > 3) column -= 3;

                if (reverse == false)
                {
                    XN(block, i, column + size, -1);
                }

                else
                {
                    XN(block, i, column + size, 1);
                }
            }

            if (reverse == false)
            {
                XN(block, size, 2 * size, -1);
            }

            else
            {
                XN(block, size, 2 * size, 1);
            }


            if (reverse == false)
            {
                XN(block, size, size, 1);
                XN(block, 2 * size, 2 * size, tolerance);
            }

            else
            {
                XN(block, size, size, -1);
                XN(block, 2 * size, 2 * size, tolerance);
            }
            return block;
        }

        /// <summary>
        /// Builds a 4×4 delta block: phase row i has −1 and 1 on two cyclically adjacent phase
        /// columns starting from i+1−shift, and row 4 holds only 1, whatever reverse is. Example
        /// shift 0: rows 1, 2 and 3 use the pairs (2, 3), (3, 1) and (1, 2).
        /// </summary>
        private SparseMatrix DeltaWinding(Int32 shift, Boolean reverse = false)
        {
            SparseMatrix block = new SparseMatrix(10, 0);
            Int32 column = 0;
            Int32 nextColumn = 0;
            Int32 size = 4;

            for (Int32 i = 1; i < size; i++)
            {
                // Both columns are wrapped once into 1..3, so nextColumn follows column cyclically
                // and 3 is followed by 1.
                column = i + 1 - shift;
                if (column > 3)
                {
                    column -= 3;
                }
                else if (column <= 0)
                {
                    column += 3;
                }

                nextColumn = column + 1;
                if (nextColumn > 3)
                {
                    nextColumn -= 3;
                }
                else if (nextColumn <= 0)
                {
                    nextColumn += 3;
                }

                if (reverse == false)
                {
                    XN(block, i, column, -1);
                    XN(block, i, nextColumn, 1);
                }
                else
                {
                    XN(block, i, column, 1);
                    XN(block, i, nextColumn, -1);
                }
            }
            XN(block, size, size, 1);
            return block;
        }

        /// <summary>
        /// Two-winding single-phase admittance over indices 1 to 4. Index 1 gets the series plus
        /// shunt admittance, index 3 the series admittance times ratio², and −ratio/impedance
        /// couples them symmetrically; 2,2 and 4,4 are 1. Example ratio 2 and impedance 0.5: 1,3 =
        /// 3,1 = −4 and 3,3 = 8.
        /// </summary>
        private Complex[,] TwoWindingSinglePhaseAdmittance(Int32 size, Double ratio, Complex impedance, Complex shunt)
        {
            Complex[,] result = ZC.AN<Complex>(size, size, 1);
            result[1, 1] = 1 / impedance + 1 / shunt;
            result[1, 3] = -ratio / impedance;
            result[2, 2] = 1;
            result[3, 1] = result[1, 3];
            result[3, 3] = Math.Pow(ratio, 2) / impedance;
            result[4, 4] = 1;
            return result;
        }

        /// <summary>
        /// Three-winding coupled admittance in three groups of four, with phase i at i, i+4 and i+8
        /// for i from 1 to 3, so size must be at least 11. The first group has diagonal
        /// admittance/ratio² and couples to both others through admittance/(√3·nominal·ratio). The
        /// other two groups share one diagonal and one mutual term mixing admittance and impedance.
        /// Each off-diagonal entry is mirrored, and indices 4, 8 and 12 are left unwritten.
        /// </summary>
        private Complex[,] ThreeWindingCoupledAdmittance(Int32 size, Double ratio, Double nominal, Complex impedance,
            Complex admittance)
        {
            Complex[,] result = ZC.AN<Complex>(size, size, 1);

            result[1, 1] = admittance / (Complex)Math.Pow(ratio, 2);
            result[1, 5] = admittance / (Complex)(Math.Sqrt(3) * nominal * ratio);
            result[1, 9] = result[1, 5];
            result[2, 2] = result[1, 1];
            result[2, 6] = result[1, 5];
            result[2, 10] = result[1, 5];
            result[3, 3] = result[1, 1];
            result[3, 7] = result[1, 5];
            result[3, 11] = result[1, 5];

            result[5, 1] = result[1, 5];
            result[5, 5] = admittance / (Complex)(3 * Math.Pow(nominal, 2)) + (Complex)Math.Sqrt(3) * impedance / (Complex)(4 * Math.Pow(nominal, 2));
            result[5, 9] = admittance / (Complex)(3 * Math.Pow(nominal, 2)) + impedance / (Complex)(4 * Math.Sqrt(3) * Math.Pow(nominal, 2));
            result[6, 2] = result[1, 5];
            result[6, 6] = result[5, 5];
            result[6, 10] = result[5, 9];
            result[7, 3] = result[1, 5];
            result[7, 7] = result[5, 5];
            result[7, 11] = result[5, 9];
            result[9, 1] = result[1, 5];
            result[9, 5] = result[5, 9];
            result[9, 9] = result[5, 5];
            result[10, 2] = result[1, 5];
            result[10, 6] = result[5, 9];
            result[10, 10] = result[5, 5];
            result[11, 3] = result[1, 5];
            result[11, 7] = result[5, 9];
            result[11, 11] = result[5, 5];

            return result;
        }

        /// <summary>
        /// Three-winding three-phase admittance over twelve indices in groups of four, phases 1 to
        /// 3 plus a fourth entry per winding. share is the first branch's fraction of the total
        /// star admittance, and the diagonals and couplings follow from eliminating that star
        /// point, scaled by the ratios and voltages. The loops read twelve diagonal values and
        /// write up to index 12, so size must be 12.
        /// </summary>
        private Complex[,] ThreeWindingThreePhaseAdmittance(Int32 size, List<Double> ratios, Double voltage2, Double voltage3,
            Complex impedance1, Complex shunt, Complex impedance2, Complex impedance3)
        {
            Complex[,] result = ZC.AN<Complex>(size, size, 1);

            // Example with equal impedances Z: share = 1/3 and sum = 2/Z, so diagonal1 = (2/(3Z) +
            // 1/shunt)·ratio1², and with unit ratios and voltages coupling12 = −1/(3Z).
            Complex share = 1 / impedance1 / (1 / impedance1 + 1 / impedance2 + 1 / impedance3);
            Complex sum = 1 / impedance2 + 1 / impedance3;

            Double ratio1 = ratios[0];
            Double ratio2 = ratios[1];
            Double ratio3 = ratios[2];
            Complex diagonal1 = (share * sum + 1 / shunt) * Math.Pow(ratio1, 2);
            Complex coupling12 = -voltage2 * ratio1 * share / (impedance2 * ratio2);
            Complex coupling13 = -voltage3 * ratio1 * share / (impedance3 * ratio3);
            Complex diagonal2 = Math.Pow(voltage2, 2) / impedance2 * (1 - share * impedance1 / impedance2) * 1 / Math.Pow(ratio2, 2);
            Complex coupling23 = -voltage2 * voltage3 * share * impedance1 / (impedance2 * impedance3 * ratio2 * ratio3);
            Complex diagonal3 = Math.Pow(voltage3, 2) / (impedance3 * Math.Pow(ratio3, 2)) * (1 - share * impedance1 / impedance3);

            // The fourth entry of each group gets this very large admittance: tolerance 1e-9 and
            // |impedance1| = 2 give 5e8.
            Complex neutral = 1 / (tolerance * impedance1.Magnitude);

            Complex[] diagonal = new Complex[] { diagonal1, diagonal1, diagonal1, neutral, diagonal2, diagonal2, diagonal2, neutral, diagonal3, diagonal3, diagonal3, neutral };
            Complex[] nearCoupling = new Complex[] { coupling12, coupling12, coupling12, 0, coupling23, coupling23, coupling23, 0 };
            Complex[] farCoupling = new Complex[] { coupling13, coupling13, coupling13, 0 };

            for (Int32 i = 1; i <= size; i++)
            {
                result[i, i] = diagonal[i - 1];
            }

            // nearCoupling links i with i+4 for i from 1 to 8, covering windings 1–2 and 2–3; its
            // zeros at positions 4 and 8 write explicit zeros between the fourth entries.
            // farCoupling links i with i+8 for windings 1–3.
            for (Int32 i = 1; i <= 8; i++)
            {
                result[i, 4 + i] = nearCoupling[i - 1];
                result[i + 4, i] = nearCoupling[i - 1];
            }

            for (Int32 i = 1; i <= 4; i++)
            {
                result[i, 8 + i] = farCoupling[i - 1];
                result[i + 8, i] = farCoupling[i - 1];
            }

            return result;
        }

        /// <summary>
        /// Single-phase counterpart over six indices in pairs (1,2), (3,4) and (5,6): the odd index
        /// is the winding's terminal and the even one gets the large 1/(tolerance·|impedance1|)
        /// value. It uses the same star-point elimination with unit voltages, and size must be 6.
        /// Example with equal impedances Z: diagonal2 = 2·ratio2²/(3Z).
        /// </summary>
        private Complex[,] ThreeWindingSinglePhaseAdmittance(Int32 size, Double ratio2, Double ratio3, Complex impedance1, Complex shunt,
            Complex impedance2, Complex impedance3)
        {
            Complex[,] result = ZC.AN<Complex>(size, size, 1);

            Complex share = 1 / impedance1 / (1 / impedance1 + 1 / impedance2 + 1 / impedance3);
            Complex sum = 1 / impedance2 + 1 / impedance3;

            Complex diagonal1 = share * sum + 1 / shunt;
            Complex coupling12 = -ratio2 * share / impedance2;
            Complex coupling13 = -ratio3 * share / impedance3;
            Complex diagonal2 = Math.Pow(ratio2, 2) / impedance2 * (1 - share * impedance1 / impedance2);
            Complex coupling23 = -ratio2 * ratio3 * share * impedance1 / (impedance2 * impedance3);
            Complex diagonal3 = Math.Pow(ratio3, 2) / impedance3 * (1 - share * impedance1 / impedance3);

            Complex neutral = 1 / (tolerance * impedance1.Magnitude);

            Complex[] diagonal = new Complex[] { diagonal1, neutral, diagonal2, neutral, diagonal3, neutral };
            Complex[] nearCoupling = new Complex[] { coupling12, 0, coupling23, 0 };
            Complex[] farCoupling = new Complex[] { coupling13, 0 };

            for (Int32 i = 1; i <= size; i++)
            {
                result[i, i] = diagonal[i - 1];
            }


            for (Int32 i = 1; i <= 4; i++)
            {
                result[i, 2 + i] = nearCoupling[i - 1];
                result[i + 2, i] = nearCoupling[i - 1];
            }


            for (Int32 i = 1; i <= 2; i++)
            {
                result[i, 4 + i] = farCoupling[i - 1];
                result[i + 4, i] = farCoupling[i - 1];
            }
            return result;
        }

        /// <summary>
        /// Two-winding three-phase admittance over indices 1 to 8: phase i of each winding sits at
        /// i and i+4, coupled by −voltage/impedance·ratio/nominal, with tolerance at 4,4 and 8,8.
        /// Example ratio 1 and voltage equal to nominal: 1,1 = 1/impedance + 1/shunt, 5,5 =
        /// 1/impedance and 1,5 = −1/impedance.
        /// </summary>
        private Complex[,] TwoWindingThreePhaseAdmittance(Int32 size, Double ratio, Double nominal, Double voltage, Complex impedance,
            Complex shunt)
        {
            Complex[,] result = ZC.AN<Complex>(size, size, 1);

            result[1, 1] = (1 / impedance + 1 / shunt) * (Complex)Math.Pow(ratio, 2);
            result[1, 5] = -voltage / impedance * (Complex)(ratio / nominal);
            result[2, 2] = result[1, 1];
            result[2, 6] = result[1, 5];
            result[3, 3] = result[1, 1];
            result[3, 7] = result[1, 5];
            result[4, 4] = tolerance;
            result[5, 1] = result[1, 5];
            result[5, 5] = (Complex)Math.Pow(voltage, 2) / impedance / (Complex)Math.Pow(nominal, 2);
            result[6, 2] = result[1, 5];
            result[6, 6] = result[5, 5];
            result[7, 3] = result[1, 5];
            result[7, 7] = result[5, 5];
            result[8, 8] = tolerance;

            return result;
        }

        /// <summary>
        /// Brings MSL into the form the solver expects before XN(out String) solves it: entries
        /// sorted by row, then column, so that FN can merge the repeated ones, which it then does.
        /// </summary>
        public void XN(SparseMatrix values)
        {
            // OrderBy and ThenBy are stable sorts, so entries with the same row and column keep
            // their stamping order before FN adds them; only the first iNonZeros slots are
            // reordered and written back.
            Int32[] order = Enumerable.Range(0, values.iNonZeros).OrderBy(k => values.Row[k]).ThenBy(k => values.Column[k]).ToArray();
            Int32[] rows = order.Select(k => values.Row[k]).ToArray();
            Int32[] columns = order.Select(k => values.Column[k]).ToArray();
            Complex[] entries = order.Select(k => values.Value[k]).ToArray();
            Array.Copy(rows, values.Row, rows.Length);
            Array.Copy(columns, values.Column, columns.Length);
            Array.Copy(entries, values.Value, entries.Length);
            FN(values);
        }
    }
}
