/*
 * Builds an eccentricity-data report by laying out controls in the report header and filling them
 * from the current project's data when DoWork runs. DoWork reads the project's reference
 * selection, shows one of two panels depending on the chosen standard, and then calls InitStation.
 * InitStation checks which panel is visible and takes one of two paths. One path copies fields of
 * the first ECCData_IEE row into labels by control name. The other turns the loaded ECCData_IEC
 * entities into rows of a table that AddTable and AddCell rebuild from scratch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;

namespace XGSLab.Reports
{
    public class EccReport1 : GeneralReport1
    {
        private IContainer components;
        private XRLabel IEEICaption;
        private XRPanel IeeiPanel;
        private XRPanel IecPanel;
        private XRLabel IecModelLabel;
        private XRLabel IecTimeLabel;
        private XRLabel Preparation;
        private XRLabel Verfication;
        private XRLabel TestDate;
        private XRLabel Approval;
        private XRLabel Compile;
        private XRLabel Check;
        private XRLabel IecIRefLabel;
        private XRLabel IecIzeroLabel;
        private XRLabel IecIRefValue;
        private XRLabel IecIzeroValue;
        private XRLabel Ieref;
        private XRLabel Iezero;
        private XRLabel IecUrrLabel;
        private XRLabel IecUxrLabel;
        private XRLabel Ukref;
        private XRLabel Ukzero;
        private XRLabel SelectModelLabel;
        private XRTable IecTable;
        private XRTableRow tableRow8;
        private XRTableCell tableCell7;
        private XRTableCell tableCell9;
        private XRLabel StandardDictLabel;
        private XRLabel Dict;
        /// <summary>
        /// Both standards hold -1 until DoWork assigns them from the project's reference selection.
        /// </summary>
        private Standard OriginalStandard = (Standard)(-1);
        private Standard InputStandard = (Standard)(-1);

        public EccReport1()
        {
          this.InitializeComponent();
        }

        public EccReport1(PrirobexProject prjIn)
          : base(prjIn)
        {
          this.InitializeComponent();
        }

        public override void DoWork(object obj)
        {
          base.DoWork(obj);
          // The Detail band is hidden, so all visible content comes from controls placed in
          // ReportHeader.
          this.Detail.Visible = false;
          RefSelection refSelection = EntityHelper.GetRefSelection(this.IPrj);
          this.OriginalStandard = (Standard)refSelection.EC;
          this.InputStandard = (Standard)refSelection.TSV;
          bool isIeeeStandard = this.OriginalStandard == Standard.IEEE || this.OriginalStandard == Standard.ANSI02 || this.OriginalStandard == Standard.ANSI21;
          bool isIecStandard = this.OriginalStandard == Standard.IEC_NEW || this.OriginalStandard == Standard.LiftHandle;
          this.IeeiPanel.Visible = isIeeeStandard;
          this.IecPanel.Visible = isIecStandard;
          // When the IEEE panel is hidden, the other panel moves up into its position so the
          // header has no empty gap.
          if (!isIeeeStandard)
              this.IecPanel.LocationF = this.IeeiPanel.LocationF;
          // This call must come after the visibility assignments, because InitStation chooses its
          // branch from IecPanel.Visible.
          this.InitStation();
          this.IEEICaption.Text = this.IPrj.Language.GetMessage("Public_EccDataLabel");
          this.IEEICaption.Bookmark = this.IPrj.Language.GetMessage("Public_EccDataLabel");
          this.TestDate.Text = this.IPrj.Language.GetMessage("Public_Model");
          this.TestDate.Bookmark = this.IPrj.Language.GetMessage("Public_Model");
          this.StandardDictLabel.Text = this.IPrj.Language.GetMessage("Public_StandardDictLabel");
          // CS values 1 through 7 each pick a standard text; any other value leaves Dict with its
          // design-time text "xlabel22".
          switch (refSelection.CS)
          {
            case 1:
              this.Dict.Text = StandardTexts.IEC60694_2002;
              break;
            case 2:
              this.Dict.Text = StandardTexts.ANSI02;
              break;
            case 3:
              this.Dict.Text = StandardTexts.ANSI21;
              break;
            case 4:
              this.Dict.Text = StandardTexts.ANSI22;
              break;
            case 5:
              this.Dict.Text = StandardTexts.IEC60694_2011;
              break;
            case 6:
              this.Dict.Text = StandardTexts.GBHandcart2011;
              break;
            case 7:
              this.Dict.Text = StandardTexts.IEEEC37;
              break;
            default:
              break;
          }
        }

        public void InitStation()
        {
          // The label path needs at least one ECCData_IEE row; with none, every label keeps its
          // design-time text.
          if (this.IecPanel.Visible)
          {
            ECCData_IEE itm = this.IPrj.Project.ctx.ECCData_IEE.FirstOrDefault();
            List<string> fieldList = EntityHelper.GetFieldList<ECCData_IEE>();
            if (itm != null)
            {
              foreach (string name1 in fieldList)
              {
                // The lookup searches nested controls by name, so a property maps to the label
                // whose Name equals the property name.
                XRControl xrControl = this.IecPanel.FindControl(name1, true);
                // Field "N1" always goes to the Approval label, whatever the name lookup found.
                if (name1 == "N1")
                    xrControl = this.Approval;
                // If the exact name is not found, a label named "Model" plus the property name is
                // tried instead; properties that match neither are skipped.
                if (xrControl == null)
                    xrControl = this.IecPanel.FindControl("Model" + name1, true);
                if (xrControl != null)
                {
                  object propValue = EntityHelper.GetPropValue((object) itm, name1);
                  // A null property value shows the literal "Web00" instead of an empty cell.
                  xrControl.Text = propValue == null ? "Web00" : propValue.ToString();
                }
              }
            }
          }
          else
          {
            List<GSAEccData> gsaEccDataList = new List<GSAEccData>();
            // Local lists only the entities already loaded into the context, so no new database
            // query is made here.
            foreach (ECCData_IEC cc in this.IPrj.Project.ctx.ECCData_IEC.Local.ToList())
            {
              GSAEccData gsaEccData = new GSAEccData();
              gsaEccData.Index = cc.Index;
              gsaEccData.If = cc.IfValue;
              gsaEccData.Iffi = cc.Iffi;
              gsaEccData.r = cc.r;
              gsaEccData.rfi = cc.rfi;
              gsaEccData.zp = cc.zp;
              gsaEccData.zpfi = cc.zpfi;
              gsaEccDataList.Add(gsaEccData);
            }
            // IecTable is a child of IeeiPanel, so this check passes with the layout built in
            // InitializeComponent.
            if (this.IeeiPanel.FindControl("IecTable", true) == null)
                return;
            this.AddTable("IEE,KA,μs,μs,KV,μs,KV,μs", gsaEccDataList);
          }
        }

        public void AddTable(string HeadText, List<GSAEccData> eccData)
        {
          Font font1 = new Font("Tahoma", 9f, FontStyle.Bold);
          Font font2 = new Font("Tahoma", 9f);
          // Splitting the comma list gives one bold header cell per entry, e.g. eight cells for
          // the string passed from InitStation.
          string[] strArray = HeadText.Split(',');
          float heightF = 25f;
          float width = 784f;
          this.IecTable.BeginInit();
          // Clearing removes the design-time row and any rows from an earlier call, so calling
          // this again does not duplicate rows.
          this.IecTable.Rows.Clear();
          this.IecTable.Borders = BorderSide.All;
          XRTableRow xrTableRow = new XRTableRow();
          xrTableRow.HeightF = heightF;
          xrTableRow.WidthF = width;
          for (int index = 0; index < strArray.Length; ++index)
              this.AddCell(xrTableRow, font1, strArray[index]);
          this.IecTable.Rows.Add(xrTableRow);
          // With null data the table ends up holding only the header row.
          if (eccData == null)
          {
            this.IecTable.EndInit();
            return;
          }
          foreach (GSAEccData gsaEccData in eccData)
          {
            xrTableRow = new XRTableRow();
            xrTableRow.HeightF = heightF;
            this.AddCell(xrTableRow, font2, gsaEccData.Index.ToString());
            // "f1" rounds to one decimal, so 12.345 prints as 12.3; "f0" for rfi and zpfi turns
            // 45.6 into 46, all in the current culture.
            this.AddCell(xrTableRow, font2, gsaEccData.If.ToString("f1"));
            this.AddCell(xrTableRow, font2, gsaEccData.Iffi.ToString("f1"));
            this.AddCell(xrTableRow, font2, gsaEccData.r.ToString("f1"));
            this.AddCell(xrTableRow, font2, gsaEccData.rfi.ToString("f0"));
            this.AddCell(xrTableRow, font2, gsaEccData.zp.ToString("f1"));
            this.AddCell(xrTableRow, font2, gsaEccData.zpfi.ToString("f0"));
            this.IecTable.Rows.Add(xrTableRow);
          }
          this.IecTable.EndInit();
        }

        /// <summary>
        /// A WidthF of zero or less leaves the cell's width to the table's layout; the new cell is
        /// added to the row and also returned.
        /// </summary>
        public XRTableCell AddCell(XRTableRow Row, Font font, string Text, float WidthF = 0.0f)
        {
          XRTableCell xrTableCell = new XRTableCell();
          xrTableCell.Font = (DevExpress.Drawing.DXFont) font;
          xrTableCell.Text = Text;
          xrTableCell.Padding = new PaddingInfo(2, 2, 2, 2);
          if (WidthF > 0f)
            xrTableCell.WidthF = WidthF;
          Row.Cells.Add(xrTableCell);
          return xrTableCell;
        }

        protected override void Dispose(bool disposing)
        {
          if (disposing && this.components != null)
            this.components.Dispose();
          base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, places the eccentricity caption, the model and standard labels
        /// and both panels in ReportHeader, and hides the report and page footers. IecPanel holds a
        /// two-column label grid, and IeeiPanel holds two labels and IecTable with one placeholder
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
          this.IEEICaption = new XRLabel();
          this.IecPanel = new XRPanel();
          this.IecModelLabel = new XRLabel();
          this.IecTimeLabel = new XRLabel();
          this.IecUrrLabel = new XRLabel();
          this.IecUxrLabel = new XRLabel();
          this.IecIRefLabel = new XRLabel();
          this.IecIzeroLabel = new XRLabel();
          this.IecIRefValue = new XRLabel();
          this.IecIzeroValue = new XRLabel();
          this.SelectModelLabel = new XRLabel();
          this.Approval = new XRLabel();
          this.Check = new XRLabel();
          this.Compile = new XRLabel();
          this.Preparation = new XRLabel();
          this.Verfication = new XRLabel();
          this.TestDate = new XRLabel();
          this.IeeiPanel = new XRPanel();
          this.Ukref = new XRLabel();
          this.Ieref = new XRLabel();
          this.IecTable = new XRTable();
          this.tableRow8 = new XRTableRow();
          this.tableCell7 = new XRTableCell();
          this.tableCell9 = new XRTableCell();
          this.Iezero = new XRLabel();
          this.Ukzero = new XRLabel();
          this.StandardDictLabel = new XRLabel();
          this.Dict = new XRLabel();
          ((ISupportInitialize) this.IecTable).BeginInit();
          ((ISupportInitialize) this).BeginInit();
          this.ReportHeader.Controls.AddRange(new XRControl[6]
          {
            this.TestDate,
            this.StandardDictLabel,
            this.Dict,
            this.IecPanel,
            this.IEEICaption,
            this.IeeiPanel
          });
          this.ReportHeader.HeightF = 492.0417f;
          this.ReportFooter.Visible = false;
          this.PageFooter.Visible = false;
          this.Detail.StylePriority.UseBackColor = false;
          this.Detail.StylePriority.UseBorderColor = false;
          this.IEEICaption.Bookmark = "IEEI/IEE Eccentricity Data";
          this.IEEICaption.Dpi = 96f;
          this.IEEICaption.Font = new DevExpress.Drawing.DXFont("Tahoma", 14.25f, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IEEICaption.ForeColor = Color.Maroon;
          this.IEEICaption.LocationFloat = new DevExpress.Utils.PointFloat(9.599976f, 26.60001f);
          this.IEEICaption.Name = "IEEICaption";
          this.IEEICaption.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IEEICaption.SizeF = new SizeF(617.4001f, 23.08002f);
          this.IEEICaption.StylePriority.UseFont = false;
          this.IEEICaption.StylePriority.UseForeColor = false;
          this.IEEICaption.Text = "IEEI/IEE Eccentricity Data";
          this.IecPanel.Controls.AddRange(new XRControl[16]
          {
            this.IecModelLabel,
            this.IecTimeLabel,
            this.IecIRefLabel,
            this.IecIzeroLabel,
            this.IecUrrLabel,
            this.IecUxrLabel,
            this.IecIRefValue,
            this.IecIzeroValue,
            this.Ukref,
            this.Ieref,
            this.Iezero,
            this.Ukzero,
            this.SelectModelLabel,
            this.Approval,
            this.Check,
            this.Compile
          });
          this.IecPanel.Dpi = 96f;
          this.IecPanel.LocationFloat = new DevExpress.Utils.PointFloat(19.60023f, 201.4512f);
          this.IecPanel.Name = "IecPanel";
          this.IecPanel.SizeF = new SizeF(288f, 208.3599f);
          this.IecModelLabel.Dpi = 96f;
          this.IecModelLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IecModelLabel.LocationFloat = new DevExpress.Utils.PointFloat(23.00012f, 100.32f);
          this.IecModelLabel.Name = "IecModelLabel";
          this.IecModelLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IecModelLabel.SizeF = new SizeF(96f, 22.08f);
          this.IecModelLabel.StylePriority.UseFont = false;
          this.IecModelLabel.Text = "Model management";
          this.IecTimeLabel.Dpi = 96f;
          this.IecTimeLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IecTimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(23.00012f, 122.4f);
          this.IecTimeLabel.Name = "IecTimeLabel";
          this.IecTimeLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IecTimeLabel.SizeF = new SizeF(96f, 22.07999f);
          this.IecTimeLabel.StylePriority.UseFont = false;
          this.IecTimeLabel.Text = "Eccentric test record time";
          this.IecIRefLabel.Dpi = 96f;
          this.IecIRefLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IecIRefLabel.LocationFloat = new DevExpress.Utils.PointFloat(23.00012f, 144.48f);
          this.IecIRefLabel.Name = "IecIRefLabel";
          this.IecIRefLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IecIRefLabel.SizeF = new SizeF(96f, 22.08f);
          this.IecIRefLabel.StylePriority.UseFont = false;
          this.IecIRefLabel.Text = "Unit [kA]";
          this.IecIzeroLabel.Dpi = 96f;
          this.IecIzeroLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IecIzeroLabel.LocationFloat = new DevExpress.Utils.PointFloat(23.00012f, 166.56f);
          this.IecIzeroLabel.Name = "IecIzeroLabel";
          this.IecIzeroLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IecIzeroLabel.SizeF = new SizeF(96f, 22.08f);
          this.IecIzeroLabel.StylePriority.UseFont = false;
          this.IecIzeroLabel.Text = "Unit [kA]";
          this.IecUrrLabel.Dpi = 96f;
          this.IecUrrLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IecUrrLabel.LocationFloat = new DevExpress.Utils.PointFloat(134.8001f, 100.32f);
          this.IecUrrLabel.Name = "IecUrrLabel";
          this.IecUrrLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IecUrrLabel.SizeF = new SizeF(134f, 22.08f);
          this.IecUrrLabel.StylePriority.UseFont = false;
          this.IecUrrLabel.Text = "xlabel22";
          this.IecUxrLabel.Dpi = 96f;
          this.IecUxrLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IecUxrLabel.LocationFloat = new DevExpress.Utils.PointFloat(134.8001f, 122.4f);
          this.IecUxrLabel.Name = "IecUxrLabel";
          this.IecUxrLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IecUxrLabel.SizeF = new SizeF(134f, 22.07999f);
          this.IecUxrLabel.StylePriority.UseFont = false;
          this.IecUxrLabel.Text = "xlabel22";
          this.IecIRefValue.Dpi = 96f;
          this.IecIRefValue.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IecIRefValue.LocationFloat = new DevExpress.Utils.PointFloat(134.8001f, 144.48f);
          this.IecIRefValue.Name = "IecIRefValue";
          this.IecIRefValue.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IecIRefValue.SizeF = new SizeF(134f, 22.08f);
          this.IecIRefValue.StylePriority.UseFont = false;
          this.IecIRefValue.Text = "xlabel22";
          this.IecIzeroValue.Dpi = 96f;
          this.IecIzeroValue.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.IecIzeroValue.LocationFloat = new DevExpress.Utils.PointFloat(134.8001f, 166.56f);
          this.IecIzeroValue.Name = "IecIzeroValue";
          this.IecIzeroValue.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.IecIzeroValue.SizeF = new SizeF(134f, 22.08f);
          this.IecIzeroValue.StylePriority.UseFont = false;
          this.IecIzeroValue.Text = "xlabel22";
          this.Ukref.Dpi = 96f;
          this.Ukref.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Ukref.LocationFloat = new DevExpress.Utils.PointFloat(23.00012f, 56.15994f);
          this.Ukref.Name = "Ukref";
          this.Ukref.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Ukref.SizeF = new SizeF(96f, 22.08f);
          this.Ukref.StylePriority.UseFont = false;
          this.Ukref.Text = "Ukref";
          this.Ieref.Dpi = 96f;
          this.Ieref.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Ieref.LocationFloat = new DevExpress.Utils.PointFloat(23.00012f, 78.23995f);
          this.Ieref.Name = "Ieref";
          this.Ieref.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Ieref.SizeF = new SizeF(96f, 22.07999f);
          this.Ieref.StylePriority.UseFont = false;
          this.Ieref.Text = "Ieref";
          this.Iezero.Dpi = 96f;
          this.Iezero.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Iezero.LocationFloat = new DevExpress.Utils.PointFloat(134.8001f, 56.15994f);
          this.Iezero.Name = "Iezero";
          this.Iezero.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Iezero.SizeF = new SizeF(134f, 22.08f);
          this.Iezero.StylePriority.UseFont = false;
          this.Iezero.Text = "xlabel22";
          this.Ukzero.Dpi = 96f;
          this.Ukzero.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Ukzero.LocationFloat = new DevExpress.Utils.PointFloat(134.8001f, 78.23995f);
          this.Ukzero.Name = "Ukzero";
          this.Ukzero.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Ukzero.SizeF = new SizeF(134f, 22.07999f);
          this.Ukzero.StylePriority.UseFont = false;
          this.Ukzero.Text = "xlabel22";
          this.SelectModelLabel.Dpi = 96f;
          this.SelectModelLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.SelectModelLabel.LocationFloat = new DevExpress.Utils.PointFloat(23.00012f, 34.07994f);
          this.SelectModelLabel.Name = "SelectModelLabel";
          this.SelectModelLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.SelectModelLabel.SizeF = new SizeF(96f, 22.08f);
          this.SelectModelLabel.StylePriority.UseFont = false;
          this.SelectModelLabel.Text = "选择型号";
          this.Approval.Dpi = 96f;
          this.Approval.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Approval.LocationFloat = new DevExpress.Utils.PointFloat(134.8001f, 34.07994f);
          this.Approval.Name = "Approval";
          this.Approval.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Approval.SizeF = new SizeF(134f, 22.08f);
          this.Approval.StylePriority.UseFont = false;
          this.Approval.Text = "xlabel22";
          this.Check.Dpi = 96f;
          this.Check.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Check.LocationFloat = new DevExpress.Utils.PointFloat(23.00012f, 11.99994f);
          this.Check.Name = "Check";
          this.Check.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Check.SizeF = new SizeF(96f, 22.08f);
          this.Check.StylePriority.UseFont = false;
          this.Check.Text = "校核";
          this.Compile.Dpi = 96f;
          this.Compile.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Compile.LocationFloat = new DevExpress.Utils.PointFloat(134.8001f, 11.99994f);
          this.Compile.Name = "Compile";
          this.Compile.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Compile.SizeF = new SizeF(134f, 22.08f);
          this.Compile.StylePriority.UseFont = false;
          this.Compile.Text = "xlabel22";
          this.IeeiPanel.Controls.AddRange(new XRControl[3]
          {
            this.Preparation,
            this.Verfication,
            this.IecTable
          });
          this.IeeiPanel.Dpi = 96f;
          this.IeeiPanel.LocationFloat = new DevExpress.Utils.PointFloat(9.999988f, 135.4512f);
          this.IeeiPanel.Name = "IeeiPanel";
          this.IeeiPanel.SizeF = new SizeF(742.4001f, 307.0416f);
          this.IecTable.Dpi = 96f;
          this.IecTable.LocationFloat = new DevExpress.Utils.PointFloat(10f, 31.67999f);
          this.IecTable.Name = "IecTable";
          this.IecTable.Rows.AddRange(new XRTableRow[1]
          {
            this.tableRow8
          });
          this.IecTable.SizeF = new SizeF(504.9666f, 24f);
          this.tableRow8.Cells.AddRange(new XRTableCell[2]
          {
            this.tableCell7,
            this.tableCell9
          });
          this.tableRow8.Dpi = 96f;
          this.tableRow8.Name = "tableRow8";
          this.tableRow8.Weight = 1.0;
          this.tableCell7.Dpi = 96f;
          this.tableCell7.Name = "tableCell7";
          this.tableCell7.Text = "tableCell7";
          this.tableCell7.Weight = 1.1210547440779313;
          this.tableCell9.Dpi = 96f;
          this.tableCell9.Name = "tableCell9";
          this.tableCell9.Text = "tableCell9";
          this.tableCell9.Weight = 1.0;
          this.Preparation.Dpi = 96f;
          this.Preparation.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Preparation.LocationFloat = new DevExpress.Utils.PointFloat(1.599975f, 9.600009f);
          this.Preparation.Name = "Preparation";
          this.Preparation.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Preparation.SizeF = new SizeF(96f, 22.08f);
          this.Preparation.StylePriority.UseFont = false;
          this.Preparation.Text = "校核";
          this.Verfication.Dpi = 96f;
          this.Verfication.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Verfication.LocationFloat = new DevExpress.Utils.PointFloat(113.4f, 9.600009f);
          this.Verfication.Name = "Verfication";
          this.Verfication.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Verfication.SizeF = new SizeF(134f, 22.08f);
          this.Verfication.StylePriority.UseFont = false;
          this.Verfication.Text = "xlabel22";
          this.TestDate.Bookmark = "偏心试验时间";
          this.TestDate.Dpi = 96f;
          this.TestDate.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.TestDate.ForeColor = Color.Black;
          this.TestDate.LocationFloat = new DevExpress.Utils.PointFloat(20f, 62.4928f);
          this.TestDate.Name = "TestDate";
          this.TestDate.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.TestDate.SizeF = new SizeF(212f, 22.08001f);
          this.TestDate.StylePriority.UseFont = false;
          this.TestDate.StylePriority.UseForeColor = false;
          this.TestDate.Text = "偏心试验时间";
          this.StandardDictLabel.Dpi = 96f;
          this.StandardDictLabel.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.StandardDictLabel.LocationFloat = new DevExpress.Utils.PointFloat(20f, 84.57349f);
          this.StandardDictLabel.Name = "StandardDictLabel";
          this.StandardDictLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.StandardDictLabel.SizeF = new SizeF(96f, 22.07997f);
          this.StandardDictLabel.StylePriority.UseFont = false;
          this.StandardDictLabel.Text = "标准：";
          this.Dict.Dpi = 96f;
          this.Dict.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75f, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[1]
          {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte) 0)
          });
          this.Dict.LocationFloat = new DevExpress.Utils.PointFloat(128.4001f, 84.57349f);
          this.Dict.Name = "Dict";
          this.Dict.Padding = new PaddingInfo(2, 2, 0, 0, 96f);
          this.Dict.SizeF = new SizeF(313f, 22.07997f);
          this.Dict.StylePriority.UseFont = false;
          this.Dict.Text = "xlabel22";
          this.Bands.AddRange(new Band[4]
          {
            this.ReportHeader,
            this.Detail,
            this.ReportFooter,
            this.PageFooter
          });
          this.Version = "17.2";
          ((ISupportInitialize) this.IecTable).EndInit();
          ((ISupportInitialize) this).EndInit();
        }
    }
}
