/*
 * Builds the category lists used to colour the drawing, chosen by the colour-by setting in
 * O.Properties.Gui. For tag colouring it takes the distinct tags of enabled bus and cell nets. For
 * class colouring it maps each distinct enabled cell type to a string from the application. The
 * file also adds a copy of a conductor to the context's local conductor set, collects points for
 * connections, totals per-class counts over net cells up to an index limit, and marks items whose
 * bus or cell has a triggered entry in O.ps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using KJN = A.AppSettings; // the type of IApplication.Properties, under the name this file uses

namespace A
{
    public static partial class BVN
    {
        static private List<string> GetNetsBus(IApplication O)
        {
            List<string> returnList = new List<string>();
            List<string> ncellList = new List<string>();
            List<string> sumlist = new List<string>();
            // Distinct removes repeats within each source, and Union then removes repeats across
            // them, keeping bus tags first. For example, bus tags {"A",""} and cell tags {"B","A"}
            // give {"A","","B"}, and the loop below turns that into {"A","UNTAGGED ELEMENT","B"}.
            returnList = O.Project.ctx.NetsBus.Where(w=>w.Enabled == true).Select(s=>s.Tag).Distinct().ToList();
            ncellList = O.Project.ctx.NetsCell.Where(w=>w.Enabled == true).Select(s=>s.Tag).Distinct().ToList();
            sumlist = returnList.Union(ncellList).ToList();
            for (int i = 0; i < sumlist.Count; i++)
            {
                // Only the empty string is replaced; a null tag stays null.
                if (sumlist[i] == "")
                {
                    sumlist[i] = "UNTAGGED ELEMENT";
                }
            }
            return sumlist;
        }

        static private List<string> GetNetsCellsClass(IApplication O)
        {
            List<int> returnList = new List<int>();
            List<string> colList = new List<string>();
            // Each entry is a distinct IDType of an enabled cell, so each type adds at most one
            // string below. NetsDoublePole and NetsFusedSwitch share one key, so the result can
            // hold the same string twice.
            returnList = O.Project.ctx.NetsCell.Where(w=>w.Enabled == true).Select(s=>s.IDType).Distinct().ToList();
            foreach (var element in returnList)
            {
                switch ((CellType)element)
                {
                    case CellType.NetsPortL:
                        colList.Add(((MainApplication)O).O.O("CELL-1p"));
                        break;
                    case CellType.NetsPortU:
                        colList.Add(((MainApplication)O).O.O("CELL-2p"));
                        break;
                    case CellType.NetsEarthL:
                        colList.Add(((MainApplication)O).O.O("CELL-1e"));
                        break;
                    case CellType.NetsEarthU:
                        colList.Add(((MainApplication)O).O.O("CELL-2e"));
                        break;
                    case CellType.NetsEarthJ:
                        colList.Add(((MainApplication)O).O.O("CELL-3e"));
                        break;
                    case CellType.NetsSinglePole:
                        colList.Add(((MainApplication)O).O.O("CELL-1"));
                        break;
                    case CellType.NetsDoublePole:
                        colList.Add(((MainApplication)O).O.O("CELL-MULT"));
                        break;
                    case CellType.NetsFusedSwitch:
                        colList.Add(((MainApplication)O).O.O("CELL-MULT"));
                        break;
                    case CellType.NetsThreePhase:
                        colList.Add(((MainApplication)O).O.O("CELL-3"));
                        break;
                    case CellType.NetsTriphasic:
                        colList.Add(((MainApplication)O).O.O("CELL-3t"));
                        break;
                    // None and any type not listed here add nothing, so the result can be shorter
                    // than the number of distinct types.
                    case CellType.None:
                        break;
                    default:
                        break;
                }
            }
            return colList;
        }

        /// <summary>The tag list of GetNetsBus as the colour categories (objects).</summary>
        static private List<object> GetNetsBusObjects(IApplication O) => GetNetsBus(O).Cast<object>().ToList();

        /// <summary>The cell class labels of GetNetsCellsClass as the colour categories (objects).</summary>
        static private List<object> GetNetsCellsClassObjects(IApplication O) => GetNetsCellsClass(O).Cast<object>().ToList();

        static public void O(IApplication O, List<Conductors> AN, ref List<object> NN)
        {
            // The first case appends one entry to the caller's list. The other listed cases
            // replace NN with a new list. The default leaves NN as it was.
            switch (O.Properties.Gui.SystColBy)
            {
                case EnumLYColBy.AA_ConductorType:
                    NN.Add(((MainApplication)O).O.O("CODUCTOR"));
                    break;

                case EnumLYColBy.BB_Tag:
                    NN = GetNetsBusObjects(O);
                    break;

                case EnumLYColBy.CC_CellClasification:
                    NN = GetNetsCellsClassObjects(O);
                    break;

                case EnumLYColBy.DD_CellSubClass:
                    NN = BVN.O(AN, O);
                    break;

                case EnumLYColBy.EE_WireLookup:
                    NN = BVN.AN(AN, O);
                    break;

                default:
                    break;
            }
        }

        static public void O(IApplication O, ref List<string> AN)
        {
            KJN properties = O.Properties;
            EnumLYColBy colBy = properties.Gui.SystColBy;
            // The colour-by value is cast by its number to the nets enumeration. The branch taken
            // therefore depends on how the numbers of the two enumerations line up.
            EnumLYNetsColBy netsColBy = ((EnumLYNetsColBy)colBy);
            switch (netsColBy)
            {
                case EnumLYNetsColBy.FF_NetsCellTag:
                    // This case appends to the caller's list. The two cases below replace AN with
                    // a new list instead.
                    AN.Add("");
                    break;
                case EnumLYNetsColBy.GG_NetsCellType:
                    {
                        List<string> netsBusList = GetNetsBus(O);
                        AN = netsBusList;
                        break;
                    }
                case EnumLYNetsColBy.HH_NetsClassType:
                    {
                        List<string> cellClassList = GetNetsCellsClass(O);
                        AN = cellClassList;
                        break;
                    }
                default:
                    break;
            }
        }

        static public void AN(IApplication O, Conductors AN)
        {
            ProjectVariable projectVariable = YB.GetProjectVariable(O);
            List<object> colc = new List<object>();
            List<Connections> connections = YB.GetConnections(O);
            int maxIdx = 1;
            if (O.Project.ctx.Conductors.Local.Count == 0)
            {
                maxIdx = 1;
            }
            else
            {
                // Only enabled conductors count here. If none are enabled, maxIdx stays 1 even though
                // the local set is not empty.
                maxIdx = O.Project.ctx.Conductors.Local.Where(w => w.Enabled == true).Max(m => (int?)m.idx) ?? 1;
            }
            List<Conductors> condList = new List<Conductors>();
            Conductors clone;
            // The two branches differ only in IDMain. Types 5 and 6 get the largest ID in the
            // local set, read before the copy with ID 0 is added.
            if (AN.IdCondType == 6 || AN.IdCondType == 5)
            {
                clone = EntityHelper.Clone(AN);
                clone.ly_Xs = AN.ly_Xs;
                clone.ly_Ys = AN.ly_Ys;
                clone.ly_Xe = AN.ly_Xe;
                clone.ly_Ye = AN.ly_Ye;
                clone.idx = maxIdx + 1;
                // The copy's ID is set to 0 rather than keeping the source conductor's ID.
                clone.ID = 0;
                clone.IDMain = O.Project.ctx.Conductors.Local.Max(m => m.ID);
                O.Project.ctx.Conductors.Local.Add(clone);
                condList.Add(clone);
            }
            else
            {
                clone = EntityHelper.Clone(AN);
                clone.ly_Xs = AN.ly_Xs;
                clone.ly_Ys = AN.ly_Ys;
                clone.ly_Xe = AN.ly_Xe;
                clone.ly_Ye = AN.ly_Ye;
                clone.idx = maxIdx + 1;
                clone.ID = 0;
                O.Project.ctx.Conductors.Local.Add(clone);
                condList.Add(clone);
            }
            VQN.NN(O);
            if (projectVariable.od_GapFlag)
            {
                // ConductorsChanged is set only when the gap flag is on; otherwise it is left as
                // it was.
                O.DebugPrj.ConductorsChanged = true;
            }
            VQN.NN(O);
        }

        static public List<JLX> O(List<Conductors> O, List<Connections> AN)
        {
            List<JLX> points = new List<JLX>();
            JLX point;
            // With no conductors the connections are not read at all, and an empty list is
            // returned. Otherwise points keep the order of the connections, and null results are
            // dropped.
            if (O.Count > 0)
            {
                foreach (var item in AN)
                {
                    point = BVN.O(item, O);
                    if (point != null)
                    {
                        points.Add(point);
                    }
                }
            }
            return points;
        }

        static public void O(List<NetsCell> O, int AN, ref int NN, ref int XN, ref int FN)
        {
            int c = 0;
            // The three ref totals are reset here, so values passed in by the caller are
            // discarded.
            NN = 0;
            XN = 0;
            FN = 0;
            foreach (var netsCellObject in O)
            {
                if (netsCellObject.IDClass == 1)
                {
                    if (netsCellObject.Idx < AN)
                    {
                        NN = NN + netsCellObject.PortsOrCables;
                    }
                }
                // c is computed for every cell visited, including class 1 cells and the cell that
                // ends the loop. For NetsEarthJ it is scaled by the absolute section count of the
                // first line. For example, a result of 2 with NSection -3 gives 6. First throws if
                // the cell has no lines.
                if (netsCellObject.IDType != (int)CellType.NetsEarthJ)
                {
                    c = BVN.O(netsCellObject);
                }
                else
                {
                    c = BVN.O(netsCellObject) * Math.Abs(netsCellObject.NetsLine.First().NSection);
                }
                if (netsCellObject.IDClass == 2)
                {
                    if (netsCellObject.Idx < AN)
                    {
                        XN = XN + c;
                    }
                }
                if (netsCellObject.IDClass == 3)
                {
                    if (netsCellObject.Idx < AN)
                    {
                        FN = FN + c;
                    }
                }
                // The loop stops at the first cell whose Idx reaches AN, after its counts were
                // skipped. Later cells are not examined even if their Idx is below AN.
                if (netsCellObject.Idx >= AN)
                {
                    break;
                }
            }
        }

        static public List<XLX> O(IApplication O, List<XLX> AN)
        {
            List<XLX> result = new List<XLX>
            {
            };
            List<NetsResults> netsResults = new List<NetsResults>();
            foreach (var item in AN)
            {
                // An entry matches when either its bus ID or its cell ID equals item.Item. The
                // first triggered match sets FN, and the search stops there.
                foreach (var bSel in O.ps.Where(w => w.IDBus == item.Item || w.IDCell == item.Item).ToList())
                {
                    if (bSel.Triggered == true)
                    {
                        item.FN = bSel.Triggered;
                        break;
                    }
                }
                // Items are modified in place and added in input order. An item with no triggered
                // match keeps its existing FN.
                result.Add(item);
            }
            return result;
        }
    }
}
