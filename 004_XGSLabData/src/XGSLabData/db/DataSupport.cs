using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace XGSLabData.db
{
    /// <summary>Thresholds below which a value counts as zero.</summary>
    public static class NumericConstants
    {
        public const double Epsilon = 1e-9;
        public const double Tolerance = 1e-12;
    }

    public static class GeoConstants
    {
        /// <summary>A translation at or below this on both axes is no translation.</summary>
        public const double MinTranslation = 1e-9;
    }

    /// <summary>Metres to feet for exports in imperial units, and back.</summary>
    public static class UnitScaler
    {
        public const double FeetPerMetre = 1.0 / UnitConverter.MetersPerFoot;

        public static double ToExport(double value, bool imperial) => imperial ? value * FeetPerMetre : value;
        public static double FromExport(double value, bool imperial) => imperial ? value / FeetPerMetre : value;
    }

    /// <summary>
    /// Export factors to imperial units (1 when metric): XN lengths (m to ft), O its reverse, EN
    /// weights per length (kg/m to lb/ft), JN stresses (MPa to psi).
    /// </summary>
    public static class Scaler
    {
        public static double XN(double value, bool imperial) => UnitScaler.ToExport(value, imperial);
        public static double O(double value, bool imperial) => UnitScaler.FromExport(value, imperial);
        public static double EN(double value, bool imperial) => imperial ? value * 2.2046226218 / UnitScaler.FeetPerMetre : value;
        public static double JN(double value, bool imperial) => imperial ? value * 145.0377377 : value;
    }

    /// <summary>Length parameters between metric and the export's local units.</summary>
    public static class ParameterFactory
    {
        public static double ConvertMetricUnitParameterFromMetricToLocal(double value, bool imperial) => UnitScaler.ToExport(value, imperial);
        public static double ConvertMetricUnitParameterToMetricFromLocal(double value, bool imperial) => UnitScaler.FromExport(value, imperial);
    }

    public static class ScaleExtensions
    {
        public static double ApplyScale(this double value, bool imperial) => UnitScaler.ToExport(value, imperial);
        public static double RemoveScale(this double value, bool imperial) => UnitScaler.FromExport(value, imperial);
    }

    public static class AngleConverter
    {
        public static double DegToRad(double degrees) => degrees * Math.PI / 180.0;
        public static double RadToDeg(double radians) => radians * 180.0 / Math.PI;
    }

    public static class UnitsUtils
    {
        public static double DegreesToRadians(double degrees) => AngleConverter.DegToRad(degrees);
    }

    public static class UtilRad
    {
        public static double RadtoDegree(double radians) => AngleConverter.RadToDeg(radians);
    }

    public static class GeometryUtil
    {
        public static double Distance(double x1, double y1, double z1, double x2, double y2, double z2)
            => Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) + (z2 - z1) * (z2 - z1));
    }

    /// <summary>Messages of failures that were caught and not shown, kept for later reading.</summary>
    public static class StaticLogTrail
    {
        public static readonly List<string> Entries = new List<string>();

        public static void AddLog(string message)
        {
            lock (Entries) Entries.Add(DateTime.Now.ToString("s") + " " + message);
            Trace.WriteLine(message);
        }
    }
}

namespace GeoLinq.Geometry
{
    public static class Functions
    {
        public static double Distance3d(double x1, double y1, double z1, double x2, double y2, double z2)
            => XGSLabData.db.GeometryUtil.Distance(x1, y1, z1, x2, y2, z2);
    }
}
