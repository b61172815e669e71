/*
 * Saves the port settings edited on the Nets form into the network element of each cell in lCells.
 * In edit mode with no field or flag changed, it only applies the visualization tab, if that tab
 * is open, and closes. Otherwise it sets the save status and then makes two passes over lCells.
 * The first pass logs a history entry per cell and removes the ports held by the cell's existing
 * element from the context's Local collections. The second validates the form's port lists and
 * attaches fresh clones of them to the element, so together the passes replace the ports rather
 * than add to them. A failed check shows a translated message and returns with the form still
 * open; on success the graph window and the form are closed and the main window's tag list is
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using XGSLabData.db;
using PRIROBEXLibrary.Classes;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;

namespace VeldaVik.Forms
{
    public partial class Nets
    {
        /// <summary>
        /// Reads lCells and oNetsSchemeHistory as parallel lists: the history entry for a cell is
        /// taken at that cell's IndexOf position, so oNetsSchemeHistory must have at least as many
        /// entries as lCells, in the same order. Any exception thrown inside the try block ends in
        /// the catch at the bottom and leaves the form open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //Verifico si hay diferencias y de haberlas guardo el registro
            List<double[]> UniqueLinePortsLocations = new List<double[]>();
            double[] CoordenadaL=new double[2];
            // Shared by cable and hybrid ports, so a hybrid port at the same (X, Z) as a cable
            // port already seen is rejected too.
            List<double[]> UniqueCablePorts = new List<double[]>();
            double[] Coordenada = new double[2];
            // Grows by each cell's copied port count divided by the number of cells, using integer
            // division.
            int NumeroModificaciones = 0;  //Este valor nos sirve para los elementos dentro de un nudo 
            // The shortcut applies only when editing an existing record whose tag is unchanged; a
            // new record or a changed tag always goes to the full save below.
            if (IsEditMode() && !txtTag.bValueChanged)
            {
                // Every field's change flag and the three form flags must all be false for the
                // shortcut; any single true value sends the click to the save path.
                if (
                      !txtName.bValueChanged
                      && !txtDescription.bValueChanged
                      && !txtFrequency.bValueChanged
                      && !txtVoltage.bValueChanged
                      && !txtLength.bValueChanged
                      && !txtSpan.bValueChanged
                      && !txtResistance.bValueChanged
                      && !txtInductance.bValueChanged
                      && !txtCapacitance.bValueChanged
                      && !txtSpan.bValueChanged
                      && !txtPhases.bValueChanged
                      && !txtPorts.bValueChanged
                      && !XNormal
                      && !XFilter
                      && !bDissimilar

                    ) //No se han realizado cambios y no se ha realizado un cálculo
                {

                    // Even with nothing to save, settings made on the visualization tab are
                    // applied before the form closes.
                    if (tcOptions.SelectedIndex == 2) //Visualización
                        ConfiguracionVisualizacion();

                    Close();
                    return;
                }
            }

            // A true result from bDeploy marks the save as a new tag or name; a false one only
            // clears the Saved flag and leaves NewTagOrName as it was.
            if (bDeploy())
                NewTagOrName = true;
            else
                oNets.Saved = false;

            // Status handling runs only when NewTagOrName is false, whether it was set just above
            // or earlier.
            if (!NewTagOrName)
            {
                if (oNets.Status.Status == XGSLabStatusEnum.Calculated)
                {
                    // Declining the prompt abandons the whole save before any cell is touched.
                    // When the user confirms, this method does not change the Calculated status
                    // itself.
                    if (!FormsHelper.ConfirmLoseResults(oNets))
                        return;
                }
                else
                    oNets.Status.Status = XGSLabStatusEnum.Modified;
            }

            // One timestamp string is used for every history entry written by this save, so all
            // cells edited in one click share the same time.
            String fc = DateTime.Now.ToString(CommonStrings.LogDateFormat);
            try
            {

                //Insertando elementos
                foreach (NetsCell cell in lCells)
                {
                    // The history entry is recorded before the cell's ports are removed and
                    // rebuilt.
                    oNets.NetsSchemeHistory.Add(oNetsSchemeHistory[lCells.IndexOf(cell)], DataOperation.Edit, fc);
                    // For each element type, the first pass removes the ports that belong to the
                    // cell's element, so the second pass can re-add them from the form's lists.
                    switch (cell.IDType)
                    {
                        case (int)CellType.Source:
                            // Ports are removed only when the cell holds exactly one Source
                            // element; with zero or several, nothing is removed for this type.
                            if (cell.NetsSource.Count()==1)
                            {
                                // ToList takes a snapshot of the matching ports first, because
                                // removing items from Local while a query is still enumerating it
                                // would throw.
                                List<NetsSourcePorts> NetsSourcePortsInCell = oNets.Project.ctx.NetsSourcePorts.Local.Where(x => x.IDSource == cell.NetsSource.First().ID).ToList();
                                foreach (NetsSourcePorts NSP in NetsSourcePortsInCell) //Se elimina el elemento con sus puertos
                                {
                                    oNets.Project.ctx.NetsSourcePorts.Local.Remove(NSP);
                                }
                            }
                            break;
                        case (int)CellType.ICS:
                            // Same pattern as the Source case: exactly one ICS element, with its
                            // ports matched on IDIcs.
                            if (cell.NetsICS.Count() == 1)
                            {
                                List<NetsICSPorts> NetsICSPortsInCell = oNets.Project.ctx.NetsICSPorts.Local.Where(x => x.IDIcs == cell.NetsICS.First().ID).ToList();
                                foreach (NetsICSPorts NICSP in NetsICSPortsInCell)
                                {
                                    oNets.Project.ctx.NetsICSPorts.Local.Remove(NICSP);
                                }
                            }
                            break;
                        case (int)CellType.IVS:
                            // Same pattern as the Source case, matching IVS ports on IDIvs.
                            if (cell.NetsIVS.Count() == 1)
                            {
                                List<NetsIVSPorts> NetsIVSPortsInCell = oNets.Project.ctx.NetsIVSPorts.Local.Where(x => x.IDIvs == cell.NetsIVS.First().ID).ToList();
                                foreach (NetsIVSPorts NIVSP in NetsIVSPortsInCell)
                                {
                                    oNets.Project.ctx.NetsIVSPorts.Local.Remove(NIVSP);
                                }
                            }
                            break;
                        case (int)CellType.Line:
                            // Same pattern as the Source case, matching line ports on IDLine.
                            if (cell.NetsLine.Count() == 1)
                            {
                                List<NetsLinePorts> NetsLinePortsInCell = oNets.Project.ctx.NetsLinePorts.Local.Where(x => x.IDLine == cell.NetsLine.First().ID).ToList();
                                foreach (NetsLinePorts NLP in NetsLinePortsInCell)
                                    oNets.Project.ctx.NetsLinePorts.Local.Remove(NLP);
                            }
                            break;
                        case (int)CellType.Cable:
                            // Same pattern as the Source case, matching cable ports on IDCable.
                            if (cell.NetsCable.Count() == 1)
                            {
                                List<NetsCablePorts> NetsCablePortsInCell = oNets.Project.ctx.NetsCablePorts.Local.Where(x => x.IDCable == cell.NetsCable.First().ID).ToList();
                                foreach (NetsCablePorts NCP in NetsCablePortsInCell)
                                {
                                    oNets.Project.ctx.NetsCablePorts.Local.Remove(NCP);
                                }
                            }
                            break;
                        case (int)CellType.LongImp:
                            // Same pattern as the Source case, matching long-impedance ports on
                            // IDLongImp.
                            if (cell.NetsLongImp.Count() == 1)
                            {
                                List<NetsLongImpPorts> NetsLongImpPortsInCell = oNets.Project.ctx.NetsLongImpPorts.Local.Where(x => x.IDLongImp == cell.NetsLongImp.First().ID).ToList();
                                foreach (NetsLongImpPorts NSP in NetsLongImpPortsInCell)
                                {
                                    oNets.Project.ctx.NetsLongImpPorts.Local.Remove(NSP);
                                }
                            }
                            break;
                        case (int)CellType.Transformer:
                            // Same pattern as the Source case, matching transformer ports on
                            // IDTransformer.
                            if (cell.NetsTransformer.Count() == 1)
                            {
                                List<NetsTransformerPorts> NetsTransformerPortsInCell = oNets.Project.ctx.NetsTransformerPorts.Local.Where(x => x.IDTransformer == cell.NetsTransformer.First().ID).ToList();
                                foreach (NetsTransformerPorts NTP in NetsTransformerPortsInCell)
                                {
                                    oNets.Project.ctx.NetsTransformerPorts.Local.Remove(NTP);
                                }
                            }
                            break;
                        case (int)CellType.TransImp:
                            // Same pattern as the Source case, matching ports on IDTransImp.
                            if (cell.NetsTransImp.Count() == 1)
                            {
                                List<NetsTransImpPorts> NetsTransImpPortsInCell = oNets.Project.ctx.NetsTransImpPorts.Local.Where(x => x.IDTransImp == cell.NetsTransImp.First().ID).ToList();
                                foreach (NetsTransImpPorts NTS in NetsTransImpPortsInCell)
                                {
                                    oNets.Project.ctx.NetsTransImpPorts.Local.Remove(NTS);
                                }
                            }
                            break;
                        case (int)CellType.Transformer3W:
                            // Three-winding transformer ports also link through a field named
                            // IDTransformer, but they are held in the separate
                            // NetsTransformerPorts3W collection.
                            if (cell.NetsTransformer3W.Count() == 1)
                            {
                                List<NetsTransformerPorts3W> NetsTransformerPorts3WInCell = oNets.Project.ctx.NetsTransformerPorts3W.Local.Where(x => x.IDTransformer == cell.NetsTransformer3W.First().ID).ToList();
                                foreach (var NTRP in NetsTransformerPorts3WInCell)
                                {
                                    oNets.Project.ctx.NetsTransformerPorts3W.Local.Remove(NTRP);
                                }
                            }
                            break;
                        case (int)CellType.Hybrid:
                            // Same pattern as the Source case, matching hybrid ports on IDHybrid.
                            if (cell.NetsHybrid.Count() == 1)
                            {
                                List<NetsHybridPorts> NetsHybridPortsInCell = oNets.Project.ctx.NetsHybridPorts.Local.Where(x => x.IDHybrid == cell.NetsHybrid.First().ID).ToList();
                                foreach (var NHP in NetsHybridPortsInCell)
                                {
                                    oNets.Project.ctx.NetsHybridPorts.Local.Remove(NHP);
                                }
                            }
                            break;
                    }
                    // Runs once for every cell in this first pass, and once more after the second
                    // pass ends.
                    CambiosEstadoCeldaActiva();
                }


                // The second pass rebuilds each cell's element and ports from the form's lists;
                // any failed check returns at once, so cells after it are not processed.
                foreach (NetsCell cell in lCells) //Llamo merger para verificar si las celdas están unidas
                {
                    AsignarFactorMerger(cell);
                    // The tab-specific configuration runs once per save, on the first cell only:
                    // tab 0 sources, tab 1 loads, tab 2 visualization.
                    if (lCells.IndexOf(cell) == 0) //Llama la configuración de cada elemento si es la celda 0
                    {
                        if (tcOptions.SelectedIndex == 0) //Fuentes
                        {
                            ConfiguracionPuertosFuentes();
                        }
                        else if (tcOptions.SelectedIndex == 1) //Cargas
                        {
                            ConfiguracionPuertosLoads();
                        }
                        else
                            if (tcOptions.SelectedIndex == 2) //Visualizacion
                            ConfiguracionVisualizacion();
                    }
                    //Asignar puertos
                    if (cell.IDType == (int)CellType.Source) //Aplica para fuentes, cargas, transImp
                    {
                        List<NetsSourcePorts> NetsSourcePortsListCopy = new List<NetsSourcePorts>();
                        // The result tells whether the cell already holds an element of this type;
                        // when it is false, the form's bNetsSource element is attached to the cell
                        // below.
                        bool bExisting = AsignarElementosActivosDesactivosDelNudo(cell, CellType.Source);

                        // AsignarNetsSource runs after the existing-element check and before
                        // bNetsSource may be attached to the cell.
                        AsignarNetsSource();

                        if (!bExisting)
                            cell.NetsSource.Add(bNetsSource);

                        // The Source ports are read from lICSPorts, which is typed as
                        // NetsSourcePorts; the ICS branch below reads lcsPorts instead.
                        foreach (NetsSourcePorts oSimpleArw in lICSPorts)
                        {
                            // Every port is checked before any is added, so one missing phase
                            // aborts the save without adding any ports to this element.
                            if (oSimpleArw.Phase == null || oSimpleArw.Phase == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }

                            // Each port is copied field by field into a new object, and a clone of
                            // that copy is what gets attached.
                            NetsSourcePorts X = new NetsSourcePorts();
                            X.ID = oSimpleArw.ID;
                            X.IDSource = oSimpleArw.IDSource;
                            X.Phase = oSimpleArw.Phase;
                            X.Port = oSimpleArw.Port;
                            X.E_Re = oSimpleArw.E_Re;
                            X.E_Im = oSimpleArw.E_Im;
                            X.Z_Re = oSimpleArw.Z_Re;
                            X.L = oSimpleArw.L;
                            X.C = oSimpleArw.C;
                            NetsSourcePortsListCopy.Add(X);
                        }
                        // Ports are added to bNetsSource, the element just attached or kept by the
                        // existing-element check.
                        for (int i = 0; i < NetsSourcePortsListCopy.Count; i++)
                        {
                            bNetsSource.NetsSourcePorts.Add(NetsSourcePortsListCopy[i].CloneEx());
                        }
                        // Integer division: 6 ports over 3 cells adds 2, while 2 ports over 3
                        // cells adds 0.
                        NumeroModificaciones += NetsSourcePortsListCopy.Count / lCells.Count();
                    }
                    else if (cell.IDType == (int)CellType.ICS) //Fuentes de corriente
                    {
                        List<NetsICSPorts> NetsICSPortsListCopy = new List<NetsICSPorts>();
                        // Unlike the Source branch, there is no Asignar call here; the check's
                        // result alone decides whether bNetsICS is attached.
                        if (!AsignarElementosActivosDesactivosDelNudo(cell, CellType.ICS))
                        {
                            cell.NetsICS.Add(bNetsICS);
                        }
                        foreach (NetsICSPorts oICS in lcsPorts)
                        {
                            // A null or empty phase on any current source port stops the save
                            // before any ICS port is added.
                            if (oICS.Phase == null || oICS.Phase == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }

                            NetsICSPorts X = new NetsICSPorts();
                            X.ID = oICS.ID;
                            X.IDIcs = oICS.IDIcs;
                            X.Phase = oICS.Phase;
                            X.Port = oICS.Port;
                            X.I_Re = oICS.I_Re;
                            X.I_Im = oICS.I_Im;

                            NetsICSPortsListCopy.Add(X);
                        }
                        for (int i = 0; i < NetsICSPortsListCopy.Count; i++)
                        {
                            bNetsICS.NetsICSPorts.Add(NetsICSPortsListCopy[i].CloneEx());
                        }
                        NumeroModificaciones += NetsICSPortsListCopy.Count / lCells.Count();
                    }
                    else if (cell.IDType == (int)CellType.IVS) //Puntos de Voltaje conocido
                    {
                        List<NetsIVSPorts> NetsIVSPortsListCopy = new List<NetsIVSPorts>();

                        if (!AsignarElementosActivosDesactivosDelNudo(cell, CellType.IVS)) //Si no hay elementos activos---->cree uno
                        {
                            cell.NetsIVS.Add(bNetsIVS);
                        }
                        // Validation and copying follow the Source branch, with E_Re and E_Im
                        // copied for each port.
                        foreach (NetsIVSPorts oIVS in lIVSPorts)
                        {
                            if (oIVS.Phase == null || oIVS.Phase == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }

                            NetsIVSPorts X = new NetsIVSPorts();
                            X.ID = oIVS.ID;
                            X.IDIvs = oIVS.IDIvs;
                            X.Phase = oIVS.Phase;
                            X.Port = oIVS.Port;
                            X.E_Re = oIVS.E_Re;
                            X.E_Im = oIVS.E_Im;
                            NetsIVSPortsListCopy.Add(X);
                        }
                        for (int i = 0; i < NetsIVSPortsListCopy.Count; i++)
                        {
                            bNetsIVS.NetsIVSPorts.Add(NetsIVSPortsListCopy[i].CloneEx());
                        }
                        NumeroModificaciones += NetsIVSPortsListCopy.Count / lCells.Count();
                    }
                    else if (cell.IDType == (int)CellType.TransImp)
                    {


                        List<NetsTransImpPorts> NetsTransImpPortsListCopy = new List<NetsTransImpPorts>();

                        // The check runs before AsignarNetsTransImp, as in the Source branch.
                        bool bExisting = AsignarElementosActivosDesactivosDelNudo(cell, CellType.TransImp);

                        AsignarNetsTransImp();

                        // This branch attaches the CloneEx result to the cell, not bNetsTransImp
                        // itself, and the ports below are added to bNetsTransImp.
                        if (!bExisting)
                            cell.NetsTransImp.Add(bNetsTransImp.CloneEx());

                        // Port values copied here are Vth, Z_Re, L and C, along with phase and
                        // port number.
                        foreach (NetsTransImpPorts oSimpleArw in lTransImpPorts)
                        {
                            if (oSimpleArw.Phase == null || oSimpleArw.Phase == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }

                            NetsTransImpPorts X = new NetsTransImpPorts();
                            X.ID = oSimpleArw.ID;
                            X.IDTransImp = oSimpleArw.IDTransImp;
                            X.Phase = oSimpleArw.Phase;
                            X.Port = oSimpleArw.Port;
                            X.Vth = oSimpleArw.Vth;
                            X.Z_Re = oSimpleArw.Z_Re;
                            X.L = oSimpleArw.L;
                            X.C = oSimpleArw.C;
                            NetsTransImpPortsListCopy.Add(X);
                        }
                        for (int i = 0; i < NetsTransImpPortsListCopy.Count; i++)
                        {
                            bNetsTransImp.NetsTransImpPorts.Add(NetsTransImpPortsListCopy[i].CloneEx());
                        }
                        NumeroModificaciones += NetsTransImpPortsListCopy.Count / lCells.Count();
                    }
                    else if (cell.IDType == (int)CellType.Line) //Líneas
                    {
                        List<NetsLinePorts> NetsLinePortsListCopy = new List<NetsLinePorts>();

                        bool bExisting = AsignarElementosActivosDesactivosDelNudo(cell, CellType.Line);

                        AsignarNetsLine();

                        if (!bExisting)
                            cell.NetsLine.Add(bNetsLine);

                        // Line ports are validated in a fixed order: library item chosen, both
                        // phases set, location not repeated, and height above the line's limit.
                        foreach (SimpleArw oSimpleArw in lLinePorts)
                        {
                            // An IDItem of 0 means no library line has been chosen for the port,
                            // so nothing can be looked up.
                            if (oSimpleArw.IDItem == 0)
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.LinePending));
                                return;
                            }
                            // SingleOrDefault throws if several library lines share the ID, and
                            // returns null if none does; either case ends in the catch block when
                            // Line is used.
                            LibLines Line = oNets.Project.ctx.LibLines.Local.SingleOrDefault(x => x.ID == oSimpleArw.IDItem);

                            // Both PhaseIn and PhaseOut must be non-empty.
                            if (oSimpleArw.PhaseIn == null || oSimpleArw.PhaseIn == "" || oSimpleArw.PhaseOut == null || oSimpleArw.PhaseOut == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }

                            // The location is built from the x and z coordinates only.
                            CoordenadaL = new double[] { oSimpleArw.x, oSimpleArw.z };
                            foreach (double[] node in UniqueLinePortsLocations)
                            {
                                // SequenceEqual uses exact double equality: (0, 10) twice is
                                // rejected, but (0, 10) and (0, 10.0001) are both accepted.
                                if (node.SequenceEqual(CoordenadaL))
                                {
                                    VisualMessage.Show(oNets.Language.Translate(CommonStrings.LinesInNode));
                                    return;
                                }
                            }
                            // The location is recorded only after it passes the check, so the next
                            // line port in this click is compared against it.
                            UniqueLinePortsLocations.Add(CoordenadaL);

                            // The port's z must be at least the larger of bndl_D and cndr_d2
                            // divided by 1000: with bndl_D 30 and cndr_d2 25 the limit is 0.03, so
                            // z = 0.02 is rejected.
                            if ((oSimpleArw.z<Math.Max(Line.bndl_D,Line.cndr_d2)/1000.0)) //Dará error debido a que el nombre de la celda esta en metros
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.NodeNotCorrespondLine));
                                return;
                            }


                            NetsLinePorts X = new NetsLinePorts();
                            X.ID = oSimpleArw.ID;
                            X.IDLine = oSimpleArw.IDLine;
                            // Code is taken from the library line's Description rather than from
                            // the form row.
                            X.Code = Line.Description;
                            X.IDItem = oSimpleArw.IDItem;
                            X.PhaseIn = oSimpleArw.PhaseIn;
                            X.PhaseOut = oSimpleArw.PhaseOut;
                            X.Port = oSimpleArw.Port;
                            X.Zt_Re = oSimpleArw.Zt_Re;
                            X.Lt = oSimpleArw.Lt;
                            X.Ct = oSimpleArw.Ct;
                            X.x = oSimpleArw.x;
                            X.z = oSimpleArw.z;
                            X.Tag= oSimpleArw.Tag;
                            NetsLinePortsListCopy.Add(X);
                        }

                        for (int i = 0; i < NetsLinePortsListCopy.Count; i++)
                        {
                            bNetsLine.NetsLinePorts.Add(NetsLinePortsListCopy[i].CloneEx());
                        }
                        NumeroModificaciones += NetsLinePortsListCopy.Count / lCells.Count();
                    }
                    else if (cell.IDType == (int)CellType.Cable) //Cables
                    {

                        List<NetsCablePorts> NetsCablePortsListCopy = new List<NetsCablePorts>();


                        bool bExisting = AsignarElementosActivosDesactivosDelNudo(cell, CellType.Cable);

                        AsignarNetsCable();

                        if (!bExisting)
                            cell.NetsCable.Add(bNetsCable);

                        // Cable rows are checked in two stages: lCablePorts supplies the item and
                        // location checks, and lCablesPorts supplies the phase and part data that
                        // is copied.
                        foreach (var oSimpleArw in lCablePorts)
                        {
                            if (oSimpleArw.IDItem == 0)
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.ItemPending));
                                return;
                            }
                            // Here the coordinates are read from the uppercase X and Z properties
                            // of the lCablePorts rows.
                            Coordenada = new double[] { oSimpleArw.X, oSimpleArw.Z };
                            foreach (double[] node in UniqueCablePorts)
                            {
                                if (node.SequenceEqual(Coordenada))
                                {
                                    VisualMessage.Show(oNets.Language.Translate(CommonStrings.CablesInNode));
                                    return;
                                }
                            }

                            // A location is added only after it passes the check, so two cable
                            // rows at the same (X, Z) fail on the second one.
                            UniqueCablePorts.Add(Coordenada);

                        }

                        // Each cable port needs both phases and a Part value, checked in that
                        // order.
                        foreach (NetsCablePorts oSimpleArw in lCablesPorts)
                        {
                            if (oSimpleArw.PhaseIn == null || oSimpleArw.PhaseIn == "" || oSimpleArw.PhaseOut == null || oSimpleArw.PhaseOut == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }
                            if ((oSimpleArw.Part == null || oSimpleArw.Part == ""))
                            {

                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PartPending));
                                return;
                            }

                            NetsCablePorts X = new NetsCablePorts();
                            X.ID = oSimpleArw.ID;
                            X.IDCable = oSimpleArw.IDCable;
                            X.Code = oSimpleArw.Code;
                            X.IDItem = oSimpleArw.IDItem;
                            X.Cable = oSimpleArw.Cable;
                            X.Port = oSimpleArw.Port;
                            X.Part = oSimpleArw.Part;
                            X.PhaseIn = oSimpleArw.PhaseIn;
                            X.PhaseOut = oSimpleArw.PhaseOut;
                            X.x = oSimpleArw.x;
                            X.z = oSimpleArw.z;
                            X.Tag= oSimpleArw.Tag;
                            // IDItem is assigned a second time here with the same value.
                            X.IDItem= oSimpleArw.IDItem;
                            NetsCablePortsListCopy.Add(X);
                        }
                        for (int i = 0; i < NetsCablePortsListCopy.Count; i++)
                        {
                            bNetsCable.NetsCablePorts.Add(NetsCablePortsListCopy[i].CloneEx());
                        }
                        // The increment is the copied port count divided by the number of cells,
                        // using integer division.
                        NumeroModificaciones += NetsCablePortsListCopy.Count / lCells.Count();
                    }
                    else if (cell.IDType == (int)CellType.Hybrid) //Hibridos
                    {

                        List<NetsHybridPorts> NetsHybridPortsListCopy = new List<NetsHybridPorts>();


                        // Hybrid cells follow the cable pattern, then apply type-dependent checks
                        // on the Part value.
                        bool bExisting = AsignarElementosActivosDesactivosDelNudo(cell, CellType.Hybrid);

                        AsignarNetsHybrid();

                        if (!bExisting)
                            cell.NetsHybrid.Add(bNetsHybrid);



                        // Hybrid locations share UniqueCablePorts with cable locations, so a
                        // hybrid row at a location already used by a cable or hybrid row is
                        // rejected.
                        foreach (var oSimpleArw in lHybridPorts)
                        {
                            if (oSimpleArw.IDItem == 0)
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.ItemPending));
                                return;
                            }
                            Coordenada = new double[] { oSimpleArw.X, oSimpleArw.Z };
                            foreach (double[] node in UniqueCablePorts)
                            {
                                if (node.SequenceEqual(Coordenada))
                                {
                                    VisualMessage.Show(oNets.Language.Translate(CommonStrings.HybridsInNode));
                                    return;
                                }
                            }

                            UniqueCablePorts.Add(Coordenada);

                        }

                        // Each port is checked in order: both phases, then Part for Type 2, then
                        // voltage drop for Type 3.
                        foreach (NetsHybridPorts oSimpleArw in lHybridsPorts)
                        {
                            if (oSimpleArw.PhaseIn == null || oSimpleArw.PhaseIn == "" || oSimpleArw.PhaseOut == null || oSimpleArw.PhaseOut == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }
                            // An empty Part stops the save only for Type 2 ports; other types go
                            // on to the next check.
                            if ((oSimpleArw.Part == null || oSimpleArw.Part == ""))
                            {
                                if (oSimpleArw.Type == 2)
                                {
                                    VisualMessage.Show(oNets.Language.Translate(CommonStrings.PartPending));
                                    return;
                                }
                            }
                            // The null test comes first so that Replace is never called on a null
                            // Part. The check passes when Part is null, empty, or made only of
                            // CommonStrings._0 occurrences.
                            if (oSimpleArw.Part == null || oSimpleArw.Part.Replace(CommonStrings._0, "") == "") //Para el tipo 3 debo verificar caida de tensión
                            {
                                if (oSimpleArw.Type == 3)
                                {
                                    // The library line is looked up through the port's IDItem;
                                    // SingleOrDefault returns null when no line matches, and
                                    // reading cndr_r from it would then throw into the catch
                                    // block.
                                    LibLines oLine = oNets.Project.ctx.LibLines.Local.SingleOrDefault(x => x.ID == oSimpleArw.IDItem);
                                    var caidaDeTension = 0.0;
                                    // n is the cell's first hybrid element's L divided by its
                                    // Span. A zero Span does not throw in double arithmetic; it
                                    // yields infinity or NaN.
                                    var n = cell.NetsHybrid.First().L / cell.NetsHybrid.First().Span;

                                    // Example: L 1000 and Span 100 give n 10; cndr_r 0.5 gives
                                    // 0.005 under the root. Zt_Re 20 gives sqrt(4000) ≈ 63.2, so
                                    // the drop is 1000 - 6324 < 0 and the port passes. Zt_Re 0.01
                                    // gives 1000 - 141.4 = 858.6, so the port is rejected.
                                    if (oSimpleArw.Zt_Re != double.PositiveInfinity)
                                        caidaDeTension = cell.NetsHybrid.First().L - (10 * n * Math.Sqrt(oSimpleArw.Zt_Re / ((oLine.cndr_r * n) / 1000)));

                                    // An infinite Zt_Re leaves the drop at 0, which passes; a NaN
                                    // drop also fails the > 0 test and passes.
                                    if (caidaDeTension > 0)
                                    {
                                        // This failure is reported through BelligerentAlert
                                        // instead of the Show used by the other checks.
                                        VisualMessage.BelligerentAlert(oNets.Language.Translate(CommonStrings.NotEnoughVoltageDrop));
                                        return;
                                    }
                                }
                            }

                            NetsHybridPorts X = new NetsHybridPorts();
                            X.ID = oSimpleArw.ID;
                            X.IDHybrid = oSimpleArw.IDHybrid;
                            X.Code = oSimpleArw.Code;
                            X.Link = oSimpleArw.Link;
                            X.Port = oSimpleArw.Port;
                            X.Part = oSimpleArw.Part;
                            X.Type = oSimpleArw.Type;
                            X.PhaseIn = oSimpleArw.PhaseIn;
                            X.PhaseOut = oSimpleArw.PhaseOut;
                            X.x = oSimpleArw.x;
                            X.z = oSimpleArw.z;
                            X.Zt_Re = oSimpleArw.Zt_Re;
                            X.Lt = oSimpleArw.Lt;
                            X.Ct = oSimpleArw.Ct;
                            X.Tag= oSimpleArw.Tag;
                            X.IDItem= oSimpleArw.IDItem;
                            NetsHybridPortsListCopy.Add(X);
                        }
                        for (int i = 0; i < NetsHybridPortsListCopy.Count; i++)
                        {
                            bNetsHybrid.NetsHybridPorts.Add(NetsHybridPortsListCopy[i].CloneEx());
                        }
                        NumeroModificaciones += NetsHybridPortsListCopy.Count / lCells.Count();
                    }
                    else if (cell.IDType == (int)CellType.Transformer) //Transformador
                    {
                        List<NetsTransformerPorts> NetsTransPortsListCopy = new List<NetsTransformerPorts>();

                        // Same order as the Source branch: existence check, then
                        // AsignarNetsTransformer, then attach if missing.
                        bool bExisting = AsignarElementosActivosDesactivosDelNudo(cell, CellType.Transformer);

                        AsignarNetsTransformer();

                        if (!bExisting)
                            cell.NetsTransformer.Add(bNetsTransformer);

                        foreach (NetsTransformerPorts oSimpleArw in lTransformersPorts)
                        {
                            // Two-winding transformer ports need both PhaseIn and PhaseOut; only
                            // the phases and the port number are copied.
                            if (oSimpleArw.PhaseIn == null || oSimpleArw.PhaseIn == "" || oSimpleArw.PhaseOut == null || oSimpleArw.PhaseOut == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }

                            NetsTransformerPorts X = new NetsTransformerPorts();
                            X.ID = oSimpleArw.ID;
                            X.IDTransformer = oSimpleArw.IDTransformer;
                            X.PhaseIn = oSimpleArw.PhaseIn;
                            X.PhaseOut = oSimpleArw.PhaseOut;
                            X.Port = oSimpleArw.Port;
                            NetsTransPortsListCopy.Add(X);
                        }
                        for (int i = 0; i < NetsTransPortsListCopy.Count; i++)
                        {
                            bNetsTransformer.NetsTransformerPorts.Add(NetsTransPortsListCopy[i].CloneEx());
                        }

                        // Counts from lTransformersPorts rather than the copy list; the totals
                        // match because any invalid port returns before this line.
                        NumeroModificaciones += lTransformersPorts.Count / lCells.Count();
                       
                       
                    }
                    else if (cell.IDType == (int)CellType.Transformer3W) //Transformador 3W
                    {
                        List<NetsTransformerPorts3W> NetsTransPortsListCopy = new List<NetsTransformerPorts3W>();

                        bool bExisting = AsignarElementosActivosDesactivosDelNudo(cell, CellType.Transformer3W);

                        AsignarNetsTransformer3W();

                        if (!bExisting)
                            cell.NetsTransformer3W.Add(bNetsTransformer3W);

                        foreach (NetsTransformerPorts3W oSimpleArw in lTransformer3WPorts)
                        {
                            // Three-winding ports need PhaseIn, PhaseOut1 and PhaseOut2 all set.
                            if (oSimpleArw.PhaseIn == null || oSimpleArw.PhaseIn == "" || oSimpleArw.PhaseOut1 == null || oSimpleArw.PhaseOut1 == "" || oSimpleArw.PhaseOut2 == null || oSimpleArw.PhaseOut2 == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }

                            NetsTransformerPorts3W X = new NetsTransformerPorts3W();
                            X.ID = oSimpleArw.ID;
                            X.IDTransformer = oSimpleArw.IDTransformer;
                            X.PhaseIn = oSimpleArw.PhaseIn;
                            X.PhaseOut1 = oSimpleArw.PhaseOut1;
                            X.PhaseOut2 = oSimpleArw.PhaseOut2;
                            X.Port = oSimpleArw.Port;
                            NetsTransPortsListCopy.Add(X);
                        }

                        for (int i = 0; i < NetsTransPortsListCopy.Count; i++)
                        {
                            bNetsTransformer3W.NetsTransformerPorts3W.Add(NetsTransPortsListCopy[i].CloneEx());
                        }

                        // The source list's count equals the copy's count here, because any
                        // invalid port returns before this line.
                        NumeroModificaciones += lTransformer3WPorts.Count / lCells.Count();
                       
                    }
                    else if (cell.IDType == (int)CellType.LongImp)
                    {
                        List<NetsLongImpPorts> NetsLongImpPortsListCopy = new List<NetsLongImpPorts>();

                        // Same order as the Source branch: existence check, then
                        // AsignarNetsLongImp, then attach if missing.
                        bool bExisting = AsignarElementosActivosDesactivosDelNudo(cell, CellType.LongImp);

                        AsignarNetsLongImp();

                        if (!bExisting)
                            cell.NetsLongImp.Add(bNetsLongImp);

                        foreach (NetsLongImpPorts oSimpleArw in lLongImpPorts)
                        {
                            // Long-impedance ports need both phases and copy Vth, Z_Re, L and C.
                            if (oSimpleArw.PhaseIn == null || oSimpleArw.PhaseIn == "" || oSimpleArw.PhaseOut == null || oSimpleArw.PhaseOut == "")
                            {
                                VisualMessage.Show(oNets.Language.Translate(CommonStrings.PhasePending));
                                return;
                            }

                            NetsLongImpPorts X = new NetsLongImpPorts();
                            X.ID = oSimpleArw.ID;
                            X.IDLongImp = oSimpleArw.IDLongImp;
                            X.PhaseIn = oSimpleArw.PhaseIn;
                            X.PhaseOut = oSimpleArw.PhaseOut;
                            X.Port = oSimpleArw.Port;
                            X.Vth = oSimpleArw.Vth;
                            X.Z_Re = oSimpleArw.Z_Re;
                            X.L = oSimpleArw.L;
                            X.C = oSimpleArw.C;
                            NetsLongImpPortsListCopy.Add(X);
                        }
                        for (int i = 0; i < NetsLongImpPortsListCopy.Count; i++)
                        {
                            bNetsLongImp.NetsLongImpPorts.Add(NetsLongImpPortsListCopy[i].CloneEx());
                        }
                        NumeroModificaciones += NetsLongImpPortsListCopy.Count / lCells.Count();
                    }
                }
                // Runs once after every cell has been rebuilt, following the per-cell calls made
                // in the first pass.
                CambiosEstadoCeldaActiva();
                // A new GraphWindow is built here only to read its Key, which FindOpenForm uses to
                // find the open window to close. If no such window is found, the Close call throws
                // and control goes to the catch block.
                AreaVisualization oVisual = VisualizationHelper.GetArea(oNets);
                ((Form)FormsHelper.FindOpenForm(oNets, new GraphWindow(oNets, oVisual, EnumerationGraph.Group2On).Key)).Close(); //Cerrar la ventana emergente
                
                // Reloads the main window's tag codes with the project's current warnings and
                // errors, so the saved changes show there.
                oNets.MainWindow.LoadTagCodes(EnumerationGraph.Group2On, oNets.DebugPrj.Warnings, oNets.DebugPrj.Errors, false, null, 0); //Actualizo la lista de etiquetas en la ventana principal
                // The form closes only when every cell has passed validation and no exception was
                // thrown.
                Close();
            }
            catch (Exception err)
            {
                // The cursor is reset because an exception can interrupt the save at any point;
                // the form stays open so the user can retry.
                this.Cursor = Cursors.Default;
                VisualMessage.Show(CommonStrings.DuringSavedTagMessage + err.Message);
            }
        }
    }
}
