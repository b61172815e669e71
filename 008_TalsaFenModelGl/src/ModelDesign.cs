/*
 * Turns the Eyeshot Design control into a CAD workspace. It owns a maker controller, an edit
 * controller, an undo/redo manager and a message notifier, and republishes mouse, keyboard,
 * viewport and transformation activity as its own events. Construction runs initModelDesign, which
 * builds the managers, then initModelView for the first permanent viewport, then the virtual
 * Initialize for line types, the text style and the XY work plane. Mouse input is projected onto
 * WorkPlane to produce 3D events, and a 250 ms timer started on a left press decides whether the
 * press becomes a drag or a click. Layouts of one to four viewports draw from a PermanentViewports
 * pool, and an optional ruler overlay is recomputed after each viewport draw and painted in
 * DrawOverlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalsaFen.ModelGl.Editors;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using devDept.Graphics;
using devDept.Serialization;

using Entity = devDept.Eyeshot.Entities.Entity;
using ToolBar = devDept.Eyeshot.Control.ToolBar;
using WorkUnit = devDept.WorkUnit;


namespace TalsaFen.ModelGl
{
    public class ModelDesign : Design
    {
        internal static string _STRING_DATA_TEST = "wv.swcollaudo.cadsuite#16WA720462K082#Collaudo#6/7/2025#dv.cadsuite#4WA720462K58965#7/7/2025";
        /// <summary>
        /// One-shot drag detector. OnMouseDown starts it, and its tick compares the cursor with the
        /// press point. OnMouseUp stops it, so a release before the tick always counts as a click.
        /// </summary>
        private Timer mouseTimer = new Timer();

        /*
         * PROPERTY
         */
        private MakerController _MAKER;

        /// <summary>
        /// Null when the constructor gets usesMakerController false. SnapPoint, SetBackgroundColor
        /// and the maker callbacks test for null before using it.
        /// </summary>
        public MakerController Maker
        {
            get { return _MAKER; }
            protected set { _MAKER = value; }
        }

        private EditController _EDIT;

        /// <summary>
        /// Null when usesEditController is false, and callOnEditEntity then raises nothing.
        /// </summary>
        public EditController Edit
        {
            get { return _EDIT; }
            protected set { _EDIT = value; }
        }

        private UndoRedoManager _UNDOREDO;

        /// <summary>
        /// Created in initModelDesign. Clear resets it, so the history does not outlive a cleared
        /// model.
        /// </summary>
        public UndoRedoManager UndoRedo
        {
            get { return _UNDOREDO; }
            private set { _UNDOREDO = value; }
        }

        private MessagesNotifier _MESSAGE;

        /// <summary>
        /// Assigned a fresh MessagesNotifier at construction. LoadBlockFromFile sends its
        /// duplicate-name warning through it, so it needs a non-null value whenever blocks are
        /// loaded.
        /// </summary>
        public MessagesNotifier ShowMessage
        {
            get
            {
                return _MESSAGE;
            }
            set
            {
                _MESSAGE = value;
            }
        }

        private bool _ENABLE_MOUSE_DRAG;

        /// <summary>
        /// When false, OnMouseDown does not arm the drag timer and OnMouseUp raises no end-drag
        /// event, so every press ends as a click.
        /// </summary>
        public bool EnableMouseDrag
        {
            get
            {
                return _ENABLE_MOUSE_DRAG;
            }
            set
            {
                _ENABLE_MOUSE_DRAG = value;
            }
        }

        private bool _ENABLE_MOUSE_EVENTS;

        /// <summary>
        /// Gates the 3D move, down, click and up events raised by this class. The base Eyeshot
        /// handlers still run, and drag start and end depend on EnableMouseDrag instead.
        /// </summary>
        public bool EnableMouseEvents
        {
            get
            {
                return _ENABLE_MOUSE_EVENTS;
            }
            set
            {
                _ENABLE_MOUSE_EVENTS = value;
            }
        }

        /// <summary>
        /// Whether the current input parameter takes more than one entity; set by the input
        /// controllers from the session's parameter settings.
        /// </summary>
        public bool MultipleSelection { get; set; }

        /// <summary>
        /// Upper bound checked by ZoomCamera and ZoomWindow. initModelDesign sets it to 10000.
        /// </summary>
        private double _MAX_ZOOMFACTOR;

        public double MaxZoomFactor
        {
            get { return _MAX_ZOOMFACTOR; }
            set { _MAX_ZOOMFACTOR = value; }
        }

        private Plane _WORK_PLANE;

        /// <summary>
        /// Setting the plane also rebuilds WorkPlaneTransformation as a planar projection onto it,
        /// so the two stay in step. ScreenToPlane projects every mouse position onto this plane.
        /// </summary>
        public Plane WorkPlane
        {
            get { return _WORK_PLANE; }
            set
            {
                _WORK_PLANE = value;
                _WORK_PLANE_TRANSFORMATION = new Transformation();
                _WORK_PLANE_TRANSFORMATION.PlanarProjection(_WORK_PLANE);
            }
        }

        /// <summary>
        /// Written only by the WorkPlane setter. It stays null until Initialize assigns Plane.XY.
        /// </summary>
        private Transformation _WORK_PLANE_TRANSFORMATION;

        public Transformation WorkPlaneTransformation
        {
            get { return _WORK_PLANE_TRANSFORMATION; }
        }

        /// <summary>
        /// Returns the input snap node only while a maker controller exists and snapping is
        /// enabled, otherwise null. OnMouseMove relies on the null to fall back to the plane hit
        /// through the ?? operator.
        /// </summary>
        public Node SnapPoint
        {
            get
            {
                if (Maker == null)
                    return (null);
                return (Maker.Input.IsSnapEnable() ? Maker.Input.Snap.SnapNode : null);
            }
        }


        //
        // Creazione ed editing degli oggetti.
        // La libreria devDept lavora con il concetto di Entity e non di oggetto CAd.
        // Quindi figura Circle, Line eccetera sono un'entita astratta.
        // Ogni estensione che prevede la generazione di questo tipo di oggetti viene chiamato Maker ed estende l'MakerController.
        /*
              Maker permette di creare oggetti tipo Line, Circle, Part eccetera.
              Inoltre permette modifiche con spostameneti drag and drop.

              Editor permette la modifica di oggetti geometrici geometrici in modo parametrico.
              Ad esempio è possibile ad un cerchio o una linea variarne la posizione dei punti.
              Oppure ssegnarle misure esatte

              Definiamo il concetto di Model e Modelview.
              Model è l'entita astratta Part tipo cilindro, Line, Circle
              Modelview è la rappresentazione video del Model su schermo.

              Quindi/un MODEL potrebbe a volte essere formato da più ENTITY, per esempio nel caso di style.
              e la sua rappresentazione video può a volte eseere formata da più ModelView.

              Ogni Maker usa il geometric design pattern, mentre con il makers si generano gli Model l'editor si
              occupa dalla modifica di questi ultimi con il move pattern.
        */
        public bool IsViewingReady { get { return IsHandleCreated; } }

        // ***********************************
        // Eventi
        // ***********************************
        private NewViewport _EVENT_NewViewport;
        /// <summary>
        /// Each event keeps its handlers in a private delegate field behind explicit add/remove
        /// accessors, so the class can test for subscribers and call them directly. This one is
        /// raised with the viewport and its index by initModelView for index 0 and by
        /// UpdateMultiViewportsNumber for each viewport added to a layout.
        /// </summary>
        public event NewViewport OnNewViewport
        {
            add { _EVENT_NewViewport += value; }
            remove { _EVENT_NewViewport -= value; }
        }

        private ChangeViewport _EVENT_ChangeViewport;
        /// <summary>
        /// Raised by OnMouseDown with the viewport under the cursor when that viewport differs from
        /// the active one.
        /// </summary>
        public event ChangeViewport OnChangeViewport
        {
            add { _EVENT_ChangeViewport += value; }
            remove { _EVENT_ChangeViewport -= value; }
        }

        private MouseEvent3D _EVENT_MouseMove3D;
        /// <summary>
        /// Handlers get the active viewport, the snap point if there is one or else the plane hit,
        /// the wrapped mouse event, and false as the last argument.
        /// </summary>
        public event MouseEvent3D OnMouseMove3D
        {
            add { _EVENT_MouseMove3D += value; }
            remove { _EVENT_MouseMove3D -= value; }
        }

        private MouseEvent3D _EVENT_MouseClick3D;
        /// <summary>
        /// Raised by CallMouseClickEvent for a press that was released without becoming a drag.
        /// </summary>
        public event MouseEvent3D OnMouseClick3D
        {
            add { _EVENT_MouseClick3D += value; }
            remove { _EVENT_MouseClick3D -= value; }
        }

        private MouseEvent3D _EVENT_MouseDown3D;
        /// <summary>
        /// Handlers return bool. OnMouseDown combines every result with AND, and if any handler
        /// returns false the base Eyeshot mouse-down handling is skipped. The last argument tells
        /// whether the press landed on a viewport other than the active one.
        /// </summary>
        public event MouseEvent3D OnMouseDown3D
        {
            add { _EVENT_MouseDown3D += value; }
            remove { _EVENT_MouseDown3D -= value; }
        }

        private MouseEvent3D _EVENT_MouseUp3D;
        /// <summary>
        /// Raised in OnMouseUp after the end-drag or click event for the same release.
        /// </summary>
        public event MouseEvent3D OnMouseUp3D
        {
            add { _EVENT_MouseUp3D += value; }
            remove { _EVENT_MouseUp3D -= value; }
        }

        private MouseDrag _EVENT_MouseStartDrag;
        /// <summary>
        /// Raised from the timer tick once the cursor has moved more than 5 pixels on either axis
        /// from the press point. Handlers get the plane hit, the press point and the current point
        /// in control coordinates.
        /// </summary>
        public event MouseDrag OnMouseStartDrag
        {
            add { _EVENT_MouseStartDrag += value; }
            remove { _EVENT_MouseStartDrag -= value; }
        }

        private MouseDrag _EVENT_MouseEndDrag;
        /// <summary>
        /// Raised on the release of a press that the timer tick classified as a drag, with the
        /// press point and the release point.
        /// </summary>
        public event MouseDrag OnMouseEndDrag
        {
            add { _EVENT_MouseEndDrag += value; }
            remove { _EVENT_MouseEndDrag -= value; }
        }

        private EditEntity _EVENT_EditEntity;
        /// <summary>
        /// Raised through callOnEditEntity with the old and new entity, and only while an edit
        /// controller exists.
        /// </summary>
        public event EditEntity OnEditEntity
        {
            add { _EVENT_EditEntity += value; }
            remove { _EVENT_EditEntity -= value; }
        }

        private KeyEventHandler _EVENT_ModelKeyDown;
        /// <summary>
        /// Raised by OnKeyDown for every key after the built-in filtering, so subscribers also see
        /// the keys kept from the base control.
        /// </summary>
        public event KeyEventHandler OnModelKeyDown
        {
            add { _EVENT_ModelKeyDown += value; }
            remove { _EVENT_ModelKeyDown -= value; }
        }

        private DrawOverlay _EVENT_DrawOverlay;
        /// <summary>
        /// Raised from SetInputOverlayKeyPressed with the draw parameters of the current pass.
        /// </summary>
        public event DrawOverlay OnDrawOverlay
        {
            add { _EVENT_DrawOverlay += value; }
            remove { _EVENT_DrawOverlay -= value; }
        }

        private GetExtSnapNodes _EVENT_GetExtSnapNodes;
        /// <summary>
        /// Lets subscribers add snap nodes for an entity. As with any multicast delegate that
        /// returns a value, calling it with several subscribers yields only the last handler's
        /// list.
        /// </summary>
        public event GetExtSnapNodes OnGetExtSnapNodes
        {
            add { _EVENT_GetExtSnapNodes += value; }
            remove { _EVENT_GetExtSnapNodes -= value; }
        }

        private AfterTransformation _EVENT_AfterTransformation;
        /// <summary>
        /// Raised by InvokeAfterTransformation with the affected entities and the copy flag.
        /// </summary>
        public event AfterTransformation OnAfterTransformation
        {
            add { _EVENT_AfterTransformation += value; }
            remove { _EVENT_AfterTransformation -= value; }
        }

        private StartMaker _EVENT_StartMaker;
        /// <summary>
        /// Acts as a veto. callStartMaker passes the handler's bool back, and returns true when
        /// nobody subscribed or the maker controller is missing or disabled.
        /// </summary>
        public event StartMaker OnStartMaker
        {
            add { _EVENT_StartMaker += value; }
            remove { _EVENT_StartMaker -= value; }
        }

        private RemoveMaker _EVENT_RemoveMaker;
        /// <summary>
        /// Raised by callRemoveMaker, and only while a maker controller exists and is enabled.
        /// </summary>
        public event RemoveMaker OnRemoveMaker
        {
            add { _EVENT_RemoveMaker += value; }
            remove { _EVENT_RemoveMaker -= value; }
        }

        private BeforeTransformation _EVENT_BeforeTransformation;
        /// <summary>
        /// The handler's bool is returned to the caller of callBeforeTransformation, together with
        /// the entity list and the wantCopy flag it was given.
        /// </summary>
        public event BeforeTransformation OnBeforeTransformation
        {
            add { _EVENT_BeforeTransformation += value; }
            remove { _EVENT_BeforeTransformation -= value; }
        }

        private ValidateModify _EVENT_ValidateModify;
        /// <summary>
        /// Handlers judge the lists of modified and created entities. NotifyValidateModify treats a
        /// missing subscriber as approval.
        /// </summary>
        public event ValidateModify OnValidateModify
        {
            add { _EVENT_ValidateModify += value; }
            remove { _EVENT_ValidateModify -= value; }
        }

        // ***********************************
        // Inizializzazione modello
        // ***********************************
        public ModelDesign(bool usesMakerController = true, bool usesEditController = true, string eyeShotCode = null)
            : base()
        {
            // Every instance goes through initModelDesign, so the managers exist before any
            // Initialize override runs.
            initModelDesign(usesMakerController, usesEditController, eyeShotCode);
        }

        internal static void InitLibrary(string swExeDirectory = null, bool check = false)
        {
        }

        /// <summary>
        /// The order matters. Maker must be assigned before initModelView, because
        /// SetBackgroundColor reads it to pick the cursor mark colour. Initialize runs last, so
        /// overrides see the viewport and the managers already in place.
        /// </summary>
        private void initModelDesign(bool usesMakerController, bool usesEditController, string eyeShotCode)
        {
            // Inizializza i manager
            UndoRedo = new UndoRedoManager(this);
            Maker = (usesMakerController) ? new MakerController(this) : null;
            Edit = (usesEditController) ? new EditController(this) : null;

            MaxZoomFactor = 10000;

            // RulerScaleFactor divides the ruler end coordinates. RulerStep is the starting tick
            // spacing, which CalcMinStep then doubles or halves to fit the screen.
            RulerScaleFactor = 1;
            RulerStep = 5;

            // Messages Notifier
            ShowMessage = new MessagesNotifier();
            initModelView();
            Initialize();
        }

        /// <summary>
        /// Builds one viewport at the control's current size and registers it in both Viewports and
        /// the PermanentViewports pool. It selects style One with both dividers centred and starts
        /// with both mouse flags on.
        /// </summary>
        private void initModelView()
        {
            Rendered.ShowEdges = false;
            Renderer = rendererType.OpenGL;

            // The pool must exist before SetBackgroundColor further down, which iterates it.
            PermanentViewports = new List<ModelViewport>();
            ViewportsStyle = MultiViewportStyle.One;
            // Split ratios between 0 and 1, where 0.5 puts the divider at the middle of the
            // control.
            MidViewportH = 0.5;
            MidViewportV = 0.5;

            ModelViewport vp = new ModelViewport(this);
            vp.Location = new System.Drawing.Point(0, 0);
            vp.Size = new System.Drawing.Size(Width, Height);
            Viewports.Add(vp);
            PermanentViewports.Add(vp);
            if (_EVENT_NewViewport != null)
                _EVENT_NewViewport(vp, 0);

            ProgressBar.DrawScale = 0.6;

            // Delay in milliseconds between a left press and the tick that checks for a drag.
            mouseTimer.Interval = 250;
            SetBackgroundColor(Color.DimGray);
            mouseTimer.Tick += mouseTimer_Tick;

            EnableMouseDrag = true;
            EnableMouseEvents = true;
        }

        /// <summary>
        /// Virtual, so derived designs can add their own styles. The base sets WorkPlane, which
        /// also builds WorkPlaneTransformation. An override that skips the base leaves WorkPlane
        /// null for ScreenToPlane.
        /// </summary>
        protected virtual void Initialize()
        {
            InitStandardLineType();
            InitStandardTextStyles();
            WorkPlane = Plane.XY;
        }

        /// <summary>
        /// Empties entities, temporary entities, blocks and materials and resets the undo history.
        /// It then re-adds the standard line types and the text style.
        /// </summary>
        public override void Clear()
        {
            // The current block's units are saved before the collections are cleared and put back
            // at the end, so clearing keeps the drawing unit.
            var prevUnits = CurrentBlock.Units;
            Entities.Clear();
            TempEntities.Clear();
            Blocks.Clear();
            Materials.Clear();
            UndoRedo.Reset();
            // LineTypes is not cleared above, so this call adds nothing while "Continuous" is
            // still present.
            InitStandardLineType();
            InitStandardTextStyles();
            CurrentBlock.Units = prevUnits;
        }

     
        /// <summary>
        /// Adds a regular 10-point "Sans Serif" style through AddTextStyle(Font). The style is
        /// keyed by the font name, so repeated calls from Clear add nothing once it exists.
        /// </summary>
        protected virtual void InitStandardTextStyles()
        {
            Font f = new Font("Sans Serif", 10, FontStyle.Regular);
            bool b = AddTextStyle(f);
        }

        /// <summary>
        /// Registers a fixed set of dash patterns. Positive values are dash lengths, negative
        /// values are gaps and 0 is a dot. For example "Dash0.5" is a 6.35 dash followed by a 3.175
        /// gap. The whole set is added only when "Continuous" is absent, so that one name stands
        /// for the rest.
        /// </summary>
        protected virtual void InitStandardLineType()
        {
            if (!LineTypes.Contains("Continuous"))
            {
                LineTypes.Add("Continuous", new float[] { 1.70f, -0.700f });
                LineTypes.Add("Continuous0.4", new float[] { 0.170f, -0.095f });
                LineTypes.Add("Continuous1", new float[] { 3.400f, -1.400f });
                LineTypes.Add("Dash_Dot_Dot", new float[] { 12.700f, -6.350f, 0.000f, -6.350f });
                LineTypes.Add("Dash_Dot_0.5", new float[] { 6.350f, -3.175f, 0.000f, -3.175f });
                LineTypes.Add("Dash_Dot_2.0", new float[] { 25.400f, -12.700f, 0.000f, -12.700f });
                LineTypes.Add("Dot", new float[] { 0.000f, -6.350f });
                LineTypes.Add("Dot0.5", new float[] { 0.000f, -3.175f });
                LineTypes.Add("Dot2.0", new float[] { 0.000f, -12.700f });
                LineTypes.Add("DotTiny", new float[] { 0.000f, -0.500f });
                LineTypes.Add("DashDot", new float[] { 12.700f, -6.350f, 12.700f, -6.350f, 0.000f, -6.350f });
                LineTypes.Add("DashDot0.5", new float[] { 6.350f, -3.175f, 6.350f, -3.175f, 0.000f, -3.175f });
                LineTypes.Add("DashDot2.0", new float[] { 25.400f, -12.700f, 25.400f, -12.700f, 0.000f, -12.700f });
                LineTypes.Add("Dot1.0", new float[] { 31.750f, -6.350f, 6.350f, -6.350f });
                LineTypes.Add("Dot1.0Tiny", new float[] { 19.050f, -3.175f, 3.175f, -3.175f });
                LineTypes.Add("Dot1.0Small", new float[] { 63.500f, -12.700f, 12.700f, -12.700f });
                LineTypes.Add("Dash0.5", new float[] { 6.350f, -3.175f });
                LineTypes.Add("Dash0.5Tiny", new float[] { 3.175f, -1.5875f });
                LineTypes.Add("Dash2.0", new float[] { 12.700f, -6.350f });
                LineTypes.Add("Dash_Dot_Dot0.5", new float[] { 12.700f, -6.350f, 0.000f, -6.350f, 0.000f, -6.350f });
                LineTypes.Add("Dash_Dot_Dot0.5Tiny", new float[] { 6.350f, -3.175f, 0.000f, -3.175f, 0.000f, -3.175f });
                LineTypes.Add("Dash_Dot_Dot2.0", new float[] { 25.400f, -12.700f, 0.000f, -12.700f, 0.000f, -12.700f });
                LineTypes.Add("Dash_Dot_Dot1.0", new float[] { 31.750f, -6.350f, 6.350f, -6.350f, 6.350f, -6.350f });
                LineTypes.Add("Dash_Dot_Dot1.0Tiny", new float[] { 15.875f, -3.175f, 3.175f, -3.175f, 3.175f, -3.175f });
                LineTypes.Add("Dash_Dot_Dot1.0Small", new float[] { 63.500f, -12.700f, 12.700f, -12.700f, 12.700f, -12.700f });
            }
        }
        /// <summary>
        /// Projects a control point in the given viewport onto WorkPlane. The mouse handlers check
        /// the returned point for null before passing it to subscribers, except for the mouse-down
        /// event.
        /// </summary>
        public Point3D ScreenToPlane(ModelViewport vp, Point pt)
        {
            Point3D hit;
            vp.ScreenToPlane(pt, WorkPlane, out hit);
            return (hit);
        }

        /// <summary>
        /// Builds a new list on each call from the selected entities in Entities, in collection
        /// order.
        /// </summary>
        public List<Entity> GetSelected()
        {
            return (Entities.Where(x => x.Selected).ToList());
        }



        // *******************************
        // Eyeshot Active Viewport
        // *******************************

        public ModelViewport GetViewport(Point mousePos)
        {
            // Returns null when GetViewportUnderMouse reports a negative index, so callers must
            // handle a point that lies over no viewport.
            ModelViewport vp = null;

            int vpIndex = GetViewportUnderMouse(mousePos);
            if (vpIndex >= 0)
                vp = (ModelViewport)Viewports[vpIndex];
            return (vp);
        }

        /// <summary>
        /// Null when ActiveViewportIndex is negative. The mouse handlers compare this result with
        /// the viewport under the cursor.
        /// </summary>
        public ModelViewport GetViewport()
        {
            if (ActiveViewportIndex < 0)
                return (null);
            return ((ModelViewport)Viewports[ActiveViewportIndex]);
        }

        // Imposta il colore dello zero assoluto
        public void SetBackgroundColor(Color color)
        {
            // Sets only the top background colour, and does so for every pooled viewport,
            // including ones removed from the current layout, so they keep the colour when they
            // are added back.
            foreach (ModelViewport vp in PermanentViewports)
                vp.Background.TopColor = color;

            // The cursor mark is white when Tools.IsDarkColor reports the colour as dark and black
            // otherwise. The step is skipped when no maker controller exists.
            if (Maker != null)
                Maker.CursorMarkColor = ((Tools.IsDarkColor(color)) ? Color.White : Color.Black);
        }


        // Add a TextStyle
        public bool AddTextStyle(string fontName)
        {
            // Creates a regular style of height 1 named after the font name unless that name is
            // already registered. It returns true only when a style was added, and false for an
            // empty, null or duplicate name.
            bool created = false;
            if (!string.IsNullOrEmpty(fontName))
            {
                Font font = new Font(fontName, 1);
                if (font != null)
                {
                    if (!TextStyles.Contains(fontName))  // if the name is not already in use
                    {
                        // Questo indice non viene utilizzato!!
                        int index = TextStyles.Add(new TextStyle(fontName, font.FontFamily.Name, fontStyle.Regular, 1));
                        created = true;
                    }
                }
            }
            return (created);
        }

        // Add a TextStyle
        public bool AddTextStyle(Font font)
        {
            // The style takes the font's Name as its key and the family name as its face. The
            // font's own size and style are not carried over: every style gets height 1 and
            // regular weight. Null, unnamed or duplicate fonts return false.
            bool created = false;
            if (font != null && !string.IsNullOrEmpty(font.Name))
            {
                if (font != null)
                {
                    if (!TextStyles.Contains(font.Name))  // if the name is not already in use
                    {
                        // Questo indice non viene utilizzato!!
                        int index = TextStyles.Add(new TextStyle(font.Name, font.FontFamily.Name, fontStyle.Regular, 1));
                        created = true;
                    }
                }
            }
            return (created);
        }

        // Add a LineType
        public bool AddLineType(LineType lineType)
        {
            // Adds the line type only if no line type with that name exists. It returns false for
            // null, unnamed or duplicate input.
            bool created = false;
            if (lineType != null && !string.IsNullOrEmpty(lineType.Name))
            {
                if (lineType != null)
                {
                    if (!LineTypes.Contains(lineType.Name))  // if the name is not already in use
                    {
                        int index = LineTypes.Add(lineType);
                        created = true;
                    }
                }
            }

            return (created);
        }


        /// <summary>
        /// Returns the first entity found in a PickBoxSize square centred on the last recorded
        /// mouse position, optionally limited to a type. It returns null when nothing is crossed or
        /// nothing matches the filter.
        /// </summary>
        public Entity NearEntity(Type eFilter = null)
        {
            Entity toRet = null;
            // Half the box, less the centre pixel. For example PickBoxSize 9 gives toll 4, so the
            // 9-pixel box spans MouseLocation −4 to +4 on each axis.
            int toll = (PickBoxSize - 1) / 2;

            Rectangle r = new Rectangle(MouseLocation.X - toll, MouseLocation.Y - toll, PickBoxSize, PickBoxSize);
            int[] entH;
            // Selezione anche items nascosti (3 arg), non selezione di meshed
            SelectedItem[] ent = GetCrossingEntities(r, true, out entH, true);
            // entH holds indices into Entities. Without a filter the first returned index wins,
            // and with a filter the first index that matches wins.
            if (entH.Count() > 0)
            {
                if (eFilter == null)
                    toRet = Entities[entH[0]];
                else
                {
                    for (int i = 0; i < entH.Length; i++)
                    {
                        // A match is the exact type, a subclass of it, or, when the filter is an
                        // interface, a type that implements it. For example typeof(Line) also
                        // matches classes derived from Line.
                        Type t = Entities[entH[i]].GetType();
                        // controlla se l'oggetto appartiene al tipo classe oppure è interfaccia controlla il tipo e le sotto classi o implementazioni relative
                        if (t == eFilter || t.IsSubclassOf(eFilter) || (eFilter.IsInterface && t.GetInterfaces().Contains(eFilter)))
                        {
                            toRet = Entities[entH[i]];
                            break;
                        }
                    }
                }
            }
            return (toRet);
        }



        // Draw a text on screen
        public void DrawTextOnScreen(int x, int y, string txt, Font txtFont, Color txtColor, Color txtBckColor, ContentAlignment txtAlign)
        {
            // Makes the protected DrawText callable from other classes. The size that DrawText
            // measures is not returned.
            Size tsize = DrawText(x, y, txt, txtFont, txtColor, txtBckColor, txtAlign);
        }

        // Draw an image on screen at given position
        public void DrawImageOnScreen(int x, int y, Bitmap image)
        {
            // Makes the protected DrawImage callable from other classes.
            DrawImage(x, y, image);
        }

        /// <summary>
        /// Restituisce l'instanza dell'editor opportuno in base all,'entità
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual Editor NewEditor(Entity e)
        {
            // Maps Line, Arc, LinearPath and Circle to their editors and returns null for any
            // other entity, including null. The is tests run in this order, so an entity that
            // passes more than one test gets the first editor. The method is virtual so derived
            // designs can add types.
            Editor edit = null;
            if (e is Line)
                edit = new LineEditor(e as Line);
            else if (e is Arc)
                edit = new ArcEditor(e as Arc);
            else if (e is LinearPath)
                edit = new LinearPathEditor(e as LinearPath);
            else if (e is Circle)
                edit = new CircleEditor(e as Circle);

            return (edit);
        }

        #region Callback functions implementations

        // Private method that calls all the OnStartMaker subscribers
        internal bool callStartMaker(Maker maker)
        {
            // Without a subscriber, or with the maker controller missing or disabled, the maker
            // may start and true is returned. With several subscribers, only the last handler's
            // return value is seen.
            if (Maker == null || !Maker.Enable || _EVENT_StartMaker == null)
                return (true);
            return (_EVENT_StartMaker.Invoke(maker));
        }

        internal void callRemoveMaker(Maker maker)
        {
            if (Maker != null && Maker.Enable && _EVENT_RemoveMaker != null)
                _EVENT_RemoveMaker(maker);
        }

        internal void callOnEditEntity(Entity oldEntity, Entity newEntity)
        {
            if (Edit != null && _EVENT_EditEntity != null)
                _EVENT_EditEntity(oldEntity, newEntity);
        }

        internal bool callBeforeTransformation(object sender, List<Entity> entityList, bool wantCopy)
        {
            // Starts at true, so a missing subscriber never blocks the transformation.
            bool callbackResult = true;

            if (_EVENT_BeforeTransformation != null)
                callbackResult = _EVENT_BeforeTransformation(sender, entityList, wantCopy);

            return (callbackResult);
        }

        public bool NotifyValidateModify(List<Entity> modified, List<Entity> created)
        {
            // With several subscribers, only the last handler's bool decides the result.
            if (_EVENT_ValidateModify == null)
                return (true);
            else
                return (_EVENT_ValidateModify(modified, created));
        }

        internal List<Node> callGetExtSnapNodes(Entity e)
        {
            // Starts as an empty list, so callers get a list when e is null or nobody subscribed.
            // Otherwise the subscriber's return value replaces it as given.
            List<Node> toRet = new List<Node>();
            if (e != null && _EVENT_GetExtSnapNodes != null)
                toRet = _EVENT_GetExtSnapNodes(e);
            return (toRet);
        }
        #endregion

        #region Utilities Method

        /// <summary>
        /// Builds a rotation from yaw, pitch and roll given in degrees and converted to radians;
        /// for example 90 becomes π/2 ≈ 1.5708. It then calls SetView with a fixed distance of 1. A
        /// null focus point means the world origin.
        /// </summary>
        public void FocusCamera(Point3D focusHere, double zoom = 1, double yaw = 0, double pitch = 0, double roll = 0)
        {
            if (focusHere == null)
                focusHere = new Point3D(0, 0, 0);
            double distance = 1;
            Quaternion q = new Quaternion(yaw * Math.PI / 180, pitch * Math.PI / 180, roll * Math.PI / 180);
            SetView(q, focusHere, distance, zoom, true);
        }

        /// <summary>
        /// Reads a native drawing synchronously. Only on success does it clear the model, add the
        /// read content, zoom to fit and repaint, so a failed read leaves the current model as it
        /// was. A missing file returns false without reading.
        /// </summary>
        public virtual bool LoadDrawingFromFile(string fname)
        {
            bool res = false;
            if (File.Exists(fname))
            {
                ReadFile rfile = new ReadFile(fname, new FileSerializer(contentType.Drawing));
                rfile.ProgressChanged += ReadSTL_WorkCompleted;
                rfile.DoWork();

                if (rfile.Result)
                {
                    Clear();
                    // Regeneration runs synchronously, so the added entities are in place before
                    // ZoomFit computes the extents.
                    RegenOptions opt = new RegenOptions { Async = false };
                    rfile.AddTo(this, opt);
                    this.ZoomFit();
                    Invalidate();
                }
                res = rfile.Result;
            }
            return (res);
        }

        /// <summary>
        /// Load a drawing into design from a stream object 
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public virtual bool LoadDrawingFromStream(Stream stream)
        {
            // Same sequence as LoadDrawingFromFile, but reading from a stream the caller has
            // already opened, with no existence check.
            ReadFile rfile = new ReadFile(stream, new FileSerializer(contentType.Drawing));
            rfile.ProgressChanged += ReadSTL_WorkCompleted;
            rfile.DoWork();

            if (rfile.Result)
            {
                Clear();
                RegenOptions opt = new RegenOptions { Async = false };
                rfile.AddTo(this, opt);
                this.ZoomFit();
                Invalidate();
            }
            return (rfile.Result);
        }

        /// <summary>
        /// Save drawing in actual design into specific file (specify entire path name)
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="selected"></param>
        /// <returns></returns>
        public virtual bool SaveDrawingToFile(string fname, bool selected = false, bool async = false)
        {
            // Writes the design's entities as a binary native drawing, only the selected ones when
            // selected is true. In async mode the writer is handed to StartWork, no progress
            // handler is attached, and the method returns before the write ends.
            bool errors = true;

            WriteFileParams wp = new WriteFileParams(Entities, null, null, null, null, null)
            {
                Content = contentType.Drawing,
                SerializationMode = serializationType.Binary,
                SelectedOnly = selected
            };

            WriteFile wfile = new WriteFile(wp, fname, new FileSerializer());
            if (!async)
                wfile.ProgressChanged += ReadSTL_WorkCompleted;
            if (!async)
                wfile.DoWork();
            else
                StartWork(wfile);

            return (errors);
        }

        /// <summary>
        /// Save drwaing in a stream object
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="selected"></param>
        /// <returns></returns>
        public virtual bool SaveDrawingToStream(Stream stream, bool selected = false, bool async = false)
        {
            // Stream version of SaveDrawingToFile, with the same selection and async rules. The
            // caller keeps ownership of the stream.
            bool errors = true;

            WriteFileParams wp = new WriteFileParams(Entities, null, null, null, null, null)
            {
                Content = contentType.Drawing,
                SerializationMode = serializationType.Binary,
                SelectedOnly = selected
            };

            WriteFile wfile = new WriteFile(wp, stream, new FileSerializer());
            if (!async)
                wfile.ProgressChanged += ReadSTL_WorkCompleted;
            if (!async)
                wfile.DoWork();
            else
                StartWork(wfile);

            return (errors);
        }

        private void ReadSTL_WorkCompleted(object sender, WorkUnit.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Load a block into design from a file on drive
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public virtual bool LoadBlockFromFile(string fname)
        {
            // Reads a native file and adds its first block to Blocks unless a block with that name
            // already exists. In that case a warning with the block name goes out through
            // ShowMessage. The value returned is the reader's result, whether or not the block was
            // added.
            bool res = false;

            if (File.Exists(fname))
            {
                ReadFile rfile = new ReadFile(fname, new FileSerializer(contentType.Drawing), false);
                rfile.DoWork();
                if (rfile.Result)
                {
                    // Only the first block in the file is considered; any further blocks are
                    // ignored.
                    if (rfile.Blocks.Count > 0)
                    {
                        if (!Blocks.Contains(rfile.Blocks[0].Name))
                        {
                            int insertedIndex = Blocks.Add(rfile.Blocks[0]);
                        }
                        else
                        {
                            ShowMessage.Warning(string.Format(VN.MSG_BlocknameAlreadyExistsForLoad, rfile.Blocks[0].Name));
                            res = false;
                        }
                    }
                }
                res = rfile.Result;
            }
            return (res);
        }

        /// <summary>
        /// Save a block to a specific file (specify entire path name with extension .swblck)
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="block"></param>
        /// <returns></returns>
        public bool SaveBlockToFile(string fname, Block block, bool async = false)
        {
            // Writes a file whose only content is the given block, with empty entity, layer,
            // material, text style and line type collections. In async mode it hands the writer to
            // StartWork and returns at once.
            bool errors = true;
            BlockKeyedCollection c = new BlockKeyedCollection();
            c.Add(block);

            WriteFile wfile = new WriteFile(new WriteFileParams(new EntityList(), new LayerKeyedCollection(), c, new MaterialKeyedCollection(), new TextStyleKeyedCollection(), new LineTypeKeyedCollection()), fname, new FileSerializer());
            if (!async)
                wfile.DoWork();
            else
                StartWork(wfile);

            return (errors);
        }

        /// <summary>
        /// Shared by the STEP, IGES and STL loaders, whether the reader was given a file or a
        /// stream. It runs the reader synchronously, and on success either replaces the model
        /// (merge false) or adds to it. When layerName is given, every read entity is put on that
        /// layer before it is added.
        /// </summary>
        private bool LoadGeoFromFile(ReadFileAsync rfile, string layerName, bool merge)
        {
            rfile.ProgressChanged += ReadSTL_WorkCompleted;
            rfile.DoWork();

            if (rfile.Result)
            {
                if (!merge)
                    Clear();
                RegenOptions opt = new RegenOptions { Async = false };
                if (string.IsNullOrEmpty(layerName))
                    rfile.AddTo(this, opt);
                else
                {
                    foreach (var ent in rfile.Entities)
                        ent.LayerName = layerName;

                    rfile.AddTo(this, null);
                }
                this.ZoomFit();
                Invalidate();
            }
            return (rfile.Result);
        }

        /// <summary>
        /// Load geometry from STEP file
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="layerName"></param>
        /// <param name="merge"></param>
        /// <returns></returns>
        public bool LoadSTEPFromFile(string fname, string layerName = null, bool merge = false)
        {
            // A missing file returns false without creating a reader.
            bool res = false;

            if (File.Exists(fname))
                res = LoadGeoFromFile(new ReadSTEP(fname), layerName, merge);

            return (res);
        }

        /// <summary>
        /// Load geometry from STEP stream
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="layerName"></param>
        /// <param name="merge"></param>
        /// <returns></returns>
        public bool LoadSTEPFromStream(Stream stream, string layerName = null, bool merge = false)
        {
            // The stream is handed to ReadSTEP as is, with no check.
            return (LoadGeoFromFile(new ReadSTEP(stream), layerName, merge));
        }

        /// <summary>
        /// Load geometry from IGES file
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="layerName"></param>
        /// <param name="merge"></param>
        /// <returns></returns>
        public bool LoadIGESFromFile(string fname, string layerName = null, bool merge = false)
        {
            bool res = false;

            if (File.Exists(fname))
                res = LoadGeoFromFile(new ReadIGES(fname, false), layerName, merge);

            return (res);
        }

        /// <summary>
        /// Load geometry from IGES stream
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="layerName"></param>
        /// <param name="merge"></param>
        /// <returns></returns>
        public bool LoadIGESFromStream(Stream stream, string layerName = null, bool merge = false)
        {
            return (LoadGeoFromFile(new ReadIGES(stream, false), layerName, merge));
        }

        /// <summary>
        /// Load geometry from STL file
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="layerName"></param>
        /// <param name="merge"></param>
        /// <returns></returns>
        public bool LoadSTLFromFile(string fname, string layerName = null, bool merge = false)
        {
            bool res = false;

            if (File.Exists(fname))
                res = LoadGeoFromFile(new ReadSTL(fname), layerName, merge);

            return (res);
        }

        /// <summary>
        /// Load geometry from STL stream
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="layerName"></param>
        /// <param name="merge"></param>
        /// <returns></returns>
        public bool LoadSTLFromStream(Stream stream, string layerName = null, bool merge = false)
        {
            return (LoadGeoFromFile(new ReadSTL(stream), layerName, merge));
        }

        /// <summary>
        /// Runs the writer synchronously and turns any exception into false, so true means the
        /// write finished without throwing.
        /// </summary>
        private bool SaveGeoToFile(WriteFileAsync wfile)
        {
            bool returnCode = true;

            try
            {
                wfile.ProgressChanged += ReadSTL_WorkCompleted;
                wfile.DoWork();
            }
            catch (Exception)
            {
                returnCode = false;
            }

            return (returnCode);
        }

        /// <summary>
        /// Save geometry in STL file (specify entire path name with extension .stl)
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="ascii"></param>
        /// <returns></returns>
        public bool SaveSTLToFile(string fname, bool ascii = false)
        {
            // Writes the design as binary STL unless ascii is true.
            WriteParams writerParam = new WriteParams(this, false, false);
            return (SaveGeoToFile(new WriteSTL(writerParam, fname, ascii)));
        }

        /// <summary>
        /// Save geometry into STL stream
        /// </summary>
        /// <param name="fname"></param>
        /// <param name="ascii"></param>
        /// <returns></returns>
        public bool SaveSTLToStream(Stream stream, bool ascii = false)
        {
            WriteParams writerParam = new WriteParams(this, false, false);
            return (SaveGeoToFile(new WriteSTL(writerParam, stream, ascii)));
        }

        /// <summary>
        /// Save geometry into IGES file (specify entire path name with extension .igs)
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public bool SaveIGESToFile(string fname)
        {
            // The IGES and STEP writers take WriteParamsWithUnits built from this design, while
            // the STL writers use plain WriteParams.
            WriteParamsWithUnits writerParam = new WriteParamsWithUnits(this, false, false);
            return (SaveGeoToFile(new WriteIGES(writerParam, fname)));
        }

        /// <summary>
        /// Save geometry into IGES stream
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public bool SaveIGESToStream(Stream stream)
        {
            WriteParamsWithUnits writerParam = new WriteParamsWithUnits(this, false, false);
            return (SaveGeoToFile(new WriteIGES(writerParam, stream)));
        }

        /// <summary>
        /// Save geometry into STEP file (specify entire path name with extension .stp)
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public bool SaveSTEPToFile(string fname)
        {
            WriteParamsWithUnits writerParam = new WriteParamsWithUnits(this, false, false);
            return (SaveGeoToFile(new WriteSTEP(writerParam, fname)));
        }

        /// <summary>
        /// Save geometry into STEP stream
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public bool SaveSTEPToStream(Stream stream)
        {
            WriteParamsWithUnits writerParam = new WriteParamsWithUnits(this, false, false);
            return (SaveGeoToFile(new WriteSTEP(writerParam, stream)));
        }


        #endregion


        /// <summary>
        /// Per ora non è giustamente gestita l'interazione con l'esterno e comunque non è molto comoda da realizzare
        /// essendo l'oggetto in oga quasi un popup
        /// </summary>
        /// <param name="text"></param>
        /// <param name="defaultText"></param>
        /// <returns></returns>
        public virtual bool InputTextControl(out string text, string defaultText = null)
        {
            // The default gives an empty text and false, so callers treat the input as not taken.
            // Derived designs override it to prompt for text.
            bool execute = false;
            text = "";
            return (execute);
        }

        // Funzione di default, in grado di ritornare un risultato di ordine = 0
        public virtual bool InputIntegerControl(out int iValue, int defaultValue = 0)
        {
            // Hands back the default value and false, so callers see no input as taken.
            bool execute = false;
            iValue = defaultValue;
            return (execute);
        }

        // Funzione di default, in grado di ritornare un risultato di ordine = 0
        public virtual bool InputDoubleControl(Maker maker, out double dValue, double defaultValue = 0)
        {
            // Like InputIntegerControl, it returns the default with false. It also receives the
            // requesting maker for overrides that need it.
            bool execute = false;
            dValue = defaultValue;
            return (execute);
        }

        /// <summary>
        /// Paints the rulers on the active viewport before the base overlay, using the pr2, pb2 and
        /// originOnScreen values that DrawViewport stored for that viewport.
        /// </summary>
        protected override void DrawOverlay(DrawSceneParams data)
        {
            ModelViewport activeVp = (ModelViewport)Viewports[ActiveViewportIndex];
            // Disegna i righelli sul viewport attivo
            if (activeVp.ShowRulerMode != RulerMode.NONE)
                DrawRulers(activeVp, data);

            base.DrawOverlay(data);
        }

        /// <summary>
        /// Evita che venga disegnato il viewport, utilizzato per eventuali commit sullo swap buffer
        /// </summary>
        public bool LockDrawViewport { get { return (_LOCK_DRAW_VIEWPORT_COUNTER != 0); } set { _LOCK_DRAW_VIEWPORT_COUNTER = (!value) ? Math.Max(_LOCK_DRAW_VIEWPORT_COUNTER - 1, 0) : _LOCK_DRAW_VIEWPORT_COUNTER + 1; } }
        /// <summary>
        /// Nesting counter behind LockDrawViewport. Setting the property to true adds one; setting
        /// it to false subtracts one but never goes below 0. Drawing is locked while the counter is
        /// non-zero, so two true sets need two false sets before drawing resumes.
        /// </summary>
        int _LOCK_DRAW_VIEWPORT_COUNTER = 0;

        /// <summary>
        /// Skipped entirely while locked. Otherwise it draws and then recomputes the ruler range of
        /// the active viewport, so the rulers follow the camera of the frame just drawn.
        /// </summary>
        protected override void DrawViewport(DrawSceneParams myParams)
        {
            if (LockDrawViewport)
                return;

            base.DrawViewport(myParams);

            ModelViewport activeVp = (ModelViewport)Viewports[ActiveViewportIndex];
            if (activeVp.ShowRulerMode != RulerMode.NONE)
                setRulerPositionAndSzie(activeVp);
        }

        /// <summary>
        /// Raises OnDrawOverlay with the draw parameters of the current pass.
        /// </summary>
        internal void SetInputOverlayKeyPressed(DrawSceneParams myParams)
        {
            if (_EVENT_DrawOverlay != null)
                _EVENT_DrawOverlay(this, myParams);
        }

        /// <summary>
        /// Both return parts of the active viewport. The mouse handlers use them to ignore presses
        /// and releases over the toolbar or the view cube.
        /// </summary>
        public ToolBar GetToolBar() { return (ActiveViewport.ToolBar); }
        public ViewCubeIcon GetViewCubeIcon() { return (ActiveViewport.ViewCubeIcon); }
        // Estraggo il punto di origine del mouse
        private System.Drawing.Point GetLocation(MouseEventArgs e) { return (e.Location); }
        // Verifica che il pulsante premuto sia quello del sinistro
        private bool IsLeftMouseButton(MouseEventArgs e) { return (e.Button == MouseButtons.Left); }

        /// <summary>
        /// Set only in OnMouseMove. NearEntity and the red ruler cursor marks read it.
        /// </summary>
        public System.Drawing.Point MouseLocation { get; private set; }

        // Disattivato durante i click simulati: il mouse down/up non viene elaborato
        private bool m_processMouseInput = true;

        /// <summary>
        /// Invia un click virtuale sullo schermo al punto localizzato dalle coordinate dello schermo
        /// </summary>
        /// <param name="loc"></param>
        internal void SimulateMouseDown(Point loc)
        {
            // Clearing the flag makes OnMouseDown skip drag detection and 3D events, so only the
            // base Eyeshot handling sees this synthetic left press. The flag is restored right
            // after.
            m_processMouseInput = false;

            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, loc.X, loc.Y, 0);
            OnMouseDown(e);

            m_processMouseInput = true;
        }

        internal void SimulateMouseUp(Point loc)
        {
            // The base OnMouseUp still runs, while the timer stop and the drag, click and up
            // events are skipped for the synthetic release.
            m_processMouseInput = false;
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, loc.X, loc.Y, 0);
            OnMouseUp(e);
            m_processMouseInput = true;
        }

        /// <summary>
        /// Does nothing when nobody subscribed. It is public, so transformation code outside this
        /// class can raise it.
        /// </summary>
        public void InvokeAfterTransformation(List<Entity> entities, bool copy)
        {
            if (_EVENT_AfterTransformation == null)
                return;
            _EVENT_AfterTransformation(entities, copy);
        }

        /// <summary>
        /// Records the location, then, when mouse events are on and the cursor is over the active
        /// viewport, projects it onto WorkPlane. Each subscriber gets the snap point if there is
        /// one, otherwise the plane hit. When the projection returns null no event goes out, but
        /// the repaint still happens.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            MouseLocation = GetLocation(e);
            var mouseVp = GetViewport(MouseLocation);
            var currentVp = GetViewport();

            if (EnableMouseEvents) // Salta l'evento se la modalità mouse è disattiva (editmode)
            {
                // Dispone il punto di impatto a schermo
                if (mouseVp != null)
                {
                    // Il mouse evento viene considerato solo se il viewport di origine dell'azione coincide con il viewport corrente
                    if (mouseVp == currentVp)
                    {
                        Point3D hit = ScreenToPlane(currentVp, MouseLocation);
                        if (_EVENT_MouseMove3D != null && hit != null)
                            foreach (MouseEvent3D d in _EVENT_MouseMove3D.GetInvocationList())
                                d(currentVp, SnapPoint ?? hit, new MouseEvent(e, this), false);

                        // Paints and swaps at once after the subscribers ran, before the base
                        // handler, so the frame reflects this move.
                        PaintBackBuffer();
                        SwapBuffers();
                    }
                }
            }
            base.OnMouseMove(e);
        }

        // <summary>
        // Calls the mouse click subscribers
        // </summary>
        internal void CallMouseClickEvent(MouseEvent msEvt)
        {
            // Raises the click event unless mouse events are off, the point is over the toolbar or
            // view cube, there is no active viewport, or the press began over a different
            // viewport.
            System.Drawing.Point p = msEvt.Location;
            // Without EnableMouseEvents the call doesn't resolve in an event (exanple while an EditState is running)
            if (EnableMouseEvents)
            {
                // the tool bar and the view cube are positioned over the viewport: clicks on them are ignored
                if (!GetToolBar().Contains(p) && !GetViewCubeIcon().Contains(p))
                {
                    var currentVp = GetViewport();

                    if (currentVp != null && !m_isOverOtherVieport)
                    {
                        Point3D hit = ScreenToPlane(currentVp, p);
                        if (_EVENT_MouseClick3D != null && hit != null)
                            foreach (MouseEvent3D d in _EVENT_MouseClick3D.GetInvocationList())
                                d(currentVp, hit, msEvt, false);
                    }
                }
            }
            // The flag is cleared here whatever happened above, so checks that run after this
            // call, such as the up event in OnMouseUp, see false.
            m_isOverOtherVieport = false;
        }

        /// <summary>
        /// Control coordinates of the last left press that armed the drag timer. The drag events
        /// report it as the start point.
        /// </summary>
        private System.Drawing.Point m_startDraggingPoint;
        /// <summary>
        /// Set by the timer tick once the movement passes the threshold, and cleared on each
        /// processed release.
        /// </summary>
        private bool m_isMouseDragging;
        /// <summary>
        /// True when the last processed press landed on a viewport other than the active one. While
        /// set, it suppresses the click, drag and up 3D events for that press.
        /// </summary>
        private bool m_isOverOtherVieport;

        public System.Drawing.Point StartDraggingPoint { get { return m_startDraggingPoint; } }

        public bool IsMouseDragging { get { return m_isMouseDragging; } }


        /// <summary>
        /// Runs three steps in order: record and announce a press outside the active viewport, arm
        /// the drag timer for a left press off the toolbar and view cube, and raise the 3D down
        /// event. The base handler runs only if every down subscriber returned true, so a
        /// subscriber can hold back Eyeshot's own press handling.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            bool returnType = true;

            if (m_processMouseInput)
            {
                // Dispone il punto di impatto a schermo
                System.Drawing.Point loc = GetLocation(e);
                var currentVp = GetViewport();
                var mouseVp = GetViewport(loc);

                // Also true when the press is over no viewport, since GetViewport(loc) is then
                // null; OnChangeViewport then receives null.
                m_isOverOtherVieport = (mouseVp != currentVp);

                if (m_isOverOtherVieport)
                    _EVENT_ChangeViewport?.Invoke(mouseVp);


                // Il caso piu comune è che il viewport di origine del click coincida con il viewport corrente
                // considearare anche il caso in cui il viewport di origine del click sia un viewpor valido
                // ma occorerà doverlo attivare come viewport corrente. queto serve per salvare il controllo dello
                // stato di mouseVp durante il click
                if (EnableMouseDrag)
                    if (IsLeftMouseButton(e))
                        if (!GetToolBar().Contains(loc))
                            if (!GetViewCubeIcon().Contains(loc)) // condizione in and per evitare falso positivo per Cursore Point in zona ViewCubeIcon 
                            {
                                // The drag state is reset on every armed press. The timer tick,
                                // not later mouse moves, decides whether the press becomes a drag.
                                m_startDraggingPoint.X = loc.X;
                                m_startDraggingPoint.Y = loc.Y;
                                m_isMouseDragging = false;
                                //Registro l'istante del click per dopo verificare sul tick del timer se è stato o meno effettuato il drag;
                                mouseTimer.Start();
                            }
                if (EnableMouseEvents) // Salta l'evento se la modalità mouse è disattiva (editmode)
                {
                    // Dispone il punto di impatto a schermo
                    if (!GetToolBar().Contains(loc))
                    {
                        if (!GetViewCubeIcon().Contains(loc) && currentVp != null)
                        {
                            Point3D hit = ScreenToPlane(currentVp, loc);
                            // Every subscriber is called, and AND keeps returnType false once any
                            // of them refuses. Unlike the other events, the hit is passed here
                            // without a null check.
                            if (_EVENT_MouseDown3D != null)
                                foreach (MouseEvent3D d in _EVENT_MouseDown3D.GetInvocationList())
                                    returnType = d(currentVp, hit, new MouseEvent(e, this), m_isOverOtherVieport) && returnType;
                        }
                    }
                }
            }
            // Also true when input processing is off, which is how simulated presses reach the
            // base handler.
            if (returnType == true)
                base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Unlike OnMouseDown, the base handler runs first and unconditionally. The press then
            // ends as an end-drag or a click, and the up event follows.
            base.OnMouseUp(e);

            if (m_processMouseInput)
            {
                // Stopping the timer here means a release within 250 ms of the press can never
                // become a drag.
                mouseTimer.Stop();

                System.Drawing.Point loc = GetLocation(e);
                var currentVp = GetViewport();

                if (EnableMouseDrag && m_isMouseDragging && currentVp != null && !m_isOverOtherVieport)
                {
                    Point3D hit = ScreenToPlane(currentVp, loc);
                    if (_EVENT_MouseEndDrag != null && hit != null)
                        foreach (MouseDrag d in _EVENT_MouseEndDrag.GetInvocationList())
                            d(currentVp, hit, m_startDraggingPoint, loc);
                }

                // A press that never passed the drag threshold counts as a click.
                if (!m_isMouseDragging)
                    CallMouseClickEvent(new MouseEvent(e, this));

                // Cleared so the next press starts as a non-drag.
                m_isMouseDragging = false;

                if (EnableMouseEvents) // Salta l'evento se la modalità mouse è disattiva (editmode)
                {
                    if (!GetToolBar().Contains(loc))
                    {
                        // Dispone il punto di impatto a schermo
                        if (!GetViewCubeIcon().Contains(loc) && currentVp != null && !m_isOverOtherVieport)
                        {
                            Point3D hit = ScreenToPlane(currentVp, loc);
                            if (_EVENT_MouseUp3D != null && hit != null)
                                foreach (MouseEvent3D d in _EVENT_MouseUp3D.GetInvocationList())
                                    d(currentVp, hit, new MouseEvent(e, this), false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per press, because the timer is stopped before anything else. If the cursor is
        /// more than 5 pixels from the press point on X or Y, the press becomes a drag and
        /// start-drag fires at the current cursor position. For example, with a press at (100,100)
        /// and the cursor at (104,107) at the tick, dY is 7, which is more than 5, so it is a drag.
        /// Movement after the tick is not checked again.
        /// </summary>
        private void mouseTimer_Tick(object sender, EventArgs e)
        {
            int precision = 5;
            // comandato dal timer iniziato sul click: verifica se il mouse si è spostato abbastanza da considerarlo un drag
            System.Drawing.Point loc = PointToClient(MousePosition);

            mouseTimer.Stop();

            // The cursor position is polled from MousePosition rather than taken from an event,
            // since the tick carries no mouse data.
            if (Math.Abs(loc.X - m_startDraggingPoint.X) > precision || Math.Abs(loc.Y - m_startDraggingPoint.Y) > precision)
            {
                m_isMouseDragging = true;
                var currentVp = GetViewport();

                if (currentVp != null && !m_isOverOtherVieport)
                {
                    Point3D hit = ScreenToPlane(currentVp, loc);

                    if (_EVENT_MouseStartDrag != null && hit != null)
                        foreach (MouseDrag d in _EVENT_MouseStartDrag.GetInvocationList())
                            d(currentVp, hit, m_startDraggingPoint, loc);
                }
            }
            else
                m_isMouseDragging = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                e.Handled = true;
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
                e.Handled = true;
            else if (e.KeyCode == Keys.Delete) // Funzioni da mettere in override quando serve...
                e.Handled = true;
            else if (e.KeyCode == Keys.Escape)
                e.Handled = true;
            else if (e.KeyCode == Keys.X && e.Control)
                e.Handled = true;
            else if (e.KeyCode == Keys.C && e.Control)
                e.Handled = true;
            else if (e.KeyCode == Keys.V && e.Control)
                e.Handled = true;
            else if (e.KeyCode == Keys.A && e.Control)
                e.Handled = true;
            else if (e.KeyCode == Keys.I && e.Control)
                e.Handled = true;
            else if (e.KeyCode == Keys.G && e.Control)
                e.Handled = true;
            else if (e.KeyCode == Keys.G && e.Control && e.Shift)
                e.Handled = true;
            else
                base.OnKeyDown(e);
            // Runs for every key, handled or not, so subscribers also see the keys withheld from
            // the base.
            if (_EVENT_ModelKeyDown != null)
                foreach (KeyEventHandler d in _EVENT_ModelKeyDown.GetInvocationList())
                    d(this, e);
        }

        #region New Multiviewports event methods

        // Per gestire lo zoom del mouse dei multiviewrports, vedi codice eyshot demo metodo devdep.MouseDown + devdep.internal ActiveMidX|ActiveMidY
        // Struttura per gestire i viewports multipli di una vista standard
        private double _MID_VIEWPORT_H;
        private double _MID_VIEWPORT_V;
        private List<ModelViewport> _PERMANENTVIEWPORTS;
        private MultiViewportStyle _VIEWPORTSTYLE;

        public double MidViewportH
        {
            get { return _MID_VIEWPORT_H; }
            set { _MID_VIEWPORT_H = value; }
        }

        public double MidViewportV
        {
            get { return _MID_VIEWPORT_V; }
            set { _MID_VIEWPORT_V = value; }
        }

        /// <summary>
        /// Plane the rulers measure in, with NONE turning them off. The rulers draw only while the
        /// camera looks straight along that plane's reference axis, as isRulerViewPort checks.
        /// </summary>
        public enum RulerMode
        {
            XZ,
            YZ,
            XY,
            NONE
        }

        /// <summary>
        /// Pool of every viewport created so far, indexed like Viewports. Layouts remove entries
        /// from Viewports but keep them here, so a viewport added back at an index is the same
        /// object with its camera and settings.
        /// </summary>
        public List<ModelViewport> PermanentViewports
        {
            get { return _PERMANENTVIEWPORTS; }
            set { _PERMANENTVIEWPORTS = value; }
        }

        /// <summary>
        /// The pane count follows the number in the name. GetViewportLayout maps each value to a
        /// library layout.
        /// </summary>
        public enum MultiViewportStyle
        {
            One,
            TwoH,
            TwoV,
            ThreeH,
            ThreeV,
            Four
        }

        private MultiViewportStyle ViewportsStyle
        {
            get { return _VIEWPORTSTYLE; }
            set { _VIEWPORTSTYLE = value; }
        }
        /// <summary>
        /// Does nothing when the style is unchanged. Otherwise it sets the pane count and layout
        /// mode, optionally asks the library to place and size the viewports, regenerates the
        /// entities and repaints.
        /// </summary>
        public void SetVieportsStyle(MultiViewportStyle style, bool showSize = true)
        {
            if (style != ViewportsStyle)
            {
                ViewportsStyle = style;
                UpdateMultiViewportsNumber(ViewportsStyle);
                if (showSize)
                    UpdateViewportsSizeAndLocation();
                Entities.Regen(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Mapping as coded: TwoH→TwoVertical, TwoV→TwoHorizontal, ThreeH→ThreeRight,
        /// ThreeV→ThreeTop, Four→Quad. One, and any value not listed, gives SingleTop.
        /// </summary>
        private viewportLayoutType GetViewportLayout(MultiViewportStyle ms)
        {
            var vl = viewportLayoutType.SingleTop;
            switch (ms)
            {
                case MultiViewportStyle.TwoH:
                    vl = viewportLayoutType.TwoVertical;
                    break;
                case MultiViewportStyle.TwoV:
                    vl = viewportLayoutType.TwoHorizontal;
                    break;
                case MultiViewportStyle.ThreeH:
                    vl = viewportLayoutType.ThreeRight;
                    break;
                case MultiViewportStyle.ThreeV:
                    vl = viewportLayoutType.ThreeTop;
                    break;
                case MultiViewportStyle.Four:
                    vl = viewportLayoutType.Quad;
                    break;
            }
            return (vl);
        }

        /// <summary>
        /// Pane count is 1 for One, 2 for TwoH or TwoV, 3 for the Three styles and 4 for Four.
        /// Extra viewports are removed from the end. Missing ones are taken from PermanentViewports
        /// at the same index, or created and appended to the pool when the pool is too short. For
        /// example, going Four→One→TwoH removes three viewports, then adds pool entry 1 back.
        /// </summary>
        private void UpdateMultiViewportsNumber(MultiViewportStyle style)
        {
            int limit = 1;
            if (style == MultiViewportStyle.TwoH || style == MultiViewportStyle.TwoV)
                limit = 2;
            else if (style == MultiViewportStyle.ThreeH || style == MultiViewportStyle.ThreeV)
                limit = 3;
            else if (style == MultiViewportStyle.Four)
                limit = 4;

            if (Viewports.Count > limit) // not Equal perchè lo splitter rischia overlap
                while (Viewports.Count > limit)
                    Viewports.RemoveAt(Viewports.Count - 1);
            else
                while (Viewports.Count < limit)
                {
                    // Pool entries are reused by position, so the viewport at index n is the same
                    // object every time that index is filled.
                    ModelViewport v = (Viewports.Count >= PermanentViewports.Count) ? new ModelViewport(this) : PermanentViewports[Viewports.Count];
                    if (Viewports.Count >= PermanentViewports.Count)
                        PermanentViewports.Add(v);
                    int newViewPortIndex = Viewports.Add(v);
                    // Drawing is locked while OnNewViewport subscribers set up the new viewport,
                    // so DrawViewport skips frames during the handler. Because the lock is a
                    // counter, an outer lock stays in force afterwards.
                    LockDrawViewport = true;
                    if (_EVENT_NewViewport != null)
                        _EVENT_NewViewport(v, Viewports.Count - 1);
                    LockDrawViewport = false;
                }
            LayoutMode = GetViewportLayout(style);
        }

        private void updateViewPortSizeAndLocation()
        {
            switch (ViewportsStyle)
            {
                case MultiViewportStyle.One:
                    Viewports[0].Size = new System.Drawing.Size(this.Size.Width, this.Size.Height);
                    Viewports[0].Location = new System.Drawing.Point(0, 0);
                    break;
                case MultiViewportStyle.TwoH:
                    {
                        int p1HeightSplitt = (int)(MidViewportV * this.Size.Height - ViewportsGap / 2d);
                        int p2HeightSplitt = (int)((1 - MidViewportV) * this.Size.Height - ViewportsGap / 2d);
                        Viewports[0].Size = new System.Drawing.Size(this.Size.Width, p1HeightSplitt);
                        Viewports[1].Size = new System.Drawing.Size(this.Size.Width, p2HeightSplitt);
                        Viewports[1].Location = new System.Drawing.Point(0, p1HeightSplitt + ViewportsGap);
                    }
                    break;
                case MultiViewportStyle.TwoV:
                    {
                        int p1WidthSplitt = (int)(MidViewportH * this.Size.Width - ViewportsGap / 2d);
                        int p2WidthSplitt = (int)((1 - MidViewportH) * this.Size.Width - ViewportsGap / 2d);
                        Viewports[0].Size = new System.Drawing.Size(p1WidthSplitt, this.Size.Height);
                        if (Viewports.Count == 2)
                            Viewports[1].Size = new System.Drawing.Size(p2WidthSplitt, this.Size.Height);
                        if (Viewports.Count == 2)
                            Viewports[1].Location = new System.Drawing.Point(p1WidthSplitt + ViewportsGap, 0);
                    }
                    break;
                case MultiViewportStyle.ThreeH:
                    {
                        int p1HeightSplitt = (int)(MidViewportV * this.Size.Height - ViewportsGap / 2d);
                        int pHeightSplitt = (int)((1 - MidViewportV) * this.Size.Height - ViewportsGap / 2d);
                        int pWidthSplitt = (int)(0.5 * this.Size.Width - ViewportsGap / 2d);
                        Viewports[0].Size = new System.Drawing.Size(this.Size.Width, p1HeightSplitt);
                        if (Viewports.Count >= 2)
                            Viewports[1].Size = new System.Drawing.Size(pWidthSplitt, pHeightSplitt);
                        if (Viewports.Count == 3)
                            Viewports[2].Size = new System.Drawing.Size(pWidthSplitt, pHeightSplitt);
                        if (Viewports.Count >= 2)
                            Viewports[1].Location = new System.Drawing.Point(0, p1HeightSplitt + ViewportsGap);
                        if (Viewports.Count == 3)
                            Viewports[2].Location = new System.Drawing.Point(pWidthSplitt + ViewportsGap, p1HeightSplitt + ViewportsGap);
                    }
                    break;
                case MultiViewportStyle.ThreeV:
                    {
                        int p1WidthSplitt = (int)(MidViewportH * this.Size.Width - ViewportsGap / 2d);
                        int pWidthSplitt = (int)((1 - MidViewportH) * this.Size.Width - ViewportsGap / 2d);
                        int pHeightSplitt = (int)(0.5 * this.Size.Height - ViewportsGap / 2d);
                        Viewports[0].Size = new System.Drawing.Size(p1WidthSplitt, this.Size.Height);
                        if (Viewports.Count >= 2)
                            Viewports[1].Size = new System.Drawing.Size(pWidthSplitt, pHeightSplitt);
                        if (Viewports.Count == 3)
                            Viewports[2].Size = new System.Drawing.Size(pWidthSplitt, pHeightSplitt);
                        if (Viewports.Count >= 2)
                            Viewports[1].Location = new System.Drawing.Point(p1WidthSplitt + ViewportsGap, 0);
                        if (Viewports.Count == 3)
                            Viewports[2].Location = new System.Drawing.Point(p1WidthSplitt + ViewportsGap, pHeightSplitt + ViewportsGap);
                    }
                    break;
                case MultiViewportStyle.Four:
                    {
                        int p1HeightSplitt = (int)(MidViewportV * this.Size.Height - ViewportsGap / 2d);
                        int pHeightSplitt = (int)((1 - MidViewportV) * this.Size.Height - ViewportsGap / 2d);
                        int p1WidthSplitt = (int)(MidViewportH * this.Size.Width - ViewportsGap / 2d);
                        int pWidthSplitt = (int)((1 - MidViewportH) * this.Size.Width - ViewportsGap / 2d);
                        Viewports[0].Size = new System.Drawing.Size(p1WidthSplitt, p1HeightSplitt);
                        if (Viewports.Count >= 2)
                            Viewports[1].Size = new System.Drawing.Size(pWidthSplitt, p1HeightSplitt);
                        if (Viewports.Count >= 3)
                            Viewports[2].Size = new System.Drawing.Size(p1WidthSplitt, pHeightSplitt);
                        if (Viewports.Count == 4)
                            Viewports[3].Size = new System.Drawing.Size(pWidthSplitt, pHeightSplitt);
                        if (Viewports.Count >= 2)
                            Viewports[1].Location = new System.Drawing.Point(p1WidthSplitt + ViewportsGap, 0);
                        if (Viewports.Count >= 3)
                            Viewports[2].Location = new System.Drawing.Point(0, p1HeightSplitt + ViewportsGap);
                        if (Viewports.Count == 4)
                            Viewports[3].Location = new System.Drawing.Point(p1WidthSplitt + ViewportsGap, p1HeightSplitt + ViewportsGap);
                    }
                    break;
            }
        }

        // risolve il problema del colore nom caricamento e resizie motness
        protected override void OnHandleCreated(EventArgs e)
        {
            // Brings Viewports in line with the current style before the base handler runs.
            UpdateMultiViewportsNumber(ViewportsStyle);
            base.OnHandleCreated(e);
        }

        public override void UpdateViewportsSizeAndLocation()
        {
            base.UpdateViewportsSizeAndLocation();
        }

        // per evitare che lo zoom possa produrre problemi per i ditetto inserisco dei check su sulle massime modalità di zoomop
        public override void ZoomCamera(System.Drawing.Point mousePos, int dy, bool animate)
        {
            // Once the active camera's zoom factor exceeds MaxZoomFactor, it is clamped to the
            // limit and this zoom step is dropped, in either direction. The check runs before
            // zooming, so one step can overshoot the limit before the next call clamps it. For
            // example, with the default 10000, a factor of 10500 is set back to 10000.
            if (Viewports[ActiveViewportIndex].Camera.ZoomFactor > MaxZoomFactor)
            {
                Viewports[ActiveViewportIndex].Camera.ZoomFactor = MaxZoomFactor;
                return;
            }
            base.ZoomCamera(mousePos, dy, animate);
        }

        public override void ZoomWindow(System.Drawing.Point p1, System.Drawing.Point p2)
        {
            // Same clamp as ZoomCamera: when the factor is over the limit, the window zoom is
            // dropped and the factor reset.
            if (Viewports[ActiveViewportIndex].Camera.ZoomFactor > MaxZoomFactor)
            {
                Viewports[ActiveViewportIndex].Camera.ZoomFactor = MaxZoomFactor;
                return;
            }
            base.ZoomWindow(p1, p2);
        }


        #endregion

        #region Ruler and Builder Cursor for Mulitviewport

        private double _RULERSCALEFACTOR;
        private double _RULERSTEP;

        /// <summary>
        /// Divisor for the ruler end coordinates and must not be 0. With 10, a world coordinate of
        /// 250 reads 25 on the ruler. initModelDesign sets it to 1.
        /// </summary>
        public double RulerScaleFactor
        {
            get { return _RULERSCALEFACTOR; }
            set { _RULERSCALEFACTOR = value; }
        }

        /// <summary>
        /// Starting tick spacing in ruler units. CalcMinStep adapts a copy of it to the screen size
        /// on each draw without changing this value.
        /// </summary>
        public double RulerStep
        {
            get { return _RULERSTEP; }
            set { _RULERSTEP = value; }
        }

        /// <summary>
        /// True only when the viewport has a ruler mode and its camera looks exactly along the
        /// mode's reference axis: Z for XY, X for YZ and −Y for XZ. A cross product length near 0
        /// means the two are parallel, and a dot product near 1 excludes the opposite direction.
        /// For example, a ViewNormal of (0,0,−1) in XY mode gives a dot product of −1, so no ruler.
        /// </summary>
        private bool isRulerViewPort(ModelViewport m)
        {
            bool isRulerView = false;
            if (m.ShowRulerMode != RulerMode.NONE)
            {
                //  Verifico sia un disegno in 2 dimensioni, non alterto da eventuali Matriciali.
                Vector3D v = new Vector3D();
                switch (m.ShowRulerMode)
                {
                    case RulerMode.XY: v = Vector3D.AxisZ; break;
                    case RulerMode.YZ: v = Vector3D.AxisX; break;
                    case RulerMode.XZ: v = Vector3D.AxisY; v.Negate(); break;
                }

                // Dal producto vettoriato tra il vettore di riferimento e del viewport estraggo il versore non utile per comparison
                double prodVersor = Vector3D.Cross(v, m.Camera.ViewNormal).Length;
                // Both vectors are unit length, so the dot product is the cosine of the angle
                // between them; the threshold allows only rounding error.
                double prodScalar = Vector3D.Dot(v, m.Camera.ViewNormal);
                // Verifico la planarità controllando il modulo del prodotto vettoriale del verosore sia prosimo a 0 (+e-)
                // ..ed il prodotto scalare dei 2 vettori = 1 (+e-)
                isRulerView = prodVersor < 0.0000001 && prodScalar >= 0.999999999999;
            }
            return (isRulerView);
        }

        /// <summary>
        /// For a ruler-ready viewport, sets rulerPlane from the mode and projects two corners onto
        /// it: the top-right corner (pr) and the bottom-left corner inset by RulerThickness (pb).
        /// It keeps the two in-plane coordinates of each and divides them by RulerScaleFactor. pr2
        /// and pb2 then hold the visible ruler range that DrawRulers reads.
        /// </summary>
        private void setRulerPositionAndSzie(ModelViewport vp)
        { 
            if (vp.ShowRulerMode != RulerMode.NONE)
            {
                if (isRulerViewPort(vp))
                {
                    switch (vp.ShowRulerMode)
                    {
                        case RulerMode.XY: vp.rulerPlane = Plane.XY; break;
                        case RulerMode.XZ: vp.rulerPlane = Plane.XZ; break;
                        case RulerMode.YZ: vp.rulerPlane = Plane.YZ; break;
                    }

                    Point3D pr;
                    // Uses the base overload that takes a plane and control coordinates, not the
                    // WorkPlane helper of this class.
                    ScreenToPlane(new System.Drawing.Point(vp.Location.X + vp.Size.Width, vp.Location.Y), vp.rulerPlane, out pr);  // Punto destro
                    Point3D pb;
                    bool ok = ScreenToPlane(new System.Drawing.Point(vp.Location.X + RulerThickness, vp.Location.Y + vp.Size.Height - RulerThickness), vp.rulerPlane, out pb);  // Punto basso
                    
                    // Screen position of the world origin, which sets where tick counting starts
                    // on both rulers.
                    Point3D zeroPoint = vp.WorldToScreen(0, 0, 0);
                    // originOnScreen is the screen position of the world origin relative to the viewport, with
                    // Y counted from the bottom of the control, as the overlay drawing expects.
                    vp.originOnScreen = new Point2D(zeroPoint.X - vp.Location.X, zeroPoint.Y - (Size.Height - (vp.Location.Y + vp.Size.Height)));
                    // Point 3D in 2 dimensioni (seleziono quelle che mi corripondono)
                    switch (vp.ShowRulerMode)
                    {
                        case RulerMode.XY:
                            vp.pr2 = new Point2D(pr.X, pr.Y);
                            vp.pb2 = new Point2D(pb.X, pb.Y);
                            break;
                        case RulerMode.XZ:
                            vp.pr2 = new Point2D(pr.X, pr.Z);
                            vp.pb2 = new Point2D(pb.X, pb.Z);
                            break;
                        case RulerMode.YZ:
                            vp.pr2 = new Point2D(pr.Y, pr.Z);
                            vp.pb2 = new Point2D(pb.Y, pb.Z);
                            break;
                    }
                    // Scaling both ends together keeps the ranges consistent, so DrawRulers'
                    // labels come out in scaled units.
                    vp.pr2.X /= RulerScaleFactor;
                    vp.pr2.Y /= RulerScaleFactor;

                    vp.pb2.X /= RulerScaleFactor;
                    vp.pb2.Y /= RulerScaleFactor;                    
                }
            }
        }

        /// <summary>
        /// Width in pixels of both ruler bands. It is also the inset of the bottom-left sample
        /// point and the smallest viewport width and height for which rulers are drawn.
        /// </summary>
        const int RulerThickness = 30;
        /// <summary>
        /// Flips a Y value against the control height minus the viewport height. For example, with
        /// a control height of 800, a viewport height of 400 and y 0, it gives 400.
        /// </summary>
        private int reverseY(int y, ModelViewport renderVP) { return (Size.Height - renderVP.Size.Height - y); }

        /// <summary>
        /// Draws a band on the left and one at the bottom of the viewport, with tick lines and
        /// labels every rulerStep and red marks at the mouse position. Coordinates are bottom-up
        /// pixels, so Y values are flipped against the control height.
        /// </summary>
        private void DrawRulers(ModelViewport vp, DrawSceneParams drawProps)
        {
            // Nothing to draw until setRulerPositionAndSzie has stored a range for this viewport.
            if (vp.pr2 == null || vp.pb2 == null)
                return;

            // Non renderizzo tutta la seconda parte della funzione portebbe rendere instabili con size 0
            if (vp.Size.Height < RulerThickness || vp.Size.Width < RulerThickness)
                return;

            if (isRulerViewPort(vp))
            {
                double h = vp.Size.Height;
                double w = vp.Size.Width;

                // The band backgrounds use multiplicative blending with front-face filling. Ticks
                // and labels are drawn afterwards under SumWhitAlpha blending.
                depthStencilStateType saveDepspt = RenderContext.SetState(depthStencilStateType.Default, false);

                RenderContext.SetState(blendStateType.MultiplicativeBlend, false);

                // Disegno gli sfondi di viewport
                RenderContext.SetColorWireframe(vp.RulerBackgroundColor, false);
                
                rasterizerStateType saveRCstate = RenderContext.SetState(rasterizerStateType.FillFront, false);
                
                // VERTICALE
                RenderContext.DrawQuad(new System.Drawing.RectangleF(vp.Location.X, reverseY(vp.Location.Y, vp) + RulerThickness, RulerThickness, (float)(h - RulerThickness)));

                // ORIZZONTALE
                RenderContext.DrawQuad(new System.Drawing.RectangleF(vp.Location.X + RulerThickness, reverseY(vp.Location.Y, vp), (float)(w - RulerThickness), RulerThickness));

                RenderContext.SetState(blendStateType.SumWhitAlpha, false);

                string textFormat = "{0:0}";

                // Pixels per ruler unit on the vertical ruler: the drawable height over the
                // visible range. For example, a height of 430 with a range of 100 gives
                // (430−30)/100 = 4.0.
                double yScale = (h - RulerThickness) / (vp.pr2.Y - vp.pb2.Y);
                double yRulerStep = RulerStep;
                var yStep = RulerStep;
                double yTotalDistance = (vp.pr2.Y - vp.pb2.Y);
                // Number of RulerStep steps that fit the vertical range, which is what CalcMinStep
                // adapts.
                double oldSize = yTotalDistance / yStep;

                double xTotalDistance = (vp.pr2.X - vp.pb2.X);
                // Step count for the horizontal range, still measured with the starting RulerStep.
                double xRulerStep = xTotalDistance / yRulerStep;

                // Each axis adapts its own step to its own pixel length; the smaller result is
                // then used for both rulers.
                CalcMinStep(oldSize, yTotalDistance, h, ref yStep);
                CalcMinStep(xRulerStep, xTotalDistance, w, ref yRulerStep);

                double rulerStep = Math.Min(yRulerStep, yStep);
                double scaledRulerStep = rulerStep * yScale;

                Font rulerFont = Font;

                // First vertical tick at or above the bottom of the range, rounded up to a
                // multiple of the step. For example, step 10 with pb2.Y = −23 gives Ceiling(−2.3)
                // = −2, so −20.
                double temp = (rulerStep * Math.Ceiling(vp.pb2.Y / rulerStep));

                Point2D currentYPointStep = new Point2D(vp.Location.X, Size.Height - vp.Location.Y - vp.Size.Height + vp.originOnScreen.Y + (temp * yScale));

                // VERTICAL Numeric Text
                double yLocation = currentYPointStep.Y;
                double xLocationIni = currentYPointStep.X + RulerThickness / 2;

                // Step Counter per segmento che variano 1->5->...
                int stepCountV = ((int)Math.Round((yLocation - vp.originOnScreen.Y) / scaledRulerStep)) % 5;

                float lwidth = RenderContext.SetLineSize(1 , true, false);
                
                // Every fifth tick from the origin (counter divisible by 5) gets a line across the
                // full band, and the others a half-band line; with step 10 the long ticks fall at
                // multiples of 50. On the negative side C# remainders are negative, but they still
                // reach 0 at each fifth tick.
                for (double v = temp; v < vp.pr2.Y; v += rulerStep)
                {
                    double x;
                    if (stepCountV % 5 == 0)
                        x = currentYPointStep.X;
                    else 
                        x = xLocationIni;

                    RenderContext.SetColorWireframe(vp.RulerColor, false);
                    // i due punti da dove tracciamo l'evidenziamento della riga orizzintale
                    RenderContext.DrawLine(new Point2D(currentYPointStep.X + RulerThickness, yLocation), new Point2D(x, yLocation));
                    // The format "{0:0}" rounds labels to whole numbers, so fractional steps such
                    // as 2.5 show as 3.
                    DrawText((int)currentYPointStep.X, (int)yLocation, String.Format(textFormat, v), rulerFont, vp.RulerColor, System.Drawing.ContentAlignment.BottomLeft);
                    stepCountV++;
                    yLocation += scaledRulerStep;
                }

                // orizontal
                double s = (rulerStep * Math.Ceiling(vp.pb2.X / rulerStep));

                // Horizontal ticks start at the first step multiple at or above the left end and
                // are placed with the same yScale as the vertical ruler.
                Point2D currentXPointStep = new Point2D(vp.originOnScreen.X + (s * yScale), Size.Height - vp.Location.Y - vp.Size.Height);

                double xLocation = currentXPointStep.X + vp.Location.X;
                double yLocationIni = currentXPointStep.Y + RulerThickness / 2;
                // Same fifth-tick counting as the vertical ruler, taken from the distance to the
                // origin on X.
                int stepCountH = (int)Math.Round((xLocation - vp.originOnScreen.X) / scaledRulerStep ) % 5;

                for (double h2 = s; h2 < vp.pr2.X; h2 += rulerStep)
                {
                    double y;
                    if (stepCountH % 5 == 0)
                        y = currentXPointStep.Y;
                    else 
                        y = yLocationIni;
                    RenderContext.SetColorWireframe(vp.RulerColor, false);
                    RenderContext.DrawLine(new Point2D(xLocation, currentXPointStep.Y + RulerThickness), new Point2D(xLocation, y));
                    Size sz = DrawText((int)xLocation, (int)currentXPointStep.Y, String.Format(textFormat, h2), rulerFont, vp.RulerColor, System.Drawing.ContentAlignment.BottomLeft);
                    stepCountH++;
                    xLocation += scaledRulerStep;
                }

                // Segnalino cursore
                RenderContext.SetColorWireframe(Color.Red, false);

                // Red marks on each band follow the mouse. Each is skipped while the mouse is
                // within RulerThickness pixels of the top or left edge of the control.
                if (MouseLocation.Y > RulerThickness)
                    RenderContext.DrawLine(new Point3D(vp.Location.X, Size.Height - MouseLocation.Y, 0), new Point3D(vp.Location.X + RulerThickness, Size.Height - MouseLocation.Y, 0));

                if (MouseLocation.X > RulerThickness)
                    RenderContext.DrawLine(new Point3D(MouseLocation.X, Size.Height - vp.Location.Y - vp.Size.Height, 0), new Point3D(MouseLocation.X, Size.Height - vp.Location.Y - vp.Size.Height + RulerThickness, 0));
            }

        }

        /// <summary>
        /// Doubles or halves yStep until one step spans 30 to 70 pixels, where oldSize is the step
        /// count over the range sum and h the pixel length. For example, with h 400, range 100 and
        /// step 1, a step is 4 px, so it doubles to 2, 4 and 8, where a step spans 32 px. A step of
        /// 100 on the same range spans 400 px, so it halves to 50, 25 and 12.5, which gives 50 px.
        /// </summary>
        private static void CalcMinStep(double oldSize, double sum, double h, ref double yStep)
        {
            // Calcolo il numero di step in base alla grandezza a schermo
            double MinPixelStepSeparation = 30;
            double MaxPixelStepSeparation = 70;

            if (h / oldSize < MinPixelStepSeparation)
            {
                // Troppo pochi step riduco di potenza
                while (h / oldSize < MinPixelStepSeparation)
                {
                    // Doubling the step halves the step count, which doubles the pixels per step.
                    yStep = yStep * 2;
                    oldSize = sum / yStep;
                }
            }
            else if (h / oldSize > MaxPixelStepSeparation)
            {
                // Troppi step aumento di potenza
                while ((h / oldSize > MaxPixelStepSeparation) && oldSize > 0)
                {
                    yStep = yStep / 2;
                    oldSize = sum / yStep;
                }
            }
        }

        #endregion

    }
}
