/*
 * Extends a LibSC library record with the IExport properties, converts its dimensions between unit
 * systems, rewrites its material references to new IDs and validates its conductor, screen and the
 * two groups of r, l and c values. ApplyScaleAndGeoref and RemoveScaleAndGeoref scale the fields
 * by Scaler factors that depend on IsMetric. RemapMaterials rewrites the material IDs through a
 * lookup table. Validate checks diameters, sections, bundle extent, material links and signs, and
 * it needs the material list to find one named entry.
 */
using A;
using PRIROBEXLibrary.Calculations;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace XGSLabData.db
{
    public class LibSCExp : LibSC, IExport
    {
        public int SetOneIfNewRecord 
        { 
            get; 
            set;
        } = 0;
        public double TranslationX
        { 
            get; 
            set; 
        } = 0.0;
        public double TranslationY
        {
            get;
            set;
        } = 0.0;
        public bool IsMetric
        {
            get;
            set;
        } = true;
        public int DbVersion
        { 
            get;
            set;
        } = -1;

        public LibSCExp()
        {

        }
        public LibSCExp(LibSC record,int dbVersion):base(record)
        {
            DbVersion = dbVersion;
        }

        /// <summary>
        /// Built through the base constructor that takes a record, so the export properties are
        /// left behind, and the result's ID is set to 0.
        /// </summary>
        public LibSC CloneToBase()
        {
            LibSC LS = new LibSC(this);
            LS.ID = 0;
            return LS;
        }

        /// <summary>
        /// cndr_r, cndr_l, cndr_c and their scrn_ counterparts are divided by the XN factor.
        /// Diameters, thicknesses and the cndr_ir, r1 to r3 values are multiplied by it, and the
        /// sections cndr_s and scrn_s by its square. With a factor of 2, an r of 10 becomes 5, a d
        /// of 10 becomes 20 and an s of 10 becomes 40.
        /// </summary>
        public void ApplyScaleAndGeoref()
        {
            cndr_r = cndr_r/(Scaler.XN(1.0, IsMetric == false));
            cndr_l = cndr_l/(Scaler.XN(1.0, IsMetric == false));
            cndr_c = cndr_c / (Scaler.XN(1.0, IsMetric == false));

            scrn_r = scrn_r / (Scaler.XN(1.0, IsMetric == false));
            scrn_l = scrn_l / (Scaler.XN(1.0, IsMetric == false));
            scrn_c = scrn_c / (Scaler.XN(1.0, IsMetric == false));

            cndr_ir = cndr_ir * Scaler.XN(1.0, IsMetric == false);
            cndr_d = cndr_d * Scaler.XN(1.0, IsMetric == false);
            cndr_r1 = cndr_r1 * Scaler.XN(1.0, IsMetric == false);
            cndr_r2 = cndr_r2 * Scaler.XN(1.0, IsMetric == false);
            cndr_r3 = cndr_r3 * Scaler.XN(1.0, IsMetric == false);

            scrn_d = scrn_d * Scaler.XN(1.0, IsMetric == false);
            scrn_t = scrn_t * Scaler.XN(1.0, IsMetric == false);

            scrn_s = scrn_s * (System.Math.Pow(Scaler.XN(1.0, IsMetric == false), 2.0));
            cndr_s = cndr_s * ( System.Math.Pow(Scaler.XN(1.0, IsMetric == false),2.0));
        }
        /// <summary>
        /// Follows ApplyScaleAndGeoref in which fields are divided, multiplied or multiplied by the
        /// square, but it uses the Scaler.O factor in place of Scaler.XN.
        /// </summary>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0.0, double currProjTraslY = 0.0)
        {

            cndr_r = cndr_r  / (Scaler.O(1.0, IsMetric == false));
            cndr_l = cndr_l  / (Scaler.O(1.0, IsMetric == false));
            cndr_c = cndr_c  / (Scaler.O(1.0, IsMetric == false));

            scrn_r = scrn_r  / (Scaler.O(1.0, IsMetric == false));
            scrn_l = scrn_l  / (Scaler.O(1.0, IsMetric == false));
            scrn_c = scrn_c  / (Scaler.O(1.0, IsMetric == false));

            cndr_ir = cndr_ir * Scaler.O(1.0, IsMetric == false);
            cndr_d = cndr_d * Scaler.O(1.0, IsMetric == false);
            cndr_r1 = cndr_r1 * Scaler.O(1.0, IsMetric == false);
            cndr_r2 = cndr_r2 * Scaler.O(1.0, IsMetric == false);
            cndr_r3 = cndr_r3 * Scaler.O(1.0, IsMetric == false);

            scrn_d = scrn_d * Scaler.O(1.0, IsMetric == false);
            scrn_t = scrn_t * Scaler.O(1.0, IsMetric == false);

            scrn_s = scrn_s * (System.Math.Pow(Scaler.O(1.0, IsMetric == false), 2.0));
            cndr_s = cndr_s * (System.Math.Pow(Scaler.O(1.0, IsMetric == false), 2.0));
        }
        /// <summary>
        /// Replaces each material ID with its entry in mapIDs and returns false as soon as one is
        /// missing. Fields already rewritten stay rewritten, so a false result can leave the record
        /// partly remapped. Any exception, such as a null mapIDs once cndr_material is set, also
        /// gives false. Example: with {5→12, 7→14}, cndr_material 5, cndr_insulation 7,
        /// scrn_material 5 and scrn_insulation 0, the fields become 12, 14, 12 and 0, and the
        /// result is true.
        /// </summary>
        public bool RemapMaterials(Dictionary<int,int> mapIDs)
        {
            try
            {
                // A null conductor material fails the remap before any field has changed.
                if(cndr_material == null)
                {
                    return false;
                }
                else
                {
                    if(mapIDs.ContainsKey((int)cndr_material))
                    {
                        cndr_material = mapIDs[cndr_material.Value];
                    } 
                    else
                    {
                        return false;
                    }
                    // cndr_insulation has no zero test, unlike scrn_insulation, so it must always
                    // have an entry in mapIDs.
                    if(mapIDs.ContainsKey(cndr_insulation))
                    {
                        cndr_insulation = mapIDs[cndr_insulation];
                    }
                    else
                    {
                        return false;
                    }

                    // By this point the conductor fields are already remapped, so a null screen
                    // material returns false with those fields changed.
                    if (scrn_material == null)
                    {
                        return false;
                    }
                    if (mapIDs.ContainsKey((int)scrn_material))
                    {
                        scrn_material = mapIDs[scrn_material.Value];
                    }
                    else
                    {
                        return false;
                    }

                    // A scrn_insulation of 0 or below is kept as it is and needs no entry in
                    // mapIDs.
                    if (scrn_insulation > 0)
                    {
                        if (mapIDs.ContainsKey(scrn_insulation))
                        {
                            scrn_insulation = mapIDs[scrn_insulation];
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
               

                return true;
            }
            catch(Exception er)
            {
                return false;
            }

        }
        /// <summary>
        /// Every check runs and appends its own message, so the list can hold several entries.
        /// Units in the messages follow the unit argument: e_SI picks the metre keys, and any other
        /// value picks the foot keys.
        /// </summary>
        public bool Validate(ProjectUnits unit, List<LibMaterials> lMaterials, Translator Language, out List<string> errors)
        {
            string MStrOutsideGroup = KFX.O(158289);
            string MStrInsideGroup = KFX.O(158312);
            string sMUmLength = unit == ProjectUnits.e_SI ? "lcLibMeter" : "lcLibFt";
            string sMUmSurf = unit == ProjectUnits.e_SI ? "lcLibMeterSq" : "lcLibFtSq";
            // Holds the conductor's largest allowed section first and is later reused for the
            // screen's.
            double dMaxArea = 0.0f;

            double sMaxConductorTickness = 0.0f;

            bool allDataOK = true;
            errors = new List<string>();

            // Cndr
            if (cndr_d <= 0.0)
            {
                allDataOK = false;
                errors.Add(Language.O("lcErrNegDia") + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158430), KFX.O(158433) + sMUmLength));
            }

            // The section limit is the area of a circle of diameter cndr_d, πd²/4, multiplied by
            // (1 + HFX.NX); for cndr_d = 0.02 the circle area is about 3.14e-4 before that factor.
            // cndr_s must be above 0 and below this limit.
            dMaxArea = System.Math.PI * System.Math.Pow(cndr_d, 2.0) * 0.25 * (1.0 + HFX.NX);
            if (cndr_s <= 0.0 || cndr_s >= dMaxArea)
            {
                allDataOK = false;
                errors.Add(Language.O("lcErrWrCndSect") + KFX.O(163) + Language.O("lcLibAreaRange", KFX.O(158430), KFX.O(158433) + sMUmSurf, KFX.O(158579), dMaxArea.ToString(KFX.O(158582)) + KFX.O(154725) + sMUmSurf));
            }
            if (!cndr_material.HasValue)
            {
                allDataOK = false;
                errors.Add(Language.O("lcErrFieldNoEmpty") + KFX.O(163) + Language.O("lcLgAdNONE"));
            }

            // Cndr Bundle
            if (cndr_n == 3)
            {
                // With three conductors, the extent is half the diameter plus the larger of
                // d(√3+1)/2 and the largest of r1, r2 and r3. For d = 0.01 and every r at 0.005,
                // that gives 0.005 + 0.01366 = 0.01866. Two conductors use r1 and r2, one uses r1
                // alone, and any other cndr_n leaves the extent at 0.
                sMaxConductorTickness = cndr_d / 2.0f + Math.Max(cndr_d * (Math.Sqrt(3.0f) + 1.0f) / 2.0f, Math.Max(cndr_r1, Math.Max(cndr_r2, cndr_r3)));
            }
            else if (cndr_n == 2)
            {
                sMaxConductorTickness = cndr_d / 2.0f + Math.Max(cndr_r1, cndr_r2);
            }
            else if (cndr_n == 1)
            {
                sMaxConductorTickness = cndr_d / 2.0f + cndr_r1;
            }
            // cndr_ir has to be strictly greater than the bundle extent computed above.
            if (cndr_ir <= sMaxConductorTickness)
            {
                errors.Add(Language.O(KFX.O(158639)) + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158430), sMaxConductorTickness.ToString(KFX.O(158582)) + sMUmLength));
            }
            // cndr_a1 to cndr_a3 pass through XL.AN before they are handed over with the radii and
            // cndr_n; a false result only clears allDataOK and adds no message here.
            if (!HValidator.O(cndr_d, cndr_r1, XL.AN(cndr_a1), cndr_r2, XL.AN(cndr_a2), cndr_r3, XL.AN(cndr_a3), cndr_n))
            {
                allDataOK = false;
            }

            // Inl Cndr
            if (scrn_d <= 2.0f * cndr_ir)
            {
                allDataOK = false;
                errors.Add(Language.O("lcErrNegDia") + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158430), (2.0f * cndr_ir).ToString(KFX.O(158582)) + KFX.O(154725) + sMUmLength));
            }
            // The screen limit is the ring between diameter scrn_d and inner diameter 2·cndr_ir,
            // π(D² − (2·ir)²)/4, multiplied by the same (1 + HFX.NX). For scrn_d = 0.05 and
            // cndr_ir = 0.02, the ring is π·0.0009/4 ≈ 7.07e-4. When scrn_d is not above
            // 2·cndr_ir, the ring term is zero or negative.
            dMaxArea = System.Math.PI * (System.Math.Pow(scrn_d, 2.0) - System.Math.Pow(2.0f * cndr_ir, 2.0)) * 0.25 * (1.0 + HFX.NX);
            if (scrn_s <= 0.0 || scrn_s >= dMaxArea)
            {
                allDataOK = false;
                errors.Add(Language.O("lcErrWrCndSect") + KFX.O(163) + Language.O("lcLibAreaRange", KFX.O(158430), KFX.O(158433) + sMUmSurf, KFX.O(158579), dMaxArea.ToString(KFX.O(158582)) + KFX.O(154725) + sMUmSurf));
            }
            if (!scrn_material.HasValue)
            {
                allDataOK = false;
                errors.Add(Language.O("lcErrFieldNoEmpty") + KFX.O(163) + Language.O("lcLgAdNONE"));
            }
            if (scrn_t <= 0.0f)
            {
                allDataOK = false;
                errors.Add(Language.O(KFX.O(158639)) + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158430), KFX.O(158433) + sMUmLength));
            }
            // The insulation test applies only to a positive screen thickness. It fails for an
            // insulation ID of 0 or for the ID of the lMaterials entry whose Description is
            // "lgAdSbWithoutInsul".
            if (scrn_t > 0.0f)
            {
                // The lookup runs only when scrn_insulation is not 0. SingleOrDefault throws if
                // more than one material has that description, and if none has it, reading .ID
                // from the null result throws, so lMaterials must hold exactly one such entry.
                if (scrn_insulation == 0 || (scrn_insulation == lMaterials.SingleOrDefault(x => x.Description == "lgAdSbWithoutInsul").ID))
                {
                    allDataOK = false;
                    errors.Add(Language.O("lcErrWrCndInsulat") + KFX.O(163) + Language.O("lcLgAdNONE"));
                }
            }

            // Canal
            if (cndr_r < 0.0f)
            {
                // Zero is accepted for the r, l and c values of both groups, unlike the strictly
                // positive diameters and sections above. The two groups differ only in the
                // MStrOutsideGroup or MStrInsideGroup prefix of their messages.
                allDataOK = false;
                errors.Add(MStrOutsideGroup + Language.O(KFX.O(158708)) + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158731), KFX.O(158734)));
            }
            if (cndr_l < 0.0f)
            {
                allDataOK = false;
                errors.Add(MStrOutsideGroup + Language.O(KFX.O(158751)) + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158731), KFX.O(158774)));
            }
            if (cndr_c < 0.0f)
            {
                allDataOK = false;
                errors.Add(MStrOutsideGroup + Language.O(KFX.O(158793)) + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158731), KFX.O(158816)));
            }

            // Inl Canal
            if (scrn_r < 0.0f)
            {
                allDataOK = false;
                errors.Add(MStrInsideGroup + Language.O(KFX.O(158708)) + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158731), KFX.O(158734)));
            }
            if (scrn_l < 0.0f)
            {
                allDataOK = false;
                errors.Add(MStrInsideGroup + Language.O(KFX.O(158751)) + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158731), KFX.O(158774)));
            }
            if (scrn_c < 0.0f)
            {
                allDataOK = false;
                errors.Add(MStrInsideGroup + Language.O(KFX.O(158793)) + KFX.O(163) + Language.O(KFX.O(158407), KFX.O(158731), KFX.O(158816)));
            }
            // Returns whether all data passed; the messages are carried by the errors list.
            return allDataOK;
        }
    }
}
