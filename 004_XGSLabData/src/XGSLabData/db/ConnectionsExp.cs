/*
 * Wraps a Connections record for export. The public constructor copies the record, takes the
 * translation, database version and unit flag from XmlExportParams, and converts the two
 * translations with UnitScaler. CloneToBase reverses that conversion and returns a plain
 * Connections with ID 0.
 */
using PRIROBEXLibrary.Classes;
using System;
using System.Linq.Expressions;

namespace XGSLabData.db
{
    [Serializable]
    public class ConnectionsExp: Connections, IExport
    {
        /// <summary>
        /// IsMetric is assigned before ApplyScaleAndGeoref because that method reads it. The
        /// record's own fields are copied by the chained constructor.
        /// </summary>
        public ConnectionsExp(Connections record, XmlExportParams xmlParams) : this(record)
        {
            TranslationX = xmlParams.TranslationX;
            TranslationY = xmlParams.TranslationY;
            DbVersion = xmlParams.DbVersion;
            IsMetric = xmlParams.IsMetric;

            ApplyScaleAndGeoref();
        }

        public double TranslationX { get; set; } = 0;
        public double TranslationY { get; set; } = 0;

        public bool IsMetric { get; set; } = true;

        public int DbVersion { get; set; } = -1;

        public string Description { get; set; } = "";

        private ConnectionsExp(Connections record) : base(record)
        {

        }

        private ConnectionsExp()
        {
        }

        public void ApplyScaleAndGeoref()
        {
            
            TranslationX = UnitScaler.ToExport(TranslationX, !IsMetric);
            TranslationY = UnitScaler.ToExport(TranslationY, !IsMetric);

        }

        public void RemoveScaleAndGeoref(double currProjTraslX=0, double currProjTraslY=0)
        {
            
            TranslationX = UnitScaler.FromExport(TranslationX, !IsMetric);
            TranslationY = UnitScaler.FromExport(TranslationY, !IsMetric);

        }


        /// <summary>
        /// RemoveScaleAndGeoref changes this instance's translations in place, so a second call on
        /// the same object converts them again. The returned copy gets ID 0.
        /// </summary>
        public Connections CloneToBase(double currProjTraslX = 0, double currProjTraslY = 0)
        {
            RemoveScaleAndGeoref(currProjTraslX, currProjTraslY);
            var con = new Connections(this);
            con.ID = 0;
            return con;
        }
    }




}
