/*
 * Holds a single integer Point position, which starts at (0,0).
 */
using System.Drawing;

namespace XglLibrary.Classes.General
{
    public class XglHoverInfos
    {
        public Point Position { get; set; }

        public XglHoverInfos()
        {
        }
    }
}
