/*
 * Connects the drawing control's toolbar buttons, view combo box and editors to CAD work on the
 * hosted model. It also exposes the properties that configure the control. Many button handlers
 * follow one path: give focus to CADFrame, create an XglOperations bound to this control, start a
 * single operation, then raise OnButtonClick so listeners see the click after the operation has
 * begun. The 3D shape handlers work through dialog forms instead and commit their results through
 * the model's UndoRedo, so each change can be undone. They then invalidate the model and report
 * the change through ValueAdded. Several property setters act on the CAD model at once, for
 * example locking editing, pushing the georeference translation or switching the cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals.Enums;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Controls
{
    /// <summary></summary>
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
       #region Eventos

       /// <summary></summary>
       public event EventChangedEntities OnChangeEntities
       {
          // Subscription uses explicit add and remove accessors that apply += and -= to the named
          // members, with no locking around them.
          add { nh += value; }
          remove { nh -= value; }
       }

       /// <summary></summary>
       public event EventValidateEntities OnValidateEntities
       {
          add { ni += value; }
          remove { ni -= value; }
       }

       /// <summary></summary>
       public event EventSelection OnSelection
       {
          add { nj += value; }
          remove { nj -= value; }
       }

       /// <summary></summary>
       public event Act<(int, devDept.Geometry.Point3D)> OnHoverMesh
       {
          add { nk += value; }
          remove { nk -= value; }
       }

       /// <summary></summary>
       public event EventSelectEntities OnHoverEntity
       {
          add { nl += value; }
          remove { nl -= value; }
       }

       /// <summary></summary>
       public event EventChangedView OnChangeCustomView
       {
          add { nm += value; }
          remove { nm -= value; }
       }

       #endregion //Eventos

       #region Variables públicas

       /// <summary></summary>
       public event EventGEarthCaptureXY OnGEarthCaptureXY
       {
          add { nn += value; }
          remove { nn -= value; }
       }

       #endregion //Variables públicas

       #region Eventos privados

       /// <summary></summary>
       void OnButtonZoomAll( Object oSender, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          // Focus moves to the CAD frame before the operation starts, so keyboard input that
          // follows goes to the drawing rather than the toolbar item that was clicked.
          CADFrame.Focus();

          // A fresh XglOperations is built on this control for each click, and no instance is kept
          // between clicks.
          new Operations.XglOperations( this ).ZoomAll();

          // The null check makes a click with no subscribers a plain no-op, and listeners are
          // notified only after ZoomAll has run.
          if ( OnButtonClick != null )
             OnButtonClick( oSender, e );
       }

       /// <summary></summary>
       void OnButtonItemClick( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary>Envía a la ventana de operaciones el evento de direcccionar la vista de la camara seleccionada</summary>
       void OnImageComboBoxEditCustomViewIndexChang( Object oSender, EventArgs e )
       {
          // The pattern match yields the combo's Text only when the sender really is an
          // ImageComboBoxEdit; any other sender gives null.
          string strSelectedView = ( oSender as DevExpress.XtraEditors.ImageComboBoxEdit ) is DevExpress.XtraEditors.ImageComboBoxEdit comboEdit
                                    ? comboEdit.Text 
                                    : null;

          // A null name, from a different sender or from a null Text, falls back to the top view's
          // name, so SelectedView is never set to null from here.
          if ( strSelectedView == null ) 
             strSelectedView = XglGlobalVars.TopView.Name;

          // This does the same work as the text-changed handler below, so changing either the
          // index or the text stores the same view name.
          Parameters.SelectedView = strSelectedView;
       }

       /// <summary>Envía a la ventana de operaciones el evento de direcccionar la vista de la camara seleccionada</summary>
       void OnImageComboBoxEditCustomViewTextChang( Object oSender, EventArgs e )
       {
          string strSelectedView = (oSender as DevExpress.XtraEditors.ImageComboBoxEdit) is DevExpress.XtraEditors.ImageComboBoxEdit comboEdit
                                    ? comboEdit.Text
                                    : null;

          if ( strSelectedView == null ) 
             strSelectedView = XglGlobalVars.TopView.Name;

          Parameters.SelectedView = strSelectedView;
       }

       /// <summary></summary>
       void OnButtonColor( Object O, DevExpress.XtraEditors.Controls.CloseUpEventArgs e )
       {
          // e.Value is unboxed straight to Color, so the picker must hand back a Color value when
          // it closes.
          Parameters.BackColor = (System.Drawing.Color)e.Value;
       }

       /// <summary></summary>
       void OnButtonTransparencyEditValueChanged( Object O, EventArgs e )
       {
          // A cleared editor leaves Transparency unchanged.
          if ( tc.EditValue == null ) 
             return;

          // Text that does not parse as a double is ignored, and the last stored Transparency
          // stays as it was.
          if ( double.TryParse( tc.EditValue.ToString(), out double valor ) )
          {
             // The value is clamped to the range 0 to 95, so 120 becomes 95 and -5 becomes 0.
             valor = valor > 95 ? 95 : valor < 0 ? 0 : valor;

             // Writing the clamped value back shows the limit in the editor; if that write raises
             // this handler again, the value is already in range and passes through unchanged.
             tc.EditValue = valor;

             // Only the stored copy is rounded to three decimals, so an entry of 42.12345 shows as
             // entered but is stored as 42.123.
             Parameters.Transparency = Math.Round( valor, 3 );
          }
       }

       /// <summary></summary>
       void OnButtonGenAndPrint( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          // Unlike OnButtonGenAndPrint1, this handler copies the view as an image without raising
          // OnButtonClick.
          CopyToClipboard();
       }

       /// <summary></summary>
       void OnButtonGenAndPrint1( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          // The raster copy comes first, so listeners are notified only after the clipboard holds
          // the image.
          CopyToClipboard();
          
          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void CopyToClipboard()
       {
          ( CADFrame.Model as devDept.Eyeshot.Control.Workspace ).CopyToClipboardRaster();
       }

       /// <summary></summary>
       void OnButtonCopyHighlight(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).CopyHighlight();

          if ( OnButtonClick != null )
             OnButtonClick( sender, e );
       }

       /// <summary></summary>
       void OnButtonOffset(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).Offset( true );

          if ( OnButtonClick != null )
             OnButtonClick( sender, e );
       }

       /// <summary>
       /// No operation starts here; the click is only passed on to OnButtonClick subscribers.
       /// </summary>
       void OnButtonCreatePath(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
       {
          if (OnButtonClick != null)
            OnButtonClick( sender, e );
       }

       /// <summary></summary>
       void OnButtonAdjust(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
       {
          CADFrame.Focus();

          // Adjust, Offset, TrimPart and Extend are all started with true.
          new Operations.XglOperations( this ).Adjust( true );

          if ( OnButtonClick != null )
             OnButtonClick( sender, e );
      }

       /// <summary></summary>
       void OnButtonTrimPart( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).TrimPart( true );

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonExtend( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).Extend( true );

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonErase0001( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          // Erase takes no argument, while EraseSection just below uses a separate operation.
          new Operations.XglOperations( this ).Erase();

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonEraseSection( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).EraseSection();

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonPolylineMake( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).PolylineMake();

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonFillet( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          // The null-conditional Invoke behaves like the explicit null checks in the other
          // handlers.
          new Operations.XglOperations( this ).Fillet( true, 0 );

          OnButtonClick?.Invoke( O, e );
       }

       /// <summary></summary>
       void OnButtonOK( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          // OK, Cancel and Redo do no work of their own and only forward the click.
          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonCancel( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonRedo( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonArea( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          // An empty name means no zoom at the end.
          string strAreaName = string.Empty;

          // A layer that does not exist gives null from FirstOrDefault, and ?? turns that into
          // false, so a missing layer counts as hidden.
          bool bAreaLayer = CADFrame.Model.Layers.FirstOrDefault( L => L.Name == XglAreaLayers.Area.ToString() )?.Visible ?? false;
          bool bCadArea = CADFrame.Model.Layers.FirstOrDefault( L => L.Name == XglCadLayers.CadArea.ToString() )?.Visible ?? false;

          // In Viewer mode the Area layer wins over the CadArea layer when both are visible. In
          // other modes this block is skipped, so a visible area layer leaves the name empty and
          // nothing zooms.
          if ( ViewMode == ViewMode.Viewer )
          {
             strAreaName = bAreaLayer? XglAreaLayers.Area.ToString() : bCadArea? XglAreaLayers.CadArea.ToString() : "";
          }

          // This fallback runs in any mode when neither area layer is visible.
          if ( ! bAreaLayer && ! bCadArea )
          {
             // ?? binds tighter than ?:, so this reads as (visible ?? false) ? layer name : "".
             // The InicidentalD layer is used only when it exists and is visible.
             strAreaName = CADFrame.Model.Layers.FirstOrDefault( L => L.Name == XglCadLayers.InicidentalD.ToString() )?.Visible ?? false? XglCadLayers.InicidentalD.ToString() : "";
          }

          // CalcAreaZoomFit runs only when some layer name was chosen above.
          if ( strAreaName != "" )
             CalcAreaZoomFit( strAreaName );
       }

       /// <summary></summary>
       void OnButtonChamfer( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).Chamfer( true, 0 );

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonDeleteLastPoint( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).DeleteLastPoint();

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonShape3DAdd( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          // The add form opens with ShapeTypes.Box as its starting type and receives the current
          // units and georeference translation.
          var shape3DForm = new Forms.XglShape3DForm( this, ShapeTypes.Box, Parameters.Units, GeorefTranslation );

          // The return value is discarded; the outcome is read from the form's DialogResult just
          // below.
          var _ = shape3DForm.ShowDialog();

          if ( shape3DForm.DialogResult == System.Windows.Forms.DialogResult.OK )
          {
             XglCadLibrary.Entities.XglShape shape = null;

             try
             {
                // GetNewID is evaluated before the constructor runs, so an ID is used up even when
                // construction throws.
                shape = new XglCadLibrary.Entities.XglShape( shape3DForm.Properties, 
                                                                  GetNewID() );
             }
             catch
             {
                // Any construction exception is swallowed and turned into null, which leads to the
                // error message naming the shape.
                shape = null;
             }

             if ( shape != null )
             {
                // Adding through UndoRedo makes the new shape undoable, placed on its own layer
                // with its own color.
                CADFrame.Model.UndoRedo.EntityAdd( shape, shape.LayerName, shape.Color );

                CADFrame.Model.Invalidate();

                // ValueAdded reports the shape as Added only after it is in the model and a
                // repaint has been requested.
                this.ValueAdded( shape, ObjectOperations.Added, null );
             }

             else
                XglMessageWin.Error( Properties.Resources.MSG_ShapeError, shape3DForm.Properties.Name );
          }

          // OnButtonClick is raised whether the dialog ended with OK, with cancel, or with a shape
          // error.
          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonShape3DEdit( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          var shapes = XglCadLibrary.Entities.XglShape.Shapes( this );

          // With no shapes in the model, no dialog opens and only the click is forwarded.
          if ( shapes.Count > 0 )
          {
             // The selection dialog opens with the first shape preselected.
             var sForm = new Forms.XglSelect3DForm( Properties.Resources.TXT_EditShape, shapes, shapes[0] );

             if ( sForm.ShowDialog() == System.Windows.Forms.DialogResult.OK )
             {
                OpenShapeForm( sForm.Shape );
             }
          }

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       public void OpenShapeForm( Entities.XglShape shape )
       {
          // A null shape returns without opening any form.
          if ( shape == null )
             return;

          var shape3DForm = new Forms.XglShape3DForm( this, shape, Parameters.Units, GeorefTranslation );

          shape3DForm.ShowDialog();

          // Only OK applies the edit, and the properties from the form replace the given shape.
          if ( shape3DForm.DialogResult == System.Windows.Forms.DialogResult.OK )
             OnShape3DEdit( shape3DForm.Properties, shape );
       }

       /// <summary></summary>
       void OnShape3DEdit( XglShapeInfos shapeInfos, Entities.XglShape shapePrev )
       {
          Entities.XglShape shapeNew = null;

          try
          {
             // The replacement is built with ID 0 because its identity is copied from the previous
             // shape right after.
             shapeNew = new Entities.XglShape( shapeInfos, 0 );
          }
          catch
          {
             // A construction failure ends the edit quietly, and the model keeps the previous
             // shape untouched.
             return;
          }

          if ( shapeNew != null )
          {
             // ID, SourceID and LayerName are copied so the replacement keeps the old shape's
             // identity and layer; other properties come from the form.
             shapeNew.ID = shapePrev.ID;
             shapeNew.SourceID = shapePrev.SourceID;
             shapeNew.LayerName = shapePrev.LayerName;

             // Swapping the old entity for the new one in a single EntitiesModify call makes the
             // whole edit one undo step.
             this.CADFrame.Model.UndoRedo.EntitiesModify( new List<devDept.Eyeshot.Entities.Entity>() { shapePrev }, 
                                                          new List<devDept.Eyeshot.Entities.Entity>() { shapeNew } );

             this.CADFrame.Model.Invalidate();

             this.ValueAdded( shapeNew, ObjectOperations.Modified, null );
          }
          else
             XglMessageWin.Error( Properties.Resources.MSG_ShapeError, shapeInfos.Name );
       }

       /// <summary></summary>
       void OnButtonShape3DRemove( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          var shapes = XglCadLibrary.Entities.XglShape.Shapes( this );

          if ( shapes.Count > 0 )
          {
             var sForm = new Forms.XglSelect3DForm( Properties.Resources.TXT_DeleteShape, shapes, shapes[0] );

             if ( sForm.ShowDialog() == System.Windows.Forms.DialogResult.OK )
             {
                // An empty replacement list turns EntitiesModify into an undoable removal of the
                // chosen shape.
                this.CADFrame.Model.UndoRedo.EntitiesModify( new List<devDept.Eyeshot.Entities.Entity> { sForm.Shape }, 
                                                             new List<devDept.Eyeshot.Entities.Entity>() );

                this.CADFrame.Model.Invalidate();

                // The removed shape is reported as Removed; this handler raises no OnButtonClick.
                this.ValueAdded( sForm.Shape, ObjectOperations.Removed, null );
             }
          }
        }

       /// <summary></summary>
       void OnButtonEditCopy( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          // The current selection is read first, and a null result ends the handler.
          List<devDept.Eyeshot.Entities.Entity> enSelected = this.CADFrame.Model.GetSelected();

          if ( enSelected == null )
             return;

          if ( enSelected.Count > 0 )
             if ( !enSelected.Select( e1 => e1 is Entities.XglPolygon ).ToList().Any() )
                return;

          CADFrame.Focus();

          // Copy calls XglCopyMove with both flags false, while Move below passes both as true.
          new Operations.XglOperations( this ).XglCopyMove( false, false );

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonEditMove( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).XglCopyMove( true, true );

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonMcut( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).Mcut( false );

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonEditScale( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          // Mcut and Scale are both started with false.
          new Operations.XglOperations( this ).Scale( false );

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonEditRotate( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          new Operations.XglOperations( this ).Rotate();

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       /// <summary></summary>
       void OnButtonEditBase( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          // BLUpdate is the operation started by the base button.
          new Operations.XglOperations( this ).BLUpdate();

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       #endregion //Eventos privados

       #region Metodos privados

       /// <summary></summary>
       void NotifyObject( devDept.Eyeshot.Layer newLayer )
       {
          // Once the layer operation has run, oc is set, so later calls return here while it stays
          // true.
          if ( oc )
             return;

          // A layer change only applies when something is selected and no operation is running.
          if ( CADFrame.Model.GetSelected().Count == 0 )
             return;

          if ( !IsIdle )
             return;

          new Operations.XglOperations( this ).Layer( newLayer );

          oc = true;
       }

       /// <summary>Obtiene customview seleccionado en margen de operaciones</summary>
       public XglCustomView GetCurrentCustomView( )
       {
          // Target, zoom and rotation are all read from the active viewport's camera, so other
          // viewports are ignored.
          var targetPos = CADFrame.Model.ActiveViewport.Camera.Target;
          var zoomFactor = CADFrame.Model.ActiveViewport.Camera.ZoomFactor;

          CADFrame.Model.ActiveViewport.Camera.Rotation.ToEulerAngles( out double pitch, 
                                                                            out double head,
                                                                            out double skew );

          // The Euler angles come back in radians and are turned into degrees; for example π/2
          // gives 90.
          pitch *= 180 / Math.PI;
          head  *= 180 / Math.PI;
          skew  *= 180 / Math.PI;

          // The view name is pg.EditValue.ToString(), so pg must hold a non-null value. Zoom and
          // angles are narrowed from double to float.
          var currentCustomView = new XglCustomView( pg.EditValue.ToString(),
                                                          targetPos,
                                                          (float)zoomFactor,
                                                          (float)pitch,
                                                          (float)head,
                                                          (float)skew );

          return currentCustomView;
       }

       /// <summary></summary>
       void OnButtonPhotoMake( Object O, DevExpress.XtraBars.ItemClickEventArgs e )
       {
          CADFrame.Focus();

          // The photo button starts FModMake and then forwards the click like the edit buttons.
          new Operations.XglOperations( this ).FModMake();

          if ( OnButtonClick != null )
             OnButtonClick( O, e );
       }

       #endregion //Metodos privados

       #region Propiedades

       /// <summary></summary>
       public Dictionary<object, List<devDept.Eyeshot.Entities.Entity>> RegionsAC
       {
          get { return ns; }
       }

       /// <summary></summary>
       public devDept.Geometry.linearUnitsType Units
       {
          get { return nt; }
          set { nt = value; }
       }

       /// <summary></summary>
       public TalsaFen.ModelGl.Controls.ModelDesignControl CADFrame
       {
          // The setter is private, so the CAD frame can be assigned only from inside this class;
          // nearly every handler above depends on it.
          get { return nu; }
          private set { nu = value; }
       }

       /// <summary></summary>
       public XglDrawBoxParameters Parameters
       {
          get { return nv; }
          set { nv = value; }
       }

       /// <summary></summary>
       public Utility.XglDynamicMarkers Markers
       {
          get { return nw; }
          private set { nw = value; }
       }

       /// <summary></summary>
       public ViewMode ViewMode
       {
          get { return nx; }
          set
          {
             // The mode is stored before ShowBars runs and before the edit lock changes.
             nx = value;

             ShowBars( value );

             // Editor unlocks editing and Viewer locks it; any other mode leaves the lock as it
             // was.
             if ( nx == ViewMode.Editor )
             {
                EnableDynamicCAD = true;
                return;
             }

             if ( nx == ViewMode.Viewer )
                EnableDynamicCAD = false;
          }
       }

       /// <summary></summary>
       public XglLegend Legend
       {
          get { return ny; }
          set
          {
             ny = value;

             // The model is refreshed immediately so a new legend shows without waiting for
             // another redraw.
             CADFrame.Model.Refresh();
          }
       }

       /// <summary></summary>
       public List<XglInfo> Infos
       {
          get { return nz; }
          set { nz = value; }
       }

       /// <summary></summary>
       public bool ShowIconView
       {
          // Only the first viewport's view cube is read and set.
          get { return CADFrame.Model.Viewports[0].ViewCubeIcon.Visible; }
          set { CADFrame.Model.Viewports[0].ViewCubeIcon.Visible = value; }
       }

       /// <summary></summary>
       bool EnableDynamicCAD
       {
          get { return oa; }
          set
          {
             oa = value;

             // Disabling dynamic CAD locks the model's editing, and the model is then invalidated
             // so it redraws.
             CADFrame.Model.Edit.Locked = !value;

             CADFrame.Model.Invalidate();
          }
       }

       /// <summary></summary>
       public TalsaFen.ModelGl.Makers.OperationStatus Status
       {
          get { return ob; }
          set
          {
             ob = value;

             // Tips are updated before OnCadPropertyChanged fires, so listeners see tips that
             // match the new status.
             UpdateTips();

             OnCadPropertyChanged?.Invoke( this, CadProperty.Status );
          }
       }

       /// <summary></summary>
       public bool IsIdle
       {
          // IsIdle is true only for OperationStatus.Idle; NotifyObject relies on it before
          // changing layers.
          get { return Status == TalsaFen.ModelGl.Makers.OperationStatus.Idle; }
       }

       /// <summary></summary>
       public XglCadLibrary.Helper.XglLanguageManager Language
       {
          get { return ol; }
          set
          {
             ol = value;

             // Setting a language applies it to this control at once, so the value must not be
             // null.
             ol.SelectLanguage( this );
          }
       }

       /// <summary></summary>
       public List<XglCustomView> Views
       {
          get { return od; }
          set { od = value; }
       }

       /// <summary></summary>
       public string WorkingDir
       {
          get { return oe; }
          set { oe = value; }
       }

       /// <summary></summary>
       public int GetNewID()
       {
          // The ID is returned before the increment: with of at 5 the call returns 5 and the next
          // call returns 6. There is no locking around it.
          return of++;
       }

       /// <summary></summary>
       public List<string> Errors
       {
          get { return og; }
          set { og = value; }
       }

       /// <summary></summary>
       public devDept.Geometry.Point3D GeorefTranslation
       {
          get { return oi; }
          set
          {
             oi = value;

             // The translation is also pushed to the model's Maker, so new geometry uses the same
             // offset as the shape forms.
             CADFrame.Model.Maker.GeorefTranslation = oi;
          }
       }

       /// <summary></summary>
       bool? EnhancedGraphics
       {
          get { return oh; }
          set { oh = value; }
       }

       /// <summary></summary>
       public bool GEarthCaptureXY
       {
          get { return oo; }
          set
          {
             oo = value;

             // Turning capture on switches to a cross cursor over the CAD frame, and turning it
             // off restores the default cursor.
             CADFrame.Cursor = value ? System.Windows.Forms.Cursors.Cross : System.Windows.Forms.Cursors.Default;
          }
       }

       #endregion //Propiedades
    }
}
