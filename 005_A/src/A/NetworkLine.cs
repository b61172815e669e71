/*
 * Holds a 2D drawn line with start, end, midpoint and text positions as FLX points, plus its type,
 * description, width, colour and font flags. Each constructor computes Mid once from the given
 * endpoints, so moving Start or End afterwards leaves Mid where it was. The constructors differ in
 * where their points come from: some pass them through EntityHelper.Clone, some build new FLX from
 * coordinates, and one keeps the caller's own objects.
 */
using XGSLabGlobals.Enums;

namespace A
{
	public class NetworkLine
	{
		private FLX start;

		private FLX end;

		private FLX mid;

		private FLX text;
        /// <summary>
        /// Constructor arguments land as follows: eb PType, ec Descrip, ee Bold, ef Italic, eg
        /// Strikeout, eh Underline, ei PColour, ej GWidth.
        /// </summary>
        public string eb;
        public string ec;
        public double ed;
        public bool ee;
        public bool ef;
        public bool eg;
        public bool eh;
        public int ei;
        public int ej;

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

		public FLX Mid
		{
			get
			{
				return mid;
			}
			set
			{
				mid = value;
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

		public NetworkLine()
		{
			Start = new FLX();
			End = new FLX();
			Mid = new FLX();
			Text = new FLX();
		}

		/// <summary>
		/// No text position is given here, so Text stays null. The parameterless and two-point
		/// constructors instead give Text a new FLX at (0, 0).
		/// </summary>
		public NetworkLine(FLX StartPoint, FLX Endpoint, string PType, string Descrip, int GWidth, int PColour, bool Bold = false, bool Italic = false, bool Strikeout = false, bool Underline = false)
		{
			Start = PRIROBEXLibrary.Classes.EntityHelper.Clone(StartPoint);
			End = PRIROBEXLibrary.Classes.EntityHelper.Clone(Endpoint);
			// Mid is the average of the two ends: (0, 0) to (4, 2) gives (2, 1).
			Mid = new FLX((StartPoint.X + Endpoint.X) / 2.0, (StartPoint.Y + Endpoint.Y) / 2.0);
			ei = PColour;
			ej = GWidth;
			eb = PType;
			ec = Descrip;
			ee = Bold;
			ef = Italic;
			eg = Strikeout;
			eh = Underline;
		}

		public NetworkLine(FLX StartPoint, FLX Endpoint, FLX Text, string PType, string Descrip, int GWidth, int PColour, bool Bold = false, bool Italic = false, bool Strikeout = false, bool Underline = false)
		{
			Start = PRIROBEXLibrary.Classes.EntityHelper.Clone(StartPoint);
			End = PRIROBEXLibrary.Classes.EntityHelper.Clone(Endpoint);
			Mid = new FLX((StartPoint.X + Endpoint.X) / 2.0, (StartPoint.Y + Endpoint.Y) / 2.0);
			this.Text = PRIROBEXLibrary.Classes.EntityHelper.Clone(Text);
			ei = PColour;
			ej = GWidth;
			eb = PType;
			ec = Descrip;
			ee = Bold;
			ef = Italic;
			eg = Strikeout;
			eh = Underline;
		}

		public NetworkLine(double StartX, double StartY, double EndX, double EndY, double TextX, double TextY, string PType, string Descrip, int GWidth, int PColour, bool Bold = false, bool Italic = false, bool Strikeout = false, bool Underline = false)
		{
			Start = new FLX(StartX, StartY);
			End = new FLX(EndX, EndY);
			Mid = new FLX((StartX + EndX) / 2.0, (StartY + EndY) / 2.0);
			Text = new FLX(TextX, TextY);
			ei = PColour;
			ej = GWidth;
			eb = PType;
			ec = Descrip;
			ee = Bold;
			ef = Italic;
			eg = Strikeout;
			eh = Underline;
		}

		/// <summary>
		/// As with the first FLX-based overload, Text stays null here.
		/// </summary>
		public NetworkLine(double StartX, double StartY, double EndX, double EndY, string PType, string Descrip, int GWidth, int PColour, bool Bold = false, bool Italic = false, bool Strikeout = false, bool Underline = false)
		{
			Start = new FLX(StartX, StartY);
			End = new FLX(EndX, EndY);
			Mid = new FLX((StartX + EndX) / 2.0, (StartY + EndY) / 2.0);
			ei = PColour;
			ej = GWidth;
			eb = PType;
			ec = Descrip;
			ee = Bold;
			ef = Italic;
			eg = Strikeout;
			eh = Underline;
		}

		public NetworkLine(double StartX, double StartY, double EndX, double EndY, double TextX, double TextY, int GWidth, int PColour)
		{
			Start = new FLX(StartX, StartY);
			End = new FLX(EndX, EndY);
			Mid = new FLX((StartX + EndX) / 2.0, (StartY + EndY) / 2.0);
			Text = new FLX(TextX, TextY);
			ei = PColour;
			ej = GWidth;
			eb = "";
			ec = "";
			ee = false;
			ef = false;
			eg = false;
			eh = false;
		}

		public NetworkLine(FLX StartPoint, FLX Endpoint)
		{
			// This overload keeps the caller's FLX objects themselves, so later edits to them move
			// this line's Start and End, though not Mid.
			Start = StartPoint;
			End = Endpoint;
			Mid = new FLX((StartPoint.X + Endpoint.X) / 2.0, (StartPoint.Y + Endpoint.Y) / 2.0);
			Text = new FLX();
			ei = 0;
			ej = 0;
			eb = "";
			ec = "";
			ee = false;
			ef = false;
			eg = false;
			eh = false;
		}
	}
}
