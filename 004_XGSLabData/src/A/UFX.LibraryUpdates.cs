/*
 * Copies library entries for lines, cables, LibSC rows and two- and three-winding transformers
 * from a source GsDataEntities context into a target one. Each method walks one source table and
 * searches the target for a row with the same CrcCode and a matching description. When nothing
 * matches it inserts a full copy; when a row matches it overwrites a small set of fields; either
 * way it calls SaveChanges once for that table. The line, cable and LibSC methods translate
 * material and insulation codes through ConditionTypesDict, whose keys are source codes and whose
 * values are target codes, while the transformer methods take no map. That dictionary must be
 * filled before any of the three methods that use it runs, because a missing key throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;

namespace A
{
    public static partial class UFX
    {
        /// <summary>
        /// Inserts or updates every LibLines row of the source. Only the two conductor material
        /// codes go through the map; IdCondType is copied unchanged. A nonzero material code that
        /// is not a key of ConditionTypesDict throws KeyNotFoundException out of this method.
        /// </summary>
        private static void UpdateLibLines(GsDataEntities gsSource, GsDataEntities gsTarget, Dictionary<int, int> ConditionTypesDict)
        {
            // Each source row is looked up in the target by CrcCode plus Description. The
            // description compare ignores case and trailing spaces but not leading ones, so "ACSR
            // 50 " and "acsr 50" match while " ACSR 50" does not.
            foreach (var line in gsSource.LibLines)
            {
                // mat1 and mat2 are the material codes to write. A null or 0 source code is passed
                // through untouched and never looked up, and any other value is replaced by its
                // dictionary entry: with an entry mapping 7 to 12, a source code of 7 is written
                // as 12.
                int? mat1;
                int? mat2;

                // update cndr_material1
                if (line.cndr_material1 is not null && line.cndr_material1 != 0)
                    mat1 = ConditionTypesDict[line.cndr_material1.Value];
                else
                    mat1 = line.cndr_material1;

                // update cndr_material2
                if (line.cndr_material2 is not null && line.cndr_material2 != 0)
                    mat2 = ConditionTypesDict[line.cndr_material2.Value];
                else
                    mat2 = line.cndr_material2;

                // This query runs against the target database, not the context's pending changes.
                // Rows added earlier in this loop are not in the database until SaveChanges, so
                // this lookup cannot find them.
                var line2 = gsTarget.LibLines.FirstOrDefault(c => c.CrcCode == line.CrcCode && c.Description.ToLower().TrimEnd() == line.Description.ToLower().TrimEnd());
                // No target row matched. The query cannot see rows added earlier in the loop, so
                // two source rows that match each other by CrcCode and description both arrive
                // here and both get inserted.
                if (line2 is null)
                {
                    // Every field is copied from the source except the two material codes, which
                    // take their remapped values.
                    var newLine = new LibLines()
                    {
                        IdCondType = line.IdCondType,
                        Favorite = line.Favorite,
                        Description = line.Description,
                        Manufacturer = line.Manufacturer,
                        RatedCurrent = line.RatedCurrent,
                        cndr_material1 = mat1,
                        cndr_d1 = line.cndr_d1,
                        cndr_s1 = line.cndr_s1,
                        cndr_material2 = mat2,
                        cndr_d2 = line.cndr_d2,
                        cndr_s2 = line.cndr_s2,
                        cndr_r = line.cndr_r,
                        cndr_l = line.cndr_l,
                        cndr_c = line.cndr_c,
                        cndr_g = line.cndr_g,
                        bndl_n = line.bndl_n,
                        bndl_D = line.bndl_D,
                        Notes = line.Notes ?? "",
                        Reference = line.Reference ?? "",
                        CrcCode = line.CrcCode
                    };
                    // Add only marks the new entity for insertion in gsTarget; nothing reaches the
                    // database until the SaveChanges after the loop.
                    var newline2 = gsTarget.LibLines.Add(newLine);
                }
                else
                {
                    // replace some properties only
                    line2.cndr_material1 = mat1;
                    // On a match the target keeps its own Description, CrcCode, IdCondType,
                    // RatedCurrent, the cndr_d, cndr_s, cndr_r, cndr_l, cndr_c and cndr_g values
                    // and the bndl_ values. Only the materials, Favorite, Manufacturer, Notes and
                    // Reference follow the source.
                    line2.cndr_material2 = mat2;
                    line2.Favorite = line.Favorite;
                    line2.Manufacturer = line.Manufacturer;
                    // A null note or reference is stored as an empty string, the same as on
                    // insert.
                    line2.Notes = line.Notes ?? "";
                    line2.Reference = line.Reference ?? "";
                }
            }
            // There is one SaveChanges per table. If any row throws before this, none of this
            // table's adds or edits are written, while tables saved by earlier calls stay written.
            gsTarget.SaveChanges();
        }

        /// <summary>
        /// Inserts or updates every LibCables row. cndr_material must be non-null, because .Value
        /// throws InvalidOperationException on null. Both cndr_material and cndr_insulation must
        /// also be keys of the dictionary, even when they are 0, because they are looked up on
        /// every row.
        /// </summary>
        private static void UpdateLibCables(GsDataEntities gsSource, GsDataEntities gsTarget, Dictionary<int, int> ConditionTypesDict)
        {
            // In this method line2 is the source row and line is the target row, the reverse of
            // the naming in UpdateLibLines.
            foreach (var line2 in gsSource.LibCables)
            {
                // scrn_mat and armr_mat are worked out the same way as the line materials, with
                // null and 0 kept and anything else mapped. The same values then feed both the
                // insert and the update branch.
                int? scrn_mat, armr_mat;

                // find in gsTarget
                var line = gsTarget.LibCables.FirstOrDefault(c => c.CrcCode == line2.CrcCode && c.Description.ToLower().TrimEnd() == line2.Description.ToLower().TrimEnd());

                // update scrn_material
                if (line2.scrn_material != null && line2.scrn_material != 0)
                {
                    scrn_mat = ConditionTypesDict[line2.scrn_material.Value];
                }
                else
                    scrn_mat = line2.scrn_material;

                // update armr_material
                if (line2.armr_material != null && line2.armr_material != 0)
                {
                    armr_mat = ConditionTypesDict[line2.armr_material.Value];
                }
                else
                    armr_mat = line2.armr_material;

                // The match was made on CrcCode and description only, so the code mapping done
                // before it has no effect on which branch runs.
                if (line is null)
                {
                    // For screen and armour insulation a 0 is written as 0 without a lookup, while
                    // cndr_insulation is always looked up. For example, a source armr_insulation
                    // of 0 stays 0 even if 0 is not a key.
                    var newLine = new LibCables()
                    {
                        IdCondType = line2.IdCondType,
                        Favorite = line2.Favorite,
                        Description = line2.Description,
                        Manufacturer = line2.Manufacturer,
                        RatedCurrent = line2.RatedCurrent,
                        cndr_n = line2.cndr_n,
                        cndr_rc = line2.cndr_rc,
                        cndr_d = line2.cndr_d,
                        cndr_s = line2.cndr_s,
                        cndr_material = ConditionTypesDict[line2.cndr_material.Value],
                        cndr_t = line2.cndr_t,
                        cndr_insulation = ConditionTypesDict[line2.cndr_insulation],
                        cndr_r = line2.cndr_r,
                        cndr_l = line2.cndr_l,
                        cndr_c = line2.cndr_c,
                        scrn_d = line2.scrn_d,
                        scrn_s = line2.scrn_s,
                        scrn_material = scrn_mat,
                        scrn_t = line2.scrn_t,
                        scrn_insulation = line2.scrn_insulation == 0 ? 0 : ConditionTypesDict[line2.scrn_insulation],
                        scrn_r = line2.scrn_r,
                        scrn_l = line2.scrn_l,
                        scrn_c = line2.scrn_c,
                        armr_d = line2.armr_d,
                        armr_s = line2.armr_s,
                        armr_material = armr_mat,
                        armr_t = line2.armr_t,
                        armr_insulation = line2.armr_insulation == 0 ? 0 : ConditionTypesDict[line2.armr_insulation],
                        armr_r = line2.armr_r,
                        armr_l = line2.armr_l,
                        armr_c = line2.armr_c,
                        Notes = line2.Notes ?? "",
                        Reference = line2.Reference ?? "",
                        CrcCode = line2.CrcCode
                    };
                    var newline2 = gsTarget.LibCables.Add(newLine);
                }
                else
                {
                    // replace some properties only
                    line.cndr_material = ConditionTypesDict[line2.cndr_material.Value];
                    // The update branch rewrites all six mapped codes, three materials and three
                    // insulations, plus Favorite, Manufacturer, Notes and Reference. Counts,
                    // diameters, thicknesses and the r, l and c values keep the target's values.
                    line.cndr_insulation = ConditionTypesDict[line2.cndr_insulation];
                    line.scrn_material = scrn_mat;
                    line.scrn_insulation = line2.scrn_insulation == 0 ? 0 : ConditionTypesDict[line2.scrn_insulation];
                    line.armr_material = armr_mat;
                    line.armr_insulation = line2.armr_insulation == 0 ? 0 : ConditionTypesDict[line2.armr_insulation];
                    line.Favorite = line2.Favorite;
                    line.Manufacturer = line2.Manufacturer;
                    line.Notes = line2.Notes ?? "";
                    line.Reference = line2.Reference ?? "";
                }
            }
            gsTarget.SaveChanges();
        }

        /// <summary>
        /// Inserts or updates every LibSC row, which has one screen layer and no armour. The
        /// cndr_material and cndr_insulation rules are those of the cable method. The extra values
        /// cndr_ir and cndr_r1 to cndr_a3 are copied only when a row is inserted.
        /// </summary>
        private static void UpdateLibSC(GsDataEntities gsSource, GsDataEntities gsTarget, Dictionary<int, int> ConditionTypesDict)
        {
            // In this method line2 is the source row and line is the target row.
            foreach (var line2 in gsSource.LibSC)
            {
                int? scrn_mat;

                // find in gsTarget
                var line = gsTarget.LibSC.FirstOrDefault(c => c.CrcCode == line2.CrcCode && c.Description.ToLower().TrimEnd() == line2.Description.ToLower().TrimEnd());

                // update scrn_material
                if (line2.scrn_material is not null && line2.scrn_material != 0)
                {
                    scrn_mat = ConditionTypesDict[line2.scrn_material.Value];
                }
                else
                    scrn_mat = line2.scrn_material;

                if (line is null)
                {
                    var newLine = new LibSC()
                    {
                        IdCondType = line2.IdCondType,
                        Favorite = line2.Favorite,
                        Description = line2.Description,
                        Manufacturer = line2.Manufacturer,
                        RatedCurrent = line2.RatedCurrent,
                        cndr_n = line2.cndr_n,
                        cndr_d = line2.cndr_d,
                        cndr_s = line2.cndr_s,
                        cndr_material = ConditionTypesDict[line2.cndr_material.Value],
                        cndr_ir = line2.cndr_ir,
                        cndr_insulation = ConditionTypesDict[line2.cndr_insulation],
                        cndr_r = line2.cndr_r,
                        cndr_l = line2.cndr_l,
                        cndr_c = line2.cndr_c,
                        cndr_r1 = line2.cndr_r1,
                        cndr_a1 = line2.cndr_a1,
                        cndr_r2 = line2.cndr_r2,
                        cndr_a2 = line2.cndr_a2,
                        cndr_r3 = line2.cndr_r3,
                        cndr_a3 = line2.cndr_a3,
                        scrn_d = line2.scrn_d,
                        scrn_s = line2.scrn_s,
                        scrn_material = scrn_mat,
                        scrn_t = line2.scrn_t,
                        scrn_insulation = line2.scrn_insulation == 0 ? 0 : ConditionTypesDict[line2.scrn_insulation],
                        scrn_r = line2.scrn_r,
                        scrn_l = line2.scrn_l,
                        scrn_c = line2.scrn_c,
                        Notes = line2.Notes ?? "",
                        Reference = line2.Reference ?? "",
                        CrcCode = line2.CrcCode
                    };
                    var newline2 = gsTarget.LibSC.Add(newLine);
                }
                else
                {
                    // replace some properties only
                    line.cndr_material = ConditionTypesDict[line2.cndr_material.Value];
                    line.cndr_insulation = ConditionTypesDict[line2.cndr_insulation];
                    line.scrn_material = scrn_mat;
                    line.scrn_insulation = line2.scrn_insulation == 0 ? 0 : ConditionTypesDict[line2.scrn_insulation];
                    line.Favorite = line2.Favorite;
                    line.Manufacturer = line2.Manufacturer;
                    line.Notes = line2.Notes ?? "";
                    line.Reference = line2.Reference ?? "";
                }
            }
            var cnt = gsTarget.SaveChanges();
        }

        /// <summary>
        /// Two-winding transformers carry no material or insulation codes, so rows are copied or
        /// updated without the dictionary.
        /// </summary>
        private static void UpdateLibTransformers2W(GsDataEntities gsSource, GsDataEntities gsTarget)
        {
            foreach (var line2 in gsSource.LibTransformers2W)
            {
                // find in gsTarget
                var line = gsTarget.LibTransformers2W.FirstOrDefault(c => c.CrcCode == line2.CrcCode && c.Description.ToLower().TrimEnd() == line2.Description.ToLower().TrimEnd());

                // A matched two-winding transformer keeps its ratings, voltages, vsc, psc, i0, p0
                // and ConnGroup; only Favorite, Manufacturer, Notes and Reference are taken from
                // the source.
                if (line is null)
                {
                    // Unlike the conductor tables, no IdCondType is copied here; every other
                    // listed value is taken straight from the source row.
                    var newLine = new LibTransformers2W()
                    {
                        Favorite = line2.Favorite,
                        Description = line2.Description,
                        Manufacturer = line2.Manufacturer,
                        Phases = line2.Phases,
                        RatedPower = line2.RatedPower,
                        RatedFrequency = line2.RatedFrequency,
                        Vin = line2.Vin,
                        Vout = line2.Vout,
                        vsc = line2.vsc,
                        psc = line2.psc,
                        i0 = line2.i0,
                        p0 = line2.p0,
                        ConnGroup = line2.ConnGroup,
                        Notes = line2.Notes ?? "",
                        Reference = line2.Reference ?? "",
                        CrcCode = line2.CrcCode
                    };
                    var newline2 = gsTarget.LibTransformers2W.Add(newLine);
                }
                else
                {
                    // replace some properties only
                    line.Favorite = line2.Favorite;
                    line.Manufacturer = line2.Manufacturer;
                    line.Notes = line2.Notes ?? "";
                    line.Reference = line2.Reference ?? "";
                }
            }
            var cnt = gsTarget.SaveChanges();
        }

        /// <summary>
        /// Three-winding transformers use the same match-or-insert rule as the other tables, with
        /// no code remapping.
        /// </summary>
        private static void UpdateLibTransformers3W(GsDataEntities gsSource, GsDataEntities gsTarget)
        {
            foreach (var line2 in gsSource.LibTransformers3W)
            {
                // find in gsTarget
                var line = gsTarget.LibTransformers3W.FirstOrDefault(c => c.CrcCode == line2.CrcCode && c.Description.ToLower().TrimEnd() == line2.Description.ToLower().TrimEnd());

                // A matched three-winding transformer keeps all its per-winding powers, voltages
                // and vsc and psc values; only the four descriptive fields are overwritten, as in
                // the two-winding case.
                if (line is null)
                {
                    var newLine = new LibTransformers3W()
                    {
                        Favorite = line2.Favorite,
                        Description = line2.Description,
                        Manufacturer = line2.Manufacturer,
                        Phases = line2.Phases,
                        RatedPowerIn = line2.RatedPowerIn,
                        RatedPowerOut1 = line2.RatedPowerOut1,
                        RatedPowerOut2 = line2.RatedPowerOut2,
                        RatedFrequency = line2.RatedFrequency,
                        Vin = line2.Vin,
                        Vout1 = line2.Vout1,
                        Vout2 = line2.Vout2,
                        vsc_in_out1 = line2.vsc_in_out1,
                        vsc_in_out2 = line2.vsc_in_out2,
                        vsc_out1_out2 = line2.vsc_out1_out2,
                        psc_in_out1 = line2.psc_in_out1,
                        psc_in_out2 = line2.psc_in_out2,
                        psc_out1_out2 = line2.psc_out1_out2,
                        i0 = line2.i0,
                        p0 = line2.p0,
                        ConnGroup = line2.ConnGroup,
                        Notes = line2.Notes ?? "",
                        Reference = line2.Reference ?? "",
                        CrcCode = line2.CrcCode
                    };
                    var newline2 = gsTarget.LibTransformers3W.Add(newLine);
                }
                else
                {
                    // replace some properties only
                    line.Favorite = line2.Favorite;
                    line.Manufacturer = line2.Manufacturer;
                    line.Notes = line2.Notes ?? "";
                    line.Reference = line2.Reference ?? "";
                }
            }
            var cnt = gsTarget.SaveChanges();
        }

    }
}
