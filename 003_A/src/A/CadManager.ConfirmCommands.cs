/*
 * Keeps the database records behind the drawing in step with drawing commands. Deleting a drawn
 * entity finds the conductors that share its IdCad. It then gathers the tracked connections that
 * start or end at one of those conductors and the conductor symbols attached to them, and removes
 * both groups from fjs. Editing a conductor symbol rebuilds its drawn XglSymbol from the matching
 * conductor. ResetSymbolValues zeroes or opens the electrical values that a symbol type sets at
 * one end of a conductor. Saved camera views are created, updated or deleted in fjs.CadViews by
 * name; each of these clears fkq first and stores any exception message there, and UpdateViews
 * then hands Views to the draw box.
 */
using A;
using DevExpress.Utils.Extensions;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XGSLabData.db;
using XglCadLibrary;
using XglCadLibrary.Classes;
using XglCadLibrary.Classes.Layers;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace A
{
    public partial class CadManager : KL
    {
        public List<Entity> SourceEntities { get; set; }

        public List<Entity> TargetEntities { get; set; }

        /// <summary>
        /// UpdateViews assigns this list to the draw box after its reload call, so what the box
        /// shows is this list as it stands at that moment.
        /// </summary>
        public List<XglCustomView> Views { get; set; }

        #region CMD
        #region CONFIRM CMDS
        //DELETE FROM LIST
        void DeleteEntityRelations(IXglEntity entity)
        {
            if (entity == null)
                return;

            //exclude those that do not require synch (for now)
            if (entity is XglConnection || entity is XglSymbol)
                return;

            // The entity's IdCad links it to Conductors rows, and every conductor in fkx with the
            // same IdCad is collected, so one entity may match several conductors.
            long value = EntityHelper.GetValue<IXglEntity>(entity, "IdCad");

            //find from conductors list
            List<Conductors> conductors = (from conductor in fkx where conductor.IdCad == value select conductor).ToList();

            List<Connections> connections = new List<Connections>();

            List<ConductorSymbols> symbols = new List<ConductorSymbols>();

            //now find respective connections and symbols
            foreach (Conductors conductor in conductors)
            {
                // Only connections already tracked in the context's Local view are scanned, so
                // rows never loaded into fjs are not found here.
                var dbConnections = fjs.Connections.Local;

                foreach (var connection in dbConnections)
                {
                    // A connection counts when either end refers to the conductor, so a connection
                    // joining two matched conductors is added twice; the Distinct in
                    // DeleteConnections drops the repeat.
                    if (connection.from_id == conductor.ID || connection.to_id == conductor.ID)
                    {
                        connections.Add(connection);
                    }
                }

                // Symbols are matched on IdCond against the conductor's ID, not on IdCad.
                symbols.AddRange(fkz.Where(c => c.IdCond == conductor.ID).ToList());
            }

            // Both deletions pass isDeleted as true, so each record is handed straight to Remove
            // and is not looked up again by ID.
            if (connections.Any())
            {
                //also delete the connections from DB
                DeleteConnections(connections, true);
            }

            if (symbols.Any())
            {
                DeleteConductorSymbols(symbols, true);
            }
        }

        //DELETE
        void DeleteConnections(List<Connections> connections, bool isDeleted = true)
        {
            if (connections == null)
                return;

            // A null or empty list returns before XN and VQN.NN(O), so nothing reaches the
            // context.
            if (!connections.Any())
                return;

            XN(CadDataKind.JN);

            connections.Distinct().ForEach(i =>
            {
                // With isDeleted false, the passed record may not be the instance the context
                // tracks, so tracked Local entries with the same ID are removed instead. The loop
                // runs backwards because Remove also takes the entity out of Local, which would
                // shift the later indices of a forward loop.
                if (!isDeleted)
                {
                    //remove only if it is not deleted
                    var dbEntities = fjs.Connections.Local;

                    for (int j = dbEntities.Count - 1; j >= 0; j--)
                    {
                        var dbEntity = dbEntities[j];

                        if (dbEntity.ID == i.ID)
                        {
                            //delete it
                            fjs.Connections.Remove(dbEntity);
                        }
                    }
                }
                else
                {
                    fjs.Connections.Remove(i);
                }
            });

            // VQN.NN(O) runs once after all removals, not once per record.
            VQN.NN(O);
        }

        void DeleteConductorSymbols(List<ConductorSymbols> symbols, bool isDeleted = true)
        {
            if (symbols == null)
                return;

            if (!symbols.Any())
                return;

            // Works like DeleteConnections: Distinct stops a symbol listed twice from being
            // removed twice, and isDeleted chooses between direct removal and removal by ID from
            // Local.
            symbols.Distinct().ForEach(i =>
            {
                if (!isDeleted)
                {
                    //remove only if it is not deleted
                    var dbEntities = fjs.ConductorSymbols.Local;

                    for (int j = dbEntities.Count - 1; j >= 0; j--)
                    {
                        var dbEntity = dbEntities[j];

                        if (dbEntity.ID == i.ID)
                        {
                            //delete it
                            fjs.ConductorSymbols.Remove(dbEntity);
                        }
                    }
                }
                else
                {
                    fjs.ConductorSymbols.Remove(i);
                }
            });

            VQN.NN(O);
        }

        //EDIT
        void EditConductorSymbol(ConductorSymbols symbol, bool commit = true)
        {
            if (symbol == null)
                return;

            //find symbol from cad, since it has all symbol data saved related to conductor to cad is IDCAD
            XglSymbol cadSymbol = fkl
                .FirstOrDefault(c => (c as XglSymbol)?.SourceID == symbol.IdCad) as XglSymbol;
            // The drawn symbol and the conductor are both found by the symbol's IdCad, the drawn
            // one through its SourceID. If either is missing, the edit is dropped without any
            // error.
            Conductors conductor = fkx.FirstOrDefault(c => c.IdCad == symbol.IdCad);

            if (cadSymbol == null || conductor == null)
                return;

            // start is the negation of YSN.O(symbol). The label test below uses the same call:
            // when YSN.O(symbol) is false the label is SiteE, otherwise it stays SiteS.
            bool start = !YSN.O(symbol);

            //create conductor updated symbol
            XglSymbol newSymbol = new XglSymbol(cadSymbol.SymbolType, YSN.UN(YSN.O(conductor, start), !fjt), cadSymbol.Scaling, 0)
            {
                // The new symbol keeps the old type, scaling, source, layer and link IDs, so what
                // differs is the value YSN.UN builds from the conductor end and the label.
                SourceID = cadSymbol.SourceID,
                LayerName = cadSymbol.LayerName,
                LinkedIdCad = cadSymbol.LinkedIdCad,
                LinkedIdCond = cadSymbol.LinkedIdCond
            };
            string label = conductor.SiteS;

            if (!YSN.O(symbol))
                label = conductor.SiteE;

            // The label colour is derived from the CAD back colour setting through ColorText.NN.
            newSymbol.SetLabel(label, ColorText.NN(XGSLab.Properties.Settings.Default.BackColorCAD));

            CadEntities cadEntity = JN(newSymbol, commit, false);

            EN(cadEntity, true);
        }

        void ResetSymbolValues(SymbolType symbolType, ConductorSymbols symbol, Conductors conductor)
        {
            // Here start is YSN.O(symbol) as it is, not negated as in EditConductorSymbol.
            Boolean start = YSN.O(symbol);

            // Each case touches only the fields of one end. For example, a LongitudinalImpedance
            // symbol at the start sets el_Zes_Re and el_Zes_Im to 0 and leaves el_Zee as it was.
            // Any symbol type not listed leaves the conductor unchanged.
            switch (symbolType)
            {
                case SymbolType.Js:
                    if (start)
                    {
                        conductor.el_Jes_Re = 0;
                        conductor.el_Jes_Im = 0;
                    }
                    else
                    {
                        conductor.el_Jee_Re = 0;
                        conductor.el_Jee_Im = 0;
                    }
                    break;

                case SymbolType.Je:
                    XN(O, conductor, start);
                    break;

                case SymbolType.LongitudinalImpedance:
                    if (start)
                    {
                        conductor.el_Zes_Re = 0;
                        conductor.el_Zes_Im = 0;
                    }
                    else
                    {
                        conductor.el_Zee_Re = 0;
                        conductor.el_Zee_Im = 0;
                    }
                    break;

                case SymbolType.TransverseImpedance:
                    if (start)
                    {
                        // The transverse impedance is reset to infinity, not zero, as TransverseSPD and
                        // DOT also do, so a reset leaves an open circuit and not a short to earth.
                        conductor.el_Zets_Re = double.PositiveInfinity;
                        conductor.el_Zets_Im = double.PositiveInfinity;
                    }
                    else
                    {
                        conductor.el_Zete_Re = double.PositiveInfinity;
                        conductor.el_Zete_Im = double.PositiveInfinity;
                    }
                    break;

                case SymbolType.ExternalEMF:
                    if (start)
                    {
                        conductor.el_Ees_Re = 0;
                        conductor.el_Ees_Im = 0;
                    }
                    else
                    {
                        conductor.el_Eee_Re = 0;
                        conductor.el_Eee_Im = 0;
                    }
                    break;

                // LongitudinalSPD clears the voltage and also the series impedance of the same end, so after a
                // reset there is no leftover series impedance.
                case SymbolType.LongitudinalSPD:
                    if (start)
                    {
                        conductor.el_VthLs = 0;
                        conductor.el_Zes_Re = 0;
                        conductor.el_Zes_Im = 0;
                    }
                    else
                    {
                        conductor.el_VthLe = 0;
                        conductor.el_Zee_Re = 0;
                        conductor.el_Zee_Im = 0;
                    }
                    break;

                case SymbolType.TransverseSPD:
                    if (start)
                    {
                        conductor.el_VthTs = 0;
                        conductor.el_Zets_Re = double.PositiveInfinity;
                        conductor.el_Zets_Im = double.PositiveInfinity;
                    }
                    else
                    {
                        conductor.el_VthTe = 0;
                        conductor.el_Zete_Re = double.PositiveInfinity;
                        conductor.el_Zete_Im = double.PositiveInfinity;
                    }
                    break;

                // DOT clears the Z0 flag of that end and opens its transverse impedance.
                case SymbolType.DOT:
                    if (start)
                    {
                        conductor.el_Z0s = false;
                        conductor.el_Zets_Re = double.PositiveInfinity;
                        conductor.el_Zets_Im = double.PositiveInfinity;
                    }
                    else
                    {
                        conductor.el_Z0e = false;
                        conductor.el_Zete_Re = double.PositiveInfinity;
                        conductor.el_Zete_Im = double.PositiveInfinity;
                    }
                    break;
            }
        }

        public void UpdateViews(XglCustomView view, XglDrawBox drawBox, ObjectOperations operation)
        {
            // A null draw box returns before the switch, so the view is neither stored, changed
            // nor removed.
            if (drawBox == null)
                return;

            bool wasLoaded = this.XN((IApplication)null);

            // The boolean each view operation returns is not used; a failure shows only as a
            // message in fkq. Any operation other than these three changes nothing but still
            // reaches the reload.
            switch (operation)
            {
                case ObjectOperations.Create:
                    bool created = CreateView(view);
                    break;

                case ObjectOperations.Delete:
                    bool deleted = DeleteView(view);
                    break;

                case ObjectOperations.Update:
                    bool updated = UpdateView(view);
                    break;
            }

            //in any case reload:
            bool reloaded = XN(CadDataKind.FN);

            // Views is assigned after the reload call and before PopulateViews, so the box is
            // filled from the list as it stands after the reload.
            drawBox.Views = Views;

            drawBox.PopulateViews();
        }

        private bool CreateView(XglCustomView view)
        {
            //clear error
            fkq.Clear();

            // result stays true unless the try block throws.
            bool result = true;

            try
            {
                // The focus point is split into X, Y and Zpos, and the angles and zoom are copied.
                // Name is the key that UpdateView and DeleteView later match on.
                CadViews cadView = new CadViews()
                {
                    Name = view.Name,
                    X = view.FocusPoint.X,
                    Y = view.FocusPoint.Y,
                    Zpos = view.FocusPoint.Z,
                    Pitch = view.Pitch,
                    Yaw = view.Yaw,
                    Roll = view.Roll,
                    Zoom = view.Zoom
                };

                // Add stages the new row in the context, and VQN.NN(O) follows it.
                CadViews added = fjs.CadViews.Add(cadView);

                VQN.NN(O);
            }
            catch (Exception error)
            {
                // Only the message is kept, and the list was cleared on entry, so afterwards it
                // holds just this failure.
                fkq.Add(error.Message);

                result = false;
            }

            return result;
        }

        private bool UpdateView(XglCustomView view)
        {
            //clear error
            fkq.Clear();

            bool result = true;

            // The lookup queries fjs.CadViews through LINQ rather than Local, and Name is not
            // copied because it is the match key.
            try
            {
                //find
                CadViews cadView = fjs.CadViews
                    .FirstOrDefault(c => c.Name == view.Name);

                // A missing name is not an error: nothing changes, VQN.NN(O) is skipped, and the
                // method returns true.
                if (cadView != null)
                {
                    //update
                    cadView.X = view.FocusPoint.X;
                    cadView.Y = view.FocusPoint.Y;
                    cadView.Zpos = view.FocusPoint.Z;
                    cadView.Pitch = view.Pitch;
                    cadView.Yaw = view.Yaw;
                    cadView.Roll = view.Roll;
                    cadView.Zoom = view.Zoom;

                    VQN.NN(O);
                }
            }
            catch (Exception error)
            {
                fkq.Add(error.Message);

                result = false;
            }

            return result;
        }

        private bool DeleteView(XglCustomView view)
        {
            //clear error
            fkq.Clear();

            // Load brings every CadViews row into Local, so the Local search below also covers
            // rows not yet tracked. Load sits outside the try, so its exceptions are not turned
            // into fkq messages.
            bool result = true;

            //Make sure we have all loaded
            fjs.CadViews.Load();

            try
            {
                CadViews cadView = fjs.CadViews.Local
                   .FirstOrDefault(c => c.Name == view.Name);

                if (cadView != null)
                {
                    // The view is removed from the Local collection rather than the set; in Entity
                    // Framework this marks the tracked row as deleted.
                    bool removed = fjs.CadViews.Local.Remove(cadView);

                    VQN.NN(O);
                }

            }
            catch (Exception error)
            {
                fkq.Add(error.Message);

                result = false;
            }

            return result;
        }

        #endregion
        #region SIMPLE CMD
        private void ExecuteSql(string sql)
        {
            // ExecuteSqlCommand runs the text exactly as given and returns the count of affected
            // rows, which is kept only in a local variable.
            var result = fjs.Database.ExecuteSqlCommand(sql);
        }
        #endregion
        #endregion

        /// <summary>Adds the record of a rebuilt drawn symbol (EditConductorSymbol); commit saves it.</summary>
        private CadEntities JN(XglSymbol symbol, bool commit, bool raiseEvent)
        {
            // How a drawn symbol becomes its CadEntities record is in no file (as CadManager.XN(Entity, bool, bool)).
            throw new NotSupportedException("CadManager.JN(XglSymbol, bool, bool): the rule that stores a drawn symbol is in no file.");
        }

        /// <summary>Resets a conductor's Je value at the given end (ResetSymbolValues).</summary>
        private void XN(IApplication app, Conductors conductor, bool start)
        {
            // How the Je value is reset is in no file.
            throw new NotSupportedException("CadManager.XN(IApplication, Conductors, bool): the Je reset is in no file.");
        }
    }
}
