/*
 * Maps CAD commands onto Maker objects for an XglDrawBox. Most methods build one Maker, usually
 * around the drawBox field, and hand it to model.Maker.SetMaker on the base CAD's model, which
 * then runs it as the active tool. Many pass a flag saying whether the model had any selected
 * entities at the moment the command was called; that flag is read once, when the Maker is built.
 * Escape clears the box's own distance dimensions and selection before the base escape runs. Load
 * and Save work differently: they show a file dialog and pass the chosen path to the draw box.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

using System.Windows.Forms;
using XglCadLibrary.Controls;
using XglCadLibrary.Controls.MakerImpl;
using TalsaFen.ModelGl;
using TalsaFen.ModelGl.Makers;
using System.Drawing;
using XglCadLibrary;
using XglCadLibrary.Entities;
using XglCadLibrary.Makers;

namespace XglCadLibrary
{
    internal class XglCAD : TalsaFen.ModelGl.CAD
    {
        /// <summary>
        /// Draw box given to the constructor; every Maker built here except the rotation and scale
        /// makers receives it.
        /// </summary>
        private XglDrawBox drawBox;
        /// <summary>
        /// The base CAD is built from the box's CADFrame.Model, and the box itself is kept so
        /// makers can reach it.
        /// </summary>
        public XglCAD(XglDrawBox w ) : base(w.CADFrame.Model)
        {
            drawBox = w;
        }
        /// <summary>
        /// Sets the background colour and invalidates the model so the new colour is painted on the
        /// next redraw.
        /// </summary>
        public void SetBackgroundColor(Color c)
        {
            model.SetBackgroundColor(c);
            model.Invalidate();
        }

        /// <summary>
        /// Installing a new Maker replaces whichever tool was active; repeat is passed through to
        /// the delete maker.
        /// </summary>
        public override void Delete(bool repeat)
        {
            Maker mk = new XglDeleteMaker(drawBox, repeat);
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// Box-level state (distance dimensions, selection) is cleared first, then the base escape
        /// runs.
        /// </summary>
        public override void Escape()
        {
            drawBox.DelAllDistanceDimension();
            drawBox.SelectionReset();
            base.Escape();
        }
        public void Line()
        {
            Maker mk = new XglLineMaker(drawBox, true, false);
            model.Maker.SetMaker(mk);
        }
        public void XLine()
        {
            // The -1 argument is passed through to XglRectangleMaker unchanged.
            Maker mk = new XglRectangleMaker(drawBox, true, false, -1);
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// Draws a region outline with the given colour and line-type name; when the caller gives
        /// no name, "DASHED2" is used.
        /// </summary>
        public void Line(Color c , string name = "DASHED2")
        {
            var mk = new XglLineMaker(drawBox, true, false);
            mk.IsRegion = true;
            mk.Color = c;
            mk.Line = name;
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// Rectangle counterpart of the coloured Line overload, with the same region flag, colour
        /// and "DASHED2" default.
        /// </summary>
        public void XLine(Color c , string name = "DASHED2")
        {
            var mk = new XglRectangleMaker(drawBox, true, false, -1);
            mk.IsRegion = true;
            mk.Color = c;
            mk.Line = name;
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// Uses the same maker as Line and differs only in the third constructor argument, which is
        /// true here.
        /// </summary>
        public void  Polyline()
        {
            Maker mk = new XglLineMaker(drawBox, true ,true);
            model.Maker.SetMaker(mk);
        }

        public void Arc()
        {
            Maker mk = new XglArcMaker(drawBox, true);
            model.Maker.SetMaker(mk);
        }
        public void Circle()
        {
            Maker mk = new XglCircleMaker(drawBox, true);
            model.Maker.SetMaker(mk);
        }
        public void Text()
        {
            Maker mk = new XglTextMaker(drawBox, true);
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// Unlike the other makers here, the symbol maker takes the requested SymbolType instead of
        /// boolean flags.
        /// </summary>
        internal void Symbol(SymbolType v)
        {
            Maker mk = new XglSymbolMaker(drawBox, v);
            model.Maker.SetMaker(mk);
        }
        public void Div()
        {
            Maker mk = new XglDivMaker(drawBox, true, 0.0, false);
            model.Maker.SetMaker(mk);
        }
        public void Meas()
        {
            Maker mk = new XglMeasureMaker(drawBox);
            model.Maker.SetMaker(mk);
        }
        public void Dist()
        {
            Maker mk = new XglDistanceMaker(drawBox);
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// The selection flag is true when at least one entity was selected at call time, otherwise
        /// false.
        /// </summary>
        public void Copy()
        {
            Maker mk = new XglCopyArrayMaker(drawBox, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
        }
        public override void TrimPart(bool repeat)
        {
            Maker mk = new A.XglTrimMaker(drawBox , repeat, false);
            model.Maker.SetMaker(mk);
        }
        public override void Extend(bool repeat)
        {
            Maker mk = new XglExtendMaker(drawBox , repeat);
            model.Maker.SetMaker(mk);
        }
        public override void Offset(bool repeat)
        {
            Maker mk = new XglOffsetMaker(drawBox, repeat);
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// copy is passed through to the maker alongside repeat and the current selection flag.
        /// </summary>
        public override void XglCopyMove(bool repeat, bool copy)
        {
            Maker mk = new XglCopyMoveMaker(drawBox, repeat, copy, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// After the maker is installed, the edit draw overlay is switched on.
        /// </summary>
        public void MatchProp()
        {
            Maker mk = new XglMatchPropMaker(drawBox, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
            model.Edit.EnableDrawOverlay = true;
        }
        public  override void Chamfer(bool repeat, double length= 0.0 )
        {
            Maker mk = new XglChamferMaker(drawBox, repeat);
            model.Maker.SetMaker(mk);
        }
        public override void Fillet(bool repeat, double radius = 0.0)
        {
            Maker mk = new XglFilletMaker(drawBox, repeat);
            model.Maker.SetMaker(mk);
        }
        public override void Adjust(bool repeat)
        {
            Maker mk = new XglAdjustMaker(drawBox, repeat);
            model.Maker.SetMaker(mk);
        }
        public void Hatch()
        {
            Maker mk = new XglHatchMaker(drawBox, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
        }
        public void Block()
        {
            Maker mk = new XglBlockMaker(drawBox, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
        }
        public void BlockIns()
        {
            Maker mk = new XglBlockInsMaker(drawBox, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
        }
        public void Explode()
        {
            Maker mk = new XglExplodeMaker(drawBox, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
        }

        /// <summary>
        /// A maker is installed only when something is selected; with an empty selection the call
        /// does nothing, so the flag passed inside is always true.
        /// </summary>
        public void ChangeLayer(Layer LayerName)
        {
            if (model.GetSelected().Count > 0)
            {
                Maker mk = new XglChangeLayerMaker(drawBox, LayerName, model.GetSelected().Count > 0 ? true : false);
                model.Maker.SetMaker(mk);
            }
        }
        /// <summary>
        /// Virtual so subclasses can change it; the maker gets false and Move instead of the draw
        /// box, plus the selection flag.
        /// </summary>
        public virtual void Rotate(bool Move)
        {
            Maker mk = new XglRotationMaker(false, Move, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
        }
        public virtual void Scale(bool Move)
        {
            Maker mk = new XglScaleMaker(false, Move, model.GetSelected().Count > 0 ? true : false);
            model.Maker.SetMaker(mk);
        }
        /// <summary>
        /// Asks the user for a file with the XglFileFilters.TXT_FilesFilter filter; on OK the box
        /// loads it, then the view is zoomed to fit and invalidated so the loaded content is framed
        /// and redrawn. Cancel leaves the drawing unchanged.
        /// </summary>
        public void Load()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog()) 
            {
                openFileDialog.Filter = XglFileFilters.TXT_FilesFilter;
                openFileDialog.FilterIndex = 1;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.drawBox.LoadFile(openFileDialog.FileName);
                    drawBox.CADFrame.Model.ZoomFit();
                    drawBox.CADFrame.Model.Invalidate();
                }
            }
        }

        /// <summary>
        /// Uses the same filter as Load and writes only when the user confirms with OK; the using
        /// blocks dispose each dialog on every path.
        /// </summary>
        public void Save()
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = XglFileFilters.TXT_FilesFilter;
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.drawBox.SaveFile(saveFileDialog.FileName);
                }

            }
        }

    } // XglCAD

} // XglCadLibrary
