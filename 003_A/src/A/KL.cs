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

        // epn6:
        /// <summary>
        /// A progress step taking one number, which the element builder (HG) calls as XN(1) at the start
        /// and end of its jobs and DJX before it sets its position (FN(1) is the step, so this is another
        /// member). What it changes is in no file.
        /// </summary>
        protected void XN(int value)
        {
            throw new NotSupportedException("KL.XN(int): the progress member HG and DJX call as XN(1) is in no file");
        }

        private void Raise()
        {
            O?.Invoke(this, new TL(this.max, this.position, this.text));
        }
    }
}
