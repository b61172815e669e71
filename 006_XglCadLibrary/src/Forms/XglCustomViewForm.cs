using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XglCadLibrary.Controls;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace XglCadLibrary.Forms
{
    public partial class XglCustomViewForm : DevExpress.XtraEditors.XtraForm
    {
        #region form class variables

        private XglUnitsStandard drawBoxUnits;

        public XglDrawBox _drawBox;

        #endregion

        #region form class constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="drawBox">Drawing box the view belongs to</param>
        /// <param name="currentView">Current active viewport</param>
        /// <param name="geoRef">Point used as translation for the focus point</param>
        public XglCustomViewForm(XglDrawBox drawBox, XglCustomView currentView, Point3D geoRef)
        {
            // Set before the controls exist so that LoadCurrentView, called after
            // InitializeComponent, can read it.
            CurrentActiveViewport = currentView;

            InitializeComponent();

            _drawBox = drawBox;
            // Any unit other than millimeters, centimeters or meters is treated as imperial, which
            // drives the label swap in SelectMeasureUnits.
            drawBoxUnits = (_drawBox.Units == linearUnitsType.Meters || _drawBox.Units == linearUnitsType.Millimeters || _drawBox.Units == linearUnitsType.Centimeters) ? XglUnitsStandard.Metric : XglUnitsStandard.Imperial;

            SetupUserInterface(geoRef);
            LoadCurrentView();
        }

        #endregion

        #region properties for form data exchange

        public XglCustomView CustomView { get; private set; }

        public XglCustomView CurrentActiveViewport { get; private set; }

        #endregion

        #region events

        /// <summary>
        /// Event (occurs when the user applies the custom view created by the form)
        /// </summary>
        public event EventChangedView OnApplyView;

        /// <summary>
        /// Event (sent on real time when user changes field values into the form, used to implement "testing" mode)
        /// </summary>
        public event EventChangedView OnRealtimeTestView;


        #endregion

        #region form events

        /// <summary>
        /// Center the form on the current screen, set selected language and measure units.
        /// </summary>
        private void XglCustomViewForm_Load(object sender, EventArgs e)
        {
            // The form is centred on the screen holding the mouse cursor. This placement sticks
            // because StartPosition is Manual.
            var currentScreen = Screen.FromPoint(Cursor.Position);
            this.Left = currentScreen.Bounds.Left + (currentScreen.Bounds.Width / 2) - (this.Width / 2);
            this.Top = currentScreen.Bounds.Top + (currentScreen.Bounds.Height / 2) - (this.Height / 2);

            // Translation runs before the unit swap, so the [mm]/[in] replacement also applies to
            // translated label texts. A null drawBox or Language skips translation.
            _drawBox?.Language?.SelectLanguage(this);

            SelectMeasureUnits();
        }

        #endregion

        #region form utilities

        /// <summary>
        /// Select measure units metric or imperial depending on units of drawBox.
        /// </summary>
        private void SelectMeasureUnits()
        {
            var groupControls = new List<GroupControl> { wgtbGroup };

            foreach (var groupControl in groupControls)
            {
                foreach (var control in groupControl.Controls)
                {
                    // Only labels containing "[mm]" or "[in]" change. Running this again is
                    // harmless because the swap goes in one direction per unit standard.
                    if (control is LabelControl label)
                        label.Text = (drawBoxUnits == XglUnitsStandard.Imperial) ? label.Text.Replace("[mm]", "[in]") : label.Text.Replace("[in]", "[mm]");
                }
            }
        }

        /// <summary>
        /// Setup control's values into the form.
        /// </summary>
        /// <param name="geoRef">Point used as translation for the focus point</param>
        private void SetupUserInterface(Point3D geoRef)
        {
            // Only X and Y get the geo-reference offset; Z keeps the designer's TranslationValue
            // of 0.
            txtCameraPointX.TranslationValue = geoRef.X;
            txtCameraPointY.TranslationValue = geoRef.Y;
        }

        /// <summary>
        /// Fill the form with the values of the current active viewport.
        /// </summary>
        private void LoadCurrentView()
        {
            // With no current view, the designer defaults stay (zeros, zoom 2, empty name).
            if (CurrentActiveViewport == null)
                return;

            txtName.Text = CurrentActiveViewport.Name;
            txtCameraPointX.Value = CurrentActiveViewport.FocusPoint.X;
            txtCameraPointY.Value = CurrentActiveViewport.FocusPoint.Y;
            txtCameraPointZ.Value = CurrentActiveViewport.FocusPoint.Z;
            txtYaw.Text = CurrentActiveViewport.Yaw.ToString();
            txtPitch.Text = CurrentActiveViewport.Pitch.ToString();
            txtRoll.Text = CurrentActiveViewport.Roll.ToString();
            txtZoom.Text = CurrentActiveViewport.Zoom.ToString();
        }

        /// <summary>
        /// Build the custom view from the values into the form.
        /// </summary>
        private void BuildCustomView()
        {
            // Values go through ToString and float.TryParse with the current culture. A null or
            // unparsable value becomes 0 rather than throwing.
            float cameraPointcoordX = float.TryParse(txtCameraPointX.Value?.ToString(), out float coord) ? coord : 0;
            float cameraPointcoordY = float.TryParse(txtCameraPointY.Value?.ToString(), out coord) ? coord : 0;
            float cameraPointcoordZ = float.TryParse(txtCameraPointZ.Value?.ToString(), out coord) ? coord : 0;

            // The zoom fallback of 2 matches the designer default and the Reset value.
            CustomView = new XglCustomView
            {
                Name = txtName.Text,
                FocusPoint = new Point3D(cameraPointcoordX, cameraPointcoordY, cameraPointcoordZ),
                Yaw = float.TryParse(txtYaw.Text, out float val) ? val : 0,
                Pitch = float.TryParse(txtPitch.Text, out val) ? val : 0,
                Roll = float.TryParse(txtRoll.Text, out val) ? val : 0,
                Zoom = float.TryParse(txtZoom.Text, out val) ? val : 2
            };
        }

        #endregion

        #region button events

        /// <summary>
        /// Form "Apply" button click event.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            BuildCustomView();

            // A view named like the global top view is refused and the form stays open with its
            // values.
            if (CustomView.Name == XglGlobalVars.TopView.Name)
            {
                XglMessageWin.Error(_drawBox.Language.RetString("067"), "");
                return;
            }

            // The wait cursor covers only the synchronous subscriber work; with no subscriber the
            // form just closes.
            this.Cursor = Cursors.WaitCursor;
            OnApplyView?.Invoke(sender, CustomView, ObjectOperations.Added);
            this.Cursor = Cursors.Default;

            Close();
        }

        /// <summary>
        /// Form "Reset" button click event.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset sends no preview; the view updates on the next Leave, Enter or Apply.
            txtName.Text = "";
            txtCameraPointX.Value = 0;
            txtCameraPointY.Value = 0;
            txtCameraPointZ.Value = 0;
            txtYaw.Text = "0";
            txtPitch.Text = "0";
            txtRoll.Text = "0";
            txtZoom.Text = "2";
        }

        #endregion

        #region textBox controls events

        /// <summary>
        /// Value check and reset for parameters (Event mapped for more than one controls)
        /// </summary>
        private void txtParams_Validating(object sender, CancelEventArgs e)
        {
            if(sender is TextEdit textBox)
            {
                if (textBox.Name == txtCameraPointX.Name || textBox.Name == txtCameraPointY.Name || textBox.Name == txtCameraPointZ.Name || textBox.Name == txtYaw.Name || textBox.Name == txtPitch.Name || textBox.Name == txtRoll.Name)
                {
                    // Cancelling keeps focus in the box until the text parses as a float.
                    e.Cancel = !float.TryParse(textBox.Text, out float val);
                    return;
                }
                if (textBox.Name == txtZoom.Name)
                {
                    // Accepts 0 to 100 inclusive. For example, "100" passes while "100.5" and "-1"
                    // keep focus here.
                    e.Cancel = !float.TryParse(textBox.Text, out float zoom) || zoom < 0 || zoom > 100;
                    return;
                }
            }
        }

        /// <summary>
        /// WinForms raises Leave before Validating, so this preview is built from the text as
        /// typed. Unparsable fields fall back to the BuildCustomView defaults (0, or 2 for zoom).
        /// </summary>
        private void txtParams_Leave(object sender, EventArgs e)
        {
            BuildCustomView();
            OnRealtimeTestView?.Invoke(sender, CustomView, ObjectOperations.Modified);
        }

        /// <summary>
        /// KeyDown event.
        /// </summary>
        private void txtParams_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter previews the view without leaving the field; 13 and Keys.Return are the same
            // key code.
            if (e.KeyValue == (char)13 || e.KeyValue == (char)Keys.Return)
            {
                BuildCustomView();
                OnRealtimeTestView?.Invoke(sender, CustomView, ObjectOperations.Modified);
            }
        }

        private void txtParams_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            // Replaces the editor's default error text with the localized message.
            e.ErrorText = _drawBox.Language.RetString("065");
        }

        #endregion
    }
}
