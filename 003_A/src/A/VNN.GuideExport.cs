/*
 * Exports a project's conductors to a file, fills unbound grid columns and decides which cells of
 * the conductor grid ekl may be edited. RN(string, List) resolves each conductor's library entry
 * from four in-memory library lists and wraps it in a ConductorsExp. It then writes the whole list
 * through FV.O and, when YB reports any connections, writes them to a sibling ".SD_CONNECT" file.
 * The CustomColumnDataEventArgs overload computes display values from the row's idx and
 * IdCondType, or hands listed Conductors properties to BVN.O. The CancelEventArgs overload sets
 * AN.Cancel for the focused cell based on diy.Module and the focused row's source_type, IDMain and
 * impedance fields.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.Data;
using XGSLabData.db;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabGlobals;
using PRIROBEXLibrary;
using System.ComponentModel;
using XGSLabGlobals.Enums;
using System.Linq.Expressions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.LookAndFeel;
using XglCadLibrary;

//專案設定-guide-Conductors
namespace A
{
    public partial class VNN : DataEntryForm
    {
        private void RN(string O, List<Conductors> AN)
        {
            try
            {
                // When O equals the string returned by GDN.O(32991), the method returns at once,
                // and neither the guide file nor the connections file is written.
                if (O.Equals(GDN.O(32991)))
                {

                    return;
                }
                List<ConductorsExp> list = new List<ConductorsExp>();
                // The four library lists are each materialised once before the loop, so every
                // conductor's lookup searches these lists rather than the context's collections
                // again.
                List<LibCables> list2 = diy.Project.ctx.LibCables.Local.ToList();
                List<LibLines> list3 = diy.Project.ctx.LibLines.Local.ToList();
                List<LibConductors> list4 = diy.Project.ctx.LibConductors.Local.ToList();
                List<LibSC> list5 = diy.Project.ctx.LibSC.Local.ToList();
                // The single XmlExportParams returned by YB.kru is passed unchanged to every
                // ConductorsExp built below.
                XmlExportParams verify = YB.kru(diy);
                // condCode and condName live outside the loop. When a lookup misses in the
                // FileTransaction or RemoteViewer module, or when IdCondType is not 0 to 6, the
                // item keeps the previous item's values. The first item keeps the empty strings.
                string condName = "";
                string condCode = "";
                foreach (var item in AN)
                {
                    // IdCondType selects the library. Types 0, 1 and 2 use LibConductors, 3 uses
                    // LibCables, 4 uses LibLines, and 5 and 6 use LibSC. For example, IdCondType 3
                    // with idx 12 takes CrcCode and Description from the LibCables entry whose ID
                    // is 12.
                    if (item.IdCondType == 0 || item.IdCondType == 1 || item.IdCondType == 2)
                    {
                        // SingleOrDefault throws when two library entries share the same ID; that
                        // exception ends the export through the catch below.
                        var verify2 = list4.SingleOrDefault((LibConductors c) => c.ID == item.idx);
                        if (verify2 != null)
                        {
                            condCode = verify2.CrcCode;
                            condName = verify2.Description;
                        }
                        else if (diy.Module != XGSLabModule.FileTransaction && diy.Module != XGSLabModule.RemoteViewer)
                        {
                            VL.AN(String.Format(CLS.Lang.unknownSymbol, item.idx));
                            return;
                        }
                    }
                    else if (item.IdCondType == 3)
                    {
                        LibCables verify3 = list2.SingleOrDefault((LibCables c) => c.ID == item.idx);
                        if (verify3 != null)
                        {
                            condCode = verify3.CrcCode;
                            condName = verify3.Description;
                        }
                        else if (diy.Module != XGSLabModule.FileTransaction && diy.Module != XGSLabModule.RemoteViewer)
                        {
                            VL.AN(String.Format(CLS.Lang.unknownSymbol, item.idx));
                            return;
                        }
                    }
                    else if (item.IdCondType == 4)
                    {
                        var verify4 = list3.SingleOrDefault((LibLines c) => c.ID == item.idx);
                        if (verify4 != null)
                        {
                            condCode = verify4.CrcCode;
                            condName = verify4.Description;
                        }
                        else if (diy.Module != XGSLabModule.FileTransaction && diy.Module != XGSLabModule.RemoteViewer)
                        {
                            VL.AN(String.Format(CLS.Lang.unknownSymbol, item.idx));
                            return;
                        }
                    }
                    else if (item.IdCondType == 5 || item.IdCondType == 6)
                    {
                        var verify5 = list5.SingleOrDefault((LibSC c) => c.ID == item.idx);
                        if (verify5 != null)
                        {
                            condCode = verify5.CrcCode;
                            condName = verify5.Description;
                        }
                        else if (diy.Module != XGSLabModule.FileTransaction && diy.Module != XGSLabModule.RemoteViewer)
                        {
                            VL.AN(String.Format(CLS.Lang.unknownSymbol, item.idx));
                            return;
                        }
                    }
                    ConductorsExp exp = new ConductorsExp(item, condCode, condName, verify);
                    // IDLayer is nullable; a null layer is exported as 0.
                    exp.IDLayer = item.IDLayer.GetValueOrDefault();
                    exp.IDProject = diy.Project.IDProject;
                    list.Add(exp);
                }
                // The complete list is written in one call, only after every conductor has been
                // resolved.
                FV.O(O, list);
                // Connections come from two YB sources joined in order. The second file is
                // produced only when at least one connection exists.
                var connections = YB.kss(diy).Concat(YB.ktc(diy)).ToList();
                if (connections.Any())
                {
                    // Replace removes every ".SD_GUIDE" in the path, so "proj.SD_GUIDE" becomes
                    // "proj.SD_CONNECT". A path without that text simply gets the suffix appended,
                    // for example "proj.xml.SD_CONNECT".
                    O = O.Replace(".SD_GUIDE", "");
                    new JY(diy).ExportConnections(O + ".SD_CONNECT", connections);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including duplicate library IDs or an invalid cast, is reported as
                // a fixed prefix plus the exception message instead of being rethrown.
                VL.AN("檔案致能錯誤(重新建檔)" + ex.Message);
            }
        }

        /// <summary>
        /// Supplies values for unbound columns of a DevExpress GridView. Rows are addressed by
        /// ListSourceRowIndex, the data-source index, so sorting or filtering the grid does not
        /// change which record is read.
        /// </summary>
        private void RN(object O, CustomColumnDataEventArgs AN)
        {
            GridView gridView = O as GridView;
            if (AN.Column.Name == "UcType")
            {
                // Only the get direction is handled for UcType; values the grid sets for this
                // column are ignored.
                if (AN.IsGetData)
                {
                    int idx = (int)gridView.GetListSourceRowCellValue(AN.ListSourceRowIndex, "idx");
                    int idCondType = (int)gridView.GetListSourceRowCellValue(AN.ListSourceRowIndex, "IdCondType");
                    // The cell value is computed from the row's idx and IdCondType together with
                    // ekg, ekh, eki and ekj.
                    AN.Value = BVN.O(idx, idCondType, ekg, ekh, eki, ekj);
                }
            }
            if (AN.Column.Name == "Source_Layer")
            {
                if (AN.IsGetData)
                {
                    int idx2 = (int)gridView.GetListSourceRowCellValue(AN.ListSourceRowIndex, "idx");
                    string sourceLayerString;
                    // Keys are compared by their string form, so the key type of ekf need not
                    // match the type BVN.QN returns. A result of 5 matches the key whose ToString
                    // is "5".
                    sourceLayerString = BVN.QN(idx2).ToString();
                    var sourceLayerItem = ekf.FirstOrDefault(pair => pair.Key.ToString() == sourceLayerString);
                    // When no key matches, FirstOrDefault yields a default pair, and the cell gets
                    // that pair's default Value.
                    AN.Value = sourceLayerItem.Value;
                }
            }

            // For these Conductors properties both get and set requests go to BVN.O with ekd.
            // Using nameof keeps the names in step with the Conductors class when a property is
            // renamed.
            if (AN.Column.Name == nameof(Conductors.Length) || AN.Column.Name == nameof(Conductors.R0) || AN.Column.Name == nameof(Conductors.Guide) || AN.Column.Name == nameof(Conductors.StrandR) || AN.Column.Name == nameof(Conductors.Thickness) || AN.Column.Name == nameof(Conductors.d_Xd) || AN.Column.Name == nameof(Conductors.d_Rd) || AN.Column.Name == nameof(Conductors.d_Zd) || AN.Column.Name == nameof(Conductors.Rex_Smk) || AN.Column.Name == nameof(Conductors.Xex_Smk) || AN.Column.Name == nameof(Conductors.Ze_Re) || AN.Column.Name == nameof(Conductors.Ze_Im) || AN.Column.Name == nameof(Conductors.d_Xs) || AN.Column.Name == nameof(Conductors.d_Rs) || AN.Column.Name == nameof(Conductors.d_Zs) || AN.Column.Name == nameof(Conductors.Zm_Re0) || AN.Column.Name == nameof(Conductors.Zm_Im0) || AN.Column.Name == nameof(Conductors.Z0k_Re) || AN.Column.Name == nameof(Conductors.Z0k_Im) || AN.Column.Name == nameof(Conductors.Z0j_Re) || AN.Column.Name == nameof(Conductors.Z0j_Im) || AN.Column.Name == nameof(Conductors.ks_ZsReal) || AN.Column.Name == nameof(Conductors.ks_ZsImag) || AN.Column.Name == nameof(Conductors.ke_ZsReal) || AN.Column.Name == nameof(Conductors.ke_ZsImag) || AN.Column.Name == nameof(Conductors.is_Ys_Re) || AN.Column.Name == nameof(Conductors.is_Ys_Im) || AN.Column.Name == nameof(Conductors.ie_Ys_Re) || AN.Column.Name == nameof(Conductors.ie_Ys_Im) || AN.Column.Name == nameof(Conductors.CutsCount) || AN.Column.Name == nameof(Conductors.Affection) || AN.Column.Name == nameof(Conductors.Affection2) || AN.Column.Name == nameof(Conductors.n_groups) || AN.Column.Name == nameof(Conductors.load) || AN.Column.Name == nameof(Conductors.Xext) || AN.Column.Name == nameof(Conductors.Rext) || AN.Column.Name == nameof(Conductors.m_expertSpacing) || AN.Column.Name == nameof(Conductors.Zext_Re) || AN.Column.Name == nameof(Conductors.Zext_Im))
            {
                BVN.O(O, AN, ekd);
            }
        }

        /// <summary>
        /// Several independent checks on the focused cell of ekl can each set AN.Cancel to true.
        /// None of them sets it back to false, so any single match cancels.
        /// </summary>
        private void RN(object O, CancelEventArgs AN)
        {

            // The focused column is read once and shared by every check below.
            GridColumn focusedColumn = ekl.FocusedColumn;
            if (diy.Module == XGSLabModule.Optimization || diy.Module == XGSLabModule.Formulate)
            {
                // With no focused row the reference stays False, so Source_Layer is cancelled in
                // Optimization and Formulate. It stays open only for rows whose source_type is
                // true.
                ShieldReference shield_Reference = ShieldReference.False;
                Conductors conductors = (Conductors)ekl.GetRow(ekl.FocusedRowHandle);
                if (conductors != null)
                {
                    shield_Reference = (conductors.source_type ? ShieldReference.True : ShieldReference.False);
                }
                if ((diy.Module == XGSLabModule.Optimization || diy.Module == XGSLabModule.Formulate) && shield_Reference == ShieldReference.False && focusedColumn.FieldName == "Source_Layer")
                {
                    AN.Cancel = true;
                }
            }
            // For dynamic-simulation projects opened in another module, rows with IDMain above 0
            // keep only the listed columns open. Focusing R0 on such a row cancels, while Zm_Re is
            // not cancelled by this check. Rows with IDMain of 0 or less skip the check.
            if (diy.isDynamicSimulation && diy.Module != XGSLabModule.DynamicSimulation && diy.Module != XGSLabModule.TransPowerLoad)
            {
                Conductors conductors2 = (Conductors)ekl.GetRow(ekl.FocusedRowHandle);
                if (conductors2 != null && conductors2.IDMain > 0)
                {
                    // This check compares with nameof(Conductors.Length), as other parts of this
                    // file do.
                    if (focusedColumn.FieldName != "OpenPhase" && focusedColumn.FieldName != nameof(Conductors.Length) && focusedColumn.FieldName != "Ee_Re1" && focusedColumn.FieldName != "Ee_Im1" && focusedColumn.FieldName != "Zee_Re" && focusedColumn.FieldName != "Zee_Im" && focusedColumn.FieldName != "Zs_Re1" && focusedColumn.FieldName != "Zs_Im1" && focusedColumn.FieldName != "Zes_Re" && focusedColumn.FieldName != "Zes_Im" && focusedColumn.FieldName != "Zm_Re" && focusedColumn.FieldName != "Zm_Im" && focusedColumn.FieldName != "Z0k_Re" && focusedColumn.FieldName != "Z0k_Im" && focusedColumn.FieldName != "Z0j_Re" && focusedColumn.FieldName != "Z0j_Im")
                    {
                        AN.Cancel = true;
                    }
                    
                }
            }
            // The source/guide rules apply in every module except Optimization, Formulate,
            // DynamicSimulation and Offset.
            if (diy.Module != XGSLabModule.Optimization && diy.Module != XGSLabModule.Formulate && diy.Module != XGSLabModule.DynamicSimulation && diy.Module != XGSLabModule.Offset)
            {
                SVType sVType = SVType.Guide;
                Conductors conductors3 = (Conductors)ekl.GetRow(ekl.FocusedRowHandle);
                if (conductors3 != null)
                {
                    // A row with source_type true is a Source. A false value, or no focused row,
                    // leaves it a Guide.
                    sVType = conductors3.source_type ? SVType.Source : SVType.Guide;
                }
                if (sVType == SVType.Source)
                {
                    // conductors3 is non-null inside this block, because a null row leaves sVType
                    // at Guide. These columns are always closed for source rows.
                    if (focusedColumn.FieldName == "Zege_Re" || focusedColumn.FieldName == "Zege_Im" || focusedColumn.FieldName == "Ee_Re1" || focusedColumn.FieldName == "Ee_Im1" || focusedColumn.FieldName == "Zed_Re" || focusedColumn.FieldName == "Zed_Im"|| focusedColumn.FieldName == "Zm_Re" || focusedColumn.FieldName == "Zm_Im" || focusedColumn.FieldName == "Z0k_Re" || focusedColumn.FieldName == "Z0k_Im" || focusedColumn.FieldName == "Z0j_Re" || focusedColumn.FieldName == "Z0j_Im")
                    {
                        AN.Cancel = true;
                    }
                   
                    // Zs_Re1 closes only when both el_Zes parts are exactly 0.0. For example,
                    // el_Zes_Re 0.0 with el_Zes_Im 0.5 leaves it editable.
                    if (conductors3.el_Zes_Re == 0.0 && conductors3.el_Zes_Im == 0.0 && focusedColumn.FieldName == "Zs_Re1")
                    {
                        AN.Cancel = true;
                    }
                    if (conductors3.el_Zee_Re == 0.0 && conductors3.el_Zee_Im == 0.0 && focusedColumn.FieldName == "Zee_Re")
                    {
                        AN.Cancel = true;
                    }
                    // Zs_Re2 closes when either el_Zets part is positive infinity. Zee_Re2 follows
                    // the same rule with the el_Zete parts.
                    if ((conductors3.el_Zets_Re == double.PositiveInfinity || conductors3.el_Zets_Im == double.PositiveInfinity) && focusedColumn.FieldName == "Zs_Re2")
                    {
                        AN.Cancel = true;
                    }
                    if ((conductors3.el_Zete_Re == double.PositiveInfinity || conductors3.el_Zete_Im == double.PositiveInfinity) && focusedColumn.FieldName == "Zee_Re2")
                    {
                        AN.Cancel = true;
                    }
                }
                // Guide rows close this set of source-side columns. Columns outside it, such as
                // Length or R0, are not cancelled here.
                if (sVType == SVType.Guide && (focusedColumn.FieldName == "Ee_Re1" || focusedColumn.FieldName == "Ee_Im1" || focusedColumn.FieldName == "Zes_Re" || focusedColumn.FieldName == "Zes_Im" || focusedColumn.FieldName == "Zege_Re" || focusedColumn.FieldName == "Zege_Im" || focusedColumn.FieldName == "Zee_Re" || focusedColumn.FieldName == "Zee_Im" || focusedColumn.FieldName == "Ee_Re2" || focusedColumn.FieldName == "Ee_Im2" || focusedColumn.FieldName == "Zs_Re1" || focusedColumn.FieldName == "Zs_Im1" || focusedColumn.FieldName == "Zes_Re" || focusedColumn.FieldName == "Zes_Im" || focusedColumn.FieldName == "Zege_Re" || focusedColumn.FieldName == "Zege_Im" || focusedColumn.FieldName == "Zee_Re" || focusedColumn.FieldName == "Zee_Im" || focusedColumn.FieldName == "Ee_Re2" || focusedColumn.FieldName == "Ee_Im2" || focusedColumn.FieldName == "Zs_Re2" || focusedColumn.FieldName == "Zs_Im2" || focusedColumn.FieldName == "Zm_Re" || focusedColumn.FieldName == "Zm_Im" || focusedColumn.FieldName == "Z0k_Re" || focusedColumn.FieldName == "Z0k_Im" || focusedColumn.FieldName == "Z0j_Re" || focusedColumn.FieldName == "Z0j_Im" || focusedColumn.FieldName == "Zes_Re" || focusedColumn.FieldName == "Zes_Im" || focusedColumn.FieldName == "Zed_Re" || focusedColumn.FieldName == "Zed_Im" || focusedColumn.FieldName == "Zee_Re2" || focusedColumn.FieldName == "Zee_Im2"))
                {
                    AN.Cancel = true;
                }
            }
        }

        private void YN(object O, EventArgs AN)
        {
        }
        protected override void Dispose(bool disposing)
        {
            // ekk is disposed only on an explicit dispose, not on finalization. base.Dispose runs
            // in both cases, after ekk.
            if (disposing)
            {
                if (ekk != null)
                {
                    ekk.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
