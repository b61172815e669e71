/*
 * Fills a complex coefficient matrix for a set of conductor elements, then adds queued ring
 * entries and hands the result on to a solve step. The run method XN(LTN) stores its argument in
 * _data and picks a range worker by soil model. It splits the gir + gis rows into ranges and
 * passes each range with the worker to the scheduler. Workers compute the upper triangle of the
 * matrix, and StoreCoefficient mirrors each entry. Ring entries are queued in gib while the
 * workers run and are added only after every range has finished. The progress handler, the worker
 * and the parameterless XN all read the shared _data, so a run must set it first.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using XGSLab;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa;

namespace A
{
	public partial class PIN : YIN
	{
		/// <summary>
		/// Built once in the constructor and reused by every run. Each run either attaches or
		/// detaches OnProgressChanged on its AN event, so a Density run gets no progress callbacks.
		/// </summary>
		private FE _scheduler;

		/// <summary>
		/// Set at the start of each run. The range worker, the progress handler and the
		/// parameterless XN read only this field, and the worker and XN do nothing while it is
		/// null.
		/// </summary>
		private LTN _data;

		public event VG MessageReported;

		public PIN(IApplication O) : base(O)
		{
			this._scheduler = new FE(ffh.Settings.O);
		}

		/// <summary>
		/// Raises MessageReported with the text and an empty second argument. When nothing is
		/// subscribed, the message is dropped.
		/// </summary>
		protected void XN(string message)
		{
			if (this.MessageReported == null)
			{
				return;
			}
			this.MessageReported(this, new RG(message, ""));
		}

		/// <summary>
		/// Copies _data to a local before the null test, so the call goes on to data.O() only after
		/// a run has supplied data.
		/// </summary>
		public void XN()
		{
			LTN data = this._data;
			if (data == null)
			{
				return;
			}
			data.O();
		}

		/// <summary>
		/// Turns the sender's XN count into a percentage of the gir + gis rows with integer
		/// division, so 50 of 200 gives 25. The result is capped at 100 and forwarded with a
		/// localised text. Any exception, such as a zero total or missing data, is swallowed, so
		/// progress reporting cannot end a run.
		/// </summary>
		private void OnProgressChanged(object sender, EventArgs e)
		{
			try
			{
				int percent = ((FE)sender).XN * 100 / (this._data.gir + this._data.gis);
				if (percent > 100)
				{
					percent = 100;
				}
				if (this._data.gji != null)
				{
					this._data.gji.ReportProgress(percent, ((MainApplication)ffh).O.O(GDN.O(145396)));
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// With omega = 2π·frequency, a known capacitance gives 1 / (1/resistance +
		/// owner.nk.O·omega·capacitance·HFX.OX).
		/// </summary>
		public static Complex XN(IApplication owner, double resistance, double capacitance, double frequency)
		{
			double omega = 6.283185307179586 * frequency;
			Complex result;
			// NaN marks an absent capacitance. In that case the result is the resistance itself as
			// a real number, so 100 gives 100 + 0i.
			if (!double.IsNaN(capacitance))
			{
				result = new Complex(1.0, 0.0) / (new Complex(1.0 / resistance, 0.0) + owner.nk.O * new Complex(omega, 0.0) * capacitance * HFX.OX);
			}
			else
			{
				result = new Complex(1.0 / (1.0 / resistance), 0.0);
			}
			return result;
		}

		/// <summary>
		/// Runs one full calculation. It clears earlier errors, sets up progress reporting and
		/// splits the rows into blocks. Unless Calculated_R is already set, it fills the matrix
		/// through the scheduler. It then adds the ring entries and calls XN(gji). Any failure is
		/// recorded in gjc and rethrown as an ApplicationException.
		/// </summary>
		public void XN(LTN data)
		{
			// Heap size in whole megabytes (bytes / 1048576, integer division), logged before any
			// work starts.
			string memory = GDN.O(305065) + (GC.GetTotalMemory(false) / 1048576L).ToString(GDN.O(126636));
			ffh.O(GDN.O(305120) + memory, LogType.Text, false);
			WorkRange[] blocks = null;
			// Must be set before any worker or progress callback runs, because those read only
			// this field.
			this._data = data;
			NE worker;
			// Four-layer or multi-zone soils use the in-class range worker XN(WorkRange). Other
			// soils first compute ffh.rl from gii and gim and then use FN.
			if (ffh.SoilModelLayer == EnumSoilLayers.FourLayer || ffh.SoilModelZone == EnumSoilZones.Multi)
			{
				worker = new NE(this.XN);
			}
			else
			{
				ffh.rl = UG.O(this._data.gii, this._data.gim, ffh);
				worker = new NE(this.FN);
			}
			((DbContext)ffh.Project.ctx).Database.ExecuteSqlCommand(GDN.O(298069), new object[0]);
			// Reset so that errors from an earlier run on the same data don't carry over into this
			// one.
			this._data.Error = false;
			this._data.gjc.Clear();
			if (this._data.ghb == DBCalcType.Density)
			{
				// Removing a handler that isn't attached does nothing in C#, so a Density run is
				// safe even if no earlier run subscribed.
				this._scheduler.AN -= this.OnProgressChanged;
			}
			else
			{
				this._scheduler.AN += this.OnProgressChanged;
			}
			// Fills blocks with ranges over the gir + gis rows. blocks stays null until this call,
			// so the call must come before the loop.
			this._scheduler.O(ref blocks, this._data.gir + this._data.gis);
			try
			{
				// When Calculated_R is already set, the matrix fill is skipped and the run goes
				// straight to ring accumulation and the solve.
				if (!ffh.Calc.Calculated_R)
				{
					this._scheduler.O();
					foreach (WorkRange block in blocks)
					{
						this._scheduler.O(worker, block);
					}
					VL.RN(GDN.O(305181));
					this._scheduler.O(null);
					// If NN is set after the wait, the run stops with a localised message before
					// accumulation and the solve.
					if (this._scheduler.NN)
					{
						throw new ApplicationException(((MainApplication)ffh).O.O(GDN.O(305208)));
					}
				}
				if (this._data.ghb != DBCalcType.Density)
				{
					ffh.MainWindow.GF();
				}
				// Must come after every range has finished: workers only queue ring entries in
				// gib, and this call is where those entries enter the matrix blocks.
				this.AccumulateRingCoefficients(this._data);
				ffh.O(GDN.O(305231), LogType.Text, true);
				this.XN(this._data.gji);
			}
			catch (Exception ex)
			{
				// The failure is recorded in gjc before the wrapped exception is thrown, so the
				// error list holds it even if the caller discards the exception.
				this._data.gjc.Add(VL.O(GDN.O(305260), ex));
				throw new ApplicationException(GDN.O(305275) + ex.Message, ex.InnerException);
			}
		}

		/// <summary>The worker of a soil that is neither four-layer nor multi-zone, over one range of rows.</summary>
		private void FN(WorkRange range)
		{
			// The coefficients for the other soil models are in no file.
			throw new NotSupportedException("PIN.FN(range): the coefficients of the other soil models are in no file.");
		}

		/// <summary>
		/// The last step of a run, once the coefficients are accumulated: the solve of the system
		/// (which the matrix helpers below serve), reporting to the worker.
		/// </summary>
		private void XN(System.ComponentModel.BackgroundWorker worker)
		{
			// How the assembled system is solved and its results stored is in no file.
			throw new NotSupportedException("PIN.XN(worker): the solve of the assembled system is in no file.");
		}

		/// <summary>
		/// Allocates a rows × columns buffer with ZC.AN, hands left, right and the buffer to
		/// ComplexMatrixMath.XN, and returns what that call returns.
		/// </summary>
		private Complex[,] MultiplyMatrices(int rows, int columns, Complex[,] left, Complex[,] right)
		{
			Complex[,] result = ZC.AN<Complex>(rows, columns, 1);
			return ComplexMatrixMath.XN(left, right, result, 1);
		}

		/// <summary>
		/// Multiplies each column c by factors[c, 1], which is right-multiplication by a diagonal
		/// stored as a column vector. Indices are 1-based, so both arrays must reach index rows and
		/// columns inclusive. Each thread owns one whole column, so no two threads write the same
		/// cell.
		/// </summary>
		private void ScaleColumns(int rows, int columns, Complex[,] matrix, Complex[,] factors)
		{
			Parallel.For(0, columns, delegate(int column)
			{
				for (int row = 0; row < rows; row++)
				{
					matrix[row + 1, column + 1] *= factors[column + 1, 1];
				}
			});
		}

		/// <summary>
		/// The same column scaling, with the target as a ComplexMatrix read and written through
		/// get_O/set_O.
		/// </summary>
		private void ScaleColumns(int rows, int columns, ComplexMatrix matrix, Complex[,] factors)
		{
			Parallel.For(0, columns, delegate(int column)
			{
				for (int row = 0; row < rows; row++)
				{
					matrix.set_O(row + 1, column + 1, matrix.get_O(row + 1, column + 1) * factors[column + 1, 1]);
				}
			});
		}

		/// <summary>
		/// The same column scaling again, with both operands as ComplexMatrix. Each factor is read
		/// at (column + 1, 1L).
		/// </summary>
		private void ScaleColumns(int rows, int columns, ComplexMatrix matrix, ComplexMatrix factors)
		{
			Parallel.For(0, columns, delegate(int column)
			{
				for (int row = 0; row < rows; row++)
				{
					matrix.set_O(row + 1, column + 1, matrix.get_O(row + 1, column + 1) * factors.get_O(column + 1, 1L));
				}
			});
		}

		/// <summary>
		/// The row counterpart: row r is multiplied by factors[r, 1], which is left-multiplication
		/// by a diagonal. It runs in parallel over rows, so each thread owns whole rows.
		/// </summary>
		private void ScaleRows(int rows, int columns, Complex[,] factors, Complex[,] matrix)
		{
			Parallel.For(0, rows, delegate(int row)
			{
				for (int column = 0; column < columns; column++)
				{
					matrix[row + 1, column + 1] *= factors[row + 1, 1];
				}
			});
		}

		/// <summary>
		/// Element-wise product of two 1-based column vectors over entries 1..count, with the
		/// result written into target.
		/// </summary>
		private void MultiplyElements(int count, Complex[,] factors, Complex[,] target)
		{
			Parallel.For(0, count, delegate(int index)
			{
				target[index + 1, 1] *= factors[index + 1, 1];
			});
		}

		/// <summary>
		/// Element-wise product over the linear index. When factors.O is positive, the index runs
		/// from 0 to factors.O − 1. Otherwise start is 1, the range from 1 to factors.O + 1 is
		/// empty, and nothing is changed.
		/// </summary>
		private void MultiplyElements(ComplexMatrix factors, ComplexMatrix target)
		{
			long start = (factors.O > 0L) ? 0L : 1L;
			Parallel.For(start, factors.O + start, delegate(long index)
			{
				target.set_O(index, target.get_O(index) * factors.get_O(index));
			});
		}

		/// <summary>
		/// A positive first gives 19. One more is added if second or third is positive, and 3 more
		/// if second is positive. With first = 0, the count is 1 if second + third &gt; 0, else 0.
		/// Examples: (2, 1, 0) gives 23, (2, 0, 4) gives 20, and (0, 0, 5) gives 1.
		/// </summary>
		private static int GetResultCount(int first, int second, int third)
		{
			int count = 0;
			if (first > 0)
			{
				count += 19;
			}
			if (first > 0 && (second > 0 || third > 0))
			{
				count++;
			}
			if (first > 0 && second > 0)
			{
				count += 3;
			}
			if (first == 0 && second + third > 0)
			{
				count = 1;
			}
			return count;
		}

		/// <summary>
		/// Computes the coefficient for each row from range.Min to range.Max inclusive against
		/// every column from that row up to gir + gis. That is the upper triangle including the
		/// diagonal, and StoreCoefficient mirrors it. Exceptions are logged to gjc and set
		/// range.Error instead of propagating.
		/// </summary>
		public void XN(WorkRange range)
		{
			LTN data = this._data;
			if (data == null)
			{
				return;
			}
			VL.RN(string.Format(GDN.O(307585), range.Min, range.Max));
			try
			{
				for (int row = range.Min; row <= range.Max; row++)
				{
					// Advanced once per row, before the cancel check.
					range.Step++;
					// A missing gji or a pending cancellation ends the range quietly. The
					// remaining rows stay unfilled and range.Error is not set.
					if (data.gji == null || data.gji.CancellationPending)
					{
						return;
					}
					// Starting col at row computes each unordered pair only once.
					for (int col = row; col <= data.gir + data.gis; col++)
					{
						Complex value = 0.0;
						double rowLength = data.ghr[row, 1];
						double colLength;
						if (row == col)
						{
							colLength = rowLength;
						}
						else
						{
							colLength = data.ghr[col, 1];
						}
						// Points at 1/6, 3/6 and 5/6 of element row, running from its start (ghl,
						// ghm, ghn) to its end (gho, ghp, ghq). (x3, y3, z3) is its midpoint, and
						// midX..midZ is the midpoint of element col.
						double x1 = data.ghl[row, 1] + (data.gho[row, 1] - data.ghl[row, 1]) / 6.0;
						double y1 = data.ghm[row, 1] + (data.ghp[row, 1] - data.ghm[row, 1]) / 6.0;
						double z1 = data.ghn[row, 1] + (data.ghq[row, 1] - data.ghn[row, 1]) / 6.0;
						double x3 = data.ghl[row, 1] + 3.0 * (data.gho[row, 1] - data.ghl[row, 1]) / 6.0;
						double y3 = data.ghm[row, 1] + 3.0 * (data.ghp[row, 1] - data.ghm[row, 1]) / 6.0;
						double z3 = data.ghn[row, 1] + 3.0 * (data.ghq[row, 1] - data.ghn[row, 1]) / 6.0;
						double x5 = data.ghl[row, 1] + 5.0 * (data.gho[row, 1] - data.ghl[row, 1]) / 6.0;
						double y5 = data.ghm[row, 1] + 5.0 * (data.ghp[row, 1] - data.ghm[row, 1]) / 6.0;
						double z5 = data.ghn[row, 1] + 5.0 * (data.ghq[row, 1] - data.ghn[row, 1]) / 6.0;
						double midX = (data.ghl[col, 1] + data.gho[col, 1]) / 2.0;
						double midY = (data.ghm[col, 1] + data.ghp[col, 1]) / 2.0;
						double midZ = (data.ghn[col, 1] + data.ghq[col, 1]) / 2.0;
						// Distances from the three points to the ends of element col mirrored in z
						// = 0, with z negated.
						double image1Start = FieldGeometry.O(x1, y1, z1, data.ghl[col, 1], data.ghm[col, 1], -data.ghn[col, 1]);
						double image1End = FieldGeometry.O(x1, y1, z1, data.gho[col, 1], data.ghp[col, 1], -data.ghq[col, 1]);
						double image3Start = FieldGeometry.O(x3, y3, z3, data.ghl[col, 1], data.ghm[col, 1], -data.ghn[col, 1]);
						double image3End = FieldGeometry.O(x3, y3, z3, data.gho[col, 1], data.ghp[col, 1], -data.ghq[col, 1]);
						double image5Start = FieldGeometry.O(x5, y5, z5, data.ghl[col, 1], data.ghm[col, 1], -data.ghn[col, 1]);
						double image5End = FieldGeometry.O(x5, y5, z5, data.gho[col, 1], data.ghp[col, 1], -data.ghq[col, 1]);
						List<int> ringElements = new List<int>();
						bool ringHandled = false;
						// Ring branch: both elements have a positive ghk and the same ghz entry.
						// ghz is zero-based, hence the index row − 1.
						if (data.ghk[row, 1] > 0 && data.ghk[col, 1] > 0 && data.ghz[row - 1] == data.ghz[col - 1])
						{
							int ring = data.ghz[row - 1];
							double ringDiameter = data.PN[data.ghz[row - 1], 1];
							// Self term: ln((D² − 4r²) / D / ghs[row]) / (2π·rowLength·gia[row]),
							// with D read from PN and r from QN. For example, D = 2 and r = 0.5
							// give (4 − 1) / 2 = 1.5 before the division by ghs.
							if (row == col && row != ring)
							{
								double radius = data.QN[row, 1];
								value = Math.Log((Math.Pow(ringDiameter, 2.0) - 4.0 * Math.Pow(radius, 2.0)) / ringDiameter / data.ghs[row, 1]) / (new Complex(6.283185307179586 * rowLength, 0.0) * data.gia[row, 1]);
								ringHandled = true;
							}
							else if (row != col && row != ring && col != ring)
							{
								double radiusRow = data.QN[row, 1];
								double radiusCol = data.QN[col, 1];
								// Distance between the points (QN·cos BN, QN·sin BN, 0) of the two
								// elements.
								double distance = FieldGeometry.O(data.QN[row, 1] * Math.Cos(data.BN[row, 1]), data.QN[row, 1] * Math.Sin(data.BN[row, 1]), 0.0, data.QN[col, 1] * Math.Cos(data.BN[col, 1]), data.QN[col, 1] * Math.Sin(data.BN[col, 1]), 0.0);
								value = Math.Log(Math.Sqrt(16.0 * Math.Pow(radiusRow, 2.0) * Math.Pow(radiusCol, 2.0) + Math.Pow(ringDiameter, 4.0) - 4.0 * Math.Pow(ringDiameter, 2.0) * (Math.Pow(radiusRow, 2.0) + Math.Pow(radiusCol, 2.0) - Math.Pow(distance, 2.0))) / (2.0 * distance) / ringDiameter) / (new Complex(6.283185307179586 * rowLength, 0.0) * data.gia[row, 1]);
								ringHandled = true;
							}
							else if (row == col)
							{
								// The element whose index equals the ring number collects every
								// element with the same ghz entry. The search starts at zero-based
								// position row − 1, each hit is stored 1-based, and the loop stops
								// when IndexOf returns −1. This element's value then comes from
								// the ordinary branches below.
								int index = row - 2;
								do
								{
									index = Array.IndexOf<int>(data.ghz, ring, index + 1);
									if (index >= 0)
									{
										ringElements.Add(index + 1);
									}
								}
								while (-1 != index);
							}
							else
							{
								// A pair in which exactly one side is the ring-number element gets
								// no entry at all.
								continue;
							}
						}
						if (!ringHandled)
						{
							if (z3 >= 0.0 && midZ >= 0.0)
							{
								if (row == col)
								{
									// segments = ceil(1 + length / SegmentLength), so 10 / 2 gives
									// 6. The mirrored terms are averaged over segment midpoints at
									// (segment − 0.5).
									int segments = (int)Math.Ceiling(1.0 + data.ghr[row, 1] / ffh.Settings.SegmentLength);
									value = UG.O(data.ghw[row, 1], rowLength, data.ghs[row, 1], data.gio[row, 1], data.ghu[row, 1]);
									double stepX = (data.gho[row, 1] - data.ghl[row, 1]) / segments;
									double stepY = (data.ghp[row, 1] - data.ghm[row, 1]) / segments;
									double stepZ = (data.ghq[row, 1] - data.ghn[row, 1]) / segments;
									for (int segment = 1; segment <= segments; segment++)
									{
										double pointX = data.ghl[row, 1] + stepX * (segment - 0.5);
										double pointY = data.ghm[row, 1] + stepY * (segment - 0.5);
										double pointZ = data.ghn[row, 1] + stepZ * (segment - 0.5);
										double imageStart = FieldGeometry.O(pointX, pointY, pointZ, data.ghl[col, 1], data.ghm[col, 1], -data.ghn[col, 1]);
										double imageEnd = FieldGeometry.O(pointX, pointY, pointZ, data.gho[col, 1], data.ghp[col, 1], -data.ghq[col, 1]);
										Complex imageTerm = -data.gij[0] * UG.O(data.ghw[row, 1], colLength, imageStart, imageEnd);
										value += imageTerm / segments;
									}
									if (ffh.SoilModelZone == EnumSoilZones.Multi)
									{
										// SingleOrDefault throws on duplicate IDZone matches and
										// yields null when none match. Either case ends the range
										// through the outer catch.
										SoilZoneItems zone = data.gih.SingleOrDefault((SoilZoneItems item) => item.IDZone == data.ghe[col, 1]);
										Complex correction = 0.0;
										foreach (SoilZoneItems other in data.gih)
										{
											if (other.IDZone != zone.IDZone)
											{
												double deltaX = other.X - zone.X;
												double deltaY = other.Y - zone.Y;
												// The zone boundary is taken as the perpendicular
												// bisector of the two zone centres: the line
												// deltaX·x + deltaY·y + offset = 0 through their
												// midpoint. boundaryDistance is measured from (x3,
												// y3).
												double offset = -deltaX * (other.X + zone.X) / 2.0 - deltaY * (other.Y + zone.Y) / 2.0;
												double boundaryDistance = Math.Abs(deltaX * x3 + deltaY * y3 + offset) / Math.Sqrt(Math.Pow(deltaX, 2.0) + Math.Pow(deltaY, 2.0));
												// The 0.05 margin keeps 1 / boundaryDistance finite
												// when the midpoint lies on the boundary.
												boundaryDistance += 0.05;
												Complex reflection = (new Complex(other.Rhoe_eff, 0.0) - data.ghw[col, 1]) / (data.ghw[col, 1] + new Complex(other.Rhoe_eff, 0.0));
												Complex limit = value * reflection;
												Complex term = new Complex(zone.Rhoe_eff, 0.0) * reflection / new Complex(25.132741228718345, 0.0) * new Complex(1.0 / boundaryDistance + 1.0 / Math.Sqrt(Math.Pow(boundaryDistance, 2.0) + Math.Pow(z3, 2.0)), 0.0);
												// Each term's magnitude is capped at that of value ×
												// reflection, so one zone can never add more than
												// the element's own term times its reflection
												// factor.
												if (Complex.Abs(term) > Complex.Abs(limit))
												{
													term = limit;
												}
												correction += term;
											}
										}
										value += correction;
									}
								}
								else
								{
									double separation = FieldGeometry.O(x3, y3, z3, midX, midY, midZ);
									// Distant pairs get fewer segments: min(ceil(1 + L), ceil(5L /
									// separation)). With L = 10 and separation 25, this is min(11,
									// 2) = 2.
									int segments = Math.Min((int)Math.Ceiling(1.0 + data.ghr[row, 1]), (int)Math.Ceiling(5.0 * data.ghr[row, 1] / separation));
									double stepX = (data.gho[row, 1] - data.ghl[row, 1]) / segments;
									double stepY = (data.ghp[row, 1] - data.ghm[row, 1]) / segments;
									double stepZ = (data.ghq[row, 1] - data.ghn[row, 1]) / segments;
									for (int segment = 1; segment <= segments; segment++)
									{
										double pointX = data.ghl[row, 1] + stepX * (segment - 0.5);
										double pointY = data.ghm[row, 1] + stepY * (segment - 0.5);
										double pointZ = data.ghn[row, 1] + stepZ * (segment - 0.5);
										double directStart = FieldGeometry.O(pointX, pointY, pointZ, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
										double directEnd = FieldGeometry.O(pointX, pointY, pointZ, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
										double imageStart = FieldGeometry.O(pointX, pointY, pointZ, data.ghl[col, 1], data.ghm[col, 1], -data.ghn[col, 1]);
										double imageEnd = FieldGeometry.O(pointX, pointY, pointZ, data.gho[col, 1], data.ghp[col, 1], -data.ghq[col, 1]);
										Complex directTerm = UG.O(data.ghw[row, 1], colLength, directStart, directEnd);
										Complex imageTerm = -data.gij[0] * UG.O(data.ghw[row, 1], colLength, imageStart, imageEnd);
										value += (directTerm + imageTerm) / segments;
									}
									if (ffh.SoilModelZone == EnumSoilZones.Multi)
									{
										SoilZoneItems colZone = data.gih.SingleOrDefault((SoilZoneItems item) => item.IDZone == data.ghe[col, 1]);
										SoilZoneItems rowZone = data.gih.SingleOrDefault((SoilZoneItems item) => item.IDZone == data.ghe[row, 1]);
										Complex correction = 0.0;
										foreach (SoilZoneItems other in data.gih)
										{
											if (other.IDZone != colZone.IDZone)
											{
												// Corrections accumulate only when both elements lie
												// in the same zone. For different zones, correction
												// is never increased, so it stays zero.
												if (colZone.IDZone == rowZone.IDZone)
												{
													double centerX = data.ghl[col, 1] + 3.0 * (data.gho[col, 1] - data.ghl[col, 1]) / 6.0;
													double centerY = data.ghm[col, 1] + 3.0 * (data.ghp[col, 1] - data.ghm[col, 1]) / 6.0;
													double centerZ = data.ghn[col, 1] + 3.0 * (data.ghq[col, 1] - data.ghn[col, 1]) / 6.0;
													// Point returned by BVN.O for this zone pair and the
													// midpoint of element col. Its distance to the
													// midpoint of row enters the term.
													devDept.Geometry.Point3D boundaryPoint = BVN.O(ffh, other, colZone, centerX, centerY, centerZ);
													double imageDistance = FieldGeometry.O(boundaryPoint.X, boundaryPoint.Y, boundaryPoint.Z, x3, y3, z3);
													Complex reflection = new Complex((other.Rhoe_eff - colZone.Rhoe_eff) / (other.Rhoe_eff + colZone.Rhoe_eff), 0.0);
													Complex term = new Complex(rowZone.Rhoe_eff, 0.0) * reflection / new Complex(12.566370614359172, 0.0) * new Complex(1.0 / Math.Sqrt(Math.Pow(imageDistance, 2.0) + Math.Pow(z3 - centerZ, 2.0)) + 1.0 / Math.Sqrt(Math.Pow(imageDistance, 2.0) + Math.Pow(z3 + centerZ, 2.0)), 0.0);
													correction += term;
												}
												if (colZone.IDZone != rowZone.IDZone && other.IDZone != rowZone.IDZone)
												{
													correction = 0.0;
												}
											}
										}
										if (colZone.IDZone == rowZone.IDZone)
										{
											value += correction;
										}
										else
										{
											// For different zones, correction is zero, so value is
											// scaled by 1 − k with k = (ρrow − ρcol)/(ρrow +
											// ρcol). For example, ρrow = 100 and ρcol = 300 give k
											// = −0.5 and a factor of 1.5.
											Complex zoneReflection = new Complex((rowZone.Rhoe_eff - colZone.Rhoe_eff) / (rowZone.Rhoe_eff + colZone.Rhoe_eff), 0.0);
											value = (value + correction) * (new Complex(1.0, 0.0) - zoneReflection);
										}
									}
								}
							}
							else if (z3 < 0.0 && midZ < 0.0)
							{
								if (row == col)
								{
									// Both midpoints are below z = 0. The self term comes from
									// UG.AN, plus gij[0] times the mean of the three
									// mirrored-point terms.
									value = UG.AN(data.ghw[row, 1], rowLength, data.ghs[row, 1], data.gio[row, 1], data.ghu[row, 1], data.ght[row, 1], data.ghv[row, 1]) + data.gij[0] * (UG.O(data.ghw[row, 1], colLength, image1Start, image1End) + UG.O(data.ghw[row, 1], colLength, image3Start, image3End) + UG.O(data.ghw[row, 1], colLength, image5Start, image5End)) / 3.0;
								}
								else
								{
									double directStart = FieldGeometry.O(x3, y3, z3, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
									double directEnd = FieldGeometry.O(x3, y3, z3, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
									// Far-pair test: the distances from row's midpoint to col's
									// ends add up to more than 20 × rowLength (40 when rowLength
									// is 2). In that case a single midpoint sample is used.
									if (directStart + directEnd > 20.0 * rowLength)
									{
										Complex farTerm = UG.O(data.ghw[row, 1], colLength, directStart, directEnd);
										value = farTerm + data.gij[0] * UG.O(data.ghw[row, 1], colLength, image3Start, image3End);
									}
									else
									{
										double direct1Start = FieldGeometry.O(x1, y1, z1, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
										double direct1End = FieldGeometry.O(x1, y1, z1, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
										double direct5Start = FieldGeometry.O(x5, y5, z5, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
										double direct5End = FieldGeometry.O(x5, y5, z5, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
										// Near pair: each of three sample points contributes
										// whichever of selfTerm and its own third-weighted term
										// has the smaller magnitude. Ties go to selfTerm.
										Complex selfTerm = UG.AN(data.ghw[row, 1], colLength, data.ghs[col, 1], HFX.QN, data.ghu[col, 1], data.ght[col, 1], data.ghv[col, 1]) / 3.0;
										Complex partTerm;
										// By the triangle inequality, the distance sum is never
										// below colLength, and it equals colLength only when the
										// sample point lies on element col. In that case selfTerm
										// + 1 takes the place of the direct term in the
										// comparison.
										if (direct1Start + direct1End > colLength)
										{
											partTerm = UG.O(data.ghw[row, 1], colLength, direct1Start, direct1End) / 3.0;
										}
										else
										{
											partTerm = selfTerm + 1.0;
										}
										if (Complex.Abs(selfTerm) <= Complex.Abs(partTerm))
										{
											value = selfTerm;
										}
										else
										{
											value = partTerm;
										}
										if (directStart + directEnd > colLength)
										{
											partTerm = UG.O(data.ghw[row, 1], colLength, directStart, directEnd) / 3.0;
										}
										else
										{
											partTerm = selfTerm + 1.0;
										}
										if (Complex.Abs(selfTerm) <= Complex.Abs(partTerm))
										{
											value += selfTerm;
										}
										else
										{
											value += partTerm;
										}
										if (direct5Start + direct5End > colLength)
										{
											partTerm = UG.O(data.ghw[row, 1], colLength, direct5Start, direct5End) / 3.0;
										}
										else
										{
											partTerm = selfTerm + 1.0;
										}
										if (Complex.Abs(selfTerm) <= Complex.Abs(partTerm))
										{
											value += selfTerm;
										}
										else
										{
											value += partTerm;
										}
										// The mirrored terms for all three points are added once,
										// after the three direct samples.
										value += data.gij[0] * (UG.O(data.ghw[row, 1], colLength, image1Start, image1End) + UG.O(data.ghw[row, 1], colLength, image3Start, image3End) + UG.O(data.ghw[row, 1], colLength, image5Start, image5End)) / 3.0;
									}
								}
							}
							else if (z3 < 0.0)
							{
								// Row's midpoint is below z = 0 while col's is at or above it. The
								// direct terms take the factor (1 + gij[0]) and the same 20 ×
								// rowLength far test applies. For a multi-zone soil nothing is
								// assigned and value stays zero.
								if (ffh.SoilModelZone != EnumSoilZones.Multi)
								{
									double directStart = FieldGeometry.O(x3, y3, z3, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
									double directEnd = FieldGeometry.O(x3, y3, z3, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
									if (directStart + directEnd > 20.0 * rowLength)
									{
										value = (1.0 + data.gij[0]) * UG.O(data.ghw[row, 1], colLength, directStart, directEnd);
									}
									else
									{
										double direct1Start = FieldGeometry.O(x1, y1, z1, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
										double direct1End = FieldGeometry.O(x1, y1, z1, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
										double direct5Start = FieldGeometry.O(x5, y5, z5, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
										double direct5End = FieldGeometry.O(x5, y5, z5, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
										value = (1.0 + data.gij[0]) * (UG.O(data.ghw[row, 1], colLength, directStart, directEnd) + UG.O(data.ghw[row, 1], colLength, direct1Start, direct1End) + UG.O(data.ghw[row, 1], colLength, direct5Start, direct5End)) / 3.0;
									}
								}
							}
							else if (ffh.SoilModelZone != EnumSoilZones.Multi)
							{
								// Remaining case: row's midpoint is at or above z = 0 while col's
								// is below it. This handles it like the case above, with the
								// factor (1 − gij[0]).
								double directStart = FieldGeometry.O(x3, y3, z3, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
								double directEnd = FieldGeometry.O(x3, y3, z3, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
								if (directStart + directEnd > 20.0 * rowLength)
								{
									value = (1.0 - data.gij[0]) * UG.O(data.ghw[row, 1], colLength, directStart, directEnd);
								}
								else
								{
									double direct1Start = FieldGeometry.O(x1, y1, z1, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
									double direct1End = FieldGeometry.O(x1, y1, z1, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
									double direct5Start = FieldGeometry.O(x5, y5, z5, data.ghl[col, 1], data.ghm[col, 1], data.ghn[col, 1]);
									double direct5End = FieldGeometry.O(x5, y5, z5, data.gho[col, 1], data.ghp[col, 1], data.ghq[col, 1]);
									value = (1.0 - data.gij[0]) * (UG.O(data.ghw[row, 1], colLength, directStart, directEnd) + UG.O(data.ghw[row, 1], colLength, direct1Start, direct1End) + UG.O(data.ghw[row, 1], colLength, direct5Start, direct5End)) / 3.0;
								}
							}
						}
						// Each ordered pair of the collected ring elements, including each element
						// with itself, gets a gib entry carrying this value. So n elements give n²
						// entries, all added to the matrix after the run.
						foreach (int first in ringElements)
						{
							foreach (int second in ringElements)
							{
								data.gib.Add(new Tuple<int, int, Complex, bool>(first, second, value, true));
							}
						}
						// The ring-number element is kept out of direct storage. Every other
						// computed value is written now.
						if (ringElements.Count == 0)
						{
							this.StoreCoefficient(data, row, col, value);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// range.Error marks this block as failed, and any later rows of the block are not
				// computed.
				data.gjc.Add(VL.O(GDN.O(307632), ex));
				range.Error = true;
			}
		}

		/// <summary>
		/// Writes value into the block that row and col fall in, with block boundaries at gir and
		/// gir + git and indices shifted to each block's 1-based origin. Diagonal entries overwrite
		/// what is there; off-diagonal entries add to it and copy the sum to the transposed
		/// position. The worker always passes col ≥ row, so cases with col in an earlier block than
		/// row never occur.
		/// </summary>
		private void StoreCoefficient(LTN data, int row, int col, Complex value)
		{
			if (row == col)
			{
				if (row <= data.gir && col <= data.gir)
				{
					data.O(row, col, value);
				}
				else if (row <= data.gir + data.git && col <= data.gir + data.git)
				{
					data.FN.set_O(row - data.gir, col - data.gir, value);
				}
				else
				{
					data.UN.set_O(row - data.gir - data.git, col - data.gir - data.git, value);
				}
				return;
			}
			if (row <= data.gir && col <= data.gir)
			{
				// The second call reads ghg at (row, col) after the first call has updated it, so
				// the two calls must stay in this order.
				data.O(row, col, data.ghg.get_O(row, col) + value);
				data.O(col, row, data.ghg.get_O(row, col));
			}
			else if (row <= data.gir && col > data.gir && col <= data.gir + data.git)
			{
				ComplexMatrix matrix = data.ghh;
				long first = row;
				// Example: gir = 10, git = 5, row 3 and col 12 give ghh(3, 2), copied to XN(2, 3).
				long second = col - data.gir;
				matrix.set_O(first, second, matrix.get_O(first, second) + value);
				data.XN.set_O(col - data.gir, row, data.ghh.get_O(row, col - data.gir));
			}
			else if (row <= data.gir && col > data.gir + data.git)
			{
				ComplexMatrix matrix = data.ghi;
				long first = row;
				long second = col - data.gir - data.git;
				matrix.set_O(first, second, matrix.get_O(first, second) + value);
				data.EN.set_O(col - data.gir - data.git, row, data.ghi.get_O(row, col - data.gir - data.git));
			}
			else if (row > data.gir && row <= data.gir + data.git && col > data.gir && col <= data.gir + data.git)
			{
				ComplexMatrix matrix = data.FN;
				long first = row - data.gir;
				long second = col - data.gir;
				matrix.set_O(first, second, matrix.get_O(first, second) + value);
				data.FN.set_O(col - data.gir, row - data.gir, data.FN.get_O(row - data.gir, col - data.gir));
			}
			else if (row > data.gir && row <= data.gir + data.git && col > data.gir + data.git)
			{
				ComplexMatrix matrix = data.JN;
				long first = row - data.gir;
				long second = col - data.gir - data.git;
				matrix.set_O(first, second, matrix.get_O(first, second) + value);
				data.CN.set_O(col - data.gir - data.git, row - data.gir, data.JN.get_O(row - data.gir, col - data.gir - data.git));
			}
			else if (row > data.gir + data.git && col > data.gir + data.git)
			{
				ComplexMatrix matrix = data.UN;
				long first = row - data.gir - data.git;
				long second = col - data.gir - data.git;
				matrix.set_O(first, second, matrix.get_O(first, second) + value);
				data.UN.set_O(col - data.gir - data.git, row - data.gir - data.git, data.UN.get_O(row - data.gir - data.git, col - data.gir - data.git));
			}
		}

		/// <summary>
		/// Adds each queued ring value at (Item1, Item2) into the block chosen by the same
		/// boundaries as StoreCoefficient, diagonal included. It writes no transposed copy, because
		/// the worker queues both orders of every pair as separate entries.
		/// </summary>
		private void AccumulateRingCoefficients(LTN data)
		{
			foreach (Tuple<int, int, Complex, bool> entry in data.gib)
			{
				int first = entry.Item1;
				int second = entry.Item2;
				if (first == second)
				{
					if (first <= data.gir)
					{
						ComplexMatrix matrix = data.ghg;
						long index = first;
						matrix.set_O(index, index, matrix.get_O(index, index) + entry.Item3);
					}
					else if (first <= data.gir + data.git)
					{
						ComplexMatrix matrix = data.FN;
						long index = first - data.gir;
						matrix.set_O(index, index, matrix.get_O(index, index) + entry.Item3);
					}
					else
					{
						ComplexMatrix matrix = data.UN;
						long index = first - data.gir - data.git;
						matrix.set_O(index, index, matrix.get_O(index, index) + entry.Item3);
					}
				}
				else if (first <= data.gir && second <= data.gir)
				{
					ComplexMatrix matrix = data.ghg;
					matrix.set_O(first, second, matrix.get_O(first, second) + entry.Item3);
				}
				else if (first <= data.gir && second > data.gir && second <= data.gir + data.git)
				{
					ComplexMatrix matrix = data.ghh;
					long rowIndex = first;
					long colIndex = second - data.gir;
					matrix.set_O(rowIndex, colIndex, matrix.get_O(rowIndex, colIndex) + entry.Item3);
				}
				else if (first <= data.gir && second > data.gir + data.git)
				{
					ComplexMatrix matrix = data.ghi;
					long rowIndex = first;
					long colIndex = second - data.gir - data.git;
					matrix.set_O(rowIndex, colIndex, matrix.get_O(rowIndex, colIndex) + entry.Item3);
				}
				else if (first > data.gir && first <= data.gir + data.git && second > data.gir && second <= data.gir + data.git)
				{
					ComplexMatrix matrix = data.FN;
					long rowIndex = first - data.gir;
					long colIndex = second - data.gir;
					matrix.set_O(rowIndex, colIndex, matrix.get_O(rowIndex, colIndex) + entry.Item3);
				}
				else if (first > data.gir && first <= data.gir + data.git && second > data.gir + data.git)
				{
					ComplexMatrix matrix = data.JN;
					long rowIndex = first - data.gir;
					long colIndex = second - data.gir - data.git;
					matrix.set_O(rowIndex, colIndex, matrix.get_O(rowIndex, colIndex) + entry.Item3);
				}
				else if (first > data.gir + data.git && second > data.gir + data.git)
				{
					ComplexMatrix matrix = data.UN;
					long rowIndex = first - data.gir - data.git;
					long colIndex = second - data.gir - data.git;
					matrix.set_O(rowIndex, colIndex, matrix.get_O(rowIndex, colIndex) + entry.Item3);
				}
			}
		}

		/// <summary>
		/// end == 1 selects the element with the lowest idx; any other value selects the highest.
		/// x, y and z receive the midpoint of that element's ly_ start and end coordinates. An
		/// empty list makes First or Last throw InvalidOperationException.
		/// </summary>
		private ElementEx GetEndElement(List<ElementEx> elements, int end, ref double x, ref double y, ref double z)
		{
			ElementEx elementEx;
			if (end == 1)
			{
				elementEx = elements.OrderBy((ElementEx element) => element.idx).First<ElementEx>();
			}
			else
			{
				elementEx = elements.OrderBy((ElementEx element) => element.idx).Last<ElementEx>();
			}
			x = (elementEx.ly_xs + elementEx.ly_xe) / 2.0;
			y = (elementEx.ly_ys + elementEx.ly_ye) / 2.0;
			z = (elementEx.ly_zs + elementEx.ly_ze) / 2.0;
			return elementEx;
		}
	}
}
