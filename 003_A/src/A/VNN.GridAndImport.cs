/*
 * Adjusts a conductor data-entry grid and imports conductors into the project's Entity Framework
 * context, all driven by the shared form state in diy (its Module, Settings.BN, Status and
 * Project.ctx). KN calls base.RN on two groups of keys and, depending on Settings.BN and the
 * module, swaps which group gets the extra "", -1 arguments. The mouse-wheel handler moves the
 * focused row, and the cell-change handler updates flags and status for the edited Conductors row.
 * The import matches each incoming conductor to a library entry, adds clones to the context,
 * remaps IDMain links to the new IDs, and then passes that map on with the connections call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Repository;
using System.Runtime.CompilerServices;
using System.Data.Entity;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid;
using XGSLab;
using XGSLabGlobals.Enums;
using DevExpress.XtraGrid.Views.BandedGrid;
using XGSLabData.db;
using PRIROBEXLibrary.Enums;
using DevExpress.XtraGrid.Views.Base;
using System.Security.Cryptography;
using DevExpress.XtraEditors;

namespace A
{
    public partial class VNN : DataEntryForm
    {
        /// <summary>
        /// Chooses, per Settings.BN and module, which GDN-keyed entries go to base.RN with the
        /// extra "", -1 arguments and which go without them. The 91xxx keys trade roles with the
        /// 2064xx–2066xx keys between the two top branches, as do the 92xxx/93xxx keys with the
        /// 206xxx/207xxx keys; modules other than Diameters, Corona, EMF and conductor heating make
        /// none of these calls.
        /// </summary>
        private void KN()
        {
            // Zero selects the first layout; any other value runs the mirrored layout below, where
            // each key gets the opposite call form.
            if (this.diy.Settings.BN == 0)
            {
                // Diameters: each 91xxx key call is followed by BVN.O on one of ekt, eku, ekv,
                // ekw, so keys and controls stay paired in that order; elu is hidden only in this
                // branch.
                if (this.diy.Module == XGSLabModule.ModuleDiameters)
                {
                    this.elu.Visible = false;
                    base.RN(GDN.O(91787));
                    BVN.O(this.ekt, true);
                    base.RN(GDN.O(91852));
                    BVN.O(this.eku, true);
                    base.RN(GDN.O(91917));
                    BVN.O(this.ekv, true);
                    base.RN(GDN.O(91982));
                    BVN.O(this.ekw, true);
                    // The matching 206xxx keys get the plain call here.
                    base.RN(GDN.O(206429));
                    base.RN(GDN.O(206450));
                    base.RN(GDN.O(206589));
                    base.RN(GDN.O(206610));
                }
                else if (this.diy.Module == XGSLabModule.ModuleCorona || this.diy.Module == XGSLabModule.ModuleEMF || this.diy.Module == XGSLabModule.ModuleConductorHeating)
                {
                    // Corona, EMF and conductor heating pass "", -1 for the same four keys instead
                    // of pairing them with a control.
                    base.RN(GDN.O(91787), "", -1);
                    base.RN(GDN.O(91852), "", -1);
                    base.RN(GDN.O(91917), "", -1);
                    base.RN(GDN.O(91982), "", -1);
                    base.RN(GDN.O(206429));
                    base.RN(GDN.O(206450));
                    base.RN(GDN.O(206589));
                    base.RN(GDN.O(206610));
                }
                // Shared by the same three modules: the twelve 92xxx/93xxx keys take the extra
                // arguments and the twelve 206xxx/207xxx keys get the plain call.
                if (this.diy.Module == XGSLabModule.ModuleCorona || this.diy.Module == XGSLabModule.ModuleEMF || this.diy.Module == XGSLabModule.ModuleConductorHeating)
                {
                    base.RN(GDN.O(92047), "", -1);
                    base.RN(GDN.O(92112), "", -1);
                    base.RN(GDN.O(92177), "", -1);
                    base.RN(GDN.O(92242), "", -1);
                    base.RN(GDN.O(92309), "", -1);
                    base.RN(GDN.O(92378), "", -1);
                    base.RN(GDN.O(92506), "", -1);
                    base.RN(GDN.O(92575), "", -1);
                    base.RN(GDN.O(92703), "", -1);
                    base.RN(GDN.O(92774), "", -1);
                    base.RN(GDN.O(92937), "", -1);
                    base.RN(GDN.O(93008), "", -1);
                    base.RN(GDN.O(206101));
                    base.RN(GDN.O(206122));
                    base.RN(GDN.O(206269));
                    base.RN(GDN.O(206290));
                    base.RN(GDN.O(206758));
                    base.RN(GDN.O(206779));
                    base.RN(GDN.O(206927));
                    base.RN(GDN.O(206948));
                    base.RN(GDN.O(207100));
                    base.RN(GDN.O(207123));
                    base.RN(GDN.O(207277));
                    base.RN(GDN.O(207300));
                }
                // Conductor heating alone adds six more keys with the extra arguments and six with
                // the plain call.
                if (this.diy.Module == XGSLabModule.ModuleConductorHeating)
                {
                    base.RN(GDN.O(93525), "", -1);
                    base.RN(GDN.O(93586), "", -1);
                    base.RN(GDN.O(93760), "", -1);
                    base.RN(GDN.O(93789), "", -1);
                    base.RN(GDN.O(93651), "", -1);
                    base.RN(GDN.O(93716), "", -1);
                    base.RN(GDN.O(207707));
                    base.RN(GDN.O(207777));
                    base.RN(GDN.O(207987));
                    base.RN(GDN.O(208057));
                    base.RN(GDN.O(207847));
                    base.RN(GDN.O(207917));
                    return;
                }
            }
            else
            {
                // Mirror of the Diameters case: the 206xxx keys are paired with IF, QF, BF and PF,
                // and elu is left as it is.
                if (this.diy.Module == XGSLabModule.ModuleDiameters)
                {
                    base.RN(GDN.O(206429));
                    BVN.O(this.IF, true);
                    base.RN(GDN.O(206450));
                    BVN.O(this.QF, true);
                    base.RN(GDN.O(206589));
                    BVN.O(this.BF, true);
                    base.RN(GDN.O(206610));
                    BVN.O(this.PF, true);
                    base.RN(GDN.O(91787));
                    base.RN(GDN.O(91852));
                    base.RN(GDN.O(91917));
                    base.RN(GDN.O(91982));
                }
                else if (this.diy.Module == XGSLabModule.ModuleCorona || this.diy.Module == XGSLabModule.ModuleEMF || this.diy.Module == XGSLabModule.ModuleConductorHeating)
                {
                    base.RN(GDN.O(206429), "", -1);
                    base.RN(GDN.O(206450), "", -1);
                    base.RN(GDN.O(206589), "", -1);
                    base.RN(GDN.O(206610), "", -1);
                    base.RN(GDN.O(91787));
                    base.RN(GDN.O(91852));
                    base.RN(GDN.O(91917));
                    base.RN(GDN.O(91982));
                }
                // Here the 92xxx/93xxx keys get the plain call and the 206xxx/207xxx keys take "",
                // -1, the reverse of the zero branch.
                if (this.diy.Module == XGSLabModule.ModuleCorona || this.diy.Module == XGSLabModule.ModuleEMF || this.diy.Module == XGSLabModule.ModuleConductorHeating)
                {
                    base.RN(GDN.O(92047));
                    base.RN(GDN.O(92112));
                    base.RN(GDN.O(92177));
                    base.RN(GDN.O(92242));
                    base.RN(GDN.O(92309));
                    base.RN(GDN.O(92378));
                    base.RN(GDN.O(92506));
                    base.RN(GDN.O(92575));
                    base.RN(GDN.O(92703));
                    base.RN(GDN.O(92774));
                    base.RN(GDN.O(92937));
                    base.RN(GDN.O(93008));
                    base.RN(GDN.O(206101), "", -1);
                    base.RN(GDN.O(206122), "", -1);
                    base.RN(GDN.O(206269), "", -1);
                    base.RN(GDN.O(206290), "", -1);
                    base.RN(GDN.O(206758), "", -1);
                    base.RN(GDN.O(206779), "", -1);
                    base.RN(GDN.O(206927), "", -1);
                    base.RN(GDN.O(206948), "", -1);
                    base.RN(GDN.O(207100), "", -1);
                    base.RN(GDN.O(207123), "", -1);
                    base.RN(GDN.O(207277), "", -1);
                    base.RN(GDN.O(207300), "", -1);
                }
                // Conductor heating again reverses the zero-branch pairing for its six extra key
                // pairs.
                if (this.diy.Module == XGSLabModule.ModuleConductorHeating)
                {
                    base.RN(GDN.O(93525));
                    base.RN(GDN.O(93586));
                    base.RN(GDN.O(93760));
                    base.RN(GDN.O(93789));
                    base.RN(GDN.O(93651));
                    base.RN(GDN.O(93716));
                    base.RN(GDN.O(207707), "", -1);
                    base.RN(GDN.O(207777), "", -1);
                    base.RN(GDN.O(207987), "", -1);
                    base.RN(GDN.O(208057), "", -1);
                    base.RN(GDN.O(207847), "", -1);
                    base.RN(GDN.O(207917), "", -1);
                }
            }
        }

        /// <summary>
        /// Mouse-wheel handler for a grid view. Any open cell editor is closed before the row
        /// changes. A negative Delta (for example -120 for one notch toward the user) moves to the
        /// next row, a positive one moves to the previous row, and zero does nothing.
        /// </summary>
        private void RN(object O, MouseEventArgs AN)
        {
            GridView gridView = O as GridView;
            gridView.CloseEditor();
            if (AN.Delta < 0)
            {
                gridView.MoveNext();
                return;
            }
            if (AN.Delta > 0)
            {
                gridView.MovePrev();
            }
        }

        /// <summary>
        /// Cell-change handler for the Conductors grid. O is a flag that, when true, skips the
        /// property-update path for columns other than HN. The edited row is read from the view,
        /// then the HN column, the RX/VX/IX/QX columns and the status checks are handled in turn.
        /// </summary>
        private void RN(bool O, object AN, CellValueChangedEventArgs NN)
        {
            VNN.ENN ctx = new VNN.ENN();
            ProjectVariable ctx2 = YB.krx(this.diy);
            new List<ElementEx>();
            new List<Segments>();
            // A null row from GetRow ends the handler before anything is changed.
            ctx.hym = (Conductors)(AN as GridView).GetRow(NN.RowHandle);
            if (ctx.hym == null)
            {
                return;
            }
            // Wraps the edited row in a one-item list for the BVN.O call below.
            List<Conductors> conductorsList = new List<Conductors>
            {
                ctx.hym
            };
            List<Segments> list = Enumerable.ToList<Segments>(Enumerable.Where<Segments>(Enumerable.Concat<Segments>(YB.ksr(this.diy), YB.ktb(this.diy)), new Func<Segments, bool>(ctx.O)));
            // Only once the status has reached CableTypesSaved does an HN edit mark the
            // calculation unsaved, set qk, and pass the new value as text together with the row to
            // BVN.O.
            if (this.diy.Status.Value >= XGSLabStatusEnum.CableTypesSaved)
            {
                if (NN.Column == this.HN)
                {
                    this.diy.Calc.CalcSaved = false;
                    this.diy.qk = true;
                    BVN.O(conductorsList, this.diy, NN.Value.ToString());
                }
            }
            // An HN edit, at any status, clears On3D when it exists, repopulates both detail-panel
            // combos, and then calls BVN.O with On3D and OnElements; a null On3D is still passed
            // on.
            if (NN.Column == this.HN)
            {
                if (this.diy.Lines.On3D != null)
                {
                    this.diy.Lines.On3D.Clear();
                }
                MainWindow.DetailPanel.PopulateComboTag();
                MainWindow.DetailPanel.PopulateComboChck();
                BVN.O(this.diy.Lines.On3D, this.diy.OnElements);
            }
            else if (!O)
            {
                this.RN();
                // Editing RX or VX clears el_Z0s, and editing IX or QX clears el_Z0e. The VL.AN
                // call runs only while the flag is still set, so it fires once per set flag.
                if (NN.Column == this.RX || NN.Column == this.VX)
                {
                    if (ctx.hym.el_Z0s)
                    {
                        VL.AN(((MainApplication)this.diy).O.O(GDN.O(202787)));
                        ctx.hym.el_Z0s = false;
                    }
                }
                if (NN.Column == this.IX || NN.Column == this.QX)
                {
                    if (ctx.hym.el_Z0e)
                    {
                        VL.AN(((MainApplication)this.diy).O.O(GDN.O(202787)));
                        ctx.hym.el_Z0e = false;
                    }
                }
                // Status is assigned before the test below, so that test reads PropertiesSaved
                // rather than the status checked at the top.
                this.diy.Status.Value = XGSLabStatusEnum.PropertiesSaved;
                MainWindow.DetailPanel.RefreshDataElements();
                this.VN();
            }
            // For any column except MN, TN and HN, and only once the status is at least
            // CableTypesSaved, this calls EnableAndSetDebug(0, 0, false), clears qk and ql, and
            // hands the view to the single-argument RN.
            if (this.diy.Status.Value >= XGSLabStatusEnum.CableTypesSaved)
            {
                if (NN.Column != this.MN)
                {
                    if (NN.Column != this.TN)
                    {
                        if (NN.Column != this.HN)
                        {
                            MainWindow.DetailPanel.EnableAndSetDebug(0, 0, false);
                            this.diy.qk = false;
                            this.diy.ql = false;
                            this.RN(AN);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Imports conductors from the list FV.O yields for O. Each conductor is matched to a
        /// library entry, cloned into the context and given remapped IDMain links, and the ID map
        /// is then passed on for connections. list and list4 collect the idx of enabled and
        /// disabled conductors that found no library match, and these are reported at the end. Any
        /// exception becomes a message, and finally restores the context flags and calls VN.
        /// </summary>
        private void RN(string O, ProjectUnits AN)
        {
            try
            {
                // Refresh repaints the form synchronously, and the calling thread then blocks for
                // 200 ms before the import starts.
                this.RN();
                this.Refresh();
                Thread.Sleep(200);
                ProjectVariable ctx = YB.krx(this.diy);
                // The library tables are copied once from their Local collections, so the matching
                // below reads these lists rather than the live sets.
                List<LibCables> ctx2 = Enumerable.ToList<LibCables>(this.diy.Project.ctx.LibCables.Local);
                List<LibLines> ctx3 = Enumerable.ToList<LibLines>(this.diy.Project.ctx.LibLines.Local);
                List<LibConductors> ctx4 = Enumerable.ToList<LibConductors>(this.diy.Project.ctx.LibConductors.Local);
                List<LibSC> ctx5 = Enumerable.ToList<LibSC>(this.diy.Project.ctx.LibSC.Local);
                List<int> list = new List<int>();
                List<int> list2 = new List<int>();
                List<int> list3 = new List<int>();
                List<int> list4 = new List<int>();
                List<int> list5 = new List<int>();
                List<int> list6 = new List<int>();
                // Change detection and validation are turned off while the many Add calls run.
                // Both are turned back on after the loop and again in finally, so an exception
                // does not leave them off.
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = false;
                this.diy.Project.ctx.Configuration.ValidateOnSaveEnabled = false;
                ProjectInfo ctx6 = YB.krv(this.diy);
                List<ConductorsExp> importedConductors = FV.O<List<ConductorsExp>>(O, true);
                foreach (ConductorsExp ctx7 in importedConductors)
                {
                    VNN.CNN ctx8 = new VNN.CNN();
                    ctx8.hyn = ctx7;
                    // Library matching happens in every module except Electrostatic and
                    // Electromagnetic; in those two the imported type and ID are kept unchanged.
                    if (this.diy.Module != XGSLabModule.ModuleElectrostatic)
                    {
                        if (this.diy.Module != XGSLabModule.ModuleElectromagnetic)
                        {
                            // IdCondType picks the table: 0, 1 or 2 search LibConductors, 3
                            // searches LibCables, 4 searches LibLines, and 5 or 6 search LibSC;
                            // any other value skips matching. Candidates that pass ctx8.O are
                            // ordered by an int key, and the first one supplies IdCondType and
                            // IdCond.
                            if (ctx8.hyn.IdCondType == 0 || ctx8.hyn.IdCondType == 1 || ctx8.hyn.IdCondType == 2)
                            {
                                // The key selector is built on first use and kept in a static
                                // field for later calls.
                                List<LibConductors> list7 = Enumerable.ToList<LibConductors>(Enumerable.OrderBy<LibConductors, int>(Enumerable.Where<LibConductors>(ctx4, new Func<LibConductors, bool>(ctx8.O)), VNN.ch.hyf ?? (VNN.ch.hyf = new Func<LibConductors, int>(VNN.ch.hxo.O))));
                                // With no candidate, the conductor keeps its imported values, and
                                // its idx goes to list if it is enabled or to list4 if not, for
                                // the messages after the import.
                                if (list7.Count > 0)
                                {
                                    ctx8.hyn.IdCondType = list7[0].IdCondType;
                                    ctx8.hyn.IdCond = list7[0].ID;
                                }
                                else if (ctx8.hyn.Enabled)
                                {
                                    list.Add(ctx8.hyn.idx);
                                }
                                else
                                {
                                    list4.Add(ctx8.hyn.idx);
                                }
                            }
                            else if (ctx8.hyn.IdCondType == 3)
                            {
                                // The same first-by-key matching, run against LibCables.
                                List<LibCables> list8 = Enumerable.ToList<LibCables>(Enumerable.OrderBy<LibCables, int>(Enumerable.Where<LibCables>(ctx2, new Func<LibCables, bool>(ctx8.O)), VNN.ch.hyg ?? (VNN.ch.hyg = new Func<LibCables, int>(VNN.ch.hxo.O))));
                                if (list8.Count > 0)
                                {
                                    ctx8.hyn.IdCondType = list8[0].IdCondType;
                                    ctx8.hyn.IdCond = list8[0].ID;
                                }
                                else if (ctx8.hyn.Enabled)
                                {
                                    list.Add(ctx8.hyn.idx);
                                }
                                else
                                {
                                    list4.Add(ctx8.hyn.idx);
                                }
                            }
                            else if (ctx8.hyn.IdCondType == 4)
                            {
                                // The same matching, run against LibLines.
                                List<LibLines> list9 = Enumerable.ToList<LibLines>(Enumerable.OrderBy<LibLines, int>(Enumerable.Where<LibLines>(ctx3, new Func<LibLines, bool>(ctx8.O)), VNN.ch.hyh ?? (VNN.ch.hyh = new Func<LibLines, int>(VNN.ch.hxo.O))));
                                if (list9.Count > 0)
                                {
                                    ctx8.hyn.IdCondType = list9[0].IdCondType;
                                    ctx8.hyn.IdCond = list9[0].ID;
                                }
                                else if (ctx8.hyn.Enabled)
                                {
                                    list.Add(ctx8.hyn.idx);
                                }
                                else
                                {
                                    list4.Add(ctx8.hyn.idx);
                                }
                            }
                            else if (ctx8.hyn.IdCondType == 5 || ctx8.hyn.IdCondType == 6)
                            {
                                // The same matching, run against LibSC for both type 5 and type 6.
                                List<LibSC> list11 = Enumerable.ToList<LibSC>(Enumerable.OrderBy<LibSC, int>(Enumerable.Where<LibSC>(ctx5, new Func<LibSC, bool>(ctx8.O)), VNN.ch.hyi ?? (VNN.ch.hyi = new Func<LibSC, int>(VNN.ch.hxo.O))));
                                if (list11.Count > 0)
                                {
                                    ctx8.hyn.IdCondType = list11[0].IdCondType;
                                    ctx8.hyn.IdCond = list11[0].ID;
                                }
                                else if (ctx8.hyn.Enabled)
                                {
                                    list.Add(ctx8.hyn.idx);
                                }
                                else
                                {
                                    list4.Add(ctx8.hyn.idx);
                                }
                            }
                        }
                    }
                    // Every imported row is bound to the current project, whatever module is
                    // active.
                    ctx8.hyn.IDProject = this.diy.Project.IDProject;
                    // dv_N is raised to at least 1: 0 or -3 become 1, while 4 stays 4.
                    ctx8.hyn.dv_N = Math.Max(1, ctx8.hyn.dv_N);
                    if (ctx8.hyn.IDLayer == null)
                    {
                        // A missing layer becomes layer 0.
                        ctx8.hyn.IDLayer = new int?(0);
                    }
                    // The project translation is taken from an imported conductor only while both
                    // project values are zero and the context holds no conductors. Because Local
                    // includes rows already added in this loop, only the first import can set it.
                    // Example: an empty project at (0, 0) with a first import at (12.5, -3) ends
                    // at (12.5, -3).
                    if (ctx6.TranslationX == 0.0)
                    {
                        if (ctx6.TranslationY == 0.0 && !Enumerable.Any<Conductors>(this.diy.Project.ctx.Conductors.Local))
                        {
                            ctx6.TranslationX = ctx8.hyn.TranslationX;
                            ctx6.TranslationY = ctx8.hyn.TranslationY;
                        }
                    }
                    // CloneToBase receives the project translation, so every clone is built
                    // against the same offsets.
                    this.diy.Project.ctx.Conductors.Add(ctx8.hyn.CloneToBase(ctx6.TranslationX, ctx6.TranslationY));
                }
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                this.diy.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                // VQN.NN and UFX.AN run after the adds and before the new rows are read back for
                // ID mapping.
                VQN.NN(this.diy);
                UFX.AN(this.diy.Project.ctx);
                // These rows must line up one-for-one, in the same order, with importedConductors,
                // because the map below pairs them by position.
                List<Conductors> list10 = Enumerable.ToList<Conductors>(Enumerable.Where<Conductors>(this.diy.Project.ctx.Conductors.Local, VNN.ch.hyj ?? (VNN.ch.hyj = new Func<Conductors, bool>(VNN.ch.hxo.ldu))));
                Dictionary<int, int> dictionary = new Dictionary<int, int>();
                // Maps each imported ID to the ID of the row at the same index. With imports [ID
                // 5, ID 9] and rows [ID 101, ID 102], the map is 5→101 and 9→102. A repeated
                // imported ID makes Add throw, and fewer rows than imports makes the index throw;
                // both end in the catch.
                foreach (ConductorsExp conductorsExp in importedConductors)
                {
                    ConductorsExp conductorsExp2 = conductorsExp;
                    dictionary.Add(conductorsExp2.ID, list10[importedConductors.IndexOf(conductorsExp2)].ID);
                }
                // IDMain values are rewritten from imported IDs to new IDs. Zero means no link and
                // is left alone, and an IDMain missing from the map throws KeyNotFoundException.
                foreach (Conductors conductors in list10)
                {
                    Conductors conductors2 = conductors;
                    if (conductors2.IDMain != 0)
                    {
                        conductors2.IDMain = dictionary[conductors2.IDMain];
                    }
                }
                // These refresh calls come after remapping, so they see the final IDMain values.
                this.RefreshData(null);
                this.WN();
                this.ekl.RefreshData();
                this.ekl.RefreshEditor(true);
                this.ON();
                string text = "";
                // The reports are built only in modules where matching ran.
                if (this.diy.Module != XGSLabModule.ModuleElectrostatic && this.diy.Module != XGSLabModule.ModuleElectromagnetic)
                {
                    // Builds the number list: every entry not equal to the last value is followed
                    // by GDN.O(3388), and the last value plus GDN.O(5807) closes it. For [3, 7, 9]
                    // that gives 3, 7, then 9 with the closing text. An entry equal to the last
                    // value elsewhere in the list, as in [5, 2, 5], is skipped in the loop, giving
                    // 2 then 5.
                    if (list.Count > 0)
                    {
                        text = "";
                        foreach (int num in list)
                        {
                            if (num != Enumerable.Last<int>(list))
                            {
                                text = text + num.ToString() + GDN.O(3388);
                            }
                        }
                        text += Enumerable.Last<int>(list).ToString() + GDN.O(5807);
                        VL.NN(((MainApplication)this.diy).O.O(GDN.O(208570), new object[]
                        {
                            text
                        }));
                    }
                    // Disabled conductors without a match, from list4, are reported the same way
                    // under another message key.
                    if (list4.Count > 0)
                    {
                        text = "";
                        foreach (int num2 in list4)
                        {
                            if (num2 != Enumerable.Last<int>(list4))
                            {
                                text = text + num2.ToString() + GDN.O(3388);
                            }
                        }
                        text += Enumerable.Last<int>(list4).ToString() + GDN.O(5807);
                        VL.NN(((MainApplication)this.diy).O.O(GDN.O(208593), new object[]
                        {
                            text
                        }));
                    }
                    // The remaining blocks repeat this pattern for list2, list5, list3 and list6,
                    // each with its own message key, and show only when their list has entries.
                    if (list2.Count > 0)
                    {
                        text = "";
                        foreach (int num3 in list2)
                        {
                            if (num3 != Enumerable.Last<int>(list2))
                            {
                                text = text + num3.ToString() + GDN.O(3388);
                            }
                        }
                        text += Enumerable.Last<int>(list2).ToString() + GDN.O(5807);
                        VL.NN(((MainApplication)this.diy).O.O(GDN.O(208616), new object[]
                        {
                            text
                        }));
                    }
                    if (list5.Count > 0)
                    {
                        text = "";
                        foreach (int num4 in list5)
                        {
                            if (num4 != Enumerable.Last<int>(list5))
                            {
                                text = text + num4.ToString() + GDN.O(3388);
                            }
                        }
                        text += Enumerable.Last<int>(list5).ToString() + GDN.O(5807);
                        VL.NN(((MainApplication)this.diy).O.O(GDN.O(208639), new object[]
                        {
                            text
                        }));
                    }
                    if (list3.Count > 0)
                    {
                        text = "";
                        foreach (int num5 in list3)
                        {
                            if (num5 != Enumerable.Last<int>(list3))
                            {
                                text = text + num5.ToString() + GDN.O(3388);
                            }
                        }
                        text += Enumerable.Last<int>(list3).ToString() + GDN.O(5807);
                        VL.NN(((MainApplication)this.diy).O.O(GDN.O(208662), new object[]
                        {
                            text
                        }));
                    }
                    if (list6.Count > 0)
                    {
                        text = "";
                        foreach (int num6 in list6)
                        {
                            if (num6 != Enumerable.Last<int>(list6))
                            {
                                text = text + num6.ToString() + GDN.O(3388);
                            }
                        }
                        text += Enumerable.Last<int>(list6).ToString() + GDN.O(5807);
                        VL.NN(((MainApplication)this.diy).O.O(GDN.O(208685), new object[]
                        {
                            text
                        }));
                    }
                }
                // GDN.O(301) is removed from O and GDN.O(208708) is appended to form the argument
                // for ImportConnections, which also receives the old-to-new ID map built above.
                O = O.Replace(GDN.O(301), "");
                new JY(this.diy, null).ImportConnections(O + GDN.O(208708), dictionary);
                // The combos are repopulated after connections are imported; then a
                // MessageKind.Hours message is posted and the grid is refreshed and laid out
                // again.
                MainWindow.DetailPanel.PopulateComboTag();
                MainWindow.DetailPanel.PopulateComboChck();
                MainWindow.Messages.O(global::A.MessageKind.Hours, HFX.CF, ((MainApplication)this.diy).O.O(GDN.O(208741)), true);
                this.ekl.RefreshData();
                this.ekl.LayoutChanged();
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, including a missing ID mapping, ends here, and
                // GDN.O(97004) plus the exception message are passed to VL.NN.
                VL.NN(GDN.O(97004) + ex.Message);
            }
            finally
            {
                // Restores both context flags on every exit path and calls VN last, after success
                // or failure.
                this.diy.Project.ctx.Configuration.AutoDetectChangesEnabled = true;
                this.diy.Project.ctx.Configuration.ValidateOnSaveEnabled = true;
                this.VN();
            }
        }
    }

}
