/*
 * Builds a report whose visible content is two labels and one table in band zg, with the table
 * filled at runtime from yt.Results.geg. The constructors first run the parameterless
 * InitializeBands_, which creates the labels and a placeholder table. Later, O runs the base O and
 * hides band zj. It then builds a comma-separated header from looked-up strings and passes it to
 * InitializeBands_(string). That method clears xrTable3 and adds a bold header row with one cell
 * per comma segment, then one regular row of eleven formatted values per item. Finally, O sets the
 * label texts and bookmarks.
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
    /// Summary description for GO.
    /// </summary>
    public class GO : QZ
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
		/// These placeholder row and cells last only until the first O call, because Rows.Clear in
		/// InitializeBands_(string) drops them.
		/// </summary>
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
		#endregion

        #region Constructor

        /// <summary>
        /// The controls must be built here, because O and InitializeBands_(string) use xrLabel1,
        /// xrLabel4 and xrTable3 without null checks.
        /// </summary>
        public GO()
		{
			InitializeBands_();
		}

        /// <summary>
        /// Passes parent to the base class, then builds the same controls as the parameterless
        /// constructor.
        /// </summary>
        public GO(IApplication parent) : base(parent)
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

			// The header is a first segment, a separator, the block name and trailing segments;
			// split on commas, it should give eleven segments so the header lines up with the
			// eleven cells in each data row.
			string HeadLine = GDN.O(10890);
			string blockname = this.yt.O.O(GDN.O(8431));
			string HeadLine1 = HeadLine + GDN.O(3388) + blockname + GDN.O(10895);
			// Rebuilds the table on every O call; repeat calls do not stack rows, because the
			// table is cleared first.
			InitializeBands_(HeadLine1);

			// Each label's text and bookmark take the same looked-up value, so the document-map
			// entry matches the printed text.
			this.xrLabel1.Text = this.yt.O.O(GDN.O(11057));
			this.xrLabel1.Bookmark = this.yt.O.O(GDN.O(11057));
			this.xrLabel4.Text = this.yt.O.O(GDN.O(11124));
			this.xrLabel4.Bookmark = this.yt.O.O(GDN.O(11124));

		}

		/// <summary>
		/// Fills xrTable3 from a comma-separated header line and yt.Results.geg; BeginInit and
		/// EndInit bracket every change, and both return paths call EndInit.
		/// </summary>
		public void InitializeBands_(string HeadLine)
		{
			// Under the MKS unit setting, one substring is replaced before splitting, so the swap
			// can change text inside any segment; other settings leave the header as given.
			if (this.yu == ProjectUnits.MKS)
				HeadLine = HeadLine.Replace(GDN.O(9023), GDN.O(9030));

			// Set Font			
			Font arialFont = new Font(GDN.O(7319), 9f, FontStyle.Bold);
			Font arialFontSm = new Font(GDN.O(7319), 9f, FontStyle.Regular);

			// Each comma segment becomes one header cell: "A,B,C" gives three cells, and an empty
			// header still gives one empty cell, because Split returns a single empty element.
			string[] nmArray = HeadLine.Split(',');
			// Every row is 25 high, but the 784 width is applied only to the header row.
			float pcHeight = 25f;
			float rptWidth = 784f;

			// Instantiate the table 
			XRTable newTable = xrTable3;

			// Fill the table some unbound cells 
			newTable.BeginInit();
			// Clearing drops the designer placeholder row and any rows from an earlier call, so
			// each call starts from an empty table.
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

			// With no result collection, the table keeps only the header row; EndInit must still
			// run to close the BeginInit above.
			if (this.yt.Results.geg == null)
			{
				newTable.EndInit();
				return;
			}

			// Add extra rows - to generate multi-page stream
			foreach (ZItems ZItems in this.yt.Results.geg)
			{
				// Each item gets its own row of eleven cells in a fixed column order that the
				// header segments must match.
				pcRow = new XRTableRow();
				pcRow.HeightF = pcHeight;

				AddCell(pcRow, arialFontSm, ZItems.Alias);
				AddCell(pcRow, arialFontSm, ZItems.Type);
				// X, Y and Z go through NN before formatting, unlike the other values.
				AddCell(pcRow, arialFontSm, NN(ZItems.X).ToString(GDN.O(4300)));
				AddCell(pcRow, arialFontSm, NN(ZItems.Y).ToString(GDN.O(4300)));
				AddCell(pcRow, arialFontSm, NN(ZItems.Z).ToString(GDN.O(4300)));
				AddCell(pcRow, arialFontSm, ZItems.Zadd.Real.ToString(GDN.O(9039)));
				AddCell(pcRow, arialFontSm, ZItems.Zadd.Imaginary.ToString(GDN.O(4300)));
				AddCell(pcRow, arialFontSm, ZItems.V.ToString(GDN.O(9039)));
				AddCell(pcRow, arialFontSm, ZItems.PhiV.ToString(GDN.O(4300)));
				AddCell(pcRow, arialFontSm, ZItems.I.ToString(GDN.O(9039)));
				AddCell(pcRow, arialFontSm, ZItems.PhiI.ToString(GDN.O(4300)));

				inx = newTable.Rows.Add(pcRow);
			}
			newTable.EndInit();
		}

		/// <summary>
		/// Appends one cell with the given font, text and 2-unit padding on every side, so the
		/// order of the calls sets the column order; a width is applied only when Cw is positive,
		/// and the default 0 leaves sizing to the table.
		/// </summary>
		public XRTableCell AddCell(XRTableRow pcRow, Font xFont, string Cstring, float Cw = 0)
		{
			// For each cell, declare a new Cell object, set
			// its properties, and add it to the row (pcRow).
			XRTableCell pcCell = new XRTableCell();
			pcCell.Font = xFont;
			pcCell.Text = Cstring;
			pcCell.Padding = new PaddingInfo(2, 2, 2, 2);
			if (Cw > 0) pcCell.WidthF = Cw;
			int inx = pcRow.Cells.Add(pcCell);

			return pcCell;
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
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Top
            // 
            this.zg.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrLabel4,
            this.xrLabel1});
            this.zg.HeightF = 143.7083F;
            // Starts a new page before zg on every entry except the first.
            this.zg.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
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
            this.xrLabel4.Bookmark = GDN.O(11166);
            // Nests xrLabel4's bookmark under xrLabel1's in the document map.
            this.xrLabel4.BookmarkParent = this.xrLabel1;
            this.xrLabel4.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.xrLabel4.ForeColor = System.Drawing.Color.Maroon;
            // The label sits at y 76.04 with height 23, so its bottom edge is at 99.04, the y at
            // which xrTable3 starts.
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(9.999974F, 76.0416F);
            this.xrLabel4.Name = GDN.O(7998);
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(215.0001F, 23F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseForeColor = false;
            this.xrLabel4.Text = GDN.O(11166);
            // 
            // xrTable3
            // 
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 99.04162F);
            this.xrTable3.Name = GDN.O(9529);
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.xrTable3.SizeF = new System.Drawing.SizeF(773.9999F, 25F);
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell4,
            this.xrTableCell3});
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
            // xrTableCell3
            // 
            this.xrTableCell3.Name = GDN.O(9504);
            this.xrTableCell3.Text = GDN.O(9504);
            this.xrTableCell3.Weight = 1D;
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
