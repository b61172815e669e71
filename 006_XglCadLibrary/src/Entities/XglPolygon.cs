using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace XglCadLibrary.Entities
{
    /// <summary>
    /// A closed path of the drawing; the draw box's copy command tells it from other entities.
    /// </summary>
    public class XglPolygon : LinearPath
    {
        public XglPolygon(params Point3D[] vertices) : base(vertices)
        {
        }
    }

    /// <summary>
    /// An entity drawn as part of another one; a loaded drawing leaves such entities out, since
    /// their owners bring them.
    /// </summary>
    public interface XglSubEntity
    {
    }
}
