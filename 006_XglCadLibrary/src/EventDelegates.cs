using XglCadLibrary;
using XglCadLibrary.Classes;
using XglCadLibrary.Classes.Layers;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
using System.Windows.Forms;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;
using TalsaFen.ModelGl;

namespace XglCadLibrary
{
    #region Eventi 

    /// <summary>
    /// Raised after a CAD display setting has changed.
    /// </summary>
    public delegate void EventCadPropertyChanged(object sender, CadProperty property);

    /// <summary>
    /// Returning false rejects the operation on the entities. elink is an extra entity tied to the
    /// change.
    /// </summary>
    public delegate bool EventValidateEntities(object sender, List<Entity> entities, ObjectOperations operation, Entity elink);

    public delegate void EventSynchItemBar(object sender, KeyValuePair<SynchItems, object> items);

    /// <summary>
    /// Raised once the operation on the entities is done, after any validation.
    /// </summary>
    public delegate void EventChangedEntities(object sender, List<Entity> entities, ObjectOperations operation);

    public delegate void EventChangeSolid(object sender, XglShape solid, ObjectOperations operation);

    public delegate void EventSelection(object sender, List<Entity> selent, List<Entity> unselent); // invia la lista delle entities selezionate e di quelle de-selezionate

    public delegate void EventSelectEntities(object sender, List<Entity> entities, Point3D closestPoint); // invia la lista delle entities selezionate ed il punto di selezione

    public delegate void EventClickEntities(object sender, List<Entity> entities, MouseEventArgs e); // invia la lista delle entities cliccate

    // Eventi per la gestione dei Layers
    public delegate void EventChangedLayer(object sender, List<LayerEx> layer, ObjectOperations operation); // aggiornamento dei Layers

    /// <summary>
    /// Returning false cancels the change to that property of the layer.
    /// </summary>
    public delegate bool EventValidateEditLayer(object sender, Layer layer, LayerProperty property); // utilizzato prima che avverrà il cambiamento

    /// <summary>
    /// The handler has to assign the list, because out parameters must be set. It gives the options
    /// for layers being created.
    /// </summary>
    public delegate void EventAskLayerOptions(object sender, out List<LayersOptions> layer); // opzioni per riempimento di nuovi layer

    // Eventi per la gestione delle Viste
    public delegate void EventChangedView(object sender, XglCustomView view, ObjectOperations operation); // aggiornamento delle Viste

    // Eventi associati alla gestione del file
    public delegate void EventFileLoad(object sender, string fileName); // caricamento file DXF/DWG/Eyesproj

    // Eventi associati al bottone
    public delegate void EventButtonFeedback(object sender, EventArgsFeedback e);

    // Eventi associati alla gestione di GoogleEarth
    public delegate void EventGEarthCaptureXY(object sender, Point3D point);
    #endregion
}
