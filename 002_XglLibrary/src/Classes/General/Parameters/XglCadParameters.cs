/*
 * Holds one on/off flag, which the empty constructor leaves false.
 */
namespace XglLibrary.Classes.General.Parameters
{
    public class XglCadParameters
    {
        public bool Enabled { get; set; }

        public XglCadParameters()
        {
        }
    }
}
