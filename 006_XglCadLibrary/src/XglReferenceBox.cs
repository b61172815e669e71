/*
 * Draws a labelled reference box into a ModelDesign: axis lines from an origin along three
 * vectors, dashed grid lines and text labels at given offsets, and two translucent walls, all on
 * one layer. XglReferenceBoxParameters supplies the geometry, labels, font, layer and colours, and
 * Create reads it in one pass without keeping it. Each call adds new entities to the model's
 * entity list, and the layer is created only if it does not exist yet. The z axis, the vertical
 * edges and the walls are added only when Z labels are given.
 */
using System;
using System.Collections.Generic;
using TalsaFen.ModelGl;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Eyeshot.Control;
using System.Drawing;
using XglCadLibrary.Entities;

namespace XglCadLibrary
{
    public class XglReferenceBox
    {

        private ModelDesign _md;
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="md">Model Design</param>
        public XglReferenceBox(ModelDesign md)
        {
            _md = md;
        }
        public void Create(XglReferenceBoxParameters param)
        {
            Color c, bkcolor = param.BackgroundColor;
            // Lines use an 80% shade of the background colour; the cast truncates, so LightGray's
            // 211 channels become 168.
            c = Color.FromArgb(bkcolor.A, (int)(bkcolor.R * 0.8), (int)(bkcolor.G * 0.8), (int)(bkcolor.B * 0.8));
            // Zvalues, Xvalues and Yvalues are all read for Count, so none may be null; an empty
            // Zvalues drops the third dimension of the box.
            bool uselabel = param.Zvalues.Count > 0;
            
            Plane horizontalPlane = new Plane(param.Orig, param.Vx, param.Vy);
            Plane verticalPlane = new Plane(param.Orig, param.Vx, param.Vz);
            Plane verticalPlane2 = new Plane(param.Orig, param.Vy, param.Vz);

            // normalize
            Vector3D vx = new Vector3D(param.Vx.X, param.Vx.Y, param.Vx.Z);
            // Unit copies of the axes turn each Item1 into a distance in model units, while Vx, Vy
            // and Vz keep their length for line extents: with Vz of length 50 and Item1 of 20, the
            // grid sits 20 units up, not 1000.
            vx.Normalize();
            Vector3D vy = new Vector3D(param.Vy.X, param.Vy.Y, param.Vy.Z);
            vy.Normalize();
            Vector3D vz = new Vector3D(param.Vz.X, param.Vz.Y, param.Vz.Z);
            vz.Normalize();

            // A new layer gets white on a dark background and black otherwise; an existing layer
            // keeps its colour and visibility.
            Color col = _md.ActiveViewport.Background.TopColor.IsDarkColor() ? Color.White : Color.Black;
            if (!_md.Layers.Contains(param.LayerName))
            {
                int idx = _md.Layers.Add(param.LayerName);
                _md.Layers[idx].Color = col;
                _md.Layers[idx].Visible = param.DefaultVisible;
            }

            // asse x
            Line xl = new Line(param.Orig, param.Orig + param.Vx) { Selectable = false, ColorMethod = colorMethodType.byEntity };
            _md.Entities.Add(xl, param.LayerName, c);

            // asse y
            Line yl = new Line(param.Orig, param.Orig + param.Vy) { Selectable = false, ColorMethod = colorMethodType.byEntity };
            _md.Entities.Add(yl, param.LayerName, c);

            // asse z
            Line zl = new Line(param.Orig, param.Orig + param.Vz) { Selectable = false, ColorMethod = colorMethodType.byEntity };
            if (uselabel)
                _md.Entities.Add(zl, param.LayerName, c);


            // griglie
            for (int i = 0; i < param.Zvalues.Count; i++)
            {
                Point3D p = param.Orig + param.Zvalues[i].Item1 * vz;
                Point3D pp = p;
                // At each Z level, two dashed lines run the full length of Vx and Vy from the
                // origin edge.
                Line l = new Line(pp, pp + param.Vx) { Selectable = false, LineTypeMethod = colorMethodType.byEntity, LineTypeName = "DASHED" };
                _md.Entities.Add(l, param.LayerName, c);
                l = new Line(p, p + param.Vy) { Selectable = false, LineTypeMethod = colorMethodType.byEntity, LineTypeName = "DASHED" };
                _md.Entities.Add(l, param.LayerName, c);
            }
            for (int i = 0; i < param.Xvalues.Count; i++)
            {
                Point3D p = param.Orig + param.Xvalues[i].Item1 * vx;
                // Each X value gives a dashed floor line parallel to Vy.
                Line l = new Line(p, p + param.Vy) { Selectable = false, LineTypeMethod = colorMethodType.byEntity, LineTypeName = "DASHED" };
                _md.Entities.Add(l, param.LayerName, c);
            }
            for (int i = 0; i < param.Yvalues.Count; i++)
            {
                Point3D p = param.Orig + param.Yvalues[i].Item1 * vy;
                Line l = new Line(p, p + param.Vx) { Selectable = false, LineTypeMethod = colorMethodType.byEntity, LineTypeName = "DASHED" };
                _md.Entities.Add(l, param.LayerName, c);
            }

            // Far edges: the verticals at the ends of Vx and Vy need Z labels, while the two floor
            // edges are always added and close the floor rectangle.
            Line vertical = new Line(param.Orig + param.Vx, param.Orig + param.Vx + param.Vz) { Selectable = false, ColorMethod = colorMethodType.byEntity};
            if(uselabel)
                _md.Entities.Add(vertical, param.LayerName, c);
            vertical = new Line(param.Orig + param.Vy, param.Orig + param.Vy + param.Vz) { Selectable = false, ColorMethod = colorMethodType.byEntity}; ;
            if (uselabel)
                _md.Entities.Add(vertical, param.LayerName, c);
            Line h = new Line(param.Orig + param.Vy, param.Orig + param.Vy + param.Vx) { Selectable = false, ColorMethod = colorMethodType.byEntity};
            _md.Entities.Add(h, param.LayerName, c);
            h = new Line(param.Orig + param.Vx, param.Orig + param.Vx + param.Vy) { Selectable = false, ColorMethod = colorMethodType.byEntity };
            _md.Entities.Add(h, param.LayerName, c);


            // The text style must exist before the Text entities below refer to it by font name.
            _md.AddTextStyle(param.Font);

            for (int i = 0; i < param.Zvalues.Count; i++)
            {
                // Labels stand off the box by a thirtieth of an axis length, for example 2 units
                // for a length of 60; Z labels sit beside the far vertical edge at the end of Vx.
                double offset = param.Vz.Length / 30;
                Point3D ptZtarget = param.Orig + param.Vx + offset * vx + param.Zvalues[i].Item1 * vz;

                Text text = new Text(verticalPlane, ptZtarget, param.Zvalues[i].Item2, param.FontHeight, Text.alignmentType.TopLeft, param.Font.Name) { Billboard = true, Selectable = false, ColorMethod = colorMethodType.byEntity };
                _md.Entities.Add(text, param.LayerName);
            }

            for (int i = 0; i < param.Xvalues.Count; i++)
            {
                double offset = param.Vy.Length / 30;
                Point3D ptXtarget = param.Orig + param.Vy + offset * vy + param.Xvalues[i].Item1 * vx;

                Text textX = new Text(horizontalPlane, ptXtarget, param.Xvalues[i].Item2, param.FontHeight, Text.alignmentType.MiddleLeft, param.Font.Name) { Billboard = true, Selectable = false, ColorMethod = colorMethodType.byEntity };
                // Billboard text is turned a quarter turn about the vertical through its anchor;
                // the Y labels below get a half turn.
                textX.Rotate(0.5 * Math.PI, ptXtarget, ptXtarget + vz);
                _md.Entities.Add(textX, param.LayerName);
            }
            for (int i = 0; i < param.Yvalues.Count; i++)
            {
                double offset = param.Vx.Length / 30;
                Point3D ptYtarget = param.Orig + param.Vx + offset * vx + param.Yvalues[i].Item1 * vy;

                Text textY = new Text(horizontalPlane, ptYtarget, param.Yvalues[i].Item2, param.FontHeight,Text.alignmentType.MiddleRight, param.Font.Name) { Billboard = true, Selectable = false, ColorMethod = colorMethodType.byEntity };
                textY.Rotate(Math.PI, ptYtarget, ptYtarget + vz);
                _md.Entities.Add(textY, param.LayerName);
            }

            double alpha = uselabel ? 0.5 : 1;
            // The wall outline repeats the origin to close the polygon; this wall spans Vx and Vz,
            // and the next one spans Vy and Vz.
            Mesh mm =Mesh.CreatePlanar(new List<Point3D> { param.Orig, param.Orig + param.Vz, param.Orig + param.Vz + param.Vx, param.Orig + param.Vx, param.Orig }, null);

            // Walls take the layer colour, unlike the lines, which carry the shaded colour c.
            XglMesh mesh = new XglMesh(mm , 1, 0)
            {
                Transparency = alpha, 
                EntityData=0,
                EdgeStyle=Mesh.edgeStyleType.HiddenByMaterial,
                Selectable = false,
                ColorMethod = colorMethodType.byLayer
            };
            if (uselabel)
                _md.Entities.Add(mesh, param.LayerName);
            Mesh mm2 = Mesh.CreatePlanar(new List<Point3D> { param.Orig, param.Orig + param.Vz, param.Orig + param.Vz + param.Vy, param.Orig + param.Vy, param.Orig }, null);
            mesh = new XglMesh(mm2, 1, 0)
            {
                Transparency = alpha, EntityData=0,EdgeStyle=Mesh.edgeStyleType.HiddenByMaterial,Selectable =false,
                ColorMethod=colorMethodType.byLayer
            };

            if (uselabel)
                _md.Entities.Add(mesh, param.LayerName);
        }

    }
}
