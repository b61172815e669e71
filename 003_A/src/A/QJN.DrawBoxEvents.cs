/*
 * Wires the drawing box's events to the side form: button clicks, focus entry, view and CAD
 * property changes, progress, entity checks and edits, clicks, double-clicks and hover. Most of
 * the work happens in XglDrawBox_OnChangeEntities. It feeds a drawn rectangle or line into the
 * regionBuilder or lineBuilder field, which it shares with RefreshRegionBindings. The builder is
 * then given the current Ac or Lc, and the drawn entity is taken out of the model. The hover
 * handler stores hoverPoint, and the region double-click later uses it to build a rectangle across
 * a conductor. That rectangle is passed back through OnChangeEntities with this form as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DevExpress.XtraBars;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using XglCadLibrary;
using XglCadLibrary.Entities;
using XGSLab.Controls;
using PRIROBEXLibrary.Enums;

namespace A
{
	public partial class QJN
	{
		/// <summary>
		/// Only the PASTEIMG button is acted on here, and only when the clipboard holds an image.
		/// The finally block calls base.VN() on every path after base.RN(), even when the handler
		/// throws and VL.O receives the exception.
		/// </summary>
		private void XglDrawBox_OnButtonClick(object sender, ItemClickEventArgs e)
		{
			try
			{
                base.RN();
				if (e.Item.Name == DrawBoxButtons.PASTEIMG.ToString())
				{
					if (Clipboard.ContainsImage())
					{
                        this.RN(Clipboard.GetImage());
					}
				}
			}
			catch (Exception ex)
			{
                VL.O("@- XglDrawBox_OnButtonClick()", ex);
			}
			finally
			{
                base.VN();
			}
		}
		/// <summary>
		/// The calc button for the form's own mode is disabled: AREACALC for regions, LINECALC for
		/// lines. The detail panel then shows the page for the pair of resultType and mode, so M in
		/// region mode shows AreaMF. A result type other than T, M or EF shows no page.
		/// </summary>
		private void XglDrawBoxSideForm_Enter(object sender, EventArgs e)
		{
			if (this.isRegion)
            { 
                this.drawBox?.EnableButton(DrawBoxButtons.AREACALC.ToString(), false);
            }
			else
            {
                this.drawBox?.EnableButton(DrawBoxButtons.LINECALC.ToString(), false);
            }
            switch (this.resultType)
			{
				case EnumPPRes.T:
					if (this.isRegion)
					{
						MainWindow.DetailPanel.ShowPage(PanelPages.AreaTSV);
					}
					else
					{
						MainWindow.DetailPanel.ShowPage(PanelPages.LineTSV);
					}
					break;
				case EnumPPRes.M:
					if (this.isRegion)
					{
						MainWindow.DetailPanel.ShowPage(PanelPages.AreaMF);
					}
					else
					{
						MainWindow.DetailPanel.ShowPage(PanelPages.LineMF);
					}
					break;
				case EnumPPRes.EF:
					if (this.isRegion)
					{
						MainWindow.DetailPanel.ShowPage(PanelPages.AreaEF);
					}
					else
					{
						MainWindow.DetailPanel.ShowPage(PanelPages.LineEF);
					}
					break;
			}
		}
		/// <summary>
		/// Custom view edits are forwarded to the CAD manager along with this form's draw box.
		/// </summary>
		private void XglDrawBox_OnChangeCustomView(object sender, XglCustomView view, ObjectOperations operation)
		{
			diy.CadManager.XN(view, this.drawBox, operation);
		}
		/// <summary>
		/// Each CadProperty case acts on its own; properties not listed here pass through with only
		/// the RN/VN bracket.
		/// </summary>
		private void XglDrawBox_OnCadPropertyChanged(object sender, CadProperty property)
		{
			try
			{
				base.RN();
				switch (property)
				{
					case CadProperty.BackgroundColor:
						// The colour is saved to BackColorCAD in ROVER mode and to BackColor in
						// REMOTE mode. In any other mode nothing is saved, but legend?.O(null)
						// still runs.
						if (this.drawBox.ViewMode == ViewMode.ROVER)
						{
							XGSLab.Properties.Settings.Default.BackColorCAD = ColorText.O(this.drawBox.Parameters.BackColor);
						}
						else if (this.drawBox.ViewMode == ViewMode.REMOTE)
						{
							XGSLab.Properties.Settings.Default.BackColor = ColorText.O(this.drawBox.Parameters.BackColor);
						}
						this.legend?.O(null);
						break;
					case CadProperty.Snap:
						YSN.O(this.drawBox, diy, false);
						// The model is invalidated so the snap change is repainted at once.
						this.drawBox.CADFrame.Model.Invalidate();
						break;
					case CadProperty.SelectedView:
						diy.Properties.Graphics.SelectedView = this.drawBox.Parameters.SelectedView;
						break;
					case CadProperty.ArrowScale:
						// RefreshArrows recomputes the arrow scale from the project settings.
						this.RefreshArrows();
						break;
				}
			}
			catch (Exception ex)
			{
				VL.O("@- XglDrawBox_OnCADPropertyChanged()", ex);
			}
			finally
			{
				base.VN();
			}
		}
		private void XglDrawBox_OnProgress(object sender, TL e)
		{
			// The progress position and maximum are passed on with an empty message.
			diy.MainWindow.CN(e.Position, e.Max, "");
		}
		private bool XglDrawBox_OnValidateEntities(object sender, List<Entity> entities, ObjectOperations operation, Entity entity)
		{
			// Empty or missing edits are rejected, and so is any edit while the calc status is
			// CalculationStatus.NN.
			return entities != null && entities.Any<Entity>() && diy.Calc.CalcStatus != CalculationStatus.NN;
		}
		/// <summary>
		/// Only entities.First() is read, so an empty list throws here. A rectangle drives the
		/// region path, a line drives the line path, and any other entity returns with nothing
		/// done.
		/// </summary>
		private void XglDrawBox_OnChangeEntities(object sender, List<Entity> entities, ObjectOperations operation)
		{
			// The units come from parsing diy.Settings.FN as a ProjectUnits name; Enum.Parse
			// throws if the text matches no member.
			ProjectUnits units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
			PanelPages page = PanelPages.Null;
            // The height is kept only when this form itself is the sender, as on the double-click
            // path, and the result is M, or EF in region mode. A rectangle the user draws on these
            // forms is flattened instead.
            bool keepHeight = (this.resultType == EnumPPRes.M || (this.resultType == EnumPPRes.EF && this.isRegion)) && object.ReferenceEquals(sender, this);
			Entity drawn;
			XglRectangle rectangle = entities.First() as XglRectangle;
			if (rectangle != null)
			{
                // The region's Z, read after Set, is the offset applied below.
                CalcRegion region = new CalcRegion(this.CurrentAc.Name);
				region.Set(diy.Project.ctx, this.isRegion, this.resultType);
				if (this.resultType == EnumPPRes.T)
				{
					page = PanelPages.AreaTSV;
				}
				else if (this.resultType == EnumPPRes.M)
				{
					page = PanelPages.AreaMF;
				}
				else if (this.resultType == EnumPPRes.EF)
				{
					page = PanelPages.AreaEF;
				}
				// A level rectangle is first dropped to Z=0 and then moved down by region.Z. For
				// example, vertices at Z=2 with region.Z=0.5 end at Z=-0.5. A rectangle whose
				// vertices differ in Z keeps its coordinates.
				if (!keepHeight && rectangle.Vertices.All((Point3D vertex) => vertex.Z == rectangle.Vertices[0].Z))
				{
					rectangle.Translate(0.0, 0.0, -rectangle.Vertices[0].Z);
					rectangle.Translate(0.0, 0.0, -region.Z);
				}
				// The builder is created once and reused after that. RefreshRegionBindings may
				// have created it already through its other constructor.
				if (this.regionBuilder == null)
				{
					this.regionBuilder = new ResultAreaFrame(rectangle, units, false);
				}
				else
				{
					this.regionBuilder.O(rectangle, units, false);
				}
				drawn = rectangle;
				// For an edit or a delete, the panel is switched to the Ac named in the
				// rectangle's EntityData, or to the empty name if it has none. CurrentAc is then
				// read from the panel, which only happens after this switch.
				if (operation != ObjectOperations.Add)
				{
					string text = rectangle.EntityData as string ?? "";
					MainWindow.DetailPanel.SwitchPpv(text, this.resultType);
					if (operation == ObjectOperations.Delete)
					{
						// A delete returns here, so on this path the entity is not removed from
						// the model and no panel page is refreshed.
						MainWindow.DetailPanel.RemoveAcFromPanel(this.CurrentAc, (EnumPPRes)this.CurrentAc.TypeAc);
						return;
					}
				}
				if (operation != ObjectOperations.Delete)
				{
					this.regionBuilder.AN(this.CurrentAc, this.resultType);
				}
				VQN.NN(diy);
			}
			else
			{
				// Only XglLine is handled besides rectangles; the line path has no special
				// handling for edit or delete.
				XglLine xglLine = entities.First() as XglLine;
				if (xglLine == null)
				{
					return;
				}
				if (this.resultType == EnumPPRes.T)
				{
					page = PanelPages.LineTSV;
				}
				else if (this.resultType == EnumPPRes.M)
				{
					page = PanelPages.LineMF;
				}
				else if (this.resultType == EnumPPRes.EF)
				{
					page = PanelPages.LineEF;
				}
				drawn = xglLine;
				if (this.lineBuilder == null)
				{
					this.lineBuilder = new ResultLineFrame(xglLine, units);
				}
				else
				{
					this.lineBuilder.O(xglLine, units);
				}
				// Every operation on a line, delete included, goes to the builder with the current
				// Lc.
				this.lineBuilder.AN(this.CurrentLc, this.resultType);
				VQN.NN(diy);
			}
			if (entities.Any<Entity>())
			{
				// The drawn entity is taken out of the model once its geometry has been handed to
				// the builder.
				this.drawBox.CADFrame.Model.Entities.Remove(drawn);
			}
			// page stays PanelPages.Null when resultType is none of T, M or EF.
			MainWindow.DetailPanel.RefreshBinds(page);
			MainWindow.DetailPanel.ForceRoundAreaParams(page);
		}
		/// <summary>
		/// The handler runs only while the box is idle and the list holds entities; the last entity
		/// is selected. In the JzBusbarMiner module it stops after selection, because that module
		/// also has XglDrawBox_OnSphereDoubleClick attached. A rectangle is built only in region
		/// mode for M or EF results, from a single IXglEntity.
		/// </summary>
		private void XglDrawBox_OnLeftDoubleClickEntity(object sender, List<Entity> entities, MouseEventArgs e)
		{
			if (!this.drawBox.IsIdle)
			{
				return;
			}
			if (entities == null)
			{
				return;
			}
			if (!entities.Any<Entity>())
			{
				return;
			}
			entities.Last<Entity>().Selectable = true;
			entities.Last<Entity>().Selected = true;
			this.drawBox.CADFrame.Model.Invalidate();
			if (diy.Module == XGSLabModule.JzBusbarMiner)
			{
				return;
			}
			if (!((this.resultType == EnumPPRes.M || this.resultType == EnumPPRes.EF) && this.isRegion))
			{
				return;
			}
			if (((entities != null) ? entities.Count : 0) == 1 && entities.First() is IXglEntity)
			{
				Line line = null;
				// hoverPoint is the point from the last hover while idle. It is null until a hover
				// has happened, and then no rectangle is built.
				if (!this.FindConductorLine(entities.First(), this.hoverPoint, out line))
				{
					return;
				}
				if (line != null && this.hoverPoint != null)
				{
					// Passing this as sender makes keepHeight true for these result types. If
					// CreateRectangle returns null, the list holds null and the handler returns,
					// because neither cast matches.
					this.XglDrawBox_OnChangeEntities(this, new List<Entity>
					{
						this.CreateRectangle(line, this.hoverPoint)
					}, ObjectOperations.Add);
				}
			}
		}
		/// <summary>
		/// A single rectangle carrying EntityData switches the detail panel to the record of that
		/// name. RefreshRegionBindings writes the name into each entity's EntityData.
		/// </summary>
		private void XglDrawBox_OnLeftClickEntity(object sender, List<Entity> entities, MouseEventArgs e)
		{
			if (!this.drawBox.IsIdle)
			{
				return;
			}
			if (entities == null)
			{
				return;
			}
			if (!entities.Any<Entity>())
			{
				return;
			}
			entities.Last<Entity>().Selectable = true;
			entities.Last<Entity>().Selected = true;
			this.drawBox.CADFrame.Model.Invalidate();
			if (entities != null && entities.Count == 1)
			{
				XglRectangle xglRectangle = entities.First() as XglRectangle;
				if (xglRectangle != null && xglRectangle.EntityData != null)
				{
					string text = xglRectangle.EntityData as string;
					MainWindow.DetailPanel.SwitchPpv(text, this.resultType);
				}
			}
		}
		/// <summary>
		/// Only the last entity counts, and only when it is an XglSphere. CreatePoints numbers each
		/// sphere's ParentID from 0 along the line, and the tuple reports that index with the graph
		/// and the sphere's centre after YSN.CN.
		/// </summary>
		private void XglDrawBox_OnSphereDoubleClick(object sender, List<Entity> entities, MouseEventArgs e)
		{
            if (entities == null)
            {
                return;
            }
            if (!entities.Any())
            {
                return;
            }
            XglSphere xglSphere = entities.Last() as XglSphere;
            if (xglSphere != null)
            {
                xglSphere.Selectable = true;
                xglSphere.Selected = true;
                this.drawBox.CADFrame.Model.Invalidate();
                (EnumerationGraph, int, Point3D) selectedPoint = (this.graph, xglSphere.ParentID, YSN.CN(xglSphere.Center, !this.IsMeters));
                // Spheres with a negative ParentID are selected but never reported to
                // O listeners.
                if (xglSphere.ParentID >= 0)
                {
                    this.O?.Invoke(this, new List<(EnumerationGraph, int, Point3D)>
                    {
                        selectedPoint
                    });
                }
                base.VN();
            }
        }
		/// <summary>
		/// The point is cloned before YSN.CN replaces it, so the point the draw box passes in is
		/// left unchanged.
		/// </summary>
		private void XglDrawBox_OnHoverEntity(object sender, List<Entity> entities, Point3D point)
		{
			if (this.drawBox.IsIdle)
			{
				this.hoverPoint = (point.Clone() as Point3D);
				this.hoverPoint = YSN.CN(this.hoverPoint, !this.IsMeters);
				this.ShowTooltip(entities);
			}
		}
		/// <summary>
		/// The name tooltip appears only for exactly one hovered rectangle with EntityData, and
		/// 3000 is passed as the tooltip's time argument.
		/// </summary>
		private void ShowTooltip(List<Entity> entities)
		{
			if (!this.drawBox.IsIdle)
			{
				return;
			}
			if (entities == null)
			{
				return;
			}
			if (!entities.Any<Entity>())
			{
				return;
			}
			if (entities != null && entities.Count == 1)
			{
				XglRectangle xglRectangle = entities.First() as XglRectangle;
				if (xglRectangle != null && xglRectangle.EntityData != null)
				{
					string text = xglRectangle.EntityData as string;
					this.drawBox.SetMousePosTooltip("PPV: " + text, 3000);
				}
			}
		}
		/// <summary>The image pasted from the clipboard into the drawing box (PASTEIMG button); what is done with it is in no file.</summary>
		private void RN(System.Drawing.Image image)
		{
			throw new NotSupportedException("QJN.RN(Image): pasting an image into the drawing is in no file");
		}
	}
}
