/*
 * Holds a 2D drawn item with a start, two end points, a centre and a text position as FLX points.
 * It also carries a text angle, diameter, cell group and colour, and style settings. The full
 * constructor passes each point through EntityHelper.Clone and records every other argument in a
 * field; it does not set Item or FN.
 */
using XGSLabGlobals.Enums;

namespace A
{
	public class XLX
	{
		private FLX start;

		private FLX end;

		private FLX end2;

		private FLX centre;

		private FLX text;
        /// <summary>
        /// Constructor mapping: ek TextAngle, el PType, em Descrip, en Bold, eo Italic, ep
        /// Strikeout, eq Diameter, er BoldTxt, es LocalWidth, et GWidth, eu PColour, ev CellGroup,
        /// ew CellColour.
        /// </summary>
        public double ek;
        public string el;
        public string em;
        public bool en;
        public bool eo;
        public bool ep;
        public double eq;
        public int er;
        public int es;
        public int et;
        public int eu;
        public CellClass ev;
        public int ew;

        /// <summary>
        /// Receives LocalColour.
        /// </summary>
        public int JN;

        /// <summary>
        /// ex holds DrawText and ey holds Underline, so the font flags do not share one run of
        /// names.
        /// </summary>
        public bool ex;
        public bool ey;

        public FLX Start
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

		public FLX End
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

		public FLX End2
		{
			get
			{
				return end2;
			}
			set
			{
				end2 = value;
			}
		}

		public FLX Centre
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

		public FLX Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		/// <summary>
		/// Every point gets a new FLX at (0, 0), so none of the point properties starts out null.
		/// </summary>
		public XLX()
		{
			Start = new FLX();
			End = new FLX();
			End2 = new FLX();
			Centre = new FLX();
			Text = new FLX();
		}

		public XLX(FLX StartPoint, FLX Endpoint, FLX Endpoint2, FLX Centre, FLX Text, double TextAngle, string PType, string Descrip, int GWidth, int PColour, CellClass CellGroup, int CellColour, double Diameter, bool DrawText, int BoldTxt = 0, int LocalWidth = 0, int LocalColour = 0, bool Bold = false, bool Italic = false, bool Strikeout = false, bool Underline = false)
		{
			Start = PRIROBEXLibrary.Classes.EntityHelper.Clone(StartPoint);
			End = PRIROBEXLibrary.Classes.EntityHelper.Clone(Endpoint);
			End2 = PRIROBEXLibrary.Classes.EntityHelper.Clone(Endpoint2);
			this.Centre = PRIROBEXLibrary.Classes.EntityHelper.Clone(Centre);
			this.Text = PRIROBEXLibrary.Classes.EntityHelper.Clone(Text);
			ek = TextAngle;
			et = GWidth;
			eu = PColour;
			ev = CellGroup;
			ew = CellColour;
			this.JN = LocalColour;
			eq = Diameter;
			er = BoldTxt;
			es = LocalWidth;
			el = PType;
			em = Descrip;
			en = Bold;
			eo = Italic;
			ep = Strikeout;
			ex = DrawText;
			ey = Underline;
		}

        /// <summary>The bus or cell the record draws (BVN.ColourCategories matches it with IApplication.ps' IDBus/IDCell) and whether its device has triggered.</summary>
        public int Item;
        public bool FN;
	}
}
