using System;

namespace XGSLabData.db
{
    /// <summary>
    /// A conductor made ready for export; it carries the translation, unit system and data version
    /// needed to turn coordinates into and out of the project frame.
    /// </summary>
    [Serializable]
    public class ConductorsExp : Conductors, IExport
    {
        #region Constructors

        /// <summary>
        /// Translation and units must be set before ApplyScaleAndGeoref runs, since it reads them.
        /// </summary>
        public ConductorsExp(Conductors record, string crc, string libDescr, XmlExportParams xmlParams) : this(record, crc, libDescr)
        {
            TranslationX = xmlParams.TranslationX;
            TranslationY = xmlParams.TranslationY;
            DbVersion = xmlParams.DbVersion;
            IsMetric = xmlParams.IsMetric;

            ApplyScaleAndGeoref();
        }
        #endregion

        #region Direct Properties

        public double TranslationX { get; set; } = 0;
        public double TranslationY { get; set; } = 0;
        public bool IsMetric { get; set; } = true;
        public int DbVersion { get; set; } = -1;

        public string Description { get; set; } = "";
        public string CrcCode { get; set; } = "";
        public string LibDescription { get; set; } = "";

        #endregion

        #region Private Constructors

        private ConductorsExp(Conductors record, string crc, string libDescr) : base(record)
        {
            CrcCode = crc;
            LibDescription = libDescr;
        }
        private ConductorsExp() { }
        #endregion

        #region Methods

        /// <summary>
        /// Translation is added before scaling, so it is taken in the stored units; afterwards the
        /// translation itself is scaled so it matches the converted coordinates.
        /// </summary>
        public void ApplyScaleAndGeoref()
        {
            // A shift below Epsilon on both axes counts as none, so tiny rounding values leave X
            // and Y alone.
            bool needsGeoref = Math.Abs(TranslationX) > NumericConstants.Epsilon || Math.Abs(TranslationY) > NumericConstants.Epsilon;
            if (needsGeoref)
            {
                ly_Xs += TranslationX;
                ly_Xe += TranslationX;
                ly_Ys += TranslationY;
                ly_Ye += TranslationY;
            }
            //Applica il fattore di scalatura se necessario
            ly_Xs = ly_Xs.ApplyScale(!IsMetric);
            ly_Ys = ly_Ys.ApplyScale(!IsMetric);
            // Z is negated on the way out; RemoveScaleAndGeoref negates it back for current data.
            ly_Zs = -ly_Zs.ApplyScale(!IsMetric);
            ly_Xe = ly_Xe.ApplyScale(!IsMetric);
            ly_Ye = ly_Ye.ApplyScale(!IsMetric);
            ly_Ze = -ly_Ze.ApplyScale(!IsMetric);
            ly_L = ly_L.ApplyScale(!IsMetric);
            ly_a = ly_a.ApplyScale(!IsMetric);

            TranslationX *= 1.0.ApplyScale(!IsMetric);
            TranslationY *= 1.0.ApplyScale(!IsMetric);
        }

        /// <summary>
        /// Rimuove la georeferenziazioen e il fattore di scala per poter esportare i dati in un formato universale
        /// I valori globali di geolocalizzazione del progetto corrente andranno sommati ai valori processati 
        /// per portarli al giusto valore XYZ. Nulla verrà fatto per la locazione Z dato che non è gestibile.
        /// Questa funzione deve quindi stare separata dalla costruzione della stringa per la stampa.
        /// </summary>
        /// <param name="currProjTraslX"></param>
        /// <param name="currProjTraslY"></param>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
            //Nelle versioni del FE precedenti alla 3.0 le coordinate Z erano salvate con il segno positivo,
            //quindi si dovrà invertire il segno per riportarle allo standard attuale
            int zInversion = -1;
            // From version 30 on, Z is negated here; older data keeps its sign and is always
            // enabled.
            if (DbVersion < 30)
            {
                zInversion = 1;
                Enabled = true;
            }

            //Rimuove il fattore di scalatura se necessario
            ly_Xs = ly_Xs.RemoveScale(!IsMetric);
            ly_Ys = ly_Ys.RemoveScale(!IsMetric);
            ly_Zs = zInversion * ly_Zs.RemoveScale(!IsMetric);
            ly_Xe = ly_Xe.RemoveScale(!IsMetric);
            ly_Ye = ly_Ye.RemoveScale(!IsMetric);
            ly_Ze = zInversion * ly_Ze.RemoveScale(!IsMetric);
            ly_L = ly_L.RemoveScale(!IsMetric);
            ly_a = ly_a.RemoveScale(!IsMetric);

            // The project shift is taken off after units are removed, so currProjTraslX and
            // currProjTraslY must be in the unscaled units.
            bool needsGeoref = Math.Abs(currProjTraslX) > NumericConstants.Epsilon || Math.Abs(currProjTraslY) > NumericConstants.Epsilon;
            if (needsGeoref)
            {
                ly_Xs = ly_Xs - currProjTraslX;
                ly_Xe = ly_Xe - currProjTraslX;
                ly_Ys = ly_Ys - currProjTraslY;
                ly_Ye = ly_Ye - currProjTraslY;
            }

            TranslationX *= 1.0.RemoveScale(!IsMetric);
            TranslationY *= 1.0.RemoveScale(!IsMetric);
        }

        /// <summary>
        /// Strips scale and shift from this object itself before copying, so it is changed by the
        /// call; the copy gets zero ID and IdCad so it is stored as a new record.
        /// </summary>
        public Conductors CloneToBase(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
            RemoveScaleAndGeoref(currProjTraslX, currProjTraslY);
            return new Conductors(this) { ID = 0, IdCad = 0 };
        }
        #endregion
    }
}
