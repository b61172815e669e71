/*
 * Loads an opened project into the main window. InitializeProject reads the stored project records
 * through YB and removes conductor or net records according to the module. It then clears the
 * result collections and sets the module, standard, soil and waveform values. On a full load it
 * also drives the CAD image, the calculation path and which DetailPanel pages and group boxes are
 * active, using local flags set early and read late. OpenProjectFile lets the user pick an .xgs
 * file, reads it with O and then calls InitializeProject with the mode that read leaves behind,
 * and both methods call LJ in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Numerics;
using XGSLab.Classes;
using XGSLab.Properties;
using XGSLabData.db;

namespace A
{
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Inicializa el proyecto actual.
        /// </summary>
        public void InitializeProject(int mode = 30, bool fullLoad = true)
        {
            // Every return inside this try passes through the finally block, so LJ runs on all
            // exits, including the early ones for a missing or closed project. Exceptions from any
            // step, such as the CAD image error thrown further down, reach the catch, which hands
            // them to A.VL.O with the tag "XN" instead of rethrowing.
            try
            {
                // Flags set by the steps below and read by the page and group-box steps near the
                // end. a is true for any module but C. c marks the waveform step as done, d the
                // soil step, e the result of kuf, f the result of O for the module, and h the
                // answer to the CAD prompt.
                bool a;
                bool c;
                bool d;
                bool e;
                bool f;
                bool h;
                double i;

                // This is reset before the project checks, so it is false even when the method
                // returns early below.
                Settings.Default.Orientation = false;

                // Ensure Project is open
                if (moApp?.Project?.ctx == null)
                {
                    // Nothing is read or reset when there is no project context, but the finally
                    // block still calls LJ.
                    return;
                }

                // ZX runs before the IsOpen test, so it is called even for a project whose context
                // exists but is not open.
                ZX();
                if (!moApp.Project.IsOpen)
                {
                    return;
                }

                // Set default values
                a = false;
                // All flags start false and i starts at 0 on every call. c, d, e and h stay false
                // unless a later branch sets them, and the final tab and group-box choices read
                // them that way.
                c = false;
                d = false;
                e = false;
                f = false;
                h = false;
                i = 0;

                // Close Detail Panel if active
                if (!fullLoad) JJ();

                // History File
                moApp.HistoryFiles.Add(String.Concat(moApp.Project.DatabasePath, "|", moApp.Project.ProjectName));
                // The entry added above joins DatabasePath and ProjectName with a bar, so a path
                // "x.xgs" and a name "Grid" are stored as "x.xgs|Grid".
                moApp.HistoryFiles.Save();

                // Save Path for next open file dialog
                TX();

                // Only the folder of the database path is kept, and OpenProjectFile uses it as the
                // InitialDirectory of its next dialog.
                moApp.Registry.LastPrjPath = Path.GetDirectoryName(moApp.Project.DatabasePath);
                moApp.Registry.Save();

                // Read Project Info
                var connsList = YB.kss(moApp);
                // condsList and condstrList hold Conductors entities, since they are removed from
                // ctx.Conductors for ShieldA. condsList, szItems and connsList are also read again
                // in the calculation and soil steps further down.
                var condsList = YB.ksq(moApp);
                var segsList = YB.ksr(moApp);
                var condstrList = YB.kta(moApp);
                var szItems = YB.ksm(moApp);

                // olimitsList decides AreTSVLimitsApplied in both soil-zone branches below. The
                // uniform case reads only its first element, and the multizone case reads only its
                // count.
                var olimitsList = YB.ksl(moApp);
                var oPInfo = YB.krv(moApp);
                var pvar = YB.krx(moApp);
                // These two fields are set on the object YB.krx returned, before anything else
                // reads it. Only pvar.od_Fq is read later in this method.
                pvar.IdCond = 0;
                pvar.IdCondType = -1;

                var oSoilPar = YB.ksg(moApp);
                var oRefSelect = YB.krz(moApp);

                // Integer columns of the project info are cast straight to enums. A C# enum cast
                // keeps any stored integer, so a value with no named member passes through
                // unchanged.
                XGSLabGlobals.Enums.Standard oStd = (XGSLabGlobals.Enums.Standard)oPInfo.RefStd;
                moApp.Module = (XGSLabGlobals.Enums.XGSLabModule)oPInfo.Module;
                moApp.Standard = oStd;
                moApp.StandardShield = (XGSLabGlobals.Enums.StandardShield)oRefSelect.Shield;

                // For ShieldA, the records in condsList and condstrList are removed from the
                // context. The net lists read next are kept for ShieldA, because its calculation
                // branch tests nodesList and busList.
                if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.ShieldA)
                {
                    YB.BN(moApp);
                    var condToRemove = moApp.Project.ctx.Conductors.RemoveRange(condsList);
                    // Remove outer cond.
                    var condToRemoveA = moApp.Project.ctx.Conductors.RemoveRange(condstrList);
                }

                // Nets
                var nodesList = YB.ksu(moApp);
                var nodesBoundaryList = YB.kte(moApp);
                var busList = YB.ktf(moApp);
                var boundList = YB.NN(moApp);

                // For every module other than ShieldA, all four net lists are removed from
                // NetsCell and NetsBus. The list variables themselves still hold their items
                // afterwards.
                if (moApp.Module != XGSLabGlobals.Enums.XGSLabModule.ShieldA)
                {
                    var dtToRemove = moApp.Project.ctx.NetsCell.RemoveRange(nodesList);
                    var dtToRemove2 = moApp.Project.ctx.NetsCell.RemoveRange(nodesBoundaryList);
                    var dtToRemove3 = moApp.Project.ctx.NetsBus.RemoveRange(busList);
                    var dtToRemove4 = moApp.Project.ctx.NetsBus.RemoveRange(boundList);
                }

                // Using & on two bools evaluates both sides without short-circuiting, and the
                // result matches &&. With the default mode of 30 this block never runs.
                // OpenProjectFile passes whatever mode its read leaves, so a mode under 30 on a
                // full load negates Deltaz on each ImportData entity in Local, e.g. 2.5 becomes
                // -2.5.
                if (mode < 30 & fullLoad)
                {
                    // ToList copies Local before the loop, so the loop walks that copy rather than
                    // the live collection.
                    foreach (var dt in moApp.Project.ctx.ImportData.Local.ToList())
                    {
                        dt.Deltaz *= -1;
                    }
                }

                // Save Project Info
                BN();

                // Reset Arrays
                moApp.Results.O();
                // The result collections are emptied before any calculation below runs, so results
                // held from a previous load are not carried into this one.
                moApp.pb.Clear();
                moApp.NETSResults.Clear();
                moApp.GResults.Clear();
                moApp.PostPro.O();

                // Set Module
                a = moApp.Module != XGSLabGlobals.Enums.XGSLabModule.C;
                // a is false only for module C. In that case the module becomes the enum value
                // with underlying number 0; otherwise it is reset to oPInfo.Module as set above.
                // Every later module test in this method sees that adjusted value.
                moApp.Module = (XGSLabGlobals.Enums.XGSLabModule)((a == false) ? 0 : oPInfo.Module);

                // Verify if default color system should be applied
                if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.TSVArea)
                {
                    // For TSVArea the color mode is forced to Elements on each load, replacing any
                    // stored Gui setting.
                    moApp.Properties.Gui.SystColBy = XGSLabGlobals.Enums.EnumLYColBy.Elements;
                }

                if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.E)
                {
                   XF();
                }
                // f keeps the bool result of O for the current module. It gates both the scheduler
                // step below and the whole status and calculation sequence after the load message.
                f = O(moApp.Module);

                // Verify if calculation is needed
                if (moApp.Properties.Scheduler.On == true)
                {
                    // Convert.ToBoolean on a bool returns it unchanged, so this is a plain test of
                    // f.
                    if (Convert.ToBoolean(f) == true)
                    {
                        // VN takes pvar.od_Fq here and is set from it again later for modules
                        // other than C and E. Next, any stored SoilModelLayer above 2 is clamped
                        // to 2, e.g. 4 gives 2 while 1 stays 1.
                        moApp.VN = pvar.od_Fq;

                        // Set Soil Model Layer Mode
                        moApp.SoilModelLayer = (XGSLabGlobals.Enums.EnumSoilLayers)
                            ((oSoilPar.SoilModelLayer > 2) ? 2 : oSoilPar.SoilModelLayer);
                        // Set Soil Model Zone Mode
                        moApp.SoilModelZone = (XGSLabGlobals.Enums.EnumSoilZones)oSoilPar.SoilModelZone;
                    }
                    else
                    {
                        // When f is false with the scheduler on, the status becomes WaveformFilled
                        // and the soil modes keep their previous values.
                        moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.WaveformFilled;
                    }
                }

                // Everything that touches DetailPanel, the CAD image and the calculation runs only
                // on a full load. Otherwise only OX is called, in the else at the end.
                if (fullLoad == true)
                {
                    // Populate DetailPanel
                    UpdateProjectCaption();

                    // CN runs for TSVArea, TSVLine and MF, and UN runs only for EF.
                    if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.TSVArea ||
                        moApp.Module == XGSLabGlobals.Enums.XGSLabModule.TSVLine ||
                        moApp.Module == XGSLabGlobals.Enums.XGSLabModule.MF)
                    {
                        CN();
                    }
                    if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.EF)
                    {
                        UN();
                    }

                    SX();

                    // Initialize Detail Panel
                    DetailPanel.Initialize(moApp, XGSLab.Controls.PanelPages.Null);
                    // Initializing is set after Initialize, so Initialize itself runs with the
                    // previous value. The flag stays true while the group boxes and binds below
                    // are set, and is cleared after the final RefreshBinds.
                    DetailPanel.Initializing = true;

                    // The CAD image path runs only when the project has conductors and no CAD
                    // entities. Otherwise OX is called alone.
                    if (moApp.Project.ctx.CadEntities.Any() || !moApp.Project.ctx.Conductors.Any())
                    {
                        OX();
                    }
                    else
                    {
                        // Create DXF Options
                        YB.JN(moApp);

                        // Calculate Raster Image
                        UFX.AN(moApp.Project.ctx);

                        // Update Bitmap
                        OX();

                        // Check if Image is generated
                        Boolean res;
                        // XN reports failure through its return value and the image check through
                        // res. On failure the thrown exception carries CadManager.Errors joined by
                        // new lines, and the catch at the end of this method receives it.
                        if (moApp.CadManager.XN(true, out res) == false)
                        {
                            throw new Exception(string.Join(Environment.NewLine, moApp.CadManager.Errors));
                        }

                        if (res == true)
                        {
                            // The prompt text joins the two translated strings with a blank line
                            // between them. Its bool answer in h is kept, and h true later raises
                            // the status to SolutionsFound2.
                            h = A.VL.O(((A.MainApplication)moApp).O.O("CadErrorTitle") + "\r\n\r\n" +
                                ((A.MainApplication)moApp).O.O("CadErrorMsg2"), "");
                            if (h == false)
                            {
                                // When the answer is false, XN(false, true) runs, LJ is called and
                                // the method returns. The finally block then calls LJ again on the
                                // way out.
                                Boolean loi = XN(false, true);
                                LJ();
                                return;
                            }
                        }
                    }

                    // Additional Messages
                    if (moApp.Project.ProjectName != "")
                    {
                        // Reached only for a project whose ProjectName is not empty. The status
                        // and calculation sequence below is inside the same check, so a project
                        // without a name skips it and keeps the status set earlier.
                        Messages.O(MessageKind.Info,
                            HFX.RF,
                            String.Concat("Proyecto cargado con éxito.", moApp.Project.ProjectName),
                            false
                            );

                        // With f false the whole sequence is skipped, and the matching else sets
                        // the status to WaveformFilled.
                        if (Convert.ToBoolean(f) == true)
                        {
                            // This first status is overwritten a few steps below by WaveformFilled
                            // or ModuleSet, depending on a.
                            moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.WaveformFilled;

                            if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.TSVArea)
                            {
                                // ahy and ajp are shown in each listed module except ShieldA,
                                // which hides them. Both are disabled for TSVArea and TSVLine and
                                // both enabled for MF, while E enables only ahy. Modules not
                                // listed leave both items as they were.
                                ahy.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                ajp.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                ahy.Enabled = false;
                                ajp.Enabled = false;
                            }
                            else if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.TSVLine)
                            {
                                ahy.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                ajp.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                ahy.Enabled = false;
                                ajp.Enabled = false;
                            }
                            else if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.MF)
                            {
                                ahy.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                ajp.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                ahy.Enabled = true;
                                ajp.Enabled = true;
                            }
                            else if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.E)
                            {
                                ahy.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                ajp.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                                ahy.Enabled = true;
                                ajp.Enabled = false;
                            }
                            else if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.ShieldA)
                            {
                                ahy.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                ajp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                            }

                            // On this path ady is switched to page ael whatever the module.
                            ady.SelectedPage = ael;

                            // a false means the module was C as stored, so the status becomes
                            // WaveformFilled; any other module gets ModuleSet.
                            if (a == false)
                            {
                                moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.WaveformFilled;
                            }
                            else
                            {
                                moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.ModuleSet;
                            }

                            // Unlike the scheduler clamp above, a stored layer value above 2 maps
                            // to the Multilayer member here, and values up to 2 are cast directly.
                            if (oSoilPar.SoilModelLayer > 2)
                            {
                                moApp.SoilModelLayer = XGSLabGlobals.Enums.EnumSoilLayers.Multilayer;
                            }
                            else
                            {
                                moApp.SoilModelLayer = (XGSLabGlobals.Enums.EnumSoilLayers)oSoilPar.SoilModelLayer;
                            }
                            moApp.SoilModelZone = (XGSLabGlobals.Enums.EnumSoilZones)oSoilPar.SoilModelZone;

                            // c becomes true for every module other than C and E. For E it depends
                            // on whether moApp.ot has items, and module C leaves c false.
                            if (moApp.Module != XGSLabGlobals.Enums.XGSLabModule.C)
                            {
                                if (moApp.Module != XGSLabGlobals.Enums.XGSLabModule.E)
                                {
                                    c = true;
                                    // Set Wave Type preferably Frequency
                                    moApp.VN = pvar.od_Fq;
                                }
                                else
                                {
                                    // Check if transient results are available
                                    var tdpar = YB.krw(moApp);
                                    // tdpar comes from YB.krw and is changed only when fmax is
                                    // zero. An empty ot sets the status back to ModuleSet and
                                    // leaves c false, so the tab step later calls this.O with the
                                    // Waveform page.
                                    if (!moApp.ot.Any())
                                    {
                                        c = false;
                                        moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.ModuleSet;
                                    }
                                    else
                                    {
                                        c = true;
                                        if (tdpar.fmax == 0)
                                        {
                                            // A zero fmax is derived from the largest frequency F
                                            // in ot, scaled by 1e-6. For example, a largest F of
                                            // 5,000,000 gives an fmax of 5. This branch only runs
                                            // when ot has at least one item, so Max never sees an
                                            // empty sequence.
                                            tdpar.fmax = moApp.ot.Max(t => t.F) / 1000000.0;
                                        }
                                    }
                                }
                            }

                            if (moApp.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.Uniform)
                            {
                                // First, check if SoilLayerItems has SAG results, or only has one layer
                                d = (moApp.Project.ctx.SoilLayerItems.Local.Count == 1 && i != 0)
                                    || (oSoilPar.rhoe_lf > 0 && oSoilPar.rho1_lf == 0 && oSoilPar.rho2_lf == 0 && moApp.Project.ctx.SoilLayerItems.Local.Count < 2)
                                    ? true
                                    : false;
                                // d arrives here true when a single-layer test passes. For
                                // example, rhoe_lf = 100 with rho1_lf and rho2_lf at 0 and one
                                // SoilLayerItems entry passes the second test. It is then cleared
                                // for module C, where a is false, which keeps that module out of
                                // the effective-soil step and the soil group-box step.
                                d = (d && a) ? true : false;

                                // With no limits the flag keeps its previous value. Otherwise only
                                // the first entry's el_Ustp decides, and a value of 0 or less
                                // gives false.
                                if (olimitsList.Count() > 0) moApp.AreTSVLimitsApplied = (olimitsList.ElementAt(0).el_Ustp > 0) ? true : false;

                                if (d == true)
                                {
                                    // rhoe_eff is computed only while it is zero, so a stored
                                    // nonzero value is kept. O(oSoilPar, module) runs first. VQN.O
                                    // is then called twice with the same arguments at the current
                                    // moApp.VN, once for its Rho and once for its Eps.
                                    if (oSoilPar.rhoe_eff == 0)
                                    {
                                        O(oSoilPar, moApp.Module);
                                        // Effective Soil Layer must be calculated with actual frequency
                                        oSoilPar.rhoe_eff = VQN.O(moApp, oSoilPar.rhoe_lf, oSoilPar.epsre_hf, (XGSLabGlobals.Enums.SoilFreqDep)oSoilPar.CalcModel, moApp.VN).Rho;
                                        oSoilPar.epsre_eff = VQN.O(moApp, oSoilPar.rhoe_lf, oSoilPar.epsre_hf, (XGSLabGlobals.Enums.SoilFreqDep)oSoilPar.CalcModel, moApp.VN).Eps;
                                    }
                                }
                                else
                                {
                                    // With d false, d is recomputed from the SoilLayerItems count,
                                    // and more than one entry sets it true. r also goes to
                                    // BVN.kxm. A false return calls XN(!fullLoad, false), here
                                    // XN(false, false) since this runs only on a full load, and
                                    // ends the method while the finally still calls LJ.
                                    var r = moApp.Project.ctx.SoilLayerItems.Local.Count;
                                    d = (r > 1) ? true : false;
                                    if (BVN.kxm(moApp, r) == false)
                                    {
                                        Boolean loi = XN(!fullLoad, false);
                                        return;
                                    }
                                }
                            }
                            // Verify if SoilModelZone is Multizone, then apply Multizone
                            else if (moApp.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.Multizone)
                            {
                                // Check if model contains a validated Soil Zone to be viable
                                d = (szItems.Count() > 0 && VQN.O(moApp, szItems) == false) ? true : false;
                                // d is true when at least one soil zone exists and VQN.O returns
                                // false for them. Limits count as applied only with one limit per
                                // zone: 3 zones with 3 limits gives true, while 3 zones with 2
                                // limits, or 0 zones with 0 limits, gives false.
                                moApp.AreTSVLimitsApplied = (olimitsList.Count() == szItems.Count() && olimitsList.Count() > 0) ? true : false;
                            }
                            else if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.ShieldA ||
                                moApp.Module == XGSLabGlobals.Enums.XGSLabModule.EF ||
                                moApp.Module == XGSLabGlobals.Enums.XGSLabModule.Forces)
                            {
                                // Reached only when the zone mode is neither Uniform nor
                                // Multizone. In that case these three modules set d true.
                                d = true;
                            }

                            // Waveform Tab and Procedure
                            if (c == true)
                            {
                                // aec is hidden for E and TSVArea. Every other module gets a
                                // caption built by FormatWithPrefix from VN and GDN.O(28668).
                                if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.E || moApp.Module == XGSLabGlobals.Enums.XGSLabModule.TSVArea)
                                {
                                    aec.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                                }
                                else
                                {
                                    aec.Caption = this.FormatWithPrefix(moApp.VN, GDN.O(28668));
                                }

                                // ShieldApplied replaces the earlier status once c is true, and
                                // the calculation steps below raise it further.
                                moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.ShieldApplied;

                                // Verify if Conductors-Segments should be defined
                                if (moApp.Module != XGSLabGlobals.Enums.XGSLabModule.ShieldA)
                                {
                                    // Verify if Soil Has Been Defined Properly
                                    if (d == true)
                                    {
                                        // EN runs and the status reaches SolutionsFound1 only when
                                        // d is true and the module is not C.
                                        if (moApp.Module != XGSLabGlobals.Enums.XGSLabModule.C)
                                        {
                                            // Distribute Injected Current
                                            EN();

                                            moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.SolutionsFound1;

                                            // Verify whether Soil Series Impedance has been applied
                                            if (oSoilPar.hs > 0)
                                            {
                                                // qp is true only when hs and rhos are both
                                                // positive. hs = 0.5 with rhos = 3000 gives true,
                                                // while hs = 0 gives false whatever rhos is.
                                                if (oSoilPar.rhos > 0)
                                                {
                                                    moApp.qp = true;
                                                }
                                                else
                                                {
                                                    moApp.qp = false;
                                                }
                                            }
                                            else
                                            {
                                                moApp.qp = false;
                                            }

                                            // With condsList empty the status stays
                                            // SolutionsFound1 and kuf is never called, so e stays
                                            // false.
                                            if (condsList.Any())
                                            {
                                                // Segmentized is set before the combo boxes are
                                                // filled and before kuf runs.
                                                moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.Segmentized;

                                                DetailPanel.PopulateComboTag();
                                                DetailPanel.PopulateComboChck();

                                                // Start Calculation
                                                e = kuf();

                                                // e keeps the result of kuf. It later decides
                                                // whether the Results page is chosen and whether the
                                                // calculation group boxes are enabled or disabled.
                                                if (e == true)
                                                {
                                                    // Verify Module for V reintroduction
                                                    if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.TSVArea)
                                                    {
                                                        XGSLabData.db.GPRItems r = null;
                                                        // The list s holds the distinct idx values of the
                                                        // elements. It is built here but not read within
                                                        // this method.
                                                        List<Int32> s = moApp.OnElements.Select(el => el.idx).Distinct().ToList();
                                                        // Each element looks up its result by its idx (the
                                                        // result's IDElement, as MainWindow.OpenProject looks up a foot's).
                                                        // SingleOrDefault throws if more than one result
                                                        // shares the same IDElement.
                                                        foreach (var oElemEx in moApp.OnElements.OrderBy(el => el.idx))
                                                        {
                                                            r = moApp.Results.gef.SingleOrDefault(g => g.IDElement == oElemEx.idx);
                                                            if (r != null)
                                                            {
                                                                // Each result's magnitude V and angle θ =
                                                                // A.XL.AN(r.PhiV) become rectangular parts: Re =
                                                                // V·cos θ and Im = V·sin θ. For V = 10 and θ = 0
                                                                // this stores 10 and 0. Elements without a matching
                                                                // result keep their previous el_V_Re and el_V_Im.
                                                                Complex v = new Complex(r.V * Math.Cos(A.XL.AN(r.PhiV)), r.V * Math.Sin(A.XL.AN(r.PhiV)));
                                                                oElemEx.el_V_Re = v.Real;
                                                                oElemEx.el_V_Im = v.Imaginary;
                                                            }
                                                        }
                                                    }

                                                    // Only EF updates the point-cloud scale after a
                                                    // successful kuf.
                                                    if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.EF)
                                                    {
                                                        // Update Scale for 3D dots
                                                        DetailPanel.UpdateScalePCloud();
                                                    }

                                                    // Populate publish viewport
                                                    GF();
                                                }
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // Check if Cells Returned Solution
                                    if (nodesList.Any())
                                    {
                                        // Check if Isolated Nodes Were Solved
                                        if (busList.Any())
                                        {
                                            // ShieldA reaches kuf only when nodesList and busList,
                                            // the lists kept for it at load time, both have
                                            // entries. Otherwise the status stays at
                                            // ShieldApplied.
                                            moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.Segmentized;

                                            e = kuf();
                                            if (e == true)
                                            {
                                                // Populate publish viewport
                                                GF();
                                            }
                                        }
                                    }
                                }

                                // Calculations were performed
                                if (moApp.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.Segmentized)
                                {
                                    // Status tests rely on the numeric order of XGSLabStatusEnum,
                                    // so this runs for Segmentized and any member with a higher
                                    // value. Nodes is created only when null and is otherwise
                                    // reused, while ElectrodesEx is replaced by a new instance
                                    // before each Analyze.
                                    if (moApp.Nodes == null) moApp.Nodes = new FQN(moApp);
                                    moApp.Nodes.XN(connsList);

                                    // Electrodes and Conductivity Analysis
                                    moApp.ElectrodesEx = new ElectrodesAnalysisClass(moApp);
                                    moApp.ElectrodesEx.Analyze();
                                }
                            }
                        }
                        else
                        {
                            // With f false the sequence above is skipped and the status is set to
                            // WaveformFilled.
                            moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.WaveformFilled;
                        }
                    }

                    // Activate Results Tab
                    if (e)
                    {
                        // qh is cleared only on this path, where kuf returned true.
                        this.O(XGSLab.Controls.PanelPages.Results);
                        moApp.qh = false;
                    }
                    else
                    {
                        // Activate Data Tab if Segments are present
                        if (moApp.Project.ctx.Conductors.Local.Any() &&
                            moApp.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.SolutionsFound1)
                        {
                            // This branch needs conductors in Conductors.Local and a status of at
                            // least SolutionsFound1. The Soil branch needs both d and c, and the
                            // Waveform branch needs c false.
                            this.O(XGSLab.Controls.PanelPages.Data);
                            var frm = this.O(0);
                        }
                        else if (d && c)
                        {
                            // Activate Soil Tab
                            this.O(XGSLab.Controls.PanelPages.Soil);
                        }
                        else if (!c)
                        {
                            // Activate Waveform Tab
                            this.O(XGSLab.Controls.PanelPages.Waveform);
                        }
                    }

                    // Delete Entities with Zero Length
                    IN();

                    // These calls run after the page choice above, so when c is true this.O also
                    // receives the Waveform page. When d is true, the Soil page follows at the end
                    // of the next block.
                    if (c)
                    {
                        this.O(XGSLab.Controls.PanelPages.Waveform);
                        DetailPanel?.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Frequency, true);
                        DetailPanel?.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, true);
                        DetailPanel?.ActivateGroupBox(XGSLab.Controls.StandardBoxes.Standard);
                    }

                    if (d)
                    {
                        // Activate the Soil Tab
                        moApp.ON = false;
                        // The Model group box is disabled only for TSVArea.
                        if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.TSVArea)
                        {
                            DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Model, false);
                        }
                        else
                        {
                            DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Model, true);
                        }
                        // The Uniform box needs both layer and zone to be Uniform, while the
                        // Multizone and Multilayer boxes each follow their own mode. So with zone
                        // Multizone and layer Multilayer, both of those boxes are active.
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Uniform,
                            moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Uniform && moApp.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.Uniform ? true : false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Multizone, moApp.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.Multizone ? true : false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Multilayer,
                            moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Multilayer ? true : false);

                        // Verify if results are available
                        if (moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Uniform &&
                            moApp.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.Uniform)
                        {
                            // The Results box follows data already present: a nonzero rhoe_eff in
                            // the uniform case, more than one zone for Multizone, and more than
                            // one layer item from YB.ksh for Multilayer. Any other combination
                            // leaves the box unchanged.
                            DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Results,
                                (oSoilPar.rhoe_eff == 0) ? false : true);
                        }
                        else if (moApp.SoilModelZone == XGSLabGlobals.Enums.EnumSoilZones.Multizone)
                        {
                            List<SoilZoneItems> zitems = YB.ksm(moApp);
                            DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Results,
                                (szItems.Count() > 1) ? true : false);
                        }
                        else if (moApp.SoilModelLayer == XGSLabGlobals.Enums.EnumSoilLayers.Multilayer)
                        {
                            List<SoilLayerItems> slitems = YB.ksh(moApp);
                            DetailPanel.ActivateGroupBox(XGSLab.Controls.SoilBoxes.Results,
                                (slitems.Count() > 1) ? true : false);
                        }

                        // Distribute Currents Into the Soil
                        EN();

                        // EN runs here for every load with d true, even when it already ran in the
                        // calculation step above.
                        this.O(XGSLab.Controls.PanelPages.Soil);
                        DetailPanel.RefreshBinds(XGSLab.Controls.PanelPages.Soil);
                    }

                    // Verify if Calculations were performed
                    if (moApp.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.Segmentized)
                    {
                        // Run and Display
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Debug, true, true);
                        // The study and data boxes are enabled only once the status has reached
                        // Segmentized. Below that they keep whatever state the panel already had.
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.StudyBoxes.Compute, true, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.SetConn, true, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Draw, true, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Display, true, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.Shielding, true, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.ShieldingA, true, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DataBoxes.ElectrodeDataReport, true, true);
                    }

                    if (e)
                    {
                        // After a successful kuf, lc_p_SCL on the object from YB.kse and ApplySCL
                        // on AcTV are both cleared, with BN called between them. AcTV is checked
                        // first because it may be null.
                        var ocdd = YB.kse(moApp);
                        ocdd.lc_p_SCL = false;
                        BN();

                        if (moApp.Properties.Gui.AcTV != null)
                        {
                            moApp.Properties.Gui.AcTV.ApplySCL = false;
                        }

                        // The result-related groups are enabled together here and disabled
                        // together in the else. A new result group therefore needs a call in both
                        // lists.
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Frequency, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.WaveformBoxes.Transient, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.TouchAndStep, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.MagneticField, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LimitsBoxes.ElectricField, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Scale, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Distributions, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.HarmImpedance, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.NetsSol, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Shield, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Shield_A, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesTSV.AreaCalculation, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesTSV.LineCalculation, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesMF.AreaCalculation, true, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesM.LineCalculation, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesEF.AreaCalculation, true, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesE.LineCalculation, true);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.EMForcesBoxes.Calculation, true);

                        // The caption is rebuilt here from VN with the same format as in the
                        // waveform step, so it is refreshed for every module after a successful
                        // kuf.
                        aec.Caption = this.FormatWithPrefix(moApp.VN, GDN.O(28668));
                    }
                    else
                    {
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Scale, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Distributions, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.HarmImpedance, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.NetsSol, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Shield, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.DBoxes.Shield_A, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesTSV.AreaCalculation, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesTSV.LineCalculation, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesMF.AreaCalculation, false, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesM.LineCalculation, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.AreaBoxesEF.AreaCalculation, false, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.LineBoxesE.LineCalculation, false);
                        DetailPanel.ActivateGroupBox(XGSLab.Controls.EMForcesBoxes.Calculation, false);
                    }

                    // Binds are refreshed for all pages before Initializing is cleared, so the
                    // refresh still runs in initializing mode.
                    DetailPanel.RefreshBinds(XGSLab.Controls.PanelPages.Null);
                    DetailPanel.Initializing = false;

                    // Adjust Views
                    if (moApp.Status.Value < XGSLabGlobals.Enums.XGSLabStatusEnum.SolutionsFound2)
                    {
                        // Below SolutionsFound2, the level is 3 for modules other than EF and
                        // Forces, 1 for EF, and DefaultFragLevelShieldA for Forces. From
                        // SolutionsFound2 on, those other modules get 0, EF keeps 1 and Forces
                        // gets no call.
                        if (moApp.Module != XGSLabGlobals.Enums.XGSLabModule.EF &&
                            moApp.Module != XGSLabGlobals.Enums.XGSLabModule.Forces)
                        {
                            DetailPanel.DefaultFragLevel(3);
                        }
                        else
                        {
                            if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.EF)
                            {
                                DetailPanel.DefaultFragLevel(1);
                            }
                            else
                            {
                                DetailPanel.DefaultFragLevelShieldA();
                            }
                        }
                    }
                    else
                    {
                        if (moApp.Module != XGSLabGlobals.Enums.XGSLabModule.EF &&
                            moApp.Module != XGSLabGlobals.Enums.XGSLabModule.Forces)
                        {
                            DetailPanel.DefaultFragLevel(0);
                        }
                        else
                        {
                            if (moApp.Module == XGSLabGlobals.Enums.XGSLabModule.EF)
                            {
                                DetailPanel.DefaultFragLevel(1);
                            }
                        }
                    }

                    if (h)
                    {
                        // h is set only by the CAD prompt answer. This raise comes after the view
                        // levels above, so those levels were picked from the earlier status.
                        moApp.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.SolutionsFound2;
                    }

                    // Activate Data Elements on DetailPanel.dbTools List
                    DetailPanel.RefreshDataElements();

                    // Activate Elements
                    moApp.CadManager?.QN();
                }
                else
                {
                    // Update Main Title
                    OX();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends here, after which the finally block
                // runs.
                A.VL.O("XN", ex, null);
            }
            finally
            {
                // LJ runs on every exit from InitializeProject, including the early returns and
                // the handled exceptions.
                LJ();
            }
        }

        /// <summary>
        /// (Abrir Archivo de proyecto, abrir como nuevo).
        /// </summary>
        private void OpenProjectFile()
        {
            // mode starts at 0 and is passed by ref to O, so InitializeProject receives whatever
            // value that read leaves. A value under 30 enables the Deltaz sign change there.
            Int32 mode = 0;

            // Browse Dialog for Opening the file
            OpenFileDialog c = new OpenFileDialog();
            // The dialog offers only .xgs files and opens in the LastPrjPath folder that
            // InitializeProject stored on the previous load. RestoreDirectory restores the
            // process's current directory after the dialog closes.
            c.AddExtension = true;
            c.DefaultExt = "*.xgs";
            c.Filter = "Formatos XGS-Sim(*.xgs)|*.xgs";
            c.FilterIndex = 1;
            c.RestoreDirectory = true;
            c.InitialDirectory = moApp.Registry.LastPrjPath;
            // Cancelling returns before the project or any message is touched. This return is
            // outside the try, so LJ is not called on it.
            if (c.ShowDialog() != DialogResult.OK)
                return;

            // Start Database
            moApp.Project.ReleaseProject(c.FileName);

            // Additional Messages
            Messages.O(MessageKind.Info,
                "PController04",
                ((A.MainApplication)moApp).O.O("PController05", new Object[] { Path.GetFileName(c.FileName).Replace(".xgs", "") }),
                false
                );

            // The message above gets the file name with every ".xgs" removed, e.g. "plant.xgs"
            // becomes "plant", while "PLANT.XGS" stays as it is because Replace is case-sensitive.
            // Inside this try, any exception from reading, initializing or FN ends the method, and
            // the finally still calls LJ.
            try
            {
                // Read the File
                if (O(ref mode, c.FileName, false, true, true) == false)
                {
                    // A false read stops here without initializing the project, and the finally
                    // block still runs.
                    return;
                }

                // The translator is assigned before InitializeProject, which then runs with the
                // mode from the read and a full load.
                moApp.Project.Translator = ((A.MainApplication)moApp).O;

                InitializeProject(mode, true);

                // FN(false) runs only after InitializeProject has returned, whichever path that
                // method took.
                FN(false);
            }
            catch (Exception)
            {
            }
            finally
            {
                LJ();
            }
        }
    }
}
