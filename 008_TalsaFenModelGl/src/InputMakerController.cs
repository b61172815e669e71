using System;
using System.Collections.Generic;
using Eyeshot = devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using System.Windows.Forms;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Classe per la gestione dell'input con il mouse per la creazione di entità grafiche
    /// </summary>
    public class InputMakerController : InputController
    {
        #region Data Members

        private MakerController makerController;
        private bool autoOrtho;
        private InputSession inSession;
        private ConstructionAided construction;
        private Point3D lastPoint;
        private Point3D georefTranslation = Point3D.Origin;
        private Point3D lastCameraLocation = new Point3D();
        private bool cameraMoved = false;
        private Eyeshot.actionType previousActionMode;

        #endregion

        #region Costructor

        public InputMakerController(ModelDesign md, MakerController mk)
            : base(md)
        {
            makerController = mk;

            Construction = new ConstructionAided(Model);
            // Points produced by the construction aids are routed through
            // ConstructionAided_Input3DPoint into the same session handling as mouse clicks.
            Construction.OnInput3DPoint += ConstructionAided_Input3DPoint;
            Construction.Enable = true;

            Init();
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Inizializzazione campi per controller
        /// </summary>
        private void Init()
        {
            InSession = null;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Indica se abilitare la direzione di input delle coordinate
        /// secondo i 2 assi ortogonali 
        /// </summary>
        public bool AutoOrtho
        {
            get { return autoOrtho; }
            set
            {
                autoOrtho = value;

                // The ortho setting is mirrored into ConstructionAided so that aided constructions
                // follow the same lock as plain clicks.
                if (Construction != null)
                    Construction.AutoOrtho = autoOrtho;
            }
        }

        /// <summary>
        /// Gestione sessione attiva di input
        /// </summary>
        public InputSession InSession
        {
            get { return inSession; }
            private set { inSession = value; }
        }

        /// <summary>
        /// Gestione costruzioni ausiliari (allineamenti...)
        /// </summary>
        public ConstructionAided Construction
        {
            get { return construction; }
            private set { construction = value; }
        }

        /// <summary>
        /// Ultimo punto inserito sul piano attivo
        /// </summary>
        public Point3D LastPoint
        {
            get { return lastPoint; }
            set { lastPoint = value; }
        }

        /// <summary>
        /// Traslazione punti inseriti sul piano posizionato nel 
        /// georiferimento attivo
        /// </summary>
        public Point3D GeorefTranslation
        {
            get { return georefTranslation; }
            set
            {
                georefTranslation = value;

                // Construction is set in the constructor, so it is not null here.
                Construction.GeorefTranslation = georefTranslation;
            }
        }
        /// <summary>
        /// Indica se è abilitato il posizionamento sulla griglia
        /// per l'inserimento dei punti
        /// </summary>
        public bool SnapToGrid
        {
            get { return Snap.SnapToGrid; }
            set
            {
                // The getter reads Snap without a null check, so only the setter is guarded.
                if (Snap != null)
                    Snap.SnapToGrid = value;
            }
        }

        /// <summary>
        /// Imposta incremento per il posizionamento dei punti sul piano
        /// </summary>
        public float SnapGridStep
        {
            get { return Snap.SnapGridStep; }
            set
            {
                if (Snap != null)
                    Snap.SnapGridStep = value;
            }
        }

        #endregion

        #region Event Class

        #endregion

        #region Public Methods

        /// <summary>
        /// Indica se attivare o meno la funzione di ortogonalità
        /// </summary>
        public bool IsOrthoEnable()
        {
            // Ortho can be forced on per move by holding Shift, whatever the variable name says.
            // AutoOrtho keeps it on permanently.
            bool isControlKey = (Control.ModifierKeys & Keys.Shift) != 0;

            return AutoOrtho || isControlKey;
        }

        /// <summary>
        /// Calcola le coordinate ortogonali tra 2 punti sul piano xy veloce
        /// </summary>
        /// <param name="pt">Punto attuale</param>
        /// <returns>Punto in coordinate ortogonali rispetto al punto precedente</returns>
        public Point3D OrthoPoint(Point3D pt, Point3D lastPt)
        {
            // When ortho is off, or there is no previous point, the point is returned unchanged.
            if (IsOrthoEnable())
            {
                if (lastPt != null)
                {
                    //Definizione piano di lavoro
                    Point2D lastP = Model.WorkPlane.Project(pt);
                    Point2D newP = Model.WorkPlane.Project(lastPt);

                    //Calcolo coordinate
                    if (System.Math.Abs(lastP.X - newP.X) > System.Math.Abs(lastP.Y - newP.Y))
                        return Model.WorkPlane.PointAt(new Point2D(lastP.X, newP.Y));
                    else
                        return Model.WorkPlane.PointAt(new Point2D(newP.X, lastP.Y));
                }
            }
            return pt;
        }

        /// <summary>
        /// Resetta la sessione
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            LastPoint = null;
            Snap.LastPoint = null;
            Construction?.Reset(false, true);
        }

        /// <summary>
        /// Inizia una sessione di input usata per le entità da inserire solitamente
        /// </summary>
        /// <param name="session">Nuova sessione</param>
        /// <param name="force">Forzatura inizio sessione</param>
        /// <param name="initPoints">Eventuali punti già inseriti per l'intiazione della sessione</param>
        public void StartInputSession(InputSession session, bool force = false, List<Point3D> initPoints = null)
        {
            InSession = session;
            // A null session or one without parameters is only stored. Nothing is started for it.
            if ((session != null) && (session.NParams > 0))
            {
                if (!session.SessionStarted)
                {
                    if (makerController.CurrentMaker.FirstExe)
                    {
                        // The selection is cleared only on the maker's first execution, and only
                        // when a parameter is already current.
                        if (session.CurrentParams != InputSession.InputParamsType.None)
                            Model.Entities.ClearSelection();

                        Model.Invalidate();
                    }

                    // Every Executed flag is cleared before replaying initPoints, so each replayed
                    // point fills the parameters from the first one.
                    session.Reset();

                    if (initPoints != null)
                    {
                        for (int i = 0; i < initPoints.Count; i++)
                            MouseClickControl(Model.GetViewport(), session, initPoints[i], null);
                    }

                    // This is called with SessionStarted still false, so the first parameter is
                    // not marked executed. It only configures the action mode, filter and snap for
                    // it.
                    GoNextInputParam(session);
                }
                else
                {
                    if (force)
                    {
                        // A session that is already running is pushed forward only when forced,
                        // and it gets the origin as its point.
                        MouseClickControl(Model.GetViewport(), session, new Point3D(), null);
                    }
                }
            }
        }

        /// <summary>
        /// Gestione mouse move di ModelDesign per gestione echo
        /// </summary>
        /// <param name="pt">Coordinata spazio zoom</param>
        /// <param name="e">Evento mouse</param>
        /// <param name="changeVp">Indica se il cambio vp è da gestire</param>
        protected override bool ModelDesign_MouseMove3D(ModelViewport vp, Point3D pt, MouseEvent e, bool changeVp)
        {
            bool retVal = false;

            bool isOverControl = IsOverControl(e.Location);
            // The echo is hidden while the cursor is over another control.
            makerController.ShowEcho = !isOverControl;

            // The echo uses the same ortho correction as the click, so the preview matches the
            // point that will be stored.
            pt = OrthoPoint(pt, LastPoint);

            // Passa a gestore base se è nella modalità corretta, il punto non è su altro controllo (cambiava selezione rispetto al vp?)
            if (Model.ActionMode == ActionMode)
            {
                if (!isOverControl)
                    retVal = base.ModelDesign_MouseMove3D(vp, pt, e, false);
            }

            return retVal;
        }

        protected override bool ModelDesign_MouseClick3D(ModelViewport vp, Point3D pt, MouseEvent e, bool changeVp)
        {
            bool retVal = false;

            //Memorizza il pto cliccato nella input session
            if (makerController.IsActive())
            {
                // Passa a gestore base se è nella modalità corretta
                if (Model.ActionMode == ActionMode)
                {
                    // A null event marks a click generated in code, and it is handled like a left
                    // click.
                    if ((e == null) || (e.Button == MouseButtonClick.Left))
                    {
                        pt = OrthoPoint(pt, LastPoint);

                        if ((InSession != null) && InSession.IsActive && ((e == null) || (e.Button == MouseButtonClick.Left)))
                            retVal = MouseClickControl(vp, InSession, SnappedPoint(pt), e);
                        else
                            retVal = NotifyMouseClick(vp, SnappedPoint(pt), e);
                    }
                    else if (e.Button == MouseButtonClick.Right)
                    {
                        // The first right click after a camera change only clears the flag. That
                        // way, releasing the right button after a pan or rotate does not trigger
                        // RightClickManagement.
                        if (!cameraMoved)
                            makerController.RightClickManagement();
                        else
                            cameraMoved = false;
                    }
                }
            }

            return retVal;
        }


        //-- Viene impostato nell'evento di Model per muovere la camera che imposta lastCameraLocation, il valore viene confrontato
        //-- in modo che il cambio della direzione della camera metta su True cameraMoved e al successivo utilizzo di tasto destro
        //-- non venga eseguito il cambio della modalità
        protected override void Model_CameraMoveEnd(Object sender, CameraMoveEventArgs e)
        {
            ModelDesign md = sender as ModelDesign;

            // A move counts only when the camera location shifts by more than 0.001. Smaller
            // shifts leave cameraMoved false.
            cameraMoved = lastCameraLocation.DistanceTo(md.ActiveViewport.Camera.Location) > 0.001;
            // The location is saved after the comparison, so the next move is measured from this
            // one.
            lastCameraLocation = md.ActiveViewport.Camera.Location;

            base.Model_CameraMoveEnd(sender, e);
        }

        /// <summary>
        /// Intercetta il metodo di ConstructionAided, per rigirare la gestione delle coordinate a MouseClick
        /// </summary>
        /// <param name="sender">Oggetto generante l'evento</param>
        /// <param name="vp">Viewport attiva</param>
        /// <param name="pt">Coordinate spazio modello</param>
        /// <param name="e">Eventi mouse</param>
        public bool ConstructionAided_Input3DPoint(Object sender, ModelViewport vp, Point3D pt, MouseEvent e)
        {
            bool retVal = false;

            if (makerController.IsActive())
            {
                // Passa a gestore base se è nella modalità corretta
                if (Model.ActionMode == ActionMode)
                {
                    // Ortho is applied here too, but snapping is not, unlike a mouse click.
                    pt = OrthoPoint(pt, LastPoint);

                    if (InSession != null)
                    {
                        if (InSession.IsActive)
                            retVal = MouseClickControl(vp, InSession, pt, e);
                    }
                }
            }

            return retVal;
        }

        protected override void ModelDesign_MouseStartDrag(ModelViewport vp, Point3D pt, System.Drawing.Point ptstart, System.Drawing.Point ptscreen)
        {
            //Imposta l'azione di selezione o di rotazione
            if ((InSession != null) && InSession.IsActive)
            {
                if (InSession.NextParams == InputSession.InputParamsType.SingleOrMultipleSelectionEntity)
                {
                    // Shift turns a box selection into a box deselection for the length of this
                    // drag only.
                    bool isControlKey = (Control.ModifierKeys & Keys.Shift) != 0;
                    // The mode is saved before it might change, so that MouseEndDrag can restore
                    // it.
                    previousActionMode = ActionMode;

                    if (isControlKey)
                    {
                        if (ActionMode == Eyeshot.actionType.SelectByBox)
                            ActionMode = Eyeshot.actionType.DeselectByBox;
                    }

                    Model.SimulateMouseDown(ptstart);
                }
            }
        }

        protected override void ModelDesign_MouseEndDrag(ModelViewport vp, Point3D pt, System.Drawing.Point ptstart, System.Drawing.Point ptscreen)
        {
            //Conclude la selezione a box e ripristina la modalità di azione precedente
            if ((InSession != null) && InSession.IsActive)
            {
                if (InSession.NextParams == InputSession.InputParamsType.SingleOrMultipleSelectionEntity)
                {
                    Model.SimulateMouseUp(ptscreen);
                    // The mode is restored right after the box is closed, and before the synthetic
                    // press below is sent in the original mode.
                    ActionMode = previousActionMode;
                    // A left press is sent at the end of the drag, with a MouseEventArgs built
                    // from the final screen point.
                    Model.SimulateMouseDown(new MouseEvent(new MouseEventArgs(MouseButtons.Left, 1, ptscreen.X, ptscreen.Y, 0), Model).Location);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Intercetta il mouse cliccato e gestisce l'inserimento di un input specifico
        /// </summary>
        /// <param name="vp">Viewport corrente</param>
        /// <param name="session">Nuova sessione</param>
        /// <param name="pt">Coordinate punto di input</param>
        /// <returns>TRUE = il gestore mouse di ModelDesign non esegue il refresh e altre operazioni, FALSE tutto il resto</returns>
        private bool MouseClickControl(ModelViewport vp, InputSession session, Point3D pt, MouseEvent e)
        {
            bool retVal = false;

            //Memorizza ultimo punto inserito
            LastPoint = new Point3D(pt.X, pt.Y, pt.Z);
            Snap.LastPoint = LastPoint;

            //Tipo di input utilizzati
            if (session.NextParams == InputSession.InputParamsType.SingleClickPoint)
            {
                retVal = NotifyInputParams(vp, new InputController.InputEventArgs(session, pt) { ParamCounter = session.NExecutedParams });
            }
            else if (session.NextParams == InputSession.InputParamsType.MultipleClickPoint)
            {
                // For multiple clicks the result is ignored and retVal stays false, so the session
                // stays on this parameter and collects points until something else advances it.
                bool rt = NotifyInputParams(vp, new InputController.InputEventArgs(session, pt));
                if (Construction.Enable)
                {
                    if (makerController.CurrentMaker != null)
                    {
                        if (makerController.CurrentMaker.AidedConstruction)
                            Construction.SetActiveType(ConstructionAided.ContructionType.Default, pt);
                    }
                }

                retVal = false;
            }
            else if ((session.NextParams == InputSession.InputParamsType.SingleSelectionEntity) ||
                (session.NextParams == InputSession.InputParamsType.MultipleSelectionEntity) ||
                (session.NextParams == InputSession.InputParamsType.SingleOrMultipleSelectionEntity))
            {

                bool rt = NotifyInputParams(vp, new InputController.InputEventArgs(session, Selection,
                    session.NextParams == InputSession.InputParamsType.SingleSelectionEntity ? pt : null) { ParamCounter = session.NExecutedParams });

                retVal = rt;

                // A multiple selection never advances on a click, so the user can keep adding
                // entities.
                if (session.NextParams == InputSession.InputParamsType.MultipleSelectionEntity)
                    retVal = false;
            }

            // The session moves to the next parameter only when the handler accepted the input.
            if (retVal)
                GoNextInputParam(session);

            return retVal;
        }

        /// <summary>
        /// Gestione input automatico di uno specifico tipo
        /// </summary>
        /// <param name="session">Nuova sessione</param>
        /// <returns>FALSE = il gestore mouse di ModelDesign non esegue il refresh e altre operazioni, TRUE = tutto il resto</returns>
        private bool MouseClickControl(InputSession session)
        {
            bool retVal = false;

            object value;

            if (session.NextParams == InputSession.InputParamsType.Text)
            {
                bool valOk = NotifyRequestValue(InputSession.InputParamsType.Text, out value);

                if (valOk)
                    retVal = NotifyInputParams((ModelViewport)Model.Viewports[Model.ActiveViewportIndex],
                                                new InputController.InputEventArgs(session, (string)value) { ParamCounter = session.NExecutedParams });

                // The input ends when the value request fails or the handler rejects it. The flag
                // passed is true only when the request or check itself failed.
                if (!retVal || (!valOk))
                {
                    NotifyInputEnd(!valOk);
                }
            }
            else if (session.NextParams == InputSession.InputParamsType.DoubleValue)
            {
                bool valOk = NotifyRequestValue(InputSession.InputParamsType.DoubleValue, out value);
                // A double value must also be accepted by the current maker property before it is
                // sent on.
                valOk = valOk && makerController.Check_InputRequestValue(value);

                if (valOk)
                    retVal = NotifyInputParams((ModelViewport)Model.Viewports[Model.ActiveViewportIndex],
                                                new InputController.InputEventArgs(session, (double)value) { ParamCounter = session.NExecutedParams });

                if (!retVal || (!valOk))
                {
                    NotifyInputEnd(!valOk);
                }
            }
            else if (session.NextParams == InputSession.InputParamsType.IntValue)
            {
                bool valOk = NotifyRequestValue(InputSession.InputParamsType.IntValue, out value);

                if (valOk)
                    retVal = NotifyInputParams((ModelViewport)Model.Viewports[Model.ActiveViewportIndex],
                                                new InputController.InputEventArgs(session, (int)value) { ParamCounter = session.NExecutedParams });

                if (!retVal || (!valOk))
                {
                    NotifyInputEnd(!valOk);
                }
            }
            else if (session.NextParams == InputSession.InputParamsType.None)
                retVal = true; //Evita la possibilità di ciclo infinito

            return retVal;
        }

        /// <summary>
        /// Indica di saltare al prossimo parametro di input
        /// </summary>
        public void GoNextInputParam(InputSession session)
        {
            Eyeshot.actionType nextAction;
            Eyeshot.selectionFilterType nextFilter;
            bool nextMultiSel;
            bool nextSnapAbility;

            // Before the first call SessionStarted is false, so the first parameter is left
            // unexecuted and the action mode is only prepared.
            if (session.GoNextParam(out nextAction, out nextFilter,
                                    out nextMultiSel, out nextSnapAbility, session.SessionStarted))
            {
                ActionMode = nextAction;
                SelectionFilterMode = nextFilter;
                Model.MultipleSelection = nextMultiSel;
                // Automatic snapping is locked for parameters whose snap ability is false, which
                // are all the selection types.
                Snap.LockAuto = !nextSnapAbility;

                //Gestione Construction Aided
                SetConstructionAided(session);

                //Gestione Automatica tipi di input specifici
                if (MouseClickControl(session))
                    GoNextInputParam(session);
            }
            else
            {
                //Fine Session
                NotifyInputEnd(false);
            }
        }

        /// <summary>
        /// Indica se il parametro attuale è una selezione di entità singola o multipla
        /// </summary>
        private bool IsSelectionParam(InputSession session)
        {
            return session.CurrentParams == InputSession.InputParamsType.MultipleSelectionEntity
                || session.CurrentParams == InputSession.InputParamsType.SingleSelectionEntity;
        }

        /// <summary>
        /// Gestione construction aided
        /// </summary>
        /// <param name="session">Sessione in utilizzo</param>
        public void SetConstructionAided(InputSession session)
        {
            if (Construction.Enable)
            {
                // Selection parameters leave the construction aids exactly as they are.
                if (!IsSelectionParam(session))
                {
                    Construction.LockMouseMoveEvent = false;

                    if ((makerController.CurrentMaker != null) && makerController.CurrentMaker.AidedConstruction)
                    {
                        if ((session.NextParams == InputSession.InputParamsType.SingleClickPoint) ||
                            (session.NextParams == InputSession.InputParamsType.MultipleClickPoint))
                        {
                            // The aid starts a fresh point construction when the parameter type
                            // changes, except in a session made of one single point. Otherwise it
                            // continues from LastPoint.
                            if ((session.CurrentParams != session.NextParams) &&
                                ((session.NParams != 1) || (session.NextParams != InputSession.InputParamsType.SingleClickPoint)))
                                Construction.SetActiveType(ConstructionAided.ContructionType.Point, null);
                            else
                                Construction.SetActiveType(ConstructionAided.ContructionType.Default, LastPoint);

                            // Returning here keeps the aid visible. Every other non-selection case
                            // hides it and locks its mouse move handling.
                            return;
                        }
                    }

                    Construction.Visible = false;
                    Construction.LockMouseMoveEvent = true;
                }
            }
        }
        #endregion
    }
}
