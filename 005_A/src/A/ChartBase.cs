/*
 * Holds a large set of strings, most obtained through the owner as ha.O.O(SIX.O(n)), and draws
 * straight 3D segments into three projected views on a Graphics surface. XEX.ProjectToSection
 * turns a 3D point into four screen values, and the drawing code pairs entries 0 with 2, 0 with 3
 * and 1 with 2 as the three views. One static overload draws a segment as solid lines; the other
 * clips it through XEX and draws evenly spaced 2x2 dots, leaving out views for segments XEX
 * reports as hidden. Both add small square markers where two of the segment's coordinate changes
 * are each under 5% of its length, and both report any exception through A.VL.NN. The instance
 * method O(PlotArea, double, double) rescales the shared static fonts to fit a plot area.
 */
using System;
using System.Drawing;
using devDept.Geometry;
using PRIROBEXLibrary.Enums;
using ValvoZa.Classes.Graphic;

namespace A
{
	/// <summary>
	/// The static fonts, numbers and StringFormat are public and shared by every instance, so
	/// replacing one anywhere changes it for all callers.
	/// </summary>
	public class ChartBase
	{
		/// <summary>
		/// Stores the owner before LoadTexts runs, because LoadTexts reads its owner-based strings
		/// through ha. A null owner makes the first ha.O access in LoadTexts throw
		/// NullReferenceException.
		/// </summary>
		public ChartBase(ChartSettings owner)
		{
			this.ha = owner;
			this.LoadTexts();
		}

		/// <summary>
		/// Fills each string field once, and nothing here refreshes them, so later changes that
		/// would alter what ha.O.O returns do not reach these fields. Each value is ha.O.O of
		/// SIX.O(n), SIX.O(n) used directly, or an ha.O.O result with a second SIX.O piece
		/// appended. Some fields share a key: ZN/AE use 9158, WN/NE use 9181, BE/JC use 11302 and
		/// PE/CC use 11371.
		/// </summary>
		private void LoadTexts()
		{
			this.RN = this.ha.O.O(SIX.O(8836));
			this.hs = this.ha.O.O(SIX.O(8859));
			this.hk = this.ha.O.O(SIX.O(8882));
			this.hl = this.ha.O.O(SIX.O(8905));
			this.hq = this.ha.O.O(SIX.O(8928));
			this.hr = this.ha.O.O(SIX.O(8951));
			this.hn = this.ha.O.O(SIX.O(8974));
			this.ho = this.ha.O.O(SIX.O(8997));
			this.hm = this.ha.O.O(SIX.O(9020));
			this.hp = this.ha.O.O(SIX.O(9043));
			this.BN = this.ha.O.O(SIX.O(9066));
			this.PN = this.ha.O.O(SIX.O(9089));
			this.GN = this.ha.O.O(SIX.O(9112));
			this.ON = this.ha.O.O(SIX.O(9135));
			this.ZN = this.ha.O.O(SIX.O(9158));
			this.WN = this.ha.O.O(SIX.O(9181));
			this.KN = this.ha.O.O(SIX.O(9204));
			this.YN = this.ha.O.O(SIX.O(9227));
			this.XU = this.ha.O.O(SIX.O(9250));
			this.FU = this.ha.O.O(SIX.O(9273));
			this.HN = this.ha.O.O(SIX.O(9296));
			this.MN = this.ha.O.O(SIX.O(9319));
			// TN through IX pair the results for keys 9296 and 9319, the same keys as HN and MN,
			// with one suffix per pair (9342, 9355, 9370, 9379, 9394, 9403, 9416). In the last
			// pair the order flips: VX takes 9319 and IX takes 9296.
			this.TN = this.ha.O.O(SIX.O(9296)) + SIX.O(9342);
			this.DN = this.ha.O.O(SIX.O(9319)) + SIX.O(9342);
			this.AX = this.ha.O.O(SIX.O(9296)) + SIX.O(9355);
			this.NX = this.ha.O.O(SIX.O(9319)) + SIX.O(9355);
			this.XX = this.ha.O.O(SIX.O(9296)) + SIX.O(9370);
			this.FX = this.ha.O.O(SIX.O(9319)) + SIX.O(9370);
			this.JX = this.ha.O.O(SIX.O(9296)) + SIX.O(9379);
			this.LX = this.ha.O.O(SIX.O(9319)) + SIX.O(9379);
			this.EX = this.ha.O.O(SIX.O(9296)) + SIX.O(9394);
			this.CX = this.ha.O.O(SIX.O(9319)) + SIX.O(9394);
			this.UX = this.ha.O.O(SIX.O(9296)) + SIX.O(9403);
			this.RX = this.ha.O.O(SIX.O(9319)) + SIX.O(9403);
			this.VX = this.ha.O.O(SIX.O(9319)) + SIX.O(9416);
			this.IX = this.ha.O.O(SIX.O(9296)) + SIX.O(9416);
			this.QX = this.ha.O.O(SIX.O(9429));
			this.BX = this.ha.O.O(SIX.O(9452));
			this.GX = this.ha.O.O(SIX.O(9475));
			this.OX = this.ha.O.O(SIX.O(9498));
			this.PX = this.ha.O.O(SIX.O(9521));
			this.ZX = this.ha.O.O(SIX.O(9544));
			this.SX = this.ha.O.O(SIX.O(9567));
			this.WX = this.ha.O.O(SIX.O(9590));
			this.KX = this.ha.O.O(SIX.O(9613));
			this.YX = this.ha.O.O(SIX.O(9636));
			this.HX = this.ha.O.O(SIX.O(9659));
			this.MX = this.ha.O.O(SIX.O(9682));
			this.TX = this.ha.O.O(SIX.O(9705));
			this.DX = this.ha.O.O(SIX.O(9728));
			this.AF = this.ha.O.O(SIX.O(9751));
			// NF, XF, IF, FF and LF skip the ha.O.O step and use SIX.O directly.
			this.NF = SIX.O(6452);
			this.XF = SIX.O(6459);
			this.IF = SIX.O(9774);
			this.FF = SIX.O(9783);
			// JF ends up holding the same string as FF.
			this.JF = this.FF;
			this.LF = SIX.O(9790);
			this.CF = this.ha.O.O(SIX.O(7331));
			this.UF = this.ha.O.O(SIX.O(7308));
			this.GF = this.ha.O.O(SIX.O(7354));
			this.RF = SIX.O(9801);
			this.VF = SIX.O(9804);
			this.QF = SIX.O(9811);
			this.BF = SIX.O(9828);
			this.PF = SIX.O(9843);
			this.OF = SIX.O(7596);
			this.ZF = SIX.O(9862);
			this.TJ = SIX.O(8372);
			this.PL = SIX.O(7610);
			this.SF = this.ha.O.O(SIX.O(9871));
			this.WF = this.ha.O.O(SIX.O(9894));
			this.KF = this.ha.O.O(SIX.O(9917));
			this.YF = this.ha.O.O(SIX.O(9940));
			this.HF = this.ha.O.O(SIX.O(9963));
			this.TF = this.ha.O.O(SIX.O(9986));
			this.DF = this.ha.O.O(SIX.O(10009));
			this.AJ = this.ha.O.O(SIX.O(10032));
			this.NJ = this.ha.O.O(SIX.O(10055));
			this.XJ = this.ha.O.O(SIX.O(10078));
			this.FJ = this.ha.O.O(SIX.O(10101));
			this.JJ = this.ha.O.O(SIX.O(10124));
			this.LJ = this.ha.O.O(SIX.O(10147));
			this.EJ = this.ha.O.O(SIX.O(10170));
			this.CJ = this.ha.O.O(SIX.O(10193));
			this.UJ = this.ha.O.O(SIX.O(10216));
			this.RJ = this.ha.O.O(SIX.O(10239));
			this.VJ = this.ha.O.O(SIX.O(10262));
			this.IJ = this.ha.O.O(SIX.O(10285));
			this.DJ = this.ha.O.O(SIX.O(10308));
			this.AL = this.ha.O.O(SIX.O(10331));
			this.QJ = SIX.O(10354);
			this.BJ = SIX.O(10371);
			this.PJ = SIX.O(10390);
			this.GJ = SIX.O(10409);
			this.OJ = SIX.O(10428);
			this.ZJ = SIX.O(10449);
			this.SJ = SIX.O(10470);
			this.WJ = SIX.O(10489);
			this.KJ = SIX.O(10510);
			this.YJ = SIX.O(10531);
			this.HJ = SIX.O(10550);
			this.MJ = SIX.O(10571);
			this.NL = SIX.O(10592);
			this.XL = SIX.O(10611);
			this.FL = SIX.O(10632);
			this.JL = SIX.O(10653);
			this.EL = SIX.O(10674);
			this.CL = SIX.O(10697);
			this.UL = SIX.O(10720);
			this.RL = SIX.O(10741);
			this.VL = SIX.O(10764);
			this.IL = SIX.O(10787);
			this.QL = SIX.O(10808);
			this.BL = SIX.O(10831);
			this.GL = this.ha.O.O(SIX.O(10854));
			this.OL = this.ha.O.O(SIX.O(10877));
			this.ZL = this.ha.O.O(SIX.O(10900));
			this.SL = this.ha.O.O(SIX.O(10923));
			this.WL = this.ha.O.O(SIX.O(10946));
			this.KL = this.ha.O.O(SIX.O(10969));
			this.YL = this.ha.O.O(SIX.O(10992));
			this.ML = this.ha.O.O(SIX.O(11015));
			this.TL = this.ha.O.O(SIX.O(11038));
			this.DL = this.ha.O.O(SIX.O(11061));
			this.AE = this.ha.O.O(SIX.O(9158));
			this.NE = this.ha.O.O(SIX.O(9181));
			this.XE = this.ha.O.O(SIX.O(11084));
			this.FE = this.ha.O.O(SIX.O(11107));
			this.JE = this.ha.O.O(SIX.O(11130));
			this.LE = this.ha.O.O(SIX.O(11153));
			this.EE = this.ha.O.O(SIX.O(11176));
			this.CE = this.ha.O.O(SIX.O(11199));
			this.RE = this.ha.O.O(SIX.O(11222));
			this.VE = SIX.O(11245);
			this.IE = this.ha.O.O(SIX.O(11256));
			this.GE = this.ha.O.O(SIX.O(11279));
			this.BE = this.ha.O.O(SIX.O(11302));
			this.QE = this.ha.O.O(SIX.O(11325));
			this.OE = this.ha.O.O(SIX.O(11348));
			this.PE = this.ha.O.O(SIX.O(11371));
			this.ZE = SIX.O(11394);
			this.SE = SIX.O(11403);
			this.WE = this.ha.O.O(SIX.O(11412));
			this.KE = SIX.O(11435);
			this.YE = SIX.O(11444);
			this.HE = this.ha.O.O(SIX.O(11453));
			this.ME = this.ha.O.O(SIX.O(11476));
			this.TE = this.ha.O.O(SIX.O(11499));
			this.DE = this.ha.O.O(SIX.O(11522));
			this.AC = this.ha.O.O(SIX.O(11545));
			this.NC = this.ha.O.O(SIX.O(11568));
			this.XC = this.ha.O.O(SIX.O(11591));
			this.FC = this.ha.O.O(SIX.O(11614));
			this.JC = this.ha.O.O(SIX.O(11302));
			this.CC = this.ha.O.O(SIX.O(11371));
			this.UC = this.ha.O.O(SIX.O(11637));
			// RC through WC append suffixes to the 11660 result, and TC through NU append them to
			// the 11703 result. Most suffixes are the ones used for TN through IX, plus 11683 and
			// 11692. IC and WC are built from the same two pieces.
			this.RC = this.ha.O.O(SIX.O(11660)) + SIX.O(11683);
			this.GC = this.ha.O.O(SIX.O(11660)) + SIX.O(9379);
			this.OC = this.ha.O.O(SIX.O(11660)) + SIX.O(9370);
			this.VC = this.ha.O.O(SIX.O(11660)) + SIX.O(11692);
			this.IC = this.ha.O.O(SIX.O(11660)) + SIX.O(9403);
			this.QC = this.ha.O.O(SIX.O(11660)) + SIX.O(9342);
			this.BC = this.ha.O.O(SIX.O(11660)) + SIX.O(9355);
			this.PC = this.ha.O.O(SIX.O(11660)) + SIX.O(9416);
			this.ZC = this.ha.O.O(SIX.O(11660)) + SIX.O(9394);
			this.WC = this.ha.O.O(SIX.O(11660)) + SIX.O(9403);
			this.TC = this.ha.O.O(SIX.O(11703)) + SIX.O(9379);
			this.DC = this.ha.O.O(SIX.O(11703)) + SIX.O(9370);
			this.KC = this.ha.O.O(SIX.O(11703)) + SIX.O(11692);
			this.YC = this.ha.O.O(SIX.O(11703)) + SIX.O(9403);
			this.HC = this.ha.O.O(SIX.O(11703)) + SIX.O(9342);
			this.MC = this.ha.O.O(SIX.O(11703)) + SIX.O(9355);
			this.AU = this.ha.O.O(SIX.O(11703)) + SIX.O(9394);
			this.NU = this.ha.O.O(SIX.O(11703)) + SIX.O(9403);
			this.JU = SIX.O(11726);
			this.EU = SIX.O(11729);
			this.CU = SIX.O(11732);
			this.UU = this.ha.O.O(SIX.O(11735));
			this.RU = this.ha.O.O(SIX.O(11758));
			this.VU = this.ha.O.O(SIX.O(11781));
			this.IU = this.ha.O.O(SIX.O(11804));
			this.QU = SIX.O(11827);
			this.BU = this.ha.O.O(SIX.O(11840));
			this.PU = this.ha.O.O(SIX.O(7377));
			this.GU = this.ha.O.O(SIX.O(11863));
			this.OU = this.ha.O.O(SIX.O(11886));
			this.WU = this.ha.O.O(SIX.O(11909));
			this.KU = this.ha.O.O(SIX.O(11932));
			this.ZU = this.ha.O.O(SIX.O(11955));
			this.SU = this.ha.O.O(SIX.O(11978));
			this.YU = this.ha.O.O(SIX.O(12001));
			this.MU = SIX.O(12024);
			this.HU = SIX.O(12033);
			this.TU = SIX.O(12040);
			this.NR = SIX.O(12049);
			this.XR = SIX.O(12058);
			this.FR = SIX.O(12061);
			this.JR = SIX.O(12082);
			this.ER = SIX.O(12103);
			this.CR = SIX.O(12124);
			this.UR = SIX.O(12137);
			this.RR = SIX.O(12140);
			this.VR = SIX.O(12155);
			this.DU = SIX.O(7699);
			this.AR = SIX.O(12170);
			this.IR = this.ha.O.O(SIX.O(12185));
			this.VN = this.ha.O.O(SIX.O(12208));
			this.IN = this.ha.O.O(SIX.O(12231));
			this.QN = this.ha.O.O(SIX.O(12254));
			// ht takes the owner's Units as they are at construction; this class does not read
			// ha.Units again.
			this.ht = this.ha.Units;
		}

		/// <summary>
		/// Draws the segment as solid lines in the three views, then adds axis markers at its
		/// start. limitSideViews only decides whether the second and third lines are drawn.
		/// </summary>
		public static void O(Pen pen, SolidBrush brush, bool limitSideViews, JLX conductor, VolumeVisualization visualization, double scale, PlotArea area, Graphics graphics, double tolerance)
		{
			LLX first = conductor.Start.O();
			LLX last = conductor.End.O();
			// Rebuilds the segment from converted end points and passes its other properties
			// through, with an empty string and four false flags. Every later step reads copy's
			// Start and End.
			JLX copy = new JLX(first, last, conductor.fb, conductor.fc, "", conductor.fd, conductor.fg, conductor.fh, conductor.FN, conductor.JN, conductor.EN, false, false, false, false);
			try
			{
				// Each result has at least four entries: 0 and 1 are used as horizontal pixel
				// positions and 2 and 3 as vertical ones. Math.Round(x, 0) rounds halves to even,
				// so 2.5 becomes 2 and 3.5 becomes 4.
				double[] start = XEX.ProjectToSection(copy.Start, visualization, scale, area);
				double[] end = XEX.ProjectToSection(copy.End, visualization, scale, area);
				graphics.DrawLine(pen, (int)Math.Round(start[0], 0), (int)Math.Round(start[2], 0), (int)Math.Round(end[0], 0), (int)Math.Round(end[2], 0));
				// The second and third views are skipped only when limitSideViews is set and the
				// mean Z of the end points is below 0. For example, Z values of -2 and 1 give
				// -0.5, so only the first view gets a line.
				if (!limitSideViews || (first.Z + last.Z) / 2d >= 0d)
				{
					graphics.DrawLine(pen, (int)Math.Round(start[0], 0), (int)Math.Round(start[3], 0), (int)Math.Round(end[0], 0), (int)Math.Round(end[3], 0));
					graphics.DrawLine(pen, (int)Math.Round(start[1], 0), (int)Math.Round(start[2], 0), (int)Math.Round(end[1], 0), (int)Math.Round(end[2], 0));
				}
				Point2D startPlan = copy.Start;
				Point2D endPlan = copy.End;
				// The differences below are divided by this value. If FieldGeometry.O gives 0, the
				// quotients are NaN or infinity, every test is false and no marker is drawn.
				double length = FieldGeometry.O(startPlan.X, startPlan.Y, copy.Start.Z, endPlan.X, endPlan.Y, copy.End.Z);
				// When X and Y each change by less than 5% of the length, a 4x4 square centred on
				// the start goes into the first view. For (0,0,0) to (0.1,0,10), taking the length
				// as about 10, the ratios are 0.01 and 0, so the square is drawn; Z changes by
				// about 1.0 of the length, so neither test below passes.
				if (Math.Abs(startPlan.X - endPlan.X) / length < 0.05 && Math.Abs(startPlan.Y - endPlan.Y) / length < 0.05)
				{
					graphics.FillRectangle(brush, (int)Math.Round(start[0], 0) - 2, (int)Math.Round(start[2], 0) - 2, 4, 4);
				}
				// When X and Z barely change, a 2x2 square is drawn at the start in the second
				// view.
				if (Math.Abs(startPlan.X - endPlan.X) / length < 0.05 && Math.Abs(copy.Start.Z - copy.End.Z) / length < 0.05)
				{
					graphics.FillRectangle(brush, (int)Math.Round(start[0], 0) - 1, (int)Math.Round(start[3], 0) - 1, 2, 2);
				}
				// When Y and Z barely change, a 2x2 square goes into the third view. Unlike the
				// lines above, these markers do not depend on limitSideViews.
				if (Math.Abs(startPlan.Y - endPlan.Y) / length < 0.05 && Math.Abs(copy.Start.Z - copy.End.Z) / length < 0.05)
				{
					graphics.FillRectangle(brush, (int)Math.Round(start[1], 0) - 1, (int)Math.Round(start[2], 0) - 1, 2, 2);
				}
			}
			catch (Exception ex)
			{
				// Any failure in projection or drawing is logged as the SIX.O(12277) text followed
				// by the exception message. Lines already drawn stay, and the method returns
				// normally.
				A.VL.NN(SIX.O(12277) + ex.Message);
			}
		}

		/// <summary>
		/// Draws the clipped segment as dots spaced by step along clipped.fa, then adds axis
		/// markers if the segment is not hidden.
		/// </summary>
		public static void O(SolidBrush brush, bool limitSideViews, JLX conductor, VolumeVisualization visualization, double scale, PlotArea area, Graphics graphics, double step, double tolerance)
		{
			// Created before the try block so the marker code after the loop can read it. It holds
			// zeros until the loop projects a point.
			double[] point = new double[4];
			LLX first = conductor.Start.O();
			LLX last = conductor.End.O();
			JLX clipped = new JLX(first, last, conductor.fb, conductor.fc, "", conductor.fd, conductor.fg, conductor.fh, conductor.FN, conductor.JN, conductor.EN, false, false, false, false);
			try
			{
				// Clipping uses XEX.O, or XEX.AN when limitSideViews is set. The result replaces
				// clipped, and every later point comes from it.
				if (!limitSideViews)
				{
					clipped = XEX.O(clipped, visualization);
				}
				else
				{
					clipped = XEX.AN(clipped, visualization);
				}
				Point2D startPlan = clipped.Start;
				Point2D endPlan = clipped.End;
				bool hidden;
				// hidden is computed from the clipped end points. Without limitSideViews it uses
				// XEX.O with the whole visualization; otherwise XEX.IN receives the xd1..zd2
				// values one by one. Both calls use tolerance.
				if (!limitSideViews)
				{
					hidden = XEX.O(visualization, startPlan.X, startPlan.Y, clipped.Start.Z, tolerance, true, endPlan.X, endPlan.Y, clipped.End.Z);
				}
				else
				{
					hidden = XEX.IN(visualization.xd1, visualization.yd1, visualization.zd1, visualization.xd2, visualization.yd2, visualization.zd2, tolerance, startPlan.X, startPlan.Y, clipped.Start.Z, true, endPlan.X, endPlan.Y, clipped.End.Z);
				}
				// count is trunc(fa / step), and the loop makes count + 1 evenly spaced dots with
				// both ends included. With fa 10 and step 3, count is 3 and the ratios are 0, 1/3,
				// 2/3 and 1. With fa 2 and step 3, count is 0 and only the start gets a dot.
				int count = (int)Math.Truncate(clipped.fa / step);
				// No dots are drawn when fa is 0 or negative.
				if (clipped.fa > 0d)
				{
					for (int index = 0; index <= count; index++)
					{
						// Avoids dividing by zero when count is 0, placing the single dot at the
						// start.
						double ratio = count > 0 ? (double)index / count : 0d;
						point = XEX.ProjectToSection(new LLX(startPlan.X + (endPlan.X - startPlan.X) * ratio, startPlan.Y + (endPlan.Y - startPlan.Y) * ratio, clipped.Start.Z + (clipped.End.Z - clipped.Start.Z) * ratio), visualization, scale, area);
						// The non-short-circuit | means the first view is dotted when the segment
						// is not hidden, and always when limitSideViews is set, even if it is
						// hidden.
						if (!hidden | limitSideViews)
						{
							graphics.FillRectangle(brush, (int)Math.Round(point[0], 0) - 1, (int)Math.Round(point[2], 0) - 1, 2, 2);
						}
						// The other two views need the segment to be visible, and with
						// limitSideViews also a mean Z of at least 0. That mean uses first and
						// last, the end points before clipping.
						if (!hidden && (!limitSideViews || (first.Z + last.Z) / 2d >= 0d))
						{
							graphics.FillRectangle(brush, (int)Math.Round(point[0], 0) - 1, (int)Math.Round(point[3], 0) - 1, 2, 2);
							graphics.FillRectangle(brush, (int)Math.Round(point[1], 0) - 1, (int)Math.Round(point[2], 0) - 1, 2, 2);
						}
					}
				}
				// Markers are placed at point, the last position the loop projected: the clipped
				// end when count > 0, or the start when count is 0.
				if (!hidden)
				{
					double length = FieldGeometry.O(startPlan.X, startPlan.Y, clipped.Start.Z, endPlan.X, endPlan.Y, clipped.End.Z);
					if (Math.Abs(startPlan.X - endPlan.X) / length < 0.05 && Math.Abs(startPlan.Y - endPlan.Y) / length < 0.05)
					{
						graphics.FillRectangle(brush, (int)Math.Round(point[0], 0) - 2, (int)Math.Round(point[2], 0) - 2, 4, 4);
					}
					if (Math.Abs(startPlan.X - endPlan.X) / length < 0.05 && Math.Abs(clipped.Start.Z - clipped.End.Z) / length < 0.05)
					{
						graphics.FillRectangle(brush, (int)Math.Round(point[0], 0) - 1, (int)Math.Round(point[3], 0) - 1, 2, 2);
					}
					if (Math.Abs(startPlan.Y - endPlan.Y) / length < 0.05 && Math.Abs(clipped.Start.Z - clipped.End.Z) / length < 0.05)
					{
						graphics.FillRectangle(brush, (int)Math.Round(point[1], 0) - 1, (int)Math.Round(point[2], 0) - 1, 2, 2);
					}
				}
			}
			catch (Exception ex)
			{
				// Reports failures as the line drawer does; dots already drawn stay.
				A.VL.NN(SIX.O(12277) + ex.Message);
			}
		}

		/// <summary>
		/// Returns the scale factor for the caller's own sizing. Only the static fonts hh, hi, hj
		/// and hd are replaced; he, hf and the instance fonts hb and hc keep their sizes.
		/// </summary>
		public double O(PlotArea area, double width, double height)
		{
			// Taking the smaller ratio keeps width * factor within area.NN and height * factor
			// within area.XN. With NN 800, width 1000, XN 600 and height 500, the ratios are 0.8
			// and 1.2, so the factor is 0.8. If width is 0 and NN is positive, that ratio is
			// infinity and the height ratio decides.
			double factor = Math.Min(area.NN / width, area.XN / height);
			// These are static, so every instance sees the new fonts. Sizes are cut to whole
			// points: at 0.8 they are 12, 10, 10 and 8. At factor 1 they are 16/13/13/11, not the
			// 14/12/12/11 set at startup. Font rejects a size of 0, so each size is kept at 1 or
			// more, as when a factor below 1/11 would give hd size 0.
			hh = new Font(SIX.O(2970), Math.Max(1, (int)(16d * factor)));
			hi = new Font(SIX.O(2970), Math.Max(1, (int)(13d * factor)));
			hj = new Font(SIX.O(12294), Math.Max(1, (int)(13d * factor)));
			hd = new Font(SIX.O(2970), Math.Max(1, (int)(11d * factor)));
			return factor;
		}

		/// <summary>
		/// The owner passed to the constructor; LoadTexts reads every owner-based string through
		/// it.
		/// </summary>
		protected ChartSettings ha;

		protected string hk;

		protected string hl;

		protected string hm;

		protected string hn;

		protected string ho;

		protected string hp;

		protected string hq;

		protected string hr;

		protected string hs;

		/// <summary>
		/// gu through gz are public, static and writable, so a change made anywhere applies to
		/// every user of ChartBase.
		/// </summary>
		public static int gu = 10;

		public static int gv = 80;

		public static int gw = 180;

		public static int gx = 180;

		public static int gy = 2000;

		public static double gz = 0.001;

		/// <summary>
		/// hd, hh, hi and hj keep these startup sizes only until O(PlotArea, ...) replaces them; he
		/// and hf stay at 13 points.
		/// </summary>
		public static Font hd = new Font(SIX.O(2970), 11f);

		public static Font he = new Font(SIX.O(12319), 13f);

		public static Font hf = new Font(SIX.O(12319), 13f, FontStyle.Bold);

		/// <summary>
		/// A single StringFormat with default settings, shared by every caller, so any change to it
		/// is seen everywhere.
		/// </summary>
		public static StringFormat hg = new StringFormat();

		public static Font hh = new Font(SIX.O(2970), 14f);

		public static Font hi = new Font(SIX.O(2970), 12f);

		public static Font hj = new Font(SIX.O(12294), 12f);

		/// <summary>
		/// Each instance gets its own fonts here, and O does not rescale them.
		/// </summary>
		protected Font hb = new Font(SIX.O(12294), 12f);

		protected Font hc = new Font(SIX.O(12294), 18f);

		protected string RN;

		protected string VN;

		protected string IN;

		protected string QN;

		protected string BN;

		protected string PN;

		protected string GN;

		protected string ON;

		protected string ZN;

		protected string WN;

		protected string KN;

		protected string YN;

		protected string HN;

		protected string MN;

		protected string TN;

		protected string DN;

		protected string AX;

		protected string NX;

		protected string XX;

		protected string FX;

		protected string JX;

		protected string LX;

		protected string EX;

		protected string CX;

		protected string UX;

		protected string RX;

		protected string VX;

		protected string IX;

		protected string QX;

		protected string BX;

		protected string PX;

		protected string GX;

		protected string OX;

		protected string ZX;

		protected string SX;

		protected string WX;

		protected string KX;

		protected string YX;

		protected string HX;

		protected string MX;

		protected string TX;

		protected string DX;

		protected string AF;

		protected string NF;

		protected string XF;

		protected string FF;

		protected string JF;

		protected string LF;

		protected string CF;

		protected string UF;

		protected string RF;

		protected string VF;

		protected string IF;

		protected string QF;

		protected string BF;

		protected string PF;

		protected string GF;

		protected string OF;

		protected string ZF;

		/// <summary>
		/// SF, WF, HF, AJ and FJ are public while most strings around them are protected, so code
		/// outside the class can read or overwrite them.
		/// </summary>
		public string SF;

		public string WF;

		protected string KF;

		protected string YF;

		public string HF;

		protected string TF;

		protected string DF;

		public string AJ;

		protected string NJ;

		protected string XJ;

		public string FJ;

		protected string JJ;

		protected string LJ;

		protected string EJ;

		protected string CJ;

		protected string UJ;

		protected string RJ;

		protected string VJ;

		protected string IJ;

		/// <summary>
		/// QJ through PL are public. Most come straight from SIX.O, while DJ and AL go through
		/// ha.O.O.
		/// </summary>
		public string QJ;

		public string BJ;

		public string PJ;

		public string GJ;

		public string OJ;

		public string ZJ;

		public string SJ;

		public string WJ;

		public string KJ;

		public string YJ;

		public string HJ;

		public string MJ;

		public string TJ;

		public string DJ;

		public string AL;

		public string NL;

		public string XL;

		public string FL;

		public string JL;

		public string EL;

		public string CL;

		public string UL;

		public string RL;

		public string VL;

		public string IL;

		public string QL;

		public string BL;

		public string PL;

		protected string GL;

		protected string OL;

		protected string ZL;

		protected string SL;

		protected string WL;

		protected string KL;

		protected string YL;

		protected string ML;

		protected string TL;

		protected string DL;

		protected string AE;

		protected string NE;

		protected string XE;

		protected string FE;

		protected string JE;

		protected string LE;

		protected string EE;

		protected string CE;

		protected string RE;

		protected string VE;

		protected string IE;

		protected string QE;

		protected string BE;

		protected string PE;

		protected string GE;

		protected string OE;

		protected string ZE;

		protected string SE;

		protected string WE;

		protected string KE;

		protected string YE;

		protected string HE;

		protected string ME;

		protected string TE;

		protected string DE;

		protected string AC;

		protected string NC;

		protected string XC;

		protected string FC;

		protected string JC;

		protected string CC;

		protected string UC;

		protected string RC;

		protected string VC;

		protected string IC;

		protected string QC;

		protected string BC;

		protected string PC;

		protected string GC;

		protected string OC;

		protected string ZC;

		protected string WC;

		protected string KC;

		protected string YC;

		protected string HC;

		protected string MC;

		protected string TC;

		protected string DC;

		protected string AU;

		protected string NU;

		protected string XU;

		protected string FU;

		protected string JU;

		protected string EU;

		protected string CU;

		protected string UU;

		protected string RU;

		protected string VU;

		protected string IU;

		protected string QU;

		protected string BU;

		protected string PU;

		protected string GU;

		protected string OU;

		protected string ZU;

		protected string SU;

		protected string WU;

		protected string KU;

		protected string YU;

		protected string HU;

		protected string MU;

		protected string TU;

		protected string DU;

		protected string AR;

		protected string NR;

		protected string XR;

		protected string FR;

		protected string JR;

		protected string ER;

		protected string CR;

		protected string UR;

		protected string RR;

		protected string VR;

		protected string IR;

		/// <summary>
		/// Set from ha.Units at construction and not refreshed afterwards.
		/// </summary>
		protected ProjectUnits ht;

		/// <summary>
		/// The font of the distribution text boxes' lines (XEX.ZoneOutlines draws them with he); BVN.NetsChains measures
		/// a box's lines with it to size the box.
		/// </summary>
		public static Font XN => he;
	}
}
