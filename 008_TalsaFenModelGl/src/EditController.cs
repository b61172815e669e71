/*
 * Lets the user edit selected entities by dragging their edit points. When the selection changes,
 * it keeps one editor per selected entity and rebuilds a merged list of edit nodes, which
 * DrawOverlay draws with the hovered node highlighted. Mouse move snaps the system cursor onto a
 * node and clears the model's action mode; a click passes that node to its editor's MoveEditPoint;
 * the next entity the maker adds ends the edit through Terminate. Pressing away from any entity
 * switches to box mode until mouse up, and undo or redo of modify and add actions re-applies the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Control;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using TalsaFen.ModelGl.Editors;

namespace TalsaFen.ModelGl
{
	/// <summary>
	/// Controls the controller to allow the user interactive editing of entities
	/// </summary>
	public class EditController : BaseController
	{
		/// <summary>
		/// The activation event for the controller
		/// </summary>
		public static actionType EditActionType = (actionType)10;

		/// <summary>
		/// The activation event for the controller to edit a bounding box (Only show edit from selected entities)
		/// </summary>
		public static actionType EditBoxActionType = (actionType)7;

		/// <summary>
		/// Lets the overlay draw and editors follow selection even while the controller is
		/// inactive; the Enable setter keeps it equal to the enabled state.
		/// </summary>
		bool enableDrawOverlay;

		/// <summary>
		/// Set Enable/Disable to draw the edit overlay [Read/Write]
		/// </summary>
		public bool EnableDrawOverlay
		{
			get { return enableDrawOverlay; }
			set { enableDrawOverlay = value; }
		}

		bool locked;
		SelectionController selection;		
		List<Editor> editors = new List<Editor>();

		static Color editPointColor = Color.DodgerBlue;
		static Color editPointHighlightColor = Color.OrangeRed;
		List<Node> editNodes = new List<Node>();		
		/// <summary>
		/// Index into editNodes of the node under the cursor, or -1 for none; it is used without a
		/// new lookup until the next mouse move or Terminate.
		/// </summary>
		int highlightNode = -1;		

		/// <summary>
		/// Controller Constructor
		/// </summary>
		/// <param name="md">The parent ModelDesign</param>
		public EditController(ModelDesign md) : base(md)
		{			
			InitController();
		}

		/// <summary>
		/// Controller Initialization
		/// </summary>
		void InitController()
		{
			Selection = new SelectionController(Model);
			Selection.OnSelectionChanged += Selection_OnSelectionChanged;

			Model.OnMouseDown3D += Model_OnMouseDown3D;
			Model.OnMouseUp3D += Model_OnMouseUp3D;
			Model.OnMouseMove3D += Model_OnMouseMove3D;
			Model.OnMouseClick3D += Model_OnMouseClick3D;

			if (Model.Maker != null)
				Model.Maker.OnAfterEntityAdd += new MakerController.AfterEntityAdd(edit_OnAfterEntityAdd);

			if (Model.UndoRedo != null)
				Model.UndoRedo.OnUndoRedoAfterAction += new UndoRedoAfterAction(attribute_OnUndoRedoAfterAction);

			Enable = true;

			// Must run after Selection is created, since Reset clears it.
			Reset();
		}

		/// <summary>
		/// Resets controller
		/// </summary>
		public void Reset()
		{
			Editors.Clear();
			Selection.Clear();
			editNodes.Clear();
		}

		/// <summary>
		/// Gets or Sets the controller Enabled property  [Read/Write]
		/// </summary>
		public override bool Enable
		{
			get
			{
				// A locked controller reports disabled even when the base flag is on.
				if (base.Enable)
					return !Locked;
				else
					return false;
			}

			set
			{
				// Writes are ignored while locked; enabling also puts the model into
				// EditActionType.
				if (Locked == false)
				{
					base.Enable = value;
					EditController ec = this;
					if (ec != null)
						ec.EnableDrawOverlay = value;

					if (value)
						Model.ActionMode = EditActionType;
				}
			}
		}

		/// <summary>
		/// Gets or Sets the controller Locked property  [Read/Write]
		/// </summary>
		public bool Locked
		{
			get
			{
				return locked;
			}

			set
			{
				// Assigned before the branches so that unlocking passes the Enable setter's lock
				// check.
				locked = value;

				if (locked)
				{
					Model.ActionMode = actionType.None;
					Reset();
				}
				else
					Enable = true;
			}
		}

		/// <summary>
		/// Gets controller default action
		/// </summary>
		/// <returns> Controller action type</returns>
		public static actionType DefaultAction()
		{
			return EditActionType;
		}

		/// <summary>
		/// Gets active SelectedController [Read/Write]
		/// </summary>
		public SelectionController Selection
		{
			get { return selection; }
			private set { selection = value; }
		}

		/// <summary>
		/// Gets ot Sets collection of active Editors [Read/Write]
		/// </summary>
		public List<Editor> Editors
		{
			get { return editors; }
			private set { editors = value; }
		}

		/// <summary>
		/// Determines if the controller is active
		/// </summary>
		/// <returns> True if the controller is active </returns>
		public bool IsActive()
		{
			return Enable;
		}

		/// <summary>
		/// Entities in remove drop their first matching editor, and Model.NewEditor builds an
		/// editor for each entity in add, skipping null results; the node list is then rebuilt from
		/// every remaining editor.
		/// </summary>
		void UpdateEditorsFromLists(List<Entity> add, List<Entity> remove)
		{
			// Remove editors
			for (int i = 0; i < remove.Count; i++)
			{
				var edCont = Editors.FirstOrDefault(e => e.EditedEntity == remove[i]);
				if (edCont != null)
					Editors.Remove(edCont);
			}

			// Add editors
			for (int i = 0; i < add.Count; i++)
			{
				var ed = Model.NewEditor(add[i]);
				if (ed != null)
					Editors.Add(ed);
			}

			// Rebuild edit nodes
			editNodes.Clear();
			// Points closer than 0.0001 merge into one node, so two lines sharing an endpoint show
			// a single handle there.
			double tol = 0.0001;
			for (int i = 0; i < Editors.Count; i++)
			{
				var pts = Editors[i].EditPoints();
				for (int pc = 0; pc < pts.Count; pc++)
				{
					if (editNodes.FirstOrDefault(n => n.DistanceTo(pts[pc]) < tol) == null)
						editNodes.Add(new Node(pts[pc]));
				}
			}

			Model.Refresh();
		}

		/// <summary>
		/// A shared node belongs to the first editor in list order that has a point within
		/// tolerance; -1 yields null.
		/// </summary>
		Editor FindEditor(int nodeIdx)
		{
			Editor ed = null;
			if (nodeIdx != -1)
			{
				var pt = editNodes[nodeIdx];
				double tol = 0.0001;
				for (int i = 0; i < Editors.Count; i++)
				{
					if (Editors[i].EditPoints().FirstOrDefault(p => p.DistanceTo(pt) < tol) != null)
					{
						ed = Editors[i];
						break;
					}
				}
			}
			return ed;
		}

		/// <summary>
		/// Performs draw operations in active viewport
		/// </summary>
		/// <param name="viewport">The viewport to draw in</param>
		/// <param name="activeViewport">Indicates if the viewport is active</param>
		/// <param name="renderContext">The RenderContext used to draw</param>
		public void DrawOverlay(ModelViewport viewport, bool activeViewport, RenderContextBase renderContext)
		{
			if (IsActive() || EnableDrawOverlay)
			{
				// The scene wire color is saved so it can be restored after the nodes are drawn.
				Color sceneWireColor = renderContext.CurrentWireColor;

				renderContext.SetColorWireframe(editPointColor, true);

				for (int i = 0; i < editNodes.Count; i++)
				{
					renderContext.SetColorWireframe(i == highlightNode ? editPointHighlightColor : editPointColor, true);
					DrawRenderContext.DrawPtScreenQuad(editNodes[i], renderContext, viewport, 3d);
				}

				renderContext.SetColorWireframe(sceneWireColor, false);
			}
		}

		bool Model_OnMouseMove3D(ModelViewport vp, Point3D pos, MouseEvent e, bool viewportChanged = false)
		{
			if (IsActive())
			{
				highlightNode = -1;
				for (int i = 0; i < editNodes.Count; i++)
				{
					// The mouse Y is flipped to the viewport's bottom-up frame: with a viewport at
					// Y 0 and height 600, a mouse Y of 100 becomes 500; the hit tolerance is 3
					// pixels.
					if (editNodes[i].IsOver(vp, e.Location.X - vp.Location.X, vp.Size.Height + vp.Location.Y - e.Location.Y, 3))
					{
						// During a box pick, nodes are neither snapped to nor highlighted.
						if (Model.ActionMode != EditBoxActionType)
						{
							Point2D pp = vp.WorldToScreen(editNodes[i]);
							// The node's screen point is flipped back to top-down, offset by the
							// viewport location and turned into screen coordinates for
							// Cursor.Position.
							Point pp1 = Model.PointToScreen(new Point((int)pp.X + vp.Location.X, vp.Size.Height + vp.Location.Y - (int)pp.Y));
							Cursor.Position = new Point(pp1.X, pp1.Y);

							highlightNode = i;

							if (Model.ActionMode == actionType.None)
								break;

							Model.ActionMode = actionType.None;
							break;
						}
					}
				}

				// Edit mode comes back once the cursor leaves every node.
				if (highlightNode == -1 && Model.ActionMode == actionType.None)
					Model.ActionMode = EditActionType;
			}

			return true;
		}

		bool Model_OnMouseClick3D(ModelViewport vp, Point3D pos, MouseEvent e, bool viewportChanged = false)
		{
			if (IsActive())
			{
				if (highlightNode != -1)
				{
					// Guards against an index left from before the node list was rebuilt smaller.
					if (highlightNode < editNodes.Count)
					{
						var ed = FindEditor(highlightNode);
						if (ed != null)
							ed.MoveEditPoint(Model, editNodes[highlightNode]);
					}
				}
			}

			return true;
		}

		bool Model_OnMouseDown3D(ModelViewport vp, Point3D pos, MouseEvent e, bool viewportChanged = false)
		{
			if (IsActive())
			{
				// A direct hit is tried first; otherwise the first entity crossing a 60 by 60
				// pixel box centered on the mouse counts.
				int entID = Model.GetEntityUnderMouseCursor(e.Location, true);
				if (entID == -1)
				{
					Rectangle pickBox = new Rectangle(e.Location.X - 30, e.Location.Y - 30, 60, 60);
					int[] ids;
					var ents = Model.GetCrossingEntities(pickBox, true, out ids, true);
					entID = ids.Length > 0 ? ids[0] : -1;
				}

				// Pressing with no entity nearby starts a box pick, which mouse up ends.
				if (entID == -1)
					Model.ActionMode = EditBoxActionType;
			}

			return true;
		}

		bool Model_OnMouseUp3D(ModelViewport vp, Point3D pos, MouseEvent e, bool viewportChanged = false)
		{
			if (IsActive())
			{
				if (Model.ActionMode == EditBoxActionType)
					Model.ActionMode = EditActionType;
			}

			return true;
		}

		bool Selection_OnSelectionChanged(SelectionController sel)
		{
			if (IsActive() || EnableDrawOverlay)
			{
				// Newly selected entities go in as the add list and newly unselected ones as the
				// remove list.
				UpdateEditorsFromLists(sel.SelectionChangedEntities, sel.UnselectionChangedEntities);
			}

			return true;
		}

		/// <summary>
		/// Runs when the maker adds an entity; only a highlighted node whose editor is found ends
		/// the edit, passing the new entity to Terminate and restoring edit mode through Enable.
		/// </summary>
		void edit_OnAfterEntityAdd(object sender, Entity e, bool interactive, Entity modifiedEntity)
		{
			if (editNodes.Count > 0)
			{
				if (highlightNode != -1)
				{
					var ed = FindEditor(highlightNode);
					if (ed != null)
					{
						Enable = true;
						ed.Terminate(Model, e);
						highlightNode = -1;
					}
				}
			}
		}

		void attribute_OnUndoRedoAfterAction(UndoRedoManager sender, UndoRedoAction action, UndoRedoManager.UndoRedoType type)
		{
			if (IsActive())
			{
				// Undo and redo hand the action's two lists to SetSelection in opposite order.
				if (action is ModifyEntityAction)
				{
					if (type == UndoRedoManager.UndoRedoType.Undo)
					{
						Selection.SetSelection((action as ModifyEntityAction).ToRemoveList, (action as ModifyEntityAction).ToAddList);
					}
					else if (type == UndoRedoManager.UndoRedoType.Redo)
					{
						Selection.SetSelection((action as ModifyEntityAction).ToAddList, (action as ModifyEntityAction).ToRemoveList);
					}
				}
				else if (action is AddEntityAction)
				{
					// Redo of an add leaves the selection unchanged.
					if (type == UndoRedoManager.UndoRedoType.Undo)
					{
						// Undoing an add deselects the added entity.
						Selection.SetSelection(new List<Entity>(), new List<Entity> { (action as AddEntityAction).entity });
					}
				}
			}
		}
	}
}
