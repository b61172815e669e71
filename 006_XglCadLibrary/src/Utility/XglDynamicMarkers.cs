/*
 * Keeps a temporary set of highlight entities built from lines, and shows them in or removes them
 * from the draw box's model. CreateAs rebuilds the set according to the marker type, ShowMarkers
 * adds it to the model and focuses the camera on it, and Clear takes it back out. CreateAs empties
 * the list without touching the model, so while markers are shown Clear has to run before it.
 */
using TalsaFen.ModelGl;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using XglCadLibrary.Controls;
using XglCadLibrary.Entities;

namespace XglCadLibrary.Utility
{
    public class XglDynamicMarkers
    {
        XglDrawBox _box;
        List<Entity> _mentities;

        public XglDynamicMarkers(XglDrawBox box)
        {
            _box = box;
            _mentities = new List<Entity>();
        }

        public void ShowMarkers()
        {
            ModelDesign md = _box.CADFrame.Model;
            md.Entities.AddRange(_mentities);
            _box.FocusCamera(_mentities);
            md.Invalidate();
        }

        public void Clear()
        {
            // Returns early when nothing is held, so no redraw happens.
            if (!_mentities.Any()) return;

            ModelDesign md = _box.CADFrame.Model;
            md.Entities.Remove(_mentities);
            _mentities.Clear();
            md.Invalidate();
        }

        public void CreateAs(List<Line> lines, MarkerType type = MarkerType.Null,
                             List<Point3D> focus = null)
        {
            _mentities.Clear();
            // An empty line list leaves no markers. Otherwise the shortest line sets the marker
            // size, so lines of 200 and 50 give a sphere or cylinder radius of 0.5.
            if (!lines.Any()) return;

            double len = lines.Min(o => o.Length());
            switch (type)
            {
                case MarkerType.Null: AddLineMarkers(lines); break;
                case MarkerType.Sphere: AddLineMarkers(lines); AddSphereMarkers(focus, len); break;
                case MarkerType.Cylinder: AddCylinderMarkers(lines, len); break;
                case MarkerType.Circles: break;
            }
        }

        void AddLineMarkers(List<Line> ls)
        {
            foreach (var line in ls)
            {
                // Clones are shown, on the default layer and selected, so the given lines are left
                // untouched.
                Line cline = (Line)line.Clone();
                cline.LayerName = XglGlobalVars.LAYER_DEFAULT;
                cline.Color = System.Drawing.Color.Transparent;
                cline.ColorMethod = devDept.Eyeshot.Entities.colorMethodType.byLayer;
                cline.Selectable = true;
                cline.Selected = true;
                _mentities.Add(cline);
            }
        }

        void AddSphereMarkers(List<Point3D> ps, double len)
        {
            // Sphere markers need focus points; without them only the line markers are added.
            if (ps == null) return;

            foreach (var pz in ps)
            {
                XglSphere xs = new XglSphere(pz, 0.01 * len, System.Drawing.Color.Red)
                { LayerName = XglGlobalVars.LAYER_DEFAULT, ColorMethod = devDept.Eyeshot.Entities.colorMethodType.byLayer, Selectable = false, Selected = false };
                _mentities.Add(xs);
            }
        }

        void AddCylinderMarkers(List<Line> ls, double len)
        {
            foreach (var line in ls)
            {
                // Each cylinder is a mesh running from the line's start point to its end point.
                Mesh mesh = Mesh.CreateCylinder(0.01 * len, line.StartPoint, line.EndPoint, 20);
                mesh.Color = Color.Red;
                mesh.LayerName = XglGlobalVars.LAYER_DEFAULT;
                mesh.ColorMethod = devDept.Eyeshot.Entities.colorMethodType.byLayer;
                mesh.Selectable = false;
                mesh.Selected = false;
                _mentities.Add(mesh);
            }            
        }

    } 

}
