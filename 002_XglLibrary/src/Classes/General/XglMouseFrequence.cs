/*
 * Holds an hour, minute and second together with a count, all plain integers that the constructor
 * stores without checking ranges.
 */
namespace XglLibrary.Classes.General
{
    public class XglMouseFrequence
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }
        public int Count { get; set; }

        public XglMouseFrequence()
        {
        }

        public XglMouseFrequence(int h, int m, int s, int c)
        {
            Hour = h;
            Minute = m;
            Second = s;
            Count = c;
        }
    }
}
