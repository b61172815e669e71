/*
 * Builds a DevExpress report page of calculation results whose layout depends on the standard
 * chosen in the project. O(object) runs the base setup, reads the selection through YB.krz, shows
 * either the IEC-style panel (IEC, DIN, ABNT) or the IEEE-style panel (ANSI, JIS), and then calls
 * NN to fill the labels from the project's CSResults rows. The labels outside the panels are
 * shared by both layouts and take values from the EC_ or EE_ columns depending on which panel is
 * visible. InitializeComponent only builds the layout and runs from both constructors.
 */
using A;
namespace XGSLab;

using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using XGSLabGlobals.Enums;



public class DO : QZ {
    IContainer
        components = null;

    XRLabel titleLabel;
    XRPanel iecPanel;
    XRLabel iecKCaptionLabel;
    XRLabel iecKLabel;
    XRLabel faultCurrentCaptionLabel;
    XRLabel faultCurrentLabel;
    XRLabel faultTimeCaptionLabel;
    XRLabel faultTimeLabel;
    XRLabel clearingTimeLabel;
    XRLabel clearingTimeCaptionLabel;
    XRLabel shortCircuitCurrentLabel;
    XRLabel shortCircuitCurrentCaptionLabel;
    XRLabel kCaptionLabel;
    XRLabel kLabel;
    XRLabel materialCaptionLabel;
    XRLabel materialLabel;
    XRLabel iecBetaCaptionLabel;
    XRLabel iecBetaLabel;
    XRLabel iecFinalTemperatureLabel;
    XRLabel iecInitialTemperatureLabel;
    XRLabel iecInitialTemperatureCaptionLabel;
    XRLabel iecFinalTemperatureCaptionLabel;
    XRPanel ieeePanel;
    XRLabel ieeeTaLabel;
    XRLabel ieeeRrLabel;
    XRLabel ieeeRrCaptionLabel;
    XRLabel ieeeTaCaptionLabel;
    XRLabel ieeeArCaptionLabel;
    XRLabel ieeeArLabel;
    XRLabel ieeeTcapLabel;
    XRLabel ieeeTcapCaptionLabel;
    XRLabel ieeeTmCaptionLabel;
    XRLabel ieeeTmLabel;
    XRLabel ieeeK0CaptionLabel;
    XRLabel ieeeK0Label;
    XRLabel ieeeAreaCaptionLabel;
    XRLabel ieeeAreaLabel;
    XRLabel iecAreaCaptionLabel;
    XRLabel iecAreaLabel;
    XRLabel standardLabel;
    XRLabel standardCaptionLabel;
    XRLabel detailsLabel;


    public DO() =>
        InitializeComponent();


    public DO(IApplication O) : base(O) =>
        InitializeComponent();


    /// <summary>
    /// Panel visibility must be set before NN runs, because NN picks its branch by reading
    /// iecPanel.Visible.
    /// </summary>
    public override void O(object O) {
        base.O(O);

        zj.Visible = false;

        var selection = YB.krz(yt);

        // ABNT_NBR_5410 and ABNT_IEC match neither flag, so both panels are hidden for them. NN
        // then takes the EE_ branch, because iecPanel is not visible.
        var	isIec = (Standard) selection.CS == Standard.IEC  ||  (Standard) selection.CS == Standard.DIN  ||  (Standard) selection.CS == Standard.ABNT;
        var	isIeee = (Standard) selection.CS == Standard.ANSI  ||  (Standard) selection.CS == Standard.JIS;

        iecPanel.Visible = isIec;
        ieeePanel.Visible = isIeee;

        // When the IEC panel is hidden, the IEEE panel moves from its designed spot (458.24,
        // 216.64) to the IEC panel's spot (9.6, 269) so it sits in the same place on the page.
        if (!isIec)
            ieeePanel.LocationF = iecPanel.LocationF;

        NN();

        titleLabel.Text = yt.O.O(GDN.O(12272));
        titleLabel.Bookmark = yt.O.O(GDN.O(12272));


        // The chained assignment gives the Text and the Bookmark the same localized string.
        detailsLabel.Text = 
        detailsLabel.Bookmark = yt.O.O(GDN.O(10065));

        standardCaptionLabel.Text = yt.O.O(GDN.O(7183));

        // Any standard not listed here keeps the "-" set in InitializeComponent.
        switch ((Standard) selection.CS) {
            default:
                break;

            case Standard.IEC:
                standardLabel.Text = HFX.MJ;
                break;

            case Standard.ANSI:
                standardLabel.Text = HFX.TJ;
                break;

            case Standard.DIN:
                standardLabel.Text = HFX.AL;
                break;

            case Standard.JIS:
                standardLabel.Text = HFX.NL;
                break;

            case Standard.ABNT_NBR_5410:
                standardLabel.Text = HFX.XL;
                break;

            case Standard.ABNT_IEC:
                standardLabel.Text = HFX.FL;
                break;

            case Standard.ABNT:
                standardLabel.Text = HFX.DJ;
                break;
        }
    }


    /// <summary>
    /// Every row of CSResults writes into the same labels, so the last row's values are the ones
    /// shown. With no rows, every value label keeps its "-".
    /// </summary>
    public void NN() {
        var	panel = iecPanel.Visible
                    ? iecPanel
                    : ieeePanel;

        foreach (var result in yt.Project.ctx.CSResults.ToList()) {
            if (panel == iecPanel) {
                // N4 gives four decimals with group separators in the current culture; for
                // example, 1234.5 shows as "1,234.5000" under en-US.
                faultCurrentLabel.Text = string.Format("{0:N4}", result.EC_Ie);
                faultTimeLabel.Text = string.Format("{0:N4}", result.EC_tf);
                shortCircuitCurrentLabel.Text = string.Format("{0:N4}", result.EC_Ik2);
                clearingTimeLabel.Text = string.Format("{0:N4}", result.EC_tc);
                kLabel.Text = string.Format("{0:N4}", result.EC_k);

                // SingleOrDefault throws if more than one library row has this ID. With no match
                // it returns null, and the label stays empty.
                var	material = yt.Project.ctx.LibConstantsEN.SingleOrDefault(row => row.ID == result.EC_Material);
                // The label is cleared first so that a previous row's material cannot remain when
                // this row has no match.
                materialLabel.Text = "";
                if (material != null)
                    materialLabel.Text = material.Description;

                iecKLabel.Text = string.Format("{0:N4}", result.EC_kk);
                iecBetaLabel.Text = string.Format("{0:N4}", result.EC_b);
                iecInitialTemperatureLabel.Text = string.Format("{0:N4}", result.EC_tei);
                iecFinalTemperatureLabel.Text = string.Format("{0:N4}", result.EC_tef);
                iecAreaLabel.Text = string.Format("{0:N4}", result.EC_A);
            }

            else {
                faultCurrentLabel.Text = string.Format("{0:N4}", result.EE_Ie);
                faultTimeLabel.Text = string.Format("{0:N4}", result.EE_tf);
                shortCircuitCurrentLabel.Text = string.Format("{0:N4}", result.EE_Ik2);
                clearingTimeLabel.Text = string.Format("{0:N4}", result.EE_tc);
                kLabel.Text = string.Format("{0:N4}", result.EE_k);

                // This lookup works like the IEC branch but reads the IEEE constants table and the
                // EE_Material column.
                var	material = yt.Project.ctx.LibConstantsIEEE.SingleOrDefault(row => row.ID == result.EE_Material);
                materialLabel.Text = "";
                if (material != null)
                    materialLabel.Text = material.Description;

                ieeeTcapLabel.Text = string.Format("{0:N4}", result.EE_tcap);
                ieeeArLabel.Text = string.Format("{0:N4}", result.EE_ar);
                ieeeRrLabel.Text = string.Format("{0:N4}", result.EE_rr);
                ieeeTaLabel.Text = string.Format("{0:N4}", result.EE_ta);
                ieeeTmLabel.Text = string.Format("{0:N4}", result.EE_tm);
                ieeeK0Label.Text = string.Format("{0:N4}", result.EE_k0);
                ieeeAreaLabel.Text = string.Format("{0:N4}", result.EE_A);
            }
        }
    }


    /// <summary>
    /// The components container is disposed only on an explicit dispose. The base class then
    /// releases the report itself.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing)
            if (components != null)
                components.Dispose();

        base.Dispose(disposing);
    }


    /// <summary>
    /// Panel children are positioned relative to their panel, and the zg band holds all remaining
    /// controls. The zh and zi bands are hidden. All settings are applied between BeginInit and
    /// EndInit.
    /// </summary>
    private void InitializeComponent() {
        this.titleLabel = new XRLabel();
        this.iecPanel = new XRPanel();
        this.iecAreaCaptionLabel = new XRLabel();
        this.iecAreaLabel = new XRLabel();
        this.iecFinalTemperatureLabel = new XRLabel();
        this.iecInitialTemperatureLabel = new XRLabel();
        this.iecInitialTemperatureCaptionLabel = new XRLabel();
        this.iecFinalTemperatureCaptionLabel = new XRLabel();
        this.iecBetaCaptionLabel = new XRLabel();
        this.iecBetaLabel = new XRLabel();
        this.iecKLabel = new XRLabel();
        this.iecKCaptionLabel = new XRLabel();
        this.faultCurrentCaptionLabel = new XRLabel();
        this.faultCurrentLabel = new XRLabel();
        this.faultTimeCaptionLabel = new XRLabel();
        this.faultTimeLabel = new XRLabel();
        this.clearingTimeLabel = new XRLabel();
        this.clearingTimeCaptionLabel = new XRLabel();
        this.shortCircuitCurrentLabel = new XRLabel();
        this.shortCircuitCurrentCaptionLabel = new XRLabel();
        this.kCaptionLabel = new XRLabel();
        this.kLabel = new XRLabel();
        this.materialCaptionLabel = new XRLabel();
        this.materialLabel = new XRLabel();
        this.ieeePanel = new XRPanel();
        this.ieeeAreaCaptionLabel = new XRLabel();
        this.ieeeAreaLabel = new XRLabel();
        this.ieeeTmCaptionLabel = new XRLabel();
        this.ieeeTmLabel = new XRLabel();
        this.ieeeK0CaptionLabel = new XRLabel();
        this.ieeeK0Label = new XRLabel();
        this.ieeeTaLabel = new XRLabel();
        this.ieeeRrLabel = new XRLabel();
        this.ieeeRrCaptionLabel = new XRLabel();
        this.ieeeTaCaptionLabel = new XRLabel();
        this.ieeeArCaptionLabel = new XRLabel();
        this.ieeeArLabel = new XRLabel();
        this.ieeeTcapLabel = new XRLabel();
        this.ieeeTcapCaptionLabel = new XRLabel();
        this.standardLabel = new XRLabel();
        this.standardCaptionLabel = new XRLabel();
        this.detailsLabel = new XRLabel();
        ((ISupportInitialize) (this)).BeginInit();
        // 
        // zg
        // 
        this.zg.Controls.AddRange(new XRControl[] { this.standardLabel,
                                                    this.standardCaptionLabel,
                                                    this.detailsLabel,
                                                    this.ieeePanel,
                                                    this.kCaptionLabel,
                                                    this.kLabel,
                                                    this.materialCaptionLabel,
                                                    this.materialLabel,
                                                    this.clearingTimeLabel,
                                                    this.clearingTimeCaptionLabel,
                                                    this.shortCircuitCurrentLabel,
                                                    this.shortCircuitCurrentCaptionLabel,
                                                    this.faultCurrentCaptionLabel,
                                                    this.faultCurrentLabel,
                                                    this.faultTimeCaptionLabel,
                                                    this.faultTimeLabel,
                                                    this.iecPanel,
                                                    this.titleLabel });
        this.zg.HeightF = 479.5833F;
        // 
        // zh
        // 
        this.zh.Visible = false;
        // 
        // zi
        // 
        this.zi.Visible = false;
        // 
        // zj
        // 
        this.zj.StylePriority.UseBackColor = false;
        this.zj.StylePriority.UseBorderColor = false;
        // 
        // titleLabel
        // 
        this.titleLabel.Bookmark = "Projeto";
        this.titleLabel.Dpi = 96F;
        this.titleLabel.Font = new DXFont("Bahnschrift", 14.25F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.titleLabel.ForeColor = Color.Maroon;
        this.titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 26.60001F);
        this.titleLabel.Name = "BN";
        this.titleLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.titleLabel.SizeF = new SizeF(617.4001F, 23.08002F);
        this.titleLabel.StylePriority.UseFont = false;
        this.titleLabel.StylePriority.UseForeColor = false;
        this.titleLabel.Text = "Projeto";
        // 
        // iecPanel
        // 
        this.iecPanel.Controls.AddRange(new XRControl[] { this.iecAreaCaptionLabel,
                                                    this.iecAreaLabel,
                                                    this.iecFinalTemperatureLabel,
                                                    this.iecInitialTemperatureLabel,
                                                    this.iecInitialTemperatureCaptionLabel,
                                                    this.iecFinalTemperatureCaptionLabel,
                                                    this.iecBetaCaptionLabel,
                                                    this.iecBetaLabel,
                                                    this.iecKLabel,
                                                    this.iecKCaptionLabel });
        this.iecPanel.Dpi = 96F;
        this.iecPanel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 269F);
        this.iecPanel.Name = "vl";
        this.iecPanel.SizeF = new SizeF(279.4F, 129.5833F);
        // 
        // iecAreaCaptionLabel
        // 
        this.iecAreaCaptionLabel.Dpi = 96F;
        this.iecAreaCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecAreaCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 97.92001F);
        this.iecAreaCaptionLabel.Name = "VX";
        this.iecAreaCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecAreaCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.iecAreaCaptionLabel.StylePriority.UseFont = false;
        this.iecAreaCaptionLabel.Text = "Item";
        // 
        // iecAreaLabel
        // 
        this.iecAreaLabel.Dpi = 96F;
        this.iecAreaLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecAreaLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 97.92001F);
        this.iecAreaLabel.Name = "IX";
        this.iecAreaLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecAreaLabel.SizeF = new SizeF(134F, 22.08002F);
        this.iecAreaLabel.StylePriority.UseFont = false;
        this.iecAreaLabel.Text = "-";
        // 
        // iecFinalTemperatureLabel
        // 
        this.iecFinalTemperatureLabel.Dpi = 96F;
        this.iecFinalTemperatureLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecFinalTemperatureLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 75.84003F);
        this.iecFinalTemperatureLabel.Name = "ZN";
        this.iecFinalTemperatureLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecFinalTemperatureLabel.SizeF = new SizeF(134F, 22.08002F);
        this.iecFinalTemperatureLabel.StylePriority.UseFont = false;
        this.iecFinalTemperatureLabel.Text = "-";
        // 
        // iecInitialTemperatureLabel
        // 
        this.iecInitialTemperatureLabel.Dpi = 96F;
        this.iecInitialTemperatureLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecInitialTemperatureLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 53.76001F);
        this.iecInitialTemperatureLabel.Name = "WN";
        this.iecInitialTemperatureLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecInitialTemperatureLabel.SizeF = new SizeF(134F, 22.08002F);
        this.iecInitialTemperatureLabel.StylePriority.UseFont = false;
        this.iecInitialTemperatureLabel.Text = "-";
        // 
        // iecInitialTemperatureCaptionLabel
        // 
        this.iecInitialTemperatureCaptionLabel.Dpi = 96F;
        this.iecInitialTemperatureCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecInitialTemperatureCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 53.76001F);
        this.iecInitialTemperatureCaptionLabel.Name = "KN";
        this.iecInitialTemperatureCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecInitialTemperatureCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.iecInitialTemperatureCaptionLabel.StylePriority.UseFont = false;
        this.iecInitialTemperatureCaptionLabel.Text = "XL";
        // 
        // iecFinalTemperatureCaptionLabel
        // 
        this.iecFinalTemperatureCaptionLabel.Dpi = 96F;
        this.iecFinalTemperatureCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecFinalTemperatureCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 75.84003F);
        this.iecFinalTemperatureCaptionLabel.Name = "YN";
        this.iecFinalTemperatureCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecFinalTemperatureCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.iecFinalTemperatureCaptionLabel.StylePriority.UseFont = false;
        this.iecFinalTemperatureCaptionLabel.Text = "Fator XXX";
        // 
        // iecBetaCaptionLabel
        // 
        this.iecBetaCaptionLabel.Dpi = 96F;
        this.iecBetaCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecBetaCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 31.68006F);
        this.iecBetaCaptionLabel.Name = "GN";
        this.iecBetaCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecBetaCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.iecBetaCaptionLabel.StylePriority.UseFont = false;
        this.iecBetaCaptionLabel.Text = "Faktor XXX";
        // 
        // iecBetaLabel
        // 
        this.iecBetaLabel.Dpi = 96F;
        this.iecBetaLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecBetaLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 31.67999F);
        this.iecBetaLabel.Name = "ON";
        this.iecBetaLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecBetaLabel.SizeF = new SizeF(134F, 22.08002F);
        this.iecBetaLabel.StylePriority.UseFont = false;
        this.iecBetaLabel.Text = "-";
        // 
        // iecKLabel
        // 
        this.iecKLabel.Dpi = 96F;
        this.iecKLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecKLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 9.599976F);
        this.iecKLabel.Name = "vm";
        this.iecKLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecKLabel.SizeF = new SizeF(134F, 22.08002F);
        this.iecKLabel.StylePriority.UseFont = false;
        this.iecKLabel.Text = "-";
        // 
        // iecKCaptionLabel
        // 
        this.iecKCaptionLabel.Dpi = 96F;
        this.iecKCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.iecKCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 9.599976F);
        this.iecKCaptionLabel.Name = "AN";
        this.iecKCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.iecKCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.iecKCaptionLabel.StylePriority.UseFont = false;
        this.iecKCaptionLabel.Text = "Fator k1";
        // 
        // faultCurrentCaptionLabel
        // 
        this.faultCurrentCaptionLabel.Dpi = 96F;
        this.faultCurrentCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.faultCurrentCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.19995F, 125.92F);
        this.faultCurrentCaptionLabel.Name = "vn";
        this.faultCurrentCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.faultCurrentCaptionLabel.SizeF = new SizeF(96.00001F, 22.08F);
        this.faultCurrentCaptionLabel.StylePriority.UseFont = false;
        this.faultCurrentCaptionLabel.Text = "Ie [A]";
        // 
        // faultCurrentLabel
        // 
        this.faultCurrentLabel.Dpi = 96F;
        this.faultCurrentLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.faultCurrentLabel.LocationFloat = new DevExpress.Utils.PointFloat(131F, 125.92F);
        this.faultCurrentLabel.Name = "FN";
        this.faultCurrentLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.faultCurrentLabel.SizeF = new SizeF(134F, 22.08F);
        this.faultCurrentLabel.StylePriority.UseFont = false;
        this.faultCurrentLabel.Text = "-";
        // 
        // faultTimeCaptionLabel
        // 
        this.faultTimeCaptionLabel.Dpi = 96F;
        this.faultTimeCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.faultTimeCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.19995F, 148F);
        this.faultTimeCaptionLabel.Name = "JN";
        this.faultTimeCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.faultTimeCaptionLabel.SizeF = new SizeF(96.00001F, 22.08F);
        this.faultTimeCaptionLabel.StylePriority.UseFont = false;
        this.faultTimeCaptionLabel.Text = "Tempo f [s]";
        // 
        // faultTimeLabel
        // 
        this.faultTimeLabel.Dpi = 96F;
        this.faultTimeLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.faultTimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(131F, 148F);
        this.faultTimeLabel.Name = "EN";
        this.faultTimeLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.faultTimeLabel.SizeF = new SizeF(134F, 22.08F);
        this.faultTimeLabel.StylePriority.UseFont = false;
        this.faultTimeLabel.Text = "-";
        // 
        // clearingTimeLabel
        // 
        this.clearingTimeLabel.Dpi = 96F;
        this.clearingTimeLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.clearingTimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(131F, 192.16F);
        this.clearingTimeLabel.Name = "CN";
        this.clearingTimeLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.clearingTimeLabel.SizeF = new SizeF(134F, 22.08F);
        this.clearingTimeLabel.StylePriority.UseFont = false;
        this.clearingTimeLabel.Text = "-";
        // 
        // clearingTimeCaptionLabel
        // 
        this.clearingTimeCaptionLabel.Dpi = 96F;
        this.clearingTimeCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.clearingTimeCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.19995F, 192.16F);
        this.clearingTimeCaptionLabel.Name = "UN";
        this.clearingTimeCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.clearingTimeCaptionLabel.SizeF = new SizeF(96.00001F, 22.08F);
        this.clearingTimeCaptionLabel.StylePriority.UseFont = false;
        this.clearingTimeCaptionLabel.Text = "tc [s]";
        // 
        // shortCircuitCurrentLabel
        // 
        this.shortCircuitCurrentLabel.Dpi = 96F;
        this.shortCircuitCurrentLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.shortCircuitCurrentLabel.LocationFloat = new DevExpress.Utils.PointFloat(131F, 170.08F);
        this.shortCircuitCurrentLabel.Name = "RN";
        this.shortCircuitCurrentLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.shortCircuitCurrentLabel.SizeF = new SizeF(134F, 22.08F);
        this.shortCircuitCurrentLabel.StylePriority.UseFont = false;
        this.shortCircuitCurrentLabel.Text = "-";
        // 
        // shortCircuitCurrentCaptionLabel
        // 
        this.shortCircuitCurrentCaptionLabel.Dpi = 96F;
        this.shortCircuitCurrentCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.shortCircuitCurrentCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.19995F, 170.08F);
        this.shortCircuitCurrentCaptionLabel.Name = "VN";
        this.shortCircuitCurrentCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.shortCircuitCurrentCaptionLabel.SizeF = new SizeF(96.00001F, 22.08F);
        this.shortCircuitCurrentCaptionLabel.StylePriority.UseFont = false;
        this.shortCircuitCurrentCaptionLabel.Text = "Ik2 [kA]";
        // 
        // kCaptionLabel
        // 
        this.kCaptionLabel.Dpi = 96F;
        this.kCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.kCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.19995F, 214.24F);
        this.kCaptionLabel.Name = "IN";
        this.kCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.kCaptionLabel.SizeF = new SizeF(96.00001F, 22.08F);
        this.kCaptionLabel.StylePriority.UseFont = false;
        this.kCaptionLabel.Text = "k [A²s]";
        // 
        // kLabel
        // 
        this.kLabel.Dpi = 96F;
        this.kLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.kLabel.LocationFloat = new DevExpress.Utils.PointFloat(131F, 214.24F);
        this.kLabel.Name = "QN";
        this.kLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.kLabel.SizeF = new SizeF(134F, 22.08F);
        this.kLabel.StylePriority.UseFont = false;
        this.kLabel.Text = "-";
        // 
        // materialCaptionLabel
        // 
        this.materialCaptionLabel.Dpi = 96F;
        this.materialCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.materialCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.19995F, 236.32F);
        this.materialCaptionLabel.Name = "BN";
        this.materialCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.materialCaptionLabel.SizeF = new SizeF(96.00001F, 22.07999F);
        this.materialCaptionLabel.StylePriority.UseFont = false;
        this.materialCaptionLabel.Text = "Material";
        // 
        // materialLabel
        // 
        this.materialLabel.Dpi = 96F;
        this.materialLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.materialLabel.LocationFloat = new DevExpress.Utils.PointFloat(131F, 236.32F);
        this.materialLabel.Name = "PN";
        this.materialLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.materialLabel.SizeF = new SizeF(294.24F, 22.07999F);
        this.materialLabel.StylePriority.UseFont = false;
        this.materialLabel.Text = "-";
        // 
        // ieeePanel
        // 
        this.ieeePanel.Controls.AddRange(new XRControl[] { this.ieeeAreaCaptionLabel,
                                                    this.ieeeAreaLabel,
                                                    this.ieeeTmCaptionLabel,
                                                    this.ieeeTmLabel,
                                                    this.ieeeK0CaptionLabel,
                                                    this.ieeeK0Label,
                                                    this.ieeeTaLabel,
                                                    this.ieeeRrLabel,
                                                    this.ieeeRrCaptionLabel,
                                                    this.ieeeTaCaptionLabel,
                                                    this.ieeeArCaptionLabel,
                                                    this.ieeeArLabel,
                                                    this.ieeeTcapLabel,
                                                    this.ieeeTcapCaptionLabel });
        this.ieeePanel.Dpi = 96F;
        this.ieeePanel.LocationFloat = new DevExpress.Utils.PointFloat(458.24F, 216.6399F);
        this.ieeePanel.Name = "vo";
        this.ieeePanel.SizeF = new SizeF(279.4F, 181.9434F);
        // 
        // ieeeAreaCaptionLabel
        // 
        this.ieeeAreaCaptionLabel.Dpi = 96F;
        this.ieeeAreaCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeAreaCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.600037F, 142.0801F);
        this.ieeeAreaCaptionLabel.Name = "UX";
        this.ieeeAreaCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeAreaCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.ieeeAreaCaptionLabel.StylePriority.UseFont = false;
        this.ieeeAreaCaptionLabel.Text = "Item";
        // 
        // ieeeAreaLabel
        // 
        this.ieeeAreaLabel.Dpi = 96F;
        this.ieeeAreaLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeAreaLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 142.0801F);
        this.ieeeAreaLabel.Name = "RX";
        this.ieeeAreaLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeAreaLabel.SizeF = new SizeF(134F, 22.08003F);
        this.ieeeAreaLabel.StylePriority.UseFont = false;
        this.ieeeAreaLabel.Text = "-";
        // 
        // ieeeTmCaptionLabel
        // 
        this.ieeeTmCaptionLabel.Dpi = 96F;
        this.ieeeTmCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeTmCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599854F, 97.92F);
        this.ieeeTmCaptionLabel.Name = "JX";
        this.ieeeTmCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeTmCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.ieeeTmCaptionLabel.StylePriority.UseFont = false;
        this.ieeeTmCaptionLabel.Text = "Ik2 [kA]";
        // 
        // ieeeTmLabel
        // 
        this.ieeeTmLabel.Dpi = 96F;
        this.ieeeTmLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeTmLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.3997F, 97.92F);
        this.ieeeTmLabel.Name = "LX";
        this.ieeeTmLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeTmLabel.SizeF = new SizeF(134F, 22.08002F);
        this.ieeeTmLabel.StylePriority.UseFont = false;
        this.ieeeTmLabel.Text = "-";
        // 
        // ieeeK0CaptionLabel
        // 
        this.ieeeK0CaptionLabel.Dpi = 96F;
        this.ieeeK0CaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeK0CaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599854F, 120.0001F);
        this.ieeeK0CaptionLabel.Name = "EX";
        this.ieeeK0CaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeK0CaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.ieeeK0CaptionLabel.StylePriority.UseFont = false;
        this.ieeeK0CaptionLabel.Text = "Ia [A]";
        // 
        // ieeeK0Label
        // 
        this.ieeeK0Label.Dpi = 96F;
        this.ieeeK0Label.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeK0Label.LocationFloat = new DevExpress.Utils.PointFloat(121.3999F, 120.0001F);
        this.ieeeK0Label.Name = "CX";
        this.ieeeK0Label.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeK0Label.SizeF = new SizeF(134F, 22.08003F);
        this.ieeeK0Label.StylePriority.UseFont = false;
        this.ieeeK0Label.Text = "-";
        // 
        // ieeeTaLabel
        // 
        this.ieeeTaLabel.Dpi = 96F;
        this.ieeeTaLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeTaLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 75.84003F);
        this.ieeeTaLabel.Name = "HN";
        this.ieeeTaLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeTaLabel.SizeF = new SizeF(134F, 22.08002F);
        this.ieeeTaLabel.StylePriority.UseFont = false;
        this.ieeeTaLabel.Text = "-";
        // 
        // ieeeRrLabel
        // 
        this.ieeeRrLabel.Dpi = 96F;
        this.ieeeRrLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeRrLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 53.76001F);
        this.ieeeRrLabel.Name = "MN";
        this.ieeeRrLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeRrLabel.SizeF = new SizeF(134F, 22.08002F);
        this.ieeeRrLabel.StylePriority.UseFont = false;
        this.ieeeRrLabel.Text = "-";
        // 
        // ieeeRrCaptionLabel
        // 
        this.ieeeRrCaptionLabel.Dpi = 96F;
        this.ieeeRrCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeRrCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 53.76001F);
        this.ieeeRrCaptionLabel.Name = "TN";
        this.ieeeRrCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeRrCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.ieeeRrCaptionLabel.StylePriority.UseFont = false;
        this.ieeeRrCaptionLabel.Text = "XX";
        // 
        // ieeeTaCaptionLabel
        // 
        this.ieeeTaCaptionLabel.Dpi = 96F;
        this.ieeeTaCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeTaCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 75.84003F);
        this.ieeeTaCaptionLabel.Name = "DN";
        this.ieeeTaCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeTaCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.ieeeTaCaptionLabel.StylePriority.UseFont = false;
        this.ieeeTaCaptionLabel.Text = "Fator Y";
        // 
        // ieeeArCaptionLabel
        // 
        this.ieeeArCaptionLabel.Dpi = 96F;
        this.ieeeArCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeArCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599976F, 31.68006F);
        this.ieeeArCaptionLabel.Name = "AX";
        this.ieeeArCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeArCaptionLabel.SizeF = new SizeF(96F, 22.08F);
        this.ieeeArCaptionLabel.StylePriority.UseFont = false;
        this.ieeeArCaptionLabel.Text = "Fator XXX";
        // 
        // ieeeArLabel
        // 
        this.ieeeArLabel.Dpi = 96F;
        this.ieeeArLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeArLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 31.67999F);
        this.ieeeArLabel.Name = "NX";
        this.ieeeArLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeArLabel.SizeF = new SizeF(134F, 22.08002F);
        this.ieeeArLabel.StylePriority.UseFont = false;
        this.ieeeArLabel.Text = "-";
        // 
        // ieeeTcapLabel
        // 
        this.ieeeTcapLabel.Dpi = 96F;
        this.ieeeTcapLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeTcapLabel.LocationFloat = new DevExpress.Utils.PointFloat(121.4001F, 9.599976F);
        this.ieeeTcapLabel.Name = "XX";
        this.ieeeTcapLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeTcapLabel.SizeF = new SizeF(134F, 22.08002F);
        this.ieeeTcapLabel.StylePriority.UseFont = false;
        this.ieeeTcapLabel.Text = "-";
        // 
        // ieeeTcapCaptionLabel
        // 
        this.ieeeTcapCaptionLabel.Dpi = 96F;
        this.ieeeTcapCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.ieeeTcapCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.599854F, 9.59997F);
        this.ieeeTcapCaptionLabel.Name = "FX";
        this.ieeeTcapCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.ieeeTcapCaptionLabel.SizeF = new SizeF(111.8001F, 22.08F);
        this.ieeeTcapCaptionLabel.StylePriority.UseFont = false;
        this.ieeeTcapCaptionLabel.Text = "k ";
        // 
        // standardLabel
        // 
        this.standardLabel.Dpi = 96F;
        this.standardLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.standardLabel.LocationFloat = new DevExpress.Utils.PointFloat(127.6001F, 82.57349F);
        this.standardLabel.Name = "CI";
        this.standardLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.standardLabel.SizeF = new SizeF(313F, 22.07997F);
        this.standardLabel.StylePriority.UseFont = false;
        this.standardLabel.Text = "-";
        // 
        // standardCaptionLabel
        // 
        this.standardCaptionLabel.Dpi = 96F;
        this.standardCaptionLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Regular, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.standardCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.19995F, 82.57349F);
        this.standardCaptionLabel.Name = "BX";
        this.standardCaptionLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.standardCaptionLabel.SizeF = new SizeF(96F, 22.07997F);
        this.standardCaptionLabel.StylePriority.UseFont = false;
        this.standardCaptionLabel.Text = "Norma utilizada";
        // 
        // detailsLabel
        // 
        this.detailsLabel.Bookmark = "Detalhes";
        this.detailsLabel.Dpi = 96F;
        this.detailsLabel.Font = new DXFont("Bahnschrift", 9.75F, DXFontStyle.Bold, DXGraphicsUnit.Point, new DXFontAdditionalProperty[] { new DXFontAdditionalProperty("GdiCharSet", (byte)(0)) });
        this.detailsLabel.ForeColor = Color.Black;
        this.detailsLabel.LocationFloat = new DevExpress.Utils.PointFloat(19.19995F, 60.4928F);
        this.detailsLabel.Name = "CJ";
        this.detailsLabel.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
        this.detailsLabel.SizeF = new SizeF(212F, 22.08001F);
        this.detailsLabel.StylePriority.UseFont = false;
        this.detailsLabel.StylePriority.UseForeColor = false;
        this.detailsLabel.Text = "Detalhes";

        this.Bands.AddRange(new Band[] { this.zg,
                                         this.zj,
                                         this.zh,
                                         this.zi });
        this.Version = GDN.O(8694);
        ((ISupportInitialize) (this)).EndInit();
    }
}
