using System;
using System.Collections.Generic;
using System.Linq;
using TalsaFen.ModelGl.Converters;
using TalsaFen.ModelGl.Makers;

using GEO  = devDept.Geometry;
using Ent  = devDept.Eyeshot.Entities;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Delegated method to specific entity for editing purpose.
    /// </summary>
    /// <param name="newEdit">New entity generated in editing.</param>
    /// <param name="oldEdit">Old entity pre-editing.</param>
    public delegate void EditEntity(Ent.Entity newEdit, Ent.Entity oldEdit);

    /// <summary>
    /// Event of the completation of the ending mode of specific maker.
    /// </summary>
    /// <param name="sender">Object that issues the event.</param>
    /// <param name="abort">Parameter for the abortation.</param>
    public delegate void InputEnd(object sender, bool abort);

    /// <summary>
    /// Registra l'attivazione di Maker di modifica del progetto al fine di eventualmente bloccare
    /// le funzionalita' della View pallete nella sezione delle stampe.
    /// </summary>
    /// <param name="maker">Operazione attivata in editing sul progetto.</param>
    public delegate bool StartMaker(Maker maker);

    /// <summary>
    /// Registra il termine attivazione di Maker di modifica del progetto al fine di eventualmente ripristinare
    /// le funzionalita' della View pallete nella sezione delle stampe.
    /// </summary>
    /// <param name="maker">Operazione attivata in editing sul progetto.</param>
    public delegate void RemoveMaker(Maker maker);

    /// <summary>
    /// Delegate initiated before selection set is changed.
    /// </summary>
    public delegate bool SelectionChanged(SelectionController selection);

    /// <summary>
    /// Metodo di verifica dei valori in ingresso sui Maker di selezione ed assegnamento.
    /// </summary>
    /// <param name="modified">Lista delle entita' in modifica sul progetto.</param>
    /// <param name="create">Lista delle entita' in creazione sul progetto.</param>
    public delegate bool ValidateModify(List<Ent.Entity> modified, List<Ent.Entity> create);

    /// <summary>
    /// Metodo di recupero dei nodi di snap delle entità presenti sul workspace esternamente.
    /// </summary>
    /// <param name="e">Entità all'interno del progetto Eyeshot di codice.</param>
    public delegate List<Node>? GetExtSnapNodes(Ent.Entity e);

    /// <summary>
    /// Tipologie di pulsanti del mouse per le definizione di evento al movimento del puntatore.
    /// </summary>
    public enum MouseButtonClick
    {
      /// <summary>
      /// Nessun pulsante premuto.
      /// </summary>
      None,

      /// <summary>
      /// Solo il pulsante sinistro del mouse.
      /// </summary>
      Left,
      
      /// <summary>
      /// Solo il pulsante destro del mouse.
      /// </summary>
      Right,
      
      /// <summary>
      /// Solo il pulsante centrale del mouse (ruotella di scorrimento).
      /// </summary>
      Middle
    }

    /// <summary>
    /// Forme dei nodi di snap.
    /// </summary>
    public enum NodeShape
    {
      /// <summary>
      /// Shapes used to draw snap nodes; the values carry no explicit numbers, so reordering
      /// changes any stored ordinal.
      /// </summary>
      Circle,
      Square,
      Triangle,
      Intersection,
      OrthoIntersection
    }

    /// <summary>
    /// Delegated method for specific event executed before starting import data
    /// into a Eyeshot project.
    /// </summary>
    /// <param name="import">Import class called from ImportController.</param>
    /// <param name="controller">Import controller that call this method.</param>
    public delegate bool ImportBefore(ImportBase import, ImportController controller);

    /// <summary>
    /// Delegated method for specific event executed after data import
    /// into a Eyeshot project.
    /// </summary>
    /// <param name="import">Import class called from ImportController.</param>
    /// <param name="controller">Import controller that call this method.</param>
    public delegate void ImportAfter(ImportBase import, ImportController controller);

    /// <summary>
    /// Delegated method for specific event executed before starting export data
    /// from a Eyeshot project.
    /// </summary>
    /// <param name="export">Export class called from ExportController.</param>
    /// <param name="controller">Export controller that call this method.</param>
    public delegate bool ExportBefore(ExportBase export, ExportController controller);

    /// <summary>
    /// Method that responds to a change in viewport
    /// </summary>
    /// <param name="viewport">Viewport that has changed</param>
    public delegate void ChangeViewport(ModelViewport viewport);

    /// <summary>
    /// Method that responds to a overlay add
    /// </summary>
    public delegate void DrawOverlay(object sender, devDept.Eyeshot.DrawSceneParams param);

    /// <summary>
    /// Method that respons to a specific event of input request number and text in a MessageBox 
    /// </summary>
    public delegate bool InputRequestValue(object sender, InputSession.InputParamsType pType, out object retValue);

    /// <summary>
    /// Method that responds to a message notification and returns the chosen answer.
    /// </summary>
    public delegate MessagesNotifier.AnswerType MessagesNotify(object sender, string text, MessagesNotifier.MessageType type, MessagesNotifier.AnswerType defaultAnswer);

    /// <summary>
    /// Delegated method for specific event executed for catching the MouseDown in 3D models.
    /// </summary>
    public delegate bool InputMouseClick(object sender, ModelViewport vp, GEO.Point3D pt, MouseEvent e);

    /// <summary>
    /// Delegated method for specific event executed for catching the MouseDown in 3D models.
    /// </summary>
    public delegate void InputMouseEvent(object sender, ModelViewport vp, GEO.Point3D pt, MouseEvent e);

    /// <summary>
    /// Delegated method for specific event executed for catching the MouseDown in 3D models.
    /// </summary>
    public delegate bool InputParams(object sender, ModelViewport vp, InputController.InputEventArgs e);

    /// <summary>
    /// Metodo di registrazione degli eventi di creazione, modifica, trim, ecc.. delle istanze di annotazione
    /// all'interno di un progetto di codice Eyeshot.
    /// </summary>
    /// <param name="action">Azione in registrazione.</param>
    public delegate bool UndoRedoBeforeAction(UndoRedoManager undoredo , UndoRedoAction action, UndoRedoManager.UndoRedoType type);

    /// <summary>
    /// Metodo di definizione delle strutture di registrazione eventi dopo che i dati sono stati inseriti 
    /// nella struttura di gestione annotative di codice Eyeshot.
    /// </summary>
    /// <param name="action">Annotation Action da eseguire e aggiornare all'interno della struttura dati.</param>
    public delegate void UndoRedoAfterAction(UndoRedoManager undoredo , UndoRedoAction action, UndoRedoManager.UndoRedoType type);
}
