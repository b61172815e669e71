using System.Linq;
using XGSLab;
using XGSLab.Classes.Xgl;
using Newtonsoft.Json;
using System.Drawing;
using XglCadLibrary.Entities;
using XglCadLibrary;
using System.Collections.Generic;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;
using System.IO;
using System;
using XGSLab.Properties;
using TalsaFen.ModelGl.Makers;

namespace A
{
   public partial class CadManager : KL
   {
        public List<devDept.Eyeshot.Entities.Entity> DrawnEntities { get; set; }

        public List<devDept.Eyeshot.Entities.Entity> TemporaryEntities { get; set; }

        public List<devDept.Eyeshot.Entities.Entity> AddedEntities { get; }

        public List<devDept.Eyeshot.Entities.Entity> ChangedEntities { get; }

        public List<devDept.Eyeshot.Entities.Entity> DeletedEntities { get; }

        public List<devDept.Eyeshot.Block> CadBlocks { get; set; }

        #region Assign FIELDS/PROPS From Objects

        private bool AssignFromConductor(Conductors target, Conductors source)
        {
            if (source == null) return false;
            target.IDLayer = source.IDLayer;
            target.Tag = source.Tag;
            target.IdCondType = source.IdCondType;
            target.IdCond = source.IdCond;
            target.E = source.E;
            target.source_type = source.source_type;
            target.dv_N = source.dv_N;
            target.Vertical = source.Vertical;
            target.el_I_Re_source = source.el_I_Re_source;
            target.el_I_Im_source = source.el_I_Im_source;
            target.el_V_Re_source = source.el_V_Re_source;
            target.el_V_Im_source = source.el_V_Im_source;
            target.el_J_Re_source = source.el_J_Re_source;
            target.el_J_Im_source = source.el_J_Im_source;
            target.el_Jes_Re = source.el_Jes_Re;
            target.el_Jes_Im = source.el_Jes_Im;
            target.el_Jee_Re = source.el_Jee_Re;
            target.el_Jee_Im = source.el_Jee_Im;
            target.el_Ees_Re = source.el_Ees_Re;
            target.el_Ees_Im = source.el_Ees_Im;
            target.el_Eee_Re = source.el_Eee_Re;
            target.el_Eee_Im = source.el_Eee_Im;
            target.el_Zes_Re = source.el_Zes_Re;
            target.el_Zes_Im = source.el_Zes_Im;
            target.el_Zee_Re = source.el_Zee_Re;
            target.el_Zee_Im = source.el_Zee_Im;
            target.el_Zets_Re = source.el_Zets_Re;
            target.el_Zets_Im = source.el_Zets_Im;
            target.el_Zete_Re = source.el_Zete_Re;
            target.el_Zete_Im = source.el_Zete_Im;
            target.el_Z0s = source.el_Z0s;
            target.el_Z0e = source.el_Z0e;
            target.el_VthLs = source.el_VthLs;
            target.el_VthLe = source.el_VthLe;
            target.el_VthTs = source.el_VthTs;
            target.el_VthTe = source.el_VthTe;
            target.el_ksi = source.el_ksi;
            target.el_ksr = source.el_ksr;
            target.el_kui = source.el_kui;
            target.el_kur = source.el_kur;
            target.el_refStart = source.el_refStart;
            target.el_refEnd = source.el_refEnd;
            target.SiteE = source.SiteE;
            target.SiteS = source.SiteS;
            return true;
        }

        private bool AssignFromParentConductor(Conductors target, Conductors source)
        {
            if (source == null) return false;
            target.IDLayer = source.IDLayer;
            target.IdCondType = source.IdCondType;
            target.IdCond = source.IdCond;
            target.E = source.E;
            target.dv_N = source.dv_N;
            target.Vertical = source.Vertical;
            
            target.source_type = source.source_type;
            target.Tag = source.Tag;
            if (source.source_type)
            {
                target.el_I_Re_source = source.el_I_Re_source;
                target.el_I_Im_source = source.el_I_Im_source;
                target.el_V_Re_source = source.el_V_Re_source;
                target.el_V_Im_source = source.el_V_Im_source;
                target.el_J_Re_source = source.el_J_Re_source;
                target.el_J_Im_source = source.el_J_Im_source;
            }
            else
                AssignVictimFieldsFromSource(target, source, CadStatus);
            return true;
        }

        private void AssignVictimFieldsFromSource(Conductors victim, Conductors source, OperationStatus status)
        {
            if (!source.AnyVictimFieldAssigned())
                return;

            switch (status)
            {
                case OperationStatus.Copy:
                case OperationStatus.Move:

                    victim.AssignVictimFromParentStart(source, true);
                    victim.AssignVictimFromParentEnd(source, true);
                    break;

                case OperationStatus.ConnectEnd:
                case OperationStatus.ConnectStart:

                    if (AreEqualConductorEndToEnd(victim, source))
                        victim.AssignVictimFromParentStart(source, AreEqualConductorStarts(victim, source));
                    else
                        victim.AssignVictimFromParentEnd(source, AreEqualConductorEnds(victim, source));
                    break;

                default:
                    break;

            }

        }

        private bool AreEqualConductorEndToEnd(Conductors victim, Conductors parent)
        {
            var start_conn_start_diff = YSN.O(YSN.O(parent, false).StartPoint,
                                              YSN.O(victim, false).StartPoint, 1e-6);
            var start_conn_end_diff = YSN.O(YSN.O(parent, false).StartPoint,
                                            YSN.O(victim, false).EndPoint, 1e-6);

            return start_conn_start_diff || start_conn_end_diff;
        }

        private bool AreEqualConductorStarts(Conductors victim, Conductors parent)
        {
            var start_conn_start_diff = YSN.O(YSN.O(victim, false).StartPoint,
                                              YSN.O(parent, false).StartPoint, 1e-6);

            return start_conn_start_diff;
        }

        private bool AreEqualConductorEnds(Conductors victim, Conductors parent)
        {
            var start_conn_end_diff = YSN.O(YSN.O(victim, false).EndPoint,
                                            YSN.O(parent, false).EndPoint, 1e-6);

            return start_conn_end_diff;
        }




        #endregion

        #region Reset Conductor References

        private void RemoveConductorReference(IApplication project, Conductors conductor, bool atStart)
        {
            try
            {
                GPRItems item;
                List<XGSLab.ElementEx> vs = new List<XGSLab.ElementEx>();
                XGSLab.ElementEx element = null;
                List<Segments> ss = YB.ksr(project);
                Segments ts = new Segments();

                if (conductor == null)
                {
#if DEBUG
                    System.Diagnostics.Debugger.Break();
#endif
                    return;
                }

                vs = project.OnElements.Where(x => x.ID == conductor.IdCond).ToList();
                if (vs.Count == 0)
                    return;

                if (atStart)
                    element = vs.First();
                else
                    element = vs.Last();


                if (conductor.el_refStart && atStart
                     || conductor.el_refEnd && !atStart && vs.Count > 1)
                {
                    if (atStart
                        || vs.Count == 1)
                    {
                        if (project.Results.gef != null)
                        {
                            conductor.el_refStart = false;

                            ts = ss.SingleOrDefault(x => x.idx == element.S);
                            if (element.se == +1 || element.se == +2)
                                ts.el_refStart = false;
                            else if (element.se == -1)
                                ts.el_refEnd = false;

                            item = project.Results.gef.SingleOrDefault(x => x.IDConductor == element.ID &&
                                                                x.SegmentID == ts.SegmentID);
                            if (item == null) item = project.Results.gef.SingleOrDefault(x => x.IDConductor == element.ID && x.ConductorTag == conductor.Tag);
                            if (item != null)
                            {
                                project.Results.gef.Remove(item);
                                project.Storage.XN(true);
                            }
                        }
                    }
                    else if (!atStart)
                    {
                        if (vs.Count > 1)
                        {
                            if (project.Results.gef != null)
                            {
                                conductor.el_refEnd = false;

                                ts = ss.SingleOrDefault(x => x.idx == element.S);
                                if (element.se == +1 || element.se == +2)
                                    ts.el_refStart = false;
                                else if (element.se == -1)
                                    ts.el_refEnd = false;

                                item = project.Results.gef.SingleOrDefault(x => x.IDConductor == element.ID &&
                                                                    x.SegmentID == ts.SegmentID);
                                if (item == null) item = project.Results.gef.SingleOrDefault(x => x.IDConductor == element.ID && x.ConductorTag == conductor.Tag);
                                if (item != null)
                                {
                                    project.Results.gef.Remove(item);
                                    project.Storage.XN(true);
                                }
                            }
                        }
                    }
                }

                VQN.NN(project);
            }
            catch (Exception Ex)
            {
                VL.O(GDN.O(313292), Ex, null);
            }
        }

        #endregion

        #region Create CAD Entity from CadEntities

        public devDept.Eyeshot.Entities.Entity kyi(CadEntities entity)
        {
            try
            {

                if (entity == null) return null;

                XglEntityType entityType = (XglEntityType)entity.Type;

                switch (entityType)
                {
                    case XglEntityType.Line:
                        return CreateLine(entity);

                    case XglEntityType.Rod:
                        return CreateRod(entity);

                    case XglEntityType.Catenary:
                        return CreateCatenary(entity);

                    case XglEntityType.LinearPath:
                        return CreateLinearPath(entity);

                    case XglEntityType.Rectangle:
                        return CreateRectangle(entity);

                    case XglEntityType.Circle:
                        return CreateCircle(entity);

                    case XglEntityType.Arc:
                        return CreateArc(entity);

                    case XglEntityType.Shape:
                        
                        string shapeError;

                        return CreateShape(entity, out shapeError);

                    case XglEntityType.Image:
                        return CreateImage(entity);

                    case XglEntityType.Symbol:
                        return CreateSymbol(entity);

                    case XglEntityType.Connection:
                        return CreateConnection(entity);

                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private XglLine CreateLine(CadEntities entity)
        {
            if (entity == null) return null;
            if (entity.Infos == "") return null;

            LineInfos infos = null;

            if (fkb)
                infos = SU.O<LineInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<LineInfos>(entity.Infos);


            XglLine line = new XglLine(YSN.FN(infos.Start.O(), !fjt),
                                         YSN.FN(infos.End.O(), !fjt),
                                         0)
            { SourceID = entity.IdCad };
            line.Color = Color.Empty;
            line.LayerName = entity.LayerName;
            line.ColorMethod = colorMethodType.byLayer;


            return line;
        }

        private XglRod CreateRod(CadEntities entity)
        {
            if (entity == null) return null;
            if (entity.Infos == "") return null;

            LineInfos infos = null;

            if (fkb)
                infos = SU.O<LineInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<LineInfos>(entity.Infos);


            XglLine line = new XglLine(YSN.FN(infos.Start.O(), !fjt),
                                         YSN.FN(infos.End.O(), !fjt),
                                         0)
            { SourceID = entity.IdCad };
            line.Color = Color.Empty;
            line.LayerName = entity.LayerName;
            line.ColorMethod = colorMethodType.byLayer;


            XglRod rod = new XglRod(line, 1, 0)
            { SourceID = entity.IdCad };
            rod.Color = Color.Empty;
            rod.LayerName = entity.LayerName;
            rod.ColorMethod = colorMethodType.byLayer;


            return rod;
        }

        private XglCatenary CreateCatenary(CadEntities entity)
        {
            if (entity == null) return null;
            if (entity.Infos == "") return null;

            CatenaryInfos infos = null;

            if (fkb)
                infos = SU.O<CatenaryInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<CatenaryInfos>(entity.Infos);

            XglCatenary catenary = new XglCatenary(YSN.FN(infos.Start.O(), !fjt),
                                                 YSN.FN(infos.End.O(), !fjt),
                                                 ImperialConversion.XN(infos.A, !fjt),
                                                 0)
            { SourceID = entity.IdCad };

            catenary.Color = Color.Empty;
            catenary.LayerName = entity.LayerName;
            catenary.ColorMethod = colorMethodType.byLayer;

            return catenary;
        }

        private XglLinearPath CreateLinearPath(CadEntities entity)
        {
            PolyInfos infos = null;

            if (fkb)
                infos = SU.O<PolyInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<PolyInfos>(entity.Infos);

            List<Point3D> points = new List<Point3D>();

            bool first_nak = true;
            foreach (var item in infos.Lines)
            {
                if (first_nak)
                {
                    points.Add(YSN.FN(new Point3D(item.Start.X, item.Start.Y, item.Start.Z), !fjt));
                    first_nak = false;
                }

                points.Add(YSN.FN(new Point3D(item.End.X, item.End.Y, item.End.Z), !fjt));
            }

            XglLinearPath path = new XglLinearPath(points, 0)
            { SourceID = entity.IdCad };

            path.Color = Color.Empty;
            path.LayerName = entity.LayerName;
            path.ColorMethod = colorMethodType.byLayer;


            return path;
        }

        private XglRectangle CreateRectangle(CadEntities entity)
        {
            PolyInfos infos = null;

            if (fkb)
                infos = SU.O<PolyInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<PolyInfos>(entity.Infos);

            List<Point3D> points = new List<Point3D>();

            bool first_nak = true;
            foreach (var item in infos.Lines)
            {
                if (first_nak)
                {
                    points.Add(YSN.FN(new Point3D(item.Start.X, item.Start.Y, item.Start.Z), !fjt));
                    first_nak = false;
                }

                points.Add(YSN.FN(new Point3D(item.End.X, item.End.Y, item.End.Z), !fjt));
            }

            XglRectangle rectangle = new XglRectangle(points.ToArray(), 0)
            { SourceID = entity.IdCad };

            rectangle.Color = Color.Empty;
            rectangle.LayerName = entity.LayerName;
            rectangle.ColorMethod = colorMethodType.byLayer;


            return rectangle;
        }

        private XglCircle CreateCircle(CadEntities entity)
        {
            CircleInfos infos = null;

            if (fkb)
                infos = SU.O<CircleInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<CircleInfos>(entity.Infos);

            XglCircle circle = new XglCircle(
                    new Plane((Vector3D)infos.PlaneEquation),
                    YSN.FN(infos.Center.O(), !fjt),
                    ImperialConversion.XN(infos.Radius, !fjt),
                    0)
            { SourceID = entity.IdCad };

            circle.LayerName = entity.LayerName;
            circle.ColorMethod = colorMethodType.byLayer;

            return circle;
        }

        private XglArc CreateArc(CadEntities entity)
        {
            ArcInfos infos = null;

            if (fkb)
                infos = SU.O<ArcInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<ArcInfos>(entity.Infos);

            XglArc arc = new XglArc(
                YSN.FN(infos.Start.O(), !fjt),
                YSN.FN(infos.Mid.O(), !fjt),
                YSN.FN(infos.End.O(), !fjt),
                0)
            { SourceID = entity.IdCad };

            arc.LayerName = entity.LayerName;
            arc.ColorMethod = colorMethodType.byLayer;

            return arc;
        }

        private XglSymbol CreateSymbol(CadEntities entity)
        {
            SymbolInfos infos = null;

            if (fkb)
                infos = SU.O<SymbolInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<SymbolInfos>(entity.Infos);

            try
            {
                double scale = YB.krx(O).SymbolScale;
                XglSymbol symbol = new XglSymbol(
                    XL.O<XglCadLibrary.SymbolType>(infos.SymbolType),
                    YSN.FN(infos.Anchor.O(), !fjt),
                    scale,
                    infos.RotationAngleXY,
                    infos.RotationPitch,
                    0)
                { SourceID = entity.IdCad };

                symbol.LayerName = entity.LayerName;
                symbol.ColorMethod = colorMethodType.byLayer;

                symbol.LinkedIdCad = infos.LinkedIdCad;
                symbol.LinkedIdCond = infos.LinkedIdCond;

                Color labelColor = ColorText.NN(XGSLab.Properties.Settings.Default.BackColorCAD);

                string label = GetSymbolLabel(infos, entity.IdCad);

                symbol.SetLabel(label, labelColor);

                return symbol;
            }
            catch
            {
                return null;
            }
        }

        private string GetConductorSiteLabel(ConductorSymbols symbol, int idCad)
        {
            Conductors conductor = null;
            string site = "";

            if (symbol != null)
                conductor = fkx.FirstOrDefault(x => x.ID == symbol.IdCond);

            if (conductor != null)
            {
                if (YSN.O(symbol))
                    site = conductor.SiteS;
                else
                    site = conductor.SiteE;
            }

            if (site == null) site = "";

            return site;
        }

        private string GetSymbolLabel(SymbolInfos infos, int idCad)
        {
            if (infos.Label != "") return infos.Label;

            ConductorSymbols symbol = fkz.FirstOrDefault(x => x.IdCad == idCad);

            if (symbol == null)
                return "";


            return GetConductorSiteLabel(symbol, idCad);

        }

        private XglConnection CreateConnection(CadEntities entity)
        {
            ConnectionInfos infos = null;

            if (fkb)
                infos = SU.O<ConnectionInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<ConnectionInfos>(entity.Infos);



            try
            {
                XglConnection connection = new XglConnection(
                YSN.FN(infos.Start.O(), !fjt),
                YSN.FN(infos.End.O(), !fjt),
                0)
                { SourceID = entity.IdCad };

                connection.LayerName = entity.LayerName;
                connection.ColorMethod = colorMethodType.byLayer;

                connection.FromRef = new Tuple<int, int>(infos.From, infos.FromStart);
                connection.ToRef = new Tuple<int, int>(infos.To, infos.ToStart);

                connection.LineTypeName = XglCadLibrary.XglGlobalVars.LINESTYLE_CONNECTION;
                connection.LineTypeMethod = colorMethodType.byEntity;

                connection.Enabled = entity.Enabled;

                return connection;
            }
            catch
            {
                return null;
            }
        }

        

        private XglShape CreateShape(CadEntities entity, out string error)
        {
            error = "";

            if (entity == null) return null;
            if (entity.Infos == "") return null;

            ShapeInfos infos = null;

            if (fkb)
                infos = SU.O<ShapeInfos>(entity.Infos);
            else
                infos = JsonConvert.DeserializeObject<ShapeInfos>(entity.Infos);



            try
            {
                XglShape shape = new XglShape(new XglShapeInfos()
                {
                    Name = infos.Name,
                    ShapeParts = (XglCadLibrary.ShapeParts)infos.ShapeParts,
                    ShapeType = (XglCadLibrary.ShapeTypes)infos.ShapeType,
                    Location = infos.Location == null ? new Point3D() : YSN.FN((new Point3D(infos.Location.X, infos.Location.Y, infos.Location.Z)), !fjt),
                    Width = (float)ImperialConversion.XN(infos.Width, !fjt),
                    Length = (float)Math.Abs(ImperialConversion.XN(infos.Length, !fjt)),
                    Height = (float)ImperialConversion.XN(infos.Height, !fjt),
                    Radius = (float)ImperialConversion.XN(infos.Radius, !fjt),
                    Alpha = infos.Alpha,
                    Beta = infos.Beta,
                    Gamma = infos.Gamma,
                    Color = ColorText.AN(infos.Color),
                    EdgeColor = ColorText.AN(infos.EdgeColor),
                    X1 = (float)ImperialConversion.XN(infos.X1, !fjt),
                    X2 = (float)ImperialConversion.XN(infos.X2, !fjt),
                    Visible = infos.Visible,
                    Division = (XglCadLibrary.Division)infos.Division,
                    IsSoilPart = infos.IsSoilPart,
                    Stream = infos.Stream
                }, 0);

                shape.SourceID = entity.IdCad;
                shape.LayerName = XglCadLayers.OtherEntities.ToString();
                shape.ColorMethod = colorMethodType.byEntity;

                return shape;
            }
            catch (Exception ex)
            {
                error = ex.Message.ToString();
                return null;

            }
        }

        private devDept.Eyeshot.Entities.Entity CreateImage(CadEntities entity)
        {
            if (entity == null || entity.Infos == "") return null;

            MemoryStream stream = new MemoryStream(Convert.FromBase64String(XL.EN(entity.Infos)));
            devDept.Eyeshot.Entities.Entity image = YSN.O(stream, contentType.GeometryAndTessellation);
            image.LayerName = entity.LayerName;

            return image;
        }
        #endregion

        #region Assign CadEntity from CAD Entity
        private string SerializeBackgroundLine(XGSLabData.db.Background background)
        {
            LineInfos infos = new LineInfos()
            {
                Start = new Pnt3D(background.Xs, background.Ys, -background.Zs),
                End = new Pnt3D(background.Xe, background.Ye, -background.Ze)
            };

            if (fkb)
                return SU.AN(infos);
            else
                return JsonConvert.SerializeObject(infos);

        }

        private string kyt(Conductors conductor)
        {
            LineInfos infos = new LineInfos()
            {
                Start = new Pnt3D(conductor.ly_Xs, conductor.ly_Ys, -conductor.ly_Zs),
                End = new Pnt3D(conductor.ly_Xe, conductor.ly_Ye, -conductor.ly_Ze)
            };

            if (fkb)
                return SU.AN(infos);
            else
                return JsonConvert.SerializeObject(infos);
        }

        private string FN(Conductors conductor)
        {
            CatenaryInfos infos = new CatenaryInfos()
            {
                Start = new Pnt3D(conductor.ly_Xs, conductor.ly_Ys, -conductor.ly_Zs),
                End = new Pnt3D(conductor.ly_Xe, conductor.ly_Ye, -conductor.ly_Ze),
                A=conductor.ly_a
            };

            if (fkb)
                return SU.AN(infos);
            else
                return JsonConvert.SerializeObject(infos);
        }


        private string SerializeShape(Shape3D shape)
        {
            ShapeInfos infos = new ShapeInfos()
            {
                Name = shape.Name,
                ShapeParts = shape.ShapeParts,
                ShapeType = shape.ShapeType,
                Location = new Pnt3D(shape.X, shape.Y, -shape.Z),
                Width = shape.Width,
                Length = shape.Depth,
                Height = shape.Height,
                Radius = shape.Radius,
                Alpha = shape.Alpha,
                Beta = shape.Beta,
                Gamma = shape.Gamma,
                Color = shape.Color,
                EdgeColor = shape.EdgeColor,
                X1 = shape.X1,
                X2 = shape.X2,
                Visible = shape.Visible,
                Division = shape.Division,
                IsSoilPart = shape.IsSoilPart,
            };

            if (infos.Gamma == 0)
            {
                infos.Gamma = -90;
                infos.Location.Y += infos.Length;
            }

            if (fkb)
                return SU.AN(infos);
            else
                return JsonConvert.SerializeObject(infos);
        }
        #endregion

    }

}
