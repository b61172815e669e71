/*
 * Names the textures that the library refers to by enum value.
 */
using SharpGL;

namespace XglLibrary.Classes
{
    /// <summary>
    /// Texture names
    /// </summary>
    public enum TextureNames
    {
        Test,
        Axis,
        Xaxe,
        Yaxe,
        Zaxe,
        Leaf
    }
}
