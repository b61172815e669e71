/*
 * Provides the editing dialog for one or more selected conductors: it shows their geometry,
 * reference, coefficient, source and electrical fields, and writes back only the inputs the user
 * has marked as modified. OnFormLoad picks the complex-number format from the settings, configures
 * fields by module, collects connection indices and puts every ComplexEdit into polar or non-polar
 * mode. While the user types, change handlers keep related fields in step, and the
 * terminal-impedance handlers clear grounding flags in the project's conductor and segment lists
 * unless the flags loading or switchingFormat suppress it. ApplyChanges, reached from the Apply
 * button or the Return key, chooses between a conductor apply and a segment apply and then closes
 * the form. The Apply helpers each copy the modified inputs into a single Conductors instance, and
 * the format radio group decides whether complex values are parsed part by part or merged through
 * BVN.O.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Collections.Generic;
using XGSLab;
using XGSLabData.db;
using XGSLabGlobals;
using PRIROBEXLibrary.Classes;
using XGSLab.Forms;
using ValvoZa.Classes;
using XGSLabGlobals.Enums;
using Exception = System.Exception;
using System.ComponentModel;
using Complex = System.Numerics.Complex;
using DevExpress.XtraEditors.Controls;

namespace A
{
    public partial class FNN : CD
    {
        /// <summary>
        /// Raised by ApplyChanges after a non-segment apply, once RN has received the conductor
        /// count and before base.VN runs.
        /// </summary>
        public event EventHandler ConductorsUpdated;
        /// <summary>
        /// Set by either reference check's change handler; while true, ApplyElectrical compares
        /// each conductor's el_refStart and el_refEnd with the check states.
        /// </summary>
        private bool referencesModified;
        /// <summary>
        /// True only while OnFormatChanged runs, so that terminal-impedance text rewritten by the
        /// format conversion does not clear the el_Z0s or el_Z0e grounding flags.
        /// </summary>
        private bool switchingFormat;
        /// <summary>
        /// Filled by CollectConnectedIndices with the idx of every selected conductor found at a
        /// connection end; a conductor in several connections appears several times.
        /// </summary>
        private List<int> connectedIndices;
        /// <summary>
        /// Conductors the form edits; the format conversion and the vertical checks read their
        /// shared values, and ApplyChanges falls back to them when editedConductors is null.
        /// </summary>
        private List<Conductors> selectedConductors;
        /// <summary>
        /// When not null, ApplyChanges uses this list instead of selectedConductors for the count
        /// passed to RN and for the segment call, and clones its first entry.
        /// </summary>
        private List<Conductors> editedConductors;
        /// <summary>
        /// Clone of editedConductors[0] taken during a conductor apply and exposed through
        /// EditedConductor; it stays null when editedConductors is null.
        /// </summary>
        private Conductors firstEditedConductor;
        /// <summary>
        /// When true, a conductor apply over editedConductors calls BVN.O(diy.Lines.On3D,
        /// diy.OnElements) once and then clears the flag.
        /// </summary>
        private bool redrawRequired;
        private bool reservedFlag;
        /// <summary>
        /// Holds what BVN.kxj returned for the selection when the form loaded.
        /// </summary>
        private bool validationResult;
        private XGSLabModule module;
        /// <summary>
        /// Set by ApplyChanges when kwj() returns true; it keeps the status unchanged and keeps the
        /// gap flag from marking ConductorsChanged.
        /// </summary>
        private bool partialEdit;
        /// <summary>
        /// Set by ApplyChanges when kwk() returns true; it switches the apply to the segment path
        /// that passes segmentsInput.NN to BVN.O.
        /// </summary>
        private bool segmentEdit;
        /// <summary>
        /// Cleared at the end of OnFormLoad; while it is true, the terminal-impedance handlers
        /// leave grounding flags alone, so values loaded into the edits do not count as user
        /// changes.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Read by UpdateTerminationMode: when true, mode 1 writes positive infinity into both
        /// terminal-impedance edits.
        /// </summary>
        public bool InfiniteImpedance;
        /// <summary>
        /// UnitControlEntry records for the geometry edits, filled by RegisterScaledInputs; the X
        /// and Y entries carry the project translation.
        /// </summary>
        private List<UnitControlEntry> scaledInputs;
        /// <summary>
        /// Layout groups that own the entries in scaledInputs; RegisterScaledInputs adds
        /// geometryGroup.
        /// </summary>
        private List<LayoutControlGroup> scaledGroups;
        /// <summary>
        /// Container for designer components; Dispose releases it when disposing is true.
        /// </summary>
        private IContainer components;
        private LabelControl labelControl1;
        private SimpleButton simpleButton1;
        private LabelControl labelControl2;
        private CheckEdit referenceStartCheck;
        private CheckEdit referenceEndCheck;
        private XtraScrollableControl scrollableControl;
        private LayoutControl layoutControl;
        private LayoutControlGroup rootGroup;
        private LayoutControlGroup layoutGroup1;
        private LayoutControlGroup geometryGroup;
        private LayoutControlGroup layoutGroup2;
        private LayoutControlGroup layoutGroup3;
        private LayoutControlGroup terminalGroup;
        private LayoutControlItem layoutItem1;
        private LayoutControlItem layoutItem2;
        private EmptySpaceItem emptySpace1;
        private EmptySpaceItem emptySpace2;
        private EmptySpaceItem emptySpace3;
        private LayoutControlGroup electricalGroup;
        private LayoutControlGroup layoutGroup4;
        private EmptySpaceItem emptySpace4;
        private Label label1;
        private Label label2;
        private JJ terminationModeCombo;
        private LayoutControlItem layoutItem3;
        private HF segmentsInput;
        private LayoutControlItem layoutItem4;
        private JJ countCombo;
        private LayoutControlItem layoutItem5;
        private IJ startXEdit;
        private LayoutControlItem layoutItem6;
        private IJ startZEdit;
        private IJ startYEdit;
        private IJ endXEdit;
        private IJ endYEdit;
        private IJ endZEdit;
        private LayoutControlItem layoutItem7;
        private LayoutControlItem layoutItem8;
        private LayoutControlItem layoutItem9;
        private LayoutControlItem layoutItem10;
        private LayoutControlItem layoutItem11;
        private IJ radiusEdit;
        private LayoutControlItem layoutItem12;
        private JJ libraryConductorCombo;
        private JJ typeSelectionCombo;
        private LayoutControlItem layoutItem13;
        private LayoutControlItem layoutItem14;
        private IJ kurEdit;
        private IJ ksrEdit;
        private IJ kuiEdit;
        private IJ ksiEdit;
        private HF referenceCountEdit;
        private LayoutControlItem layoutItem15;
        private LayoutControlItem layoutItem16;
        private LayoutControlItem layoutItem17;
        private LayoutControlItem layoutItem18;
        private LayoutControlItem layoutItem19;
        private ComplexEdit endTerminalImpedanceEdit;
        private ComplexEdit startTerminalImpedanceEdit;
        private ComplexEdit endImpedanceEdit;
        private ComplexEdit startImpedanceEdit;
        private ComplexEdit startEmfEdit;
        private ComplexEdit endEmfEdit;
        private ComplexEdit endCurrentEdit;
        private ComplexEdit startCurrentEdit;
        private LayoutControlItem layoutItem20;
        private LayoutControlItem layoutItem21;
        private LayoutControlItem layoutItem22;
        private LayoutControlItem layoutItem23;
        private LayoutControlItem layoutItem24;
        private LayoutControlItem layoutItem25;
        private LayoutControlItem layoutItem26;
        private LayoutControlItem layoutItem27;
        private ComplexEdit currentSourceEdit;
        private ComplexEdit currentDensitySourceEdit;
        private ComplexEdit voltageSourceEdit;
        private LayoutControlItem layoutItem28;
        private LayoutControlItem layoutItem29;
        private LayoutControlItem layoutItem30;
        private LayoutControlItem layoutItem31;
        private EmptySpaceItem emptySpace5;
        private EmptySpaceItem emptySpace6;
        private RadioGroup formatRadioGroup;
        private JJ conductorTypeCombo;
        private LayoutControlItem layoutItem32;
        private CheckEdit checkEdit1;
        private LayoutControlItem layoutItem33;
        private EmptySpaceItem emptySpace7;
        private KF customControl1;
        private LayoutControlItem layoutItem34;
        private JJ modeDependentCombo;
        private LayoutControlItem layoutItem35;
        private IJ endTransverseThresholdEdit;
        private IJ startTransverseThresholdEdit;
        private IJ endLongitudinalThresholdEdit;
        private IJ startLongitudinalThresholdEdit;
        private LayoutControlItem layoutItem36;
        private LayoutControlItem layoutItem37;
        private LayoutControlItem layoutItem38;
        private LayoutControlItem layoutItem39;
        private LabelControl labelControl3;

        /// <summary>
        /// Read-only view of the public InfiniteImpedance field.
        /// </summary>
        public bool IsInfiniteImpedance => InfiniteImpedance;

        /// <summary>
        /// The clone made by the last conductor apply, or null if no edited list was applied.
        /// </summary>
        public Conductors EditedConductor => firstEditedConductor;

        /// <summary>
        /// Rebuilds connectedIndices from every connection that YB.kss returns for the project,
        /// matching connection ends against the selected IDs. For example, if selected conductor 7
        /// is the from end of two connections, its idx is added twice; a connection between two
        /// selected conductors adds both their idx values.
        /// </summary>
        private void CollectConnectedIndices()
        {
            // Cleared first, so repeated calls do not keep indices from an earlier selection.
            connectedIndices.Clear();
            var connections = YB.kss(diy);
            // The IDs are taken once, so each connection needs only list lookups instead of a
            // fresh projection.
            var selectedIds = selectedConductors.Select(c => c.ID).ToList();
            foreach (var connection in connections)
            {
                // The from end and the to end are checked separately, so a connection can
                // contribute zero, one or two indices.
                if (selectedIds.Contains(connection.from_id))
                {
                    connectedIndices.Add(selectedConductors.SingleOrDefault(c => c.ID == connection.from_id).idx);
                }

                if (selectedIds.Contains(connection.to_id))
                {
                    connectedIndices.Add(selectedConductors.SingleOrDefault(c => c.ID == connection.to_id).idx);
                }
            }
        }

        /// <summary>
        /// Validation handler that always sets Cancel to false, so a control using it never blocks
        /// focus from leaving.
        /// </summary>
        private void AllowValidation(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Registers the seven geometry edits as UnitControlEntry records under geometryGroup. The
        /// X edits take the project's TranslationX and the Y edits TranslationY, each with a final
        /// argument of 1; the Z edits take translation 0 and a final argument of -1; the radius
        /// entry passes only EJ.O.
        /// </summary>
        private void RegisterScaledInputs()
        {
            // When YB.krv returns null, the null-conditional accesses and ?? make both
            // translations 0 instead of throwing.
            var projectInfo = YB.krv(diy);
            var translationX = projectInfo?.TranslationX ?? 0;
            var translationY = projectInfo?.TranslationY ?? 0;
            scaledInputs.Add(new UnitControlEntry(geometryGroup, startXEdit, EJ.O, translationX, 1));
            scaledInputs.Add(new UnitControlEntry(geometryGroup, startYEdit, EJ.O, translationY, 1));
            scaledInputs.Add(new UnitControlEntry(geometryGroup, startZEdit, EJ.O, 0, -1));
            scaledInputs.Add(new UnitControlEntry(geometryGroup, endXEdit, EJ.O, translationX, 1));
            scaledInputs.Add(new UnitControlEntry(geometryGroup, endYEdit, EJ.O, translationY, 1));
            scaledInputs.Add(new UnitControlEntry(geometryGroup, endZEdit, EJ.O, 0, -1));
            scaledInputs.Add(new UnitControlEntry(geometryGroup, radiusEdit, EJ.O));
            scaledGroups.Add(geometryGroup);
        }

        /// <summary>
        /// Passes value on to IN, then, for SPGR and GSA, hides the electrical group and
        /// layoutGroup4 and passes false to the listed edits. Both module branches share the
        /// radius, threshold, coefficient and source edits; only SPGR also covers the EMF,
        /// impedance and terminal-impedance edits. Any other module gets only the IN call.
        /// </summary>
        private void ConfigureForModule(bool value)
        {
            IN(value);
            if (module == XGSLabModule.SPGR)
            {
                VL.AN(electricalGroup, false);
                VL.AN(layoutGroup4, false);

                radiusEdit.NN(false);
                startEmfEdit.AN(false);
                endEmfEdit.AN(false);
                startImpedanceEdit.AN(false);
                startLongitudinalThresholdEdit.NN(false);
                endImpedanceEdit.AN(false);
                endLongitudinalThresholdEdit.NN(false);
                startTerminalImpedanceEdit.AN(false);
                startTransverseThresholdEdit.NN(false);
                endTerminalImpedanceEdit.AN(false);
                endTransverseThresholdEdit.NN(false);
                ksiEdit.NN(false);
                kuiEdit.NN(false);
                ksrEdit.NN(false);
                kurEdit.NN(false);
                voltageSourceEdit.AN(false);
                currentDensitySourceEdit.AN(false);
                currentSourceEdit.AN(false);
            }
            if (module == XGSLabModule.GSA)
            {
                VL.AN(electricalGroup, false);
                VL.AN(layoutGroup4, false);

                radiusEdit.NN(false);
                startLongitudinalThresholdEdit.NN(false);
                endLongitudinalThresholdEdit.NN(false);
                startTransverseThresholdEdit.NN(false);
                endTransverseThresholdEdit.NN(false);
                ksiEdit.NN(false);
                kuiEdit.NN(false);
                ksrEdit.NN(false);
                kurEdit.NN(false);
                voltageSourceEdit.AN(false);
                currentDensitySourceEdit.AN(false);
                currentSourceEdit.AN(false);
            }
        }

        /// <summary>
        /// Acts only when the check's Name equals GDN.O(202503). Under SPGR both reference checks
        /// are disabled whatever the state of that check; under any other module both follow its
        /// Checked state. The force parameter is not read.
        /// </summary>
        private void UpdateReferenceChecks(CheckEdit checkEdit, XGSLabModule currentModule, bool force = false)
        {
            if (checkEdit.Name == GDN.O(202503))
            {
                if (currentModule == XGSLabModule.SPGR)
                {
                    referenceStartCheck.Enabled = false;
                    referenceEndCheck.Enabled = false;
                }
                else
                {
                    referenceStartCheck.Enabled = checkEdit.Checked;
                    referenceEndCheck.Enabled = checkEdit.Checked;
                }
            }
        }

        /// <summary>
        /// The Apply button and the Return key in OnFormKeyDown both go through ApplyChanges.
        /// </summary>
        private void OnApplyClick(object sender, EventArgs e)
        {
            ApplyChanges();
        }

        /// <summary>
        /// Commits the edits and closes the form, or shows the exception message prefixed by
        /// GDN.O(202516) if any step throws. The order matters: the partial and segment flags are
        /// decided first, the status is checked or moved next, and the selected path writes data
        /// before Close and the detail-panel combo refresh. An early return, when BVN.kwu refuses,
        /// leaves the form open with nothing committed.
        /// </summary>
        private void ApplyChanges()
        {
            try
            {
                // When kwj() returns false, diy.ql is cleared; when it returns true, partialEdit
                // is only ever set here, not cleared.
                if (kwj())
                {
                    partialEdit = true;
                }
                else
                {
                    diy.ql = false;
                }

                // The same pattern for kwk(): true selects the segment path, false clears diy.qk.
                if (kwk())
                {
                    segmentEdit = true;
                }
                else
                {
                    diy.qk = false;
                }

                // In segment-editing status with a full edit, BVN.kwu must succeed before anything
                // is written; otherwise the method returns with the form still open.
                if (diy.Status.Value == XGSLabStatusEnum.EditingSegments && !partialEdit && !segmentEdit)
                {
                    if (!BVN.kwu(diy))
                    {
                        return;
                    }
                }
                else if (!partialEdit && !segmentEdit)
                {
                    diy.Status.Value = XGSLabStatusEnum.PlacingConductors;
                }

                ProjectVariable projectVariable = null;
                var volumeVisualization = YB.krs(diy);

                // The status is set again here for the full-edit case, so the EditingSegments
                // branch that passed BVN.kwu also ends in PlacingConductors.
                if (!partialEdit & !segmentEdit)
                {
                    diy.Status.Value = XGSLabStatusEnum.PlacingConductors;
                }

                // Conductor path: base.RN, then RN with the number of conductors to process,
                // preferring editedConductors over selectedConductors.
                if (!segmentEdit)
                {
                    if (projectVariable == null)
                    {
                        projectVariable = YB.krx(diy);
                    }
                    base.RN();
                    if (editedConductors == null)
                    {
                        RN(selectedConductors.Count());
                        // A set od_GapFlag marks the debug project's conductors as changed, but
                        // only for a full edit, not a partial one.
                        if (projectVariable.od_GapFlag && !partialEdit)
                        {
                            diy.DebugPrj.ConductorsChanged = true;
                        }
                    }
                    else
                    {
                        RN(editedConductors.Count);
                        if (redrawRequired == true)
                        {
                            BVN.O(diy.Lines.On3D, diy.OnElements);
                            redrawRequired = false;
                        }
                        // Taken after RN, so the clone reflects the applied values.
                        firstEditedConductor = EntityHelper.Clone(editedConductors[0]);
                        if (projectVariable.od_GapFlag && !partialEdit)
                        {
                            diy.DebugPrj.ConductorsChanged = true;
                        }
                    }

                    ConductorsUpdated?.Invoke(this, EventArgs.Empty);
                    base.VN();

                    // The numerical input form is optional; the null-conditional calls skip the
                    // refresh when it or its conductor form is not open.
                    var numericalInputForm = FormsHelper.GetForm<NumericalInputForm>(diy.MainWindow);
                    numericalInputForm?.moConductorForm?.RefreshData(null);
                }
                else
                {
                    // Segment path: BVN.O receives the same list choice as the conductor path
                    // together with segmentsInput.NN, then the 3D lines are rebuilt, diy.qk is set
                    // and the calculation is marked unsaved.
                    if (editedConductors == null)
                    {
                        BVN.O(selectedConductors, diy, segmentsInput.NN);
                    }
                    else
                    {
                        BVN.O(editedConductors, diy, segmentsInput.NN);
                    }
                    base.VN();
                    BVN.O(diy.Lines.On3D, diy.OnElements);
                    diy.qk = true;
                    diy.Calc.CalcSaved = false;
                }
                // The detail-panel combos are repopulated after Close so that they reflect the
                // conductors just written.
                Close();
                MainWindow.DetailPanel.PopulateComboTag();
                MainWindow.DetailPanel.PopulateComboChck();
                base.VN();
            }
            catch (Exception ex)
            {
                // base.VN also runs on failure, matching the calls on the success paths.
                base.VN();
                VL.NN(GDN.O(202516) + ex.Message);
            }
        }

        /// <summary>
        /// Initializes the form in a fixed order: the format index from the settings (0 for a
        /// setting of 0, 1 for any other value), translated captions, the validation result, module
        /// configuration, connection indices and polar mode. Then loading is cleared and countCombo
        /// is filled.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            if ((diy.Settings.BN) == 0)
            {
                formatRadioGroup.SelectedIndex = 0;
            }
            else
            {
                formatRadioGroup.SelectedIndex = 1;
            }
            ((MainApplication)diy).O.O(this);
            ((MainApplication)diy).O.O(rootGroup);
            Text = ((MainApplication)diy).O.O(GDN.O(202630));
            formatRadioGroup.Properties.Items[0].Description = ((MainApplication)diy).O.O(GDN.O(202653));
            formatRadioGroup.Properties.Items[1].Description = ((MainApplication)diy).O.O(GDN.O(202724));

            validationResult = BVN.kxj(diy, selectedConductors);
            RN(module, false);
            SetGroupsExpanded(false);
            ConfigureForModule(false);
            ON();
            CollectConnectedIndices();
            // Polar mode is applied to every ComplexEdit under layoutControl before loading is
            // cleared, so any text changes it causes still count as loading.
            SetPolar(layoutControl, formatRadioGroup.SelectedIndex == 1);
            ON();
            // From here on, terminal-impedance text changes are treated as user edits that may
            // clear grounding flags.
            loading = false;
            var counts = new List<int>();
            // Builds the values 1 through 99; the loop stops before 100.
            for (int i = 1; i < 100; i++)
            {
                counts.Add(i);
            }

            countCombo.O(counts);
            base.VN();
        }

        /// <summary>
        /// Marks end X as modified whenever start X is, but only when every selected conductor is
        /// vertical. With two vertical conductors, Distinct gives one value and [0] is true, so the
        /// flag is copied; a mix gives two values and nothing happens. An empty selection gives a
        /// count of 0, which also keeps [0] from being indexed.
        /// </summary>
        private void OnStartXModified(object sender, bool modified)
        {
            if (selectedConductors.Select(c => c.Vertical).Distinct().Count() == 1)
            {
                if (selectedConductors[0].Vertical)
                {
                    endXEdit.Modified = startXEdit.Modified;
                }
            }
        }

        /// <summary>
        /// Same rule as OnStartXModified, applied to the Y coordinate.
        /// </summary>
        private void OnStartYModified(object sender, bool modified)
        {
            if (selectedConductors.Select(c => c.Vertical).Distinct().Count() == 1)
            {
                if (selectedConductors[0].Vertical)
                {
                    endYEdit.Modified = startYEdit.Modified;
                }
            }
        }

        /// <summary>
        /// Reacts to start-impedance text: the NN text parses into real and the FN text into
        /// imaginary. If either fails to parse, nothing happens. A non-zero value, such as real 0
        /// with imaginary -3 (|-3| &gt; 0), passes true to the longitudinal threshold edit's NN,
        /// but only under HIT. A value with real at or below 0 and imaginary exactly 0, such as -2
        /// and 0, passes false in every module.
        /// </summary>
        private void OnStartImpedanceChanged(object sender, string text)
        {
            double real;
            double imaginary;
            var realParsed = double.TryParse(startImpedanceEdit.NN, out real);
            var imaginaryParsed = double.TryParse(startImpedanceEdit.FN, out imaginary);

            if (realParsed && imaginaryParsed)
            {
                if (real > 0 || Math.Abs(imaginary) > 0)
                {
                    if (diy.Module == XGSLabModule.HIT)
                    {
                        startLongitudinalThresholdEdit.NN(true);
                    }
                }
                else
                {
                    startLongitudinalThresholdEdit.NN(false);
                }
            }
        }

        /// <summary>
        /// Same rule as OnStartImpedanceChanged, applied to the end impedance and the end
        /// longitudinal threshold.
        /// </summary>
        private void OnEndImpedanceChanged(object sender, string text)
        {
            double real;
            double imaginary;
            var realParsed = double.TryParse(endImpedanceEdit.NN, out real);
            var imaginaryParsed = double.TryParse(endImpedanceEdit.FN, out imaginary);

            if (realParsed && imaginaryParsed)
            {
                if (real > 0 || Math.Abs(imaginary) > 0)
                {
                    if (diy.Module == XGSLabModule.HIT)
                    {
                        endLongitudinalThresholdEdit.NN(true);
                    }
                }
                else
                {
                    endLongitudinalThresholdEdit.NN(false);
                }
            }
        }

        /// <summary>
        /// Reacts to start terminal-impedance text. Finite parts pass true to the start transverse
        /// threshold's NN under HIT; an infinite real part or an infinite imaginary magnitude
        /// passes false. Then, unless loading or switchingFormat is set, any selected conductor
        /// with el_Z0s has that flag cleared on the matching conductor in YB.ksq and on the first
        /// segment in YB.ksr whose C equals its ID, after a translated message is shown through
        /// VL.AN.
        /// </summary>
        private void OnStartTerminalImpedanceChanged(object sender, string text)
        {
            double real;
            double imaginary;
            bool realParsed;
            bool imaginaryParsed;
            var grounded = new List<Conductors>();
            var segments = new List<Segments>();
            var allConductors = YB.ksq(diy);
            var allSegments = YB.ksr(diy);

            // The non-short-circuit & runs both TryParse calls, so both parts are always parsed
            // before the check.
            if (realParsed = double.TryParse(startTerminalImpedanceEdit.NN, out real) &
                      (imaginaryParsed = double.TryParse(startTerminalImpedanceEdit.FN, out imaginary)))
            {
                // UpdateTerminationMode writes the text form of double.PositiveInfinity into these
                // edits; when that text parses back to infinity, this comparison fails and the
                // else branch runs.
                if ((real < double.PositiveInfinity) &
                    (Math.Abs(imaginary) < double.PositiveInfinity))
                {
                    if (diy.Module == XGSLabModule.HIT)
                    {
                        startTransverseThresholdEdit.NN(true);
                    }
                }
                else
                {
                    startTransverseThresholdEdit.NN(false);
                }

                grounded = selectedConductors.Where(c => c.el_Z0s).ToList();

                if (grounded.Count() > 0 & loading == false & switchingFormat == false)
                {
                    VL.AN(((MainApplication)diy).O.O(GDN.O(202787)));
                    foreach (var conductor in grounded)
                    {
                        allConductors.SingleOrDefault(c => c.ID == conductor.ID).el_Z0s = false;
                        // Only the first segment of the conductor carries the start grounding
                        // flag.
                        allSegments.Where(s => s.C == conductor.ID).ToList().First().el_Z0s = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of OnStartTerminalImpedanceChanged for the end terminal: it uses el_Z0e and the
        /// end transverse threshold, and clears the flag on the last matching segment instead of
        /// the first.
        /// </summary>
        private void OnEndTerminalImpedanceChanged(object sender, string text)
        {
            double real;
            double imaginary;
            bool realParsed;
            bool imaginaryParsed;
            var grounded = new List<Conductors>();
            var segments = new List<Segments>();
            var allConductors = YB.ksq(diy);
            var allSegments = YB.ksr(diy);

            if (realParsed = double.TryParse(endTerminalImpedanceEdit.NN, out real) &
                      (imaginaryParsed = double.TryParse(endTerminalImpedanceEdit.FN, out imaginary)))
            {
                if ((real < double.PositiveInfinity) &
                    (Math.Abs(imaginary) < double.PositiveInfinity))
                {
                    if (diy.Module == XGSLabModule.HIT)
                    {
                        endTransverseThresholdEdit.NN(true);
                    }
                }
                else
                {
                    endTransverseThresholdEdit.NN(false);
                }

                grounded = selectedConductors.Where(c => c.el_Z0e).ToList();

                if (grounded.Count() > 0 & loading == false & switchingFormat == false)
                {
                    VL.AN(((MainApplication)diy).O.O(GDN.O(202787)));
                    foreach (var conductor in grounded)
                    {
                        allConductors.SingleOrDefault(c => c.ID == conductor.ID).el_Z0e = false;
                        // Only the last segment of the conductor carries the end grounding flag.
                        allSegments.Where(s => s.C == conductor.ID).ToList().Last().el_Z0e = false;
                    }
                }
            }
        }

        /// <summary>
        /// Both the close-up and the text change of the type combo lead to SelectType; the close-up
        /// passes the chosen value's string, and the text change passes the combo's NN.
        /// </summary>
        private void OnTypeCloseUp(object sender, CloseUpEventArgs e)
        {
            SelectType(e.Value.ToString());
        }

        private void OnTypeTextChanged(object sender, string text)
        {
            SelectType(typeSelectionCombo.NN);
        }

        private void SelectType(string type)
        {
            VN(type);
        }

        private void OnConductorTypeTextChanged(object sender, string text)
        {
        }

        /// <summary>
        /// Copies the reference count when its edit is modified and its text is not GDN.O(2);
        /// int.Parse throws a FormatException on text that is not an integer.
        /// </summary>
        private void ApplyReferenceCount(Conductors conductor)
        {
            if (referenceCountEdit.Modified)
            {
                if (referenceCountEdit.NN != GDN.O(2))
                {
                    int count = int.Parse(referenceCountEdit.NN);
                    conductor.dv_Nref = count;
                }
            }
        }

        /// <summary>
        /// Copies each modified coordinate and the radius, skipping text equal to GDN.O(2) and null
        /// values, then recomputes ly_L from the six coordinates through FieldGeometry.O. When an
        /// edit's Flag is set, its value is added instead of assigned; X and Y also add the edit's
        /// Translation. For example, ly_Xs 10, value 2.5 and Translation 100 give 112.5, while Z
        /// only adds its value.
        /// </summary>
        private void ApplyGeometry(Conductors conductor)
        {
            if (startXEdit.Modified)
            {
                if (startXEdit.Text != GDN.O(2))
                {
                    if (!(startXEdit.Value == null))
                    {
                        if (startXEdit.Flag)
                        {
                            conductor.ly_Xs += double.Parse(startXEdit.Value.ToString()) + startXEdit.Translation;
                        }
                        else
                        {
                            conductor.ly_Xs = double.Parse(startXEdit.Value.ToString());
                        }
                    }
                }
            }

            if (startYEdit.Modified)
            {
                if (startYEdit.Text != GDN.O(2))
                {
                    if (!(startYEdit.Value == null))
                    {
                        if (startYEdit.Flag)
                        {
                            conductor.ly_Ys += double.Parse(startYEdit.Value.ToString()) + startYEdit.Translation;
                        }
                        else
                        {
                            conductor.ly_Ys = double.Parse(startYEdit.Value.ToString());
                        }
                    }
                }
            }

            if (startZEdit.Modified)
            {
                if (startZEdit.Text != GDN.O(2))
                {
                    if (!(startZEdit.Value == null))
                    {
                        if (startZEdit.Flag)
                        {
                            conductor.ly_Zs += double.Parse(startZEdit.Value.ToString());
                        }
                        else
                        {
                            conductor.ly_Zs = double.Parse(startZEdit.Value.ToString());
                        }
                    }
                }
            }

            if (endXEdit.Modified)
            {
                if (endXEdit.Text != GDN.O(2))
                {
                    if (!(endXEdit.Value == null))
                    {
                        if (endXEdit.Flag)
                        {
                            conductor.ly_Xe += double.Parse(endXEdit.Value.ToString()) + endXEdit.Translation;
                        }
                        else
                        {
                            conductor.ly_Xe = double.Parse(endXEdit.Value.ToString());
                        }
                    }
                }
            }

            if (endYEdit.Modified)
            {
                if (endYEdit.Text != GDN.O(2))
                {
                    if (!(endYEdit.Value == null))
                    {
                        if (endYEdit.Flag)
                        {
                            conductor.ly_Ye += double.Parse(endYEdit.Value.ToString()) + endYEdit.Translation;
                        }
                        else
                        {
                            conductor.ly_Ye = double.Parse(endYEdit.Value.ToString());
                        }
                    }
                }
            }

            if (endZEdit.Modified)
            {
                if (endZEdit.Text != GDN.O(2))
                {
                    if (!(endZEdit.Value == null))
                    {
                        if (endZEdit.Flag)
                        {
                            conductor.ly_Ze += double.Parse(endZEdit.Value.ToString());
                        }
                        else
                        {
                            conductor.ly_Ze = double.Parse(endZEdit.Value.ToString());
                        }
                    }
                }
            }

            if (radiusEdit.Modified)
            {
                if (radiusEdit.Text != GDN.O(2))
                {
                    if (!(radiusEdit.Value == null))
                    {
                        conductor.ly_a = double.Parse(radiusEdit.Value.ToString());
                    }
                }
            }

            // Runs even when no coordinate changed, so ly_L always matches the stored endpoints
            // after this call.
            conductor.ly_L = FieldGeometry.O(conductor.ly_Xs, conductor.ly_Ys, conductor.ly_Zs, conductor.ly_Xe,
                conductor.ly_Ye, conductor.ly_Ze);
        }

        /// <summary>
        /// Copies the modified complex electrical values. In format 0 each real or imaginary part
        /// is parsed on its own and GDN.O(2) text is skipped; in format 1 BVN.O builds a Complex
        /// from the stored parts and the edit, and both parts are replaced. The threshold and
        /// reference steps afterward run in either format.
        /// </summary>
        private void ApplyElectrical(Conductors conductor)
        {
            if (formatRadioGroup.SelectedIndex == 0)
            {
                if (startCurrentEdit.ModifiedRe)
                {
                    if (startCurrentEdit.NN != GDN.O(2))
                    {
                        // ResetCurrents runs before the assignment: under SPGR it zeroes the
                        // currents of every conductor on electrode E, and this conductor's new
                        // part is then written over the zero instead of being wiped by it.
                        ResetCurrents(conductor.E);
                        conductor.el_Jes_Re = double.Parse(startCurrentEdit.NN);
                    }
                }

                if (startCurrentEdit.ModifiedIm)
                {
                    if (startCurrentEdit.FN != GDN.O(2))
                    {
                        ResetCurrents(conductor.E);
                        conductor.el_Jes_Im = double.Parse(startCurrentEdit.FN);
                    }
                }

                if (endCurrentEdit.ModifiedRe)
                {
                    if (endCurrentEdit.NN != GDN.O(2))
                    {
                        ResetCurrents(conductor.E);
                        conductor.el_Jee_Re = double.Parse(endCurrentEdit.NN);
                    }
                }

                if (endCurrentEdit.ModifiedIm)
                {
                    if (endCurrentEdit.FN != GDN.O(2))
                    {
                        ResetCurrents(conductor.E);
                        conductor.el_Jee_Im = double.Parse(endCurrentEdit.FN);
                    }
                }

                if (startEmfEdit.ModifiedRe)
                {
                    if (startEmfEdit.NN != GDN.O(2))
                    {
                        // The same reset-then-assign order applies to the EMF fields through
                        // ResetEmfs.
                        ResetEmfs(conductor.E);
                        conductor.el_Ees_Re = double.Parse(startEmfEdit.NN);
                    }
                }

                if (startEmfEdit.ModifiedIm)
                {
                    if (startEmfEdit.FN != GDN.O(2))
                    {
                        ResetEmfs(conductor.E);
                        conductor.el_Ees_Im = double.Parse(startEmfEdit.FN);
                    }
                }

                if (endEmfEdit.ModifiedRe)
                {
                    if (endEmfEdit.NN != GDN.O(2))
                    {
                        ResetEmfs(conductor.E);
                        conductor.el_Eee_Re = double.Parse(endEmfEdit.NN);
                    }
                }

                if (endEmfEdit.ModifiedIm)
                {
                    if (endEmfEdit.FN != GDN.O(2))
                    {
                        ResetEmfs(conductor.E);
                        conductor.el_Eee_Im = double.Parse(endEmfEdit.FN);
                    }
                }

                if (startImpedanceEdit.ModifiedRe)
                {
                    if (startImpedanceEdit.NN != GDN.O(2))
                    {
                        conductor.el_Zes_Re = double.Parse(startImpedanceEdit.NN);
                    }
                }

                if (startImpedanceEdit.ModifiedIm)
                {
                    if (startImpedanceEdit.FN != GDN.O(2))
                    {
                        conductor.el_Zes_Im = double.Parse(startImpedanceEdit.FN);
                    }
                }

                if (endImpedanceEdit.ModifiedRe)
                {
                    if (endImpedanceEdit.NN != GDN.O(2))
                    {
                        conductor.el_Zee_Re = double.Parse(endImpedanceEdit.NN);
                    }
                }

                if (endImpedanceEdit.ModifiedIm)
                {
                    if (endImpedanceEdit.FN != GDN.O(2))
                    {
                        conductor.el_Zee_Im = double.Parse(endImpedanceEdit.FN);
                    }
                }

                if (startTerminalImpedanceEdit.ModifiedRe)
                {
                    if (startTerminalImpedanceEdit.NN != GDN.O(2))
                    {
                        conductor.el_Zets_Re = double.Parse(startTerminalImpedanceEdit.NN);
                    }
                }

                if (startTerminalImpedanceEdit.ModifiedIm)
                {
                    if (startTerminalImpedanceEdit.FN != GDN.O(2))
                    {
                        conductor.el_Zets_Im = double.Parse(startTerminalImpedanceEdit.FN);
                    }
                }

                if (endTerminalImpedanceEdit.ModifiedRe)
                {
                    if (endTerminalImpedanceEdit.NN != GDN.O(2))
                    {
                        conductor.el_Zete_Re = double.Parse(endTerminalImpedanceEdit.NN);
                    }
                }

                if (endTerminalImpedanceEdit.ModifiedIm)
                {
                    if (endTerminalImpedanceEdit.FN != GDN.O(2))
                    {
                        conductor.el_Zete_Im = double.Parse(endTerminalImpedanceEdit.FN);
                    }
                }
            }
            else if (formatRadioGroup.SelectedIndex == 1)
            {
                // A change to either part is enough to rewrite both parts, because BVN.O returns
                // one complex value built from the edit.
                if (startCurrentEdit.ModifiedRe || startCurrentEdit.ModifiedIm)
                {
                    var value = BVN.O(conductor.el_Jes_Re, conductor.el_Jes_Im, startCurrentEdit);
                    conductor.el_Jes_Re = value.Real;
                    conductor.el_Jes_Im = value.Imaginary;
                }

                if (endCurrentEdit.ModifiedRe || endCurrentEdit.ModifiedIm)
                {
                    var value = BVN.O(conductor.el_Jee_Re, conductor.el_Jee_Im, endCurrentEdit);
                    conductor.el_Jee_Re = value.Real;
                    conductor.el_Jee_Im = value.Imaginary;
                }

                if (startEmfEdit.ModifiedRe || startEmfEdit.ModifiedIm)
                {
                    var value = BVN.O(conductor.el_Ees_Re, conductor.el_Ees_Im, startEmfEdit);
                    conductor.el_Ees_Re = value.Real;
                    conductor.el_Ees_Im = value.Imaginary;
                }

                if (endEmfEdit.ModifiedRe || endEmfEdit.ModifiedIm)
                {
                    var value = BVN.O(conductor.el_Eee_Re, conductor.el_Eee_Im, endEmfEdit);
                    conductor.el_Eee_Re = value.Real;
                    conductor.el_Eee_Im = value.Imaginary;
                }

                if (startImpedanceEdit.ModifiedRe || startImpedanceEdit.ModifiedIm)
                {
                    var value = BVN.O(conductor.el_Zes_Re, conductor.el_Zes_Im, startImpedanceEdit);
                    conductor.el_Zes_Re = value.Real;
                    conductor.el_Zes_Im = value.Imaginary;
                }

                if (endImpedanceEdit.ModifiedRe || endImpedanceEdit.ModifiedIm)
                {
                    var value = BVN.O(conductor.el_Zee_Re, conductor.el_Zee_Im, endImpedanceEdit);
                    conductor.el_Zee_Re = value.Real;
                    conductor.el_Zee_Im = value.Imaginary;
                }

                if (startTerminalImpedanceEdit.ModifiedRe || startTerminalImpedanceEdit.ModifiedIm)
                {
                    var value = BVN.O(conductor.el_Zets_Re, conductor.el_Zets_Im, startTerminalImpedanceEdit);
                    conductor.el_Zets_Re = value.Real;
                    conductor.el_Zets_Im = value.Imaginary;
                }

                if (endTerminalImpedanceEdit.ModifiedRe || endTerminalImpedanceEdit.ModifiedIm)
                {
                    var value = BVN.O(conductor.el_Zete_Re, conductor.el_Zete_Im, endTerminalImpedanceEdit);
                    conductor.el_Zete_Re = value.Real;
                    conductor.el_Zete_Im = value.Imaginary;
                }
            }

            // The threshold texts are parsed without the GDN.O(2) check used for the other fields,
            // so double.Parse receives whatever text the edit holds.
            if (endLongitudinalThresholdEdit.Modified)
            {
                conductor.el_VthLe = double.Parse(endLongitudinalThresholdEdit.NN);
            }

            if (startTransverseThresholdEdit.Modified)
            {
                conductor.el_VthTs = double.Parse(startTransverseThresholdEdit.NN);
            }

            if (endTransverseThresholdEdit.Modified)
            {
                conductor.el_VthTe = double.Parse(endTransverseThresholdEdit.NN);
            }

            if (startLongitudinalThresholdEdit.Modified)
            {
                conductor.el_VthLs = double.Parse(startLongitudinalThresholdEdit.NN);
            }

            // BVN.O(diy, conductor) supplies the elements list first; a reference end is changed
            // only when that end's current is zero in both parts and its stored flag differs from
            // the check. A start current of 2+0j, for example, leaves the start reference
            // unchanged.
            if (referencesModified)
            {
                var elements = BVN.O(diy, conductor);
                if (conductor.el_Jes_Re == 0 && conductor.el_Jes_Im == 0 && conductor.el_refStart != referenceStartCheck.Checked)
                {
                    BVN.O(diy, elements, conductor, true);
                }
                if (conductor.el_Jee_Re == 0 && conductor.el_Jee_Im == 0 && conductor.el_refEnd != referenceEndCheck.Checked)
                {
                    BVN.O(diy, elements, conductor, false);
                }
            }
        }

        /// <summary>
        /// Copies each modified coefficient, skipping text equal to GDN.O(2).
        /// </summary>
        private void ApplyCoefficients(Conductors conductor)
        {
            if (ksiEdit.Modified)
            {
                if (ksiEdit.NN != GDN.O(2))
                {
                    conductor.el_ksi = double.Parse(ksiEdit.NN);
                }
            }

            if (kuiEdit.Modified)
            {
                if (kuiEdit.NN != GDN.O(2))
                {
                    conductor.el_kui = double.Parse(kuiEdit.NN);
                }
            }

            if (ksrEdit.Modified)
            {
                if (ksrEdit.NN != GDN.O(2))
                {
                    conductor.el_ksr = double.Parse(ksrEdit.NN);
                }
            }

            if (kurEdit.Modified)
            {
                if (kurEdit.NN != GDN.O(2))
                {
                    conductor.el_kur = double.Parse(kurEdit.NN);
                }
            }
        }

        /// <summary>
        /// Copies the voltage, current-density and current sources, then reports whether the
        /// conductor went from having no non-zero source part to having one, or the reverse. For
        /// example, all six parts at 0 before and a voltage real of 5 after returns true; changing
        /// a voltage real from 5 to 7 returns false.
        /// </summary>
        private bool ApplySources(Conductors conductor)
        {
            // Captured before any edit is applied, so the comparison at the end sees the state
            // from before this call.
            var hadSource = conductor.el_V_Re_source != 0 || conductor.el_V_Im_source != 0 ||
                     conductor.el_J_Re_source != 0 || conductor.el_J_Im_source != 0 ||
                     conductor.el_I_Re_source != 0 || conductor.el_I_Im_source != 0;
            bool hasSource;
            Complex voltage;
            Complex currentDensity;
            Complex current;

            if (formatRadioGroup.SelectedIndex == 0)
            {
                if (voltageSourceEdit.ModifiedRe)
                {
                    if (voltageSourceEdit.NN != GDN.O(2))
                    {
                        conductor.el_V_Re_source = double.Parse(voltageSourceEdit.NN);
                    }
                }

                if (voltageSourceEdit.ModifiedIm)
                {
                    if (voltageSourceEdit.FN != GDN.O(2))
                    {
                        conductor.el_V_Im_source = double.Parse(voltageSourceEdit.FN);
                    }
                }

                if (currentDensitySourceEdit.ModifiedRe)
                {
                    if (currentDensitySourceEdit.NN != GDN.O(2))
                    {
                        conductor.el_J_Re_source = double.Parse(currentDensitySourceEdit.NN);
                    }
                }

                if (currentDensitySourceEdit.ModifiedIm)
                {
                    if (currentDensitySourceEdit.FN != GDN.O(2))
                    {
                        conductor.el_J_Im_source = double.Parse(currentDensitySourceEdit.FN);
                    }
                }

                if (currentSourceEdit.ModifiedRe)
                {
                    if (currentSourceEdit.NN != GDN.O(2))
                    {
                        conductor.el_I_Re_source = double.Parse(currentSourceEdit.NN);
                    }
                }

                if (currentSourceEdit.ModifiedIm)
                {
                    if (currentSourceEdit.FN != GDN.O(2))
                    {
                        conductor.el_I_Im_source = double.Parse(currentSourceEdit.FN);
                    }
                }
            }
            else if (formatRadioGroup.SelectedIndex == 1)
            {
                if (voltageSourceEdit.ModifiedRe || voltageSourceEdit.ModifiedIm)
                {
                    voltage = BVN.O(conductor.el_V_Re_source, conductor.el_V_Im_source, voltageSourceEdit);
                    conductor.el_V_Re_source = voltage.Real;
                    conductor.el_V_Im_source = voltage.Imaginary;
                }

                if (currentDensitySourceEdit.ModifiedRe || currentDensitySourceEdit.ModifiedIm)
                {
                    currentDensity = BVN.O(conductor.el_J_Re_source, conductor.el_J_Im_source, currentDensitySourceEdit);
                    conductor.el_J_Re_source = currentDensity.Real;
                    conductor.el_J_Im_source = currentDensity.Imaginary;
                }

                if (currentSourceEdit.ModifiedRe || currentSourceEdit.ModifiedIm)
                {
                    current = BVN.O(conductor.el_I_Re_source, conductor.el_I_Im_source, currentSourceEdit);
                    conductor.el_I_Re_source = current.Real;
                    conductor.el_I_Im_source = current.Imaginary;
                }
            }

            hasSource = conductor.el_V_Re_source != 0 || conductor.el_V_Im_source != 0 ||
                conductor.el_J_Re_source != 0 || conductor.el_J_Im_source != 0 ||
                conductor.el_I_Re_source != 0 || conductor.el_I_Im_source != 0;
            return hasSource != hadSource;
        }

        /// <summary>
        /// Forwards the combo's SelectedIndex, not the text passed to the handler.
        /// </summary>
        private void OnModeChanged(object sender, string text)
        {
            UpdateTerminationMode(terminationModeCombo.SelectedIndex);
        }

        /// <summary>
        /// Outside module BE, mode 1 with InfiniteImpedance shows terminalGroup's label, writes
        /// infinity into all four terminal-impedance parts and sets the groups' states through
        /// VL.AN. Mode 1 without it, and every other mode, choose other VL calls for
        /// electricalGroup and terminalGroup. Under BE only modeDependentCombo changes: enabled for
        /// mode 1, disabled otherwise.
        /// </summary>
        private void UpdateTerminationMode(int mode)
        {
            if (module != XGSLabModule.BE)
            {
                if (mode == 1)
                {
                    if (InfiniteImpedance)
                    {
                        VL.O(terminalGroup, GDN.O(458));
                        // Writing these texts fires the terminal-impedance handlers, whose
                        // infinity check then passes false to the transverse thresholds.
                        startTerminalImpedanceEdit.NN = double.PositiveInfinity.ToString();
                        startTerminalImpedanceEdit.FN = double.PositiveInfinity.ToString();
                        endTerminalImpedanceEdit.NN = double.PositiveInfinity.ToString();
                        endTerminalImpedanceEdit.FN = double.PositiveInfinity.ToString();
                        VL.AN(electricalGroup, true);
                        VL.AN(terminalGroup, false);
                    }
                    else
                    {
                        VL.O(electricalGroup, true);
                        VL.AN(terminalGroup, false);
                    }
                }
                else
                {
                    if (InfiniteImpedance)
                    {
                        VL.O(electricalGroup, GDN.O(458));
                        VL.AN(electricalGroup, false);
                        VL.AN(terminalGroup, true);
                    }
                    else
                    {
                        VL.AN(electricalGroup, false);
                        VL.O(terminalGroup, true);
                    }
                }
            }
            else
            {
                if (mode == 1)
                {
                    modeDependentCombo.Enabled = true;
                }
                else
                {
                    modeDependentCombo.Enabled = false;
                }
            }
        }

        private void OnModeCloseUp(object sender, CloseUpEventArgs e)
        {
        }

        /// <summary>
        /// Walks the control tree depth-first and sets Polar on each ComplexEdit. An exception from
        /// one control is swallowed, so the walk still reaches its siblings and its own children.
        /// </summary>
        private void SetPolar(Control parent, bool polar)
        {
            foreach (Control child in parent.Controls)
            {
                try
                {
                    if (child is ComplexEdit complexEdit)
                    {
                        complexEdit.Polar = polar;
                    }
                }
                catch (Exception)
                {
                }

                // Recursion covers edits nested inside layout groups and panels, not only direct
                // children.
                if (child.Controls.Count > 0)
                {
                    SetPolar(child, polar);
                }
            }
        }

        /// <summary>
        /// Passes each of the eleven complex edits to BVN.O together with the application, in a
        /// fixed order: currents, EMFs, impedances, terminal impedances, then the three sources.
        /// </summary>
        private void ConvertToPolar()
        {
            BVN.O(diy, startCurrentEdit);
            BVN.O(diy, endCurrentEdit);
            BVN.O(diy, startEmfEdit);
            BVN.O(diy, endEmfEdit);
            BVN.O(diy, startImpedanceEdit);
            BVN.O(diy, endImpedanceEdit);
            BVN.O(diy, startTerminalImpedanceEdit);
            BVN.O(diy, endTerminalImpedanceEdit);
            BVN.O(diy, voltageSourceEdit);
            BVN.O(diy, currentSourceEdit);
            BVN.O(diy, currentDensitySourceEdit);
        }

        /// <summary>
        /// Hands each of the eleven complex edits an imaginary value taken from the selection. The
        /// variable is replaced only when every selected conductor shares one value for that field;
        /// for example, three conductors with el_Jes_Im 0.5, 0.5 and 0.5 give 0.5.
        /// </summary>
        private void ConvertToRectangular()
        {
            double imaginary = 0;
            List<double> values = new List<double>();

            values = selectedConductors.Select(c => c.el_Jes_Im).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(startCurrentEdit, imaginary);

            values = selectedConductors.Select(c => c.el_Jee_Im).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(endCurrentEdit, imaginary);

            values = selectedConductors.Select(c => c.el_Ees_Im).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(startEmfEdit, imaginary);

            values = selectedConductors.Select(c => c.el_Eee_Im).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(endEmfEdit, imaginary);

            values = selectedConductors.Select(c => c.el_Zes_Im).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(startImpedanceEdit, imaginary);

            values = selectedConductors.Select(c => c.el_Zee_Im).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(endImpedanceEdit, imaginary);

            values = selectedConductors.Select(c => c.el_Zets_Im).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(startTerminalImpedanceEdit, imaginary);

            values = selectedConductors.Select(c => c.el_Zete_Im).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(endTerminalImpedanceEdit, imaginary);

            values = selectedConductors.Select(c => c.el_V_Im_source).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(voltageSourceEdit, imaginary);

            values = selectedConductors.Select(c => c.el_I_Im_source).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(currentSourceEdit, imaginary);

            values = selectedConductors.Select(c => c.el_J_Im_source).Distinct().ToList();
            if (values.Count == 1)
            {
                imaginary = values[0];
            }

            BVN.O(currentDensitySourceEdit, imaginary);
        }

        /// <summary>
        /// Only under SPGR: zeroes both current ends and clears SiteS and SiteE on every project
        /// conductor with the given E, not only the selected ones, then calls CN. In any other
        /// module it does nothing.
        /// </summary>
        private void ResetCurrents(int electrode)
        {
            if (diy.Module == XGSLabModule.SPGR)
            {
                List<Conductors> conductors;
                conductors = YB.ksq(diy).Where(c => c.E == electrode).ToList();
                foreach (var conductor in conductors)
                {
                    conductor.el_Jes_Re = 0;
                    conductor.el_Jes_Im = 0;
                    conductor.el_Jee_Re = 0;
                    conductor.el_Jee_Im = 0;
                    conductor.SiteS = "";
                    conductor.SiteE = "";
                }
                CN();
            }
        }

        /// <summary>
        /// Only under SPGR: zeroes the start and end EMFs of every project conductor on the given
        /// electrode, then calls CN.
        /// </summary>
        private void ResetEmfs(int electrode)
        {
            if (diy.Module == XGSLabModule.SPGR)
            {
                List<Conductors> conductors;
                conductors = YB.ksq(diy).Where(c => c.E == electrode).ToList();
                foreach (var conductor in conductors)
                {
                    conductor.el_Ees_Re = 0;
                    conductor.el_Ees_Im = 0;
                    conductor.el_Eee_Re = 0;
                    conductor.el_Eee_Im = 0;
                }
                CN();
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Switches every ComplexEdit between non-polar (index 0) and polar (index 1) and converts
        /// their contents. switchingFormat stays true for the whole switch so that impedance text
        /// changes do not clear grounding flags. Collapsed terminal and electrical groups are
        /// expanded first and collapsed again at the end.
        /// </summary>
        private void OnFormatChanged(object sender, EventArgs e)
        {
            switchingFormat = true;
            var terminalExpanded = false;
            var electricalExpanded = false;
            if (terminalGroup.Expanded == false)
            {
                terminalGroup.Expanded = true;
                terminalExpanded = true;
            }

            if (electricalGroup.Expanded == false)
            {
                electricalGroup.Expanded = true;
                electricalExpanded = true;
            }

            // When the radio group is hidden, the method stops here with switchingFormat reset and
            // no conversion.
            if (formatRadioGroup.Visible == false)
            {
                switchingFormat = false;
                return;
            }

            if (formatRadioGroup.SelectedIndex == 0)
            {
                // The polar flag is set on the controls before their contents are converted.
                SetPolar(this, false);
                ConvertToRectangular();
            }
            else
            {
                SetPolar(this, true);
                ConvertToPolar();
            }

            ON();

            if (terminalExpanded == true)
            {
                terminalGroup.Expanded = false;
            }

            if (electricalExpanded == true)
            {
                electricalGroup.Expanded = false;
            }

            switchingFormat = false;
        }

        /// <summary>
        /// Always expands layoutGroup1 and geometryGroup and collapses layoutGroup3. Only modules
        /// other than BE and BM also expand layoutGroup2 and collapse the terminal, electrical and
        /// layoutGroup4 groups.
        /// </summary>
        public void ExpandGroups(XGSLabModule currentModule)
        {
            layoutGroup1.Expanded = true;
            geometryGroup.Expanded = true;
            layoutGroup3.Expanded = false;
            if (currentModule != XGSLabModule.BE)
            {
                if (currentModule != XGSLabModule.BM)
                {
                    layoutGroup2.Expanded = true;
                    terminalGroup.Expanded = false;
                    electricalGroup.Expanded = false;
                    layoutGroup4.Expanded = false;
                }
            }
        }

        /// <summary>
        /// Either reference check marks references as modified; ApplyElectrical then compares each
        /// conductor's flags with both checks.
        /// </summary>
        private void OnReferenceStartChanged(object sender, EventArgs e)
        {
            referencesModified = true;
        }

        private void OnReferenceEndChanged(object sender, EventArgs e)
        {
            referencesModified = true;
        }

        /// <summary>
        /// Cancels validation only for text that parses to a negative number; text that does not
        /// parse, such as an empty field, passes.
        /// </summary>
        private void OnValidatingNonNegative(object sender, CancelEventArgs e)
        {
            double value;
            if (double.TryParse(((UnitTextEdit)sender).Text, out value))
            {
                if (value < 0)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Escape closes without applying; Return runs the same apply as the Apply button, and
        /// ApplyChanges closes the form itself on success.
        /// </summary>
        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                ApplyChanges();
            }
        }

        /// <summary>
        /// Applies one expanded state to all groups except layoutGroup1, which is always expanded;
        /// OnFormLoad calls it with false.
        /// </summary>
        private void SetGroupsExpanded(bool expanded = true)
        {
            layoutGroup1.Expanded = true;
            geometryGroup.Expanded = expanded;
            layoutGroup3.Expanded = expanded;
            layoutGroup2.Expanded = expanded;
            terminalGroup.Expanded = expanded;
            electricalGroup.Expanded = expanded;
            layoutGroup4.Expanded = expanded;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Compares the item's CType with the first selected conductor's IdCondType; First throws
        /// an InvalidOperationException on an empty selection.
        /// </summary>
        private bool MatchesCondType(ConductorTypeItem item)
        {
            return item.CType == selectedConductors.First().IdCondType;
        }

        /// <summary>
        /// Matches a conductor type by its Description against the NN text of conductorTypeCombo.
        /// </summary>
        private bool MatchesTypeDescription(ConductorTypeItem item)
        {
            return item.Description == conductorTypeCombo.NN;
        }

        /// <summary>
        /// Matches a library conductor by its Description against the NN text of
        /// libraryConductorCombo.
        /// </summary>
        private bool MatchesLibraryDescription(LibConductors item)
        {
            return item.Description == libraryConductorCombo.NN;
        }
    }
}
