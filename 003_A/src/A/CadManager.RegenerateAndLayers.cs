using DevExpress.Utils.Extensions;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Serialization;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using XglCadLibrary;
using XglCadLibrary.Entities;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa;
using XglCadLibrary.Classes.Layers;

namespace A
{
    public partial class CadManager : KL
    {
        public bool JN(List<int> O, bool AN = true, bool NN = true, bool XN = false)
        {
            try
            {
                // An empty list counts as success with nothing regenerated.
                if (O.Count == 0)
                    return true;

                // Duplicates are removed first so the count comparison below is not inflated; with
                // 4 conductors in fkx, a list of 2,3,3,4,1 collapses to 4 IDs and triggers full
                // generation.
                O = O.Distinct().ToList();

                // When every conductor is requested, the whole drawing is rebuilt through the IApplication
                // path and the open layout design window is closed, instead of regenerating
                // conductor by conductor.
                var _IsFullGeneration = O.Count == fkx.Count;
                var _ShowProgress = O.Count > 5;

                bool _res;

                if (_IsFullGeneration)
                {
                    YB.UN(this.O);

                    _res = this.XN((IApplication)null);

                    var _frmLayoutDesign = this.O.MainWindow.DocumentsHelper.O<EJN>("")?.FirstOrDefault();

                    if (_frmLayoutDesign != null)
                    {
                        _frmLayoutDesign.Close();
                    }
                }
                else
                {
                    if (_ShowProgress)
                    {
                        this.NN = false;

                        base.XN(4, 0, "");

                        // The progress steps below are advanced once after each stage, four in
                        // total, matching the 4 passed when the progress display is opened.
                        Thread.Sleep(800);

                        base.FN(1);
                    }

                    _res = FN(O, AN, NN, XN);

                    // Each stage runs only if the previous one succeeded; the first failing stage
                    // returns at once.
                    if (!_res) return _res;

                    if (_ShowProgress)
                        base.FN(1);

                    _res &= this.XN(O, AN, NN, XN);

                    if (!_res) return _res;

                    if (_ShowProgress)
                        base.FN(1);

                    _res &= kyz(AN);

                    if (_ShowProgress)
                        base.FN(1);
                }

                return _res;
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                return false;
            }
            finally
            {
                this.NN = true;
            }
        }

        public void CN()
        {
            // Background layers are loaded on demand when none are cached yet.
            if (fkn.Count == 0)
            {
                var _resload = XN(CadDataKind.O);
            }

            // Only entities whose layer name matches a background layer are exported to the design
            // file.
            var _CadEnts = fkw.Join(fkn, o => o.LayerName, n => n.Name, (o, n) => o).ToList();

            bool _origenabled = fjt;
            foreach (var _entxgsl in _CadEnts)
            {
                fjt = true;
                var _ent = kyi(_entxgsl);
                fke.Add(_ent);
            }
            fjt = _origenabled;

            var _ext = new ExtFileSerializer();

            var _design = new TalsaFen.ModelGl.ModelDesign(true, true, null);

            _design.Layers.AddRange(fkn);
            _design.Entities.AddRange(fke);

            _design.SaveFile(O.Project.RN, null, contentType.GeometryAndTessellation, _ext);

            var res = XN(out string _nmsg, NSN.AN);
        }

        public void XN(List<Entity> O, bool AN = true)
        {
            if (O == null)
                return;

            // Only Xgl entities carry a SourceID that can be matched to a CAD record; other
            // entities are ignored.
            var _EntXglEntities = O.Where(o => o is IXglEntity).OfType<IXglEntity>().ToList();

            var _CadEntities = new List<CadEntities>();

            foreach (var entxglb in _EntXglEntities)
            {
                if (entxglb == null)
                    continue;

                // SingleOrDefault throws if two CAD records share the same IdCad, so IdCad is
                // expected to be unique in fkw.
                var _ent = fkw.SingleOrDefault(o => o.IdCad == entxglb.SourceID);
                if (_ent != null)
                {
                    _CadEntities.Add(_ent);
                }
            }

            var _cond = new List<Conductors>();

            foreach (var entCad in _CadEntities)
            {
                // Conductors reference their entities as pipe-delimited IDs, e.g. "|12|"; the
                // pipes keep ID 1 from matching 12 or 21.
                _cond = fkx.Where(o => o.IDs.Contains($"|{entCad.IdCad}|")).ToList();
                if (_cond.Any())
                {
                    entCad.Enabled = AN;
                    EN(entCad, true);
                }

                foreach (var cong in _cond)
                {
                    cong.Enabled = entCad.Enabled;

                    kys(cong).ForEach(o => o.Enabled = entCad.Enabled);

                    var (_tx, _em) = XN(cong, _cond);

                    // Related entities returned for the conductor are always disabled, whatever AN
                    // is.
                    _tx.ForEach(o => o.Enabled = false);
                    _em.ForEach(o => o.Enabled = false);

                    _tx.AddRange(_em);

                    foreach (var _ctx in _tx)
                    {
                        // FirstOrDefault is dereferenced directly, so every conductor entity
                        // returned here must already have a matching entry in fky by ID, or this
                        // throws and aborts the whole pass.
                        fky.FirstOrDefault(o => o.ID == _ctx.Id).Enabled = _ctx.Enabled;

                        EN(_ctx, true);
                    }
                }
            }

            // Changes are saved once after the conductor pass so the connection and sphere pass
            // reads the updated state.
            VQN.NN(this.O);

            var _esbase = O.OfType<XglConnection>().Cast<IXglEntity>().ToList();
            _esbase.AddRange(O.OfType<XglSphere>().Cast<IXglEntity>().ToList());

            foreach (var _esb in _esbase)
            {
                var _cads = fkw.FirstOrDefault(o => o.IdCad == _esb.SourceID);
                if (_cads != null)
                {
                    // A connection or sphere is enabled only if AN is true and XN reports it can
                    // be enabled.
                    _cads.Enabled = AN && XN(_cads);
                    var _cne = fky.SingleOrDefault(o => o.ID == _cads.IdCad);
                    if (_cne != null)
                    {
                        _cne.Enabled = _cads.Enabled;
                    }

                    EN(_cads, true);
                }
            }

            VQN.NN(this.O);
        }

        public void XN(XglCadVariables O, bool AN = false, bool NN = false)
        {
            if (O == null)
                return;

            O.Blocks.AddRange(fkf);

            List<Entity> _ents = new List<Entity>();
            _ents.AddRange(fkj);
            _ents.AddRange(fkg);
            _ents.AddRange(fke);
            _ents.AddRange(fkh);

            O.Entities.AddRange(_ents);

            List<Layer> _lays = new List<Layer>();
            _lays.AddRange(fkn);

            O.Layers.AddRange(_lays);

            O.CustomTextStyles = new TextStyleKeyedCollection(fks);
            O.CustomLineTypes = new LineTypeKeyedCollection(fkt);

            O.Entities.AddRange(fkk);
            O.Entities.AddRange(CollapsedSpheres);

            if (NN)
            {
                // With NN, every entity gets BlankId -1, including those already added before this
                // call.
                O.Entities.ForEach(o => o.BlankId = -1);
            }

            XN(AN);

            // Soil zones take precedence; soil layers are added only when zones are not active,
            // and each only when its target layer exists, which is then locked.
            if (fko.IsActive)
            {
                var _lay = O.Layers.FirstOrDefault(o => o.Name == "WALLS");
                if (_lay != null)
                {
                    _lay.Locked = true;
                    O.Entities.AddRange(fko.SoilZones);
                }
            }
            else if (fkp.IsActive)
            {
                var _lay = O.Layers.FirstOrDefault(o => o.Name == "SOIL_LAYERS");
                if (_lay != null)
                {
                    _lay.Locked = true;
                    O.Entities.AddRange(fkp.SoilLayers);
                }
            }
        }

        public void FN(XglCadVariables O)
        {
            XN(O, false, false, true);
        }

        public void XN(XglCadVariables O, bool AN = false, bool NN = false, bool XN = false)
        {
            if (O == null)
                return;

            // The incremental variant keeps the existing content and adds only entities whose CAD
            // record is enabled.
            if (!XN)
            {
                O.Clear();
            }

            this.XN(O, NN, false);

            O.Layers.AddRange(fkm);

            var _ents = fki;
            if (XN)
            {
                _ents = new List<Entity>();

                foreach (var _ent in fki)
                {
                    var _xglent = _ent as IXglEntity;
                    if (_xglent != null)
                    {
                        var _entcad = fkw.FirstOrDefault(o => o.IdCad == _xglent.SourceID);
                        if (_entcad != null && _entcad.Enabled)
                        {
                            _ents.Add(_ent);
                        }
                    }
                }
            }

            // Entities are added grouped by layer name in descending order.
            var _ordents = _ents.OrderByDescending(o => o.LayerName).ToList();

            O.Entities.AddRange(_ordents);

            // Wire threading always skips dimensions, whatever AN was passed.
            AN |= this.O.Module == XGSLabModule.WireThreading;
            if (!AN)
            {
                var _dimss = fkl;
                if (XN)
                {
                    _dimss = new List<Entity>();

                    foreach (var _ent in fkl)
                    {
                        var _xglent = _ent as IXglEntity;
                        if (_xglent != null)
                        {
                            var _entcad = fkw.FirstOrDefault(o => o.IdCad == _xglent.SourceID);
                            if (_entcad != null && _entcad.Enabled)
                            {
                                _dimss.Add(_ent);
                            }
                        }
                    }
                }

                O.Entities.AddRange(_dimss);
            }
        }

        public void UN()
        {
            XN();

            XN(ref fke, CadDataKind.XN);
        }

        public void RN()
        {
            fkf.Clear();
            fkg.Clear();
            fke.Clear();
            fks.Clear();
            fkt.Clear();
        }

        public bool XN(string O, string AN, out string NN)
        {
            string _mess = "";
            // _upstep counts the stages completed so the error message reports where the rename
            // failed; the first stage is 1.
            var _upstep = 1;
            NN = _mess;

            try
            {
                fkw.Where(o => XN(o.LayerName, O)).ForEach(o =>
                {
                    o.LayerName = SN(o.LayerName, O, AN);
                });

                // Database records are saved before the drawing lists are updated; if a later
                // stage fails, the database already holds the new name.
                VQN.NN(this.O);
                _upstep++;

                fki.Where(o => XN(o.LayerName, O)).ForEach(o =>
                {
                    o.LayerName = SN(o.LayerName, O, AN);
                });

                _upstep++;

                fkj.Where(o => XN(o.LayerName, O)).ForEach(o =>
                {
                    o.LayerName = SN(o.LayerName, O, AN);
                });

                _upstep++;

                fke.Where(o => XN(o.LayerName, O)).ForEach(o =>
                {
                    o.LayerName = SN(o.LayerName, O, AN);
                });

                _upstep++;

                fkg.Where(o => XN(o.LayerName, O)).ForEach(o =>
                {
                    o.LayerName = SN(o.LayerName, O, AN);
                });

                _upstep++;
                return true;
            }
            catch (Exception ex)
            {
                NN = VL.O("Error while renaming the layer. Step [" + _upstep + "]. Call the technical support.", ex);

                return false;
            }
        }

        public bool XN(List<string> O)
        {
            try
            {
                foreach (var _name in O)
                {
                    // Each name is removed from the database set and from both local lists; names
                    // that match nothing are ignored.
                    fla.Remove(o => o.Name == _name);

                    fkm.Remove(o => o.Name == _name);

                    fkn.Remove(o => o.Name == _name);
                }

                VQN.NN(this.O);

                // After saving, the database layers are reloaded and fla is replaced with the
                // context's local view.
                this.O.Project.ctx.CadLayers.Load();

                fla = this.O.Project.ctx.CadLayers.Local;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void XN(LayerEx O, bool AN = true)
        {
            if (O == null)
                return;

            try
            {
                // A layer with an existing name is skipped silently, so names stay unique in fla.
                if (fla.Any(o => o.Name == O.Name))
                    return;

                var _nlay = UFX.O(fjs, O.Name, ColorText.O(O.Color), O.Visible, O.Background, false, false, AN, O.FragmLevel);

                fla.Add(_nlay);

                // When AN is false the new layer is not saved here, and its ID may not yet be the
                // final database value when it is copied into O.
                if (AN)
                {
                    var _res = fjs.SaveChanges();
                }

                IRX.O(this.O.Properties.Gui.Fragmentation.Levels, _nlay.ID, O.FragmLevel);

                O.ID = _nlay.ID;

                // Background layers go to fkn and the others to fkm; later updates and deletes
                // look the layer up by this split.
                if (_nlay.Background)
                {
                    fkn.Add(O);
                }
                else
                {
                    fkm.Add(O);
                }
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                return;
            }
        }

        public void FN(LayerEx O, bool AN = true)
        {
            if (O == null)
                return;

            try
            {
                var _lay = fla.FirstOrDefault(o => o.ID == O.ID);

                if (_lay == null)
                    return;

                var _laydb = fjs.CadLayersOptions.FirstOrDefault(o => o.IDLayer == _lay.ID);
                if (_laydb != null)
                {
                    _laydb.FragmLev = (int)O.FragmLevel;
                }
                else
                {
                    _laydb = new CadLayersOptions { IDLayer = _lay.ID, FragmLev = (int)O.FragmLevel };

                    fjs.CadLayersOptions.Add(_laydb);
                }

                // Entities are moved to the new name before _lay.Name is overwritten, because the
                // rename helper matches on the old name; the helper's result is not checked, so a
                // failed rename still lets the record be renamed.
                if (_lay.Name != O.Name)
                {
                    var _res = XN(_lay.Name, O.Name, out string _msg);
                }

                _lay.Name = O.Name;
                _lay.Color = ColorText.O(O.Color);

                _lay.Background = O.Background;
                _lay.Visible = O.Visible;
                _lay.Locked = O.Locked;

                if (AN)
                {
                    var _res = fjs.SaveChanges();
                }

                LayerEx _laylocal;

                if (_lay.Background)
                {
                    _laylocal = fkn.FirstOrDefault(o => o.ID == O.ID);
                }
                else
                {
                    _laylocal = fkm.FirstOrDefault(o => o.ID == O.ID);
                }

                // The local list is picked by the new Background value, so a layer whose
                // Background flag changes in this call must already sit in that list, or _laylocal
                // is null and the update ends in the catch after the database save.
                _laylocal.Name = O.Name;
                _laylocal.Color = O.Color;
                _laylocal.Background = O.Background;
                _laylocal.Visible = O.Visible;
                _laylocal.Locked = O.Locked;
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                return;
            }
        }

        public void JN(LayerEx O, bool AN = true)
        {
            if (O == null)
                return;

            try
            {
                var _lay = fla.FirstOrDefault(o => o.ID == O.ID);

                if (_lay == null)
                    return;

                var _laydb = fjs.CadLayersOptions.FirstOrDefault(o => o.IDLayer == _lay.ID);
                if (_laydb != null)
                {
                    var _resouts = fjs.CadLayersOptions.Remove(_laydb);
                }

                // Without AN, removals stay pending in the context until another save.
                var _resds = fla.Remove(_lay);

                if (AN)
                {
                    var _res = fjs.SaveChanges();
                }

                LayerEx _laylocal;

                if (_lay.Background)
                {
                    _laylocal = fkn.FirstOrDefault(o => o.ID == O.ID);
                    fkn.Remove(_laylocal);
                }
                else
                {
                    _laylocal = fkm.FirstOrDefault(o => o.ID == O.ID);
                    var _res1 = fkm.Remove(_laylocal);
                }
            }
            catch (Exception ex)
            {
                fkq.Add(ex.Message);
                return;
            }
        }

        /// <summary>
        /// The first stage of JN's regeneration of the given records (JY, IY and the conductors view
        /// call it on its own). It is not an alias of JN: JN's first stage calls FN, so such an
        /// alias would recurse without end.
        /// </summary>
        public bool FN(List<int> O, bool AN = true, bool NN = true, bool XN = false)
        {
            // What the first regeneration stage rebuilds for the given ids is in no file.
            throw new NotSupportedException("CadManager.FN(List<int>, ...): the records' regeneration stage is in no file.");
        }

        // kzn: members the CAD windows (EJN, QJN, EPN) call.

        /// <summary>The draw box's custom-view change handler: UpdateViews (CadManager.ConfirmCommands.cs) under the name the CAD windows call.</summary>
        public void XN(XglCustomView O, XglCadLibrary.Controls.XglDrawBox AN, ObjectOperations NN) => UpdateViews(O, AN, NN);

        /// <summary>ConvertEntities (CadManager.cs) under the name UN calls.</summary>
        private void XN(ref List<Entity> O, CadDataKind AN) => ConvertEntities(ref O, AN);

        /// <summary>Layer rename (XN(string, string, out string)): whether a layer name is the renamed layer.</summary>
        private bool XN(string O, string AN) => O == AN;

        /// <summary>Layer rename: the layer name after renaming AN to NN.</summary>
        private string SN(string O, string AN, string NN) => O == AN ? NN : O;

        /// <summary>The conductor-symbol record of a drawn symbol: the symbol's SourceID is its CadEntities
        /// IdCad (CreateSymbol), which ConductorSymbols.IdCad holds (as EditConductorSymbol matches them).</summary>
        public ConductorSymbols XN(XglSymbol O, int AN) => fkz.FirstOrDefault(s => s.IdCad == AN);

        /// <summary>Passes a changed CadEntities record on to its drawn entity (the turn on/off pass,
        /// CadManager.ConfirmCommands's rebuilt symbol).</summary>
        private void EN(CadEntities O, bool AN)
        {
            // How a changed record updates the drawing's entity lists is in no file.
            throw new NotSupportedException("CadManager.EN(CadEntities, bool): the record-to-drawing update is in no file.");
        }

        /// <summary>Whether a connection or sphere record may be turned on (the turn on/off pass).</summary>
        private bool XN(CadEntities O)
        {
            // The rule that lets a connection be enabled is in no file.
            throw new NotSupportedException("CadManager.XN(CadEntities): the rule that lets a connection be enabled is in no file.");
        }

        /// <summary>Stores an entity the draw box added (EJN's change handler, ObjectOperations.Add).</summary>
        public void XN(Entity O, bool AN, bool NN)
        {
            // How a drawn entity becomes its CadEntities/Conductors records is in no file.
            throw new NotSupportedException("CadManager.XN(Entity, bool, bool): the rule that stores a drawn entity is in no file.");
        }

        /// <summary>Stores an entity the draw box changed (EJN's change handler, ObjectOperations.Modify).</summary>
        public void FN(Entity O, bool AN, bool NN)
        {
            // How a changed entity updates its records is in no file.
            throw new NotSupportedException("CadManager.FN(Entity, bool, bool): the rule that updates a changed entity's records is in no file.");
        }

        /// <summary>Deletes the records of an entity the draw box removed (EJN's change handler, ObjectOperations.Delete).</summary>
        public void kyy(Entity O, bool AN)
        {
            // Which records go with a removed entity (its conductor, symbols, connections) is in no file.
            throw new NotSupportedException("CadManager.kyy(Entity, bool): the rule that deletes a removed entity's records is in no file.");
        }

        /// <summary>Applies the symbol update EditSymbol left pending and clears the flag; true when
        /// the program's message GDN.O(229375) is to be shown.</summary>
        public bool XN(ref bool O)
        {
            // What the pending symbol update changes is in no file.
            throw new NotSupportedException("CadManager.XN(ref bool): the pending symbol update is in no file.");
        }

        // Members the CAD manager's own parts call.

        /// <summary>JN's second regeneration stage: the drawn entities of the given records.</summary>
        private bool XN(List<int> O, bool AN, bool NN, bool XN)
        {
            // What the second regeneration stage redraws is in no file.
            throw new NotSupportedException("CadManager.XN(List<int>, ...): the drawing's regeneration stage is in no file.");
        }

        /// <summary>JN's last regeneration stage.</summary>
        private bool kyz(bool O)
        {
            // What the last regeneration stage does is in no file.
            throw new NotSupportedException("CadManager.kyz(bool): the last regeneration stage is in no file.");
        }

        /// <summary>Compiles the project's drawing (MainWindow.FileTab's compiled save with NSN.NN; CN after writing the
        /// background design with NSN.AN); the message says what failed.</summary>
        public bool XN(out string O, NSN AN)
        {
            // What compiling the drawing produces is in no file.
            throw new NotSupportedException("CadManager.XN(out string, NSN): the drawing's compilation is in no file.");
        }

        /// <summary>
        /// The manager's four lists of drawn entities from which the design window puts back the
        /// entities of the sources a removal affected (EJN; the removal record is CadContext: any entries,
        /// the removed ids first, the affected sources second, cleared after use).
        /// </summary>
        public List<Entity>[] SourceLists
        {
            // Which four lists are meant is in no file.
            get { throw new NotSupportedException("CadManager.SourceLists: which four lists hold a removed source's entities is in no file."); }
        }

        /// <summary>The entities now drawn (CurrentEntities; nothing reads it).</summary>
        private List<Entity> kyu()
        {
            // Which of the manager's lists make up the current entities is in no file.
            throw new NotSupportedException("CadManager.kyu(): the current entities' lists are in no file.");
        }

        /// <summary>The fragmentation levels of the layers: VRXExtensions.SetLevel, which takes the same
        /// levels, layer id and level (CadImporterXgs calls it for an imported layer).</summary>
        private static class IRX
        {
            public static void O(Dictionary<int, VRX> levels, int layerId, XGSLabGlobals.Enums.Level level) => levels.SetLevel(layerId, level);
        }
    }
}
