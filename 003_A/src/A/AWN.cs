using System;

namespace A
{
    /// <summary>
    /// One calculation offered for selection: its name, whether it is chosen, whether its results
    /// exist (a flag text, replaced by the translated text when shown) and its date.
    /// </summary>
    public class AWN
    {
        public string Name { get; set; }

        public bool Selected { get; set; }

        public string CalcExists { get; set; }

        public DateTime Date { get; set; }
    }
}
