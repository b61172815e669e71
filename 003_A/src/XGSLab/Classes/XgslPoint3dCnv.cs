using PRIROBEXLibrary.Classes.Graphics3D;

namespace XGSLab.Classes
{
    /// <summary>Shows a point in the property grid as one line that opens into X, Y, Z.</summary>
    public class XgslPoint3dCnv : Point3DConverter
    {
    }
}
