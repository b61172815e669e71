/*
 * Fits a horizontally layered soil model, held as n resistivities followed by n - 1 thicknesses,
 * to resistivity measurements within per-parameter bounds. Fit runs cycles of four RunSolver steps
 * with shrinking trust-region sizes and starts each step from the last improved Solution.
 * RunSolver copies the data, sets the bounds and the starting guess, and pins the arrays. It hands
 * them to the base-class O calls and answers the request codes they return by calling
 * ComputeResiduals or passing it to TE.O. Reference measurements must be set beforehand through
 * SetReferenceMeasurements, because they drive the residual weights, the default guess and the
 * default bounds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// All fitting state lives in instance fields that Fit and RunSolver overwrite on each call.
    /// </summary>
    public class LayeredSoilFitter : XC
    {
        /// <summary>
        /// Parameters from the last successful RunSolver call, as n resistivities followed by n - 1
        /// thicknesses. Fit starts the next step from it, and RmsError and PercentErrors evaluate
        /// it.
        /// </summary>
        public double[] Solution;

        /// <summary>
        /// Set to ComputeResiduals at the start of each RunSolver. Request code 1 invokes it
        /// directly, and request code 2 passes it to TE.O with the Jacobian buffer.
        /// </summary>
        private ME residualFunction;

        /// <summary>
        /// Working copy of the data being fitted; ComputeResiduals fills one residual per entry, in
        /// list order.
        /// </summary>
        private List<ResistivityMeasurement> measurements = new List<ResistivityMeasurement>();

        /// <summary>
        /// Spacing groups that order and weight the residuals and seed the default guess and
        /// bounds; only SetReferenceMeasurements fills this list.
        /// </summary>
        private List<ResistivityMeasurement> referenceMeasurements = new List<ResistivityMeasurement>();

        /// <summary>
        /// Raised after every solver step in Fit with the running step count, starting at 1.
        /// </summary>
        public event UJX ProgressChanged;

        public bool IsRunning
        {
            get
            {
                return this.isRunning;
            }
            set
            {
                this.isRunning = value;
            }
        }

        /// <summary>
        /// Passed to the first base-class setup call; RunSolver overwrites it with the size Fit
        /// chooses for each step.
        /// </summary>
        private double trustRegionSize = 100.0;

        /// <summary>
        /// When true, ComputeResiduals gives the outer reference groups larger weights than the
        /// middle ones.
        /// </summary>
        private bool useWeights = true;

        /// <summary>
        /// Written by the base-class retrieval call at the end of a successful RunSolver. Fit
        /// compares it with initialResidual to judge a step, and a failed step leaves the previous
        /// value in place.
        /// </summary>
        private double finalResidual;

        private double initialResidual;

        /// <summary>
        /// Interval limits, nodes and weights for the integral in
        /// LayeredSoilModel.ApparentResistivity. Fit copies them from
        /// ApparentResistivityQuadrature, so ComputeResiduals, RmsError and PercentErrors need a
        /// Fit to have run first.
        /// </summary>
        private double[] integrationLimits;

        private double[] quadratureNodes;

        /// <summary>
        /// Cap on rounds of the request loop in RunSolver; the run fails once the round counter
        /// exceeds it.
        /// </summary>
        private int maxIterations = 500;

        private double[] quadratureWeights;

        private bool isRunning;

        /// <summary>
        /// Per-parameter bounds read by RunSolver, BuildInitialGuess, FindBoundViolation and
        /// MoveTowardBound. RunSolver computes them only while they are null, so once set they
        /// persist for every later step and fit until SetLowerBounds(null) or SetUpperBounds(null)
        /// clears them.
        /// </summary>
        public double[] LowerBounds;

        public double[] UpperBounds;

        public LayeredSoilFitter()
        {
        }

        public LayeredSoilFitter(bool verbose) : base(verbose)
        {
        }

        /// <summary>
        /// Runs Fit on a separate thread and waits up to 60 seconds. On timeout it aborts the
        /// thread and throws. Otherwise it rethrows any exception from Fit with its original stack
        /// trace through ExceptionDispatchInfo. The bool returned by Fit is not passed on.
        /// </summary>
        public void FitWithTimeout(List<ResistivityMeasurement> data, int layerCount, Constraints constraints, double[] initialGuess = null)
        {
            // Captured by the lambda so that an exception on the worker thread can be rethrown on
            // the calling thread.
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    this.Fit(data, layerCount, constraints, initialGuess, false);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.Start();
            // Join returns false only when the worker is still running at the end of the 60-second
            // wait.
            if (!thread.Join(TimeSpan.FromSeconds(60.0)))
            {
                thread.Abort();
                throw new Exception(SIX.O(387));
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Runs cycles of four RunSolver steps with trust-region sizes 100, 10, 1 and 0.1. It stops
        /// when the first step's initial residual and the last step's final residual differ
        /// relatively by at most 1e-6, or after 20 cycles. Returns true if any step lowered its
        /// residual. Exceptions from RunSolver, such as too few measurements, propagate to the
        /// caller.
        /// </summary>
        public bool Fit(List<ResistivityMeasurement> data, int layerCount, Constraints constraints, double[] initialGuess = null, bool option = false)
        {
            double tolerance = 1E-06;
            int maxCycles = 20;
            int stepsPerCycle = 4;
            int totalSteps = 0;
            int cycle = 1;
            double initialRegionSize = 100.0;
            bool improved = false;
            bool stepImproved = false;
            double firstResidual = 0.0;
            // Starting at 0 and 1 makes the loop condition |1 - 0 / 1| = 1 > 1e-6, so at least one
            // cycle always runs.
            double lastResidual = 1.0;
            // ComputeResiduals reads these arrays during every solver run, so they must be set
            // before the first RunSolver call.
            this.integrationLimits = ApparentResistivityQuadrature.NN;
            this.quadratureNodes = ApparentResistivityQuadrature.O;
            this.quadratureWeights = ApparentResistivityQuadrature.AN;
            TE.O();
            // Example: an initial residual of 0.5 and a final one of 0.4999996 give |1 -
            // 1.0000008| = 8e-7, which is below the tolerance, so the loop ends.
            while (Math.Abs(1.0 - firstResidual / lastResidual) > tolerance)
            {
                Console.WriteLine(SIX.O(456) + cycle);
                for (int i = 0; i < stepsPerCycle; i++)
                {
                    totalSteps++;
                    // After an improving step, the next step restarts from its Solution; after a
                    // failed or non-improving step, it reuses the previous starting guess.
                    if (stepImproved)
                    {
                        initialGuess = Solution;
                    }
                    stepImproved = this.RunSolver(data, layerCount, initialRegionSize / Math.Pow(10.0, i), constraints, initialGuess, option);
                    // Only step 0 supplies the cycle's starting residual and only step 3 its
                    // ending one. A final residual of exactly 0 leaves lastResidual unchanged, so
                    // the loop condition never divides by zero.
                    if (i == 0)
                    {
                        firstResidual = initialResidual;
                    }
                    else if (i == stepsPerCycle - 1 && finalResidual != 0.0)
                    {
                        lastResidual = finalResidual;
                    }
                    // A successful run counts as an improvement only if its final residual is
                    // below its initial one.
                    if (stepImproved)
                    {
                        stepImproved = finalResidual < initialResidual;
                    }
                    improved |= stepImproved;
                    this.ProgressChanged?.Invoke(this, totalSteps);
                }
                cycle++;
                // cycle starts at 1 and is incremented before this check, so at most 20 cycles, or
                // 80 steps, run.
                if (cycle > maxCycles)
                {
                    break;
                }
            }
            return improved;
        }

        /// <summary>
        /// Performs one bounded fit from the starting guess with the given trust-region size. It
        /// validates the data and prepares the bounds and the guess, pins the managed arrays and
        /// allocates native residual and Jacobian buffers. It then answers request codes until a
        /// negative code ends the loop. Any status other than 1501 marks the run failed. On success
        /// it reads back the residuals and the Solution and returns true; on failure it returns
        /// false.
        /// </summary>
        private bool RunSolver(List<ResistivityMeasurement> data, int layerCount, double regionSize, Constraints constraints, double[] initialGuess = null, bool option = false)
        {
            // n layers give 2n - 1 unknowns; for example, 3 layers give 3 resistivities and 2
            // thicknesses, or 5 unknowns.
            int parameterCount = ParameterCount(layerCount);
            base.XN();
            trustRegionSize = regionSize;
            Console.WriteLine(SIX.O(471) + trustRegionSize);
            IntPtr handle = new IntPtr(0);
            // A null data argument keeps the measurements from the previous call.
            if (data != null)
            {
                this.SetMeasurements(data);
            }

            int measurementCount = measurements.Count;
            // There must be at least as many residuals as unknowns; with 5 unknowns, 4
            // measurements throw here before anything is pinned or allocated.
            if (measurements.Count < parameterCount)
            {
                IsRunning = false;
                throw new Exception(SIX.O(490));
            }

            IntPtr guessPointer = new IntPtr(0);
            double[] guess = null;
            if (base.O)
            {
                Console.WriteLine(SIX.O(545));
            }
            // Bounds are derived from referenceMeasurements; with none set, every base value in
            // the bound formulas falls back to 0.1.
            if (this.LowerBounds == null)
            {
                this.LowerBounds = this.ComputeLowerBounds(layerCount, constraints);
            }
            if (this.UpperBounds == null)
            {
                this.UpperBounds = ComputeUpperBounds(layerCount, constraints);
            }
            // Built after the bounds because BuildInitialGuess reads LowerBounds and UpperBounds
            // for its thickness guesses.
            guess = InitialGuess(layerCount, initialGuess);
            residualFunction = ComputeResiduals;
            // Pinning keeps the guess array at a fixed address while guessPointer is in use;
            // ReadSolution later reads the result from that same address.
            GCHandle guessHandle = GCHandle.Alloc(guess, GCHandleType.Pinned);
            guessPointer = guessHandle.AddrOfPinnedObject();
            this.Print(guess, SIX.O(562));
            // Six stop criteria, all 1e-6 except the fifth entry, which is set to -1e-6.
            double[] stopCriteria = new double[6];
            for (int i = 0; i < stopCriteria.Length; i++)
            {
                stopCriteria[i] = 1E-06;
            }
            stopCriteria[4] = -1E-06;
            GCHandle stopCriteriaHandle = GCHandle.Alloc(stopCriteria, GCHandleType.Pinned);
            // Passed to TE.O together with ComputeResiduals each time request code 2 comes back.
            double jacobianPrecision = 1E-05;
            IntPtr lowerPointer = new IntPtr(0);
            double[] lower = this.LowerBounds;
            this.Print(lower, SIX.O(595));
            GCHandle lowerHandle = GCHandle.Alloc(lower, GCHandleType.Pinned);
            lowerPointer = lowerHandle.AddrOfPinnedObject();
            IntPtr upperPointer = new IntPtr(0);
            double[] upper = this.UpperBounds;
            this.Print(upper, SIX.O(614));
            GCHandle upperHandle = GCHandle.Alloc(upper, GCHandleType.Pinned);
            upperPointer = upperHandle.AddrOfPinnedObject();
            IntPtr residualsPointer = new IntPtr(0);
            double[] residuals = new double[measurementCount];
            // Each double takes 8 bytes, so m measurements need 8m bytes for the residuals and 8mp
            // for the m-by-p Jacobian; for example, 20 measurements and 5 unknowns need 160 and
            // 800 bytes. The zeroed managed arrays are copied in so that both buffers start at
            // zero.
            residualsPointer = TE.O(8 * measurementCount, 64);
            Marshal.Copy(residuals, 0, residualsPointer, measurementCount);
            IntPtr jacobianPointer = new IntPtr(0);
            double[] jacobian = new double[parameterCount * measurementCount];
            jacobianPointer = TE.O(8 * measurementCount * parameterCount, 64);
            Marshal.Copy(jacobian, 0, jacobianPointer, measurementCount * parameterCount);
            // Filled by the second setup call; a nonzero value in any of its first four entries
            // fails the run before the loop starts.
            int[] checkInfo = new int[6];
            int maxSolverIterations = 1000;
            int maxTrialSteps = 100;
            int iterationCount = 0;
            int stopCriterion = 0;
            int failed = 0;
            // Three checks run in order, each only if the previous one passed: the first setup
            // call, the second setup call with the buffers, and then checkInfo.
            if (base.O(ref handle, parameterCount, measurementCount, guessPointer, lowerPointer, upperPointer, stopCriteria, maxSolverIterations, maxTrialSteps, trustRegionSize) != 1501)
            {
                base.XN();
                failed = 1;
            }
            else if (base.O(ref handle, parameterCount, measurementCount, jacobianPointer, residualsPointer, lowerPointer, upperPointer, stopCriteria, ref checkInfo) != 1501)
            {
                base.XN();
                failed = 1;
            }
            else if (checkInfo[0] != 0 || checkInfo[1] != 0 || checkInfo[2] != 0 || checkInfo[3] != 0)
            {
                Console.WriteLine(SIX.O(633));
                base.XN();
                failed = 1;
            }
            else
            {
                int iteration = 1;
                int request = 0;
                bool finished = false;
                while (!finished)
                {
                    if (base.O)
                    {
                        Console.WriteLine(SIX.O(734) + iteration);
                    }
                    int status = base.O(ref handle, residualsPointer, jacobianPointer, ref request);
                    if (status != 1501)
                    {
                        Console.WriteLine(SIX.O(745) + status);
                        base.XN();
                        failed = 1;
                        break;
                    }
                    // Codes -1 to -6 end the loop after this round. Code 1 asks for residuals and
                    // code 2 for the Jacobian, both written into the native buffers. Any other
                    // code does nothing in the switch.
                    finished = (request == -1 || request == -2 || request == -3 || request == -4 || request == -5 || request == -6);
                    switch (request)
                    {
                        case 1:
                            if (base.O)
                            {
                                Console.WriteLine(SIX.O(796));
                            }

                            // ComputeResiduals reads the unknowns at guessPointer and writes m
                            // residuals to residualsPointer.
                            residualFunction?.Invoke(ref measurementCount, ref parameterCount, guessPointer, residualsPointer);
                            break;
                        case 2:
                            {
                                if (base.O)
                                {
                                    Console.WriteLine(SIX.O(843));
                                }

                                int jacobianStatus = TE.O(residualFunction, ref parameterCount, ref measurementCount, jacobianPointer, guessPointer, ref jacobianPrecision);
                                // Statuses 1502 and 1503 each print their own message, and every
                                // status other than 1501 fails the run.
                                if (jacobianStatus != 1501)
                                {
                                    if (jacobianStatus == 1502)
                                    {
                                        Console.WriteLine(SIX.O(868));
                                    }
                                    else if (jacobianStatus == 1503)
                                    {
                                        Console.WriteLine(SIX.O(937));
                                    }
                                    base.XN();
                                    failed = 1;
                                }
                                break;
                            }
                    }
                    if (failed != 0)
                    {
                        break;
                    }
                    // iteration starts at 1 and is checked before it is incremented, so the run
                    // fails when round 501 ends without a finishing code.
                    if (iteration > maxIterations)
                    {
                        Console.WriteLine(string.Format(SIX.O(1002), maxIterations));
                        base.XN();
                        failed = 1;
                        break;
                    }
                    iteration++;
                }
                if (failed == 0)
                {
                    // Stores the iteration count, the stop criterion and the initial and final
                    // residuals in their fields; Fit reads the two residuals after this method
                    // returns.
                    if (base.O(ref handle, ref iterationCount, ref stopCriterion, ref initialResidual, ref finalResidual) != 1501)
                    {
                        Console.WriteLine(SIX.O(1069));
                        base.XN();
                        failed = 1;
                    }
                    else if (TE.XN(ref handle) != 1501)
                    {
                        Console.WriteLine(SIX.O(1110));
                        base.XN();
                        failed = 1;
                    }
                }
            }
            // The native buffers and pinned handles are released on both the success and the
            // failure path. ReadSolution reads guessPointer before guessHandle is freed.
            base.XN();
            TE.O(ref jacobianPointer);
            TE.O(ref residualsPointer);
            // Solution is replaced only on success, so a failed step leaves the previous Solution
            // in place for Fit to reuse.
            if (failed == 0)
            {
                this.ReadSolution(guessPointer, parameterCount, SIX.O(1196));
            }
            guessHandle.Free();
            lowerHandle.Free();
            upperHandle.Free();
            stopCriteriaHandle.Free();
            if (failed != 0)
            {
                return false;
            }
            Console.WriteLine(SIX.O(1229) + initialResidual.ToString(SIX.O(1238)));
            Console.WriteLine(SIX.O(1255) + finalResidual.ToString(SIX.O(1238)));
            return true;
        }

        /// <summary>
        /// Replaces Solution with a new array of parameterCount doubles copied from source and
        /// prints them after the prefix. source must point to at least that many doubles.
        /// </summary>
        private void ReadSolution(IntPtr source, int parameterCount, string prefix = "Current Result: ")
        {
            Solution = new double[parameterCount];
            Marshal.Copy(source, Solution, 0, parameterCount);
            string line = prefix;
            for (int i = 0; i < Solution.Length; i++)
            {
                line += string.Format(SIX.O(1264), Solution[i]);
            }
            Console.WriteLine(line);
        }

        /// <summary>
        /// Clamps every entry of values into [lower[i], upper[i]] in place and returns true if at
        /// least one entry changed; lower and upper must be at least as long as values.
        /// </summary>
        private bool ClampToBounds(ref double[] values, double[] lower, double[] upper)
        {
            bool result = false;
            for (int i = 0; i < values.Length; i++)
            {
                double clamped;
                if (this.Clamp(values[i], lower[i], upper[i], out clamped))
                {
                    result = true;
                    values[i] = clamped;
                }
            }
            return result;
        }

        /// <summary>
        /// The upper bound is tested first, so when lower &gt; upper, a value above upper becomes
        /// upper. Example: 12 in [1, 10] gives 10 and true, while 5 gives 5 and false.
        /// </summary>
        private bool Clamp(double value, double lower, double upper, out double clamped)
        {
            if (value > upper)
            {
                clamped = upper;
                return true;
            }
            if (value < lower)
            {
                clamped = lower;
                return true;
            }
            clamped = value;
            return false;
        }

        /// <summary>
        /// Residual callback for the request loop. It splits the p unknowns into n = (p + 1) / 2
        /// resistivities and the n - 1 thicknesses after them. For each reference group j, it fills
        /// one residual per measurement sharing that group's A and C, as (1 - computed / measured
        /// RhoM) * sqrt(NumAC * weight). Measurements are consumed in list order, so each group's
        /// entries must be consecutive and in the same group order as referenceMeasurements.
        /// </summary>
        public void ComputeResiduals(ref int measurementCount, ref int parameterCount, [In] IntPtr parameters, [Out] IntPtr residuals)
        {
            // Example: p = 5 gives n = 3, with resistivities at indices 0 to 2 and thicknesses at
            // 3 and 4.
            int layerCount = (parameterCount + 1) / 2;
            int index = 0;
            double[] values = new double[parameterCount];
            Marshal.Copy(parameters, values, 0, parameterCount);
            double[] result = new double[measurementCount];
            // Because the method starts from the buffer's contents, entries past the last grouped
            // measurement keep their previous values.
            Marshal.Copy(residuals, result, 0, measurementCount);
            List<double> resistivities = new List<double>();
            List<double> thicknesses = new List<double>();
            for (int i = 0; i < layerCount; i++)
            {
                resistivities.Add(values[i]);
                if (i < layerCount - 1)
                {
                    thicknesses.Add(values[i + layerCount]);
                }
            }

            int groupCount = this.referenceMeasurements.Count;
            for (int j = 0; j < groupCount; j++)
            {
                // The weight for G groups is 1 + (10 / G) * |2(j + 1) - G - 1|, which grows toward
                // both ends of the list. Example with G = 5: groups 0 and 4 get 9, groups 1 and 3
                // get 5, and group 2 gets 1.
                double weight = (this.useWeights ? ((double)(1.0 + 10.0 / (double)groupCount * (double)Math.Abs(2 * (j + 1) - groupCount - 1))) : 1.0);
                // Only the number of matches is used; the residual rows follow the index counter
                // through measurements.
                int count = this.measurements.Where((ResistivityMeasurement x) => x.A == this.referenceMeasurements[j].A && x.C == this.referenceMeasurements[j].C).Count();
                for (int k = 0; k < count; k++)
                {
                    result[index] = (1.0 - LayeredSoilModel.ApparentResistivity(this.measurements[index].A, this.measurements[index].C, resistivities, thicknesses, this.integrationLimits, this.quadratureNodes, this.quadratureWeights) / this.measurements[index].RhoM) * Math.Sqrt((double)this.measurements[index].NumAC * weight);
                    index++;
                }
            }

            Marshal.Copy(result, 0, residuals, measurementCount);
        }

        /// <summary>
        /// When guess is given, returns a copy of its first parameterCount entries. Otherwise it
        /// builds a starting model: resistivities from the first and last reference RhoM values and
        /// from measurement averages, and thicknesses from the bounds. In that branch
        /// referenceMeasurements must be non-empty, with at least two entries for three or more
        /// layers, and both bound arrays must already be set.
        /// </summary>
        public double[] BuildInitialGuess(int parameterCount, double[] guess = null)
        {
            int layerCount = (parameterCount + 1) / 2;
            double[] result = new double[parameterCount];
            if (guess == null)
            {
                // Reads measurements, not referenceMeasurements, from index 1 up to the reference
                // count minus 2.
                double meanResistivity = this.AverageResistivity(1, referenceMeasurements.Count - 1);
                double shallowResistivity = this.AverageResistivityBelow(10.0);
                double deepResistivity = this.AverageResistivityAbove(10.0, true);
                // A band around the midpoint of the first and last reference RhoM; for example,
                // 100 and 300 give a midpoint of 200 and a band of [150, 250].
                double upperLimit = 0.5 * (referenceMeasurements[0].RhoM + referenceMeasurements[referenceMeasurements.Count - 1].RhoM) + 0.25 * Math.Abs(referenceMeasurements[0].RhoM - referenceMeasurements[referenceMeasurements.Count - 1].RhoM);
                double lowerLimit = 0.5 * (referenceMeasurements[0].RhoM + referenceMeasurements[referenceMeasurements.Count - 1].RhoM) - 0.25 * Math.Abs(referenceMeasurements[0].RhoM - referenceMeasurements[referenceMeasurements.Count - 1].RhoM);
                // If no measurement has spacing below 10, the shallow value takes the deep one,
                // and the reverse applies too; if neither side has any measurements, both stay 0.
                if (shallowResistivity == 0.0)
                {
                    shallowResistivity = deepResistivity;
                }

                if (deepResistivity == 0.0)
                {
                    deepResistivity = shallowResistivity;
                }

                for (int i = 0; i < layerCount; i++)
                {
                    if (i == 0)
                    {
                        // With two layers, the top layer starts at the first reference RhoM. With
                        // more layers it blends the first two as 2/3 and 1/3, so 90 and 120 give
                        // 100.
                        if (layerCount == 2)
                        {
                            result[i] = referenceMeasurements[0].RhoM;
                        }
                        else
                        {
                            result[i] = 2.0 / 3.0 * referenceMeasurements[0].RhoM + 1.0 / 3.0 * referenceMeasurements[1].RhoM;
                        }
                    }

                    // The measurement mean is compared with the band: above it the shallow average
                    // is doubled, below it the shallow average is halved, and inside it the deep
                    // average is used. With two layers, this value is overwritten by the
                    // last-layer rule below.
                    if (i == 1)
                    {
                        if (meanResistivity > upperLimit)
                        {
                            result[i] = 2.0 * shallowResistivity;
                        }
                        else if (meanResistivity < lowerLimit)
                        {
                            result[i] = 0.5 * shallowResistivity;
                        }
                        else
                        {
                            result[i] = deepResistivity;
                        }
                    }

                    // Middle layers after the second copy the layer above them.
                    if (i > 1 && i < layerCount - 1)
                    {
                        result[i] = result[i - 1];
                    }

                    if (i == layerCount - 1)
                    {
                        result[i] = referenceMeasurements[referenceMeasurements.Count - 1].RhoM;
                    }

                    // The first thickness is fixed at 1. Each later one is its lower bound plus a
                    // tenth of its range, capped at 10; for example, bounds 0.5 and 8 give 0.5 +
                    // 0.75 = 1.25.
                    if (i == 0)
                    {
                        result[i + layerCount] = 1.0;
                    }
                    else if (i < layerCount - 1)
                    {
                        result[i + layerCount] = Math.Min(LowerBounds[i + layerCount] + (UpperBounds[i + layerCount] - LowerBounds[i + layerCount]) / 10.0, 10.0);
                    }
                }
            }
            else
            {
                for (int j = 0; j < parameterCount; j++)
                {
                    result[j] = guess[j];
                }
            }

            return result;
        }

        /// <summary>
        /// Copies bounds into a new array, or clears LowerBounds when bounds is null so that the
        /// next RunSolver recomputes them.
        /// </summary>
        public void SetLowerBounds(double[] bounds = null)
        {
            if (bounds == null)
            {
                LowerBounds = null;
                return;
            }

            LowerBounds = new double[bounds.GetLength(0)];
            for (int i = 0; i < bounds.GetLength(0); i++)
            {
                LowerBounds[i] = bounds[i];
            }
        }

        /// <summary>
        /// Same as SetLowerBounds for UpperBounds.
        /// </summary>
        public void SetUpperBounds(double[] bounds = null)
        {
            if (bounds == null)
            {
                UpperBounds = null;
                return;
            }

            UpperBounds = new double[bounds.GetLength(0)];
            for (int i = 0; i < bounds.GetLength(0); i++)
            {
                UpperBounds[i] = bounds[i];
            }
        }

        /// <summary>
        /// Builds 2n - 1 lower bounds from referenceMeasurements, stores them in LowerBounds and
        /// returns them. Outer-layer resistivities get 0.2 times the first or last reference RhoM.
        /// Inner ones get 0.1 (FIXED) or 0.2 (VARIABLE) times the smallest RhoM. Thickness bounds
        /// rise with depth: 0.1, 0.5 and 2.0 under FIXED, and 0.2, 1.0 and 4.0 under VARIABLE. Any
        /// other constraint value leaves every bound at 0.
        /// </summary>
        public double[] ComputeLowerBounds(int layerCount, Constraints constraints)
        {
            // With no reference measurements every base value is 0.1, so the inner resistivity
            // bounds become 0.01 or 0.02.
            double minResistivity = ((referenceMeasurements.Count != 0) ? referenceMeasurements.Select((ResistivityMeasurement x) => x.RhoM).Min() : 0.1);
            double firstResistivity = ((referenceMeasurements.Count != 0) ? (0.2 * referenceMeasurements[0].RhoM) : 0.1);
            double lastResistivity = ((referenceMeasurements.Count != 0) ? (0.2 * referenceMeasurements[referenceMeasurements.Count - 1].RhoM) : 0.1);
            double fixedResistivity = 0.1 * minResistivity;
            double variableResistivity = 0.2 * minResistivity;
            double[] bounds = new double[2 * layerCount - 1];
            for (int j = 0; j < layerCount; j++)
            {
                if (constraints == Constraints.FIXED)
                {
                    if (j == 0)
                    {
                        bounds[j] = firstResistivity;
                    }
                    else if (j == layerCount - 1)
                    {
                        bounds[j] = lastResistivity;
                    }
                    else
                    {
                        bounds[j] = fixedResistivity;
                    }

                    if (j == 0)
                    {
                        bounds[j + layerCount] = 0.1;
                    }
                    else if (j == 1 && j < layerCount - 1)
                    {
                        bounds[j + layerCount] = 0.5;
                    }
                    else if (j < layerCount - 1)
                    {
                        bounds[j + layerCount] = 2.0;
                    }
                }
                else if (constraints == Constraints.VARIABLE)
                {
                    if (j == 0)
                    {
                        bounds[j] = firstResistivity;
                    }
                    else if (j == layerCount - 1)
                    {
                        bounds[j] = lastResistivity;
                    }
                    else
                    {
                        bounds[j] = variableResistivity;
                    }

                    if (j == 0)
                    {
                        bounds[j + layerCount] = 0.2;
                    }
                    else if (j == 1 && j < layerCount - 1)
                    {
                        bounds[j + layerCount] = 1.0;
                    }
                    else if (j < layerCount - 1)
                    {
                        bounds[j + layerCount] = 4.0;
                    }
                }
            }

            LowerBounds = bounds;
            return bounds;
        }

        /// <summary>
        /// Builds 2n - 1 upper bounds, stores them in UpperBounds and returns them. Outer-layer
        /// resistivities get 5 times the first or last reference RhoM. Inner ones get 10 (FIXED) or
        /// 5 (VARIABLE) times the largest RhoM. Thickness bounds are the same under both modes and
        /// double with each layer.
        /// </summary>
        public double[] ComputeUpperBounds(int layerCount, Constraints constraints)
        {
            int sum = 0;
            double maxSpacing = 1.0 * ((referenceMeasurements.Count != 0) ? referenceMeasurements.Max((ResistivityMeasurement x) => x.C) : 0.1);
            double maxResistivity = 1.0 * ((referenceMeasurements.Count != 0) ? referenceMeasurements.Select((ResistivityMeasurement x) => x.RhoM).Max() : 0.1);
            double firstResistivity = ((referenceMeasurements.Count != 0) ? (5.0 * referenceMeasurements[0].RhoM) : 0.1);
            double lastResistivity = ((referenceMeasurements.Count != 0) ? (5.0 * referenceMeasurements[referenceMeasurements.Count - 1].RhoM) : 0.1);
            double fixedResistivity = 10.0 * maxResistivity;
            double variableResistivity = 5.0 * maxResistivity;
            double thickness = 0.0;
            double[] bounds = new double[2 * layerCount - 1];
            // sum = 1 + 2 + ... + 2^(n-2), and the first thickness bound is max(1, 2 * largest C /
            // sum). Example: 3 layers with a largest C of 30 give a sum of 3, a thickness of 20,
            // and bounds of 20 and 40.
            for (int i = 0; i < layerCount - 1; i++)
            {
                sum += (int)Math.Pow(2.0, i);
            }
            thickness = Math.Max(1.0, 2.0 * maxSpacing / (double)sum);
            for (int j = 0; j < layerCount; j++)
            {
                if (constraints == Constraints.FIXED)
                {
                    if (j == 0)
                    {
                        bounds[j] = firstResistivity;
                    }
                    else if (j == layerCount - 1)
                    {
                        bounds[j] = lastResistivity;
                    }
                    else
                    {
                        bounds[j] = fixedResistivity;
                    }

                    if (j == 0)
                    {
                        bounds[j + layerCount] = thickness;
                    }
                    else if (j < layerCount - 1)
                    {
                        bounds[j + layerCount] = thickness * Math.Pow(2.0, j);
                    }
                }
                else if (constraints == Constraints.VARIABLE)
                {
                    if (j == 0)
                    {
                        bounds[j] = firstResistivity;
                    }
                    else if (j == layerCount - 1)
                    {
                        bounds[j] = lastResistivity;
                    }
                    else
                    {
                        bounds[j] = variableResistivity;
                    }

                    if (j == 0)
                    {
                        bounds[j + layerCount] = thickness;
                    }
                    else if (j < layerCount - 1)
                    {
                        bounds[j + layerCount] = thickness * Math.Pow(2.0, j);
                    }
                }
            }

            UpperBounds = bounds;
            return bounds;
        }

        /// <summary>
        /// Converts the layer count to 2n - 1 unknowns before building the guess.
        /// </summary>
        public double[] InitialGuess(int layerCount, double[] guess)
        {
            int parameterCount = ParameterCount(layerCount);
            return this.BuildInitialGuess(parameterCount, guess);
        }

        /// <summary>
        /// Scans values in order and returns true at the first entry more than 0.001 above its
        /// upper bound or below its lower bound. index is set to that entry, and belowLower is true
        /// only for the lower case. The upper check comes first. When nothing is out of range it
        /// returns false, with index left at the last position scanned, or -1 for a null or empty
        /// array.
        /// </summary>
        public bool FindBoundViolation(double[] values, out int index, out bool belowLower)
        {
            index = -1;
            belowLower = false;
            double tolerance = 0.001;
            if (values == null)
            {
                return false;
            }

            for (int i = 0; i < values.Length; i++)
            {
                index = i;
                if (values[i] > UpperBounds[i] + tolerance)
                {
                    belowLower = false;
                    return true;
                }

                if (values[i] < LowerBounds[i] - tolerance)
                {
                    belowLower = true;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Moves one entry a thousandth of the way toward its lower bound (direction 1) or its
        /// upper bound (direction 2); any other direction leaves it unchanged. Example: 10 with
        /// lower bound 0 and direction 1 becomes 9.99.
        /// </summary>
        public void MoveTowardBound(double[] values, int index, int direction)
        {
            if (direction == 1)
            {
                values[index] = values[index] + (LowerBounds[index] - values[index]) / 1000.0;
            }
            else if (direction == 2)
            {
                values[index] = values[index] + (UpperBounds[index] - values[index]) / 1000.0;
            }
        }

        /// <summary>
        /// Writes the prefix followed by every value, each in the same format, on one console line.
        /// </summary>
        public void Print(double[] values, string prefix = "")
        {
            string line = prefix;
            for (int i = 0; i < values.Length; i++)
            {
                line += string.Format(SIX.O(1283), values[i]);
            }

            Console.WriteLine(line);
        }

        /// <summary>
        /// Clears the current list, then replaces it with new entries built from each item's A, C,
        /// RhoM, Enabled and NumAC, numbered from 1 in list order. A null argument leaves the list
        /// empty. Order matters because ComputeResiduals pairs entries with reference groups by
        /// position.
        /// </summary>
        public void SetMeasurements(List<ResistivityMeasurement> data = null)
        {
            measurements.Clear();
            if (data == null)
            {
                return;
            }

            int number = 1;
            measurements = new List<ResistivityMeasurement>();
            foreach (ResistivityMeasurement measurement in data)
            {
                measurements.Add(new ResistivityMeasurement(number++, measurement.A, measurement.C, measurement.RhoM, measurement.Enabled, measurement.NumAC));
            }
        }

        /// <summary>
        /// Same as SetMeasurements for the reference groups; their order sets the residual weights
        /// and decides which entries count as first and last for the guess and the bounds.
        /// </summary>
        public void SetReferenceMeasurements(List<ResistivityMeasurement> data = null)
        {
            referenceMeasurements.Clear();
            if (data == null)
            {
                return;
            }

            int number = 1;
            referenceMeasurements = new List<ResistivityMeasurement>();
            foreach (ResistivityMeasurement measurement in data)
            {
                referenceMeasurements.Add(new ResistivityMeasurement(number++, measurement.A, measurement.C, measurement.RhoM, measurement.Enabled, measurement.NumAC));
            }
        }

        /// <summary>
        /// Example: 3 layers give 5 unknowns.
        /// </summary>
        public static int ParameterCount(int layerCount)
        {
            return 2 * layerCount - 1;
        }

        /// <summary>
        /// Mean RhoM of measurements[first] through measurements[end - 1], with each term divided
        /// by the count as it is added; returns 0 when end &lt;= first.
        /// </summary>
        public double AverageResistivity(int first, int end)
        {
            double sum = 0.0;
            for (int i = first; i < end; i++)
            {
                sum += measurements[i].RhoM / (double)(end - first);
            }

            return sum;
        }

        /// <summary>
        /// Mean RhoM of measurements with C strictly below the threshold, or 0 when there are none;
        /// BuildInitialGuess treats that 0 as missing.
        /// </summary>
        public double AverageResistivityBelow(double spacing)
        {
            double sum = 0.0;
            int count = 0;
            for (int i = 0; i < measurements.Count; i++)
            {
                if (measurements[i].C < spacing)
                {
                    sum += measurements[i].RhoM;
                    count++;
                }
            }

            if (count > 0)
            {
                return sum / (double)count;
            }

            return 0.0;
        }

        /// <summary>
        /// Mean RhoM of measurements with C strictly above spacing, or 0 when there are none; a C
        /// exactly equal to spacing is counted by neither this method nor AverageResistivityBelow.
        /// </summary>
        public double AverageResistivityAbove(double spacing, bool strict = true)
        {
            double sum = 0.0;
            int count = 0;
            for (int i = 0; i < measurements.Count; i++)
            {
                if (measurements[i].C > spacing)
                {
                    sum += measurements[i].RhoM;
                    count++;
                }
            }

            if (count > 0)
            {
                return sum / (double)count;
            }

            return 0.0;
        }

        /// <summary>
        /// Relative RMS misfit of Solution against data, computed as sqrt(mean(((measured -
        /// computed) / measured)^2)). It needs a prior Fit to set Solution and the quadrature
        /// arrays, and an empty list gives 0 / 0, which is NaN. Example: relative errors of 0.03
        /// and 0.04 give sqrt(0.00125), about 0.035.
        /// </summary>
        public double RmsError(int layerCount, List<ResistivityMeasurement> data)
        {
            double sum = 0.0;
            double computed = 0.0;
            List<double> resistivities = new List<double>();
            List<double> thicknesses = new List<double>();
            for (int i = 0; i < layerCount; i++)
            {
                resistivities.Add(Solution[i]);
                if (i < layerCount - 1)
                {
                    thicknesses.Add(Solution[i + layerCount]);
                }
            }

            for (int j = 0; j < data.Count; j++)
            {
                computed = LayeredSoilModel.ApparentResistivity(data[j].A, data[j].C, resistivities, thicknesses, integrationLimits, quadratureNodes, quadratureWeights);
                sum += Math.Pow((data[j].RhoM - computed) / data[j].RhoM, 2.0);
            }

            sum = Math.Sqrt(sum / (double)data.Count);
            return sum;
        }

        /// <summary>
        /// Error of Solution for each measurement, as a percent of the measured value, positive
        /// when the measured value is higher; measured 100 and computed 95 give 5.
        /// </summary>
        public double[] PercentErrors(List<ResistivityMeasurement> data, int layerCount)
        {
            double[] errors = new double[data.Count];
            double computed = 0.0;
            List<double> resistivities = new List<double>();
            List<double> thicknesses = new List<double>();
            for (int i = 0; i < layerCount; i++)
            {
                resistivities.Add(Solution[i]);
                if (i < layerCount - 1)
                {
                    thicknesses.Add(Solution[i + layerCount]);
                }
            }

            for (int j = 0; j < data.Count; j++)
            {
                computed = LayeredSoilModel.ApparentResistivity(data[j].A, data[j].C, resistivities, thicknesses, integrationLimits, quadratureNodes, quadratureWeights);
                errors[j] = (data[j].RhoM - computed) / data[j].RhoM * 100.0;
            }

            return errors;
        }

        /// <summary>
        /// Takes effect on the next residual evaluation.
        /// </summary>
        public void SetUseWeights(bool value)
        {
            useWeights = value;
        }

        public double[] GetSolution()
        {
            return Solution;
        }
    }
}
