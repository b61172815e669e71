/*
 * Point3D subclass whose O() returns a new LLX with the same coordinates.
 */
using devDept.Geometry;

namespace A
{
	public class LLX : Point3D
	{
		public LLX()
		{
		}

		public LLX(double x, double y, double z) : base(x, y, z)
		{
		}

		public LLX O()
		{
			return new LLX(base.X, base.Y, base.Z);
		}
	}
}
