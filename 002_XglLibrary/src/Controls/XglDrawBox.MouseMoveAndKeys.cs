/*
 * Handles mouse, keyboard, wheel and resize events on the OpenGL control, and builds the marker
 * and dimension geometry shown while editing. A mouse move first turns the pointer into a world
 * position through SetMousePositions. It then updates hover state and passes an
 * XglMouseDrawingParams to the handler of each active edit mode in _modes. The wheel either zooms
 * or adds temporary MouseRot modes that change _params.Transform.R; KeyUp removes those modes
 * again. The handlers share _mouse, _modes, _params, _vars and _markers, so the order of updates
 * inside each handler matters.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GlmNet;
using SharpGL;
using SharpGL.SceneGraph;
using SharpGL.Version;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Classes.GraphicElements.Charset;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Scenes;

namespace XglLibrary.Controls
{
	public partial class XglDrawBox : XtraUserControl
	{
		private void openGLControl1_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				// Nothing is computed until the control has an OpenGL instance, because ray
				// picking needs it.
				if (_gclCurrent.OpenGL == null)
				{
					return;
				}
				ViewPortNames vp_name;
				// This must run first: every later step reads the _mouse.WorldPosition and
				// _mouse.ScreenPosition it sets.
				SetMousePositions(e, out vp_name);
				// Mouse zoom ends once the pointer leaves a square of plus or minus
				// PIXEL_MOVE_RANGE pixels around the zoom position, on either axis.
				if (_modes.Exists(EditMode.MouseZoom))
				{
					if (e.X > _mouse.Zoom.PositionPixel.X + XglGlobalVars.PIXEL_MOVE_RANGE || e.X < _mouse.Zoom.PositionPixel.X - XglGlobalVars.PIXEL_MOVE_RANGE || e.Y > _mouse.Zoom.PositionPixel.Y + XglGlobalVars.PIXEL_MOVE_RANGE || e.Y < _mouse.Zoom.PositionPixel.Y - XglGlobalVars.PIXEL_MOVE_RANGE)
					{
						_mouse.Zoom.Initialized = false;
						// Hover is switched back on only if AutoSearch is set.
						EnableHover(_params.AutoSearch);
						_modes.Remove(EditMode.MouseZoom);
						ForceRepaint(true);
					}
				}
				CursorIn(is_in: true);
				if (_view_mode == ViewMode.Cad || _view_mode == ViewMode.Viewer)
				{
					bool moved;
					// ScreenPosition has already been updated here, so this compares the current
					// pointer with the last hover position. It counts as not moved only when a
					// hover position exists and both X and Y are within PIXEL_MOVE_RANGE.
					if (!_mouse.Hover.Position.Equals(Point.Empty) && Math.Abs(_mouse.ScreenPosition.X - _mouse.Hover.Position.X) <= XglGlobalVars.PIXEL_MOVE_RANGE)
					{
						moved = Math.Abs(_mouse.ScreenPosition.Y - _mouse.Hover.Position.Y) > XglGlobalVars.PIXEL_MOVE_RANGE;
					}
					else
					{
						moved = true;
					}
					if (moved && _params.AutoSearch)
					{
						HoverLine(_mouse.WorldPosition);
					}
				}
				// In Viewer mode, once something is hovered, the nearest line (or null) is
				// reported through OnHoverLine and no edit-mode handler runs.
				if (_view_mode == ViewMode.Viewer && _vars.Hovered.Count > 0)
				{
					XglHoveredItem nearest = _vars.Hovered.FirstOrDefault((XglHoveredItem i) => i.Nearest);
					XglLine hoveredLine = nearest != null ? (XglLine)nearest.Item : null;
					OnHoverLine?.Invoke(this, hoveredLine);
					return;
				}
				if (_modes.Idle)
				{
					return;
				}
				// The loop works on a copy of the mode items, so a handler can add or remove modes
				// in _modes without breaking the enumeration.
				foreach (KeyValuePair<EditMode, EditPhase> item in _modes.Items.ToList())
				{
					XglMouseDrawingParams p = new XglMouseDrawingParams(MouseButtonType.Move, _mouse.WorldPosition, item, _drawHV, LinkType.Snap)
					{
						ScreenPnt = _mouse.ScreenPosition,
						MouseInfo = e
					};
					switch (item.Key)
					{
					case EditMode.DrawLine:
						MouseDrawLine(p);
						break;
					case EditMode.DrawPolyline:
						MouseDrawPolyline(p);
						break;
					case EditMode.DrawCircle:
						MouseDrawCircle(p);
						break;
					case EditMode.DrawArc:
						MouseDrawArc(p);
						break;
					case EditMode.DrawRectangle:
						MouseDrawRectangle(p);
						break;
					case EditMode.DrawRod:
						MouseDrawRod(p);
						break;
					case EditMode.ArcRotate:
						MouseArcRotate(p);
						break;
					case EditMode.MoveArea:
						MouseDragArea(p);
						break;
					case EditMode.SelectFromLayer:
						MouseSelect(p);
						break;
					case EditMode.SelectAll:
						// SelectAll uses the same selection handler as SelectFromLayer, with the
						// flag on the parameters widened.
						p.SelectAll = true;
						MouseSelect(p);
						break;
					case EditMode.MoveSelected:
						MouseMoveSelected(p);
						break;
					case EditMode.MoveCopied:
						MouseMoveCopied(p);
						break;
					case EditMode.Move3DShape:
						MouseMove3DShape(p);
						break;
					case EditMode.MoveJoin:
						MouseMoveJoin(p);
						break;
					case EditMode.Distance:
						MouseDistance(p);
						break;
					case EditMode.ScaleSelection:
						MouseScaleSelection(p);
						break;
					case EditMode.RotateSelection:
						MouseRotateSelection(p);
						break;
					case EditMode.MoveLineAnchor:
						MouseLineAnchor(p);
						break;
					case EditMode.ZoomRegion:
						MouseZoomRegion(p);
						break;
					case EditMode.OffsetSelection:
						MouseOffsetSelection(p);
						break;
					case EditMode.CutToIntersection:
						MouseCutIntersection(p);
						break;
					case EditMode.ExtendSelection:
						MouseExtendSelection(p);
						break;
					case EditMode.Idle:
						break;
					}
				}
			}
			catch (Exception ex)
			{
				XglMessages.ShowError(ex);
			}
		}

		private void openGLControl1_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Releasing any key ends the temporary rotation modes added by the wheel handler and
		/// allows snapping to anchors again.
		/// </summary>
		private void openGLControl1_KeyUp(object sender, KeyEventArgs e)
		{
			_modes.Remove(EditMode.MouseRotX);
			_modes.Remove(EditMode.MouseRotY);
			_modes.Remove(EditMode.MouseRotZ);
			_mouse.MouseAnchorable = true;
		}

		private void openGLControl1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape always resets the status, whatever modes are active.
				ResetStatus();
			}
			else if (e.KeyCode == Keys.Return)
			{
				// Return finishes an extend operation when one is active; otherwise it runs
				// CmdEditLY.
				if (_modes.Exists(EditMode.ExtendSelection))
				{
					CmdExtend();
				}
				else
				{
					CmdEditLY();
				}
			}
			else
			{
				if (e.KeyCode == Keys.Delete)
				{
					// Delete acts only when at least one selected element is exactly an XglLine.
					// Any other key after Delete is ignored because of the return.
					if (_elements.Any((XglDrawObject i) => i.Selected && i.GetType() == typeof(XglLine)))
					{
						CmdDeleteSelected();
					}
					return;
				}
				switch (e.KeyCode)
				{
				case Keys.F8:
					// F8 toggles the _drawHV flag that every mouse-move drawing parameter
					// receives.
					_drawHV = !_drawHV;
					break;
				default:
					{
						// The letter shortcuts below need Ctrl held and Shift not held. For
						// example, Ctrl+Z undoes, while Ctrl+Shift+Z does nothing.
						if (ModifierKeys.HasFlag(Keys.Shift) || !ModifierKeys.HasFlag(Keys.Control))
						{
							break;
						}
						switch (e.KeyCode)
						{
						case Keys.R:
							RTreeInit();
							break;
						case Keys.C:
							if (_modes.Exists(EditMode.SelectAll) || _modes.Exists(EditMode.SelectFromLayer))
							{
								CmdCopyAndPasteSelected();
							}
							break;
						case Keys.Z:
							CmdUndo();
							break;
						case Keys.Y:
							CmdRedo();
							break;
						case Keys.P:
							CaptureScreen();
							break;
						}
						break;
					}
				}
			}
		}

		private void openGLControl1_Paint(object sender, PaintEventArgs e)
		{
		}

		private void openGLControl1_Resize(object sender, EventArgs e)
		{
			// When the control handle has changed since the last one recorded, the OpenGL state is
			// restored before the axes are rebuilt. A resize from the layout's scaling before the
			// scene exists (at a screen DPI other than the designer's) has no axes to rebuild.
			if (_prevHandle != IntPtr.Zero && _prevHandle != _gclCurrent.Handle)
			{
				RestoreOpenGL();
			}
			if (_scene != null)
				InitAxes(true);
			// After a resize the legend viewport's Fixed flag is cleared, but only when a scene
			// exists.
			if (_scene != null && _scene.ViewPorts[ViewPortNames.ViewerLegend] != null)
			{
				_scene.ViewPorts[ViewPortNames.ViewerLegend].Fixed = false;
			}
		}

		private void openGLControl1_OpenGLDraw(object sender, RenderEventArgs args)
		{
			Draw();
		}

		private void openGLControl1_Enter(object sender, EventArgs e)
		{
			// Focus makes this control's OpenGL context current, so later GL calls go to it.
			_gclCurrent.OpenGL.MakeCurrent();
		}

		private void openGLControl1_Leave(object sender, EventArgs e)
		{
			CursorIn(is_in: false);
		}

		private void SetMousePositions(MouseEventArgs e, out ViewPortNames vpname)
		{
			try
			{
				// The viewport is the Cad screen in Cad mode and the viewer screen in any other
				// mode.
				vpname = ((_view_mode == ViewMode.Cad) ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen);
				_ = _scene.ViewPorts[vpname];
				_mouse.Direction = _scene.GetRayPickingVec(e.X, e.Y, vpname);
				// In Viewer mode the drawing depth follows the nearest hovered line: its anchor
				// point's Z if it has one, otherwise its start point's Z. This is set before the
				// intersection below uses Zdraw.
				if (_view_mode == ViewMode.Viewer && _vars.Hovered.Count > 0)
				{
					XglHoveredItem nearest = _vars.Hovered.FirstOrDefault((XglHoveredItem i) => i.Nearest);
					XglLine xglLine = nearest == null ? null : (XglLine)nearest.Item;
					if (xglLine != null)
					{
						_params.Zdraw = xglLine.AnchorPoint != null ? xglLine.AnchorPoint.Z : xglLine.Ps.Z;
					}
				}
				// zOffset is 1 unless Zdraw is exactly -1, where it becomes 2, so the z value of inter
				// is never 0. For example, Zdraw = -1 gives -1 + 2 = 1 instead of 0, and Zdraw = 3
				// gives 4.
				int zOffset = ((_params.Zdraw + 1f != 0f) ? 1 : 2);
				vec3 inter = new vec3(0f, 0f, _params.Zdraw + (float)zOffset);
				vec3 inter2 = new vec3(1f, 1f, _params.Zdraw);
				// With R.X at plus or minus 90, the offset coordinate of the two points given to
				// GetLinePlaneIntersection moves from Z to X (when R.Z is also plus or minus 90)
				// or to Y. For example, with R = (90, 0, 90) and Zdraw = 0, the points are (1, 0,
				// 0) and (0, 1, 1).
				if (Math.Abs(_params.Transform.R.X) == 90f)
				{
					if (Math.Abs(_params.Transform.R.Z) == 90f)
					{
						inter = new vec3(_params.Zdraw + (float)zOffset, 0f, 0f);
						inter2 = new vec3(_params.Zdraw, 1f, 1f);
					}
					else
					{
						inter = new vec3(0f, _params.Zdraw + (float)zOffset, 0f);
						inter2 = new vec3(1f, _params.Zdraw, 1f);
					}
				}
				XglHelper.GetLinePlaneIntersection(out var iPoint, _mouse.Direction, inter, inter2);
				XglVertex xglVertex = new XglVertex(iPoint);
				// MouseAnchored is cleared when nothing is hovered or anchoring is off. When the
				// nearest hovered line has no anchor point, the previous value is kept.
				if (_vars.Hovered.Count > 0 && _mouse.MouseAnchorable)
				{
					XglHoveredItem xglHoveredItem = _vars.Hovered.FirstOrDefault((XglHoveredItem i) => i.Nearest);
					XglLine anchoredLine = xglHoveredItem == null ? null : (XglLine)xglHoveredItem.Item;
					if (anchoredLine != null && anchoredLine.AnchorPoint != null)
					{
						_mouse.MouseAnchored = xglVertex;
					}
				}
				else
				{
					_mouse.MouseAnchored = null;
				}
				// Any coordinate beyond 100000 in magnitude is replaced by 0 before it is stored.
				// For example, (250000, 5, 1) becomes (0, 5, 1).
				xglVertex.X = ((Math.Abs(xglVertex.X) > 100000.0) ? 0f : xglVertex.X);
				xglVertex.Y = ((Math.Abs(xglVertex.Y) > 100000.0) ? 0f : xglVertex.Y);
				xglVertex.Z = ((Math.Abs(xglVertex.Z) > 100000.0) ? 0f : xglVertex.Z);
				_mouse.WorldPosition = xglVertex;
				_mouse.ScreenPosition = new Point(e.X, e.Y);
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void _mouse_OnLowFrequency(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Without modifiers the wheel zooms. With modifiers it rotates by SCROLL_ROT_ANGLE about Y
		/// (Ctrl+Shift), Z (Ctrl) or X (Shift, with the sign reversed), and blocks anchoring until
		/// a key is released.
		/// </summary>
		private void openGLControl1_MouseWheel(object sender, MouseEventArgs e)
		{
			bool modifierHeld = ModifierKeys.HasFlag(Keys.Control) || ModifierKeys.HasFlag(Keys.Shift);
			// Integer steps: with 3 scroll lines, a delta of 120 gives 120*3/120/3 = 1, and -240
			// gives -2, passed as 2 to CmdZoomMinus. With 1 scroll line, a delta of 120 gives 0
			// steps.
			int zoomSteps = e.Delta * SystemInformation.MouseWheelScrollLines / 120 / 3;
			if (!modifierHeld)
			{
				if (e.Delta > 0)
				{
					CmdZoomPlus(zoomSteps);
				}
				else
				{
					CmdZoomMinus(Math.Abs(zoomSteps));
				}
			}
			else if (ModifierKeys.HasFlag(Keys.Control) && ModifierKeys.HasFlag(Keys.Shift))
			{
				// These modes are appended in the Idle phase and are removed only by
				// openGLControl1_KeyUp.
				_modes.Append(EditMode.MouseRotY, EditPhase.Idle);
				_mouse.MouseAnchorable = false;
				if (e.Delta > 0)
				{
					_params.Transform.R.Y += XglGlobalVars.SCROLL_ROT_ANGLE;
				}
				else
				{
					_params.Transform.R.Y -= XglGlobalVars.SCROLL_ROT_ANGLE;
				}
			}
			else if (ModifierKeys.HasFlag(Keys.Control))
			{
				_modes.Append(EditMode.MouseRotZ, EditPhase.Idle);
				_mouse.MouseAnchorable = false;
				if (e.Delta > 0)
				{
					_params.Transform.R.Z += XglGlobalVars.SCROLL_ROT_ANGLE;
				}
				else
				{
					_params.Transform.R.Z -= XglGlobalVars.SCROLL_ROT_ANGLE;
				}
			}
			else if (ModifierKeys.HasFlag(Keys.Shift))
			{
				_modes.Append(EditMode.MouseRotX, EditPhase.Idle);
				_mouse.MouseAnchorable = false;
				if (e.Delta > 0)
				{
					_params.Transform.R.X -= XglGlobalVars.SCROLL_ROT_ANGLE;
				}
				else
				{
					_params.Transform.R.X += XglGlobalVars.SCROLL_ROT_ANGLE;
				}
			}
		}

		private void CursorIn(bool is_in)
		{
			CursonIn = is_in;
		}

		/// <summary>
		/// Replaces any existing LineSelected markers with one new marker holding two vertices
		/// (start and end) for each line. Returns true only if no selected marker existed before
		/// the call.
		/// </summary>
		private bool MarkSelectedLine(List<XglLine> lines, ViewPortNames vp_name)
		{
			List<XglObject> list = _markers.Where((XglObject i) => i.Marker == ElementsMarker.LineSelected).ToList();
			int count = list.Count;
			foreach (XglObject item in list)
			{
				_markers.Remove(item);
			}
			// The Cad screen uses stippled GL_LINES of width 2 in the layer colour. Other
			// viewports use GL_TRIANGLES in the start point's colour.
			XglObject xglObject2 = ((vp_name != ViewPortNames.CadScreen) ? new XglObject(ElementsMarker.LineHovered)
			{
				Mode = GLMode.GL_TRIANGLES,
				ViewPort = vp_name,
				LineWidth = 1f,
				Marker = ElementsMarker.LineSelected
			} : new XglObject(ElementsMarker.LineSelected)
			{
				Mode = GLMode.GL_LINES,
				ViewPort = vp_name,
				LineWidth = 2f,
				LineStipple = true,
				Marker = ElementsMarker.LineSelected
			});
			foreach (XglLine line in lines)
			{
				Color newColor = ((vp_name == ViewPortNames.CadScreen) ? line.Layer.Color : line.Ps.Color.GetColor(true));
				xglObject2.Vertices.Add(new XglVertex(line.Ps.X, line.Ps.Y, line.Ps.Z, newColor, 1f));
				xglObject2.Vertices.Add(new XglVertex(line.Pe.X, line.Pe.Y, line.Pe.Z, newColor, 1f));
			}
			_markers.Add(xglObject2);
			return count == 0;
		}

		private void MarkHoveredLine(List<XglHoveredItem> lines, ViewPortNames vp_name)
		{
			// Old hover markers are always removed first, so an empty list simply clears the hover
			// highlight.
			foreach (XglObject item in _markers.Where((XglObject i) => i.Marker == ElementsMarker.LineHovered).ToList())
			{
				_markers.Remove(item);
			}
			if (lines.Count == 0)
			{
				return;
			}
			XglObject xglObject = new XglObject(ElementsMarker.LineHovered)
			{
				Mode = GLMode.GL_TRIANGLES,
				ViewPort = vp_name,
				LineWidth = 1f,
				Marker = ElementsMarker.LineHovered
			};
			// The prism width is the frustum width divided by LINE_WIDTH_FACTOR and by the
			// transform scale, so it shrinks in world units as Scale grows.
			float prismWidth = _scene.ViewPorts[vp_name].Frustum.Size.Width / XglGlobalVars.LINE_WIDTH_FACTOR / _params.Transform.Scale;
			foreach (XglHoveredItem line in lines)
			{
				// Hovered entries without an item are skipped, and the rest are cast to XglLine.
				if (line.Item == null)
				{
					continue;
				}
				Color newColor = ((vp_name == ViewPortNames.CadScreen) ? line.Item.Layer.Color : (line.Item as XglLine).Ps.Color.GetColor(true));
				foreach (XglVertex vertex in XglHelper.DrawLinePrismWidth((XglLine)line.Item, prismWidth, new XglColor(newColor, 1f), vp_name).Vertices)
				{
					xglObject.Vertices.Add(vertex);
				}
			}
			_markers.Add(xglObject);
		}

		/// <summary>
		/// Turns the pending _applyRotation plane into fixed Euler angles and shows the matching
		/// named view in itmViewsEx. _applyRotation is then reset to XYZ, so the change applies
		/// once, and OnUpdateParams is raised. A plane not listed, such as XYZ, gives (0, 0, 0).
		/// </summary>
		private void SetAngles2D()
		{
			float x = 0f;
			float y = 0f;
			float z = 0f;
			switch (_applyRotation)
			{
			case Planes.XYt:
				x = 0f;
				y = 0f;
				z = 0f;
				if (XglGlobalVars.Views.Items.Count > 0)
				{
					itmViewsEx.EditValue = XglGlobalVars.Views.Items[0].Name;
				}
				break;
			case Planes.XYd:
				x = 180f;
				y = 0f;
				z = 0f;
				if (XglGlobalVars.Views.Items.Count > 0)
				{
					itmViewsEx.EditValue = XglGlobalVars.Views.Items[1].Name;
				}
				break;
			// YZr and YZl both give (-90, 0, 90) and select view item 2.
			case Planes.YZr:
				x = -90f;
				y = 0f;
				z = 90f;
				itmViewsEx.EditValue = XglGlobalVars.Views.Items[2].Name;
				break;
			case Planes.YZl:
				x = -90f;
				y = 0f;
				z = 90f;
				itmViewsEx.EditValue = XglGlobalVars.Views.Items[2].Name;
				break;
			case Planes.XZf:
				x = -90f;
				y = 0f;
				z = 0f;
				if (XglGlobalVars.Views.Items.Count > 0)
				{
					itmViewsEx.EditValue = XglGlobalVars.Views.Items[1].Name;
				}
				break;
			case Planes.XZb:
				x = -90f;
				y = 0f;
				z = -180f;
				if (XglGlobalVars.Views.Items.Count > 0)
				{
					itmViewsEx.EditValue = XglGlobalVars.Views.Items[1].Name;
				}
				break;
			}
			_params.Transform.R.X = x;
			_params.Transform.R.Y = y;
			_params.Transform.R.Z = z;
			_applyRotation = Planes.XYZ;
			OnUpdateParams?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Builds the temporary geometry for a distance measurement between v1 and v2 and records
		/// the 2D length and angle in _vars. The geometry is arrowheads at both ends, dashed
		/// extension lines and a text label.
		/// </summary>
		private List<XglObject> DrawDistance(XglVertex v1, XglVertex v2)
		{
			List<XglObject> list = new List<XglObject>();
			_ = _scene.ViewPorts[ViewPortNames.CadScreen];
			float mrk_size = _mrk_size;
			double distance = XglHelper.Distance2D(v1, v2);
			double degrees = XglHelper.Angle(v1, v2);
			_vars.AddInfos(DrawingInfo.LineLength, distance);
			_vars.AddInfos(DrawingInfo.LineAngle1, degrees);
			XglObject arrows = new XglObject
			{
				Mode = GLMode.GL_LINES,
				Marker = ElementsMarker.Temporary
			};
			List<XglVertex> gl_vertices = XglHelper.DrawArrowL(mrk_size, true, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
			List<XglVertex> gl_vertices2 = XglHelper.DrawArrowL(mrk_size, false, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
			// Both arrow lists are indexed with the same i. Each vertex is rotated by the line
			// angle, then moved to its endpoint.
			for (int i = 0; i < gl_vertices.Count; i++)
			{
				gl_vertices[i] = XglHelper.Rotate(gl_vertices[i], degrees);
				gl_vertices[i].Translate(v1);
				gl_vertices2[i] = XglHelper.Rotate(gl_vertices2[i], degrees);
				gl_vertices2[i].Translate(v2);
			}
			arrows.Vertices.AddRange(gl_vertices);
			arrows.Vertices.AddRange(gl_vertices2);
			list.Add(arrows);
			float extensionLength = mrk_size * 2f;
			float fontSize = 2f * _mrk_size;
			XglObject startExtension = new XglObject
			{
				Mode = GLMode.GL_LINES,
				LineStipple = true,
				Marker = ElementsMarker.Temporary
			};
			XglVertex p = v1.CloneEx();
			// Extensions run at the line angle plus 90 degrees, perpendicular to v1 to v2, and the
			// same angle is used at both ends.
			float extensionAngle = XglHelper.Angle(p, v2) + 90f;
			XglVertex pointEx = XglHelper.GetPointEx(p, extensionAngle, extensionLength);
			startExtension.Append(p, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
			startExtension.Append(pointEx, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
			list.Add(startExtension);
			XglObject endExtension = new XglObject
			{
				Mode = GLMode.GL_LINES,
				LineStipple = true,
				Marker = ElementsMarker.Temporary
			};
			XglVertex end = v2.CloneEx();
			XglVertex pointEx2 = XglHelper.GetPointEx(end, extensionAngle, extensionLength);
			endExtension.Append(end, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
			endExtension.Append(pointEx2, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
			list.Add(endExtension);
			XglObject dimensionLine = new XglObject
			{
				Mode = GLMode.GL_LINES,
				LineStipple = true,
				Marker = ElementsMarker.Temporary
			};
			// The line between the two extension ends is appended to endExtension, so dimensionLine
			// is added to the list empty.
			endExtension.Append(pointEx, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
			endExtension.Append(pointEx2, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f);
			list.Add(dimensionLine);
			// The label sits midway between the two extension ends and shows the distance with two
			// decimals. For example, 12.3 is shown as "12.30".
			XglVertex position = XglHelper.MiddlePoint(pointEx, pointEx2);
			float heightVal;
			List<XglObject> textObjects = XglHelper.DrawString(new XglStringParameters(distance.ToString("0.00"), position, fontSize, XglGlobalVars.UsedColors[ColorAliasNames.Distance], 0.6f), out heightVal);
			foreach (XglObject item in textObjects)
			{
				for (int i = 0; i < item.Vertices.Count; i++)
				{
					// Each text vertex is replaced by a clone, and its object is marked Temporary
					// like the rest of the measurement.
					item.Vertices[i] = item.Vertices[i].CloneEx();
					item.Marker = ElementsMarker.Temporary;
				}
			}
			list.AddRange(textObjects);
			return list;
		}
	}
}
