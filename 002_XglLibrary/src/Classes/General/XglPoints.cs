/*
 * Holds three vertices and joins their string forms with short labels.
 */
namespace XglLibrary.Classes.General
{
    public class XglPoints
    {
        public XglVertex DrawCenter { get; set; }
        public XglVertex ScrCenter { get; set; }
        public XglVertex MousePos { get; set; }

        public XglPoints()
        {
        }

        /// <summary>
        /// Throws a NullReferenceException if any of the three vertices is still null.
        /// </summary>
        public override string ToString()
        {
            return "Dc: " + DrawCenter.ToString() + "Sc: " + ScrCenter.ToString() + "Mp: " + MousePos.ToString();
        }
    }
}
