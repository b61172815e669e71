/*
 * Fills a checked combo-box filter with the distinct layer names or tags of the conductors
 * returned by A.YB.ksq, with every entry checked. It also sets the CPU-count editor from the
 * application's thread limit and settings. The selection list is a field that persists between
 * fill calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

using XGSLabData.db;
using XGSLabGlobals.Enums;

using PRIROBEXLibrary.Classes.Matrix;


namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// control chkcmbFilterStripAcTSV
        /// </summary>
        private void chkcmbFilterStripAcTSV_Fill(SelectBy selectBy)
        {
            // An empty conductor list returns at once, leaving the previous selection and combo
            // items as they were.
            List<Conductors> listStripAc = A.YB.ksq(_app).ToList();
            if (!listStripAc.Any())
                return;

            // The list is created once and reused, so each branch below clears it before adding
            // entries.
            if (_stripAcTsvSelection == null)
                _stripAcTsvSelection = new List<KeyValuePair<string, bool>>();

            switch (selectBy)
            {
                case SelectBy.Name:
                    _stripAcTsvSelection.Clear();
                    var layersIds = listStripAc.Select(x => x.IDLayer).Distinct().ToList();

                    // Only layers already in the context's Local cache are matched against the
                    // conductors' distinct layer IDs. Layers that are not loaded yield no entry.
                    _app.Project.ctx.CadLayers.Local.ToList().Where(x => layersIds.Contains(x.ID)).Select(x => x.Name).ToList()
                        .ForEach(x =>
                        {
                            _stripAcTsvSelection.Add(new KeyValuePair<string, bool>(x, true));
                        });

                    break;

                case SelectBy.Tag:

                    _stripAcTsvSelection.Clear();
                    // Each distinct tag becomes one checked entry, so two conductors tagged alike
                    // give a single item.
                    listStripAc.Select(x => x.Tag).Distinct().ToList()
                        .ForEach(x =>
                        {
                            _stripAcTsvSelection.Add(new KeyValuePair<string, bool>(x, true));
                        });

                    break;

                // Any other mode keeps the previous contents, which are then rebound below.
                default:
                    break;
            }

            if (_stripAcTsvSelection.Any())
            {


                chkcmbFilterStripAcTSV.Properties.Items.Clear();

                chkcmbFilterStripAcTSV.Properties.DataSource = null;
                chkcmbFilterStripAcTSV.Properties.DataSource = new BindingSource(_stripAcTsvSelection, "");
                chkcmbFilterStripAcTSV.SetEditValue(_stripAcTsvSelection.Select(x => x.Value));

                // Every item is checked, so the filter starts with all entries selected.
                chkcmbFilterStripAcTSV.Properties.Items.ForEach(x => { x.CheckState = CheckState.Checked; });

            }
        }

        /// <summary>
        /// Return true if the conductor type matches the project conductor type
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool IsProjectConductorType(A.ConductorTypeItem i) { return i.CType == PrjVar.IdCondType; }

        private void InitCpuNumber()
        {
            // The editor's maximum is the application's thread limit, and its value is the
            // configured CPU count converted to text.
            numCPU.Properties.MaxValue = _app.MaxThreadNumber;
            numCPU.EditValue = _app.Settings.FEM_NumCpusToUse.ToString();
        }
    }
}
