using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XGSLabData;

namespace A
{
    /// <summary>
    /// Drawing helpers. Points and entities are kept in metres; with the flag set they are shown
    /// in feet: FN converts a stored point for the drawing, CN a drawn point back to metres, UN a
    /// point or an entity for the drawing.
    /// </summary>
    public static partial class YSN
    {
        public static Point3D FN(Point3D point, bool toFeet)
        {
            return new Point3D(UnitConverter.MetersToFeet(point.X, !toFeet), UnitConverter.MetersToFeet(point.Y, !toFeet), UnitConverter.MetersToFeet(point.Z, !toFeet));
        }

        public static Point3D CN(Point3D point, bool fromFeet)
        {
            return new Point3D(UnitConverter.FeetToMeters(point.X, !fromFeet), UnitConverter.FeetToMeters(point.Y, !fromFeet), UnitConverter.FeetToMeters(point.Z, !fromFeet));
        }

        public static Point3D UN(Point3D point, bool toFeet)
        {
            return FN(point, toFeet);
        }

        /// <summary>Scales the entity itself (about the origin) and returns it.</summary>
        public static T UN<T>(T entity, bool toFeet) where T : Entity
        {
            if (toFeet)
                entity.Scale(Point3D.Origin, UnitConverter.MetersToFeet(1.0, false));
            return entity;
        }
    }
}
