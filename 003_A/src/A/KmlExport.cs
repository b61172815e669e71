using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using XGSLab.Forms;

namespace A
{
    /// <summary>Geometry of a KML layer.</summary>
    public enum AU
    {
        kLineString,
        kPolygon
    }

    /// <summary>
    /// How a KML document places its geometry: classic takes model coordinates (relative to the
    /// map reference point), terrain following lays an image over the ground from the geographic
    /// reference point.
    /// </summary>
    public enum DC
    {
        kClassic,
        kTerrainFollowing
    }

    /// <summary>A plane point in metres.</summary>
    public class FU
    {
        public FU(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    /// <summary>A geographic point in degrees.</summary>
    public class KC
    {
        public KC(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    /// <summary>A line from (X1, Y1, Z1) to (X2, Y2, Z2) in model coordinates.</summary>
    public class XU
    {
        public XU(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            X1 = x1; Y1 = y1; Z1 = z1;
            X2 = x2; Y2 = y2; Z2 = z2;
        }

        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double Z1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
        public double Z2 { get; set; }
    }

    /// <summary>One KML layer: its name, geometry, colour (aabbggrr), line width and items (XU lines or FU polygon corners).</summary>
    public class NU
    {
        public string Name { get; set; }

        public AU Geometry { get; set; }

        public string Color { get; set; }

        public int Width { get; set; } = 1;

        public List<object> MyList { get; } = new List<object>();

        public void O(AU geometry, string name, string color, int width)
        {
            Geometry = geometry;
            Name = name;
            Color = color;
            Width = width;
        }
    }

    /// <summary>
    /// A KML document: the map point (Xorigin, Yorigin) lies at the geographic point (latitude,
    /// longitude); model coordinates are turned by RotationAngle (degrees, counter-clockwise)
    /// about that point.
    /// </summary>
    public class TC
    {
        public TC(double latitude, double longitude, double xOrigin, double yOrigin)
        {
            ZeroGeoRef = new KC(latitude, longitude);
            ZeroMapRef = new FU(xOrigin, yOrigin);
        }

        public KC ZeroGeoRef { get; set; }

        public FU ZeroMapRef { get; set; }

        public double RotationAngle { get; set; }

        public AltitudeModeEnum AltitudeMode { get; set; }

        public DC Type { get; set; }

        public string Title { get; set; }

        public bool Extrude { get; set; }

        public string ImagePath { get; set; }

        public string LegendPath { get; set; }

        public List<NU> Geometries { get; } = new List<NU>();
    }

    /// <summary>Colour and plane-to-globe arithmetic of the KML export.</summary>
    public static class JU
    {
        const double EarthRadius = 6378137.0;

        /// <summary>KML colour text (alpha, blue, green, red) of a colour at an opacity in percent.</summary>
        public static string O(Color color, decimal opacity)
        {
            int alpha = (int)Math.Round(Math.Max(0m, Math.Min(100m, opacity)) * 255m / 100m);
            return string.Format(CultureInfo.InvariantCulture, "{0:x2}{1:x2}{2:x2}{3:x2}", alpha, color.B, color.G, color.R);
        }

        /// <summary>The point turned by angle degrees counter-clockwise about (0, 0).</summary>
        public static FU O(FU point, double angle)
        {
            double a = angle * Math.PI / 180.0;
            return new FU(point.X * Math.Cos(a) - point.Y * Math.Sin(a), point.X * Math.Sin(a) + point.Y * Math.Cos(a));
        }

        /// <summary>
        /// From the turned corner of a width x height image to the corner of the unturned box with
        /// the same centre, as a ground overlay turns its box about the centre.
        /// </summary>
        public static FU AN(FU corner, double width, double height, double angle)
        {
            FU half = O(new FU(width / 2.0, height / 2.0), angle);
            return new FU(corner.X + half.X - width / 2.0, corner.Y + half.Y - height / 2.0);
        }

        /// <summary>The geographic point offset metres east (X) and north (Y) of origin.</summary>
        public static KC O(KC origin, FU offset)
        {
            double lat = origin.Latitude + offset.Y / EarthRadius * 180.0 / Math.PI;
            double lon = origin.Longitude + offset.X / (EarthRadius * Math.Cos(origin.Latitude * Math.PI / 180.0)) * 180.0 / Math.PI;
            return new KC(lat, lon);
        }
    }

    /// <summary>Writes a KML document.</summary>
    public class MC
    {
        public void O(string path, TC settings)
        {
            var xs = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(path, xs))
            {
                w.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
                w.WriteStartElement("Document");
                w.WriteElementString("name", settings.Title ?? Path.GetFileNameWithoutExtension(path));
                foreach (NU layer in settings.Geometries)
                {
                    if (settings.Type == DC.kTerrainFollowing && !string.IsNullOrEmpty(settings.ImagePath) && layer.Geometry == AU.kPolygon)
                        WriteOverlay(w, settings, layer);
                    else
                        WritePlacemark(w, settings, layer);
                }
                if (!string.IsNullOrEmpty(settings.LegendPath))
                {
                    w.WriteStartElement("ScreenOverlay");
                    w.WriteElementString("name", "Legend");
                    w.WriteStartElement("Icon");
                    w.WriteElementString("href", settings.LegendPath);
                    w.WriteEndElement();
                    WriteXY(w, "overlayXY", 0, 1);
                    WriteXY(w, "screenXY", 0, 1);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        static void WriteXY(XmlWriter w, string name, double x, double y)
        {
            w.WriteStartElement(name);
            w.WriteAttributeString("x", x.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("y", y.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("xunits", "fraction");
            w.WriteAttributeString("yunits", "fraction");
            w.WriteEndElement();
        }

        static string AltitudeMode(AltitudeModeEnum mode)
            => mode == AltitudeModeEnum.Absolute ? "absolute" : mode == AltitudeModeEnum.RelativeToGround ? "relativeToGround" : "clampToGround";

        // Model point to geographic point: relative to the map reference, turned, then offset from
        // the geographic reference. Terrain-following geometry is already relative to it.
        static KC Geo(TC settings, double x, double y)
        {
            FU local = settings.Type == DC.kClassic
                ? JU.O(new FU(x - settings.ZeroMapRef.X, y - settings.ZeroMapRef.Y), settings.RotationAngle)
                : new FU(x, y);
            return JU.O(settings.ZeroGeoRef, local);
        }

        static string Coordinate(TC settings, double x, double y, double z)
        {
            KC g = Geo(settings, x, y);
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", g.Longitude, g.Latitude, z);
        }

        static void WritePlacemark(XmlWriter w, TC settings, NU layer)
        {
            w.WriteStartElement("Placemark");
            w.WriteElementString("name", layer.Name ?? "");
            w.WriteStartElement("Style");
            w.WriteStartElement(layer.Geometry == AU.kPolygon ? "PolyStyle" : "LineStyle");
            w.WriteElementString("color", layer.Color ?? "ffffffff");
            if (layer.Geometry == AU.kLineString)
                w.WriteElementString("width", layer.Width.ToString(CultureInfo.InvariantCulture));
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteStartElement("MultiGeometry");
            if (layer.Geometry == AU.kPolygon)
            {
                var ring = new StringBuilder();
                foreach (object item in layer.MyList)
                    if (item is FU p)
                        ring.Append(Coordinate(settings, p.X, p.Y, 0)).Append(' ');
                w.WriteStartElement("Polygon");
                w.WriteElementString("altitudeMode", AltitudeMode(settings.AltitudeMode));
                w.WriteStartElement("outerBoundaryIs");
                w.WriteStartElement("LinearRing");
                w.WriteElementString("coordinates", ring.ToString().Trim());
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            else
            {
                foreach (object item in layer.MyList)
                {
                    if (!(item is XU l))
                        continue;
                    w.WriteStartElement("LineString");
                    w.WriteElementString("extrude", settings.Extrude ? "1" : "0");
                    w.WriteElementString("altitudeMode", AltitudeMode(settings.AltitudeMode));
                    w.WriteElementString("coordinates", Coordinate(settings, l.X1, l.Y1, l.Z1) + " " + Coordinate(settings, l.X2, l.Y2, l.Z2));
                    w.WriteEndElement();
                }
            }
            w.WriteEndElement();
            w.WriteEndElement();
        }

        // The image lies over the box of the layer's corners, turned about its centre.
        static void WriteOverlay(XmlWriter w, TC settings, NU layer)
        {
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (object item in layer.MyList)
            {
                if (!(item is FU p))
                    continue;
                minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
            }
            KC sw = Geo(settings, minX, minY), ne = Geo(settings, maxX, maxY);
            w.WriteStartElement("GroundOverlay");
            w.WriteElementString("name", layer.Name ?? "");
            w.WriteElementString("color", layer.Color ?? "ffffffff");
            w.WriteStartElement("Icon");
            w.WriteElementString("href", settings.ImagePath);
            w.WriteEndElement();
            w.WriteElementString("altitudeMode", AltitudeMode(settings.AltitudeMode));
            w.WriteStartElement("LatLonBox");
            w.WriteElementString("north", ne.Latitude.ToString(CultureInfo.InvariantCulture));
            w.WriteElementString("south", sw.Latitude.ToString(CultureInfo.InvariantCulture));
            w.WriteElementString("east", ne.Longitude.ToString(CultureInfo.InvariantCulture));
            w.WriteElementString("west", sw.Longitude.ToString(CultureInfo.InvariantCulture));
            w.WriteElementString("rotation", settings.RotationAngle.ToString(CultureInfo.InvariantCulture));
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }
}
