/*
 * A dialog that edits one LibConductors record. The constructor fills the two material lookups
 * from the project context and registers the four numeric editors for unit handling. On Load it
 * puts the record's values into the editors, limits the type list to CType 0, 1 and 2, and draws a
 * first preview. Leaving any editor, or clicking Draw, runs ReDraw: it reads the four numbers,
 * recomputes section or thickness for the chosen type, and paints the cross-section into a fresh
 * bitmap. Accept validates the values, writes them back into the same record object, raises Save
 * and closes with OK. The field _condType carries the selected type between these steps.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa;

namespace XGSLab.K
{
    public partial class EK : F
    {
        /// <summary>
        /// Raised by Accept after the record has been updated and before the dialog closes, so
        /// listeners see the new values.
        /// </summary>
        public event EventHandler Save;

        /// <summary>
        /// Side length driving the preview: ReDraw makes a square bitmap one pixel smaller than
        /// this, and the animated overlay places its dimension rows at 50% and 60% of this value.
        /// </summary>
        private int _imageSize = 1000;
        /// <summary>
        /// Filled by SetControlsProperties and handed to Validations.SetNumericInput together with
        /// unitGroups.
        /// </summary>
        private List<UnitControlEntry> unitControls = new List<UnitControlEntry>();
        private List<LayoutControlGroup> unitGroups = new List<LayoutControlGroup>();

        /// <summary>
        /// Shared drawing surface, reassigned from the target bitmap by both drawing methods on
        /// every redraw.
        /// </summary>
        private Graphics g;
        private Bitmap bitmap;
        private Bitmap pictureBoxBitmap;

        private ProjectUnits projectUnits;
        private LibConductors _libConductors;

        /// <summary>
        /// Type used when drawing and when saving; set by LoadConductor from the record and by the
        /// type lookup's EditValueChanged handler.
        /// </summary>
        private CondType _condType;
        /// <summary>
        /// When true, Accept rejects a description that another conductor already uses, with the
        /// exception described in btnAddConductor_Click.
        /// </summary>
        private bool _addOnNotExisting;
        /// <summary>
        /// Parameterless constructor only builds the controls; mainForm, the material lists and the
        /// conductor stay unset.
        /// </summary>
        public EK()
        {
            InitializeComponent();
        }

        public EK(IGSLab mainForm, LibConductors libConductors, bool addOnNotExisting = false) : base(mainForm)
        {
            // Field initializers already set these; they are set again before InitializeComponent.
            _imageSize = 1000;
            unitControls = new List<UnitControlEntry>();
            unitGroups = new List<LayoutControlGroup>();
            InitializeComponent();
            // Registering the unit controls must come before SetControlsNumericInput, which passes
            // these lists on.
            SetControlsProperties();
            InitViewExceptionLocalization();
            FillMaterialsLookUpEditors();
            // Enum.Parse throws if the settings string does not match a ProjectUnits member name.
            projectUnits = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), mainForm.Settings.Units);
            ManageConductorsTypeIdxChanged();
            SetControlsNumericInput();
            _libConductors = libConductors;
            _addOnNotExisting = addOnNotExisting;
        }

        /// <summary>
        /// Fills the form controls with the data of the conductor being edited
        /// </summary>
        private void LoadConductor(LibConductors conductor)
        {
            // Full disc area for the stored diameter, used below to recover the bore that the
            // stored section implies.
            double area = Math.PI * Math.Pow(conductor.cndr_d, 2) * 0.25;
            txtBoxNameOfferedConductors.Text = conductor.Description;
            cmbOrientatorConductorsType.EditValue = conductor.IdCondType;
            _condType = (CondType)conductor.IdCondType;
            txtBoxDiameter.Value = conductor.cndr_d;
            txtBoxOutSection.Value = conductor.cndr_s;
            txtBoxCoverThickness.Value = conductor.cndr_t;

            // Default when the record has no material: the first listed conductor material, or -1
            // when the list is empty; -1 is then turned into an empty selection.
            int defaultMaterialId = (cmbMaterialBindingSource0.DataSource as List<LibMaterials>).FirstOrDefault()?.ID ?? -1;
            cmbMaterial.EditValue = conductor.cndr_material.GetValueOrDefault(defaultMaterialId);
            if ((int)cmbMaterial.EditValue < 0)
            {
                cmbMaterial.EditValue = null;
            }
            // Same fallback for the covering, taken from the insulation/semiconductor/covering
            // list.
            defaultMaterialId = (cmbMaterialBindingSource1.DataSource as List<LibMaterials>).FirstOrDefault()?.ID ?? -1;
            cmbCoverage.EditValue = conductor.cndr_covering.GetValueOrDefault(defaultMaterialId);
            if ((int)cmbCoverage.EditValue < 0)
            {
                cmbCoverage.EditValue = null;
            }

            // Bore diameter from the area the section leaves out: sqrt(4·|π·d²/4 − s|/π). Example:
            // d = 10, s = 50 gives area 78.54, difference 28.54, bore ≈ 6.03, so thickness below ≈
            // 1.99.
            double innerDiameter = Math.Sqrt(4 * Math.Abs(area - conductor.cndr_s) / Math.PI);
            // A bore smaller than 1% of the diameter is treated as none, so a solid conductor (s
            // equal to the full area) shows thickness d/2 = 5 for d = 10.
            if ((conductor.cndr_d + innerDiameter) / conductor.cndr_d < 1.01)
            {
                innerDiameter = 0;
            }
            txtBoxThickness.Value = (conductor.cndr_d - innerDiameter) / 2;
            // Reformats the thickness and section editors for the stored type.
            type_cmbOrientatorConductorsType_SelectedIndexChanged(_condType);
        }

        /// <summary>
        /// It draws the image of a conductor after rehearsing the geometry according to the parameters provided.
        /// It marks if any data is out of range
        /// </summary>
        bool PresentConductorImage(double conductorDiameter, double conductorSection, int conductorMaterialID, double conductorInsulationThickness, double conductorCoveringThickness, int conductorCoveringMaterial, CondType conductorType, Bitmap bitmap)
        {
            // Stays true unless the wall check below fails; an exception is only reported, and the
            // method then still returns true.
            bool validData = true;
            try
            {
                double rendering = 0;
                int coordX = 0;
                int w;

                List<LibMaterials> materials = new List<LibMaterials> { };
                materials = mainForm.Project.ctx.LibMaterials.Local.ToList();
                g = Graphics.FromImage(bitmap);
                SolidBrush brush = new SolidBrush(Color.White);
                brush.Color = Color.FromArgb(100, 100, 100);
                SolidBrush white = new SolidBrush(Color.White);
                StringFormat format = new StringFormat();
                Pen pen = new Pen(Color.Black);
                pen.Width = 1f;
                pen.DashStyle = DashStyle.Dash;
                // Pixels per length unit, chosen so the outer diameter (conductor plus covering on
                // both sides) spans 90% of the bitmap. Example: width 999, d = 10, covering 1
                // gives 0.9·998/12 ≈ 74.85.
                rendering = 0.9 * (bitmap.Width - 1) / (conductorDiameter + 2 * conductorCoveringThickness);

                // The bitmap is cleared first, so a zero diameter still leaves a blank white
                // image.
                g.FillRectangle(white, 0, 0, bitmap.Width, bitmap.Height);

                if (conductorDiameter == 0)
                {
                    return false;
                }

                LibMaterials material;
                // SingleOrDefault throws if two materials share the ID; the catch below then shows
                // the exception.
                if ((material = materials.SingleOrDefault(p => p.ID == conductorCoveringMaterial)) != null)
                {
                    brush.Color = Calc.CalcColor(material.Color);
                    // Covering is drawn first, with pixel radii for the outer edge (d/2 +
                    // covering) and the conductor edge (d/2), so the conductor painted next sits
                    // on top.
                    w = (int)Math.Round(rendering * (conductorDiameter / 2 + conductorCoveringThickness));
                    coordX = (int)Math.Round(rendering * conductorDiameter / 2);
                    Utils.FillEllipse(bitmap.Width / 2, bitmap.Height / 2, brush, g, w, coordX);
                }
                if ((material = materials.SingleOrDefault(p => p.ID == conductorMaterialID)) != null)
                {
                    brush.Color = Calc.CalcColor(material.Color);

                    // Filled conductors are drawn as one full disc of the material colour over a
                    // white disc of the same radius.
                    if (conductorType == CondType.nondiameter_filled)
                    {
                        Utils.FillEllipse(bitmap.Width / 2, bitmap.Height / 2, white, g, conductorDiameter * rendering * 0.5);
                        ValvoZa.T.Utils.FillEllipse(bitmap.Width / 2, bitmap.Height / 2, brush, brush, g, conductorDiameter * rendering * 0.5);
                    }
                    else
                    {
                        // Other types are drawn as a wall: outer radius d/2 and inner radius d/2 −
                        // thickness. Example: d = 10, thickness 2, scale 74.85 gives 374 and 225
                        // pixels.
                        w = (int)Math.Round(rendering * conductorDiameter / 2);
                        coordX = (int)Math.Round(rendering * (conductorDiameter / 2 - conductorInsulationThickness));
                        // A negative inner radius means the thickness exceeds half the diameter;
                        // the error is shown and false stops ReDraw before the overlay and the
                        // picture update.
                        if (coordX < 0)
                        {
                            validData = false;
                            Messages.ShowErrorMessage(mainForm.XgsRm.GetString("error_conductor_insulation_diameter") + " ");
                            return validData;
                        }
                        Utils.FillEllipse(bitmap.Width / 2, bitmap.Height / 2, brush, g, w, coordX);
                        brush.Color = Color.White;
                        // The inner disc is repainted white to leave the bore empty.
                        Utils.FillEllipse(bitmap.Width / 2, bitmap.Height / 2, brush, g, coordX);
                    }
                }
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessage(e);
            }
            return validData;
        }

        public void Redraw()
        {

        }

        public void ManageConductorsTypeIdxChanged()
        {

        }

        /// <summary>
        /// Draws animated pictures that help placing the values of the graph
        /// </summary>
        void PresentConductorAnimatedImage(double conductorDiameter, double conductorSection, double conductorCoveringThickness, double conductorInsulationThickness, CondType conductorType, Bitmap bitmap)
        {
            int y;
            double rendering = 0;
            g = Graphics.FromImage(bitmap);
            double d0;
            Font font = new Font("Calibri", 20, FontStyle.Bold);
            SolidBrush bblack = new SolidBrush(Color.Black);
            SolidBrush white = new SolidBrush(Color.White);
            StringFormat format = new StringFormat();
            Pen penBlack = new Pen(Color.Black);
            AdjustableArrowCap cap = new AdjustableArrowCap(3, 5);
            penBlack.CustomEndCap = cap;
            penBlack.CustomStartCap = cap;
            Pen penBlackDash = new Pen(Color.Black);
            penBlackDash.Width = 1f;

            rendering = 0.9 * (bitmap.Width - 1) / (conductorDiameter + 2 * conductorCoveringThickness);
            // Left margin of 5% of the width: the outer edge sits there because the outer diameter
            // spans the middle 90%. With width 999 this is 49.9 pixels.
            d0 = (bitmap.Width - 1) * 0.05;

            // Only hollow conductors get a wall-thickness dimension, drawn as a double-arrow line
            // at half the image height from the conductor's outer edge to the bore edge.
            if (conductorType == CondType.hollow_square)
            {
                penBlack.Color = Color.Black;
                y = (int)Math.Round(0.5 * _imageSize);
                g.DrawLine(penBlack, new Point((int)Math.Round(d0 + conductorCoveringThickness * rendering), y), new Point((int)Math.Round(d0 + (conductorCoveringThickness + conductorInsulationThickness) * rendering), y));
                // Dashed extension lines run from the centre height (half the width, since the
                // bitmap is square) down to the dimension row.
                g.DrawLine(penBlackDash, new Point((int)Math.Round(d0 + conductorCoveringThickness * rendering), (int)Math.Round(bitmap.Width / 2d)), new Point((int)Math.Round(d0 + conductorCoveringThickness * rendering), y));
                g.DrawLine(penBlackDash, new Point((int)Math.Round(d0 + (conductorCoveringThickness + conductorInsulationThickness) * rendering), (int)Math.Round(bitmap.Width / 2d)), new Point((int)Math.Round(d0 + (conductorCoveringThickness + conductorInsulationThickness) * rendering), y));
                // The label x is clamped to 40 pixels from the right edge so the text starts
                // inside the bitmap; the label text is the literal key string.
                g.DrawString("conductor_insulation_thickness", font, bblack, (float)Math.Min(bitmap.Width - 40, (int)Math.Round(d0 + (conductorCoveringThickness + 0.4 * conductorInsulationThickness) * rendering)), y);

            }
            // The diameter dimension runs across the whole conductor, without covering, on the row
            // at 60% of _imageSize.
            y = (int)Math.Round(0.6 * _imageSize);
            g.DrawLine(penBlack, new Point((int)Math.Round(d0 + conductorCoveringThickness * rendering), y), new Point((int)Math.Round(d0 + (conductorCoveringThickness + conductorDiameter) * rendering), y));
            g.DrawLine(penBlackDash, new Point((int)Math.Round(d0 + (conductorDiameter + conductorCoveringThickness) * rendering), (int)Math.Round(bitmap.Width / 2d)), new Point((int)Math.Round(d0 + (conductorDiameter + conductorCoveringThickness) * rendering), y));
            g.DrawLine(penBlackDash, new Point((int)Math.Round(d0 + conductorCoveringThickness * rendering), (int)Math.Round(bitmap.Width / 2d)), new Point((int)Math.Round(d0 + conductorCoveringThickness * rendering), y));
            g.DrawString("conductor_diameter", font, bblack, (int)Math.Round(d0 + (conductorCoveringThickness + 0.5 * conductorDiameter) * rendering), y);

            // The covering dimension shares the diameter row and extends it past the conductor's
            // right edge by one covering thickness.
            if (conductorCoveringThickness > 0)
            {
                y = (int)Math.Round(0.6 * _imageSize);
                g.DrawLine(penBlack, new Point((int)Math.Round(d0 + (conductorDiameter + conductorCoveringThickness) * rendering), y), new Point((int)Math.Round(d0 + (2 * conductorCoveringThickness + conductorDiameter) * rendering), y));
                g.DrawLine(penBlackDash, new Point((int)Math.Round(d0 + (conductorDiameter + conductorCoveringThickness) * rendering), (int)Math.Round(bitmap.Width / 2d)), new Point((int)Math.Round(d0 + (conductorDiameter + conductorCoveringThickness) * rendering), y));
                g.DrawLine(penBlackDash, new Point((int)Math.Round(d0 + (2 * conductorCoveringThickness + conductorDiameter) * rendering), (int)Math.Round(bitmap.Width / 2d)), new Point((int)Math.Round(d0 + (2 * conductorCoveringThickness + conductorDiameter) * rendering), y));
                g.DrawString("conductor_covering_thickness", font, bblack, (float)Math.Min(bitmap.Width - 40, (int)Math.Round(d0 + (1.4 * conductorCoveringThickness + conductorDiameter) * rendering)), y);
            }
        }

        private void cmbOrientatorConductorsType_EditValueChanged(object sender, EventArgs e)
        {
            // ItemIndex is the row position in the bound type list, not the CType value stored as
            // EditValue.
            _condType = (CondType)(sender as LookUpEdit).ItemIndex;
        }
        private void cmbOrientatorConductorsType_TextChanged(object sender, EventArgs e)
        {
            // This local variable shadows the field, so typing in the lookup only reformats the
            // editors and leaves _condType unchanged.
            CondType _condType = (CondType)(sender as LookUpEdit).ItemIndex;
            type_cmbOrientatorConductorsType_SelectedIndexChanged(_condType);
        }

        /// <summary>
        /// Adjusts controls depending on the type of conductor selected
        /// </summary>
        private void type_cmbOrientatorConductorsType_SelectedIndexChanged(CondType _condType)
        {
            // solid and nondiameter_filled pass false for the thickness editor and true for the
            // section editor, hollow_square swaps them, every call passes ReadOnly false, and the
            // stranded and round types leave both editors as they are.
            switch (_condType)
            {
                case CondType.solid:
                    UtilsUI.FormatControl(txtBoxThickness, false, ReadOnly: false);
                    UtilsUI.FormatControl(txtBoxOutSection, true, ReadOnly: false);
                    break;
                case CondType.nondiameter_filled:
                    UtilsUI.FormatControl(txtBoxThickness, false, ReadOnly: false);
                    UtilsUI.FormatControl(txtBoxOutSection, true, ReadOnly: false);
                    break;
                case CondType.hollow_square:
                    UtilsUI.FormatControl(txtBoxThickness, true, ReadOnly: false);
                    UtilsUI.FormatControl(txtBoxOutSection, false, ReadOnly: false);
                    break;
                case CondType.round_twisted:
                case CondType.round_compacted_circular:
                case CondType.round_compacted_sector_shaped:
                case CondType.stranded_conductor:
                    break;
                default:
                    break;
            }
        }

        #region VALIDATE FROM ORIENTATOR PANEL VALUES - DIAMETER AND SECTION
        #region VALIDATE DIAMETER
        private void txtBoxDiameter_Validating(object sender, CancelEventArgs e)
        {
            double varDouble = 0;
            bool success;
            // An empty editor is read as "0" and so passes; cancelling the event keeps focus in
            // the editor.
            string temporal_String = txtBoxDiameter.Value != null ? txtBoxDiameter.Value.ToString() : "0";
            success = double.TryParse(temporal_String, out varDouble);
            e.Cancel = !success;
        }

        /// <summary>
        /// marks the error in the textbox field
        /// </summary>
        private void txtBoxDiameter_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // Shared by all four numeric editors, so each invalid entry shows this one message.
            e.ErrorText = mainForm.XgsRm.GetString("error_conductor_insulation_diameter");

        }
        #endregion

        #region VALIDATE SECTION
        /// <summary>
        /// when clicking out of the box
        /// section
        /// </summary>
        private void txtBoxOutSection_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !CheckInputTextBoxData(txtBoxOutSection);
        }
        #endregion

        #region VALIDATE OTHER VALUES
        /// <summary>
        /// when clicking out of the box
        /// COVER TEXT
        /// </summary>
        private void txtBoxCoverThickness_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !CheckInputTextBoxData(txtBoxCoverThickness);
        }

        /// <summary>
        /// checks that the content of the textbox is numeric
        /// </summary>
        private bool CheckInputTextBoxData(UCO textBox)
        {
            // Null counts as 0, so an empty editor passes; only a value whose text does not parse
            // as a double fails.
            object value = textBox.Value;
            if (value == null)
            {
                value = 0;
            }
            // Value.ToString and double.TryParse both use the current culture, so decimal
            // separators round-trip.
            return double.TryParse(value.ToString(), out double doubleValue);
        }
        #endregion
        #endregion

        /// <summary>
        /// declares diameter, section and thicknesses of the conductor
        /// shows the color of the coverage and the material
        /// </summary>
        void ReDraw(object sender = null)
        {
            // The bitmap is made before the null check, so an early return leaves the picture box
            // showing the previous image.
            Bitmap bitmap = new Bitmap(_imageSize - 1, _imageSize - 1);

            if (txtBoxDiameter.Value == null || txtBoxOutSection.Value == null || txtBoxCoverThickness.Value == null || txtBoxThickness.Value == null) return;

            double conductorDiameter = 0;
            if (!double.TryParse((txtBoxDiameter.Value ?? 0).ToString(), out conductorDiameter))
                return;
            // NaN values are drawn as 0 rather than failing the parse.
            if (double.IsNaN(conductorDiameter)) conductorDiameter = 0.0;

            double outSection = 0;
            if (!double.TryParse((txtBoxOutSection.Value ?? 0).ToString(), out outSection))
                return;
            if (double.IsNaN(outSection)) outSection = 0.0;

            double conductorCoveringThickness = 0;
            if (!double.TryParse((txtBoxCoverThickness.Value ?? 0).ToString(), out conductorCoveringThickness))
                return;
            if (double.IsNaN(conductorCoveringThickness)) conductorCoveringThickness = 0.0;

            double conductorInsulationThickness = 0;
            if (!double.TryParse((txtBoxThickness.Value ?? 0).ToString(), out conductorInsulationThickness))
                return;
            if (double.IsNaN(conductorInsulationThickness)) conductorInsulationThickness = 0.0;

            // A section larger than the full disc (d² − 4s/π < 0), or a solid type, forces the
            // section to the full disc and the thickness to d/2. Example: d = 10 gives section
            // 78.5398 and thickness 5.
            if ((Math.Pow(conductorDiameter, 2) - 4 * outSection / Math.PI) < 0 || (CondType)cmbOrientatorConductorsType.EditValue == XGSLabGlobals.Enums.CondType.solid)
            {
                // Only the editors are rounded to 4 decimals; the local section keeps full
                // precision for the drawing.
                outSection = Math.Pow(conductorDiameter, 2) * Math.PI / 4;
                txtBoxOutSection.Value = Math.Round(outSection, 4);
                txtBoxThickness.Value = Math.Round(conductorDiameter / 2, 4);
            }

            // generates section and thickness depending on the type of conductor
            if ((CondType)cmbOrientatorConductorsType.EditValue == XGSLabGlobals.Enums.CondType.hollow_square)
            {
                // check for invalid hollow conductor zones
                if (conductorInsulationThickness > conductorDiameter / 2)
                {
                    // For hollow conductors the thickness is clamped to d/2 and the section is
                    // computed from it: π/4·(d² − (d − 2t)²). Example: d = 10, t = 2 gives 64·π/4
                    // ≈ 50.27.
                    conductorInsulationThickness = conductorDiameter / 2;
                    txtBoxThickness.Value = Math.Round(conductorInsulationThickness, 4);
                }
                outSection = (Math.Pow(conductorDiameter, 2) - Math.Pow(conductorDiameter - 2 * conductorInsulationThickness, 2)) * Math.PI / 4;
                txtBoxOutSection.Value = Math.Round(outSection, 4);
            }
            else
            {
                // Other types derive the thickness from the section instead: bore = sqrt(max(d² −
                // 4s/π, 0)), thickness = (d − bore)/2. Example: d = 10, s = 50 gives bore ≈ 6.03
                // and thickness ≈ 1.99.
                double outConductor = Math.Sqrt(Math.Max(Math.Pow(conductorDiameter, 2) - 4 * outSection / Math.PI, 0));
                txtBoxThickness.Value = Math.Round((conductorDiameter - outConductor) / 2, 4);
            }

            // we extract the verified thickness
            if (!double.TryParse((txtBoxThickness.Value ?? 0).ToString(), out conductorInsulationThickness))
                return;

            // An empty lookup becomes ID 0; PresentConductorImage then skips any layer whose ID
            // matches no loaded material.
            int idMaterial = this.cmbMaterial.EditValue == null ? 0 : (int) this.cmbMaterial.EditValue;
            int idCoverage = this.cmbCoverage.EditValue == null ? 0 : (int) this.cmbCoverage.EditValue;

            // The branch checks above read the lookup's EditValue, while the drawing receives the
            // _condType field.
            if (PresentConductorImage(conductorDiameter, outSection, idMaterial, conductorInsulationThickness, 
                conductorCoveringThickness, idCoverage, _condType, bitmap))
            {
                // The dimension overlay is drawn onto the same bitmap after the cross-section, and
                // only when the drawing succeeded.
                if (checkBoxConductorAnimation.Checked)
                    PresentConductorAnimatedImage(conductorDiameter, outSection, conductorCoveringThickness, conductorInsulationThickness, _condType, bitmap);

                // The picture box is updated from pictureBoxBitmap, not from the local bitmap,
                // after CalculateOrientator has run on it.
                CalculateOrientator(ref bitmap, 1, this);
                Utils.DrawImage(pictureBox, pnlPictureBox, pictureBoxBitmap);
            }
        }

        /// <summary>
        /// Validates the entered values and stores them in the conductor being edited
        /// </summary>
        private void btnAddConductor_Click(object sender, EventArgs e)
        {
            double area = 0;
            // Unit names only build the error messages: the default ProjectUnits member selects mm
            // and mm2, and any other selects in and kcmil.
            string lengthUnit = projectUnits == default(ProjectUnits) ? "mm" : "in";
            string areaUnit = projectUnits == default(ProjectUnits) ? "mm2" : "kcmil";
            bool error = false;

            double diameter;
            // Each empty editor counts as 0; any unparsable value stops Accept with a single error
            // message.
            if (!double.TryParse((txtBoxDiameter.Value ?? 0).ToString(), out diameter))
            {
                error = true;
            }
            double section;
            if (!double.TryParse((txtBoxOutSection.Value ?? 0).ToString(), out section))
            {
                error = true;
            }
            double coverThickness;
            if (!double.TryParse((txtBoxCoverThickness.Value ?? 0).ToString(), out coverThickness))
            {
                error = true;
            }
            double thickness;
            if (!double.TryParse((txtBoxThickness.Value ?? 0).ToString(), out thickness))
            {
                error = true;
            }
            if (error)
            {
                Messages.ShowErrorMessage(mainForm.XgsRm.GetString("error_conductor_insulation_diameter"));
                return;
            }

            if (_addOnNotExisting)
            {
                // A description already in use is still accepted when it belongs to the conductor
                // with the highest ID; any other match is rejected.
                if (mainForm.Project.ctx.LibConductors.Local.Select(c => c.Description).ToList().Contains(txtBoxNameOfferedConductors.Text))
                {
                    if (mainForm.Project.ctx.LibConductors.Local.OrderBy(c => c.ID).Last().Description != txtBoxNameOfferedConductors.Text)
                    {
                        Messages.ShowErrorMessage(mainForm.XgsRm.GetString("error_conductor_name_exists"));
                        return;
                    }
                }
            }

            // The diameter must be greater than 0.
            if (!Validations.BeNumericalShow(mainForm, diameter, XGSLabGlobals.Enums.Comparisons.Bigger, 0, 0,
                "error_conductor_diameter", new object[] { "menu_diameter", "menu_dimensions", "unit_" + lengthUnit })) return;

            // Upper limit for the section is the full disc area enlarged by the factor 1 + HFX.NX;
            // the section must lie between 0 and that limit.
            area = Math.PI * Math.Pow(diameter, 2) * 0.25 * (1 + HFX.NX);
            if (!Validations.BeNumericalShow(mainForm, section, XGSLabGlobals.Enums.Comparisons.Between, 0, area,
                "error_conductor_area", new object[] { "menu_intersection_ctrlS", "menu_dimensions", "unit_" + areaUnit,
                "area_range_error_1", area.ToString("0.####") + " " + areaUnit })) return;

            // Values are written into the same object passed to the constructor, not into a copy.
            LibConductors dbConductor = this._libConductors;
            dbConductor.Description = this.txtBoxNameOfferedConductors.Text;
            dbConductor.IdCondType = (int)_condType;
            dbConductor.cndr_d = diameter;
            dbConductor.cndr_s = section;
            // By the time this check runs, description, type, diameter and section have already
            // been written to the record.
            if (cmbMaterial.EditValue == null || this.cmbCoverage.EditValue == null)
            {
                Messages.ShowErrorMessage(mainForm.XgsRm.GetString("error_conductor_insulation_diameter"));
                return;
            }
            dbConductor.cndr_material = this.cmbMaterial.EditValue == null ? 0 : (int)this.cmbMaterial.EditValue;
            // The wall thickness is not stored; LoadConductor derives it again from diameter and
            // section.
            dbConductor.cndr_t = coverThickness;
            dbConductor.cndr_covering = this.cmbCoverage.EditValue == null ? 0 : (int)this.cmbCoverage.EditValue;
            Save?.Invoke(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            // Every numeric editor and lookup triggers a full redraw when it loses focus.
            ReDraw(sender);
        }

        private void btnDraw_Click(object sender, EventArgs e)
        {
            ReDraw(null);
        }

        private void EK_Load(object sender, EventArgs e)
        {
            mainForm.XgsRm.TranslateForm(this);
            // The conductor is loaded before the type list is bound, and the list keeps only CType
            // 0, 1 and 2.
            LoadConductor(_libConductors);
            conductorTypesBindingSource.DataSource = mainForm.Properties.Lang.ConTypeMap.Where(t => t.CType == 0 || t.CType == 1 || t.CType == 2).ToList();
            QR.O(pnlMain);
            // The first preview is drawn only after the editors hold the record's values.
            ReDraw(null);
        }

        private void EK_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the saved materials
        /// </summary>
        private void FillMaterialsLookUpEditors()
        {
            // Without a project context the lookups keep their designer data sources and list
            // nothing.
            if (mainForm.Project.ctx == null)
            {
                return;
            }

            // Material lookup lists only "Conductor" materials; the covering lookup lists
            // "Insulation", "Semiconductor" and "Covering".
            this.cmbMaterialBindingSource0.DataSource = mainForm.Project.ctx.LibMaterials.Where(m => m.Type == "Conductor").ToList();
            this.cmbMaterialBindingSource1.DataSource = mainForm.Project.ctx.LibMaterials.Where(m => m.Type == "Insulation" || m.Type == "Semiconductor" || m.Type == "Covering").ToList();
        }

        /// <summary>
        /// Translation of all form texts
        /// </summary>
        private void InitViewExceptionLocalization()
        {
            #region TRANSLATION OF FORM TEXTS
            // GROUP - Section - "Conductor"
            this.grpName.Text = mainForm.XgsRm.GetString("menu_conductor");
            // These resource strings replace the captions and tooltips set in the designer.
            this.lblName.OptionsToolTip.ToolTip = mainForm.XgsRm.GetString("menu_conductor_name");
            // GROUP - Section - "Dimensions"
            this.grpConductor.Text = mainForm.XgsRm.GetString("menu_dimensions");
            this.lblOrientatorConductorsType.OptionsToolTip.ToolTip = mainForm.XgsRm.GetString("menu_manufacturing");
            this.lblOrientatorMaterialConductors.Text = mainForm.XgsRm.GetString("menu_material_ctrlM");
            this.lblOrientatorDiameter.OptionsToolTip.ToolTip = mainForm.XgsRm.GetString("menu_diameter_ctrlD");
            this.lblOrientatorInsulationThick.OptionsToolTip.ToolTip = mainForm.XgsRm.GetString("menu_external_insulation_thickness");
            this.lblOrientatorOutSection.OptionsToolTip.ToolTip = mainForm.XgsRm.GetString("menu_outsection_ctrlT");
            // Section - "Covered"
            this.lblCoverage.Text = mainForm.XgsRm.GetString("menu_coverage");
            this.lblCoverage.OptionsToolTip.ToolTip = mainForm.XgsRm.GetString("menu_coverage_material");
            this.lblOrientatorCoverThickness.OptionsToolTip.ToolTip = mainForm.XgsRm.GetString("menu_cover_ctrlI");
            this.lblAnimation.Text = mainForm.XgsRm.GetString("menu_animation");
            #endregion

        }

        /// <summary>
        /// LOAD PICTURE PREVIEW 
        /// </summary>
        private void CopyImage_Click(object sender, EventArgs e)
        {
            // Does nothing before a preview exists.
            if (pictureBox.Image == null)
            {
                return;
            }
            Clipboard.SetImage(pictureBox.Image);
        }

        /// <summary>
        /// Registers the numeric controls with the kind of unit they hold
        /// </summary>
        private void SetControlsProperties()
        {
            // Diameter and both thicknesses are registered as lengths and the section as an area,
            // all in grpConductor.
            unitControls.Add(new UnitControlEntry(grpConductor, txtBoxDiameter, EJ.Length));
            unitControls.Add(new UnitControlEntry(grpConductor, txtBoxThickness, EJ.Length));
            unitControls.Add(new UnitControlEntry(grpConductor, txtBoxOutSection, EJ.Area));
            unitControls.Add(new UnitControlEntry(grpConductor, txtBoxCoverThickness, EJ.Length));
            unitGroups.Add(grpConductor);
        }

        public void SetControlsNumericInput()
        {
            // Without a project context the editors keep their designer settings: factor 1, no
            // unit, minimum 0.
            if (mainForm?.Project?.ctx == null)
            {
                return;
            }
            Validations.SetNumericInput(projectUnits, unitControls, unitGroups);
        }
    }
}
