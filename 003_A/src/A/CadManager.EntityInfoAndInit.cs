/*
 * Turns CAD entities into text descriptions and sets up the manager's project state. GetEntityInfo
 * picks a builder by the entity's runtime type. Each builder fills an info object with points and
 * lengths, optionally converted, and returns either SU.AN of that object or its Newtonsoft JSON,
 * chosen by fkb. The Initialize overloads bind the manager to an IApplication host and its project
 * context, read the unit system, module and conductor settings, cache the context's local
 * collections and compute the next free IdCad. LoadAll and Load run XN for each CadDataKind and
 * combine the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Newtonsoft.Json;
using XGSLab.Classes.Xgl;
using XglCadLibrary;
using XglCadLibrary.Classes.Layers;
using XglCadLibrary.Entities;

namespace A
{
    public partial class CadManager : KL
    {
        /// <summary>
        /// Describes a stored connection by finding its two conductors by ID in fjs.Conductors and
        /// taking one endpoint of each. Unlike the Entity overload, these points are not passed
        /// through unit conversion.
        /// </summary>
        private string GetConnectionInfo(XGSLabData.db.Connections connection)
        {
            // A null connection gives an empty string, the same result as when either conductor is
            // missing.
            if (connection == null)
            {
                return "";
            }
            Line from = YSN.O(fjs.Conductors.FirstOrDefault(x => x.ID == connection.from_id), false);
            Line to = YSN.O(fjs.Conductors.FirstOrDefault(x => x.ID == connection.to_id), false);
            // If either ID matches no conductor, or YSN.O yields no Line for it, there is nothing
            // to describe.
            if (from == null || to == null)
            {
                return "";
            }
            Point3D start;
            Point3D end;
            // A side value above zero selects the conductor's StartPoint; zero or a negative value
            // selects its EndPoint. For example, from_side 1 and to_side 0 join from.StartPoint to
            // to.EndPoint.
            if (connection.from_side > 0)
            {
                start = from.StartPoint;
            }
            else
            {
                start = from.EndPoint;
            }
            if (connection.to_side > 0)
            {
                end = to.StartPoint;
            }
            else
            {
                end = to.EndPoint;
            }
            ConnectionInfos info = new ConnectionInfos
            {
                Start = new Pnt3D(start),
                End = new Pnt3D(end),
                From = connection.from_id,
                FromStart = connection.from_side,
                To = connection.to_id,
                ToStart = connection.to_side
            };
            // The same output switch ends every builder here: when UseAlternateFormat (fkb) is
            // true the SU.AN form is returned, otherwise Newtonsoft JSON.
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        /// <summary>
        /// Checks run in this order and the first match wins, so an entity that passes several type
        /// tests uses the earliest one. Linear paths and rectangles share the polyline builder, and
        /// any unlisted type falls to GetDefaultInfo, which returns an empty string.
        /// </summary>
        public string GetEntityInfo(Entity entity, bool convertUnits = true)
        {
            if (entity is XglLine)
            {
                return GetLineInfo(entity, convertUnits);
            }
            if (entity is XglRod)
            {
                return GetRodInfo(entity, convertUnits);
            }
            if (entity is XglCatenary)
            {
                return GetCatenaryInfo(entity, convertUnits);
            }
            if (entity is XglLinearPath)
            {
                return GetPolyInfo(entity, convertUnits);
            }
            if (entity is XglRectangle)
            {
                return GetPolyInfo(entity, convertUnits);
            }
            if (entity is XglCircle)
            {
                return GetCircleInfo(entity, convertUnits);
            }
            if (entity is XglArc)
            {
                return GetArcInfo(entity, convertUnits);
            }
            if (entity is XglShape)
            {
                return GetShapeInfo(entity, convertUnits);
            }
            if (entity is XglSymbol)
            {
                return GetSymbolInfo(entity, convertUnits);
            }
            if (entity is XglConnection)
            {
                return GetConnectionInfo(entity, convertUnits);
            }
            return GetDefaultInfo(entity);
        }

        /// <summary>
        /// Both endpoints go through YSN.CN with the flag !keepUnits.
        /// </summary>
        private string GetLineInfo(Entity entity, bool convertUnits = true)
        {
            XglLine line = (XglLine)entity;
            // keepUnits is true when the caller turns conversion off or the project is metric
            // (fjt). So the flag passed on is true only for a non-metric project with convertUnits
            // true. Example: convertUnits true and fjt false give keepUnits false, so !keepUnits
            // is true.
            bool keepUnits = !convertUnits || fjt;
            LineInfos info = new LineInfos
            {
                Start = new Pnt3D(YSN.CN(line.StartPoint, !keepUnits)),
                End = new Pnt3D(YSN.CN(line.EndPoint, !keepUnits))
            };
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        private string GetRodInfo(Entity entity, bool convertUnits = true)
        {
            XglRod rod = (XglRod)entity;
            bool keepUnits = !convertUnits || fjt;
            LineInfos info = new LineInfos
            {
                Start = new Pnt3D(YSN.CN(rod.StartPoint, !keepUnits)),
                End = new Pnt3D(YSN.CN(rod.EndPoint, !keepUnits))
            };
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        /// <summary>
        /// Adds the catenary's A parameter to the endpoints and converts it with
        /// ImperialConversion.O under the same flag as the points.
        /// </summary>
        private string GetCatenaryInfo(Entity entity, bool convertUnits = true)
        {
            XglCatenary catenary = (XglCatenary)entity;
            bool keepUnits = !convertUnits || fjt;
            CatenaryInfos info = new CatenaryInfos
            {
                Start = new Pnt3D(YSN.CN(catenary.StartPoint, !keepUnits)),
                End = new Pnt3D(YSN.CN(catenary.EndPoint, !keepUnits)),
                A = ImperialConversion.O(catenary.A, !keepUnits)
            };
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        /// <summary>
        /// Breaks the vertex list into consecutive segments, so n vertices give n-1 lines. For
        /// example, 4 vertices give segments 0-1, 1-2 and 2-3. With zero or one vertex the loop
        /// never runs and Lines stays as PolyInfos created it.
        /// </summary>
        private string GetPolyInfo(Entity entity, bool convertUnits = true)
        {
            PolyInfos info = new PolyInfos();
            bool keepUnits = !convertUnits || fjt;
            for (int i = 0; i < entity.Vertices.Length - 1; i++)
            {
                // Copies the vertex coordinates into new Point3D values before they are passed to
                // YSN.CN.
                Point3D start = new Point3D(entity.Vertices[i].X, entity.Vertices[i].Y, entity.Vertices[i].Z);
                Point3D end = new Point3D(entity.Vertices[i + 1].X, entity.Vertices[i + 1].Y, entity.Vertices[i + 1].Z);
                LineInfos line = new LineInfos
                {
                    Start = new Pnt3D(YSN.CN(start, !keepUnits)),
                    End = new Pnt3D(YSN.CN(end, !keepUnits))
                };
                info.Lines.Add(line);
            }
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        private string GetCircleInfo(Entity entity, bool convertUnits = true)
        {
            bool keepUnits = !convertUnits || fjt;
            XglCircle circle = (XglCircle)entity;
            CircleInfos info = new CircleInfos
            {
                PlaneEquation = circle.Plane.Equation,
                Center = new Pnt3D(YSN.CN(circle.Center, !keepUnits)),
                Radius = ImperialConversion.O(circle.Radius, !keepUnits)
            };
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        /// <summary>
        /// An arc is described by three points, mid, start and end, each converted under the same
        /// flag.
        /// </summary>
        private string GetArcInfo(Entity entity, bool convertUnits = true)
        {
            bool keepUnits = !convertUnits || fjt;
            XglArc arc = (XglArc)entity;
            ArcInfos info = new ArcInfos
            {
                Mid = new Pnt3D(YSN.CN(arc.MidPoint, !keepUnits)),
                Start = new Pnt3D(YSN.CN(arc.StartPoint, !keepUnits)),
                End = new Pnt3D(YSN.CN(arc.EndPoint, !keepUnits))
            };
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        private string GetSymbolInfo(Entity entity, bool convertUnits = true)
        {
            bool keepUnits = !convertUnits || fjt;
            XglSymbol symbol = (XglSymbol)entity;
            SymbolInfos info = new SymbolInfos
            {
                SymbolType = symbol.SymbolType.ToString(),
                Anchor = new Pnt3D(YSN.CN(symbol.Anchor, !keepUnits)),
                RotationAngleXY = symbol.RotationAngleXY,
                RotationPitch = symbol.RotationPitch,
                LinkedIdCad = symbol.LinkedIdCad,
                LinkedIdCond = symbol.LinkedIdCond,
                Label = symbol.Label?.TextString ?? ""
            };
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        /// <summary>
        /// Takes the endpoints from the connection entity itself and converts them, rather than
        /// looking up conductors. A null entity, or a missing FromRef or ToRef, gives an empty
        /// string.
        /// </summary>
        private string GetConnectionInfo(Entity entity, bool convertUnits = true)
        {
            if (entity == null)
            {
                return "";
            }
            bool keepUnits = !convertUnits || fjt;
            XglConnection connection = (XglConnection)entity;
            if (connection.FromRef == null || connection.ToRef == null)
            {
                return "";
            }
            ConnectionInfos info = new ConnectionInfos
            {
                Start = new Pnt3D(YSN.CN(connection.StartPoint, !keepUnits)),
                End = new Pnt3D(YSN.CN(connection.EndPoint, !keepUnits)),
                From = connection.FromRef.Item1,
                FromStart = connection.FromRef.Item2,
                To = connection.ToRef.Item1,
                ToStart = connection.ToRef.Item2
            };
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        /// <summary>
        /// Lengths go through ImperialConversion.AN, while angles, colors, visibility and the
        /// soil-part flag are copied or formatted without conversion. Enum-typed properties are
        /// written as their integer values.
        /// </summary>
        private string GetShapeInfo(Entity entity, bool convertUnits = true)
        {
            bool keepUnits = !convertUnits || fjt;
            XglShape shape = (XglShape)entity;
            ShapeInfos info = new ShapeInfos
            {
                Name = shape.Properties.Name,
                ShapeParts = (int)shape.Properties.ShapeParts,
                ShapeType = (int)shape.Properties.ShapeType,
                Location = new Pnt3D(YSN.CN(shape.Properties.Location, !keepUnits)),
                Width = ImperialConversion.AN(shape.Properties.Width, !keepUnits),
                Length = ImperialConversion.AN(shape.Properties.Length, !keepUnits),
                Height = ImperialConversion.AN(shape.Properties.Height, !keepUnits),
                Radius = ImperialConversion.AN(shape.Properties.Radius, !keepUnits),
                Alpha = shape.Properties.Alpha,
                Beta = shape.Properties.Beta,
                Gamma = shape.Properties.Gamma,
                Color = ColorText.O(shape.Properties.Color),
                EdgeColor = ColorText.O(shape.Properties.EdgeColor),
                X1 = ImperialConversion.AN(shape.Properties.X1, !keepUnits),
                X2 = ImperialConversion.AN(shape.Properties.X2, !keepUnits),
                Visible = shape.Properties.Visible,
                Division = (int)shape.Properties.Division,
                IsSoilPart = shape.Properties.IsSoilPart
            };
            if (fkb)
            {
                return SU.AN(info);
            }
            return JsonConvert.SerializeObject(info);
        }

        /// <summary>
        /// Entity types that GetEntityInfo does not list end here and produce an empty string.
        /// </summary>
        private string GetDefaultInfo(Entity entity)
        {
            return "";
        }

        /// <summary>
        /// Mirrors fjt, which Initialize sets true only when the project's unit setting parses to
        /// Metric.
        /// </summary>
        public bool IsMetric
        {
            get { return fjt; }
        }

        public List<Entity> ConnectionEntities
        {
            get { return fki; }
        }

        public List<Entity> TextEntities
        {
            get { return fkk; }
        }

        public List<Entity> DimensionEntities
        {
            get { return fkl; }
        }

        /// <summary>
        /// kyu() runs on each read, so this property may return a different list each time.
        /// </summary>
        public List<Entity> CurrentEntities
        {
            get { return kyu(); }
        }

        public List<Entity> ConductorEntities
        {
            get { return fkg; }
        }

        public List<Block> Blocks
        {
            get { return fkf; }
        }

        public List<Entity> Entities
        {
            get { return fke; }
        }

        public List<Entity> SymbolEntities
        {
            get { return fkh; }
        }

        public List<Entity> ShapeEntities
        {
            get { return fkj; }
        }

        public YZN CadContext
        {
            get { return fku; }
        }

        public List<LayerEx> Layers
        {
            get { return fkm; }
        }

        public List<LayerEx> FixedLayers
        {
            get { return fkn; }
        }

        /// <summary>
        /// Builds a new list on each read, with Layers first and then FixedLayers. Adding to or
        /// removing from the result leaves both backing lists unchanged, and duplicate entries are
        /// kept.
        /// </summary>
        public List<LayerEx> AllLayers
        {
            get
            {
                List<LayerEx> layers = new List<LayerEx>();
                layers.AddRange(fkm);
                layers.AddRange(fkn);
                return layers;
            }
        }

        public TZN Host
        {
            get { return fko; }
        }

        public List<XglCustomView> CustomViews
        {
            get { return fkr; }
        }

        /// <summary>
        /// Initialize clears this list when it starts and adds to it when it fails.
        /// </summary>
        public List<string> Errors
        {
            get { return fkq; }
        }

        public TextStyleKeyedCollection TextStyles
        {
            get { return fks; }
        }

        public LineTypeKeyedCollection LineTypes
        {
            get { return fkt; }
        }

        public bool UseAlternateFormat
        {
            get { return fkb; }
            set { fkb = value; }
        }

        public TalsaFen.ModelGl.Makers.OperationStatus CadStatus
        {
            get { return flb; }
            set { flb = value; }
        }

        public bool Enabled
        {
            get { return flc; }
            set { flc = value; }
        }

        public XGSLabGlobals.Enums.ShieldReference ShieldReference
        {
            get { return fjw; }
            set { fjw = value; }
        }

        public XGSLabGlobals.Enums.CondType CondType
        {
            get { return fjx; }
            set { fjx = value; }
        }

        public int IdCond
        {
            get { return fjy; }
            set { fjy = value; }
        }

        public string Tag
        {
            get { return fjz; }
            set { fjz = value; }
        }

        public int Electrode
        {
            get { return fjv; }
            set { fjv = value; }
        }

        /// <summary>The connection entities loaded by CadDataKind.JN (and CadDataKind.AN): the list the collapsed
        /// spheres link to through LinkedID.</summary>
        public List<Entity> ConnectionLines => fkk;

        /// <summary>The symbol entities loaded by CadDataKind.EN (and CadDataKind.AN), which the symbol redraw
        /// puts back after removing every XglSymbol.</summary>
        public List<Entity> PlacedSymbols => fkl;

        /// <summary>One sphere per collapsed connection, built anew on each read.</summary>
        public List<Entity> CollapsedSpheres => CreateCollapsedConnectionSpheres();

        /// <summary>
        /// Binds to the host and project context and reads the settings. Failures inside the try
        /// are recorded in Errors and give false. The missing-host check sits outside the try, so
        /// that exception reaches the caller.
        /// </summary>
        public bool Initialize(IApplication host = null)
        {
            if (host == null && O == null)
            {
                // Needs either a new host or one kept from an earlier call.
                throw new Exception(GDN.O(313315));
            }
            try
            {
                if (host != null)
                {
                    O = host;
                }
                // The context is read before Errors is cleared. A null context is thrown inside
                // the try, so it is caught and recorded as a failure, not passed to the caller.
                fjs = O.Project.ctx;
                fkq.Clear();
                if (fjs == null)
                {
                    throw new Exception(GDN.O(313382));
                }
                // Enum.Parse throws when the setting does not name a ProjectUnits member; that
                // lands in the catch and gives false.
                PRIROBEXLibrary.Enums.ProjectUnits units = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), O.Settings.FN);
                fjt = units == PRIROBEXLibrary.Enums.ProjectUnits.Metric;
                // fju is true only for the Cable and CableFd modules. It chooses between the
                // shield or core setup and the plain conductor type below.
                fju = O.Module == XGSLabGlobals.Enums.XGSLabModule.Cable || O.Module == XGSLabGlobals.Enums.XGSLabModule.CableFd;
                fjv = O.pt;
                // Variable 1 is read before UFX.O is called on the context, and its IdCond and
                // IdCondType are used afterwards.
                XGSLabData.db.ProjectVariable variable = UFX.iq(fjs, 1);
                UFX.O(fjs, "", 1);
                fjy = variable.IdCond;
                // In cable modules the electrode value read from O.pt is replaced: Shield sets 1
                // and Core sets 2. fjx is then not assigned and keeps its earlier value.
                if (fju)
                {
                    if (XGSLab.Properties.Settings.Default.ShieldType)
                    {
                        fjw = XGSLabGlobals.Enums.ShieldReference.Shield;
                        fjv = 1;
                    }
                    else
                    {
                        fjw = XGSLabGlobals.Enums.ShieldReference.Core;
                        fjv = 2;
                    }
                }
                else
                {
                    fjx = (XGSLabGlobals.Enums.CondType)variable.IdCondType;
                }
                fjz = O.pp;
                fkw = fjs.CadEntities.Local;
                // Keeps only the CAD entities whose LayerName matches the Name of a layer in fkm;
                // fixed layers are not included. An entity is repeated once for each matching
                // layer.
                fkv = fkw.Join<XGSLabData.db.CadEntities, LayerEx, string, XGSLabData.db.CadEntities>(fkm, o => o.LayerName, n => n.Name, (o, n) => o).ToList();
                fkx = fjs.Conductors.Local;
                fky = fjs.Connections.Local;
                fkz = fjs.ConductorSymbols.Local;
                fla = fjs.CadLayers.Local;
                // The next free IdCad is one past the largest present, or 1 if none exist. For
                // example, IDs 3 and 7 give 8.
                fka = fkw.Any() ? fkw.Max(o => o.IdCad) + 1 : 1;
                return true;
            }
            catch (Exception ex)
            {
                fkq.Add(VL.O(GDN.O(313435), ex));
                return false;
            }
        }

        /// <summary>
        /// Works like the other overload, but the electrode, conductor, conductor type and tag come
        /// from the import data instead of the host and project variable.
        /// </summary>
        public bool Initialize(XGSLabData.db.ImportData data, IApplication host = null, bool loadLocal = false)
        {
            if (host == null)
            {
                if (O == null)
                {
                    throw new Exception(GDN.O(313472));
                }
            }
            try
            {
                if (host != null)
                {
                    O = host;
                }
                fjs = O.Project.ctx;
                fkq.Clear();
                if (fjs == null)
                {
                    throw new Exception(GDN.O(313382));
                }
                PRIROBEXLibrary.Enums.ProjectUnits units = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), O.Settings.FN);
                fjt = units == PRIROBEXLibrary.Enums.ProjectUnits.Metric;
                fju = O.Module == XGSLabGlobals.Enums.XGSLabModule.Cable || O.Module == XGSLabGlobals.Enums.XGSLabModule.CableFd;
                fjv = data.Electrode;
                fjy = data.IdCond;
                if (fju)
                {
                    // In cable modules an IdCondType of 1 selects Shield (electrode 1), and any
                    // other value selects Core (electrode 2).
                    if (data.IdCondType == 1)
                    {
                        fjw = XGSLabGlobals.Enums.ShieldReference.Shield;
                        fjv = 1;
                    }
                    else
                    {
                        fjw = XGSLabGlobals.Enums.ShieldReference.Core;
                        fjv = 2;
                    }
                }
                else
                {
                    fjx = (XGSLabGlobals.Enums.CondType)data.IdCondType;
                }
                fjz = data.Tag;
                // Without loadLocal the cached collections are not reassigned, so the next IdCad
                // below is computed from whatever fkw already holds.
                if (loadLocal)
                {
                    fkw = fjs.CadEntities.Local;
                    fkv = fkw.Join<XGSLabData.db.CadEntities, LayerEx, string, XGSLabData.db.CadEntities>(fkm, o => o.LayerName, n => n.Name, (o, n) => o).ToList();
                    fkx = fjs.Conductors.Local;
                    fky = fjs.Connections.Local;
                    fkz = fjs.ConductorSymbols.Local;
                    fla = fjs.CadLayers.Local;
                }
                fka = fkw.Any() ? fkw.Max(o => o.IdCad) + 1 : 1;
                return true;
            }
            catch (Exception ex)
            {
                fkq.Add(VL.O(GDN.O(313435), ex));
                return false;
            }
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp;, so every kind is loaded even after an earlier one
        /// fails. The result is true only if all five succeed.
        /// </summary>
        public bool LoadAll()
        {
            bool result = true;
            result &= XN(CadDataKind.FN);
            result &= XN(CadDataKind.O);
            result &= XN(CadDataKind.AN);
            result &= XN(CadDataKind.NN);
            result &= XN(CadDataKind.XN);
            // Initialize runs after the loads, so the cached collections and the next IdCad are
            // taken afterwards. Its return value does not affect the result, and with no host set
            // it throws.
            Initialize();
            return result;
        }

        /// <summary>
        /// Loads the kinds in list order and tries every one even after a failure. An empty list
        /// returns true.
        /// </summary>
        public bool Load(List<CadDataKind> items)
        {
            bool result = true;
            foreach (CadDataKind item in items)
            {
                result &= XN(item);
            }
            return result;
        }
    }
}
