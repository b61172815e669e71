using System.ComponentModel;

namespace PRIROBEXLibrary.Classes.Graphics3D
{
    public class Point3DConverter : ExpandableObjectConverter
    {
    }
}
