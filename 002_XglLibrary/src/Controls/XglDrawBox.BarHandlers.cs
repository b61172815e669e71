/*
 * Connects the drawing control's toolbars, popup menus and editor fields to its command methods
 * and to the shared parameter object _params. Most button handlers call a single Cmd method. Menu
 * handlers also close the popups with HideMenus and turn hovering back on with EnableHover(true).
 * Many viewer settings first copy _params into _prev_params and then change one field. Numeric
 * editors are clamped and the clamped value is written back to the editor. Results reach the
 * outside through the OnUpdateParams, OnSynchItem, OnChangeLines, OnDrawButton and OnRestoreCad
 * events, and dialogs report back through their OnApply callbacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Forms;
using XglLibrary.Properties;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        #region BARRA INFERIORE 

        /// <summary>
        /// When the mouse moves over the top dock area, false is passed to CursorIn, so the control
        /// treats the cursor as being off the drawing surface.
        /// </summary>
        private void BarDockControlTop_MouseMove(object sender, MouseEventArgs e)
        {
            this.CursorIn(false);
        }


        /// <summary>
        /// Each plane button passes one Planes value to RestoreAngles: XY uses XYt, XZ uses XZf and
        /// the Zy button uses YZr.
        /// </summary>
        private void BtnXY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RestoreAngles(Classes.Planes.XYt);
        }
        private void BtnXZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RestoreAngles(Classes.Planes.XZf);
        }
        private void BtnZy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RestoreAngles(Classes.Planes.YZr);
        }



        /// <summary>
        /// The toolbar zoom buttons always pass a step of 1, so each click zooms by one step.
        /// </summary>
        private void btnZoomPlus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdZoomPlus(1);
        }
        private void btnZoomMinus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdZoomMinus(1);
        }
        private void btnRotate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdRotate();
        }
        private void btnMove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdMove();
        }


        private void btnUndo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdUndo();
        }
        /// <summary>
        /// Deletes the current selection, then empties _history, so none of the earlier undo
        /// entries survive this command.
        /// </summary>
        private void btnClearAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdDeleteSelected();
            this._history.Clear();
        }
        /// <summary>
        /// Resets the selection, hover, anchor and move points of every XglLine. The exact type
        /// test skips elements whose type only derives from XglLine, and because of that filter the
        /// cast in the loop cannot fail.
        /// </summary>
        private void ClearLines()
        {
            var lines = _elements.Where(i => i.GetType() == typeof(XglLine));
            foreach (XglLine line in lines)
            {
                line.Selected = false;
                line.Hovered = false;
                line.AnchorPoint = null;
                line.MovePoint = null;
            }
        }
        /// <summary>
        /// Clears only the Selected flag, and only on lines that are selected now. Hover and anchor
        /// state stay as they were, unlike in ClearLines.
        /// </summary>
        private void UselectAllLines()
        {
            var lines = _elements.Where(i => i.GetType() == typeof(XglLine) && i.Selected);
            foreach (XglLine line in lines)
            {
                line.Selected = false;
            }
        }
        /// <summary>
        /// Returning to idle also drops the selection and stops any running rotation, in that
        /// order.
        /// </summary>
        private void btnIdle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdIdle();
            this.CmdUnselectAll();
            this.CmdStopRotate();
        }
        /// <summary>
        /// The new grid visibility is taken from the Checked state of the toggle switch that raised
        /// the event.
        /// </summary>
        private void btnShowGrid_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _params.ShowGrid = ((sender as DevExpress.XtraBars.BarToggleSwitchItem).Checked);
        }

        private void btnExtendGrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdZoomExtent();
        }
        /// <summary>
        /// Any change of highlighted bar link is also treated as the cursor leaving the drawing
        /// surface.
        /// </summary>
        private void barManager1_HighlightedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e)
        {
            this.CursorIn(false);
        }
        /// <summary>
        /// Resets the scale to 1 and clears the Fixed flag on the frustum of the active viewport
        /// (CadScreen in Cad mode, ViewerScreen in any other mode). It does this before
        /// CmdZoomExtent, so the extent zoom is not held by a fixed frustum.
        /// </summary>
        private void btnZoom100_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _params.Transform.Scale = 1f;
            if (_view_mode == ViewMode.Cad)
            {
                _scene.ViewPorts[ViewPortNames.CadScreen].Frustum.Fixed = false;
            }
            else
            {
                _scene.ViewPorts[ViewPortNames.ViewerScreen].Frustum.Fixed = false;
            }
            this.CmdZoomExtent();
        }
        #endregion

        #region FUNZIONI PRIVATE

        /// <summary>
        /// Grabs the current GL control's window as a bitmap and encodes it as PNG into a memory
        /// stream. It then places an image decoded from that stream on the clipboard.
        /// </summary>
        private void CaptureScreen()
        {
            Bitmap image = XglUtility.CaptureWindowBmp(_gclCurrent.Handle);
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                Clipboard.SetImage(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// The picked item's value, turned into a string, is the view key handed to SetView. Idle
        /// is set first so no command is running while the view changes.
        /// </summary>
        private void cmbViewsEx_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            this.CmdIdle();
            string index = e.Value.ToString();
            SetView(index);
        }

        private void btnSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdSelect();
        }

        private void btnUnselect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdUnselectAll();
        }

        /// <summary>
        /// Deleting needs at least one selected element whose exact type is XglLine. Otherwise
        /// warning WRN_02 is shown and the method returns without closing the menus.
        /// </summary>
        private void mnuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool lines = _elements.Any(i => (i.Selected && i.GetType() == typeof(XglLine)));

            if (!lines)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_02"]);
                return;
            }
            CmdDeleteSelected();

            HideMenus();
            EnableHover(true);
        }

        /// <summary>
        /// Uses the same selected-line guard as delete. It then opens a modal dialog titled with
        /// the mnuEdit caption and listing all layers, and OnEditSelection does the work when the
        /// dialog is applied.
        /// </summary>
        private void mnuEditSelection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool lines = _elements.Any(i => (i.Selected && i.GetType() == typeof(XglLine)));

            if (!lines)
            {
                XglMessages.ShowWarning(XglGlobalVars.Strings["WRN_02"]);
                return;
            }
            HideMenus();
            EnableHover(true);

            var form = new XglEditSelectionForm(mnuEdit.Caption, _params.Lang);
            form.PopulateLayers(_params.Layers);
            form.OnApply += this.OnEditSelection;

            form.ShowDialog();
        }

        /// <summary>
        /// Moving and copying run their command first and close the menus afterwards. The
        /// intersection, extend, chamfer and fillet items below do it the other way round.
        /// </summary>
        private void mnuMove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdMoveSelected();
            HideMenus();
            EnableHover(true);
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdCopyAndPasteSelected();
            HideMenus();
            EnableHover(true);
        }

        #endregion

        #region BARRA DEL DISEGNO

        private void btnDistance_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdDistance();
        }



        /// <summary>
        /// Looks up the layer whose Name matches the new combo value, falling back to the first
        /// layer when no name matches. The chosen layer becomes the current layer and
        /// OnUpdateParams is raised.
        /// </summary>
        private void cmbLayer_EditValueChanged(object sender, EventArgs e)
        {
            XglLayer l = _params.Layers[0];
            foreach (var item in _params.Layers)
            {
                // The event arguments are cast to ChangingEventArgs to read NewValue, so this
                // handler relies on the editor raising that argument type.
                if (item.Name == ((e as DevExpress.XtraEditors.Controls.ChangingEventArgs).NewValue).ToString())
                {
                    l = item;
                    break;
                }
            }
            _params.Layer = l;

            this.OnUpdateParams?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs when the edit-selection dialog is applied. It returns at once if none of its four
        /// flags is set, or if nothing is selected.
        /// </summary>
        private void OnEditSelection(object sender, EventArgs e)
        {
            XglEditSelectionForm f = (XglEditSelectionForm)sender;
            if (!f.ChangeZ && !f.ChangeLayer && !f.GroupElements && !f.UngroupElements) return;

            // The list holds every selected element, of any type. Only the XglLine entries are
            // changed, but the whole list is passed to OnChangeLines.
            List<XglDrawObject> elements = _elements.Where(i => i.Selected).ToList();
            if (elements.Count == 0) return;

            // The layer is matched by name. If no layer has that name, the lines keep their
            // current layer.
            if (f.ChangeLayer)
            {
                XglLayer layer = null;
                foreach (XglLayer item in _params.Layers)
                {
                    if (item.Name == f.LayerName)
                    {
                        layer = item;
                        break;
                    }
                }
                if (layer != null)
                {
                    foreach (var i in elements)
                    {
                        var line = i as XglLine;
                        if (line != null)
                        {
                            // Each line gets its own copy of the layer through CloneEx rather than
                            // a shared instance.
                            line.Layer = layer.CloneEx();
                        }
                    }
                }
            }
            // Both end points, Ps and Pe, get the same Z, so the changed lines lie flat at that
            // height.
            if (f.ChangeZ)
            {
                foreach (var i in elements)
                {
                    var line = i as XglLine;
                    if (line != null)
                    {
                        line.Ps.Z = f.Z;
                        line.Pe.Z = f.Z;
                    }
                }
            }
            // Grouping takes the current _group_counter as the id and then increments it. For
            // example, with a counter of 5 the lines get id 5 and the counter becomes 6.
            // Ungrouping writes 0. If both flags are set, grouping wins.
            if (f.GroupElements || f.UngroupElements)
            {
                int id = f.GroupElements ? _group_counter++ : 0;
                foreach (var i in elements)
                {
                    var line = i as XglLine;
                    if (line != null)
                    {
                        line.GroupId = id;
                    }
                }
            }
            // Subscribers are told that the whole selected list was Modified, after all the
            // requested changes have been applied.
            this.OnChangeLines?.Invoke(this, elements, ObjectOperations.Modified);
        }

        /// <summary>
        /// In questa maniera valorizzeremo il valore di X e di Y.
        /// </summary>
        private void mnuCreateMesh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Subscribers to OnDrawButton can set Cancel to stop the command. The menus are hidden
            // before the check, so they close even when the command is cancelled.
            EventArgsFeedback feedback = new EventArgsFeedback();
            this.OnDrawButton?.Invoke(this, feedback);
            HideMenus();
            if (feedback.Cancel) return;

            XglEditMeshForm f = new XglEditMeshForm(mnuCreateMesh.Caption, _params.Lang, _params.Units);
            // The dialog starts at the grid vertex nearest to the mouse's world X and Y, with Z
            // taken from the current drawing height Zdraw. CmdCreateMesh handles the apply.
            XglVertex v = _grid.NearestXY(_mouse.WorldPosition.X, _mouse.WorldPosition.Y);
            f.X = v.X;
            f.Y = v.Y;
            f.Z = _params.Zdraw;
            f.OnApply += this.CmdCreateMesh;
            f.ShowDialog();
        }

        private void mnuCreateArray_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows the array dialog modally, and CmdCreateArray runs when it is applied.
            EventArgsFeedback feedback = new EventArgsFeedback();
            HideMenus();
            XglEditArrayForm f = new XglEditArrayForm(mnuArray.Caption, _params.Lang, _params.Units);
            f.OnApply += this.CmdCreateArray;
            f.ShowDialog();
        }
        #endregion

        #region BARRA PRINCIPALE 

        /// <summary>
        /// Each axis-rotation toggle first ends the current command with CmdIdle, then starts
        /// rotation about its own axis.
        /// </summary>
        private void chkRotateX_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdIdle();
            this.CmdRotateX();
        }
        private void chkRotateY_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdIdle();
            this.CmdRotateY();
        }
        private void chkRotateZ_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CmdIdle();
            this.CmdRotateZ();
        }
        private void btnAddView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdAddView();
        }
        private void btnDelView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdDelView();
        }
        private void btnCaptureImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CaptureScreen();
        }

        /// <summary>
        /// After storing the colour and calling ChangeFontColor, the scene is re-initialized into
        /// the static buffer with the background and the new parameters. This happens only in
        /// Viewer mode and only when a scene exists.
        /// </summary>
        private void cmbFontcolor_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            _params.FontColor = (System.Drawing.Color)e.Value;
            ChangeFontColor();
            if (_scene != null && _view_mode == ViewMode.Viewer)
            {
                _scene.Initialize(_background, _params, XglDestBuffer.Static);
            }
        }

        /// <summary>
        /// The copy of _params taken before the change keeps the previous values in _prev_params.
        /// The same pattern is used by the viewer toggles below.
        /// </summary>
        private void cmbBackcolor_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            this._prev_params = _params.CloneEx();
            _params.BackColor = (System.Drawing.Color)e.Value;
        }
        /// <summary>
        /// The Z normalisation percentage is not written to _params here. The raw editor value is
        /// sent out through OnSynchItem for subscribers to apply.
        /// </summary>
        private void itmZNormPerc_EditValueChanged(object sender, EventArgs e)
        {
            this._prev_params = _params.CloneEx();
            this.OnSynchItem?.Invoke(this, new KeyValuePair<SynchItems, object>(SynchItems.ZNormPerc, itmZNormPerc.EditValue));
        }

        /// <summary>
        /// Like the Z normalisation value, the resolution is only sent out through OnSynchItem and
        /// is not stored in _params.
        /// </summary>
        private void itmResolution_EditValueChanged(object sender, EventArgs e)
        {
            this._prev_params = _params.CloneEx();
            this.OnSynchItem?.Invoke(this, new KeyValuePair<SynchItems, object>(SynchItems.Resolution, itmResolution.EditValue));
        }

        /// <summary>
        /// Reads itmShowMesh, not an item named after squares, into Viewer.ShowMesh. The unboxing
        /// cast needs the editor value to be a bool.
        /// </summary>
        private void itmShowSquares_EditValueChanged(object sender, EventArgs e)
        {
            this._prev_params = _params.CloneEx();
            _params.Viewer.ShowMesh = (bool)itmShowMesh.EditValue;
        }

        private void itmShowGradation_EditValueChanged(object sender, EventArgs e)
        {
            this._prev_params = _params.CloneEx();
            _params.Viewer.ShowGradation = (bool)itmShowGradation.EditValue;
        }

        private void itmShowAxes_EditValueChanged(object sender, EventArgs e)
        {
            this._prev_params = _params.CloneEx();
            _params.Viewer.ShowAxes = (bool)itmShowAxes.EditValue;
        }


        private void itmShowAreaCalc_EditValueChanged(object sender, EventArgs e)
        {
            this._prev_params = _params.CloneEx();
            _params.Viewer.ShowAreaCalc = (bool)itmShowAreaCalc.EditValue;
        }

        private void itmShowPlant_EditValueChanged(object sender, EventArgs e)
        {
            this._prev_params = _params.CloneEx();
            _params.Viewer.ShowPlant = (bool)itmShowPlant.EditValue;
        }

        private void itmShowBackground_EditValueChanged(object sender, EventArgs e)
        {
            this._prev_params = _params.CloneEx();
            _params.Viewer.ShowBackground = (bool)itmShowBackground.EditValue;
        }

        /// <summary>
        /// Lighting changes go straight into _params without a snapshot in _prev_params, unlike the
        /// viewer toggles above.
        /// </summary>
        private void itmShowLighting_EditValueChanged(object sender, EventArgs e)
        {
            _params.ShowLights = (bool)itmShowLighting.EditValue;
        }

        private void XglDrawBox_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A null value is ignored. Text that does not parse as an integer leaves both the editor
        /// and _params unchanged. Otherwise the value is clamped between FRAME_RATE_MIN and
        /// FRAME_RATE_MAX and written back to the editor and _params.
        /// </summary>
        private void itmFrameRate_EditValueChanged(object sender, EventArgs e)
        {
            if (itmFrameRate.EditValue == null) return;
            if (int.TryParse(itmFrameRate.EditValue.ToString(), out int value))
            {
                int val = value;
                if (value > XglGlobalVars.FRAME_RATE_MAX) val = XglGlobalVars.FRAME_RATE_MAX;
                if (value < XglGlobalVars.FRAME_RATE_MIN) val = XglGlobalVars.FRAME_RATE_MIN;
                itmFrameRate.EditValue = val;
                _params.FrameRate = val;
            }
        }

        private void itmCurrLayer_EditValueChanged(object sender, EventArgs e)
        {

        }

        #endregion
        /// <summary>
        /// Closes the selection, drawing and 3D-shape popups. Handlers call it whether or not their
        /// command went ahead.
        /// </summary>
        private void HideMenus()
        {
            this.mnuSelection.HidePopup();
            this.mnuDrawing.HidePopup();
            this.mnuShape3D.HidePopup();
        }

        /// <summary>
        /// Turns 3D shape display on or off from the toggle's bool value. No snapshot is taken in
        /// _prev_params.
        /// </summary>
        private void itmShowSolid3D_EditValueChanged(object sender, EventArgs e)
        {
            _params.Show3DShapes = (bool)itmShowSolid3D.EditValue;
        }

        private void mnuLineSplit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdSplitHalfLines();
        }

        private void mnuReverseVertex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdReverseLineEnds();
        }

        /// <summary>
        /// ClearAndAppend replaces whatever edit modes are active with scale-selection mode. The
        /// rotate item below does the same with RotateSelection.
        /// </summary>
        private void mnuScaleFigure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _modes.ClearAndAppend(Classes.EditMode.ScaleSelection);
            HideMenus();
            EnableHover(true);
        }

        private void mnuRotateFigure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _modes.ClearAndAppend(Classes.EditMode.RotateSelection);
            HideMenus();
            EnableHover(true);
        }

        /// <summary>
        /// Hover is turned off while the anchored-move mode is appended in its Idle phase. Unlike
        /// ClearAndAppend, this keeps any modes that are already active.
        /// </summary>
        private void mnuMoveLineAnchored_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EnableHover(false);
            _modes.Append(Classes.EditMode.MoveLineAnchor, EditPhase.Idle);
            HideMenus();
            // If something is hovered, or any element already has an anchor point, a mouse-down at
            // the current world position is fed straight into MouseLineAnchor. It uses the
            // MoveLineAnchor entry just appended, which First finds because the Append above added
            // it.
            if (_vars.Hovered.Count > 0 || _elements.Any(i => i.AnchorPoint != null))
            {
                var mode = _modes.Items.First(i => i.Key == EditMode.MoveLineAnchor);
                XglMouseDrawingParams args = new XglMouseDrawingParams(MouseButtonType.Down, _mouse.WorldPosition, mode);
                this.MouseLineAnchor(args);
            }
            // Hover is turned back on after the mouse-down has been fed to MouseLineAnchor.
            EnableHover(true);
        }

        private void toolTipController1_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {

        }

        private void btnRedo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdRedo();
        }

        private void mnuJoinVertex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdJoinLinesAndMove();
            HideMenus();
            EnableHover(true);
        }

        private void btnZoomRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdZoomRegion();
        }

        private void itmCurrLayer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Splitting at intersections, cutting to an intersection, extend, chamfer and fillet all
        /// close the menus before their command runs and turn hover back on after it.
        /// </summary>
        private void mnuSplitIntersection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HideMenus();
            CmdSplitIntersection();
            EnableHover(true);
        }

        private void mnuCutIntersection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HideMenus();
            CmdCutToIntersection();
            EnableHover(true);
        }

        /// <summary>
        /// Like the arc button and mesh creation, rod drawing only starts if no OnDrawButton
        /// subscriber sets Cancel.
        /// </summary>
        private void btnRod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventArgsFeedback feedback = new EventArgsFeedback();
            this.OnDrawButton?.Invoke(this, feedback);
            if (feedback.Cancel) return;
            CmdRod();
        }

        private void mnuExtend_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HideMenus();
            CmdExtend();
            EnableHover(true);
        }

        private void mnuChamfer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HideMenus();
            CmdJoinAndCut();
            EnableHover(true);
        }

        private void mnuOffset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdOffset();
            HideMenus();
            EnableHover(true);

        }

        private void btn3DBox_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cmd3DCreate();
        }

        /// <summary>
        /// Text typed in the command field is passed to ParseInput. On success the field is cleared
        /// and focus goes back to the GL control. Any exception is shown as an error, and the typed
        /// text is then left in place.
        /// </summary>
        private void itmCommands_EditValueChanged(object sender, EventArgs e)
        {
            if (itmCommands.EditValue == null) return;
            try
            {
                this.ParseInput(itmCommands.EditValue.ToString());
                itmCommands.EditValue = "";
                this._gclCurrent.Focus();

            }
            catch (Exception ex)
            {
                XglMessages.ShowError(ex);
            }

        }

        /// <summary>
        /// The toolbar and popup-menu entries for 3D shapes share the same Cmd3DCreate, Cmd3DEdit,
        /// Cmd3DDelete and Cmd3DMove commands.
        /// </summary>
        private void mnuCreateShape3D_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cmd3DCreate();
        }

        private void btn3DBoxEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cmd3DEdit();
        }

        private void mnuEditShape3D_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cmd3DEdit();
        }

        private void btn3DShapeDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cmd3DDelete();
        }

        private void mnuDeleteShape3D_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cmd3DDelete();
        }

        /// <summary>
        /// Any change in the layer selection editor is handed on to the scene through
        /// PassLayersTagToScene.
        /// </summary>
        private void itmSelectLayers_EditValueChanged(object sender, EventArgs e)
        {
            this.PassLayersTagToScene();
        }

        private void btn3DShapeMove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cmd3DMove();

        }

        private void mnuMoveShape3D_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Cmd3DMove();
        }

        /// <summary>
        /// The editor holds a transparency clamped to the range 0 to 1, and the alpha is derived
        /// from it as 1 minus that transparency. For example, 0.25 gives an alpha of 0.75, and an
        /// input of 1.4 is clamped to 1, giving an alpha of 0.
        /// </summary>
        private void itmAreaCalcTrasparency_EditValueChanged(object sender, EventArgs e)
        {
            if (itmAreaCalcTrasparency.EditValue == null) return;
            if (float.TryParse(itmAreaCalcTrasparency.EditValue.ToString(), out float value))
            {
                if (value > 1) value = 1;
                if (value < 0) value = 0;
                var alpha = 1 - value;
                itmAreaCalcTrasparency.EditValue = value;
                _params.Viewer.AreaCalcAlpha = alpha;
            }
        }

        private void mnuAssignLyAndZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdAssignLayerAndZ();
        }

        private void mnuEditPhysical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CmdEditLY();
        }

        /// <summary>
        /// Regenerating clears the undo history, if there is one, and raises OnRestoreCad with the
        /// original sender. RTreeInit is called only after the subscribers have returned, so it
        /// runs on whatever they restored.
        /// </summary>
        private void btnRegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _history?.Clear();
            this.OnRestoreCad?.Invoke(sender, EventArgs.Empty);
            RTreeInit();
        }

        private void btnArc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EventArgsFeedback feedback = new EventArgsFeedback();
            this.OnDrawButton?.Invoke(this, feedback);
            if (feedback.Cancel) return;
            CmdArc();
        }


        private void cmbAreaColor_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            this._prev_params = _params.CloneEx();
            _params.Viewer.AreaColor = (System.Drawing.Color)e.Value;
        }

        /// <summary>
        /// The property form edits _params.Light1 directly while it is shown modally.
        /// </summary>
        private void itmLightsSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            XglPropertyForm form = new XglPropertyForm();
            form.SelectedObject = _params.Light1;
            form.ShowDialog();
        }

        /// <summary>
        /// Expects the form's SelectedObject to be an XglLightParameters, and copies its values
        /// into Light1 through Assign.
        /// </summary>
        private void OnApply_Light(object sender, EventArgs e)
        {
            var o = (sender as XglPropertyForm).SelectedObject;
            _params.Light1.Assign((XglLightParameters)o);
        }

        private void XglDrawBox_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clamped between FONT_SIZE_MIN and FONT_SIZE_MAX like the frame rate. In addition, the
        /// clamped size is sent out through OnSynchItem.
        /// </summary>
        private void itmFontSize_EditValueChanged(object sender, EventArgs e)
        {
            if (itmFontSize.EditValue == null) return;
            if (float.TryParse(itmFontSize.EditValue.ToString(), out float value))
            {
                float val = value;
                if (value > XglGlobalVars.FONT_SIZE_MAX) val = XglGlobalVars.FONT_SIZE_MAX;
                if (value < XglGlobalVars.FONT_SIZE_MIN) val = XglGlobalVars.FONT_SIZE_MIN;
                itmFontSize.EditValue = val;
                _params.FontSize = val;
                this.OnSynchItem?.Invoke(this, new KeyValuePair<SynchItems, object>(SynchItems.FontSize,itmFontSize.EditValue));
            }
        }

        private void mnuFillet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HideMenus();
            CmdJoinWithArc();
            EnableHover(true);
        }

        /// <summary>
        /// Change languagge
        /// </summary>
        private void RefreshLanguageEditSelectMenu()
        {
            // The array icon is set before the null check on Lang, so it is applied even when no
            // language is loaded. Captions come from string ids, some with a parenthesised second
            // string or a trailing ellipsis.
            mnuArray.ImageOptions.Image = Resources.Array_16x16;
            if (_params.Lang == null) return;
            mnuCopy.Caption = _params.Lang.RetString("ID_LBL_0315");
            mnuDelete.Caption = _params.Lang.RetString("ID_MSG_0144") + " (" + _params.Lang.RetString("ID_LBL_0745") + ")";
            mnuEdit.Caption = _params.Lang.RetString("ID_LBL_0167") + " (" + _params.Lang.RetString("ID_LBL_0744") + ")";
            mnuEditPhysical.Caption = _params.Lang.RetString("ID_LBL_0484") + "...";
            mnuMove.Caption = _params.Lang.RetString("ID_MSG_0199");
            mnuMove.ImageOptions.Image = Resources.MoveCol_16x16;
            mnuScaleFigure.Caption = _params.Lang.RetString("ImportForm.lblScale.Text");
            mnuUngroupLines.Caption = _params.Lang.RetString("ID_LBL_0482");
            mnuGroupLines.Caption = _params.Lang.RetString("ID_LBL_0483");
            mnuLineSplit.Caption = _params.Lang.RetString("ID_MSG_0161");
            mnuSplitIntersection.Caption = _params.Lang.RetString("ID_MSG_0159") + "...";
            mnuChamfer.Caption = _params.Lang.RetString("ID_MSG_0157");
            mnuFillet.Caption = _params.Lang.RetString("ID_MSG_0282");
            mnuReverseVertex.Caption = _params.Lang.RetString("ID_MSG_0234");
            mnuOffeset.Caption = _params.Lang.RetString("ID_LBL_0751") + "...";
            mnuRotateFigure.Caption =  _params.Lang.RetString("ID_LBL_0608") + "...";
            mnuArray.Caption = _params.Lang.RetString("ID_LBL_0750") + "...";
            mnuExtend.Caption = _params.Lang.RetString("ID_MSG_0158");
            mnuCutIntersection.Caption = _params.Lang.RetString("ID_MSG_0283");

        }

    }
}
