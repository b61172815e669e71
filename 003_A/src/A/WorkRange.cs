namespace A
{
    /// <summary>A range of work (indices Min..Max, inclusive) handed to a calculation step; Step counts the indices done, Error marks a failed range.</summary>
    public class WorkRange
    {
        public WorkRange(int min, int max, int step, string name)
        {
            Min = min;
            Max = max;
            Step = step;
            Name = name;
        }

        public int Min;
        public int Max;
        public int Step;
        public string Name;
        public bool Error;
    }
}
