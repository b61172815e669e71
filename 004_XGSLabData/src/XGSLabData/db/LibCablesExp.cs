/*
 * Wraps a cable library record for import and export, adding unit, translation, version and
 * new-record properties on top of the base record. RemapMaterials rewrites the record's material
 * and insulation ids through an old-to-new id dictionary. Validate checks geometry and electrical
 * values section by section and collects messages in one list. The checks work outward from the
 * conductor: the outer radius of the screen becomes the inner bound for the armour's cross-section
 * check. When there is no screen, the insulated conductor's outer radius is used instead.
 */
using A;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Elaboration;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace XGSLabData.db
{
    public class LibCablesExp : LibCables, IExport
    {
        public int SetOneIfNewRecord { get; set; } = 0;
        public double TranslationX { get; set; } = 0.0;
        public double TranslationY { get; set; } = 0.0;
        public Boolean IsMetric { get; set; } = true;

        /// <summary>
        /// database version
        /// </summary>
        public int DbVersion { get; set; } = -1;
        public LibCablesExp()
        {
        }

        /// <summary>
        /// Copies the fields through the base copy constructor and records the version passed in;
        /// instances built with the parameterless constructor keep DbVersion at -1.
        /// </summary>
        public LibCablesExp(LibCables record, int dbVersion) : base(record)
        {
            DbVersion = dbVersion;
        }
        
        /// <summary>
        /// Returns a new base-type record copied from this one with ID forced to 0, so none of the
        /// export properties travel with it.
        /// </summary>
        public LibCables CloneToBase()
        {
            return new LibCables(this) { ID = 0};
        }
        public void ApplyScaleAndGeoref()
        {
        }
        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {
        }

        /// <summary>
        /// Remapping dei materiali
        /// </summary>
        /// <param name="mapIDs"></param>
        /// <returns>booleano se sono tutti mappati</returns>
        public bool RemapMaterials(Dictionary<int,int> mapIDs)
        {
            // The result is true only when the conductor material and conductor insulation are
            // both keys of mapIDs, and every screen or armour id above zero is a key too. The
            // first missing key, or any exception, returns false. Ids remapped before a missing
            // key keep their new values, so a false result can leave the record partly remapped.
            // Example: map {5→12, 7→9}, material 5, insulation 7, no screen or armour gives fields
            // 12 and 9 and true.
            try
            {
                Boolean saveAlsoInDb = false;

                // A null conductor material cannot be looked up, so the record fails at once.
                if (!this.cndr_material.HasValue) { return false; }

                //mi riposiziono sul materiale partendo dalla descrizione (potrebbe essere cambiato l'ID del record nel DB)
                if (mapIDs.ContainsKey((int)this.cndr_material))
                {
                    this.cndr_material = mapIDs[(int)this.cndr_material];
                    saveAlsoInDb = true;

                }
                else { return false; }


                // devo per forza mappare il tipo di isolamento
                if (mapIDs.ContainsKey(this.cndr_insulation))
                {
                    // Unlike the screen and armour ids, the conductor insulation is looked up even
                    // when it is 0, so 0 must itself be a key or the remap fails.
                    this.cndr_insulation = mapIDs[this.cndr_insulation];
                    saveAlsoInDb = true;
                }
                else { return false; }

                //screen
                if (this.scrn_material > 0)
                {
                    // Screen and armour ids are optional: values of 0 or below skip the lookup,
                    // and so does a null material, because a lifted comparison with null is false.
                    if (mapIDs.ContainsKey((int)this.scrn_material))
                    {
                        this.scrn_material = mapIDs[(int)this.scrn_material];
                        saveAlsoInDb = true;
                    }
                    else { return false; }
                }

                if (this.scrn_insulation > 0)
                {
                    //mi riposiziono sull'insulation partendo dalla descrizione (potrebbe essere cambiato l'ID del record nel DB)
                    if (mapIDs.ContainsKey(this.scrn_insulation))
                    {
                        this.scrn_insulation = mapIDs[this.scrn_insulation];
                        saveAlsoInDb = true;
                    }
                    else { return false; }
                }


                //armour
                if (this.armr_material > 0)
                {
                    if (mapIDs.ContainsKey((int)this.armr_material))
                    {
                        this.armr_material = mapIDs[(int)this.armr_material];
                        saveAlsoInDb = true;
                    }
                    else { return false; }
                }

                if (this.armr_insulation > 0)
                {
                    //mi riposiziono sull'insulation partendo dalla descrizione (potrebbe essere cambiato l'ID del record nel DB)
                    if (mapIDs.ContainsKey(this.armr_insulation))
                    {
                        this.armr_insulation = mapIDs[this.armr_insulation];
                        saveAlsoInDb = true;
                    }
                    else { return false; }
                }

                // Always true when reached, since the conductor material mapping has already set
                // the flag.
                return saveAlsoInDb;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false if any check fails and fills errors with Language.O messages grouped under
        /// the CNDR, SCREEN and ARMOR header strings. Each header is pushed before its section and
        /// removed again when nothing followed it. Distances are labelled [m] or [Ft] and areas
        /// [mm^2] or [Inc^2] by unit; the values themselves are not converted here.
        /// </summary>
        public Boolean Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language, out List<string> errors)
        {
            string headerCndr = "CNDR";
            string headerScreen = "SCREEN";
            string headerArmour = "ARMOR";
            double alfa1, alfa2, alfa3, R1, R2, R3;
            string labelMetersDistance = unit == ProjectUnits.Metric ? "[m]" : "[Ft]";
            string labelMm2 = unit == ProjectUnits.Metric ? "[mm^2]" : "[Inc^2]";
            Boolean ret = true;
            errors = new List<string>();
            errors.Add(headerCndr);

            //////////CONDUCTOR
            if (this.cndr_n <= 0)
            { ret = false; errors.Add(Language.O("N[n]") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }
            else
            {//se maggiore di zero controllo in combinazione con distanza tra i conduttori
                // A single conductor must sit at the centre, so cndr_rc must be exactly 0; two or
                // more conductors need a positive cndr_rc.
                if (this.cndr_n == 1)
                {
                    if (this.cndr_rc != 0) { ret = false; errors.Add(Language.O("PARAMETER") + " " + Language.O("NOT.VALID") + " " + Language.O("IF.VALUE.IS.EQUAL.TO", "1", " " + labelMetersDistance)); }
                }
                else//se diverso da uno non deve essere zero
                    if (this.cndr_rc <= 0) { ret = false; errors.Add(Language.O("PARAMETER") + " " + Language.O("NOT.VALID") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

            }

            //cndr_d 
            if (this.cndr_d <= 0)
            { ret = false; errors.Add(Language.O("D[d]") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

            //cndr_s
            double cndrAreaI_cirl = Math.PI * Math.Pow((this.cndr_d), 2) * 0.25 * (1 + HardCodedParameters.ConductorRoundingWireInciseFactor);//c;
            // The area must lie strictly between 0 and the full circle of diameter cndr_d widened
            // by the rounding factor; for cndr_d = 10 the bound is 78.540 × (1 + factor).
            if (this.cndr_s <= 0 || this.cndr_s >= cndrAreaI_cirl)
            { ret = false; errors.Add(Language.O("S[s]") + " " + Language.O("VALUE.NEEDS.TO.BE.GREATER.THAN.AND.LESS.THAN", "0", " " + labelMm2, "-", cndrAreaI_cirl.ToString("0.000") + " " + labelMm2)); }

            //material
            if (this.cndr_material == null)
            { ret = false; errors.Add(Language.O("MATERIAL") + " " + Language.O("VALUE.CANNOT.BE.NULL")); }

            //////insulation
            if (this.cndr_t <= 0)
            { ret = false; errors.Add(Language.O("T[t]") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

            // An insulation id of 0 counts as missing. So does an id equal to the ID of the
            // material whose Description is the not-defined name.
            if (this.cndr_insulation == 0 || this.cndr_insulation == lMaterials.SingleOrDefault(x => x.Description == HardCodedParameters.NotDefinedRecordName).ID)
            { ret = false; errors.Add(Language.O("INSULATION") + " " + Language.O("VALUE.CANNOT.BE.NULL")); }

            /////CONDUCTOR GEOMETRY
            switch (this.cndr_n)
            {
                // Places conductors on a circle of radius cndr_rc: one at 0°, two at 0° and 180°,
                // three at 0°, 120° and 240°. The default branch also takes counts above 3, and
                // counts of 0 or below that were already reported.
                case 1:
                    alfa1 = 0;
                    alfa2 = 0;
                    alfa3 = 0;
                    R1 = this.cndr_rc;
                    R2 = 0;
                    R3 = 0;
                    break;
                case 2:
                    alfa1 = 0;
                    alfa2 = 180;
                    alfa3 = 0;
                    R1 = this.cndr_rc;
                    R2 = this.cndr_rc;
                    R3 = 0;
                    break;
                default:
                    alfa1 = 0;
                    alfa2 = 120;
                    alfa3 = 240;
                    R1 = this.cndr_rc;
                    R2 = this.cndr_rc;
                    R3 = this.cndr_rc;
                    break;
            }

            //Overlapping conductors control
            if (!ClsNumericalSupport.circlesInterlocking(Math.Max(cndr_d, scrn_d), R1, alfa1.DegreeToRadiant(), R2, alfa2.DegreeToRadiant(), R3, alfa3.DegreeToRadiant(), cndr_n))
            { errors.Add(Language.O("CONDUCTOR IS OVERLAPPING")); ret = false; };

            // The overlap check just above receives the larger of cndr_d and scrn_d, the three
            // radii and the angles converted to radians. Its message lands in the conductor
            // section, and the CNDR header is dropped only when no conductor message followed it.
            if (errors.Last() == (headerCndr))
                errors.Remove(headerCndr);

            ///////SCREEN
            if ((this.scrn_material != null && this.scrn_material != 0) || this.scrn_insulation != 0 || this.scrn_s != 0 || this.scrn_d != 0 || this.scrn_t != 0)
            {

                // Reached only when some screen field is nonzero; a cable with every screen field
                // at 0 skips all screen checks.
                errors.Add(headerScreen);

                // Outer diameter of the insulated conductor, which is the inner edge of the screen
                // annulus.
                double powerConductorAndInsulation = this.cndr_d + 2 * this.cndr_t;

                //d
                if (this.scrn_d <= 0)
                { ret = false; errors.Add(Language.O("D[d]") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

                // Annulus area between scrn_d and the insulated conductor diameter, widened by the
                // rounding factor. If scrn_d is not larger than that diameter, the bound is zero
                // or negative and every scrn_s fails.
                double scrnAreaI_cirl = Math.PI * (Math.Pow((this.scrn_d), 2) - Math.Pow((powerConductorAndInsulation), 2)) * 0.25 * (1 + HardCodedParameters.ConductorRoundingWireInciseFactor);//c;
                if (this.scrn_s <= 0 || this.scrn_s >= scrnAreaI_cirl)
                { ret = false; errors.Add(Language.O("S[s]") + " " + Language.O("VALUE.NEEDS.TO.BE.GREATER.THAN.AND.LESS.THAN", "0", " " + labelMm2, "-", scrnAreaI_cirl.ToString("0.000") + " " + labelMm2)); }


                //material
                if (this.scrn_material == null)
                { ret = false; errors.Add(Language.O("MATERIAL") + " " + Language.O("VALUE.CANNOT.BE.NULL")); }

                //////insulation
                if (this.scrn_t <= 0)
                { ret = false; errors.Add(Language.O("T[t]") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

                // Same missing-insulation rule as for the conductor.
                if (this.scrn_insulation == 0 || this.scrn_insulation == lMaterials.SingleOrDefault(x => x.Description == HardCodedParameters.NotDefinedRecordName).ID)
                { ret = false; errors.Add(Language.O("INSULATION") + " " + Language.O("VALUE.CANNOT.BE.NULL")); }

                ///////RADIANTS
                R1 = this.cndr_rc + this.scrn_d / 2 + this.scrn_t;

                // Just before this, R1 was overwritten with the screen's outer radius cndr_rc +
                // scrn_d/2 + scrn_t. Without a screen, the else branch sets it to cndr_rc +
                // cndr_d/2 + cndr_t. Either value becomes the armour's inner radius.
                if (errors.Last() == (headerScreen))
                    errors.Remove(headerScreen);

            }
            else//NO SCREEN
                R1 = this.cndr_rc + this.cndr_d / 2 + this.cndr_t;

            ////////ARMOUR
            if ((this.armr_material != null && this.armr_material != 0) || this.armr_insulation != 0 || (this.armr_s != 0 || this.armr_d != 0 || this.armr_t != 0))
            {
                // Reached only when some armour field is nonzero, as with the screen.
                errors.Add(headerArmour);

                //d
                if (this.armr_d <= 0)
                { ret = false; errors.Add(Language.O("D[d]") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

                // Annulus between armr_d and the inner diameter 2 × R1. Example: no screen,
                // cndr_rc = 20, cndr_d = 10, cndr_t = 2 gives R1 = 27 and inner diameter 54. With
                // armr_d = 70 the bound is π × (4900 − 2916) / 4 ≈ 1558.23 × (1 + factor).
                double armouAreaI_cirl = Math.PI * (Math.Pow((this.armr_d), 2) - Math.Pow((R1 * 2), 2)) * 0.25 * (1 + HardCodedParameters.ConductorRoundingWireInciseFactor);//c;
                if (this.armr_s <= 0 || this.armr_s >= armouAreaI_cirl)
                { ret = false; errors.Add(Language.O("S[s]") + " " + Language.O("VALUE.NEEDS.TO.BE.GREATER.THAN.AND.LESS.THAN", "0", " " + labelMm2, "-", armouAreaI_cirl.ToString("0.000") + " " + labelMm2)); }

                //material
                if (this.armr_material == null)
                { ret = false; errors.Add(Language.O("MATERIAL") + " " + Language.O("VALUE.CANNOT.BE.NULL")); }

                //////insulation
                if (this.armr_t <= 0)
                { ret = false; errors.Add(Language.O("T[t]") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", " " + labelMetersDistance)); }

                // Same missing-insulation rule as for the conductor.
                if (this.armr_insulation == 0 || this.armr_insulation == lMaterials.SingleOrDefault(x => x.Description == HardCodedParameters.NotDefinedRecordName).ID)
                { ret = false; errors.Add(Language.O("INSULATION") + " " + Language.O("VALUE.CANNOT.BE.NULL")); }

                // Drops the ARMOR header when no armour message followed it.
                if (errors.Last() == (headerArmour))
                    errors.Remove(headerArmour);
            }

            //R, X, C
            if (this.cndr_r < 0)
            { ret = false; errors.Add(headerCndr + Language.O("RESISTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "RES")); }
            // These resistance, reactance and capacity checks run for every section, whether that
            // section is present or not. Only negative values fail, so 0 passes. These messages
            // carry the header text as a direct prefix instead of sitting under a header line.
            if (this.cndr_l < 0)
            { ret = false; errors.Add(headerCndr + Language.O("REACTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "REACT")); }

            if (this.cndr_c < 0)
            { ret = false; errors.Add(headerCndr + Language.O("CAPACITY") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "CAP")); }


            //R, X, C
            if (this.scrn_r < 0)
            { ret = false; errors.Add(headerScreen + Language.O("RESISTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "RES")); }
            if (this.scrn_l < 0)
            { ret = false; errors.Add(headerScreen + Language.O("REACTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "REACT")); }

            if (this.scrn_c < 0)
            { ret = false; errors.Add(headerScreen + Language.O("CAPACITY") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "CAP")); }

            //R, X, C
            if (this.armr_r < 0)
            { ret = false; errors.Add(headerArmour + Language.O("RESISTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "RES")); }

            if (this.armr_l < 0)
            { ret = false; errors.Add(headerArmour + Language.O("REACTANCE") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "REACT")); }

            if (this.armr_c < 0)
            { ret = false; errors.Add(headerArmour + Language.O("CAPACITY") + " " + Language.O("IF.VALUE.IS.GREATER.THAN", "0", "CAP")); }


            // Every message is added together with clearing ret, and unused headers are removed,
            // so a true result comes with an empty errors list.
            return ret;
        }
    }
}
