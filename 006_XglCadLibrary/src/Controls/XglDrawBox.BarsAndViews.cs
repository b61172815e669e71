/*
 * Loads model content into CADFrame.Model, switches toolbars and toolbar items by name, manages
 * saved camera views and swaps keyed groups of region entities in the model. CreateCAD either
 * rebuilds the model through a temporary ModelDesign (Viewer mode) or appends blocks and entities
 * to what is already there. The bar helpers look bars up by BarName and items by Name, and
 * ShowBars and HideBars call ShowBar once per bar. The view combo holds the top view followed by
 * the Views list. Creating, saving and erasing custom views goes through confirmation messages and
 * is reported through the nm callback. RefreshXglRegions and RemoveXglRegions keep the entities
 * they add in ns, so later calls can take them out of the model again.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XglCadLibrary.Entities;
using XglCadLibrary.Forms;
using XglCadLibrary.Helper;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Controls;

namespace XglCadLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        #region Public Members

        /// <summary>
        /// New CAD Composite
        /// </summary>
        /// <param name="CadVariables">New composite CAD strings</param>
        /// <param name="ErrorMsg">Error message if any</param>
        /// <returns>True success, false otherwise</returns>
        private bool CreateCAD(XglCadVariables CadVariables, out string ErrorMsg)
        {
            // bOk only becomes true once the switch finishes without an exception; an exception's
            // message is returned through ErrorMsg rather than thrown to the caller.
            bool bOk = false;
            ErrorMsg = "";

            List<Entity> entities = CadVariables?.Entities;
            List<Block> blocks = CadVariables?.Blocks;

            // A null variables object or a null entity list is treated as success and leaves the
            // model untouched.
            if (entities == null)
                return true;

            // When present, each custom text style and line type is passed to its configure method
            // before any block or entity is loaded.
            CadVariables?.CustomTextStyles?.ForEach(ConfigureDefaultStyle);
            CadVariables?.CustomLineTypes?.ForEach(ConfigureDefaultLineType);

            // Every block already in the model is passed to AddBlock before the mode-specific
            // loading starts.
            CADFrame.Model.Blocks.ForEach(AddBlock);

            try
            {
                // Viewer mode rebuilds the model through a temporary ModelDesign; every other mode
                // appends to the current model content.
                switch (ViewMode)
                {
                    case ViewMode.Viewer:
                        // The temporary model gets its viewports and control before its
                        // collections are used, and its text styles and line types are cleared so
                        // it holds only what is copied below.
                        var tempVwr = new ModelDesign(true, true, null);
                        tempVwr.InitializeViewports();
                        tempVwr.CreateControl();
                        tempVwr.TextStyles.Clear();

                        var cLT = tempVwr.LineTypes;
                        cLT.Clear();

                        var TsV = tempVwr.TextStyles;
                        // Text styles and layers named "Standard" are skipped when copying from
                        // CADFrame.Model, while every line type is copied.
                        var _TsV = CADFrame.Model.TextStyles.Where(r => r.Name != "Standard");
                        TsV.AddRange(_TsV);

                        var cLTV = tempVwr.LineTypes;
                        var internalLineTypeV = CADFrame.Model.LineTypes;
                        cLTV.AddRange(internalLineTypeV);

                        var liV = tempVwr.Layers;
                        var pLayersV = CADFrame.Model.Layers.Where(l => l.Name != "Standard");
                        liV.AddRange(pLayersV);

                        var bkLV = tempVwr.Blocks;
                        // Blocks come from the incoming variables, not from the current model.
                        bkLV.AddRange(blocks);

                        var enV = tempVwr.Entities;
                        // XglSymbol and XglSubEntity instances are kept out of the temporary
                        // model; symbols are added back after the copy, and sub-entities are not
                        // added on this path.
                        enV.AddRange(entities.Where(e => !(e is XglSymbol) && !(e is XglSubEntity)));

                        // Text styles, line types, blocks and entities of the target model are
                        // cleared before CopyTo so the temporary model's content replaces them;
                        // layers are not cleared here.
                        CADFrame.Model.TextStyles.Clear();
                        CADFrame.Model.LineTypes.Clear();
                        CADFrame.Model.Blocks.Clear();
                        CADFrame.Model.Entities.Clear();
                        tempVwr.CopyTo(CADFrame.Model, true);

                        // After CopyTo only non-symbol entities not already carried by the temporary
                        // model's entity list are added, since that list was copied over above.
                        var otherEntitiesV = entities.Where(e => !(e is XglSymbol) && !(e is XglSubEntity) && !enV.Contains(e));
                        // Symbols are taken separately so that each one can be added through its
                        // own Clone call.
                        var symbolEntitiesV = entities.Where(e => e is XglSymbol).Cast<XglSymbol>();

                        if (otherEntitiesV != null)
                            CADFrame.Model.Entities.AddRange(otherEntitiesV);
                        if (symbolEntitiesV != null)
                        {
                            foreach (var item in symbolEntitiesV)
                            {
                                // Each symbol is added as the object returned by Clone rather than
                                // as the listed instance.
                                CADFrame.Model.Entities.Add((Entity)item.Clone());
                            }
                        }
                        break;

                    default:
                        // Incoming blocks go through AddBlock, then any block named "Empty" is
                        // removed, and every entity, symbols and sub-entities included, is
                        // appended without clearing. For example, a model holding 5 entities that
                        // receives 3 ends with 8.
                        blocks.ForEach(AddBlock);

                        CADFrame.Model.Blocks.Remove(b => b.Name == "Empty");

                        CADFrame.Model.Entities.AddRange(entities);
                        break;
                }

                bOk = true;
            }
            catch (Exception exc)
            {
                string msg = exc.Message;
                ErrorMsg = msg;
                bOk = false;
            }

            return bOk;
        }

        /// <summary>
        /// Set View axes in Fornt View
        /// </summary>
        /// <param name="axis"></param>
        public void SetFrontViewAxis(Vector3D axis)
        {
            // A null axis leaves np unchanged.
            if (axis == null)
                return;

            this.np = axis;
        }


        /// <summary>
        /// Updates the Layers DataGrid
        /// </summary>
        public void UpdateLayerGrid()
        {
            // Does nothing until the layers control exists; the control is refreshed against this
            // drawing box before its grid is rebuilt.
            if (_layersControl == null)
                return;

            _layersControl.RefreshControls(this);
            _layersControl.UpdateLayerGrid();
        }

        /// <summary>
        /// Update a LayerName on the LayersControl form 
        /// </summary>
        /// <param name="old_name"></param>
        /// <param name="new_name"></param>
        public void RenameLayerGrid(string old_name, string new_name)
        {
        }

        /// <summary>
        /// Shows the toolbars that belong to the given view mode
        /// </summary>
        /// <param name="viewMode"></param>
        public void ShowBars(ViewMode viewMode)
        {
            // Worker and Viewer each set every listed bar explicitly, and any other mode changes
            // no bar. Only Worker also hides the viewport buttons handled by
            // HideSomeEyeshotButtons.
            switch (viewMode)
            {
                case ViewMode.Worker:
                    ShowBar(XglGlobalVars.BARNAME_VIEWS, true);
                    ShowBar(XglGlobalVars.BARNAME_3D_SHAPES, true);
                    ShowBar(XglGlobalVars.BARNAME_APPEARANCE, true);
                    ShowBar(XglGlobalVars.BARNAME_COMMANDS, false);
                    ShowBar(XglGlobalVars.BARNAME_DRAWOBJECT, true);
                    ShowBar(XglGlobalVars.BARNAME_FILES, true);
                    ShowBar(XglGlobalVars.BARNAME_OPERATIONS, true);
                    ShowBar(XglGlobalVars.BARNAME_TRANSFORMATION, true);
                    ShowBar(XglGlobalVars.BARNAME_SYMBOLS, true);
                    ShowBar(XglGlobalVars.BARNAME_EDIT, true);
                    ShowBar(XglGlobalVars.BARNAME_ZONE_CALC, false);
                    HideSomeEyeshotButtons();
                    break;

                case ViewMode.Viewer:
                    ShowBar(XglGlobalVars.BARNAME_VIEWS, true);
                    ShowBar(XglGlobalVars.BARNAME_3D_SHAPES, false);
                    ShowBar(XglGlobalVars.BARNAME_APPEARANCE, true);
                    ShowBar(XglGlobalVars.BARNAME_COMMANDS, false);
                    ShowBar(XglGlobalVars.BARNAME_DRAWOBJECT, false);
                    ShowBar(XglGlobalVars.BARNAME_FILES, true);
                    ShowBar(XglGlobalVars.BARNAME_OPERATIONS, true);
                    ShowBar(XglGlobalVars.BARNAME_TRANSFORMATION, false);
                    ShowBar(XglGlobalVars.BARNAME_SYMBOLS, false);
                    ShowBar(XglGlobalVars.BARNAME_EDIT, false);
                    ShowBar(XglGlobalVars.BARNAME_ZONE_CALC, false);
                    break;
            }
        }

        /// <summary>
        /// Aligns all the toolbars
        /// </summary>
        public void AlignBars()
        {
            // ApplyDockRowCol re-applies each bar's stored DockRow and DockCol.
            os.Bars.ForEach(bar => bar.ApplyDockRowCol());
        }

        /// <summary>
        /// Shows or hides a bar item by its name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="visible"></param>
        public void ShowItem(string name, bool visible)
        {
            // Items are matched by Name and an unknown name is ignored; true maps to Always and
            // false to Never.
            BarItem item = os.Items.FirstOrDefault(i => i.Name == name);
            if (item != null)
            {
                item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }

        public void ShowItem(DrawBoxButtons button, bool visible)
        {
            // The enum member's name is used as the item name, so this only acts when an item is
            // named exactly like the member.
            ShowItem(button.ToString(), visible);
        }

        public void ShowCombo(DrawBoxCombo combo, bool visible)
        {
            // Uses the same name lookup as buttons, so the combo enum member must match the bar
            // item's Name.
            ShowItem(combo.ToString(), visible);
        }

        /// <summary>
        /// Enables or disables a bar item by its name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="enabled"></param>
        public void EnableButton(string name, bool enabled)
        {
            // An unknown name is ignored, just as in ShowItem.
            BarItem item = os.Items.FirstOrDefault(i => i.Name == name);
            if (item != null)
            {
                item.Enabled = enabled;
                item.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Gray;
            }
        }

        public void EnableButton(DrawBoxButtons button, bool enabled)
        {
            // The enum member's name must equal the item's Name for anything to change.
            EnableButton(button.ToString(), enabled);
        }

        /// <summary>
        /// Shows or hides a toolbar and optionally docks it on a row and column
        /// </summary>
        /// <param name="barname"></param>
        /// <param name="visible"></param>
        /// <param name="dockRow"></param>
        /// <param name="dockCol"></param>
        public void ShowBar(string barname, bool visible = true, int dockRow = -1, int dockCol = -1)
        {
            // A missing bar is ignored, while two bars with the same BarName make SingleOrDefault
            // throw.
            Bar bar = os.Bars.SingleOrDefault(b => b.BarName == barname);
            if (bar == null)
                return;

            bar.Visible = visible;
            // UseWholeRow is turned off on every call, whether the bar is shown or hidden.
            bar.OptionsBar.UseWholeRow = false;

            // Docking changes only when row or column is 0 or more; -1 keeps the current value.
            // For example, ShowBar(name, true, 2) sets DockRow to 2, keeps DockCol and then
            // applies both.
            if (dockRow <= -1 && dockCol <= -1)
                return;

            if (dockRow > -1)
                bar.DockRow = dockRow;
            if (dockCol > -1)
                bar.DockCol = dockCol;

            bar.ApplyDockRowCol();
        }

        /// <summary>
        /// Hides every toolbar but the views one
        /// </summary>
        public void HideBars()
        {
            // The views bar is not listed, so it keeps whatever visibility it had.
            ShowBar(XglGlobalVars.BARNAME_3D_SHAPES, false);
            ShowBar(XglGlobalVars.BARNAME_APPEARANCE, false);
            ShowBar(XglGlobalVars.BARNAME_COMMANDS, false);
            ShowBar(XglGlobalVars.BARNAME_DRAWOBJECT, false);
            ShowBar(XglGlobalVars.BARNAME_FILES, false);
            ShowBar(XglGlobalVars.BARNAME_OPERATIONS, false);
            ShowBar(XglGlobalVars.BARNAME_TRANSFORMATION, false);
            ShowBar(XglGlobalVars.BARNAME_SYMBOLS, false);
            ShowBar(XglGlobalVars.BARNAME_EDIT, false);
            ShowBar(XglGlobalVars.BARNAME_ZONE_CALC, false);
        }

        /// <summary>
        /// Hides some buttons of the viewport toolbar
        /// </summary>
        public void HideSomeEyeshotButtons()
        {
            // Only the first viewport's toolbar is scanned, and each button whose name matches one
            // of the listed names is both hidden and disabled.
            var buttons = CADFrame.Model.Viewports[0].ToolBar.Buttons;
            for (int i = 0; i < buttons.Count; i++)
            {
                var button = buttons[i];
                if (button.Name == "10122" ||
                    button.Name == "10143" ||
                    button.Name == "10152" ||
                    button.Name == "10159")
                {
                    button.Visible = false;
                    button.Enabled = false;
                }
            }
        }

        public void InitializeViews()
        {
            PopulateViews();
        }

        /// <summary>
        /// Fills the views ComboBox with the top view and the custom views
        /// </summary>
        public void PopulateViews()
        {
            // The combo is rebuilt from scratch: the top view comes first with 0 as the third
            // argument, then each entry of Views with 10, each keyed and captioned by its name.
            ph.Items.Clear();

            XglView topView = XglGlobalVars.TopView;
            ph.Items.Add(topView.Name, topView.Name, 0);

            foreach (XglCustomView view in Views)
            {
                ph.Items.Add(view.Name, view.Name, 10);
            }

            // After the top view is added the count is at least 1, so the selected view stored in
            // Parameters is written back to pg.
            if (ph.Items.Count > 0)
                pg.EditValue = Parameters.SelectedView;
        }

        #endregion

        #region Private Members

        private void UpdateCustomView()
        {
            XglView viewTop = XglGlobalVars.TopView;
            if (viewTop == null)
            {
                return;
            }
            // Each component is the cosine of the top view's angle for that axis, converted from
            // degrees to radians. For example, AngleX 90, AngleY 90 and AngleZ 0 give about (0, 0,
            // 1).
            Vector3D viewAxes = new Vector3D(Math.Cos(Math.PI * viewTop.AngleX / 180),
                                             Math.Cos(Math.PI * viewTop.AngleY / 180),
                                             Math.Cos(Math.PI * viewTop.AngleZ / 180));
            CADFrame.Model.SetView(viewAxes, true, 10, false);
            CADFrame.Model.Invalidate();
        }

        /// <summary>
        /// Change to new seleected view on the ComboBox
        /// </summary>
        /// <param name="viewName"></param>
        private void ChangeSelectedView(string viewName = "")
        {
            // An empty or unknown name, or the top view's name, falls back to the top-view camera;
            // only a matching custom view is passed to FocusCamera.
            XglCustomView view = Views.FirstOrDefault(i => i.Name == viewName);
            if (viewName == XglGlobalVars.TopView.Name || view == null)
            {
                UpdateCustomView();
            }
            else
            {
                FocusCamera(view);
            }
            CADFrame.Model.Invalidate();
        }

        /// <summary>
        /// Create new Custom View
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCreateNewCustomView(object sender, ItemClickEventArgs e)
        {
            // The dialog receives the current camera as a custom view and the georeference
            // translation. Applying saves through SaveAsCustomView, while the realtime test only
            // moves the camera, and ShowDialog blocks until the dialog closes.
            XglCustomViewForm newForm = new XglCustomViewForm(
                this,
                GetCurrentCustomView(),
                GeorefTranslation
            );

            newForm.OnApplyView += SaveAsCustomView;
            newForm.OnRealtimeTestView += ChangeRealtimeView;
            DialogResult dialogResult = newForm.ShowDialog();
        }

        /// <summary>
        /// Erases a Custom View
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEraseCustomView(object sender, ItemClickEventArgs e)
        {
            string viewName = pg.EditValue.ToString();
            // The top view cannot be erased: an error message is shown and nothing is reported.
            if (viewName == XglGlobalVars.TopView.Name)
            {
                XglMessageWin.Error(Language.RetString("10172"));
                return;
            }
            // An unknown name ends quietly. After confirmation the removal is only reported
            // through nm with Removed; Views itself is not changed here.
            XglCustomView query = Views.FirstOrDefault(i => i.Name == viewName);
            if (query == null) return;
            if (!XglMessageWin.Confirm(Language.RetString("10195"))) return;
            nm?.Invoke(sender, query, ObjectOperations.Removed);
        }

        /// <summary>
        /// Save or modify a View
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="customView"></param>
        /// <param name="operation"></param>
        private void SaveAsCustomView(object sender, XglCustomView customView, ObjectOperations operation)
        {
            // An existing name turns any requested operation into Modified and needs confirmation,
            // and declining drops the save. A new name passes the given operation through
            // unchanged.
            if (Views.Exists(e => e.Name == customView.Name))
            {
                operation = ObjectOperations.Modified;
                if (!XglMessageWin.Confirm(Language.RetString("10218"))) return;
            }
            nm?.Invoke(sender, customView, operation);

        }

        /// <summary>
        /// Change the Camera to CustomView realtime
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="customView"></param>
        /// <param name="operation"></param>
        private void ChangeRealtimeView(object sender, XglCustomView customView, ObjectOperations operation)
        {

            // Only the camera moves; nothing is saved or reported.
            FocusCamera(customView);
        }

        /// <summary>
        /// Change Current Layer on Model
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkLayer_Changed(object sender, EventArgs e)
        {
            // Ignored while the control is hidden or nothing is selected. Otherwise the selection
            // is cast to Layer, set as the model's work layer through Parameters and then passed
            // to NotifyObject.
            if (Visible == false)
                return;

            if (sz.EditValue == null)
                return;

            Layer layer = (Layer)sz.EditValue;

            Parameters.SetWorkLayer(CADFrame.Model, layer.Name);

            NotifyObject(layer);
        }

        private void LayersAvailable_Popup(object sender, ItemClickEventArgs e)
        {
            oc = false;
        }


        /// <summary>
        /// Show functions combobox and button onclick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_CalcsOnItemShowing(object sender, ItemClickEventArgs e)
        {
            // Outer handlers run first, then the selected work layer is applied again, and only
            // then are the soil model infos shown.
            OnButtonClick?.Invoke(sender, e);

            WorkLayer_Changed(sender, e);

            ShowSoilModelInfos(true);
        }

        /// <summary>
        /// Show no item combobox and button onclick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoBtn_OnItemShowing(object sender, ItemClickEventArgs e)
        {
            // Only forwards the click to outside handlers.
            OnButtonClick?.Invoke(sender, e);
        }

        public void RefreshXglRegions(List<Entity> substitues)
        {
            // Null or empty lists are ignored.
            if (substitues == null) return;

            if (!substitues.Any()) return;

            ModelDesign model = CADFrame.Model;
            // The layer name comes from the last substitute and the key from the first
            // substitute's EntityData, so one call updates exactly one key. For example, three
            // regions sharing EntityData K on layer L are all stored under K.
            string layerName = substitues.Last().LayerName;
            object key = substitues.FirstOrDefault().EntityData;

            // A key that is already stored is replaced whatever its layer; a new key is only
            // accepted when its layer exists.
            if (!ns.ContainsKey(key))
            {
                if (model.Layers.Any(l => l.Name == layerName)) // no borrar nada si el layer no existe, sino la proxima llamada no detecta los elementos antiguos
                    ns.Add(key, new List<Entity>());
                else
                    return;
            }

            // Entities stored earlier for the key are removed before the new list is stored and
            // added, so repeated calls replace them instead of piling up. For example, if K held 4
            // entities and the new list has 2, the model keeps only those 2.
            ns[key].ForEach(e => model.Entities.Remove(e));
            model.Invalidate();//Remove components from previous layerName if possible

            // The caller's list instance itself is stored, so what the next call removes is
            // whatever that list holds by then.
            ns[key] = substitues;
            model.Entities.AddRange(ns[key]);
            model.Invalidate();
        }

        public void RemoveXglRegions(List<string> removeme)
        {
            // Null or empty lists are ignored.
            if (removeme == null) return;

            if (!removeme.Any()) return;

            ModelDesign model = CADFrame.Model;

            //remove the LayerName
            foreach (var item in removeme.Distinct())
            {
                // Each distinct name is used as an object key, so only entries stored under an
                // equal string EntityData are found; other names are skipped.
                if (ns.ContainsKey((object)item))
                {
                    ns[(object)item].ForEach(e => model.Entities.Remove(e));

                    bool removed = ns.Remove((object)item);
                }
            }

            // The model is invalidated once, after all removals.
            model.Invalidate();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // oq is released only when disposing is true, and the base class disposal runs in
            // every case.
            if (disposing)
            {
                oq?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Arrows_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue is unboxed to bool, so it must hold a bool when this event fires.
            Parameters.ShowArrows = (bool)uk.EditValue;
        }

        private void Grid_EditValueChanged(object sender, EventArgs e)
        {
            // Same rule: the grid editor's value must hold a bool.
            Parameters.ShowGrid = (bool)un.EditValue;
        }

        private void Infos_EditValueChanged(object sender, EventArgs e)
        {
            // Same rule: the infos editor's value must hold a bool.
            Parameters.ShowInfos = (bool)vb.EditValue;
        }

        #endregion

    }
}
