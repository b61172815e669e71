/*
 * Shows a dialog for creating or editing one elementary 3D shape and writes the entered values
 * into an XglShapeInfos held in Properties. The constructor that takes a ShapeTypes prepares a new
 * shape with default lookups, while the one that takes an XglShapeInfos fills every editor from
 * that object. Choosing a type in cmbType runs EnableControls, which enables only the dimension
 * boxes that the type uses. On Apply, ExecuteApply parses the editors back into Properties, and
 * then OnApply is raised so the caller can read the result. Label units are switched between
 * metres and feet on Load, according to the unit standard passed in.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoZa.Classes.Support;
using XglLibrary.Classes;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Forms
{
    // =================================================================================================================
    //
    /// <summary>Base form for elementary geometric shapes.</summary>
    public partial class XglShape3DForm : XglBaseForm
    {
        /// <summary>
        /// Language manager used for localized texts. It is null after the parameterless
        /// constructor, and every method that calls RetString needs it to be set.
        /// </summary>
        private XglLanguageManager _lang;

        /// <summary>
        /// Public delegate field rather than an event. It is invoked after ExecuteApply, with the
        /// form as sender, so a subscriber can read Properties.
        /// </summary>
        public EventHandler OnApply;

        /// <summary>
        /// Invoked on Cancel with the button's own sender and arguments. Properties is not touched
        /// on that path.
        /// </summary>
        public EventHandler OnCancel;

        /// <summary>
        /// Unit standard read by SetInputUM on Load. Both constructors must set it before the form
        /// is shown.
        /// </summary>
        private XglUnitsStandard _unit;

        /// <summary>
        /// Result object of the dialog. The editing constructor replaces it with the caller's
        /// instance, so ExecuteApply then writes straight into that same object.
        /// </summary>
        public Classes.General.XglShapeInfos Properties { get; set; } = new Classes.General.XglShapeInfos();

        /// <summary>Default constructor.</summary>
        public XglShape3DForm()
        {
            InitializeComponent();
        }

        /// <summary>Constructor for <see cref="XglShape3DForm"/>.</summary>
        /// <param name="caption">Title of the form.</param>
        /// <param name="type">Type of shape present on the form at the time of instantiation.</param>
        /// <param name="unit"> Unit of measurement standard.</param>
        public XglShape3DForm(string caption, ShapeTypes type, XglUnitsStandard unit, XglLanguageManager lang)
        {
            // Must run first because every control used below is created here.
            InitializeComponent();

            Text = caption;
            Properties.ShapeType = type;

            _lang = lang;
            // _lang is assigned before the Populate calls because they read their item texts from
            // it.
            _lang.SelectLanguage(this);
            // Poblate the comboboxes
            PopulateTypes();
            PopulateParts();
            PopulateDivisions();

            //Set the combobox default values
            cmbType.EditValue = (int)type;
            // The lookups match on ValueMember, so this selects the entry whose Part value is 1,
            // not the second item in the list.
            cmbParts.EditValue = 1;
            cmbDivision.EditValue = 1;

            //Enables and disables controls based on the selected type
            EnableControls(type);

            //Modify the labels based on the selected type
            ModifyLabel(type);

            //Set the unit of measurement
            _unit = unit;
        }

        /// <summary>Constructor for <see cref="XglShape3DForm"/>.</summary>
        /// <param name="caption">Title of the form.</param>
        /// <param name="prop">  Properties of the shape to populate the controls.</param>
        /// <param name="unit"> Unit of measurement standard.</param>
        public XglShape3DForm(string caption, Classes.General.XglShapeInfos prop, XglUnitsStandard unit, XglLanguageManager lang)
        {
            // Editing constructor: it copies an existing shape into the editors instead of
            // applying defaults.
            InitializeComponent();

            Text = caption;
            Properties = prop;
            _unit = unit;
            _lang = lang;
            _lang.SelectLanguage(this);
            // Poblate the combobox
            PopulateTypes();
            PopulateParts();
            PopulateDivisions();

            //Set the controls to the values of the shape
            txtX.Text = prop.Location.X.ToString("0.000");
            txtY.Text = prop.Location.Y.ToString("0.000");
            txtZ.Text = prop.Location.Z.ToString("0.000");
            // Dimensions are shown as absolute values, so a stored Length of -2.5 appears as
            // "2.500". ExecuteApply stores them with Math.Abs again, so a round trip keeps them
            // non-negative.
            txtWidth.Text = Math.Abs(prop.Length).ToString("0.000");
            txtDepth.Text = Math.Abs(prop.Width).ToString("0.000");
            txtHeight.Text = Math.Abs(prop.Height).ToString("0.000");
            txtRadius.Text = Math.Abs(prop.Radius).ToString("0.000");
            txtAlpha.Text = prop.Alpha.ToString("0.000");
            txtBeta.Text = prop.Beta.ToString("0.000");
            txtGamma.Text = prop.Gamma.ToString("0.000");
            txtX1.Text = prop.X1.ToString("0.000");
            txtX2.Text = prop.X2.ToString("0.000");
            txtName.Text = prop.Name;
            // Assigning the type raises cmbType_Properties_EditValueChanged, which already runs
            // EnableControls. The explicit call below repeats it for the final state.
            cmbType.EditValue = (int)prop.ShapeType;
            cmbParts.EditValue = (int)prop.ShapeParts;
            cmbDivision.EditValue = (int)prop.Division;
            chkVisible.Checked = prop.Visible;
            chkIsSoilPart.Checked = prop.IsSoilPart;
            cmbColor.Color = prop.Color.GetColor(false);
            cmbEdgeColor.Color = prop.EdgeColor.GetColor(false);
            cmbColor.Refresh();
            //Enables and disables controls based on the selected type
            EnableControls(prop.ShapeType);
        }

        /// <summary>Poblates the <see cref="cmbType"/> with the shape types.</summary>
        private void PopulateTypes()
        {
            // Each item pairs a localized description with an enum value. cmbType shows
            // Description and uses Type as its EditValue.
            List<XglShapeTypesMapItem> shapeType = new List<XglShapeTypesMapItem>();

            shapeType.Add(new XglShapeTypesMapItem(_lang.RetString("ID_LBL_0465"), ShapeTypes.Box));
            shapeType.Add(new XglShapeTypesMapItem(_lang.RetString("ID_LBL_0466"), ShapeTypes.Cylinder));
            shapeType.Add(new XglShapeTypesMapItem(_lang.RetString("ID_LBL_0467"), ShapeTypes.TriangularPrism));
            shapeType.Add(new XglShapeTypesMapItem(_lang.RetString("ID_LBL_0468"), ShapeTypes.Cone));
            shapeType.Add(new XglShapeTypesMapItem(_lang.RetString("ID_LBL_0469"), ShapeTypes.Pyramid));
            shapeType.Add(new XglShapeTypesMapItem(_lang.RetString("ID_LBL_0470"), ShapeTypes.Sphere));

            bsTyp.DataSource = shapeType;
        }

        /// <summary>
        /// Fills bsPart for cmbParts in the same way, with three entries.
        /// </summary>
        private void PopulateParts()
        {
            List<XglShapePartsMapItem> shapeParts = new List<XglShapePartsMapItem>();

            shapeParts.Add(new XglShapePartsMapItem(_lang.RetString("ID_LBL_0577"), ShapeParts.Surfaces));
            shapeParts.Add(new XglShapePartsMapItem(_lang.RetString("ID_LBL_0578"), ShapeParts.Edges));
            shapeParts.Add(new XglShapePartsMapItem(_lang.RetString("ID_LBL_0579"), ShapeParts.Both));

            bsPart.DataSource = shapeParts;
        }

        /// <summary>
        /// Fills bsDivisions with five mesh-division levels, listed from ExtraCoarse to ExtraFine.
        /// </summary>
        private void PopulateDivisions()
        {
            List<XglShapeDivisionMapItem> shapeDivision = new List<XglShapeDivisionMapItem>();

            shapeDivision.Add(new XglShapeDivisionMapItem(_lang.RetString("ID_LBL_0471"), Division.ExtraCoarse));
            shapeDivision.Add(new XglShapeDivisionMapItem(_lang.RetString("ID_LBL_0472"), Division.Coarse));
            shapeDivision.Add(new XglShapeDivisionMapItem(_lang.RetString("ID_LBL_0736"), Division.Medium));
            shapeDivision.Add(new XglShapeDivisionMapItem(_lang.RetString("ID_LBL_0473"), Division.Fine));
            shapeDivision.Add(new XglShapeDivisionMapItem(_lang.RetString("ID_LBL_0474"), Division.ExtraFine));

            bsDivisions.DataSource = shapeDivision;
        }

        /// <summary>Enables and disables the controls gropus based on the selected shape type.</summary>
        private void EnableControls(ShapeTypes type)
        {
            //Reset all controls to their default values
            XglShape3DForm.SetEnableAndColor(txtRadius, true);
            // Only these four boxes are reset here. txtX1 and txtX2 are set in every named case
            // below, so the default branch leaves them in whatever state they already had.
            XglShape3DForm.SetEnableAndColor(txtWidth, true);
            XglShape3DForm.SetEnableAndColor(txtDepth, true);
            XglShape3DForm.SetEnableAndColor(txtHeight, true);
            
            //Enable and disable controls based on the shape type
            switch (type)
            {
                case ShapeTypes.Box:
                    XglShape3DForm.SetEnableAndColor(txtRadius, false);
                    XglShape3DForm.SetEnableAndColor(txtX1, false);
                    XglShape3DForm.SetEnableAndColor(txtX2, false);
                    break;
                case ShapeTypes.Cylinder:
                    XglShape3DForm.SetEnableAndColor(txtWidth, false);
                    XglShape3DForm.SetEnableAndColor(txtDepth, false);
                    XglShape3DForm.SetEnableAndColor(txtX1, false);
                    XglShape3DForm.SetEnableAndColor(txtX2, false);
                    break;
                // TriangularPrism is the only type that enables txtX1, which
                // TxtWidth_EditValueChanged keeps at half the length.
                case ShapeTypes.TriangularPrism:
                    XglShape3DForm.SetEnableAndColor(txtRadius, false);
                    XglShape3DForm.SetEnableAndColor(txtX1, true);
                    XglShape3DForm.SetEnableAndColor(txtX2, false);
                    break;
                case ShapeTypes.Cone:
                    XglShape3DForm.SetEnableAndColor(txtWidth, false);
                    XglShape3DForm.SetEnableAndColor(txtDepth, false);
                    XglShape3DForm.SetEnableAndColor(txtX1, false);
                    XglShape3DForm.SetEnableAndColor(txtX2, false);
                    break;
                case ShapeTypes.Pyramid:              
                    XglShape3DForm.SetEnableAndColor(txtRadius, false);
                    XglShape3DForm.SetEnableAndColor(txtX1, false);
                    XglShape3DForm.SetEnableAndColor(txtX2, false);
                    break;
                // A sphere keeps only txtRadius enabled among the dimension boxes.
                case ShapeTypes.Sphere:
                    XglShape3DForm.SetEnableAndColor(txtWidth, false);
                    XglShape3DForm.SetEnableAndColor(txtDepth, false);
                    XglShape3DForm.SetEnableAndColor(txtHeight, false);
                    XglShape3DForm.SetEnableAndColor(txtX1, false);
                    XglShape3DForm.SetEnableAndColor(txtX2, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>Modifies the labels based on the selected shape type.</summary>
        private void ModifyLabel(ShapeTypes type)
        {
            //Change the label text based on the shape type
            string rfpoint = _lang.RetString("XglShape3DForm.grpRefPoint.Text");
            // Box, TriangularPrism and Pyramid share one suffix, Cylinder and Cone share another,
            // and Sphere has its own. For any other value the group title is left as it was.
            switch (type)
            {
                case ShapeTypes.Box:
                    grpRefPoint.Text = rfpoint + " " + _lang.RetString("ID_LBL_0236");
                    break;
                case ShapeTypes.Cylinder:
                    grpRefPoint.Text = rfpoint + " " + _lang.RetString("ID_LBL_0237");
                    break;
                case ShapeTypes.TriangularPrism:
                    grpRefPoint.Text = rfpoint + " " + _lang.RetString("ID_LBL_0236");
                    break;
                case ShapeTypes.Cone:
                    grpRefPoint.Text = rfpoint + " " + _lang.RetString("ID_LBL_0237");
                    break;
                case ShapeTypes.Pyramid:
                    grpRefPoint.Text = rfpoint + " " + _lang.RetString("ID_LBL_0236");
                    break;
                case ShapeTypes.Sphere:
                    grpRefPoint.Text = rfpoint + " " + _lang.RetString("ID_LBL_0238");
                    break;

                default:
                    break;
            }
        }

        /// <summary>Actions done on form load.</summary>
        private void XglShape3DForm_Load(object sender, System.EventArgs e)
        {
            // Centres the form on the screen under the mouse cursor, which overrides the
            // designer's CenterParent. For example, with a screen at Left 1920 and Width 1920 and
            // a form 540 wide, Left becomes 1920 + 960 - 270 = 2610.
            Screen cs = Screen.FromPoint(Cursor.Position);
            StartPosition = FormStartPosition.Manual;
            Left = cs.Bounds.Left + cs.Bounds.Width / 2 - Width / 2;
            Top = cs.Bounds.Top + cs.Bounds.Height / 2 - Height / 2;
            // Runs on Load rather than in the constructor, after the language manager has set the
            // label texts.
            SetInputUM();
        }

        /// <summary>Sets the input units of measurement for the shape.</summary>
        public void SetInputUM()
        {
            List<GroupControl> groups = new List<GroupControl>();
            groups.Add(grpSize);
            groups.Add(grpRefPoint);

            // Only direct children of the size and reference-point groups are visited, so the
            // rotation labels keep "[deg]".
            foreach (GroupControl group in groups)
            {
                foreach (Control ctrl in group.Controls)
                {
                    LabelControl lbl = ctrl as LabelControl;
                    if (lbl != null)
                        if (_unit == XglUnitsStandard.Imperial)
                        {
                            // "X [m]" becomes "X [ft]". Since labels already in feet contain no
                            // "[m", repeated calls do not change the text again.
                            lbl.Text = lbl.Text.Replace("[m", "[ft");
                        }
                        else
                        {
                            lbl.Text = lbl.Text.Replace("[ft", "[m");
                        }
                }
            }
        }

        /// <summary>Sets the reference point coordinates.</summary>
        /// <param name="x">Position along the x axis.</param>
        /// <param name="y">Position along the y axis.</param>
        /// <param name="z">Position along the z axis.</param>
        public void SetLocation(float x, float y, float z)
        {
            // Overwrites the reference-point editors using three decimals, so 1.5f is shown as
            // "1.500".
            txtX.Text = x.ToString("0.000");
            txtY.Text = y.ToString("0.000");
            txtZ.Text = z.ToString("0.000");
        }

        /// <summary>Actions done when the Apply button is clicked.</summary>
        private void BtnApply_Click(object sender, EventArgs e)
        {
            // Properties is updated before OnApply fires, so subscribers see the new values.
            ExecuteApply();

            OnApply?.Invoke(this, EventArgs.Empty);
            Close();
            DialogResult = DialogResult.OK;
        }

        /// <summary>Actions done when the Cancel button is clicked.</summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            ExecuteCancel();

            // Cancel forwards the button's sender, unlike Apply, which passes the form.
            OnCancel?.Invoke(sender, e);
            Close();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>Executes the actions to be taken when the apply button is clicked.</summary>
        protected void ExecuteApply()
        {
            // With no type selected, Properties is left unchanged, but BtnApply_Click still raises
            // OnApply afterwards.
            if (cmbType.EditValue == null)
            {
                return;
            }

            float res;
            // Parsing uses the current culture. Any text that fails to parse is stored as 0, not
            // reported.
            Properties.Location.X = float.TryParse(txtX.Text, out res) ? res : 0f;
            Properties.Location.Y = float.TryParse(txtY.Text, out res) ? res : 0f;
            Properties.Location.Z = float.TryParse(txtZ.Text, out res) ? res : 0f;
            // Size values and X1/X2 are stored as absolute values, while location and angles keep
            // their sign.
            Properties.Length = Math.Abs(float.TryParse(txtWidth.Text, out res) ? res : 0f);
            Properties.Width = Math.Abs(float.TryParse(txtDepth.Text, out res) ? res : 0f);
            Properties.Height = Math.Abs(float.TryParse(txtHeight.Text, out res) ? res : 0f);
            Properties.Radius = Math.Abs(float.TryParse(txtRadius.Text, out res) ? res : 0f);
            Properties.X1 = Math.Abs(float.TryParse(txtX1.Text, out res) ? res : 0f);
            Properties.X2 = Math.Abs(float.TryParse(txtX2.Text, out res) ? res : 0f);
            Properties.Alpha = float.TryParse(txtAlpha.Text, out res) ? res : 0f;
            Properties.Beta = float.TryParse(txtBeta.Text, out res) ? res : 0f;
            Properties.Gamma = float.TryParse(txtGamma.Text, out res) ? res : 0f;

            Properties.Name = txtName.Text;
            Properties.Visible = chkVisible.Checked;
            Properties.IsSoilPart = chkIsSoilPart.Checked;
            // The lookup values are unboxed straight to the enums. cmbType is checked for null
            // above, but cmbParts and cmbDivision are not.
            Properties.ShapeType = (ShapeTypes)cmbType.EditValue;
            Properties.ShapeParts = (ShapeParts)cmbParts.EditValue;
            Properties.Division = (Division)cmbDivision.EditValue;
            // Both colours are wrapped with a second argument of 1.
            Properties.Color = new XglColor(cmbColor.Color, 1);

            Properties.EdgeColor = new XglColor(cmbEdgeColor.Color, 1);
        }

        /// <summary>Executes the actions to be taken when the Cancel button is clicked.</summary>
        protected void ExecuteCancel()
        {
        }

        /// <summary>
        /// Handles the type dropdown closing by refreshing both the enabled dimension boxes and the
        /// reference-point title.
        /// </summary>
        private void CmbType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }

            // The type is read from e.Value, as the editor has not yet committed it. The null check only
            // guards against a closed-up empty selection.
            ShapeTypes seltyp = (ShapeTypes)e.Value;

            // This path also runs ModifyLabel, whereas cmbType_Properties_EditValueChanged only
            // runs EnableControls.
            EnableControls(seltyp);
            ModifyLabel(seltyp);
        }

        #region AUXILIAR FUNCTIONS
        /// <summary>
        /// Enabled editors get a pale yellow background with black text, and disabled ones get
        /// white with ControlDark text. Objects of any other type are ignored.
        /// </summary>
        public static void SetEnableAndColor(object sender, bool enabled)
        {
            ComboBoxEdit cbe = sender as ComboBoxEdit;
            if (cbe != null)
            {
                cbe.Enabled = enabled;
                // The colour is chosen from the Enabled getter after assignment, so it follows the
                // control's effective state, which in WinForms also reflects a disabled parent.
                cbe.BackColor = cbe.Enabled ? System.Drawing.Color.FromArgb(255, 255, 192) : System.Drawing.Color.White;
                cbe.ForeColor = cbe.Enabled ? System.Drawing.Color.Black : System.Drawing.SystemColors.ControlDark;
            }
            else
            {
                TextEdit txe = sender as TextEdit;
                if (txe != null)
                {
                    txe.Enabled = enabled;
                    txe.BackColor = txe.Enabled ? System.Drawing.Color.FromArgb(255, 255, 192) : System.Drawing.Color.White;
                    txe.ForeColor = txe.Enabled ? System.Drawing.Color.Black : System.Drawing.SystemColors.ControlDark;
                }
                else
                {
                    SpinEdit spe = sender as SpinEdit;
                    if (spe != null)
                    {
                        spe.Enabled = enabled;
                        spe.BackColor = spe.Enabled ? System.Drawing.Color.FromArgb(255, 255, 192) : System.Drawing.Color.White;
                        spe.ForeColor = spe.Enabled ? System.Drawing.Color.Black : System.Drawing.SystemColors.ControlDark;
                    }
                }
            }
        }


        #endregion

        /// <summary>
        /// Keeps X1 at half the length for triangular prisms. For example, typing "4" in txtWidth
        /// sets txtX1 to "2.000".
        /// </summary>
        private void TxtWidth_EditValueChanged(object sender, EventArgs e)
        {
            // Partial or non-numeric text ends the handler without changing txtX1.
            if (!float.TryParse(txtWidth.Text, out float res))
            {
                return;
            }

            if (cmbType.EditValue == null)
            {
                return;
            }

            if ((ShapeTypes)cmbType.EditValue == ShapeTypes.TriangularPrism)
            {
                txtX1.Text = (res / 2).ToString("0.000");
            }
        }

        private void txtValidating(object sender, CancelEventArgs e)
        {
            // Shared by all six dimension boxes. A true result from Validation.IsXlowerThan with
            // bound 0 cancels validation, which keeps focus in the editor.
            e.Cancel = Validation.IsXlowerThan((TextEdit)sender, 0);
        }

        private void txtWidth_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            // Supplies the localized error text shown when validation fails, formatted with ">" as
            // its argument. The five handlers below do the same for their own editors.
            e.ErrorText = _lang.RetString("ID_ERR_0310", new object[] { ">" });
        }

        private void txtDepth_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _lang.RetString("ID_ERR_0310", new object[] { ">" });
        }

        private void txtHeight_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _lang.RetString("ID_ERR_0310", new object[] { ">" });
        }

        private void txtX1_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _lang.RetString("ID_ERR_0310", new object[] { ">" });
        }

        private void txtX2_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _lang.RetString("ID_ERR_0310", new object[] { ">" });
        }

        private void txtRadius_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = _lang.RetString("ID_ERR_0310", new object[] { ">" });
        }

        /// <summary>
        /// Raised on every change to the type, including the assignments in both constructors, so
        /// the enabled boxes always follow the current type.
        /// </summary>
        private void cmbType_Properties_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbType.EditValue == null)
            {
                return;
            }

            ShapeTypes selsha = (ShapeTypes)cmbType.EditValue;
            EnableControls(selsha);
        }
    }
}
