/*
 * Loads and saves post-processing results and writes CSV or XML exports of computed data for the
 * main window. LoadPostProcessingResults finds a results file, either by pattern in the project's
 * results folder for resonant-mode types or through an open dialog. It imports the file with
 * PostProcessManagement, forwards its messages, then switches panels and refreshes views.
 * SavePostProcessingResults exports results as JSON, and ExportCsvResults picks a file silently or
 * through a dialog and dispatches on the result type. The table builders read arrays held on
 * moApp, convert lengths when the project units are not SI, and pass the table to PR.O with
 * headers joined by the current culture's list separator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using PRIROBEXLibrary.Enums;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
	public partial class MainWindow : XtraForm
	{
		#region Prog Menu
		/// <summary>
		/// Imports one result file of the given type; farField chooses between far- and near-field
		/// result pages and between the two refresh calls at the end. The finally block calls LJ on
		/// every path, including a cancelled dialog, an empty pattern search and an exception,
		/// which is logged through A.VL.O.
		/// </summary>
		public void LoadPostProcessingResults(EnumPPRes resultType, bool farField)
		{
			try
			{
				// The folder is built by concatenating the last project path and the project name
				// between fixed pieces; no separator is inserted here.
				string resultsPath = moApp.Registry.LastPrjPath + GDN.O(33498) + moApp.Project.ProjectName + GDN.O(33501);
				// found is reassigned by each branch, and only when it ends true is the import
				// attempted.
				bool found = true;
				string fileName = "";
				// Resonant-mode results are located without asking the user: the first match of
				// one pattern is taken, and the second pattern is tried only when the first
				// matches nothing. Directory.GetFiles throws if the folder is missing, which lands
				// in the catch below.
				if (resultType == EnumPPRes.ACResonantModesRes || resultType == EnumPPRes.LCResonantModesRes)
				{
					string[] files = Directory.GetFiles(resultsPath, GDN.O(60647));
					found = files.Length != 0;
					if (found)
					{
						// With several matches files[0] is used, and Directory.GetFiles does not
						// promise any particular order.
						fileName = files[0];
					}
					else
					{
						files = Directory.GetFiles(resultsPath, GDN.O(60672));
						found = files.Length != 0;
						if (found)
						{
							fileName = files[0];
						}
					}
				}
				else
				{
					// Every other type asks the user; cancelling sets found to false and skips
					// straight to the finally block.
					OpenFileDialog openFileDialog = new OpenFileDialog
					{
						InitialDirectory = resultsPath,

						Filter = GDN.O(60697),

						RestoreDirectory = true
					};
					found = openFileDialog.ShowDialog() == DialogResult.OK;
					if (found)
					{
						fileName = openFileDialog.FileName;
					}
				}
				if (found)
				{
					// The format is chosen by a substring test on the whole lowercased path, not
					// only its extension; any path containing that piece is read as XML and every
					// other path as JSON.
					bool isXml = fileName.ToLower().Contains(GDN.O(301));
					PostProcessManagement projectHandler = new PostProcessManagement(moApp)
					{
						FormatType = (isXml ? FileFormat.XML : FileFormat.JSON)
					};
					string message;
					// ImportCalcFile reports success through its return value and a text through
					// the out parameter; its Messages list is forwarded to the main log whether or
					// not the import succeeded.
					bool loaded = projectHandler.ImportCalcFile(fileName, farField, resultType, out message);
					if (projectHandler.Messages.Any<MessageEntry>())
					{
						projectHandler.Messages.ForEach(new Action<MessageEntry>(MainWindow.Messages.NN));
					}
					if (loaded)
					{
						// On success a different completion text is logged when any collected
						// message has its CF flag set.
						if (projectHandler.Messages.Any((MessageEntry o) => o.CF))
						{
							string str = ((MainApplication)moApp).O.O(GDN.O(35205));

							MainWindow.Messages.O(MessageEntry.O(str, HFX.CF));
						}
						else
						{
							MainWindow.Messages.O(MessageEntry.O(((MainApplication)moApp).O.O(GDN.O(33622)), HFX.CF));
						}
					}
					else
					{
						// On failure the out message is logged only when non-empty, so a failure
						// without text leaves only the forwarded Messages entries.
						if (!string.IsNullOrEmpty(message))
						{
							MainWindow.Messages.O(MessageEntry.NN(message, HFX.OF));
						}
					}
					if (loaded)
					{
						// Status becomes Running only after a successful import; the NN/AN refresh
						// further down also runs after a failed import, as long as a file was
						// found.
						moApp.Status.Value = XGSLabStatusEnum.Running;
						if (resultType == EnumPPRes.ACResonantModesRes || resultType == EnumPPRes.LCResonantModesRes)
						{

							// Resonant-mode results open the Compute and Debug boxes, then the box
							// for the AC or LC variant, and return early so the NN/AN refresh
							// below is skipped while the finally still runs.
							DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Compute, true, true);
							DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Debug, true, true);
							DBoxes dboxes = (resultType == EnumPPRes.ACResonantModesRes) ? XGSLab.Controls.DBoxes.ACResonantModes : XGSLab.Controls.DBoxes.LCResonantModes;
							DetailPanel.ActivateGroupBox(dboxes, true);
							return;
						}
						else
						{
							// Electrostatics, Magnetostatics and ACConduction each map to a far-
							// or near-field result page; any other type leaves PanelPages.Null,
							// which is still passed to Gui.O.
							PanelPages panelPages = XGSLab.Controls.PanelPages.Null;
							if (resultType == EnumPPRes.Electrostatics)
							{
								panelPages = (farField ? XGSLab.Controls.PanelPages.EFFarFieldRes : XGSLab.Controls.PanelPages.EFNearFieldRes);
							}
							else
							{
								if (resultType == EnumPPRes.Magnetostatics)
								{
									panelPages = (farField ? XGSLab.Controls.PanelPages.MFFarFieldRes : XGSLab.Controls.PanelPages.MFNearFieldRes);
								}
								else
								{
									if (resultType == EnumPPRes.ACConduction)
									{
										panelPages = (farField ? XGSLab.Controls.PanelPages.EDFarFieldRes : XGSLab.Controls.PanelPages.EDNearFieldRes);
									}
								}
							}
							moApp.Properties.Gui.O(panelPages);
						}
					}
					// Far-field results are refreshed through NN and near-field ones through AN
					// with both flags false.
					if (farField)
					{
						this.NN(resultType);
					}
					else
					{
						this.AN(resultType, false, false);
					}

				}
			}
			catch (Exception e1)
			{
				A.VL.O(GDN.O(33645), e1, (XV)null);
			}
			finally
			{
				this.LJ();
			}
		}
		/// <summary>
		/// Exports results of one type as JSON through PostProcessManagement.ExportResults. With
		/// chooseFile false, path stays empty and ExportResults receives the empty string; with
		/// chooseFile true, a cancelled dialog returns before any message is written. LJ is called
		/// only in the catch block here, not after a successful export.
		/// </summary>
		public void SavePostProcessingResults(EnumPPRes resultType, bool farField, bool option = false, bool chooseFile = false, bool showResult = false)
		{
			try
			{
				string path = "";
				if (chooseFile)
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = GDN.O(60847);
					saveFileDialog.RestoreDirectory = true;
					// The using block disposes the dialog even on the early return for a cancel.
					using (SaveFileDialog dialog = saveFileDialog)
					{
						if (dialog.ShowDialog() != DialogResult.OK)
						{
							return;
						}
						path = dialog.FileName;
					}
				}
				// The caption falls back to an empty string when the lookup returns null, so both
				// progress messages can still be built.
				string caption = ((MainApplication)moApp).O.O(GDN.O(60878)) ?? "";
				// A start message is logged before the export and a completion message after it;
				// if ExportResults throws, only the start message and the error appear.
				MainWindow.Messages.O(MessageKind.O, HFX.PF, caption + GDN.O(7398), true);
				PostProcessManagement projectHandler = new PostProcessManagement(moApp)
				{
					FormatType = FileFormat.JSON
				};
				projectHandler.ExportResults(farField, resultType, option, path);
				string message = caption + GDN.O(3360) + ((MainApplication)moApp).O.O(GDN.O(60901));
				MainWindow.Messages.O(MessageKind.O, HFX.PF, message, true);
				// showResult passes the project's working folder to A.VL.EN, not the path of the
				// exported file.
				if (showResult)
				{
					A.VL.EN(moApp.Project.WorkingFolder);
				}
			}
			catch (Exception e1)
			{
				A.VL.O(GDN.O(60924), e1, (XV)null);
				this.LJ();
			}
		}
		#endregion

		#region Eidos Menu
		/// <summary>
		/// Exports one result type to CSV or XML. Silent calls build the file name from the output
		/// folder and the index or name arguments and never open the result; otherwise the user
		/// picks the file and format and the written table is opened afterwards. firstFlag and
		/// secondFlag reach only the plot-data export. Errors are reported through A.VL.NN with the
		/// exception message appended, and LJ runs in finally only for non-silent calls.
		/// </summary>
		public void ExportCsvResults(EnumCSVResults resultType, bool firstFlag = false, bool secondFlag = false, bool silent = false, int index = -1, string name = "")
		{
			try
			{
				string fileName = "";
				FileFormat fileFormat = FileFormat.CSV;
				// Trailing slashes and backslashes are trimmed for the dialog's start folder and
				// the handler's DefaultDir, while BuildExportFileName concatenates the untrimmed
				// OutputFolder directly.
				string directory = moApp.Project.OutputFolder.TrimEnd(new char[]
				{
					'\\',
					'/'
				});
				HTN csvHandler = new HTN(moApp)
				{
					DefaultDir = directory
				};
				if (silent)
				{
					// fileFormat is still CSV on this path, so the built name always carries the
					// CSV extension.
					fileName = this.BuildExportFileName(resultType, index, name, fileFormat);
					this.ExportCsvSilent(resultType, firstFlag, secondFlag, fileName, fileFormat, csvHandler);
				}
				else
				{
					// fileName stays empty when the dialog is cancelled; the return below then
					// skips JJ, but the finally block still calls LJ.
					this.SelectExportFile(ref fileName, ref fileFormat, directory);
					if (string.IsNullOrEmpty(fileName))
					{
						return;
					}
					// JJ comes after the dialog, so the form is only changed once a file has been
					// chosen. A cancelled dialog leaves fileName empty and returns before it.
					this.JJ();
					this.ExportCsvInteractive(resultType, firstFlag, secondFlag, fileName, fileFormat, csvHandler);
				}

			}
			catch (Exception ex)
			{
				A.VL.NN(GDN.O(60949) + ex.Message);
			}
			finally
			{
				if (!silent)
				{
					this.LJ();
				}
			}
		}
		/// <summary>
		/// Dispatches a non-silent export with open set to true, so the table exporters pass the
		/// file to A.VL.JN afterwards. The matrix and model types are written by csvHandler.XN on a
		/// thread-pool task, and this method returns without waiting for it, so LJ in
		/// ExportCsvResults can run before that file is written and exceptions inside the task do
		/// not reach its catch. Types not listed fall through the switch and write nothing.
		/// </summary>
		private void ExportCsvInteractive(EnumCSVResults resultType, bool firstFlag, bool secondFlag, string fileName, FileFormat fileFormat, HTN csvHandler)
		{
			bool open = true;
			switch (resultType)
			{
				case EnumCSVResults.SegmentsPanelModel:
				case EnumCSVResults.CorrespondenceTable:
				case EnumCSVResults.XMatrix:
				case EnumCSVResults.ZMatrixControlPoins:
				case EnumCSVResults.ZMatrixRealControlPoins:
				case EnumCSVResults.SMatrix:
					Task task = Task.Run(delegate ()
					{
						csvHandler.XN(fileName, resultType, fileFormat);
					});
					return;
				case EnumCSVResults.Points:
					this.ExportPoints(fileName, open);
					return;
				case EnumCSVResults.ResponsesNets:
					this.ExportResponsesNets(fileName, open);
					return;
				case EnumCSVResults.GreenFunctionValues:
					this.JN(fileName, open);
					return;
				case EnumCSVResults.PlotDataFile:
					this.CN(fileName, firstFlag, secondFlag, open);
					return;
			}
		}
		/// <summary>
		/// Same dispatch as ExportCsvInteractive, but with open false and the matrix export run on
		/// the calling thread, so the file is complete when this returns and any exception reaches
		/// the catch in ExportCsvResults.
		/// </summary>
		private void ExportCsvSilent(EnumCSVResults resultType, bool firstFlag, bool secondFlag, string fileName, FileFormat fileFormat, HTN csvHandler)
		{
			bool open = false;
			switch (resultType)
			{
				case EnumCSVResults.SegmentsPanelModel:
				case EnumCSVResults.CorrespondenceTable:
				case EnumCSVResults.XMatrix:
				case EnumCSVResults.ZMatrixControlPoins:
				case EnumCSVResults.ZMatrixRealControlPoins:
				case EnumCSVResults.SMatrix:
					csvHandler.XN(fileName, resultType, fileFormat);
					return;
				case EnumCSVResults.Points:
					this.ExportPoints(fileName, open);
					return;
				case EnumCSVResults.ResponsesNets:
					this.ExportResponsesNets(fileName, open);
					return;
				case EnumCSVResults.GreenFunctionValues:
					this.JN(fileName, open);
					return;
				case EnumCSVResults.PlotDataFile:
					this.CN(fileName, firstFlag, secondFlag, open);
					return;
			}
		}
		/// <summary>
		/// Builds a path directly under the output folder without inserting a separator. A positive
		/// index wins: the type name, a fixed piece and the index formatted through A.XL.O are
		/// joined. An index of 0 or the default -1 falls back to name, and an empty name falls back
		/// to the type name alone; for example, index -1 with name "run" gives OutputFolder + "run"
		/// + the CSV extension.
		/// </summary>
		private string BuildExportFileName(EnumCSVResults resultType, int index, string name, FileFormat fileFormat)
		{
			// Non-CSV formats use the same piece that LoadPostProcessingResults looks for when it
			// detects XML.
			string extension = (fileFormat == FileFormat.CSV) ? GDN.O(34133) : GDN.O(301);
			string result;
			if (index > 0)
			{
				result = moApp.Project.OutputFolder + resultType.ToString() + GDN.O(5434) + A.XL.O<int>(index, GDN.O(4300)) + extension;
			}
			else
			{
				if (!string.IsNullOrEmpty(name))
				{
					result = moApp.Project.OutputFolder + name + extension;
				}
				else
				{
					result = moApp.Project.OutputFolder + resultType.ToString() + extension;
				}
			}
			return result;
		}
		/// <summary>
		/// Shows a save dialog starting in directory and returns the choice through the ref
		/// parameters. On cancel both ref values are left as they came in. When PR.O returns true
		/// for the chosen name, the method returns with fileName set and fileFormat unchanged;
		/// otherwise the format is CSV when the lowercased name ends with the CSV extension piece,
		/// and XML for any other ending.
		/// </summary>
		private void SelectExportFile(ref string fileName, ref FileFormat fileFormat, string directory)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog
			{
				InitialDirectory = directory
			};

			saveFileDialog.Filter = GDN.O(60994);
			
			saveFileDialog.RestoreDirectory = true;
			using (SaveFileDialog dialog = saveFileDialog)
			{
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				fileName = dialog.FileName;
				if (PR.O(fileName, ((MainApplication)moApp).O.O(GDN.O(32976)), true))
				{
					return;
				}
				fileFormat = (fileName.ToLower().EndsWith(GDN.O(34133)) ? FileFormat.CSV : FileFormat.XML);
			}
		}
		/// <summary>
		/// Forwards a progress event's position, maximum and text to the three-argument CN
		/// overload.
		/// </summary>
		private void OnExportProgress(object sender, TL e)
		{
			this.CN(e.Position, e.Max, e.Text);
		}
		/// <summary>
		/// Writes a two-column complex table of position and value along a chain of cells. Each
		/// cell first goes through the O overload, which fills the real and imaginary value lists
		/// and the point list by ref; if it returns false for any cell, nothing is written.
		/// Positions are then laid out again from each cell's span and length, with each cell
		/// continuing from the end of the previous one.
		/// </summary>
		private void ExportNetsResults(string fileName, ResultsNetsType netsType, List<NetsCell> cells, bool open)
		{
			ProjectUnits projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.FN);
			double position = 0.0;
			double offset = 0.0;
			double step = 0.0;
			double minValue = 1E-09;
			double maxValue = 1E+09;
			var values = new List<double>();
			var realValues = new List<double>();
			var imagValues = new List<double>();
			var points = new List<JLX>();
			string unitLabel = (projectUnits == ProjectUnits.SI) ? GDN.O(9023) : GDN.O(9030);
			string listSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
			using (List<NetsCell>.Enumerator enumerator = cells.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					NetsCell netsCell = enumerator.Current;
					if (!this.O(netsCell, netsType, false, ref minValue, ref maxValue, ref values, ref realValues, ref imagValues, ref position, ref points))
					{
						return;
					}
				}
			}
			// The row count comes from the collected points, while the loop below writes span + 1
			// rows per cell, so the two totals must agree for the row index to stay inside the
			// table.
			Complex[,] table = new Complex[points.Count(), 2];
			string header = "";
			// Current, the enum's zero value, Current_Long and Electromotive_E each get their own
			// three value columns after the position column; any other type leaves the header
			// empty.
			if (netsType == ResultsNetsType.Current)
			{
				header = string.Concat(new string[]
				{
					GDN.O(61089),
					unitLabel,
					listSeparator,
					GDN.O(61092),
					listSeparator,
					GDN.O(61105),
					listSeparator,
					GDN.O(61120)
				});
			}
			else
			{
				if (netsType == 0)
				{
					header = string.Concat(new string[]
					{
						GDN.O(61089),
						unitLabel,
						listSeparator,
						GDN.O(61135),
						listSeparator,
						GDN.O(61148),
						listSeparator,
						GDN.O(61163)
					});
				}
			}
			if (netsType == ResultsNetsType.Current_Long)
			{
				header = string.Concat(new string[]
				{
					GDN.O(61089),
					unitLabel,
					listSeparator,
					GDN.O(61178),
					listSeparator,
					GDN.O(61193),
					listSeparator,
					GDN.O(61210)
				});
			}
			if (netsType == ResultsNetsType.Electromotive_E)
			{
				header = string.Concat(new string[]
				{
					GDN.O(61089),
					unitLabel,
					listSeparator,
					GDN.O(61227),
					listSeparator,
					GDN.O(61244),
					listSeparator,
					GDN.O(61263)
				});
			}
			int row = 0;
			int span = 0;
			// Only cell types 6, 5 and 10 read a span and length, from the first cable, line or
			// hybrid entry. Any other type reuses span and step from the previous cell; both are 0
			// for a first cell, which gives one row at the current offset.
			foreach (NetsCell item in cells)
			{
				if (item.IDType == 6)
				{
					span = item.NetsCable.First<NetsCable>().Span;
					step = item.NetsCable.First<NetsCable>().L / span;
				}
				else
				{
					if (item.IDType == 5)
					{
						span = item.NetsLine.First<NetsLine>().Span;
						step = item.NetsLine.First<NetsLine>().L / span;
					}
					else
					{
						if (item.IDType == 10)
						{
							span = item.NetsHybrid.First<NetsHybrid>().Span;
							step = item.NetsHybrid.First<NetsHybrid>().L / span;
						}
					}
				}
				// Each cell contributes span + 1 points from its start to its end; a length of 10
				// with span 4 gives offset plus 0, 2.5, 5, 7.5 and 10. The next cell starts at
				// that end position, so each shared boundary appears in two rows.
				for (int i = 0; i <= span; i++)
				{
					position = offset + step * i;
					if (projectUnits == ProjectUnits.SI)
					{
						// Positions are real values stored as complex numbers with a zero
						// imaginary part; non-SI projects convert them through
						// ImperialConversion.XN.
						table[row, 0] = (Complex)position;
					}
					else
					{
						table[row, 0] = ImperialConversion.XN(position, true);
					}
					// A row beyond the collected values keeps the default complex zero in column
					// 1.
					if (realValues.Count() > row)
					{
						table[row, 1] = new Complex(realValues[row], imagValues[row]);
					}
					row++;
				}
				// offset becomes the last position written, which is the end of this cell.
				offset = position;
			}
			PR.O(table, header, fileName);
			if (open)
			{

				A.VL.JN(fileName);
			}
		}
		private void ReservedExport1(string fileName, bool open, bool silent)
		{
		}
		/// <summary>
		/// Writes a seven-column table from the arrays in moApp.ok, together with a title, a
		/// coordinate header and a single coordinate row taken from moApp.ph. The row count comes
		/// from the first dimension of ok[0], so the other five arrays used must have at least that
		/// many rows. Only the coordinates are converted for non-SI units; the table values are
		/// written as stored.
		/// </summary>
		private void ExportPoints(string fileName, bool open)
		{
			ProjectUnits projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.FN);
			int length = moApp.ok[0].GetLength(0);
			double[,] table = new double[length, 7];
			double x = 0.0;
			double y = 0.0;
			double z = 0.0;
			string unitLabel = (projectUnits == ProjectUnits.SI) ? GDN.O(9023) : GDN.O(9030);
			string listSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
			string title = ((MainApplication)moApp).O.O(GDN.O(11218)) + listSeparator;
			string coordinates;
			string valuesHeader = string.Concat(new string[]
			{
				GDN.O(37401),
				listSeparator,
				GDN.O(61282),
				listSeparator,
				GDN.O(61295),
				listSeparator,
				GDN.O(61312),
				listSeparator,
				GDN.O(61327),
				listSeparator,
				GDN.O(61342),
				listSeparator,
				GDN.O(61359),
				listSeparator
			});
			string coordinatesHeader = string.Concat(new string[]
			{
				GDN.O(61376),
				unitLabel,
				listSeparator,
				GDN.O(61379),
				unitLabel,
				listSeparator,
				GDN.O(61384),
				unitLabel,
				listSeparator
			});
			x = moApp.ph.X;
			y = moApp.ph.Y;
			z = moApp.ph.Z;
			if (projectUnits == ProjectUnits.SI)
			{
				// Coordinates are formatted with the current culture, the same culture that
				// supplies listSeparator.
				coordinates = string.Concat(new string[]
				{
					x.ToString(),
					listSeparator,
					y.ToString(),
					listSeparator,
					z.ToString(),
					listSeparator
				});
			}
			else
			{
				coordinates = string.Concat(new string[]
				{
					ImperialConversion.XN(x, true).ToString(),
					listSeparator,
					ImperialConversion.XN(y, true).ToString(),
					listSeparator,
					ImperialConversion.XN(z, true).ToString(),
					listSeparator
				});
			}
			// Column 0 is the first column of ok[0]; columns 1 to 6 take the second column of
			// ok[2], ok[0], ok[5], ok[4], ok[3] and ok[1], in that order, one per value header
			// piece.
			for (int i = 0; i < length; i++)
			{
				table[i, 0] = moApp.ok[0][i, 0];
				table[i, 1] = moApp.ok[2][i, 1];
				table[i, 2] = moApp.ok[0][i, 1];
				table[i, 3] = moApp.ok[5][i, 1];
				table[i, 4] = moApp.ok[4][i, 1];
				table[i, 5] = moApp.ok[3][i, 1];
				table[i, 6] = moApp.ok[1][i, 1];
			}
			PR.O(table, title, coordinatesHeader, coordinates, valuesHeader, fileName, true);
			if (open)
			{

				A.VL.JN(fileName);
			}
		}
		private void ReservedExport2(string fileName, bool open)
		{
		}
		/// <summary>
		/// Writes the magnetic field sampled along a line in moApp.PostPro.FD_LC_MF. The row count
		/// is the line length over the step plus one, rounded, so a length of 10 with a step of 0.5
		/// gives 21 rows, and the stored arrays must hold at least that many samples. The full
		/// table has the position, the distance, and the magnitude, real and imaginary parts of the
		/// total field and of its three components; with magnitudeOnly true, only the position,
		/// distance and total magnitude are written and a title is added. noOpen suppresses the
		/// A.VL.JN call, the reverse sense of the open flags used elsewhere.
		/// </summary>
		private void ExportMagneticFieldLine(string fileName, bool magnitudeOnly, bool noOpen)
		{
			PpvLc settings = YB.kse(moApp);
			ProjectUnits projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.FN);
			int count = (int)Math.Round(settings.lc_mf_len / settings.lc_mf_step + 1.0, 0);
			double[,] table;
			double distance = 0.0;
			string header;
			string title = "";
			double headerValue = moApp.ov;
			string unitLabel = (projectUnits == ProjectUnits.SI) ? GDN.O(9023) : GDN.O(9030);
			string listSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
			if (!magnitudeOnly)
			{
				table = new double[count, 16];
				header = string.Concat(new string[]
				{
					GDN.O(2443),
					unitLabel,
					listSeparator,
					GDN.O(61389),
					unitLabel,
					listSeparator,
					GDN.O(61392),
					unitLabel,
					listSeparator,
					GDN.O(61395),
					unitLabel,
					listSeparator,
					GDN.O(61398),
					listSeparator,
					GDN.O(61411),
					listSeparator,
					GDN.O(61426),
					listSeparator,
					GDN.O(61441),
					listSeparator,
					GDN.O(61456),
					listSeparator,
					GDN.O(61473),
					listSeparator,
					GDN.O(61490),
					listSeparator,
					GDN.O(61505),
					listSeparator,
					GDN.O(61522),
					listSeparator,
					GDN.O(61539),
					listSeparator,
					GDN.O(61554),
					listSeparator,
					GDN.O(61571)
				});
			}
			else
			{
				table = new double[count, 5];
				header = string.Concat(new string[]
				{
					GDN.O(2443),
					unitLabel,
					listSeparator,
					GDN.O(61389),
					unitLabel,
					listSeparator,
					GDN.O(61392),
					unitLabel,
					listSeparator,
					GDN.O(61395),
					unitLabel,
					listSeparator,
					GDN.O(61398),
					listSeparator
				});
				title = string.Concat(((MainApplication)moApp).O.O(GDN.O(61588)), GDN.O(61611), listSeparator);
			}
			for (int i = 0; i < count; i++)
			{
				// Distance is measured from the magnetic-field line's start coordinates (lc_mf).
				distance = FieldGeometry.O(settings.lc_mf_x2d, settings.lc_mf_y2d, settings.lc_mf_z2d, moApp.PostPro.FD_LC_MF.Xarray[i], moApp.PostPro.FD_LC_MF.Yarray[i], moApp.PostPro.FD_LC_MF.Zarray[i]);
				// In non-SI units the distance is computed from the stored values first and
				// converted afterwards, together with the three coordinates.
				if (projectUnits == ProjectUnits.SI)
				{
					table[i, 0] = moApp.PostPro.FD_LC_MF.Xarray[i];
					table[i, 1] = moApp.PostPro.FD_LC_MF.Yarray[i];
					table[i, 2] = moApp.PostPro.FD_LC_MF.Zarray[i];
					table[i, 3] = distance;
				}
				else
				{
					table[i, 0] = ImperialConversion.XN(moApp.PostPro.FD_LC_MF.Xarray[i], true);
					table[i, 1] = ImperialConversion.XN(moApp.PostPro.FD_LC_MF.Yarray[i], true);
					table[i, 2] = ImperialConversion.XN(moApp.PostPro.FD_LC_MF.Zarray[i], true);
					table[i, 3] = ImperialConversion.XN(distance, true);
				}
				if (!magnitudeOnly)
				{
					table[i, 4] = moApp.PostPro.FD_LC_MF.FieldArray[i].Magnitude;
					table[i, 5] = moApp.PostPro.FD_LC_MF.FieldArray[i].Real;
					table[i, 6] = moApp.PostPro.FD_LC_MF.FieldArray[i].Imaginary;
					table[i, 7] = moApp.PostPro.FD_LC_MF.FieldXArray[i].Magnitude;
					table[i, 8] = moApp.PostPro.FD_LC_MF.FieldXArray[i].Real;
					table[i, 9] = moApp.PostPro.FD_LC_MF.FieldXArray[i].Imaginary;
					table[i, 10] = moApp.PostPro.FD_LC_MF.FieldYArray[i].Magnitude;
					table[i, 11] = moApp.PostPro.FD_LC_MF.FieldYArray[i].Real;
					table[i, 12] = moApp.PostPro.FD_LC_MF.FieldYArray[i].Imaginary;
					table[i, 13] = moApp.PostPro.FD_LC_MF.FieldZArray[i].Magnitude;
					table[i, 14] = moApp.PostPro.FD_LC_MF.FieldZArray[i].Real;
					table[i, 15] = moApp.PostPro.FD_LC_MF.FieldZArray[i].Imaginary;
				}
				else
				{
					// Complex.Abs gives the same value as the Magnitude property used by the full
					// table.
					table[i, 4] = Complex.Abs(moApp.PostPro.FD_LC_MF.FieldArray[i]);
				}
			}
			// moApp.ov, formatted with ToString, goes in the argument slot where ExportPoints
			// passes its coordinate row, with an empty header before it.
			PR.O(table, title, "", headerValue.ToString(), header, fileName, false);
			if (!noOpen)
			{

				A.VL.JN(fileName);
			}
		}
		/// <summary>
		/// Same layout as ExportPoints, but with two columns from ok[0] only and the coordinate row
		/// taken from moApp.pi. The list separator is appended to the lookup key before the title
		/// is formatted with the unit label, rather than to the looked-up text as ExportPoints
		/// does.
		/// </summary>
		private void ExportResponsesNets(string fileName, bool open)
		{
			ProjectUnits projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.FN);
			int length = moApp.ok[0].GetLength(0);
			double[,] table = new double[length, 2];
			double x = 0.0;
			double y = 0.0;
			double z = 0.0;
			string unitLabel = (projectUnits == ProjectUnits.SI) ? GDN.O(9023) : GDN.O(9030);
			string listSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
			string title = ((MainApplication)moApp).O.O(GDN.O(11218) + listSeparator, new object[]
			{
				unitLabel
			});
			string coordinatesHeader = string.Concat(new string[]
			{
				GDN.O(61376),
				unitLabel,
				listSeparator,
				GDN.O(61379),
				unitLabel,
				listSeparator,
				GDN.O(61384),
				unitLabel,
				listSeparator
			});
			string coordinates;
			string valuesHeader = GDN.O(61628) + listSeparator + GDN.O(61398) + listSeparator;
			x = moApp.pi.X;
			y = moApp.pi.Y;
			z = moApp.pi.Z;
			if (projectUnits == ProjectUnits.SI)
			{
				coordinates = string.Concat(new string[]
				{
					x.ToString(),
					listSeparator,
					y.ToString(),
					listSeparator,
					z.ToString(),
					listSeparator
				});
			}
			else
			{
				coordinates = string.Concat(new string[]
				{
					ImperialConversion.XN(x, true).ToString(),
					listSeparator,
					ImperialConversion.XN(y, true).ToString(),
					listSeparator,
					ImperialConversion.XN(z, true).ToString(),
					listSeparator
				});
			}
			for (int i = 0; i < length; i++)
			{
				// Column 0 is the first column and column 1 the second column of ok[0], for every
				// row counted from its first dimension.
				table[i, 0] = moApp.ok[0][i, 0];
				table[i, 1] = moApp.ok[0][i, 1];
			}
			PR.O(table, title, coordinatesHeader, coordinates, valuesHeader, fileName, true);
			if (open)
			{

				A.VL.JN(fileName);
			}
		}
		private void ReservedExport3(string fileName, bool open)
		{
		}
		/// <summary>
		/// Does for the electric field in FD_LC_EF what ExportMagneticFieldLine does for the
		/// magnetic field, using the lc_ef line settings, moApp.ow as the header value and
		/// electric-field column headers. The row count follows the same length over step plus one
		/// rule, so the stored arrays must cover that many samples.
		/// </summary>
		private void ExportElectricFieldLine(string fileName, bool magnitudeOnly, bool noOpen)
		{
			ProjectUnits projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), moApp.Settings.FN);
			PpvLc settings = YB.kse(moApp);
			int count = (int)Math.Round(settings.lc_ef_len / settings.lc_ef_step + 1.0, 0);
			double[,] table = new double[count, 7];
			double distance = 0.0;
			string header;
			string title = "";
			double headerValue = moApp.ow;
			string unitLabel = (projectUnits == ProjectUnits.SI) ? GDN.O(9023) : GDN.O(9030);
			string listSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
			if (!magnitudeOnly)
			{
				table = new double[count, 16];
				header = string.Concat(new string[]
				{
					GDN.O(2443),
					unitLabel,
					listSeparator,
					GDN.O(61389),
					unitLabel,
					listSeparator,
					GDN.O(61392),
					unitLabel,
					listSeparator,
					GDN.O(61395),
					unitLabel,
					listSeparator,
					GDN.O(61227),
					listSeparator,
					GDN.O(61244),
					listSeparator,
					GDN.O(61263),
					listSeparator,
					GDN.O(61637),
					listSeparator,
					GDN.O(61656),
					listSeparator,
					GDN.O(61677),
					listSeparator,
					GDN.O(61698),
					listSeparator,
					GDN.O(61717),
					listSeparator,
					GDN.O(61738),
					listSeparator,
					GDN.O(61759),
					listSeparator,
					GDN.O(61778),
					listSeparator,
					GDN.O(61799)
				});
			}
			else
			{
				table = new double[count, 5];
				header = string.Concat(new string[]
				{
					GDN.O(2443),
					unitLabel,
					listSeparator,
					GDN.O(61389),
					unitLabel,
					listSeparator,
					GDN.O(61392),
					unitLabel,
					listSeparator,
					GDN.O(61395),
					unitLabel,
					listSeparator,
					GDN.O(61227),
					listSeparator
				});
				title = string.Concat(((MainApplication)moApp).O.O(GDN.O(61588)), GDN.O(61611), listSeparator);
			}
			for (int i = 0; i < count; i++)
			{
				// Distance is measured from the lc_ef start coordinates, in the same way as for
				// the magnetic-field line.
				distance = FieldGeometry.O(settings.lc_ef_x2d, settings.lc_ef_y2d, settings.lc_ef_z2d, moApp.PostPro.FD_LC_EF.Xarray[i], moApp.PostPro.FD_LC_EF.Yarray[i], moApp.PostPro.FD_LC_EF.Zarray[i]);
				if (projectUnits == ProjectUnits.SI)
				{
					table[i, 0] = moApp.PostPro.FD_LC_EF.Xarray[i];
					table[i, 1] = moApp.PostPro.FD_LC_EF.Yarray[i];
					table[i, 2] = moApp.PostPro.FD_LC_EF.Zarray[i];
					table[i, 3] = distance;
				}
				else
				{
					table[i, 0] = ImperialConversion.XN(moApp.PostPro.FD_LC_EF.Xarray[i], true);
					table[i, 1] = ImperialConversion.XN(moApp.PostPro.FD_LC_EF.Yarray[i], true);
					table[i, 2] = ImperialConversion.XN(moApp.PostPro.FD_LC_EF.Zarray[i], true);
					table[i, 3] = ImperialConversion.XN(distance, true);
				}
				if (!magnitudeOnly)
				{
					table[i, 4] = moApp.PostPro.FD_LC_EF.FieldArray[i].Magnitude;
					table[i, 5] = moApp.PostPro.FD_LC_EF.FieldArray[i].Real;
					table[i, 6] = moApp.PostPro.FD_LC_EF.FieldArray[i].Imaginary;
					table[i, 7] = moApp.PostPro.FD_LC_EF.FieldXArray[i].Magnitude;
					table[i, 8] = moApp.PostPro.FD_LC_EF.FieldXArray[i].Real;
					table[i, 9] = moApp.PostPro.FD_LC_EF.FieldXArray[i].Imaginary;
					table[i, 10] = moApp.PostPro.FD_LC_EF.FieldYArray[i].Magnitude;
					table[i, 11] = moApp.PostPro.FD_LC_EF.FieldYArray[i].Real;
					table[i, 12] = moApp.PostPro.FD_LC_EF.FieldYArray[i].Imaginary;
					table[i, 13] = moApp.PostPro.FD_LC_EF.FieldZArray[i].Magnitude;
					table[i, 14] = moApp.PostPro.FD_LC_EF.FieldZArray[i].Real;
					table[i, 15] = moApp.PostPro.FD_LC_EF.FieldZArray[i].Imaginary;
				}
				else
				{
					table[i, 4] = Complex.Abs(moApp.PostPro.FD_LC_EF.FieldArray[i]);
				}
			}
			// Passes moApp.ow the same way the magnetic export passes moApp.ov, and opens the file
			// unless noOpen is set.
			PR.O(table, title, "", headerValue.ToString(), header, fileName, false);
			if (!noOpen)
			{

				A.VL.JN(fileName);
			}
		}
		#endregion
	}
}
