/*
 * Extends the translation maker for copy and move, adding snap tracking. SessionParameters runs
 * after the base accepts a point and records whether a snap existed; it stores the first two
 * snapped nodes in _snap1 and _snap2. GetTransformation uses these flags to level the Z of the two
 * picked points when only one was snapped. Terminate works on the current selection: symbols go
 * through AddObject as Added first, and shapes get their snap points and a planar location shift
 * before the base terminates. Reset clears this state so a new session's flags start again at
 * index 0.
 */
using System;
using System.Collections.Generic;
using devDept.Geometry;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using static TalsaFen.ModelGl.InputController;

namespace XglCadLibrary.Makers
{
    /// <summary>
    /// Class XglCopyMoveMaker.
    /// Implements the <see cref="TalsaFen.ModelGl.Makers.TranslationMaker" />
    /// </summary>
    /// <seealso cref="TalsaFen.ModelGl.Makers.TranslationMaker" />
	public class XglCopyMoveMaker : TranslationMaker
	{
		#region Fields
        /// <summary>
        /// Snapped nodes of the first and second snapped points; null until such a point arrives,
        /// and cleared by Reset.
        /// </summary>
        public Point3D _snap1, _snap2;
        XglCadLibrary.Controls.XglDrawBox _drawBox;
        /// <summary>
        /// Do I have a snap for every point?
        /// </summary>
        List<bool> _hasSnap = new List<bool>();
		
		#endregion Fields
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="XglCadLibrary.Makers.XglCopyMoveMaker" /> class.
		/// </summary>
		/// <param name="repeat">The repeat.</param>
		/// <param name="copy">The copy.</param>
		/// <param name="onSelected">The on selected.</param>
		public XglCopyMoveMaker(XglCadLibrary.Controls.XglDrawBox drawBox, bool repeat, bool copy, bool onSelected)
            : base(repeat, copy, onSelected)
		{
            Status = copy ? OperationStatus.Copy : OperationStatus.Move;
            // Viewer mode overrides the copy or move status chosen above.
            if (drawBox.ViewMode == ViewMode.Viewer)
            {
                Status = OperationStatus.ViewerTranslation;
            }

            _drawBox = drawBox;
		}

		#endregion Constructors

        #region OverRides

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            _hasSnap.Clear();
            _snap1 = null;
            _snap2 = null;
        }
		/// <summary>
		/// Sessions the parameters.
		/// </summary>
		/// <param name="vp">The vp.</param>
		/// <param name="e">The e.</param>
		/// <returns>System.Boolean.</returns>
        public override bool SessionParameters(ModelViewport vp, InputEventArgs e)
		{
            // Snap data is recorded only for input the base has accepted.
            bool ok = base.SessionParameters(vp, e);

            if (ok)
            {
                switch(e.ParamType)
                {
                    case InputSession.InputParamsType.Point:
                        if (e.Point != null)
                        {
                            bool value = vp.ParentFrameLayout.Maker.Input.Snap.ExistSnap();

                            // The flag is stored even when false, so the list positions still
                            // match the point order.
                            _hasSnap.Add(value);

                            if (value)
                            {
                                // Only the first two snapped nodes are kept; later snapped points
                                // add a flag but no node.
                                if (_snap1 == null)
                                {
                                    _snap1 = vp.ParentFrameLayout.Maker.Input.Snap.SnapNode;
                                }
                                else if (_snap2 == null)
                                {
                                    _snap2 = vp.ParentFrameLayout.Maker.Input.Snap.SnapNode;
                                }
                            }
                        }
                        break;
                }
            }
            return ok;
		}


        /// <summary>
        /// Gets the transformation.
        /// </summary>
        /// <param name="mf">The mf.</param>
        /// <returns>Transformation.</returns>
        protected override Transformation GetTransformation(ModelDesign mf)
        {
            // Applies only when both points have a flag and exactly one was snapped: the snapped
            // point takes the free point's Z. Example: pts[0] snapped at Z=10 and pts[1] free at
            // Z=0 gives pts[0].Z=0, so the translation has no vertical part.
            if (_hasSnap.Count == 2)
            {
                if (pts.Count == 2)
                {
                    if (_hasSnap[0] != _hasSnap[1])
                    {
                        if (_hasSnap[0])
                        {
                            pts[0].Z = pts[1].Z;
                        }
                        if (_hasSnap[1])
                        {
                            pts[1].Z = pts[0].Z;
                        }
                    }
                }
            }

            return base.GetTransformation(mf);

        }
        /// <summary>
        ///   <para>Terminates the creation of an entity</para>
        /// </summary>
        /// <param name="md">The md.</param>
        /// <param name="p">The p.</param>
        /// <param name="e">The e.</param>
        /// <returns>The terminated entity.</returns>
        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            // Only the type of the first selected entity picks the branch, and every path returns
            // null.
            List<Entity> ents = md.GetSelected();
            if (ents.Count == 0)
            {
                return null;
            }
            else
            {
                if (ents[0] is Entities.XglSymbol)
                {
                    // For symbols the base termination runs only if the draw box accepts the
                    // selection as added.
                    bool addOk = _drawBox.AddObject(this, ents, ObjectOperations.Added, null, null);

                    if (addOk)
                    {
                        Entity ent = base.Terminate(md, p, null);
                    }
                }
                else
                {
                    Entities.XglShape shape = ents[0] as Entities.XglShape;
                    if (shape != null)
                    {
                        // If a snap is active now, the final snap is the second stored node;
                        // otherwise it falls back to the snap's LastPoint.
                        if (_drawBox.CADFrame.Model.Maker.Input.Snap.ExistSnap())
                        {
                            shape.InitialSnap = _snap1;
                            shape.FinalSnap = _snap2;
                        }
                        else
                        {
                            shape.InitialSnap = _snap1;
                            shape.FinalSnap = _drawBox.CADFrame.Model.Maker.Input.Snap.LastPoint;
                        }
                        if (shape.InitialSnap != null && shape.FinalSnap != null)
                        {
                            // Z is dropped so the shape moves only in plane. Example: initial
                            // (0,0,5) and final (10,4,8) give vect (10,4,0).
                            Point3D vect = shape.FinalSnap - shape.InitialSnap;
                            vect.Z = 0;

                            shape.Properties.Location = shape.Properties.Location + vect;
                        }

                        Entity ent = base.Terminate(md, p, null);
                    }
                    else
                    {
                        Entity ent = base.Terminate(md, p, null);
                    }
                }
                return null;
            }
        }
		#endregion OverRides
	}
}
