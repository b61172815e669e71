/*
 * Drives the TSV panels for area and line calculations. It swaps layout visibility and enabled
 * states when the reference type, colour code or standard changes. It rebinds GPR item lists and
 * checked combos from the results and records, and builds strip areas from selected conductors,
 * storing them as new PpvAc records. State is shared through _app and the _panelBindsAcTV,
 * _panelBindsAcPot and _panelBindsAcSV bindings, plus _acRecordsTSV. Methods that write to the
 * project call SaveChanges before raising Panel_OnRefreshGui, so the refreshed page reads the
 * saved data.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Classes;
using XGSLabData.db;
using ColCode = A.ColorCode; // the area bindings hold their colour code (ColCode) as ColorCode
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes;
using ValvoZa.Classes.Graphic;

namespace XGSLab.Controls
{
   public partial class ProjectPanelControlEx : XtraUserControl
   {
      #region LC area events TSV
      /// <summary>
      /// Takes the layout items to toggle as parameters, so one routine serves both the area panel
      /// (isArea true) and the line panel. It sets the reference value, then visibility, then the
      /// flags that the pivot list depends on, then the multi-reference subsets.
      /// </summary>
      void RefTypeChoiceTSV(EnumSafeRefType safeRefType, EmptySpaceItem espRefPt, LayoutControlItem lycNumInjRif, EmptySpaceItem espAllElTagFilter, LayoutControlItem lycAllElTagRef,
                                                              EmptySpaceItem espReachDist, LayoutControlItem lycReachDist, EmptySpaceItem espMultRef, LayoutControlItem lycMultRefCmb, bool isArea)
      {
         bool isFix = safeRefType == EnumSafeRefType.Fix;
         System.Numerics.Complex val;
         // EnableRefValueTSV enables the modulus and phase editors according to isFix and returns
         // the complex value through val. The area branch stores it in AcTV.RefValAcTV, the line
         // branch in _app.pv.
         if (isArea)
         {
            EnableRefValueTSV(isFix, txtRefValMod, txtRefValPhi, eslblAcRefVal, eslblAcRefValMod, eslblAcRefValPhi, lciTxtRefValMod, lciTxtRefValPhi, out val);
            _app.Properties.Gui.AcTV.RefValAcTV = val;
         }
         else
         {
            EnableRefValueTSV(isFix, txtRefValModLc, txtRefValPhiLc, eslblLcRefVal, eslblLcRefValMod, eslblLcRefValPhi, lciTxtRefValModLc, lciTxtRefValPhiLc, out val);
            _app.pv = val;
         }

         // Each spacer and item pair is shown for one reference type only: Point shows the
         // injection picker, Elements shows the tag filter and reach distance, GroundMulti shows
         // the multi-reference combo. Fix shows none of them.
         espRefPt.Visibility = safeRefType == EnumSafeRefType.Point ? LayoutVisibility.Always : LayoutVisibility.Never;
         lycNumInjRif.Visibility = safeRefType == EnumSafeRefType.Point ? LayoutVisibility.Always : LayoutVisibility.Never;
         espAllElTagFilter.Visibility = safeRefType == EnumSafeRefType.Elements ? LayoutVisibility.Always : LayoutVisibility.Never;
         lycAllElTagRef.Visibility = safeRefType == EnumSafeRefType.Elements ? LayoutVisibility.Always : LayoutVisibility.Never;
         espReachDist.Visibility = safeRefType == EnumSafeRefType.Elements ? LayoutVisibility.Always : LayoutVisibility.Never;
         lycReachDist.Visibility = safeRefType == EnumSafeRefType.Elements ? LayoutVisibility.Always : LayoutVisibility.Never;
         espMultRef.Visibility = safeRefType == EnumSafeRefType.GroundMulti ? LayoutVisibility.Always : LayoutVisibility.Never;
         lycMultRefCmb.Visibility = safeRefType == EnumSafeRefType.GroundMulti ? LayoutVisibility.Always : LayoutVisibility.Never;

         // Both flags come from the same choice, so at most one of them is true.
         _app.KN = safeRefType == EnumSafeRefType.GroundMulti;
         _app.WN = safeRefType == EnumSafeRefType.Elements;

         // The pivot list is enabled only when the reference is neither all points nor all
         // elements. The line branch reads the flags set just above, so it must run after them.
         if (isArea)
            EnablePivotRefListTSV(!_panelBindsAcTV.IsAllPoints && !_panelBindsAcTV.IsAllElements, isArea);
         else
            EnablePivotRefListTSV(!_app.WN && !_app.KN, isArea);

         // Both filter bounds come from the AcTV bindings in either branch. NaN in either bound,
         // for example min 0 and max NaN, disables the TV and SV plot buttons together.
         var include = !double.IsNaN(_panelBindsAcTV.FilterMax) && !double.IsNaN(_panelBindsAcTV.FilterMin);
         ActivatePlotButtonAcTV(include);
         ActivatePlotButtonAcSV(include);

         // The Ut limit fields are enabled for the area panel and disabled for the line panel.
         var items = isArea;
         ControlHelper.SetEnabled(txtmaxUt, null, items);
         ControlHelper.SetEnabled(txtminUt, null, items);

         // The old subsets are cleared first, and the null-conditional tolerates a missing list.
         // For every type other than GroundMulti they stay empty.
         _app.Properties.Gui.GprsAcSubset?.Clear();
         _app.Properties.Gui.GprsLcSubset?.Clear();

         // Only GroundMulti rebuilds a subset, taken from the area or the line combo depending on
         // isArea.
         if (safeRefType == EnumSafeRefType.GroundMulti)
         {
            ControlHelper.FillCheckedItems(chkCmbMultRefAc, _app.Results.GprItems, true);
            if (isArea)
               _app.Properties.Gui.GprsAcSubset = GetMultipleGprRefs(chkCmbMultRefAc);
            else
               _app.Properties.Gui.GprsLcSubset = GetMultipleGprRefs(chkCmbMultRefLc);
         }
      }

      /// <summary>
      /// With the Direct colour code, shows an info message and the extra colour controls, forces
      /// the linear calculation index and locks the lin/log combo. Any other code hides the
      /// controls and unlocks the combo.
      /// </summary>
      void AcPotChangeColCode()
      {
         if (_panelBindsAcPot.ColCode == ColCode.Direct)
         {
            BoxHelper.Messages.Show(EnumMessageType.Info, EnumMessageIcon.Information, _app.Translator.Translate(LangHelper.GetText(291081)), false);
            _changeColControlsPot.ForEach(x => x.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
            SetLinearAreaCalcTSVIndex();
            cmbLinLogTSVArea.Enabled = false;
         }
         else
         {
            _changeColControlsPot.ForEach(x => x.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never);
            cmbLinLogTSVArea.Enabled = true;
         }

         var include = !double.IsNaN(_panelBindsAcPot.FilterMax) && !double.IsNaN(_panelBindsAcPot.FilterMin);
         // The view button state depends on the colour code, the number of custom levels and
         // whether both filter bounds are numbers.
         EnableViewWhenLevels(_panelBindsAcPot.ColCode, _panelBindsAcPot.Levels.Count, btnXglAreaPt, include);
      }

      void AcTVChangeColCode()
      {
         // One visibility value is applied to both the SV and TV control lists. Unlike the
         // potential panel, no message is shown and the lin/log combo is left alone.
         var switching = _panelBindsAcTV.ColCode == ColCode.Direct ?
            DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
            DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
         _changeColControlsSv.ForEach(x => x.Visibility = switching);
         _changeColControlsTv.ForEach(x => x.Visibility = switching);

         var include = !double.IsNaN(_panelBindsAcTV.FilterMax) && !double.IsNaN(_panelBindsAcTV.FilterMin);
         EnableViewWhenLevels(_panelBindsAcTV.ColCode, _panelBindsAcTV.Levels.Count, btnXglAreaTouch, include);

         // On this path the Ut limit fields are always enabled, whatever the reference type set
         // them to.
         var items = true;
         ControlHelper.SetEnabled(txtmaxUt, null, items);
         ControlHelper.SetEnabled(txtminUt, null, items);
      }

      /// <summary>
      /// Re-enables all three plot buttons before applying the limits of the selected standard.
      /// </summary>
      void AcTV_UtUsCheckedChanged()
      {
         try
         {
            ActivatePlotButtonAcSafe(true);
            ActivatePlotButtonAcTV(true);
            ActivatePlotButtonAcSV(true);

            // Reads the selected TSV standard and keeps it in _currStandard for later use.
            _currStandard = (Standard)_selectedStandard.TSV;
            switch (_currStandard)
            {
               case Standard.Ieee665:
               case Standard.Ieee665_old:
                  // The IEEE 665 variants force IsUstuss on and IsUtus off, and lock the checkbox.
                  // The guard skips the rewrite once the checkbox is already locked and IsUtus is
                  // false. Other standards leave the checkbox as it is.
                  if (chACU.Enabled || _panelBindsAcTV.IsUtus)
                  {
                     chACU.Enabled = false;
                     eslblAcUtUs.Enabled = false;
                     _panelBindsAcTV.IsUstuss = true;
                     _panelBindsAcTV.IsUtus = false;
                  }
                  break;
            }

            // `== true` covers a null list: null?.Any() gives null, so nothing is recomputed when
            // there are no GPR items.
            if (_app.Results.GprItems?.Any() == true)
               ComputeTSVOnTheFly();
         }
         catch (Exception)
         {
         }
      }

      void AcTSV_SCLchanged()
      {
         if (_app.Results.GprItems?.Any() == true)
            ComputeTSVOnTheFly();
      }

      /// <summary>
      /// Returns when _app is null or the scheduler is on, because `?? true` treats a missing app
      /// as on. Setting DataSource to null first makes the controls pick up the same list instance
      /// again.
      /// </summary>
      public void RefreshInjPointsLcAcTSV(Boolean bInit = false, Boolean saveChanges = true)
      {
         if (_app?.Properties.Scheduler.On ?? true) return;

         bsGPRItem.DataSource = null;
         bsGPRItem.DataSource = _app.Results.GprItems;
         bsGPRItem.ResetBindings(false);

         numInjRifAc.Properties.DataSource = null;
         numInjRifAc.Properties.DataSource = _app.Results.GprItems;

         // Only an initial call with at least one GPR item sets the first item's ID as the line
         // injection. Passing saveChanges false lets the caller save later.
         if (_app.Results.GprItems.Count > 0 & bInit)
         {
            _currPpvLc.lc_p_num_inj = _app.Results.GprItems[0].ID;
            _currPpvLc.lc_p_num_inj = _app.Results.GprItems[0].ID;

            if (saveChanges)
            {
               SaveChanges();
            }
         }

         // Both multi-reference combos are refilled on every call, with or without bInit.
         ControlHelper.FillCheckedItems(chkCmbMultRefAc, _app.Results.GprItems, true);
         ControlHelper.FillCheckedItems(chkCmbMultRefLc, _app.Results.GprItems, true);
      }
      #endregion

      #region LC area TSV filters events
      /// <summary>
      /// Applies the same scheduler guard, then rebuilds the plot filter binding.
      /// </summary>
      public void RefreshFilteredAreaNamesAcTSV()
      {
         if (_app?.Properties.Scheduler.On ?? true) return;
         chkcmbPlotFilterTSV_SetBind();
      }
      /// <summary>
      /// Each erase handler clears its own level list and combo. ClearLevels then sets the view
      /// button state from the colour code and the filter bound check.
      /// </summary>
      private void btnEraseLevels_Click(object sender, EventArgs e)
      {
         var include = !double.IsNaN(_panelBindsAcPot.FilterMax) && !double.IsNaN(_panelBindsAcPot.FilterMin);
         ClearLevels(_panelBindsAcPot.Levels, cmbCustLevels, _panelBindsAcPot.ColCode, btnXglAreaPt, include);
      }

      private void btnEraseLevelsTv_Click(object sender, EventArgs e)
      {
         var include = !double.IsNaN(_panelBindsAcTV.FilterMax) && !double.IsNaN(_panelBindsAcTV.FilterMin);
         ClearLevels(_panelBindsAcTV.Levels, cmbCustLevelsTv, _panelBindsAcTV.ColCode, btnXglAreaTouch, include);
      }

      private void btnEraseLevelsSv_Click(object sender, EventArgs e)
      {
         var include = !double.IsNaN(_panelBindsAcSV.FilterMax) && !double.IsNaN(_panelBindsAcSV.FilterMin);
         ClearLevels(_panelBindsAcSV.Levels, cmbCustLevelsSv, _panelBindsAcTV.ColCode, btnXglAreaStep, include);
      }

      /// <summary>
      /// Before the list opens, syncs each item's check state with the Enabled value of the record
      /// of the same name. Items without a record keep their state. Returns when there is no
      /// project context.
      /// </summary>
      private void chkcmbEnabledAcTsv_QueryPopUp(object sender, CancelEventArgs e)
      {
         var db = _app?.Project?.ctx;
         if (db is null) return;

         foreach (CheckedListBoxItem item in chkcmbEnabledAcTsv.Properties.Items)
         {
            var record = _acRecordsTSV.FirstOrDefault(record => record.Name == item.Value.ToString());
            if (record is not null) item.CheckState = record.Enabled ? CheckState.Checked : CheckState.Unchecked;
         }
      }

      /// <summary>
      /// Items here start unchecked and become checked only when a record of the same name is
      /// marked Selected.
      /// </summary>
      private void chkcmbPlotFilterTSV_QueryPopUp(object sender, CancelEventArgs e)
      {
         var db = _app?.Project?.ctx;
         if (db is null) return;

         foreach (CheckedListBoxItem item in chkcmbPlotFilterTSV.Properties.Items)
         {
            var record = _acRecordsTSV?.FirstOrDefault(record => record.Name == item.Value.ToString());
            item.CheckState = record is null ? CheckState.Unchecked : CheckState.Checked;
            if (record is not null) item.CheckState = record.Selected ? CheckState.Checked : CheckState.Unchecked;
         }
      }

      /// <summary>
      /// Items and bindings are cleared before the new BindingSource is assigned, so entries from
      /// the previous list do not remain. The edit value is set to the whole record list.
      /// </summary>
      private void chkcmbEnabledAcTSV_SetBind()
      {
         chkcmbEnabledAcTsv.Properties.Items.Clear();
         chkcmbEnabledAcTsv.DataBindings.Clear();
         chkcmbEnabledAcTsv.Properties.DataSource = null;
         chkcmbEnabledAcTsv.Properties.DataSource = new BindingSource(_acRecordsTSV, "");
         chkcmbEnabledAcTsv.SetEditValue(_acRecordsTSV);
      }

      private void chkcmbPlotFilterTSV_SetBind()
      {
         // The join keeps only records whose Name appears among the ResMultiAcTSV keys, in record
         // order. For example, records A, B, C with keys B and C give B, C.
         var plottableNames = _app.PostPro.ResMultiAcTSV.Keys.ToList();
         var records = _acRecordsTSV
            .Join(plottableNames, record => record.Name, layer => layer, (record, layer) => record)
            .ToList();

         chkcmbPlotFilterTSV.Properties.Items.Clear();
         chkcmbPlotFilterTSV.DataBindings.Clear();
         chkcmbPlotFilterTSV.Properties.DataSource = null;
         chkcmbPlotFilterTSV.Properties.DataSource = new BindingSource(records, "");
         chkcmbPlotFilterTSV.SetEditValue(records);
      }
      #endregion

      #region LC area events TSV
      /// <summary>
      /// Does nothing while the record is updating. A step change passes radius -1 to AdjustSize.
      /// Otherwise the radius is the mean of the region's width and length (10 and 30 give 20),
      /// converted by AdjustAreaSizeUnits for _unit.
      /// </summary>
      void AdjustAcSize(Boolean stepChanged = false)
      {
         if (_currPpvAc.IsUpdating) return;

         double radius = -1;

         if (!stepChanged)
         {
            CalcRegion region = new CalcRegion(_currPpvAc.Name);
            region.Set(_app.Project.ctx, true, (EnumPPRes)_currPpvAc.TypeAc);

            var visual = new VolumeVisualization(0, 0, 0, 0, (region.Width + region.Lenght) / 2, 0, 0);
            radius = AdjustAreaSizeUnits(visual, _unit, false, true);
         }

         _currPpvAc.AdjustSize(radius);
      }
      #endregion

      #region TSV
      private void btnDrawStripAcTSV_Click(object sender, EventArgs e)
      {
         // Needs a project context, at least one conductor, a selection type and a selection map.
         // A missing selection type or map shows a warning instead.
         if (_app?.Project?.ctx is not GsDataEntities db) return;

         var conductors = DbHelper.GetConductors(_app).ToList();
         if (!conductors.Any()) return;

         List<Conductors> filteredCond = new List<Conductors>();
         List<string> labels = new List<string>();

         if (cmbSelectByStripAcTSV.EditValue is null || _stripAcTsvSelection is null)
         {
            MessageHelper.ShowWarning(LangHelper.GetText(291602));
            return;
         }

         if (Enum.TryParse(cmbSelectByStripAcTSV.EditValue.ToString(), out SelectBy type))
         {
            // Only names whose selection value is true take part.
            List<string> names = _stripAcTsvSelection.Where(x => x.Value).Select(x => x.Key).ToList();

            // By substation, the checked names are matched against the layers' ShowingName.
            // Conductors on those layer IDs are kept in idx order, and their tags become the
            // labels.
            if (type == SelectBy.SubStations)
            {
               var cadLayers = _app.Project.ctx.CadLayers.Local;
               var auxNameToIDmap = new Dictionary<int, string>();

               var layers = cadLayers.Where(x => names.Contains(x.ShowingName)).Select(x => x.ID).Distinct().ToList();
               layers.ForEach(x => auxNameToIDmap[x] = cadLayers.FirstOrDefault(z => z.ID == x).LayerName);
               filteredCond = conductors.Where(x => layers.Contains(x.CadLayerRef)).ToList();
               filteredCond = filteredCond.OrderBy(x => x.idx).ToList();
               filteredCond.ForEach(x => { labels.Add(x.Tag); });
            }
            else if (type == SelectBy.Elements)
            {
               // By element, conductors whose Tag is checked are kept in idx order, with their
               // tags as labels.
               filteredCond = conductors.Where(x => names.Contains(x.Tag)).ToList();
               filteredCond = filteredCond.OrderBy(x => x.idx).ToList();
               labels = filteredCond.Select(x => x.Tag).ToList();
            }
         }

         // If the type does not parse, filteredCond and labels stay empty and the strip creator
         // still runs on empty lists. Width, spacing and z level come from the potential bindings,
         // and every strip is typed TVR.
         double width = _panelBindsAcPot.StripsAcTsvWidth;
         double spacing = _panelBindsAcPot.StripsAcTsvSpacing;
         double zlevel = _panelBindsAcPot.StripsAcTsvZlevel;

         var areas = AreaCreatorTSV.CreateStripAreasAc(filteredCond, labels, width, spacing, zlevel, EnumPPRes.TVR);

         AddStripAreasToModel(areas);
      }

      /// <summary>
      /// Returns when no areas are given. Existing names are read for the first area's type, and
      /// only areas with a new name are added, so running it again with the same names adds
      /// nothing. Each new record is resized with -1 before it is added.
      /// </summary>
      void AddStripAreasToModel(List<CalcRegion> areas)
      {
         if (!areas.Any()) return;

         var reg = DbHelper.GetAreaRegions(_app, "", areas.First().Type);
         var regNames = reg.Select(x => x.Name).ToList();

         int projectID = DbHelper.GetCurrentProject(_app).IDProject;

         foreach (var item in areas)
         {
            if (!regNames.Contains(item.Name))
            {
               var newRegionRecord = new PpvAc(item, projectID);
               newRegionRecord.AdjustSize(-1);
               _app.Project.ctx.PpvAc.Add(newRegionRecord);
            }
         }

         SaveChanges();
         Panel_OnRefreshGui(null, new PropertyChangedEventArgs(PanelPages.AreaTSV.ToString()));
      }

      #region picklist
      private void cmbSelectByStripAcTSV_QueryPopUp(object sender, CancelEventArgs e)
      {
         if (sender is not ComboBoxEdit combo) return;
         cmbSelectByStripAcTSV_Populate(combo);
      }

      /// <summary>
      /// Fills the combo once with the two SelectBy names and selects the first. The count check
      /// keeps later popups from adding duplicates.
      /// </summary>
      void cmbSelectByStripAcTSV_Populate(ComboBoxEdit combo)
      {
         if (combo.Properties.Items.Count > 0) return;
         string substation = SelectBy.SubStations.ToString();
         string element = SelectBy.Elements.ToString();
         ComboHelper.FillItems(combo, new string[] { substation, element });
         combo.SelectedIndex = 0;
      }

      private void cmbSelectByStripAcTSV_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (sender is not ComboBoxEdit combo) return;

         // Refills the strip filter list for whichever SelectBy value the combo now holds.
         if (Enum.TryParse(combo.EditValue.ToString(), out SelectBy type))
            chkcmbFilterStripAcTSV_Fill(type);
      }

      private void chkcmbFilterStripAcTSV_QueryPopUp(object sender, CancelEventArgs e)
      {
         // Fills the list only while it is empty. A null edit value makes TryParse fail, so
         // nothing is filled.
         if (chkcmbFilterStripAcTSV.Properties.Items.Any()) return;
         if (Enum.TryParse(cmbSelectByStripAcTSV.EditValue?.ToString(), out SelectBy type))
            chkcmbFilterStripAcTSV_Fill(type);
      }
      #endregion
      #endregion
   }
}
