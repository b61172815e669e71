/*
 * Keeps a stored field-line result and loads it back into a project's post-processing state. The
 * result is a grid of complex values, with x, y and z component grids and one coordinate triple
 * per column. AN takes a translation from the first two values of A.BVN.O and lets StoredInfos
 * write its drawing settings with it. It then turns every row into an FD_LC_EF scaled by
 * currProject.IN, with coordinates shifted by that translation, and makes the first row's entry
 * the project's current FD_LC_EF. In the PostproTD module a time axis is built before the rows and
 * the line is drawn after them.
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
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using MyLineArrow = XGSLab.Classes.Calculation.ClsLineGeometry;

namespace XGSLab.Classes.Calculation
{
	[Serializable]
	[XmlType(AnonymousType = true)]
	[DesignerCategory("code")]
	public class EFLineCalcInfos : IExport
	{
		public string Description { get; set; } = "";
		public bool IsMetric { get; set; } = true;
		public DateTime CalculationTime;
		public int DbVersion { get; set; } = -1;

		[XmlElement("calcTyp")]
		public EnumPPRes CalcTyp;
		public string ProjectName;
		/// <summary>
		/// Outer list is rows, inner list is one value per point. AN reads moE2D[0] for the column
		/// count and indexes the _x, _y and _z grids with the same row and column, so they need at
		/// least that shape.
		/// </summary>
		public List<List<MyComplex>> moE2D = new List<List<MyComplex>>();
		public List<List<MyComplex>> moE2D_x = new List<List<MyComplex>>();
		public List<List<MyComplex>> moE2D_y = new List<List<MyComplex>>();
		public List<List<MyComplex>> moE2D_z = new List<List<MyComplex>>();
		/// <summary>
		/// One coordinate per column, shared by every row; AN reads indices 0 to cols - 1.
		/// </summary>
		public List<float> mofX = new List<float>();
		public List<float> mofY = new List<float>();
		public List<float> mofZ = new List<float>();

		[XmlElement("moLc_Vol_Info")]
		public LC_EFStoredInfos StoredInfos = new LC_EFStoredInfos();

		public EFLineCalcInfos()
		{
		}

		public double TranslationX { get; set; }
		public double TranslationY { get; set; }

		[Obsolete("This method is deprecated and should not be used.")]
		public void Apply(A.IApplication currProject, EnumPPRes PPRes)
		{
			throw new NotSupportedException();
		}

		public void AN(A.IApplication currProject, double currProjTraslX = 0.0, double currProjTraslY = 0.0)
		{
			double[] calcTransl = A.BVN.O(CalculationTime, DbVersion, currProjTraslX, currProjTraslY, TranslationX, TranslationY);
			var calcTranslX = calcTransl[0];
			var calcTranslY = calcTransl[1];
			TDParameter tDParameter = null;
			MyLineArrow myLine = null;
			int DataItemsNumber = 0;
			double totalcopy;
			double detlateTime = 0.0;
			// Runs before the rows are built, and gets the computed translation rather than the
			// raw parameters.
			StoredInfos.Apply(currProject, calcTranslX, calcTranslY);

			FD_LC_EF fdLcEf;
			int rows = moE2D.Count();
			// An empty moE2D fails here on moE2D[0].
			int cols = moE2D[0].Count();
			// A new list replaces any entries left from an earlier load.
			currProject.PostPro.LC_EF_FDtoTD = new List<FD_LC_EF>();
			Complex[] complexes_E = new Complex[cols];
			Complex[] complexes_E_x = new Complex[cols];
			Complex[] complexes_E_y = new Complex[cols];
			Complex[] complexes_E_z = new Complex[cols];
			double[] Xarray = new double[cols];
			double[] Yarray = new double[cols];
			double[] Zarray = new double[cols];
			List<TimeSample> timeSamples = new List<TimeSample>();

			

			tDParameter = A.YB.krw(currProject);

			timeSamples = currProject.Project.ctx.TimeSample.ToList();

			if (currProject.Module == XGSLabModule.PostproTD)
			{
				MyCalculationProject.CreateTimeContinuum(currProject, timeSamples, tDParameter, ref detlateTime, ref DataItemsNumber);
				// This spreads the samples evenly over the time span: detlateTime 0.01 with 5
				// items gives a step of 0.0025, so ox holds 0, 0.0025, 0.005, 0.0075 and 0.01.
				totalcopy = detlateTime / (DataItemsNumber - 1);
				currProject.ox = new double[DataItemsNumber];

				for (int i = 0; i <= DataItemsNumber - 1; i++)
				{
					currProject.ox[i] = i * totalcopy;
				}
			}


			
			for (int k = 0; k < rows; k++)
			{
				// Fresh field arrays for each row, so each entry gets its own field values while
				// the coordinate arrays stay one shared set.
				complexes_E = new Complex[cols];
				complexes_E_x = new Complex[cols];
				complexes_E_y = new Complex[cols];
				complexes_E_z = new Complex[cols];
				// Only the first row fills Xarray, Yarray and Zarray; later rows are given the
				// same arrays, so all rows carry the first row's coordinates.
				if (k == 0)
				{
					fdLcEf = new FD_LC_EF();
					fdLcEf.O(currProject.VN, currProject.ow, cols - 2);
					for (int i = 0; i < cols; i++)
					{

						// Each MyComplex is converted to Complex and multiplied by currProject.IN.
						complexes_E[i] = new Complex(moE2D[k][i].Real, moE2D[k][i].Imaginary) * currProject.IN;
						complexes_E_x[i] = new Complex(moE2D_x[k][i].Real, moE2D_x[k][i].Imaginary) * currProject.IN;
						complexes_E_y[i] = new Complex(moE2D_y[k][i].Real, moE2D_y[k][i].Imaginary) * currProject.IN;
						complexes_E_z[i] = new Complex(moE2D_z[k][i].Real, moE2D_z[k][i].Imaginary) * currProject.IN;
						// X and Y are moved by the translation and Z is kept: mofX 150 with
						// calcTranslX 100 gives 50.
						Xarray[i] = mofX[i] - calcTranslX;
						Yarray[i] = mofY[i] - calcTranslY;
						Zarray[i] = mofZ[i];
					}

					fdLcEf.FieldArray = complexes_E;
					fdLcEf.FieldXArray = complexes_E_x;
					fdLcEf.FieldYArray = complexes_E_y;
					fdLcEf.FieldZArray = complexes_E_z;
					fdLcEf.Xarray = Xarray;
					fdLcEf.Yarray = Yarray;
					fdLcEf.Zarray = Zarray;
					PpvLc ppvLc = A.YB.kse(currProject);
					fdLcEf.GetDistanceFromXYZ(ppvLc, EnumCSVResults.Computed);
					currProject.PostPro.LC_EF_FDtoTD.Add(fdLcEf);
				}
				else
				{
					fdLcEf = new FD_LC_EF();
					fdLcEf.O(currProject.VN, currProject.ow, cols - 2);
					for (int i = 0; i < cols; i++)
					{
						
						complexes_E[i] = new Complex(moE2D[k][i].Real, moE2D[k][i].Imaginary) * currProject.IN;
						complexes_E_x[i] = new Complex(moE2D_x[k][i].Real, moE2D_x[k][i].Imaginary) * currProject.IN;
						complexes_E_y[i] = new Complex(moE2D_y[k][i].Real, moE2D_y[k][i].Imaginary) * currProject.IN;
						complexes_E_z[i] = new Complex(moE2D_z[k][i].Real, moE2D_z[k][i].Imaginary) * currProject.IN;
					}

					fdLcEf.FieldArray = complexes_E;
					fdLcEf.FieldXArray = complexes_E_x;
					fdLcEf.FieldYArray = complexes_E_y;
					fdLcEf.FieldZArray = complexes_E_z;
					fdLcEf.Xarray = Xarray;
					fdLcEf.Yarray = Yarray;
					fdLcEf.Zarray = Zarray;
					PpvLc ppvLc = A.YB.kse(currProject);
					fdLcEf.GetDistanceFromXYZ(ppvLc, EnumCSVResults.Computed);
					currProject.PostPro.LC_EF_FDtoTD.Add(fdLcEf);

				}
			}

			// Index 0 exists because rows was at least one.
			currProject.PostPro.FD_LC_EF = currProject.PostPro.LC_EF_FDtoTD[0];

			currProject.ok = new List<double[,]>();
			


			
			// Built from StoredInfos' own values, without the translation that Apply subtracted
			// when writing the PpvLc.
			myLine = new MyLineArrow(StoredInfos.lc_ef_x2d, StoredInfos.lc_ef_y2d, StoredInfos.lc_ef_z2d, StoredInfos.lc_ef_alfa, 0.0, StoredInfos.lc_ef_len, StoredInfos.lc_ef_step, 1, "", 0.0, greaterThan: false, reverseColors: false, isHorzDwgLine: false);




			if (currProject.Module == XGSLabModule.PostproTD)
			{
				FrmEFLinePostPro.DrawRevolution(currProject, myLine);

			}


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
}
