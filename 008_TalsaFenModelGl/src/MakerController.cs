/*
 * Runs the tools ("makers") that build or modify entities in a model view. It keeps them in a list
 * whose head is the tool in use, starts them, and feeds them mouse, parameter and typed-value
 * events from an InputMakerController. A tool is pushed by SetMaker and its input session is
 * opened on Input. It ends when a handler returns false, when InputEnd fires or when EndData is
 * called; TerminateOrRepeat_CurrentMaker then saves the result, raises OnAfterEntityAdd, pops the
 * list, and either restarts an auto-repeat tool or resumes the tool below it. SetMaker disables
 * the model's edit controller, and TerminateOrRepeat_CurrentMaker turns it back on when no tool
 * repeats.
 */
using TalsaFen.ModelGl.Makers;
using TalsaFen.ModelGl.Makers.Modify;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using static TalsaFen.ModelGl.MessagesNotifier;

namespace TalsaFen.ModelGl
{
    public class  MakerController : BaseController
    {
        #region Delegates

       

        /// <summary>
        /// Metodo delegato per segnalare l'avvenuto caricamento di una nuova entità
        /// </summary>
        /// <param name="e">Entità caricata</param>
        public delegate void AfterEntityAdd(object sender, Entity e, bool exeOnEditor = false, Entity backup=null);
        #endregion


        private InputMakerController _Input;
        private EntityProperties _Properties;
        /// <summary>
        /// Stack of running makers with the current one at index 0; an insertion maker can sit on
        /// top of a non-insertion maker, which takes input again when the top one ends.
        /// </summary>
        private List<Maker> _makerList;
        private bool _ShowEcho;
        private Color _CursorMarkColor;
        private Color _EchoColor;
        private Color _EchoColor2;
        private Color _EchoTextBackColor;
        private Color _EchoTextFocusColor;
        private Color _PreviewColor;
        /// <summary>
        /// Handlers attached through OnAfterEntityAdd; invoked only when a maker is saved and
        /// returns a non-null entity.
        /// </summary>
        private AfterEntityAdd _OnAfterEntityAdd;
        private actionType _ActionMode = EditController.DefaultAction();
        /// <summary>
        /// Kept equal to Input's value by the GeorefTranslation setter.
        /// </summary>
        private Point3D _GeorefTranslation = Point3D.Origin;



        #region costruttori

        public MakerController(ModelDesign md) : base(md)
        {
            Build();
        }
       

        #endregion




        #region private methods

        /// <summary>
        /// The input controller's events are wired to this controller's handlers, so mouse,
        /// parameter, request and end events reach the current maker; then an empty maker list and
        /// the default echo and preview colours are set.
        /// </summary>
        private void Build()
        {
            Input = new InputMakerController(Model, this);
            Input.OnInputMouseMove += Model_InputMouseMove;
            Input.OnInputMouseClick += Model_InputMouseClick;
            Input.OnInputParams += Model_InputParams;
            Input.OnInputRequestValue += Model_InputRequestValue;
            Input.OnInputEnd += Model_InputEnd;
            makerList = new List<Maker>();
            Properties = new EntityProperties();
            ShowEcho = true;
            CursorMarkColor = Color.Black;
            EchoColor = Color.White;
            EchoColor2 = Color.SandyBrown;

            EchoTextBackColor = Color.Gray;
            EchoTextFocusColor = Color.DodgerBlue;
            PreviewColor = Color.Red;

        }

        /// <summary>
        /// Validates a typed value for chamfer, offset and fillet makers: it must parse as a double
        /// and be greater than zero, so "2.5" passes while "0", "-1" and "abc" fail. For any other
        /// maker, or none, the value is accepted.
        /// </summary>
        internal bool Check_InputRequestValue(object o)
        {
            bool check = true;
            if ((this.CurrentMaker is ChamferMaker)
                || (this.CurrentMaker is OffsetMaker)
                || (this.CurrentMaker is FilletMaker))
            {
                double v;
                if (!double.TryParse(o.ToString(), out v))
                {
                    return false;
                }
                else
                {
                    check = o != null ? v > 0 : false;
                }
            }
            return check;
        }

        /// <summary>
        /// Active only while the controller is enabled and the list has a head; the handlers below
        /// do nothing otherwise, so disabling the controller freezes a running maker.
        /// </summary>
        public bool IsActive()
        {
            return Enable ? this.CurrentMaker != null : false;
        }


        /// <summary>
        /// Funzioni di reset del maker.
        /// </summary>
        public void Reset()
        {
            _ActionMode = EditController.DefaultAction();
            // Only the head goes through the full removal path, unsaved; any makers beneath it are
            // then dropped from the list by Clear without being passed to callRemoveMaker.
            Terminate_CurrentMaker(this.CurrentMaker, false);
            makerList.Clear();
            Input.Reset();
        }

        /// <summary>
        /// Closes the current input step. When the session still has parameters and remove is
        /// false, it moves to the next parameter and the maker keeps running; otherwise the maker
        /// is terminated, saving its result unless remove is true. Nothing happens when no maker is
        /// active.
        /// </summary>
        public void EndData(bool remove=false)
        {
            if (IsActive())
            {
                if (Input.InSession!=null)
                {
                    if (Input.InSession.NParams>0 && !remove)
                    {
                        Input.GoNextInputParam(Input.InSession);
                        return;
                    }
                }
                Terminate_CurrentMaker(this.CurrentMaker, !remove);
            }
        }

        /// <summary>
        /// Forwards each queued maker message to the model's message handler by type (Debug, Error,
        /// Info, Warning; other types aren't forwarded), then empties the queue. The queue is
        /// emptied even when the model has no handler, so those messages are dropped.
        /// </summary>
        private void ShowMessages(Maker m)
        {
            if (!m.OutMessages.IsEmpty)
            {
                foreach (MessageItem item in m.OutMessages.Messages)
                {
                    if (Model.ShowMessage != null)
                    {
                        switch (item.Type)
                        {
                            case MessageType.Debug:
                                Model.ShowMessage.Debug(item.Text);
                                break;
                            case MessageType.Error:
                                Model.ShowMessage.Error(item.Text);
                                break;
                            case MessageType.Info:
                                Model.ShowMessage.Info(item.Text);
                                break;
                            case MessageType.Warning:
                                Model.ShowMessage.Warning(item.Text);
                                break;
                        }
                    }
                }
                m.OutMessages.Reset();
            }
        }

        /// <summary>
        /// Metodo per terminare il maker actual
        /// </summary>
        private void Terminate_CurrentMaker(Maker maker, bool Save)
        {
            // The check is on the current maker, so the method acts only while one is active,
            // whichever maker is passed.
            if (IsActive())
            {
                if (Save)
                {
                    // With Save, the maker builds its final entity; listeners receive it with the
                    // maker's ExeOnEditor flag and its Tag as the backup entity (null when Tag
                    // isn't an Entity). A null entity raises nothing.
                    Entity e = maker.Terminate(Model, Properties, null);
                    if (e != null)
                        _OnAfterEntityAdd?.Invoke(this, e, maker.ExeOnEditor, maker.Tag as Entity);
                }
                // The model is told the maker is gone and its pending messages are shown before it
                // leaves the list.
                Model.callRemoveMaker(maker);
                ShowMessages(maker);
                Input.LastPoint = null;
                bool r = makerList.Remove(maker);
                // When a maker remains underneath, its input session is restarted so its input
                // resumes; the flag is true when it is waiting for a single or multiple entity
                // selection.
                if (makerList.Count > 0)
                {
                    Input.StartInputSession(makerList[0].InSession, makerList[0].InSession?.NextParams == InputSession.InputParamsType.SingleOrMultipleSelectionEntity);
                }

                // Snaps are re-armed for the resumed maker, or cleared when none remains.
                if (this.IsActive())
                {
                    Input.PushClickAllSnaps();
                }
                else
                    Input.Snap.Clear();
            }
        }

        /// <summary>
        /// repeat carries the undo flag from InputEnd: when true, the maker ends unsaved and isn't
        /// restarted. Otherwise it is saved, and an AutoRepeat maker is reset and set again with
        /// FirstExe false, so it becomes a fresh head for the next run.
        /// </summary>
        private void TerminateOrRepeat_CurrentMaker(Maker maker, bool repeat=false)
        {
            // Captured before termination, because Terminate_CurrentMaker removes the maker from
            // the list.
            Maker md = maker.AutoRepeat && !repeat ? maker : null;
            Terminate_CurrentMaker(this.CurrentMaker, !repeat);
            if (md != null)
            {
                md.FirstExe = false;
                md.Reset();
                SetMaker(md);
            }
            else
            {
                // Input is reset only when no session is still running, so a resumed maker
                // underneath keeps its session.
                if (Input.InSession==null || !Input.InSession.IsActive)
                {
                    Input.Reset();
                }
                if (this.Model.Edit!=null)
                {
                    this.Model.Edit.Enable = true;
                }
            }
        }

        /// <summary>
        /// The model must accept the maker first. A selection maker starts only as a helper for the
        /// maker just below it (index 1, since SetMaker has already inserted m at index 0), and
        /// only while that maker's active session waits for a single or multiple entity selection;
        /// alone it is refused. Any other maker starts directly, and a false result makes SetMaker
        /// terminate it.
        /// </summary>
        private bool Start_Maker(Maker m)
        {
            bool started = false;
            if (Model.callStartMaker(m))
            {
                if (m is SelectionMaker)
                {
                    if (this.makerList.Count > 1)
                    {
                        Maker mkr = this.makerList[1];
                        if (mkr.InSession != null)
                        {
                            if (mkr.InSession.IsActive)
                            {
                                if (mkr.InSession.NextParams == InputSession.InputParamsType.SingleOrMultipleSelectionEntity)
                                {
                                    started = m.Start(Model, Properties);
                                }
                            }
                        }
                    }
                }
                else
                {
                    started = m.Start(Model, Properties);
                }
            }
            return started;
        }

        /// <summary>
        /// Metodo per impostare l'active maker
        /// </summary>
        public void SetMaker(Maker m, List<Point3D> initPoints=null )
        {
            // A null maker just ends the current one without saving.
            if (m == null)
            {
                Terminate_CurrentMaker(this.CurrentMaker, false);
                return;
            }
            // Shows messages the maker queued before being set.
            ShowMessages(m);
            _ActionMode = m.IsInsMaker ? this.Input.ActionMode : EditController.DefaultAction();
            // A non-insertion maker replaces the whole stack: the loop runs once per maker in the
            // list, each time ending the head unsaved. An insertion maker replaces only a current
            // insertion maker and otherwise stacks above it, so one set during a non-insertion
            // maker leaves a two-entry list.
            if (!m.IsInsMaker)
            {
                for (int i = makerList.Count; i > 0 ; i--)
                {
                    Terminate_CurrentMaker(makerList[0], false);
                }
            }
            else if (this.CurrentMaker!=null)
            {
                if (this.CurrentMaker.IsInsMaker)
                {
                    Terminate_CurrentMaker(this.CurrentMaker, false);
                }
            }
            makerList.Insert(0, m);
            // Editing is disabled while a maker runs.
            if (this.Model.Edit!=null)
            {
                this.Model.Edit.Enable = false;
            }
            // On a successful start, a maker with an input session hands it to Input with any
            // initial points; a failed start removes the maker again.
            if (Start_Maker(m))
            {
                if (m.InSession != null)
                {
                    Input.StartInputSession(m.InSession, false, initPoints);
                }
            }
            else
                Terminate_CurrentMaker(CurrentMaker,false);
        }

        /// <summary>
        /// A right click ends multiple entity selection or multiple point entry: EndData either
        /// advances to the next parameter or terminates with save, then mouse move events are
        /// unlocked. Input.InSession must be set here; other parameter types ignore the click.
        /// </summary>
        public void RightClickManagement()
        {
            if ((Input.InSession.NextParams == InputSession.InputParamsType.MultipleSelectionEntity)
                    || (Input.InSession.NextParams == InputSession.InputParamsType.MultipleClickPoint))
            {
                EndData(false);
                Input.Construction.LockMouseMoveEvent = false;
            }
        }


        #endregion

        #region gestione eventi  control input
        /// <summary>
        /// Modify makers draw their preview before the move is passed on; a false return from
        /// MouseMove ends the maker, saving or repeating it.
        /// </summary>
        private void Model_InputMouseMove(object sender, ModelViewport vp, Point3D pt, MouseEvent e)
        {
            if (IsActive())
            {
                if (this.CurrentMaker is ModifyMaker)
                {
                    ((ModifyMaker)CurrentMaker).Preview(Model, vp, pt, e.Location);
                }
                if (!CurrentMaker.MouseMove(vp, pt, e))
                {
                    TerminateOrRepeat_CurrentMaker(CurrentMaker);
                }
            }
        }
        /// <summary>
        /// Returns true whenever a maker is active, meaning it took the click, whether or not the
        /// click ended the maker.
        /// </summary>
        private bool Model_InputMouseClick(object sender, ModelViewport vp, Point3D pt, MouseEvent e)
        {
            bool b = false;
            if (IsActive())
            {
                if (!CurrentMaker.MouseClick(vp, pt, e))
                {
                    TerminateOrRepeat_CurrentMaker(CurrentMaker);
                }
                b = true;
            }

            return b;
        }

        /// <summary>
        /// Returns the current maker's verdict on the session parameters, or true when no maker is
        /// active; messages it queued while handling them are shown at once.
        /// </summary>
        private bool Model_InputParams(object sender, ModelViewport vp, InputController.InputEventArgs e)
        {
            bool c = true;
            if (IsActive())
            {
                c = CurrentMaker.SessionParameters(vp, e);
                ShowMessages(CurrentMaker);
            }

            return c;
        }

        /// <summary>
        /// Metodo RequestValue, richiede inserimento dato da input
        /// </summary>
        private bool Model_InputRequestValue(object sender, InputSession.InputParamsType requestedInput, out object inputValue)
        {
            // Asks the model for a typed text, integer or double value (the double prompt also
            // gets the current maker and 0.0). It returns true with the value boxed in inputValue
            // only when the prompt succeeds; a failed prompt or any other request type returns
            // false, with inputValue left as an empty string.
            bool b = false;
            inputValue = "";
            if (requestedInput == InputSession.InputParamsType.Text)
            {
                string txt = "";
                if (Model.InputTextControl(out txt))
                {
                    inputValue = txt;
                    b = true;
                }
            }
            else if (requestedInput == InputSession.InputParamsType.IntValue)
            {
                int val = 0;
                if (Model.InputIntegerControl(out val))
                {
                    inputValue = val;
                    b = true;
                }
            }
            else if (requestedInput == InputSession.InputParamsType.DoubleValue)   //richiede la digitazione di un numero
            {
                double val = 0;
                if (Model.InputDoubleControl(this.CurrentMaker, out val,0.0))
                {
                    inputValue = val;
                    b = true;
                }
            }
            return b;
        }


        /// <summary>
        /// Metodo InputEnd, viene intercettato quando l'input è terminato dal metodo enddata o vengono
        /// inseriti tutti gli input richiesti
        /// </summary>
        private void Model_InputEnd(object sender, bool undo)
        {
            // undo reaches TerminateOrRepeat_CurrentMaker as repeat, so an undone input ends the
            // maker without saving or repeating; the construction helper is reset before that.
            if (IsActive())
            {
                Input.Construction.Reset(false, true);
                TerminateOrRepeat_CurrentMaker(CurrentMaker, undo);
            }
        }
        #endregion

        #region rendering
        /// <summary>
        /// Draws only in the active viewport, with an active maker, and only while the model's
        /// action mode matches Input's. It then layers, in order, the maker's echo at the mouse
        /// point (when ShowEcho is on and a point exists), the snap markers and the construction
        /// aids.
        /// </summary>
        public void DrawOverlay(ModelViewport viewport, bool activeViewport, RenderContextBase renderContext)
        {
            if (activeViewport)
            {
                if (IsActive())
                {
                    if (Model.ActionMode == this.Input.ActionMode)
                    {
                        if (this.ShowEcho)
                        {
                            if (this.Input.MousePoint3D != null)
                            {
                                CurrentMaker.DrawEcho(this.Model, renderContext, viewport, this.Input.MousePoint3D);
                            }
                        }
                        if (this.Input.IsSnapEnable())
                        {
                            Input.Snap.Draw(viewport, renderContext);
                        }
                        if (Input.Construction.Enable)
                        {
                            Input.Construction.Draw(viewport, renderContext);
                        }
                    }
                }
            }
        }
        #endregion

        #region properties


        public InputMakerController Input
        {
            get
            {
                return _Input;
            }
            private set
            {
                _Input = value;
            }
        }

        public EntityProperties Properties
        {
            get
            {
                return _Properties;
            }
            protected set
            {
                _Properties = value;
            }
        }

        protected List<Maker> makerList
        {
            get
            {
                return _makerList;
            }

            private set
            {
                _makerList = value;
            }
        }

        /// <summary>
        /// Head of the list, or null when it is empty; the event handlers act on this maker.
        /// </summary>
        public Maker CurrentMaker
        {
            get
            {
                return makerList.Count > 0 ? makerList[0] : null;
            }
        }

        /// <summary>
        /// Pass-through to Input's construction helper; no state of its own here.
        /// </summary>
        public bool EnableConstruction
        {
            get
            {
                return Input.Construction.Enable;
            }
            set
            {
                Input.Construction.Enable = value;
            }
        }

        public bool ShowEcho
        {
            get
            {
                return _ShowEcho;
            }

            set
            {
                _ShowEcho = value;
            }
        }

        public Color CursorMarkColor
        {
            get
            {
                return _CursorMarkColor;
            }

            set
            {
                _CursorMarkColor = value;
            }
        }

        public Color EchoColor
        {
            get
            {
                return _EchoColor;
            }

            set
            {
                _EchoColor = value;
            }
        }

        public Color EchoColor2
        {
            get
            {
                return _EchoColor2;
            }

            set
            {
                _EchoColor2 = value;
            }
        }

        public Color EchoTextBackColor
        {
            get
            {
                return _EchoTextBackColor;
            }

            set
            {
                _EchoTextBackColor = value;
            }
        }

        public Color EchoTextFocusColor
        {
            get
            {
                return _EchoTextFocusColor;
            }

            set
            {
                _EchoTextFocusColor = value;
            }
        }

        public Color PreviewColor
        {
            get
            {
                return _PreviewColor;
            }

            set
            {
                _PreviewColor = value;
            }
        }

        public event AfterEntityAdd OnAfterEntityAdd
        {
            add
            {
                _OnAfterEntityAdd += value;
            }

            remove
            {
                _OnAfterEntityAdd -= value;
            }
        }

        public Point3D GeorefTranslation
        {
            get
            {
                return _GeorefTranslation;
            }

            // The value is also pushed to Input, so the two match only when set through this
            // property.
            set
            {
                _GeorefTranslation = value;
                Input.GeorefTranslation = _GeorefTranslation;
            }
        }

        #endregion

    }
}
