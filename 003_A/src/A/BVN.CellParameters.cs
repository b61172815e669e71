/*
 * Computes series and shunt terms per unit length for one network cell and assembles them into two
 * square matrices, jbk and jbo. The cell's first NetsCable, or else its first NetsHybrid, supplies
 * rho, eps and a pipe diameter. These values give an earth propagation constant and an
 * earth-return term, and that term is added to each series term. The instance's radius-like fields
 * are put into nondecreasing order, then used in log ratios for jbb through jbi and in the 2π/log
 * shunt terms. An ordered sequence of A, B and Iso entries then decides where each scalar goes in
 * jbk and jbo.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using PRIROBEXLibrary.Classes;
using XGSLab;
using XGSLabData;
using XGSLabGlobals;
using ValvoZa.Classes;
using ValvoZa.Classes.Support;

namespace A
{
	public static partial class BVN
	{
		public partial class IEN
		{
			public void O(IApplication settings, XGSLabData.db.NetsCell cell)
			{
				Complex jUnit = settings.nk.O;
				double permeability = HFX.ZX;
				double permittivity = HFX.OX;
				// 6.283185307179586 is 2π, so omega is 2π times settings.VN. The same constant
				// divides or multiplies the terms below.
				double omega = 6.283185307179586 * settings.VN;
				double gamma = HFX.PX;
				double rho = 0.0;
				double eps = 0.0;
				double pipeDiameter = 0.0;
				// Cable data wins over hybrid data. When both lists are empty, rho, eps and
				// pipeDiameter stay 0. Pipe_d is scaled by 1/1000, and the hybrid branch always
				// forces pipeDiameter to 0.
				if (cell.NetsCable.Count<XGSLabData.db.NetsCable>() > 0)
				{
					rho = cell.NetsCable.First<XGSLabData.db.NetsCable>().Rho;
					eps = cell.NetsCable.First<XGSLabData.db.NetsCable>().Eps;
					pipeDiameter = cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_d / 1000.0;
				}
				else if (cell.NetsHybrid.Count<XGSLabData.db.NetsHybrid>() > 0)
				{
					rho = cell.NetsHybrid.First<XGSLabData.db.NetsHybrid>().Rho;
					eps = cell.NetsHybrid.First<XGSLabData.db.NetsHybrid>().Eps;
					pipeDiameter = 0.0;
				}
				Complex earthPropagation = Complex.Sqrt(jUnit * omega * permeability * (1.0 / rho + jUnit * omega * eps * permittivity));
				// This chain makes FN ≤ JN ≤ EN ≤ CN ≤ UN, so each later log of a larger value
				// over a smaller one is non-negative.
				JN = Math.Max(JN, FN);
				EN = Math.Max(EN, JN);
				CN = Math.Max(CN, EN);
				UN = Math.Max(UN, CN);
				double screenRadius;
				double coreRadius = FN;
				// Taken when JN and FN have collapsed together and NN is positive. Example:
				// FN=0.01 and NN=0.002 give FN=JN=EN=0.014, and
				// coreRadius=(0.000196−0.000016)/0.014≈0.012857.
				if (JN - FN <= 1E-06 && NN > 0.0)
				{
					FN += 2.0 * NN;
					JN = FN;
					EN = FN;
					coreRadius = (Math.Pow(FN, 2.0) - 4.0 * Math.Pow(NN, 2.0)) / FN;
					screenRadius = EN;
				}
				else
				{
					screenRadius = (Math.Pow(EN, 2.0) - 4.0 * Math.Pow(NN, 2.0)) / EN;
				}
				double outerRadius = UN;
				Complex earthReturn;
				// With no pipe larger than HFX.TN, the earth-return term uses the propagation
				// constant and jat. Otherwise it uses the log of an effective pipe radius over UN.
				if (pipeDiameter <= HFX.TN)
				{
					earthReturn = jUnit * omega * permeability / 6.283185307179586 * (Complex.Log(4.0 / (gamma * earthPropagation * outerRadius)) + 0.5 - 1.3333333333333333 * jat * earthPropagation);
				}
				else
				{
					// Pipe_x and Pipe_z come from the same first NetsCable that supplied Pipe_d.
					double pipeOffset = FieldGeometry.O(jas, jat, 0.0, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_x, cell.NetsCable.First<XGSLabData.db.NetsCable>().Pipe_z, 0.0);
					double pipeRadius = (Math.Pow(pipeDiameter, 2.0) - 4.0 * Math.Pow(pipeOffset, 2.0)) / pipeDiameter;
					earthReturn = jUnit * omega * permeability / 6.283185307179586 * Math.Log(pipeRadius / UN);
				}
				jbe = earthReturn;
				// jbb, jbc and jbd use +=, so they build up over repeated calls, while jbe, jbf,
				// jbg, jbh and jbi are overwritten.
				jbb += jUnit * omega * permeability / 6.283185307179586 * (Complex.Log(coreRadius / XN) + RN * Complex.Log(JN / FN) + Complex.Log(screenRadius / JN) + VN * Complex.Log(CN / EN) + Complex.Log(UN / CN)) + earthReturn;
				if (jav > 0)
				{
					jbc += jUnit * omega * permeability / 6.283185307179586 * (Complex.Log(screenRadius / JN) + VN * Complex.Log(CN / EN) + Complex.Log(UN / CN)) + earthReturn;
				}
				if (jaw > 0)
				{
					jbd += earthReturn;
				}
				double coreMidRadius = (JN + FN) / 2.0;
				if (jav > 0)
				{
					jbf = jUnit * omega * permeability / 6.283185307179586 * (RN * Complex.Log(JN / coreMidRadius) + Complex.Log(screenRadius / JN) + VN * Complex.Log(CN / EN) + Complex.Log(UN / CN)) + earthReturn;
				}
				double screenMidRadius = (EN + CN) / 2.0;
				if (jav > 0 && jaw > 0)
				{
					jbg = jUnit * omega * permeability / 6.283185307179586 * (VN * Complex.Log(CN / screenMidRadius) + Complex.Log(UN / CN)) + earthReturn;
				}
				if (jaw > 0)
				{
					jbh = jUnit * omega * permeability / 6.283185307179586 * (VN * Complex.Log(CN / screenMidRadius) + Complex.Log(UN / CN)) + earthReturn;
				}
				// spacing is 2·NN for jau=2 and √3·NN for jau=3. Any other jau leaves it at 0.
				double spacing = 0.0;
				if (jau == 2)
				{
					spacing = 2.0 * NN;
				}
				if (jau == 3)
				{
					spacing = Math.Sqrt(3.0) * NN;
				}
				if (jau > 1)
				{
					// Example: NN=0.01, EN=0.02, jau=2 gives spacing=0.02. The radicand is
					// 1.6e-7+1.6e-7+3.2e-7=6.4e-7, its square root is 8e-4, and the denominator is
					// 8e-4, so the ratio is about 1 and its log about 0. The 1e-10 keeps the
					// denominator nonzero when spacing is 0.
					double mutualRatio = Math.Sqrt(16.0 * Math.Pow(NN, 4.0) + Math.Pow(EN, 4.0) - 4.0 * Math.Pow(EN, 2.0) * (2.0 * Math.Pow(NN, 2.0) - spacing * spacing)) / (2.0 * spacing * EN + 1e-10);
					jbi = jUnit * omega * permeability / 6.283185307179586 * (Math.Log(mutualRatio) + VN * Complex.Log(CN / EN) + Complex.Log(UN / CN)) + earthReturn;
				}
				jbn = 6.283185307179586 * jay / Math.Log(coreRadius / XN);
				if (jav == 0)
				{
					ON = 6.283185307179586 * jay / Math.Log(screenRadius / XN);
				}
				if (jav > 0)
				{
					GN = 6.283185307179586 * jaz / Math.Log(screenRadius / JN);
				}
				if (jaw > 0)
				{
					jbl = 6.283185307179586 * jba / Math.Log(UN / CN);
				}
				if (jav > 1)
				{
					double mutualRatio = Math.Sqrt(16.0 * Math.Pow(NN, 4.0) + Math.Pow(EN, 4.0) - 4.0 * Math.Pow(EN, 2.0) * (2.0 * Math.Pow(NN, 2.0) - spacing * spacing)) / (2.0 * spacing * EN + 1e-10);
					WN = 6.283185307179586 * jaz / Math.Log(mutualRatio);
				}
				if (jau > 1 && jav == 0)
				{
					double mutualRatio = Math.Sqrt(16.0 * Math.Pow(NN, 4.0) + Math.Pow(EN, 4.0) - 4.0 * Math.Pow(EN, 2.0) * (2.0 * Math.Pow(NN, 2.0) - spacing * spacing)) / (2.0 * spacing * EN + 1e-10);
					ZN = 6.283185307179586 * jay / Math.Log(mutualRatio);
				}
				// A nonzero QN, BN or PN replaces the log-based shunt value with
				// jUnit·omega·value·1e-9. Which target changes depends on whether B or Iso entries
				// exist.
				if (QN != 0.0)
				{
					if (jav > 0)
					{
						jbn = jUnit * omega * QN * 1E-09;
					}
					else if (jaw > 0)
					{
						ON = jUnit * omega * QN * 1E-09;
					}
					else
					{
						jbm = jUnit * omega * QN * 1E-09;
					}
				}
				if (BN != 0.0)
				{
					if (jaw > 0)
					{
						GN = jUnit * omega * BN * 1E-09;
					}
					else
					{
						// This branch reads BN.
						jbm = jUnit * omega * BN * 1E-09;
					}
				}
				if (PN != 0.0)
				{
					jbl = jUnit * omega * PN * 1E-09;
				}
				// Without a pipe, jbm is combined in series with jbe/p², where p is
				// earthPropagation. When jbm is still zero, it becomes p²/jbe.
				if (jbe.Magnitude != 0.0 && pipeDiameter <= HFX.TN)
				{
					if (jbm.Magnitude != 0.0)
					{
						jbm = 1.0 / (1.0 / jbm + jbe / Complex.Pow(earthPropagation, 2.0));
					}
					else
					{
						jbm = 1.0 / (jbe / Complex.Pow(earthPropagation, 2.0));
					}
				}
				int size = jau + jav + jaw;
				jbk = new Complex[size, size];
				jbo = new Complex[size, size];
				int[] remaining = new int[]
				{
					jau,
					jav,
					jaw
				};
				int index = 0;
				string[] layers = new string[size];
				// Interleaves phases: an "A" is placed, then its "B" while B is still ahead, and
				// "Iso" entries come only once all A and B are used. For jau = jav = jaw = 1 the
				// order is A, B, Iso. When jau > jav, extra A entries are placed first until the A
				// and B counts match.
				while (remaining.Max() > 0)
				{
					if (remaining[0] > 0 && remaining[0] >= remaining[1] || remaining[0] > 0 && remaining[1] == 0)
					{
						layers[index] = "A";
						remaining[0]--;
						index++;
					}
					if (remaining[1] > 0 && remaining[0] < remaining[1])
					{
						layers[index] = "B";
						remaining[1]--;
						index++;
					}
					if (remaining[2] > 0 && remaining[0] == 0 && remaining[1] == 0)
					{
						layers[index] = "Iso";
						remaining[2]--;
						index++;
					}
				}
				// Only the upper triangle, j ≥ i, is filled here. Iso entries always follow every
				// A and B entry, so an Iso entry can never come before A or B. Two or more Iso
				// entries fall through to the final else and throw.
				for (int i = 0; i < size; i++)
				{
					for (int j = i; j < size; j++)
					{
						if (layers[i] == "A" && layers[j] == "A" && i == j)
						{
							jbk[i, j] = jbb;
						}
						else if (layers[i] == "B" && layers[j] == "B" && i == j)
						{
							jbk[i, j] = jbc;
						}
						else if (layers[i] == "Iso" && layers[j] == "Iso" && i == j)
						{
							jbk[i, j] = jbd;
						}
						else if (layers[i] == "A" && layers[j] == "A" && i != j)
						{
							jbk[i, j] = jbi;
							if (jav == 0)
							{
								jbo[i, j] = -ZN;
							}
						}
						else if (layers[i] == "B" && layers[j] == "B" && i != j)
						{
							jbk[i, j] = jbi;
							jbo[i, j] = -WN;
						}
						else if (layers[i] == "A" && layers[j] == "B" && j - i == 1)
						{
							jbk[i, j] = jbf;
							jbo[i, j] = -jbn;
						}
						else if (layers[i] == "A" && layers[j] == "B" && j - i > 1)
						{
							jbk[i, j] = jbi;
						}
						else if (layers[i] == "B" && layers[j] == "A" && j - i > 0)
						{
							jbk[i, j] = jbi;
						}
						else if (layers[i] == "A" && layers[j] == "Iso")
						{
							jbk[i, j] = jbh;
							if (jav == 0)
							{
								jbo[i, j] = -ON;
							}
						}
						else if (layers[i] == "B" && layers[j] == "Iso")
						{
							jbk[i, j] = jbg;
							jbo[i, j] = -GN;
						}
						else
						{
							throw new Exception("Wrong combo in element mutual.");
						}
					}
				}
				// The mirroring must run before the next loop, because each diagonal is built from
				// the whole row, both above and below the diagonal.
				for (int i = 0; i < size; i++)
				{
					for (int j = i + 1; j < size; j++)
					{
						jbk[j, i] = jbk[i, j];
						jbo[j, i] = jbo[i, j];
					}
				}
				string lastLayer = layers.Last<string>();
				// Each diagonal of jbo starts as the negative sum of its row's off-diagonal
				// entries, which makes the row sum zero. Every entry whose layer matches the last
				// layer then gets one extra shunt term.
				for (int i = 0; i < size; i++)
				{
					Complex sum = default(Complex);
					for (int j = 0; j < size; j++)
					{
						if (i != j)
						{
							sum += jbo[i, j];
						}
					}
					jbo[i, i] = -sum;
					// This matches every entry of that layer, not only the final index. For layers
					// A, A, both A diagonals get jbn combined in series with jbm, or jbn alone
					// when a pipe is present.
					if (layers[i] == lastLayer)
					{
						if (lastLayer == "A")
						{
							if (pipeDiameter <= HFX.TN)
							{
								jbo[i, i] += 1.0 / (1.0 / jbn + 1.0 / jbm);
							}
							else
							{
								jbo[i, i] += jbn;
							}
						}
						if (lastLayer == "B")
						{
							if (pipeDiameter <= HFX.TN)
							{
								jbo[i, i] += 1.0 / (1.0 / GN + 1.0 / jbm);
							}
							else
							{
								jbo[i, i] += GN;
							}
						}
						if (lastLayer == "Iso")
						{
							if (pipeDiameter <= HFX.TN)
							{
								jbo[i, i] += 1.0 / (1.0 / jbl + 1.0 / jbm);
							}
							else
							{
								jbo[i, i] += jbl;
							}
						}
					}
				}
			}
		}
	}
}
