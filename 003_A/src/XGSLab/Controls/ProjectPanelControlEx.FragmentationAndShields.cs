/*
 * Keeps a project panel's fragmentation, shield and AC/LC settings in step with the application
 * state. SetFragmentationLevel is the core of the fragmentation part: it counts the desired mesh
 * elements either from one global level or layer by layer, and the layer popup and the
 * global/per-layer combo both feed it. Property-change handlers on ShieldRegion and ShieldParams
 * rebuild shield combos and field visibility for the current module, refresh the Data page and
 * mark the project modified. The five shield EditValueChanging handlers share one routine that
 * cancels edits while the application status is Refreshing. InitAcBinds wires binding sources and
 * handlers, and currPpvAc_PropertyChanged then adjusts AC geometry, saves and refreshes the page
 * matching the AC type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using XGSLabData.db;
using ShieldColCode = A.ColorCode; // ZRX.ColCode, the shield colour code, is a ColorCode
using System.Reflection;
using XGSLabGlobals.Enums;
using XGSLab.Utilities;
using A;
using devDept.Graphics;
using XglCadLibrary.Classes.Layers;
using System.IO.Ports;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        #region LO
#region Fragmentation
        /// <summary>
        /// Calc and set fragmentation level
        /// </summary>
        /// <param name="idLayers">IDs of the layers to test, or null to test all, including exportation</param>
        public void SetFragmentationLevel(List<int> idLayers = null)
        {
            #region Reference app
            // In the ReferenceApp module, every conductor is counted at Level.ByWire, whatever
            // idLayers or UseGlobalSet hold, and the method returns early.
            if (_app.Module == XGSLabModule.ReferenceApp)
            {
                _panelBindsFragm.DesiredElems = _app.GetConductors().GetMeshSeg(Level.ByWire);
                return;
            }
            #endregion
            #region RefGSLab

            #region Use Global settings
            if (_panelBindsFragm.UseGlobalSet)
            {
                // Level entry -1 serves as the global level, and the whole conductor list is
                // counted with it in a single GetMeshSeg call.
                Level fragLevel = _panelBindsFragm.Levels.GetLevel(-1).FragLevel;
                var lstLayerCond = _app.GetConductors();
                _panelBindsFragm.DesiredElems = lstLayerCond.GetMeshSeg(fragLevel);
                return;
            }
            #endregion
            #region Use specific fragmentation by layer
            else
            {                
                // A null list becomes an empty one, so the first loop is skipped and the second
                // loop counts every conductor layer at its own stored level.
                if (idLayers == null)
                    idLayers = new List<int>();

                int desiredElems = 0;
                var lstLayerCond = _app.GetConductors();
                // This is the distinct layer IDs present among the conductors; the first loop
                // removes each requested ID, so the second loop counts only the layers that were
                // not requested.
                var lstIDLayers0AndCableBars = lstLayerCond.Select(x => x.IDLayer).Distinct().ToList();

                // For example, with conductors in layers 1, 1, 2 and 3 and idLayers [2], this loop
                // counts layer 2 and leaves [1, 3]; the next loop then adds layers 1 and 3, so
                // each layer is counted once. An ID repeated in idLayers is added once per
                // occurrence.
                foreach (int idLayer in idLayers.ToList())
                {
                    Level fragLevel = _panelBindsFragm.Levels.GetLevel(idLayer).FragLevel;
                    var lstResult = lstLayerCond.Where(x => x.IDLayer == idLayer).ToList();
                    desiredElems += lstResult.GetMeshSeg(fragLevel);
                    // Removing the layer here is what keeps it from being counted a second time by
                    // the loop below.
                    int removidos = lstIDLayers0AndCableBars.RemoveAll(x => x == idLayer);
                }

                foreach (int idLayer in lstIDLayers0AndCableBars)
                {
                    Level fragLevel = _panelBindsFragm.Levels.GetLevel(idLayer).FragLevel;
                    var lstResult = lstLayerCond.Where(x => x.IDLayer == idLayer).ToList();
                    desiredElems += lstResult.GetMeshSeg(fragLevel);
                }
                // The total is written in one assignment after both loops, so DesiredElems is
                // never left holding a partial sum.
                _panelBindsFragm.DesiredElems = desiredElems;

            }
            #endregion
            #endregion
        }

        private void ppcontLayersFragm_CloseUp(object sender, CloseUpEventArgs e)
        {
            try
            {
                var layers = ctLayersOptions.LayersOptions;
                // Only layers whose Apply flag is set take part, each paired with the
                // fragmentation level chosen for it in the options control.
                var allRelevantLayers = layers.Where(x => x.Apply).Select(x => (x.ID, x.FragmLevel)).ToList();
                // Each applied layer's chosen level is stored with SetLevel before the recount,
                // which reads levels back through GetLevel.
                allRelevantLayers.ForEach(x => _panelBindsFragm.Levels.SetLevel(x.ID, x.FragmLevel));
                // Clearing UseGlobalSet sends SetFragmentationLevel down its per-layer branch
                // instead of the global one.
                _panelBindsFragm.UseGlobalSet = false;
                SetFragmentationLevel(allRelevantLayers.Select(x => x.ID).ToList());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Combo index 0 means global settings and index 1 means per-layer settings; the visibility
        /// lines below show the level combo for 0 and the layer list for 1.
        /// </summary>
        private void cmbUseGlobalFragm_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _app.MainWindow.BeginWait();
                _panelBindsFragm.UseGlobalSet = (cmbUseGlobalFragm.SelectedIndex == 0) ? true : false;
                eslblSuggEl.Visibility = (cmbUseGlobalFragm.SelectedIndex == 0) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lcicmbFragLevel.Visibility = (cmbUseGlobalFragm.SelectedIndex == 0) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                eslblLayersFragm.Visibility = (cmbUseGlobalFragm.SelectedIndex == 1) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciLayersFragm.Visibility = (cmbUseGlobalFragm.SelectedIndex == 1) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                // The new-elements box can be edited only in per-layer mode.
                txtElementsNew.SetEnabled(!_panelBindsFragm.UseGlobalSet);
                List<int> idLayers = null;
                if (!_panelBindsFragm.UseGlobalSet)
                {
                    // The layer options are reloaded from the application before the count, so the
                    // popup lists the current layers.
                    ctLayersOptions.InitData(_app);
                    // Every distinct conductor layer is passed, which makes the per-layer count
                    // cover all layers at their stored levels; in global mode idLayers stays null,
                    // and the global branch does not use it.
                    idLayers = _app.GetConductors().Select(x => x.IDLayer.Value).Distinct().ToList();
                }
                SetFragmentationLevel(idLayers);
            }
            catch (Exception)
            {
            }
            finally
            {
                // EndWait sits in finally, so the wait state begun above is ended even when the
                // body throws.
                _app.MainWindow.EndWait();
            }
        }
#endregion
#region Shields
        private void ShieldRegion_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a StepL change adjusts the steps. If either step is not positive, StepL is
            // reset to 0.5, and StepW is then copied from StepL. For example, StepL 0 gives 0.5
            // and 0.5, and StepL 2 with StepW 1 gives 2 and 2.
            if (e.PropertyName == "StepL")
            {
                if (ShieldRegion.StepL <= 0 || ShieldRegion.StepW <= 0)
                {
                    ShieldRegion.StepL = 0.5;
                }

                ShieldRegion.StepW = ShieldRegion.StepL;
            }
            // Any property change on the region marks the project modified, whether or not it was
            // StepL.
            _app.NotifyModified();
        }

        private void ShieldParams_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool aux;
            switch (e.PropertyName)
            {
                case "CalcMethod":
                    // Only the ReferenceApp module rebuilds the method combo and step visibility
                    // when the calculation method changes.
                    if (_app.Module == XGSLabModule.ReferenceApp)
                    {
                        PopulateShieldsMethod();
                    }
                    
                    // Method value 1 clears the shield colour code to EMPTY before the colour
                    // combo is rebuilt with that flag.
                    aux = ShieldParams.CalcMethod == 1;
                    if (aux)
                        _panelBindsShield.ColCode = ShieldColCode.EMPTY;

                    PopulateShieldColCodeCombo(cmbStyleShield, aux);
                    RefreshBinds(PanelPages.Data);
                    break;
                case "ShieldingPart":
                    // ShieldingPart changes rebuild the part combos in ReferenceApp, but only the
                    // reference combo in the Shields module.
                    if (_app.Module == XGSLabModule.ReferenceApp)
                    {
                        PopulateShieldingPartSelection();
                    }
                    else if (_app.Module == XGSLabModule.Shields)
                    {
                        PopulateShieldAReference();
                    }
                    RefreshBinds(PanelPages.Data);
                    break;
                // Is and StrikeDist changes need only a refresh of the Data page bindings.
                case "Is":
                case "StrikeDist":
                    RefreshBinds(PanelPages.Data);
                    break;
                default:
                    break;
            }
            _app.NotifyModified();
        }

        private void txtIs_EditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChangingShields(sender, e);
        }

        private void txtStrikeDist_EditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChangingShields(sender, e);
        }

        private void cmbShieldRef_EditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChangingShields(sender, e);
        }

        private void cmbMethod_EditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChangingShields(sender, e);
        }

        private void spinStepShield_EditValueChanging(object sender, ChangingEventArgs e)
        {
            EditValueChangingShields(sender, e);
        }

        private void EditValueChangingShields(object sender, ChangingEventArgs e)
        {
            // Edits are screened only while the LO tab holds focus; otherwise the change goes
            // through untouched.
            if (!tabLO.ContainsFocus) { return; }
            // While the status is Refreshing outside initialisation, both branches cancel the
            // edit; only the first also switches the status to Edit, and which branch runs depends
            // on the lookup of the msgConfirm_Recalc text.
            if (_app.Status.Value == XGSLabStatusEnum.Refreshing && !_initializing)
            {
                if (_app.Language["msgConfirm_Recalc"] != "")
                {
                    ((System.ComponentModel.CancelEventArgs)e).Cancel = true;
                    _app.Status.Value = XGSLabStatusEnum.Edit;
                }
                else
                {
                    ((System.ComponentModel.CancelEventArgs)e).Cancel = true;
                }
            }
        }         

        /// <summary>
        /// Populates combobox with ShieldsMethod field from refselection table
        /// </summary>
        private void PopulateShieldsMethod()
        {
            // Without a project context the method returns before touching any combo.
            if (_app?.Project?.ctx == null)
            {
                return;
            }
            RefSelection aux = _app.GetRefSelection();
            // Both method combos are cleared before the module check, so in a module other than
            // ReferenceApp or Shields both are left empty.
            cmbMethod.Properties.Items.Clear();
            cmbMethod_A.Properties.Items.Clear();

            if (_app.Module == XGSLabModule.ReferenceApp)
            {
                //calc. method
                if (ShieldParams.CalcMethod == (int)XGSLabGlobals.Enums.XGSLabShieldCalcMethod.TLsIsCalc)
                {
                    // The step fields are shown for TLsIsCalc and hidden for Is; any other method
                    // value leaves their visibility as it was.
                    eslblStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lciStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else if (ShieldParams.CalcMethod == (int)XGSLabGlobals.Enums.XGSLabShieldCalcMethod.Is)
                {
                    eslblStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lciStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }

                //check if analysis has shields active
                bool shieldActive = aux.Shield == (int)XGSLabAnalysisType.ShieldCalc;
                // The Is fields are shown only when the reference selection's Shield value equals
                // ShieldCalc.
                emptySpaceItem150.Visibility = shieldActive ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciCalcIs.Visibility = shieldActive ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                eslblIs.Visibility = shieldActive ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciIs.Visibility = shieldActive ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                //re-populate Combo Box
                cmbMethod.Properties.BeginUpdate();
                cmbMethod.Properties.Items.Clear();
                // Item 0 is always added; item 1 is added only when shield calculation is active,
                // so the combo then holds two entries instead of one.
                cmbMethod.Properties.Items.Add(_app.Language["Val_Shield_CalcMethod_0"]);
                if (shieldActive)
                    cmbMethod.Properties.Items.Add(_app.Language["Val_Shield_CalcMethod_1"]);
                cmbMethod.Properties.EndUpdate();
            }
            else if (_app.Module == XGSLabModule.Shields)
            {            
                // The Shields module always hides the step fields and offers only method 0.
                eslblStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                //check if analysis has shields active
                bool shieldActive = aux.Shield == (int)XGSLabAnalysisType.ShieldCalc;
                emptySpaceItem150.Visibility = shieldActive ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciCalcIs.Visibility = shieldActive ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                eslblIs.Visibility = shieldActive ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciIs.Visibility = shieldActive ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                //re-populate Combo Box
                cmbMethod_A.Properties.BeginUpdate();
                cmbMethod_A.Properties.Items.Clear();
                cmbMethod_A.Properties.Items.Add(_app.Language["Val_Shield_CalcMethod_0"]);
                cmbMethod_A.Properties.EndUpdate();

                // CalcMethod is forced to TLsIsCalc; if this raises PropertyChanged, the
                // CalcMethod case in ShieldParams_PropertyChanged does not call back here, because
                // it repopulates only in ReferenceApp.
                ShieldParams.CalcMethod = (int)XGSLabGlobals.Enums.XGSLabShieldCalcMethod.TLsIsCalc;
            }
        }

        /// <summary>
        /// Populates combobox with ShieldingPart field from refselection table
        /// </summary>
        public void PopulateShieldingPartSelection()
        {
            if (_app?.Project?.ctx == null)
            {
                return;
            }
            cmbShieldingPart.Properties.Items.Clear();
            cmbShieldARef.Properties.Items.Clear();

            // TLsIsCalc shows the strike-distance, reference and step fields and offers both
            // shielding parts; Is hides those fields and leaves cmbShieldingPart empty.
            if (ShieldParams.CalcMethod == (int)XGSLabGlobals.Enums.XGSLabShieldCalcMethod.TLsIsCalc)
            {
            eslblS.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciStrikeDist.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciShieldRef.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            eslblShieldRef.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            eslblStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            cmbShieldingPart.Properties.Items.Add(_app.Language["Val_Shield_ShieldingPart_0"]);
            cmbShieldingPart.Properties.Items.Add(_app.Language["Val_Shield_ShieldingPart_1"]);
            }
            else if (ShieldParams.CalcMethod == (int)XGSLabGlobals.Enums.XGSLabShieldCalcMethod.Is)
            {
                eslblS.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciStrikeDist.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciShieldRef.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                eslblShieldRef.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                eslblStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciStepShield.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            // The reference combo gets the same single entry whatever the calculation method.
            cmbShieldARef.Properties.Items.Add(_app.Language["Val_Shield_ShieldingPart_1"]);

            if (_app.Module == XGSLabModule.Shields)
            {
                // In the Shields module the shielding part is always forced to TopLayer.
                ShieldParams.ShieldingPart = (int)XGSLabShieldParts.TopLayer;
            }

            cmbShieldingPart.Refresh();
            _app.NotifyModified();

        }

        public void PopulateShieldAReference()
        {
            // Unlike the two Populate methods above, this one has no project-context guard; it
            // leaves the reference combo with one entry and sets ShieldingPart to TopLayer.
            cmbShieldARef.Properties.Items.Clear();
            cmbShieldARef.Properties.Items.Add(_app.Language["Val_Shield_ShieldingPart_1"]);
            ShieldParams.ShieldingPart = (int)XGSLabShieldParts.TopLayer;
        }
#endregion
        #region AC
        /// <summary>
        /// These properties read through the application on each access and yield null when any
        /// link in the chain is null.
        /// </summary>
        private A.PRX _panelBindsAcPot => _app?.Properties?.Gui?.AcPot;
        private A.ORX _panelBindsAcTV => _app?.Properties?.Gui?.AcTV;
        private A.GRX _panelBindsAcSV => _app?.Properties?.Gui?.AcSV;

        public PpvAc CurrPpvAc => _currPpvAc;
        public PpvLc PpvLc => _currPpvLc;
        #region LC Windows
        private void InitLcBinds()
        {
            try
            {
                bsPpvLc.DataSource = _currPpvLc;
                // ResetBindings(false) makes bound controls reread the values without treating the
                // schema as changed.
                bsPpvLc.ResetBindings(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region AC Windows
        /// <summary>
        /// Carrega as opções de controle das configurações da malha de aterramento (Aba AC)
        /// </summary>
        private void InitAcBinds()
        {
            try
            {
                bsPpvAc.DataSource = _currPpvAc;
                bsPpvAc.ResetBindings(false);
                // Removing the handler before adding it leaves exactly one subscription, however
                // many times InitAcBinds runs.
                _currPpvAc.PropertyChanged -= currPpvAc_PropertyChanged;
                _currPpvAc.PropertyChanged += currPpvAc_PropertyChanged;
                bsAcPot.DataSource = _panelBindsAcPot;
                bsAcPot.ResetBindings(false);
                _panelBindsAcPot.PropertyChanged -= PanelBindsPot_PropertyChanged;
                _panelBindsAcPot.PropertyChanged += PanelBindsPot_PropertyChanged;
                bsAcTV.DataSource = _panelBindsAcTV;
                bsAcTV.ResetBindings(false);
                _panelBindsAcTV.PropertyChanged -= PanelBindsTV_PropertyChanged;
                _panelBindsAcTV.PropertyChanged += PanelBindsTV_PropertyChanged;

                bsAcSV.DataSource = _panelBindsAcSV;
                bsAcSV.ResetBindings(false);
                _panelBindsAcSV.PropertyChanged -= PanelBindsSV_PropertyChanged;
                _panelBindsAcSV.PropertyChanged += PanelBindsSV_PropertyChanged;

                bsAcMF.DataSource = _panelBindsAcMF;
                bsAcMF.ResetBindings(false);
                _panelBindsAcMF.PropertyChanged -= PanelBindsAcMF_PropertyChanged;
                _panelBindsAcMF.PropertyChanged += PanelBindsAcMF_PropertyChanged;

                bsAcEF.DataSource = _panelBindsAcEF;
                bsAcEF.ResetBindings(false);
                _panelBindsAcEF.PropertyChanged -= PanelBindsAcEF_PropertyChanged;
                _panelBindsAcEF.PropertyChanged += PanelBindsAcEF_PropertyChanged;
            }
            catch (Exception)
            {
                throw;
            }
        }        
        /// <summary>
        /// Database's regular refresh win AC
        /// </summary>
        private void currPpvAc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Binding is suspended while the record reports IsUpdating, and the finally block
                // resumes it on every path.
                if (_currPpvAc?.IsUpdating == true)
                    bsPpvAc?.SuspendBinding();

                bool changed = false;
                PanelPages pageToUpdate = PanelPages.Null;
                switch (e.PropertyName)
                {
                    // Layout fields such as sizes, steps, element counts and offsets resize the AC
                    // area, copy StepL into the spacing combo and, for EF, shift the area along Z.
                    case nameof(_currPpvAc.ac_p_width):
                    case nameof(_currPpvAc.ac_p_stepL):
                    case nameof(_currPpvAc.ac_p_stepW):
                    case nameof(_currPpvAc.TypeAc):
                    case nameof(_currPpvAc.NumElemL):
                    case nameof(_currPpvAc.NumElemW):
                    case nameof(_currPpvAc.NumElems):
                    case nameof(_currPpvAc.ac_follow_ferr):
                    case nameof(_currPpvAc.ac_follow_west):
                    case nameof(_currPpvAc.ac_esp_width):
                    case nameof(_currPpvAc.ac_semiesp_width):
                    case nameof(_currPpvAc.ac_p_height):
                    case nameof(_currPpvAc.ac_dist_cable_entry):
                        AdjustAcSize();
                        changed = true;
                        cmbSpacingAcTsv.Value = _currPpvAc.ac_p_stepL;
                        if (_currPpvAc.TypeAc == (int)EnumPPRes.EF)
                        {
                            ShiftAcAlongZEF();
                        }
                        break;
                    // The second group of dimensions resizes with AdjustAcSize(true) and leaves
                    // the spacing combo as it is.
                    case nameof(_currPpvAc.ac_afast_comp):
                    case nameof(_currPpvAc.ac_afast_larg):
                    case nameof(_currPpvAc.ac_afast_prof):
                    case nameof(_currPpvAc.ac_aterr_comp):
                    case nameof(_currPpvAc.ac_aterr_espac):
                    case nameof(_currPpvAc.ac_aterr_larg):
                    case nameof(_currPpvAc.ac_aterr_prof):
                    case nameof(_currPpvAc.ac_aterr_webs_espac):
                    case nameof(_currPpvAc.ac_followwest_axle_dist):
                        changed = true;
                        AdjustAcSize(true);
                        if (_currPpvAc.TypeAc == (int)EnumPPRes.EF)
                        {
                            ShiftAcAlongZEF();
                        }
                        break;
                    case nameof(_currPpvAc.EF_BackgroundImg):
                        _app.PostPro.UpdateBackgroundImg(_currPpvAc);
                        break;
                    // Changing the EF centre or axes both redraws the background image and shifts
                    // the area along Z.
                    case nameof(_currPpvAc.EF_CenterPoint):
                    case nameof(_currPpvAc.EF_XAxis):
                    case nameof(_currPpvAc.EF_YAxis):
                        _app.PostPro.UpdateBackgroundImg(_currPpvAc);
                        ShiftAcAlongZEF();
                        break;
                    default:
                        break;
                }
                // Either resize group also refreshes the background image once, after the size has
                // been adjusted.
                if (changed)
                    _app.PostPro.UpdateBackgroundImg(_currPpvAc);

                // SaveChanges runs for every property change, including names that match no case
                // above.
                SaveChanges();
                // The page to refresh follows TypeAc: TSV, MF and EF pick their area pages, and
                // any other type keeps PanelPages.Null.
                if (_currPpvAc.TypeAc == (int)EnumPPRes.TSV)
                {
                    pageToUpdate = PanelPages.AreaTSV;
                }
                else if (_currPpvAc.TypeAc == (int)EnumPPRes.MF)
                {
                    pageToUpdate = PanelPages.AreaMF;
                }
                else if (_currPpvAc.TypeAc == (int)EnumPPRes.EF)
                {
                    pageToUpdate = PanelPages.AreaEF;
                }
                // The page enum's name is passed as the property name of the refresh event.
                Panel_OnRefreshGui(null, new PropertyChangedEventArgs(pageToUpdate.ToString()));
            }
            finally
            {
                bsPpvAc?.ResumeBinding();
            } 
        }

        private void cmbSpacingAcTsv_Validating(object sender, CancelEventArgs e)
        {
            CustomValidating(sender,e);
        }

        private void cmbSpacingAcTsv_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // The error text is the translated warning prefix followed by the translated
            // maximum-spacing message.
            e.ErrorText = _app.Language["Msg_Warning"] + _app.Language.Translate("msgCheckMaxAcSpacing");
        }

        private void lkpNameAcTsv_OnButtonClick(object sender, AcRecordAction action, object item)
        {
            // The TSV lookup's button clicks go to the shared AC handler, with EnumPPRes.TSV
            // selecting the type.
            lkpNameAcXYZ_OnButtonClick(sender, action, item, EnumPPRes.TSV);
        }

        private void lkpNameAcTsv_OnEditValueChanged(object sender, EventArgs e)
        {
            // Value changes on the TSV lookup are forwarded to the shared AC handler with the TSV
            // type in the same way.
            lkpNameAcXYZ_OnEditValueChanged(sender, EnumPPRes.TSV);
        }
        #endregion
        #endregion
        #endregion
    }
}
