/*
 * Builds a 2N-by-2N complex matrix for a cable cell with N conductor ports, and also fits text to
 * a fixed width. O sorts the first NetsCable's ports by cable and groups them. Each BVN.IEN group
 * fills its diagonal blocks of impedance and admittance, and then off-diagonal impedance entries
 * get mutual terms. When a port lies below ground or a pipe is present, admittance is rebuilt from
 * a potential matrix assembled cable by cable. The mode argument picks the matrix that is
 * returned, and the loops index every matrix from 1 up to N or 2N.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using XGSLabData;
using DevExpress.Utils;

using XGSLabGlobals;
using PRIROBEXLibrary;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes;
using System.Numerics;
using System.Data;
using System.Runtime.Remoting.Contexts;

namespace A
{
	public static partial class BVN
	{
		/// <summary>
		/// Mode 1 or 2 returns a result built from admittance, and mode 3 one from impedance with
		/// the factor Span/L. Any other mode, including the default 0, returns the block system
		/// built at the end. The ports argument only sizes the first result and is replaced at once
		/// by the first NetsCable's ports.
		/// </summary>
		public static Complex[,] O(IApplication project, XGSLabData.db.NetsCell cell, List<XGSLabData.db.NetsCablePorts> ports, int mode = 0)
		{
			Complex[,] result = ZC.AN<Complex>(2 * ports.Count, 2 * ports.Count, 1);
			try
			{
				double determinant = 0.0;
				new PlotArea(0, 0, project.Settings.ImpHeight, project.Settings.XN);
				YB.krt(project);
				Complex imaginaryUnit = project.nk.O;
				Complex mutualImpedance = Complex.Zero;
				double magneticConstant = HFX.ZX;
				double electricConstant = HFX.OX;
				// omega is 2π times project.VN, and the same 2π literal divides the logarithmic
				// coupling constants below.
				double omega = 6.2831853071795862 * project.VN;
				// Sorting by Cable puts each cable's ports next to each other, and the grouping
				// loop below depends on that.
				ports = cell.NetsCable.First<XGSLabData.db.NetsCable>().NetsCablePorts.OrderBy((XGSLabData.db.NetsCablePorts port) => port.Cable).ToList<XGSLabData.db.NetsCablePorts>();
				Complex[,] impedance = ZC.AN<Complex>(ports.Count, ports.Count, 1);
				Complex[,] admittance = ZC.AN<Complex>(ports.Count, ports.Count, 1);
				Complex[,] leftMatrix = ZC.AN<Complex>(2 * ports.Count, 2 * ports.Count, 1);
				Complex[,] rightMatrix = ZC.AN<Complex>(2 * ports.Count, 2 * ports.Count, 1);
				double rho = cell.NetsCable.First<XGSLabData.db.NetsCable>().Rho;
				double eps = cell.NetsCable.First<XGSLabData.db.NetsCable>().Eps;
				// propagation is the square root of imaginaryUnit·omega·magneticConstant·(1/rho +
				// imaginaryUnit·omega·eps·electricConstant), and only UG.AN uses it, for mutual
				// terms without a pipe.
				Complex propagation = Complex.Sqrt(imaginaryUnit * omega * magneticConstant * (1.0 / rho + imaginaryUnit * omega * eps * electricConstant));
				double pipeDiameter = cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_d / 1000.0;
				List<BVN.IEN> groups = new List<BVN.IEN>();
				int index = 1;
				// Each pass records one group of ports that share the current port's Cable, with
				// their count and 1-based start position, then skips past them. Example: cables
				// 1,1,1,2,2 give groups (1,3,1) and (2,2,4), and index goes 1, 4, 6.
				while (index <= ports.Count)
				{
					int groupSize = ports.Where((XGSLabData.db.NetsCablePorts port) => port.Cable == ports[index - 1].Cable).Count<XGSLabData.db.NetsCablePorts>();
					groups.Add(new BVN.IEN(ports[index - 1].Cable, groupSize, index));
					index += groupSize - 1;
					index++;
				}
				double lengthRatio = 0.0;
				bool underground = false;
				// Marks the cell underground when any port has a negative z, and gives every port
				// to the group whose jar equals its Cable.
				for (int portIndex = 1; portIndex <= ports.Count; portIndex++)
				{
					if (ports[portIndex - 1].z < 0.0)
					{
						underground = true;
					}
					int groupIndex = groups.FindIndex((BVN.IEN cableGroup) => cableGroup.jar == ports[portIndex - 1].Cable);
					groups[groupIndex].O<XGSLabData.db.NetsCablePorts>(project, cell, ports[portIndex - 1]);
				}
				// Each group computes its jax-by-jax blocks jbk and jbo. These are scaled by IN
				// and copied onto the diagonal of impedance and admittance at offset AN.
				foreach (BVN.IEN cableGroup in groups)
				{
					cableGroup.O(project, cell);
					int row = 0;
					while (row < cableGroup.jax)
					{
						int column = 0;
						while (column < cableGroup.jax)
						{
							impedance[cableGroup.AN + row, cableGroup.AN + column] = cableGroup.jbk[row, column] * (Complex)cableGroup.IN;
							admittance[cableGroup.AN + row, cableGroup.AN + column] = cableGroup.jbo[row, column] * (Complex)cableGroup.IN;
							column++;
						}
						row++;
					}
				}
				lengthRatio = cell.NetsCable.First<XGSLabData.db.NetsCable>().L / cell.NetsCable.First<XGSLabData.db.NetsCable>().Span;
				// Writes both [first, second] and [second, first], so impedance stays symmetric.
				// Pairs closer than HFX.TN keep what the group blocks set, and pairs at or past
				// it, including ports on the same cable, take the mutual term.
				int first = 1;
				while (first < ports.Count)
				{
					for (int second = first + 1; second <= ports.Count; second++)
					{
						double distance = FieldGeometry.O(ports[first - 1].x, ports[first - 1].z, 0.0, ports[second - 1].x, ports[second - 1].z, 0.0);
						if (distance >= HFX.TN)
						{
							// A pipe diameter of at most HFX.TN counts as no pipe, and UG.AN gives
							// the term. Otherwise a logarithmic expression in the two distances to
							// the pipe axis, their separation and the pipe diameter is used.
							if (pipeDiameter <= HFX.TN)
							{
								mutualImpedance = UG.AN(project, omega, magneticConstant, rho, distance, ports[first - 1].z, ports[second - 1].z, propagation);
							}
							else
							{
								double firstToPipe = FieldGeometry.O(ports[first - 1].x, ports[first - 1].z, 0.0, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_x, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_z, 0.0);
								double secondToPipe = FieldGeometry.O(ports[second - 1].x, ports[second - 1].z, 0.0, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_x, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_z, 0.0);
								mutualImpedance = imaginaryUnit * omega * magneticConstant / 6.2831853071795862 * Math.Log(Math.Sqrt(16.0 * Math.Pow(firstToPipe, 2.0) * Math.Pow(secondToPipe, 2.0) + Math.Pow(pipeDiameter, 4.0) - 4.0 * Math.Pow(pipeDiameter, 2.0) * (Math.Pow(firstToPipe, 2.0) + Math.Pow(secondToPipe, 2.0) - Math.Pow(distance, 2.0))) / (2.0 * distance * pipeDiameter));
							}
							// Mutual impedance terms are multiplied by L/Span, while the potential
							// terms below are divided by the same ratio.
							mutualImpedance *= lengthRatio;
							impedance[first, second] = mutualImpedance;
							impedance[second, first] = mutualImpedance;
						}
					}
					first++;
				}
				// The potential step runs only when a port is below ground or a pipe is present,
				// and otherwise admittance stays as the group blocks built it.
				if (underground || pipeDiameter > HFX.TN)
				{
					Complex[,] inverseAdmittance = ComplexMatrixMath.O(admittance, ref determinant);
					Complex[,] potential = ZC.AN<Complex>(ports.Count, ports.Count, 1);
					List<VWN> cables = BVN.O(project, ports);
					double outerDiameter = 0.0;
					// These filler values appear only in the pipe formulas: a conductivity of
					// 1e-11 and a factor of 2.5 on electricConstant.
					double fillerConductivity = 1.0000000000000001E-11;
					double fillerPermittivity = 2.5;
					int rowCount = 0;
					int columnCount = 0;
					int rowOffset = 0;
					int columnOffset = 0;
					// One block row is filled per cable, and rowOffset and columnOffset place each
					// block. Example: with cables of 3 and 2 ports, both underground, self blocks
					// go at rows 1-3 × columns 1-3 and rows 4-5 × columns 4-5, and mutual blocks
					// go at rows 1-3 × columns 4-5 and rows 4-5 × columns 1-3.
					int cable = 1;
					while (cable <= cell.PortsOrCables)
					{
						rowCount = ports.Where((XGSLabData.db.NetsCablePorts port) => port.Cable == cable).ToList<XGSLabData.db.NetsCablePorts>().Count;
						double cableToPipe = FieldGeometry.O(cables[cable - 1].X, cables[cable - 1].Z, 0.0, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_x, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_z, 0.0);
						XGSLabData.db.LibCables libCable = fdp.SingleOrDefault((XGSLabData.db.LibCables item) => item.Cable_ID == cable);
						double conductorDiameter = libCable.cndr_d / 1000.0;
						double screenDiameter = libCable.scrn_d / 1000.0;
						// The outer diameter is the largest of the armour, screen and conductor
						// diameters, each divided by 1000.
						outerDiameter = Math.Max(libCable.armr_d / 1000.0, Math.Max(screenDiameter, conductorDiameter));
						// Without a pipe, cables at or above ground add no potential terms. Their rows
						// and columns in potential stay zero, and only the offsets move on.
						if (pipeDiameter <= HFX.TN && cables[cable - 1].Z >= 0.0)
						{
							rowOffset += rowCount;
						}
						else
						{
							for (int other = 1; other <= cell.PortsOrCables; other++)
							{
								columnCount = ports.Where((XGSLabData.db.NetsCablePorts port) => port.Cable == other).ToList<XGSLabData.db.NetsCablePorts>().Count;
								if (pipeDiameter <= HFX.TN && cables[other - 1].Z >= 0.0)
								{
									columnOffset += columnCount;
								}
								else if (cable == other)
								{
									Complex selfTerm;
									if (pipeDiameter > HFX.TN)
									{
										selfTerm = Complex.One / (6.2831853071795862 * (fillerConductivity + imaginaryUnit * omega * fillerPermittivity * electricConstant)) * Math.Log((Math.Pow(pipeDiameter, 2.0) - 4.0 * Math.Pow(cableToPipe, 2.0)) / (outerDiameter * pipeDiameter));
									}
									else
									{
										// This branch is reached only for a cable with Z below
										// zero, so -Z is positive and the logarithm takes 4 times
										// the depth over the outer diameter.
										selfTerm = Complex.One / (6.2831853071795862 * (imaginaryUnit * omega * electricConstant)) * Math.Log(4.0 * -cables[cable - 1].Z / outerDiameter);
									}
									for (int rowIndex = 1; rowIndex <= rowCount; rowIndex++)
									{
										for (int columnIndex = 1; columnIndex <= rowCount; columnIndex++)
										{
											potential[rowOffset + rowIndex, columnOffset + columnIndex] = selfTerm / (cell.NetsCable.First<XGSLabData.db.NetsCable>().L / cell.NetsCable.First<XGSLabData.db.NetsCable>().Span);
										}
									}
									columnOffset += rowCount;
								}
								else
								{
									double otherToPipe = FieldGeometry.O(cables[other - 1].X, cables[other - 1].Z, 0.0, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_x, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_z, 0.0);
									double cableDistance = FieldGeometry.O(cables[cable - 1].X, cables[cable - 1].Z, 0.0, cables[other - 1].X, cables[other - 1].Z, 0.0);
									Complex mutualTerm;
									if (pipeDiameter > HFX.TN)
									{
										mutualTerm = Complex.One / (6.2831853071795862 * (fillerConductivity + imaginaryUnit * omega * fillerPermittivity * electricConstant)) * Math.Log(Math.Sqrt(16.0 * Math.Pow(cableToPipe, 2.0) * Math.Pow(otherToPipe, 2.0) + Math.Pow(pipeDiameter, 4.0) - 4.0 * Math.Pow(pipeDiameter, 2.0) * (Math.Pow(cableToPipe, 2.0) + Math.Pow(otherToPipe, 2.0) - Math.Pow(cableDistance, 2.0))) / (2.0 * cableDistance * pipeDiameter));
									}
									else
									{
										// The image distance mirrors the other cable's Z about z =
										// 0, so the term is the logarithm of image distance over
										// direct distance.
										double imageDistance = FieldGeometry.O(cables[cable - 1].X, cables[cable - 1].Z, 0.0, cables[other - 1].X, -cables[other - 1].Z, 0.0);
										mutualTerm = Complex.One / (6.2831853071795862 * (imaginaryUnit * omega * electricConstant)) * Math.Log(imageDistance / cableDistance);
									}
									for (int rowIndex = 1; rowIndex <= rowCount; rowIndex++)
									{
										for (int columnIndex = 1; columnIndex <= columnCount; columnIndex++)
										{
											potential[rowOffset + rowIndex, columnOffset + columnIndex] = mutualTerm / (cell.NetsCable.First<XGSLabData.db.NetsCable>().L / cell.NetsCable.First<XGSLabData.db.NetsCable>().Span);
										}
									}
									columnOffset += columnCount;
								}
							}
							rowOffset += rowCount;
							// columnOffset returns to zero so that the next cable's block row
							// starts again at column 1.
							columnOffset = 0;
						}
						cable++;
					}
					// admittance becomes ComplexMatrixMath.O of the GC.XN combination of
					// inverseAdmittance and potential, so every mode branch below sees the rebuilt
					// matrix.
					admittance = ComplexMatrixMath.O(GC.XN(inverseAdmittance, potential, 1), ref determinant);
				}
				if (mode == 1 || mode == 2)
				{
					result = GC.AN(admittance, 0.5, 1);
				}
				else if (mode == 3)
				{
					result = GC.AN(impedance, cell.NetsCable.First<XGSLabData.db.NetsCable>().Span / cell.NetsCable.First<XGSLabData.db.NetsCable>().L, 1);
				}
				else
				{
					Complex[,] inverseImpedance = ComplexMatrixMath.O(impedance, ref determinant);
					// A null from ComplexMatrixMath.O is reported as a singular impedance matrix
					// here, before any products use it.
					if (inverseImpedance == null)
					{
						throw new Exception("Zx component matrix is singular; impedance matrix is ill-conditioned.");
					}
					Complex[,] halfAdmittanceProduct = GC.XN(inverseImpedance, GC.AN(admittance, 0.5, 1), 1);
					Complex[,] negativeInverseImpedance = GC.AN(inverseImpedance, -1.0, 1);
					// With P = halfAdmittanceProduct and M = negativeInverseImpedance, leftMatrix
					// gets the identity top-left, -P top-right and M bottom-right. rightMatrix
					// gets M top-right, the identity bottom-left and -P bottom-right. The
					// remaining blocks keep what ZC.AN created.
					int row = 1;
					while (row <= ports.Count)
					{
						leftMatrix[row, row] = Complex.One;
						rightMatrix[row + ports.Count, row] = Complex.One;
						for (int column = 1; column <= ports.Count; column++)
						{
							leftMatrix[row, column + ports.Count] = -halfAdmittanceProduct[row, column];
							leftMatrix[row + ports.Count, column + ports.Count] = negativeInverseImpedance[row, column];
							rightMatrix[row, column + ports.Count] = negativeInverseImpedance[row, column];
							rightMatrix[row + ports.Count, column + ports.Count] = -halfAdmittanceProduct[row, column];
						}
						row++;
					}
					result = ComplexMatrixMath.AN(ComplexMatrixMath.O(leftMatrix, ref determinant), rightMatrix, 1);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Fits text to exactly length characters: longer text keeps length - 1 characters plus an
		/// ellipsis, and shorter text is padded with spaces. Example: ("Conductor", 5) gives
		/// "Cond…", and ("ab", 5) gives "ab" plus three spaces. A null text, or a length of 0 with
		/// non-empty text, throws.
		/// </summary>
		public static string AN(string text, int length)
		{
			string result;
			if (text.Length > length)
			{
				result = text.Substring(0, length - 1) + "…";
			}
			else
			{
				result = text.PadRight(length, ' ');
			}
			return result;
		}
	}
}
