using System.Collections.Generic;
using System;
using devDept;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Translators;
using devDept.Serialization;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Drawing;

namespace TalsaFen.ModelGl.Converters
{
  /// <summary>
  /// Class <c>ImportBase</c> modela attributi e struttura minima della libreria di importazione di dati esterni.
  /// </summary>
  public class ImportBase
  {
    /// <summary>
    /// Metodo di inizializzazione dell'istanza di <c>ImportBase</c> che inizializza le variabili di classe principali
    /// come il riferimento al Workspace di Eyeshot e il metodo di importazione nel layer corrente.
    /// </summary>
    /// <param name="frame">Workspace di codice su cui importare i dati esterni.</param>
    /// <param name="fName">File esterno da importare.</param>
    public ImportBase(ModelDesign frame, string fName)
    {
      // The file name is not stored here; each importer receives it again in Import and GoImport.
      Frame = frame;
      // Overrides the field's false default, so every importer starts out placing imported items
      // on layers until BeforeMakeScene says otherwise.
      MakeOnLayer = true;
    }

    #region Fields and Properties

    /// <summary>
    /// Workspace di codice Eyeshot da completare con le informazioni esterne.
    /// </summary>
    private ModelDesign _frame;
    protected ModelDesign Frame
    {
      get { return _frame; }
      private set { _frame = value; }
    }

    /// <summary>
    /// Task asincrono di importazione dei dati esterni.
    /// </summary>
    private ReadFileAsync _readFile;
    public ReadFileAsync ReadFile
    {
      get { return _readFile; }
      protected set { _readFile = value; }
    }

    /// <summary>
    /// Estensioni gestibili dalla libreria di importazione.
    /// </summary>
    public virtual string Extensions => "";

    /// <summary>
    /// Descrizione della libreria di importazione.
    /// </summary>
    public virtual string Description => "";

    /// <summary>
    /// Metodo che gestisce la forzatura o meno nel mettere gli elementi derivati dalla libreria esterna
    /// nel layer corrente presente nell'applicazione.
    /// </summary>
    private bool _makeOnLayer = false;
    public virtual bool MakeOnLayer
    {
      get => _makeOnLayer;
      set => _makeOnLayer = value;
    }
    #endregion

    /// <summary>
    /// Metodo che raccoglie le estensioni gestibili dalla libreria esterna e
    /// le inserisce in una lista (se piu' di una).
    /// </summary>
    public List<string> ExtensionsList
      => Extensions.Split(';').ToList();

    /// <summary>
    /// Metodo che raccoglie se l'operazione di importazione e' stata avviata correttamente o meno.
    /// </summary>
    private MessageResult? _result;
    public MessageResult? Result
    {
      get => _result;
      private set => _result = value;
    }

    /// <summary>
    /// Metodo che crea la thumbnail della libreria interna.
    /// </summary>
    public virtual Bitmap? GetThumbnail(string fName) => null;

    /// <summary>
    /// Metodo che definisce se la libreria di importazione esterna e' attivabile
    /// sulla base dell'estensione del file di importazione.
    /// </summary>
    internal virtual bool isImportable(string fName)
    {
      // recupero dell'estensione del file, senza il punto
      string ext = Path.GetExtension(fName);
      // A name with no extension, or one ending in a dot, yields no usable extension and is
      // rejected before Substring strips the leading dot.
      if (string.IsNullOrEmpty(ext)) return false;
      ext = ext.Substring(1);

      // verifica della presenza dell'estensione nella lista di quelle gestibili dalla libreria di importazione
      return (ExtensionsList.FindIndex(e => String.Compare(e, ext, true) == 0) >= 0);
    }

    /// <summary>
    /// Metodo di importazione dei dati sia sincrona che asincrona.
    /// </summary>
    /// <param name="fName">Nome del file da importare.</param>
    /// <param name="async">Valore booleano per avviare un import dati sincrono o asincrono.</param>
    internal void Import(string fName, bool async)
    {
      if (isImportable(fName))
      {
        // A false return from GoImport becomes an open-file error naming the file; with async the
        // read has only been started, so success here means the task was queued.
        Result = GoImport(fName, async) ?
          new MessageResult(MessageCode.Result_Success) :
          new ErrorMessageResult(ErrorCode.Err_Open_File, new object[] { fName });
      }
      else
        Result = new ErrorMessageResult(ErrorCode.Err_Wrong_Import);
    }

    /// <summary>
    /// Metodo di definizione dell'operazione di import dati.
    /// </summary>
    protected virtual bool GoImport(string fName, bool async) => false;

    /// <summary>
    /// Metodo di aggiornamento del progetto Eyeshot di codice.
    /// </summary>
    public virtual void BeforeMakeScene(ModelDesign frame)
    { }
  }

  /// <summary>
  /// Libreria di importazione dei dati file esterno nel formato Eyeshot.
  /// </summary>
  public class ImportEyeshot : ImportBase
  {
    public ImportEyeshot(ModelDesign frame, string fName)
      : base(frame, fName)
    { }

    /// <summary>
    /// Description and Extensions are also read from instances built with a null file name when
    /// composing dialog filters, so they must not depend on the file.
    /// </summary>
    public override string Description => "Eyeshot-Format";

    public override string Extensions => "eyeshot";

    /// <summary>
    /// Metodo che crea la thumbnail della libreria interna.
    /// </summary>
    public override Bitmap? GetThumbnail(string fName)
    {
      // Opens a separate ReadFile just for the preview; the stream built from its thumbnail bytes
      // is not disposed here.
      Image img = Bitmap.FromStream(new MemoryStream((new ReadFile(fName, new FileSerializer(contentType.GeometryAndTessellation), false).GetThumbnail())));

      if (img == null) return null;

      // Copies into a new Bitmap so the result does not depend on the stream the image was decoded
      // from.
      return new Bitmap(img);
    }

    protected override bool GoImport(string fName, bool async)
    {
      bool result = true;

      FileSerializer fs = new FileSerializer(contentType.GeometryAndTessellation);

      // ReadFile is kept on the instance because ImportController later calls AddTo and
      // BeforeMakeScene on it.
      ReadFile = new ReadFile(fName, fs, false);

      // In async mode the result stays true and the real outcome arrives through the workspace
      // WorkCompleted event.
      if (async)
        Frame.StartWork(ReadFile);
      else
      {
        ReadFile.DoWork();

        result = ReadFile.Result;
      }

      return result;
    }
  }

  /// <summary>
  /// Libreria di esportazione dei dati del progetto nel formato Eyeshot.
  /// </summary>
  public class ExportEyeshot : ExportBase
  {
    public ExportEyeshot()
    { }

    public override string Extension => "eyeshot";

    public override string Description => "Eyeshot-Format";

    protected override bool GoExport(Design model, string fName, bool async)
    {
      bool result = true;

      try
      {
        // Writes only the entity list, in meters, with geometry and tessellation; any exception
        // while building or running the writer turns into a false return.
        WriteFileAsync writeFile = new WriteFile(new WriteFileParams(model.Entities, null, null, null, null, null,
          contentType.GeometryAndTessellation, default(serializationType), devDept.Geometry.linearUnitsType.Meters,
          false, null, null), fName, null);

        if (async)
          model.StartWork(writeFile);
        else
          writeFile.DoWork();
      }
      catch (Exception)
      {
        result = false;
      }

      return result;
    }
  }

  /// <summary>
  /// Libreria di importazione dei dati file esterno nel formato IGES.
  /// </summary>
  public class ImportIGES : ImportBase
  {
    public ImportIGES(ModelDesign frame, string fName)
      : base(frame, fName)
    { }

    public override string Description => "IGES-Format";

    public override string Extensions => "iges;igs";

    public override void BeforeMakeScene(ModelDesign frame)
    {
      if (ReadFile != null)
      {
        // The cast relies on GoImport having stored a ReadIGES; with another task type readIGES
        // would be null.
        ReadIGES readIGES = ReadFile as ReadIGES;

        if (MakeOnLayer)
        {
          // Blocks and layers are filled only when MakeOnLayer is set; otherwise neither is copied
          // into the workspace.
          readIGES.FillBlocks(frame);
          readIGES.FillLayers(frame);
        }
      }
    }

    protected override bool GoImport(string fName, bool async)
    {
      bool result = true;

      // Instantiate the task
      ReadFile = new ReadIGES(fName, false);

      // Eseguo il task in maniera asincrona.
      if (async)
        Frame.StartWork(ReadFile);
      else
      {
        ReadFile.DoWork();
        result = ReadFile.Result;
      }
      return result;
    }
  }

  /// <summary>
  /// Libreria di importazione dei dati file esterno nel formato STEP.
  /// </summary>
  public class ImportSTEP : ImportBase
  {
    public ImportSTEP(ModelDesign frame, string fName)
      : base(frame, fName)
    { }

    public override string Description => "STEP-Format";

    public override string Extensions => "step;stp";

    public override void BeforeMakeScene(ModelDesign frame)
    {
      if (ReadFile != null)
      {
        ReadSTEP readSTEP = ReadFile as ReadSTEP;

        // Unlike IGES, STEP blocks are always filled, and only the layers depend on MakeOnLayer.
        readSTEP.FillBlocks(frame);

        if (MakeOnLayer)
          readSTEP.FillLayers(frame);
      }
    }

    protected override bool GoImport(string fName, bool async)
    {
      bool result = true;

      // Instantiate the task
      ReadFile = new ReadSTEP(fName);

      // Eseguo il task in maniera asincrona.
      if (async)
        Frame.StartWork(ReadFile);
      else
      {
        ReadFile.DoWork();
        result = ReadFile.Result;
      }
      return result;
    }
  }

  /// <summary>
  /// Libreria di importazione dei dati file esterno nel formato STL.
  /// </summary>
  public class ImportSTL : ImportBase
  {
    public ImportSTL(ModelDesign frame, string fName)
      : base(frame, fName)
    { }

    public override string Description => "STL-Format";

    public override string Extensions => "stl";

    public override void BeforeMakeScene(ModelDesign frame)
    {
      // forzo l'import in geometria base in quanto la triangolazione e' troppo densa.
      MakeOnLayer = false;
    }

    protected override bool GoImport(string fName, bool async)
    {
      bool result = true;

      // Instantiate the task
      ReadFile = new ReadSTL(fName);

      // Eseguo il task in maniera asincrona.
      if (async)
        Frame.StartWork(ReadFile);
      else
      {
        ReadFile.DoWork();
        result = ReadFile.Result;
      }
      return result;
    }
  }

  /// <summary>
  /// Libreria di importazione dei dati file esterno nel formato IFC.
  /// </summary>
  public class ImportIFC : ImportBase
  {
    public ImportIFC(ModelDesign frame, string fName)
      : base(frame, fName)
    { }

    public override string Description => "IFC-Format";

    public override string Extensions => "ifc;ifczip";

    public override void BeforeMakeScene(ModelDesign frame)
    {
      // forzo l'import in geometria base in quanto la triangolazione e' troppo densa.
      MakeOnLayer = false;
    }

    protected override bool GoImport(string fName, bool async)
    {
      bool result = true;

      // The second argument is passed as 0 to the IFC reader.
      ReadFile = new ReadIFC(fName, 0);

      // Eseguo il task in maniera asincrona.
      if (async)
        Frame.StartWork(ReadFile);
      else
      {
        ReadFile.DoWork();
        result = ReadFile.Result;
      }

      return result;
    }
  }

  /// <summary>
  /// Libreria di importazione dei dati file esterno nel formato OBJ.
  /// </summary>
  public class ImportOBJ : ImportBase
  {
    public ImportOBJ(ModelDesign frame, string fName)
      : base(frame, fName)
    { }

    public override string Description => "OBJ-Format";

    public override string Extensions => "obj";

    public override void BeforeMakeScene(ModelDesign frame)
    {
      // No null check here, unlike IGES and STEP: this assumes GoImport already ran and stored a
      // ReadOBJ.
      ReadOBJ readOBJ = ReadFile as ReadOBJ;
      // Clearing MakeOnLayer here takes effect before AddTo, which runs right after
      // BeforeMakeScene.
      MakeOnLayer = false;
      readOBJ.FillMaterials(frame);
    }

    protected override bool GoImport(string fName, bool async)
    {
      bool result = true;

      // Instantiate the task
      ReadFile = new ReadOBJ(fName);
      
      // Eseguo il task in maniera asincrona.
      if (async)
        Frame.StartWork(ReadFile);
      else
      {
        ReadFile.DoWork();
        result = ReadFile.Result;
      }

      return result;
    }
  }

  /// <summary>
  /// Libreria di importazione dei dati file esterno nel formato JT.
  /// </summary>
  public class ImportJT : ImportBase
  {
    public ImportJT(ModelDesign frame, string fName)
      : base(frame, fName)
    { }

    public override string Description => "JT-Format";

    public override string Extensions => "jt";

    public override void BeforeMakeScene(ModelDesign frame)
    {
      MakeOnLayer = false;
    }

    protected override bool GoImport(string fName, bool async)
    {
      bool result = true;
      
      // Instantiate the task
      ReadFile = new ReadJT(fName);

      // Eseguo il task in maniera asincrona.
      if (async)
        Frame.StartWork(ReadFile);
      else
      {
        ReadFile.DoWork();
        result = ReadFile.Result;
      }

      return result;
    }
  }

  /// <summary>
  /// Class <c>ImportController</c> organizza il flusso di controllo del caricamento
  /// e gestione delle istanze di importazione dei dati esterni attraverso la gerarchia
  /// strutturata.
  /// </summary>
  public class ImportController
  {
    /// <summary>
    /// Libreria di importazione dei dati esterni.
    /// </summary>
    private ImportBase _import;

    /// <summary>
    /// Messaggio ritornato dall'operazione di importazione dati nel progetto Eyeshot di codice.
    /// </summary>
    private MessageResult? _result;

    /// <summary>
    /// Metodo di importazione asincrona o sincrona.
    /// </summary>
    private bool _async;

    /// <summary>
    /// Nome del file di import.
    /// </summary>
    private string _fname;

    /// <summary>
    /// Workspace Eyeshot di codice.
    /// </summary>
    private ModelDesign _frame;

    /// <summary>
    /// Evento attivabile alla fine dell'import del dato esterno.
    /// </summary>
    private ImportAfter? _afterEvent;

    /// <summary>
    /// Costruttore dell'istanza di importazione e caricamento dei dati esterni sul progetto Eyeshot.
    /// </summary>
    /// <param name="fr">Workspace di codice Eyeshot su cui riportare le informazioni esterne.</param>
    /// <param name="fname">Nome del file dei dati esterni da caricare.</param>
    /// <param name="async">Flag di determinazione se avviare il caricamento in maniera asincrona o meno.</param>
    public ImportController(ModelDesign fr, string fname, bool async = false)
    {
      // Order matters: Frame must be set before the event subscription and before NewImport, which
      // both use it.
      FileName = fname;
      Frame = fr;
      Async = async;

      // Only async controllers listen; the handler detaches itself after the regeneration that
      // follows AddTo.
      if (async)
        Frame.WorkCompleted += ModelDesign_WorkCompleted;

      // Placeholder warning until Execute sets a real outcome.
      Result = new WarningMessageResult(WarningCode.Warning_Base);

      // recupero dell'importazione dati sulla base dell'estensione impostata sul nome del file.
      _import = NewImport(Frame, FileName);
    }

    #region Fields and Properties
    public MessageResult? Result
    {
      get => _result;
      private set => _result = value;
    }

    /// <summary>
    /// Forza l'import dei dati in maniera asincrona o sincrona (predefinito).
    /// </summary>
    public bool Async
    {
      get => _async;
      private set { _async = value; }
    }

    /// <summary>
    /// Nome del file comprensivo di percorso.
    /// </summary>
    public string FileName { get => _fname; private set => _fname = value; }

    /// <summary>
    /// Workspace di codice Eyeshot.
    /// </summary>
    protected ModelDesign Frame
    {
      get => _frame;
      private set => _frame = value;
    }
    #endregion

    /// <summary>
    /// Strutture statiche di recupero delle librerie di importazione in funzione della reflection forzata esternamente.
    /// </summary>
    private static string EyeshotImporter = "TalsaFen.ModelGl.Converters.ImportEyeshot";

    /// <summary>
    /// Full type names looked up in the entry assembly so the host application can supply its own
    /// importer under these names.
    /// </summary>
    private static string IGESImporter = "TalsaFen.ModelGl.Converters.ImportIGES";
    private static string STEPImporter = "TalsaFen.ModelGl.Converters.ImportSTEP";

    /// <summary>
    /// Metodo di calcolo e costruzione dell'insieme delle estensioni presenti nella lista delle librerie di importazione.
    /// </summary>
    public static string GetExtensionFilter(ModelDesign? frame, List<Type> iListTypes)
    {
      string exts = "";

      iListTypes.ForEach(type =>
      {
        // Each type is built with a null file name just to read its description and extensions, so
        // every importer must allow that.
        ImportBase import = (ImportBase)Activator.CreateInstance(type, new object[] { frame, null });

        // Builds "Description Files (*.a *.b)|*.a;*.b|" per importer, e.g. "IGES-Format Files
        // (*.iges *.igs)|*.iges;*.igs|", then appends the all-files entry.
        exts += import.Description + " " + A.ErrorMessages.Text_Files + " (";

        import.ExtensionsList.ForEach(estr =>
        {
          exts += "*." + estr + " ";
        });

        exts = exts.TrimEnd();

        exts += ")|";

        import.ExtensionsList.ForEach(estr =>
        {
          exts += "*." + estr + ";";
        });
        exts = exts.TrimEnd(';');

        exts += "|";
      });

      exts += A.ErrorMessages.Text_FilterAllFiles;

      return exts;
    }

    /// <summary>
    /// Proprieta' di recupero dell'elenco delle librerie di importazione.
    /// </summary>
    public static List<Type> ImportTypes
    {
      get
      {
        List<Type> import = new List<Type>();

        // GetEntryAssembly can be null when hosted from unmanaged code, and main is dereferenced
        // without a check.
        Assembly? main = Assembly.GetEntryAssembly();

        // attivo le importazioni da file dell'applicazione principale
        Type? type = main.GetType(EyeshotImporter);
        if(type != null)
          import.Add(type);

        type = main.GetType(IGESImporter);
        if(type != null)
          import.Add(type);

        type = main.GetType(STEPImporter);
        if (type != null)
          import.Add(type);

        import.Add(typeof(ImportEyeshot));
        import.Add(typeof(ImportSTEP));
        import.Add(typeof(ImportIGES));
        import.Add(typeof(ImportSTL));
        import.Add(typeof(ImportIFC));
        import.Add(typeof(ImportOBJ));
        import.Add(typeof(ImportJT));


        return import;
      }
    }

    /// <summary>
    /// Recupero dell'istanza della libreria di importazione.
    /// </summary>
    /// <param name="frame">Workspace di codice Eyeshot su cui riportare le informazioni esterne.</param>
    /// <param name="fName">Nome del file dei dati esterni da caricare.</param>
    public static ImportBase? NewImport(ModelDesign frame, string fName)
    {
      Type type = null;

      foreach (Type item in ImportTypes)
      {
        // The first type whose extensions match wins; a fresh instance is then created so the
        // probe instance is discarded.
        ImportBase import = (ImportBase)Activator.CreateInstance(item, new object[] { frame, fName });
        if (import.isImportable(fName))
        {
          type = item;
          break;
        }
      }

      if (type == null) return null;
      else return (ImportBase)Activator.CreateInstance(type, new object[] { frame, fName });
    }

    /// <summary>
    /// Metodo di gestione del completamento di un task di caricamento asincrono dei dati esterni.
    /// </summary>
    private void ModelDesign_WorkCompleted(object sender, WorkCompletedEventArgs args)
    {
      if (args.WorkUnit is ReadFileAsync)
      {
        ReadFileAsync readFile = (ReadFileAsync)args.WorkUnit;

        // Async read completed; ManageReadResult then starts an async AddTo, whose Regeneration
        // completion is handled in the branch below.
        Result = ManageReadResult(readFile, true);

        if (Result?.Code != MessageCode.Result_Success)
          Frame.WorkCompleted -= ModelDesign_WorkCompleted;
      }
      else if (args.WorkUnit is Regeneration)
      {
        Frame.UpdateBoundingBox();
        Frame.ZoomFit();
        Frame.Invalidate();
        _afterEvent?.Invoke(_import, this);
        // Unsubscribes after the first regeneration, so a controller serves one async import only.
        Frame.WorkCompleted -= ModelDesign_WorkCompleted;
      }
    }

    /// <summary>
    /// Completamento del caricamento dei dati esterni.
    /// </summary>
    private MessageResult ManageReadResult(ReadFileAsync readFile, bool async)
    {
      // Starts from the importer's own result so a failed read passes its error through unchanged.
      MessageResult result = _import.Result;

      if (readFile.Result)
      {
        // The workspace is cleared before BeforeMakeScene so blocks, layers and materials filled
        // there are not wiped.
        Frame.Clear();

        _import.BeforeMakeScene(Frame);

        // Undo history and editing state are reset since they refer to entities that no longer
        // exist.
        Frame.UndoRedo.Reset();

        if (Frame.Edit != null)
          Frame.Edit.Reset();

        try
        {
          if (async)
            _import.ReadFile.AddTo(Frame, new RegenOptions() { Async = true });
          else
            _import.ReadFile.AddTo(Frame);
        }
        catch (Exception ex)
        {
          result = new MessageResult(ErrorCode.Err_Open_File, ex.Message);
        }

        // In async mode Execute has already reported success and the outcome set here is stored
        // by the event handler.
        if (readFile.Result)
        {
          // The after-event and zoom run only when the importer's result was success and AddTo
          // raised nothing.
          if (result.Code == MessageCode.Result_Success)
          {
            result = new MessageResult(MessageCode.Result_Success);

            if (!async)
            {
              Frame.UpdateBoundingBox();
              Frame.ZoomFit();
              Frame.Invalidate();

              _afterEvent?.Invoke(_import, this);
            }
          }
          else
            result = new MessageResult(ErrorCode.Err_Open_File);
        }
        else
          result = new MessageResult(ErrorCode.Err_Open_File);

      }
      else
        result = async ? new ErrorMessageResult(ErrorCode.Err_Open_File, new object[] { FileName }) : _import.Result;

      return result;
    }

    /// <summary>
    /// Metodo che avvia l'import dei dati esterni con l'eventuale gestione preventiva delle informazioni
    /// oppure al completamento dell'operazione.
    /// </summary>
    /// <param name="beforeEvent">Evento attivabile prima di iniziare l'import del dato esterno.</param>
    /// <param name="afterEvent">Evento attivabile alla fine dell'import del dato esterno.</param>
    public virtual void Execute(ImportBefore? beforeEvent = null, ImportAfter? afterEvent = null)
    {
      _afterEvent = afterEvent;

      if (FileName != null)
      {
        if (File.Exists(FileName))
        {
          if (_import != null)
          {
            // A before-event returning false cancels the import without reading the file.
            if (beforeEvent == null || (beforeEvent != null && beforeEvent(_import, this)))
            {
              _import.Import(FileName, Async);

              if (!Async)
              {
                // Synchronous reads are finished here, so they are added to the workspace
                // immediately.
                Result = ManageReadResult(_import.ReadFile, false);
              }
              else
                Result = new MessageResult(MessageCode.Result_Success);
            }
            else
              Result = new ErrorMessageResult(ErrorCode.Err_Import_Canceled);
          }
          else
            Result = new ErrorMessageResult(ErrorCode.Err_Wrong_Import);

        }
        else
          Result = new ErrorMessageResult(ErrorCode.Err_File_Not_Found, FileName);

      }
      else
        Result = new ErrorMessageResult(ErrorCode.Err_File_Not_Found, FileName);

      if (Async && Result?.Code != MessageCode.Result_Success)
        Frame.WorkCompleted -= ModelDesign_WorkCompleted;
    }
  }
}
