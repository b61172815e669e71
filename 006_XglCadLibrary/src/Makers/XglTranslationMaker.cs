/*
 * Moves or copies the selected entities between two picked points and tracks which picks landed on
 * a snap. SessionParameters records, for each accepted point, whether a snap existed, and keeps
 * the first two snap nodes. GetTransformation uses those flags to level the Z of the two points
 * before the base builds the move. Terminate hands the snap nodes to an XglShape, or registers an
 * XglSymbol move with the draw box.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Makers
{
    public class XglTranslationMaker : TranslationMaker
    {
        /// <summary>
        /// First and second snap nodes seen during a run, or null until a snapped pick supplies
        /// them.
        /// </summary>
        public Point3D _snap1;
        public Point3D _snap2;
        XglDrawBox _drawBox;
        /// <summary>
        /// One flag per accepted point pick, true when that pick snapped.
        /// </summary>
        List<bool> _snaps = new List<bool>();

        public XglTranslationMaker(XglDrawBox drawBox, bool repeat, bool copy, bool onSelected) : base(repeat, copy, onSelected)
        {
            Status = OperationStatus.SelectEntity | OperationStatus.BasePoint;
            _drawBox = drawBox;
        }

        public override void Reset()
        {
            base.Reset();
            // Snap flags and snap nodes are per run.
            _snaps.Clear();
            _snap1 = null;
            _snap2 = null;
        }

        public override bool SessionParameters(ModelViewport vp, InputController.InputEventArgs e)
        {
            bool b = base.SessionParameters(vp, e);

            if(b)
            {
                if(e.ParamType == InputSession.InputParamsType.Point)
                {
                    if(e.Point != null)
                    {
                        bool s = vp.ParentFrameLayout.Maker.Input.Snap.ExistSnap();
                        _snaps.Add(s);
                        if (s)
                        {
                            if (_snap1 == null) _snap1 = vp.ParentFrameLayout.Maker.Input.Snap.SnapNode;
                            else
                            {
                                if (_snap2 == null)
                                    _snap2 = vp.ParentFrameLayout.Maker.Input.Snap.SnapNode;
                            }
                        }
                    }
                }
            }

            return b;
        }

        protected override Transformation GetTransformation(ModelDesign mf)
        {
            // When exactly one of two picks snapped, the snapped point takes the other point's Z.
            // A snapped base at Z 0 and a free target at Z 5 give a base Z of 5, so the move has
            // no vertical part.
            if(_snaps.Count == 2)
            {
                if(pts.Count == 2)
                {
                    if (_snaps[0] != _snaps[1])
                    {
                        if (_snaps[0])
                            pts[0].Z = pts[1].Z;
                        if (_snaps[1])
                            pts[1].Z = pts[0].Z;
                    }
                }
            }
            return base.GetTransformation(mf);
        }

        public override Entity Terminate(ModelDesign md, EntityProperties p, Entity e)
        {
            List<Entity> ents = md.GetSelected();
            if (ents.Count == 0) return null;
            if(ents[0] is XglSymbol)
            {
                // Symbol moves are registered with the draw box as Added, and the base runs only
                // if that is accepted.
                if(_drawBox.AddOrRemoveModified(this, ents, ObjectOperations.Added, null, null))
                {
                    Entity ex = base.Terminate(md, p, null);
                }
            }
            else
            {
                XglShape shp = ents[0] as XglShape;
                if (shp != null)
                {
                    // The snap nodes are assigned only while a snap currently exists, and either
                    // of them can still be null.
                    if (_drawBox.CADFrame.Model.Maker.Input.Snap.ExistSnap())
                    {
                        shp.InitialSnap = _snap1;
                        shp.FinalSnap = _snap2;
                    }
                    Entity ex = base.Terminate(md, p, null);
                }
                else
                {
                    Entity ex = base.Terminate(md, p, null);
                }
            }
            
            return null;
        }
    }
}
