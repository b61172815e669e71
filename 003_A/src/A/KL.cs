using System;

namespace A
{
    /// <summary>Progress of a long job: the position reached out of Max, with a text.</summary>
    public class TL : EventArgs
    {
        public TL(int max, int position, string text)
        {
            Max = max;
            Position = position;
            Text = text;
        }

        public int Max { get; }

        public int Position { get; }

        public string Text { get; }
    }

    public delegate void WL(object sender, TL e);

    /// <summary>
    /// Base of the long jobs (calculations, meshing, CAD work): keeps their progress and raises
    /// O each time it moves.
    /// </summary>
    public class KL
    {
        private int max;
        private int position;
        private string text = "";

        /// <summary>Raised whenever the progress changes.</summary>
        public WL O;

        /// <summary>Sets the progress: position out of max, with a text.</summary>
        protected void XN(int max, int position, string text)
        {
            this.max = max;
            this.position = position;
            this.text = text;
            Raise();
        }

        /// <summary>Moves the progress on by the given number of steps.</summary>
        protected void FN(int steps)
        {
            this.position += steps;
            Raise();
        }

        /// <summary>Marks the job as finished.</summary>
        protected void XN()
        {
            this.position = this.max;
            Raise();
        }

        /// <summary>
        /// Starts a fresh job of the given number of steps (position 0, no text): the one-number form
        /// of XN(max, position, text). HG calls XN(1) before and after its jobs, and DJX right before
        /// it sets its own count.
        /// </summary>
        protected void XN(int max)
        {
            XN(max, 0, "");
        }

        private void Raise()
        {
            O?.Invoke(this, new TL(this.max, this.position, this.text));
        }
    }
}
