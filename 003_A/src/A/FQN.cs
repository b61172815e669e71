/*
 * Builds signed incidence tables that tie segments to the nodes where their end points meet, and
 * network buses to cells. BuildIncidence and BuildSegmentIncidence run one pipeline: two terminals
 * per segment, greedy grouping of terminals closer than HFX.NX into nodes, per-connection edits
 * that move, merge or add node columns, compaction of sparse columns, then segment × segment
 * start/end tables whose non-zero cells become GIN entries with cumulative dv_N offsets.
 * BuildIncidence stores everything in public fields, while BuildSegmentIncidence works on
 * renumbered segments and returns its results through parameters. BuildNetworkIncidence renumbers
 * buses and cells, rebinds cell ports by geometry through IsOnBus, then fills bus × cell tables.
 * The short members near the end are aliases over these builds and clears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Holds the incidence tables as public fields that the builds replace with new arrays and the
    /// clear methods reset to empty 0×0 arrays; the private terminal and node lists and the row,
    /// column and offset counters are working state of the builds.
    /// </summary>
    public class FQN : YIN
    {
        /// <summary>
        /// Passes the host straight to YIN; the builds read the project context and module through
        /// this.ffh, which this class does not assign itself.
        /// </summary>
        public FQN(IApplication host) : base(host)
        {
            
        }

        /// <summary>
        /// Returns the live nodes list itself, so it reflects the latest BuildIncidence, which
        /// clears it first and then adds one entry per accepted terminal group;
        /// BuildSegmentIncidence keeps its nodes in a local list and leaves this one untouched.
        /// </summary>
        public List<OIN> Nodes
        {
            get
            {
                return this.nodes;
            }
        }

        /// <summary>
        /// Fills Incidence (segments × nodes, +1 where a segment starts at a node, -1 where it
        /// ends), StartIncidence and EndIncidence (per segment, the signed column of the node at
        /// its start or end) and the StartEntries and EndEntries lists. With segments null the set
        /// is chosen by module; a supplied list is filtered to source_type false. A cancel returns
        /// early with whatever was built so far, and any exception is rethrown with the `line`
        /// counter and stage label.
        /// </summary>
        public void BuildIncidence(List<Connections> connections, List<Segments> segments = null, BackgroundWorker worker = null)
        {
            // Allocated once the segment and node counts are known, with connections.Count spare
            // columns after the node columns for nodes that connections add.
            int[,] fullIncidence = new int[0, 0];
            // The `line` counter counts nodes processed in the fill loop and `stage` holds a fixed
            // label; both only feed the message of the rethrown exception.
            int line = 0;
            int segmentIndex = 0;
            string stage = "";
            try
            {
                // The working lists and entry lists are emptied first, so an early return on
                // cancel or on no segments leaves them empty; the three matrices are only replaced
                // further down and keep their previous contents on those returns.
                this.terminals.Clear();
                this.nodes.Clear();
                this.StartEntries.Clear();
                this.EndEntries.Clear();
                List<Segments> allSegments = new List<Segments>();
                allSegments.Clear();
                if (worker != null && worker.CancellationPending)
                {
                    return;
                }
                // Any asks the context whether Conductors has rows; only when it reports none is
                // the set loaded.
                if (!this.ffh.Project.ctx.Conductors.Any<Conductors>())
                {
                    this.ffh.Project.ctx.Conductors.Load();
                }
                // The module decides the segment set: LV, HOST and SEMSIM take the full list
                // YB.ksr returns, MV, HV and EHV keep only entries with source_type false, and any
                // other module leaves segments empty, which ends the method at the count check
                // below.
                if (segments == null)
                {
                    segments = new List<Segments>();
                    // The enabled segments, the list LV and HOST take as well (BVN.O(app, true) in the other naming).
                    allSegments = YB.ksr(this.ffh);
                    if (this.ffh.Module == XGSLabModule.LV)
                    {
                        segments = YB.ksr(this.ffh);
                    }
                    else if (this.ffh.Module == XGSLabModule.MV || this.ffh.Module == XGSLabModule.HV || this.ffh.Module == XGSLabModule.EHV)
                    {
                        segments = (from x in allSegments
                                    where x.source_type == false
                                    select x).ToList<Segments>();
                    }
                    else if (this.ffh.Module == XGSLabModule.HOST || this.ffh.Module == XGSLabModule.SEMSIM)
                    {
                        segments = YB.ksr(this.ffh);
                    }
                }
                else
                {
                    // A caller-supplied list always drops entries whose source_type is true,
                    // whatever the module.
                    segments = (from x in segments
                                where x.source_type == false
                                select x).ToList<Segments>();
                }
                // No segments means nothing to index, so the method returns before any matrix is
                // allocated.
                if (segments.Count<Segments>() == 0)
                {
                    return;
                }
                else
                {
                    // Only segments whose CMain equals 0 contribute terminals (a null CMain fails
                    // the test): each gives a start terminal (Initial true) and an end terminal
                    // (Initial false), numbered consecutively from 1 and given segment.idx. Other
                    // segments still count toward segmentCount below, but their rows get values
                    // only from connection edits and the diagonal fallback.
                    foreach (Segments segment in
                        from x in segments
                        where x.CMain == new int?(0)
                        select x)
                    {
                        this.terminals.Add(new OIN(this.terminals.Count + 1, segment.ly_Xs, segment.ly_Ys, segment.ly_Zs, segment.idx, true, 0, 0, 0));
                        this.terminals.Add(new OIN(this.terminals.Count + 1, segment.ly_Xe, segment.ly_Ye, segment.ly_Ze, segment.idx, false, 0, 0, 0));
                    }
                    // Greedy grouping: an unmarked terminal opens a new mark, then every other
                    // terminal that is unmarked, has Connected true and whose FieldGeometry.O
                    // value against it is below HFX.NX takes the same mark. Each pass scans all
                    // terminals, so the step grows with the square of the terminal count.
                    int markCounter = 1;
                    foreach (OIN terminal in this.terminals)
                    {
                        // Cancel is checked once per terminal; returning here leaves the terminals
                        // partly marked and nodes empty.
                        if (worker != null && worker.CancellationPending)
                        {
                            return;
                        }
                        if (terminal.Mark == 0)
                        {
                            // Marks count from 1; 0 means not yet grouped, which is exactly what
                            // the neighbour filter tests.
                            terminal.Mark = markCounter++;
                        }
                        foreach (OIN neighbour in (from x in (from x in (from x in (from x in this.terminals
                                                                                    where FieldGeometry.O(x.X, x.Y, x.Z, terminal.X, terminal.Y, terminal.Z) < HFX.NX
                                                                                    select x).ToList<OIN>()
                                                                         where x.ID != terminal.ID
                                                                         select x).ToList<OIN>()
                                                              where x.Mark == 0
                                                              select x).ToList<OIN>()
                                                   where x.Connected == true
                                                   select x).ToList<OIN>())
                        {
                            // Setting the mark here keeps this neighbour out of any later group,
                            // since the filter only takes Mark == 0. Its Conductor goes into the
                            // visiting terminal's feg when the neighbour is a start end, otherwise
                            // into fef. A terminal marked earlier can still pull in its own
                            // unmarked neighbours on its turn, but they land in its own lists, not
                            // in those of the group's first terminal.
                            neighbour.Mark = terminal.Mark;
                            if (neighbour.Initial)
                            {
                                terminal.feg.Add(neighbour.Conductor);
                            }
                            else
                            {
                                terminal.fef.Add(neighbour.Conductor);
                            }
                        }
                    }
                    // The first terminal met for each mark stands for its group, and the group
                    // becomes a node only if that terminal's O() returns true. Nodes are created
                    // with nodes.Count + 1 as first argument, and node.ID is used below as the
                    // column index. Example: marks in terminal order 1,1,2,3,3 with O() true only
                    // for the first terminals of marks 1 and 3 give two nodes, created with 1 and
                    // 2.
                    List<int> usedMarks = new List<int>();
                    foreach (OIN terminal in this.terminals)
                    {
                        // IndexOf is a linear search, so this pass is quadratic in the number of
                        // distinct marks.
                        if (usedMarks.IndexOf(terminal.Mark) < 0)
                        {
                            usedMarks.Add(terminal.Mark);
                            if (terminal.O())
                            {
                                this.nodes.Add(new OIN(this.nodes.Count + 1, terminal));
                            }
                        }
                    }
                    int segmentCount = segments.Count<Segments>();
                    int extraColumns = 0;
                    int nodeCount = 0;
                    int columnSum = 0;
                    int fromNode = 0;
                    int toNode = 0;
                    int fromSegment = 0;
                    int toSegment = 0;
                    // Columns 1..nodes.Count hold the geometric nodes; the next connections.Count
                    // columns are spare, since each connection below adds at most one column,
                    // counted in extraColumns. StartIncidence and EndIncidence are segment ×
                    // segment. All loops index rows and columns from 1 through the count
                    // inclusive.
                    fullIncidence = ZC.AN<int>(segmentCount, this.nodes.Count + connections.Count, 1);
                    this.StartIncidence = ZC.AN<int>(segmentCount, segmentCount, 1);
                    this.EndIncidence = ZC.AN<int>(segmentCount, segmentCount, 1);
                    // In each node's column, members of fef get -1 and members of feg get +1. The
                    // rows are the Conductor values collected during grouping, so they must lie in
                    // the row range; an out-of-range value throws and is rethrown with the stage
                    // label. Because feg is written second, a value present in both lists ends as
                    // +1.
                    foreach (OIN node in this.nodes)
                    {
                        line++;
                        int endCount = node.fef.Count;
                        int startCount = node.feg.Count;
                        stage = "Null terminal, element:   ";
                        for (int i = 0; i < endCount; i++)
                        {
                            fullIncidence[node.fef[i], node.ID] = -1;
                        }
                        stage = "Null terminal, element: ";
                        for (int j = 0; j < startCount; j++)
                        {
                            fullIncidence[node.feg[j], node.ID] = 1;
                        }
                    }
                    // Each connection joins an end of one conductor to an end of another.
                    // Conductors come from YB.ksq's list by from_id and to_id. SingleOrDefault
                    // throws if an ID occurs twice, and a conductor that is not found ends the
                    // whole method: by then StartIncidence and EndIncidence are already fresh zero
                    // arrays and Incidence has not been set.
                    if (connections.Count > 0)
                    {
                        List<Conductors> conductors = YB.ksq(this.ffh);
                        Conductors fromConductor = new Conductors();
                        Conductors toConductor = new Conductors();
                        List<Segments> fromSegments = new List<Segments>();
                        List<Segments> toSegments = new List<Segments>();
                        foreach (Connections connection in connections)
                        {
                            fromConductor = conductors.SingleOrDefault(x => x.ID == connection.from_id);
                            toConductor = conductors.SingleOrDefault(x => x.ID == connection.to_id);
                            if (fromConductor == null || toConductor == null)
                            {
                                return;
                            }
                            // The conductor's segments from the working list, ordered by idx;
                            // First and Last throw on an empty list, and the catch rethrows that.
                            fromSegments = (from x in segments
                                            where x.C == fromConductor.ID
                                            orderby x.idx
                                            select x).ToList<Segments>();
                            toSegments = (from x in segments
                                          where x.C == toConductor.ID
                                          orderby x.idx
                                          select x).ToList<Segments>();
                            // A side of 1 picks the conductor's first segment and any other value
                            // its last one; the scan below then looks for +1 or -1 in that
                            // segment's row.
                            if (connection.from_side == 1)
                            {
                                fromSegment = fromSegments.First<Segments>().idx;
                            }
                            else
                            {
                                fromSegment = fromSegments.Last<Segments>().idx;
                            }
                            if (connection.to_side == 1)
                            {
                                toSegment = toSegments.First<Segments>().idx;
                            }
                            else
                            {
                                toSegment = toSegments.Last<Segments>().idx;
                            }
                            fromNode = 0;
                            toNode = 0;
                            // Finds the column that holds the chosen end: a +1 in the segment's
                            // row for side 1, a -1 for side -1. The last matching column wins, and
                            // the range includes columns added by earlier connections. A side
                            // other than 1 or -1 finds nothing and leaves the node at 0.
                            for (int k = 1; k <= this.nodes.Count + extraColumns; k++)
                            {
                                if (connection.from_side == 1 && fullIncidence[fromSegment, k] == 1)
                                {
                                    fromNode = k;
                                }
                                if (connection.from_side == -1 && fullIncidence[fromSegment, k] == -1)
                                {
                                    fromNode = k;
                                }
                                if (connection.to_side == 1 && fullIncidence[toSegment, k] == 1)
                                {
                                    toNode = k;
                                }
                                if (connection.to_side == -1 && fullIncidence[toSegment, k] == -1)
                                {
                                    toNode = k;
                                }
                            }
                            // Both ends already sit at nodes. When both ends are flagged
                            // disconnect, their two entries move together into a new spare column
                            // and leave their old nodes. Example: with 4 nodes and no earlier
                            // extras, a from entry +1 in column 2 and a to entry -1 in column 3
                            // move to column 5 as +1 and -1, and columns 2 and 3 lose those
                            // entries.
                            if (fromNode != 0 && toNode != 0)
                            {
                                if (connection.from_disconnect == true && connection.to_disconnect == true)
                                {
                                    extraColumns++;
                                    fullIncidence[fromSegment, this.nodes.Count + extraColumns] = fullIncidence[fromSegment, fromNode];
                                    fullIncidence[fromSegment, fromNode] = 0;
                                    fullIncidence[toSegment, this.nodes.Count + extraColumns] = fullIncidence[toSegment, toNode];
                                    fullIncidence[toSegment, toNode] = 0;
                                }
                                else if (fromNode != toNode)
                                {
                                    if (connection.from_disconnect == true && connection.to_disconnect == false)
                                    {
                                        fullIncidence[fromSegment, toNode] = fullIncidence[fromSegment, fromNode];
                                        fullIncidence[fromSegment, fromNode] = 0;
                                    }
                                    else if (connection.from_disconnect == false && connection.to_disconnect == true)
                                    {
                                        fullIncidence[toSegment, fromNode] = fullIncidence[toSegment, toNode];
                                        fullIncidence[toSegment, toNode] = 0;
                                    }
                                    else
                                    {
                                        for (int l = 1; l <= segmentCount; l++)
                                        {
                                            fullIncidence[l, fromNode] += fullIncidence[l, toNode];
                                            fullIncidence[l, toNode] = 0;
                                        }
                                    }
                                }
                            }
                            else if (fromNode != 0 && toNode == 0)
                            {
                                if (connection.from_disconnect == true)
                                {
                                    extraColumns++;
                                    fullIncidence[fromSegment, this.nodes.Count + extraColumns] = fullIncidence[fromSegment, fromNode];
                                    fullIncidence[fromSegment, fromNode] = 0;
                                    fullIncidence[toSegment, this.nodes.Count + extraColumns] = connection.to_side;
                                }
                                else
                                {
                                    fullIncidence[toSegment, fromNode] = connection.to_side;
                                }
                            }
                            else if (fromNode == 0 && toNode != 0)
                            {
                                if (connection.to_disconnect == true)
                                {
                                    extraColumns++;
                                    fullIncidence[toSegment, this.nodes.Count + extraColumns] = fullIncidence[toSegment, toNode];
                                    fullIncidence[toSegment, toNode] = 0;
                                    fullIncidence[fromSegment, this.nodes.Count + extraColumns] = connection.from_side;
                                }
                                else
                                {
                                    fullIncidence[fromSegment, toNode] = connection.from_side;
                                }
                            }
                            else
                            {
                                extraColumns++;
                                fullIncidence[fromSegment, this.nodes.Count + extraColumns] = connection.from_side;
                                fullIncidence[toSegment, this.nodes.Count + extraColumns] = connection.to_side;
                            }
                        }
                    }
                    // Without connections fullIncidence is used whole: the array allocated on the
                    // previous statement is discarded at once, and no column is filtered, so a
                    // node holding a single segment end stays. With connections, columns whose
                    // absolute values sum to less than 2 are dropped and the rest shift left.
                    if (connections.Count<Connections>() == 0)
                    {
                        this.Incidence = ZC.AN<int>(segmentCount, this.nodes.Count, 1);
                        this.Incidence = fullIncidence;
                        nodeCount = this.nodes.Count<OIN>();
                    }
                    else
                    {
                        nodeCount = 0;
                        // The first pass only counts the kept columns so that Incidence can be
                        // sized to nodeCount; the second pass copies them.
                        for (int m = 1; m <= fullIncidence.GetLength(1); m++)
                        {
                            columnSum = 0;
                            for (int n = 1; n <= fullIncidence.GetLength(0); n++)
                            {
                                columnSum += Math.Abs(fullIncidence[n, m]);
                            }
                            if (columnSum >= 2)
                            {
                                nodeCount++;
                            }
                        }
                        this.Incidence = ZC.AN<int>(segmentCount, nodeCount, 1);
                        // extraColumns is reused as the number of columns dropped so far, so a
                        // kept column col lands at col - dropped. Example: column sums 2,0,3,1,2
                        // keep columns 1, 3 and 5, place them at 1, 2 and 3, and give nodeCount 3.
                        extraColumns = 0;
                        for (int col = 1; col <= fullIncidence.GetLength(1); col++)
                        {
                            columnSum = 0;
                            for (int r = 1; r <= fullIncidence.GetLength(0); r++)
                            {
                                columnSum += Math.Abs(fullIncidence[r, col]);
                            }
                            if (columnSum >= 2)
                            {
                                for (int r = 1; r <= fullIncidence.GetLength(0); r++)
                                {
                                    this.Incidence[r, col - extraColumns] = fullIncidence[r, col];
                                }
                            }
                            else
                            {
                                extraColumns++;
                            }
                        }
                    }
                    // For row r, the first column where segment r has +1 is the node at its start;
                    // copying that column into row r makes StartIncidence[r, s] segment s's sign
                    // at r's start node, r's own +1 included. Each non-zero value also becomes a
                    // GIN(r, s, value, offset) in StartEntries. A segment with no such column gets
                    // 1 on the diagonal and no entries.
                    this.row = 1;
                    while (this.row <= segmentCount)
                    {
                        if (worker != null && worker.CancellationPending)
                        {
                            return;
                        }
                        this.offset = 0;
                        bool found = false;
                        this.column = 1;
                        while (this.column <= nodeCount)
                        {
                            if (this.Incidence[this.row, this.column] == 1)
                            {
                                found = true;
                                segmentIndex = 1;
                                while (segmentIndex <= segmentCount)
                                {
                                    this.StartIncidence[this.row, segmentIndex] = this.Incidence[segmentIndex, this.column];
                                    if (this.StartIncidence[this.row, segmentIndex] != 0)
                                    {
                                        GIN item = new GIN(this.row, segmentIndex, this.StartIncidence[this.row, segmentIndex], this.offset);
                                        this.StartEntries.Add(item);
                                    }
                                    // offset is the running sum of dv_N over the segments before
                                    // s, taken by list position s - 1, and restarts at 0 for each
                                    // row. Example: dv_N values 3, 4, 5 give offsets 0, 3, 7 for s
                                    // = 1, 2, 3.
                                    this.offset += segments[segmentIndex - 1].dv_N;
                                    segmentIndex++;
                                }
                                // Only the first +1 column counts; break ends the column scan for
                                // this row.
                                break;
                            }
                            this.column++;
                        }
                        if (!found)
                        {
                            this.StartIncidence[this.row, this.row] = 1;
                        }
                        this.row++;
                    }
                    // Same scheme for the end node: the first -1 column of each row fills
                    // EndIncidence and EndEntries, and the diagonal fallback is -1.
                    this.offset = 0;
                    this.row = 1;
                    while (this.row <= segmentCount)
                    {
                        if (worker != null && worker.CancellationPending)
                        {
                            return;
                        }
                        this.offset = 0;
                        bool found2 = false;
                        this.column = 1;
                        while (this.column <= nodeCount)
                        {
                            if (this.Incidence[this.row, this.column] == -1)
                            {
                                found2 = true;
                                segmentIndex = 1;
                                while (segmentIndex <= segmentCount)
                                {
                                    this.EndIncidence[this.row, segmentIndex] = this.Incidence[segmentIndex, this.column];
                                    if (this.EndIncidence[this.row, segmentIndex] != 0)
                                    {
                                        GIN item2 = new GIN(this.row, segmentIndex, this.EndIncidence[this.row, segmentIndex], this.offset);
                                        this.EndEntries.Add(item2);
                                    }
                                    this.offset += segments[segmentIndex - 1].dv_N;
                                    segmentIndex++;
                                }
                                break;
                            }
                            this.column++;
                        }
                        if (!found2)
                        {
                            this.EndIncidence[this.row, this.row] = -1;
                        }
                        this.row++;
                    }
                }
            }
            catch (Exception ex)
            {
                // The caught exception is not attached as InnerException; only its Message
                // survives, after the `line` count and the stage label.
                throw new Exception("Exception in res.FN, line " + line.ToString() + " element:    " + stage + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Runs the grouping, connection and compaction steps of BuildIncidence on renumbered
        /// segments, but keeps every matrix local and returns only the start and end entries
        /// (through the ref lists) and the renumbered segments. It does not filter by source_type,
        /// does not check for cancel, and leaves Incidence, nodes and terminals alone; it does
        /// overwrite the row, column and offset fields.
        /// </summary>
        public List<Segments> BuildSegmentIncidence(List<Segments> sourceSegments, ref List<GIN> startEntries, ref List<GIN> endEntries, List<Connections> connections, ref List<UWN> originalIndices)
        {
            int[,] reducedIncidence = new int[0, 0];
            int[,] startMatrix = new int[0, 0];
            int[,] endMatrix = new int[0, 0];
            int[,] fullIncidence = new int[0, 0];
            List<OIN> segmentTerminals = new List<OIN>();
            List<OIN> segmentNodes = new List<OIN>();
            int line = 0;
            int segmentIndex = 0;
            string stage = "";
            List<Segments> result;
            try
            {
                // The entry lists are cleared, but originalIndices is only appended to, so a list
                // passed in again keeps its earlier pairs.
                startEntries.Clear();
                endEntries.Clear();
                List<Segments> renumbered = new List<Segments>();
                // An empty source gives a new empty list, with both entry lists cleared.
                if (sourceSegments.Count<Segments>() == 0)
                {
                    result = renumbered;
                }
                else
                {
                    // Outside LV and NETS, each segment is cloned with EntityHelper.Clone and
                    // renumbering acts on the clones. For LV and NETS nothing is added, so
                    // renumbered stays empty and the later steps run over zero segments.
                    if (this.ffh.Module != XGSLabModule.LV && this.ffh.Module != XGSLabModule.NETS)
                    {
                        foreach (Segments segment in sourceSegments)
                        {
                            renumbered.Add(EntityHelper.Clone<Segments>(segment));
                        }
                    }
                    // Each segment is recorded in a UWN with its idx from before renumbering, then
                    // idx becomes its 1-based position. This makes row numbers, terminal values
                    // and list positions agree, which the dv_N offset step relies on. Example: idx
                    // values 7, 3, 9 become 1, 2, 3, recorded as pairs with 7, 3 and 9.
                    foreach (Segments segment in renumbered)
                    {
                        originalIndices.Add(new UWN(segment, segment.idx));
                        segmentIndex++;
                        segment.idx = segmentIndex;
                    }
                    // Terminals are built as in BuildIncidence, from the renumbered idx values.
                    foreach (Segments segment in
                        from x in renumbered
                        where x.CMain == new int?(0)
                        select x)
                    {
                        segmentTerminals.Add(new OIN(segmentTerminals.Count + 1, segment.ly_Xs, segment.ly_Ys, segment.ly_Zs, segment.idx, true, 0, 0, 0));
                        segmentTerminals.Add(new OIN(segmentTerminals.Count + 1, segment.ly_Xe, segment.ly_Ye, segment.ly_Ze, segment.idx, false, 0, 0, 0));
                    }
                    // Same greedy grouping as BuildIncidence, without cancel checks.
                    int markCounter = 1;
                    foreach (OIN terminal in segmentTerminals)
                    {
                        if (terminal.Mark == 0)
                        {
                            terminal.Mark = markCounter++;
                        }
                        foreach (OIN neighbour in (from x in (from x in (from x in (from x in segmentTerminals
                                                                                    where FieldGeometry.O(x.X, x.Y, x.Z, terminal.X, terminal.Y, terminal.Z) < HFX.NX
                                                                                    select x).ToList<OIN>()
                                                                         where x.ID != terminal.ID
                                                                         select x).ToList<OIN>()
                                                              where x.Mark == 0
                                                              select x).ToList<OIN>()
                                                   where x.Connected == true
                                                   select x).ToList<OIN>())
                        {
                            neighbour.Mark = terminal.Mark;
                            if (neighbour.Initial)
                            {
                                terminal.feg.Add(neighbour.Conductor);
                            }
                            else
                            {
                                terminal.fef.Add(neighbour.Conductor);
                            }
                        }
                    }
                    // One node for each mark whose first terminal's O() returns true, kept in the
                    // local segmentNodes.
                    List<int> usedMarks = new List<int>();
                    foreach (OIN terminal in segmentTerminals)
                    {
                        if (usedMarks.IndexOf(terminal.Mark) < 0)
                        {
                            usedMarks.Add(terminal.Mark);
                            if (terminal.O())
                            {
                                segmentNodes.Add(new OIN(segmentNodes.Count + 1, terminal));
                            }
                        }
                    }
                    int segmentCount = renumbered.Count<Segments>();
                    int extraColumns = 0;
                    int nodeCount = 0;
                    int columnSum = 0;
                    int fromNode = 0;
                    int toNode = 0;
                    int fromSegment = 0;
                    int toSegment = 0;
                    // The matrices are local, and connections.Count spare columns are reserved as
                    // in BuildIncidence.
                    fullIncidence = ZC.AN<int>(segmentCount, segmentNodes.Count + connections.Count, 1);
                    startMatrix = ZC.AN<int>(segmentCount, segmentCount, 1);
                    endMatrix = ZC.AN<int>(segmentCount, segmentCount, 1);
                    foreach (OIN node in segmentNodes)
                    {
                        line++;
                        int endCount = node.fef.Count;
                        int startCount = node.feg.Count;
                        stage = "Null terminal, element:     ";
                        for (int i = 0; i < endCount; i++)
                        {
                            fullIncidence[node.fef[i], node.ID] = -1;
                        }
                        stage = "Null terminal, element:  ";
                        for (int j = 0; j < startCount; j++)
                        {
                            fullIncidence[node.feg[j], node.ID] = 1;
                        }
                    }
                    // Connections are matched against the renumbered list; only idx was rewritten
                    // above, so C still compares against conductor IDs.
                    if (connections.Count > 0)
                    {
                        List<Conductors> conductors = YB.ksq(this.ffh);
                        Conductors fromConductor = new Conductors();
                        Conductors toConductor = new Conductors();
                        List<Segments> fromSegments = new List<Segments>();
                        List<Segments> toSegments = new List<Segments>();
                        foreach (Connections connection in connections)
                        {
                            fromConductor = conductors.SingleOrDefault(x => x.ID == connection.from_id);
                            toConductor = conductors.SingleOrDefault(x => x.ID == connection.to_id);
                            fromSegments = (from x in renumbered
                                            where x.C == fromConductor.ID
                                            orderby x.idx
                                            select x).ToList<Segments>();
                            toSegments = (from x in renumbered
                                          where x.C == toConductor.ID
                                          orderby x.idx
                                          select x).ToList<Segments>();
                            // As in BuildIncidence, a side of 1 picks the conductor's first segment
                            // and any other side its last segment. The sides also choose which
                            // value (+1 or -1) is searched for.
                            fromSegment = (connection.from_side == 1 ? fromSegments.First<Segments>() : fromSegments.Last<Segments>()).idx;
                            toSegment = (connection.to_side == 1 ? toSegments.First<Segments>() : toSegments.Last<Segments>()).idx;
                            fromNode = 0;
                            toNode = 0;
                            int k = 1;
                            // The same column scan as BuildIncidence, written as a while loop; the
                            // last matching column wins.
                            while (k <= segmentNodes.Count + extraColumns)
                            {
                                if (connection.from_side == 1 && fullIncidence[fromSegment, k] == 1)
                                {
                                    fromNode = k;
                                }
                                if (connection.from_side == -1 && fullIncidence[fromSegment, k] == -1)
                                {
                                    fromNode = k;
                                }
                                if (connection.to_side == 1 && fullIncidence[toSegment, k] == 1)
                                {
                                    toNode = k;
                                }
                                if (connection.to_side == -1 && fullIncidence[toSegment, k] == -1)
                                {
                                    toNode = k;
                                }
                                k++;
                            }
                            // The same case table as BuildIncidence applies: both nodes found,
                            // only the from or to node found, or neither.
                            if (fromNode != 0 && toNode != 0)
                            {
                                if (connection.from_disconnect == true && connection.to_disconnect == true)
                                {
                                    extraColumns++;
                                    fullIncidence[fromSegment, segmentNodes.Count + extraColumns] = fullIncidence[fromSegment, fromNode];
                                    fullIncidence[fromSegment, fromNode] = 0;
                                    fullIncidence[toSegment, segmentNodes.Count + extraColumns] = fullIncidence[toSegment, toNode];
                                    fullIncidence[toSegment, toNode] = 0;
                                }
                                else if (fromNode != toNode)
                                {
                                    if (connection.from_disconnect == true && connection.to_disconnect == false)
                                    {
                                        fullIncidence[fromSegment, toNode] = fullIncidence[fromSegment, fromNode];
                                        fullIncidence[fromSegment, fromNode] = 0;
                                    }
                                    else if (connection.from_disconnect == false && connection.to_disconnect == true)
                                    {
                                        fullIncidence[toSegment, fromNode] = fullIncidence[toSegment, toNode];
                                        fullIncidence[toSegment, toNode] = 0;
                                    }
                                    else
                                    {
                                        for (int l = 1; l <= segmentCount; l++)
                                        {
                                            fullIncidence[l, fromNode] += fullIncidence[l, toNode];
                                            fullIncidence[l, toNode] = 0;
                                        }
                                    }
                                }
                            }
                            else if (fromNode != 0 && toNode == 0)
                            {
                                if (connection.from_disconnect == true)
                                {
                                    extraColumns++;
                                    fullIncidence[fromSegment, segmentNodes.Count + extraColumns] = fullIncidence[fromSegment, fromNode];
                                    fullIncidence[fromSegment, fromNode] = 0;
                                    fullIncidence[toSegment, segmentNodes.Count + extraColumns] = connection.to_side;
                                }
                                else
                                {
                                    fullIncidence[toSegment, fromNode] = connection.to_side;
                                }
                            }
                            else if (fromNode == 0 && toNode != 0)
                            {
                                if (connection.to_disconnect == true)
                                {
                                    extraColumns++;
                                    fullIncidence[toSegment, segmentNodes.Count + extraColumns] = fullIncidence[toSegment, toNode];
                                    fullIncidence[toSegment, toNode] = 0;
                                    fullIncidence[fromSegment, segmentNodes.Count + extraColumns] = connection.from_side;
                                }
                                else
                                {
                                    fullIncidence[fromSegment, toNode] = connection.from_side;
                                }
                            }
                            else
                            {
                                extraColumns++;
                                fullIncidence[fromSegment, segmentNodes.Count + extraColumns] = connection.from_side;
                                fullIncidence[toSegment, segmentNodes.Count + extraColumns] = connection.to_side;
                            }
                        }
                    }
                    // Compaction as in BuildIncidence, into reducedIncidence; without connections
                    // every column is kept.
                    if (connections.Count<Connections>() == 0)
                    {
                        reducedIncidence = ZC.AN<int>(segmentCount, segmentNodes.Count, 1);
                        reducedIncidence = fullIncidence;
                        nodeCount = segmentNodes.Count<OIN>();
                    }
                    else
                    {
                        nodeCount = 0;
                        for (int m = 1; m <= fullIncidence.GetLength(1); m++)
                        {
                            columnSum = 0;
                            for (int n = 1; n <= fullIncidence.GetLength(0); n++)
                            {
                                columnSum += Math.Abs(fullIncidence[n, m]);
                            }
                            if (columnSum >= 2)
                            {
                                nodeCount++;
                            }
                        }
                        reducedIncidence = ZC.AN<int>(segmentCount, nodeCount, 1);
                        extraColumns = 0;
                        for (int col = 1; col <= fullIncidence.GetLength(1); col++)
                        {
                            columnSum = 0;
                            for (int r = 1; r <= fullIncidence.GetLength(0); r++)
                            {
                                columnSum += Math.Abs(fullIncidence[r, col]);
                            }
                            if (columnSum >= 2)
                            {
                                for (int r = 1; r <= fullIncidence.GetLength(0); r++)
                                {
                                    reducedIncidence[r, col - extraColumns] = fullIncidence[r, col];
                                }
                            }
                            else
                            {
                                extraColumns++;
                            }
                        }
                    }
                    // The start and end tables are built as in BuildIncidence, but the entries go
                    // to the caller's lists and offsets sum the dv_N of the renumbered segments.
                    this.row = 1;
                    while (this.row <= segmentCount)
                    {
                        this.offset = 0;
                        bool found = false;
                        this.column = 1;
                        while (this.column <= nodeCount)
                        {
                            if (reducedIncidence[this.row, this.column] == 1)
                            {
                                found = true;
                                segmentIndex = 1;
                                while (segmentIndex <= segmentCount)
                                {
                                    startMatrix[this.row, segmentIndex] = reducedIncidence[segmentIndex, this.column];
                                    if (startMatrix[this.row, segmentIndex] != 0)
                                    {
                                        GIN item = new GIN(this.row, segmentIndex, startMatrix[this.row, segmentIndex], this.offset);
                                        startEntries.Add(item);
                                    }
                                    this.offset += renumbered[segmentIndex - 1].dv_N;
                                    segmentIndex++;
                                }
                                break;
                            }
                            this.column++;
                        }
                        if (!found)
                        {
                            startMatrix[this.row, this.row] = 1;
                        }
                        this.row++;
                    }
                    this.offset = 0;
                    this.row = 1;
                    while (this.row <= segmentCount)
                    {
                        this.offset = 0;
                        bool found2 = false;
                        this.column = 1;
                        while (this.column <= nodeCount)
                        {
                            if (reducedIncidence[this.row, this.column] == -1)
                            {
                                found2 = true;
                                segmentIndex = 1;
                                while (segmentIndex <= segmentCount)
                                {
                                    endMatrix[this.row, segmentIndex] = reducedIncidence[segmentIndex, this.column];
                                    if (endMatrix[this.row, segmentIndex] != 0)
                                    {
                                        GIN item2 = new GIN(this.row, segmentIndex, endMatrix[this.row, segmentIndex], this.offset);
                                        endEntries.Add(item2);
                                    }
                                    this.offset += renumbered[segmentIndex - 1].dv_N;
                                    segmentIndex++;
                                }
                                break;
                            }
                            this.column++;
                        }
                        if (!found2)
                        {
                            endMatrix[this.row, this.row] = -1;
                        }
                        this.row++;
                    }
                    // The renumbered segments are returned; callers map them back to their earlier
                    // idx through originalIndices.
                    result = renumbered;
                }
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is kept, after the `line` count and the
                // stage label.
                throw new Exception("Exception in res.FN, line " + line.ToString() + " element:    " + stage + Environment.NewLine + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Renumbers buses and cells, rebinds each cell's ports to buses by position, then builds
        /// BusCellIncidence and BusCellOutput from the bound port IDs. Any exception is rethrown
        /// with its message only.
        /// </summary>
        public void BuildNetworkIncidence(BackgroundWorker worker = null)
        {
            try
            {
                // linkedCells only collects what BindAllCells appends: each cell once per bus.
                List<NetsCell> linkedCells = new List<NetsCell>();
                List<NetsCell> cells = new List<NetsCell>();
                List<NetsBus> buses = new List<NetsBus>();
                // Each set is loaded only when Any reports it has no rows.
                if (!this.ffh.Project.ctx.NetsCell.Any<NetsCell>())
                {
                    this.ffh.Project.ctx.NetsCell.Load();
                }
                if (!this.ffh.Project.ctx.NetsBus.Any<NetsBus>())
                {
                    this.ffh.Project.ctx.NetsBus.Load();
                }
                // Buses and cells are renumbered 1..n in order of their current Idx; OrderBy is
                // stable, so equal Idx values keep list order. Example: bus Idx 10, 4, 7 in list
                // order become 3, 1, 2. These new Idx values are what the ports and the matrix
                // compare against.
                buses = YB.ktf(this.ffh);
                cells = YB.ksu(this.ffh);
                int index = 0;
                foreach (NetsCell cell in cells.OrderBy(x => x.Idx))
                {
                    index++;
                    cell.Idx = index;
                }
                index = 0;
                foreach (NetsBus bus in buses.OrderBy(x => x.Idx))
                {
                    index++;
                    bus.Idx = index;
                }
                // base.XN() runs both before and after the per-item bus bindings.
                base.XN();
                // Every cell is first rebound against the buses YB.ktf returns (BindBuses), then
                // each bus rechecks every cell (BindAllCells). Because the two use different
                // IDClass gates, the second pass can set ports that the first reset.
                foreach (NetsCell cell in cells)
                {
                    BindBuses(this.ffh, cell);
                }
                foreach (NetsBus bus in buses)
                {
                    BindAllCells(this.ffh, bus, ref linkedCells);
                }
                base.XN();
                // Cancel is honoured only when there are no cells; with cells present, the method
                // goes on to build the tables.
                if (!cells.Any<NetsCell>() && worker != null && worker.CancellationPending)
                {
                    return;
                }
                // Both tables are bus × cell, with rows and columns in list order rather than Idx
                // order. BusCellIncidence holds +1 where the cell's input is on the bus and -1 for
                // either output, and BusCellOutput tells which output it is, 1 or 2.
                this.BusCellIncidence = ZC.AN<int>(buses.Count<NetsBus>(), cells.Count<NetsCell>(), 1);
                this.BusCellOutput = ZC.AN<sbyte>(buses.Count<NetsBus>(), cells.Count<NetsCell>(), 1);
                int busRow = 1;
                while (busRow <= buses.Count<NetsBus>())
                {
                    int cellColumn = 1;
                    while (cellColumn <= cells.Count<NetsCell>())
                    {
                        if (cells[cellColumn - 1].IDBusIn == buses[busRow - 1].Idx)
                        {
                            this.BusCellIncidence[busRow, cellColumn] = 1;
                        }
                        // The checks run input, output, then second output, so later matches
                        // overwrite earlier ones. A cell whose IDBusIn and IDBusOut both equal the
                        // bus gets -1, and one with both outputs on it gets output 2.
                        if (cells[cellColumn - 1].IDBusOut == buses[busRow - 1].Idx)
                        {
                            this.BusCellIncidence[busRow, cellColumn] = -1;
                            this.BusCellOutput[busRow, cellColumn] = 1;
                        }
                        if (cells[cellColumn - 1].IDBusOut2 == buses[busRow - 1].Idx)
                        {
                            this.BusCellIncidence[busRow, cellColumn] = -1;
                            this.BusCellOutput[busRow, cellColumn] = 2;
                        }
                        cellColumn++;
                    }
                    busRow++;
                }
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is kept.
                throw new Exception("Exception in res.FQ " + ex.Message);
            }
        }

        // The bus bindings of the cells, as the readable copy in XGSLab/Expressions.cs (another
        // framework's file, not built) makes them, on this program's helpers: YB's buses and cells,
        // FieldGeometry.O's distance and HFX.NX as the tolerance of "on the bus line".

        /// <summary>
        /// Rebinds every port of one cell by scanning all buses. A port with no matching bus is reset
        /// to 0; when several buses match, the last one scanned wins; one bus binds at most one port
        /// (the input first).
        /// </summary>
        private static void BindBuses(IApplication app, NetsCell cell)
        {
            // Ports start at 0, so a port with no match ends unbound. IDClass gates the ports: 1
            // allows only the input, 2 the input and output, 3 or more all three. Because of
            // continue, a bus that binds an earlier port is not tested for the later ports of the
            // same cell.
            int idBusIn = 0, idBusOut = 0, idBusOut2 = 0;
            // YB.ktf is called again for each cell, so every cell sees the bus list as it stands
            // then.
            foreach (NetsBus bus in YB.ktf(app))
            {
                if (cell.IDClass >= 1 && IsOnBus(bus, cell.Xs, cell.Ys)) { idBusIn = bus.Idx; continue; }
                if (cell.IDClass >= 2 && IsOnBus(bus, cell.Xe, cell.Ye)) { idBusOut = bus.Idx; continue; }
                if (cell.IDClass >= 3 && IsOnBus(bus, cell.Xe2, cell.Ye2)) { idBusOut2 = bus.Idx; }
            }
            cell.IDBusIn = idBusIn;
            cell.IDBusOut = idBusOut;
            cell.IDBusOut2 = idBusOut2;
        }

        /// <summary>
        /// Recomputes every cell's links to one bus and appends each cell to cells, changed or not. A
        /// port is unbound only when it was bound to this same bus, so links to other buses survive.
        /// </summary>
        private static void BindAllCells(IApplication app, NetsBus bus, ref List<NetsCell> cells)
        {
            // The input is tested for every cell whatever its IDClass, the output from IDClass 2
            // up, and the second output only at exactly 3. Example: BindBuses rebinds the second
            // output of an IDClass 4 cell, but this loop leaves it as it is. Unlike BindBuses, one
            // bus may bind several ports of the same cell.
            foreach (NetsCell cell in YB.ksu(app))
            {
                if (IsOnBus(bus, cell.Xs, cell.Ys)) cell.IDBusIn = bus.Idx; else if (cell.IDBusIn == bus.Idx) cell.IDBusIn = 0;
                if (cell.IDClass >= 2)
                {
                    if (IsOnBus(bus, cell.Xe, cell.Ye)) cell.IDBusOut = bus.Idx; else if (cell.IDBusOut == bus.Idx) cell.IDBusOut = 0;
                }
                if (cell.IDClass == 3)
                {
                    if (IsOnBus(bus, cell.Xe2, cell.Ye2)) cell.IDBusOut2 = bus.Idx; else if (cell.IDBusOut2 == bus.Idx) cell.IDBusOut2 = 0;
                }
                // The cell is appended on every call, so after all buses the list holds each cell
                // once per bus.
                cells.Add(cell);
            }
        }

        /// <summary>
        /// A point is on a bus when its distance from the bus line is below the tolerance and it lies
        /// within the bus length of both ends (which leaves out the line's extension).
        /// </summary>
        private static bool IsOnBus(NetsBus bus, double x, double y)
        {
            // dx and dy run from the bus's start to its end, and length is computed from those
            // coordinates, apart from the stored bus.L used in the end checks.
            double dx = bus.Xe - bus.Xs, dy = bus.Ye - bus.Ys;
            double length = Math.Sqrt(dx * dx + dy * dy);
            // The distance from the line is |cross product| / length. Example: bus (0,0)-(10,0)
            // and point (5,2) give |10·2 − 0·5| / 10 = 2. A zero-length bus falls back to
            // FieldGeometry.O between its start and the point.
            double fromLine = length > 0.0 ? Math.Abs(dx * (y - bus.Ys) - dy * (x - bus.Xs)) / length : FieldGeometry.O(bus.Xs, bus.Ys, 0.0, x, y, 0.0);
            // All three tests must pass: the line test is strict (< HFX.NX), while the two end
            // tests allow equality with bus.L.
            return fromLine < HFX.NX && FieldGeometry.O(bus.Xs, bus.Ys, 0.0, x, y, 0.0) <= bus.L && FieldGeometry.O(bus.Xe, bus.Ye, 0.0, x, y, 0.0) <= bus.L;
        }

        /// <summary>
        /// Resets the three segment tables to empty 0×0 arrays; StartEntries, EndEntries and the
        /// node lists are left as they are.
        /// </summary>
        public void ClearIncidence()
        {
            this.Incidence = new int[0, 0];
            this.StartIncidence = new int[0, 0];
            this.EndIncidence = new int[0, 0];
        }

        /// <summary>
        /// Resets only the bus/cell tables; cell and bus Idx and port IDs stay as the last build
        /// left them.
        /// </summary>
        public void ClearNetworkIncidence()
        {
            this.BusCellIncidence = new int[0, 0];
            this.BusCellOutput = new sbyte[0, 0];
        }

        /// <summary>The incidence calls and tables under the names their callers use.</summary>
        public void XN(List<Connections> connections, List<Segments> segments = null, BackgroundWorker worker = null) => BuildIncidence(connections, segments, worker);

        /// <summary>
        /// `new` hides YIN's parameterless XN only for calls through an FQN reference: base.XN() in
        /// BuildNetworkIncidence, or a call through a YIN reference, reaches YIN's member and does
        /// not clear these tables.
        /// </summary>
        public new void XN() => ClearIncidence();

        /// <summary>
        /// Delegates unchanged to BuildSegmentIncidence, so the ref lists behave the same way:
        /// entries are cleared and originalIndices is appended to.
        /// </summary>
        public List<Segments> XN(List<Segments> sourceSegments, ref List<GIN> startEntries, ref List<GIN> endEntries, List<Connections> connections, ref List<UWN> originalIndices) => BuildSegmentIncidence(sourceSegments, ref startEntries, ref endEntries, connections, ref originalIndices);

        /// <summary>
        /// Clears the bus/cell tables through ClearNetworkIncidence.
        /// </summary>
        public void FN() => ClearNetworkIncidence();

        /// <summary>
        /// ffr and ffs return the live StartEntries and EndEntries lists, which BuildIncidence
        /// clears and refills in place, so a held reference sees each rebuild.
        /// </summary>
        public List<GIN> ffr => StartEntries;

        public List<GIN> ffs => EndEntries;

        /// <summary>
        /// AN and NN return the current arrays; builds and clears assign new arrays, so a reference
        /// taken earlier keeps pointing at the old one.
        /// </summary>
        public int[,] AN => StartIncidence;

        public int[,] NN => EndIncidence;

        /// <summary>
        /// Segment × node table after compaction; public and assignable, so callers may replace it
        /// between builds.
        /// </summary>
        public int[,] Incidence = new int[0, 0];

        /// <summary>
        /// Segment × segment: row r holds the signs of all segments at r's start node, or just 1 on
        /// the diagonal when r starts at no node.
        /// </summary>
        public int[,] StartIncidence = new int[0, 0];

        /// <summary>
        /// Segment × segment for end nodes, built like the start table, with -1 on the diagonal
        /// when r ends at no node.
        /// </summary>
        public int[,] EndIncidence = new int[0, 0];

        /// <summary>
        /// Bus × cell: +1 where the cell's input is on the bus, -1 for an output.
        /// </summary>
        public int[,] BusCellIncidence = new int[0, 0];

        /// <summary>
        /// Same shape as BusCellIncidence; 1 or 2 tells which output of the cell is on the bus, 0
        /// otherwise.
        /// </summary>
        public sbyte[,] BusCellOutput = new sbyte[0, 0];

        /// <summary>
        /// Filled by BuildIncidence with one GIN for each non-zero cell of StartIncidence, with its
        /// cumulative dv_N offset.
        /// </summary>
        public List<GIN> StartEntries = new List<GIN>();

        public List<GIN> EndEntries = new List<GIN>();

        /// <summary>
        /// offset, row and column are loop state held in fields. Both segment builders overwrite
        /// them, and after a call their values are just where the last loop stopped.
        /// </summary>
        private int offset = 0;

        private int row;

        private int column;

        /// <summary>
        /// Two terminals per segment whose CMain is 0, rebuilt on each BuildIncidence.
        /// </summary>
        private List<OIN> terminals = new List<OIN>();

        /// <summary>
        /// Groups accepted as nodes, exposed through Nodes and Items.
        /// </summary>
        private List<OIN> nodes = new List<OIN>();

        /// <summary>
        /// The segment incidence (BuildSegmentIncidence) under BVN.NetsChains's naming: each start/end
        /// entry as a node (OldIdx the entry's row segment, NewIdx the segment met there, Direction
        /// the entry's sign) and each renumbered segment as its former and new idx.
        /// </summary>
        public List<Segments> XN(List<Segments> sourceSegments, out List<Nodes> headNodes, out List<Nodes> tailNodes, List<Connections> connections, out List<ConvertedConductor> converted)
        {
            // These lists start empty, so converted covers exactly the segments renumbered in this
            // call.
            List<GIN> startEntries = new List<GIN>();
            List<GIN> endEntries = new List<GIN>();
            List<UWN> originalIndices = new List<UWN>();
            List<Segments> result = BuildSegmentIncidence(sourceSegments, ref startEntries, ref endEntries, connections, ref originalIndices);
            // Each GIN entry maps field for field to a Nodes object: start entries give headNodes,
            // end entries tailNodes.
            headNodes = startEntries.Select(e => new Nodes { OldIdx = e.O, NewIdx = e.AN, Direction = e.NN }).ToList();
            tailNodes = endEntries.Select(e => new Nodes { OldIdx = e.O, NewIdx = e.AN, Direction = e.NN }).ToList();
            // u.Segment is the renumbered object, so IdxBecomes reads its new 1-based idx, while
            // FormerIdx is the idx recorded before renumbering.
            converted = originalIndices.Select(u => new ConvertedConductor { FormerIdx = u.OriginalIdx, IdxBecomes = u.Segment.idx }).ToList();
            return result;
        }
        /// <summary>The nodes (Nodes) under the name the nodes window lists them by.</summary>
        public List<OIN> Items => Nodes;
    }
}
