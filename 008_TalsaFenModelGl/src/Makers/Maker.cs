using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using System;
using System.Collections.Generic;

namespace TalsaFen.ModelGl.Makers
{
/// <summary>
/// Class of generic entity construction project
/// </summary>
public class Maker
    {
        /// <summary>
        /// Enumerated type containing possible statuses of modeling operations.
        /// </summary>
        private OperationStatus status;
        /// <summary>
        /// Base for every interactive construction tool: it holds the input session, status flags
        /// and prompt messages, and defines virtual hooks a derived maker overrides.
        /// </summary>
        private bool autoRepeat;
        private bool isInsMaker;
        private bool aidedConstruction;
        private bool firstExe;
        private InputSession inSession;
        private MakerMessageCenter outMessages;
        private bool exeOnEditor;
        private string description = string.Empty;
        private object tag;
        private string infoRequest = string.Empty;
        /// <summary>
        /// A class needed to count message write.
        /// </summary>
        public class MakerMessageCenter
        {
            private List<MessagesNotifier.MessageItem> messages = new List<MessagesNotifier.MessageItem>();
            public MakerMessageCenter()
            {
            }
            public List<MessagesNotifier.MessageItem> Messages { get { return messages; } }
            public void Add(string txt, MessagesNotifier.MessageType t)
            {
                messages.Add(new MessagesNotifier.MessageItem(txt, t));
            }
            public void Reset()
            {
                messages.Clear();
            }
            public bool IsEmpty { get { return messages.Count == 0; } }
        }
        public Maker(bool repeat, bool ins, bool aided, InputSession iSession = null)
        {
            AutoRepeat = repeat;
            IsInsMaker = ins;
            AidedConstruction = aided;
            // A null session is replaced by an empty InputSession so InSession is never null for
            // Reset and derived code.
            InSession = (iSession == null) ? new InputSession() : iSession;
            FirstExe = true;
            OutMessages = new MakerMessageCenter();
            // Reset and ShowInfo are virtual and run here before any derived constructor body, so
            // overrides see derived fields still at their initial values.
            Reset();
            ShowInfo();
        }

        /// <summary>
        /// Initializes the local variables of the Maker object
        /// </summary>
        public virtual void Reset()
        {
            // The input session is cleared with the messages so a restarted maker asks for its
            // parameters from the beginning.
            InSession.Reset();
            OutMessages.Reset();
        }
        /// <summary>
        /// Operating state of the maker
        /// </summary>
        public OperationStatus Status {get{return status;} set{status=value;}}
        /// <summary>
        /// Indicates if the creation process should be restarted after an action.
        /// </summary>
        public bool AutoRepeat { get { return autoRepeat; } protected set { autoRepeat = value; } }
        /// <summary>
        /// Returns if entity is inserted entity
        /// </summary>
        public bool IsInsMaker { get { return isInsMaker; } private set { isInsMaker = value; } }
        /// <summary>
        /// Indicates if the creation process requires a control
        /// </summary>
        public bool AidedConstruction { get { return aidedConstruction; } private set { aidedConstruction = value; } }
        /// <summary>
        /// Determining the first instance of a creation
        /// </summary>
        public bool FirstExe { get { return firstExe; } internal set { firstExe = value; } }
        /// <summary>
        /// Field of parameters entered in real time
        /// </summary>
        public InputSession InSession { get { return inSession; } protected set { inSession = value; } }
        /// <summary>
        /// Field of information messages
        /// </summary>
        public MakerMessageCenter OutMessages { get { return outMessages; } private set { outMessages = value; } }
        /// <summary>
        /// Determine if the constructive function must be executed out of the CAD editor
        /// </summary>
        public bool ExeOnEditor { get { return exeOnEditor; } set { exeOnEditor = value; } }
        public object Tag { get { return tag; } set { tag = value; } }
        /// <summary>
        /// Makers description string
        /// </summary>
        public string Description
        {
            get { return description; }
            protected set
            {
                description = value;
            }
        }
        public string InfoRequest { get { return infoRequest; } protected set { infoRequest = value; } }

        /// <summary>
        /// Principal method for the creation of the entities
        /// </summary>
        /// <param name="md">
        /// ModelDesign class providing data about design model
        /// </param>
        /// <param name="p">
        /// EntityProperties that contains Entity properties
        /// </param>
        /// <returns>
        /// True if the constructive method works properly, false if there are errors
        /// </returns>
        public virtual bool Start(ModelDesign md, EntityProperties p)
        {
            return true;
        }
        /// <summary>
        /// Method called at the end of the creation process to finalize the process
        /// </summary>
        /// <param name="md">
        /// ModelDesign class providing data about design model
        /// </param>
        /// <param name="p">
        /// EntityProperties that contains
        /// </param>
        /// <param name="e">
        /// Entity classes providing data about entity of Eyeshot libary
        /// </param>
        public virtual Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            return null;
        }
        /// <summary>
        /// Event response to mouse movements
        /// </summary>
        /// <param name="vp">
        /// ModelViewport class providing data about 3D view port
        /// </param>
        /// <param name="pt">
        /// Point3D class providing data about selection point
        /// </param>
        /// <param name="e">
        /// MouseEvent classes providing data about mouse events
        /// </param>
        /// <returns>
        /// True if the creation process works correctly, false with errors
        /// </returns>
        public virtual bool MouseMove(ModelViewport vp, Point3D pt, MouseEvent e)
        {
            return true;
        }
        /// <summary>
        /// Mouse event response to clicks
        /// </summary>
        /// <param name="vp">
        /// ModelViewport class providing data about 3D view port
        /// </param>
        /// <param name="pt">
        /// Point3D class providing data about selection point
        /// </param>
        /// <param name="e">
        /// MouseEvent classes providing data about mouse events
        /// </param>
        /// <returns>
        /// Boolean value to reset InputSession if the Maker is Reset
        /// </returns>
        public virtual bool MouseClick(ModelViewport vp, Point3D pt, MouseEvent e)
        {
            return true;
        }
        /// <summary>
        /// Method for entering the parameters to the maker
        /// </summary>
        /// <param name="vp">
        /// ModelViewport class providing data about 3D view port
        /// </param>
        /// <param name="e">
        /// InputEventArgs classes providing data about the input device
        /// </param>
        /// <returns>
        /// True if they are entered correctly, false if there is difficulty
        /// </returns>
        public virtual bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            return true;
        }
        /// <summary>
        /// Writes the commands given on the screen.
        /// </summary>
        public virtual void ShowInfo()
        {}
        /// <summary>
        /// Controls the user selection
        /// </summary>
        /// <param name="md">
        /// ModelDesign class providing data about design model
        /// </param>
        /// <param name="e">
        /// SelectionChangedEventArgs classes providing selection events data 
        /// </param>
        /// <returns>
        /// True if the selection is control, false if there are difficulty 
        /// </returns>
        public virtual bool SelectionChanged(ModelDesign md, SelectionChangedEventArgs e)
        {
            return true;
        }
        /// <summary>
        /// Method responding with graphical elements (Draw on overlay)
        /// </summary>
        /// <param name="md">
        /// ModelDesign class providing data about design model
        /// </param>
        /// <param name="renderContext">
        /// RenderContextBase class providing information about graphics context 
        /// </param>
        /// <param name="vp">
        /// ModelViewport class providing data about 3D view port
        /// </param>
        /// <param name="pt">
        /// Point3D class providing data about points in space
        /// </param>
        public virtual void DrawEcho(ModelDesign md, RenderContextBase renderContext, ModelViewport vp, Point3D pt)
        {}
    }
}
