/*
 * Point3D carrying an ID, a name and a soil flag; the constructor puts the longitude in X and the
 * latitude in Y, with Z fixed at 0.
 */
using devDept.Geometry;

namespace A
{
	public class SoilZonePoint : Point3D
	{
		private int id;

		private string fs;

		private bool ft;

		public int ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public string Name
		{
			get
			{
				return fs;
			}
			set
			{
				fs = value;
			}
		}

		public bool Soil
		{
			get
			{
				return ft;
			}
			set
			{
				ft = value;
			}
		}

		public SoilZonePoint(int ID, string Name, double Longitude, double Latitude, bool Soil) : base(Longitude, Latitude, 0.0)
		{
			this.ID = ID;
			this.Name = Name;
			this.Soil = Soil;
		}
	}
}
