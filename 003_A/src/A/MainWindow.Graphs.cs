/*
 * Builds graph windows for an electric-field line profile and for AC safety-voltage results, and
 * tints open graph windows by whether they match the selected graph. RefreshEFieldGraph and
 * CalculateAcSafetyVoltages gather settings, limits and results from moApp. The first passes its
 * bitmaps to a ShowGraph overload, while the second draws each qualifying surface point through an
 * AreaSafetyDrawing built on a fresh GraphForm. Both ShowGraph overloads attach the form to a
 * small helper object, run that helper's O on the window's thread through Invoke, show the form,
 * then hand it the bitmaps by reference through RN. Graph numbering, captions and highlighting all
 * read shared counters in moApp.Properties.Counters, and ShowGraph advances one counter per graph
 * it opens.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using PRIROBEXLibrary.Classes.Matrix;
using PRIROBEXLibrary.Enums;
using XGSLab;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;
using ValvoZa.Classes.Support;

namespace A
{
  public partial class MainWindow : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Builds the field profile line from the detail panel's PpvLc values, computes the field along
    /// it and opens the result in a GraphForm. A value of 0.0 opens a BMPG_EF graph; any other
    /// value opens BMPG_TEF and is also passed to the form through QN. Any exception is logged
    /// rather than rethrown.
    /// </summary>
    public void RefreshEFieldGraph(double value = 0.0)
    {
      try
      {
        // Enum.Parse throws when the FN setting does not name a ProjectUnits member; the catch at
        // the end logs it, and no graph opens.
        ProjectUnits projectUnits = (ProjectUnits) Enum.Parse(typeof (ProjectUnits), this.moApp.Settings.FN);
        List<Limits> limits = YB.ksl(this.moApp);
        PpvLc ppVlc = MainWindow.DetailPanel.PpvLc;
        // The same mesh object feeds the calculator, sizes the potential bitmap below and is later
        // passed to SetEfLineData, so all three describe one grid.
        PlotArea mesh = new PlotArea(0, 0, this.moApp.Settings.ImpHeight, this.moApp.Settings.XN);
        VolumeVisualization renderobjects = YB.krs(this.moApp);
        WUX segment3dForGira;
        // Line coordinates, length and step are converted through ImperialConversion.XN outside SI units, while
        // the alfa and beta angles pass through unchanged.
        if (projectUnits == ProjectUnits.SI)
        {
          segment3dForGira = new WUX(ppVlc.lc_ef_x2d, ppVlc.lc_ef_y2d, ppVlc.lc_ef_z2d, ppVlc.lc_ef_alfa, ppVlc.lc_ef_beta, ppVlc.lc_ef_len, ppVlc.lc_ef_step, 0, "", new Complex(0.0, 0.0), false, this.moApp.KN, this.moApp.WN);
        }
        else
        {
          segment3dForGira = new WUX(ImperialConversion.XN(ppVlc.lc_ef_x2d, true), ImperialConversion.XN(ppVlc.lc_ef_y2d, true), ImperialConversion.XN(ppVlc.lc_ef_z2d, true), ppVlc.lc_ef_alfa, ppVlc.lc_ef_beta, ImperialConversion.XN(ppVlc.lc_ef_len, true), ImperialConversion.XN(ppVlc.lc_ef_step, true), 0, "", new Complex(0.0, 0.0), false, this.moApp.KN, this.moApp.WN);
        }
        double lc_ef_emax = ppVlc.lc_ef_Emax;
        double lc_ef_emin = ppVlc.lc_ef_Emin;
        double graphValue = 0.0;
        // The potential bitmap is one pixel larger than the ImpHeight x XN mesh in each direction, so it
        // covers both the first and the last grid lines.
        Bitmap potentialBitmap = new Bitmap(this.moApp.Settings.ImpHeight + 1, this.moApp.Settings.XN + 1);
        // The trend bitmap takes its size from the HFX constants rather than from the mesh.
        Bitmap trendBitmap = new Bitmap(HFX.UN, HFX.CN + 1);
        GraphForm form = new GraphForm(this.moApp, EnumerationGraph.BMPG_EF);
        CEX calculator = new CEX(form.dwx.ftu);
        WUX seg = segment3dForGira;
        FD_LC_EF fdlcEf = this.moApp.PostPro.FD_LC_EF;
        List<TD_LC_EF> awef = this.moApp.pa;
        double currentValue = value;
        double dEmax = lc_ef_emax;
        double dEmin = lc_ef_emin;
        double dEdng;
        // Only the first Limits entry is used for the danger and warning thresholds; with an empty
        // list both fall back to 0.0, so for example zero limits give dEdng = dEwrn = 0.0.
        if (limits.Count <= 0)
        {
          dEdng = 0.0;
        }
        else
          dEdng = limits[0].el_Edng;
        double dews = dEdng;
        int count = limits.Count;
        double dEwrn = count > 0 ? limits[0].el_Ewrn : 0.0;
        double baseMesh = this.moApp.ow;
        PlotArea targetMesh = mesh;
        var rj = this.moApp.rj;
        var dismaxIl = this.moApp.Module;
        double dssps = this.moApp.IN;
        bool[,] dCorrFactor = this.moApp.qd;
        double dErrorSlice = this.moApp.Settings.JN;
        double sliceCount = (double) this.moApp.Settings.EN;
        Bitmap bmpep = potentialBitmap;
        Bitmap bmpet = trendBitmap;
        // bmpep and bmpet refer to the same Bitmap objects as potentialBitmap and trendBitmap, so
        // whatever the calculator does to them is what ShowGraph later receives; the returned list
        // is the per-point data later handed to SetEfLineData.
        List<double> fieldValues = calculator.O(seg, fdlcEf, awef, currentValue, dEmax, dEmin, dews, dEwrn, baseMesh, targetMesh, rj, dismaxIl, dssps, dCorrFactor, dErrorSlice, sliceCount, bmpep, bmpet);
        // graphValue stays 0.0 in both branches, so the form's RN always gets 0.0 and a non-zero
        // value reaches the form only through QN.
        if (value != 0.0)
        {
          // BMPG_TEF appears in none of ShowGraph's caption lists, so this window keeps the form's
          // default Text, whereas the BMPG_EF branch below gets the rd + re caption.
          this.ShowGraph(graphValue, ref potentialBitmap, ref trendBitmap, form, EnumerationGraph.BMPG_TEF, true, false, (List<CheckWarning>) null, (List<ProjectCheckError>) null, false, false, false, (List<ULX>) null);
          // The line data is attached only after ShowGraph has shown the form and called RN on it.
          form.SetEfLineData(this.moApp.PostPro.FD_LC_EF, segment3dForGira, mesh, fieldValues, this.moApp.qd);
          form.QN(value);
        }
        else
        {
          this.ShowGraph(graphValue, ref potentialBitmap, ref trendBitmap, form, EnumerationGraph.BMPG_EF, true, false, (List<CheckWarning>) null, (List<ProjectCheckError>) null, false, false, false, (List<ULX>) null);
          form.SetEfLineData(this.moApp.PostPro.FD_LC_EF, segment3dForGira, mesh, fieldValues, this.moApp.qd);
        }
      }
      catch (Exception ex)
      {
        A.VL.NN("Error refresh E Field Graph: " + ex.Message);
      }
    }

    /// <summary>
    /// Tints every open GraphForm graph window: the one whose dwx.AN equals the
    /// CounterSelectedMaterialGraph counter gets a transparent StatusColor, every other GraphForm gets red. Other
    /// child window types are left alone.
    /// </summary>
    private void HighlightSelectedFieldGraphs()
    {
      // Walks every MDI child; windows of any other type keep their current StatusColor.
      foreach (Form mdiChild in this.MdiChildren)
      {
        if (mdiChild is GraphForm)
        {
          GraphForm graphForm = (GraphForm) mdiChild;
          if (graphForm.dwx.AN == this.moApp.Properties.Counters[CounterEnum.CounterSelectedMaterialGraph])
            graphForm.StatusColor = Color.Transparent;
          else
            graphForm.StatusColor = Color.Red;
        }
      }
    }

    /// <summary>
    /// Same tinting rule as HighlightSelectedFieldGraphs, but for LT windows, comparing coz.AN cast
    /// to int against the CounterSelectedMaterialGraph counter.
    /// </summary>
    private void HighlightSelectedLineGraphs()
    {
      foreach (Form mdiChild in this.MdiChildren)
      {
        if (mdiChild is LT)
        {
          LT lt = (LT) mdiChild;
          if ((int)lt.coz.AN == this.moApp.Properties.Counters[CounterEnum.CounterSelectedMaterialGraph])
            lt.StatusColor = Color.Transparent;
          else
            lt.StatusColor = Color.Red;
        }
      }
    }

    /// <summary>
    /// Evaluates AC touch or step safety voltages for every surface result point and draws each
    /// through AreaSafetyDrawing. enumAcSafevolt picks the drawing path: Ust, OnlyUs or OnlyUst.
    /// Progress goes through CN, and errors are logged, not rethrown.
    /// </summary>
    public void CalculateAcSafetyVoltages(EnumACTSVRes enumAcSafevolt)
    {
      try
      {
        // JJ is paired with the LJ call in the finally block, so LJ runs even after the early
        // return or an exception.
        this.JJ();
        List<Limits> limitsList = YB.ksl(this.moApp);
        List<XGSLabData.db.Conductors> ctx = YB.ksq(this.moApp);
        List<Connections> awepqq = YB.kss(this.moApp);
        List<JLX> continueConductorList = BVN.O(ctx, awepqq);
        PlotArea mesh = new PlotArea(0, 0, this.moApp.Settings.ImpHeight, this.moApp.Settings.XN);
        List<GPRItems> awepqqw = this.moApp.Results.gef;
        var awepqqwe = this.moApp.Results.geg;
        List<XGSLabData.db.Conductors> conductors = YB.ksq(this.moApp);
        ORX acTv = this.moApp.Properties.Gui.AcTV;
        GRX acSv = this.moApp.Properties.Gui.AcSV;
        GPRItems peref = (GPRItems) null;
        // This BVN.O overload returns a message string and may set peref by reference; peref
        // starts as null.
        string message = BVN.O(this.moApp, ref peref, awepqqw, acTv, enumAcSafevolt);
        BVN.O(peref, acTv);
        // An empty message ends the method here for Ust and OnlyUs; OnlyUst always goes on.
        if (message == "" && enumAcSafevolt != EnumACTSVRes.OnlyUst)
          return;
        // The area mode defaults to FromPoint; IsUstuss is checked after IsUtus, so when both
        // flags are set the result is ResultTouchSteps.
        ShowAreaRes awe = ShowAreaRes.FromPoint;
        if (acTv.IsUtus)
          awe = ShowAreaRes.ResultTouchv;
        if (acTv.IsUstuss)
          awe = ShowAreaRes.ResultTouchSteps;
        List<SoilZoneItems> soilZonesList = YB.ksm(this.moApp);
        List<Limits> minPotLimitList = BVN.O(limitsList, soilZonesList, (int) awe);
        // Elements are sorted by Id ascending, so every list derived from them below follows Id
        // order.
        List<ElementEx> elements = Enumerable.ToList<ElementEx>(Enumerable.OrderBy<ElementEx, int>((IEnumerable<ElementEx>) this.moApp.OnElements, (Func<ElementEx, int>) (ae => ae.Id)));
        List<JLX> continueAllowedConductorList = BVN.O(this.moApp, conductors);
        List<JLX> continueNodesPowF = BVN.kwy(this.moApp);
        List<JLX> conductorPlacement = this.moApp.Lines.O(BVN.kxb(this.moApp), conductors, (List<JLX>) null, (List<XGSLabData.db.Conductors>) null);
        List<JLX> nodesPowF = this.moApp.Lines.NN(conductorPlacement);
        List<SoilZonePoint> soilElements = BVN.O(soilZonesList);
        List<Complex> integrationLen = new List<Complex>();
        // With IsAllElements the element set comes from moApp.od; otherwise it comes from the
        // distinct IdS values of the sorted elements, in first-appearance order. Both paths fill
        // nodesPowF and integrationLen by reference.
        if (acTv.IsAllElements)
        {
          BVN.O(this.moApp.od, elements, ref nodesPowF, ref integrationLen);
        }
        else
        {
          List<string> avring = Enumerable.ToList<string>(Enumerable.Distinct<string>(Enumerable.Select<ElementEx, string>((IEnumerable<ElementEx>) elements, (Func<ElementEx, string>) (ae => ae.IdS))));
          BVN.O(avring, elements, ref nodesPowF, ref integrationLen);
        }
        // The reference phasor stays 0 + 0i unless one of the two branches below sets it.
        Complex complex1 = new Complex(0.0, 0.0);
        // A computed reference applies only when neither IsAllElements nor IsAllPoints is set, the
        // mode is not OnlyUst and the reference type is not ByUser. The polar value in peref
        // becomes rectangular form: with V = 100 and A.XL.AN returning π/2, complex1 = 0 + 100i.
        if (!acTv.IsAllElements && (!acTv.IsAllPoints && enumAcSafevolt != EnumACTSVRes.OnlyUst) && acTv.SafeAcType != EnumSafeRefType.ByUser)
          complex1 = new Complex(peref.V * Math.Cos(A.XL.AN(peref.PhiV)), peref.V * Math.Sin(A.XL.AN(peref.PhiV)));
        else if (acTv.SafeAcType == EnumSafeRefType.ByUser)
          complex1 = acTv.RefValAcTV;
        // Reads conditions and body resistance from the first entry of minPotLimitList, so that
        // list must not be empty; an empty list throws here and the catch block logs it.
        SortedList<double, double> dictRhoSlicesConditionAndBodyResistance = XGSLab.Utilities.BVN.SetTouchMaxDefValues(this.moApp, (Conditions) minPotLimitList[0].el_Cond, (BodyRes) minPotLimitList[0].el_BodyRes);
        List<PpvAc> resultList = Enumerable.ToList<PpvAc>((IEnumerable<PpvAc>) BVN.O(this.moApp, EnumPPRes.PP_Surface));
        int count = resultList.Count;
        int currentStep = 0;
        // Progress starts at 0 of count. The pre-increment below makes the first point read
        // 1/count, so three points give 1/3, 2/3, 3/3 before the final update.
        this.CN(0, count, "");
        string txt = "";
        foreach (PpvAc egt in resultList)
        {
          txt = "Calculate Points: " + string.Format("Processing Point {0}/{1}", new object[2]
          {
            (object) ++currentStep,
            (object) count
          });
          this.CN(currentStep, count, txt);
          // Per-point limits are worked out at the point's own depth, ac_p_z3d, so points at
          // different depths can get different limits.
          List<URX> minPotLimits = this.O(minPotLimitList, egt.ac_p_z3d);
          TCX reext1 = new TCX(egt, EnumPPRes.PP_Surface, acTv, "", new Complex?());
          // Points for which ktw returns false are skipped with no message; only the progress bar
          // advances.
          if (this.moApp.PostPro.ktw(EnumPPRes.PP_Surface, egt.Name))
          {
            FD_AC_TSV fdAcTsv = this.moApp.PostPro.FD_AC_TSV;
            // A missing FD_AC_TSV, or one whose Field holds no matrices, logs a message and skips
            // the point. Because this is checked inside the loop, the message repeats for each
            // point that passes ktw.
            if (fdAcTsv == null || !Enumerable.Any<CompactMatrix>((IEnumerable<CompactMatrix>) ((YCX) fdAcTsv).Field))
            {
              A.VL.NN(((MainApplication) this.moApp).O.O(GDN.O(37926)));
            }
            else
            {
              // nepsptv restarts at 0.0 for each point before the drawing call updates it by
              // reference.
              double nepsptv = 0.0;
              if (enumAcSafevolt == EnumACTSVRes.Ust)
              {
                // Each drawn point builds its own GraphForm and takes that form's drawing target
                // for the AreaSafetyDrawing.
                AreaSafetyDrawing icp = new AreaSafetyDrawing(new GraphForm(this.moApp, EnumerationGraph.BMPG_ATS).dwx.ftu, YB.krs(this.moApp));
                CounterSet properties = this.moApp.Properties.Counters;
                double[,] pps;
                // CounterAC_Results advances by one for each point drawn in Ust mode.
                int index = properties[CounterEnum.CounterAC_Results];
                properties[CounterEnum.CounterAC_Results] = index + 1;
                // A fresh empty array is passed by reference on each call, so nothing carries over
                // between points.
                pps = new double[0, 0];
                icp.O(fdAcTsv, integrationLen, nodesPowF, soilElements, reext1, minPotLimitList, dictRhoSlicesConditionAndBodyResistance, acTv.ReachDistAc, complex1, peref, this.moApp.Properties.Gui.GprsAcSubset, minPotLimits, ref nepsptv, this.moApp.Standard, ref pps, acTv);
              }
              else if (enumAcSafevolt == EnumACTSVRes.OnlyUs)
              {
                new AreaSafetyDrawing(new GraphForm(this.moApp, EnumerationGraph.BMPG_S).dwx.ftu, YB.krs(this.moApp)).O(fdAcTsv, integrationLen, nodesPowF, soilElements, reext1, minPotLimitList, dictRhoSlicesConditionAndBodyResistance, acTv.ReachDistAc, complex1, this.moApp.Properties.Gui.GprsAcSubset, minPotLimits, ref nepsptv, this.moApp.Standard, HFX.IN, ((PlotBase) acTv).Levels, ((PlotBase) acTv).ColCode);
              }
              else if (enumAcSafevolt == EnumACTSVRes.OnlyUst)
              {
                AreaSafetyDrawing icp = new AreaSafetyDrawing(new GraphForm(this.moApp, EnumerationGraph.BMPG_UST).dwx.ftu, YB.krs(this.moApp));
                double[,] itars = new double[0, 0];
                // The OnlyUst overload takes no reference phasor, node list or reach distance, and
                // passes itars by reference in the same way as pps.
                icp.O(fdAcTsv, soilElements, reext1, minPotLimitList, dictRhoSlicesConditionAndBodyResistance, minPotLimits, ref nepsptv, this.moApp.Standard, HFX.IN, ((PlotBase) acSv).Levels, ((PlotBase) acTv).ColCode, ref itars);
              }
              else
              {
                // Any enumAcSafevolt value other than the three handled above reports the same
                // error to both the message panel and the log, once for each point that reaches
                // this check.
                MainWindow.Messages.O(MessageKind.OF_Error, HFX.OF, ((MainApplication) this.moApp).O.O(GDN.O(37793)), false);
                A.VL.NN(((MainApplication) this.moApp).O.O(GDN.O(37793)));
              }
            }
          }
        }
        // The closing progress update reports count of count regardless of how many points were
        // skipped.
        txt = "Calculate Points: " + string.Format(GDN.O(37978), (object) count, (object) count);
        this.CN(count, count, txt);
        // Detail-panel filters are refreshed only after a run that gets past the early return and
        // finishes without an exception.
        MainWindow.DetailPanel.RefreshAcTSVFilters(true);
        this.LJ();
      }
      catch (Exception ex)
      {
        A.VL.NN(GDN.O(37997) + ex.Message);
      }
      finally
      {
        this.LJ();
      }
    }

    /// <summary>
    /// Opens an LT form through a GS helper. Only the BMPG_Scenario3Safevoltus type copies the
    /// check lists and selection flag onto the form's XKN object; fpl is set to true only when both
    /// lists are non-null and is otherwise left unchanged.
    /// </summary>
    private void ShowGraph(
      double value,
      ref Bitmap potentialBitmap,
      ref Bitmap trendBitmap,
      LT form,
      EnumerationGraph graphType,
      bool selectionFlag = false,
      List<CheckWarning> nodes = null,
      List<ProjectCheckError> conductors = null,
      bool option1 = false,
      bool option2 = false,
      bool option3 = false)
    {
      MainWindow.GS gs = new MainWindow.GS();
      gs.gwz = this;
      gs.gxa = form;
      if (graphType == EnumerationGraph.BMPG_Scenario3Safevoltus)
      {
        (gs.gxa.coz as XKN).fpj = nodes;
        (gs.gxa.coz as XKN).fpk = conductors;
        (gs.gxa.coz as XKN).fpt = selectionFlag;
        if (nodes != null && conductors != null)
          (gs.gxa.coz as XKN).fpl = true;
      }
      // Invoke runs gs.O synchronously on the window's thread before the form is shown.
      this.Invoke((Delegate) new MethodInvoker(gs.O));
      gs.gxa.Show();
      // The bitmaps are passed by reference, so RN may replace the caller's Bitmap objects.
      gs.gxa.RN(ref potentialBitmap, ref trendBitmap, value, (Form) this, graphType);
    }

    /// <summary>
    /// Stamps the selected-graph counter on the form, gives each graph type its own running number
    /// taken from a counter and then incremented, and sets the caption for the types listed. Types not
    /// listed keep their defaults.
    /// </summary>
    private void ShowGraph(
      double value,
      ref Bitmap potentialBitmap,
      ref Bitmap trendBitmap,
      GraphForm form,
      EnumerationGraph graphType,
      bool invokeRefresh = true,
      bool option = false,
      List<CheckWarning> nodes = null,
      List<ProjectCheckError> conductors = null,
      bool flagA = false,
      bool flagB = false,
      bool flagC = false,
      List<ULX> items = null)
    {
      // The OS helper keeps this window and the form together for the O call run through Invoke
      // near the end.
      MainWindow.OS os = new MainWindow.OS();
      os.gxb = this;
      os.gxc = form;
      // Stamps the current selected-graph counter on the form; HighlightSelectedFieldGraphs later
      // compares dwx.AN against that counter to pick the transparent window.
      os.gxc.dwx.AN = this.moApp.Properties.Counters[CounterEnum.CounterSelectedMaterialGraph];
      int graphNumber;
      // ATS and S graphs copy the three flags onto the form's JKN object and take an AC graph
      // number. If MaxAcGraphNumber is 4, the form gets 4 in dwx.XN and the counter becomes 5.
      if (graphType == EnumerationGraph.BMPG_ATS || graphType == EnumerationGraph.BMPG_S)
      {
        JKN jkn = os.gxc.dwx as JKN;
        jkn.AN = flagA;
        jkn.NN = flagB;
        jkn.XN = flagC;
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[CounterEnum.MaxAcGraphNumber];
        properties[CounterEnum.MaxAcGraphNumber] = graphNumber + 1;
        dwx.XN = graphNumber;
      }
      // The checks below run in sequence, so a type can match both a numbering block and a caption
      // block; for ATS, both happen.
      if (graphType == EnumerationGraph.BMPG_Scenario2Gpr || (graphType == EnumerationGraph.BMPG_Scenario4Touchvolt || graphType == EnumerationGraph.BMPG_ATS || graphType == EnumerationGraph.BMPG_US || graphType == EnumerationGraph.BMPG_SUS || graphType == EnumerationGraph.BMPG_S || graphType == EnumerationGraph.BMPG_UST || graphType == EnumerationGraph.BMPG_DAF))
        os.gxc.Text = this.moApp.rd + this.moApp.re;
      // DC graphs take their number from MaxDcGraphNumber into dwx.XN, with the same
      // read-then-increment step.
      if (graphType == EnumerationGraph.Prx)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[CounterEnum.MaxDcGraphNumber];
        properties[CounterEnum.MaxDcGraphNumber] = graphNumber + 1;
        dwx.XN = graphNumber;
      }
      if (graphType == EnumerationGraph.DJ || graphType == EnumerationGraph.CE || graphType == EnumerationGraph.Analysis)
        os.gxc.Text = this.moApp.rd + this.moApp.re;
      // AER graphs number through MaxAeGraphNumber into dwx.XN.
      if (graphType == EnumerationGraph.AER)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[CounterEnum.MaxAeGraphNumber];
        properties[CounterEnum.MaxAeGraphNumber] = graphNumber + 1;
        dwx.XN = graphNumber;
      }
      // The form's item list is replaced only when a list is supplied; passing null keeps whatever
      // ftx already holds.
      if (items != null)
        os.gxc.dwx.ftx = items;
      // From here on, each graph type reads a counter keyed by a GDN.O string and stores the
      // number in dwx.FN instead of dwx.XN, then increments that counter.
      if (graphType == EnumerationGraph.BMPG_DEF)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38056)];
        properties[GDN.O(38056)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.BMPG_DEVBD)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38065)];
        properties[GDN.O(38065)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.BMPG_RESISTANCEEPR)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38074)];
        properties[GDN.O(38074)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.BMPG_BD_MAT)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38083)];
        properties[GDN.O(38083)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.BMPG_LDAF)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38092)];
        properties[GDN.O(38092)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.DB)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38101)];
        properties[GDN.O(38101)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.TISER)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38083)];
        properties[GDN.O(38083)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.SR)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38110)];
        properties[GDN.O(38110)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario1)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38119)];
        properties[GDN.O(38119)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.AEFG)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38128)];
        properties[GDN.O(38128)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.CEFG)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38137)];
        properties[GDN.O(38137)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario2)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38146)];
        properties[GDN.O(38146)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario3)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38155)];
        properties[GDN.O(38155)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.AEF)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38164)];
        properties[GDN.O(38164)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario5)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38173)];
        properties[GDN.O(38173)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario6)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38182)];
        properties[GDN.O(38182)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.EquiProtSmr)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38191)];
        properties[GDN.O(38191)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.ScenRho)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38200)];
        properties[GDN.O(38200)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario8h)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38209)];
        properties[GDN.O(38209)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.GPRI)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38218)];
        properties[GDN.O(38218)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario9)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38227)];
        properties[GDN.O(38227)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.G2DCS)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38236)];
        properties[GDN.O(38236)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario10)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38245)];
        properties[GDN.O(38245)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario11)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38254)];
        properties[GDN.O(38254)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario12)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38263)];
        properties[GDN.O(38263)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario13)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38272)];
        properties[GDN.O(38272)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario14)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38281)];
        properties[GDN.O(38281)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario15)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38290)];
        properties[GDN.O(38290)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario16)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38299)];
        properties[GDN.O(38299)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario17)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38308)];
        properties[GDN.O(38308)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario18)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38317)];
        properties[GDN.O(38317)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario19)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38326)];
        properties[GDN.O(38326)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario20)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38335)];
        properties[GDN.O(38335)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario21)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38344)];
        properties[GDN.O(38344)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario22)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38353)];
        properties[GDN.O(38353)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario23)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38362)];
        properties[GDN.O(38362)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario24)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38371)];
        properties[GDN.O(38371)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario25)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38380)];
        properties[GDN.O(38380)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario26)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38380)];
        properties[GDN.O(38380)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario27)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38389)];
        properties[GDN.O(38389)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      if (graphType == EnumerationGraph.Scenario28)
      {
        LKN dwx = os.gxc.dwx;
        CounterSet properties = this.moApp.Properties.Counters;
        graphNumber = properties[GDN.O(38398)];
        properties[GDN.O(38398)] = graphNumber + 1;
        dwx.FN = graphNumber;
      }
      // The BMPG_EF graph opened by RefreshEFieldGraph gets its caption from here.
      if (graphType == EnumerationGraph.ActiveCurrent || graphType == EnumerationGraph.Impedance || graphType == EnumerationGraph.BMPG_EF)
        os.gxc.Text = this.moApp.rd + this.moApp.re;
      // With invokeRefresh false the helper's O is skipped, and the form is shown and drawn
      // without it.
      if (invokeRefresh)
      {
        this.Invoke((Delegate) new MethodInvoker(os.O));
      }
      os.gxc.Show();
      // RN receives the value and the bitmaps after Show, so it works on a form that is already
      // visible.
      os.gxc.RN(ref potentialBitmap, ref trendBitmap, value, (Form) this, graphType);
    }

    private void UxItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.UX();
    }

    private void QxItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.QX();
    }

    /// <summary>
    /// ExitApp runs only when kuj(false) returns false.
    /// </summary>
    private void RunRfUnlessBlocked(object sender, EventArgs e)
    {
      if (this.kuj(false))
        return;
      this.ExitApp();
    }

    private void OpenDetectedDevices_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The path joins the folder from A.VL.FN, a GDN.O name and the HFX.WX suffix; a missing file
      // shows a message through A.VL.AN instead of calling A.VL.JN.
      string str = A.VL.FN() + GDN.O(33498) + HFX.WX;
      if (!File.Exists(str))
      {
        A.VL.AN(((MainApplication) this.moApp).O.O(GDN.O(35502)));
      }
      else
      {
        A.VL.JN(str);
      }
    }

    public DevExpress.XtraBars.BarEditItem EditItem { get; private set; }

    /// <summary>
    /// The touch limits per soil zone at a point's depth (CalculateAcSafetyVoltages' O(limits, z)):
    /// MainWindow.Ribbon's CalculateLimits, the one main window method with those parameters and result.
    /// </summary>
    private List<URX> O(List<Limits> limits, double parameter) => CalculateLimits(limits, parameter);
  }
}
