/*
 * Dialog for creating or editing one 3D shape's settings on a draw box: name, colors, type, parts,
 * division, size, location and rotation. One constructor starts from a new XglShapeInfos with a
 * given shape type. The other loads an existing shape's properties into the controls and switches
 * to update mode. Both fill the three lookup lists from the draw box's language strings, so the
 * draw box must be stored before those calls. When Apply is pressed, ApplyChanges checks the name,
 * ExecuteApply copies every control into Properties and the dialog closes with OK. Cancel closes
 * with DialogResult.Cancel without this form writing Properties.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XglGlobalsLibrary.XglLanguageLibrary;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Forms
{
    public class XglShape3DForm : XtraForm
    {
        /// <summary>
        /// Working set of shape settings. The caller reads it through Properties. In update mode it
        /// is replaced by the edited shape's own Properties object.
        /// </summary>
        XglShapeInfos? _properties = new XglShapeInfos();
        /// <summary>
        /// Unit standard passed in by the caller. SetInputUM reads it to choose between the "mm"
        /// and "in" label suffixes.
        /// </summary>
        XglUnitsStandard? _unusedUnit;
        /// <summary>
        /// Draw box that supplies the language strings for the lookup lists and the existing shape
        /// names. The Fill methods and ShapeNameExists use it without a null check.
        /// </summary>
        XglDrawBox? _drawBox;
        /// <summary>
        /// True only when editing an existing shape. ApplyChanges then lets the name stay as it was
        /// instead of rejecting it as already taken.
        /// </summary>
        bool _updateMode;
        /// <summary>
        /// Shape being edited; it is set only by the update-mode constructor.
        /// </summary>
        XglShape? _shape;

        /// <summary>
        /// After an OK result this holds the values ExecuteApply copied from the controls.
        /// </summary>
        public XglShapeInfos Properties { get => _properties; set => _properties = value; }

        #region Constructors

        /// <summary>
        /// Insert-mode constructor. It stores the draw box first because the three Fill calls read
        /// its language. It then selects the given type, Surfaces parts and Fine division, copies
        /// the default colors from the fresh Properties, and enables only the size boxes that type
        /// uses.
        /// </summary>
        public XglShape3DForm(XglDrawBox? drawbox,
                              ShapeTypes type,
                              XglUnitsStandard unit,
                              Point3D geoRef)
        {
            InitializeComponent();

            _drawBox = drawbox;
            _unusedUnit = unit;
            Properties!.ShapeType = type;

            FillTypesList();
            FillPartsList();
            FillDivisionList();

            // set the language per the parent form
            //
            SetLanguage(unit);

            // update the centric coordinates
            //
            UpdateGeometryCentric(geoRef);

            // set default
            //
            cboShapeType.EditValue = (int)type;
            cboShapeParts.EditValue = (int)ShapeParts.Surfaces;
            cboDivision.EditValue = (int)Division.Fine;
            clrColor.Color = Properties.Color;
            clrEdgeColor.Color = Properties.EdgeColor;

            EnableObjectProperties(type);
        }

        /// <summary>
        /// Update-mode constructor. It adopts the shape's Properties as the working set and fills
        /// the lists. UpdateInputPanel then pushes every stored value into the controls, including
        /// the type that decides which size boxes are enabled.
        /// </summary>
        public XglShape3DForm(XglDrawBox? drawbox,
                              XglShape shape,
                              XglUnitsStandard unit,
                              Point3D geoRef)
        {
            InitializeComponent();

            _drawBox = drawbox;
            _shape = shape;
            _properties = _shape.Properties;
            _unusedUnit = unit;
            _updateMode = true;

            FillTypesList();
            FillPartsList();
            FillDivisionList();

            // set the language per the parent form
            //
            SetLanguage(unit);

            // update the centric coordinates
            //
            UpdateGeometryCentric(geoRef);

            // set default
            //
            UpdateInputPanel(_shape.Properties);
        }

        #endregion

        /// <summary>
        /// Centers the dialog on the screen under the mouse cursor. Example: a 1920x1080 screen at
        /// origin 0 and a 540x450 form give Left = 0 + 960 − 270 = 690 and Top = 0 + 540 − 225 =
        /// 315. The draw box's language is applied before SetInputUM runs, so the unit swap works
        /// on the translated label texts.
        /// </summary>
        void FormOnLoad(object? sender, EventArgs e)
        {
            var cursorScreen = Screen.FromPoint(Cursor.Position);
            Left = cursorScreen.Bounds.Left + cursorScreen.Bounds.Width / 2 - Width / 2;
            Top = cursorScreen.Bounds.Top + cursorScreen.Bounds.Height / 2 - Height / 2;
            switch (_drawBox)
            {
                case null:
                    break;
                default:
                    _drawBox.Language?.SelectLanguage(this);
                    break;
            }

            SetInputUM();
        }

        /// <summary>
        /// Gives the reference point's X to the X location box and to the X1 and X2 boxes, and its
        /// Y to the Y location box, as their TranslationValue. The Z box only gets a MultiplyValue
        /// of 1.
        /// </summary>
        void UpdateGeometryCentric(Point3D reference)
        {
            txtLocationX.TranslationValue = reference.X;
            txtLocationY.TranslationValue = reference.Y;
            txtLocationZ.MultiplyValue = 1.0;
            txtX1.TranslationValue = reference.X;
            txtX2.TranslationValue = reference.X;
        }

        /// <summary>
        /// Writes every stored value into its control. Sizes are shown as absolute values, so a
        /// stored length of -12 appears as 12; angles and X1/X2 keep their sign.
        /// </summary>
        void UpdateInputPanel(XglShapeInfos info)
        {
            txtLocationX.Value = info.Location.X;
            txtLocationY.Value = info.Location.Y;
            txtLocationZ.Value = info.Location.Z;

            txtLength.Text = Math.Abs(info.Length).ToString(XglUtils.DoubleNumberFormat());
            txtWidth.Text = Math.Abs(info.Width).ToString(XglUtils.DoubleNumberFormat());
            txtHeight.Text = Math.Abs(info.Height).ToString(XglUtils.DoubleNumberFormat());
            txtRadius.Text = Math.Abs(info.Radius).ToString(XglUtils.DoubleNumberFormat());
            txtAlpha.Text = info.Alpha.ToString(XglUtils.DoubleNumberFormat());
            txtBeta.Text = info.Beta.ToString(XglUtils.DoubleNumberFormat());
            txtGamma.Text = info.Gamma.ToString(XglUtils.DoubleNumberFormat());
            txtX1.Text = info.X1.ToString(XglUtils.DoubleNumberFormat());
            txtX2.Text = info.X2.ToString(XglUtils.DoubleNumberFormat());
            txtName.Text = info.Name;
            cboShapeType.EditValue = (int)info.ShapeType;
            cboShapeParts.EditValue = (int)info.ShapeParts;
            cboDivision.EditValue = (int)info.Division;
            chkVisible.Checked = info.Visible;
            chkSoilPart.Checked = info.IsSoilPart;
            clrColor.Color = info.Color;
            clrEdgeColor.Color = info.EdgeColor;

            clrColor.Refresh();

            //
            // Disable soil active flas until released
            //
            chkSoilPart.Enabled = false;

            // Applies the size-box enable rules from the stored type once the values are in place.
            EnableObjectProperties(info.ShapeType);
        }

        /// <summary>
        /// Builds the type lookup list. Each item pairs a translated caption with a ShapeTypes
        /// value; cboShapeType shows the caption and stores the value through its Type column.
        /// </summary>
        void FillTypesList()
        {
            var types = new List<XglShapeTypesMapItem>
            {
                new XglShapeTypesMapItem(_drawBox!.Language.RetString("xrs3SHAPETYPEBOX"), ShapeTypes.Box),
                new XglShapeTypesMapItem(_drawBox.Language.RetString("xrs3SHAPETYPECYLINDER"), ShapeTypes.Cylinder),
                new XglShapeTypesMapItem(_drawBox.Language.RetString("xrs3SHAPETYPEWEDGE"), ShapeTypes.TriangularPrism),
                new XglShapeTypesMapItem(_drawBox.Language.RetString("xrs3SHAPETYPECONE"), ShapeTypes.Cone),
                new XglShapeTypesMapItem(_drawBox.Language.RetString("xrs3SHAPETYPEPYRAMID"), ShapeTypes.Pyramid),
                new XglShapeTypesMapItem(_drawBox.Language.RetString("xrs3SHAPETYPESPHERE"), ShapeTypes.Sphere)
            };

            bdsShapeType.DataSource = types;
        }

        /// <summary>
        /// Builds the parts lookup list: surfaces, edges, or both, each with a translated caption.
        /// </summary>
        void FillPartsList()
        {
            var types = new List<XglShapePartsMapItem>
            {
                new XglShapePartsMapItem(_drawBox!.Language.RetString("xrs3SHAPEPARTSSOLIDS"), ShapeParts.Surfaces),
                new XglShapePartsMapItem(_drawBox.Language.RetString("xrs3SHAPEPARTSWIREFRAME"), ShapeParts.Edges),
                new XglShapePartsMapItem(_drawBox.Language.RetString("xrs3SHAPEPARTSBOTH"),ShapeParts.Both)
            };

            bdsShapeParts.DataSource = types;
        }

        /// <summary>
        /// Builds the division lookup list, ordered from extra coarse to extra fine, each with a
        /// translated caption.
        /// </summary>
        void FillDivisionList()
        {
            var types = new List<XglShapeDivisionMapItem>
            {
                new XglShapeDivisionMapItem(_drawBox!.Language.RetString("xrs3SHAPEDIVISIONXC"), Division.ExtraCoarse),
                new XglShapeDivisionMapItem(_drawBox.Language.RetString("xrs3SHAPEDIVISIONC"), Division.Coarse),
                new XglShapeDivisionMapItem(_drawBox.Language.RetString("xrs3SHAPEDIVISIONM"), Division.Medium),
                new XglShapeDivisionMapItem(_drawBox.Language.RetString("xrs3SHAPEDIVISIONF"), Division.Fine),
                new XglShapeDivisionMapItem(_drawBox.Language.RetString("xrs3SHAPEDIVISIONXF"), Division.ExtraFine)
            };

            bdsShapeDivision.DataSource = types;
        }

        /// <summary>
        /// Re-enables the four size boxes, then disables the ones the type does not use. X1 and X2
        /// are not reset first: only a triangular prism enables X1, and every listed type disables
        /// X2. Box, Pyramid and TriangularPrism keep length, width and height. Cylinder and Cone
        /// keep radius and height, and Sphere keeps only radius. A type outside the six cases
        /// leaves all four size boxes enabled and X1/X2 as they were.
        /// </summary>
        void EnableObjectProperties(ShapeTypes type)
        {
            // enable all textboxes
            //
            EnableWidget(txtRadius);
            EnableWidget(txtLength);
            EnableWidget(txtWidth);
            EnableWidget(txtHeight);

            switch (type)
            {
                case ShapeTypes.Box:
                    EnableWidget(txtRadius, false);
                    EnableWidget(txtX1, false);
                    EnableWidget(txtX2, false);
                    break;
                case ShapeTypes.Cylinder:
                    EnableWidget(txtLength, false);
                    EnableWidget(txtWidth, false);
                    EnableWidget(txtX1, false);
                    EnableWidget(txtX2, false);
                    break;
                case ShapeTypes.TriangularPrism:
                    EnableWidget(txtRadius, false);
                    EnableWidget(txtX1, true);
                    EnableWidget(txtX2, false);
                    break;
                case ShapeTypes.Cone:
                    EnableWidget(txtLength, false);
                    EnableWidget(txtWidth, false);
                    EnableWidget(txtX1, false);
                    EnableWidget(txtX2, false);
                    break;
                case ShapeTypes.Pyramid:
                    EnableWidget(txtRadius, false);
                    EnableWidget(txtX1, false);
                    EnableWidget(txtX2, false);
                    break;
                case ShapeTypes.Sphere:
                    EnableWidget(txtLength, false);
                    EnableWidget(txtWidth, false);
                    EnableWidget(txtHeight, false);
                    EnableWidget(txtX1, false);
                    EnableWidget(txtX2, false);
                    break;
            }
        }

        /// <summary>
        /// Sets a control's enabled state and recolors it. Enabled controls get the designer's pale
        /// yellow input background with black text; disabled ones get white with dimmed text.
        /// Objects of other types are ignored.
        /// </summary>
        void EnableWidget(object? widget, bool canEnable = true)
        {
            if (widget is ComboBoxEdit calanter)
            {
                calanter.Enabled = canEnable;
                calanter.BackColor = calanter.Enabled ? Color.FromArgb(255, 255, 192) : Color.White;
                calanter.ForeColor = calanter.Enabled ? System.Drawing.Color.Black : SystemColors.ControlDark;
            }
            else if (widget is TextEdit textbox)
            {
                textbox.Enabled = canEnable;
                textbox.BackColor = textbox.Enabled ? Color.FromArgb(255, 255, 192) : Color.White;
                textbox.ForeColor = textbox.Enabled ? Color.Black : SystemColors.ControlDark;
            }
            else if (widget is SpinEdit spininput)
            {
                spininput.Enabled = canEnable;
                spininput.BackColor = spininput.Enabled ? Color.FromArgb(255, 255, 192) : Color.White;
                spininput.ForeColor = spininput.Enabled ? Color.Black : SystemColors.ControlDark;
            }
        }

        /// <summary>
        /// Rewrites the unit suffix of every label directly inside the Geometry and Location
        /// groups. Imperial turns "Length (mm)" into "Length (in)"; any other standard turns "in"
        /// back into "mm". Labels in other groups are untouched.
        /// </summary>
        public void SetInputUM()
        {
            var controls = new List<GroupControl> { grpGeometry, grpLocation };
            foreach (var group in controls)
            {
                foreach (var obj in group.Controls)
                {
                    switch (obj)
                    {
                        case LabelControl label:
                            label.Text = _unusedUnit == XglUnitsStandard.Imperial ?
                                label.Text.Replace("mm", "in") :
                                label.Text.Replace("in", "mm");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the three location boxes with the given coordinates, formatted by
        /// XglUtils.DoubleNumberFormat.
        /// </summary>
        public void SetLocation(float x, float y, float z)
        {
            txtLocationX.Text = x.ToString(XglUtils.DoubleNumberFormat());
            txtLocationY.Text = y.ToString(XglUtils.DoubleNumberFormat());
            txtLocationZ.Text = z.ToString(XglUtils.DoubleNumberFormat());
        }

        /// <summary>
        /// Copies every control back into Properties, or does nothing if no shape type is selected.
        /// Any text that fails to parse becomes 0. Sizes and X1/X2 are stored as absolute values,
        /// so input "-12.5" stores 12.5, while angles keep their sign.
        /// </summary>
        protected void ExecuteApply()
        {
            if (cboShapeType.EditValue == null)
            {
                return;
            }

            // Location boxes are read through their Value rather than their Text, converted to
            // text and parsed as float.
            Properties!.Location.X = float.TryParse(txtLocationX.Value?.ToString(), out var value) ? value : 0;
            Properties.Location.Y = float.TryParse(txtLocationY.Value?.ToString(), out value) ? value : 0;
            Properties.Location.Z = float.TryParse(txtLocationZ.Value?.ToString(), out value) ? value : 0;

            Properties.Length = Math.Abs(float.TryParse(txtLength.Text, out value) ? value : 0);
            Properties.Width = Math.Abs(float.TryParse(txtWidth.Text, out value) ? value : 0);
            Properties.Height = Math.Abs(float.TryParse(txtHeight.Text, out value) ? value : 0);
            Properties.Radius = Math.Abs(float.TryParse(txtRadius.Text, out value) ? value : 0);
            Properties.X1 = Math.Abs(float.TryParse(txtX1.Text, out value) ? value : 0);
            Properties.X2 = Math.Abs(float.TryParse(txtX2.Text, out value) ? value : 0);
            Properties.Alpha = float.TryParse(txtAlpha.Text, out value) ? value : 0;
            Properties.Beta = float.TryParse(txtBeta.Text, out value) ? value : 0;
            Properties.Gamma = float.TryParse(txtGamma.Text, out value) ? value : 0;
            Properties.Name = txtName.Text;
            Properties.Visible = chkVisible.Checked;
            Properties.IsSoilPart = chkSoilPart.Checked;
            Properties.ShapeType = (ShapeTypes)cboShapeType.EditValue;
            Properties.ShapeParts = (ShapeParts)cboShapeParts.EditValue;
            Properties.Division = (Division)cboDivision.EditValue;
            Properties.Color = clrColor.Color;
            Properties.EdgeColor = clrEdgeColor.Color;
        }

        /// <summary>
        /// Apply handler. A blank name shows a warning and refocuses the name box. Otherwise the
        /// name must not match any existing shape name, ignoring case. In update mode it may also
        /// equal the shape's current name, which is compared before ExecuteApply overwrites
        /// Properties.Name, so renaming "Box1" to "box1" passes. Only on success are the values
        /// copied and the dialog closed with OK.
        /// </summary>
        void ApplyChanges(object? sender, EventArgs e)
        {
            // Check Shape name is not empty
            //
            if (!string.IsNullOrWhiteSpace(txtName.Text))
            {
                // Check Shape name is not being used by another shape
                // Update and Insert mode differ
                //
                if (_updateMode && ((string.Compare(txtName.Text, Properties!.Name, true) == 0) || !ShapeNameExists(txtName.Text))
                || !_updateMode && !ShapeNameExists(txtName.Text))
                {
                    ExecuteApply();
                    Close();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // this Shape name exists...
                    XglMessageWin.Warning(XglMessages.MSG_ShapeNameExists, txtName.Text);
                    txtName.Focus();
                }
            }
            else
            {
                // Shape name is empty...
                XglMessageWin.Warning(XglMessages.MSG_ShapeEmptyName);
                txtName.Focus();
            }
        }

        /// <summary>
        /// True when any name returned by XglShape.ShapeNames for this draw box matches the given
        /// one, ignoring case.
        /// </summary>
        bool ShapeNameExists(string name) =>
            XglShape.ShapeNames(_drawBox!).Where(q => string.Compare(q, name, true) == 0).ToList().Count > 0;

        /// <summary>
        /// Re-applies the enable rules whenever the selected type changes.
        /// </summary>
        void ShapeTypeChanged(object? sender, EventArgs e)
        {
            var shapeType = (ShapeTypes)cboShapeType.EditValue;
            EnableObjectProperties(shapeType);
        }

        /// <summary>
        /// Keeps X1 at half the length while the type is a triangular prism: typing 10 sets X1 to 5
        /// in the configured number format. Length text that does not parse, or no selected type,
        /// leaves X1 alone.
        /// </summary>
        void LengthChanged(object? sender, EventArgs e)
        {
            if (!float.TryParse(txtLength.Text, out var length))
            {
                return;
            }

            if (cboShapeType.EditValue == null)
            {
                return;
            }

            var type = (ShapeTypes)cboShapeType.EditValue;
            switch (type)
            {
                case ShapeTypes.TriangularPrism:
                    txtX1.Text = (length / 2).ToString(XglUtils.DoubleNumberFormat());
                    break;
            }
        }

        /// <summary>
        /// Rejects a size value unless its text parses as a double greater than zero. "3.5" passes,
        /// while "0", "-2" and "abc" are refused, and GeometryInvalidValue supplies the message.
        /// </summary>
        void GeometryValidating(object? sender, CancelEventArgs e)
        {
            e.Cancel = double.TryParse((sender as TextEdit)!.Text, out var size) switch
            {
                true when size > 0 => false,
                _ => true
            };
        }

        void GeometryInvalidValue(object? sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = XglMessages.TXT_ErrValueGreaterZero;
        }

        /// <summary>
        /// Rejects location and angle text only when it does not parse as a double; zero and
        /// negative values are allowed.
        /// </summary>
        void OtherValidating(object? sender, CancelEventArgs e)
        {
            e.Cancel = double.TryParse((sender as TextEdit)!.Text, out var _) switch
            {
                false => true,
                true => false,
            };
        }

        void OtherInvalidValue(object? sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = XglMessages.TXT_ErrNotNumber;
        }

        void SetLanguage(XglUnitsStandard standard)
        {
            switch (standard)
            {
                case XglUnitsStandard.Imperial:
                    var boxLength = lblLocationX.Text.Replace("cm", "ft");
                    var boxWidth = lblLocationY.Text.Replace("cm", "ft");
                    var boxHeight = lblLocationZ.Text.Replace("cm", "ft");
                    var cylDiameter = lblLength.Text.Replace("cm", "ft");
                    var cylHeight = lblWidth.Text.Replace("cm", "ft");
                    var coneRadius = lblHeight.Text.Replace("cm", "ft");
                    var coneHeight = lblX1.Text.Replace("cm", "ft");
                    var surDiameter = lblX2.Text.Replace("cm", "ft");
                    var surHeight = lblRadius.Text.Replace("cm", "ft");
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer's components container together with the form when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-created controls and binding sources, referenced by name from the methods
        /// above.
        /// </summary>
        IContainer components;
        GroupControl grpGeneral;
        LookUpEdit cboDivision;
        LookUpEdit cboShapeParts;
        LookUpEdit cboShapeType;
        LabelControl lblSoilPart;
        CheckEdit chkSoilPart;
        LabelControl lblDivision;
        ColorEdit clrEdgeColor;
        LabelControl lblEdgeColor;
        LabelControl lblShapeParts;
        LabelControl lblVisible;
        CheckEdit chkVisible;
        LabelControl lblShapeType;
        TextEdit txtName;
        LabelControl lblName;
        ColorEdit clrColor;
        LabelControl lblColor;
        GroupControl grpRotation;
        TextEdit txtAlpha;
        LabelControl lblAlpha;
        LabelControl lblBeta;
        TextEdit txtBeta;
        LabelControl lblGamma;
        TextEdit txtGamma;
        GroupControl grpGeometry;
        XglTextBoxUM txtX2;
        LabelControl lblX2;
        XglTextBoxUM txtX1;
        LabelControl lblX1;
        TextEdit txtLength;
        LabelControl lblLength;
        LabelControl lblWidth;
        TextEdit txtWidth;
        TextEdit txtRadius;
        LabelControl lblHeight;
        LabelControl lblRadius;
        TextEdit txtHeight;
        GroupControl grpLocation;
        XglTextBoxUM txtLocationX;
        LabelControl lblLocationX;
        LabelControl lblLocationY;
        XglTextBoxUM txtLocationY;
        LabelControl lblLocationZ;
        XglTextBoxUM txtLocationZ;
        public SimpleButton btnCancel;
        public SimpleButton btnApply;
        BindingSource bdsShapeType;
        BindingSource bdsShapeParts;
        BindingSource bdsShapeDivision;

        /// <summary>
        /// Builds the layout: four groups (General, Geometry, Location, Rotation) and two buttons.
        /// Each lookup binds to a binding source typed to its map item class until a Fill method
        /// assigns the real list; it shows Description and stores its Type, Parts or Division
        /// value. This method wires the type-change, length-change, validation and Apply handlers
        /// and FormOnLoad. Cancel carries DialogResult.Cancel, but Apply has none, so ApplyChanges
        /// sets OK itself. Names are limited to 20 characters.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            grpGeneral = new GroupControl();
            cboDivision = new LookUpEdit();
            bdsShapeDivision = new BindingSource(components);
            cboShapeParts = new LookUpEdit();
            bdsShapeParts = new BindingSource(components);
            cboShapeType = new LookUpEdit();
            bdsShapeType = new BindingSource(components);
            lblSoilPart = new LabelControl();
            chkSoilPart = new CheckEdit();
            lblDivision = new LabelControl();
            clrEdgeColor = new ColorEdit();
            lblEdgeColor = new LabelControl();
            lblShapeParts = new LabelControl();
            lblVisible = new LabelControl();
            chkVisible = new CheckEdit();
            lblShapeType = new LabelControl();
            txtName = new TextEdit();
            lblName = new LabelControl();
            clrColor = new ColorEdit();
            lblColor = new LabelControl();
            grpRotation = new GroupControl();
            txtAlpha = new TextEdit();
            lblAlpha = new LabelControl();
            lblBeta = new LabelControl();
            txtBeta = new TextEdit();
            lblGamma = new LabelControl();
            txtGamma = new TextEdit();
            grpGeometry = new GroupControl();
            txtX2 = new XglTextBoxUM();
            lblX2 = new LabelControl();
            txtX1 = new XglTextBoxUM();
            lblX1 = new LabelControl();
            txtLength = new TextEdit();
            lblLength = new LabelControl();
            lblWidth = new LabelControl();
            txtWidth = new TextEdit();
            txtRadius = new TextEdit();
            lblHeight = new LabelControl();
            lblRadius = new LabelControl();
            txtHeight = new TextEdit();
            grpLocation = new GroupControl();
            txtLocationX = new XglTextBoxUM();
            lblLocationX = new LabelControl();
            lblLocationY = new LabelControl();
            txtLocationY = new XglTextBoxUM();
            lblLocationZ = new LabelControl();
            txtLocationZ = new XglTextBoxUM();
            btnCancel = new SimpleButton();
            btnApply = new SimpleButton();
            ((ISupportInitialize)grpGeneral).BeginInit();
            grpGeneral.SuspendLayout();
            ((ISupportInitialize)cboDivision.Properties).BeginInit();
            ((ISupportInitialize)bdsShapeDivision).BeginInit();
            ((ISupportInitialize)cboShapeParts.Properties).BeginInit();
            ((ISupportInitialize)bdsShapeParts).BeginInit();
            ((ISupportInitialize)cboShapeType.Properties).BeginInit();
            ((ISupportInitialize)bdsShapeType).BeginInit();
            ((ISupportInitialize)chkSoilPart.Properties).BeginInit();
            ((ISupportInitialize)clrEdgeColor.Properties).BeginInit();
            ((ISupportInitialize)chkVisible.Properties).BeginInit();
            ((ISupportInitialize)txtName.Properties).BeginInit();
            ((ISupportInitialize)clrColor.Properties).BeginInit();
            ((ISupportInitialize)grpRotation).BeginInit();
            grpRotation.SuspendLayout();
            ((ISupportInitialize)txtAlpha.Properties).BeginInit();
            ((ISupportInitialize)txtBeta.Properties).BeginInit();
            ((ISupportInitialize)txtGamma.Properties).BeginInit();
            ((ISupportInitialize)grpGeometry).BeginInit();
            grpGeometry.SuspendLayout();
            ((ISupportInitialize)txtX2.Properties).BeginInit();
            ((ISupportInitialize)txtX1.Properties).BeginInit();
            ((ISupportInitialize)txtLength.Properties).BeginInit();
            ((ISupportInitialize)txtWidth.Properties).BeginInit();
            ((ISupportInitialize)txtRadius.Properties).BeginInit();
            ((ISupportInitialize)txtHeight.Properties).BeginInit();
            ((ISupportInitialize)grpLocation).BeginInit();
            grpLocation.SuspendLayout();
            ((ISupportInitialize)txtLocationX.Properties).BeginInit();
            ((ISupportInitialize)txtLocationY.Properties).BeginInit();
            ((ISupportInitialize)txtLocationZ.Properties).BeginInit();
            SuspendLayout();
            //
            // grpGeneral
            //
            grpGeneral.Controls.Add(cboDivision);
            grpGeneral.Controls.Add(cboShapeParts);
            grpGeneral.Controls.Add(cboShapeType);
            grpGeneral.Controls.Add(lblSoilPart);
            grpGeneral.Controls.Add(chkSoilPart);
            grpGeneral.Controls.Add(lblDivision);
            grpGeneral.Controls.Add(clrEdgeColor);
            grpGeneral.Controls.Add(lblEdgeColor);
            grpGeneral.Controls.Add(lblShapeParts);
            grpGeneral.Controls.Add(lblVisible);
            grpGeneral.Controls.Add(chkVisible);
            grpGeneral.Controls.Add(lblShapeType);
            grpGeneral.Controls.Add(txtName);
            grpGeneral.Controls.Add(lblName);
            grpGeneral.Controls.Add(clrColor);
            grpGeneral.Controls.Add(lblColor);
            grpGeneral.Location = new System.Drawing.Point(11, 10);
            grpGeneral.Name = "grpGeneral";
            grpGeneral.Size = new System.Drawing.Size(250, 239);
            grpGeneral.TabIndex = 4;
            grpGeneral.Text = "Shape";
            //
            // cboDivision
            //
            cboDivision.Location = new System.Drawing.Point(145, 156);
            cboDivision.Name = "cboDivision";
            cboDivision.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            cboDivision.Properties.Appearance.ForeColor = SystemColors.ControlText;
            cboDivision.Properties.Appearance.Options.UseBackColor = true;
            cboDivision.Properties.Appearance.Options.UseForeColor = true;
            cboDivision.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboDivision.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("Description", "Description", 62, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo("Division", "Division", 45, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default)
            });
            cboDivision.Properties.DataSource = bdsShapeDivision;
            cboDivision.Properties.DisplayMember = "Description";
            cboDivision.Properties.NullText = "";
            cboDivision.Properties.ValueMember = "Division";
            cboDivision.Size = new System.Drawing.Size(100, 20);
            cboDivision.TabIndex = 5;
            //
            // bdsShapeDivision
            //
            bdsShapeDivision.AllowNew = false;
            bdsShapeDivision.DataSource = typeof(XglShapeDivisionMapItem);
            //
            // cboShapeParts
            //
            cboShapeParts.Location = new System.Drawing.Point(145, 130);
            cboShapeParts.Name = "cboShapeParts";
            cboShapeParts.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            cboShapeParts.Properties.Appearance.ForeColor = SystemColors.ControlText;
            cboShapeParts.Properties.Appearance.Options.UseBackColor = true;
            cboShapeParts.Properties.Appearance.Options.UseForeColor = true;
            cboShapeParts.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboShapeParts.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("Description", "Description", 62, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo("Parts", "Parts", 29, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default)
            });
            cboShapeParts.Properties.DataSource = bdsShapeParts;
            cboShapeParts.Properties.DisplayMember = "Description";
            cboShapeParts.Properties.NullText = "";
            cboShapeParts.Properties.ValueMember = "Parts";
            cboShapeParts.Size = new System.Drawing.Size(100, 20);
            cboShapeParts.TabIndex = 4;
            //
            // bdsShapeParts
            //
            bdsShapeParts.AllowNew = false;
            bdsShapeParts.DataSource = typeof(XglShapePartsMapItem);
            //
            // cboShapeType
            //
            cboShapeType.Location = new System.Drawing.Point(145, 104);
            cboShapeType.Name = "cboShapeType";
            cboShapeType.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            cboShapeType.Properties.Appearance.ForeColor = SystemColors.ControlText;
            cboShapeType.Properties.Appearance.Options.UseBackColor = true;
            cboShapeType.Properties.Appearance.Options.UseForeColor = true;
            cboShapeType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cboShapeType.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("Description", "Description", 62, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.None, DefaultBoolean.Default),
                new LookUpColumnInfo("Type", "Type", 33, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.None, DefaultBoolean.Default)
            });
            cboShapeType.Properties.DataSource = bdsShapeType;
            cboShapeType.Properties.DisplayMember = "Description";
            cboShapeType.Properties.NullText = "";
            cboShapeType.Properties.ValueMember = "Type";
            cboShapeType.Properties.EditValueChanged += ShapeTypeChanged;
            cboShapeType.Size = new System.Drawing.Size(100, 20);
            cboShapeType.TabIndex = 3;
            //
            // bdsShapeType
            //
            bdsShapeType.AllowNew = false;
            bdsShapeType.DataSource = typeof(XglShapeTypesMapItem);
            //
            // lblSoilPart
            //
            lblSoilPart.Appearance.Options.UseTextOptions = true;
            lblSoilPart.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblSoilPart.Location = new System.Drawing.Point(5, 211);
            lblSoilPart.MaximumSize = new System.Drawing.Size(120, 13);
            lblSoilPart.MinimumSize = new System.Drawing.Size(120, 13);
            lblSoilPart.Name = "lblSoilPart";
            lblSoilPart.Size = new System.Drawing.Size(120, 13);
            lblSoilPart.TabIndex = 53;
            lblSoilPart.Text = "Soil part";
            //
            // chkSoilPart
            //
            chkSoilPart.EditValue = true;
            chkSoilPart.Location = new System.Drawing.Point(145, 208);
            chkSoilPart.Name = "chkSoilPart";
            chkSoilPart.Properties.Caption = "";
            chkSoilPart.Size = new System.Drawing.Size(65, 20);
            chkSoilPart.TabIndex = 7;
            //
            // lblDivision
            //
            lblDivision.Appearance.Options.UseTextOptions = true;
            lblDivision.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblDivision.Location = new System.Drawing.Point(5, 159);
            lblDivision.MaximumSize = new System.Drawing.Size(120, 13);
            lblDivision.MinimumSize = new System.Drawing.Size(120, 13);
            lblDivision.Name = "lblDivision";
            lblDivision.Size = new System.Drawing.Size(120, 13);
            lblDivision.TabIndex = 51;
            lblDivision.Text = "Division";
            //
            // clrEdgeColor
            //
            clrEdgeColor.EditValue = Color.Empty;
            clrEdgeColor.Location = new System.Drawing.Point(145, 78);
            clrEdgeColor.Name = "clrEdgeColor";
            clrEdgeColor.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            clrEdgeColor.Properties.Appearance.ForeColor = SystemColors.ControlText;
            clrEdgeColor.Properties.Appearance.Options.UseBackColor = true;
            clrEdgeColor.Properties.Appearance.Options.UseForeColor = true;
            clrEdgeColor.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            clrEdgeColor.Properties.NullColor = Color.Empty;
            clrEdgeColor.Size = new System.Drawing.Size(100, 20);
            clrEdgeColor.TabIndex = 2;
            //
            // lblEdgeColor
            //
            lblEdgeColor.Appearance.Options.UseTextOptions = true;
            lblEdgeColor.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblEdgeColor.Location = new System.Drawing.Point(5, 81);
            lblEdgeColor.MaximumSize = new System.Drawing.Size(120, 13);
            lblEdgeColor.MinimumSize = new System.Drawing.Size(120, 13);
            lblEdgeColor.Name = "lblEdgeColor";
            lblEdgeColor.Size = new System.Drawing.Size(120, 13);
            lblEdgeColor.TabIndex = 49;
            lblEdgeColor.Text = "Edge color";
            //
            // lblShapeParts
            //
            lblShapeParts.Appearance.Options.UseTextOptions = true;
            lblShapeParts.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblShapeParts.Location = new System.Drawing.Point(5, 133);
            lblShapeParts.MaximumSize = new System.Drawing.Size(120, 13);
            lblShapeParts.MinimumSize = new System.Drawing.Size(120, 13);
            lblShapeParts.Name = "lblShapeParts";
            lblShapeParts.Size = new System.Drawing.Size(120, 13);
            lblShapeParts.TabIndex = 47;
            lblShapeParts.Text = "Parts";
            //
            // lblVisible
            //
            lblVisible.Appearance.Options.UseTextOptions = true;
            lblVisible.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblVisible.Location = new System.Drawing.Point(5, 185);
            lblVisible.MaximumSize = new System.Drawing.Size(120, 13);
            lblVisible.MinimumSize = new System.Drawing.Size(120, 13);
            lblVisible.Name = "lblVisible";
            lblVisible.Size = new System.Drawing.Size(120, 13);
            lblVisible.TabIndex = 45;
            lblVisible.Text = "Visible";
            //
            // chkVisible
            //
            chkVisible.EditValue = true;
            chkVisible.Location = new System.Drawing.Point(145, 182);
            chkVisible.Name = "chkVisible";
            chkVisible.Properties.Caption = "";
            chkVisible.Size = new System.Drawing.Size(65, 20);
            chkVisible.TabIndex = 6;
            //
            // lblShapeType
            //
            lblShapeType.Appearance.Options.UseTextOptions = true;
            lblShapeType.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblShapeType.Location = new System.Drawing.Point(5, 107);
            lblShapeType.MaximumSize = new System.Drawing.Size(120, 13);
            lblShapeType.MinimumSize = new System.Drawing.Size(120, 13);
            lblShapeType.Name = "lblShapeType";
            lblShapeType.Size = new System.Drawing.Size(120, 13);
            lblShapeType.TabIndex = 43;
            lblShapeType.Text = "Type";
            //
            // txtName
            //
            txtName.EditValue = "";
            txtName.Location = new System.Drawing.Point(145, 26);
            txtName.Name = "txtName";
            txtName.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtName.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtName.Properties.Appearance.Options.UseBackColor = true;
            txtName.Properties.Appearance.Options.UseForeColor = true;
            txtName.Properties.MaxLength = 20;
            txtName.Size = new System.Drawing.Size(100, 20);
            txtName.TabIndex = 0;
            //
            // lblName
            //
            lblName.Appearance.Options.UseTextOptions = true;
            lblName.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblName.Location = new System.Drawing.Point(5, 29);
            lblName.MaximumSize = new System.Drawing.Size(120, 13);
            lblName.MinimumSize = new System.Drawing.Size(120, 13);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(120, 13);
            lblName.TabIndex = 29;
            lblName.Text = "Name";
            lblName.ToolTip = "Shape name";
            //
            // clrColor
            //
            clrColor.EditValue = Color.Empty;
            clrColor.Location = new System.Drawing.Point(145, 52);
            clrColor.Name = "clrColor";
            clrColor.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            clrColor.Properties.Appearance.ForeColor = SystemColors.ControlText;
            clrColor.Properties.Appearance.Options.UseBackColor = true;
            clrColor.Properties.Appearance.Options.UseForeColor = true;
            clrColor.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            clrColor.Properties.NullColor = Color.Empty;
            clrColor.Size = new System.Drawing.Size(100, 20);
            clrColor.TabIndex = 1;
            //
            // lblColor
            //
            lblColor.Appearance.Options.UseTextOptions = true;
            lblColor.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblColor.Location = new System.Drawing.Point(5, 55);
            lblColor.MaximumSize = new System.Drawing.Size(120, 13);
            lblColor.MinimumSize = new System.Drawing.Size(120, 13);
            lblColor.Name = "lblColor";
            lblColor.Size = new System.Drawing.Size(120, 13);
            lblColor.TabIndex = 41;
            lblColor.Text = "Color";
            //
            // grpRotation
            //
            grpRotation.Controls.Add(txtAlpha);
            grpRotation.Controls.Add(lblAlpha);
            grpRotation.Controls.Add(lblBeta);
            grpRotation.Controls.Add(txtBeta);
            grpRotation.Controls.Add(lblGamma);
            grpRotation.Controls.Add(txtGamma);
            grpRotation.Location = new System.Drawing.Point(267, 254);
            grpRotation.Name = "grpRotation";
            grpRotation.Size = new System.Drawing.Size(250, 107);
            grpRotation.TabIndex = 9;
            grpRotation.Text = "Rotation";
            //
            // txtAlpha
            //
            txtAlpha.EditValue = "0";
            txtAlpha.Location = new System.Drawing.Point(145, 26);
            txtAlpha.Name = "txtAlpha";
            txtAlpha.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtAlpha.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtAlpha.Properties.Appearance.Options.UseBackColor = true;
            txtAlpha.Properties.Appearance.Options.UseForeColor = true;
            txtAlpha.Size = new System.Drawing.Size(100, 20);
            txtAlpha.TabIndex = 17;
            txtAlpha.InvalidValue += OtherInvalidValue;
            txtAlpha.Validating += OtherValidating;
            //
            // lblAlpha
            //
            lblAlpha.Location = new System.Drawing.Point(5, 29);
            lblAlpha.Name = "lblAlpha";
            lblAlpha.Size = new System.Drawing.Size(46, 13);
            lblAlpha.TabIndex = 33;
            lblAlpha.Text = "Alpha (°)";
            //
            // lblBeta
            //
            lblBeta.Location = new System.Drawing.Point(5, 55);
            lblBeta.Name = "lblBeta";
            lblBeta.Size = new System.Drawing.Size(52, 13);
            lblBeta.TabIndex = 35;
            lblBeta.Text = "Beta (°)";
            //
            // txtBeta
            //
            txtBeta.EditValue = "0";
            txtBeta.Location = new System.Drawing.Point(145, 52);
            txtBeta.Name = "txtBeta";
            txtBeta.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtBeta.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtBeta.Properties.Appearance.Options.UseBackColor = true;
            txtBeta.Properties.Appearance.Options.UseForeColor = true;
            txtBeta.Size = new System.Drawing.Size(100, 20);
            txtBeta.TabIndex = 18;
            txtBeta.InvalidValue += OtherInvalidValue;
            txtBeta.Validating += OtherValidating;
            //
            // lblGamma
            //
            lblGamma.Location = new System.Drawing.Point(5, 81);
            lblGamma.Name = "lblGamma";
            lblGamma.Size = new System.Drawing.Size(49, 13);
            lblGamma.TabIndex = 37;
            lblGamma.Text = "Gamma (°)";
            //
            // txtGamma
            //
            txtGamma.EditValue = "0";
            txtGamma.Location = new System.Drawing.Point(145, 78);
            txtGamma.Name = "txtGamma";
            txtGamma.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtGamma.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtGamma.Properties.Appearance.Options.UseBackColor = true;
            txtGamma.Properties.Appearance.Options.UseForeColor = true;
            txtGamma.Size = new System.Drawing.Size(100, 20);
            txtGamma.TabIndex = 19;
            txtGamma.InvalidValue += OtherInvalidValue;
            txtGamma.Validating += OtherValidating;
            //
            // grpGeometry
            //
            grpGeometry.Controls.Add(txtX2);
            grpGeometry.Controls.Add(lblX2);
            grpGeometry.Controls.Add(txtX1);
            grpGeometry.Controls.Add(lblX1);
            grpGeometry.Controls.Add(txtLength);
            grpGeometry.Controls.Add(lblLength);
            grpGeometry.Controls.Add(lblWidth);
            grpGeometry.Controls.Add(txtWidth);
            grpGeometry.Controls.Add(txtRadius);
            grpGeometry.Controls.Add(lblHeight);
            grpGeometry.Controls.Add(lblRadius);
            grpGeometry.Controls.Add(txtHeight);
            grpGeometry.Location = new System.Drawing.Point(267, 10);
            grpGeometry.Name = "grpGeometry";
            grpGeometry.Size = new System.Drawing.Size(250, 239);
            grpGeometry.TabIndex = 8;
            grpGeometry.Text = "Geometry";
            //
            // txtX2
            //
            txtX2.EditValue = 0d;
            txtX2.InputUnitType = InputUnitType.ND;
            txtX2.Location = new System.Drawing.Point(145, 130);
            txtX2.MultiplyValue = 1d;
            txtX2.Name = "txtX2";
            txtX2.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtX2.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtX2.Properties.Appearance.Options.UseBackColor = true;
            txtX2.Properties.Appearance.Options.UseForeColor = true;
            txtX2.Size = new System.Drawing.Size(100, 20);
            txtX2.TabIndex = 15;
            txtX2.TranslationValue = 0d;
            txtX2.Value = 0d;
            txtX2.InvalidValue += GeometryInvalidValue;
            txtX2.Validating += GeometryValidating;
            //
            // lblX2
            //
            lblX2.Appearance.Options.UseTextOptions = true;
            lblX2.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblX2.Location = new System.Drawing.Point(5, 133);
            lblX2.MaximumSize = new System.Drawing.Size(120, 13);
            lblX2.MinimumSize = new System.Drawing.Size(120, 13);
            lblX2.Name = "lblX2";
            lblX2.Size = new System.Drawing.Size(120, 13);
            lblX2.TabIndex = 43;
            lblX2.Text = "X2 (mm)";
            //
            // txtX1
            //
            txtX1.EditValue = 0d;
            txtX1.InputUnitType = InputUnitType.ND;
            txtX1.Location = new System.Drawing.Point(145, 104);
            txtX1.MultiplyValue = 1d;
            txtX1.Name = "txtX1";
            txtX1.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtX1.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtX1.Properties.Appearance.Options.UseBackColor = true;
            txtX1.Properties.Appearance.Options.UseForeColor = true;
            txtX1.Size = new System.Drawing.Size(100, 20);
            txtX1.TabIndex = 14;
            txtX1.TranslationValue = 0d;
            txtX1.Value = 0d;
            txtX1.InvalidValue += GeometryInvalidValue;
            txtX1.Validating += GeometryValidating;
            //
            // lblX1
            //
            lblX1.Appearance.Options.UseTextOptions = true;
            lblX1.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblX1.Location = new System.Drawing.Point(5, 107);
            lblX1.MaximumSize = new System.Drawing.Size(120, 13);
            lblX1.MinimumSize = new System.Drawing.Size(120, 13);
            lblX1.Name = "lblX1";
            lblX1.Size = new System.Drawing.Size(120, 13);
            lblX1.TabIndex = 41;
            lblX1.Text = "X1 (mm)";
            //
            // txtLength
            //
            txtLength.EditValue = "0";
            txtLength.Location = new System.Drawing.Point(145, 26);
            txtLength.Name = "txtLength";
            txtLength.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtLength.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtLength.Properties.Appearance.Options.UseBackColor = true;
            txtLength.Properties.Appearance.Options.UseForeColor = true;
            txtLength.Size = new System.Drawing.Size(100, 20);
            txtLength.TabIndex = 11;
            txtLength.InvalidValue += GeometryInvalidValue;
            txtLength.EditValueChanged += LengthChanged;
            txtLength.Validating += GeometryValidating;
            //
            // lblLength
            //
            lblLength.Appearance.Options.UseTextOptions = true;
            lblLength.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblLength.Location = new System.Drawing.Point(5, 29);
            lblLength.MaximumSize = new System.Drawing.Size(120, 13);
            lblLength.MinimumSize = new System.Drawing.Size(120, 13);
            lblLength.Name = "lblLength";
            lblLength.Size = new System.Drawing.Size(120, 13);
            lblLength.TabIndex = 33;
            lblLength.Text = "Length (mm)";
            //
            // lblWidth
            //
            lblWidth.Appearance.Options.UseTextOptions = true;
            lblWidth.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblWidth.Location = new System.Drawing.Point(5, 55);
            lblWidth.MaximumSize = new System.Drawing.Size(120, 13);
            lblWidth.MinimumSize = new System.Drawing.Size(120, 13);
            lblWidth.Name = "lblWidth";
            lblWidth.Size = new System.Drawing.Size(120, 13);
            lblWidth.TabIndex = 35;
            lblWidth.Text = "Width (mm)";
            //
            // txtWidth
            //
            txtWidth.EditValue = "0";
            txtWidth.Location = new System.Drawing.Point(145, 52);
            txtWidth.Name = "txtWidth";
            txtWidth.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtWidth.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtWidth.Properties.Appearance.Options.UseBackColor = true;
            txtWidth.Properties.Appearance.Options.UseForeColor = true;
            txtWidth.Size = new System.Drawing.Size(100, 20);
            txtWidth.TabIndex = 12;
            txtWidth.InvalidValue += GeometryInvalidValue;
            txtWidth.Validating += GeometryValidating;
            //
            // txtRadius
            //
            txtRadius.EditValue = "0";
            txtRadius.Location = new System.Drawing.Point(145, 156);
            txtRadius.Name = "txtRadius";
            txtRadius.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtRadius.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtRadius.Properties.Appearance.Options.UseBackColor = true;
            txtRadius.Properties.Appearance.Options.UseForeColor = true;
            txtRadius.Size = new System.Drawing.Size(100, 20);
            txtRadius.TabIndex = 16;
            txtRadius.InvalidValue += GeometryInvalidValue;
            txtRadius.Validating += GeometryValidating;
            //
            // lblHeight
            //
            lblHeight.Appearance.Options.UseTextOptions = true;
            lblHeight.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblHeight.Location = new System.Drawing.Point(5, 81);
            lblHeight.MaximumSize = new System.Drawing.Size(120, 13);
            lblHeight.MinimumSize = new System.Drawing.Size(120, 13);
            lblHeight.Name = "lblHeight";
            lblHeight.Size = new System.Drawing.Size(120, 13);
            lblHeight.TabIndex = 37;
            lblHeight.Text = "Height (mm)";
            //
            // lblRadius
            //
            lblRadius.Appearance.Options.UseTextOptions = true;
            lblRadius.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            lblRadius.Location = new System.Drawing.Point(5, 159);
            lblRadius.MaximumSize = new System.Drawing.Size(120, 13);
            lblRadius.MinimumSize = new System.Drawing.Size(120, 13);
            lblRadius.Name = "lblRadius";
            lblRadius.Size = new System.Drawing.Size(120, 13);
            lblRadius.TabIndex = 39;
            lblRadius.Text = "Radius (mm)";
            //
            // txtHeight
            //
            txtHeight.EditValue = "0";
            txtHeight.Location = new System.Drawing.Point(145, 78);
            txtHeight.Name = "txtHeight";
            txtHeight.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtHeight.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtHeight.Properties.Appearance.Options.UseBackColor = true;
            txtHeight.Properties.Appearance.Options.UseForeColor = true;
            txtHeight.Size = new System.Drawing.Size(100, 20);
            txtHeight.TabIndex = 13;
            txtHeight.InvalidValue += GeometryInvalidValue;
            txtHeight.Validating += GeometryValidating;
            //
            // grpLocation
            //
            grpLocation.Controls.Add(txtLocationX);
            grpLocation.Controls.Add(lblLocationX);
            grpLocation.Controls.Add(lblLocationY);
            grpLocation.Controls.Add(txtLocationY);
            grpLocation.Controls.Add(lblLocationZ);
            grpLocation.Controls.Add(txtLocationZ);
            grpLocation.Location = new System.Drawing.Point(11, 254);
            grpLocation.Name = "grpLocation";
            grpLocation.Size = new System.Drawing.Size(250, 107);
            grpLocation.TabIndex = 6;
            grpLocation.Text = "Location";
            //
            // txtLocationX
            //
            txtLocationX.EditValue = 0d;
            txtLocationX.InputUnitType = InputUnitType.ND;
            txtLocationX.Location = new System.Drawing.Point(145, 26);
            txtLocationX.MultiplyValue = 1d;
            txtLocationX.Name = "txtLocationX";
            txtLocationX.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtLocationX.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtLocationX.Properties.Appearance.Options.UseBackColor = true;
            txtLocationX.Properties.Appearance.Options.UseForeColor = true;
            txtLocationX.Size = new System.Drawing.Size(100, 20);
            txtLocationX.TabIndex = 8;
            txtLocationX.TranslationValue = 0d;
            txtLocationX.Value = 0d;
            txtLocationX.InvalidValue += OtherInvalidValue;
            txtLocationX.Validating += OtherValidating;
            //
            // lblLocationX
            //
            lblLocationX.Location = new System.Drawing.Point(5, 29);
            lblLocationX.Name = "lblLocationX";
            lblLocationX.Size = new System.Drawing.Size(25, 13);
            lblLocationX.TabIndex = 27;
            lblLocationX.Text = "X (mm)";
            //
            // lblLocationY
            //
            lblLocationY.Location = new System.Drawing.Point(5, 55);
            lblLocationY.Name = "lblLocationY";
            lblLocationY.Size = new System.Drawing.Size(25, 13);
            lblLocationY.TabIndex = 29;
            lblLocationY.Text = "Y (mm)";
            //
            // txtLocationY
            //
            txtLocationY.EditValue = 0d;
            txtLocationY.InputUnitType = InputUnitType.ND;
            txtLocationY.Location = new System.Drawing.Point(145, 52);
            txtLocationY.MultiplyValue = 1d;
            txtLocationY.Name = "txtLocationY";
            txtLocationY.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtLocationY.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtLocationY.Properties.Appearance.Options.UseBackColor = true;
            txtLocationY.Properties.Appearance.Options.UseForeColor = true;
            txtLocationY.Size = new System.Drawing.Size(100, 20);
            txtLocationY.TabIndex = 9;
            txtLocationY.TranslationValue = 0d;
            txtLocationY.Value = 0d;
            txtLocationY.InvalidValue += OtherInvalidValue;
            txtLocationY.Validating += OtherValidating;
            //
            // lblLocationZ
            //
            lblLocationZ.Location = new System.Drawing.Point(5, 81);
            lblLocationZ.Name = "lblLocationZ";
            lblLocationZ.Size = new System.Drawing.Size(25, 13);
            lblLocationZ.TabIndex = 31;
            lblLocationZ.Text = "Z (mm)";
            //
            // txtLocationZ
            //
            txtLocationZ.EditValue = 0d;
            txtLocationZ.InputUnitType = InputUnitType.ND;
            txtLocationZ.Location = new System.Drawing.Point(145, 78);
            txtLocationZ.MultiplyValue = 1d;
            txtLocationZ.Name = "txtLocationZ";
            txtLocationZ.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtLocationZ.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtLocationZ.Properties.Appearance.Options.UseBackColor = true;
            txtLocationZ.Properties.Appearance.Options.UseForeColor = true;
            txtLocationZ.Size = new System.Drawing.Size(100, 20);
            txtLocationZ.TabIndex = 10;
            txtLocationZ.TranslationValue = 0d;
            txtLocationZ.Value = 0d;
            txtLocationZ.InvalidValue += OtherInvalidValue;
            txtLocationZ.Validating += OtherValidating;
            //
            // btnCancel
            //
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(435, 378);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(82, 27);
            btnCancel.TabIndex = 31;
            btnCancel.Text = "Cancel";
            //
            // btnApply
            //
            btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnApply.Location = new System.Drawing.Point(347, 378);
            btnApply.Name = "btnApply";
            btnApply.Size = new System.Drawing.Size(82, 27);
            btnApply.TabIndex = 30;
            btnApply.Text = "Apply";
            btnApply.Click += ApplyChanges;
            //
            // XglShape3DForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(528, 414);
            Controls.Add(grpGeneral);
            Controls.Add(grpRotation);
            Controls.Add(grpGeometry);
            Controls.Add(grpLocation);
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Name = "XglShape3DForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "3D Shape";
            Load += FormOnLoad;
            ((ISupportInitialize)grpGeneral).EndInit();
            grpGeneral.ResumeLayout(false);
            grpGeneral.PerformLayout();
            ((ISupportInitialize)cboDivision.Properties).EndInit();
            ((ISupportInitialize)bdsShapeDivision).EndInit();
            ((ISupportInitialize)cboShapeParts.Properties).EndInit();
            ((ISupportInitialize)bdsShapeParts).EndInit();
            ((ISupportInitialize)cboShapeType.Properties).EndInit();
            ((ISupportInitialize)bdsShapeType).EndInit();
            ((ISupportInitialize)chkSoilPart.Properties).EndInit();
            ((ISupportInitialize)clrEdgeColor.Properties).EndInit();
            ((ISupportInitialize)chkVisible.Properties).EndInit();
            ((ISupportInitialize)txtName.Properties).EndInit();
            ((ISupportInitialize)clrColor.Properties).EndInit();
            ((ISupportInitialize)grpRotation).EndInit();
            grpRotation.ResumeLayout(false);
            grpRotation.PerformLayout();
            ((ISupportInitialize)txtAlpha.Properties).EndInit();
            ((ISupportInitialize)txtBeta.Properties).EndInit();
            ((ISupportInitialize)txtGamma.Properties).EndInit();
            ((ISupportInitialize)grpGeometry).EndInit();
            grpGeometry.ResumeLayout(false);
            grpGeometry.PerformLayout();
            ((ISupportInitialize)txtX2.Properties).EndInit();
            ((ISupportInitialize)txtX1.Properties).EndInit();
            ((ISupportInitialize)txtLength.Properties).EndInit();
            ((ISupportInitialize)txtWidth.Properties).EndInit();
            ((ISupportInitialize)txtRadius.Properties).EndInit();
            ((ISupportInitialize)txtHeight.Properties).EndInit();
            ((ISupportInitialize)grpLocation).EndInit();
            grpLocation.ResumeLayout(false);
            grpLocation.PerformLayout();
            ((ISupportInitialize)txtLocationX.Properties).EndInit();
            ((ISupportInitialize)txtLocationY.Properties).EndInit();
            ((ISupportInitialize)txtLocationZ.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
