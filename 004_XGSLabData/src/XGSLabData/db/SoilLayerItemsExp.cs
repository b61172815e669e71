/*
 * Export wrapper for a SoilLayerItems record, built the same way as ConnectionsExp. It copies the
 * record, takes the translation, database version and unit flag from XmlExportParams, then passes
 * the two translations through UnitScaler.ToExport. CloneToBase passes them back through
 * FromExport and returns a SoilLayerItems copy with ID 0.
 */
using PRIROBEXLibrary.Classes;
using System;
using System.Linq.Expressions;
using XGSLabGlobals.Enums;

namespace XGSLabData.db
{
    [Serializable]
    public class SoilLayerItemsExp: SoilLayerItems, IExport
    {
        /// <summary>
        /// IsMetric is assigned before ApplyScaleAndGeoref because that method reads it. Only the
        /// translations are converted, not the layer's own values.
        /// </summary>
        public SoilLayerItemsExp(SoilLayerItems record, XmlExportParams xmlParams) : this(record)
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

        private SoilLayerItemsExp(SoilLayerItems record) : base(record)
        {

        }

        private SoilLayerItemsExp()
        {
        }

        public void ApplyScaleAndGeoref()
        {
            TranslationX = UnitScaler.ToExport(TranslationX, !IsMetric);
            TranslationY = UnitScaler.ToExport(TranslationY, !IsMetric);

        }

        public void RemoveScaleAndGeoref(double currProjTraslX = 0, double currProjTraslY = 0)
        {
            TranslationX = UnitScaler.FromExport(TranslationX, !IsMetric);
            TranslationY = UnitScaler.FromExport(TranslationY, !IsMetric);

        }

        /// <summary>
        /// Converts this instance's translations back in place before copying, so a second call on
        /// the same object converts them again.
        /// </summary>
        public SoilLayerItems CloneToBase(double currProjTraslX = 0, double currProjTraslY = 0)
        {
            RemoveScaleAndGeoref(currProjTraslX, currProjTraslY);
            var item = new SoilLayerItems(this);
            item.ID = 0;
            return item;
        }
    }



}
