// FNN's designer part is not in the sources: FNN.cs declares its fields, but no file builds them
// (nor FNN's constructor, see below). This is the plainest working form of that part: the build
// method creates the fields FNN's code uses and lays them out one row after another, the seven
// geometry edits in geometryGroup (RegisterScaledInputs registers them there), the others in the
// root group. No captions: the code names none. The handlers whose names say their control are
// wired; OnApplyClick and OnCancelClick (one button, simpleButton1, for two handlers),
// AllowValidation and OnValidatingNonNegative (no edit named) are not, nor the handlers of the
// shapes (object, bool) and (object, string), which no event of IJ, ComplexEdit or JJ has.
// FNN's constructor FNN(IApplication, List<Conductors>, bool) (EJN, VNN) is not written: which field its
// bool sets is not shown.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace A
{
    public partial class FNN : CD
    {
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl = new LayoutControl();
            rootGroup = new LayoutControlGroup();
            layoutGroup1 = new LayoutControlGroup();
            geometryGroup = new LayoutControlGroup();
            layoutGroup2 = new LayoutControlGroup();
            layoutGroup3 = new LayoutControlGroup();
            terminalGroup = new LayoutControlGroup();
            electricalGroup = new LayoutControlGroup();
            layoutGroup4 = new LayoutControlGroup();
            startXEdit = new IJ();
            startYEdit = new IJ();
            startZEdit = new IJ();
            endXEdit = new IJ();
            endYEdit = new IJ();
            endZEdit = new IJ();
            radiusEdit = new IJ();
            referenceStartCheck = new CheckEdit();
            referenceEndCheck = new CheckEdit();
            terminationModeCombo = new JJ();
            segmentsInput = new HF();
            countCombo = new JJ();
            libraryConductorCombo = new JJ();
            typeSelectionCombo = new JJ();
            kurEdit = new IJ();
            ksrEdit = new IJ();
            kuiEdit = new IJ();
            ksiEdit = new IJ();
            referenceCountEdit = new HF();
            startImpedanceEdit = new ComplexEdit();
            endImpedanceEdit = new ComplexEdit();
            startTerminalImpedanceEdit = new ComplexEdit();
            endTerminalImpedanceEdit = new ComplexEdit();
            startEmfEdit = new ComplexEdit();
            endEmfEdit = new ComplexEdit();
            startCurrentEdit = new ComplexEdit();
            endCurrentEdit = new ComplexEdit();
            currentSourceEdit = new ComplexEdit();
            currentDensitySourceEdit = new ComplexEdit();
            voltageSourceEdit = new ComplexEdit();
            formatRadioGroup = new RadioGroup();
            conductorTypeCombo = new JJ();
            modeDependentCombo = new JJ();
            startLongitudinalThresholdEdit = new IJ();
            endLongitudinalThresholdEdit = new IJ();
            startTransverseThresholdEdit = new IJ();
            endTransverseThresholdEdit = new IJ();
            SuspendLayout();
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Root = rootGroup;
            rootGroup.Items.AddRange(new BaseLayoutItem[] { layoutGroup1, geometryGroup, layoutGroup2, layoutGroup3, terminalGroup, electricalGroup, layoutGroup4 });
            foreach (Control control in new Control[] { startXEdit, startYEdit, startZEdit, endXEdit, endYEdit, endZEdit, radiusEdit })
            {
                layoutControl.Controls.Add(control);
                geometryGroup.AddItem("", control);
            }
            foreach (Control control in new Control[] {
                referenceStartCheck, referenceEndCheck, terminationModeCombo, segmentsInput, countCombo,
                libraryConductorCombo, typeSelectionCombo, kurEdit, ksrEdit, kuiEdit,
                ksiEdit, referenceCountEdit, startImpedanceEdit, endImpedanceEdit, startTerminalImpedanceEdit,
                endTerminalImpedanceEdit, startEmfEdit, endEmfEdit, startCurrentEdit, endCurrentEdit,
                currentSourceEdit, currentDensitySourceEdit, voltageSourceEdit, formatRadioGroup, conductorTypeCombo,
                modeDependentCombo, startLongitudinalThresholdEdit, endLongitudinalThresholdEdit, startTransverseThresholdEdit, endTransverseThresholdEdit,
            })
            {
                layoutControl.Controls.Add(control);
                rootGroup.AddItem("", control);
            }
            Controls.Add(layoutControl);
            KeyPreview = true;
            Load += OnFormLoad;
            KeyDown += OnFormKeyDown;
            typeSelectionCombo.CloseUp += OnTypeCloseUp;
            terminationModeCombo.CloseUp += OnModeCloseUp;
            formatRadioGroup.SelectedIndexChanged += OnFormatChanged;
            referenceStartCheck.CheckedChanged += OnReferenceStartChanged;
            referenceEndCheck.CheckedChanged += OnReferenceEndChanged;
            ResumeLayout(false);
        }
    }
}
