/*
 * Wraps a conductor library record for import and export with unit, translation, version and
 * new-record properties. ApplyScaleAndGeoref and RemoveScaleAndGeoref rescale the stored values by
 * ParameterFactory factors chosen from IsMetric. RemapMaterials swaps the material and covering
 * ids through an old-to-new dictionary. Validate checks diameter, area, material, covering
 * thickness, resistance, reactance and description, collecting messages.
 */
using A;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Elaboration;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;

namespace XGSLabData.db
{
    [Serializable]
    public class LibConductorsExp : LibConductors, IExport
    {
        public int SetOneIfNewRecord { get; set; } = 0;
        public double TranslationX { get; set; } = 0.0;
        public double TranslationY { get; set; } = 0.0;
        public Boolean IsMetric { get; set; } = true;

        /// <summary>
        /// database version
        /// </summary>
        public int DbVersion { get; set; } = -1;

        public LibConductorsExp()
        {
        }

        public LibConductorsExp(LibConductors record, int dbVersion) : base(record)
        {
            DbVersion = dbVersion;
        }

        /// <summary>
        /// Returns a new base-type record copied from this one with ID forced to 0, without the
        /// export properties.
        /// </summary>
        public LibConductors CloneToBase()
        {
            return new LibConductors(this) { ID = 0 };
        }
        public void ApplyScaleAndGeoref()
        {
            // Lengths cndr_d and cndr_t are multiplied by the factor and the area cndr_s by its
            // square, while cndr_r, cndr_l and cndr_c are divided by it. With a factor of 2, d =
            // 10 becomes 20, s = 50 becomes 200 and r = 0.4 becomes 0.2. IsMetric is passed
            // negated.
            this.cndr_r = this.cndr_r / ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric); //X
            this.cndr_l = this.cndr_l / ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric); //X;
            this.cndr_c = this.cndr_c / ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric); //X

            this.cndr_d = this.cndr_d * ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric);
            this.cndr_t = this.cndr_t * ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric);
            this.cndr_s = this.cndr_s * Math.Pow(ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric), 2);
        }
        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
            // Same pattern as ApplyScaleAndGeoref, using the opposite-direction factor from
            // ParameterFactory; the translation arguments are not read.
            this.cndr_r = this.cndr_r / ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);   //X
            this.cndr_l = this.cndr_l / ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);   //X
            this.cndr_c = this.cndr_c / ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);   //X

            this.cndr_d = this.cndr_d * ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);
            this.cndr_t = this.cndr_t * ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);
            this.cndr_s = this.cndr_s * Math.Pow(ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric), 2);
        }

        public Boolean RemapMaterials(Dictionary<int,int> mapIDs)
        {
            try
            {

                // The material id is mandatory. The covering is looked up only when it has a
                // value. A missing key or any exception returns false and keeps any id already
                // remapped.
                if (!this.cndr_material.HasValue) { return false; }

                //mi riposiziono sul materiale partendo dalla descrizione (potrebbe essere cambiato l'ID del record nel DB)
                if (mapIDs.ContainsKey((int)this.cndr_material))
                {
                    this.cndr_material = mapIDs[(int)this.cndr_material];

                }
                else { return false; }


                //solo se inserito lo ricerco
                if (this.cndr_covering.HasValue)
                {
                    if (mapIDs.ContainsKey((int)this.cndr_covering))
                    {
                        this.cndr_covering = mapIDs[(int)this.cndr_covering];
                    }
                    else { return false; }
                }

                // True means every id that was present was found in the map.
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false and collects one message per failing check; labels follow the unit, but
        /// values are not converted here.
        /// </summary>
        public Boolean Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language, out List<string> errors)
        {
            Boolean ret = true;
            string labelMetersDistance = unit == ProjectUnits.Metric ? "[m]" : "[Ft]";
            string labelMm2 = unit == ProjectUnits.Metric ? "[mm^2]" : "[Inc^2]";
            errors = new List<string>();

            //cndr_d 
            if (this.cndr_d <= 0)
            { ret = false; errors.Add(Language.O(Language.O("D[d]") + " NOT.VALID", "0", " " + labelMetersDistance)); }

            // Full circle of diameter cndr_d widened by the rounding factor; cndr_s must lie
            // strictly between 0 and this bound.
            double cndrAreaI_cirl = Math.PI * Math.Pow((this.cndr_d), 2) * 0.25 * (1 + HardCodedParameters.ConductorRoundingWireInciseFactor);//c;
            if (this.cndr_s <= 0 || this.cndr_s >= cndrAreaI_cirl)
            { ret = false; errors.Add(Language.O("S[s]") + " " + Language.O("VALUE.NEEDS.TO.BE.GREATER.THAN.AND.LESS.THAN", "0", " " + labelMm2, "-", cndrAreaI_cirl.ToString("0.000") + " " + labelMm2)); }

            //material
            if (this.cndr_material == null)
            { ret = false; errors.Add(Language.O("MATERIAL") + " " + Language.O("VALUE.CANNOT.BE.NULL")); }

            //////insulation
            if (this.cndr_covering != lMaterials.SingleOrDefault(x => x.Description == HardCodedParameters.NotDefinedRecordName).ID)
            {
                // Any covering other than the not-defined material needs a positive thickness.
                // That includes a null covering, because a lifted != between null and an int is
                // true. The not-defined covering instead requires a thickness of exactly 0.
                if (this.cndr_t <= 0)
                { ret = false; errors.Add(Language.O("INSULATION") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

            }
            else if (this.cndr_t != 0)
            { ret = false; errors.Add(Language.O("INSULATION") + " " + Language.O("VALUE.CANNOT.BE.GREATER.THAN.FOR.NEC.MATERIAL", " " + labelMetersDistance)); }


            //R, X, C
            if (this.cndr_r < 0)
            { ret = false; errors.Add(Language.O("RESISTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "RES")); }
            if (this.cndr_l < 0)
            { ret = false; errors.Add(Language.O("IF.VALUE.IS.GREATER.THAN", "0", "REACT")); }

            // A null or empty Description fails.
            if (string.IsNullOrEmpty(this.Description))
            { ret = false; errors.Add(Language.O("DESCRIPTION.CANNOT.BE.EMPTY")); }

            return ret;
        }
    }
}
