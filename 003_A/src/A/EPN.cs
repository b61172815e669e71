/*
 * Builds result plots in an XglDrawBox (fip) from data held by the application object fio, and
 * handles clicks, hovers, toolbar buttons and camera changes on that box. The public entry points
 * store their inputs (colors, distribution lines, values, legend labels) in protected properties
 * and then call a render method. A render method refreshes CAD data through kyd, builds the layer
 * set with XN(object), builds meshes or clouds, fills an XglCadVariables, sets the legend and
 * calls LoadEntitiesToBox. The mesh-building helpers turn point quads or shield circles into
 * merged Eyeshot meshes and realign per-point values with the final vertex order. The hover
 * tooltip reads the mesh in fjo and its values in NN, and XN(List<double>, XglMesh, bool) sets
 * both. The pick handlers resolve entity SourceIDs back to distribution lines, conductors and
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XGSLab;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using XglCadLibrary;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using static System.Math;
using Region = devDept.Eyeshot.Entities.Region;
using TJX = XglCommons.Classes.ModelViewer;

namespace A
{
	public partial class EPN : KL
	{
		/// <summary>
		/// Subscriptions use a lock-free loop: read O, build the combined or reduced delegate, and
		/// publish it with CompareExchange. The loop runs again if another thread replaced O in
		/// between, so concurrent add and remove calls never lose a handler.
		/// </summary>
		public event TFX<XglCustomView> CustomViewRequested
		{
			add
			{
				TFX<XglCustomView> tfx = this.O;
				TFX<XglCustomView> tfx2;
				do
				{
					tfx2 = tfx;
					// CompareExchange returns what O held before the swap. If that differs from
					// the snapshot tfx2, the write did not happen, and the loop retries from the
					// fresh value.
					tfx = Interlocked.CompareExchange<TFX<XglCustomView>>(ref this.O, (TFX<XglCustomView>)Delegate.Combine(tfx2, value), tfx);
				}
				while (tfx != tfx2);
			}
			remove
			{
				TFX<XglCustomView> tfx = this.O;
				TFX<XglCustomView> tfx2;
				do
				{
					tfx2 = tfx;
					tfx = Interlocked.CompareExchange<TFX<XglCustomView>>(ref this.O, (TFX<XglCustomView>)Delegate.Remove(tfx2, value), tfx);
				}
				while (tfx != tfx2);
			}
		}

		/// <summary>
		/// This is the same box as the internal field fip. Nearly every method here checks it for
		/// null before drawing.
		/// </summary>
		public XglDrawBox DrawBox
		{
			get
			{
				return this.fip;
			}
		}

		/// <summary>
		/// Creates the VKN helper with the same application and subscribes this class's FN handler
		/// to its fxk event. It also creates the legend holder, so Legend is non-null from
		/// construction.
		/// </summary>
		public EPN(IApplication O)
		{
			this.fio = O;
			this.fjn = new VKN(O);
			// Which FN overload is attached depends on the delegate type of fxk.
			this.fjn.fxk += this.FN;
			this.Legend = new JBN(O);
		}

		/// <summary>
		/// The backing field starts as a new IBN, so Params is non-null unless a caller assigns
		/// null. The render methods read QuantityMin/Max, Caption, Transparency and FontSize from
		/// it.
		/// </summary>
		public IBN Params
		{
			get
			{
				return this.fiq;
			}
			set
			{
				this.fiq = value;
			}
		}

		protected XGSLabGlobals.Enums.XglResultExport XglViewerKind
		{
			get
			{
				return this.fir;
			}
			set
			{
				this.fir = value;
			}
		}

		protected XGSLabGlobals.Enums.EnumerationGraph XGSLabKind
		{
			get
			{
				return this.fis;
			}
			set
			{
				this.fis = value;
			}
		}

		protected string FormCaption
		{
			get
			{
				return this.fit;
			}
			set
			{
				this.fit = value;
			}
		}

		protected Font StdFont
		{
			get
			{
				return this.fiu;
			}
			set
			{
				this.fiu = value;
			}
		}

		/// <summary>
		/// The palette is read by index in several places. The level builder reads entries 0, 1 and
		/// 2, the shield builder reads 0 and 1, and the band classifier requires exactly one more
		/// color than thresholds.
		/// </summary>
		protected Color[] BarColors
		{
			get
			{
				return this.fiv;
			}
			set
			{
				this.fiv = value;
			}
		}

		protected JBN Legend
		{
			get
			{
				return this.fix;
			}
			set
			{
				this.fix = value;
			}
		}

		protected List<double> DistributionVals
		{
			get
			{
				return this.fiy;
			}
			set
			{
				this.fiy = value;
			}
		}

		protected List<object> LayoutLegLabels
		{
			get
			{
				return this.fiz;
			}
			set
			{
				this.fiz = value;
			}
		}

		protected List<object> DebugLegLabels
		{
			get
			{
				return this.AN;
			}
			set
			{
				this.AN = value;
			}
		}

		protected List<JLX> DistribLines
		{
			get
			{
				return this.fja;
			}
			set
			{
				this.fja = value;
			}
		}

		protected List<JLX> DistribOffLines
		{
			get
			{
				return this.fjb;
			}
			set
			{
				this.fjb = value;
			}
		}

		protected Color AreaColor
		{
			get
			{
				return this.fjd;
			}
			set
			{
				this.fjd = value;
			}
		}

		/// <summary>
		/// QN builds this ScalarMesh. XN(Color[]) and FN(Color[]) assign it to a KL variable to
		/// hook an XN handler onto its WL delegate O.
		/// </summary>
		internal ScalarMesh moXGSAreaMesh
		{
			get
			{
				return this.fje;
			}
			set
			{
				this.fje = value;
			}
		}

		protected ResultAreaFrame moAreaSize
		{
			get
			{
				return this.fjf;
			}
			set
			{
				this.fjf = value;
			}
		}

		protected GridNode[,] moAreaGriddedVals
		{
			get
			{
				return this.fjg;
			}
			set
			{
				this.fjg = value;
			}
		}

		protected GridNode[,] GridValsWithJumpingE
		{
			get
			{
				return this.fjh;
			}
			set
			{
				this.fjh = value;
			}
		}

		private List<Point3D[]> _meshTriVertex
		{
			get
			{
				return this.fji;
			}
			set
			{
				this.fji = value;
			}
		}

		/// <summary>
		/// XN(ColorCode, Color[]) uses its a_ flag to choose between the UN and FN render paths.
		/// </summary>
		internal TQN MultiAC
		{
			get
			{
				return this.fjj;
			}
			set
			{
				this.fjj = value;
			}
		}

		protected ColorCode ColCode
		{
			get
			{
				return this.fjl;
			}
			set
			{
				this.fjl = value;
			}
		}

		protected List<double> Levels
		{
			get
			{
				return this.fjm;
			}
			set
			{
				this.fjm = value;
			}
		}

		/// <summary>
		/// Entry point for the shield data map rendered by QN. It stores the palette and chains an
		/// XN handler onto the mesh's delegate. Each call combines another copy of that handler, so
		/// after n calls it runs n times. Any exception from QN is reported through VL.NN with a
		/// localized prefix and the exception message.
		/// </summary>
		public void XN(Color[] O)
		{
			this.BarColors = O;
			KL kl = this.moXGSAreaMesh;
			kl.O = (WL)Delegate.Combine(kl.O, new WL(this.XN));
			try
			{
				this.QN();
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(312606) + ex.Message);
			}
		}

		/// <summary>
		/// Same setup as XN(Color[]), but the render step is BN, which draws the two flat shield
		/// meshes. It still hooks the handler onto moXGSAreaMesh.
		/// </summary>
		public void FN(Color[] O)
		{
			this.BarColors = O;
			KL kl = this.moXGSAreaMesh;
			kl.O = (WL)Delegate.Combine(kl.O, new WL(this.XN));
			try
			{
				this.BN();
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(312606) + ex.Message);
			}
		}

		/// <summary>
		/// Entry point for the AC_Shield_A plot. There is no try block here because PN catches and
		/// reports its own exceptions.
		/// </summary>
		public void JN(Color[] O)
		{
			this.BarColors = O;
			this.PN();
		}

		/// <summary>
		/// Stores the color code and palette, then renders. When MultiAC.a_ is set it calls UN.
		/// Otherwise it turns mesh extrusion off in Params before calling FN, so that path draws
		/// without extrusion.
		/// </summary>
		public void XN(ColorCode O, Color[] AN)
		{
			this.ColCode = O;
			this.BarColors = AN;
			try
			{
				if (this.MultiAC.a_)
				{
					this.UN();
				}
				else
				{
					this.Params.ShowMeshExtrusion = false;
					this.FN();
				}
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(312649) + ex.Message);
			}
		}

		/// <summary>
		/// Entry point for distribution plots. The optional MMN adds vector-field lines. When it is
		/// given and the results flag VectorFieldPlot is set, the MMN is processed with 2.0 in both
		/// calls, and its max/min line lists are kept in fjc for drawing.
		/// </summary>
		public void XN(List<JLX> O, List<double> AN, List<JLX> NN, Color[] XN, MMN FN = null)
		{
			if (FN != null && this.fio.EMagnForcesResults.VectorFieldPlot)
			{
				FN.NN(2.0);
				FN.XN(2.0);
				this.fjc = new List<JLX>[]
				{
					FN.VectorFieldLinesMAX,
					FN.VectorFieldLinesMIN
				};
			}
			else if (this.fio.EMagnForcesResults != null)
			{
				this.fio.EMagnForcesResults.VectorFieldPlot = false;
			}
			this.DistribLines = O;
			this.DistribOffLines = NN;
			this.DistributionVals = AN;
			this.BarColors = XN;
			// FontSize is forced to 4 for every distribution-style plot before rendering.
			this.Params.FontSize = 4f;
			this.IN();
		}

		/// <summary>
		/// Layout variant: the same inputs as the debug variants, but the extra labels become
		/// LayoutLegLabels and RN renders them.
		/// </summary>
		public void XN(List<JLX> O, List<JLX> AN, List<object> NN, List<double> XN, Color[] FN)
		{
			this.DistribLines = O;
			this.DistribOffLines = AN;
			this.DistributionVals = XN;
			this.BarColors = FN;
			this.Params.FontSize = 4f;
			this.LayoutLegLabels = NN;
			this.RN();
		}

		/// <summary>
		/// Debug variant: the labels go to DebugLegLabels and VN renders. JN below has an identical
		/// body.
		/// </summary>
		public void FN(List<JLX> O, List<JLX> AN, List<object> NN, List<double> XN, Color[] FN)
		{
			this.DistribLines = O;
			this.DistribOffLines = AN;
			this.DistributionVals = XN;
			this.BarColors = FN;
			this.Params.FontSize = 4f;
			this.DebugLegLabels = NN;
			this.VN();
		}

		public void JN(List<JLX> O, List<JLX> AN, List<object> NN, List<double> XN, Color[] FN)
		{
			this.DistribLines = O;
			this.DistribOffLines = AN;
			this.DistributionVals = XN;
			this.BarColors = FN;
			this.Params.FontSize = 4f;
			this.DebugLegLabels = NN;
			this.VN();
		}

		/// <summary>
		/// Shows element results for a set of picked distribution lines. Each id must match a line
		/// in DistribLines by UN. If any id has no line, the method returns before touching the
		/// application's result lists. JJ on the main window is paired with LJ in the finally
		/// block, so LJ runs on every exit after JJ. Any exception inside the try is swallowed.
		/// </summary>
		private void XN(List<int> lineIds)
		{
			List<JLX> list = new List<JLX>();
			foreach (int lineId in lineIds)
			{
				JLX jlx = this.DistribLines.FirstOrDefault((JLX candidate) => candidate.UN == lineId);
				bool flag = jlx == null;
				if (flag)
				{
					return;
				}
				list.Add(jlx);
			}
			this.fio.MainWindow.JJ();
			try
			{
				bool flag2 = list.Count != 0;
				if (flag2)
				{
					// pk is cleared here and then holds one BVN result list per line, in the same
					// order as list2 and ok.
					this.fio.pk.Clear();
					List<ElementEx> list2 = new List<ElementEx>();
					EnumerationGraph enumerationGraph = EnumerationGraph.GLOBAL;
					EnumerationGraph enumerationGraph2 = EnumerationGraph.GLOBAL;
					List<Complex[,]> list3 = new List<Complex[,]>();
					this.fio.ok = new List<double[,]>();
					foreach (JLX line in list)
					{
						List<TDResItem> list4 = (from item in this.fio.Results.geh
						where item.IDElement == line.UN
						select item).ToList<TDResItem>();
						TDParameter tdparameter = YB.krw(this.fio);
						List<TimeSample> list5 = new List<TimeSample>();
						list5 = this.fio.Project.ctx.TimeSample.ToList<TimeSample>();
						// When the TD parameter's Model is -1, the time used is the latest sample
						// time instead of tc. For example, samples at 0.1, 0.5 and 2.0 give a time
						// of 2.0.
						double time = tdparameter.tc;
						bool flag3 = tdparameter.Model == -1;
						if (flag3)
						{
							time = list5.Max((TimeSample sample) => sample.Time);
						}
						ElementEx elementEx = this.fio.OnElements.FirstOrDefault((ElementEx element) => element.idx == line.UN);
						list2.Add(elementEx);
						bool flag4 = elementEx == null;
						// A line whose element is missing stops the whole method here. pk and the
						// element list may already hold entries for earlier lines, and LJ still
						// runs in the finally block.
						if (flag4)
						{
							return;
						}
						// Maps the result category of XGSLabKind to a pair: the 3D graph passed to
						// BVN.O and the X graph passed to ShowElementResults. A code outside these
						// cases keeps the previous pair, which starts as GLOBAL for both.
						switch ((int)AJX.GraphResMap[this.XGSLabKind])
						{
						case 0:
							enumerationGraph = EnumerationGraph.V_3D;
							enumerationGraph2 = EnumerationGraph.V_X;
							break;
						case 1:
							enumerationGraph = EnumerationGraph.SD_3D;
							enumerationGraph2 = EnumerationGraph.SD_X;
							break;
						case 2:
							enumerationGraph = EnumerationGraph.E_xy_3D;
							enumerationGraph2 = EnumerationGraph.E_xy_X;
							break;
						case 3:
							enumerationGraph = EnumerationGraph.Phi_3D;
							enumerationGraph2 = EnumerationGraph.Phi_X;
							break;
						case 4:
							enumerationGraph = EnumerationGraph.I_3D;
							enumerationGraph2 = EnumerationGraph.I_X;
							break;
						case 5:
							enumerationGraph = EnumerationGraph.J_3D;
							enumerationGraph2 = EnumerationGraph.J_X;
							break;
						case 6:
							enumerationGraph = EnumerationGraph.H_mag_3D;
							enumerationGraph2 = EnumerationGraph.H_mag_X;
							break;
						case 7:
							enumerationGraph = EnumerationGraph.E_3D;
							enumerationGraph2 = EnumerationGraph.E_X;
							break;
						case 8:
							enumerationGraph = EnumerationGraph.Div_J_3D;
							enumerationGraph2 = EnumerationGraph.Div_J_X;
							break;
						case -2:
							enumerationGraph = EnumerationGraph.A_3D;
							enumerationGraph2 = EnumerationGraph.A_X;
							break;
						}
						List<Complex[,]> list6 = BVN.O(this.fio, enumerationGraph, list4, elementEx);
						this.fio.pk.Add(list6);
						// Only the second array of each BVN result is sampled at the chosen time
						// through UG.O.
						Complex[,] array = list6[1];
						this.fio.ok.Add(UG.O(time, array));
					}
					this.fio.oj = list2;
					this.fio.MainWindow.ShowElementResults(list2, this.fio.ok, enumerationGraph2, (CRX)null);
					// oo holds the line ids collected by clicks in Contour_Graph mode. It is
					// emptied once their results have been shown.
					this.fio.oo.Clear();
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				this.fio.MainWindow.LJ();
			}
		}

		/// <summary>
		/// Shows an information box for a clicked distribution line. Ids above the largest UN in
		/// DistribLines, and ids with no matching line, are ignored. SingleOrDefault throws if two
		/// lines share the id.
		/// </summary>
		private void XN(int lineId)
		{
			bool flag = lineId > this.DistribLines.Max((JLX line) => line.UN);
			if (!flag)
			{
				JLX jlx = (from line in this.DistribLines
				where line.UN == lineId
				select line).SingleOrDefault<JLX>();
				// fin holds the id of the previously clicked line (-1 before any click). Its
				// element is passed alongside the current one so the message can relate the two
				// picks.
				JLX jlx2 = (from line in this.DistribLines
				where line.UN == this.fin
				select line).SingleOrDefault<JLX>();
				bool flag2 = jlx == null;
				if (!flag2)
				{
					PRIROBEXLibrary.Enums.ProjectUnits projectUnits = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), this.fio.Settings.FN);
					string text = string.Format(((MainApplication)this.fio).O.O(GDN.O(37347)) + GDN.O(312710), jlx.UN);
					Conductors conductors = (from conductor in YB.ksq(this.fio)
					where conductor.idx == jlx.UN
					select conductor).SingleOrDefault<Conductors>();
					ElementEx elementEx = (from element in this.fio.OnElements
					where element.idx == jlx.UN
					select element).SingleOrDefault<ElementEx>();
					ElementEx elementEx2 = null;
					bool flag3 = jlx2 != null;
					if (flag3)
					{
						elementEx2 = (from element in this.fio.OnElements
						where element.idx == jlx2.UN
						select element).SingleOrDefault<ElementEx>();
					}
					DialogResult dialogResult = MessageBox.Show(NBN.O(this.fio, elementEx, elementEx2, conductors, projectUnits, this.XGSLabKind), text);
					// The current id becomes the previous pick for the next click.
					this.fin = lineId;
				}
			}
		}

		/// <summary>
		/// Toolbar handler that dispatches on the clicked item's name. An argument that is not an
		/// ItemClickEventArgs makes the cast yield null, and the resulting exception is reported
		/// through VL.O.
		/// </summary>
		private void XN(object sender, EventArgs e)
		{
			try
			{
				ItemClickEventArgs itemClickEventArgs = e as ItemClickEventArgs;
				bool flag = itemClickEventArgs.Item.Name == XglCadLibrary.DrawBoxButtons.imprimir.ToString();
				if (flag)
				{
					// The imprimir button acts only when the clipboard holds an image, which is
					// handed to the XN overload that takes it.
					bool flag2 = Clipboard.ContainsImage();
					if (flag2)
					{
						this.XN(Clipboard.GetImage());
					}
				}
				else
				{
					bool flag3 = itemClickEventArgs.Item.Name == XglCadLibrary.DrawBoxButtons.actualizar.ToString();
					if (flag3)
					{
						this.XN();
					}
					else
					{
						bool flag4 = itemClickEventArgs.Item.Name == XglCadLibrary.DrawBoxButtons.exportar.ToString();
						if (flag4)
						{
							bool flag5 = this.fip.CADFrame.Model == null;
							if (!flag5)
							{
								// The export flag is true only for the TBM face and UDM
								// contour-plot views.
								bool flag6 = this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.TBM_Face;
								flag6 |= (this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.UDM_ContourPlot);
								YSN.O(this.fio, this.fip.CADFrame.Model, flag6);
							}
						}
						else
						{
							// The wide export runs only when the model exists and sends the
							// distribution lines with the graph kind.
							bool flag7 = itemClickEventArgs.Item.Name == XglCadLibrary.DrawBoxButtons.exportar_amplia.ToString() && this.fip.CADFrame.Model != null;
							if (flag7)
							{
								YSN.O(this.fio, this.DistribLines, this.XGSLabKind);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				VL.O(GDN.O(231041), ex, null);
			}
		}

		/// <summary>
		/// Builds report images for excavation, face and contour views and hands them to the VKN
		/// helper; other view kinds produce nothing. The legend is hidden while the model is
		/// captured, so the model bitmap excludes it. The legend is then drawn alone into a bitmap
		/// as wide as the legend's X position and as tall as the box.
		/// </summary>
		private void XN()
		{
			bool flag = this.fip == null;
			if (!flag)
			{
				try
				{
					WaitCursor.O();
					Rectangle rectangle = default(Rectangle);
					Bitmap bitmap = null;
					Bitmap bitmap2 = null;
					bool flag2 = this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.UDM_Excavation || this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.TBM_Excavat || this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.TBM_Face || this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.UDM_ContourPlot;
					if (flag2)
					{
						this.fip.Legend.Visible = false;
						bitmap = YSN.O(this.fip.CADFrame.Model, out rectangle);
						Size size = new Size(this.fip.Legend.Position.X, this.fip.Height);
						bitmap2 = new Bitmap(size.Width, size.Height);
						using (Graphics graphics = Graphics.FromImage(bitmap2))
						{
							graphics.Clear(this.fip.Parameters.BackColor);
							this.fip.DrawLegend(graphics);
						}
						this.fip.Legend.Visible = true;
					}
					bool flag3 = this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.TBM_Excavat || this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.UDM_Excavation;
					if (flag3)
					{
						// Excavation views pass the live model entities with the legend and the
						// legend bitmap.
						this.fjn.O(this.Params.Caption, this.fip.CADFrame.Model.Entities.ToList<Entity>(), this.fip.Legend, bitmap2);
					}
					else
					{
						bool flag4 = this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.TBM_Face || this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.UDM_ContourPlot;
						if (flag4)
						{
							bool flag5 = bitmap != null;
							if (flag5)
							{
								// Face and contour views pass the captured model bitmap, its
								// rectangle and the legend bitmap, and only when the capture
								// produced a bitmap.
								this.fjn.O(this.Params.Caption, bitmap, bitmap2, rectangle);
							}
						}
					}
				}
				finally
				{
					WaitCursor.AN();
				}
			}
		}

		private void XN(object sender, XglCustomView view, ObjectOperations operation)
		{
			this.fio.CadManager.XN(view, this.fip, operation);
		}

		/// <summary>
		/// Reacts to draw-box property changes and persists some of them to the user settings.
		/// </summary>
		private void XN(object sender, CadProperty property)
		{
			switch (property)
			{
			case CadProperty.BackgroundColor:
			{
				// The background color is stored only in Normal view mode; the legend is then
				// refreshed with a null FBN.
				bool flag = this.fip.ViewMode != XglCadLibrary.ViewMode.Normal;
				if (!flag)
				{
					XGSLab.Properties.Settings.Default.BackColor = ColorText.O(this.fip.Parameters.BackColor);
					this.Legend?.O((FBN)null);
				}
				break;
			}
			case CadProperty.Transparency:
				// The box reports transparency as a percentage and the setting stores a fraction
				// rounded to three decimals. For example, 45 is stored as 0.45.
				XGSLab.Properties.Settings.Default.Transparency = (float)Round((double)this.fip.Parameters.Transparency / 100.0, 3);
				break;
			case CadProperty.StoredView:
				// A stored-view change re-applies the view through YSN.O and then forces a redraw.
				YSN.O(this.fip, this.fio, false);
				this.fip.CADFrame.Model.Invalidate();
				break;
			case CadProperty.SelectedView:
				this.fio.Properties.Graphics.SelectedView = this.fip.Parameters.SelectedView;
				break;
			case CadProperty.WorldScale:
				// A world-scale change rebuilds the arrow symbols through CN.
				this.CN();
				break;
			}
		}

		/// <summary>
		/// Applies the single-entity flatten to each entity in the list.
		/// </summary>
		private void XN(List<Entity> entities, bool flatten = true, double elevation = 0.0)
		{
			entities.ForEach(delegate(Entity entity)
			{
				this.XN(entity, flatten, elevation);
			});
		}

		/// <summary>
		/// Moves every vertex of the entity to the given elevation in place. Entities are changed
		/// only when flatten is true.
		/// </summary>
		private void XN(Entity entity, bool flatten = true, double elevation = 0.0)
		{
			bool flag = !flatten;
			if (!flag)
			{
				foreach (Point3D point3D in entity.Vertices)
				{
					point3D.Z = elevation;
				}
			}
		}

		/// <summary>
		/// Returns one value per mesh vertex, in vertex order, read from the vertex Z. With
		/// normalize set, each height is converted back to a quantity through
		/// parameters.HeightToValue. Otherwise the raw Z is returned.
		/// </summary>
		private List<double> XN(IBN parameters, Mesh mesh, List<double> values, bool normalize = true)
		{
			List<double> list = new List<double>();
			foreach (Point3D point3D in mesh.Vertices)
			{
				bool flag = normalize;
				if (flag)
				{
					list.Add(parameters.HeightToValue(point3D.Z));
				}
				else
				{
					list.Add(point3D.Z);
				}
			}
			return list;
		}

		/// <summary>
		/// Replaces each value with a band index, numbered from the top band down. It acts only
		/// when there is exactly one more color than thresholds, and only for one or two
		/// thresholds; other inputs leave the list unchanged. With thresholds [10, 20], the value
		/// 25 becomes 0, 15 becomes 1 and 5 becomes 2.
		/// </summary>
		private void XN(ref List<double> values, double[] thresholds)
		{
			bool flag = thresholds.Length + 1 != this.BarColors.Length;
			if (!flag)
			{
				bool flag2 = thresholds.Length == 2;
				if (flag2)
				{
					for (int i = 0; i < values.Count; i++)
					{
						bool flag3 = values[i] >= thresholds[1];
						if (flag3)
						{
							values[i] = 0.0;
						}
						else
						{
							bool flag4 = values[i] < thresholds[1] && values[i] >= thresholds[0];
							if (flag4)
							{
								values[i] = 1.0;
							}
							else
							{
								values[i] = 2.0;
							}
						}
					}
				}
				else
				{
					bool flag5 = thresholds.Length == 1;
					if (flag5)
					{
						for (int j = 0; j < values.Count; j++)
						{
							bool flag6 = values[j] >= thresholds[0];
							if (flag6)
							{
								values[j] = 0.0;
							}
							else
							{
								values[j] = 1.0;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns limits [low, high] into contour levels and band colors against the range
		/// QuantityMin..QuantityMax, using BarColors 0, 1 and 2. The palette must have at least
		/// three colors, since it is read before limits are checked. It returns false for fewer
		/// than two limits, and when high fits none of the tested ranges, such as NaN.
		/// </summary>
		private bool XN(in double[] limits, out List<double> levels, out List<Color> colors)
		{
			levels = new List<double>();
			colors = new List<Color>();
			Color color = this.BarColors[0];
			Color color2 = this.BarColors[1];
			Color color3 = this.BarColors[2];
			bool flag = limits.Length < 2;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				double num = limits[0];
				double num2 = limits[1];
				// With high at or above the maximum: if low is also at or above it, a single level
				// at the maximum with color 2 results. If low is inside the range, a level at low
				// with colors 1 and 2 results. Otherwise a level at the maximum with color 1
				// results.
				bool flag2 = num2 >= this.Params.QuantityMax;
				if (flag2)
				{
					bool flag3 = num >= this.Params.QuantityMax;
					if (flag3)
					{
						levels.Add(this.Params.QuantityMax);
						colors.Add(color3);
					}
					else
					{
						bool flag4 = num < this.Params.QuantityMax && num > this.Params.QuantityMin;
						if (flag4)
						{
							levels.Add(num);
							colors.Add(color2);
							colors.Add(color3);
						}
						else
						{
							levels.Add(this.Params.QuantityMax);
							colors.Add(color2);
						}
					}
					result = true;
				}
				else
				{
					// With high strictly inside the range, for example min 0, max 100 and limits
					// [30, 60], the levels are [30, 60] with colors 0, 1 and 2. If low were below
					// min, only [60] with colors 0 and 1 would result.
					bool flag5 = num2 < this.Params.QuantityMax && num2 > this.Params.QuantityMin;
					if (flag5)
					{
						colors.Add(color);
						bool flag6 = num < this.Params.QuantityMin;
						if (flag6)
						{
							levels.Add(num2);
							colors.Add(color2);
						}
						else
						{
							levels.Add(num);
							levels.Add(num2);
							colors.Add(color2);
							colors.Add(color3);
						}
						result = true;
					}
					else
					{
						// When high is at or below the minimum, the result is one level at the
						// minimum with color 0.
						bool flag7 = num2 <= this.Params.QuantityMin;
						if (flag7)
						{
							levels.Add(this.Params.QuantityMin);
							colors.Add(color);
							result = true;
						}
						else
						{
							result = false;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Converts each value, used as an index into the settings' InterfaceColors, to that
		/// color's index in palette. A color not found in palette gives -1. An index at or past the
		/// end of InterfaceColors repeats the previous result, which starts at -1. Any exception,
		/// such as a negative index, sets values to null. For example, if InterfaceColors[3] equals
		/// palette[1], the value 3.0 becomes 1.0.
		/// </summary>
		private void XN(ref List<double> values, in Color[] palette)
		{
			bool flag = values == null;
			if (!flag)
			{
				try
				{
					List<double> list = new List<double>(values.Count);
					double num = -1.0;
					for (int i = 0; i < values.Count; i++)
					{
						bool flag2 = (int)values[i] < this.fio.Settings.InterfaceColors.Length;
						if (flag2)
						{
							Color color = this.fio.Settings.InterfaceColors[(int)values[i]];
							num = (double)Array.IndexOf<Color>(palette, color);
						}
						list.Add(num);
					}
					values = list;
				}
				catch
				{
					values = null;
				}
			}
		}

		/// <summary>
		/// Builds two flat meshes from the shield data: index 0 from PtStructure and index 1 from
		/// PtShield. Each row gives a circle centred on columns 0 and 1 with its radius in column
		/// 4. It returns null when the shield is null or both arrays are null.
		/// </summary>
		private Mesh[] XN(AC_SHIELD shield)
		{
			bool flag = shield == null;
			Mesh[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				bool flag2 = shield.PtShield == null && shield.PtStructure == null;
				if (flag2)
				{
					result = null;
				}
				else
				{
					Mesh[] array = new Mesh[2];
					float[,] ptStructure = shield.PtStructure;
					float[,] ptShield = shield.PtShield;
					// A small box of side HFX.MN is the starting mesh, so a null point array still
					// yields a mesh in its slot.
					Mesh mesh = Mesh.CreateBox(HFX.MN, HFX.MN, HFX.MN);
					Mesh mesh2;
					// Progress runs from 0 to (structure rows - 1) + (shield rows - 1), and a
					// missing array counts as one row. It is reported at every 100th row and once
					// more at the end.
					int num = ((ptStructure != null) ? ptStructure.GetLength(0) : 1) - 1;
					int num2 = ((ptShield != null) ? ptShield.GetLength(0) : 1) - 1;
					base.XN(num + num2, 0, "");
					bool flag3 = ptStructure != null;
					if (flag3)
					{
						for (int i = 0; i < ptStructure.GetLength(0); i++)
						{
							Region region = Region.CreateCircle((double)ptStructure[i, 0], (double)ptStructure[i, 1], (double)ptStructure[i, 4]);
							region.Regen(0.01);
							mesh2 = region.ConvertToMesh(0.0, 0.0, Mesh.natureType.Plain, true);
							mesh2.Regen(0.1);
							bool flag4 = i == 0;
							if (flag4)
							{
								mesh = mesh2;
							}
							else
							{
								// All merges pass false for their second argument except the merge
								// of the last circle, which passes true.
								bool flag5 = i == ptStructure.GetLength(0) - 1;
								if (flag5)
								{
									mesh.MergeWith(mesh2, true, false);
								}
								else
								{
									mesh.MergeWith(mesh2, false, false);
								}
							}
							bool flag6 = i % 100 == 0;
							if (flag6)
							{
								base.XN(num + num2, i, "");
							}
						}
					}
					array[0] = mesh;
					mesh = Mesh.CreateBox(HFX.MN, HFX.MN, HFX.MN);
					bool flag7 = ptShield != null;
					if (flag7)
					{
						for (int j = 0; j < ptShield.GetLength(0); j++)
						{
							Region region2 = Region.CreateCircle((double)ptShield[j, 0], (double)ptShield[j, 1], (double)ptShield[j, 4]);
							region2.Regen(0.01);
							mesh2 = region2.ConvertToMesh(0.0, 0.0, Mesh.natureType.Plain, true);
							bool flag8 = j == 0;
							if (flag8)
							{
								mesh = mesh2;
							}
							else
							{
								bool flag9 = j == ptShield.GetLength(0) - 1;
								if (flag9)
								{
									mesh.MergeWith(mesh2, true, false);
								}
								else
								{
									mesh.MergeWith(mesh2, false, false);
								}
							}
							bool flag10 = j % 100 == 0;
							if (flag10)
							{
								base.XN(num + num2, num + j, "");
							}
						}
					}
					array[1] = mesh;
					base.XN(num + num2, num + num2, "");
					bool flag11 = array[0] != null;
					if (flag11)
					{
						// The structure mesh is lifted by 0.001 so it draws above the shield mesh,
						// which lies in the same plane.
						array[0].Translate(0.0, 0.0, 0.001);
					}
					result = array;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds one mesh from quads, taking every four consecutive points as one quad, and
		/// returns the merged mesh. Trailing points that do not complete a quad are dropped. values
		/// must have an entry for every point. The first value seen for each point key is kept, and
		/// after merging the values are rebuilt in the final vertex order. If any vertex key was
		/// not among the inputs, the counts differ and values becomes null.
		/// </summary>
		protected Mesh XN(List<PointRGB> points, ref List<double> values, string layerName = "")
		{
			List<Mesh> list = new List<Mesh>();
			bool flag = values == null;
			Mesh result;
			if (flag)
			{
				result = null;
			}
			else
			{
				List<Point3D[]> list2 = new List<Point3D[]>();
				Point3D[] array = new Point3D[4];
				Dictionary<string, double> dictionary = new Dictionary<string, double>();
				int num = 0;
				foreach (PointRGB pointRGB in points)
				{
					// Points are keyed by the string from BVN.O, so points that coincide share one
					// value even if later duplicates carry another.
					string key = BVN.O(pointRGB);
					bool flag2 = !dictionary.ContainsKey(key);
					if (flag2)
					{
						dictionary.Add(key, values[num]);
					}
					bool flag3 = num % 4 == 0;
					if (flag3)
					{
						array = new Point3D[4];
					}
					array[num % 4] = new Point3D(pointRGB.X, pointRGB.Y, pointRGB.Z);
					bool flag4 = num % 4 == 3;
					if (flag4)
					{
						list2.Add(array);
					}
					num++;
				}
				// Quads are merged in batches of 3000 so that no single mesh grows through
				// thousands of small merges. For example, 7500 quads give (7500 + 2999) / 3000 = 3
				// batch slots, starting at 0, 3000 and 6000.
				List<Mesh> list3 = new List<Mesh>((list2.Count + 2999) / 3000);
				int num2 = 0;
				// The loop fills every slot with null so each batch can assign its own slot by
				// index. List(n) has a Capacity of exactly n.
				while (num2 < list3.Capacity)
				{
					list3.Add(null);
					num2++;
				}
				List<int> list4 = new List<int>();
				for (int i = 0; i < list2.Count; i += 3000)
				{
					list4.Add(i);
				}
				// Progress covers one step per batch plus one per slot, and FN(1) advances it once
				// for each.
				base.XN(list4.Count + list3.Count, 0, "");
				for (int j = 0; j < list4.Count; j++)
				{
					int num3 = list4[j];
					int num4 = list4[j];
					for (int k = 0; k < 3000 && num4 + k < list2.Count; k++)
					{
						num3 = num4 + k;
						Quad quad = new Quad(list2[num3][0], list2[num3][1], list2[num3][2], list2[num3][3]);
						// Quad index / 3000 is the batch slot. The first quad of a batch creates
						// the slot's mesh and later quads merge into it.
						int num5 = num3 / 3000;
						bool flag6 = num3 % 3000 == 0;
						if (flag6)
						{
							list3[num5] = quad.ConvertToMesh(0.0, 0.0, Mesh.natureType.Plain, true);
							list3[num5].Regen(0.001);
						}
						else
						{
							Mesh mesh = quad.ConvertToMesh(0.0, 0.0, Mesh.natureType.Plain, true);
							mesh.Regen(0.001);
							list3[num5].MergeWith(mesh, false, false);
						}
					}
					base.FN(1);
				}
				// Batches are folded into slot 0 from the end. Only the last fold, when two meshes
				// remain, passes true as the second argument.
				while (list3.Count > 1)
				{
					list3[0].MergeWith(list3[list3.Count - 1], list3.Count == 2, true);
					list3.Remove(list3.Last<Mesh>());
					base.FN(1);
				}
				foreach (Mesh mesh2 in list3)
				{
					mesh2.LayerName = layerName;
				}
				list.AddRange(list3);
				List<double> list5 = new List<double>();
				foreach (Point3D point3D in list3[0].Vertices)
				{
					string key = BVN.O(point3D);
					bool flag7 = dictionary.ContainsKey(key);
					if (flag7)
					{
						list5.Add(dictionary[key]);
					}
				}
				values = list5;
				// A count mismatch means some vertex had no recorded value, so the values are
				// discarded rather than misaligned with the vertices.
				bool flag8 = values.Count != list3[0].Vertices.GetLength(0);
				if (flag8)
				{
					values = null;
				}
				result = list.Last<Mesh>();
			}
			return result;
		}

		/// <summary>
		/// Same quad-to-mesh build as the XN overload above, but the batches are built on parallel
		/// threads and no progress is reported. Batch j starts at quad 3000 × j, so each batch
		/// writes only slot j and no two threads share a mesh.
		/// </summary>
		protected Mesh FN(List<PointRGB> points, ref List<double> values, string layerName = "")
		{
			int processorCount = Environment.ProcessorCount;
			List<Mesh> list = new List<Mesh>();
			bool flag = values == null;
			Mesh result;
			if (flag)
			{
				result = null;
			}
			else
			{
				List<Point3D[]> list2 = new List<Point3D[]>();
				Point3D[] array = new Point3D[4];
				Dictionary<string, double> dictionary = new Dictionary<string, double>();
				int num = 0;
				foreach (PointRGB pointRGB in points)
				{
					string key = BVN.O(pointRGB);
					bool flag2 = !dictionary.ContainsKey(key);
					if (flag2)
					{
						dictionary.Add(key, values[num]);
					}
					bool flag3 = num % 4 == 0;
					if (flag3)
					{
						array = new Point3D[4];
					}
					array[num % 4] = new Point3D(pointRGB.X, pointRGB.Y, pointRGB.Z);
					bool flag4 = num % 4 == 3;
					if (flag4)
					{
						list2.Add(array);
					}
					num++;
				}
				List<Mesh> list3 = new List<Mesh>((list2.Count + 2999) / 3000);
				for (int i = 0; i < list3.Capacity; i++)
				{
					list3.Add(null);
				}
				List<int> list4 = new List<int>();
				for (int j = 0; j < list2.Count; j += 3000)
				{
					list4.Add(j);
				}
				// The final fold, the layer naming and the value realignment below run after
				// Parallel.For has returned, on the calling thread.
				Parallel.For(0, list4.Count, delegate(int batch)
				{
					int num2 = list4[batch];
					int num3 = list4[batch];
					for (int k = 0; k < 3000 && num3 + k < list2.Count; k++)
					{
						num2 = num3 + k;
						Quad quad = new Quad(list2[num2][0], list2[num2][1], list2[num2][2], list2[num2][3]);
						int num4 = num2 / 3000;
						bool flag6 = num2 % 3000 == 0;
						if (flag6)
						{
							list3[num4] = quad.ConvertToMesh(0.0, 0.0, Mesh.natureType.Plain, true);
							list3[num4].Regen(0.001);
						}
						else
						{
							Mesh mesh = quad.ConvertToMesh(0.0, 0.0, Mesh.natureType.Plain, true);
							mesh.Regen(0.001);
							list3[num4].MergeWith(mesh, false, false);
						}
					}
				});
				while (list3.Count > 1)
				{
					list3[0].MergeWith(list3[list3.Count - 1], list3.Count == 2, true);
					list3.Remove(list3.Last<Mesh>());
				}
				foreach (Mesh mesh2 in list3)
				{
					mesh2.LayerName = layerName;
				}
				list.AddRange(list3);
				List<double> list5 = new List<double>();
				foreach (Point3D point3D in list3[0].Vertices)
				{
					string key = BVN.O(point3D);
					bool flag5 = dictionary.ContainsKey(key);
					if (flag5)
					{
						list5.Add(dictionary[key]);
					}
				}
				values = list5;
				bool flag7 = values.Count != list3[0].Vertices.GetLength(0);
				if (flag7)
				{
					values = null;
				}
				result = list.Last<Mesh>();
			}
			return result;
		}

		/// <summary>
		/// Returns a smooth-shaded copy of a mesh with averaged normals. It takes the source's
		/// vertex array, rebuilds each triangle as a SmoothTriangle with the same indices, and
		/// carries over color, color method and layer.
		/// </summary>
		public static Mesh XN(Mesh O)
		{
			Mesh mesh = new Mesh(O.Vertices.Length, O.Triangles.Length, Mesh.natureType.Smooth)
			{
				NormalAveragingMode = Mesh.normalAveragingType.AveragedAll
			};
			mesh.Vertices = O.Vertices;
			for (int i = 0; i < O.Triangles.Length; i++)
			{
				IndexTriangle indexTriangle = O.Triangles[i];
				mesh.Triangles[i] = new SmoothTriangle(indexTriangle.V1, indexTriangle.V2, indexTriangle.V3);
			}
			mesh.Color = O.Color;
			mesh.ColorMethod = O.ColorMethod;
			mesh.LayerName = O.LayerName;
			mesh.Regen(0.1);
			return mesh;
		}

		/// <summary>
		/// Turns on the box's info display when a box exists.
		/// </summary>
		private void EN()
		{
			XglDrawBox xglDrawBox = this.fip;
			bool flag = xglDrawBox == null;
			if (!flag)
			{
				xglDrawBox.EnableInfos(true);
			}
		}

		/// <summary>
		/// Overlays copies of the given entities as 2D instrument locations at elevation + HFX.NX.
		/// XglRod entities are skipped. Each call also subscribes the camera handler, which shows
		/// or hides the layer stored in fjp.
		/// </summary>
		private void XN(List<Entity> entities, double elevation = 0.0)
		{
			bool flag = this.fip == null;
			if (!flag)
			{
				bool flag2 = !entities.Any<Entity>();
				if (!flag2)
				{
					this.fip.CADFrame.Model.CameraChanged += this.XN;
					Color color = Color.Black;
					Layer layer = this.XN<XGSLabGlobals.Enums.XglViewerLayers>(XGSLabGlobals.Enums.XglViewerLayers._2D_Instrum_Location, color, true, true);
					this.fip.CADFrame.Model.Layers.Add(layer);
					// fjp is looked up by a fixed layer name, so it stays null if that layer is
					// absent and the camera handler then does nothing.
					this.fjp = this.fip.CADFrame.Model.Layers.FirstOrDefault((Layer item) => item.Name == GDN.O(325034));
					foreach (Entity entity in entities)
					{
						Entity entity2 = entity.Clone() as Entity;
						bool flag3 = entity is XglRod;
						if (!flag3)
						{
							foreach (Point3D point3D in entity2.Vertices)
							{
								point3D.Z = elevation + HFX.NX;
							}
							entity2.Color = layer.Color;
							entity2.LayerName = layer.Name;
							entity2.ColorMethod = colorMethodType.byEntity;
							this.fip.CADFrame.Model.Entities.Add(entity2);
						}
					}
				}
			}
		}

		/// <summary>
		/// Shows fjp only when YSN.O reports true for the current camera. The redraw is requested
		/// only when that result differs from the last one stored in fjq.
		/// </summary>
		private void XN(object sender, CameraMoveEventArgs e)
		{
			bool flag = this.fip == null;
			if (!flag)
			{
				bool flag2 = YSN.O(this.fip);
				if (this.fjp != null && this.fjq != flag2)
				{
					this.fjq = flag2;
					this.fjp.Visible = flag2;
					this.fip.CADFrame.Model.Invalidate();
				}
			}
		}

		private void FN(object sender, EventArgs e)
		{
			bool flag = this.fip == null;
			if (!flag)
			{
				this.fip.GEarthCaptureXY = true;
			}
		}

		/// <summary>
		/// Recolors the visible 3D instrument-location layer through ColorText.AN with 80 whenever
		/// it changes. A change on the AreaCalc layer is forwarded to the box as a Scale change.
		/// </summary>
		private void JN(object sender, EventArgs e)
		{
			Layer layer = sender as Layer;
			bool flag = layer != null;
			if (flag)
			{
				bool flag2 = layer.Name == XGSLabGlobals.Enums.XglViewerLayers._3D_Instrum_Location.ToString();
				if (flag2)
				{
					bool visible = layer.Visible;
					if (visible)
					{
						layer.Color = ColorText.AN(layer.Color, 80);
					}
				}
				else
				{
					bool flag3 = layer.Name == XGSLabGlobals.Enums.XglAreaLayers.AreaCalc.ToString();
					if (flag3)
					{
						this.fip.DrawBox_PropertyChanged(sender, CadProperty.Scale);
					}
				}
			}
		}

		/// <summary>
		/// Applies the arrow-scale setting. Excavation and tunnel views only toggle the
		/// CurrentTensor layer to match ShowArrows. Other views rebuild the arrows from the
		/// conductors and CAD layers, at the project ArrowScale times the base arrow size converted
		/// for the unit system.
		/// </summary>
		private void CN()
		{
			bool flag = this.fip == null;
			if (!flag)
			{
				WaitCursor.O();
				try
				{
					bool flag2 = this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.UDM_Excavation | this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.Tunnels_2D | this.XglViewerKind == XGSLabGlobals.Enums.XglResultExport.TBM_Excavat;
					if (flag2)
					{
						string key = XGSLabGlobals.Enums.XglDebugLayers.CurrentTensor.ToString();
						Layer layer = this.fip.CADFrame.Model.Layers.FirstOrDefault((Layer item) => item.Name == key);
						bool flag3 = layer != null;
						if (flag3)
						{
							layer.Visible = this.fip.Parameters.ShowArrows;
						}
						this.fip.UpdateLayerGrid();
						this.fip.CADFrame.Model.Invalidate();
					}
					else
					{
						List<Conductors> list = this.fio.Project.ctx.Conductors.Local.ToList<Conductors>();
						List<CadLayers> list2 = this.fio.Project.ctx.CadLayers.Local.ToList<CadLayers>();
						double num = YB.krx(this.fio).ArrowScale * ImperialConversion.XN(XglGlobalVars.XglArrowBaseSize, !this.fio.Settings.NN);
						YSN.O(this.fip, list, list2, num, this.fio.Settings.NN);
					}
				}
				catch (Exception ex)
				{
					VL.O(ex);
				}
				finally
				{
					WaitCursor.AN();
				}
			}
		}

		/// <summary>
		/// Returns the calculation-grid lines of an area frame, or null when ShowAreaCalc is off.
		/// Lines run at whole multiples of the steps. For example, Length 10 with StepLength 2.5
		/// gives 4 steps and 5 lines at 0, 2.5, 5, 7.5 and 10. Each end point is built in the
		/// frame's local axes, rotated by AlphaRotation, and then shifted by the frame origin's X
		/// and Y.
		/// </summary>
		private List<XglLine> XN(string layerName = "", ResultAreaFrame areaSize = null)
		{
			bool flag = areaSize == null;
			if (flag)
			{
				areaSize = this.moAreaSize;
			}
			List<XglLine> list = new List<XglLine>();
			bool showAreaCalc = this.Params.ShowAreaCalc;
			List<XglLine> result;
			if (showAreaCalc)
			{
				int num = (int)(areaSize.Length / areaSize.StepLength);
				int num2 = (int)(areaSize.Width / areaSize.StepWidth);
				Point3D positionAsAbsRef = areaSize.OriginAsAbsRef;
				Point3D positionAsAbsRef2 = areaSize.OriginAsAbsRef;
				for (int i = 0; i <= num; i++)
				{
					double num3 = (double)i * this.moAreaSize.StepLength;
					Point3D point3D = new Point3D(positionAsAbsRef2.X, positionAsAbsRef2.Y, 0.0);
					Point3D point3D2 = new Point3D(num3, 0.0, this.moAreaSize.OriginAsAbsRef.Z);
					point3D2.TransformBy(this.moAreaSize.AlphaRotation);
					Point3D point3D3 = new Point3D(num3, (double)num2 * this.moAreaSize.StepWidth, this.moAreaSize.OriginAsAbsRef.Z);
					point3D3.TransformBy(this.moAreaSize.AlphaRotation);
					point3D2 += point3D;
					point3D3 += point3D;
					XglLine xglLine = new XglLine(point3D2, point3D3, 0)
					{
						LayerName = layerName,
						ColorMethod = colorMethodType.byEntity
					};
					list.Add(xglLine);
				}
				for (int j = 0; j <= num2; j++)
				{
					double num4 = (double)j * this.moAreaSize.StepWidth;
					Point3D point3D4 = new Point3D(positionAsAbsRef.X, positionAsAbsRef.Y, 0.0);
					Point3D point3D2 = new Point3D(0.0, num4, this.moAreaSize.OriginAsAbsRef.Z);
					point3D2.TransformBy(this.moAreaSize.AlphaRotation);
					Point3D point3D5 = new Point3D((double)num * this.moAreaSize.StepLength, num4, this.moAreaSize.OriginAsAbsRef.Z);
					point3D5.TransformBy(this.moAreaSize.AlphaRotation);
					point3D2 += point3D4;
					point3D5 += point3D4;
					XglLine xglLine = new XglLine(point3D2, point3D5, 0)
					{
						LayerName = layerName,
						ColorMethod = colorMethodType.byEntity
					};
					list.Add(xglLine);
				}
				result = list;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Same grid as the overload above, but in local coordinates: no rotation, origin at zero
		/// and Z at zero.
		/// </summary>
		private List<Entity> kyg(string layerName, ResultAreaFrame areaSize)
		{
			List<Entity> list = new List<Entity>();
			bool showAreaCalc = this.Params.ShowAreaCalc;
			List<Entity> result;
			if (showAreaCalc)
			{
				int num = (int)(areaSize.Length / areaSize.StepLength);
				int num2 = (int)(areaSize.Width / areaSize.StepWidth);
				for (int i = 0; i <= num; i++)
				{
					double num3 = (double)i * areaSize.StepLength;
					Point3D point3D = new Point3D(num3, 0.0, 0.0);
					Point3D point3D2 = new Point3D(num3, (double)num2 * areaSize.StepWidth, 0.0);
					XglLine xglLine = new XglLine(point3D, point3D2, 0)
					{
						LayerName = layerName,
						ColorMethod = colorMethodType.byEntity
					};
					list.Add(xglLine);
				}
				for (int j = 0; j <= num2; j++)
				{
					double num4 = (double)j * areaSize.StepWidth;
					Point3D point3D = new Point3D(0.0, num4, 0.0);
					Point3D point3D2 = new Point3D((double)num * areaSize.StepLength, num4, 0.0);
					XglLine xglLine = new XglLine(point3D, point3D2, 0)
					{
						LayerName = layerName,
						ColorMethod = colorMethodType.byEntity
					};
					list.Add(xglLine);
				}
				result = list;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Creates a layer named after the key. Its color comes from the user's saved layer colors,
		/// with the given color as the fallback.
		/// </summary>
		private Layer XN<T>(T layerKey, Color color, bool visible = true, bool locked = true)
		{
			string name = layerKey.ToString();
			return new Layer(name, this.fio.Settings.GetLayerColor(name, color))
			{
				Visible = visible,
				Locked = locked
			};
		}

		/// <summary>
		/// Returns the saved visibility of the project CAD layer with this name, or the default AN
		/// when the project has no such layer. The enum overloads below look up the enum member's
		/// name.
		/// </summary>
		public bool XN(string O, bool AN = true)
		{
			CadLayers cadLayers = this.fio.Project.ctx.CadLayers.FirstOrDefault((CadLayers layer) => layer.Name == O);
			bool flag = cadLayers != null;
			bool result;
			if (flag)
			{
				result = cadLayers.Visible;
			}
			else
			{
				result = AN;
			}
			return result;
		}

		public bool XN(XGSLabGlobals.Enums.XglAreaLayers O, bool AN = true)
		{
			return this.XN(O.ToString(), AN);
		}

		public bool XN(XGSLabGlobals.Enums.XglDistribuzLayers O, bool AN = true)
		{
			return this.XN(O.ToString(), AN);
		}

		public bool XN(XGSLabGlobals.Enums.XglShieldLayers O, bool AN = true)
		{
			return this.XN(O.ToString(), AN);
		}

		public bool XN(XGSLabGlobals.Enums.XglViewerLayers O, bool AN = true)
		{
			return this.XN(O.ToString(), AN);
		}

		/// <summary>
		/// Builds the layer set for a view. Five viewer layers are always included, then extra
		/// layers chosen by the enum type of layerKind. The shield, data map and AC shield renders
		/// pass an XglShieldLayers value, so they receive the shield layers.
		/// </summary>
		private List<Layer> XN(object layerKind)
		{
			Color color = ColorText.AN(Color.Green, 80);
			List<Layer> list = new List<Layer>
			{
				this.XN<XGSLabGlobals.Enums.XglViewerLayers>(XGSLabGlobals.Enums.XglViewerLayers._0_AxisXYZ, Color.White, this.XN(XGSLabGlobals.Enums.XglViewerLayers._0_AxisXYZ, true), true),
				this.XN<XGSLabGlobals.Enums.XglViewerLayers>(XGSLabGlobals.Enums.XglViewerLayers._1_Ground, Color.Gray, this.XN(XGSLabGlobals.Enums.XglViewerLayers._1_Ground, true), true),
				this.XN<XGSLabGlobals.Enums.XglViewerLayers>(XGSLabGlobals.Enums.XglViewerLayers.TerrainContourPlot, Color.Orange, this.XN(XGSLabGlobals.Enums.XglViewerLayers.TerrainContourPlot, true), true),
				this.XN<XGSLabGlobals.Enums.XglViewerLayers>(XGSLabGlobals.Enums.XglViewerLayers._3_Instruments, Color.Magenta, this.XN(XGSLabGlobals.Enums.XglViewerLayers._3_Instruments, true), true),
				this.XN<XGSLabGlobals.Enums.XglViewerLayers>(XGSLabGlobals.Enums.XglViewerLayers._3D_Instrum_Location, color, this.XN(XGSLabGlobals.Enums.XglViewerLayers._3D_Instrum_Location, false), true)
			};
			bool flag = layerKind is XGSLabGlobals.Enums.XglDebugLayers;
			if (flag)
			{
				list.Add(this.XN<XGSLabGlobals.Enums.XglDebugLayers>(XGSLabGlobals.Enums.XglDebugLayers.CurrentTensor, Color.Blue, true, true));
				list.Add(this.XN<XGSLabGlobals.Enums.XglDebugLayers>(XGSLabGlobals.Enums.XglDebugLayers.CurrentPlastif, Color.DarkOrange, true, true));
			}
			else
			{
				bool flag2 = layerKind is XGSLabGlobals.Enums.XglDistribuzLayers;
				if (flag2)
				{
					list.Add(this.XN<XGSLabGlobals.Enums.XglDistribuzLayers>(XGSLabGlobals.Enums.XglDistribuzLayers.FirstLine, Color.Red, this.XN(XGSLabGlobals.Enums.XglDistribuzLayers.FirstLine, true), false));
					list.Add(this.XN<XGSLabGlobals.Enums.XglDistribuzLayers>(XGSLabGlobals.Enums.XglDistribuzLayers.PlotLinesOn, Color.Blue, this.XN(XGSLabGlobals.Enums.XglDistribuzLayers.PlotLinesOn, false), true));
					list.Add(this.XN<XGSLabGlobals.Enums.XglDistribuzLayers>(XGSLabGlobals.Enums.XglDistribuzLayers.PlotLinesOff, Color.Red, this.XN(XGSLabGlobals.Enums.XglDistribuzLayers.PlotLinesOff, false), true));
				}
				else
				{
					bool flag3 = layerKind is XGSLabGlobals.Enums.XglAreaLayers;
					if (flag3)
					{
						// For speed color codes, the vector layer of raw area data is visible by
						// default and the plain raw layer hidden; for other codes it is the
						// reverse.
						bool flag4 = this.ColCode == ColorCode.NORMAL_SPEED || this.ColCode == ColorCode.SPEED_VECTOR;
						Color color2 = ColorText.AN(Color.LightSeaGreen, 80);
						Color color3 = ColorText.AN(this.fio.Settings.LayerColors[XGSLabGlobals.Enums.XglAreaLayers.AreaCalc.ToString()]);
						list.Add(this.XN<XGSLabGlobals.Enums.XglAreaLayers>(XGSLabGlobals.Enums.XglAreaLayers.AreaLayer, Color.Red, this.XN(XGSLabGlobals.Enums.XglAreaLayers.AreaLayer, true), true));
						list.Add(this.XN<XGSLabGlobals.Enums.XglAreaLayers>(XGSLabGlobals.Enums.XglAreaLayers.AreaCalc, color3, this.XN(XGSLabGlobals.Enums.XglAreaLayers.AreaCalc, true), true));
						list.Add(this.XN<XGSLabGlobals.Enums.XglAreaLayers>(XGSLabGlobals.Enums.XglAreaLayers.AreaGrid, color2, this.XN(XGSLabGlobals.Enums.XglAreaLayers.AreaGrid, false), true));
						list.Add(this.XN<XGSLabGlobals.Enums.XglAreaLayers>(XGSLabGlobals.Enums.XglAreaLayers.AreaRaw, Color.Yellow, this.XN(XGSLabGlobals.Enums.XglAreaLayers.AreaRaw, !flag4), true));
						list.Add(this.XN<XGSLabGlobals.Enums.XglAreaLayers>(XGSLabGlobals.Enums.XglAreaLayers.AreaRawVect, color2, this.XN(XGSLabGlobals.Enums.XglAreaLayers.AreaRawVect, flag4), true));
					}
					else
					{
						bool flag5 = layerKind is XGSLabGlobals.Enums.XglShieldLayers;
						if (flag5)
						{
							// Shield layers are created directly, without the saved-color lookup.
							// Their colors are fixed, apart from the data layer, which uses entry
							// 6 of the interface colors.
							Color color4 = this.fio.Settings.InterfaceColors[6];
							list.Add(new Layer(XGSLabGlobals.Enums.XglShieldLayers.DataShield.ToString(), color4, this.XN(XGSLabGlobals.Enums.XglShieldLayers.DataShield, true))
							{
								Locked = true
							});
							list.Add(new Layer(XGSLabGlobals.Enums.XglShieldLayers.CloudOfPoints.ToString(), Color.LightGoldenrodYellow, this.XN(XGSLabGlobals.Enums.XglShieldLayers.CloudOfPoints, true))
							{
								Locked = true
							});
							list.Add(new Layer(XGSLabGlobals.Enums.XglShieldLayers.ActivePlasticPt.ToString(), Color.DodgerBlue, this.XN(XGSLabGlobals.Enums.XglShieldLayers.ActivePlasticPt, true))
							{
								Locked = true
							});
							list.Add(new Layer(XGSLabGlobals.Enums.XglShieldLayers.NotProtectedPt.ToString(), Color.Red, this.XN(XGSLabGlobals.Enums.XglShieldLayers.NotProtectedPt, true))
							{
								Locked = true
							});
							// The excavation and face-plane layers are added only in the EDM
							// excavation module, and PN draws onto them.
							bool flag6 = this.fio.Module == XGSLabGlobals.Enums.XGSLabModule.EDM_Excavation;
							if (flag6)
							{
								list.Add(new Layer(XGSLabGlobals.Enums.XglShieldLayers.Excavation.ToString(), this.AreaColor, this.XN(XGSLabGlobals.Enums.XglShieldLayers.Excavation, true))
								{
									Locked = true
								});
								list.Add(new Layer(XGSLabGlobals.Enums.XglShieldLayers.FacePlane.ToString(), Color.Yellow, this.XN(XGSLabGlobals.Enums.XglShieldLayers.FacePlane, true))
								{
									Locked = true
								});
							}
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Draws the reference box of an area frame. Its length and width axes are whole multiples
		/// of the steps, and its height is |ZNormMax|. Each axis vector goes through areaSize.O
		/// first. The box's front view is then aligned with the frame's absolute Z direction.
		/// </summary>
		private void XN(IBN parameters, ResultAreaFrame areaSize)
		{
			List<Tuple<double, string>> list = parameters.GetLegendValues();
			int num = (int)(areaSize.Length / areaSize.StepLength);
			int num2 = (int)(areaSize.Width / areaSize.StepWidth);
			Point3D point3D = areaSize.OriginAsAbsRef;
			Point3D point3D2 = new Point3D(areaSize.StepLength * (double)num, 0.0);
			Point3D point3D3 = new Point3D(0.0, areaSize.StepWidth * (double)num2);
			Point3D point3D4 = new Point3D(0.0, 0.0, Abs(parameters.ZNormMax));
			areaSize.O(point3D2, false);
			areaSize.O(point3D3, false);
			areaSize.O(point3D4, false);
			this.XN(this.fip, point3D, point3D2, point3D3, point3D4, list);
			XglDrawBox xglDrawBox = this.fip;
			bool flag = xglDrawBox == null;
			if (!flag)
			{
				xglDrawBox.SetFrontViewAxis(areaSize.AbsZdir);
			}
		}

		/// <summary>
		/// Makes the mesh the box's current color mesh and keeps it with its per-vertex values in
		/// fjo and NN for the hover tooltip. The DX_DY_DZ color code always disables selection.
		/// Each selectable call subscribes the hover handler again.
		/// </summary>
		private void XN(List<double> values, XglMesh mesh, bool selectable = true)
		{
			bool flag = this.fip == null;
			if (!flag)
			{
				selectable &= (this.ColCode != ColorCode.DX_DY_DZ);
				mesh.Selectable = selectable;
				mesh.SelectionMode = selectionFilterType.Mesh;
				this.fjo = mesh;
				this.NN = values;
				this.fip.SetCurrentColormesh(this.fjo);
				bool flag2 = selectable;
				if (flag2)
				{
					this.fip.OnHoverMesh += this.XN;
				}
			}
		}

		/// <summary>
		/// Extracts contour polylines from a height mesh, one set per distinct range minimum of the
		/// color scale, with the minimum converted to a height. A mesh whose vertices all share one
		/// Z gives an empty list. Segments within 0.001 are joined. Each joined CompositeCurve
		/// becomes a polyline colored like its first segment and tagged with the range minimum
		/// formatted by XL.O.
		/// </summary>
		private static List<Entity> XN(Mesh mesh, IBN parameters, ColorScale scale)
		{
			List<Entity> list = new List<Entity>();
			double z = mesh.Vertices[0].Z;
			bool flag = !mesh.Vertices.Any((Point3D vertex) => vertex.Z != z);
			List<Entity> result;
			if (flag)
			{
				result = list;
			}
			else
			{
				List<Point3D[]> list2 = new List<Point3D[]>();
				foreach (IndexTriangle indexTriangle in mesh.Triangles)
				{
					Point3D item = mesh.Vertices[indexTriangle.V1];
					Point3D item2 = mesh.Vertices[indexTriangle.V2];
					Point3D item3 = mesh.Vertices[indexTriangle.V3];
					list2.Add(new Point3D[]
					{
						item,
						item2,
						item3
					});
				}
				Dictionary<double, List<XglLine>> dictionary = new Dictionary<double, List<XglLine>>();
				Dictionary<double, double> dictionary2 = new Dictionary<double, double>();
				for (int j = 0; j < scale.Ranges.Count; j++)
				{
					double key = parameters.ValueToHeight(scale.Ranges[j].Min);
					// Ranges whose minimum maps to the same height are computed once and keep the
					// first range's color.
					bool flag2 = !dictionary.ContainsKey(key);
					if (flag2)
					{
						dictionary.Add(key, ScalarMesh.GetContourLines(list2, key, scale.Ranges[j].Color));
						dictionary2.Add(key, scale.Ranges[j].Min);
					}
				}
				foreach (KeyValuePair<double, List<XglLine>> keyValuePair in dictionary)
				{
					Color color = Color.Empty;
					List<XglLine> list3 = keyValuePair.Value.ToList<XglLine>();
					bool flag3 = list3.Count > 0;
					if (flag3)
					{
						color = list3[0].Color;
						IEnumerable<ICurve> connectedCurves = devDept.Geometry.Utility.GetConnectedCurves(list3.Cast<ICurve>().ToList<ICurve>(), 0.001);
						foreach (ICurve curve in connectedCurves)
						{
							// Joined curves that are not CompositeCurve instances are not added.
							CompositeCurve compositeCurve = curve as CompositeCurve;
							bool flag4 = compositeCurve != null;
							if (flag4)
							{
								List<Point3D> vertexList = new List<Point3D>();
								bool flag5 = true;
								foreach (ICurve curve2 in compositeCurve.CurveList)
								{
									bool flag6 = flag5;
									if (flag6)
									{
										vertexList.Add(new Point3D(curve2.StartPoint.X, curve2.StartPoint.Y, curve2.StartPoint.Z));
										flag5 = false;
									}
									vertexList.Add(new Point3D(curve2.EndPoint.X, curve2.EndPoint.Y, curve2.EndPoint.Z));
								}
								XglLinearPath xglLinearPath = new XglLinearPath(vertexList, 0);
								xglLinearPath.Color = color;
								XglLinearPath xglLinearPath2 = xglLinearPath;
								xglLinearPath2.EntityData = XL.O<double>(dictionary2[keyValuePair.Key], 6);
								list.Add(xglLinearPath2);
							}
						}
					}
				}
				result = list;
			}
			return result;
		}

		/// <summary>
		/// Builds the enabled conductors as entities on the given layer, or on the axis layer when
		/// the name is empty. The stored Z of each end is negated. A sag parameter equal to HFX.GN
		/// gives a straight line, and any other value gives a catenary with the unit-converted
		/// parameter.
		/// </summary>
		private List<Entity> XN(string layerName = "")
		{
			bool flag = layerName == "";
			if (flag)
			{
				layerName = XGSLabGlobals.Enums.XglViewerLayers._0_AxisXYZ.ToString();
			}
			List<Conductors> list = this.fio.Project.ctx.Conductors.ToList<Conductors>();
			List<Entity> list2 = new List<Entity>();
			foreach (Conductors conductors in list)
			{
				Point3D pt = new Point3D(conductors.ly_Xs, conductors.ly_Ys, -1.0 * conductors.ly_Zs);
				Point3D pt2 = new Point3D(conductors.ly_Xe, conductors.ly_Ye, -1.0 * conductors.ly_Ze);
				pt = YSN.FN(pt, !this.fio.Settings.NN);
				pt2 = YSN.FN(pt2, !this.fio.Settings.NN);
				bool flag2 = conductors.ly_a == HFX.GN;
				if (flag2)
				{
					XglLine xglLine = new XglLine(pt, pt2, 0)
					{
						LayerName = layerName,
						ColorMethod = colorMethodType.byEntity
					};
					XglLine xglLine2 = xglLine;
					bool enabled = conductors.Enabled;
					if (enabled)
					{
						list2.Add(xglLine2);
					}
				}
				else
				{
					double a = ImperialConversion.XN(conductors.ly_a, !this.fio.Settings.NN);
					XglCatenary xglCatenary = new XglCatenary(pt, pt2, a, 0)
					{
						LayerName = layerName,
						ColorMethod = colorMethodType.byEntity
					};
					XglCatenary xglCatenary2 = xglCatenary;
					bool enabled2 = conductors.Enabled;
					if (enabled2)
					{
						list2.Add(xglCatenary2);
					}
				}
			}
			return list2;
		}

		/// <summary>
		/// Reloads the CAD manager's data for this application, then returns true only when both
		/// data kinds report true. Only QN keeps the result.
		/// </summary>
		private bool kyd()
		{
			this.fio.CadManager.XN(this.fio);
			return this.fio.CadManager.XN(CadDataKind.AN) && this.fio.CadManager.XN(CadDataKind.O);
		}

		/// <summary>
		/// Returns a single 80% transparent rectangle spanning DeltaX by DeltaY from the project's
		/// reference point, on the 3D instrument-location layer. Corners go through YSN.FN only
		/// when the coordinate setting is off.
		/// </summary>
		private List<Entity> kye()
		{
			ProjectVariable projectVariable = UFX.iq(this.fio.Project.ctx, this.fio.Project.IDProject);
			bool settingsCoordinateSystem = this.fio.Settings.NN;
			Point3D pt = new Point3D(projectVariable.ly_vv_x1, projectVariable.ly_vv_y1, 0.0);
			Point3D pt2 = new Point3D(projectVariable.ly_vv_x1 + projectVariable.DeltaX, projectVariable.ly_vv_y1, 0.0);
			Point3D pt3 = new Point3D(projectVariable.ly_vv_x1 + projectVariable.DeltaX, projectVariable.ly_vv_y1 + projectVariable.DeltaY, 0.0);
			Point3D pt4 = new Point3D(projectVariable.ly_vv_x1, projectVariable.ly_vv_y1 + projectVariable.DeltaY, 0.0);
			bool flag = !settingsCoordinateSystem;
			if (flag)
			{
				pt = YSN.FN(pt, true);
				pt2 = YSN.FN(pt2, true);
				pt3 = YSN.FN(pt3, true);
				pt4 = YSN.FN(pt4, true);
			}
			Quad quad = new Quad(pt, pt2, pt3, pt4);
			Mesh mesh = quad.ConvertToMesh(0.0, 0.0, Mesh.natureType.Plain, true);
			mesh.Regen(0.001);
			XglMesh xglMesh = new XglMesh(mesh.Vertices.ToList<Point3D>(), mesh.Triangles.ToList<IndexTriangle>(), 0)
			{
				Transparency = 0.8,
				LayerName = XGSLabGlobals.Enums.XglViewerLayers._3D_Instrum_Location.ToString(),
				ColorMethod = colorMethodType.byEntity
			};
			return new List<Entity>
			{
				xglMesh
			};
		}

		/// <summary>
		/// The AreaCalc layer must already exist in the model, since its color is read without a
		/// null check. The label spacing is 1/100 of the box diagonal. For axes of 30, 40 and 0
		/// that gives sqrt(900 + 1600) / 100 = 0.5.
		/// </summary>
		private void XN(XglDrawBox drawBox, Point3D origin, Point3D lengthAxis, Point3D widthAxis, Point3D heightAxis, List<Tuple<double, string>> heightLabels)
		{
			bool flag = this.fip == null;
			if (!flag)
			{
				double num = Sqrt(Pow(lengthAxis.AsVector.Length, 2.0) + Pow(widthAxis.AsVector.Length, 2.0) + Pow(heightAxis.AsVector.Length, 2.0)) / 100.0;
				List<Tuple<double, string>> list = this.XN(lengthAxis.AsVector.Length, this.Params.LabelValueMask);
				List<Tuple<double, string>> list2 = this.XN(widthAxis.AsVector.Length, this.Params.LabelValueMask);
				bool showMeshExtrusion = this.Params.ShowMeshExtrusion;
				if (!showMeshExtrusion)
				{
					// Height labels are dropped when the mesh is drawn without extrusion, because
					// the box then has no meaningful Z scale.
					heightLabels = new List<Tuple<double, string>>();
				}
				string cadLayer = XGSLabGlobals.Enums.XglAreaLayers.AreaCalc.ToString();
				XglReferenceBoxParameters xglReferenceBoxParameters = new XglReferenceBoxParameters(origin, lengthAxis.AsVector, widthAxis.AsVector, heightAxis.AsVector, heightLabels, list, list2, this.StdFont, cadLayer, num, true);
				Layer layer = drawBox.CADFrame.Model.Layers.FirstOrDefault((Layer item) => item.Name == cadLayer);
				xglReferenceBoxParameters.BackgroundColor = layer.Color;
				List<Entity> list3 = drawBox.CADFrame.Model.Entities.Where((Entity item) => item.LayerName == cadLayer).ToList<Entity>();
				drawBox.NewReferenceBox(xglReferenceBoxParameters);
			}
		}

		/// <summary>
		/// Returns ticks at whole multiples of the step from VL.O, from 0 up to the largest
		/// multiple within length. If VL.O gives 2 for length 10, the ticks are 0, 2, 4, 6, 8 and
		/// 10. Masks 2, 3 and 4 pass that number to XL.O, masks 5 and 6 both pass 6, and any other
		/// mask yields an empty list.
		/// </summary>
		private List<Tuple<double, string>> XN(double length, int labelMask)
		{
			List<Tuple<double, string>> list = new List<Tuple<double, string>>();
			double num = VL.O(length);
			int num2 = (int)(length / num);
			for (int i = 0; i <= num2; i++)
			{
				double num3 = num * (double)i;
				double item = num3;
				bool flag = labelMask == 2;
				if (flag)
				{
					list.Add(new Tuple<double, string>(item, XL.O<double>(num3, 2)));
				}
				else
				{
					bool flag2 = labelMask == 3;
					if (flag2)
					{
						list.Add(new Tuple<double, string>(item, XL.O<double>(num3, 3)));
					}
					else
					{
						bool flag3 = labelMask == 4;
						if (flag3)
						{
							list.Add(new Tuple<double, string>(item, XL.O<double>(num3, 4)));
						}
						else
						{
							bool flag4 = labelMask == 5;
							if (flag4)
							{
								list.Add(new Tuple<double, string>(item, XL.O<double>(num3, 6)));
							}
							else
							{
								bool flag5 = labelMask == 6;
								if (flag5)
								{
									list.Add(new Tuple<double, string>(item, XL.O<double>(num3, 6)));
								}
							}
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Renders the shield data map. It builds the ScalarMesh, colors it either by continuous
		/// node values or by discrete flags, and adds spheres for the active reference points and
		/// the unprotected points. Exceptions are reported through VL.O. flag is true for the
		/// meters_MN_m unit system and decides whether YSN.FN converts sphere centres.
		/// </summary>
		private void QN()
		{
			try
			{
				bool flag = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), this.fio.Settings.FN) == PRIROBEXLibrary.Enums.ProjectUnits.meters_MN_m;
				List<Layer> list = new List<Layer>();
				bool flag2 = this.kyd();
				list = this.XN((object)XGSLabGlobals.Enums.XglShieldLayers._0_AxisXYZ);
				bool flag3 = this.ColCode == ColorCode.DX_DY_DZ;
				XglMesh xglMesh = null;
				List<double> list2 = new List<double>();
				List<double> list3 = new List<double>();
				ColorScale sr = new ColorScale(0.0, 1.0, this.BarColors)
				{
					O = this.fiw
				};
				ColorScale sr2 = sr;
				bool flag4 = this.moXGSAreaMesh.Build("");
				if (flag4)
				{
					List<Point3D> list4 = this.moXGSAreaMesh.Mesh.Vertices.ToList<Point3D>();
					List<IndexTriangle> list5 = this.moXGSAreaMesh.Mesh.Triangles.ToList<IndexTriangle>();
					// For the DX_DY_DZ code the flag part of each node value is used. It is
					// converted to palette indices and drawn on a discrete scale from 0 to the
					// palette length minus 1. Other codes use the node values on a 0 to 1 scale.
					bool flag5 = flag3;
					if (flag5)
					{
						list2 = this.moXGSAreaMesh.FlaggedValues.Select((ValueTuple<double, uint> flagged) => flagged.Item1).ToList<double>();
						list3 = this.moXGSAreaMesh.FlaggedValues.Select((ValueTuple<double, uint> flagged) => (double)flagged.Item2).ToList<double>();
					}
					else
					{
						list2 = this.moXGSAreaMesh.Nodevalues;
					}
					bool flag6 = flag3;
					if (flag6)
					{
						list2 = list3;
						Color[] array = this.BarColors;
						this.XN(ref list2, in array);
						sr2 = new ColorScale(0.0, (double)(this.BarColors.Length - 1), this.BarColors, this.ColCode, null, list2)
						{
							O = this.fiw
						};
					}
					else
					{
						sr2 = new ColorScale(0.0, 1.0, this.BarColors)
						{
							O = this.fiw
						};
					}
					xglMesh = new XglMesh(list4, list5, list2, sr2.Palette(flag3), 0)
					{
						LayerName = XGSLabGlobals.Enums.XglShieldLayers.DataShield.ToString(),
						Transparency = (double)XGSLab.Properties.Settings.Default.Transparency,
						ShaderLigthing = true
					};
				}
				this.JN();
				bool flag7 = this.fip == null;
				if (!flag7)
				{
					this.fio.MainWindow.DocumentsHelper.O(this.fip, this.Params.Caption);
					this.fip.Show();
					XglCadVariables xglCadVariables = new XglCadVariables
					{
						Entities = new List<Entity>
						{
							xglMesh
						},
						Layers = list
					};
					this.XN(list2, xglMesh, true);
					Point3D point3D = new Point3D(1.0, 1.0, 1.0);
					ElementEx elementEx = null;
					List<Entity> list7 = new List<Entity>();
					// A ScalePointCloudView of zero means unset, and the sphere radius then falls
					// back to YSN.kze.
					double num = (this.fio.PostPro.AC_Shield.ScalePointCloudView == 0.0) ? YSN.kze(this.fio) : this.fio.PostPro.AC_Shield.ScalePointCloudView;
					foreach (int[] rifElement in this.fio.PostPro.AC_Shield.Idx_Rif)
					{
						elementEx = this.fio.OnElements.SingleOrDefault((ElementEx element) => element.idx == rifElement[0]);
						bool flag8 = elementEx != null;
						if (flag8)
						{
							// The second entry of a reference selects the element point: p1 the
							// start, p2 the end, p12 the midpoint, with Z negated. Any other value
							// reuses the previous reference's point, or (1, 1, 1) for the first
							// one.
							ElementPoints elementPoints = (ElementPoints)rifElement[1];
							ElementPoints elementPoints2 = elementPoints;
							if (elementPoints2 != ElementPoints.p1)
							{
								if (elementPoints2 != ElementPoints.p12)
								{
									if (elementPoints2 == ElementPoints.p2)
									{
										point3D = new Point3D(elementEx.ly_xe, elementEx.ly_ye, -elementEx.ly_ze);
									}
								}
								else
								{
									point3D = new Point3D((elementEx.ly_xe + elementEx.ly_xs) / 2.0, (elementEx.ly_ye + elementEx.ly_ys) / 2.0, -(elementEx.ly_ze + elementEx.ly_zs) / 2.0);
								}
							}
							else
							{
								point3D = new Point3D(elementEx.ly_xs, elementEx.ly_ys, -elementEx.ly_zs);
							}
							List<Entity> list8 = list7;
							XglSphere xglSphere2 = new XglSphere(YSN.FN(point3D, !flag), num, Color.DodgerBlue)
							{
								LayerName = XGSLabGlobals.Enums.XglShieldLayers.ActivePlasticPt.ToString(),
								ColorMethod = colorMethodType.byLayer
							};
							list8.Add(xglSphere2);
						}
					}
					List<Point3D> list9 = YSN.O(this.fio.PostPro.AC_Shield.PtShield).ToList<Point3D>();
					point3D = new Point3D(1.0, 1.0, 1.0);
					elementEx = null;
					List<Entity> list10 = new List<Entity>();
					foreach (float[] item in this.fio.PostPro.AC_Shield.NotProtectedPts)
					{
						point3D = new Point3D((double)item[0], (double)item[1], (double)(-item[2]));
						List<Entity> list11 = list10;
						XglSphere xglSphere3 = new XglSphere(YSN.FN(point3D, !flag), num, Color.Red)
						{
							LayerName = XGSLabGlobals.Enums.XglShieldLayers.NotProtectedPt.ToString(),
							ColorMethod = colorMethodType.byLayer
						};
						list11.Add(xglSphere3);
					}
					this.Legend.O(new FBN(this.fip, this.Params, this.ColCode, sr2, this.StdFont, this.fjk, this.fio.Settings.NN, this.moAreaSize, this.XGSLabKind, this.XglViewerKind, new List<object>(), this.fip.Parameters.ShowGrid, null));
					this.fip.Show();
					// The CAD manager fills the variables first, and the sphere lists are appended
					// after that call.
					this.fio.CadManager.FN(xglCadVariables);
					xglCadVariables.Entities.AddRange(list7);
					xglCadVariables.Entities.AddRange(list10);
					bool adjustCamera = this.fip.LoadEntitiesToBox(xglCadVariables, true, true);
					this.EN();
				}
			}
			catch (Exception ex)
			{
				VL.O(ex);
			}
		}

		/// <summary>
		/// Renders the shield as two flat meshes from XN(AC_SHIELD), structure in BarColors[0] and
		/// shield in BarColors[1], both on the data layer. A null mesh array ends in the catch and
		/// is reported through VL.O.
		/// </summary>
		private void BN()
		{
			try
			{
				PRIROBEXLibrary.Enums.ProjectUnits projectUnits = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), this.fio.Settings.FN);
				List<Layer> list = new List<Layer>();
				this.kyd();
				list = this.XN((object)XGSLabGlobals.Enums.XglShieldLayers._0_AxisXYZ);
				ColorScale sr = new ColorScale(0.0, (double)this.BarColors.Length, this.BarColors)
				{
					O = this.fiw
				};
				ColorScale sr2 = sr;
				Mesh[] array = this.XN(this.fio.PostPro.AC_Shield);
				array[0].Color = this.BarColors[0];
				array[0].ColorMethod = colorMethodType.byEntity;
				array[0].LayerName = XGSLabGlobals.Enums.XglShieldLayers.DataShield.ToString();
				array[1].Color = this.BarColors[1];
				array[1].ColorMethod = colorMethodType.byEntity;
				array[1].LayerName = XGSLabGlobals.Enums.XglShieldLayers.DataShield.ToString();
				this.JN();
				bool flag = this.fip == null;
				if (!flag)
				{
					this.fio.MainWindow.DocumentsHelper.O(this.fip, this.Params.Caption);
					this.fip.Show();
					XglCadVariables xglCadVariables = new XglCadVariables
					{
						Entities = new List<Entity>
						{
							array[0],
							array[1]
						},
						Layers = list
					};
					this.Legend.O(new FBN(this.fip, this.Params, this.ColCode, sr2, this.StdFont, this.fjk, this.fio.Settings.NN, this.moAreaSize, this.XGSLabKind, this.XglViewerKind, new List<object>(), this.fip.Parameters.ShowGrid, null));
					this.fip.Show();
					this.fio.CadManager.FN(xglCadVariables);
					bool adjustCamera = this.fip.LoadEntitiesToBox(xglCadVariables, true, true);
					this.EN();
				}
			}
			catch (Exception ex)
			{
				VL.O(ex);
			}
		}

		/// <summary>
		/// Renders the AC_Shield_A results: an optional triangulated sheet, the point clouds of the
		/// sheet and of active LPS points, and a solid mesh colored by infeasibility degree or
		/// feasibility distance. It does nothing when the shield has no points.
		/// </summary>
		private void PN()
		{
			bool flag = this.fio.PostPro.AC_Shield_A.points == null;
			if (!flag)
			{
				TJX viewer = this.fio.PostPro.AC_Shield_A.Viewer;
				try
				{
					PRIROBEXLibrary.Enums.ProjectUnits projectUnits = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), this.fio.Settings.FN);
					ProjectVariable projectVariable = YB.krx(this.fio);
					ShieldParams shieldParams = UFX.iv(this.fio.Project.ctx, 1);
					List<Layer> list = new List<Layer>();
					List<Point3D> list2 = new List<Point3D>();
					List<Color> list3 = new List<Color>();
					List<uint> list4 = new List<uint>();
					List<IndexTriangle> list5 = new List<IndexTriangle>();
					List<XglLine> list6 = new List<XglLine>();
					this.kyd();
					list = this.XN((object)XGSLabGlobals.Enums.XglShieldLayers._0_AxisXYZ);
					// Solids are drawn only for SolidsPlotType 1 (feasibility distance) or 2
					// (infeasibility degree), and only if degree data exists.
					bool flag2 = viewer.SolidsPlotType == 2 || viewer.SolidsPlotType == 1;
					double num = this.Params.QuantityMin;
					double max = this.Params.QuantityMax;
					double num2 = 100000.0;
					double num3 = 0.0;
					ColorScale sr = new ColorScale(0.0, 1.0, new Color[1]);
					ColorScale sr2 = new ColorScale(0.0, 1.0, new Color[1]);
					bool flag3 = this.fio.PostPro.AC_Shield_A.points != null;
					if (flag3)
					{
						// The distance scale spans the finite distances only; NaN and infinite
						// entries are skipped. The starting bounds are 100000 and 0, so distances
						// [5, NaN, 12] give 5 and 12, and an all-NaN array leaves 100000 and 0.
						for (int i = 0; i < this.fio.PostPro.AC_Shield_A.feasibility_dist.GetLength(0); i++)
						{
							bool flag4 = !float.IsNaN(this.fio.PostPro.AC_Shield_A.feasibility_dist[i]);
							if (flag4)
							{
								bool flag5 = !float.IsInfinity(this.fio.PostPro.AC_Shield_A.feasibility_dist[i]);
								if (flag5)
								{
									num2 = Min(num2, (double)this.fio.PostPro.AC_Shield_A.feasibility_dist[i]);
									num3 = Max(num3, (double)this.fio.PostPro.AC_Shield_A.feasibility_dist[i]);
								}
							}
						}
					}
					bool flag6 = this.fio.PostPro.AC_Shield_A.points != null;
					if (flag6)
					{
						bool flag7 = this.fio.PostPro.AC_Shield_A.degree_infeasibility.GetLength(0) > 0;
						if (flag7)
						{
							sr = new ColorScale((double)this.fio.PostPro.AC_Shield_A.degree_infeasibility.Min<float>(), (double)this.fio.PostPro.AC_Shield_A.degree_infeasibility.Max<float>(), this.BarColors);
							sr2 = new ColorScale(num2, num3, this.BarColors);
						}
						else
						{
							flag2 = false;
						}
					}
					Mesh mesh = null;
					try
					{
						bool computeSheet = viewer.ComputeSheet;
						if (computeSheet)
						{
							// The triangulated sheet is cached on the viewer and reused until
							// cleared. Only the first request runs the DZN triangulation with the
							// shield's strike distance and fragment parameter.
							bool flag8 = viewer.TriangulatedSheet == null;
							if (flag8)
							{
								DZN dzn = new DZN(this.fio.PostPro.AC_Shield_A.points);
								dzn.O = (WL)Delegate.Combine(dzn.O, new WL(this.XN));
								dzn.XN(shieldParams.StrikeDist, shieldParams.FragmShieldA);
								viewer.TriangulatedSheet = dzn.MeshedPoints;
								viewer.IsSheetAvailable = true;
							}
							else
							{
								list2 = YSN.O(this.fio.PostPro.AC_Shield_A.points).ToList<Point3D>();
							}
						}
						else
						{
							list2 = YSN.O(this.fio.PostPro.AC_Shield_A.points).ToList<Point3D>();
						}
						bool flag9 = viewer.TriangulatedSheet != null;
						if (flag9)
						{
							bool computeSheet2 = viewer.ComputeSheet;
							if (computeSheet2)
							{
								list2 = viewer.TriangulatedSheet.Vertices.ToList<Point3D>();
								list5 = viewer.TriangulatedSheet.Triangles.ToList<IndexTriangle>();
								list3.Clear();
								foreach (Point3D point3D in list2)
								{
									list3.Add(this.AreaColor);
								}
								mesh = new XglMesh(list2, list5, 0)
								{
									Transparency = (double)this.Params.Transparency,
									LayerName = XGSLabGlobals.Enums.XglShieldLayers.DataShield.ToString(),
									ColorMethod = colorMethodType.byEntity
								};
							}
						}
					}
					catch (Exception)
					{
					}
					List<Layer> list7 = this.fio.CadManager.AllLayers.Cast<Layer>().ToList<Layer>();
					// The clouds go into the manager's entity list, which CadManager.FN(variables) below loads into
					// the drawing (the AC shield map adds its own list to the variables after the same call).
					List<Entity> list8 = this.fio.CadManager.Entities;
					KL kl = viewer;
					kl.O = (WL)Delegate.Combine(kl.O, new WL(this.XN));
					list2 = YSN.O(this.fio.PostPro.AC_Shield_A.points).ToList<Point3D>();
					List<Vector3D> list9 = YSN.kzc(this.fio.PostPro.AC_Shield_A.point_normals).ToList<Vector3D>();
					viewer.XN(list2, list9, false);
					viewer.CloudOfSheet.XN(true);
					viewer.CloudOfSheet.XN(XGSLabGlobals.Enums.XglShieldLayers.FacePlane.ToString());
					list8.AddRange(viewer.CloudOfSheet.Cloud);
					list2 = YSN.O(this.fio.PostPro.AC_Shield_A.ActivePointsLPS).ToList<Point3D>();
					// The active-point symbols are 1/8 of the project symbol scale.
					double num4 = 0.125 * projectVariable.SymbolScale;
					viewer.XN(list2, 0.125 * projectVariable.SymbolScale, true);
					viewer.CloudOfActiveLPS.XN(true);
					viewer.CloudOfActiveLPS.XN(XGSLabGlobals.Enums.XglShieldLayers.ActivePlasticPt.ToString());
					list8.AddRange(viewer.CloudOfActiveLPS.Cloud);
					// Plot type 1 uses the distance scale and its label unit; any other type uses
					// the degree scale.
					ColorScale sr3 = (viewer.SolidsPlotType != 1) ? sr : sr2;
					this.Params.LabelUnit = ((viewer.SolidsPlotType != 1) ? GDN.O(5810) : GDN.O(108305));
					this.JN();
					bool flag10 = this.fip == null;
					if (!flag10)
					{
						this.fio.MainWindow.DocumentsHelper.O(this.fip, this.Params.Caption);
						this.fip.Show();
						XglCadVariables xglCadVariables = new XglCadVariables
						{
							Layers = list
						};
						this.fio.CadManager.FN(xglCadVariables);
						bool computeSheet3 = viewer.ComputeSheet;
						if (computeSheet3)
						{
							bool flag11 = mesh != null;
							if (flag11)
							{
								xglCadVariables.Entities.Add(mesh);
							}
						}
						bool flag12 = flag2;
						if (flag12)
						{
							float[] solidsData = (viewer.SolidsPlotType == 2) ? this.fio.PostPro.AC_Shield_A.degree_infeasibility : this.fio.PostPro.AC_Shield_A.feasibility_dist;
							List<Point3D> list10 = viewer.BuildingMesh.Vertices.ToList<Point3D>();
							List<IndexTriangle> list11 = viewer.BuildingMesh.Triangles.ToList<IndexTriangle>();
							List<Color> list12 = new List<Color>();
							// One color is computed per data value through the chosen scale, and
							// those colors are handed to the building mesh with its vertices and
							// triangles.
							foreach (float value in solidsData)
							{
								list12.Add(sr3.AN((double)value));
							}
							XglMesh xglMesh = new XglMesh(list10, list11, list12, 0)
							{
								Transparency = (double)this.Params.Transparency,
								LayerName = XGSLabGlobals.Enums.XglShieldLayers.Excavation.ToString(),
								ColorMethod = colorMethodType.byLayer,
								LightWeight = false
							};
							xglCadVariables.Entities.Add(xglMesh);
						}
						// The active-LPS cloud is added to the variables here as well as to the
						// CAD manager's entities above.
						xglCadVariables.Entities.AddRange(viewer.CloudOfActiveLPS.Cloud);
						this.Legend.O(new FBN(this.fip, this.Params, this.ColCode, sr3, this.StdFont, this.fjk, this.fio.Settings.NN, this.moAreaSize, this.XGSLabKind, this.XglViewerKind, new List<object>(), this.fip.Parameters.ShowGrid, null));
						bool adjustCamera = this.fip.LoadEntitiesToBox(xglCadVariables, true, true);
						this.EN();
					}
				}
				catch (Exception ex2)
				{
					VL.O(ex2);
				}
			}
		}

		/// <summary>
		/// Returns a line from the point to the far end of the conductor, or null when no conductor
		/// has the id. Ends are compared by squared distance with Z negated, and a tie picks the
		/// end point. From (0,0,0), a conductor from (1,0,0) to (5,0,0) gives a line to (5,0,0).
		/// </summary>
		private Line XN(int conductorId, Point3D point)
		{
			Conductors conductors = (from conductor in this.fio.Project.ctx.Conductors
			where conductor.idx == conductorId
			select conductor).FirstOrDefault<Conductors>();
			bool flag = conductors == null;
			Line result;
			if (flag)
			{
				result = null;
			}
			else
			{
				Point3D point3D = new Point3D(conductors.ly_Xs, conductors.ly_Ys, -conductors.ly_Zs);
				Point3D point3D2 = new Point3D(conductors.ly_Xe, conductors.ly_Ye, -conductors.ly_Ze);
				bool flag2 = Point3D.DistanceSquared(point3D, point) <= Point3D.DistanceSquared(point3D2, point);
				if (flag2)
				{
					result = new Line(point, point3D2);
				}
				else
				{
					result = new Line(point, point3D);
				}
			}
			return result;
		}

		/// <summary>
		/// Single-pick handler: outside Contour_Graph mode the first entity, if it is an XglLine,
		/// is passed by SourceID to FN.
		/// </summary>
		private void XN(object sender, List<Entity> entities, MouseEventArgs e)
		{
			try
			{
				bool flag = !entities.Any<Entity>();
				if (!flag)
				{
					XglLine xglLine = entities.First<Entity>() as XglLine;
					bool flag2 = xglLine != null;
					if (flag2)
					{
						bool flag3 = this.fio.Module != XGSLabGlobals.Enums.XGSLabModule.Contour_Graph;
						if (flag3)
						{
							this.FN(xglLine.SourceID);
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Multi-pick handler: collects the SourceID of every picked XglLine and shows their
		/// element results through XN(List&lt;int&gt;).
		/// </summary>
		private void FN(object sender, List<Entity> entities, MouseEventArgs e)
		{
			bool flag = entities.Count == 0;
			if (!flag)
			{
				List<int> list = new List<int>();
				for (int i = 0; i < entities.Count<Entity>(); i++)
				{
					XglLine xglLine = entities[i] as XglLine;
					bool flag2 = xglLine != null;
					if (flag2)
					{
						list.Add(xglLine.SourceID);
					}
				}
				bool flag3 = list.Count == 0;
				if (!flag3)
				{
					this.XN(list);
				}
			}
		}

		/// <summary>
		/// Pick handler with two behaviours. Outside Contour_Graph it shows the line's information
		/// box. In Contour_Graph it marks the line selected and adds its id to fio.oo once, and the
		/// mouse handler below later plots all collected ids.
		/// </summary>
		private void JN(object sender, List<Entity> entities, MouseEventArgs e)
		{
			bool flag = entities.Count == 0;
			if (!flag)
			{
				XglLine xglLine = ((entities != null) ? entities.First<Entity>() : null) as XglLine;
				bool flag2 = xglLine != null;
				if (flag2)
				{
					bool flag3 = this.fio.Module != XGSLabGlobals.Enums.XGSLabModule.Contour_Graph;
					if (flag3)
					{
						this.XN(xglLine.SourceID);
					}
					else
					{
						entities.First<Entity>().Selectable = true;
						entities.First<Entity>().Selected = true;
						this.fip.CADFrame.Model.Invalidate();
						bool flag4 = !this.fio.oo.Contains(xglLine.SourceID);
						if (flag4)
						{
							this.fio.oo.Add(xglLine.SourceID);
						}
					}
				}
			}
		}

		/// <summary>
		/// In Contour_Graph mode a mouse event plots the ids collected so far. The plot routine
		/// then clears fio.oo.
		/// </summary>
		private void XN(object sender, MouseEventArgs e)
		{
			if (this.fio.Module == XGSLabGlobals.Enums.XGSLabModule.Contour_Graph)
			{
				bool flag = this.fio.oo.Count == 0;
				if (!flag)
				{
					this.XN(this.fio.oo);
				}
			}
		}

		/// <summary>
		/// Hover tooltip: the value is the mean of the three vertex values of the first hit
		/// triangle, taken from NN. With a logarithmic plot the mean is an exponent, so values 1, 2
		/// and 3 show 10^2 = 100. The tooltip appears for 5000 only while a specific named layer is
		/// visible.
		/// </summary>
		private void XN(object sender, List<ValueTuple<int, Point3D>> hits)
		{
			bool flag = !hits.Any<ValueTuple<int, Point3D>>();
			if (!flag)
			{
				IndexTriangle[] triangles = this.fjo.Triangles;
				ValueTuple<int, Point3D> vt = hits.First<ValueTuple<int, Point3D>>();
				IndexTriangle indexTriangle = triangles[vt.Item1];
				double num = this.NN[indexTriangle.V1];
				num += this.NN[indexTriangle.V2];
				num += this.NN[indexTriangle.V3];
				num /= 3.0;
				bool flag2 = this.Params.PlotType == UF.LOGARITHMIC;
				if (flag2)
				{
					num = Pow(10.0, num);
				}
				PhasorPart phasorPart = PhasorPart.NONE;
				// The phasor part comes from the AC magnetic-field or electric-field settings,
				// chosen by string checks against the graph kind.
				bool flag3 = this.XGSLabKind.ToString().Contains(GDN.O(310297));
				if (flag3)
				{
					phasorPart = this.fio.Properties.Gui.AcMF.PhasorPart;
				}
				else
				{
					bool flag4 = GDN.O(312972).Contains(GDN.O(312993));
					if (flag4)
					{
						phasorPart = this.fio.Properties.Gui.AcEF.PhasorPart;
					}
				}
				PRIROBEXLibrary.Enums.ProjectUnits projectUnits = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), this.fio.Settings.FN);
				NumParts numParts = this.Params.NumPartShowed;
				LimitsType limitsType = this.Params.LimitsType;
				PhasorPart phasorPart2 = phasorPart;
				EnumerationGraph enumerationGraph = this.XGSLabKind;
				PRIROBEXLibrary.Enums.ProjectUnits projectUnits2 = projectUnits;
				vt = hits.First<ValueTuple<int, Point3D>>();
				string text = NBN.O(numParts, limitsType, phasorPart2, enumerationGraph, projectUnits2, vt.Item2, num, this.moAreaSize);
				bool visible = this.fip.CADFrame.Model.Layers.FirstOrDefault((Layer layer) => layer.Name == GDN.O(325067))?.Visible ?? false;
				if (visible)
				{
					this.fip.SetMousePosTooltip(text, 5000);
				}
			}
		}

		private void EN(object sender, EventArgs e)
		{
			// Clearing the flag ends soil-zone picking, so later point picks no longer assign
			// zones.
			bool flag = this.fio.Properties.Graphics.ClickingSoilMZ;
			if (flag)
			{
				this.fio.Properties.Graphics.ClickingSoilMZ = false;
			}
		}

		/// <summary>
		/// Stores the picked point as the geographic reference, relative to the project
		/// translation, then recomputes through VQN.NN and refreshes the report images through
		/// XN().
		/// </summary>
		private void XN(object sender, Point3D point)
		{
			try
			{
				WaitCursor.O();
				ProjectInfo projectInfo = YB.krv(this.fio);
				projectInfo.GeoRelX = point.X - projectInfo.TranslationX;
				projectInfo.GeoRelY = point.Y - projectInfo.TranslationY;
				VQN.NN(this.fio);
				this.XN();
			}
			catch (Exception)
			{
				WaitCursor.AN();
				throw;
			}
			finally
			{
				WaitCursor.AN();
			}
		}

		/// <summary>
		/// Converts the first picked point to project coordinates by subtracting the translation,
		/// which changes the caller's point object. While soil-zone picking is active, it assigns
		/// the project's zone at that point and replaces the soil-zone entities in the model with
		/// the CAD host's new ones.
		/// </summary>
		private void XN(object sender, List<Point3D> points)
		{
			Point3D point3D = points?.FirstOrDefault<Point3D>();
			bool flag = point3D == null;
			if (!flag)
			{
				point3D.X -= YB.krv(this.fio).TranslationX;
				point3D.Y -= YB.krv(this.fio).TranslationY;
				bool clickingSoilMZ = this.fio.Properties.Graphics.ClickingSoilMZ;
				if (clickingSoilMZ)
				{
					int od_Zone = YB.krx(this.fio).od_Zone;
					BVN.O(this.fio, od_Zone, point3D);
					YSN.O(this.fio);
					this.fio.CadManager.XN(true);
					this.fip.CADFrame.Model.Entities.RemoveAll((Entity entity) => entity.LayerName == XGSLabGlobals.Enums.XglCadLayers.SoilProfileZone.ToString());
					this.fip.CADFrame.Model.Invalidate();
					this.fip.CADFrame.Model.Entities.AddRange(this.fio.CadManager.Host.SoilZones);
					this.fip.CADFrame.Model.Invalidate();
					this.fip.ShowSoilModelInfos(true);
				}
			}
		}

		/// <summary>
		/// Relays a progress report to the base class's progress display.
		/// </summary>
		private void XN(object sender, TL progress)
		{
			base.XN(progress.Max, progress.Position, progress.Text);
		}

		/// <summary>
		/// Raises CustomViewRequested with a one-item list holding the box's current view, or null
		/// when there is no box.
		/// </summary>
		private void CN(object sender, EventArgs e)
		{
			List<XglCustomView> list = new List<XglCustomView>();
			list.Add(this.fip?.GetCurrentCustomView());
			List<XglCustomView> list2 = list;
			TFX<XglCustomView> handler = this.O;
			if (handler != null)
			{
				handler(sender, list2);
			}
		}

		/// <summary>
		/// Builds a context menu whose single item runs CN(object, EventArgs) to request a custom
		/// view.
		/// </summary>
		private ContextMenuStrip kyf()
		{
			string text = GDN.O(312998);
			Bitmap btnLente = OZ.btnLente;
			ToolStripMenuItem toolStripMenuItem = AR.O(new EventHandler(this.CN), btnLente, text, true, "");
			return AR.O(new ToolStripItem[]
			{
				toolStripMenuItem
			}, "");
		}

		/// <summary>
		/// Backing delegate of CustomViewRequested, updated only through the compare-exchange
		/// loops.
		/// </summary>
		private TFX<XglCustomView> O;

		protected IApplication fio;

		/// <summary>
		/// The drawing box everything renders into. Most methods tolerate null by skipping their
		/// work.
		/// </summary>
		internal XglDrawBox fip;

		private XGSLabGlobals.Enums.XglResultExport fir;

		private XGSLabGlobals.Enums.EnumerationGraph fis;

		/// <summary>
		/// Id of the last line shown by the information box; -1 means none yet.
		/// </summary>
		private int fin = -1;

		private IBN fiq = new IBN();

		private string fit = "";

		private Font fiu = new Font(GDN.O(14329), 11f);

		/// <summary>
		/// Copied into the O member of every ColorScale built by the render methods.
		/// </summary>
		internal Color fiw = Color.Empty;

		private Color[] fiv;

		private JBN fix;

		private List<double> fiy;

		private List<object> fiz;

		private List<object> AN;

		private List<JLX> fja;

		private List<JLX> fjb;

		/// <summary>
		/// Vector-field lines of the last distribution plot: index 0 holds the max lines and index
		/// 1 the min lines.
		/// </summary>
		internal List<JLX>[] fjc;

		private Color fjd = Color.Aquamarine;

		private ScalarMesh fje;

		private ResultAreaFrame fjf;

		private GridNode[,] fjg;

		private GridNode[,] fjh;

		private List<Point3D[]> fji;

		private bool fjk;

		private TQN fjj = new TQN();

		protected VKN fjn;

		/// <summary>
		/// Mesh whose triangles the hover handler indexes. It is set together with NN.
		/// </summary>
		private XglMesh fjo;

		/// <summary>
		/// Per-vertex values of fjo, read by the hover handler. It must have an entry for every
		/// vertex that fjo's triangles use.
		/// </summary>
		private List<double> NN;

		/// <summary>
		/// Layer whose visibility follows the camera through the camera-changed handler.
		/// </summary>
		private Layer fjp;

		private ColorCode fjl = ColorCode.UNDEFINED;

		private List<double> fjm = new List<double>();

		public bool fjr;

		/// <summary>
		/// Last visibility applied to fjp. Starting at true means the first hidden state triggers a
		/// change.
		/// </summary>
		private bool fjq = true;
	}
}
