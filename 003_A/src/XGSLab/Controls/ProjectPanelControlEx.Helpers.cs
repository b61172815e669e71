using System;
using System.Linq;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;

namespace XGSLab.Controls
{
    // Members of the project panel that its files call and no file holds.
    public partial class ProjectPanelControlEx
    {
        /// <summary>The panel's own bindings under the name RefreshMaxrMinrMF_AC reads them by.</summary>
        private ProjectPanelControlEx _panelBinds => this;

        /// <summary>The name of the current post-processing area (the magnetic field area's maxima are read for it).</summary>
        private string _currPostProAreaMFAc => _currPpvAc?.Name;

        /// <summary>The compute group's processor count label (GetCPUProcNum fills it).</summary>
        private DevExpress.XtraLayout.EmptySpaceItem ccViews => eslblCores;

        /// <summary>The licence under the name InitXglButtons reads its edition by.</summary>
        private LicenseView LicenseInfo => new LicenseView(_app?.PrLic);

        /// <summary>The edition of the licence (AQX.Version); null without a licence.</summary>
        private sealed class LicenseView
        {
            private readonly VeldaVik.AQX _licence;

            public LicenseView(VeldaVik.AQX licence) { _licence = licence; }

            public VeldaVik.XGSLabVersion? ProductVersion => _licence?.Version;
        }

        /// <summary>The area selection of the main window's project panel.</summary>
        private static class AcSelection
        {
            /// <summary>
            /// Reads the panel's area records anew from the project, one list per kind (TypeAc TSV, MF,
            /// EF, as the panel creates them), before the panel indexes them; the lists keep their
            /// identity, since the panel's check lists are bound to them.
            /// </summary>
            public static void Refresh(A.IApplication app)
            {
                ProjectPanelControlEx panel = A.MainWindow.DetailPanel;
                if (panel == null || app?.Project?.ctx == null)
                    return;
                Fill(panel._acRecordsTSV, A.YB.ksy(app, "", (int)EnumPPRes.TSV));
                Fill(panel._acRecordsMF, A.YB.ksy(app, "", (int)EnumPPRes.MF));
                Fill(panel._acRecordsEF, A.YB.ksy(app, "", (int)EnumPPRes.EF));
            }

            private static void Fill(System.Collections.Generic.List<XGSLabData.db.PpvAc> list, System.Collections.Generic.List<XGSLabData.db.PpvAc> records)
            {
                list.Clear();
                list.AddRange(records);
            }
        }

        /// <summary>Checks the analysis frequency after it was applied and the menus were refreshed.</summary>
        private void CheckFrequency()
        {
            // Which check the applied frequency goes through is in no file.
            throw new NotSupportedException("ProjectPanelControlEx.CheckFrequency: the frequency check is in no file.");
        }

        /// <summary>The step of the volume for the units (XEX.O, as ResultAreaFrame derives a region's step from (width + length) / 2).</summary>
        private double AdjustAreaSizeUnits(VolumeVisualization volume, PRIROBEXLibrary.Enums.ProjectUnits units, bool flag1, bool flag2) => A.XEX.O(volume, units, flag1, flag2);

        /// <summary>Fills the transient type combo with the TDType values in their order (the panel casts the selected index to TDType).</summary>
        private void PopulateTransientCombo() => FillWithNames<TDType>(cmbTransientType);

        private void PopulateResTypeCombo(XGSLabModule module) => FillWithNames<ResultsGraphType>(cmbResType);

        private void PopulateResNetsTypeCombo() => FillWithNames<XGSLab.Classes.ResultsNetsType>(cmbResTypeNets);

        /// <summary>The combo's items: the enum's names in the order of their values.</summary>
        private static void FillWithNames<T>(DevExpress.XtraEditors.ComboBoxEdit combo) where T : struct, Enum
        {
            combo.Properties.Items.Clear();
            foreach (T value in Enum.GetValues(typeof(T)).Cast<T>().OrderBy(t => Convert.ToInt32(t)))
                combo.Properties.Items.Add(value.ToString());
        }

        /// <summary>
        /// Chooses the active area calculation (_currPpvAc) before InitAcBinds binds it, as the lookups' handler
        /// does: the page names the kind; the whole-panel refresh takes the handlers' default (TSV), since no file
        /// gives a module its kind. The record is the one selected in that kind's lookup, else the first; a kind
        /// with no record yet gets the empty area the Remove branch makes (its sizes need the project's snap).
        /// </summary>
        private void ManageMultiAcBinds(PanelPages page)
        {
            EnumPPRes kind = page == PanelPages.AreaMF ? EnumPPRes.MF : page == PanelPages.AreaEF ? EnumPPRes.EF : EnumPPRes.TSV;
            var records = kind == EnumPPRes.MF ? _acRecordsMF : kind == EnumPPRes.EF ? _acRecordsEF : _acRecordsTSV;
            var lkpEdit = kind == EnumPPRes.MF ? lkpNameAcMF : kind == EnumPPRes.EF ? lkpNameAcEF : lkpNameAcTsv;
            AcSelection.Refresh(_app);
            if (!_app.Project.ctx.PpvAc.Local.Any(p => p.TypeAc == (int)kind))
            {
                XGSLabData.db.PpvAc addRecordEmpty = PpvAcFactory.Create(_app.Project.ctx, 1, "", (int)kind, true);
                if (PrjVar.CondsDiag == null)
                    PrjVar.CondsDiag = A.YB.ksw(_app);
                addRecordEmpty.CheckAndInitRecord(kind, PrjVar, XGSLabData.UnitConverter.ConvertLength(PrjVar.Snap, !_app.Settings.UseMetric), null);
                SaveChanges();
                AcSelection.Refresh(_app);
            }
            _currPpvAc = records[lkpEdit.ItemIndex < 0 ? 0 : lkpEdit.ItemIndex];
        }

        /// <summary>The project's length unit as text, appended to the step limits' error texts (GDN 8890 metric, 8899 imperial, as VK and MNN label their lengths).</summary>
        private string ShowProjectScale() => _unit == PRIROBEXLibrary.Enums.ProjectUnits.Metric ? A.GDN.O(8890) : A.GDN.O(8899);
    }
}
