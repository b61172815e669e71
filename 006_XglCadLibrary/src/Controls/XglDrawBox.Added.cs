using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using XglCadLibrary.Classes.Layers;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Controls
{
    /// <summary>
    /// Members of the draw box that its other parts call but no part defines: the toolbar clicks
    /// of the drawing commands the designer names, and the helpers of the model events.
    /// </summary>
    public partial class XglDrawBox : XtraUserControl
    {
        #region Toolbar clicks (designer names)

        /// <summary>Rectangle.</summary>
        private void OnRectangleClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.XLine());

        /// <summary>Arc.</summary>
        private void OnArcClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.Arc());

        /// <summary>Circle.</summary>
        private void OnCircleClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.Circle());

        /// <summary>Rod (vertical line).</summary>
        private void OnRodClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.DrawRod());

        /// <summary>Catenary.</summary>
        private void OnCatenaryClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.DrawCatenary());

        /// <summary>Connection.</summary>
        private void OnConnectionClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.DrawConnection());

        /// <summary>Array of the selection.</summary>
        private void OnArrayClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.Copy());

        /// <summary>Split in half.</summary>
        private void OnSplitHalfClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.SplitHalf());

        /// <summary>Split at the intersections.</summary>
        private void OnSplitIntersectionClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.SplitIntersection());

        /// <summary>Reverse the direction.</summary>
        private void OnReverseClick(object sender, ItemClickEventArgs e) => Start(sender, e, b => b.Reverse());

        /// <summary>As the other toolbar clicks: focus to the model, start the command, tell the host.</summary>
        private void Start(object sender, ItemClickEventArgs e, System.Action<XglBuilder> command)
        {
            this.CADFrame.Focus();
            command(new XglBuilder(this));
            OnButtonClick?.Invoke(sender, e);
        }

        #endregion

        #region Model event helpers

        /// <summary>
        /// Attachments of type T (connections, symbols) stay on the entity they belong to: when
        /// entities[i] replaced old[i], each attachment on it (by SourceID) moves by the
        /// displacement of the entity's start point. Added entities (old null) have none yet.
        /// </summary>
        private void UpdateAttachments<T>(List<Entity> entities, List<Entity> old) where T : Entity
        {
            if (old == null || old.Count != entities.Count)
                return;
            for (int i = 0; i < entities.Count; i++)
            {
                if (!(entities[i] is ICurve now) || !(old[i] is ICurve before) || !(entities[i] is IXglEntity x))
                    continue;
                Vector3D shift = now.StartPoint - before.StartPoint;
                if (shift.IsZero)
                    continue;
                foreach (var attachment in CADFrame.Model.Entities.OfType<T>().Where(a => !entities.Contains(a) && IsAttachedTo(a, x.SourceID)).ToList())
                    attachment.TransformBy(new Translation(shift));
            }
        }

        private static bool IsAttachedTo(Entity attachment, int sourceId)
        {
            if (attachment is XglSymbol symbol)
                return symbol.LinkedIdCad == sourceId;
            if (attachment is XglConnection connection)
                return connection.FromRef?.Item1 == sourceId || connection.ToRef?.Item1 == sourceId;
            return false;
        }

        /// <summary>
        /// While entities are selected (the work layer is saved meanwhile) the layer editor shows
        /// the layer of the first one; unselecting restores the work layer.
        /// </summary>
        private void UpdateColorVariables(List<Entity> selected)
        {
            Layer layer = CADFrame.Model.Layers.FirstOrDefault(l => l.Name == selected[0].LayerName);
            if (layer != null)
                SetLayerInControl(layer);
        }

        /// <summary>
        /// After a clear, the layers the host asks for (its layer options) are added to the
        /// collection when missing.
        /// </summary>
        private void AddNewLayers(LayerKeyedCollection layers)
        {
            List<LayersOptions> options = null;
            OnAskLayerOptions?.Invoke(this, out options);
            if (options == null)
                return;
            foreach (var option in options.Where(o => !string.IsNullOrEmpty(o.Name) && !layers.Contains(o.Name)))
                layers.Add(option.Name);
        }

        #endregion
    }
}
