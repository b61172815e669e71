/*
 * Builds a table of YJN rows describing every cell connected to one bus, with a count of ports per
 * phase letter for each cell. Load clears earlier results and filters the cells from
 * YB.ksu(source) into three groups: those whose in bus, out bus or second out bus is this bus.
 * AddRows then turns each group into rows tagged 1, -1 or -2. For each cell it takes the first
 * detail record's port list, counts the ports for each letter A to Z, and SetPort writes each
 * count into that letter's column. Rows accumulate across the three groups, so a cell that meets
 * the bus on two sides gets two rows.
 */
using XGSLabData.db;
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals.Enums;

namespace A
{
    public class TWN
    {

        #region Variable

        /// <summary>
        /// Set once by the constructor and passed to YB.ksu on every Load to get the cells to
        /// filter.
        /// </summary>
        private IApplication source;

        /// <summary>
        /// Cells whose IDBusIn equals the loaded bus's Idx. Each Load replaces this list.
        /// </summary>
        List<NetsCell> inCells = new List<NetsCell>();
        /// <summary>
        /// Cells whose IDBusOut equals the loaded bus's Idx. Each Load replaces this list.
        /// </summary>
        List<NetsCell> outCells = new List<NetsCell>();
        /// <summary>
        /// Cells whose IDBusOut2 equals the loaded bus's Idx. Each Load replaces this list.
        /// </summary>
        List<NetsCell> out2Cells = new List<NetsCell>();

        /// <summary>
        /// Result table. Rows exposes this same instance, so a caller holding it sees it cleared
        /// and refilled by each Load.
        /// </summary>
        List<YJN> rows = new List<YJN>();

        #endregion
        /// <summary>
        /// Only stores the owner. Nothing is queried here, so Rows stays empty until Load is
        /// called.
        /// </summary>
        public TWN(IApplication owner)
        {
            source = owner;


        }

        #region Prperty

        /// <summary>
        /// Returns the field itself rather than a copy, so it stays in step with later Load calls.
        /// </summary>
        public List<YJN> Rows
        {
            get
            {
                return rows;
            }
        }


        #endregion

        #region  Method

        /// <summary>
        /// Fills Rows for one bus. Rows come in a fixed order: every in-side cell first, then
        /// out-side cells, then second-out-side cells, each group in the order the filter returned
        /// it.
        /// </summary>
        public void Load(NetsBus bus)
        {

            // Clearing first keeps rows from an earlier bus from staying in the table, because
            // AddRows only ever appends.
            rows.Clear();

            inCells.Clear();
            outCells.Clear();
            out2Cells.Clear();

            // Each group comes from its own YB.ksu(source) call and is matched on Idx. The filters
            // don't exclude each other, so a cell whose in and out bus are both this bus lands in
            // two lists and yields two rows.
            inCells = YB.ksu(source).Where(cell => cell.IDBusIn == bus.Idx).ToList();
            outCells = YB.ksu(source).Where(cell => cell.IDBusOut == bus.Idx).ToList();
            out2Cells = YB.ksu(source).Where(cell => cell.IDBusOut2 == bus.Idx).ToList();


            // Seed passed to each AddRows call. AddRows replaces it with a new row for each cell
            // before reading it.
            YJN emptyRow = new YJN(0, 0, string.Empty);

            // The direction argument tags the row and, for two-sided or three-sided elements,
            // picks which port phase field is counted: 1 for in, -1 for out, -2 for the second
            // out.
            AddRows(emptyRow, inCells, 1);
            AddRows(emptyRow, outCells, -1);
            AddRows(emptyRow, out2Cells, -2);

        }
        /// <summary>
        /// Builds one row per cell by switching on IDType cast to NetsCellTypeMap. Each case
        /// listed, except None, adds its row even when the cell has no detail record or no ports;
        /// the port columns are then left as YJN sets them. A None cell, or a type value not
        /// listed, gets no row, because the switch has no default.
        /// </summary>
        private void AddRows(YJN row, List<NetsCell> cells, int direction)
        {

            foreach (var cell in cells)
            {
                // A new row for each cell keeps separate cells from sharing one row object in the
                // rows list.
                row = new YJN(cell.Idx, direction, cell.Name);
                switch ((NetsCellTypeMap)cell.IDType)
                {
                    case NetsCellTypeMap.Source:
                        // Only the first detail record in NetsSource is examined. Any further
                        // records don't affect the counts.
                        if (cell.NetsSource.Count() > 0)
                        {
                            var ports = cell.NetsSource.First().NetsSourcePorts.ToList();

                            List<NetsSourcePorts> phasePorts = new List<NetsSourcePorts>();
                            if (ports.Count() > 0)
                            {
                                // The loop visits each of the 26 uppercase letters once, so each
                                // port column is written at most once per row. A port whose Phase
                                // isn't a single uppercase letter is never counted. For example,
                                // ports with phases "A", "A" and "B" give PortA "2-A" and PortB
                                // "1-B".
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    phasePorts = ports.Where(port => port.Phase == phase.ToString()).ToList();

                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());


                                }
                            }
                        }
                        rows.Add(row);
                        break;

                    // Counted like Source: IVS ports have one Phase field, so direction only tags
                    // the row.
                    case NetsCellTypeMap.IVS:

                        if (cell.NetsIVS.Count() > 0)
                        {
                            var ports = cell.NetsIVS.First().NetsIVSPorts.ToList();

                            List<NetsIVSPorts> phasePorts = new List<NetsIVSPorts>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    phasePorts = ports.Where(port => port.Phase == phase.ToString()).ToList();

                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());


                                }
                            }
                        }
                        rows.Add(row);
                        break;

                    // Counted like Source, using the single Phase field of the first ICS record's
                    // ports. Direction doesn't change what is counted.
                    case NetsCellTypeMap.ICS:
                        if (cell.NetsICS.Count() > 0)
                        {
                            var ports = cell.NetsICS.First().NetsICSPorts.ToList();

                            List<NetsICSPorts> phasePorts = new List<NetsICSPorts>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    phasePorts = ports.Where(port => port.Phase == phase.ToString()).ToList();

                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());


                                }
                            }
                        }
                        rows.Add(row);
                        break;
                    // Counted like Source, using the single Phase field of the first TransImp
                    // record's ports. Direction doesn't change what is counted.
                    case NetsCellTypeMap.TransImp:
                        if (cell.NetsTransImp.Count() > 0)
                        {
                            var ports = cell.NetsTransImp.First().NetsTransImpPorts.ToList();

                            List<NetsTransImpPorts> phasePorts = new List<NetsTransImpPorts>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    phasePorts = ports.Where(port => port.Phase == phase.ToString()).ToList();

                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());


                                }
                            }
                        }
                        rows.Add(row);
                        break;
                    // Lines have an in end and an out end. Direction 1 counts PhaseIn, and any
                    // other direction counts PhaseOut, so cells found through IDBusOut2 are also
                    // counted on PhaseOut.
                    case NetsCellTypeMap.Line:
                        if (cell.NetsLine.Count() > 0)
                        {
                            var ports = cell.NetsLine.First().NetsLinePorts.ToList();

                            List<NetsLinePorts> phasePorts = new List<NetsLinePorts>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    // Direction is checked again on each letter; it is the same
                                    // for the whole call, so every letter uses the same field.
                                    if (direction == 1)
                                    {
                                        phasePorts = ports.Where(port => port.PhaseIn == phase.ToString()).ToList();
                                    }
                                    else
                                    {
                                        phasePorts = ports.Where(port => port.PhaseOut == phase.ToString()).ToList();
                                    }

                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());


                                }
                            }
                        }
                        rows.Add(row);
                        break;
                    // Same in/out rule as Line: PhaseIn for direction 1, and PhaseOut for both -1
                    // and -2.
                    case NetsCellTypeMap.Cable:
                        if (cell.NetsCable.Count() > 0)
                        {
                            var ports = cell.NetsCable.First().NetsCablePorts.ToList();

                            List<NetsCablePorts> phasePorts = new List<NetsCablePorts>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    if (direction == 1)
                                    {
                                        phasePorts = ports.Where(port => port.PhaseIn == phase.ToString()).ToList();
                                    }
                                    else
                                    {
                                        phasePorts = ports.Where(port => port.PhaseOut == phase.ToString()).ToList();
                                    }

                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());
                                }
                            }
                        }
                        rows.Add(row);
                        break;
                    // Same in/out rule as Line, applied to the first transformer record's ports.
                    case NetsCellTypeMap.Transformer:
                        if (cell.NetsTransformer.Count() > 0)
                        {
                            var ports = cell.NetsTransformer.First().NetsTransformerPorts.ToList();

                            List<NetsTransformerPorts> phasePorts = new List<NetsTransformerPorts>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    if (direction == 1)
                                    {
                                        phasePorts = ports.Where(port => port.PhaseIn == phase.ToString()).ToList();
                                    }
                                    else
                                    {
                                        phasePorts = ports.Where(port => port.PhaseOut == phase.ToString()).ToList();
                                    }

                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());


                                }
                            }
                        }
                        rows.Add(row);
                        break;
                    // The only three-sided element. Each direction Load passes picks its own
                    // field: 1 for PhaseIn, -1 for PhaseOut1 and -2 for PhaseOut2. With any other
                    // direction, phasePorts stays the empty list created above, and no column is
                    // set.
                    case NetsCellTypeMap.Transformer3W:

                        if (cell.NetsTransformer3W.Count() > 0)
                        {
                            var ports = cell.NetsTransformer3W.First().NetsTransformerPorts3W.ToList();

                            List<NetsTransformerPorts3W> phasePorts = new List<NetsTransformerPorts3W>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    if (direction == 1)
                                    {
                                        phasePorts = ports.Where(port => port.PhaseIn == phase.ToString()).ToList();
                                    }
                                    else if (direction == -1)
                                    {
                                        phasePorts = ports.Where(port => port.PhaseOut1 == phase.ToString()).ToList();
                                    }
                                    else if (direction == -2)
                                    {
                                        phasePorts = ports.Where(port => port.PhaseOut2 == phase.ToString()).ToList();
                                    }
                                    // phasePorts is declared outside the loop but reassigned for
                                    // every letter whenever a branch matches, so a count never
                                    // carries over from the previous letter.
                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());


                                }
                            }
                        }
                        rows.Add(row);
                        break;
                    // Same in/out rule as Line, applied to the first LongImp record's ports.
                    case NetsCellTypeMap.LongImp:

                        if (cell.NetsLongImp.Count() > 0)
                        {
                            var ports = cell.NetsLongImp.First().NetsLongImpPorts.ToList();

                            List<NetsLongImpPorts> phasePorts = new List<NetsLongImpPorts>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    if (direction == 1)
                                    {
                                        phasePorts = ports.Where(port => port.PhaseIn == phase.ToString()).ToList();
                                    }
                                    else
                                    {
                                        phasePorts = ports.Where(port => port.PhaseOut == phase.ToString()).ToList();
                                    }
                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());
                                }
                            }
                        }
                        rows.Add(row);
                        break;
                    // Same in/out rule as Line, applied to the first Hybrid record's ports.
                    case NetsCellTypeMap.Hybrid:
                        if (cell.NetsHybrid.Count() > 0)
                        {
                            var ports = cell.NetsHybrid.First().NetsHybridPorts.ToList();

                            List<NetsHybridPorts> phasePorts = new List<NetsHybridPorts>();
                            if (ports.Count() > 0)
                            {
                                for (char phase = 'A'; phase <= 'Z'; phase++)
                                {
                                    if (direction == 1)
                                    {
                                        phasePorts = ports.Where(port => port.PhaseIn == phase.ToString()).ToList();
                                    }
                                    else
                                    {
                                        phasePorts = ports.Where(port => port.PhaseOut == phase.ToString()).ToList();
                                    }

                                    if (phasePorts.Count() > 0)
                                        SetPort(row, phase, phasePorts.Count());
                                }
                            }
                        }
                        rows.Add(row);
                        break;
                    // Cells of type None add no row, so they don't appear in Rows at all.
                    case NetsCellTypeMap.None:

                        break;
                }

            }


        }
        /// <summary>
        /// Writes the text "count-letter" into the row property for that letter. For example, count
        /// 3 with phase 'C' sets PortC to "3-C". Letters for which AddRows found no ports are never
        /// passed here.
        /// </summary>
        private void SetPort(YJN row, char phase, int count)
        {

            // Each letter A to Z has its own property. A character outside that range would match
            // no case and leave the row unchanged, though AddRows only passes A to Z.
            switch (phase)
            {
                case 'A':
                    row.PortA = count.ToString() + "-" + phase.ToString();
                    break;
                case 'B':
                    row.PortB = count.ToString() + "-" + phase.ToString();
                    break;
                case 'C':
                    row.PortC = count.ToString() + "-" + phase.ToString();
                    break;
                case 'D':
                    row.PortD = count.ToString() + "-" + phase.ToString();
                    break;
                case 'E':
                    row.PortE = count.ToString() + "-" + phase.ToString();
                    break;
                case 'F':
                    row.PortF = count.ToString() + "-" + phase.ToString();
                    break;
                case 'G':
                    row.PortG = count.ToString() + "-" + phase.ToString();
                    break;
                case 'H':
                    row.PortH = count.ToString() + "-" + phase.ToString();
                    break;
                case 'I':
                    row.PortI = count.ToString() + "-" + phase.ToString();
                    break;
                case 'J':
                    row.PortJ = count.ToString() + "-" + phase.ToString();
                    break;
                case 'K':
                    row.PortK = count.ToString() + "-" + phase.ToString();
                    break;
                case 'L':
                    row.PortL = count.ToString() + "-" + phase.ToString();
                    break;
                case 'M':
                    row.PortM = count.ToString() + "-" + phase.ToString();
                    break;
                case 'N':
                    row.PortN = count.ToString() + "-" + phase.ToString();
                    break;
                case 'O':
                    row.PortO = count.ToString() + "-" + phase.ToString();
                    break;
                case 'P':
                    row.PortP = count.ToString() + "-" + phase.ToString();
                    break;
                case 'Q':
                    row.PortQ = count.ToString() + "-" + phase.ToString();
                    break;
                case 'R':
                    row.PortR = count.ToString() + "-" + phase.ToString();
                    break;
                case 'S':
                    row.PortS = count.ToString() + "-" + phase.ToString();
                    break;
                case 'T':
                    row.PortT = count.ToString() + "-" + phase.ToString();
                    break;
                case 'U':
                    row.PortU = count.ToString() + "-" + phase.ToString();
                    break;
                case 'V':
                    row.PortV = count.ToString() + "-" + phase.ToString();
                    break;
                case 'W':
                    row.PortW = count.ToString() + "-" + phase.ToString();
                    break;
                case 'X':
                    row.PortX = count.ToString() + "-" + phase.ToString();
                    break;
                case 'Y':
                    row.PortY = count.ToString() + "-" + phase.ToString();
                    break;
                case 'Z':
                    row.PortZ = count.ToString() + "-" + phase.ToString();
                    break;
            }
        }
        #endregion
    }
}
