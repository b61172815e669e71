namespace A
{
    /// <summary>Two values kept together: First and Second.</summary>
    public class Pair<TFirst, TSecond>
    {
        public TFirst First { get; set; }

        public TSecond Second { get; set; }
    }
}
