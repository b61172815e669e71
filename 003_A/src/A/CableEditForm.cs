/*
 * Edits one LibCables record in a dialog and previews its cross-section as a picture. The
 * constructor prepares the controls and stores the cable. Form_Load copies the record into the
 * editors with PopulateGridFields and then calls GenerateUpdate. GenerateUpdate reads and parses
 * every editor, limits the conductor area to what its diameter allows, and passes the numbers and
 * lookup ids to GenerateImage. GenerateImage paints the layers on a fresh bitmap from the
 * outermost cover inward, taking each layer's colour from a matched project material. RN then
 * keeps that bitmap as imgCable and shows it in pbCover; the graphics field is shared by these two
 * steps.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using XGSLabData;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using XGSLabData.db;

namespace A
{
    public partial class CableEditForm : CD
    {
        /// <summary>
        /// Drawing surface shared by two methods: GenerateImage opens it on the bitmap it paints,
        /// and RN reopens it on the bitmap it keeps as imgCable.
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// Blank bitmap the same size as imgCable, recreated by RN on every redraw.
        /// </summary>
        private Bitmap imgSection;
        /// <summary>
        /// Bitmap currently shown in pbCover; set by RN after each redraw and passed to XEX.O
        /// together with pbCover and pnlPicture.
        /// </summary>
        private Bitmap imgCable;
        private ProjectUnits units;
        /// <summary>
        /// Record edited by the form, stored by the constructor and read in Form_Load;
        /// PopulateGridFields dereferences it, so it must not be null when the form loads.
        /// </summary>
        private LibCables selectedItem;
        private bool viewOnly;
        private IContainer components;
        private UnitTextEdit spnConductorDiameter;
        private UnitTextEdit spnConductorArea;
        private UnitTextEdit spnConductorThickness;
        public PictureBox pbCover;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private Panel pnlPicture;
        private UnitTextEdit spnScreenDiameter;
        private UnitTextEdit spnScreenArea;
        private UnitTextEdit spnScreenThickness;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup lcgScreen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.CheckEdit chkPhaseDrawing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private UnitTextEdit spnArmorThickness;
        private UnitTextEdit spnArmorArea;
        private UnitTextEdit spnArmorDiameter;
        private DevExpress.XtraLayout.LayoutControlGroup lcgArmor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private BindingSource bindingSource1;
        private BindingSource bindingSource2;
        private DevExpress.XtraEditors.LookUpEdit lkpConductorsTempInfo;
        private DevExpress.XtraEditors.LookUpEdit lkpConductorsMaterial;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.LookUpEdit lkpArmorTempInfo;
        private DevExpress.XtraEditors.LookUpEdit lkpArmorMaterial;
        private DevExpress.XtraEditors.LookUpEdit lkpScreenTempInfo;
        private DevExpress.XtraEditors.LookUpEdit lkpScreenMaterial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private UnitTextEdit spnConductorResistance;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem22;
        private DevExpress.XtraEditors.ComboBoxEdit spnConductors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;

        /// <summary>
        /// Side length plus one of the square preview bitmap: GenerateUpdate creates it as AMAX - 1
        /// pixels, so 999 by 999 with the value 1000.
        /// </summary>
        int AMAX = 1000;
        List<UnitControlEntry> Layers = new List<UnitControlEntry>();
        List<DevExpress.XtraLayout.LayoutControlGroup> lcgLayers = new List<DevExpress.XtraLayout.LayoutControlGroup>();
        public CableEditForm()
        {
            ON();
        }

        /// <summary>
        /// The controls, texts and materials are set up before the unit setting is parsed; the
        /// cable and the view flag are only stored here, and the editors are filled later in
        /// Form_Load.
        /// </summary>
        public CableEditForm(IApplication owner, LibCables cable, bool view = false) : base(owner)
        {
            AMAX = 1000;
            Layers = new List<UnitControlEntry>();
            lcgLayers = new List<DevExpress.XtraLayout.LayoutControlGroup>();
            ON();
            PN();
            LocalizeTexts();
            LoadMaterials();
            // Enum.Parse throws ArgumentException when diy.Settings.FN is neither a name nor a
            // numeric value of a ProjectUnits member.
            units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
            EnableControls();
            GN();
            selectedItem = cable;
            viewOnly = view;
        }

        public event EventHandler CloseFunction;

        /// <summary>
        /// Copies each stored value of the record into its editor and reads nothing back; the
        /// screen and armor groups are collapsed afterwards, so only the general and conductor
        /// sections open expanded.
        /// </summary>
        private void PopulateGridFields(LibCables item)
        {
            // General
            txtDescription.Text = item.Description;

            // Conductor
            spnConductors.Text = XL.O<int>(item.cndr_n, GDN.O(4300));
            spnConductorResistance.Value = item.cndr_rc;
            spnConductorDiameter.Value = item.cndr_d;
            lkpConductorsMaterial.EditValue = item.cndr_material;
            spnConductorArea.Value = item.cndr_s;
            spnConductorThickness.Value = item.cndr_t;
            lkpConductorsTempInfo.EditValue = item.cndr_insulation;

            // Screen
            spnScreenDiameter.Value = item.scrn_d;
            lkpScreenMaterial.EditValue = item.scrn_material;
            spnScreenArea.Value = item.scrn_s;
            spnScreenThickness.Value = item.scrn_t;
            lkpScreenTempInfo.EditValue = item.scrn_insulation;
            lcgScreen.Expanded = false;

            // Armor
            spnArmorDiameter.Value = item.armr_d;
            lkpArmorMaterial.EditValue = item.armr_material;
            spnArmorArea.Value = item.armr_s;
            spnArmorThickness.Value = item.armr_t;
            lkpArmorTempInfo.EditValue = item.armr_insulation;
            lcgArmor.Expanded = false;
        }

        /// <summary>
        /// Paints the cable cross-section onto imgDiagram, centred in the bitmap. Exceptions raised
        /// while drawing are passed to VL.O, and the layers already painted stay on the bitmap.
        /// </summary>
        private bool GenerateImage(double cndrDiameter, double cndrArea, int cndrMaterial, double cndrThk,
            int cndrInsulation, int cndrN, double cndrRC, double scrnDiameter, double scrnArea, int scrnMaterial,
            double scrnThk, int scrnInsulation, double armrDiameter, double armrArea, int armrMaterial,
            double armrThk, int armrInsulation, Bitmap imgDiagram)
        {
            // Internal Class for Match Expressions
            CK matcher = new CK
            {
                gzq = armrInsulation,
                gzr = armrMaterial,
                gzs = scrnInsulation,
                gzt = cndrInsulation,
                gzu = scrnMaterial,
                gzv = cndrMaterial
            };
            bool retVal = true;

            try
            {
                // Variables for Phase Drawings
                int CenterX = 0, CenterY = 0;
                double CableArea, aux;
                double scale = 0.0;
                double aux2;
                double angle = 0.0, ANGLE120 = 120.0, ANGLE180 = 180.0;
                int LLRadius;
                int LLRadiusIn = 0;
                int AX;
                int FG = 0;
                int inter;
                int inter2 = 0;
                bool NoGapDraw = false;
                LibMaterials vwLibInstallationMaterial;
                // Only the materials already held in Local are searched. SingleOrDefault returns
                // null when no material matches, which skips that layer. It throws when more than
                // one matches, and the catch below then ends the drawing.
                List<LibMaterials> materials = diy.Project.ctx.LibMaterials.Local.ToList();

                int ImageWidth = imgDiagram.Width;
                int ImageHeight = imgDiagram.Height;

                graphics = Graphics.FromImage(imgDiagram);
                var cBrush = new SolidBrush(Color.Black);
                var whiteBrush = new SolidBrush(Color.White);
                var sFormat = new StringFormat();
                Pen Lp = new Pen(Color.Black);
                Lp.Width = 1.0F;
                Lp.DashStyle = DashStyle.Dash;

                // Scale Calc
                scale = 0.9 * (ImageWidth - 1) / (2 * (cndrDiameter / 2 + cndrThk + cndrRC));
                // A positive screen diameter replaces the scale with one based on the screen. It
                // also sets NoGapDraw, which later picks the screen-sized interstitial fill and
                // turns on the per-conductor covering discs.
                if (scrnDiameter > 0)
                {
                    NoGapDraw = true;
                    scale = 0.9 * (ImageWidth - 1) / (2 * (scrnDiameter / 2 + scrnThk + cndrRC));
                }
                // A positive armor diameter overrides both earlier scales, so that armrDiameter +
                // 2 * armrThk fills the 90% width. Armor therefore wins over the screen, and the
                // screen wins over the bare conductor.
                if (armrDiameter > 0)
                {
                    scale = 0.9 * (ImageWidth - 1) / (armrDiameter + 2 * armrThk);
                }
                // Clears the whole bitmap to white before any layer is drawn, since every later
                // shape is painted over what is already there.
                graphics.FillRectangle(whiteBrush, 0, 0, imgDiagram.Width, imgDiagram.Height);

                // Cover
                vwLibInstallationMaterial = materials.SingleOrDefault(matcher.O);
                if (vwLibInstallationMaterial != null)
                {
                    cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                    // inter and inter2 are the armor's outer and inner radii in pixels, rounded,
                    // and are passed to XEX.AN with the image centre.
                    inter = (int)Math.Round(scale * (armrDiameter / 2 + armrThk));
                    inter2 = (int)Math.Round(scale * armrDiameter / 2);
                    XEX.AN(ImageWidth / 2, (double)(ImageHeight / 2), cBrush, graphics, (double)inter, (double)inter2);
                }
                #region Conductores

                // Armor
                vwLibInstallationMaterial = materials.SingleOrDefault(matcher.AN);
                if (vwLibInstallationMaterial != null)
                {
                    cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                    // aux is the diameter of the conductor bundle. It is twice the larger of two
                    // reaches from the cable centre, the conductor's and the screen's, each being
                    // cndrRC plus that layer's radius plus its thickness.
                    aux = 2 * Math.Max(cndrDiameter / 2 + cndrRC + cndrThk, scrnDiameter / 2 + cndrRC + scrnThk);
                    CableArea = Math.PI * (Math.Pow(armrDiameter, 2) - Math.Pow(aux, 2)) / 4 * (1 + HFX.NX);
                    // LLRadius and LLRadiusIn are the armor diameter and the bundle diameter, each
                    // halved and scaled to whole pixels.
                    LLRadius = (int)Math.Round(scale * armrDiameter / 2);
                    LLRadiusIn = (int)Math.Round(scale * (aux) / 2);

                    // Circular
                    if (0.98 * ((Math.Pow(armrDiameter, 2) - Math.Pow(aux, 2)) * Math.PI / 4) > armrArea)
                    {
                        XEX.O(ImageWidth / 2, (double)(ImageHeight / 2), cBrush, graphics, LLRadius, LLRadiusIn);
                    }
                    else // Palma
                    {
                        XEX.AN(ImageWidth / 2, (double)(ImageHeight / 2), cBrush, graphics, (double)LLRadius, (double)LLRadiusIn);
                    }
                }

                // Screen o Interstitial Covering
                if (NoGapDraw)
                {
                    vwLibInstallationMaterial = materials.SingleOrDefault(matcher.NN);
                    if (vwLibInstallationMaterial != null)
                    {
                        cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                        AX = (int)Math.Round(scale * (cndrRC + scrnDiameter / 2 + scrnThk));
                        XEX.AN(ImageWidth / 2, (double)(ImageHeight / 2), cBrush, graphics, (double)AX);
                    }
                }
                else
                {
                    vwLibInstallationMaterial = materials.SingleOrDefault(matcher.XN);
                    if (vwLibInstallationMaterial != null)
                    {
                        cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                        AX = (int)Math.Round(scale * (cndrRC + cndrDiameter / 2 + cndrThk));
                        XEX.AN((double)(ImageWidth / 2), (double)(ImageHeight / 2), cBrush, graphics, (double)AX);
                    }
                }

                // Multiple Conductors
                if (cndrN == 1 || cndrN == 2 || cndrN == 3)
                {
                    // The centre is offset from the image centre by cndrRC scaled to pixels. Y is
                    // subtracted because bitmap rows grow downward, so a positive sine moves the
                    // conductor up. Math.Round(x, 0) returns a double, hence the int cast.
                    CenterX = ImageWidth / 2 + (int)Math.Round(scale * (cndrRC * Math.Cos(XL.AN(angle))), 0);
                    CenterY = ImageHeight / 2 - (int)Math.Round(scale * (cndrRC * Math.Sin(XL.AN(angle))), 0);

                    // Screen
                    vwLibInstallationMaterial = materials.SingleOrDefault(matcher.FN);
                    if (vwLibInstallationMaterial != null)
                    {
                        cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                        AX = (int)Math.Round(scale * scrnDiameter / 2);
                        FG = (int)Math.Round(scale * (cndrDiameter / 2 + cndrThk));
                        aux = (cndrDiameter + 2 * cndrThk);
                        // CableArea is the ring between the screen diameter and the insulated
                        // conductor diameter, enlarged by the factor 1 + HFX.NX. Example: screen
                        // 20 and insulated conductor 14 give (400 - 196) * π / 4 = 160.2 before
                        // the factor. A screen area above 98% of CableArea fills the ring in one
                        // call; otherwise the ring is cleared to white and XEX.O draws on it.
                        CableArea = (Math.Pow(scrnDiameter, 2) - Math.Pow(aux, 2)) * (Math.PI / 4) * (1 + HFX.NX);
                        if (scrnArea > 0.98 * CableArea)
                        {
                            XEX.AN((double)CenterX, (double)CenterY, cBrush, graphics, (double)AX, (double)FG);
                        }
                        else
                        {
                            XEX.AN((double)CenterX, (double)CenterY, whiteBrush, graphics, (double)AX, (double)FG);
                            XEX.O((double)CenterX, (double)CenterY, cBrush, graphics, AX, FG);
                        }
                    }

                    // Conductors Covering
                    if (NoGapDraw)
                    {
                        vwLibInstallationMaterial = materials.SingleOrDefault(matcher.JN);
                        if (vwLibInstallationMaterial != null)
                        {
                            cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                            LLRadius = (int)Math.Round(scale * (cndrDiameter / 2 + cndrThk));
                            XEX.AN((double)CenterX, (double)CenterY, cBrush, graphics, (double)LLRadius);
                        }
                    }

                    vwLibInstallationMaterial = materials.SingleOrDefault(matcher.EN);
                    if (vwLibInstallationMaterial != null)
                    {
                        cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                        // The core radius is rounded to whole pixels. The disc is cleared to white
                        // first, so XEX.O draws on a clean background rather than on the covering
                        // colour.
                        aux2 = Math.Round(scale * cndrDiameter * 0.5);
                        XEX.AN((double)CenterX, (double)CenterY, whiteBrush, graphics, aux2);
                        XEX.O((double)CenterX, (double)CenterY, cBrush, cBrush, graphics, aux2);
                    }
                }

                // Second conductor: the blocks below repeat the screen, covering and core steps of
                // the first conductor at the new centre, each with its own matcher predicate.
                if (cndrN == 2 || cndrN == 3)
                {
                    if (cndrN == 2)
                    {
                        CenterX = ImageWidth / 2 + (int)Math.Round(scale * (cndrRC * Math.Cos(XL.AN(ANGLE180))), 0);
                        CenterY = ImageHeight / 2 - (int)Math.Round(scale * (cndrRC * Math.Sin(XL.AN(ANGLE180))), 0);
                    }

                    if (cndrN == 3)
                    {
                        CenterX = ImageWidth / 2 + (int)Math.Round(scale * (cndrRC * Math.Cos(XL.AN(ANGLE120))), 0);
                        CenterY = ImageHeight / 2 - (int)Math.Round(scale * (cndrRC * Math.Sin(XL.AN(ANGLE120))), 0);
                    }

                    // Screen
                    vwLibInstallationMaterial = materials.SingleOrDefault(matcher.CN);
                    if (vwLibInstallationMaterial != null)
                    {
                        cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                        AX = (int)Math.Round(scale * scrnDiameter / 2);
                        FG = (int)Math.Round(scale * (cndrDiameter / 2 + cndrThk));
                        aux = (cndrDiameter + 2 * cndrThk);
                        CableArea = (Math.Pow(scrnDiameter, 2) - Math.Pow(aux, 2)) * (Math.PI / 4) * (1 + HFX.NX);
                        if (scrnArea > 0.98 * CableArea)
                        {
                            XEX.AN((double)CenterX, (double)CenterY, cBrush, graphics, (double)AX, (double)FG);
                        }
                        else
                        {
                            XEX.AN((double)CenterX, (double)CenterY, whiteBrush, graphics, (double)AX, (double)FG);
                            XEX.O((double)CenterX, (double)CenterY, cBrush, graphics, AX, FG);
                        }
                    }

                    // Conductors Covering
                    if (NoGapDraw)
                    {
                        vwLibInstallationMaterial = materials.SingleOrDefault(matcher.UN);
                        if (vwLibInstallationMaterial != null)
                        {
                            cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                            LLRadius = (int)Math.Round(scale * (cndrDiameter / 2 + cndrThk));
                            XEX.AN((double)CenterX, (double)CenterY, cBrush, graphics, (double)LLRadius);
                        }
                    }

                    vwLibInstallationMaterial = materials.SingleOrDefault(matcher.RN);
                    if (vwLibInstallationMaterial != null)
                    {
                        cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                        aux2 = Math.Round(scale * cndrDiameter * 0.5);
                        XEX.AN((double)CenterX, (double)CenterY, whiteBrush, graphics, aux2);
                        XEX.O((double)CenterX, (double)CenterY, cBrush, cBrush, graphics, aux2);
                    }
                }

                // Conductors for three unipolar cables
                if (cndrN == 3)
                {
                    CenterX = ImageWidth / 2 + (int)Math.Round(scale * (cndrRC * Math.Cos(XL.AN(2 * ANGLE120))), 0);
                    CenterY = ImageHeight / 2 - (int)Math.Round(scale * (cndrRC * Math.Sin(XL.AN(2 * ANGLE120))), 0);

                    // Screen
                    vwLibInstallationMaterial = materials.SingleOrDefault(matcher.VN);
                    if (vwLibInstallationMaterial != null)
                    {
                        cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                        AX = (int)Math.Round(scale * scrnDiameter / 2);
                        FG = (int)Math.Round(scale * (cndrDiameter / 2 + cndrThk));
                        aux = (cndrDiameter + 2 * cndrThk);
                        CableArea = (Math.Pow(scrnDiameter, 2) - Math.Pow(aux, 2)) * (Math.PI / 4) * (1 + HFX.NX);
                        if (scrnArea > 0.98 * CableArea)
                        {
                            XEX.AN((double)CenterX, (double)CenterY, cBrush, graphics, (double)AX, (double)FG);
                        }
                        else
                        {
                            XEX.AN((double)CenterX, (double)CenterY, whiteBrush, graphics, (double)AX, (double)FG);
                            XEX.O((double)CenterX, (double)CenterY, cBrush, graphics, AX, FG);
                        }
                    }

                    // Conductors Covering
                    if (NoGapDraw)
                    {
                        vwLibInstallationMaterial = materials.SingleOrDefault(matcher.IN);
                        if (vwLibInstallationMaterial != null)
                        {
                            cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                            LLRadius = (int)Math.Round(scale * (cndrDiameter / 2 + cndrThk));
                            XEX.AN((double)CenterX, (double)CenterY, cBrush, graphics, (double)LLRadius);
                        }
                    }

                    vwLibInstallationMaterial = materials.SingleOrDefault(matcher.QN);
                    if (vwLibInstallationMaterial != null)
                    {
                        cBrush.Color = ColorText.AN(vwLibInstallationMaterial.Color);
                        aux2 = Math.Round(scale * cndrDiameter * 0.5);
                        XEX.AN((double)CenterX, (double)CenterY, whiteBrush, graphics, aux2);
                        XEX.O((double)CenterX, (double)CenterY, cBrush, cBrush, graphics, aux2);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors go to VL.O instead of being rethrown, so GenerateUpdate still receives a
                // result and continues.
                VL.O(ex);
            }
            return retVal;
        }

        public void UpdateData()
        {
            return;
        }

        public void EnableControls()
        {
            return;
        }

        private void Form_CloseFunction(object sender, EventArgs e)
        {
            Close();
        }

        private void GenerateUpdateImage(object sender, EventArgs e)
        {
            // Invoke runs GenerateUpdate synchronously on the thread that owns the form, so this
            // handler can also be raised from another thread.
            var result = this.Invoke((MethodInvoker)delegate { GenerateUpdate(); });
        }

        private void Control_Changed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Order matters here: the editors are filled from selectedItem before GenerateUpdate reads
        /// them, so the first preview shows the stored record. diy must be a MainApplication, or
        /// the cast throws InvalidCastException.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            ((MainApplication)diy).O.O(this);
            PopulateGridFields(selectedItem);
            QR.O(pnlButtons);
            GenerateUpdate();
        }

        private void Spin_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // Replaces the editor's default error text with the text that
            // ((MainApplication)diy).O.O returns for the GDN.O lookup.
            e.ErrorText = ((MainApplication)diy).O.O(GDN.O(62640));
        }

        private void CopyImage_Click(object sender, EventArgs e)
        {
            // When no preview has been drawn yet, the click does nothing instead of passing null
            // to Clipboard.SetImage.
            if (pbCover.Image == null)
            {
                return;
            }
            Clipboard.SetImage(pbCover.Image);
        }

        private void ConductorDiameter_Validation(object sender, CancelEventArgs e)
        {
            // Setting e.Cancel keeps focus in the editor while its value does not parse as a
            // double; the handlers below follow the same pattern for their own editors.
            e.Cancel = !InputCheck(spnConductorDiameter);
        }

        private void ConductorArea_Validation(object sender, CancelEventArgs e)
        {
            e.Cancel = !InputCheck(spnConductorArea);
        }

        private void ConductorThickness_Validation(object sender, CancelEventArgs e)
        {
            e.Cancel = !InputCheck(spnConductorThickness);
        }

        /// <summary>
        /// Checks the value through its string form. A null Value becomes "0" and passes, so an
        /// empty editor is accepted. ToString and TryParse both use the current culture.
        /// </summary>
        private bool InputCheck(UnitTextEdit ctrl)
        {
            return double.TryParse(ctrl.Value?.ToString() ?? "0", out _);
        }

        private void ScreenDiameter_Validation(object sender, CancelEventArgs e)
        {
            e.Cancel = !InputCheck(spnScreenDiameter);
        }

        private void ScreenArea_Validation(object sender, CancelEventArgs e)
        {
            e.Cancel = !InputCheck(spnScreenArea);
        }

        private void ScreenThickness_Validation(object sender, CancelEventArgs e)
        {
            e.Cancel = !InputCheck(spnScreenThickness);
        }

        private void ArmorDiameter_Validation(object sender, CancelEventArgs e)
        {
            e.Cancel = !InputCheck(spnArmorDiameter);
        }

        private void ArmorArea_Validation(object sender, CancelEventArgs e)
        {
            e.Cancel = !InputCheck(spnArmorArea);
        }

        private void ArmorThickness_Validation(object sender, CancelEventArgs e)
        {
            e.Cancel = !InputCheck(spnArmorThickness);
        }

        private void GenerateUpdate()
        {
            // A new bitmap is made on each call rather than reusing the previous one; RN later
            // keeps it as the displayed image.
            Bitmap bm = new Bitmap(AMAX - 1, AMAX - 1);
            double cndrResistence, cndrDiameter, cndrArea, cndrT, scrnDiameter, scrinArea, scrnT, 
                armrD, armrS, armrT;
            // The conductor count comes from the combo text. Double.Parse throws on non-numeric
            // text, and the value is truncated to int when passed to GenerateImage.
            double cndrN = Double.Parse(spnConductors.Text);

            // A conductor or screen editor without a value stops the redraw and leaves the
            // previous picture. The armor editors are not checked here, and a null armor value
            // parses as 0 below.
            if (spnConductorDiameter.Value == null) return;
            if (spnConductorArea.Value == null) return;
            if (spnConductorThickness.Value == null) return;
            if (spnScreenDiameter.Value == null) return;
            if (spnScreenArea.Value == null) return;
            if (spnScreenThickness.Value == null) return;

            // A failing parse returns before anything is drawn, so the preview only changes when
            // every field holds a number.
            if (!double.TryParse(spnConductorResistance.Value?.ToString() ?? "0", out cndrResistence))
                return;
            if (!double.TryParse(spnConductorDiameter.Value?.ToString() ?? "0", out cndrDiameter))
                return;
            if (!double.TryParse(spnConductorArea.Value?.ToString() ?? "0", out cndrArea))
                return;
            if (!double.TryParse(spnConductorThickness.Value?.ToString() ?? "0", out cndrT))
                return;
            if (!double.TryParse(spnScreenDiameter.Value?.ToString() ?? "0", out scrnDiameter))
                return;
            if (!double.TryParse(spnScreenArea.Value?.ToString() ?? "0", out scrinArea))
                return;
            if (!double.TryParse(spnScreenThickness.Value?.ToString() ?? "0", out scrnT))
                return;
            if (!double.TryParse(spnArmorDiameter.Value?.ToString() ?? "0", out armrD))
                return;
            if (!double.TryParse(spnArmorArea.Value?.ToString() ?? "0", out armrS))
                return;
            if (!double.TryParse(spnArmorThickness.Value?.ToString() ?? "0", out armrT))
                return;

            // D² - 4A/π < 0 means the area exceeds a full disc of diameter D. The area is then set
            // to that disc and the thickness to D / 2, and both are written back to the editors
            // rounded to three places. Example: D 10 and area 100 give 100 - 127.3 < 0, so the
            // area becomes 78.54 and the thickness 5.
            if (Math.Pow(cndrDiameter, 2) - 4 * cndrArea / Math.PI < 0)
            {
                cndrArea = Math.Pow(cndrDiameter, 2) * Math.PI * 0.25;
                spnConductorArea.Value = Math.Round(cndrArea, 3);
                spnConductorThickness.Value = Math.Round(cndrDiameter / 2, 3);
            }


            // A null lookup maps to id 0; a non-null EditValue must be a boxed int, or the cast
            // throws InvalidCastException.
            int cndrMaterial = lkpConductorsMaterial.EditValue == null ? 0 : (int)lkpConductorsMaterial.EditValue;
            int cndrInsulation = lkpConductorsTempInfo.EditValue == null ? 0 : (int)lkpConductorsTempInfo.EditValue;
            int scrnMaterial = lkpScreenMaterial.EditValue == null ? 0 : (int)lkpScreenMaterial.EditValue;
            int scrnInsulation = lkpScreenTempInfo.EditValue == null ? 0 : (int)lkpScreenTempInfo.EditValue;
            int armrMaterial = lkpArmorMaterial.EditValue == null ? 0 : (int)lkpArmorMaterial.EditValue;
            int armrInsulation = lkpArmorTempInfo.EditValue == null ? 0 : (int)lkpArmorTempInfo.EditValue;

            // After the layers are drawn, dimensions are added on top only when chkPhaseDrawing is
            // checked. RN then makes bm the shown image, and XEX.O receives pbCover, pnlPicture
            // and the new imgCable.
            if (GenerateImage(cndrDiameter, cndrArea, cndrMaterial, cndrT, cndrInsulation, 
                (int)cndrN, cndrResistence, scrnDiameter, scrinArea, scrnMaterial, scrnT, scrnInsulation, armrD, armrS, 
                armrMaterial, armrT, armrInsulation, bm))
            {
                if (chkPhaseDrawing.Checked)
                {
                    DrawDimensions(cndrDiameter, cndrArea, cndrT, cndrResistence, scrnDiameter, 
                        scrinArea, scrnT, armrD, armrS, armrT, bm);
                }

                RN(ref bm, 1.0, this);
                XEX.O(pbCover, pnlPicture, imgCable);
            }
        }

        /// <summary>
        /// Makes the drawn bitmap the picture (imgCable, shown in pbCover) and prepares the drawing
        /// area, as the preview forms' ObjPanel does (XglEditMeshForm: _my_draw, _area_draw, _graph).
        /// The bitmap is kept, not copied; the scale and the owner are not used.
        /// </summary>
        public void RN(ref Bitmap myBitmap, double scala, Form oFormOwner)
        {
            try
            {
                imgCable = myBitmap;
                pbCover.Image = imgCable;
                // imgSection is a fresh blank bitmap the size of imgCable; nothing is drawn on it
                // here.
                imgSection = new Bitmap(imgCable.Width, imgCable.Height);
                // graphics now targets the shown bitmap, replacing the surface GenerateImage
                // opened on the same bitmap passed in as bm.
                graphics = Graphics.FromImage(imgCable);
            }
            catch (Exception ex)
            {
                VL.O(ex);
            }
        }
    }
}
