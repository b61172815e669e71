/*
 * Builds flat layer outlines for the soil model view. At construction and on Refresh it reads the
 * layer items and the visualization volume from the model, then draws one closed rectangle over
 * the volume's x and y extent at each layer depth. The outlines are kept in SoilLayers and colored
 * by entity. Whether any outline was made is stored for IsActive, which also checks the model's
 * current layer and zone view settings. useTransform is inverted into noTransform, which is passed
 * to YSN.FN for every corner.
 */
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;

namespace A
{
    public class HZN
    {
        private readonly IApplication model;
        private bool noTransform;
        private bool hasLayers;
        private List<Entity> soilLayers;

        public HZN(IApplication model, bool useTransform = true)
        {
            this.model = model;
            this.noTransform = !useTransform;
            this.hasLayers = this.BuildSoilLayers();
        }

        public bool IsActive => IsLayerViewActive();

        public List<Entity> SoilLayers
        {
            get => soilLayers;
            private set => soilLayers = value;
        }

        /// <summary>
        /// Returns false without touching SoilLayers when the model gives no layer list, so the
        /// outlines from an earlier build survive a Refresh. An empty list makes Last throw
        /// InvalidOperationException.
        /// </summary>
        private bool BuildSoilLayers()
        {
            var layers = YB.ksh(this.model);
            if (layers == null) return false;
            var volume = YB.krs(this.model);
            // The last layer is dropped and a zero-depth layer is put first, so z values 2, 5 and
            // 10 give outlines at depths 0, -2 and -5.
            layers.Remove(layers.ToList().Last());
            layers.Insert(0, new SoilLayerItems() { h = 0, z = 0 });
            this.SoilLayers = new List<Entity>();
            foreach (var layer in layers)
            {
                this.SoilLayers.AddRange(this.CreateLayerOutline(-layer.z, volume));
            }
            this.SoilLayers.ForEach(entity => entity.ColorMethod = colorMethodType.byEntity);
            return this.SoilLayers?.Any() ?? false;
        }

        public void Refresh()
        {
            hasLayers = BuildSoilLayers();
        }

        private void AddZoneLabels(List<SoilZoneItems> zones)
        {

        }

        private bool IsLayerViewActive()
        {
            // The layer view must be Volume or AsPlan and the zone view must be Delimitation, and
            // the last build must have produced outlines.
            bool active = model.SoilModelLayer == EnumSoilLayers.Volume;
            active |= model.SoilModelLayer == EnumSoilLayers.AsPlan;
            active &= model.SoilModelZone == EnumSoilZones.Delimitation;

            return hasLayers & active;
        }


        /// <summary>
        /// The rectangle spans xd1 to xd2 and yd1 to yd2 at one depth, and the fifth corner repeats
        /// the first to close the path. The quad mesh is returned, ahead of the outline, only when
        /// withSurface is true.
        /// </summary>
        private List<Entity> CreateLayerOutline(double depth, VolumeVisualization volume, bool withSurface = false)
        {
            var xs = new double[] { volume.xd1, volume.xd2 };
            var ys = new double[] { volume.yd1, volume.yd2 };


            var corners = new devDept.Geometry.Point3D[]
            {
                YSN.FN(new devDept.Geometry.Point3D(xs[0], ys[0], depth), noTransform),
                YSN.FN(new devDept.Geometry.Point3D(xs[1], ys[0], depth), noTransform),
                YSN.FN(new devDept.Geometry.Point3D(xs[1], ys[1], depth), noTransform),
                YSN.FN(new devDept.Geometry.Point3D(xs[0], ys[1], depth), noTransform),
                YSN.FN(new devDept.Geometry.Point3D(xs[0], ys[0], depth), noTransform),
            };

            var outline = new LinearPath(corners);
            var surface = new Quad(corners[0], corners[1], corners[2], corners[3]).ConvertToMesh(0, 0, Mesh.natureType.Smooth, true);
            if (withSurface) return new List<Entity>() { surface, outline };
            return new List<Entity>() { outline };
        }

    }
}
