using System;
using System.Collections.Generic;
using System.Linq;
using Eyeshot = devDept.Eyeshot;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Classe per registrare i parametri di input previsti durante la richiesta
    /// di input tramite controller mouse ausiliario in vari passaggi ripetuti nel tempo
    /// </summary>
    public class InputSession
    {
        #region Data Members

        List<ExecInputParam> inputParametersList;

        #endregion

        #region Costructor

        /// <summary>
        /// Parameters are asked for in the order the arguments are given. This constructor leaves
        /// SessionName unset.
        /// </summary>
        public InputSession(params InputParamsType[] args)
        {
            InputParametersList = new List<ExecInputParam>();

            foreach (InputParamsType val in args)
            {
                InputParametersList.Add(new ExecInputParam(val));
            }

            Reset();
        }

        public InputSession()
        {
            InputParametersList = new List<ExecInputParam>();
            // Only the parameterless session gets a name, taken from the time of day.
            SessionName = DateTime.Now.ToLongTimeString();

            Reset();
        }


        #endregion

        #region Other Methods

        #endregion

        #region Public Properties

        /// <summary>
        /// Elenco dei parametri per l'input
        /// </summary>
        public List<ExecInputParam> InputParametersList 
        {
            get { return inputParametersList; }
            private set { inputParametersList = value; }
        }

        /// <summary>
        /// Numero di parametri previsti
        /// </summary>
        public int NParams { get { return InputParametersList.Count; } }

        /// <summary>
        /// Numero di parametri eseguiti
        /// </summary>
        public int NExecutedParams
        {
            // Parameters are executed in list order, so this count is also the index of the next
            // parameter.
            get { return InputParametersList.Count(p => p.Executed); }
        }
       
        /// <summary>
        /// Indica se la sessione di input è attiva
        /// </summary>
        public bool IsActive { get { return NParams - NExecutedParams > 0; } }

        /// <summary>
        /// Indica se la sessione è iniziata e non non lo è previa il controllo
        /// dei parametri nel controller
        /// </summary>
        public bool SessionStarted { get; set; }

        /// <summary>
        /// Nome sessione di input
        /// </summary>
        public string SessionName { get; set; }

        /// <summary>
        /// Prossimo parametro da trattare
        /// </summary>
        public InputParamsType NextParams
        {
            get
            {
                if (!IsActive || (NParams <= 0))
                    return InputParamsType.None;
                else
                    return InputParametersList[NExecutedParams].Parameter;
            }
        }

        /// <summary>
        /// Parametro attuale in trattamento
        /// </summary>
        public InputParamsType CurrentParams
        {
            get
            {
                // This returns None both before the first parameter and after the last one,
                // because an inactive session reports no current parameter.
                if (!IsActive || (NExecutedParams <= 0))
                    return InputParamsType.None;
                else
                    return InputParametersList[NExecutedParams - 1].Parameter;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Passa al prossimo parametro di input previsto
        /// </summary>
        /// <param name="action">Tipo Azione</param>
        /// <param name="filter">Tipo Filtro</param>
        /// <param name="multiSel">Indica se attivare selezioni singole o multiple</param>
        /// <param name="autoSnapAbility">Indica quando aggancio automatico va sospeso uso aggancio automatico esternamente</param>
        /// <param name="markExecuted">Indica se marcare il nuovo campo come 'Executed'</param>
        /// <returns>TRUE = esistono ulteriori passaggi</returns>
        public bool GoNextParam(out Eyeshot.actionType action, out Eyeshot.selectionFilterType filter,
                                out bool multiSel, out bool autoSnapAbility, bool markExecuted = true)
        {
            action = new Eyeshot.actionType();
            filter = Eyeshot.selectionFilterType.Entity;
            multiSel = false;
            autoSnapAbility = true;

            if (IsActive)
            {
                // When markExecuted is false, the flag on the next parameter is left false and
                // nothing advances. The outputs then describe that same parameter.
                InputParametersList[NExecutedParams].Executed = markExecuted;

                // This check runs again because marking the last parameter can end the session,
                // and then the outputs keep their defaults.
                if (IsActive)
                    GetParamActions(InputParametersList[NExecutedParams].Parameter, out action, out filter,
                                     out multiSel, out autoSnapAbility);

                SessionStarted = true;
            }

            // This returns true while parameters remain. It also returns true when the session
            // never started, which is the case for an empty list.
            return IsActive || !SessionStarted;
        }

        /// <summary>
        /// Ottiene le attività che deve svolgere il controller relativamente al parametro specificato
        /// </summary>
        /// <param name="pType">Tipo input</param>
        /// <param name="action">Tipo Azione</param>
        /// <param name="filter">Tipo Filtro</param>
        /// <param name="multiSel">Indica se attivare selezioni singole o multiple</param>
        /// <param name="autoSnapAbility">Indica quando aggancio automatico va sospeso uso aggancio automatico esternamente</param>
        public static void GetParamActions(InputParamsType pType, out Eyeshot.actionType action, out Eyeshot.selectionFilterType filter,
                                            out bool multiSel, out bool autoSnapAbility)
        {
            // Types without a case keep these defaults: the default action, the entity filter,
            // single selection, and auto snap enabled. This applies to point, text and number
            // input.
            action = new Eyeshot.actionType();
            filter = Eyeshot.selectionFilterType.Entity;
            multiSel = false;
            autoSnapAbility = true;

            switch (pType)
            {
                case InputParamsType.SingleSelectionEntity:
                    action = Eyeshot.actionType.SelectByBox;
                    filter = Eyeshot.selectionFilterType.Entity;
                    autoSnapAbility = false;
                    break;
                case InputParamsType.MultipleSelectionEntity:
                    action = Eyeshot.actionType.SelectByBox;
                    filter = Eyeshot.selectionFilterType.Entity;
                    // Only MultipleSelectionEntity turns on multiple selection.
                    // SingleOrMultipleSelectionEntity stays single here.
                    multiSel = true;
                    autoSnapAbility = false;
                    break;
                case InputParamsType.SingleOrMultipleSelectionEntity:
                    action = Eyeshot.actionType.SelectByBox;
                    filter = Eyeshot.selectionFilterType.Entity;
                    autoSnapAbility = false;
                    break;
                case InputParamsType.SingleSelectionEdge:
                    action = Eyeshot.actionType.SelectByBox;
                    filter = Eyeshot.selectionFilterType.Edge;
                    autoSnapAbility = false;
                    break;
                case InputParamsType.SingleSelectionFace:
                    action = Eyeshot.actionType.SelectByBox;
                    filter = Eyeshot.selectionFilterType.Face;
                    autoSnapAbility = false;
                    break;
                case InputParamsType.SingleSelectionVertex:
                    action = Eyeshot.actionType.SelectByBox;
                    filter = Eyeshot.selectionFilterType.Vertex;
                    autoSnapAbility = false;
                    break;
            }
        }

        /// <summary>
        /// Resetta i parametri e la sessione
        /// </summary>
        public void Reset()
        {
            // Only the progress is cleared. The parameter list and SessionName are kept, so the
            // same session can be run again.
            foreach (var val in InputParametersList)
                val.Executed = false;

            SessionStarted = false;
        }

        #endregion

        #region Event Class

        /// <summary>
        /// Classe per gestire il campo di input parameters in un modo
        /// modificabile in FutureProof
        /// </summary>
        public class ExecInputParam
        {
            public ExecInputParam(InputParamsType p)
            {
                Parameter = p;
                Executed = false;
            }

            /// <summary>
            /// Param input type
            /// </summary>
            public InputParamsType Parameter { get; private set; }

            /// <summary>
            /// Indica se il parametro è stato eseguito
            /// </summary>
            public bool Executed { get; set; }
        }

        /// <summary>
        /// Enumerato per individuare le informazioni richieste nel prossimo input
        /// </summary>
        public enum InputParamsType
        {
            None,
            SingleClickPoint,
            MultipleClickPoint,
            SingleSelectionEntity,
            SingleSelectionFace,
            SingleSelectionEdge,
            SingleSelectionVertex,
            MultipleSelectionEntity,
            SingleOrMultipleSelectionEntity,
            Text,
            DoubleValue,
            IntValue,
            EditedEntities,
            Null = None,
            Entity,
            Point,
            Point3,
            ScreenPoint,
            PointXYorDouble,
            IsReversed,
            IsFixed
        }

        #endregion
    }
}
