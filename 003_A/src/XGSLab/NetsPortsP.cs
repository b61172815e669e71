/*
 * Loads the port rows of one net into editable lists and sets up the grid that shows them, for
 * whichever port kind is chosen in nsCellsCb. Reload reads the matching in-memory port entities
 * for a net ID in ListOrder, wraps each in an edit object for that kind, stores them in a list
 * field for the kind and then calls FillNets with the same kind. FillNets binds that list to its
 * grid and applies coordinate and frequency settings through InitEdit. It then builds a column
 * description string from string-table entries and localized labels, sizes the layout group from
 * the row count and finally calls ArrangeGroups. The list fields are state shared between the two
 * methods, and each reload clears the list for its kind before filling it again.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using devDept.Eyeshot;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa;

namespace XGSLab
{
    public partial class NetsPortsP : PageP
    {
        #region Methods
        /// <summary>
        /// Rebuilds only the list for the port kind selected in nsCellsCb, using rows whose NetsID
        /// equals ID; lists for other kinds keep whatever they held before.
        /// </summary>
        private void Reload(int ID)
        {
            // The combo index is cast directly to CellType, so the combo's item order has to match
            // the enum order for the right case to run.
            switch ((CellType)nsCellsCb.SelectedIndex)
            {
                // An unlisted kind, or an index of -1 when nothing is selected, returns at once
                // without clearing any list or touching the grids.
                default:
                    return;
                // SourceP rows go into hybridList (lower case), a separate field from HybridList,
                // which the HybridCoupler case fills.
                case CellType.SourceP:
                    hybridList.Clear();
                    // Reads from Local, so the rows come from entities already loaded in the
                    // context rather than from a new query, sorted by ListOrder so the grid keeps
                    // the saved row order.
                    var queryS = proj.Project.ctx.NetsSourcePorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in queryS)
                    {
                        // A stored C equal to 1e15 is replaced by positive infinity on the entity
                        // itself, before the edit object is built, so the edit object and anything
                        // else holding the entity see infinity.
                        if (item.C == 1e15) item.C = double.PositiveInfinity;
                        else item.C = item.C;
                        item.L = item.L;
                        // Each edit object is initialized with the project's current frequency, so
                        // rows built earlier keep the frequency that was current when they were
                        // built.
                        SourceEdit edit = new SourceEdit();
                        edit.Initialize(item, proj.Frequency);
                        hybridList.Add(edit);
                    }
                    TtL();
                    // Called only after the list is refilled, so the grid is bound to the new rows
                    // and its group height is computed from the new count.
                    FillNets(CellType.SourceP);
                    return;
                case CellType.IVS:
                    IVSList.Clear();
                    var queryivs = proj.Project.ctx.NetsIVSPorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in queryivs)
                    {
                        IVSEdit edit = new IVSEdit();
                        edit.Initialize(item);
                        IVSList.Add(edit);
                    }
                    FillNets(CellType.IVS);
                    return;
                case CellType.ICS:
                    ICSList.Clear();
                    var querryics = proj.Project.ctx.NetsICSPorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in querryics)
                    {
                        ICSEdit edit = new ICSEdit();
                        edit.Initialize(item);
                        ICSList.Add(edit);
                    }
                    FillNets(CellType.ICS);
                    return;
                // Works like the SourceP case, with the same 1e15 replacement, but each edit
                // object receives the whole project instead of just the frequency.
                case CellType.TransformerImp:
                    TransList.Clear();
                    var querryTimp = proj.Project.ctx.NetsTransImpPorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in querryTimp)
                    {
                        if (item.C == 1e15) item.C = double.PositiveInfinity;
                        else item.C = item.C;
                        item.L = item.L;
                        TransPXEdit edit = new TransPXEdit();
                        edit.Initialize(item, proj);
                        TransList.Add(edit);
                    }
                    TtL();
                    FillNets(CellType.TransformerImp);
                    return;
                // Transmission-line ports use Ct and Lt rather than C and L, and Ct gets the same
                // 1e15 to infinity replacement.
                case CellType.TransLine:
                    TLList.Clear();
                    var querryTL = proj.Project.ctx.NetsLinePorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in querryTL)
                    {
                        if (item.Ct == 1e15) item.Ct = double.PositiveInfinity;
                        else item.Ct = item.Ct;
                        item.Lt = item.Lt;
                        TLEdit edit = new TLEdit();
                        edit.Initialize(item, proj.Frequency);
                        TLList.Add(edit);
                    }
                    TtL();
                    FillNets(CellType.TransLine);
                    return;
                // Fills two lists: CableTLList holds one CableP per port row, and CableList holds
                // the grouped rows that PortGroups.Build makes from the same query result.
                case CellType.CableTLine:
                    CableList.Clear();
                    CableTLList.Clear();
                    // The second OrderBy sorts the whole sequence again, so the result is ordered
                    // by CableID.
                    var querryCable = proj.Project.ctx.NetsCablePorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).OrderBy(x => x.CableID).ToList();
                    foreach (var item in querryCable)
                    {
                        CableP edit = new CableP();
                        edit.Initialize(item, 0);
                        CableTLList.Add(edit);
                    }
                    // CableList is replaced by a new object here instead of being refilled, so
                    // anything still holding the old list does not see the new groups until
                    // FillNets binds the new one.
                    CableList = PortGroups.Build(proj, querryCable);
                    FillNets(CellType.CableTLine);
                    return;
                case CellType.Transformer:
                    TransformerList.Clear();
                    var querryTrans = proj.Project.ctx.NetsTransformerPorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in querryTrans)
                    {
                        TransformerEdit edit = new TransformerEdit();
                        edit.Initialize(item);
                        TransformerList.Add(edit);
                    }
                    FillNets(CellType.Transformer);
                    return;
                // Same pattern as the SourceP case, with the project passed to each edit object.
                case CellType.LongImpP:
                    LongImList.Clear();
                    var queryimp = proj.Project.ctx.NetsLongImpPorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in queryimp)
                    {
                        if (item.C == 1e15) item.C = double.PositiveInfinity;
                        else item.C = item.C;
                        item.L = item.L;
                        LongImpEdit edit = new LongImpEdit();
                        edit.Initialize(item, proj);
                        LongImList.Add(edit);
                    }
                    TtL();
                    FillNets(CellType.LongImpP);
                    return;
                case CellType.Transformer3w:
                    Transformer3WList.Clear();
                    var querryTrans3w = proj.Project.ctx.NetsTransformerPorts3W.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in querryTrans3w)
                    {
                        TransformerEdit3W edit = new TransformerEdit3W();
                        edit.Initialize(item);
                        Transformer3WList.Add(edit);
                    }
                    FillNets(CellType.Transformer3w);
                    return;
                // Like the cable case, this keeps a per-port list (HybridCList) and a grouped list
                // (HybridList) that PortGroups.Build makes, here without the project argument.
                case CellType.HybridCoupler:
                    HybridList.Clear();
                    HybridCList.Clear();
                    var querryHybrid = proj.Project.ctx.NetsHybridPorts.Local.Where(x => x.NetsID == ID).OrderBy(x => x.ListOrder).ToList();
                    foreach (var item in querryHybrid)
                    {
                        // Ct equal to 1e15 becomes infinity before HybridEdit reads the entity.
                        if (item.Ct == 1e15) item.Ct = double.PositiveInfinity;
                        else item.Ct = item.Ct;
                        item.Lt = item.Lt;
                        HybridEdit edit = new HybridEdit();
                        edit.Initialize(item, proj.Frequency, 0);
                        HybridCList.Add(edit);
                    }
                    HybridList = PortGroups.Build(querryHybrid);
                    TtL();
                    FillNets(CellType.HybridCoupler);
                    return;
            }
        }

        /// <summary>
        /// Only the if-block that matches typeList runs, because the blocks test mutually exclusive
        /// values. For the CableTLine and HybridCoupler kinds, two grids are set up.
        /// </summary>
        private void FillNets(CellType typeList)
        {
            // Raw returns a string-table entry as stored, and Loc passes that entry through the
            // project language lookup, so only Loc results change with the UI language.
            string Raw(int id) => StringTable.Get(id);
            string Loc(int id) => proj.Language.Get(StringTable.Get(id));

            // These locals are reset on each call, so the suffixes appended to text3 and text4 in
            // the TransLine and HybridCoupler blocks never build up across calls.
            string text1 = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string text5 = "";
            string text6 = "";
            string text7 = "";
            string text8 = "";
            string text9 = "";
            string text10 = "";
            string text11 = "";
            string text12 = "";
            string text13 = "";
            text3 = Loc(111284);
            text4 = Loc(111307);
            // Labels shared by several grids are computed once here, even when the selected kind
            // does not use them.
            string common1 = Loc(64561);
            string common2 = Loc(72718);
            string common3 = Loc(15731);
            string common4 = Loc(17271);
            string common5 = Loc(15640);
            string common6 = Raw(5807) + Loc(15663);
            string common7 = Raw(5807) + Loc(15686);
            string common8 = Raw(5434) + Loc(111330);
            string common9 = Raw(5434) + Loc(111353);
            string common10 = Raw(5434) + Loc(111353);

            if (typeList == CellType.TransformerImp)
            {
                text1 = Loc(111376);
                text9 = Loc(110382) + Raw(36408) + Loc(64106);
                text10 = Loc(110382) + Raw(36408) + Loc(67605);
                text13 = Loc(110382) + Raw(36408) + Loc(88667);
                text8 = Loc(110382) + Raw(36408) + Loc(88745);
                // The order is data source, then InitEdit, then Initialize, so the coordinate
                // format and frequency are set on the grid before it builds its columns from the
                // description string.
                TransGrid.DataSource = TransList;
                InitEdit(TransGrid);
                // The column description is built by placing string-table pieces between the
                // localized labels; the last argument is the current combo selection, which
                // matches typeList when Reload is the caller.
                TransGrid.Initialize(proj, string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(111410), common5, Raw(111439), common2, Raw(111472), common1, Raw(111509), text1, Raw(111558), text13, Raw(111601), text8, Raw(111644), text9, Raw(111699), text10, Raw(111766), text3, Raw(111815), text4, Raw(111874) }), (CellType)nsCellsCb.SelectedIndex, false);
                // Group height grows with the row count: for example, with 4 rows and an iRowH of
                // 20, the minimum size is 505 by 150 + 4 × 20 = 230.
                TransGroup.MinSize = new Size(505, 150 + TransList.Count() * iRowH);
            }
            if (typeList == CellType.LongImpP)
            {
                text1 = Loc(111913);
                text9 = Loc(111936);
                text10 = Loc(111959);
                text13 = Loc(110474) + Raw(36408) + Loc(88667);
                text8 = Loc(110474) + Raw(36408) + Loc(88745);
                LongImpGrid.DataSource = LongImList;
                InitEdit(LongImpGrid);
                LongImpGrid.Initialize(proj, string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(111982), common8, Raw(9278), common5, common6, Raw(112013), common9, Raw(9278), common5, common7, Raw(112046), common2, Raw(112079), common1, Raw(112116), text1, Raw(112165), text13, Raw(112208), text8, Raw(112251), text9, Raw(112306), text10, Raw(112373), text3, Raw(112422), text4, Raw(112481) }), (CellType)nsCellsCb.SelectedIndex, false);
                LongImpGroup.MinSize = new Size(505, 150 + LongImList.Count() * iRowH);
            }
            if (typeList == CellType.SourceP)
            {
                text1 = Loc(112520);
                text2 = Loc(112543);
                text5 = Loc(112566);
                text9 = Loc(112589);
                text10 = Loc(112612);
                text11 = Loc(112635);
                text12 = Loc(112658);
                text13 = Loc(112681) + Raw(36408) + Loc(88667);
                text8 = Loc(112681) + Raw(36408) + Loc(88745);
                // The SourceP grid is bound to hybridList, the list that Reload fills for SourceP.
                SourcePGrid.DataSource = hybridList;
                InitEdit(SourcePGrid);
                SourcePGrid.Initialize(proj, string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(112704), common5, Raw(112733), text1, Raw(112770), text2, Raw(112825), text5, Raw(112874), text13, Raw(112917), text8, Raw(112960), text10, Raw(113015), text9, Raw(113072), text11, Raw(112306), text12, Raw(112373), text3, Raw(112422), text4, Raw(112481) }), (CellType)nsCellsCb.SelectedIndex, false);
                SourcePGroup.MinSize = new Size(505, 150 + hybridList.Count() * iRowH);
            }
            if (typeList == CellType.ICS)
            {
                text1 = Loc(113139);
                text2 = Loc(113162);
                text9 = Loc(113185);
                text10 = Loc(113208);
                ICSPGrid.DataSource = ICSList;
                InitEdit(ICSPGrid);
                ICSPGrid.Initialize(proj, string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(113231), common5, Raw(113260), text1, Raw(113297), text2, Raw(113346), text9, Raw(113395), text10, Raw(113452) }), (CellType)nsCellsCb.SelectedIndex, false);
                ICSPGroup.MinSize = new Size(505, 150 + ICSList.Count() * iRowH);
            }
            if (typeList == CellType.IVS)
            {
                text1 = Loc(113491);
                text2 = Loc(113514);
                text9 = Loc(113537);
                text10 = Loc(113560);
                IVSPGrid.DataSource = IVSList;
                InitEdit(IVSPGrid);
                IVSPGrid.Initialize(proj, string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(113231), common5, Raw(113583), text1, Raw(113620), text2, Raw(113669), text10, Raw(113015), text9, Raw(113452) }), (CellType)nsCellsCb.SelectedIndex, false);
                IVSPGroup.MinSize = new Size(505, 150 + IVSList.Count() * iRowH);
            }
            if (typeList == CellType.Transformer)
            {
                TransformerGrid.DataSource = TransformerList;
                InitEdit(TransformerGrid);
                // This block sizes T3WGroup from Transformer3WList, the same group and list that
                // the Transformer3w block uses.
                TransformerGrid.Initialize(proj, string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(113718), common8, Raw(9278), common5, common6, Raw(113749), common9, Raw(9278), common5, common7 }), (CellType)nsCellsCb.SelectedIndex, false);
                T3WGroup.MinSize = new Size(505, 150 + Transformer3WList.Count() * iRowH);
            }
            if (typeList == CellType.Transformer3w)
            {
                T3WGrid.DataSource = Transformer3WList;
                InitEdit(T3WGrid);
                T3WGrid.Initialize(proj, string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(113718), common8, Raw(9278), common5, common6, Raw(113774), common10, Raw(113801), common5, common7, Raw(113806), common10, Raw(113835), common5, common7, Raw(28907) }), (CellType)nsCellsCb.SelectedIndex, false);
                T3WGroup.MinSize = new Size(505, 150 + Transformer3WList.Count() * iRowH);
            }
            // Transmission lines are the only kind that passes a checkbox value (nsIncludeTLs) as
            // the final Initialize argument; the other single-grid kinds pass false.
            if (typeList == CellType.TransLine)
            {
                string lineText = Loc(13382);
                text6 = Loc(113840);
                text7 = Loc(113863);
                text8 = Loc(113886) + Raw(36408) + Loc(88745);
                text13 = Loc(113886) + Raw(36408) + Loc(88667);
                text1 = Loc(113886) + Raw(36408) + Loc(63273);
                // text3 and text4 already hold the localized labels set above, and here they get a
                // shared suffix appended, so they differ from the versions the other grids use.
                text3 = text3 + Raw(36408) + Loc(63988);
                text4 = text4 + Raw(36408) + Loc(63988);
                text9 = Loc(113886) + Raw(36408) + Loc(64106);
                text10 = Loc(113886) + Raw(36408) + Loc(64129);
                TGrid.DataSource = TLList;
                InitEdit(TGrid);
                TGrid.Initialize(proj, string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(113909), lineText, Raw(113928), Loc(13359), Raw(113967), common8, Raw(9278), common5, common6, Raw(114000), common9, Raw(9278), common5, common7, Raw(114033), text1, Raw(114068), text13, Raw(114115), text8, Raw(114162), text6, Raw(114205), text7, Raw(114230), text3, Raw(114263), text4, Raw(114316), text9, Raw(114377), text10, Raw(114446) }), (CellType)nsCellsCb.SelectedIndex, nsIncludeTLs.Checked);
                TGroup.MinSize = new Size(505, 150 + TLList.Count() * iRowH);
            }
            // The grouped cable grid uses a shorter Initialize overload that takes only the
            // project and the nsIncludeCTls flag, so it gets no column description string.
            if (typeList == CellType.CableTLine)
            {
                string cableText1 = Loc(110428);
                string cableText2 = Loc(114475);
                string cableText3 = Loc(16427);
                string cableText4 = Loc(13382);
                TLGrid.DataSource = CableList;
                // The per-port list is passed to the grouped grid before Initialize so that grid
                // can reach the individual ports behind each group row.
                TLGrid.mlCablePorts = CableTLList;
                TLGrid.Initialize(proj, nsIncludeCTls.Checked);
                CableGroup.MinSize = new Size(505, 150 + CableList.Count() * iRowH);
                CableTLGrid.DataSource = CableTLList;
                // The per-port grid gets its own column description and a height that depends on
                // the per-port count, not the group count.
                CableTLGrid.Initialize(proj, string.Concat(new[] { Raw(114498), cableText1, Raw(9278), cableText2, Raw(114511), common3, Raw(9278), common4, Raw(114524), cableText4, Raw(114535), cableText3, Raw(114570), common8, Raw(9278), common5, common6, Raw(113749), common9, Raw(9278), common5, common7, Raw(420) }), (CellType)nsCellsCb.SelectedIndex, false);
                CableTLGroup.MinSize = new Size(505, 150 + CableTLList.Count() * iRowH);
            }
            // Mirrors the cable block: ZPGrid shows the grouped HybridList with access to
            // HybridCList, and HybridGrid shows the individual ports.
            if (typeList == CellType.HybridCoupler)
            {
                string hybridText1 = Loc(114593);
                string hybridText2 = Loc(114616);
                string hybridText3 = Loc(16427);
                string hybridText4 = Loc(13382);
                text8 = Loc(113886) + Raw(36408) + Loc(88745);
                text13 = Loc(113886) + Raw(36408) + Loc(88667);
                text1 = Loc(113886) + Raw(36408) + Loc(63273);
                text3 = text3 + Raw(36408) + Loc(63988);
                text4 = text4 + Raw(36408) + Loc(63988);
                text9 = Loc(113886) + Raw(36408) + Loc(64106);
                text10 = Loc(113886) + Raw(36408) + Loc(64129);
                ZPGrid.DataSource = HybridList;
                ZPGrid.mlHybridPorts = HybridCList;
                ZPGrid.Initialize(proj, nsIncludeTLs2.Checked);
                ZPGroup.MinSize = new Size(505, 150 + HybridList.Count() * iRowH);

                // Each column's description is kept as a separate piece and joined below, so a
                // column can be added or reordered by changing a single Add call.
                List<string> parts = new List<string>();
                parts.Add(string.Concat(new[] { Raw(114639), hybridText1, Raw(9278), hybridText2, Raw(114650) }));
                parts.Add(string.Concat(new[] { Raw(111399), common3, Raw(9278), common4, Raw(114650) }));
                parts.Add(Raw(114661) + hybridText4 + Raw(114670));
                parts.Add(Raw(114695) + hybridText3 + Raw(114706));
                parts.Add(string.Concat(new[] { Raw(114719), common8, Raw(9278), common5, common6, Raw(114650) }));
                parts.Add(string.Concat(new[] { Raw(114740), common9, Raw(9278), common5, common7, Raw(114650) }));
                parts.Add(Raw(114763) + text1 + Raw(114788));
                parts.Add(Raw(114817) + text13 + Raw(114788));
                parts.Add(Raw(114836) + text8 + Raw(114788));
                parts.Add(Raw(114855) + text3 + Raw(114878));
                parts.Add(Raw(114909) + text4 + Raw(114878));
                parts.Add(Raw(114932) + text9 + Raw(114963));
                parts.Add(Raw(115004) + text10 + Raw(114878));
                string columns = "";
                foreach (var part in parts)
                {
                    columns += part;
                }
                // Drops the final character of the joined text before handing it to the grid.
                columns = columns.Substring(0, columns.Length - 1);
                HybridGrid.DataSource = HybridCList;
                // HybridGrid receives the same per-port list that ZPGrid holds through
                // mlHybridPorts, so both grids show the same edit objects.
                HybridGrid.Initialize(proj, columns, (CellType)nsCellsCb.SelectedIndex, false);
                HybridGroup.MinSize = new Size(505, 150 + HybridCList.Count() * iRowH);
            }
            // Runs once after the one block that matched has set its group MinSize values, so the
            // layout uses the new heights.
            ArrangeGroups();
        }

        /// <summary>
        /// Copies the page's coordinate choice and the project frequency onto a grid, and must run
        /// before that grid's Initialize so the settings are already in place.
        /// </summary>
        private void InitEdit(NetsPortEdit edit)
        {
            CoordFormat format;
            // Indexes 0 and 1, and -1 when nothing is selected, give Cartesian; any higher index
            // gives Polar.
            if (nsCoordCb.SelectedIndex == 0 || nsCoordCb.SelectedIndex == 1 || nsCoordCb.SelectedIndex == -1)
                format = CoordFormat.Cartesian;
            else
                format = CoordFormat.Polar;
            edit.CoordSystem = format;
            // Only index 1 selects the alternate Cartesian option. For example, index 2 gives
            // Polar with the Standard option, and -1 gives Cartesian with Standard.
            edit.Option = nsCoordCb.SelectedIndex == 1 ? CartesianOpt.Alternate : CartesianOpt.Standard;
            // The frequency is read each time InitEdit runs, so grids set up later pick up the
            // project's current value.
            edit.Frequency = proj.Frequency;
        }

        #endregion Methods
    }
}
