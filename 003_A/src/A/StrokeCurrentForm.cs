/*
 * A WinForms form that collects overhead-line and insulation data, computes corona radius, bundle
 * radii, surge impedance, critical stroke current and its probability, and stores the result as a
 * single StrokeCurrent row in the project's data context. The constructor builds the controls and
 * applies the project's unit setting; loading the form reads any saved row into the editors. The
 * Calculate button parses the inputs, runs the chain of formulas, shows each result and replaces
 * the stored row. Only after that does Apply become enabled; it copies the critical current, and a
 * striking distance derived from it, into the shielding parameters.
 */
using DevExpress.XtraEditors;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Controls;
using XGSLabData.db;
using DevExpress.XtraEditors.Controls;

namespace A
{
  public partial class StrokeCurrentForm : CD
  {
    /// <summary>
    /// The entity that is shown and saved. LoadStrokeCurrent may swap it for the stored row, and
    /// OnCalculateClick treats an ID of 0 as not yet stored.
    /// </summary>
    private StrokeCurrent strokeCurrent = new XGSLabData.db.StrokeCurrent();

    /// <summary>
    /// Refreshed from the settings string in both the constructor and ApplyUnits, so this initial
    /// value is soon overwritten.
    /// </summary>
    private ProjectUnits units = ProjectUnits.U1;
    /// <summary>
    /// Shared between OnCalculateClick, which sets it, and OnApplyClick, which reads it. It starts
    /// at 0 and keeps its last value when a calculation finds neither BIL nor CFO.
    /// </summary>
    private double criticalCurrent;
    /// <summary>
    /// Pairs each unit-aware editor with its unit kind. ApplyUnits walks this list to set each
    /// editor's conversion type.
    /// </summary>
    private List<UnitControlEntry> unitEditors = new List<UnitControlEntry>();

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolTip toolTip;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private System.Windows.Forms.BindingSource bindingSource;
    private DevExpress.XtraEditors.PanelControl mainPanel;
    private DevExpress.XtraEditors.TextEdit criticalCurrentEdit;
    private DevExpress.XtraEditors.TextEdit surgeImpedanceEdit;
    private DevExpress.XtraEditors.LabelControl titleLabel;
    private DevExpress.XtraEditors.LabelControl cfoLabel;
    private DevExpress.XtraEditors.LabelControl criticalCurrentLabel;
    private DevExpress.XtraEditors.LabelControl conductorCountLabel;
    private DevExpress.XtraEditors.SimpleButton calculateButton;
    private DevExpress.XtraEditors.LabelControl bilLabel;
    private DevExpress.XtraEditors.LabelControl heightLabel;
    private DevExpress.XtraEditors.LabelControl surgeImpedanceLabel;
    private DevExpress.XtraEditors.LabelControl totalRadiusLabel;
    private DevExpress.XtraEditors.TextEdit voltageEdit;
    private DevExpress.XtraEditors.LabelControl voltageLabel;
    private DevExpress.XtraEditors.LabelControl diameterLabel;
    private DevExpress.XtraEditors.SimpleButton applyButton;
    private DevExpress.XtraEditors.LabelControl equivalentRadiusLabel;
    private DevExpress.XtraEditors.LabelControl spacingLabel;
    private DevExpress.XtraEditors.LabelControl gradientLabel;
    private DevExpress.XtraEditors.LabelControl coronaRadiusLabel;
    private DevExpress.XtraEditors.TextEdit gradientEdit;
    private DevExpress.XtraEditors.TextEdit conductorCountEdit;
    private DevExpress.XtraEditors.TextEdit cfoEdit;
    private DevExpress.XtraEditors.TextEdit bilEdit;
    private DevExpress.XtraEditors.TextEdit probabilityEdit;
    private DevExpress.XtraEditors.LabelControl probabilityLabel;
    private UnitTextEdit totalRadiusEdit;
    private UnitTextEdit equivalentRadiusEdit;
    private UnitTextEdit spacingEdit;
    private UnitTextEdit coronaRadiusEdit;
    private UnitTextEdit diameterEdit;
    private UnitTextEdit heightEdit;
    private DevExpress.XtraEditors.XtraScrollableControl scrollControl;

    /// <summary>
    /// InitializeComponent must run first, because the unit handling below walks mainPanel's
    /// controls and registers editors that only exist after it.
    /// </summary>
    public StrokeCurrentForm(IApplication project)
      : base(project)
    {
      InitializeComponent();

      // Enum.Parse throws if the stored unit setting is not a ProjectUnits name, so the form fails
      // to open with that setting.
      this.units = (ProjectUnits)System.Enum.Parse(typeof(ProjectUnits), this.diy.Settings.FN);

      this.BuildUnitEditors();
      // Only U2 relabels units and switches the UnitTextEdit editors to length conversion; other settings
      // keep the designer text.
      if (this.units == ProjectUnits.U2)
      {
        // Only direct children of mainPanel are visited. All editors and labels are added there in
        // InitializeComponent.
        foreach (Control item in this.mainPanel.Controls)
        {
          if (item is UnitTextEdit)
            (item as UnitTextEdit).O = EJ.Length;

          if (item is LabelControl)
          {
            var label = item as LabelControl;
            // The first matching token wins per label, so a label containing several tokens has
            // only one of them replaced.
            if (label.Text.Contains(GDN.O(8890)))
              label.Text = (item as LabelControl).Text.Replace(GDN.O(8890), GDN.O(8899));
            else if (label.Text.Contains(GDN.O(9023)))
              label.Text = (item as LabelControl).Text.Replace(GDN.O(9023), GDN.O(9030));
            else if (label.Text.Contains(GDN.O(13571)))
            {
                label.Text = (item as LabelControl).Text.Replace(GDN.O(13571), GDN.O(13582));
            }
          }
        }
      }

      this.BuildUnitEditors();

      // Runs last, so the per-editor types from unitEditors replace the blanket Length set above.
      this.ApplyUnits();
    }

    /// <summary>
    /// The project hook is invoked before loading, so the saved row is read after the form is
    /// registered.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
      ((MainApplication)this.diy).O.O(this);
      this.LoadStrokeCurrent();
    }

    public void LoadStrokeCurrent()
    {
      // The EF6 Load extension brings the table's rows into the context before they are counted
      // and read.
      this.diy.Project.ctx.StrokeCurrent.Load();

      // If there are no rows, the designer defaults stay and strokeCurrent remains a fresh,
      // unattached entity.
      if (this.diy.Project.ctx.StrokeCurrent.ToList().Count > 0)
      {
        // When several rows exist, whichever row the query returns first is shown.
        // OnCalculateClick keeps the table at one row.
        this.strokeCurrent = this.diy.Project.ctx.StrokeCurrent.First();
        // The UnitTextEdit values are the raw entered numbers, before any HFX.NX scaling, because
        // those are what OnCalculateClick stores.
        this.heightEdit.Value = this.strokeCurrent.h;
        this.diameterEdit.Value = this.strokeCurrent.d;
        this.voltageEdit.Text = this.strokeCurrent.Vc.ToString();
        this.gradientEdit.Text = this.strokeCurrent.E0.ToString();
        this.coronaRadiusEdit.Value = this.strokeCurrent.Rc;
        this.conductorCountEdit.Text = this.strokeCurrent.n.ToString();
        this.spacingEdit.Value = this.strokeCurrent.l;
        this.equivalentRadiusEdit.Value = this.strokeCurrent.R0;
        this.totalRadiusEdit.Value = this.strokeCurrent.RcTot;
        // Computed outputs are formatted with HFX.CJ, while the typed inputs use plain ToString.
        this.surgeImpedanceEdit.Text = this.strokeCurrent.Zs.ToString(HFX.CJ);

        // A zero here means the value was not entered. This keeps only the field that was actually
        // used visible, which matches the BIL/CFO exclusivity.
        if (this.strokeCurrent.bil > 0)
          this.bilEdit.Text = this.strokeCurrent.bil.ToString();
        if (this.strokeCurrent.cfo > 0)
          this.cfoEdit.Text = this.strokeCurrent.cfo.ToString();

        this.criticalCurrentEdit.Text = this.strokeCurrent.Is.ToString(HFX.CJ);
        this.probabilityEdit.Text = this.strokeCurrent.F.ToString(HFX.CJ);
      }
    }

    private void OnValueValidating(object sender, CancelEventArgs e)
    {
      var tb = (TextEdit)sender;
    }

    private void OnInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      // The same lookup serves all three generic invalid-value handlers, so they show the same
      // message.
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(134037));
    }

    private void OnMaxValidating(object sender, CancelEventArgs e)
    {
      var tb = (TextEdit)sender;
    }

    private void OnInvalidMaxValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(134037));
    }

    private void OnMinValidating(object sender, CancelEventArgs e)
    {
      var tb = (TextEdit)sender;
    }

    private void OnInvalidMinValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(134037));
    }

    /// <summary>
    /// Leaving the form saves only when a project is attached.
    /// </summary>
    private void OnFormLeave(object sender, EventArgs e)
    {
      // diy is inherited from CD and is read by every handler. This guard is the only place that
      // checks it for null.
      if (this.diy == null)
        return;
      this.SaveData();
    }

    public void SaveData()
    {
    }

    private void OnPanelPaint(object sender, PaintEventArgs e)
    {
    }

    private void OnCalculateClick(object sender, EventArgs e)
    {
      // Counts Newton passes. It is only tested to keep the seed on the first pass.
      int iterations = 0;
      int conductors;
      double height, diameter, conductorDiameter, voltage, gradient;
      // coronaRadius is read inside the loop before its first assignment in flow terms, so it
      // needs an initial value. cfo starts at 0 because the CFO parse is skipped whenever BIL
      // parses, yet cfo is still saved.
      double coronaRadius = 0;
      double spacing, conductorSpacing, equivalentRadius, totalRadius, surgeImpedance, bil;
      double cfo = 0;

      // Any unparseable input aborts silently, leaving the previous outputs and saved row
      // untouched.
      if (!double.TryParse(this.heightEdit.Value?.ToString(), out height))
        return;
      if (!double.TryParse(this.diameterEdit.Value?.ToString(), out diameter))
        return;
      // Diameter and spacing are scaled by HFX.NX before use, while the raw entered values are
      // what get persisted.
      conductorDiameter = diameter * HFX.NX;
      if (!double.TryParse(this.voltageEdit.Text, out voltage))
        return;
      if (!double.TryParse(this.gradientEdit.Text, out gradient))
        return;
      if (!int.TryParse(this.conductorCountEdit.Text, out conductors))
        return;
      if (!double.TryParse(this.spacingEdit.Value?.ToString(), out spacing))
        return;
      conductorSpacing = spacing * HFX.NX;

      double probability;
      // The starting guess is 0.3·V/E0. It only seeds the iteration; the converged radius does not
      // depend on it as long as the logarithm stays defined.
      double previousRadius = 0.3 * voltage / gradient;
      double deviation;
      do
      {
        // The first pass keeps the seed, and later passes restart from the last result.
        if (iterations > 0)
          previousRadius = coronaRadius;
        // Newton step for r·ln(2h/r) = V/E0, with f' = ln(2h/r) − 1. Example with h = 20 and V/E0
        // = 0.5, starting from r = 0.15: f = 0.15·5.586 − 0.5 = 0.338 and f' = 4.586, so the next
        // r = 0.15 − 0.0737 = 0.0763. Height, voltage and gradient must be positive and 2h must
        // exceed r, or the logarithm turns NaN and the loop never settles.
        coronaRadius = previousRadius - (previousRadius * Math.Log(2 * height / previousRadius) - voltage / gradient) / (Math.Log(2 * height / previousRadius) - 1);
        iterations++;
        // Stops on relative change rather than absolute change, so the tolerance HFX.TN works the
        // same at any radius scale.
        deviation = Math.Abs(coronaRadius / previousRadius - 1);
      } while (deviation > HFX.TN);
      // Results are written through Text, not Value, while LoadStrokeCurrent later fills the same
      // editors through Value.
      this.coronaRadiusEdit.Text = coronaRadius.ToString(HFX.CJ);

      double bundleFactor;
      // Bundles of four or more conductors get the 1.12 factor; smaller counts use 1.
      if (conductors < 4)
        bundleFactor = 1;
      else
        bundleFactor = 1.12;

      // Equivalent bundle radius: (d/2)·(k·2s/d)^((n−1)/n). Example with n = 2, d = 0.03, s = 0.4
      // and k = 1: 0.015·√26.67 = 0.0775. With n = 1 the exponent is 0 and the result is d/2. It
      // needs n ≥ 1, because n = 0 divides by zero in the exponent.
      equivalentRadius = conductorDiameter / 2 * Math.Pow(bundleFactor * 2 * conductorSpacing / conductorDiameter, (conductors - 1d) / conductors);
      this.equivalentRadiusEdit.Text = equivalentRadius.ToString(HFX.CJ);

      // A single conductor uses the corona radius alone; a bundle adds the equivalent radius to
      // it.
      if (conductors == 1)
        totalRadius = coronaRadius;
      else
        totalRadius = coronaRadius + equivalentRadius;
      this.totalRadiusEdit.Text = totalRadius.ToString(HFX.CJ);

      // Zs = 60·√(ln(2h/Rtot)·ln(2h/R0)). Example with h = 20, Rtot = 0.15 and R0 = 0.0775:
      // 60·√(5.586·6.246) ≈ 354.4.
      surgeImpedance = 60 * Math.Sqrt(Math.Log(2 * height / totalRadius) * Math.Log(2 * height / equivalentRadius));
      this.surgeImpedanceEdit.Text = surgeImpedance.ToString(HFX.CJ);

      // BIL wins when both fields parse. If neither parses, criticalCurrent keeps its value from
      // the previous run, and both bil and cfo are saved as 0.
      if (double.TryParse(this.bilEdit.Text, out bil))
        this.criticalCurrent = 2.2 * bil / surgeImpedance;
      else if (double.TryParse(this.cfoEdit.Text, out cfo))
        this.criticalCurrent = 2.068 * cfo / surgeImpedance;

      this.criticalCurrentEdit.Text = this.criticalCurrent.ToString(HFX.CJ);
      // 1/(1+(I/24)^2.6) is the share of strokes at or above I, so this gives the percentage below
      // I. At I = 24 it is 50; at I = 6.21 it is about 2.9.
      probability = 100 * (1 - 1 / (1 + Math.Pow(this.criticalCurrent / 24, 2.6)));
      this.probabilityEdit.Text = probability.ToString(HFX.CJ);

      // The table holds at most one row: every row is removed, then the current entity is stored
      // as that row, so First() on load reads the latest result.
      foreach (var item in this.diy.Project.ctx.StrokeCurrent.ToList())
        this.diy.Project.ctx.StrokeCurrent.Remove(item);

      this.strokeCurrent.h = height;
      this.strokeCurrent.d = diameter;
      this.strokeCurrent.Vc = voltage;
      this.strokeCurrent.E0 = gradient;
      this.strokeCurrent.Rc = coronaRadius;
      this.strokeCurrent.n = conductors;
      this.strokeCurrent.l = spacing;
      this.strokeCurrent.R0 = equivalentRadius;
      this.strokeCurrent.RcTot = totalRadius;
      this.strokeCurrent.Zs = surgeImpedance;
      // A failed TryParse leaves bil at 0, which LoadStrokeCurrent reads as "not entered" and so
      // leaves the field blank.
      this.strokeCurrent.bil = bil;
      this.strokeCurrent.cfo = cfo;
      this.strokeCurrent.Is = this.criticalCurrent;
      this.strokeCurrent.F = probability;

      // Once it has its row (from LoadStrokeCurrent or an earlier calculation), its removal turns
      // into an update of that row; EF6's Add would insert it again beside the old one.
      this.diy.Project.ctx.Entry(this.strokeCurrent).State = this.strokeCurrent.ID == 0 ? EntityState.Added : EntityState.Modified;
      // Called after the entity state is set, so the removals and the new or updated row are
      // already in the context when it runs.
      YB.O(this.diy, false);
      // Apply stays disabled until a calculation has run, so criticalCurrent is set before it is
      // used.
      this.applyButton.Enabled = true;
    }

    /// <summary>
    /// BIL and CFO are mutually exclusive: a parseable entry in one clears the other. Clearing sets
    /// the other field empty, which does not parse, so the two handlers do not loop.
    /// </summary>
    private void OnBilTextChanged(object sender, EventArgs e)
    {
      double value;
      if (double.TryParse(this.bilEdit.Text, out value) == false)
        return;

      this.cfoEdit.Text = string.Empty;
    }

    /// <summary>
    /// This mirrors OnBilTextChanged.
    /// </summary>
    private void OnCfoTextChanged(object sender, EventArgs e)
    {
      double value;
      if (double.TryParse(this.cfoEdit.Text, out value) == false)
        return;

      this.bilEdit.Text = string.Empty;
    }

    private void OnHeightInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      // The message comes from one format key with four arguments, and the per-field handlers
      // differ only in the second and fourth. Voltage, BIL and CFO pass identical arguments, and
      // spacing shares its second argument with diameter.
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[] { GDN.O(65916), GDN.O(134162), GDN.O(65919), GDN.O(134169) });
    }

    private void OnDiameterInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[] { GDN.O(65916), GDN.O(134180), GDN.O(65919), GDN.O(134189) });
    }

    private void OnVoltageInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[] { GDN.O(65916), GDN.O(134202), GDN.O(65919), GDN.O(134213) });
    }

    private void OnGradientInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[] { GDN.O(65916), GDN.O(134230), GDN.O(65919), GDN.O(134245) });
    }

    private void OnConductorCountInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[] { GDN.O(65916), GDN.O(5929), GDN.O(65919), GDN.O(2142) });
    }

    private void OnSpacingInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[] { GDN.O(65916), GDN.O(134180), GDN.O(65919), GDN.O(134260) });
    }

    private void OnBilInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[] { GDN.O(65916), GDN.O(134202), GDN.O(65919), GDN.O(134213) });
    }

    private void OnCfoInvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(65893), new object[] { GDN.O(65916), GDN.O(134202), GDN.O(65919), GDN.O(134213) });
    }

    private void OnApplyClick(object sender, EventArgs e)
    {
      // Shield parameters are fetched with key 1, and only the stroke current and striking
      // distance are overwritten.
      var shieldParams = UFX.iv(this.diy.Project.ctx, 1);
      // Apply is enabled only after a calculation, so this is the value from the latest run. It
      // may still be one carried over when that run found neither BIL nor CFO.
      shieldParams.StrokeCurrent = this.criticalCurrent;
      // Striking distance = 8·I^0.65. Example: I = 10 gives 8·4.467 ≈ 35.7.
      shieldParams.StrikeDist = 8.0 * Math.Pow(this.criticalCurrent, 0.65);
      // CN is inherited from CD and runs after both shielding values are written.
      this.CN();

      // Refreshes the data page so bound views show the new shielding values.
      MainWindow.DetailPanel.RefreshBinds(PanelPages.Data);
    }

    private void BuildUnitEditors()
    {
      // Diameter and spacing, the two inputs that OnCalculateClick multiplies by HFX.NX, are
      // registered as SmallLength. Height and the three radii are registered as Length.
      this.unitEditors.Add(new UnitControlEntry((Control)this.heightEdit, EJ.Length));
      this.unitEditors.Add(new UnitControlEntry((Control)this.diameterEdit, EJ.SmallLength));
      this.unitEditors.Add(new UnitControlEntry((Control)this.coronaRadiusEdit, EJ.Length));
      this.unitEditors.Add(new UnitControlEntry((Control)this.spacingEdit, EJ.SmallLength));
      this.unitEditors.Add(new UnitControlEntry((Control)this.equivalentRadiusEdit, EJ.Length));
      this.unitEditors.Add(new UnitControlEntry((Control)this.totalRadiusEdit, EJ.Length));
    }

    public void ApplyUnits()
    {
      // This runs from the constructor before any project context may exist; without a context
      // there is nothing to convert.
      if (this.diy?.Project?.ctx == null)
        return;

      // Re-reading the setting lets a later call to this public method follow a unit change made
      // after the form was built.
      this.units = (ProjectUnits)System.Enum.Parse(typeof(ProjectUnits), this.diy.Settings.FN);
      if (this.units == ProjectUnits.U2)
      {
        foreach (var item in this.unitEditors)
        {
          // Editors that are not UnitTextEdit are skipped under U2, but in the other branch they still have
          // their unit reset through UnitComboBoxEdit.
          var tx = item.Item as UnitTextEdit;
          if (tx != null)
          {
            // Each converted editor gets the numeric display format HFX also uses on the read-only
            // result fields, before its unit type is set.
            tx.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            tx.Properties.DisplayFormat.FormatString = GDN.O(9039);
            tx.O = item.Type;
          }
        }
      }
      else
      {
        foreach (var item in this.unitEditors)
        {
          var tx = item.Item as UnitTextEdit;
          if (tx != null)
          {
            // Resetting to EJ.None here also undoes the types set by an earlier U2 application,
            // including the constructor's blanket Length.
            tx.O = EJ.None;
          }
          else
          {
            var numeric = item.Item as UnitComboBoxEdit;
            if (numeric != null)
              numeric.InputUnitType = EJ.None;
          }
        }
      }
    }

    /// <summary>
    /// Disposes the designer container, which owns the tooltip and binding source, and then lets
    /// the base form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the form and wires its events: Load goes to OnFormLoad, Leave to OnFormLeave, the
    /// two buttons to calculate and apply, and the BIL and CFO text changes to the exclusivity
    /// handlers. The result editors are ReadOnly with a white background, while the inputs are
    /// editable with a tinted background. Apply starts disabled and the conductor count has a
    /// preset value. Each editor's Properties is wrapped in BeginInit/EndInit so its settings apply
    /// together.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StrokeCurrentForm));
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.mainPanel = new DevExpress.XtraEditors.PanelControl();
      this.totalRadiusEdit = new UnitTextEdit();
      this.equivalentRadiusEdit = new UnitTextEdit();
      this.spacingEdit = new UnitTextEdit();
      this.coronaRadiusEdit = new UnitTextEdit();
      this.diameterEdit = new UnitTextEdit();
      this.heightEdit = new UnitTextEdit();
      this.probabilityEdit = new DevExpress.XtraEditors.TextEdit();
      this.probabilityLabel = new DevExpress.XtraEditors.LabelControl();
      this.cfoEdit = new DevExpress.XtraEditors.TextEdit();
      this.bilEdit = new DevExpress.XtraEditors.TextEdit();
      this.conductorCountEdit = new DevExpress.XtraEditors.TextEdit();
      this.gradientEdit = new DevExpress.XtraEditors.TextEdit();
      this.criticalCurrentEdit = new DevExpress.XtraEditors.TextEdit();
      this.surgeImpedanceEdit = new DevExpress.XtraEditors.TextEdit();
      this.titleLabel = new DevExpress.XtraEditors.LabelControl();
      this.cfoLabel = new DevExpress.XtraEditors.LabelControl();
      this.criticalCurrentLabel = new DevExpress.XtraEditors.LabelControl();
      this.conductorCountLabel = new DevExpress.XtraEditors.LabelControl();
      this.calculateButton = new DevExpress.XtraEditors.SimpleButton();
      this.bilLabel = new DevExpress.XtraEditors.LabelControl();
      this.heightLabel = new DevExpress.XtraEditors.LabelControl();
      this.surgeImpedanceLabel = new DevExpress.XtraEditors.LabelControl();
      this.totalRadiusLabel = new DevExpress.XtraEditors.LabelControl();
      this.voltageEdit = new DevExpress.XtraEditors.TextEdit();
      this.voltageLabel = new DevExpress.XtraEditors.LabelControl();
      this.diameterLabel = new DevExpress.XtraEditors.LabelControl();
      this.applyButton = new DevExpress.XtraEditors.SimpleButton();
      this.equivalentRadiusLabel = new DevExpress.XtraEditors.LabelControl();
      this.spacingLabel = new DevExpress.XtraEditors.LabelControl();
      this.gradientLabel = new DevExpress.XtraEditors.LabelControl();
      this.coronaRadiusLabel = new DevExpress.XtraEditors.LabelControl();
      this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.scrollControl = new DevExpress.XtraEditors.XtraScrollableControl();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
      this.mainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.totalRadiusEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.equivalentRadiusEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spacingEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.coronaRadiusEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.diameterEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.heightEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.probabilityEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cfoEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bilEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.conductorCountEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gradientEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.criticalCurrentEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.surgeImpedanceEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.voltageEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
      this.scrollControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // gridView
      // 
      this.gridView.Name = GDN.O(134275);
      // 
      // mainPanel
      // 
      this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.mainPanel.Controls.Add(this.totalRadiusEdit);
      this.mainPanel.Controls.Add(this.equivalentRadiusEdit);
      this.mainPanel.Controls.Add(this.spacingEdit);
      this.mainPanel.Controls.Add(this.coronaRadiusEdit);
      this.mainPanel.Controls.Add(this.diameterEdit);
      this.mainPanel.Controls.Add(this.heightEdit);
      this.mainPanel.Controls.Add(this.probabilityEdit);
      this.mainPanel.Controls.Add(this.probabilityLabel);
      this.mainPanel.Controls.Add(this.cfoEdit);
      this.mainPanel.Controls.Add(this.bilEdit);
      this.mainPanel.Controls.Add(this.conductorCountEdit);
      this.mainPanel.Controls.Add(this.gradientEdit);
      this.mainPanel.Controls.Add(this.criticalCurrentEdit);
      this.mainPanel.Controls.Add(this.surgeImpedanceEdit);
      this.mainPanel.Controls.Add(this.titleLabel);
      this.mainPanel.Controls.Add(this.cfoLabel);
      this.mainPanel.Controls.Add(this.criticalCurrentLabel);
      this.mainPanel.Controls.Add(this.conductorCountLabel);
      this.mainPanel.Controls.Add(this.calculateButton);
      this.mainPanel.Controls.Add(this.bilLabel);
      this.mainPanel.Controls.Add(this.heightLabel);
      this.mainPanel.Controls.Add(this.surgeImpedanceLabel);
      this.mainPanel.Controls.Add(this.totalRadiusLabel);
      this.mainPanel.Controls.Add(this.voltageEdit);
      this.mainPanel.Controls.Add(this.voltageLabel);
      this.mainPanel.Controls.Add(this.diameterLabel);
      this.mainPanel.Controls.Add(this.applyButton);
      this.mainPanel.Controls.Add(this.equivalentRadiusLabel);
      this.mainPanel.Controls.Add(this.spacingLabel);
      this.mainPanel.Controls.Add(this.gradientLabel);
      this.mainPanel.Controls.Add(this.coronaRadiusLabel);
      this.mainPanel.Location = new System.Drawing.Point(0, 1);
      this.mainPanel.MaximumSize = new System.Drawing.Size(290, 456);
      this.mainPanel.MinimumSize = new System.Drawing.Size(290, 456);
      this.mainPanel.Name = GDN.O(134294);
      this.mainPanel.Size = new System.Drawing.Size(290, 456);
      this.mainPanel.TabIndex = 476;
      this.mainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);
      // 
      // totalRadiusEdit
      // 
      this.totalRadiusEdit.EditValue = "";
      this.totalRadiusEdit.O = EJ.None;
      this.totalRadiusEdit.Location = new System.Drawing.Point(190, 232);
      this.totalRadiusEdit.MaximumSize = new System.Drawing.Size(80, 20);
      this.totalRadiusEdit.MinimumSize = new System.Drawing.Size(80, 20);
      this.totalRadiusEdit.AN = 1D;
      this.totalRadiusEdit.Name = GDN.O(134313);
      this.totalRadiusEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.totalRadiusEdit.Properties.Appearance.Options.UseBackColor = true;
      this.totalRadiusEdit.Properties.ReadOnly = true;
      this.totalRadiusEdit.Size = new System.Drawing.Size(80, 20);
      this.totalRadiusEdit.TabIndex = 570;
      this.totalRadiusEdit.O = 0D;
      this.totalRadiusEdit.Value = "";
      // 
      // equivalentRadiusEdit
      // 
      this.equivalentRadiusEdit.EditValue = "";
      this.equivalentRadiusEdit.O = EJ.None;
      this.equivalentRadiusEdit.Location = new System.Drawing.Point(190, 206);
      this.equivalentRadiusEdit.MaximumSize = new System.Drawing.Size(80, 20);
      this.equivalentRadiusEdit.MinimumSize = new System.Drawing.Size(80, 20);
      this.equivalentRadiusEdit.AN = 1D;
      this.equivalentRadiusEdit.Name = GDN.O(134338);
      this.equivalentRadiusEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.equivalentRadiusEdit.Properties.Appearance.Options.UseBackColor = true;
      this.equivalentRadiusEdit.Properties.ReadOnly = true;
      this.equivalentRadiusEdit.Size = new System.Drawing.Size(80, 20);
      this.equivalentRadiusEdit.TabIndex = 569;
      this.equivalentRadiusEdit.O = 0D;
      this.equivalentRadiusEdit.Value = "";
      // 
      // spacingEdit
      // 
      this.spacingEdit.EditValue = "";
      this.spacingEdit.O = EJ.None;
      this.spacingEdit.Location = new System.Drawing.Point(190, 180);
      this.spacingEdit.MaximumSize = new System.Drawing.Size(80, 20);
      this.spacingEdit.MinimumSize = new System.Drawing.Size(80, 20);
      this.spacingEdit.AN = 1D;
      this.spacingEdit.Name = GDN.O(134127);
      this.spacingEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.spacingEdit.Properties.Appearance.Options.UseBackColor = true;
      this.spacingEdit.Size = new System.Drawing.Size(80, 20);
      this.spacingEdit.TabIndex = 6;
      this.spacingEdit.O = 0D;
      this.spacingEdit.Value = "";
      this.spacingEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnSpacingInvalidValue);
      this.spacingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueValidating);
      // 
      // coronaRadiusEdit
      // 
      this.coronaRadiusEdit.EditValue = "";
      this.coronaRadiusEdit.O = EJ.None;
      this.coronaRadiusEdit.Location = new System.Drawing.Point(190, 128);
      this.coronaRadiusEdit.MaximumSize = new System.Drawing.Size(80, 20);
      this.coronaRadiusEdit.MinimumSize = new System.Drawing.Size(80, 20);
      this.coronaRadiusEdit.AN = 1D;
      this.coronaRadiusEdit.Name = GDN.O(134349);
      this.coronaRadiusEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.coronaRadiusEdit.Properties.Appearance.Options.UseBackColor = true;
      this.coronaRadiusEdit.Properties.ReadOnly = true;
      this.coronaRadiusEdit.Size = new System.Drawing.Size(80, 20);
      this.coronaRadiusEdit.TabIndex = 567;
      this.coronaRadiusEdit.O = 0D;
      this.coronaRadiusEdit.Value = "";
      // 
      // diameterEdit
      // 
      this.diameterEdit.EditValue = "";
      this.diameterEdit.O = EJ.None;
      this.diameterEdit.Location = new System.Drawing.Point(190, 50);
      this.diameterEdit.MaximumSize = new System.Drawing.Size(80, 20);
      this.diameterEdit.MinimumSize = new System.Drawing.Size(80, 20);
      this.diameterEdit.AN = 1D;
      this.diameterEdit.Name = GDN.O(83797);
      this.diameterEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.diameterEdit.Properties.Appearance.Options.UseBackColor = true;
      this.diameterEdit.Size = new System.Drawing.Size(80, 20);
      this.diameterEdit.TabIndex = 2;
      this.diameterEdit.O = 0D;
      this.diameterEdit.Value = "";
      this.diameterEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnDiameterInvalidValue);
      this.diameterEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueValidating);
      // 
      // heightEdit
      // 
      this.heightEdit.EditValue = "";
      this.heightEdit.O = EJ.None;
      this.heightEdit.Location = new System.Drawing.Point(190, 24);
      this.heightEdit.MaximumSize = new System.Drawing.Size(80, 20);
      this.heightEdit.MinimumSize = new System.Drawing.Size(80, 20);
      this.heightEdit.AN = 1D;
      this.heightEdit.Name = GDN.O(134060);
      this.heightEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.heightEdit.Properties.Appearance.Options.UseBackColor = true;
      this.heightEdit.Size = new System.Drawing.Size(80, 20);
      this.heightEdit.TabIndex = 1;
      this.heightEdit.O = 0D;
      this.heightEdit.Value = "";
      this.heightEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnHeightInvalidValue);
      this.heightEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueValidating);
      // 
      // probabilityEdit
      // 
      this.probabilityEdit.Location = new System.Drawing.Point(190, 391);
      this.probabilityEdit.Name = GDN.O(134368);
      this.probabilityEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.probabilityEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.probabilityEdit.Properties.Appearance.Options.UseBackColor = true;
      this.probabilityEdit.Properties.Appearance.Options.UseFont = true;
      this.probabilityEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.probabilityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.probabilityEdit.Properties.DisplayFormat.FormatString = GDN.O(9039);
      this.probabilityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.probabilityEdit.Properties.ReadOnly = true;
      this.probabilityEdit.Size = new System.Drawing.Size(80, 22);
      this.probabilityEdit.TabIndex = 564;
      // 
      // probabilityLabel
      // 
      this.probabilityLabel.Appearance.Options.UseTextOptions = true;
      this.probabilityLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.probabilityLabel.AutoEllipsis = true;
      this.probabilityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.probabilityLabel.Location = new System.Drawing.Point(22, 394);
      this.probabilityLabel.Name = GDN.O(134379);
      this.probabilityLabel.Size = new System.Drawing.Size(140, 20);
      this.probabilityLabel.TabIndex = 563;
      this.probabilityLabel.Text = GDN.O(134390);
      this.probabilityLabel.ToolTip = GDN.O(134397);
      // 
      // cfoEdit
      // 
      this.cfoEdit.EditValue = "";
      this.cfoEdit.Location = new System.Drawing.Point(190, 310);
      this.cfoEdit.Name = GDN.O(134149);
      this.cfoEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.cfoEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cfoEdit.Properties.Appearance.Options.UseBackColor = true;
      this.cfoEdit.Properties.Appearance.Options.UseFont = true;
      this.cfoEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.cfoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.cfoEdit.Size = new System.Drawing.Size(80, 22);
      this.cfoEdit.TabIndex = 8;
      this.cfoEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnCfoInvalidValue);
      this.cfoEdit.TextChanged += new System.EventHandler(this.OnCfoTextChanged);
      this.cfoEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueValidating);
      // 
      // bilEdit
      // 
      this.bilEdit.EditValue = "";
      this.bilEdit.Location = new System.Drawing.Point(190, 284);
      this.bilEdit.Name = GDN.O(134136);
      this.bilEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.bilEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bilEdit.Properties.Appearance.Options.UseBackColor = true;
      this.bilEdit.Properties.Appearance.Options.UseFont = true;
      this.bilEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.bilEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.bilEdit.Size = new System.Drawing.Size(80, 22);
      this.bilEdit.TabIndex = 7;
      this.bilEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnBilInvalidValue);
      this.bilEdit.TextChanged += new System.EventHandler(this.OnBilTextChanged);
      this.bilEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueValidating);
      // 
      // conductorCountEdit
      // 
      this.conductorCountEdit.EditValue = GDN.O(5929);
      this.conductorCountEdit.Location = new System.Drawing.Point(190, 154);
      this.conductorCountEdit.Name = GDN.O(106623);
      this.conductorCountEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.conductorCountEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.conductorCountEdit.Properties.Appearance.Options.UseBackColor = true;
      this.conductorCountEdit.Properties.Appearance.Options.UseFont = true;
      this.conductorCountEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.conductorCountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.conductorCountEdit.Size = new System.Drawing.Size(80, 22);
      this.conductorCountEdit.TabIndex = 5;
      this.conductorCountEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnConductorCountInvalidValue);
      this.conductorCountEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueValidating);
      // 
      // gradientEdit
      // 
      this.gradientEdit.EditValue = GDN.O(134444);
      this.gradientEdit.Location = new System.Drawing.Point(190, 102);
      this.gradientEdit.Name = GDN.O(134100);
      this.gradientEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.gradientEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gradientEdit.Properties.Appearance.Options.UseBackColor = true;
      this.gradientEdit.Properties.Appearance.Options.UseFont = true;
      this.gradientEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.gradientEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.gradientEdit.Size = new System.Drawing.Size(80, 22);
      this.gradientEdit.TabIndex = 4;
      this.gradientEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnGradientInvalidValue);
      this.gradientEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueValidating);
      // 
      // criticalCurrentEdit
      // 
      this.criticalCurrentEdit.Location = new System.Drawing.Point(190, 365);
      this.criticalCurrentEdit.Name = GDN.O(134453);
      this.criticalCurrentEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.criticalCurrentEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.criticalCurrentEdit.Properties.Appearance.Options.UseBackColor = true;
      this.criticalCurrentEdit.Properties.Appearance.Options.UseFont = true;
      this.criticalCurrentEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.criticalCurrentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.criticalCurrentEdit.Properties.DisplayFormat.FormatString = GDN.O(9039);
      this.criticalCurrentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.criticalCurrentEdit.Properties.ReadOnly = true;
      this.criticalCurrentEdit.Size = new System.Drawing.Size(80, 22);
      this.criticalCurrentEdit.TabIndex = 557;
      // 
      // surgeImpedanceEdit
      // 
      this.surgeImpedanceEdit.Location = new System.Drawing.Point(190, 258);
      this.surgeImpedanceEdit.Name = GDN.O(70923);
      this.surgeImpedanceEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.surgeImpedanceEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.surgeImpedanceEdit.Properties.Appearance.Options.UseBackColor = true;
      this.surgeImpedanceEdit.Properties.Appearance.Options.UseFont = true;
      this.surgeImpedanceEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.surgeImpedanceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.surgeImpedanceEdit.Properties.DisplayFormat.FormatString = GDN.O(9039);
      this.surgeImpedanceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.surgeImpedanceEdit.Properties.ReadOnly = true;
      this.surgeImpedanceEdit.Size = new System.Drawing.Size(80, 22);
      this.surgeImpedanceEdit.TabIndex = 555;
      // 
      // titleLabel
      // 
      this.titleLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.titleLabel.Appearance.Options.UseBackColor = true;
      this.titleLabel.Appearance.Options.UseTextOptions = true;
      this.titleLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.titleLabel.Location = new System.Drawing.Point(22, 3);
      this.titleLabel.Name = GDN.O(134464);
      this.titleLabel.Size = new System.Drawing.Size(248, 20);
      this.titleLabel.TabIndex = 551;
      this.titleLabel.Text = GDN.O(134485);
      // 
      // cfoLabel
      // 
      this.cfoLabel.Appearance.Options.UseTextOptions = true;
      this.cfoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.cfoLabel.AutoEllipsis = true;
      this.cfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.cfoLabel.Location = new System.Drawing.Point(22, 313);
      this.cfoLabel.Name = GDN.O(134520);
      this.cfoLabel.Size = new System.Drawing.Size(140, 20);
      this.cfoLabel.TabIndex = 520;
      this.cfoLabel.Text = GDN.O(134533);
      this.cfoLabel.ToolTip = GDN.O(134550);
      // 
      // criticalCurrentLabel
      // 
      this.criticalCurrentLabel.Appearance.Options.UseTextOptions = true;
      this.criticalCurrentLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.criticalCurrentLabel.AutoEllipsis = true;
      this.criticalCurrentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.criticalCurrentLabel.Location = new System.Drawing.Point(22, 368);
      this.criticalCurrentLabel.Name = GDN.O(134710);
      this.criticalCurrentLabel.Size = new System.Drawing.Size(140, 20);
      this.criticalCurrentLabel.TabIndex = 519;
      this.criticalCurrentLabel.Text = GDN.O(134721);
      this.criticalCurrentLabel.ToolTip = GDN.O(134736);
      // 
      // conductorCountLabel
      // 
      this.conductorCountLabel.Appearance.Options.UseTextOptions = true;
      this.conductorCountLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.conductorCountLabel.AutoEllipsis = true;
      this.conductorCountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.conductorCountLabel.Location = new System.Drawing.Point(22, 159);
      this.conductorCountLabel.Name = GDN.O(134803);
      this.conductorCountLabel.Size = new System.Drawing.Size(140, 20);
      this.conductorCountLabel.TabIndex = 528;
      this.conductorCountLabel.Text = GDN.O(80871);
      this.conductorCountLabel.ToolTip = GDN.O(134814);
      // 
      // calculateButton
      // 
      this.calculateButton.Appearance.Options.UseTextOptions = true;
      this.calculateButton.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
      this.calculateButton.Location = new System.Drawing.Point(190, 336);
      this.calculateButton.Name = GDN.O(106889);
      this.calculateButton.Size = new System.Drawing.Size(80, 23);
      this.calculateButton.TabIndex = 9;
      this.calculateButton.Text = GDN.O(89390);
      this.calculateButton.Click += new System.EventHandler(this.OnCalculateClick);
      // 
      // bilLabel
      // 
      this.bilLabel.Appearance.Options.UseTextOptions = true;
      this.bilLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.bilLabel.AutoEllipsis = true;
      this.bilLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.bilLabel.Location = new System.Drawing.Point(22, 287);
      this.bilLabel.Name = GDN.O(134881);
      this.bilLabel.Size = new System.Drawing.Size(140, 20);
      this.bilLabel.TabIndex = 520;
      this.bilLabel.Text = GDN.O(134894);
      this.bilLabel.ToolTip = GDN.O(134911);
      // 
      // heightLabel
      // 
      this.heightLabel.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.heightLabel.Appearance.Options.UseFont = true;
      this.heightLabel.Appearance.Options.UseTextOptions = true;
      this.heightLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.heightLabel.AutoEllipsis = true;
      this.heightLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.heightLabel.Location = new System.Drawing.Point(22, 27);
      this.heightLabel.Name = GDN.O(134950);
      this.heightLabel.Size = new System.Drawing.Size(140, 20);
      this.heightLabel.TabIndex = 526;
      this.heightLabel.Text = GDN.O(66226);
      this.heightLabel.ToolTip = GDN.O(134963);
      // 
      // surgeImpedanceLabel
      // 
      this.surgeImpedanceLabel.Appearance.Options.UseTextOptions = true;
      this.surgeImpedanceLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.surgeImpedanceLabel.AutoEllipsis = true;
      this.surgeImpedanceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.surgeImpedanceLabel.Location = new System.Drawing.Point(22, 260);
      this.surgeImpedanceLabel.Name = GDN.O(135028);
      this.surgeImpedanceLabel.Size = new System.Drawing.Size(140, 20);
      this.surgeImpedanceLabel.TabIndex = 518;
      this.surgeImpedanceLabel.Text = GDN.O(135039);
      this.surgeImpedanceLabel.ToolTip = GDN.O(135052);
      // 
      // totalRadiusLabel
      // 
      this.totalRadiusLabel.Appearance.Options.UseTextOptions = true;
      this.totalRadiusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.totalRadiusLabel.AutoEllipsis = true;
      this.totalRadiusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.totalRadiusLabel.Location = new System.Drawing.Point(22, 235);
      this.totalRadiusLabel.Name = GDN.O(135083);
      this.totalRadiusLabel.Size = new System.Drawing.Size(140, 20);
      this.totalRadiusLabel.TabIndex = 518;
      this.totalRadiusLabel.Text = GDN.O(135108);
      this.totalRadiusLabel.ToolTip = GDN.O(135123);
      // 
      // voltageEdit
      // 
      this.voltageEdit.EditValue = "";
      this.voltageEdit.Location = new System.Drawing.Point(190, 76);
      this.voltageEdit.Name = GDN.O(134073);
      this.voltageEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.voltageEdit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(7319), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.voltageEdit.Properties.Appearance.Options.UseBackColor = true;
      this.voltageEdit.Properties.Appearance.Options.UseFont = true;
      this.voltageEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.voltageEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.voltageEdit.Size = new System.Drawing.Size(80, 22);
      this.voltageEdit.TabIndex = 3;
      this.voltageEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.OnVoltageInvalidValue);
      this.voltageEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueValidating);
      // 
      // voltageLabel
      // 
      this.voltageLabel.Appearance.Options.UseTextOptions = true;
      this.voltageLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.voltageLabel.AutoEllipsis = true;
      this.voltageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.voltageLabel.Location = new System.Drawing.Point(22, 79);
      this.voltageLabel.Name = GDN.O(135162);
      this.voltageLabel.Size = new System.Drawing.Size(140, 20);
      this.voltageLabel.TabIndex = 525;
      this.voltageLabel.Text = GDN.O(135189);
      this.voltageLabel.ToolTip = GDN.O(135204);
      // 
      // diameterLabel
      // 
      this.diameterLabel.Appearance.Options.UseTextOptions = true;
      this.diameterLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.diameterLabel.AutoEllipsis = true;
      this.diameterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.diameterLabel.Location = new System.Drawing.Point(22, 53);
      this.diameterLabel.Name = GDN.O(135360);
      this.diameterLabel.Size = new System.Drawing.Size(140, 20);
      this.diameterLabel.TabIndex = 524;
      this.diameterLabel.Text = GDN.O(82106);
      this.diameterLabel.ToolTip = GDN.O(135369);
      // 
      // applyButton
      // 
      this.applyButton.Appearance.Options.UseTextOptions = true;
      this.applyButton.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
      this.applyButton.Enabled = false;
      this.applyButton.Location = new System.Drawing.Point(190, 417);
      this.applyButton.Name = GDN.O(62422);
      this.applyButton.Size = new System.Drawing.Size(80, 23);
      this.applyButton.TabIndex = 10;
      this.applyButton.Text = GDN.O(4748);
      this.applyButton.Click += new System.EventHandler(this.OnApplyClick);
      // 
      // equivalentRadiusLabel
      // 
      this.equivalentRadiusLabel.Appearance.Options.UseTextOptions = true;
      this.equivalentRadiusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.equivalentRadiusLabel.AutoEllipsis = true;
      this.equivalentRadiusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.equivalentRadiusLabel.Location = new System.Drawing.Point(22, 209);
      this.equivalentRadiusLabel.Name = GDN.O(135466);
      this.equivalentRadiusLabel.Size = new System.Drawing.Size(140, 20);
      this.equivalentRadiusLabel.TabIndex = 516;
      this.equivalentRadiusLabel.Text = GDN.O(135477);
      this.equivalentRadiusLabel.ToolTip = GDN.O(135490);
      // 
      // spacingLabel
      // 
      this.spacingLabel.Appearance.Options.UseTextOptions = true;
      this.spacingLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.spacingLabel.AutoEllipsis = true;
      this.spacingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.spacingLabel.Location = new System.Drawing.Point(22, 183);
      this.spacingLabel.Name = GDN.O(135539);
      this.spacingLabel.Size = new System.Drawing.Size(140, 20);
      this.spacingLabel.TabIndex = 513;
      this.spacingLabel.Text = GDN.O(135548);
      this.spacingLabel.ToolTip = GDN.O(135561);
      // 
      // gradientLabel
      // 
      this.gradientLabel.Appearance.Options.UseTextOptions = true;
      this.gradientLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.gradientLabel.AutoEllipsis = true;
      this.gradientLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.gradientLabel.Location = new System.Drawing.Point(22, 105);
      this.gradientLabel.Name = GDN.O(135658);
      this.gradientLabel.Size = new System.Drawing.Size(140, 20);
      this.gradientLabel.TabIndex = 298;
      this.gradientLabel.Text = GDN.O(135685);
      this.gradientLabel.ToolTip = GDN.O(135704);
      // 
      // coronaRadiusLabel
      // 
      this.coronaRadiusLabel.Appearance.Options.UseTextOptions = true;
      this.coronaRadiusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.coronaRadiusLabel.AutoEllipsis = true;
      this.coronaRadiusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.coronaRadiusLabel.Location = new System.Drawing.Point(22, 131);
      this.coronaRadiusLabel.Name = GDN.O(135755);
      this.coronaRadiusLabel.Size = new System.Drawing.Size(140, 20);
      this.coronaRadiusLabel.TabIndex = 473;
      this.coronaRadiusLabel.Text = GDN.O(135774);
      this.coronaRadiusLabel.ToolTip = GDN.O(135787);
      // 
      // bindingSource
      // 
      this.bindingSource.DataSource = typeof(XGSLabData.db.StrokeCurrent);
      // 
      // scrollControl
      // 
      this.scrollControl.Controls.Add(this.mainPanel);
      this.scrollControl.Location = new System.Drawing.Point(7, 7);
      this.scrollControl.Name = GDN.O(1163);
      this.scrollControl.Size = new System.Drawing.Size(299, 466);
      this.scrollControl.TabIndex = 477;
      // 
      // StrokeCurrentForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(305, 473);
      this.Controls.Add(this.scrollControl);
      this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(135814))));
      this.Name = GDN.O(135869);
      this.Text = GDN.O(5807);
      this.Load += new System.EventHandler(this.OnFormLoad);
      this.Leave += new System.EventHandler(this.OnFormLeave);
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
      this.mainPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.totalRadiusEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.equivalentRadiusEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spacingEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.coronaRadiusEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.diameterEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.heightEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.probabilityEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cfoEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bilEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.conductorCountEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gradientEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.criticalCurrentEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.surgeImpedanceEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.voltageEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
      this.scrollControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
