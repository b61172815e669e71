/*
 * Describes a 3D segment between two LLX points, along with the properties its caller passes in.
 * Every constructor except the empty one and the one taking a colour derives the same geometry.
 * Centre is the midpoint, fa the 3D length, fo the plan (XY) length and fn the plan direction from
 * Atan2. The flags fl and fm record whether the plan length or the height difference, as a share
 * of fa, exceeds HFXCalc.CN. These values are computed once, so setting Start or End later does
 * not change them.
 */
using devDept.Geometry;
using System.Drawing;
using System.Numerics;

namespace A
{
	public class JLX
	{
		private LLX start;

		private LLX end;

		private LLX centre;
        public Color ez;
        public double fa;
        public double fb;
        public double fc;
        public string fd;
        public string fe;
        public int ff;
        public int fg;
        public int fh;
        public int XN;
        public int FN;
        public int JN;
        public int EN;
        public int CN;
        public int UN;
        public int RN;
        public bool fi;
        public bool fj;
        public bool fk;
        public bool fl;
        public bool fm;
        public double fn;
        public double fo;
        private Complex fp;
        private System.Collections.Generic.List<float> fq;
        private string fr;

        public LLX Start
		{
			get
			{
				return start;
			}
			set
			{
				start = value;
			}
		}

		public LLX End
		{
			get
			{
				return end;
			}
			set
			{
				end = value;
			}
		}

		public LLX Centre
		{
			get
			{
				return centre;
			}
			set
			{
				centre = value;
			}
		}

		public Complex Value
		{
			get
			{
				return fp;
			}
			set
			{
				fp = value;
			}
		}

		public System.Collections.Generic.List<float> Force
		{
			get
			{
				return fq;
			}
			set
			{
				fq = value;
			}
		}

		public string LabelUnit
		{
			get
			{
				return fr;
			}
			set
			{
				fr = value;
			}
		}

		public JLX()
		{
			Start = new LLX();
			End = new LLX();
			Centre = new LLX();
		}

		public JLX(LLX StartPoint, LLX Endpoint, double PRadius, double DistFromOrig, string Descrip, string PType, int GWidth, int PColour, int Tension, int UnitWeight, int Stag, bool Bold=false, bool Italic=false, bool Strikeout=false, bool Underline=false)
		{
			// O() gives Start and End their own LLX objects, so later changes to the caller's
			// points do not move this segment.
			Start = StartPoint.O();
			End = Endpoint.O();
			Centre = new LLX((StartPoint.X + Endpoint.X) / 2.0, (StartPoint.Y + Endpoint.Y) / 2.0, (StartPoint.Z + Endpoint.Z) / 2.0);
			// Worked case: from (0, 0, 0) to (3, 4, 12), fa = 13, fo = 5 and fn = Atan2(4, 3),
			// about 0.927 radians. fl is then set if 5 / 13 (about 0.385) exceeds HFXCalc.CN, and
			// fm if 12 / 13 does.
			fa = System.Math.Sqrt(System.Math.Pow(((Point2D)StartPoint).X - ((Point2D)Endpoint).X, 2.0) + System.Math.Pow(((Point2D)StartPoint).Y - ((Point2D)Endpoint).Y, 2.0) + System.Math.Pow(StartPoint.Z - Endpoint.Z, 2.0));
			fb = PRadius;
			fc = DistFromOrig;
			fe = Descrip;
			fd = PType;
			fg = GWidth;
			fh = PColour;
			FN = Tension;
			JN = UnitWeight;
			EN = Stag;
			fi = Bold;
			fj = Italic;
			fk = Strikeout;
			// fl is set when the plan length over the full length exceeds HFXCalc.CN. A zero-length
			// segment gives 0/0, which is NaN, so the flag stays false.
			if (System.Math.Sqrt(System.Math.Pow(((Point2D)StartPoint).X - ((Point2D)Endpoint).X, 2.0) + System.Math.Pow(((Point2D)StartPoint).Y - ((Point2D)Endpoint).Y, 2.0)) / fa > HFXCalc.CN)
			{
				fl = true;
			}
			// The same NaN rule as for fl keeps fm false on a zero-length segment.
			if (System.Math.Abs(StartPoint.Z - Endpoint.Z) / fa > HFXCalc.CN)
			{
				fm = true;
			}
			fo = System.Math.Sqrt(System.Math.Pow(((Point2D)StartPoint).X - ((Point2D)Endpoint).X, 2.0) + System.Math.Pow(((Point2D)StartPoint).Y - ((Point2D)Endpoint).Y, 2.0));
			// 0.0 - Y1 + Y2 equals Y2 - Y1, so fn is the direction from Start to End in radians,
			// between -π and π, measured from +X towards +Y.
			fn = System.Math.Atan2(0.0 - ((Point2D)StartPoint).Y + ((Point2D)Endpoint).Y, 0.0 - ((Point2D)StartPoint).X + ((Point2D)Endpoint).X);
		}

		/// <summary>
		/// Takes raw coordinates. Unlike the first constructor, it also stores Span in ff and
		/// Lodtype in UN; fe, fj and fk keep their defaults.
		/// </summary>
		public JLX(double X1, double Y1, double Z1, double X2, double Y2, double Z2, double PRadius, double DistFromOrig, string PType, int GWidth, int PColour, int Tension, int UnitWeight, int Stag, int Lodtype, int Span=0)
		{
			Start = new LLX(X1, Y1, Z1);
			End = new LLX(X2, Y2, Z2);
			Centre = new LLX((X1 + X2) / 2.0, (Y1 + Y2) / 2.0, (Z1 + Z2) / 2.0);
			fa = System.Math.Sqrt(System.Math.Pow(X1 - X2, 2.0) + System.Math.Pow(Y1 - Y2, 2.0) + System.Math.Pow(Z1 - Z2, 2.0));
			fb = PRadius;
			fc = DistFromOrig;
			fd = PType;
			fg = GWidth;
			fh = PColour;
			ff = Span;
			FN = Tension;
			JN = UnitWeight;
			UN = Lodtype;
			EN = Stag;
			fi = false;
			if (System.Math.Sqrt(System.Math.Pow(X1 - X2, 2.0) + System.Math.Pow(Y1 - Y2, 2.0)) / fa > HFXCalc.CN)
			{
				fl = true;
			}
			if (System.Math.Abs(Z1 - Z2) / fa > HFXCalc.CN)
			{
				fm = true;
			}
			fo = System.Math.Sqrt(System.Math.Pow(X1 - X2, 2.0) + System.Math.Pow(Y1 - Y2, 2.0));
			fn = System.Math.Atan2(Y2 - Y1, X2 - X1);
		}

		public JLX(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
		{
			Start = new LLX(X1, Y1, Z1);
			End = new LLX(X2, Y2, Z2);
			Centre = new LLX((X1 + X2) / 2.0, (Y1 + Y2) / 2.0, (Z1 + Z2) / 2.0);
			// The length here comes from FieldGeometry.O instead of the inline formula the other
			// constructors use; the descriptive fields are set to zero, empty or false.
			fa = FieldGeometry.O(X1, Y1, Z1, X2, Y2, Z2);
			fb = 0.0;
			fc = 0.0;
			fd = "";
			fg = 0;
			FN = 0;
			JN = 0;
			EN = 0;
			fi = false;
			fj = false;
			fk = false;
			if (System.Math.Sqrt(System.Math.Pow(X1 - X2, 2.0) + System.Math.Pow(Y1 - Y2, 2.0)) / fa > HFXCalc.CN)
			{
				fl = true;
			}
			if (System.Math.Abs(Z1 - Z2) / fa > HFXCalc.CN)
			{
				fm = true;
			}
			fo = System.Math.Sqrt(System.Math.Pow(X1 - X2, 2.0) + System.Math.Pow(Y1 - Y2, 2.0));
			fn = System.Math.Atan2(Y2 - Y1, X2 - X1);
		}

		/// <summary>
		/// Sets only the endpoints, Centre and fa, and stores the colour in UN rather than fh. fo,
		/// fn, fl and fm keep their defaults of 0 and false.
		/// </summary>
		public JLX(LLX StartPoint, LLX Endpoint, int PColour)
		{
			Start = StartPoint.O();
			End = Endpoint.O();
			Centre = new LLX((StartPoint.X + Endpoint.X) / 2.0, (StartPoint.Y + Endpoint.Y) / 2.0, (StartPoint.Z + Endpoint.Z) / 2.0);
			fa = System.Math.Sqrt(System.Math.Pow(((Point2D)StartPoint).X - ((Point2D)Endpoint).X, 2.0) + System.Math.Pow(((Point2D)StartPoint).Y - ((Point2D)Endpoint).Y, 2.0) + System.Math.Pow(StartPoint.Z - Endpoint.Z, 2.0));
			UN = PColour;
		}

		/// <summary>
		/// The segment's length (fa), as the profiles and force sums read it: GraphForm places a profile
		/// point half a length before the segment's midpoint distance, TW weights directions by it.
		/// </summary>
		public double O => fa;

		/// <summary>
		/// The index (idx) of the conductor the line belongs to: the conductor lines are built with
		/// it as GWidth (BVN.ConductorsToLines/ElementsToLines), and HG picks a conductor's lines by it.
		/// </summary>
		public int C => fg;
	}
}
