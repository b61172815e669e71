/*
 * Opens or reuses the main window's child document windows, turns measured soil data into a
 * layered soil model, moves the calculation status through its stages, and builds report previews.
 * Most openers follow one pattern: reuse and raise an open window of the wanted type, or else
 * create it with the shared moApp, register it through DocumentsHelper.O, and show it. The soil
 * handler EN reads the licence limits and project context on moApp and writes SoilLayerItems back
 * into it. kuf and kuh set moApp.Status and moApp.Calc.CalcSaved, and later steps test those
 * values. The area statistics window is cached in abk, and the per-region statistics windows are
 * cached in the abj dictionary.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using devDept.Geometry;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XGSLab;
using XGSLab.Classes.ItemsList;
using XGSLab.Controls;
using XGSLab.Forms;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes;
using ValvoZa.Classes.Graphic;
using VeldaVik;


namespace A {


public partial class MainWindow : XtraForm {





    public void TN()
    {
        // An open LD is only refreshed and raised. Only the creation path below is wrapped in the
        // try, so a failure in RN here is not caught in this method.
        if (this.Exists<LD>())
        {
            LD form = (LD)this.GetForm<LD>();
            // Only result items whose Vth is exactly 0.0 are passed to the window. The same filter
            // is used when the window is created, so both paths show the same set.
            form.RN(moApp.Results.geg.Where((x) => x.Vth == 0.0).ToList<ZItems>());
            form.BringToFront();
            O(PanelPages.Results);
        }
        else
        {
            try
            {
                LD results3DIndividualForm = new LD(moApp);
                results3DIndividualForm.RN(moApp.Results.geg.Where((x) => x.Vth == 0.0).ToList<ZItems>());
                DocumentsHelper.O(results3DIndividualForm);
                results3DIndividualForm.Show();
                O(PanelPages.Results);
            }
            catch (Exception ex)
            {
                // Creation errors are reported with the Messages.oe prefix and do not reach the
                // caller. The Results page is switched only when the window opened.
                A.VL.NN(Messages.oe + ex.Message);
            }
        }
    }

    public void DN()
    {
        // Same reuse-or-create flow as TN, here for the MW window.
        if (this.Exists<MW>())
        {
            MW form = (MW)this.GetForm<MW>();
            form.RN(moApp.Results.geg.Where((x) => x.Vth == 0.0).ToList<ZItems>());
            form.BringToFront();
            O(PanelPages.Results);
        }
        else
        {
            try
            {
                MW results3DVisualizationForm = new MW(moApp);
                results3DVisualizationForm.RN(moApp.Results.geg.Where((x) => x.Vth == 0.0).ToList<ZItems>());
                DocumentsHelper.O(results3DVisualizationForm);
                results3DVisualizationForm.Show();
                O(PanelPages.Results);
            }
            catch (Exception ex)
            {
                A.VL.NN(Messages.oe + ex.Message);
            }
        }
    }

    public void O(TDType type)
    {
        // If an open ZD is reused, type is ignored. An existing window keeps the type it was
        // created with.
        if (this.BringToFront<ZD>())
        {
            return;
        }
        ZD test = new ZD(moApp, type);
        DocumentsHelper.O(test);
        test.Show();
        test.Refresh();
    }

    private void AX()
    {
        if (this.BringToFront<TT>())
        {
            return;
        }
        TT testForm = new TT(moApp);
        DocumentsHelper.O(testForm);
        testForm.Show();
        testForm.Refresh();
    }

    public void O(object sender, int value)
    {
        // sender is not used. The value is forwarded with the fixed arguments 4 and "".
        CN(value, 4, "");
    }

    private void NX()
    {
        // SoilZoneItemsForm is closed before BNN is raised or created. FX refuses to open it while
        // BNN is open, so at most one of the two stays open.
        this.CloseForm<SoilZoneItemsForm>();
        if (this.BringToFront<BNN>())
        {
            return;
        }
        BNN unitsForm = new BNN(moApp);
        DocumentsHelper.O(unitsForm);
        unitsForm.Show();
        unitsForm.Refresh();
    }

    private void XX()
    {
        if (this.BringToFront<ZW>())
        {
            return;
        }
        ZW settingsForm = new ZW(moApp);
        DocumentsHelper.O(settingsForm);
        settingsForm.Show();
        settingsForm.Refresh();
    }

    private void FX()
    {
        // The || short-circuits. If BNN is open it is raised and SoilZoneItemsForm is neither
        // raised nor created.
        if (
            this.BringToFront<BNN>()
            || this.BringToFront<SoilZoneItemsForm>()
        )
        {
            return;
        }
        SoilZoneItemsForm geometryUnitsForm = new SoilZoneItemsForm(moApp);
        DocumentsHelper.O(geometryUnitsForm);
        geometryUnitsForm.Show();
        geometryUnitsForm.Refresh();
    }

    private void JX()
    {
        QNN test2 = null;
        // An existing QNN has VN called before it is raised. A newly created one is only shown and
        // refreshed.
        if (this.Exists<QNN>())
        {
            test2 = (QNN)this.GetForm<QNN>();
            test2.VN();
            test2.BringToFront();
            return;
        }
        test2 = new QNN(moApp);
        DocumentsHelper.O(test2);
        test2.Show();
        test2.Refresh();
    }

    private void LX()
    {
        if (this.BringToFront<AD>())
        {
            return;
        }
        AD fRicn = new AD(moApp);
        DocumentsHelper.O(fRicn);
        fRicn.Show();
        fRicn.Refresh();
    }

    private void EX()
    {
        if (this.BringToFront<StrokeCurrentForm>())
        {
            return;
        }
        StrokeCurrentForm fC = new StrokeCurrentForm(moApp);
        DocumentsHelper.O(fC);
        fC.Show();
        fC.Refresh();
    }

    private void EN(object sender, EventArgs e)
    {
        // All four messages are looked up first. The time message embeds the licence CountLimit.
        string question = ((MainApplication)moApp).O.O("STR_OUT_EXC_NET_SIZE");
        string sizeMessage = ((MainApplication)moApp).O.O("STR_EXC_NET_SIZE_SUB");
        string timeMessage = ((MainApplication)moApp).O.O("STR_EXC_TIME_ANALYSIS", moApp.PrLic.CountLimit.ToString());
        string limitedMessage = ((MainApplication)moApp).O.O("STR_EXC_OUT_NET_SIZE_LIMITED");
        // The licence checks run only when a network design exists. In any other status the code
        // goes straight to the soil model build.
        if (moApp.Status.Value == XGSLabStatusEnum.NetworkDesigned)
        {
            // If the user declines, PN is set and nothing else happens, so the soil model is left
            // untouched.
            if (!A.VL.O(question, ""))
            {
                moApp.PN = true;
                return;
            }
            moApp.Storage.FN(false, true);
            // The licence's two element counts (ItemDim_ and ItemDim_DM below 0, as XGSLab's
            // MainWindow.Calculate counts them) are compared against the licence limit separately, so
            // either one alone exceeding it triggers the warning.
            if (moApp.OnElements.Where((ElementEx x) => x.ItemDim_ < 0).ToList().Count > moApp.PrLic.SizeLimit
                || moApp.OnElements.Where((ElementEx x) => x.ItemDim_DM < 0).ToList().Count > moApp.PrLic.SizeLimit)
            {
                // If the user accepts the size warning, the status becomes ItCanBeCalculated and
                // the soil build continues. If they decline, the method returns with the status
                // unchanged.
                if (!A.VL.O(sizeMessage + "\n\n" + limitedMessage, ""))
                {
                    return;
                }
                moApp.Status.Value = XGSLabStatusEnum.ItCanBeCalculated;
            }
            else if (moApp.Project.ctx.NetsCell.Local.ToList<NetsCell>().Count <= moApp.PrLic.CountLimit)
            {
                moApp.Status.Value = XGSLabStatusEnum.ItCanBeCalculated;
            }
            else
            {
                // When the cells exceed the count limit, the user is only informed. The status is
                // still set to ItCanBeCalculated, but the method returns before the soil model is
                // built.
                A.VL.AN(timeMessage);
                moApp.Status.Value = XGSLabStatusEnum.ItCanBeCalculated;
                return;
            }
        }
        DetailPanel.ShowPage(PanelPages.Soil);
        XD xd = (XD)sender;
        SoilParameter soilParam = YB.ksg(moApp);
        List<SoilLayerItems> items = new List<SoilLayerItems>();
        // Zone 1 resistivity measurements feed amax and rhomax below. list.Max throws on an empty
        // sequence, so a multilayer build needs at least one zone 1 row.
        List<SoilResistivity> list = moApp.Project.ctx.SoilResistivity.Local.Where((x) => x.IDZone == 1).ToList<SoilResistivity>();
        // The single-layer model skips the build entirely. It still gets the status, panel and
        // form updates that follow.
        if (xd.SoilModelLayer > EnumSoilLayers.Single)
        {
            this.YF();
            BN();
            moApp.Status.Value = XGSLabStatusEnum.ItCanBeCalculated;
            int layer = 1;
            double num = 0.0;
            // Each thickness row adds one layer. z is the running depth to its bottom. For
            // thicknesses 2 and 3, the layers get z = 2 and z = 5, and layer ends at 3.
            foreach (SoilLayerThickness item in moApp.Project.ctx.SoilLayerThickness.Local.ToList<SoilLayerThickness>())
            {
                num += item.Res;
                moApp.Project.ctx.SoilLayerItems.Local.Add(new SoilLayerItems
                {
                    IDProject = moApp.Project.IDProject,
                    idx = item.Idx,
                    IDZone = 1,
                    Rho_lf = moApp.Project.ctx.SoilLayerResistivity.Local.ToList<SoilLayerResistivity>().SingleOrDefault((x) => x.Idx == item.Idx).Res,
                    Epsr_hf = 6.0,
                    h = item.Res,
                    z = num
                });
                // layer ends one past the number of thickness rows, so it becomes the index of the
                // bottom layer.
                layer++;
            }
            // The bottom layer has infinite thickness and depth. Its resistivity comes from the
            // row whose Idx equals the final layer count.
            moApp.Project.ctx.SoilLayerItems.Local.Add(new SoilLayerItems
            {
                IDProject = moApp.Project.IDProject,
                idx = layer,
                IDZone = 1,
                Rho_lf = moApp.Project.ctx.SoilLayerResistivity.Local.ToList<SoilLayerResistivity>().SingleOrDefault((x) => x.Idx == layer).Res,
                Epsr_hf = 6.0,
                h = double.PositiveInfinity,
                z = double.PositiveInfinity
            });
            items = moApp.Project.ctx.SoilLayerItems.Local.ToList<SoilLayerItems>();
            // Any list with two or more items is flagged as two-layer. The exact layer count is
            // not stored in SoilModelLayer.
            if (items.Count < 2)
            {
                soilParam.SoilModelLayer = 1;
            }
            else
            {
                soilParam.SoilModelLayer = 2;
            }
            soilParam.SoilModelZone = 1;
            // The surface values come from items[0], the first entry in the local cache.
            soilParam.rhoe_lf = items[0].Rho_lf;
            soilParam.epsre_hf = items[0].Epsr_hf;
            soilParam.rhoe_eff = items[0].Rho_eff;
            soilParam.epsre_eff = items[0].Epsr_eff;
            // amax is the larger of total thickness and the largest measured Positive value, plus
            // 5%. A total thickness of 5 against a largest Positive of 10 gives 10.5.
            soilParam.amax = Math.Max(moApp.Project.ctx.SoilLayerThickness.Local.ToList<SoilLayerThickness>().Sum((x) => x.Res), list.Max((x) => x.Positive)) * 1.05;
            // rhomax is worked out the same way, from the largest layer Rho_lf and the largest
            // measured Positive.
            soilParam.rhomax = Math.Max(items.Max((x) => x.Rho_lf), list.Max((x) => x.Positive)) * 1.05;
            BN();
        }
        moApp.PN = true;
        VQN.AN(moApp);
        DetailPanel.RefreshBinds(PanelPages.Soil);
        DetailPanel.RefreshLayer();
        DetailPanel.ActivateGroupBox(SoilBoxes.Multilayer, true);
        DetailPanel.ActivateGroupBox(SoilBoxes.Results, true);
        NX();
        Messages.O(0, HFX.CF, ((MainApplication)moApp).O.O("str_finished_process"), false);
        // From here the status is PermittedCalculation. This overrides the ItCanBeCalculated set
        // above.
        moApp.Status.Value = XGSLabStatusEnum.PermittedCalculation;

        // Exactly one resistivity row means Single. Zero rows, or two or more, mean Multiple.
        if (moApp.Project.ctx.SoilLayerResistivity.Local.ToList<SoilLayerResistivity>().Count<SoilLayerResistivity>() == 1)
        {
            moApp.SoilModelLayer = XGSLabGlobals.Enums.EnumSoilLayers.Single;
        }
        else
        {
            moApp.SoilModelLayer = XGSLabGlobals.Enums.EnumSoilLayers.Multiple;
        }
        EN();
    }

    public bool kuf()
    {
        // The three module branches below handle their own checks. Everything else (design
        // modules) uses this branch.
        if (moApp.Module != XGSLabModule.Results3D && moApp.Module != XGSLabModule.SafetyTables && moApp.Module != XGSLabModule.Ground83)
        {
            // If the storage check fails, the method returns false before CalcSaved or the status
            // is touched.
            if (!moApp.Storage.XN())
            {
                return false;
            }
            moApp.Calc.CalcSaved = moApp.Storage.kwq(false);
            // Every element is re-enabled in index (idx) order before the status is reset to
            // NetworkDesigned.
            foreach (ElementEx element in moApp.OnElements.OrderBy((ElementEx x) => x.idx).ToList<ElementEx>())
            {
                element.Enabled = true;
            }
            moApp.Status.Value = XGSLabStatusEnum.NetworkDesigned;
            List<Limits> limits = YB.ksl(moApp);
            SoilParameter soilParam = YB.ksg(moApp);
            // The flag is set only when the first limit row has both Ustp and Ussp non-zero. This
            // branch never sets it back to false.
            if (
                limits != null
                && limits.Count<Limits>() > 0
                && limits[0].el_Ustp != 0.0
                && limits[0].el_Ussp != 0.0
            )
            {
                moApp.AreTSVLimitsApplied = true;
            }
            // qp is true only when both the surface layer thickness hs and its resistivity rhos
            // are positive.
            moApp.qp = (soilParam.hs > 0.0 && soilParam.rhos > 0.0);
        }
        else if (moApp.Module == XGSLabModule.SafetyTables)
        {
            moApp.Calc.CalcSaved = moApp.Storage.kwq(false);
            if (!moApp.Calc.CalcSaved)
            {
                // A failed load sets Warning_2nd_7 and returns false, whatever the later status
                // checks would give.
                moApp.Status.Value = XGSLabStatusEnum.Warning_2nd_7;
                return false;
            }
            this.O(EnumPPRes.Common, false);
            // Here success is decided by the status that O leaves, not by CalcSaved.
            return moApp.Status.Value == XGSLabStatusEnum.NetworkDesigned;
        }
        else if (moApp.Module == XGSLabModule.Ground83)
        {
            // Without any conductor the Ground83 path stops with a warning before loading.
            if (!moApp.Project.ctx.Conductors.Any<Conductors>())
            {
                moApp.Status.Value = XGSLabStatusEnum.Warning_2nd_7;
                return false;
            }
            moApp.Calc.CalcSaved = moApp.Storage.kwq(false);
            this.O(EnumPPRes.Grounding83, false);
            if (moApp.Status.Value == XGSLabStatusEnum.NetworkDesigned)
            {
                return true;
            }
            return false;
        }
        else
        {
            // Results3D path: stored net results are checked against the net cells. With no
            // results, CalcSaved keeps its previous value.
            List<NetsResults> netsResults = moApp.Project.ctx.NetsResults.ToList<NetsResults>();
            List<NetsCell> netsCell = YB.ksu(moApp);
            BVN.UN(moApp);
            if (netsResults.Count > 0)
            {
                string text2;
                // The validation result is written into CalcSaved. On failure its detail text is
                // appended to the message shown.
                if (!(moApp.Calc.CalcSaved = BVN.O(moApp, netsResults, netsCell, out text2)))
                {
                    A.VL.NN("Cálculo Incompleto." + text2);
                }
            }
            if (moApp.Calc.CalcSaved)
            {
                moApp.Status.Value = XGSLabStatusEnum.NetworkDesigned;
            }
        }
        return moApp.Calc.CalcSaved;
    }

    public bool kuh()
    {
        // A save needs a designed network. In Results3D mode YB.QN runs first, but the method
        // still returns false.
        if (moApp.Status.Value != XGSLabStatusEnum.NetworkDesigned)
        {
            if (moApp.Module == XGSLabModule.Results3D)
            {
                YB.QN(moApp);
            }
            return false;
        }
        // An already saved calculation is not written again. Callers receive false in that case
        // too.
        if (moApp.Calc.CalcSaved)
        {
            return false;
        }
        // JJ and LJ bracket the two storage writes. CalcSaved becomes true between them and is
        // returned as true.
        this.JJ();
        moApp.Storage.FN(false, true);
        moApp.Storage.FN(false);
        moApp.Calc.CalcSaved = true;
        this.LJ();
        return moApp.Calc.CalcSaved;
    }

    private void CX()
    {
        // The aec bar item is hidden in the Network module and shown in every other module.
        if (moApp.Module == XGSLabModule.Network)
        {
            aec.Visibility = BarItemVisibility.Never;
        }
        else
        {
            aec.Visibility = BarItemVisibility.Always;
        }
        // Any open NumericalInputForm is closed before the caption is rebuilt from moApp.VN.
        bool inputFormOpen = this.Exists<NumericalInputForm>();
        if (inputFormOpen)
        {
            this.GetForm<NumericalInputForm>().Close();
        }
        aec.Caption = this.FormatWithPrefix(moApp.VN, "STR_POINT");
        aec.Enabled = true;
    }

    private void UX()
    {
        // Results3D and SafetyTables have their own report builders. Every other module goes
        // through the options dialog in RX.
        if (moApp.Module == XGSLabModule.Results3D)
        {
            VX();
            return;
        }
        if (moApp.Module == XGSLabModule.SafetyTables)
        {
            IX();
            return;
        }
        RX();
    }

    private void RX()
    {
        ReportOptionsForm reportOptions = new ReportOptionsForm(moApp);
        reportOptions.ShowDialog();
        // Cancelling the options dialog returns before JJ, so no JJ/LJ pairing is opened.
        if (reportOptions.DialogResult != DialogResult.OK)
        {
            return;
        }
        this.JJ();
        try
        {
            IZ report = new IZ(moApp);
            report.O(reportOptions.cnj);
            ReportPrintTool reportPrintTool = new ReportPrintTool(report, false);
            reportPrintTool.PreviewForm.Text = moApp.Project.ProjectName;
            // LJ runs before the modal preview and again after the try. This closes the JJ pairing
            // on both the success and the error path.
            this.LJ();
            reportPrintTool.ShowRibbonPreviewDialog();
            // ShowRibbonPreviewDialog is modal, so the report and tool are disposed only after the
            // preview closes.
            report.Dispose();
            reportPrintTool.Dispose();
        }
        catch (Exception ex)
        {
            A.VL.O("Ocurrió un error al generar el reporte cod: 'ERP0001'.\n\nInformación de depuración:\n\n", ex, null);
        }
        this.LJ();
        // GetTotalMemory(true) forces a full garbage collection after the report objects are
        // disposed.
        long memory = GC.GetTotalMemory(true);
    }

    private void VX()
    {
        // Same JJ, preview, dispose and LJ sequence as RX, but without an options dialog.
        this.JJ();
        try
        {
            VZ report = new VZ(moApp);
            report.O();
            ReportPrintTool reportPrintTool = new ReportPrintTool(report, false);
            reportPrintTool.PreviewForm.Text = moApp.Project.ProjectName;
            reportPrintTool.ShowRibbonPreviewDialog();
            report.Dispose();
            reportPrintTool.Dispose();
        }
        catch (Exception ex)
        {
            A.VL.O("Ocurrió un error al generar el reporte cod: 'ERP0001'.\n\nInformación de depuración:\n\n", ex, null);
        }
        this.LJ();
        long memory = GC.GetTotalMemory(true);
    }

    private void IX()
    {
        // Same sequence as VX, using the PZ report.
        this.JJ();
        try
        {
            PZ report = new PZ(moApp);
            report.O();
            ReportPrintTool reportPrintTool = new ReportPrintTool(report, false);
            reportPrintTool.PreviewForm.Text = moApp.Project.ProjectName;
            reportPrintTool.ShowRibbonPreviewDialog();
            report.Dispose();
            reportPrintTool.Dispose();
        }
        catch (Exception ex)
        {
            A.VL.O("Ocurrió un error al generar el reporte cod: 'ERP0001'.\n\nInformación de depuración:\n\n", ex, null);
        }
        this.LJ();
        long memory = GC.GetTotalMemory(true);
    }

    private void QX()
    {
        // Unlike the other openers, this builds a new summary window on every call. Its caption is
        // taken from the afc bar item.
        HorizontalSummary summary = new HorizontalSummary(moApp);
        ConductorsSummaryForm test = new ConductorsSummaryForm(moApp);
        test.Initialize(summary.Items);
        DocumentsHelper.O(test);
        test.Show();
        test.RefreshGrid();
        test.Text = afc.Caption;
    }

    /// <summary>
    /// Only one area statistics window is kept. Its close handler clears the field so the next call
    /// builds a new one. Focusing it rebinds the detail panel with no page (MN), as the graph
    /// windows switch the panel's page on Enter.
    /// </summary>
    private void O(AreaVisualization area)
    {
        if (abk == null)
        {
            abk = new LT(moApp, area, EnumerationGraph.IDs3DSummarizedStatisticsArea);
            abk.Enter += new EventHandler(MN);
            abk.FormClosed += new FormClosedEventHandler(CN);
            // The caption is built from the current local time when the window is created.
            abk.Text = DateTime.Now.ToString("dd-MM-yyyy_HH_mm_ss xxxxxx");
            DocumentsHelper.O(abk);
            abk.Show();
            return;
        }
        // An existing window is only shown again. The area passed in is ignored.
        abk.Show();
    }

    protected void CN(object sender, EventArgs e)
    {
        abk = null;
    }

    private void O(RegionCalcForm region)
    {
        try
        {
            QJN statisticsForm = null;
            RegionCalcForm key = region;
            // Windows are cached per region. Each value in the switch gets its own QJN, created
            // once.
            if (!abj.ContainsKey(key))
            {
                // A region outside the six cases leaves statisticsForm null. The event hookup then
                // throws, and the catch reports it.
                switch (region)
                {
                    case RegionCalcForm.Touch:
                        statisticsForm = new QJN(moApp, RegionCalcForm.Touch);
                        break;
                    case RegionCalcForm.Step:
                        statisticsForm = new QJN(moApp, RegionCalcForm.Step);
                        break;
                    case RegionCalcForm.MTouch:
                        statisticsForm = new QJN(moApp, RegionCalcForm.MTouch);
                        break;
                    case RegionCalcForm.MStep:
                        statisticsForm = new QJN(moApp, RegionCalcForm.MStep);
                        break;
                    case RegionCalcForm.Ground83:
                        statisticsForm = new QJN(moApp, RegionCalcForm.Ground83);
                        break;
                    case RegionCalcForm.SafetyTables:
                        statisticsForm = new QJN(moApp, RegionCalcForm.SafetyTables);
                        break;
                }
                statisticsForm.FormClosed += new FormClosedEventHandler(UN);
                // The window's O event is routed to this form's handler for graph, index and point
                // tuples.
                statisticsForm.O += new TFX<(EnumerationGraph, int, Point3D)>(O);
                abj.Add(key, statisticsForm);
                DocumentsHelper.O(statisticsForm);
            }
            else
            {
                statisticsForm = abj[key];
            }
            // Cached and new windows are both refreshed with VN before being raised and shown.
            statisticsForm.VN();
            statisticsForm.BringToFront();
            statisticsForm.Show();
        }
        catch (Exception ex)
        {
            A.VL.O("Standing voltages: An error was detected in XW.GN.", ex, null);
        }
    }

    private void BX()
    {
        try
        {
            RegionCalcForm index;
            int i= 0;
            // The ints 0 to 5 are cast to RegionCalcForm and looked up in abj. Keys whose numeric
            // value is outside that range are not closed here.
            for (; i < 6; i++)
            {
                index = (RegionCalcForm)i;
                if (abj.ContainsKey(index))
                {
                    switch (index)
                    {
                        default:
                        case RegionCalcForm.Touch:
                        case RegionCalcForm.Step:
                        case RegionCalcForm.MTouch:
                        case RegionCalcForm.MStep:
                        case RegionCalcForm.Ground83:
                        case RegionCalcForm.SafetyTables:
                            // Every case, including default, closes the cached window. The ?.
                            // skips null entries.
                            abj[index]?.Close();
                            break;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            A.VL.O("XW.UN --> An error was detected while cleaning the statistic forms.", ex, null);
        }
    }

    private bool kuo(RegionCalcForm region)
    {
        // The return value only tells whether a window was cached. It stays true even if showing
        // it throws and the error is logged.
        bool existed = abj.ContainsKey(region);
        try
        {
            if (existed)
            {
                switch (region)
                {
                    case RegionCalcForm.Touch:
                    case RegionCalcForm.Step:
                    case RegionCalcForm.MTouch:
                    case RegionCalcForm.MStep:
                    case RegionCalcForm.Ground83:
                    case RegionCalcForm.SafetyTables:
                        abj[region].Show();
                        abj[region].BringToFront();
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            A.VL.O("Standing voltages --> An error was detected.", ex, null);
        }
        return existed;
    }
}

}
