/*
 * Turns viewport mouse events into input notifications for a command in progress. Attach hooks the
 * model's mouse, drag and camera events, creates the snap and selection controllers, and calls
 * Reset. Reset loads the action, filter, multiple-selection and auto-snap settings for an input of
 * type None. On mouse move, the point is replaced by the current snap node when snapping is
 * active, stored in MousePoint3D and passed to OnInputMouseMove subscribers. The click, down, up
 * and drag handlers are virtual and empty here, and PushClick feeds points into the click handler
 * as if they had been clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalsaFen.ModelGl;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;


namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Controller for mouse and keys inputs based on InputSession instance
    /// </summary>
    public class InputController : BaseController 
    {		
		#region InputEventArgs - InputController
		/// <summary>
		/// Carries one input step to OnInputParams subscribers. Each constructor records the
		/// parameter type the session is waiting for plus one kind of payload: a point, text,
		/// integer, double or the selection lists. Payload properties a constructor doesn't set
		/// stay null or zero.
		/// </summary>
		public class InputEventArgs
		{
			public InputEventArgs(InputSession session, SelectionController selection, Point3D pt = null)
			{
				SetParams(session);
				SelectionChangedEntities = selection.SelectionChangedEntities;
				SelectionChangedVertices = selection.SelectionChangedVertices;
				SelectionChangedEdges = selection.SelectionChangedEdges;
				SelectionChangedFaces = selection.SelectionChangedFaces;
				SelectedEntities = selection.SelectedEntities;
				Point = pt;
			}
			public InputEventArgs(InputSession session, Point3D pt)
			{
				SetParams(session);
				Point = pt;
			}
			public InputEventArgs(InputSession session, string txt)
			{
				SetParams(session);
				Text = txt;
			}
			public InputEventArgs(InputSession session, int iValue)
			{
				SetParams(session);
				IntValue = iValue;
			}
			public InputEventArgs(InputSession session, double dValue)
			{
				SetParams(session);
				DoubleValue = dValue;
			}

			InputSession.InputParamsType pType;
			public int ParamCounter;
			Point3D pt = null;
			string str = null;
			double dValue;
			int iValue;
			List<Entity> selEntities;
			List<Point3D> selVertices;
			List<Brep.Edge> selEdges;
			List<Object> selFaces;
			List<Entity> selEnts;

			public InputSession.InputParamsType ParamType
			{
				get { return pType; }
				private set { pType = value; }
			}
			public Point3D Point
			{
				get { return pt; }
				private set { pt = value; }
			}
			public string Text
			{
				get { return str; }
				private set { str = value; }
			}
			public double DoubleValue
			{
				get { return dValue; }
				private set { dValue = value; }
			}
			public int IntValue
			{
				get { return iValue; }
				private set { iValue = value; }
			}
			public List<Entity> SelectionChangedEntities
			{
				get { return selEntities; }
				private set { selEntities = value; }
			}
			public List<Point3D> SelectionChangedVertices
			{
				get { return selVertices; }
				private set { selVertices = value; }
			}
			public List<Brep.Edge> SelectionChangedEdges
			{
				get { return selEdges; }
				private set { selEdges = value; }
			}
			public List<Object> SelectionChangedFaces
			{
				get { return selFaces; }
				private set { selFaces = value; }
			}
			public List<Entity> SelectedEntities
			{
				get { return selEnts; }
				private set { selEnts = value; }
			}

			private void SetParams(InputSession session)
			{
				// Reads the parameter at index NExecutedParams, so that index must still be inside
				// the session's parameter list when an args object is created.
				this.ParamType = session.InputParametersList[session.NExecutedParams].Parameter;
			}
		}
		#endregion

		#region Private Properties - InputController
		private SnapController snapController;
		private SelectionController selectionController;
		private Point3D mousePt3D;
		/// <summary>
		/// This is only the starting value. Reset, called from Attach, overwrites it with the
		/// action for an input of type None.
		/// </summary>
		private actionType actionMode = EditController.DefaultAction();
		private selectionFilterType selectionFilterMode = selectionFilterType.Entity;
		#endregion

		#region Constructors and Reset - InputController
		public InputController(ModelDesign md) : base(md)
		{
			// Event hooks and controller creation happen once per instance here. Reset can be
			// called again later without attaching twice.
			this.Attach();
		}

		/// <summary>
		/// To attach events and initialize required objects
		/// </summary>
		private void Attach()
		{
			Model.OnMouseMove3D += new MouseEvent3D(ModelDesign_MouseMove3D);
			Model.OnMouseClick3D += new MouseEvent3D(ModelDesign_MouseClick3D);
            Model.OnMouseDown3D += new MouseEvent3D(ModelDesign_MouseDown3D);
			Model.OnMouseUp3D += new MouseEvent3D(Modeldesign_MouseUp3D);
			Model.OnMouseStartDrag += new MouseDrag(ModelDesign_MouseStartDrag);
			Model.OnMouseEndDrag += new MouseDrag(ModelDesign_MouseEndDrag);
			Model.CameraMoveEnd += new Workspace.CameraMoveEventHandler(Model_CameraMoveEnd);
			snapController = new SnapController(Model);
			selectionController = new SelectionController(Model);
			Reset();
		}
		/// <summary>
		/// Used to check that the selected block has only one type of entities
		/// </summary>
		/// <param name="o"></param>
		/// <param name="lst"></param>
		/// <returns></returns>
		private bool IsBlockHomogeneous(object o, List<double> lst)
		{
			return true;
		}
		/// <summary>
		/// To Reset the controller to its default initialization
		/// </summary>
		public virtual void Reset()
		{
			actionType action;
			selectionFilterType filter;
			bool multipleSelection, autoSnap;
			// Fetches the settings tied to the None parameter type, which is the state when no
			// input is pending.
			InputSession.GetParamActions(InputSession.InputParamsType.None, out action, out filter, out multipleSelection, out autoSnap);
			this.ActionMode = action;
			this.SelectionFilterMode = filter;
			Model.MultipleSelection = multipleSelection;
			// Auto snap is locked when the None settings don't ask for it. While locked,
			// IsSnapEnable returns false even with Ctrl held.
			this.Snap.LockAuto = !autoSnap;
			this.Snap.Clear();
		}
		#endregion

		#region Public Properties - InputController
		public SnapController Snap
		{
			get { return snapController; }
			private set { snapController = value; }
		}
		public SelectionController Selection
		{
			get { return selectionController; }
			private set { selectionController = value; }
		}
		public Point3D MousePoint3D
		{
			get { return mousePt3D; }
			private set { mousePt3D = value; }
		}
		public actionType ActionMode
		{
			get { return actionMode; }
			set
			{
				actionMode = value;
				// The value is kept locally and written to the model only when the two differ, so
				// setting the same mode again leaves the model untouched.
				if (actionMode != Model.ActionMode)
					Model.ActionMode = actionMode;
            }
		}
		public selectionFilterType SelectionFilterMode
		{
			get { return selectionFilterMode; }
			set
			{
				selectionFilterMode = value;
				// Same rule as ActionMode: the model is assigned only when its filter differs from
				// the new value.
				if (selectionFilterMode != Model.SelectionFilterMode)
					Model.SelectionFilterMode = selectionFilterMode;
			}
		}
		#endregion

		#region Events - InputController
		//Event Methods - Input
		public event InputMouseEvent OnInputMouseMove;
		public event InputMouseClick OnInputMouseClick;
		public event InputParams OnInputParams;
		public event InputRequestValue OnInputRequestValue;
		public event InputEnd OnInputEnd;
		#endregion

		#region Private Methods - InputController
		/// <summary>
		/// True when a screen point lies on the viewport toolbar or the view cube icon, so handlers
		/// can tell clicks on those controls apart from model clicks.
		/// </summary>
		protected bool IsOverControl(Point location)
		{
			if (Model.GetToolBar().Contains(location)) return true;
			if (Model.GetViewCubeIcon().Contains(location)) return true;
			return false;
		}
		/// <summary>
		/// Returns the current snap point when snapping is enabled, otherwise the given point
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		protected Point3D SnappedPoint(Point3D pt)
		{
			// Snap.SnapNode is returned only when snapping is enabled and a snap exists. Otherwise
			// the picked point comes back unchanged.
			return IsSnapEnable() && Snap.ExistSnap()? Snap.SnapNode: pt ;
		}

		/// <summary>
		/// Is used in SnappedPoint
		/// </summary>
		/// <returns></returns>
		public bool IsSnapEnable()
		{
			// Ctrl works as a temporary override. With snapping enabled and auto snap unlocked,
			// the result is Auto or Ctrl held, so Auto false with Ctrl down still gives true.
			// Disabled snapping or a locked auto snap gives false regardless.
			bool ctrl = (System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0;
			if (Snap.Enable)
				return !Snap.LockAuto ? Snap.Auto | ctrl : false;
			else
				return false;
		}
		#endregion

		#region Inherent Events
		protected virtual bool ModelDesign_MouseMove3D(ModelViewport vp, Point3D pt, MouseEvent e, bool changeVp)
		{
			// Snap candidates are refreshed around the cursor before SnappedPoint reads the snap
			// node, so this step must come first.
			if (this.IsSnapEnable())
				Snap.MousePositionCheck(vp, e.Location);
            MousePoint3D = SnappedPoint(pt);
            NotifyMouseMove(vp, MousePoint3D, e);
			return true;
		}

		protected virtual void Model_CameraMoveEnd(object sender, CameraMoveEventArgs e)
		{
		}
		protected virtual bool ModelDesign_MouseClick3D(ModelViewport vp, Point3D pt, MouseEvent e, bool changeVp)
		{
			return true;
		}

        protected virtual bool ModelDesign_MouseDown3D(ModelViewport vp, Point3D pt, MouseEvent e, bool changeVp)
        {
            return true;
        }

        protected virtual bool Modeldesign_MouseUp3D(ModelViewport vp, Point3D pt, MouseEvent e, bool changeVp)
		{
			return true;
		}
		private void ModelDesign_MouseWheel(object sender, EventArgs e)
		{
		}

		protected virtual void ModelDesign_MouseStartDrag(ModelViewport vp, Point3D pt, Point ptstart, Point ptscreen)
		{
		}
		protected virtual void ModelDesign_MouseEndDrag(ModelViewport vp, Point3D pt, Point ptstart, Point ptscreen)
		{
		}
		#endregion

		#region Push metodi - simulano i metodi di mouse che sono nelle classi derivate
		public void PushClickAllSnaps()
		{
			// The loop stops only when ExistSnap turns false, which relies on GetSnapNode taking a
			// node off each time. Each node goes through PushClick in turn.
			while (Snap.ExistSnap())
			{
				PushClick(Snap.GetSnapNode());
			}
		}
		public void PushClick(Point3D pt)
		{
			// Null points are ignored.
			if (pt == null)
				return;
			// The click is replayed with a null MouseEvent on the viewport from GetViewport, so
			// overriding click handlers must accept a null event. The handler's result is
			// discarded.
			bool b = ModelDesign_MouseClick3D(Model.GetViewport(), pt, null, false);
		}
		#endregion

		#region Notify ...
		protected void NotifyMouseMove(ModelViewport vp, Point3D pt, MouseEvent e)
		{
			if (OnInputMouseMove == null)
				return;
			// Subscribers are called one by one from the invocation list with this controller as
			// sender.
			foreach (var subscriber in OnInputMouseMove.GetInvocationList())
			{
				InputMouseEvent method = (InputMouseEvent)(subscriber);
				method(this, vp, pt, e);
			}
		}
		protected bool NotifyMouseClick(ModelViewport vp, Point3D pt, MouseEvent e)
		{
			// The result starts true only when someone is subscribed, so no subscribers gives
			// false. Because && short-circuits, the first subscriber that returns false stops the
			// remaining ones from being called.
			bool b = OnInputMouseClick != null;
			if (OnInputMouseClick != null)
			{
				foreach (var subscriber in OnInputMouseClick.GetInvocationList())
				{
					InputMouseClick method = (InputMouseClick)(subscriber);
					b = b && method(this, vp, pt, e);
				}
			}
			return b;
		}
		protected bool NotifyRequestValue(InputSession.InputParamsType pType, out object retValue)
		{
			// Same pattern as NotifyMouseClick. No subscriber gives false, and the first false
			// skips later subscribers. retValue holds what the last called subscriber wrote, or
			// null if none was called.
			bool b = OnInputRequestValue != null;
			retValue = null;
			if (OnInputRequestValue != null)
			{
				foreach (var subscriber in OnInputRequestValue.GetInvocationList())
				{
					InputRequestValue method = (InputRequestValue)(subscriber);
					b = b && method(this, pType, out retValue);
				}
			}
			return b;
		}

		protected bool NotifyInputParams(ModelViewport vp, InputController.InputEventArgs e)
		{
			// Unlike the click and value notifiers, having no subscribers counts as success and
			// returns true. A false result still skips the remaining subscribers.
			bool b = true;
			if (OnInputParams != null)
			{
				foreach (var subscriber in OnInputParams.GetInvocationList())
				{
					InputParams method = (InputParams)(subscriber);
					b = b && method(this, vp, e);
				}
			}
			return b;
		}
		protected void NotifyInputEnd(bool abort = false)
		{
			if (OnInputEnd == null)
				return;
			foreach (var subscriber in OnInputEnd.GetInvocationList())
			{
				InputEnd method = (InputEnd)(subscriber);
				method(this, abort);
			}
		}
		#endregion
	}	
}
