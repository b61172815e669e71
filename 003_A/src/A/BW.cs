/*
 * Edits the mechanical data of one conductor record in a small form, either as a round shape given
 * by diameter, area and wall thickness or as a rectangular shape given by two sides, area and wall
 * thickness. The constructor copies the passed LibMechanicalData into the editors and recovers the
 * wall for round records. The Load handler then sets units, number formats and the shape combo,
 * and applies the shape. Value-change handlers on the dimension editors recompute the area, Leave
 * handlers on the area and wall editors enable or disable Ok, and the Ok click writes the editors
 * back into the same record object before closing.
 */
#region Usings

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals;
#endregion

/**********************************************************************************************************/
/// <summary>
/// Descripción: Ventana de popup para datos mecánicos
/// </summary>
/**********************************************************************************************************/

namespace A
{
    /// <summary>
    /// Form derived from CD that edits one record passed to its constructor. Its working values
    /// live in the editors until Ok copies them, and the handlers coordinate through
    /// tipoRectangular, lcMchn and lvPUnts.
    /// </summary>
    public class BW : CD
    {
        #region Propiedades

        /// <summary>
        /// True when combo index 0, the round entry, is selected. The constructor starts it true so
        /// the round branch runs while the editors are first filled, and OnComboBoxValueChanged
        /// later resets it from the combo.
        /// </summary>
        private bool tipoRectangular = true;
        /// <summary>
        /// The Ok handler returns without writing or closing while this holds a value.
        /// </summary>
        private XGSLabData.db.LibConductors Imchn;
        /// <summary>
        /// Record being edited. It is kept only when the constructor receives one whose IdCondType3
        /// is not 1, and the Ok handler writes into this same object instead of a copy.
        /// </summary>
        private XGSLabData.db.LibMechanicalData lcMchn;
        /// <summary>
        /// Project unit system, parsed once in the constructor. US_UNITS switches editor units and
        /// label words to inches in the Load handler, and any other value keeps the editors without
        /// a unit.
        /// </summary>
        PRIROBEXLibrary.Enums.ProjectUnits lvPUnts;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls only. No record, application or unit setting is taken here.
        /// </summary>
        public BW()
        {
            InitializeCompents();
        }

        public BW(IApplication imain, LibMechanicalData rMchn = null) : base(imain)
        {
            tipoRectangular = true;
            InitializeCompents();
            // Enum.Parse reads the settings text as a ProjectUnits member name or number, and
            // throws if it matches neither.
            lvPUnts = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits),
                this.diy.Settings.FN);
            // Without a record there is nothing to write back, so Ok starts disabled. The Leave
            // handlers on TBS and TBT can enable it later.
            if (rMchn == null)
            {
                this.CMDOk.Enabled = false;
            }
            else
            {
                // A record with IdCondType3 equal to 1 is not kept. lcMchn stays null, the editors
                // stay empty, and the Ok handler returns without writing.
                if(rMchn.IdCondType3 == 1)
                {
                    return;
                }
                lcMchn = rMchn;
                double mvArea = 0;
                // Full disc area for the stored diameter, pi*d^2/4. For example, d = 10 gives
                // 78.54.
                double aTbrVs = Math.PI * Math.Pow(lcMchn.mchn_d, 2) * 0.25;
                // TBR is set before TBS and TBT. If its change event runs now,
                // OnValueChangedSquareMetersHandler (round mode, since tipoRectangular is true)
                // fills TBS and TBT for a solid disc, and the next lines then overwrite them with
                // the stored values.
                this.TBR.Value = lcMchn.mchn_d;
                this.TBS.Value = lcMchn.mchn_s;
                // mvArea is the bore diameter, computed with Math.Abs and zeroed below when the
                // conductor is practically solid. The wall thickness is derived from it.
                mvArea = Math.Sqrt(4 * Math.Abs(aTbrVs - lcMchn.mchn_s) / Math.PI);
                // A bore under 1% of d counts as none. For example, d = 10 and a bore of 0.05 give
                // (0.05 + 10) / 10 = 1.005, so the bore becomes 0 and the wall becomes d/2 = 5.
                if ((mvArea + lcMchn.mchn_d) / lcMchn.mchn_d < 1.01)
                { mvArea = 0; }

                // Wall thickness of a hollow round conductor is recovered from the stored area s.
                // The bore area is pi*d^2/4 - s, so the bore diameter is sqrt(4*(pi*d^2/4 -
                // s)/pi), and the wall is half of (d - bore). For example, d = 10 and s = 50 give
                // a bore area of 28.54 and a bore diameter of about 6.03, so the wall is about
                // 1.99. When s equals the full disc area, the bore is 0 and the wall is d/2. If s
                // is larger than the full disc, the absolute difference is used instead. If d is
                // 0, the result is 0.
                this.TBT.Value = lcMchn.mchn_d == 0 ? 0 : (lcMchn.mchn_d - mvArea) / 2; 
                // TBF and TBX take b and c. Their change handlers return at once while
                // tipoRectangular is true, so setting them does not touch TBS here.
                this.TBF.Value = lcMchn.mchn_b;
                this.TBX.Value = lcMchn.mchn_c;
            }
        }

        #endregion
        #region Eventos

        /// <summary>
        /// Closes the form without writing anything into the record.
        /// </summary>
        private void OnAddCanEventHandler(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Configuración del evento de carga de la ventana
        /// </summary>
        private void OnLoadEventHandler(object sender, EventArgs e)
        {
            ((MainApplication)diy).O.O(this);

            // Every unit editor on the panel first gets no unit and the numeric "n4" display,
            // which shows four decimals with group separators (12.5 shows as 12.5000). In US
            // units, the block below then reassigns units to the five editors.
            foreach (var item in this.MPT.Controls)
            {
                if (item is UnitTextEdit)
                {
                    (item as UnitTextEdit).O = EJ.None;
                    (item as UnitTextEdit).Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    (item as UnitTextEdit).Properties.DisplayFormat.FormatString = "n4";
                }

            }

            // Only US_UNITS changes anything here. Other unit systems keep the EJ.None set above.
            if (lvPUnts == PRIROBEXLibrary.Enums.ProjectUnits.US_UNITS)
            {
                this.TBR.O = EJ.Inch_;
                this.TBX.O = EJ.Inch_;
                this.TBF.O = EJ.Inch_;
                this.TBS.O = EJ.Inch_2;
                this.TBT.O = EJ.Inch_;
                // Each label gets at most one of the three replacements, because continue skips
                // the later checks. Labels whose current text holds none of the three words keep
                // their text.
                foreach (var item in this.MPT.Controls)
                {
                    if (item is LabelControl)
                    {
                        LabelControl li = (item as LabelControl);
                        if (li.Text.Contains("Millimeters"))
                        {
                            li.Text = (item as LabelControl).Text.Replace("Millimeters", "Inches");
                            continue;
                        }
                        if (li.Text.Contains("Milimeters"))
                        {
                            li.Text = (item as LabelControl).Text.Replace("Milimeters", "Inches");
                            continue;
                        }
                        if (li.Text.Contains("Milímetros"))
                        {
                            li.Text = (item as LabelControl).Text.Replace("Milímetros", "Pulgadas");
                            continue;
                        }
                    }

                }
            }

            // Entry order matters. Index 0 is the round entry and index 1 the rectangular one, and
            // both tipoRectangular and the selection below rely on this order.
            QR.O(this.cmbCableType,new string[]
            {
                ((MainApplication)diy).O.O("Round"),((MainApplication)diy).O.O("Rectangular")
            });

            // An existing record selects the entry matching its stored shape first.
            if (lcMchn != null)
            {
                // A stored diameter of 0 marks a rectangular record. This matches the Ok handler,
                // which writes d = 0 for that shape and a nonzero d for the round one.
                this.cmbCableType.SelectedIndex = lcMchn.mchn_d == 0 ? 1 : 0;
            }

            // Called directly because the combo raises this handler only on Leave. The call
            // applies the shape to the editors before the user acts.
            OnComboBoxValueChanged(sender, e);
        }

        private void OnPaintEventHandler(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs for TBR, the diameter editor. The text returned for the key "MsgErrVcM" becomes the
        /// editor's error text.
        /// </summary>
        private void OnInvalidValueRectHandler(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O("MsgErrVcM");
        }

        /// <summary>
        /// Runs for TBS, the area editor, despite the handler's name. The text returned for the key
        /// becomes its error text.
        /// </summary>
        private void OnInvalidValueDiameterHandler(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O("MsgErrVcmM");
        }

        /// <summary>
        /// Runs for TBT, the wall editor, despite the handler's name.
        /// </summary>
        private void OnInvalidValueAreaHandler(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O("MsgErrVcmA");
        }

        private void OnValidatingHandler(object sender, CancelEventArgs e)
        {
            if ((sender is UnitTextEdit))
            {
                UnitTextEdit mTxt = (UnitTextEdit)sender;
                if (mTxt.Name == "TBR" || mTxt.Name == "TBX" || mTxt.Name == "TBF" || mTxt.Name == "TBS" || mTxt.Name == "TBT")
                {
                    // The area, wall and dimension editors all go through the same check with 0 as
                    // its argument. If ValueChecks.XN returns true, focus stays in the editor.
                    e.Cancel = ValueChecks.XN(mTxt, 0);
                }
            }
        }

        /// <summary>
        /// Habilitar / Deshabilitar el botón de Ok. dependiendo del estado de las variables. Tipo Redondo.
        /// </summary>
        private void OnValueChangedDiameterHandler(object sender, EventArgs e)
        {
            // Runs when focus leaves TBS. With no project context it returns early and leaves Ok
            // as it was.
            try
            {
                if (this.diy?.Project?.ctx == null) { return; }
                
                // The check applies only in round mode. In rectangular mode Ok is enabled whenever
                // focus leaves TBS and a project context exists.
                if (!BVN.O(TBR, TBS, TBT) && tipoRectangular)
                {
                    VL.NN(((MainApplication)diy).O.O("MsgErrPvr"));
                    this.CMDOk.Enabled = false;
                    return;
                }
                this.CMDOk.Enabled = true;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Habilitar / Deshabilitar el botón de Ok. dependiendo del estado de las variables.
        /// </summary>
        private void OnValueChangedFlagXWidthHandler(object sender, EventArgs e)
        {
            // Runs when focus leaves TBT. An empty wall reads as 0 through ?? 0, and text that
            // does not parse ends the handler with Ok unchanged.
            try
            {
                if (this.diy?.Project?.ctx == null) { return; }

                double mvResult = 0;
                if (!double.TryParse((TBT.Value ?? 0).ToString(), out mvResult)) { return; }

                // In round mode an empty or unparsable TBR ends the handler with Ok unchanged. The
                // parsed diameter only gates the BVN.AN check on the three editors.
                if (tipoRectangular)
                {
                    if (this.TBR.Value == null) { return; }
                    double mvDiameter = 0;
                    if (double.TryParse((TBR.Value ?? 0).ToString(), out mvDiameter))
                    {
                        if (!BVN.AN(TBR, TBS, TBT))
                        {
                            VL.NN(((MainApplication)diy).O.O("MsgErrPvr"));
                            this.CMDOk.Enabled = false;
                        }
                        else
                        {
                            this.CMDOk.Enabled = true;
                        }
                    }
                }
                else
                {
                    // Rectangular mode needs both sides. SetValue_Area recomputes TBS from the
                    // sides and the wall, and its result decides Ok.
                    if (this.TBF.Value == null || this.TBX.Value == null) { return; }
                    double mvFlag = 0;
                    if (double.TryParse((TBF.Value ?? 0).ToString(), out mvFlag))
                    {
                        double mvFlagX = 0;
                        if (double.TryParse((TBX.Value ?? 0).ToString(), out mvFlagX))
                        {
                            if (!SetValue_Area(mvFlag, mvFlagX, mvResult))
                            {
                                VL.NN(((MainApplication)diy).O.O("MsgErrPvr"));
                                this.CMDOk.Enabled = false;
                            }
                            else
                            {
                                this.CMDOk.Enabled = true;
                            }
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
        /// Runs on every TBR value change, in round mode only. It treats the conductor as solid: d
        /// = 10 gives area 78.54 and wall 5, replacing any hollow area typed before. An empty TBR
        /// reads as 0 and gives 0 for both.
        /// </summary>
        private void OnValueChangedSquareMetersHandler(object sender, EventArgs e)
        {
            if (!tipoRectangular) { return; }
            double mvResult = 0;
            if (double.TryParse((TBR.Value ?? 0).ToString(), out mvResult))
            {
                double mvBuffer = Math.Pow(mvResult, 2) * Math.PI * 0.25;
                this.TBS.Value = mvBuffer;
                this.TBT.Value = mvResult / 2;
                this.TBS.Refresh();
                this.TBT.Refresh();
            }
        }

        /// <summary>
        /// Runs on every TBX value change, in rectangular mode only. mvResult holds TBX and
        /// mvBufferX holds TBF. With no wall, the area is their product (f = 20 and x = 10 give
        /// 200); otherwise SetValue_Area also uses the wall.
        /// </summary>
        private void OnValueChangedFlagXHandler(object sender, EventArgs e)
        {
            if (tipoRectangular) { return; }
            double mvResult = 0;
            if (double.TryParse((TBX.Value ?? 0).ToString(), out mvResult))
            {
                double mvBufferX = 0;
                if (double.TryParse((TBF.Value ?? 0).ToString(), out mvBufferX))
                {
                    if (this.TBT.Value == null)
                    {
                        this.TBS.Value = mvBufferX * mvResult;                        
                    }
                    else
                    {
                        double mvResultw = 0;
                        if (double.TryParse((TBT.Value ?? 0).ToString(), out mvResultw))
                        {          
                            // The returned flag is not used. Ok is only updated by the Leave
                            // handlers on TBS and TBT.
                            bool mvResultv = SetValue_Area(mvBufferX, mvResult, mvResultw);
                        }                    
                    }
                    this.TBS.Refresh();
                    this.TBT.Refresh();
                }              
            }
        }
        /// <summary>
        /// MainWindow
        /// </summary>
        private void OnValueChangedFlagHandler(object sender, EventArgs e)
        {
            // Same steps as OnValueChangedFlagXHandler, run on TBF changes, with the same argument
            // order into SetValue_Area: TBF first, TBX second.
            if (tipoRectangular) { return; }
            double mvResult = 0;
            if (double.TryParse((TBX.Value ?? 0).ToString(), out mvResult))
            {
                double mvBufferF = 0;
                if (double.TryParse((TBF.Value ?? 0).ToString(), out mvBufferF))
                {
                    if (this.TBT.Value == null)
                    {
                        this.TBS.Value = mvBufferF * mvResult;
                    }
                    else
                    {
                        double mvResultw = 0;
                        if (double.TryParse((TBT.Value ?? 0).ToString(), out mvResultw))
                        {
                            SetValue_Area(mvBufferF, mvResult, mvResultw);
                        }
                    }
                    this.TBS.Refresh();
                    this.TBT.Refresh();
                }               
            }
        }

        /// <summary>
        /// Ok click. Copies the editors into the record object given to the constructor, then calls
        /// CN() and Close() in that order.
        /// </summary>
        private void OnButtonKeyEventHandler(object sender, EventArgs e)
        {
            // With Imchn set or no record kept, the click returns before Close, so the form stays
            // open.
            if (Imchn != null || lcMchn == null)
            {
                return;
            }

            double mvResult = 0;
            // Round mode stores the diameter and zeroes both sides. Rectangular mode stores the
            // sides and zeroes d, and that d of 0 is what the constructor and the Load handler
            // later read as rectangular.
            if (tipoRectangular)
            {
                // A value that does not parse leaves the field's previous value. An empty editor
                // reads as 0 and is stored as 0.
                if (double.TryParse((TBR.Value ?? 0).ToString(), out mvResult))
                {
                    lcMchn.mchn_d = mvResult;
                }
                lcMchn.mchn_b = 0;
                lcMchn.mchn_c = 0;
            }
            else
            {
                if (double.TryParse((this.TBF.Value ?? 0).ToString(), out mvResult))
                {
                    lcMchn.mchn_b = mvResult;
                }
                if (double.TryParse((this.TBX.Value ?? 0).ToString(), out mvResult))
                {
                    lcMchn.mchn_c = mvResult;
                }
                lcMchn.mchn_d = 0;
            }

            // The area is stored for both shapes. The wall in TBT has no field here, so for round
            // records the constructor derives it again from d and s on the next opening.
            if (double.TryParse((this.TBS.Value ?? 0).ToString(), out mvResult))
            {
                lcMchn.mchn_s = mvResult;
            }

            CN();
            Close();
        }

        /// <summary>
        /// Wired to the combo's Leave, so a newly chosen shape takes effect only when focus leaves
        /// the combo.
        /// </summary>
        private void OnComboBoxValueChanged(object sender, EventArgs e)
        {
            // tipoRectangular is updated before the editors are cleared, so the clearing's change
            // events see the new shape. Clearing TBR in rectangular mode returns early instead of
            // recomputing TBS and TBT from an empty diameter. Clearing TBF and TBX in round mode
            // returns early in the same way.
            tipoRectangular = this.cmbCableType.SelectedIndex == 0;

            // The editors of the shape not selected are emptied every time this runs, even when
            // the shape did not change.
            if (tipoRectangular)
            {
                this.TBF.Value = null;
                this.TBX.Value = null;
            }
            else { this.TBR.Value = null; }
            // BVN.AN gets each shape-specific editor, its label and whether it belongs to the
            // selected shape. TBS and TBT serve both shapes and are not passed.
            BVN.AN(this.TBR, this.lblXi, tipoRectangular);
            BVN.AN(this.TBF, this.lblF, !tipoRectangular);
            BVN.AN(this.TBX, this.lblM, !tipoRectangular);
        }

        #endregion

        #region Funciones

        /// <summary>
        /// Writes into TBS the cross-section area of a rectangle with sides aFlg and aFlgX and wall
        /// aNR. It returns true whenever TBF and TBX both hold a value, whatever the arguments.
        /// Otherwise it returns false and leaves TBS untouched.
        /// </summary>
        private bool SetValue_Area(double aFlg, double aFlgX, double aNR)
        {
            bool Ret = false;
            if (this.TBF.Value != null)
            {
                if (this.TBX.Value != null)
                {
                    double aOutSideArea = aFlg * aFlgX;

                    // A wall of 0, or one thicker than half the shorter side, means solid. For
                    // example, f = 20, x = 10 and t = 6 give 6 > 5, so the area is 200.
                    if (aNR > (0.5 * Math.Min(aFlg, aFlgX)) || aNR == 0)
                    {
                        this.TBS.Value = aFlg * aFlgX;
                        this.TBS.Refresh();
                        Ret = true;
                    }
                    else
                    {
                        // Hollow case: the outer rectangle minus the inner one. f = 20, x = 10 and
                        // t = 2 give 200 - 16 * 6 = 104. A wall of exactly 5 gives an inner area
                        // of 0, and so the solid 200.
                        double aInsideArea = (aFlg - (2 * aNR)) * (aFlgX - (2 * aNR));
                        this.TBS.Value = (aOutSideArea - aInsideArea);
                        this.TBS.Refresh();
                        Ret = true;
                    }
                }
            }
            return Ret;
        }

        #endregion

        #region Patrones

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and both binding sources, before
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip myToolTip;
        private System.Windows.Forms.BindingSource bSConductors;
        private System.Windows.Forms.BindingSource bSConst;
        private DevExpress.XtraEditors.LabelControl lblDes;
        private DevExpress.XtraEditors.LabelControl lblXi;
        private DevExpress.XtraEditors.LabelControl lblThick;
        private DevExpress.XtraEditors.PanelControl MPT;
        private UnitTextEdit TBR;
        private UnitTextEdit TBS;
        private UnitTextEdit TBT;
        private UnitTextEdit TBX;
        private UnitTextEdit TBF;
        private DevExpress.XtraEditors.SimpleButton CMDOk;
        private DevExpress.XtraEditors.LabelControl lblM;
        private DevExpress.XtraEditors.LabelControl lblF;
        private DevExpress.XtraEditors.LabelControl lblNt;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCableType;

        /// <summary>
        /// Builds and wires the controls. Both constructors call it before any editor value is set.
        /// TBR, TBF and TBX recompute on every value change, while TBS and TBT only check Ok when
        /// focus leaves them.
        /// </summary>
        private void InitializeCompents()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BW));
            this.myToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.MPT = new DevExpress.XtraEditors.PanelControl();
            this.lblNt = new DevExpress.XtraEditors.LabelControl();
            this.lblM = new DevExpress.XtraEditors.LabelControl();
            this.TBX = new UnitTextEdit();
            this.lblF = new DevExpress.XtraEditors.LabelControl();
            this.TBF = new UnitTextEdit();
            this.CMDOk = new DevExpress.XtraEditors.SimpleButton();
            this.TBS = new UnitTextEdit();
            this.TBT = new UnitTextEdit();
            this.TBR = new UnitTextEdit();
            this.lblXi = new DevExpress.XtraEditors.LabelControl();
            this.lblThick = new DevExpress.XtraEditors.LabelControl();
            this.lblDes = new DevExpress.XtraEditors.LabelControl();
            this.cmbCableType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.bSConductors = new System.Windows.Forms.BindingSource(this.components);
            this.bSConst = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MPT)).BeginInit();
            // Layout stays suspended while the properties are set. It is resumed at the end with
            // false, so no layout pass runs in between.
            this.MPT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TBX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCableType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bSConductors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bSConst)).BeginInit();
            this.SuspendLayout();
            // 
            // MPT
            // 
            this.MPT.AllowTouchScroll = true;
            this.MPT.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MPT.Controls.Add(this.lblNt);
            this.MPT.Controls.Add(this.lblM);
            this.MPT.Controls.Add(this.TBX);
            this.MPT.Controls.Add(this.lblF);
            this.MPT.Controls.Add(this.TBF);
            this.MPT.Controls.Add(this.CMDOk);
            this.MPT.Controls.Add(this.TBS);
            this.MPT.Controls.Add(this.TBT);
            this.MPT.Controls.Add(this.TBR);
            this.MPT.Controls.Add(this.lblXi);
            this.MPT.Controls.Add(this.lblThick);
            this.MPT.Controls.Add(this.lblDes);
            this.MPT.Controls.Add(this.cmbCableType);
            this.MPT.Location = new System.Drawing.Point(2, 2);
            this.MPT.Name = "MPT";
            this.MPT.Size = new System.Drawing.Size(275, 216);
            this.MPT.TabIndex = 126;
            // 
            // lblNt
            // 
            this.lblNt.AutoEllipsis = true;
            this.lblNt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNt.Location = new System.Drawing.Point(10, 11);
            this.lblNt.Name = "lblNt";
            this.lblNt.Size = new System.Drawing.Size(175, 20);
            this.lblNt.TabIndex = 529;
            this.lblNt.Text = "Cable Type";
            // 
            // lblM
            // 
            this.lblM.AutoEllipsis = true;
            this.lblM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblM.Location = new System.Drawing.Point(10, 95);
            this.lblM.Name = "lblM";
            this.lblM.Size = new System.Drawing.Size(175, 20);
            this.lblM.TabIndex = 527;
            this.lblM.Text = "Flag width (x) (Millimeters):";
            // 
            // TBX
            // 
            this.TBX.O = EJ.None;
            this.TBX.Location = new System.Drawing.Point(191, 94);
            this.TBX.Name = "TBX";
            this.TBX.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TBX.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBX.Properties.Appearance.Options.UseBackColor = true;
            this.TBX.Properties.Appearance.Options.UseFont = true;
            this.TBX.Properties.Appearance.Options.UseTextOptions = true;
            this.TBX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TBX.Size = new System.Drawing.Size(70, 20);
            this.TBX.TabIndex = 526;
            this.TBX.Value = null;
            // Every change of TBX's value recomputes the area in rectangular mode.
            this.TBX.EditValueChanged += new System.EventHandler(this.OnValueChangedFlagXHandler);
            // 
            // lblF
            // 
            this.lblF.AutoEllipsis = true;
            this.lblF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblF.Location = new System.Drawing.Point(10, 66);
            this.lblF.Name = "lblF";
            this.lblF.Size = new System.Drawing.Size(175, 20);
            this.lblF.TabIndex = 525;
            this.lblF.Text = "Flag length (f) (Millimeters):";
            // 
            // TBF
            // 
            this.TBF.O = EJ.None;
            this.TBF.Location = new System.Drawing.Point(191, 66);
            this.TBF.Name = "TBF";
            this.TBF.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TBF.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBF.Properties.Appearance.Options.UseBackColor = true;
            this.TBF.Properties.Appearance.Options.UseFont = true;
            this.TBF.Properties.Appearance.Options.UseTextOptions = true;
            this.TBF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TBF.Size = new System.Drawing.Size(70, 20);
            this.TBF.TabIndex = 524;
            this.TBF.Value = null;
            // Every change of TBF's value recomputes the area in rectangular mode.
            this.TBF.EditValueChanged += new System.EventHandler(this.OnValueChangedFlagHandler);
            // 
            // CMDOk
            // 
            this.CMDOk.Location = new System.Drawing.Point(191, 178);
            this.CMDOk.Name = "CMDOk";
            this.CMDOk.Size = new System.Drawing.Size(70, 23);
            this.CMDOk.TabIndex = 523;
            this.CMDOk.Text = "&Ok";
            // The click writes the editors back into the record and closes the form.
            this.CMDOk.Click += new System.EventHandler(this.OnButtonKeyEventHandler);
            // 
            // TBS
            // 
            this.TBS.O = EJ.None;
            this.TBS.Location = new System.Drawing.Point(191, 122);
            this.TBS.Name = "TBS";
            this.TBS.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TBS.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBS.Properties.Appearance.Options.UseBackColor = true;
            this.TBS.Properties.Appearance.Options.UseFont = true;
            this.TBS.Properties.Appearance.Options.UseTextOptions = true;
            this.TBS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TBS.Size = new System.Drawing.Size(70, 20);
            this.TBS.TabIndex = 522;
            this.TBS.Value = null;
            this.TBS.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnInvalidValueDiameterHandler);
            // The Ok check for the area is wired to Leave rather than to value changes, so it runs
            // once focus moves away.
            this.TBS.Leave += new System.EventHandler(this.OnValueChangedDiameterHandler);
            this.TBS.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingHandler);
            // 
            // TBT
            // 
            this.TBT.O = EJ.None;
            this.TBT.Location = new System.Drawing.Point(191, 150);
            this.TBT.Name = "TBT";
            this.TBT.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TBT.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBT.Properties.Appearance.Options.UseBackColor = true;
            this.TBT.Properties.Appearance.Options.UseFont = true;
            this.TBT.Properties.Appearance.Options.UseTextOptions = true;
            this.TBT.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TBT.Size = new System.Drawing.Size(70, 20);
            this.TBT.TabIndex = 521;
            this.TBT.Value = null;
            this.TBT.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnInvalidValueAreaHandler);
            // Leaving the wall editor both checks Ok and, in rectangular mode, recomputes the area
            // from the sides and the new wall.
            this.TBT.Leave += new System.EventHandler(this.OnValueChangedFlagXWidthHandler);
            this.TBT.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingHandler);
            // 
            // TBR
            // 
            this.TBR.O = EJ.None;
            this.TBR.Location = new System.Drawing.Point(191, 38);
            this.TBR.Name = "TBR";
            this.TBR.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TBR.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBR.Properties.Appearance.Options.UseBackColor = true;
            this.TBR.Properties.Appearance.Options.UseFont = true;
            this.TBR.Properties.Appearance.Options.UseTextOptions = true;
            this.TBR.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.TBR.Size = new System.Drawing.Size(70, 20);
            this.TBR.TabIndex = 127;
            this.TBR.Value = null;
            this.TBR.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnInvalidValueRectHandler);
            // Every diameter change recomputes area and wall for a solid round conductor.
            this.TBR.EditValueChanged += new System.EventHandler(this.OnValueChangedSquareMetersHandler);
            this.TBR.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingHandler);
            // 
            // lblXi
            // 
            this.lblXi.AutoEllipsis = true;
            this.lblXi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblXi.Location = new System.Drawing.Point(10, 39);
            this.lblXi.Name = "lblXi";
            this.lblXi.Size = new System.Drawing.Size(175, 20);
            this.lblXi.TabIndex = 516;
            this.lblXi.Text = "Diameter (m):";
            // 
            // lblThick
            // 
            this.lblThick.AutoEllipsis = true;
            this.lblThick.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblThick.Location = new System.Drawing.Point(10, 151);
            this.lblThick.Name = "lblThick";
            this.lblThick.Size = new System.Drawing.Size(175, 20);
            this.lblThick.TabIndex = 517;
            this.lblThick.Text = "Main wall Thckness (mm):";
            // 
            // lblDes
            // 
            this.lblDes.AutoEllipsis = true;
            this.lblDes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDes.Location = new System.Drawing.Point(10, 123);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(175, 20);
            this.lblDes.TabIndex = 520;
            this.lblDes.Text = "Area (mm²):";
            // 
            // cmbCableType
            // 
            this.cmbCableType.Location = new System.Drawing.Point(191, 10);
            this.cmbCableType.Name = "cmbCableType";
            this.cmbCableType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbCableType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCableType.Properties.Appearance.Options.UseBackColor = true;
            this.cmbCableType.Properties.Appearance.Options.UseFont = true;
            this.cmbCableType.Properties.Appearance.Options.UseTextOptions = true;
            this.cmbCableType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cmbCableType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCableType.Size = new System.Drawing.Size(70, 20);
            this.cmbCableType.TabIndex = 528;
            // The shape is applied when focus leaves the combo, not when the selection changes.
            this.cmbCableType.Leave += new System.EventHandler(this.OnComboBoxValueChanged);
            // 
            // bSConductors
            // 
            this.bSConductors.DataSource = typeof(XGSLabData.db.LibConstantsEN);
            // 
            // bSConst
            // 
            this.bSConst.DataSource = typeof(XGSLabData.db.LibConstantsIEEE);
            // 
            // BW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(279, 230);
            this.Controls.Add(this.MPT);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BW";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conductor";
            // Load runs after the constructor, so the record's values are already in the editors
            // when the units and the shape are applied.
            this.Load += new System.EventHandler(this.OnLoadEventHandler);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintEventHandler);
            ((System.ComponentModel.ISupportInitialize)(this.MPT)).EndInit();
            this.MPT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TBX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TBR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCableType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bSConductors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bSConst)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
