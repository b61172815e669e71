/*
 * Builds a composite DevExpress report whose body is a vertical stack of subreports chosen at run
 * time. O(List) first calls O() to reload the context's result list ri from files in the project
 * folder. It then adds sections one below another, each gated by the selected report modules, the
 * kinds of entries found in ri, project data counts, the standard or the module. Each section is
 * made by O(Type, Point), which creates a QZ-derived report, passes it the shared reportContext
 * and places it in the detail band. Failures are shown through VL.NN instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using XGSLab.Classes.ItemsList;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A 
{
	public class IZ : XtraReport
	{
		public IZ()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Every other method reads reportContext, so this is the constructor to use before calling
		/// either O method.
		/// </summary>
		public IZ(IApplication reportContext)
		{
			this.InitializeComponent();
			this.reportContext = reportContext;
		}

		/// <summary>
		/// Assembles the table of contents and all subreports, then loads the logos. A section is
		/// added only when its ReportModuleItem is present with Selected set, plus any data
		/// condition around it. An empty reportModules list still yields the first section, plus
		/// any sections gated only by ri contents and the module.
		/// </summary>
		public void O(List<ReportModuleItem> reportModules)
		{
			try
			{
				// ri must be refreshed first, because the filters below on ri read what this call
				// loads from disk.
				this.O();
				RefSelection refSelection = YB.krz(this.reportContext);
				Standard standard = (Standard)refSelection.EC;
				ProjectInfo projectInfo = YB.krv(this.reportContext);
				XGSLabModule xgslabModule = (XGSLabModule)projectInfo.Module;
				this.tableOfContents.LevelTitle.Text = ((MainApplication)this.reportContext).O.O(GDN.O(17734));
				XRSubreport xrsubreport = null;
				// The first section is added unconditionally at y = 20. Each later section is
				// anchored on the one returned just before it.
				xrsubreport = this.O(typeof(RO), new Point(0, 20));
				if (this.reportContext.Module != XGSLabModule.AutoDesign)
				{
					if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
						{
							if (item.Module == GsaReportModules.LoadsCases)
							{
								return item.Selected;
							}
							return false;
						}))
					{
						// Position is the previous top plus its height plus a 20-unit gap, with
						// each float truncated to int. For example, top 20 and height 100.6 give
						// 20 + 100 + 20 = 140. If the previous call returned null, reading
						// LocationF throws, and the outer catch ends the build.
						xrsubreport = this.O(typeof(VO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
				}
				if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
					{
						if (item.Module == GsaReportModules.Elements)
						{
							return item.Selected;
						}
						return false;
					}))
				{
					xrsubreport = this.O(typeof(IO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
				}
				if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
					{
						if (item.Module == GsaReportModules.Capacity)
						{
							return item.Selected;
						}
						return false;
					}))
				{
					xrsubreport = this.O(typeof(QO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
				}
				if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
					{
						if (item.Module == GsaReportModules.Design)
						{
							return item.Selected;
						}
						return false;
					}))
				{
					xrsubreport = this.O(typeof(PO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
				}
				if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
					{
						if (item.Module == GsaReportModules.BucklingControl)
						{
							return item.Selected;
						}
						return false;
					}))
				{
					// Buckling control adds three sections in a fixed order, each chained to the
					// one before.
					xrsubreport = this.O(typeof(OO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					xrsubreport = this.O(typeof(GO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					xrsubreport = this.O(typeof(ZO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
				}
				// Checks whether any loaded result has one of the three reaction kinds. The
				// Foundations selection is then checked as well.
				if (Enumerable.Any<HIN>(Enumerable.Where<HIN>(this.reportContext.ri, delegate(HIN item)
					{
						if (item.ffk != EnumerationGraph.DataReactionTypesFord)
						{
							if (item.ffk != EnumerationGraph.DataReactionTypesRear)
							{
								return item.ffk == EnumerationGraph.DataReactionTypesMedio;
							}
						}
						return true;
					})))
				{
					if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
						{
							if (item.Module == GsaReportModules.Foundations)
							{
								return item.Selected;
							}
							return false;
						}))
					{
						xrsubreport = this.O(typeof(SO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
				}
				// Uses the same Foundations selection as the reaction block, but gates it on
				// displacement or rotation results. Either, both or neither of these sections may
				// appear.
				if (Enumerable.Any<HIN>(Enumerable.Where<HIN>(this.reportContext.ri, delegate(HIN item)
					{
						if (item.ffk != EnumerationGraph.DataDisplacementUX)
						{
							if (item.ffk != EnumerationGraph.DataDisplacementUY && item.ffk != EnumerationGraph.DataDisplacementUZ && item.ffk != EnumerationGraph.DataDisplacementRX && item.ffk != EnumerationGraph.DataDisplacementRY && item.ffk != EnumerationGraph.DataDisplacementRZ && item.ffk != EnumerationGraph.DataDisplacementTotal)
							{
								return item.ffk == EnumerationGraph.DataDisplacementRotationTotal;
							}
						}
						return true;
					})))
				{
					if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
						{
							if (item.Module == GsaReportModules.Foundations)
							{
								return item.Selected;
							}
							return false;
						}))
					{
						xrsubreport = this.O(typeof(WO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
				}
				// Counts only entries already present in the context's Local cache. No Load call
				// is made here, unlike the protective conductor tables below.
				if (this.reportContext.Project.ctx.CSResults.Local.Count > 0)
				{
					if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
						{
							if (item.Module == GsaReportModules.CentreofStiffness)
							{
								return item.Selected;
							}
							return false;
						}))
					{
						xrsubreport = this.O(typeof(XGSLab.DO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
				}
				// The three listed IEC standards read the ECCData_IEC table, and every other
				// standard reads ECCData_IEE. Both branches add the same AZ section.
				switch (standard)
				{
				case Standard.IEC_60364_7_721_2009:
				case Standard.IEC_60364_5_561_2019:
				case Standard.IEC_60364_5_562_2019:
					// Load fills Local from the database, so the count below reflects stored rows.
					this.reportContext.Project.ctx.ECCData_IEC.Load();
					if (this.reportContext.Project.ctx.ECCData_IEC.Local.Count > 0 && Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
						{
							if (item.Module == GsaReportModules.ProtectiveEarthConductors)
							{
								return item.Selected;
							}
							return false;
						}))
					{
						xrsubreport = this.O(typeof(AZ), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
					break;
				default:
					this.reportContext.Project.ctx.ECCData_IEE.Load();
					if (this.reportContext.Project.ctx.ECCData_IEE.Local.Count > 0 && Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
						{
							if (item.Module == GsaReportModules.ProtectiveEarthConductors)
							{
								return item.Selected;
							}
							return false;
						}))
					{
						xrsubreport = this.O(typeof(AZ), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
					break;
				}
				// Sections for both cost modules depend only on which result kinds exist in ri,
				// not on reportModules.
				if (xgslabModule == XGSLabModule.ConcreteCost || xgslabModule == XGSLabModule.SteelCost)
				{
					if (Enumerable.Any<HIN>(Enumerable.Where<HIN>(this.reportContext.ri, delegate(HIN item)
						{
							if (item.ffk != EnumerationGraph.StatusRotationZ)
							{
								if (item.ffk != EnumerationGraph.StatusRotationX)
								{
									return item.ffk == EnumerationGraph.StatusRotationY;
								}
							}
							return true;
						})))
					{
						xrsubreport = this.O(typeof(KO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
					if (Enumerable.Any<HIN>(Enumerable.Where<HIN>(this.reportContext.ri, delegate(HIN item)
						{
							if (item.ffk != EnumerationGraph.UtilsionMain)
							{
								if (item.ffk != EnumerationGraph.UtilsionTonpos && item.ffk != EnumerationGraph.UtilsionBayyte)
								{
									return item.ffk == EnumerationGraph.UtilsionTonper;
								}
							}
							return true;
						})))
					{
						xrsubreport = this.O(typeof(YO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
				}
				// Runs after the shared cost block, so for SteelCost the HO and MO sections follow
				// the KO and YO sections.
				if (xgslabModule == XGSLabModule.SteelCost)
				{
					if (Enumerable.Any<HIN>(Enumerable.Where<HIN>(this.reportContext.ri, delegate(HIN item)
						{
							if (item.ffk != EnumerationGraph.OtherCapacityTonpos)
							{
								if (item.ffk != EnumerationGraph.OtherCapacityBayyte)
								{
									return item.ffk == EnumerationGraph.OtherCapacityTonper;
								}
							}
							return true;
						})))
					{
						xrsubreport = this.O(typeof(HO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
					if (Enumerable.Any<HIN>(Enumerable.Where<HIN>(this.reportContext.ri, delegate(HIN item)
						{
							if (item.ffk != EnumerationGraph.OtherCheckMaxRatio && item.ffk != EnumerationGraph.OtherCheckMinRatio)
							{
								if (item.ffk != EnumerationGraph.OtherCheck)
								{
									return item.ffk == EnumerationGraph.OtherCheckSummary;
								}
							}
							return true;
						})))
					{
						xrsubreport = this.O(typeof(MO), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
					}
				}
				if (Enumerable.Any<ReportModuleItem>(reportModules, delegate(ReportModuleItem item)
					{
						if (item.Module == GsaReportModules.FEMJoints)
						{
							return item.Selected;
						}
						return false;
					}))
				{
					xrsubreport = this.O(typeof(FZ), new Point(0, (int)xrsubreport.LocationF.Y + (int)xrsubreport.SizeF.Height + 20));
				}
				// A logo replaces the design-time image only when its file exists on disk;
				// otherwise the default from InitializeComponent stays.
				if (File.Exists(projectInfo.CusLogo))
				{
					this.customerLogoPictureBox.BackColor = Color.White;
					this.customerLogoPictureBox.Image = Image.FromFile(projectInfo.CusLogo);
				}
				if (File.Exists(projectInfo.DesLogo))
				{
					this.designerLogoPictureBox.BackColor = Color.White;
					this.designerLogoPictureBox.Image = Image.FromFile(projectInfo.DesLogo);
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the build at that point; sections already added stay in the
				// detail band.
				string text = GDN.O(17465);
				Exception ex2 = ex;
				VL.NN(text + ((ex2 != null) ? ex2.Message : null));
			}
		}

		/// <summary>
		/// Creates the subreport from reportType through its public parameterless constructor. If
		/// the type is not a QZ, the as-cast gives null, and calling qz.O throws into the catch.
		/// That makes this method return null.
		/// </summary>
		public XRSubreport O(System.Type reportType, Point location)
		{
			XRSubreport result;
			try
			{
				QZ qz = Activator.CreateInstance(reportType) as QZ;
				qz.O(this.reportContext);
				XRSubreport xrsubreport = new XRSubreport();
				// The point is copied into a new instance instead of assigning location directly.
				xrsubreport.Location = new Point(location.X, location.Y);
				xrsubreport.ReportSource = qz;
				xrsubreport.Visible = true;
				// The subreport enters the band here, so a later failure in the caller leaves it
				// in place.
				this.detailBand.Controls.Add(xrsubreport);
				result = xrsubreport;
			}
			catch (Exception ex)
			{
				VL.NN(GDN.O(17516) + ex.Message);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Rebuilds ri from scratch. Files matching the pattern in the project folder each become
		/// one HIN. If the folder is missing, ri stays empty, and every section gated on ri is
		/// skipped.
		/// </summary>
		public void O()
		{
			this.reportContext.ri.Clear();
			if (!Directory.Exists(this.reportContext.Project.CN))
			{
				return;
			}
			foreach (string fileName in Directory.GetFiles(this.reportContext.Project.CN, GDN.O(17549)))
			{
				HIN item = new HIN(fileName);
				this.reportContext.ri.Add(item);
			}
		}

		/// <summary>
		/// Runs each time the top margin prints, so the label shows the time of printing, not of
		/// building.
		/// </summary>
		private void topMarginBand_BeforePrint(object sender, CancelEventArgs e)
		{
			this.printDateLabel.Text = DateTime.Now.ToString(GDN.O(13969));
		}

		/// <summary>
		/// Disposes the designer container first, then lets the base report release its bands.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The detail band starts empty and is filled only at run time. The top
		/// and bottom margins, 135 and 55.83337, equal the heights of the top and bottom margin
		/// bands that hold the logos and footer labels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::A.IZ));
			this.detailBand = new global::DevExpress.XtraReports.UI.DetailBand();
			this.topMarginBand = new global::DevExpress.XtraReports.UI.TopMarginBand();
			this.designerLogoPictureBox = new global::DevExpress.XtraReports.UI.XRPictureBox();
			this.customerLogoPictureBox = new global::DevExpress.XtraReports.UI.XRPictureBox();
			this.bottomMarginBand = new global::DevExpress.XtraReports.UI.BottomMarginBand();
			this.footerLabel = new global::DevExpress.XtraReports.UI.XRLabel();
			this.printDateLabel = new global::DevExpress.XtraReports.UI.XRLabel();
			this.pageInfo = new global::DevExpress.XtraReports.UI.XRPageInfo();
			this.reportHeaderBand = new global::DevExpress.XtraReports.UI.ReportHeaderBand();
			this.tableOfContents = new global::DevExpress.XtraReports.UI.XRTableOfContents();
			this.pageFooterBand = new global::DevExpress.XtraReports.UI.PageFooterBand();
			this.bindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.itemListBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			((global::System.ComponentModel.ISupportInitialize)this.bindingSource).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.itemListBindingSource).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this).BeginInit();
			this.detailBand.HeightF = 5.291621f;
			this.detailBand.Name = GDN.O(14002);
			this.detailBand.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100f);
			this.detailBand.TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.topMarginBand.BackColor = global::System.Drawing.Color.Transparent;
			this.topMarginBand.BorderColor = global::System.Drawing.Color.Empty;
			this.topMarginBand.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[]
			{
				this.designerLogoPictureBox,
				this.customerLogoPictureBox
			});
			this.topMarginBand.HeightF = 135f;
			this.topMarginBand.Name = GDN.O(14015);
			this.topMarginBand.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100f);
			this.topMarginBand.StylePriority.UseBackColor = false;
			this.topMarginBand.StylePriority.UseBorderColor = false;
			this.topMarginBand.TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.topMarginBand.BeforePrint += this.topMarginBand_BeforePrint;
			this.designerLogoPictureBox.BackColor = global::System.Drawing.Color.White;
			this.designerLogoPictureBox.LocationFloat = new global::DevExpress.Utils.PointFloat(402.0833f, 12.0834f);
			this.designerLogoPictureBox.Name = GDN.O(17702);
			this.designerLogoPictureBox.SizeF = new global::System.Drawing.SizeF(391.9167f, 122.9166f);
			this.designerLogoPictureBox.Sizing = global::DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
			this.designerLogoPictureBox.StylePriority.UseBackColor = false;
			this.customerLogoPictureBox.BackColor = global::System.Drawing.Color.White;
			this.customerLogoPictureBox.ImageSource = new global::DevExpress.XtraPrinting.Drawing.ImageSource(GDN.O(14034), componentResourceManager.GetString(GDN.O(17757)));
			this.customerLogoPictureBox.LocationFloat = new global::DevExpress.Utils.PointFloat(0f, 18.75006f);
			this.customerLogoPictureBox.Name = GDN.O(17591);
			this.customerLogoPictureBox.SizeF = new global::System.Drawing.SizeF(177.3334f, 55.20826f);
			this.customerLogoPictureBox.Sizing = global::DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
			this.customerLogoPictureBox.StylePriority.UseBackColor = false;
			this.bottomMarginBand.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[]
			{
				this.footerLabel,
				this.printDateLabel,
				this.pageInfo
			});
			this.bottomMarginBand.HeightF = 55.83337f;
			this.bottomMarginBand.Name = GDN.O(14099);
			this.bottomMarginBand.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100f);
			this.bottomMarginBand.TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopLeft;
			this.footerLabel.Font = new global::DevExpress.Drawing.DXFont(GDN.O(7319), 9.75f, global::DevExpress.Drawing.DXFontStyle.Italic, global::DevExpress.Drawing.DXGraphicsUnit.Point, new global::DevExpress.Drawing.DXFontAdditionalProperty[]
			{
				new global::DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (byte)0)
			});
			this.footerLabel.LocationFloat = new global::DevExpress.Utils.PointFloat(0f, 9.999974f);
			this.footerLabel.Multiline = true;
			this.footerLabel.Name = GDN.O(14124);
			this.footerLabel.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
			this.footerLabel.SizeF = new global::System.Drawing.SizeF(379.1667f, 43.83335f);
			this.footerLabel.StylePriority.UseFont = false;
			this.footerLabel.Text = GDN.O(14145);
			this.printDateLabel.BackColor = global::System.Drawing.Color.Transparent;
			this.printDateLabel.Font = new global::DevExpress.Drawing.DXFont(GDN.O(7319), 8.25f, global::DevExpress.Drawing.DXFontStyle.Italic, global::DevExpress.Drawing.DXGraphicsUnit.Point, new global::DevExpress.Drawing.DXFontAdditionalProperty[]
			{
				new global::DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (byte)0)
			});
			this.printDateLabel.LocationFloat = new global::DevExpress.Utils.PointFloat(526.4585f, 9.999974f);
			this.printDateLabel.Name = GDN.O(14250);
			this.printDateLabel.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
			this.printDateLabel.SizeF = new global::System.Drawing.SizeF(257.5414f, 23f);
			this.printDateLabel.StylePriority.UseBackColor = false;
			this.printDateLabel.StylePriority.UseFont = false;
			this.printDateLabel.StylePriority.UseTextAlignment = false;
			this.printDateLabel.Text = GDN.O(14273);
			this.printDateLabel.TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.pageInfo.BackColor = global::System.Drawing.Color.White;
			this.pageInfo.Font = new global::DevExpress.Drawing.DXFont(GDN.O(7319), 8f, global::DevExpress.Drawing.DXFontStyle.Regular, global::DevExpress.Drawing.DXGraphicsUnit.Point, new global::DevExpress.Drawing.DXFontAdditionalProperty[]
			{
				new global::DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (byte)0)
			});
			this.pageInfo.LocationFloat = new global::DevExpress.Utils.PointFloat(684.0001f, 32.99999f);
			this.pageInfo.Name = GDN.O(17610);
			this.pageInfo.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
			this.pageInfo.SizeF = new global::System.Drawing.SizeF(100f, 16f);
			this.pageInfo.StylePriority.UseBackColor = false;
			this.pageInfo.StylePriority.UseFont = false;
			this.pageInfo.StylePriority.UseTextAlignment = false;
			this.pageInfo.TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
			this.reportHeaderBand.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[]
			{
				this.tableOfContents
			});
			this.reportHeaderBand.HeightF = 117.1667f;
			this.reportHeaderBand.Name = GDN.O(14626);
			this.tableOfContents.LevelDefault.Font = new global::DevExpress.Drawing.DXFont(GDN.O(7319), 12f, global::DevExpress.Drawing.DXFontStyle.Regular, global::DevExpress.Drawing.DXGraphicsUnit.Point, new global::DevExpress.Drawing.DXFontAdditionalProperty[]
			{
				new global::DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (byte)0)
			});
			this.tableOfContents.LevelDefault.Height = 37.16667f;
			this.tableOfContents.LevelDefault.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100f);
			this.tableOfContents.LevelTitle.Font = new global::DevExpress.Drawing.DXFont(GDN.O(7319), 14.25f, global::DevExpress.Drawing.DXFontStyle.Bold, global::DevExpress.Drawing.DXGraphicsUnit.Point, new global::DevExpress.Drawing.DXFontAdditionalProperty[]
			{
				new global::DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), (byte)0)
			});
			this.tableOfContents.LevelTitle.Height = 80f;
			this.tableOfContents.LevelTitle.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 45, 5, 100f);
			this.tableOfContents.LevelTitle.Text = GDN.O(17633);
			this.tableOfContents.LocationFloat = new global::DevExpress.Utils.PointFloat(0f, 0f);
			this.tableOfContents.LockedInUserDesigner = true;
			this.tableOfContents.Name = GDN.O(17644);
			this.tableOfContents.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 5, 100f);
			this.tableOfContents.StylePriority.UsePadding = false;
			this.pageFooterBand.BackColor = global::System.Drawing.Color.Transparent;
			this.pageFooterBand.HeightF = 0f;
			this.pageFooterBand.Name = GDN.O(17681);
			this.pageFooterBand.StylePriority.UseBackColor = false;
			this.itemListBindingSource.DataSource = typeof(ItemListNew);
			base.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[]
			{
				this.detailBand,
				this.topMarginBand,
				this.bottomMarginBand,
				this.reportHeaderBand,
				this.pageFooterBand
			});
			base.DataSource = this.itemListBindingSource;
			base.DisplayName = GDN.O(17721);
			base.Margins = new global::DevExpress.Drawing.DXMargins(34f, 22f, 135f, 55.83337f);
			base.Version = GDN.O(13884);
			((global::System.ComponentModel.ISupportInitialize)this.bindingSource).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.itemListBindingSource).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this).EndInit();
		}

		/// <summary>
		/// Shared application context. It is passed to every subreport and supplies ri, the project
		/// data and the standard selection.
		/// </summary>
		private IApplication reportContext;

		private IContainer components;

		private DetailBand detailBand;

		private TopMarginBand topMarginBand;

		private BottomMarginBand bottomMarginBand;

		private BindingSource itemListBindingSource;

		private ReportHeaderBand reportHeaderBand;

		private XRLabel printDateLabel;

		private PageFooterBand pageFooterBand;

		private XRPictureBox customerLogoPictureBox;

		private BindingSource bindingSource;

		private XRTableOfContents tableOfContents;

		private XRPageInfo pageInfo;

		private XRLabel footerLabel;

		private XRPictureBox designerLogoPictureBox;
	}
}
