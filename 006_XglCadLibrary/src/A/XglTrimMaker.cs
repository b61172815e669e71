/*
 * Wraps the base trim operation so the selected entity first goes to the draw box's AddObject as a
 * Modified object. Only if that call succeeds does the base trim run, and its pair of entity lists
 * is then passed through XglUtility.AssignParent; otherwise a pair of nulls is returned.
 */
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers.Modify;
using devDept.Eyeshot.Entities;
using devDept.Graphics;
using System.Collections.Generic;

using devDept.Geometry;
using devDept.Eyeshot.Control;
using static TalsaFen.ModelGl.InputController;

namespace A
{
    internal class XglTrimMaker : TrimPartMaker
    {
        private XglCadLibrary.Controls.XglDrawBox _drawBox;

        public XglTrimMaker(XglCadLibrary.Controls.XglDrawBox drawBox, bool isSetStart, bool isSetNodes=false) : base(isSetStart, isSetNodes)
        {
            _drawBox = drawBox;

            // Fixed at construction, so the operation always reports itself as a trim with the
            // resource text.
            Status = TalsaFen.ModelGl.Makers.OperationStatus.Trim;
            Description = XglCadLibrary.Properties.Resources.TXT_Trim;
        }
 
        protected override (List<Entity>, List<Entity>) ModifyEntity(ModelDesign md, EntityProperties p)
        {
            bool addOk = _drawBox.AddObject(this, new List<Entity>() { selEntity }, XglCadLibrary.ObjectOperations.Modified, null, null);

            if (addOk)
            {
                var data = base.ModifyEntity(md, p);
                return XglCadLibrary.XglUtility.AssignParent(_drawBox, data);
            }
            else
            {
                return (null, null);
            }
        }
    }

    
}
