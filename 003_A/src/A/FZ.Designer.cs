using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Drawing;
using DevExpress.XtraReports.UI;
using PRIROBEXLibrary.Classes;
using XGSLab.Classes.ItemsList;
using XGSLabGlobals.Enums;

namespace A
{
    public class FZ : QZ
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel127;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell40;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;

        public FZ()
		{
			InitializeComponent();
		}

        public override void O(object O)
        {
            base.O(O);

            zj.Visible  = false;
            string header   = yt.O.O(13336) + "," + yt.O.O(8431) + "," + yt.O.O(13359) + "," + yt.O.O(13382) + "," + yt.O.O(13405) + "," + yt.O.O(13428) + "," + yt.O.O(13451) +
							              "," + yt.O.O(13489) + "," + yt.O.O(13512) + "," + yt.O.O(13548);

            if (yu == PRIROBEXLibrary.Enums.ProjectUnits.Imperial)
            {
	            header       = header.Replace("(mm)", "[in]");
	            header       = header.Replace("(mm2)", "[AWG/MCMil]");
	            header       = header.Replace("(m)", "[ft]");
            }

            NN(header);

            xrLabel127.Text     = yt.O.O(13593);
            xrLabel127.Bookmark = yt.O.O(13593);


            string header2            = yt.O.O(13632) + "," + yt.O.O(13655);

            XN(header2);

            xrLabel1.Text     = yt.O.O(13678);
            xrLabel1.Bookmark = yt.O.O(13678);
        }

        public void NN(string O)
        {
			Font ls_espec = new Font("Lucida Sans Unicode", 9, System.Drawing.FontStyle.Bold);
			Font ls = new Font("Lucida Sans Unicode", 9, System.Drawing.FontStyle.Regular);
			string[] ary_espec = O.Split(',');
			float width = 784f;

			DevExpress.XtraReports.UI.XRTable currentTable = xrTable2;
			currentTable.BeginInit();
			currentTable.Rows.Clear();

			currentTable.Borders = DevExpress.XtraPrinting.BorderSide.All; ;
			DevExpress.XtraReports.UI.XRTableRow dr_Title = new DevExpress.XtraReports.UI.XRTableRow();
			dr_Title.HeightF = 25;
			dr_Title.WidthF = width;
            
            for (int i = 0; i < ary_espec.Length; i++)
            {
                XRTableCell xrCell = NN(dr_Title, ls_espec, ary_espec[i]);
            }
			int idr_Title = currentTable.Rows.Add(dr_Title);

            HorizontalSummary HS = new (yt);
            List<ItemListNew> listHS = [];

            foreach (var item in HS.Items)
            {
                var itemDb = listHS.FirstOrDefault(existing => existing.Library == item.Library && existing.Type == item.Type && existing.Tag == item.Tag);
                if (itemDb == null) 
                    listHS.Add(item.CloneEx());
                else
                    itemDb.Length += item.Length;
            }

            foreach (var itemroot in listHS)
            {
				DevExpress.XtraReports.UI.XRTableRow dr_data = new();
				dr_data.HeightF = 25;
                XRTableCell xrCell1 = NN(dr_data, ls, itemroot.Library);
                XRTableCell xrCell21 = NN(dr_data, ls, itemroot.Type);
                XRTableCell xrCell20 = NN(dr_data, ls, itemroot.Description);
                XRTableCell xrCell2 = NN(dr_data, ls, itemroot.Tag);
                XRTableCell xrCell3 = NN(dr_data, ls, itemroot.CondMaterial);
                XRTableCell xrCell4 = NN(dr_data, ls, XN(itemroot.Diameter).ToString("F"));
                XRTableCell xrCell5 = NN(dr_data, ls, FN(itemroot.Section).ToString("F"));
                XRTableCell xrCell6 = NN(dr_data, ls, itemroot.Covering);
                XRTableCell xrCell7 = NN(dr_data, ls, XN(itemroot.CovThickness).ToString("F"));
                XRTableCell xrCell8 = NN(dr_data, ls, NN(itemroot.Length).ToString("F"));
                int idr_data = currentTable.Rows.Add(dr_data);
            }

            currentTable.EndInit();
        }

        public void XN(string O)
        {
			Font ls_espec = new Font("Lucida Sans Unicode", 9, System.Drawing.FontStyle.Bold);
			Font ls = new Font("Lucida Sans Unicode", 9, System.Drawing.FontStyle.Regular);
			string[] ary_espec = O.Split(',');
			float width = 784f;

			DevExpress.XtraReports.UI.XRTable currentTable = xrTable1;
			currentTable.BeginInit();
			currentTable.Rows.Clear();

			currentTable.Borders = DevExpress.XtraPrinting.BorderSide.All; ;
			DevExpress.XtraReports.UI.XRTableRow dr_Title = new DevExpress.XtraReports.UI.XRTableRow();
			dr_Title.HeightF = 25;
			dr_Title.WidthF = width;


			for (int i = 0; i < ary_espec.Length; i++)
			{
				XRTableCell xrCell = NN(dr_Title, ls_espec, ary_espec[i]);
			}
			var idr_Title = currentTable.Rows.Add(dr_Title);

			var clamps = YB.ksq(yt).Where(conductor => conductor.Rod).Select(conductor => conductor.idx).ToList();
			yt.Nodes.XN(new(), null, null);
			var clparts = new Dictionary<ClampType, int> { { ClampType.Aerial_Bundle, 0 }, { ClampType.Triangular, 0 }, { ClampType.Quad_bundle, 0 }, { ClampType.Tension, 0 } };
            var clparts_type = new Dictionary<ClampType, string> { { ClampType.Aerial_Bundle, yt.O.O(13736) }, { ClampType.Triangular, yt.O.O(13759) }, { ClampType.Quad_bundle, yt.O.O(13782) }, { ClampType.Tension, yt.O.O(13805) } };
            foreach (var node in yt.Nodes.Nodes)
			{
				var clts = 0;
				clts += node.fef.Count(idx => clamps.Contains(idx));
				clts += node.feg.Count(idx => clamps.Contains(idx));
				var c = node.fef.Count + node.feg.Count - clts;
				if (c == 2)
					clparts[ClampType.Aerial_Bundle]++;
				else if (c == 3)
					clparts[ClampType.Triangular]++;
				else if (c == 4)
					clparts[ClampType.Quad_bundle]++;
				else
					clparts[ClampType.Tension]++;
			}
            foreach (var clpart in clparts)
			{
				DevExpress.XtraReports.UI.XRTableRow dr_data = new();
				dr_data.HeightF = 25;
                XRTableCell xrCell1 = NN(dr_data, ls, clparts_type[clpart.Key]);
                XRTableCell xrCell2 = NN(dr_data, ls, clpart.Value.ToString());
                int idr_data = currentTable.Rows.Add(dr_data);
            }

            currentTable.EndInit();
        }

		public XRTableCell NN(XRTableRow row, Font ls, String txt, float ComprimentoCelula = 0.0f)
		{
			XRTableCell xrCell = new XRTableCell();
			xrCell.Font = ls;
			xrCell.Text = txt;
            xrCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2);
            if (ComprimentoCelula > 0.0f)
				xrCell.WidthF = ComprimentoCelula;
			int c = row.Cells.Add(xrCell);
			return xrCell;
		}

		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
			this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrLabel127 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// zg
			// 
			this.zg.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrTable1,
			this.xrLabel1,
			this.xrTable2,
			this.xrLabel127});
			this.zg.HeightF = 204.4799F;
			// 
			// Detail
			// 
			this.zj.StylePriority.UseBackColor = false;
			this.zj.StylePriority.UseBorderColor = false;
			// 
			// xrTable2
			// 
			this.xrTable2.Dpi = 96F;
			this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(9.600096F, 58.47994F);
			this.xrTable2.Name = "xrTable2";
			this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.xrTableRow2});
			this.xrTable2.SizeF = new System.Drawing.SizeF(752.3999F, 24F);
			// 
			// xrTableRow2
			// 
			this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.xrTableCell7,
			this.xrTableCell40,
			this.xrTableCell8,
			this.xrTableCell2});
			this.xrTableRow2.Dpi = 96F;
			this.xrTableRow2.Name = "xrTableRow2";
			this.xrTableRow2.Weight = 1D;
			// 
			// xrTableCell7
			// 
			this.xrTableCell7.Dpi = 96F;
			this.xrTableCell7.Name = "xrTableCell7";
			this.xrTableCell7.Text = "xrTableCell7";
			this.xrTableCell7.Weight = 1.1210547440779269D;
			// 
			// xrTableCell40
			// 
			this.xrTableCell40.Dpi = 96F;
			this.xrTableCell40.Name = "xrTableCell40";
			this.xrTableCell40.Text = "xrTableCell40";
			this.xrTableCell40.Weight = 1D;
			// 
			// xrTableCell8
			// 
			this.xrTableCell8.Dpi = 96F;
			this.xrTableCell8.Name = "xrTableCell8";
			this.xrTableCell8.Text = "xrTableCell8";
			this.xrTableCell8.Weight = 1D;
			// 
			// xrTableCell2
			// 
			this.xrTableCell2.Dpi = 96F;
			this.xrTableCell2.Multiline = true;
			this.xrTableCell2.Name = "xrTableCell2";
			this.xrTableCell2.Text = "xrTableCell2";
			this.xrTableCell2.Weight = 1D;
			// 
			// xrLabel127
			// 
			this.xrLabel127.Bookmark = "Resumo";
			this.xrLabel127.Dpi = 96F;
			this.xrLabel127.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
			this.xrLabel127.ForeColor = System.Drawing.Color.Maroon;
			this.xrLabel127.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 0F);
			this.xrLabel127.Name = "xrLabel127";
			this.xrLabel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
			this.xrLabel127.SizeF = new System.Drawing.SizeF(617.4001F, 23.08002F);
			this.xrLabel127.StylePriority.UseFont = false;
			this.xrLabel127.StylePriority.UseForeColor = false;
			this.xrLabel127.Text = "[#DrawingTitlePage.KeywordsSettingTableTitle]";
			// 
			// xrLabel1
			// 
			this.xrLabel1.Bookmark = "Resumo";
			this.xrLabel1.Dpi = 96F;
			this.xrLabel1.Font = new DevExpress.Drawing.DXFont("Times New Roman", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0))));
			this.xrLabel1.ForeColor = System.Drawing.Color.Maroon;
			this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 108.6F);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
			this.xrLabel1.SizeF = new System.Drawing.SizeF(617.4001F, 23.08002F);
			this.xrLabel1.StylePriority.UseFont = false;
			this.xrLabel1.StylePriority.UseForeColor = false;
			this.xrLabel1.Text = "[#DrawingTitlePage.KeywordsSettingTableTitle]";
			// 
			// xrTable1
			// 
			this.xrTable1.Dpi = 96F;
			this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(9.600098F, 148.08F);
			this.xrTable1.Name = "xrTable1";
			this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.xrTableRow1});
			this.xrTable1.SizeF = new System.Drawing.SizeF(387.2507F, 24F);
			// 
			// xrTableRow1
			// 
			this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.xrTableCell1,
			this.xrTableCell3});
			this.xrTableRow1.Dpi = 96F;
			this.xrTableRow1.Name = "xrTableRow1";
			this.xrTableRow1.Weight = 1D;
			// 
			// xrTableCell1
			// 
			this.xrTableCell1.Dpi = 96F;
			this.xrTableCell1.Name = "xrTableCell1";
			this.xrTableCell1.Text = "xrTableCell7";
			this.xrTableCell1.Weight = 1.1210547440779269D;
			// 
			// xrTableCell3
			// 
			this.xrTableCell3.Dpi = 96F;
			this.xrTableCell3.Name = "xrTableCell3";
			this.xrTableCell3.Text = "xrTableCell40";
			this.xrTableCell3.Weight = 1D;
			// 
			// FZ
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.zg,
			this.zj,
			this.zh,
			this.zi});
			this.Version = "20.2";
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
    }
}
