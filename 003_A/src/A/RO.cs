/*
 * Fills a report page with a project's general information: localized section headings, the
 * project code, name, description and creation date, and the customer, designer and site contact
 * fields. InitializeComponent lays out caption labels in a left column and value labels in a right
 * column of the detail band, each with designer placeholder text. O then overwrites those texts at
 * run time. O calls base.O before anything else, because the application object read through
 * Global depends on it. Labels that also get a Bookmark become entries in the report's document
 * map.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using XGSLabData;

namespace A
{
    /// <summary>
    /// A report page built on QZ, laid out in tenths of a millimetre at 254 dpi on a 2159 by 2794
    /// page, which is 215.9 by 279.4 mm.
    /// </summary>
    public class RO : QZ
    {
        /// <summary>
        /// Disposed by Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        /// <summary>
        /// Every label is a child of the detail band. Captions sit at x 99.0 and values at x 385.8,
        /// and most rows are about 58.42 units (5.842 mm) apart.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel224;
        private DevExpress.XtraReports.UI.XRLabel xrLabel216;
        private DevExpress.XtraReports.UI.XRLabel xrLabel220;
        private DevExpress.XtraReports.UI.XRLabel xrLabel218;
        private DevExpress.XtraReports.UI.XRLabel xrLabel222;
        private DevExpress.XtraReports.UI.XRLabel xrLabel214;
        private DevExpress.XtraReports.UI.XRLabel xrLabel203;
        private DevExpress.XtraReports.UI.XRLabel xrLabel197;
        private DevExpress.XtraReports.UI.XRLabel xrLabel200;
        private DevExpress.XtraReports.UI.XRLabel xrLabel183;
        private DevExpress.XtraReports.UI.XRLabel xrLabel182;
        private DevExpress.XtraReports.UI.XRLabel xrLabel205;
        private DevExpress.XtraReports.UI.XRLabel xrLabel207;
        private DevExpress.XtraReports.UI.XRLabel xrLabel195;
        private DevExpress.XtraReports.UI.XRLabel xrLabel209;
        private DevExpress.XtraReports.UI.XRLabel xrLabel212;
        private DevExpress.XtraReports.UI.XRLabel xrLabel213;
        private DevExpress.XtraReports.UI.XRLabel xrLabel204;
        private DevExpress.XtraReports.UI.XRLabel xrLabel206;
        private DevExpress.XtraReports.UI.XRLabel xrLabel219;
        private DevExpress.XtraReports.UI.XRLabel xrLabel208;
        private DevExpress.XtraReports.UI.XRLabel xrLabel221;
        private DevExpress.XtraReports.UI.XRLabel xrLabel217;
        private DevExpress.XtraReports.UI.XRLabel xrLabel215;
        private DevExpress.XtraReports.UI.XRLabel xrLabel202;
        private DevExpress.XtraReports.UI.XRLabel xrLabel181;
        private DevExpress.XtraReports.UI.XRLabel xrLabel177;
        private DevExpress.XtraReports.UI.XRLabel xrLabel179;
        private DevExpress.XtraReports.UI.XRLabel xrLabel178;
        private DevExpress.XtraReports.UI.XRLabel xrLabel186;
        private DevExpress.XtraReports.UI.XRLabel xrLabel176;
        private DevExpress.XtraReports.UI.XRLabel xrLabel194;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel211;

        /// <summary>
        /// Builds the layout only; the labels show placeholders until O fills them.
        /// </summary>
        public RO() => InitializeComponent();

        /// <summary>
        /// Passes the application to QZ, then builds the same layout as the parameterless
        /// constructor.
        /// </summary>
        public RO(IApplication net) : base(net) => InitializeComponent();

        /// <summary>
        /// The application object under the name this page's code uses: QZ's yt, which base.O sets
        /// from its argument before the page reads it.
        /// </summary>
        private MainApplication Global => yt;

        /// <summary>The detail band under the name this page's designer uses (QZ's Detail).</summary>
        private DetailBand detail => Detail;

        /// <summary>The page header band this page's designer sets up (hidden) and adds to its bands.</summary>
        private PageHeaderBand pageHeader = new PageHeaderBand();

        /// <summary>The project helpers under the name this page's code uses: the project's folder (Project.ProjectFolder).</summary>
        private static class Globals
        {
            /// <summary>
            /// Creates a new ProjectFolder from the project's folder path on each call, so nothing
            /// is cached between calls.
            /// </summary>
            public static XGSLabData.db.ProjectFolder XGSLabProjectFolder(MainApplication app) => new XGSLabData.db.ProjectFolder(app.Project.ProjectFolder);
        }

        /// <summary>
        /// base.O runs first, and everything below reads Global, which this class never
        /// sets itself.
        /// </summary>
        public override void O(object o)
        {
            // This must stay first, since every Global read below depends on what base.O sets.
            base.O(o);
            // Any exception ends the fill early. Labels already filled keep their new text, and
            // the rest keep their designer placeholders.
            try
            {
                // Hides the top margin band at run time, even though the designer gives it a
                // 312-unit height that matches the page's top margin.
                topMarginBand1.Visible = false;
                // If this returns null, the first member access below throws and the catch logs
                // it.
                XGSLabData.db.ProjectInfo projectinfo= YB.GetProjectInfo(Global);
                XGSLabData.db.ProjectFolder projectfolder = Globals.XGSLabProjectFolder(Global);
               // Module is cast to the enum so that its member name can be shown. A value with no
               // matching member prints as its digits instead.
               XGSLabGlobals.Enums.XGSLabModule activemodule = (XGSLabGlobals.Enums.XGSLabModule)projectinfo.Module;
                xrLabel186.Text = Global.language.Dictionary("General_Information");
                // The bookmark uses the same localized text as the heading, so the document map
                // follows the current language.
                xrLabel186.Bookmark = Global.language.Dictionary("General_Information");
                xrLabel39.Text = Global.language.Dictionary("General_Information");
                xrLabel13.Text = activemodule.ToString();
                xrLabel211.Text = Global.language.Dictionary("General_Labs");
                // In the designer, xrLabel194 and xrLabel176 name this label as their
                // BookmarkParent, so the customer and site entries nest under it in the document
                // map.
                xrLabel211.Bookmark = Global.language.Dictionary("General_Labs");
                xrLabel194.Text = Global.language.Dictionary("General_Customer");
                xrLabel194.Bookmark = Global.language.Dictionary("General_Customer");


                xrLabel214.Text = projectinfo.Code;
                xrLabel222.Text = Global.language.Dictionary("General_ProjectCode");
                xrLabel216.Text = projectinfo.Name;
                xrLabel224.Text = Global.language.Dictionary("General_ProjectName");
                xrLabel220.Text = projectinfo.Description;
                xrLabel218.Text = Global.language.Dictionary("General_ProjectDescription");
                xrLabel203.Text = projectinfo.CreationDate.ToString(); 
                xrLabel197.Text = Global.language.Dictionary("General_ProjectCreationDate"); ;
                xrLabel200.Text = Global.language.Dictionary("General_ProjectDescription"); ;
                xrLabel205.Text = projectinfo.CusCompany;
                xrLabel207.Text = Global.language.Dictionary("General_Company");
                xrLabel209.Text = projectinfo.CusAddress;
                xrLabel195.Text = Global.language.Dictionary("General_Address");
                xrLabel212.Text = projectinfo.CusCity;
                xrLabel213.Text = projectinfo.CusState;
                xrLabel215.Text = Global.language.Dictionary("General_City");
                xrLabel217.Text = projectinfo.DesCompany;
                xrLabel221.Text = Global.language.Dictionary("General_Company");
                xrLabel219.Text = projectinfo.DesAddress;
                xrLabel208.Text = Global.language.Dictionary("General_Address");
                xrLabel206.Text = projectinfo.DesCity;
                xrLabel204.Text = projectinfo.DesState;
                xrLabel202.Text = Global.language.Dictionary("General_Designer");
                xrLabel177.Text = projectinfo.SiteAddress;
                xrLabel181.Text = Global.language.Dictionary("General_Address"); ;
                xrLabel179.Text = projectinfo.SiteCity;
                xrLabel178.Text = projectinfo.SiteState;
                xrLabel176.Text = Global.language.Dictionary("General_Site");
                // The site heading is a bookmark like the customer heading, and both are children
                // of the labs heading.
                xrLabel176.Bookmark = Global.language.Dictionary("General_Site");
             
              
                xrLabel182.Text = Global.language.Dictionary("General_City");
            }
            catch(Exception eX)
            {
                // The error is only logged, with a fixed prefix and the exception message. O then
                // returns normally, so the caller is not told that the fill stopped partway.
                VL.RN("Reporteador / ERROR: " + eX.Message);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose(true), not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This always runs, so the report's own bands and controls are released whether or not
            // components was set.
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xrLabel224 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel216 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel220 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel218 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel222 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel214 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel203 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel197 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel200 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel183 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel182 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel205 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel207 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel195 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel209 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel212 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel213 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel204 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel206 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel219 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel208 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel221 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel217 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel215 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel202 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel181 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel177 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel179 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel178 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel186 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel176 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel211 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel194 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Dpi = 254F;
            this.pageHeader.HeightF = 131.1275F;
            this.pageHeader.Visible = false;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel211,
            this.xrLabel194,
            this.xrLabel39,
            this.xrLabel13,
            this.xrLabel176,
            this.xrLabel186,
            this.xrLabel224,
            this.xrLabel216,
            this.xrLabel220,
            this.xrLabel218,
            this.xrLabel222,
            this.xrLabel214,
            this.xrLabel203,
            this.xrLabel197,
            this.xrLabel200,
            this.xrLabel183,
            this.xrLabel182,
            this.xrLabel205,
            this.xrLabel207,
            this.xrLabel195,
            this.xrLabel209,
            this.xrLabel212,
            this.xrLabel213,
            this.xrLabel204,
            this.xrLabel206,
            this.xrLabel219,
            this.xrLabel208,
            this.xrLabel221,
            this.xrLabel217,
            this.xrLabel215,
            this.xrLabel202,
            this.xrLabel181,
            this.xrLabel177,
            this.xrLabel179,
            this.xrLabel178});
            this.detail.Dpi = 254F;
            this.detail.HeightF = 1690.604F;
            // 
            // zh (QZ's bottom margin)
            // 
            this.zh.Dpi = 254F;
            this.zh.Visible = false;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.Dpi = 254F;
            this.topMarginBand1.HeightF = 312F;
            this.topMarginBand1.StylePriority.UseBackColor = false;
            this.topMarginBand1.StylePriority.UseBorderColor = false;
            // 
            // xrLabel224
            // 
            this.xrLabel224.Dpi = 254F;
            this.xrLabel224.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel224.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 419.8408F);
            this.xrLabel224.Name = "xrLabel224";
            this.xrLabel224.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel224.SizeF = new System.Drawing.SizeF(254F, 58.41998F);
            this.xrLabel224.StylePriority.UseFont = false;
            this.xrLabel224.Text = "";
            // 
            // xrLabel216
            // 
            this.xrLabel216.Dpi = 254F;
            this.xrLabel216.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel216.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 419.8408F);
            this.xrLabel216.Name = "xrLabel216";
            this.xrLabel216.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel216.SizeF = new System.Drawing.SizeF(828.1459F, 58.41998F);
            this.xrLabel216.StylePriority.UseFont = false;
            this.xrLabel216.Text = "X3.0.4";
            // 
            // xrLabel220
            // 
            this.xrLabel220.Dpi = 254F;
            this.xrLabel220.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel220.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 478.2605F);
            this.xrLabel220.Name = "xrLabel220";
            this.xrLabel220.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel220.SizeF = new System.Drawing.SizeF(1563.688F, 113.9827F);
            this.xrLabel220.StylePriority.UseFont = false;
            this.xrLabel220.Text = "X0.4";
            // 
            // xrLabel218
            // 
            this.xrLabel218.Dpi = 254F;
            this.xrLabel218.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel218.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 478.2605F);
            this.xrLabel218.Name = "xrLabel218";
            this.xrLabel218.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel218.SizeF = new System.Drawing.SizeF(254F, 58.42001F);
            this.xrLabel218.StylePriority.UseFont = false;
            this.xrLabel218.Text = "X0.6";
            // 
            // xrLabel222
            // 
            this.xrLabel222.Dpi = 254F;
            this.xrLabel222.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel222.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 592.2432F);
            this.xrLabel222.Name = "xrLabel222";
            this.xrLabel222.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel222.SizeF = new System.Drawing.SizeF(254F, 58.42001F);
            this.xrLabel222.StylePriority.UseFont = false;
            this.xrLabel222.Text = "X0.2";
            // 
            // xrLabel214
            // 
            this.xrLabel214.Dpi = 254F;
            this.xrLabel214.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel214.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 592.2432F);
            this.xrLabel214.Name = "xrLabel214";
            this.xrLabel214.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel214.SizeF = new System.Drawing.SizeF(828.1459F, 58.42001F);
            this.xrLabel214.StylePriority.UseFont = false;
            this.xrLabel214.Text = "X2.0.4";
            // 
            // xrLabel203
            // 
            this.xrLabel203.Dpi = 254F;
            this.xrLabel203.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel203.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 650.6636F);
            this.xrLabel203.Name = "xrLabel203";
            this.xrLabel203.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel203.SizeF = new System.Drawing.SizeF(828.1459F, 58.41998F);
            this.xrLabel203.StylePriority.UseFont = false;
            this.xrLabel203.Text = "X0.2";
            // 
            // xrLabel197
            // 
            this.xrLabel197.Dpi = 254F;
            this.xrLabel197.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel197.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 650.6636F);
            this.xrLabel197.Name = "xrLabel197";
            this.xrLabel197.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel197.SizeF = new System.Drawing.SizeF(254F, 58.41998F);
            this.xrLabel197.StylePriority.UseFont = false;
            this.xrLabel197.Text = "X0.3";
            // 
            // xrLabel200
            // 
            this.xrLabel200.Dpi = 254F;
            this.xrLabel200.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel200.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 726.5461F);
            this.xrLabel200.Name = "xrLabel200";
            this.xrLabel200.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel200.SizeF = new System.Drawing.SizeF(254F, 60.48346F);
            this.xrLabel200.StylePriority.UseFont = false;
            this.xrLabel200.Text = "PR13428";
            // 
            // xrLabel183
            // 
            this.xrLabel183.Dpi = 254F;
            this.xrLabel183.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel183.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 1629.729F);
            this.xrLabel183.Name = "xrLabel183";
            this.xrLabel183.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel183.SizeF = new System.Drawing.SizeF(828.1459F, 58.41992F);
            this.xrLabel183.StylePriority.UseFont = false;
            this.xrLabel183.Text = "";
            // 
            // xrLabel182
            // 
            this.xrLabel182.Dpi = 254F;
            this.xrLabel182.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel182.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 1629.729F);
            this.xrLabel182.Name = "xrLabel182";
            this.xrLabel182.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel182.SizeF = new System.Drawing.SizeF(254F, 58.41992F);
            this.xrLabel182.StylePriority.UseFont = false;
            this.xrLabel182.Text = "X0.7";
            // 
            // xrLabel205
            // 
            this.xrLabel205.Dpi = 254F;
            this.xrLabel205.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel205.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 787.0295F);
            this.xrLabel205.Name = "xrLabel205";
            this.xrLabel205.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel205.SizeF = new System.Drawing.SizeF(828.1459F, 58.42004F);
            this.xrLabel205.StylePriority.UseFont = false;
            this.xrLabel205.Text = "X0.5";
            // 
            // xrLabel207
            // 
            this.xrLabel207.Dpi = 254F;
            this.xrLabel207.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel207.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 787.0295F);
            this.xrLabel207.Name = "xrLabel207";
            this.xrLabel207.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel207.SizeF = new System.Drawing.SizeF(254F, 58.42004F);
            this.xrLabel207.StylePriority.UseFont = false;
            this.xrLabel207.Text = "X0.3";
            // 
            // xrLabel195
            // 
            this.xrLabel195.Dpi = 254F;
            this.xrLabel195.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel195.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 845.4496F);
            this.xrLabel195.Name = "xrLabel195";
            this.xrLabel195.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel195.SizeF = new System.Drawing.SizeF(254F, 58.41998F);
            this.xrLabel195.StylePriority.UseFont = false;
            this.xrLabel195.Text = "X0.1";
            // 
            // xrLabel209
            // 
            this.xrLabel209.Dpi = 254F;
            this.xrLabel209.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel209.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 845.4496F);
            this.xrLabel209.Name = "xrLabel209";
            this.xrLabel209.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel209.SizeF = new System.Drawing.SizeF(828.1459F, 58.41998F);
            this.xrLabel209.StylePriority.UseFont = false;
            this.xrLabel209.Text = "X0.1";
            // 
            // xrLabel212
            // 
            this.xrLabel212.Dpi = 254F;
            this.xrLabel212.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel212.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 903.8699F);
            this.xrLabel212.Name = "xrLabel212";
            this.xrLabel212.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel212.SizeF = new System.Drawing.SizeF(828.1459F, 58.41998F);
            this.xrLabel212.StylePriority.UseFont = false;
            this.xrLabel212.Text = "X2.0.3";
            // 
            // xrLabel213
            // 
            this.xrLabel213.Dpi = 254F;
            this.xrLabel213.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel213.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 962.2891F);
            this.xrLabel213.Name = "xrLabel213";
            this.xrLabel213.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel213.SizeF = new System.Drawing.SizeF(828.1459F, 58.42004F);
            this.xrLabel213.StylePriority.UseFont = false;
            this.xrLabel213.Text = "X2.0.2";
            // 
            // xrLabel204
            // 
            this.xrLabel204.Dpi = 254F;
            this.xrLabel204.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel204.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 1259.443F);
            this.xrLabel204.Name = "xrLabel204";
            this.xrLabel204.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel204.SizeF = new System.Drawing.SizeF(828.1459F, 58.41992F);
            this.xrLabel204.StylePriority.UseFont = false;
            this.xrLabel204.Text = "X0.6";
            // 
            // xrLabel206
            // 
            this.xrLabel206.Dpi = 254F;
            this.xrLabel206.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel206.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 1201.022F);
            this.xrLabel206.Name = "xrLabel206";
            this.xrLabel206.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel206.SizeF = new System.Drawing.SizeF(828.1459F, 58.42004F);
            this.xrLabel206.StylePriority.UseFont = false;
            this.xrLabel206.Text = "X0.4";
            // 
            // xrLabel219
            // 
            this.xrLabel219.Dpi = 254F;
            this.xrLabel219.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel219.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 1142.604F);
            this.xrLabel219.Name = "xrLabel219";
            this.xrLabel219.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel219.SizeF = new System.Drawing.SizeF(828.1459F, 58.42004F);
            this.xrLabel219.StylePriority.UseFont = false;
            this.xrLabel219.Text = "X0.5";
            // 
            // xrLabel208
            // 
            this.xrLabel208.Dpi = 254F;
            this.xrLabel208.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel208.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 1142.604F);
            this.xrLabel208.Name = "xrLabel208";
            this.xrLabel208.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel208.SizeF = new System.Drawing.SizeF(254F, 58.42004F);
            this.xrLabel208.StylePriority.UseFont = false;
            this.xrLabel208.Text = "X0.2";
            // 
            // xrLabel221
            // 
            this.xrLabel221.Dpi = 254F;
            this.xrLabel221.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel221.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 1084.182F);
            this.xrLabel221.Name = "xrLabel221";
            this.xrLabel221.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel221.SizeF = new System.Drawing.SizeF(254F, 58.41992F);
            this.xrLabel221.StylePriority.UseFont = false;
            this.xrLabel221.Text = "X0.3";
            // 
            // xrLabel217
            // 
            this.xrLabel217.Dpi = 254F;
            this.xrLabel217.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel217.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 1084.182F);
            this.xrLabel217.Name = "xrLabel217";
            this.xrLabel217.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel217.SizeF = new System.Drawing.SizeF(828.1459F, 58.41992F);
            this.xrLabel217.StylePriority.UseFont = false;
            this.xrLabel217.Text = "X0.7";
            // 
            // xrLabel215
            // 
            this.xrLabel215.Dpi = 254F;
            this.xrLabel215.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel215.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 1023.699F);
            this.xrLabel215.Name = "xrLabel215";
            this.xrLabel215.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel215.SizeF = new System.Drawing.SizeF(254F, 58.41998F);
            this.xrLabel215.StylePriority.UseFont = false;
            this.xrLabel215.Text = "X2.0.1";
            // 
            // xrLabel202
            // 
            this.xrLabel202.Dpi = 254F;
            this.xrLabel202.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel202.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 1316.064F);
            this.xrLabel202.Name = "xrLabel202";
            this.xrLabel202.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel202.SizeF = new System.Drawing.SizeF(254F, 58.41992F);
            this.xrLabel202.StylePriority.UseFont = false;
            this.xrLabel202.Text = "X0.1";
            // 
            // xrLabel181
            // 
            this.xrLabel181.Dpi = 254F;
            this.xrLabel181.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel181.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 1377.949F);
            this.xrLabel181.Name = "xrLabel181";
            this.xrLabel181.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel181.SizeF = new System.Drawing.SizeF(254F, 58.42004F);
            this.xrLabel181.StylePriority.UseFont = false;
            this.xrLabel181.Text = "X0.6";
            // 
            // xrLabel177
            // 
            this.xrLabel177.Dpi = 254F;
            this.xrLabel177.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel177.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 1377.949F);
            this.xrLabel177.Name = "xrLabel177";
            this.xrLabel177.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel177.SizeF = new System.Drawing.SizeF(828.1459F, 58.42004F);
            this.xrLabel177.StylePriority.UseFont = false;
            this.xrLabel177.Text = "X0.3";
            // 
            // xrLabel179
            // 
            this.xrLabel179.Dpi = 254F;
            this.xrLabel179.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel179.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 1436.37F);
            this.xrLabel179.Name = "xrLabel179";
            this.xrLabel179.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel179.SizeF = new System.Drawing.SizeF(828.1459F, 58.42004F);
            this.xrLabel179.StylePriority.UseFont = false;
            this.xrLabel179.Text = "X0.5";
            // 
            // xrLabel178
            // 
            this.xrLabel178.Dpi = 254F;
            this.xrLabel178.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel178.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 1494.791F);
            this.xrLabel178.Name = "xrLabel178";
            this.xrLabel178.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel178.SizeF = new System.Drawing.SizeF(828.1459F, 58.41992F);
            this.xrLabel178.StylePriority.UseFont = false;
            this.xrLabel178.Text = "X0.4";
            // 
            // xrLabel186
            // 
            this.xrLabel186.Bookmark = "X0.0";
            this.xrLabel186.Dpi = 254F;
            this.xrLabel186.Font = new DevExpress.Drawing.DXFont("Arial", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel186.ForeColor = System.Drawing.Color.Maroon;
            this.xrLabel186.LocationFloat = new DevExpress.Utils.PointFloat(25.39993F, 67.73335F);
            this.xrLabel186.Name = "xrLabel186";
            this.xrLabel186.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel186.SizeF = new System.Drawing.SizeF(548.7461F, 61.06588F);
            this.xrLabel186.StylePriority.UseFont = false;
            this.xrLabel186.StylePriority.UseForeColor = false;
            this.xrLabel186.Text = "X0.0";
            // 
            // xrLabel176
            // 
            this.xrLabel176.Bookmark = "X0.0";
            this.xrLabel176.BookmarkParent = this.xrLabel211;
            this.xrLabel176.Dpi = 254F;
            this.xrLabel176.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel176.ForeColor = System.Drawing.Color.Black;
            this.xrLabel176.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 1571.307F);
            this.xrLabel176.Name = "xrLabel176";
            this.xrLabel176.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel176.SizeF = new System.Drawing.SizeF(560.9166F, 58.42004F);
            this.xrLabel176.StylePriority.UseFont = false;
            this.xrLabel176.StylePriority.UseForeColor = false;
            this.xrLabel176.Text = "X0.0";
            // 
            // xrLabel211
            // 
            this.xrLabel211.Bookmark = "X0.0";
            this.xrLabel211.Dpi = 254F;
            this.xrLabel211.Font = new DevExpress.Drawing.DXFont("Arial", 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel211.ForeColor = System.Drawing.Color.Maroon;
            this.xrLabel211.LocationFloat = new DevExpress.Utils.PointFloat(25.39993F, 265.5416F);
            this.xrLabel211.Name = "xrLabel211";
            this.xrLabel211.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel211.SizeF = new System.Drawing.SizeF(548.7461F, 61.06588F);
            this.xrLabel211.StylePriority.UseFont = false;
            this.xrLabel211.StylePriority.UseForeColor = false;
            this.xrLabel211.Text = "X0.0";
            // 
            // xrLabel39
            // 
            this.xrLabel39.Dpi = 254F;
            this.xrLabel39.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 157.4799F);
            this.xrLabel39.Name = "xrLabel39";
            this.xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel39.SizeF = new System.Drawing.SizeF(254F, 58.42001F);
            this.xrLabel39.StylePriority.UseFont = false;
            this.xrLabel39.Text = "X0.1";
            // 
            // xrLabel13
            // 
            this.xrLabel13.Dpi = 254F;
            this.xrLabel13.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(385.8156F, 157.4799F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel13.SizeF = new System.Drawing.SizeF(828.1459F, 58.42001F);
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.Text = "Design Requirements (DRQ)";
            // 
            // xrLabel194
            // 
            this.xrLabel194.Bookmark = "X0.0";
            this.xrLabel194.BookmarkParent = this.xrLabel211;
            this.xrLabel194.Dpi = 254F;
            this.xrLabel194.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel194.ForeColor = System.Drawing.Color.Black;
            this.xrLabel194.LocationFloat = new DevExpress.Utils.PointFloat(99.00687F, 361.4208F);
            this.xrLabel194.Name = "xrLabel194";
            this.xrLabel194.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel194.SizeF = new System.Drawing.SizeF(560.9166F, 58.42001F);
            this.xrLabel194.StylePriority.UseFont = false;
            this.xrLabel194.StylePriority.UseForeColor = false;
            this.xrLabel194.Text = "X0.0";
            // 
            // RO
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.detail,
            this.topMarginBand1,
            this.zh,
            this.pageHeader});
            this.Dpi = 254F;
            this.Margins = new DevExpress.Drawing.DXMargins(112F, 56F, 312F, 40F);
            this.PageHeight = 2794;
            this.PageWidth = 2159;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 25F;
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
