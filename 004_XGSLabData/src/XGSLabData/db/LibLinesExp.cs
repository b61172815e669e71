/*
 * Wraps a line library record, with a main conductor, an optional second conductor and a bundle,
 * for import and export with unit, translation, version and new-record properties. The scale
 * methods rescale lengths, areas and electrical values by ParameterFactory factors chosen from
 * IsMetric. RemapMaterials swaps both material ids through an old-to-new dictionary. Validate
 * checks each conductor, the bundle spacing and the electrical values, collecting messages.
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
    public class LibLinesExp : LibLines, IExport
    {
        public int SetOneIfNewRecord { get; set; } = 0;
        public double TranslationX { get; set; } = 0.0;
        public double TranslationY { get; set; } = 0.0;

        public Boolean IsMetric { get; set; } = true;

        /// <summary>
        /// database version
        /// </summary>
        public int DbVersion { get; set; } = -1;
        public LibLinesExp()
        {
        }
        public LibLinesExp(LibLines record, int dbVersion) :base(record)
        {
            DbVersion = dbVersion; ;
        }
        /// <summary>
        /// Returns a new base-type record copied from this one with ID forced to 0, without the
        /// export properties.
        /// </summary>
        public LibLines CloneToBase()
        {
            return new LibLines(this) { ID = 0 };
        }
        public void ApplyScaleAndGeoref()
        {
            // cndr_d1, cndr_d2 and bndl_D are multiplied by the factor, areas cndr_s1 and cndr_s2
            // by its square, and cndr_r, cndr_l and cndr_c are divided by it. With a factor of 2,
            // d1 = 10 becomes 20 and s1 = 50 becomes 200. IsMetric is passed negated.
            this.cndr_r = this.cndr_r / ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric); //X
            this.cndr_l = this.cndr_l / ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric); //X;
            this.cndr_c = this.cndr_c / ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric); //X

            this.cndr_d1 = this.cndr_d1 * ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric);
            this.cndr_d2 = this.cndr_d2 * ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric);
            this.bndl_D = this.bndl_D * ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric);
            this.cndr_s1 = this.cndr_s1 * Math.Pow(ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric), 2);
            this.cndr_s2 = this.cndr_s2 * Math.Pow(ParameterFactory.ConvertMetricUnitParameterFromMetricToLocal(1, !IsMetric), 2);
        }
        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
            // Same pattern as ApplyScaleAndGeoref, using the opposite-direction factor from
            // ParameterFactory; the translation arguments are not read.
            this.cndr_r = this.cndr_r / ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);   //X
            this.cndr_l = this.cndr_l / ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);   //X
            this.cndr_c = this.cndr_c / ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);   //X

            this.cndr_d1 = this.cndr_d1 * ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);
            this.cndr_d2 = this.cndr_d2 * ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);
            this.bndl_D = this.bndl_D * ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric);
            this.cndr_s1 = this.cndr_s1 * Math.Pow(ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric), 2);
            this.cndr_s2 = this.cndr_s2 * Math.Pow(ParameterFactory.ConvertMetricUnitParameterToMetricFromLocal(1, !IsMetric), 2);
        }

        public Boolean RemapMaterials(Dictionary<int,int> mapIDs)
        {
            try
            {
                Boolean ret = false;
                // Material 1 is mandatory, and a null value fails at once. Material 2 is looked up
                // only when above 0, and a null value is skipped because lifted comparisons with
                // null are false. A missing key or any exception returns false and keeps any id
                // already remapped.
                if (this.cndr_material1 == null) { return false; }

                //mi riposiziono sul materiale partendo dalla descrizione (potrebbe essere cambiato l'ID del record nel DB)
                if (mapIDs.ContainsKey((int)this.cndr_material1))
                {
                    this.cndr_material1 = mapIDs[(int)this.cndr_material1];
                    ret = true;
                }
                else { return false; }


                //solo se inserito lo ricerco
                if (this.cndr_material2 > 0)
                    if (mapIDs.ContainsKey((int)this.cndr_material2))
                    {
                        this.cndr_material2 = mapIDs[(int)this.cndr_material2];
                        ret = true;
                    }
                    else { return false; }

                // True whenever reached, since the mapping of material 1 has already set it.
                return ret;

            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns false and collects messages on any failing check; labels follow the unit, but
        /// values are not converted. Bundle rule: bndl_n must be positive. When it is above 1,
        /// bndl_D must exceed the larger of cndr_d1 and cndr_d2. A single conductor skips the
        /// spacing check.
        /// </summary>
        public Boolean Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language,out List<string> errors)
        {
            string labelMetersDistance = unit == ProjectUnits.Metric ? "[m]" : "[Ft]";
            string labelMm2 = unit == ProjectUnits.Metric ? "[mm^2]" : "[Inc^2]";
            Boolean ret = true;
            errors = new List<string>();

            //cndr_d 
            if (this.cndr_d1 <= 0)
            { ret = false; errors.Add(Language.O("D[d]") + "1 " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

            // Full circle of diameter cndr_d1 widened by the rounding factor; cndr_s1 must lie
            // strictly between 0 and this bound.
            double cndrAreaI_cirl = Math.PI * Math.Pow((this.cndr_d1), 2) * 0.25 * (1 + HardCodedParameters.ConductorRoundingWireInciseFactor);//c;
            if (this.cndr_s1 <= 0 || this.cndr_s1 >= cndrAreaI_cirl)
            { ret = false; errors.Add(Language.O("S[s]") + "1 " + Language.O("VALUE.NEEDS.TO.BE.GREATER.THAN.AND.LESS.THAN", "0", " " + labelMm2, "-", cndrAreaI_cirl.ToString("0.000") + " " + labelMm2)); }

            //material
            if (this.cndr_material1 == null)
            { ret = false; errors.Add(Language.O("MATERIAL") + "1 " + Language.O("VALUE.CANNOT.BE.NULL")); }


            // The second conductor is checked only when material2 is non-null and nonzero, or s2
            // or d2 is positive. It must be wider than the first.
            if ((this.cndr_material2 != null && this.cndr_material2 != 0) || this.cndr_s2 > 0 || this.cndr_d2 > 0)
            {
                //cndr_d 
                if (this.cndr_d2 <= 0)
                { ret = false; errors.Add(Language.O("D[d]") + "2 " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

                // dim2 deve essere maggiore di dim1 (prima)
                if (this.cndr_d2 <= this.cndr_d1)
                { ret = false; errors.Add(Language.O("D[d]") + "2 " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", this.cndr_d1.ToString("0.000") + " " + labelMetersDistance)); }

                // Annulus between d2 and d1 widened by the rounding factor. Example: d1 = 10, d2 =
                // 14 gives π × (196 − 100) / 4 ≈ 75.398 × (1 + factor). When d2 ≤ d1 the bound is
                // not positive and every s2 fails.
                double areaI_cirl = (Math.PI * (Math.Pow((this.cndr_d2), 2) - Math.Pow((this.cndr_d1), 2))) * 0.25 * (1 + HardCodedParameters.ConductorRoundingWireInciseFactor);//c;
                if (this.cndr_s2 <= 0 || this.cndr_s2 >= areaI_cirl)
                { ret = false; errors.Add(Language.O("S[s]") + "2 " + Language.O("VALUE.NEEDS.TO.BE.GREATER.THAN.AND.LESS.THAN", "0", " " + labelMm2, "-", areaI_cirl.ToString("0.000") + " " + labelMm2)); }

                if (this.cndr_material2 == null)
                { ret = false; errors.Add(Language.O("MATERIAL") + "2 " + Language.O("VALUE.CANNOT.BE.NULL")); }
            }

            //bundle
            if (this.bndl_n <= 0)
            { ret = false; errors.Add(Language.O("PARALLEL") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }
            else if (this.bndl_n > 1)//controllo solo se maggiore di 1, 
                if (this.bndl_D <= Math.Max(cndr_d2,cndr_d1))
                    { ret = false; errors.Add(Language.O("PARALLEL") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", Math.Max(cndr_d2, cndr_d1).ToString("0.000") + " " + labelMetersDistance)); }


            //R, X, C
            if (this.cndr_r < 0)
            { ret = false; errors.Add(Language.O("RESISTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "RES")); }
            // Only negative values fail for resistance, reactance, capacity and g; zero passes.
            if (this.cndr_l < 0)
            { ret = false; errors.Add(Language.O("REACTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "REACT")); }
            if (this.cndr_c < 0)
            { ret = false; errors.Add(Language.O("CAPACITY") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "CAP")); }   
            if (this.cndr_g < 0)
            { ret = false; errors.Add(Language.O("G") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "COND")); }

            // Every message is added together with clearing ret, so a true result comes with an
            // empty errors list.
            return ret;
        }
    }
}
