/*
 * Computes complex magnetic and electric field vectors at the centre of a selected line element,
 * derives time-domain forces on that element, and prepares scaled force tables for plotting. Solve
 * loads element geometry into the per-element lists of the analysis object, splits the index range
 * into WorkRange chunks and passes each chunk with the ComputeChunk delegate to the FE processor.
 * OnChunkProcessed turns processor progress into percentage reports and handles cancellation. The
 * analysis object set by Solve is the state these methods share, so Solve must run before
 * ComputeForces, which reads element 0's end points from it. ComputeForces combines field, current
 * and corrected displacement-current tables into magnetic, electric and summed forces, and JN
 * copies the scaled summed tables into the application's plot list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Enums;
using ValvoZa.Classes.Support;

namespace A
{
    public class UYN : YIN
    {
        #region Fields
        /// <summary>
        /// Indices into PlotFlags.ComponentPlotFlag that JN checks, in this order, to decide which
        /// summed force tables it adds.
        /// </summary>
        private const int ModulusComponent = 0;
        private const int XComponent = 1;
        private const int YComponent = 2;
        private const int ZComponent = 3;
        /// <summary>
        /// Created once per instance from the application settings. Solve attaches OnChunkProcessed
        /// to its AN event, and OnChunkProcessed reads its XN value for progress.
        /// </summary>
        private FE processor;
        /// <summary>
        /// Set by Solve and read afterwards by LoadElements, ComputeChunk, OnChunkProcessed and
        /// ComputeForces. ComputeChunk returns at once while it is null.
        /// </summary>
        private CYN analysis;
        private VG messageHandler;
        private Dictionary<string, Queue<int>> scElemsGroups;
        #endregion Fields
        #region Constructors
        public UYN(IApplication O) : base(O)
        {
            this.scElemsGroups = new Dictionary<string, Queue<int>>();
            processor = new FE(ffh.Settings);
        }
        #endregion Constructors
        #region Properties
        /// <summary>
        /// Handlers are added and removed without a lock. Each accessor builds the new delegate
        /// from the value it read and swaps it in only if the field still holds that value,
        /// retrying when another thread changed it in between.
        /// </summary>
        public event VG XN
        {
            add
            {
                VG current = this.messageHandler;
                VG expected;
                do
                {
                    expected = current;
                    VG combined = (VG)Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.messageHandler, combined, expected);
                } while (current != expected);
            }
            remove
            {
                VG current = this.messageHandler;
                VG expected;
                do
                {
                    expected = current;
                    VG combined = (VG)Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.messageHandler, combined, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Created empty by the constructor. The setter replaces the whole dictionary, so a
        /// reference taken earlier keeps pointing at the old one.
        /// </summary>
        public Dictionary<string, Queue<int>> SCElemsGroups
        {
            get
            {
                return this.scElemsGroups;
            }
            set
            {
                this.scElemsGroups = value;
            }
        }

        #endregion Properties
        #region Methods
        /// <summary>
        /// Does nothing when no handler is attached. Otherwise it raises XN with this object as
        /// sender and the message wrapped in an RG together with a fixed GDN string.
        /// </summary>
        protected void OnMessage(string message)
        {
            if (this.messageHandler == null)
            {
                return;
            }
            this.messageHandler(this, new RG(message, GDN.O(8686)));
        }
        private void OnChunkProcessed(object sender, EventArgs e)
        {
            int totelems = this.analysis.fzk.ElemXcoordCenter.Count;
            // Progress is processor.XN relative to the element count, e.g. 37 of 50 gives 3700 /
            // 50 = 74. Integer division truncates, and results above 100 are capped.
            int porcent = ((FE)sender).XN * 100 / totelems;
            if (porcent > 100) porcent = 100;

            if (this.analysis.gaa != null)
                this.analysis.gaa.ReportProgress(porcent, string.Format(GDN.O(317507), porcent.ToString()));

            // On cancellation gaa is cleared before throwing, so any ComputeChunk loop still
            // running sees a null gaa and stops at its next element.
            if (this.analysis.gaa != null && this.analysis.gaa.CancellationPending)
            {
                this.analysis.gaa = null;

                throw new ApplicationException(((MainApplication)ffh).O.O(GDN.O(317540)));
            }
        }

        /// <summary>
        /// Fills the parallel per-element lists of analysis.fzk so that position i in every list
        /// describes the same line.
        /// </summary>
        private void LoadElements(List<JLX> lines = null)
        {
            // A null list, or one whose last entry is null, falls back to analysis.fzp; Solve
            // relies on this when SelectOneLine3D is null. An empty list makes Enumerable.Last
            // throw instead.
            if (lines == null || lines.Last<JLX>() == null)
                lines = this.analysis.fzp;
            // Every list is cleared first so that entries from an earlier run cannot remain after
            // the new elements.
            this.analysis.fzk.ElemXcoordCenter.Clear();
            this.analysis.fzk.ElemYcoordCenter.Clear();
            this.analysis.fzk.ElemZcoordCenter.Clear();

            this.analysis.fzk.ElemXcoordStart.Clear();
            this.analysis.fzk.ElemYcoordStart.Clear();
            this.analysis.fzk.ElemZcoordStart.Clear();

            this.analysis.fzk.ElemXcoordEnd.Clear();
            this.analysis.fzk.ElemYcoordEnd.Clear();
            this.analysis.fzk.ElemZcoordEnd.Clear();

            this.analysis.fzk.ElemIdx.Clear();

            this.analysis.fzk.B3d.Clear();
            this.analysis.fzk.B3d_x.Clear();
            this.analysis.fzk.B3d_y.Clear();
            this.analysis.fzk.B3d_z.Clear();

            this.analysis.fzk.E3d.Clear();
            this.analysis.fzk.E3d_x.Clear();
            this.analysis.fzk.E3d_y.Clear();
            this.analysis.fzk.E3d_z.Clear();

            foreach (JLX o in lines)
            {
                this.analysis.fzk.ElemXcoordStart.Add(o.Start.X);
                this.analysis.fzk.ElemYcoordStart.Add(o.Start.Y);
                this.analysis.fzk.ElemZcoordStart.Add(o.Start.Z);

                this.analysis.fzk.ElemXcoordCenter.Add(o.Centre.X);
                this.analysis.fzk.ElemYcoordCenter.Add(o.Centre.Y);
                this.analysis.fzk.ElemZcoordCenter.Add(o.Centre.Z);


                this.analysis.fzk.ElemXcoordEnd.Add(o.End.X);
                this.analysis.fzk.ElemYcoordEnd.Add(o.End.Y);
                this.analysis.fzk.ElemZcoordEnd.Add(o.End.Z);

                this.analysis.fzk.ElemIdx.Add(o.UN);
                // B and E entries are seeded with zero so that ComputeChunk can assign results by
                // index and the result lists stay the same length as the coordinate lists.
                this.analysis.fzk.B3d.Add(new Complex(0, 0));
                this.analysis.fzk.B3d_x.Add(new Complex(0, 0));
                this.analysis.fzk.B3d_y.Add(new Complex(0, 0));
                this.analysis.fzk.B3d_z.Add(new Complex(0, 0));

                this.analysis.fzk.E3d.Add(new Complex(0, 0));
                this.analysis.fzk.E3d_x.Add(new Complex(0, 0));
                this.analysis.fzk.E3d_y.Add(new Complex(0, 0));
                this.analysis.fzk.E3d_z.Add(new Complex(0, 0));
            }
        }

        internal void Solve(CYN data, bool refreshWindow)
        {
            WorkRange[] chunks = null;
            analysis = data;
            // Progress reporting through OnChunkProcessed is attached only for modules other than
            // CXL.
            bool flag = ffh.Module != XGSLabGlobals.Enums.XGSLabModule.CXL;
            // Only the single selected line is loaded, so the field lists hold one element unless
            // the fallback list in LoadElements is used.
            LoadElements(new List<JLX> { TD_MF_EF_EMagnForces.SelectOneLine3D });
            NE step = ComputeChunk;
            this.analysis.Error = false;
            this.analysis.fzz.Clear();
            if (flag)
                processor.AN += new XE(OnChunkProcessed);

            // Fills chunks with ranges over element indices 0 to count-1. ComputeChunk treats Max
            // as inclusive, which is why one is subtracted.
            processor.O(ref chunks, 0, analysis.fzk.ElemXcoordCenter.Count-1,false);

            try
            {
                processor.O();
                for (int i = 0; i < chunks.Length; i++)
                {
                    // Each chunk is handed to the processor together with the ComputeChunk
                    // delegate. After the closing call, a true processor.NN is turned into an
                    // error.
                    processor.O(step, chunks[i]);
                }
                processor.O(null);

                if (processor.NN)
                    throw new ApplicationException(((MainApplication)ffh).O.O(GDN.O(305208)));

                if (refreshWindow)
                    ffh.MainWindow.GF();

            }
            catch (Exception ex)
            {
                // Any failure, including the NN check above, is logged in fzz with the original
                // exception. It is then rethrown as an ApplicationException that carries only the
                // original message behind a fixed prefix.
                this.analysis.fzz.Add(VL.O(GDN.O(305260), ex));

                throw new ApplicationException(GDN.O(305275) + ex.Message);
            }
        }

        /// <summary>
        /// Fills B3d and E3d and their component lists for indices chunk.Min through chunk.Max,
        /// using the element centre coordinates loaded by LoadElements.
        /// </summary>
        private void ComputeChunk(WorkRange chunk)
        {
            if (analysis == null)
            {
                return;
            }
            try
            {
                for (int index = chunk.Min; index <= chunk.Max; index++)
                {
                    // Step is counted before the cancellation check, so the element at which the
                    // loop stops is already included in the count.
                    chunk.Step++;
                    if (this.analysis.gaa == null || this.analysis.gaa.CancellationPending)
                        return;

                    double xc = this.analysis.fzk.ElemXcoordCenter[index];
                    double yc = this.analysis.fzk.ElemYcoordCenter[index];
                    double zc = this.analysis.fzk.ElemZcoordCenter[index];
                    // B holds the complex x, y and z field components at the element centre, in
                    // that order, as the stores below use them.
                    System.Numerics.Complex[] B = JUX.O(analysis.fzr, analysis.fzs, xc, yc, zc, analysis.fzq, analysis.fzm, analysis.fzn, analysis.fzo, analysis.fzl, analysis.fzp);

                    // B3d is not the complex magnitude. Its real part is the length of the three
                    // real parts and its imaginary part the length of the imaginary parts, e.g.
                    // components 3, 4 and 12i give 5 + 12i.
                    double B_X = Math.Sqrt(Math.Pow(B[0].Real, 2)+Math.Pow(B[1].Real, 2) + Math.Pow(B[2].Real, 2));
                    double B_Y = Math.Sqrt(Math.Pow(B[0].Imaginary, 2)+Math.Pow(B[1].Imaginary, 2) + Math.Pow(B[2].Imaginary, 2));
                    System.Numerics.Complex B_ = new Complex(B_X, B_Y);

                    this.analysis.fzk.B3d[index] = B_;
                    this.analysis.fzk.B3d_x[index] = B[0];
                    this.analysis.fzk.B3d_y[index] = B[1];
                    this.analysis.fzk.B3d_z[index] = B[2];
                    // The electric field comes from a second JUX.O overload with further analysis
                    // inputs and is stored the same way as B.
                    System.Numerics.Complex[] E = JUX.O(analysis.fzr, analysis.fzs, xc, yc, zc, analysis.fzq, analysis.fzy, analysis.fzx, analysis.fzw, analysis.fzn, analysis.fzo, analysis.fzl, analysis.AN, analysis.NN, analysis.XN, analysis.fzp);

                    double E_X = Math.Sqrt(Math.Pow(E[0].Real, 2)+Math.Pow(E[1].Real, 2) + Math.Pow(E[2].Real, 2));
                    double E_Y = Math.Sqrt(Math.Pow(E[0].Imaginary, 2)+Math.Pow(E[1].Imaginary, 2) + Math.Pow(E[2].Imaginary, 2));
                    System.Numerics.Complex E_ = new Complex(E_X, E_Y);

                    this.analysis.fzk.E3d[index] = E_;
                    this.analysis.fzk.E3d_x[index] = E[0];
                    this.analysis.fzk.E3d_y[index] = E[1];
                    this.analysis.fzk.E3d_z[index] = E[2];
                }
            }
            catch (Exception ex)
            {
                // An error ends this chunk at the failing element. Earlier elements keep their
                // values, later ones stay zero, and the chunk is flagged through Error.
                this.analysis.fzz.Add(VL.O(GDN.O(317563), ex));

                chunk.Error = true;
            }
        }

        /// <summary>
        /// Finds the first position of the largest value in source[3] and copies the four source
        /// values at that position plus offset into target. It appends when position is negative
        /// and overwrites target slot position otherwise, then returns the found index without the
        /// offset.
        /// </summary>
        private int AddAtMaxModulus(List<List<float>> target, List<double[]> source, int offset = 0, int position = -1)
        {
            // A position past the last existing slot is rejected. When target[0] is empty, any
            // non-negative position fails this check.
            if (position > target[0].Count - 1)
            {
                throw new Exception(GDN.O(317618));
            }

            int index;
            if (position < 0)
            {
                // IndexOf returns the first maximum, e.g. {1, 5, 5} gives 1. An offset that moves
                // past the array end throws IndexOutOfRangeException.
                index = Array.IndexOf(source[3], source[3].Max());
                target[3].Add((float)source[3][index + offset]);
                target[0].Add((float)source[0][index + offset]);
                target[1].Add((float)source[1][index + offset]);
                target[2].Add((float)source[2][index + offset]);
            }
            else
            {
                index = Array.IndexOf(source[3], source[3].Max());
                target[3][position] = (float)source[3][index + offset];
                target[0][position] = (float)source[0][index + offset];
                target[1][position] = (float)source[1][index + offset];
                target[2][position] = (float)source[2][index + offset];
            }
            return index;
        }
        /// <summary>
        /// For components 0 to 2, keeps the extreme value with its sign: {-7, 3} stores -7 because
        /// 7 &gt; 3, while ties go to the maximum. Component 3 always takes the plain maximum.
        /// Values are appended or overwritten at position as in AddAtMaxModulus.
        /// </summary>
        private void AddPeakValues(List<List<float>> target, List<double[]> source, int position = -1)
        {
            if (position > target[0].Count - 1)
            {
                throw new Exception(GDN.O(317618));
            }

            if (position < 0)
            {
                foreach (int index in new int[3] { 0, 1, 2 })
                {
                    if (Math.Abs(source[index].Min()) > source[index].Max())
                    {
                        target[index].Add((float)source[index].Min());
                    }
                    else
                    {
                        target[index].Add((float)source[index].Max());
                    }
                }
                target[3].Add((float)source[3].Max());
            }
            else
            {
                foreach (int index in new int[3] { 0, 1, 2 })
                {
                    if (Math.Abs(source[index].Min()) > source[index].Max())
                    {
                        target[index][position] = (float)source[index].Min();
                    }
                    else
                    {
                        target[index][position] = (float)source[index].Max();
                    }
                }
                target[3][position] = (float)source[3].Max();
            }
        }
        protected internal void ComputeForces(IApplication project, bool magneticOnly)
        {
            // A zero factor removes the electric part from the summed tables, while the separate
            // electric tables are still filled.
            double eleFactor = magneticOnly ? 0.0 : 1.0;
            // The element vector comes from element 0 only, which is the single line that Solve
            // loads.
            double dx = this.analysis.fzk.ElemXcoordEnd[0] - this.analysis.fzk.ElemXcoordStart[0];
            double dy = this.analysis.fzk.ElemYcoordEnd[0] - this.analysis.fzk.ElemYcoordStart[0];
            double dz = this.analysis.fzk.ElemZcoordEnd[0] - this.analysis.fzk.ElemZcoordStart[0];

            double[] bx = ZC.AN(project.PostPro.ResEMaF_TD.B3d_x_TD, 1);
            double[] by = ZC.AN(project.PostPro.ResEMaF_TD.B3d_y_TD, 1);
            double[] bz = ZC.AN(project.PostPro.ResEMaF_TD.B3d_z_TD, 1);
            double[] ex = ZC.AN(project.PostPro.ResEMaF_TD.E3d_x_TD, 1);
            double[] ey = ZC.AN(project.PostPro.ResEMaF_TD.E3d_y_TD, 1);
            double[] ez = ZC.AN(project.PostPro.ResEMaF_TD.E3d_z_TD, 1);
            double[] current = ZC.AN(project.PostPro.ResEMaF_TD.Ielem_TD, 1);
            // The electric force uses the corrected displacement current, not the raw JdispElem_TD
            // column.
            double[] JdispElem = CorrectDisplacementCurrent(project.PostPro.ResEMaF_TD.JdispElem_TD, project.PostPro.ResEMaF_TD.Uelem_TD);

            for (int index = 0; index < bx.GetLength(0); ++index)
            {
                // Column 0 of every output table receives the column-0 value of B3d_x_TD, so all
                // force tables share that axis.
                project.PostPro.ResEMaF_TD.FmodMagn_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FxMagn_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FyMagn_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FzMagn_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];

                project.PostPro.ResEMaF_TD.FmodEle_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FxEle_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FyEle_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FzEle_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];

                project.PostPro.ResEMaF_TD.FmodSum_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FxSum_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FySum_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];
                project.PostPro.ResEMaF_TD.FzSum_TD[index, 0] = project.PostPro.ResEMaF_TD.B3d_x_TD[index, 0];

                // The magnetic force is -I times the cross product of the element vector with B.
                // For example, d = (1,0,0), B = (0,0,1) and I = 2 give F = (0, 2, 0).
                project.PostPro.ResEMaF_TD.FxMagn_TD[index, 1] = -1.0 * current[index] * (dy * bz[index] - dz * by[index]);
                project.PostPro.ResEMaF_TD.FyMagn_TD[index, 1] = -1.0 * current[index] * (dz * bx[index] - dx * bz[index]);
                project.PostPro.ResEMaF_TD.FzMagn_TD[index, 1] = -1.0 * current[index] * (dx * by[index] - dy * bx[index]);

                double xcomp = project.PostPro.ResEMaF_TD.FxMagn_TD[index, 1];
                double ycomp = project.PostPro.ResEMaF_TD.FyMagn_TD[index, 1];
                double zcomp = project.PostPro.ResEMaF_TD.FzMagn_TD[index, 1];
                project.PostPro.ResEMaF_TD.FmodMagn_TD[index, 1] = Math.Sqrt(Math.Pow(xcomp, 2.0) + Math.Pow(ycomp, 2.0) + Math.Pow(zcomp, 2.0));

                // The electric force is the corrected displacement current times each electric
                // field component.
                project.PostPro.ResEMaF_TD.FxEle_TD[index, 1] = JdispElem[index] * ex[index];
                project.PostPro.ResEMaF_TD.FyEle_TD[index, 1] = JdispElem[index] * ey[index];
                project.PostPro.ResEMaF_TD.FzEle_TD[index, 1] = JdispElem[index] * ez[index];

                double xcomp1 = project.PostPro.ResEMaF_TD.FxEle_TD[index, 1];
                double ycomp1 = project.PostPro.ResEMaF_TD.FyEle_TD[index, 1];
                double zcomp1 = project.PostPro.ResEMaF_TD.FzEle_TD[index, 1];
                project.PostPro.ResEMaF_TD.FmodEle_TD[index, 1] = Math.Sqrt(xcomp1 * xcomp1 + ycomp1 * ycomp1 + zcomp1 * zcomp1);

                project.PostPro.ResEMaF_TD.FxSum_TD[index, 1] = xcomp + eleFactor * xcomp1;
                project.PostPro.ResEMaF_TD.FySum_TD[index, 1] = ycomp + eleFactor * ycomp1;
                project.PostPro.ResEMaF_TD.FzSum_TD[index, 1] = zcomp + eleFactor * zcomp1;

                // The summed modulus adds the two moduli rather than taking the length of the
                // summed vector, so it is never smaller than that length.
                project.PostPro.ResEMaF_TD.FmodSum_TD[index, 1] = project.PostPro.ResEMaF_TD.FmodMagn_TD[index, 1] + eleFactor * project.PostPro.ResEMaF_TD.FmodEle_TD[index, 1];
            }

        }

        /// <summary>
        /// Returns the running integral of jdisp column 1 minus the running integral of uelem
        /// column 1, with the second integral scaled so that both totals match.
        /// </summary>
        private double[] CorrectDisplacementCurrent(double[,] jdisp, double[,] uelem)
        {

            double[] corrected = new double[jdisp.GetLength(0)];
            double[] integrated = new double[jdisp.GetLength(0)];
            double[] integratedRef = new double[jdisp.GetLength(0)];

            // The step is taken from the first two time values scaled by 1e-6 and applied to every
            // row, so at least two rows are needed and even spacing is assumed.
            double dt_intdev = 1e-6 * (jdisp[1, 0] - jdisp[0, 0]);

            double[] time_intdev = ZC.AN(jdisp, 0);

            double avgVrms_TD = 0.0;
            double sumVrms_TD = 0.0;

            for (int i = 0; i < jdisp.GetLength(0); ++i)
            {
                sumVrms_TD += jdisp[i, 1];
                avgVrms_TD += uelem[i, 1];
            }
            // This is the ratio of the two column totals. If the uelem column sums to zero, the
            // ratio and every corrected value become non-finite.
            double sumVrms = sumVrms_TD / avgVrms_TD;

            double sum3 = 0.0;
            double sum4 = 0.0;
            // Rectangle-rule running sums: with jdisp {2, 4}, uelem {1, 1} and ratio 3, the
            // integrals are {2dt, 6dt} and {3dt, 6dt}, so corrected is {-dt, 0}. The last
            // corrected value is always zero up to rounding.
            for (int i = 0; i < jdisp.GetLength(0); ++i)
            {
                sum3 += dt_intdev * jdisp[i, 1];
                integrated[i] = sum3;

                sum4 += dt_intdev * uelem[i, 1] * sumVrms;
                integratedRef[i] = sum4;

                corrected[i] = sum3 - sum4;
            }

            // With a debugger attached, each row's time, uelem value, both integrals and the
            // corrected value are written to a file whose path is built from GDN strings.
            if (Debugger.IsAttached)
            {
                string directory = GDN.O(317756);
                string filename = GDN.O(317787);
                using (StreamWriter sw = new StreamWriter(directory + filename + GDN.O(34133)))
                {
                    sw.WriteLine(GDN.O(317804));
                    for (int i = 0; i < jdisp.GetLength(0); ++i)
                    {
                        sw.WriteLine(GDN.O(317934), time_intdev[i], uelem[i, 1], integrated[i], integratedRef[i], corrected[i]);
                    }
                }
            }
            return corrected;
        }

        #endregion Methods
        /// <summary>
        /// Rebuilds O.ok from the summed force tables. Each table is copied with its values scaled
        /// by SCconv, and column 0 is left unchanged.
        /// </summary>
        public static void JN(IApplication O)
        {
            O.ok.Clear();
            TD_MF_EF_EMagnForces ResEMaF_TD = O.PostPro.ResEMaF_TD;
            JLX SelectOneLine3D = TD_MF_EF_EMagnForces.SelectOneLine3D;
            // The divisor SelectOneLine3D.O turns the total force into a per-unit value. For units
            // other than SI, the numerator is first passed through ImperialConversion.JN.
            double SCconv = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), O.Settings.FN) == ProjectUnits.SI ? 1.0 / SelectOneLine3D.O : ImperialConversion.JN(1.0) / SelectOneLine3D.O;
            // Tables are added in modulus, X, Y, Z order, skipping components whose plot flag is
            // off, so a table's position in O.ok depends on which flags are set.
            if (O.PostPro.ResEMaF_TD.PlotFlags.ComponentPlotFlag[ModulusComponent])
                O.ok.Add(ScaleValues(ResEMaF_TD.FmodSum_TD, SCconv));
            if (ResEMaF_TD.PlotFlags.ComponentPlotFlag[XComponent])
                O.ok.Add(ScaleValues(ResEMaF_TD.FxSum_TD, SCconv));
            if (ResEMaF_TD.PlotFlags.ComponentPlotFlag[YComponent])
                O.ok.Add(ScaleValues(ResEMaF_TD.FySum_TD, SCconv));
            if (ResEMaF_TD.PlotFlags.ComponentPlotFlag[ZComponent])
                O.ok.Add(ScaleValues(ResEMaF_TD.FzSum_TD, SCconv));
        }
        /// <summary>
        /// Converts an RMS amplitude to an instantaneous sine value. For example, rms 10 with omega
        /// * time + phase = pi/2 gives about 14.142.
        /// </summary>
        internal static double InstantValue(double rms, double omega, double time, double phase)
        {
            return Math.Sqrt(2.0) * rms * Math.Sin(omega * time + phase);
        }
        /// <summary>
        /// Returns a new table of the same size: column 0 is copied and column 1 is multiplied by
        /// factor, e.g. {0.01, 5} with factor 2 becomes {0.01, 10}. Any further columns stay zero.
        /// </summary>
        internal static double[,] ScaleValues(double[,] values, double factor)
        {
            double[,] array = new double[values.GetLength(0), values.GetLength(1)];
            for (int index = 0; index < values.GetLength(0); ++index)
            {
                array[index, 0] = values[index, 0];
                array[index, 1] = values[index, 1] * factor;
            }
            return array;
        }
    }
}
