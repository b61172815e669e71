/*
 * Prints a DevExpress report of items grouped in nested header bands, each item row showing a
 * per-group running sum and count. Callers build it with an IApplication owner and then call O
 * with the data. O binds the data to bindingSource and fills the localized column captions,
 * swapping kilogram labels for pound labels when the project units are inches. The print date is
 * stamped whenever the top margin prints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using DevExpress.XtraReports.UI;
using PRIROBEXLibrary.Enums;

namespace A
{
    public class JZ : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Set only by the owner constructor. LoadCaptions reads its settings and casts it to
        /// MainApplication, so O needs an instance built with an owner.
        /// </summary>
        private IApplication businessLayer;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// The report's DataSource points at this source, so replacing its DataSource in O rebinds
        /// every band.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderTitle;
        private DevExpress.XtraReports.UI.XRLabel lblGroupTitle;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderColumns;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderDescription;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeaderItem;
        private DevExpress.XtraReports.UI.XRLabel lblUnitCostHeader;
        private DevExpress.XtraReports.UI.XRLabel lblUnitWeight;
        private DevExpress.XtraReports.UI.XRLabel lblDescription;
        private DevExpress.XtraReports.UI.XRLabel lblTotal;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel lblTitle;
        private DevExpress.XtraReports.UI.XRLabel lblDescriptionHeader;
        private DevExpress.XtraReports.UI.XRLabel lblUnitWeightHeader;
        private DevExpress.XtraReports.UI.XRLabel lblGroupKey;
        private DevExpress.XtraReports.UI.XRLabel lblPrintDate;
        private DevExpress.XtraReports.UI.XRPictureBox pictureLogo;
        private DevExpress.XtraReports.UI.XRLabel lblFooterNote;
        private DevExpress.XtraReports.UI.XRLabel lblUnitPriceHeader;
        private DevExpress.XtraReports.UI.XRLabel lblUnitPrice;
        private DevExpress.XtraReports.UI.XRLabel lblCountHeader;
        private DevExpress.XtraReports.UI.XRLabel lblCount;

        public JZ()
        {
            InitializeComponent();
        }
        public JZ(IApplication owner)
        {
            InitializeComponent();
            businessLayer = owner;
        }
        // procedimiento para asignar los datos al reporte
        public void O(object data)
        {
            this.bindingSource.DataSource = data;
            // Captions are reloaded on every call, so they follow the unit setting current at that
            // moment.
            LoadCaptions();
        }

        private void LoadCaptions()
        {
            // Enum.Parse throws if the setting text names no ProjectUnits member.
            ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), businessLayer.Settings.FN);
            this.lblDescriptionHeader.Text = ((MainApplication)businessLayer).O.O("XGSLab_Etiquetas_eDescripcion");
            this.lblUnitPriceHeader.Text = ((MainApplication)businessLayer).O.O("XGSLab_Etiquetas_eP_U__PNZGlEg");
            this.lblTitle.Text = ((MainApplication)businessLayer).O.O("XGSLab_Etiquetas_ePeso_Total__BmZvH");
            string unitWeightCaption = ((MainApplication)businessLayer).O.O("XGSLab_Etiquetas_ePeso_Unitario__FaUscIc");
            string unitCostCaption = ((MainApplication)businessLayer).O.O("XGSLab_Etiquetas_eUnitario__PNZGlEg");
            // For inches, "(kg)" becomes "(lb)". If the caption lacks that exact text, Replace
            // leaves it unchanged.
            this.lblUnitWeightHeader.Text = units != ProjectUnits.inches ? unitWeightCaption : unitWeightCaption.Replace("(kg)", "(lb)");
            // The same exact-match swap, here "$ kg" to "$ lb", applied only for inches.
            this.lblUnitCostHeader.Text = units == ProjectUnits.inches ? unitCostCaption.Replace("$ kg", "$ lb") : unitCostCaption;
        }

        private void TopMargin_BeforePrint(object sender, CancelEventArgs e)
        {
            // The top margin prints before the bottom margin that holds lblPrintDate, so each page
            // gets the time of its own printing.
            this.lblPrintDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Group bands nest by Level: title at 3, column headers at 2, description at 1, and item
        /// rows at the default 0. The Detail band has zero height and is collapsed, so only group
        /// headers show rows. lblTotal sums its bound field per group, and lblCount counts rows per
        /// group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JZ));
            DevExpress.XtraReports.UI.XRSummary totalSummary = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary countSummary = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRWatermark watermark = new DevExpress.XtraReports.UI.XRWatermark();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.pictureLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.lblFooterNote = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPrintDate = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeaderTitle = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblGroupTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeaderColumns = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblUnitPriceHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGroupKey = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDescriptionHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUnitWeightHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUnitCostHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeaderDescription = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupHeaderItem = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblUnitPrice = new DevExpress.XtraReports.UI.XRLabel();
            this.lblUnitWeight = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCountHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCount = new DevExpress.XtraReports.UI.XRLabel();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Expanded = false;
            this.Detail.HeightF = 0F;
            this.Detail.Name = GDN.O(14002);
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pictureLogo});
            this.TopMargin.HeightF = 122.9166F;
            this.TopMargin.Name = GDN.O(14015);
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.TopMargin.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.TopMargin_BeforePrint);
            // 
            // pictureLogo
            // 
            this.pictureLogo.BackColor = System.Drawing.Color.Empty;
            this.pictureLogo.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(GDN.O(14034), resources.GetString(GDN.O(14041)));
            this.pictureLogo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 20.20834F);
            this.pictureLogo.Name = GDN.O(14082);
            this.pictureLogo.SizeF = new System.Drawing.SizeF(223.1667F, 92.70827F);
            this.pictureLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.pictureLogo.StylePriority.UseBackColor = false;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblFooterNote,
            this.lblPrintDate});
            this.BottomMargin.HeightF = 85.99497F;
            this.BottomMargin.Name = GDN.O(14099);
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // lblFooterNote
            // 
            this.lblFooterNote.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblFooterNote.LocationFloat = new DevExpress.Utils.PointFloat(0F, 21.32835F);
            this.lblFooterNote.Multiline = true;
            this.lblFooterNote.Name = GDN.O(14124);
            this.lblFooterNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblFooterNote.SizeF = new System.Drawing.SizeF(379.1667F, 43.83335F);
            this.lblFooterNote.StylePriority.UseFont = false;
            this.lblFooterNote.Text = GDN.O(14145);
            // 
            // lblPrintDate
            // 
            this.lblPrintDate.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 8.25F, DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblPrintDate.LocationFloat = new DevExpress.Utils.PointFloat(477.3333F, 42.16169F);
            this.lblPrintDate.Name = GDN.O(14250);
            this.lblPrintDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPrintDate.SizeF = new System.Drawing.SizeF(316.6667F, 23F);
            this.lblPrintDate.StylePriority.UseFont = false;
            this.lblPrintDate.StylePriority.UseTextAlignment = false;
            this.lblPrintDate.Text = GDN.O(14273);
            this.lblPrintDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupHeaderTitle
            // 
            this.GroupHeaderTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.GroupHeaderTitle.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblGroupTitle});
            this.GroupHeaderTitle.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField(GDN.O(4939), DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeaderTitle.HeightF = 23F;
            this.GroupHeaderTitle.Level = 3;
            this.GroupHeaderTitle.Name = GDN.O(14290);
            this.GroupHeaderTitle.StylePriority.UseBackColor = false;
            // 
            // lblGroupTitle
            // 
            this.lblGroupTitle.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(GDN.O(14305), null, GDN.O(14314))});
            this.lblGroupTitle.Font = new DevExpress.Drawing.DXFont(GDN.O(14329), 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblGroupTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lblGroupTitle.Name = GDN.O(8217);
            this.lblGroupTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGroupTitle.SizeF = new System.Drawing.SizeF(794F, 23F);
            this.lblGroupTitle.StylePriority.UseFont = false;
            // 
            // GroupHeaderColumns
            // 
            this.GroupHeaderColumns.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCountHeader,
            this.lblUnitPriceHeader,
            this.lblGroupKey,
            this.lblDescriptionHeader,
            this.lblUnitWeightHeader,
            this.lblUnitCostHeader});
            this.GroupHeaderColumns.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField(GDN.O(12617), DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeaderColumns.HeightF = 33.00001F;
            this.GroupHeaderColumns.Level = 2;
            this.GroupHeaderColumns.Name = GDN.O(14354);
            // 
            // lblUnitPriceHeader
            // 
            this.lblUnitPriceHeader.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblUnitPriceHeader.LocationFloat = new DevExpress.Utils.PointFloat(319.1667F, 7.291667F);
            this.lblUnitPriceHeader.Name = GDN.O(14377);
            this.lblUnitPriceHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUnitPriceHeader.SizeF = new System.Drawing.SizeF(141.4583F, 23F);
            this.lblUnitPriceHeader.StylePriority.UseFont = false;
            this.lblUnitPriceHeader.StylePriority.UseTextAlignment = false;
            this.lblUnitPriceHeader.Text = GDN.O(14406);
            this.lblUnitPriceHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblGroupKey
            // 
            this.lblGroupKey.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(GDN.O(14305), null, GDN.O(4939))});
            this.lblGroupKey.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblGroupKey.ForeColor = System.Drawing.Color.Maroon;
            this.lblGroupKey.LocationFloat = new DevExpress.Utils.PointFloat(9.999998F, 7.291667F);
            this.lblGroupKey.Name = GDN.O(7592);
            this.lblGroupKey.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGroupKey.SizeF = new System.Drawing.SizeF(134.375F, 23F);
            this.lblGroupKey.StylePriority.UseFont = false;
            this.lblGroupKey.StylePriority.UseForeColor = false;
            this.lblGroupKey.StylePriority.UseTextAlignment = false;
            this.lblGroupKey.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblDescriptionHeader
            // 
            this.lblDescriptionHeader.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblDescriptionHeader.LocationFloat = new DevExpress.Utils.PointFloat(190F, 7.290014F);
            this.lblDescriptionHeader.Name = GDN.O(14429);
            this.lblDescriptionHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDescriptionHeader.SizeF = new System.Drawing.SizeF(118.5417F, 23F);
            this.lblDescriptionHeader.StylePriority.UseFont = false;
            this.lblDescriptionHeader.StylePriority.UseTextAlignment = false;
            this.lblDescriptionHeader.Text = GDN.O(14442);
            this.lblDescriptionHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblUnitWeightHeader
            // 
            this.lblUnitWeightHeader.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblUnitWeightHeader.LocationFloat = new DevExpress.Utils.PointFloat(477.3333F, 7.290014F);
            this.lblUnitWeightHeader.Name = GDN.O(14449);
            this.lblUnitWeightHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUnitWeightHeader.SizeF = new System.Drawing.SizeF(112.5F, 23F);
            this.lblUnitWeightHeader.StylePriority.UseFont = false;
            this.lblUnitWeightHeader.StylePriority.UseTextAlignment = false;
            this.lblUnitWeightHeader.Text = GDN.O(14472);
            this.lblUnitWeightHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblUnitCostHeader
            // 
            this.lblUnitCostHeader.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblUnitCostHeader.LocationFloat = new DevExpress.Utils.PointFloat(683.9999F, 7.291667F);
            this.lblUnitCostHeader.Name = GDN.O(14499);
            this.lblUnitCostHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUnitCostHeader.SizeF = new System.Drawing.SizeF(100F, 23F);
            this.lblUnitCostHeader.StylePriority.UseFont = false;
            this.lblUnitCostHeader.StylePriority.UseTextAlignment = false;
            this.lblUnitCostHeader.Text = GDN.O(14518);
            this.lblUnitCostHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // GroupHeaderDescription
            // 
            this.GroupHeaderDescription.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField(GDN.O(14442), DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeaderDescription.HeightF = 0F;
            this.GroupHeaderDescription.Level = 1;
            this.GroupHeaderDescription.Name = GDN.O(14543);
            // 
            // GroupHeaderItem
            // 
            this.GroupHeaderItem.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCount,
            this.lblUnitPrice,
            this.lblUnitWeight,
            this.lblDescription,
            this.lblTotal});
            this.GroupHeaderItem.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField(GDN.O(14556), DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeaderItem.HeightF = 23F;
            this.GroupHeaderItem.Name = GDN.O(14573);
            // 
            // lblUnitPrice
            // 
            this.lblUnitPrice.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(GDN.O(14305), null, GDN.O(14406))});
            this.lblUnitPrice.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblUnitPrice.LocationFloat = new DevExpress.Utils.PointFloat(319.1667F, 0F);
            this.lblUnitPrice.Name = GDN.O(8636);
            this.lblUnitPrice.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUnitPrice.SizeF = new System.Drawing.SizeF(141.4583F, 23F);
            this.lblUnitPrice.StylePriority.UseFont = false;
            this.lblUnitPrice.StylePriority.UseTextAlignment = false;
            this.lblUnitPrice.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblUnitWeight
            // 
            this.lblUnitWeight.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(GDN.O(14305), null, GDN.O(14556))});
            this.lblUnitWeight.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblUnitWeight.LocationFloat = new DevExpress.Utils.PointFloat(477.3332F, 0F);
            this.lblUnitWeight.Name = GDN.O(8610);
            this.lblUnitWeight.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblUnitWeight.SizeF = new System.Drawing.SizeF(112.5001F, 23F);
            this.lblUnitWeight.StylePriority.UseFont = false;
            this.lblUnitWeight.StylePriority.UseTextAlignment = false;
            this.lblUnitWeight.Text = GDN.O(8610);
            this.lblUnitWeight.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblUnitWeight.TextFormatString = GDN.O(14596);
            // 
            // lblDescription
            // 
            this.lblDescription.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(GDN.O(14305), null, GDN.O(14442))});
            this.lblDescription.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblDescription.LocationFloat = new DevExpress.Utils.PointFloat(190F, 0F);
            this.lblDescription.Name = GDN.O(8266);
            this.lblDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDescription.SizeF = new System.Drawing.SizeF(118.5417F, 23F);
            this.lblDescription.StylePriority.UseFont = false;
            this.lblDescription.StylePriority.UseTextAlignment = false;
            this.lblDescription.Text = GDN.O(8266);
            this.lblDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(GDN.O(14305), null, GDN.O(14613))});
            this.lblTotal.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblTotal.LocationFloat = new DevExpress.Utils.PointFloat(683.9999F, 0F);
            this.lblTotal.Name = GDN.O(8354);
            this.lblTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotal.SizeF = new System.Drawing.SizeF(99.99994F, 23F);
            this.lblTotal.StylePriority.UseFont = false;
            this.lblTotal.StylePriority.UseTextAlignment = false;
            totalSummary.FormatString = GDN.O(14596);
            totalSummary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.lblTotal.Summary = totalSummary;
            this.lblTotal.Text = GDN.O(8354);
            this.lblTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTotal.TextFormatString = GDN.O(14596);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTitle});
            this.ReportHeader.HeightF = 66.66666F;
            this.ReportHeader.Name = GDN.O(14626);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 20.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.lblTitle.Name = GDN.O(14651);
            this.lblTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTitle.SizeF = new System.Drawing.SizeF(239.5833F, 38.625F);
            this.lblTitle.StylePriority.UseFont = false;
            this.lblTitle.Text = GDN.O(13828);
            // 
            // lblCountHeader
            // 
            this.lblCountHeader.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblCountHeader.LocationFloat = new DevExpress.Utils.PointFloat(604.4166F, 7.290014F);
            this.lblCountHeader.Name = GDN.O(14672);
            this.lblCountHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCountHeader.SizeF = new System.Drawing.SizeF(68.75F, 23F);
            this.lblCountHeader.StylePriority.UseFont = false;
            this.lblCountHeader.StylePriority.UseTextAlignment = false;
            this.lblCountHeader.Text = GDN.O(14689);
            this.lblCountHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblCount
            // 
            this.lblCount.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(GDN.O(14305), null, GDN.O(14442))});
            this.lblCount.Font = new DevExpress.Drawing.DXFont(GDN.O(7319), 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty(GDN.O(7330), ((byte)(0)))});
            this.lblCount.LocationFloat = new DevExpress.Utils.PointFloat(604.4166F, 0F);
            this.lblCount.Name = GDN.O(7351);
            this.lblCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCount.SizeF = new System.Drawing.SizeF(68.74994F, 23F);
            this.lblCount.StylePriority.UseFont = false;
            this.lblCount.StylePriority.UseTextAlignment = false;
            countSummary.FormatString = GDN.O(14700);
            countSummary.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
            countSummary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.lblCount.Summary = countSummary;
            this.lblCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblCount.TextFormatString = GDN.O(14596);
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(XGSLab.Classes.ItemsList.ItemListNew);
            // 
            // JZ
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.GroupHeaderTitle,
            this.GroupHeaderColumns,
            this.GroupHeaderDescription,
            this.GroupHeaderItem,
            this.ReportHeader});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.bindingSource});
            this.DataSource = this.bindingSource;
            this.Margins = new DevExpress.Drawing.DXMargins(34F, 22F, 122.9166F, 85.99497F);
            this.Version = GDN.O(14711);
            watermark.Id = GDN.O(14720);
            this.Watermarks.AddRange(new DevExpress.XtraPrinting.Drawing.Watermark[] {
            watermark});
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
