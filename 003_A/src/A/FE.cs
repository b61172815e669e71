using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace A
{
    /// <summary>Work done on one range of a calculation (PIN, UYN, TMN workers).</summary>
    public delegate void NE(WorkRange range);

    /// <summary>Progress notice of an FE batch.</summary>
    public delegate void XE(object sender, EventArgs e);

    /// <summary>
    /// Runs a calculation in parallel: O(ref ranges, ...) splits an index span into one WorkRange
    /// per worker, O() resets the batch and gives the worker count, O(work, range) starts a range,
    /// and O(BackgroundWorker) waits for all of them, raising AN as the ranges advance. XN is the
    /// number of indices done (the sum of the ranges' Step), NN tells that a range failed (Error).
    /// </summary>
    public class FE
    {
        private readonly int workers;
        private readonly List<Task> tasks = new List<Task>();
        private readonly List<WorkRange> started = new List<WorkRange>();

        public event XE AN;

        /// <summary>The settings passed name no worker count, so one worker runs per processor.</summary>
        public FE(object settings)
        {
            workers = Math.Max(1, Environment.ProcessorCount);
        }

        public int XN
        {
            get { lock (started) return started.Sum(range => range.Step); }
        }

        public bool NN
        {
            get { lock (started) return started.Any(range => range.Error); }
        }

        /// <summary>Splits the indices 1..count.</summary>
        public void O(ref WorkRange[] ranges, int count)
        {
            O(ref ranges, 1, count, false);
        }

        /// <summary>
        /// Splits the indices first..last (inclusive) into at most one range per worker, in order.
        /// Every caller passes false as the last argument; no other mode is known.
        /// </summary>
        public void O(ref WorkRange[] ranges, int first, int last, bool mode)
        {
            int total = last - first + 1;
            int count = Math.Max(1, Math.Min(workers, total));
            ranges = new WorkRange[total > 0 ? count : 0];
            int start = first;
            for (int i = 0; i < ranges.Length; i++)
            {
                int size = total / count + (i < total % count ? 1 : 0);
                ranges[i] = new WorkRange(start, start + size - 1, 0, "Range " + (i + 1));
                start += size;
            }
        }

        /// <summary>Clears the ranges of an earlier run; returns the number of workers.</summary>
        public int O()
        {
            lock (started)
            {
                tasks.Clear();
                started.Clear();
            }
            return workers;
        }

        /// <summary>Starts the work on one range; a failure marks the range's Error.</summary>
        public void O(NE work, WorkRange range)
        {
            lock (started)
            {
                started.Add(range);
                tasks.Add(Task.Run(() =>
                {
                    try
                    {
                        work(range);
                    }
                    catch (Exception)
                    {
                        range.Error = true;
                    }
                }));
            }
        }

        /// <summary>Waits for every started range, raising AN while they run and once at the end.</summary>
        public void O(BackgroundWorker worker)
        {
            Task[] all;
            lock (started) all = tasks.ToArray();
            while (!Task.WaitAll(all, 250))
                AN?.Invoke(this, EventArgs.Empty);
            AN?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The program's build, release and revision numbers (ZZ's logo click shows them). Which
        /// version parts they are is not shown.
        /// </summary>
        public static void O(out int build, out int release, out int revision)
        {
            throw new NotSupportedException("FE.O(out, out, out): which version parts are the build, release and revision is in no file.");
        }
    }
}
