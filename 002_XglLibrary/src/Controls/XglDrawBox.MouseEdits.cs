/*
 * Turns mouse events into multi-step edits in the draw box: cutting a line at an intersection,
 * dragging a selected 3D shape by one of its vertices, joining line ends, scaling and rotating the
 * selection about a picked point, and moving one end of a line. Each handler switches on the
 * button event (Down, Move or Up) and on the current phase of its edit mode. It moves the phase
 * forward through _modes and removes or idles the mode when the edit finishes. Between events,
 * state is kept in _vars infos and in _temporary, whose preview objects are addressed by index, so
 * the order in which they are added matters. CapturePoint supplies the snapped world point that
 * most handlers use.
 */
using GlmNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.General.Parameters;
using XglLibrary.Classes.HelpersAndGlobals;
using XglLibrary.Classes.Scenes;
using Color = System.Drawing.Color;

namespace XglLibrary.Controls {
	public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl {
		#region Private

		/// <summary>
		/// Chooses the point an edit should use, based on the link type, the edit mode and the
		/// nearest hovered line. The hovered item is cast to XglLine, so only lines are expected in
		/// Hovered. If every lookup yields null, it falls back to pt_curr, so the caller always
		/// gets a point when pt_curr is not null.
		/// </summary>
		private XglVertex CapturePoint(XglVertex pt_curr, LinkType link, KeyValuePair<EditMode, EditPhase> mode) {
			XglVertex result = null;

			XglHoveredItem hover = _vars.Hovered.FirstOrDefault(i => i.Nearest);
			XglLine line = hover == null ? null : (XglLine)hover.Item;

			if (link == LinkType.Free)
				result = PeekPoint(pt_curr, null, null, LinkType.Free);
			else if (mode.Key == EditMode.MoveSelected) {
				if (mode.Value == EditPhase.Idle) {
					if (line == null) {
						// With no hovered line, moving a selection starts from the first selected
						// object that has an anchor point, and snaps only when none has one.
						if (_vars.SelToMove.Count > 0) {
							XglDrawObject anchor = _vars.SelToMove.FirstOrDefault(i => i.AnchorPoint != null);
							result = anchor == null ? PeekPoint(pt_curr, line, null, LinkType.Snap) : anchor.AnchorPoint;
						}
						else {
							result = PeekPoint(pt_curr, line, null, LinkType.Snap);
						}
					}
					else {
						result = line.AnchorPoint ?? PeekPoint(pt_curr, line, null, LinkType.LineIntersection);
					}
				}
				else if (mode.Value == EditPhase.Phase2) {
					result = PeekPoint(pt_curr, null, null, LinkType.Snap);
				}
				else {
					if (line == null) {
						result = PeekPoint(pt_curr, line, null, LinkType.Snap);
					}
					else if (_vars.SelToMove.Contains(line)) {
						result = PeekPoint(pt_curr, null, null, LinkType.Snap);
					}
					else {
						result = line.AnchorPoint ?? PeekPoint(pt_curr, line, null, LinkType.LineIntersection);
					}
				}
			}
			else if (mode.Key == EditMode.MoveLineAnchor) {
				// When hovering, the hovered item's point replaces the cursor position, so both
				// the lookup and the final fallback use that point.
				if (hover != null) {
					pt_curr = new XglVertex(hover.Point);
				}
				if (mode.Value == EditPhase.Idle) {
					result = PeekPoint(pt_curr, line, null, LinkType.LineEndFarther);
				}
				else {
					if (line == null)
						result = PeekPoint(pt_curr, line, null, LinkType.Snap);
					else
						result = line.AnchorPoint ?? PeekPoint(pt_curr, line, null, LinkType.LineIntersection);
				}
			}
			else {
				if (line == null) {
					result = PeekPoint(pt_curr, null, null, LinkType.Snap);
					// A point snapped freely in the default mode is placed on the current drawing
					// plane Zdraw.
					if (result != null)
						result.Z = _params.Zdraw;
				}
				else if (line.AnchorPoint != null)
					result = line.AnchorPoint;
				else
					result = PeekPoint(pt_curr, line, null, LinkType.LineIntersection);
			}

			if (result == null)
				result = pt_curr;
			return result;
		}
		
		/// <summary>
		/// A cut needs two releases: the press in Idle records the point and goes to Phase1, the
		/// first release moves to Phase2, and the next release cuts. The cut uses the point stored
		/// at the press, not the release position.
		/// </summary>
		private void MouseCutIntersection(XglMouseDrawingParams param) {
			switch (param.MButton) {
				case MouseButtonType.Up:
					if (param.Mode.Value == EditPhase.Phase1) {
						_modes.Update(param.Mode.Key, EditPhase.Phase2);
					}
					else if (param.Mode.Value == EditPhase.Phase2) {
						// _temporary[0] is the GL_POINTS object added at the press, so its first
						// vertex is the chosen intersection.
						CutToIntersetion(_temporary[0].Vertices[0]);

						_temporary.Clear();
						_modes.Remove(param.Mode.Key);

						Cursor = Cursors.Default;
					}
					break;
				case MouseButtonType.Down:
					if (param.Mode.Value == EditPhase.Idle) {
						_temporary.Clear();

						XglHoveredItem hover = _vars.Hovered.FirstOrDefault(i => i.Nearest);
						XglLine line = hover == null ? null : (XglLine)hover.Item;

						// Pressing away from a line, or where no anchor or intersection is found,
						// leaves the mode Idle and the previews cleared.
						if (line == null)
							break;

						XglVertex inter = line.AnchorPoint ?? PeekPoint(param.WorldPnt, line, null, LinkType.LineIntersection);
						if (inter == null)
							break;
			            _vars.AddInfos(DrawingInfo.LineID, line.ID);

						XglObject temp = new XglObject() { Mode = GLMode.GL_POINTS };
						temp.Append(inter, XglGlobalVars.UsedColors[ColorAliasNames.Edges], 1.0f);
						_temporary.Add(temp);

						temp = new XglObject() { Mode = GLMode.GL_LINES };
						temp.Vertices.AddRange(XglHelper.DrawX(inter, _mrk_size, Color.Red));
						_temporary.Add(temp);

						_modes.Update(param.Mode.Key, EditPhase.Phase1);
					}
					break;
				case MouseButtonType.Move:
					break;
			}
		}
		/// <summary>
		/// Drags the selected 3D shape so that a grabbed vertex follows the cursor across the
		/// horizontal plane at that vertex's Z. idx 1 is the "Cursore" preview added second on
		/// Down. The shape is matched by exact type, so subclasses of XglShape3D are not
		/// considered.
		/// </summary>
		private void MouseMove3DShape(XglMouseDrawingParams param) {
			int idx = 1;
			ViewPortNames viewport_id = _view_mode == ViewMode.Cad ? ViewPortNames.CadScreen : ViewPortNames.ViewerScreen;
			XglViewPort cad_view = _scene.ViewPorts[viewport_id];

			List<XglShape3D> shapes = _elements.Where(i => i.GetType() == typeof(XglShape3D)).Cast<XglShape3D>().ToList();
			XglShape3D shape = shapes.FirstOrDefault(i => i.Selected);

			if (shape == null)
				return;

			switch (param.MButton) {
				case MouseButtonType.Up:
					// A release without any movement leaves the mode in Phase1, because only a
					// Move promotes it to Phase2.
					if (param.Mode.Value != EditPhase.Phase2)
						break;

					float smooth_x = param.ScreenPnt.X;
					float smooth_y = param.ScreenPnt.Y;

					XglLine gk = _scene.GetRayPickingVec((int)smooth_x, (int)smooth_y, ViewPortNames.CadScreen, false);
					// The release position is taken where the pick ray crosses the grabbed
					// vertex's Z, and is then snapped through CapturePoint.
					vec3 Coor = XglHelper.GetPointIn3DSegment(gk.Ps.Vec3(), gk.Pe.Vec3(), (_vars.GetInfos(DrawingInfo.Shape3DVertex) as XglPoint3D).Z);
					XglVertex temp = CapturePoint(new XglVertex(Coor), param.Link, param.Mode);
					if (temp == null)
						break;

					shape.Generate(ViewPortNames.CadScreen, true);

					// The offset from location to grabbed vertex is kept constant, so the new
					// location is the snapped point minus that offset.
					vec3 dist = (_vars.GetInfos(DrawingInfo.Shape3DVertex) as XglPoint3D).Vec3() - (_vars.GetInfos(DrawingInfo.Shape3DLocation) as XglPoint3D).Vec3();
					vec3 res = temp.Vec3() - dist;

					Cmd3DNewLocation(new XglPoint3D(res));

					OnUpdateParams?.Invoke(this, EventArgs.Empty);
					break;
				case MouseButtonType.Down:
					if (param.Mode.Value == EditPhase.Idle) {
						_temporary.Clear();
						if (shape == null)
							break;

						XglLine ray = _scene.GetRayPickingVec(param.ScreenPnt.X, param.ScreenPnt.Y, ViewPortNames.CadScreen, false);

						int vertex = 0;
						// Box and prism use the vertex nearest to the pick ray. For other shape
						// types that match no branch, vertex stays 0.
						if (shape.Properties.ShapeType == ShapeTypes.Box || shape.Properties.ShapeType == ShapeTypes.TriangularPrism)
							vertex = GetNearestRayVertex(ray.Ps.Vec3(), ray.Pe.Vec3(), shape);
						else if (shape.Properties.ShapeType == ShapeTypes.Sphere) {
							// For a sphere, the grab point is the vertex directly below the
							// location at a distance of one radius. It must be equal to a geometry
							// vertex, or the press is ignored.
							XglVertex cVertex = new XglVertex(
								shape.Properties.Location.X,
								shape.Properties.Location.Y,
								shape.Properties.Location.Z - shape.Properties.Radius
								);
							int i = 0;
							// If no vertex equals the expected centre point, the loop ends with i
							// equal to the vertex count, and the press is ignored below.
							for (i = 0; i < shape.Geometry.Vertices.Count; i++) {
								if (shape.Geometry.Vertices[i].Equals(cVertex))
									break;
							}
							vertex = i;
						}
						else if (shape.Properties.ShapeType == ShapeTypes.Cone || shape.Properties.ShapeType == ShapeTypes.Cylinder) {
							// For a cone or cylinder, the grab point is the geometry vertex equal
							// to the location.
							XglVertex cVertex = new XglVertex(
								shape.Properties.Location.X,
								shape.Properties.Location.Y,
								shape.Properties.Location.Z
								);
							int i = 0;
							for (i = 0; i < shape.Geometry.Vertices.Count; i++) {
								if (shape.Geometry.Vertices[i].Equals(cVertex))
									break;
							}
							vertex = i;
						}
                    
						if (vertex >= shape.Geometry.Vertices.Count)
							break;

						// These infos are what later Move and Up events read. The Z of
						// Shape3DVertex fixes the drag plane.
						_vars.AddInfos(DrawingInfo.VertexIndex, vertex);
						_vars.AddInfos(DrawingInfo.Shape3DVertex, shape.Geometry.Vertices[vertex]);
						_vars.AddInfos(DrawingInfo.Shape3DLocation, shape.Properties.Location);

						vec3 cursor = XglHelper.GetPointIn3DSegment(ray.Ps.Vec3(), ray.Pe.Vec3(), shape.Geometry.Vertices[vertex].Z);
						_vars.AddInfos(DrawingInfo.CursorLocation, cursor);

						// _temporary[0] marks the grabbed vertex and _temporary[1] is left empty
						// for the cursor pyramid filled during Move.
						XglObject marker = new XglObject() { Mode = GLMode.GL_TRIANGLES };
						marker.Tag = "Vertice Selezionato";
						marker.Vertices
							.AddRange(XglHelper.DrawBoxT(shape.Geometry.Vertices[vertex], _mrk_size, _mrk_size, _mrk_size, XglGlobalVars.UsedColors[ColorAliasNames.AreaCorner]));
						_temporary.Add(marker);

						XglObject temp1 = new XglObject() { Mode = GLMode.GL_TRIANGLES };
						temp1.Tag = "Cursore";
						_temporary.Add(temp1);

						Cursor = Cursors.NoMove2D;

						_modes.Update(param.Mode.Key, EditPhase.Phase1);
					}
					break;
				case MouseButtonType.Move:
					if (param.Mode.Value != EditPhase.Phase1 && param.Mode.Value != EditPhase.Phase2)
						break;

					XglLine gk2 = _scene.GetRayPickingVec(param.ScreenPnt.X, param.ScreenPnt.Y, ViewPortNames.CadScreen, false);

					// The drawing plane is forced to the grabbed vertex's Z, so the cursor is
					// projected onto that plane.
					if (_params.Zdraw != (_vars.GetInfos(DrawingInfo.Shape3DVertex) as XglVertex).Z)
						_params.Zdraw = (_vars.GetInfos(DrawingInfo.Shape3DVertex) as XglVertex).Z;
                    vec3 CoorPrec = XglHelper.GetPointIn3DSegment(gk2.Ps.Vec3(), gk2.Pe.Vec3(), _params.Zdraw);

                    vec3 CoorIn = (vec3) _vars.GetInfos(DrawingInfo.CursorLocation);
					vec3 dist2 = (_vars.GetInfos(DrawingInfo.Shape3DVertex) as XglPoint3D).Vec3() - (_vars.GetInfos(DrawingInfo.Shape3DLocation) as XglPoint3D).Vec3();
					// Example: vertex (2,3,0) and location (1,1,0) give offset (1,2,0). A cursor
					// at (5,5,0) puts the location at (4,3,0), so the vertex sits under the
					// cursor.
					vec3 res2 = CoorPrec - dist2;

					shape.Properties.Location = new XglPoint3D(res2);
                    _vars.AddInfos(DrawingInfo.CursorLocation, CoorPrec);

					_temporary[idx].Vertices.Clear();
					_temporary[idx].Vertices
						.AddRange(XglHelper.DrawPiramidT(new XglVertex(CoorPrec.x, CoorPrec.y, CoorPrec.z - _mrk_size / 2),_mrk_size,_mrk_size,_mrk_size, XglGlobalVars.UsedColors[ColorAliasNames.Edges]));

					if (param.Mode.Value == EditPhase.Phase1) 
						_modes.Update(param.Mode.Key, EditPhase.Phase2);

					break;
			}
		}
		/// <summary>
		/// Returns the index of the vertex closest to its projection onto the ray through a and b.
		/// Ties keep the earlier index, because only a strictly smaller distance replaces the best
		/// one. An empty vertex list returns 0.
		/// </summary>
		private static int GetNearestRayVertex(vec3 a, vec3 b, XglShape3D sh) {
			int result = 0;
			int i = 0;
			double dist = double.MaxValue;

			foreach (XglVertex j in sh.Geometry.Vertices) {
				vec3 point = j.Vec3();
				vec3 p = XglHelper.ProjectVectors(point, b, a);
				double temp = Math.Sqrt(Math.Pow(p.x - point.x, 2) + Math.Pow(p.y - point.y, 2) + Math.Pow(p.z - point.z, 2));
				if (temp >= dist) {
					i++;
					continue;
				}
				dist = temp;
				result = i;
				i++;
			}
			return result;
		}

		/// <summary>
		/// Joins the collected line ends in _vars.JoinVertex: a press records history and starts
		/// the drag, Move drags them, and the release after the drag snaps them all to one point.
		/// </summary>
		private void MouseMoveJoin(XglMouseDrawingParams param) {
			XglLine line = null;
			XglVertex inter = null;
			LinkType link = LinkType.Free;

			switch (param.MButton) {
				case MouseButtonType.Up:
					// The first release after the press only advances to Phase2; the ends are
					// resolved in the branch below.
					if (param.Mode.Value == EditPhase.Phase1) {
						_modes.Update(param.Mode.Key, EditPhase.Phase2);
					}
					else {
						XglHoveredItem hover = _vars.Hovered.FirstOrDefault(i => i.Nearest);
						line = hover == null ? null : (XglLine)hover.Item;
						if (line == null) {
							link = LinkType.Snap;
							inter = PeekPoint(param.WorldPnt, null, null, link);
						}
						else {
							link = LinkType.LineIntersection;
							inter = line.AnchorPoint ?? PeekPoint(param.WorldPnt, line, null, link);
						}

						// If neither a snap nor an intersection is found, a free peek at the
						// cursor is used, so inter is still expected to be set.
						if (inter == null) {
							link = LinkType.Free;
							inter = PeekPoint(param.WorldPnt, line, null, link);
						}

						foreach (KeyValuePair<XglLine, XglVertex> i in _vars.JoinVertex.List) {
							// Each end keeps its own Z: the shared point's Z is overwritten with
							// that end's Z before it is assigned.
							inter.Z = i.Value.Z;
							i.Value.Assign(inter);
							OnChangeLine?.Invoke(this, i.Key, ObjectOperations.Modified);
						}
						// The spatial index is rebuilt only when some end was actually changed.
						if (_vars.JoinVertex.List.Count > 0)
							RTreeInit();

						// The mode is set back to Idle rather than removed, so a new join can
						// start with the next press.
						_modes.Update(param.Mode.Key, EditPhase.Idle);
						Cursor = Cursors.Default;
					}
					break;
				case MouseButtonType.Down:
					if (param.Mode.Value == EditPhase.Idle) {
						_temporary.Clear();

						// Every selected element is recorded under the same time stamp before any
						// end moves.
						string date = DateTime.Now.ToString("HH:mm:ss");
						foreach (XglDrawObject i in _elements.Where(i => i.Selected).ToList())
							_history.Append(i, ObjectOperations.Modified, date);

						Cursor = Cursors.NoMove2D;
						_modes.Update(param.Mode.Key, EditPhase.Phase1);
					} 
					break;
				case MouseButtonType.Move:
					if (param.Mode.Value == EditPhase.Phase1 || param.Mode.Value == EditPhase.Phase2) {
						foreach (KeyValuePair<XglLine, XglVertex> i in _vars.JoinVertex.List) {
							// During the drag, ends follow the raw cursor in X and Y and keep
							// their own Z; snapping is applied only on release.
							var z = i.Value.Z;
							i.Value.Assign(param.WorldPnt);
							i.Value.Z = z;
						}
						ForceRepaint(true);
					}
					break;
			}
		}
		/// <summary>
		/// The first Move only promotes Idle to Phase1. param.Mode is a value copy, so the check
		/// below still sees Idle and the preview appears from the next Move. In Phase1 an X follows
		/// the cursor, and a release fixes it as Vertex1 and opens the input box. A release in a
		/// phase other than Phase1 or Phase2 applies param.Scale about Vertex1 and ends the
		/// command.
		/// </summary>
		private void MouseScaleSelection(XglMouseDrawingParams param) {
			XglVertex p;
			switch (param.MButton) {
				case MouseButtonType.Up:
					// A release while Phase2 waits for input does nothing.
					if (param.Mode.Value == EditPhase.Phase2)
						break;

					if (param.Mode.Value == EditPhase.Phase1) {
						_temporary.Clear();

						p = CapturePoint(param.WorldPnt, param.Link, param.Mode);
						_vars.AddInfos(DrawingInfo.Vertex1, p);
						_modes.Update(param.Mode.Key, EditPhase.Phase2);
						ShowInputBox("");
						break;
					}

					p = (XglVertex)(_vars.GetInfos(DrawingInfo.Vertex1));

					ScaleSelection(p, param.Scale);

					CmdIdle();
					RTreeInit();

					ForceRepaint(true);
					Cursor = Cursors.Default;
					break;
				case MouseButtonType.Down:
					break;
				case MouseButtonType.Move:
					if (param.Mode.Value == EditPhase.Idle) {
						_modes.Update(param.Mode.Key, EditPhase.Phase1);
					}
					if (param.Mode.Value != EditPhase.Phase1)
						break;

					_temporary.Clear();

					XglObject temp = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Temporary };
					List<XglVertex> p0 = XglHelper.DrawEdgedX(_mrk_size, XglGlobalVars.UsedColors[ColorAliasNames.RefPoint]);
					foreach (XglVertex i in p0)
						i.Translate(param.WorldPnt);
					temp.Append(p0, false);
					_temporary.Add(temp);
					break;
			}
		}
		/// <summary>
		/// Follows the same phase sequence as scaling, but applies param.Rotation about the stored
		/// Vertex1.
		/// </summary>
		private void MouseRotateSelection(XglMouseDrawingParams param) {
			XglVertex p;
			switch (param.MButton) {
				case MouseButtonType.Up:
					if (param.Mode.Value == EditPhase.Phase2)
						break;

					if (param.Mode.Value == EditPhase.Phase1) {
						_temporary.Clear();

						p = CapturePoint(param.WorldPnt, param.Link, param.Mode);
						_vars.AddInfos(DrawingInfo.Vertex1, p);
						_modes.Update(param.Mode.Key, EditPhase.Phase2);
						ShowInputBox("");
						break;
					}

					p = (XglVertex)(_vars.GetInfos(DrawingInfo.Vertex1));

					RotateSelection(p, param.Rotation);

					CmdIdle();
					RTreeInit();

					ForceRepaint(true);
					Cursor = Cursors.Default;
					break;
				case MouseButtonType.Down:
					break;
				case MouseButtonType.Move:
					if (param.Mode.Value == EditPhase.Idle) {
						_modes.Update(param.Mode.Key, EditPhase.Phase1);
					}
					if (param.Mode.Value != EditPhase.Phase1)
						break;

					_temporary.Clear();

					XglObject temp = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Temporary };
					List<XglVertex> p0 = XglHelper.DrawEdgedX(_mrk_size, XglGlobalVars.UsedColors[ColorAliasNames.RefPoint]);
					foreach (XglVertex i in p0)
						i.Translate(param.WorldPnt);
					temp.Append(p0, false);
					_temporary.Add(temp);

					break;
			}
		}
		/// <summary>
		/// Moves one end of a line: the press fixes the captured point as
		/// _temporary[0].Vertices[0]. During Move, a second vertex follows the cursor. On release
		/// in Phase2, the end of the line that is not equal to the fixed point is moved to the
		/// released point.
		/// </summary>
		private void MouseLineAnchor(XglMouseDrawingParams param) {
			XglLine line = null;
			XglVertex p;
			switch (param.MButton) {
				case MouseButtonType.Up:
					if (param.Mode.Value == EditPhase.Phase2) {
						line = (XglLine)_elements.FirstOrDefault(i => i.ID == (int)_vars.GetInfos(DrawingInfo.LineID));

						p = CapturePoint(param.WorldPnt, param.Link, param.Mode);

						if (param.DrawHV) {
							// With DrawHV, only the larger of the X or Y displacement is kept.
							// Example: fixed (0,0) and point (5,2) give |5| > |2|, so Y becomes 0
							// and the segment is horizontal.
							if (Math.Abs(_temporary[0].Vertices[0].X - p.X) > Math.Abs(_temporary[0].Vertices[0].Y - p.Y))
								p.Y = _temporary[0].Vertices[0].Y;
							else
								p.X = _temporary[0].Vertices[0].X;
						}

						// The previous second vertex is dropped, so the preview always holds the
						// fixed point plus one new point.
						if (_temporary[0].Vertices.Count == 2)
							_temporary[0].Vertices.RemoveAt(1);

						if (p == null)
							return;

						_temporary[0].Append(new XglVertex(p.X, p.Y, p.Z), XglGlobalVars.UsedColors[ColorAliasNames.Distance]);
						_history.Append(line, ObjectOperations.Modified, "");

						if (line != null) {
							// Only a fixed point equal to Ps or Pe moves the opposite end.
							// Otherwise the line is left unchanged but is still notified and
							// reindexed.
							if (_temporary[0].Vertices[0].Equals(line.Ps))
								line.Pe = new XglVertex(_temporary[0].Vertices[1]);
							else if (_temporary[0].Vertices[0].Equals(line.Pe))
								line.Ps = new XglVertex(_temporary[0].Vertices[1]);

							// The anchor is cleared because it no longer matches the edited line.
							line.AnchorPoint = null;

							OnChangeLine?.Invoke(this, line, ObjectOperations.Modified);

							RTreeInit();
						}

						_temporary.Clear();
						_vars.ClearInfos();
						_modes.Remove(param.Mode.Key);
						Cursor = Cursors.Default;
					}
					break;
				case MouseButtonType.Down:
					if (param.Mode.Value == EditPhase.Idle) {
						if (_vars.Hovered.Count == 0)
							break;

						p = CapturePoint(param.WorldPnt, param.Link, param.Mode);

						_vars.ClearInfos();
						// The nearest hovered item is preferred, and the first hovered item is
						// used otherwise. Its ID is used to find the line again on later events.
						_vars.AddInfos(DrawingInfo.LineID, (_vars.Hovered.FirstOrDefault(i => i.Nearest) ?? _vars.Hovered[0]).Item.ID);

						_temporary.Clear();
						XglObject temp = new XglObject() { Mode = GLMode.GL_LINES, Marker = ElementsMarker.Temporary };
						List<XglVertex> prova = XglHelper.DrawLine(p, param.WorldPnt, XglGlobalVars.UsedColors[ColorAliasNames.Distance]);
						temp.Append(prova, false);
						_temporary.Add(temp);
						_modes.Update(param.Mode.Key, EditPhase.Phase1);
					}
					// param.Mode still holds the phase from before this press, so this runs only
					// for a press made while already in Phase1, and arms the release.
					if (param.Mode.Value == EditPhase.Phase1) {
						_modes.Update(param.Mode.Key, EditPhase.Phase2);
					}
					break;
				case MouseButtonType.Move:
					if (param.Mode.Value == EditPhase.Phase1) {
						line = (XglLine)_elements.FirstOrDefault(i => i.ID == (int)_vars.GetInfos(DrawingInfo.LineID));

						// If the previews were cleared elsewhere, the edit is abandoned and its
						// mode removed.
						if (_temporary.Count == 0) {
							_vars.ClearInfos();
							_modes.Remove(param.Mode.Key);
							break;
						}

						if (_temporary[0].Vertices.Count == 2)
							_temporary[0].Vertices.RemoveAt(1);
						
						if (_temporary[0].Vertices.Count == 1) {
							if (param.DrawHV) {
								// Here DrawHV writes the constraint directly into param.WorldPnt
								// before it is used as the preview end.
								if (Math.Abs(_temporary[0].Vertices[0].X - param.WorldPnt.X) > Math.Abs(_temporary[0].Vertices[0].Y - param.WorldPnt.Y))
									param.WorldPnt.Y = _temporary[0].Vertices[0].Y;
								else
									param.WorldPnt.X = _temporary[0].Vertices[0].X;
							}
							_temporary[0].Append(new XglVertex(param.WorldPnt.X, param.WorldPnt.Y, param.WorldPnt.Z), XglGlobalVars.UsedColors[ColorAliasNames.Distance]);
						}
					}
					break;
			}
		}

		#endregion
	}
}
