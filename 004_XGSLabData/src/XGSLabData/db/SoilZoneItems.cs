using PRIROBEXLibrary.Classes;
using System;
using System.Linq.Expressions;
using XGSLabGlobals.Enums;
using XGSLabGlobals;

namespace XGSLabData.db
{
    /// <summary>
    /// Elemento per gestire il modello del suolo.
    /// Questo modello è a zone a cui è possibile associare un tipo di suolo.
    /// </summary>
    public class SoilZoneItems : NotifyPropertyChangedBase
    {
        #region public properties

        private int _IDZone;
        private int _IDProject;
        private string _name;
        private double _Rhoe_lf;
        private double _Epsre_hf;
        private double _Rhoe_eff;
        private double _Epsre_eff;
        private bool _SelectedSC;
        private double _Rhos;
        private double _hs;
        private double _X;
        private double _Y;
        private bool _Enabled;

        public int IDZone
        {
            set { SetProperty(ref _IDZone, value); }
            get => _IDZone;
        }

        public int IDProject
        {
            set { SetProperty(ref _IDProject, value); }
            get => _IDProject;
        }

        public string name
        {
            set { SetProperty(ref _name, value); }
            get => _name;
        }

        public double Rhoe_lf
        {
            set { SetProperty(ref _Rhoe_lf, value); }
            get { return _Rhoe_lf; }
        }

        public double Epsre_hf
        {
            set { SetProperty(ref _Epsre_hf, value); }
            get { return _Epsre_hf; }
        }

        public double Rhoe_eff
        {
            set { SetProperty(ref _Rhoe_eff, value); }
            get => _Rhoe_eff;
        }

        public double Epsre_eff
        {
            set { SetProperty(ref _Epsre_eff, value); }
            get { return _Epsre_eff; }
        }

        public bool SelectedSC
        {
            set { SetProperty(ref _SelectedSC, value); }
            get { return _SelectedSC; }
        }

        public double Rhos
        {
            set => SetProperty(ref _Rhos , value);
            get => _Rhos ;
        }

        public double hs
        {
            set { SetProperty(ref _hs , value); }
            get => _hs ;
        }

        public double X
        {
            set { SetProperty(ref _X , value); }
            get => _X ;
        }

        public double Y
        {
            set => SetProperty(ref _Y, value);
            get => _Y;
        }

        public bool Enabled
        {
            set { SetProperty(ref _Enabled , value); }
            get => _Enabled ;
        }

        #endregion

        /// <summary>
        /// Costruttore vuoto
        /// </summary>
        public SoilZoneItems()
        {
        }


        /// <summary>
        /// Costruttore a copia
        /// </summary>
        /// <param name="another"></param>
        public SoilZoneItems(SoilZoneItems another)
        {
            // A shallow clone is taken and its properties copied onto this, so reference-typed
            // members are shared with the source, not duplicated.
            SoilZoneItems record = (SoilZoneItems)another.Clone();

            PRIROBEXLibrary.Classes.EntityHelper.CopyPropertiesTo(record, this);
        }

        /// <summary>
        /// Clone per la copia
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return this.MemberwiseClone(); // shallow copy
        }

        /// <summary>The zone's key (IDZone) under the name BVN.ResultScaling's limits lookup reads it; not stored.</summary>
        public int id => IDZone;

        
        // Members the callers use that the table lacked
        /// <summary>Zone ID, read under this name by the zone lookup.</summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped] public int idx { get => IDZone; set => IDZone = value; }
        /// <summary>Lower bound of the zone (double.MaxValue: none).</summary>
        private double _Z2; public double Z2 { get => _Z2; set => SetProperty(ref _Z2, value); }
        /// <summary>The zone's status (the project panel allows the covering when a zone is in IntervalB).</summary>
        private ZoneStatus _ZoneStatus; public ZoneStatus ZoneStatus { get => _ZoneStatus; set => SetProperty(ref _ZoneStatus, value); }
    }

    /// <summary>The status of a soil zone (the one value the project panel tests; the others are in no file).</summary>
    public enum ZoneStatus
    {
        IntervalB
    }

    /// <summary>
    /// Fa una estensione per l'esportazione
    /// </summary>
    [Serializable]
    public class SoilZoneItemsExp: SoilZoneItems, IExport
    {
        

        public SoilZoneItemsExp(SoilZoneItems record, XmlExportParams xmlParams) : this(record)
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

        private SoilZoneItemsExp(SoilZoneItems record) : base(record)
        {

        }

        private SoilZoneItemsExp()
        {

        }

        public void ApplyScaleAndGeoref()
        {

            // The offset is added only when one component is larger than
            // GeoConstants.MinTranslation, so negligible offsets leave X and Y untouched.
            if (Math.Abs(TranslationX) > GeoConstants.MinTranslation || Math.Abs(TranslationY) > GeoConstants.MinTranslation)
            {
                // The offset is added before unit scaling because both are still in project units
                // at this point. Example: with X = 10 and TranslationX = 1000, X becomes 1010 and
                // only then is converted.
                this.X = this.X + TranslationX;
                this.Y = this.Y + TranslationY;
            }

            this.X = UnitScaler.ToExport(this.X, !IsMetric);
            this.Y = UnitScaler.ToExport(this.Y, !IsMetric);

            // The translations are scaled last, after they have been used in project units above.
            TranslationX = UnitScaler.ToExport(TranslationX, !IsMetric);
            TranslationY = UnitScaler.ToExport(TranslationY, !IsMetric);


        }

        /// <summary>
        /// Reverses ApplyScaleAndGeoref in the opposite order: convert back to project units first,
        /// then subtract the offset.
        /// </summary>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0, double currProjTraslY = 0)
        {

            // The offset removed is the current project's translation passed in, not the stored
            // TranslationX and TranslationY, so an import lands relative to the target project.
            bool b = ((Math.Abs(currProjTraslX) > GeoConstants.MinTranslation) || (Math.Abs(currProjTraslY) > GeoConstants.MinTranslation));

            this.X = UnitScaler.FromExport(this.X, !IsMetric);
            this.Y = UnitScaler.FromExport(this.Y, !IsMetric);

            if (b)
            {
                // Subtraction comes after FromExport because currProjTraslX and currProjTraslY are
                // in project units.
                this.X = this.X - currProjTraslX;
                this.Y = this.Y - currProjTraslY;

                
            }

            TranslationX = UnitScaler.FromExport(TranslationX, !IsMetric);
            TranslationY = UnitScaler.FromExport(TranslationY, !IsMetric);

            

        }

        /// <summary>
        /// This changes this object in place before copying. Unlike the other wrappers, no ID is
        /// reset here.
        /// </summary>
        public SoilZoneItems CloneToBase(double currProjTraslX = 0, double currProjTraslY = 0)
        {
            RemoveScaleAndGeoref(currProjTraslX, currProjTraslY);
            return new SoilZoneItems(this);
        }
    }
}
