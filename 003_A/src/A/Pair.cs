namespace A
{
    /// <summary>Two values kept together: First and Second.</summary>
    public class Pair<TFirst, TSecond>
    {
        public TFirst First { get; set; }

        public TSecond Second { get; set; }

        /// <summary>Keeps the two values given (IY's two conductor groups).</summary>
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }
    }
}
