// Stand-in for devDept Eyeshot (devDept): the work unit the control runs (here on the caller's thread).
using System;

namespace devDept
{
    public class WorkCompletedEventArgs : EventArgs
    {
        public WorkCompletedEventArgs(WorkUnit workUnit) { WorkUnit = workUnit; }
        public WorkUnit WorkUnit { get; }
    }

    /// <summary>A job the control runs (here synchronously on the caller's thread).</summary>
    public abstract class WorkUnit
    {
        public delegate void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);
        public delegate void WorkCompletedEventHandler(object sender, WorkCompletedEventArgs e);
        public delegate void WorkCancelledEventHandler(object sender, EventArgs e);
        public delegate void WorkFailedEventHandler(object sender, WorkFailedEventArgs e);

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(int progress, string text) { Progress = progress; Text = text; }
            public int Progress { get; }
            public string Text { get; }
        }
        public class WorkFailedEventArgs : EventArgs
        {
            public WorkFailedEventArgs(WorkUnit workUnit, Exception error) { WorkUnit = workUnit; Error = error; }
            public WorkUnit WorkUnit { get; }
            public Exception Error { get; }
        }

        public bool Cancelled { get; protected set; }
        public bool Failed { get; protected set; }
        public Exception Error { get; protected set; }
        public event ProgressChangedEventHandler ProgressChanged;
        public event WorkCompletedEventHandler WorkCompleted;

        /// <summary>The job itself.</summary>
        protected abstract void Work();

        /// <summary>Runs the job now on the caller's thread, raising ProgressChanged and WorkCompleted.</summary>
        public virtual void DoWork()
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            try { Work(); }
            catch (Exception ex) { Failed = true; Error = ex; throw; }
            finally { ExecutionTime = watch.ElapsedMilliseconds; }
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, null));
            WorkCompleted?.Invoke(this, new WorkCompletedEventArgs(this));
        }
        /// <summary>Milliseconds the last run took.</summary>
        public long ExecutionTime { get; private set; }
        public virtual void WorkCompletedCallback(Eyeshot.Control.Workspace workspace) { }
    }
}
