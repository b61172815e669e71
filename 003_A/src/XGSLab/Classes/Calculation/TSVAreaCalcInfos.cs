/*
 * Keeps a stored area result, a grid of complex values with per-point coordinates and zone ids,
 * and rebuilds the project's FD_AC_TSV from it. AN takes the project's translation from
 * ProjectInfo and derives the calculation translation through A.BVN.O. It lets StoredInfos create
 * a PpvAc entry and uses that entry's name to find it again. It then decides whether to skip a
 * one-cell border and refills FD_AC_TSV with the grid, scaled by currProject.IN and shifted by the
 * translation. It finishes with XN and PostPro.O. TSVStoredInfos holds the saved settings used to
 * create the entry.
 */
using PRIROBEXLibrary.Classes.Matrix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Xml.Serialization;
using XGSLab.Classes.Support;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;

namespace XGSLab.Classes.Calculation
{
	[Serializable, XmlType(AnonymousType = true)]
	[DesignerCategory("code")]
	public class TSVAreaCalcInfos : IExport
	{
		public string Description { get; set; } = "";
		public bool IsMetric { get; set; } = true;
		public DateTime CalculationTime;
		public int DbVersion { get; set; } = -1;

		[XmlElement("calcTyp")]
		public EnumPPRes CalcTyp;
		public string ProjectName;
		/// <summary>
		/// Rows by columns. mofX, mofY, mofZ and moIdZone are indexed with the same row and column,
		/// so they need the same shape.
		/// </summary>
		public List<List<MyComplex>> moV3D = new List<List<MyComplex>>();
		public List<List<float>> mofX = new List<List<float>>();
		public List<List<float>> mofY = new List<List<float>>();
		public List<List<float>> mofZ = new List<List<float>>();
		public List<List<int>> moIdZone = new List<List<int>>();
		[XmlElement("Volume")]
		public VolumeVisualization DEPRECATEVolume;

		[XmlElement("moTSVStoredInfo")]
		public TSVStoredInfos StoredInfos = new TSVStoredInfos();

		public TSVAreaCalcInfos()
		{
		}

		public double TranslationX { get; set; }
		public double TranslationY { get; set; }

		[Obsolete("This method is deprecated and should not be used.", true)]
		public void Apply(A.IApplication currProject, EnumPPRes PPRes)
		{
			throw new NotSupportedException();
		}

		public string AN(A.IApplication currProject)
		{
			ProjectInfo projInfo = A.YB.GetProjectInfo(currProject);
			double currProjTraslX = projInfo.TranslationX;
			double currProjTraslY = projInfo.TranslationY;

			double[] calcTransl = A.BVN.O(CalculationTime, DbVersion, currProjTraslX, currProjTraslY, TranslationX, TranslationY);
			var calcTranslX = calcTransl[0];
			var calcTranslY = calcTransl[1];
			int marginCandidate = 0;
			// Apply runs first because it creates the PpvAc entry whose name is looked up next and
			// used as the result key.
			string name = StoredInfos.Apply(currProject, calcTranslX, calcTranslY);
			PpvAc activeAc = A.YB.ksx(currProject, name);
			// The border is skipped when the first grid point lies more than 1.5 step diagonals
			// from the area origin. Steps of 1 and 1 give a limit of about 2.12, so a first point
			// 2 and 2 away, at a distance of about 2.83, qualifies.
			if (Math.Sqrt(Math.Pow(mofX[0][0] - activeAc.ac_p_x3d, 2) + Math.Pow(mofY[0][0] - activeAc.ac_p_y3d, 2)) >
				1.5 * Math.Sqrt(Math.Pow(activeAc.ac_p_stepW, 2) + Math.Pow(activeAc.ac_p_stepL, 2)))
			{
				// Both steps must also be at least 0.5 for marginCandidate to become 1.
				if (activeAc.ac_p_stepW >= 0.5 && activeAc.ac_p_stepL >= 0.5)
				{
					marginCandidate = 1;
				}
			}
			int rows = moV3D.Count();
			int cols = moV3D[0].Count();
			// Any result already stored under this name is dropped first.
			if (currProject.PostPro.ResMultiAcTSV.ContainsKey(name))
				currProject.PostPro.ResMultiAcTSV.Remove(name);

			currProject.PostPro.FD_AC_TSV = new FD_AC_TSV();
			// Field is set up through AN only if the new object leaves it null. The lists are then
			// cleared either way, so the grid starts empty.
			if (currProject.PostPro.FD_AC_TSV.Field == null)
				currProject.PostPro.FD_AC_TSV.AN(rows, cols, 0.0, 0.0);
			currProject.PostPro.FD_AC_TSV.Field.Clear();
			currProject.PostPro.FD_AC_TSV.Xcompact.Clear();
			currProject.PostPro.FD_AC_TSV.Ycompact.Clear();
			currProject.PostPro.FD_AC_TSV.Zcompact.Clear();
			currProject.PostPro.FD_AC_TSV.lIdZone.Clear();
			currProject.PostPro.FD_AC_TSV.GdiAsTiles = new PointRGB_Value();

			// With marginCandidate 1 and 10 rows, rows 1 to 8 are kept and stored as 0 to 7, so
			// the border cells drop out and indices start at 0.
			for (int i = marginCandidate; i < rows - marginCandidate; i++)
			{
				for (int j = marginCandidate; j < cols - marginCandidate; j++)
				{
					// Values are scaled by currProject.IN; only X and Y are shifted by the
					// translation.
					currProject.PostPro.FD_AC_TSV.Field.Add(new CompactMatrix(i - marginCandidate, j - marginCandidate, new Complex(moV3D[i][j].Real, moV3D[i][j].Imaginary) * currProject.IN));
					currProject.PostPro.FD_AC_TSV.Xcompact.Add(new CompactMatrixD(i - marginCandidate, j - marginCandidate, mofX[i][j] - calcTranslX));
					currProject.PostPro.FD_AC_TSV.Ycompact.Add(new CompactMatrixD(i - marginCandidate, j - marginCandidate, mofY[i][j] - calcTranslY));
					currProject.PostPro.FD_AC_TSV.Zcompact.Add(new CompactMatrixD(i - marginCandidate, j - marginCandidate, mofZ[i][j]));
					currProject.PostPro.FD_AC_TSV.lIdZone.Add(new CompactMatrixD(i - marginCandidate, j - marginCandidate, moIdZone[i][j]));
				}
			}

			// Called once every point has been added; the result is then registered under CalcTyp
			// and the entry name.
			currProject.PostPro.FD_AC_TSV.XN();
			currProject.PostPro.O(CalcTyp, name);

			return name;
		}

		public void ApplyScaleAndGeoref()
		{
			throw new NotSupportedException();
		}

		public void RemoveScaleAndGeoref(double currProjTraslX = 0, double currProjTraslY = 0)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Saved settings for the area result; Apply writes them into the project and returns the name
	/// of the PpvAc entry it adds.
	/// </summary>
	[Serializable]
	public class TSVStoredInfos
	{
		[XmlElement("ly_vv_xl")]
		public double ly_vv_x1;
		[XmlElement("ly_vv_xr")]
		public double ly_vv_x2;
		[XmlElement("ly_vv_yl")]
		public double ly_vv_y1;
		[XmlElement("ly_vv_yu")]
		public double ly_vv_y2;
		[XmlElement("ly_vv_zd")]
		public double ly_vv_z1;
		[XmlElement("ly_vv_zg")]
		public double ly_vv_z2;
		// BackGround dwg --> Abbiamo comunque le coordinate del disegno in ly_vv_x1, ecc
		public bool ly_vv_BackGround;

		public double ac_p_x3d;
		public double ac_p_y3d;
		public double ac_p_z3d;
		public double ac_p_alfa;
		public double ac_p_len;
		public double ac_p_width;
		public double ac_p_stepL;
		public double ac_p_stepW;
		public double ac_p_Vmaxr;
		public double ac_p_Vminr;
		public double ac_p_Vmax;
		public double ac_p_Vmin;
		public TSVStoredInfos()
		{
		}

		public string Apply(A.IApplication currProject, double currProjTraslX = 0, double currProjTraslY = 0)
		{
			// Applico traslazione e metri
			ProjectVariable ly = A.YB.GetProjectVariable(currProject);
			ly.ly_vv_BackGround = ly_vv_BackGround;
			ly.ly_vv_x1 = ly_vv_x1 - currProjTraslX;
			ly.ly_vv_x2 = ly_vv_x2 - currProjTraslX;
			ly.ly_vv_y1 = ly_vv_y1 - currProjTraslY;
			ly.ly_vv_y2 = ly_vv_y2 - currProjTraslY;
			ly.ly_vv_z1 = ly_vv_z1;
			ly.ly_vv_z2 = ly_vv_z2;



			PpvAc ppvAc = A.UFX.O(currProject.Project.ctx, ly.IDProject, "", 0, false);
			ppvAc.ac_p_x3d = ac_p_x3d - currProjTraslX;
			ppvAc.ac_p_y3d = ac_p_y3d - currProjTraslY;
			ppvAc.ac_p_z3d = ac_p_z3d;
			ppvAc.ac_p_alfa = ac_p_alfa;
			ppvAc.ac_p_len = ac_p_len;
			ppvAc.ac_p_width = ac_p_width;
			ppvAc.ac_p_stepL = ac_p_stepL;
			ppvAc.ac_p_stepW = ac_p_stepW;
			// A zero IN becomes 1 on the project, so the AcPot limits keep the stored values
			// rather than all becoming 0.
			if (currProject.IN == 0)
				currProject.IN = 1;




			A.PlotBase GuiAcPot = (A.PlotBase)currProject.Properties.Gui.AcPot;
			GuiAcPot.FilterMax = ac_p_Vmaxr * currProject.IN;
			GuiAcPot.FilterMin = ac_p_Vminr * currProject.IN;
			GuiAcPot.FieldMax = ac_p_Vmax * currProject.IN;
			GuiAcPot.FieldMin = ac_p_Vmin * currProject.IN;

			currProject.Project.ctx.PpvAc.Add(ppvAc);
			// Saved, as the twin stored infos (EFStoredInfos, LC_TSVStoredInfos) end.
			A.YB.O(currProject);

			// The name is read from the object passed to Add.
			return ppvAc.Name;
		}
	}

}
