namespace TalsaFen.ModelGl.Makers
{
  /// <summary>
  /// Represent the current Maker in use.
  /// Dei codici in ingresso su Maker o nella funzione base per l'inserimento dati sul workspace.
  /// </summary>
  public enum OperationStatus
  {
    /// <summary>
    /// The ModelDesign is in normal view mode.
    /// </summary>
    Idle = 0,

    /// <summary>
    /// The ModelDesign is in line make mode.
    /// </summary>
    Line = 1,

    /// <summary>
    /// The ModelDesign is in polyline make mode.
    /// </summary>
    Polyline = 2,

    /// <summary>
    /// The ModelDesign is in rectangle make mode.
    /// </summary>
    Rectangle = 3,

    /// <summary>
    /// The ModelDesign is in arc make mode.
    /// </summary>
    Arc = 4,

    /// <summary>
    /// The ModelDesign is in circle make mode.
    /// </summary>
    Circle = 5,

    /// <summary>
    /// The ModelDesign is in vertical make mode.
    /// </summary>
    Vertical = 6,

    /// <summary>
    /// The ModelDesign is in catenary make mode.
    /// </summary>
    Catenary = 7,

    /// <summary>
    /// The ModelDesign is in modify layer mode.
    /// </summary>
    ChangeLayer = 8,

    /// <summary>
    /// The ModelDesign is in chamfer mode
    /// </summary>
    Chamfer = 9,

    /// <summary>
    /// The ModelDesign is in move modify mode.
    /// </summary>
    Move = 10,

    /// <summary>
    /// The ModelDesign is in copy modify mode.
    /// </summary>
    Copy = 11,

    /// <summary>
    /// The ModelDesign is in connection mode.
    /// </summary>
    Connection = 12,

    /// <summary>
    /// The ModelDesign is in array mode.
    /// </summary>
    Array = 13, // Array

    /// <summary>
    /// The ModelDesign is in distance mode.
    /// </summary>
    Distance = 14,

    /// <summary>
    /// The ModelDesign is in explode mode.
    /// </summary>
    Explode = 15,

    /// <summary>
    /// The ModelDesign is in fillet mode.
    /// </summary>
    Fillet = 16,

    /// <summary>
    /// The ModelDesign is in offset mode.
    /// </summary>
    Offset = 17,

    /// <summary>
    /// The ModelDesign is in reverse mode.
    /// </summary>
    Reverse = 18,

    /// <summary>
    /// The ModelDesign is in split mode.
    /// </summary>
    Split = 19,

    /// <summary>
    /// The ModelDesign is in split half mode.
    /// </summary>
    SplitHalf = 20,

    /// <summary>
    /// The ModelDesign is in split intersection mode.
    /// </summary>
    SplitIntersection = 21,

    /// <summary>
    /// The ModelDesign is in symbol mode.
    /// </summary>
    Symbol = 22,

    /// <summary>
    /// The ModelDesign is in trim maker mode.
    /// </summary>
    Trim = 23,

    /// <summary>
    /// The ModelDesign is in modify adjust mode.
    /// </summary>
    Adjust = 24,

    /// <summary>
    /// The ModelDesign is in transformation mode.
    /// </summary>
    Transform = 25,

    /// <summary>
    /// The ModelDesign is in delete mode.
    /// </summary>
    Delete = 26,

    /// <summary>
    /// The ModelDesign is in extend mode.
    /// </summary>
    Extend = 27,

    /// <summary>
    /// The ModelDesign is in Translation Tool mode.
    /// </summary>
    Translation = 28,

    /// <summary>
    /// The ModelDesign is in Rotate Tool mode.
    /// </summary>
    Rotate = 29,

    /// <summary>
    /// The ModelDesign is in Scale Tool mode.
    /// </summary>
    Scale = 30,

    /// <summary>
    /// La libreria è in stato di selezione delle informazioni da spostare contenute in una regione rettangolare.
    /// </summary>
    MoveRegion = 31,

    /// <summary>
    /// Operazione di riassunto delle informazioni di un'entita' senza crearne una nuova.
    /// </summary>
    MatchProp = 32,

    OpIdle = Idle,
    SplitHalt = SplitHalf,
    SelectEntity = 33,
    BasePoint = 34,
    CopyArray = 35,
    ExplodePolyline = 36,
    ExtendSameAsBreak = 37,
    ViewerTranslation = 38,
    IN_PROGRESS_ADD = 39,
    IN_PROGRESS_ADD_END = 40,
    IN_PROGRESS_INFO_ONLY = 41,
    IN_PROGRESS_MODIFY = 42,
    IN_PROGRESS_PASTE = 43,
    IN_PROGRESS_REGION = 44,
    IN_PROGRESS_VERTICALLINE = 45,
    // Names A/EJN, A/CadManager.HelperMethods use that match none above (own values).
    ASingleEntityIsSelected, JoiningEntities, ChangingLayer, ConnectEnd, ConnectStart
  }
}
