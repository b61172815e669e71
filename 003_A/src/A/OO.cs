/*
 * Builds a report whose visible content is two labels and one table in band zg, with the table
 * filled from yt.Results.gef at twelve values per item. The constructors first run the
 * parameterless InitializeBands_, which creates the controls. Later, O runs the base O and hides
 * band zj, then joins three looked-up texts into a comma-separated header. O applies the MKS
 * substitution itself before calling InitializeBands_(string), because that method does not.
 * InitializeBands_(string) clears xrTable3 and adds a bold header row with one cell per comma
 * segment, then one regular row per item. The labels get their text and bookmarks last.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using PRIROBEXLibrary.Enums;
using XGSLabData.db;
using VeldaVik;

namespace A
{
    /// <summary>
    /// Summary description for OO.
    /// </summary>
    public class OO : QZ
	{
		#region Local definitions
		/// <summary>
		/// Optional component container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.XRLabel xrLabel4;
		/// <summary>
		/// The one table the report shows; InitializeBands_(string) clears and refills it each time
		/// O runs.
		/// </summary>
		private DevExpress.XtraReports.UI.XRTable xrTable3;
		/// <summary>
		/// These placeholder row and cells last only until the first O call, when Rows.Clear drops
		/// them.
		/// </summary>
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
		#endregion

        #region Constructor

        /// <summary>
        /// The controls must be built here, because O and InitializeBands_(string) use the labels
        /// and the table without null checks.
        /// </summary>
        public OO()
		{
			InitializeBands_();
		}

        /// <summary>
        /// Passes parent to the base class, then builds the same controls as the parameterless
        /// constructor.
        /// </summary>
        public OO(IApplication parent) : base(parent)
		{
			InitializeBands_();
		}

		#endregion

		#region Public methods

		/// <summary>
		/// The Visible change comes after the base call, so it holds whatever the base call does;
		/// zh and zi are hidden at design time, which leaves zg as the only visible band.
		/// </summary>
		public override void O(object data)
		{
			base.O(data);

			this.zj.Visible = false;

			// The header joins three looked-up texts with a separator and adds fixed trailing
			// text; split on commas, it should give twelve segments to match the twelve cells in
			// each data row.
			string HeadLine = this.yt.O.O(GDN.O(8497)) + GDN.O(11207);
			string HeadLine2 = this.yt.O.O(GDN.O(9789));

			string HeadLine3 = this.yt.O.O(GDN.O(11218));

			string HeadLine1 = HeadLine + GDN.O(3388) + HeadLine2 + GDN.O(3388) + HeadLine3 + GDN.O(11241);

			// The unit substitution happens here, before the split, because
			// InitializeBands_(string) in this class does not apply it; any other caller must
			// apply it too.
			if (this.yu == ProjectUnits.MKS)
				HeadLine1 = HeadLine1.Replace(GDN.O(9023), GDN.O(9030));

			// Repeat calls rebuild rather than append, because the table is cleared first.
			InitializeBands_(HeadLine1);

			// Each label's text and bookmark share one looked-up value, so the document map shows
			// the printed text.
			this.xrLabel1.Text = this.yt.O.O(GDN.O(11057));
			this.xrLabel1.Bookmark = this.yt.O.O(GDN.O(11057));
			this.xrLabel4.Text = this.yt.O.O(GDN.O(11433));
			this.xrLabel4.Bookmark = this.yt.O.O(GDN.O(11433));
		}

		/// <summary>
		/// Fills xrTable3 from a ready-made header line and yt.Results.gef; BeginInit and EndInit
		/// bracket every change, and both return paths call EndInit.
		/// </summary>
		public void InitializeBands_(string HeadLine)
		{
			// Set Font			
			Font arialFont = new Font(GDN.O(7319), 9f, FontStyle.Bold);
			Font arialFontSm = new Font(GDN.O(7319), 9f, FontStyle.Regular);

			// Each comma segment becomes one bold header cell: "A,B,C" gives three cells, and an
			// empty header gives one empty cell.
			string[] nmArray = HeadLine.Split(',');
			// Every row is 25 high, but the 784 width is applied only to the header row.
			float pcHeight = 25f;
			float rptWidth = 784f;

			// Instantiate the table 
			XRTable newTable = xrTable3;

			// Fill the table some unbound cells 
			newTable.BeginInit();
			// Clearing drops the placeholder row and any earlier rows, so each call starts from an
			// empty table.
			newTable.Rows.Clear();

			newTable.Borders = BorderSide.All;

			// Create the table row and add it to the table.
			XRTableRow pcRow = new XRTableRow();
			pcRow.HeightF = pcHeight;
			pcRow.WidthF = rptWidth;

			for (int i = 0; i < nmArray.Length; i++)
			{
				// For each cell, declare a new Cell object, set
				// its properties, and add it to the row (pcRow).
				XRTableCell cell = AddCell(pcRow, arialFont, nmArray[i]);
			}

			// Add the row to the table
			int inx = newTable.Rows.Add(pcRow);

			// With no result collection, only the header row remains; EndInit still runs to close
			// BeginInit.
			if (this.yt.Results.gef == null)
			{
				newTable.EndInit();
				return;
			}

			// Add extra rows - to generate multi-page stream
			foreach (GPRItems GPRItems in this.yt.Results.gef)
			{
				// Each item gets its own row of twelve cells, whose order sets the column order.
				pcRow = new XRTableRow();
				pcRow.HeightF = pcHeight;

				AddCell(pcRow, arialFontSm, GPRItems.Frequency.ToString(GDN.O(9039)));
				// IDElectrode uses the parameterless ToString, so its text follows its type's
				// default formatting rather than a looked-up format.
				AddCell(pcRow, arialFontSm, GPRItems.IDElectrode.ToString());
				AddCell(pcRow, arialFontSm, GPRItems.Alias);
				// X, Y and Z go through NN before formatting, unlike the other values.
				AddCell(pcRow, arialFontSm, NN(GPRItems.X).ToString(GDN.O(9039)));
				AddCell(pcRow, arialFontSm, NN(GPRItems.Y).ToString(GDN.O(9039)));
				AddCell(pcRow, arialFontSm, NN(GPRItems.Z).ToString(GDN.O(9039)));
				AddCell(pcRow, arialFontSm, GPRItems.J.ToString(GDN.O(9039)));
				// The phases PhiJ and PhiV share one format string, while Frequency, the
				// coordinates, J and V use another.
				AddCell(pcRow, arialFontSm, GPRItems.PhiJ.ToString(GDN.O(4300)));
				AddCell(pcRow, arialFontSm, GPRItems.V.ToString(GDN.O(9039)));
				AddCell(pcRow, arialFontSm, GPRItems.PhiV.ToString(GDN.O(4300)));
				// Ze has a format string of its own, and PhiZe uses the same format as Frequency
				// rather than the one used for PhiJ and PhiV.
				AddCell(pcRow, arialFontSm, (GPRItems.Ze).ToString(GDN.O(11458)));
				AddCell(pcRow, arialFontSm, (GPRItems.PhiZe).ToString(GDN.O(9039)));

				inx = newTable.Rows.Add(pcRow);
			}
			newTable.EndInit();
		}

		/// <summary>
		/// Appends one cell with the given font, text and 2-unit padding in call order; a width is
		/// applied only when Cw is positive.
		/// </summary>
		public XRTableCell AddCell(XRTableRow pcRow, Font xFont, string Cstring, float Cw = 0)
		{
			// For each cell, declare a new Cell object, set
			// its properties, and add it to the row (pcRow).
			XRTableCell pcCell = new XRTableCell();
			pcCell.Font = xFont;
			pcCell.Text = Cstring;
			pcCell.Padding = new PaddingInfo(2, 2, 2, 2);
			// cell1 is the same reference as pcCell, so the width set on pcCell appears on the
			// cell that is added and returned.
			XRTableCell cell1 = pcCell;
			if (Cw > 0) 
                pcCell.WidthF = Cw;
			pcRow.Cells.Add(cell1);
			return cell1;
		}

		private void CreateHeader(PointF location, SizeF size, int top)			
		{
		}

		#endregion

		#region Standard Constructor info
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is released only when disposing is true, but the base class is
			// disposed in both cases.
			if (disposing) 
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeBands_() 
		{
            // Creates the labels and placeholder table, places them in zg, and registers the bands
            // in the order zg, zj, zh, zi.
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Top
            // 
            this.zg.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrLabel4,
            this.xrLabel1});
            this.zg.HeightF = 130.1666F;
            // No page break is forced before zg.
            this.zg.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            // 
            // Bottom
            // 
            this.zh.Visible = false;
            // 
            // Detail
            // 
            this.zi.Visible = false;
            // 
            // RPT
            // 
            this.zj.StylePriority.UseBackColor = false;
            this.zj.StylePriority.UseBorderColor = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Bookmark = GDN.O(11151);
            // The StylePriority flags set to false below keep this font and maroon colour over any
            // applied style.
            this.xrLabel1.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.xrLabel1.ForeColor = System.Drawing.Color.Maroon;
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(9.999974F, 27.70834F);
            this.xrLabel1.Name = GDN.O(8165);
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(643.1251F, 24.04169F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseForeColor = false;
            // This placeholder text and bookmark are overwritten in O with looked-up values.
            this.xrLabel1.Text = GDN.O(11151);
            // 
            // xrLabel4
            // 
            this.xrLabel4.Bookmark = GDN.O(11477);
            // Nests xrLabel4's bookmark under xrLabel1's in the document map.
            this.xrLabel4.BookmarkParent = this.xrLabel1;
            this.xrLabel4.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.xrLabel4.ForeColor = System.Drawing.Color.Maroon;
            // The label sits at y 65.62 with height 23, so it ends at 88.62, where xrTable3
            // starts.
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 65.62494F);
            this.xrLabel4.Name = GDN.O(7998);
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(215.0001F, 23F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseForeColor = false;
            this.xrLabel4.Text = GDN.O(11477);
            // 
            // xrTable3
            // 
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 88.62495F);
            this.xrTable3.Name = GDN.O(9529);
            // The table starts with this single placeholder row, which InitializeBands_(string)
            // clears.
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.xrTable3.SizeF = new System.Drawing.SizeF(773.9999F, 25F);
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell4,
            this.xrTableCell5});
            this.xrTableRow3.Name = GDN.O(9431);
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Name = GDN.O(9454);
            this.xrTableCell1.Text = GDN.O(9454);
            // Weights set the relative column widths inside the row; these cells vanish when the
            // table is rebuilt.
            this.xrTableCell1.Weight = 1.121054744077927D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Name = GDN.O(9479);
            this.xrTableCell4.Text = GDN.O(9479);
            this.xrTableCell4.Weight = 1D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Name = GDN.O(9504);
            this.xrTableCell5.Text = GDN.O(9504);
            this.xrTableCell5.Weight = 1D;
            // 
            // PcRpt
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.zg,
            this.zj,
            this.zh,
            this.zi});
            this.Version = GDN.O(9983);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		#endregion

	}
}
