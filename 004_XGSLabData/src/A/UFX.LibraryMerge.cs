/*
 * Copies library records from one GsDataEntities context into another, with the table chosen by
 * LibFormsType, and looks up library item descriptions by condition type and id. The two public
 * dispatchers first call the one-argument NN on source and then route to a per-table merge. O
 * sends rows from source into target, while AN swaps the contexts so rows flow from target into
 * source; both dispose target at the end. Each merge shown here reads every source row and looks
 * for a target row with an equal normalized description (and, for materials and soils, an equal
 * CrcCode). It inserts a copy when there is no match, otherwise refreshes a few text fields, and
 * saves once after the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public static partial class UFX
    {
        /// <summary>
        /// Dispatches a merge from source into target by form type, passing idMap only to the
        /// lightning-related routines. A form type with no case merges nothing, but target is still
        /// disposed, so the caller must not use target after this returns.
        /// </summary>
        public static void O(GsDataEntities source, GsDataEntities target, LibFormsType formType, Dictionary<int, int> idMap)
        {
            // Runs on source for every form type, including ones the switch does not handle,
            // before any merge starts.
            UFX.NN(source);
            switch (formType)
            {
                // Here the two-argument O copies LibMaterials rows, the two-argument AN copies
                // LibConstantsEN, the two-argument NN copies LibConstantsIEEE and the two-argument
                // XN copies LibSoils; the three-argument XN and the UpdateLib routines are
                // separate overloads.
                case LibFormsType.System_Conductors: { UFX.O(source, target); break; }
                case LibFormsType.System_Constant: { UFX.AN(source, target); break; }
                case LibFormsType.System_Materials: { UFX.NN(source, target); break; }
                case LibFormsType.System_Soils: { UFX.XN(source, target); break; }
                case LibFormsType.Lightning_Scenario: { UFX.XN(source, target, idMap); break; }
                case LibFormsType.Lightning_Conductors_1: { UpdateLibCables(source, target, idMap); break; }
                case LibFormsType.Lightning_Conductors_2: { UpdateLibLines(source, target, idMap); break; }
                case LibFormsType.UE_MaterTechn: { UpdateLibTransformers2W(source, target); break; }
                case LibFormsType.UE_RDUE: { UpdateLibTransformers3W(source, target); break; }
                case LibFormsType.Lightning_Scenario_Extended: { UpdateLibSC(source, target, idMap); break; }
                case LibFormsType.System_Constant_IEEE: { EN(source, target); break; }
            }
            // Disposing here ends the life of a context that the caller passed in.
            target.Dispose();
        }

        /// <summary>
        /// Every case mirrors O with the arguments swapped, passing target as the source and source
        /// as the target. Rows are therefore copied from target into source, and SaveChanges runs
        /// on source. NN still runs on source first, and target, which is only read from, is the
        /// context disposed.
        /// </summary>
        public static void AN(GsDataEntities source, GsDataEntities target, LibFormsType formType, Dictionary<int, int> idMap)
        {
            UFX.NN(source);
            switch (formType)
            {
                case LibFormsType.System_Conductors: { UFX.O(target, source); break; }
                case LibFormsType.System_Constant: { UFX.AN(target, source); break; }
                case LibFormsType.System_Materials: { UFX.NN(target, source); break; }
                case LibFormsType.System_Soils: { UFX.XN(target, source); break; }
                case LibFormsType.Lightning_Conductors_2: { UpdateLibLines(target, source, idMap); break; }
                case LibFormsType.Lightning_Conductors_1: { UpdateLibCables(target, source, idMap); break; }
                case LibFormsType.UE_MaterTechn: { UpdateLibTransformers2W(target, source); break; }
                case LibFormsType.Lightning_Scenario: { UFX.XN(target, source, idMap); break; }
                case LibFormsType.UE_RDUE: { UpdateLibTransformers3W(target, source); break; }
                case LibFormsType.Lightning_Scenario_Extended: { UpdateLibSC(target, source, idMap); break; }
                case LibFormsType.System_Constant_IEEE: { EN(target, source); break; }
            }
            target.Dispose();
        }

        /// <summary>
        /// Returns the Description of the library item, with the table picked by condType. NA,
        /// Conductor and Ground read LibConductors, Cables reads LibCables, Line_GndWires reads
        /// LibLines, and SubConductors or SubCables read LibSC. The row must match both ID and
        /// IdCondType, so an id that exists only under another condition type yields "".
        /// </summary>
        public static string O(this GsDataEntities context, int condType, int id)
        {
            try
            {
                switch ((CondType)condType)
                {
                    case CondType.NA:
                    case CondType.Conductor:
                    case CondType.Ground: { LibConductors conductor = (from item in context.LibConductors where item.ID == id && item.IdCondType == condType select item).FirstOrDefault<LibConductors>(); return (conductor == null) ? "" : conductor.Description; }
                    case CondType.Cables: { LibCables cable = (from item in context.LibCables where item.ID == id && item.IdCondType == condType select item).FirstOrDefault<LibCables>(); return (cable == null) ? "" : cable.Description; }
                    case CondType.Line_GndWires: { LibLines line = (from item in context.LibLines where item.ID == id && item.IdCondType == condType select item).FirstOrDefault<LibLines>(); return (line == null) ? "" : line.Description; }
                    case CondType.SubConductors:
                    case CondType.SubCables: { LibSC subConductor = (from item in context.LibSC where item.ID == id && item.IdCondType == condType select item).FirstOrDefault<LibSC>(); return (subConductor == null) ? "" : subConductor.Description; }
                    // Any int that maps to no listed CondType, including values outside the enum,
                    // gives an empty string rather than an error.
                    default: { return ""; }
                }
            }
            catch (Exception ex) { VL.O("O refs. UFX.", ex, null); }
            // Reached only after the query threw and the exception was logged, so callers see null
            // for a failure and "" for a miss.
            return null;
        }

        private static void O(GsDataEntities source, GsDataEntities target)
        {
            // The source rows are copied into a list first, so the whole source set is read before
            // any target lookup runs.
            using (List<LibMaterials>.Enumerator enumerator = source.LibMaterials.ToList<LibMaterials>().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    LibMaterials sourceMaterial = enumerator.Current;
                    // Two rows match when CrcCode is equal and the descriptions agree after
                    // lower-casing and trimming trailing white space (TrimEnd with an empty array
                    // trims white space). For example, "Copper " and "COPPER" both become "copper"
                    // and match if their CrcCode is the same.
                    LibMaterials libMaterials = target.LibMaterials.FirstOrDefault((LibMaterials item) => item.CrcCode == sourceMaterial.CrcCode && item.Description.ToLower().TrimEnd(new char[]
                    {
                    }) == sourceMaterial.Description.ToLower().TrimEnd(new char[]
                    {
                    }));
                    if (libMaterials == null)
                    {
                        // With no match, a full copy is added; a null Notes or Reference becomes
                        // "" and a null Color becomes "Black".
                        target.LibMaterials.Add(new LibMaterials
                        {
                            Type = sourceMaterial.Type,
                            Description = sourceMaterial.Description,
                            Rho = sourceMaterial.Rho,
                            AlphaRho = sourceMaterial.AlphaRho,
                            Epsr = sourceMaterial.Epsr,
                            Mur = sourceMaterial.Mur,
                            Notes = (sourceMaterial.Notes ?? ""),
                            Reference = (sourceMaterial.Reference ?? ""),
                            CrcCode = sourceMaterial.CrcCode,
                            Color = (sourceMaterial.Color ?? "Black")
                        });
                    }
                    else
                    {
                        // With a match, only Notes, Reference and Color are overwritten, so the
                        // target keeps its Rho, Epsr and other values; here a null Color becomes
                        // "", unlike the "Black" given to new rows.
                        libMaterials.Notes = (sourceMaterial.Notes ?? "");
                        libMaterials.Reference = (sourceMaterial.Reference ?? "");
                        libMaterials.Color = (sourceMaterial.Color ?? "");
                    }
                }
            }
            // A single SaveChanges after the loop commits every pending insert and update from
            // this merge at once.
            _ = target.SaveChanges();
        }

        /// <summary>
        /// Merges LibConstantsEN from source into target. Unlike materials and soils there is no
        /// CrcCode check, so the match rests only on the lower-cased, trailing-trimmed Description.
        /// </summary>
        private static void AN(GsDataEntities source, GsDataEntities target)
        {
            using (IEnumerator<LibConstantsEN> enumerator = ((IEnumerable<LibConstantsEN>)source.LibConstantsEN).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    LibConstantsEN sourceConstant = enumerator.Current;
                    LibConstantsEN libConstantsEN = target.LibConstantsEN.FirstOrDefault((LibConstantsEN item) => item.Description.ToLower().TrimEnd(new char[]
                    {
                    }) == sourceConstant.Description.ToLower().TrimEnd(new char[]
                    {
                    }));
                    if (libConstantsEN == null)
                    {
                        LibConstantsEN value = new LibConstantsEN
                        {
                            Description = sourceConstant.Description,
                            K = sourceConstant.K,
                            Beta = sourceConstant.Beta,
                            Tambient = sourceConstant.Tambient,
                            Tmax = sourceConstant.Tmax,
                            Notes = (sourceConstant.Notes ?? ""),
                            Reference = (sourceConstant.Reference ?? "")
                        };
                        target.LibConstantsEN.Add(value);
                    }
                    else
                    {
                        // An existing constant keeps its K, Beta and temperature values; only
                        // Notes and Reference are replaced, with null stored as "".
                        libConstantsEN.Notes = (sourceConstant.Notes ?? "");
                        libConstantsEN.Reference = (sourceConstant.Reference ?? "");
                    }
                }
            }
            target.SaveChanges();
        }

        /// <summary>
        /// Follows the same pattern for LibConstantsIEEE: it matches on normalized Description
        /// alone, copies every value into a new row when there is no match, and otherwise refreshes
        /// only Notes and Reference.
        /// </summary>
        private static void NN(GsDataEntities source, GsDataEntities target)
        {
            using (IEnumerator<LibConstantsIEEE> enumerator = ((IEnumerable<LibConstantsIEEE>)source.LibConstantsIEEE).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    LibConstantsIEEE sourceConstant = enumerator.Current;
                    LibConstantsIEEE libConstantsIEEE = target.LibConstantsIEEE.FirstOrDefault((LibConstantsIEEE item) => item.Description.ToLower().TrimEnd(new char[]
                    {
                    }) == sourceConstant.Description.ToLower().TrimEnd(new char[]
                    {
                    }));
                    if (libConstantsIEEE == null)
                    {
                        LibConstantsIEEE value = new LibConstantsIEEE
                        {
                            Description = sourceConstant.Description,
                            SigmaPercent = sourceConstant.SigmaPercent,
                            TCAP = sourceConstant.TCAP,
                            AlphaTr = sourceConstant.AlphaTr,
                            RhoTr = sourceConstant.RhoTr,
                            Tambient = sourceConstant.Tambient,
                            Tmax = sourceConstant.Tmax,
                            K0 = sourceConstant.K0,
                            Notes = (sourceConstant.Notes ?? ""),
                            Reference = (sourceConstant.Reference ?? "")
                        };
                        target.LibConstantsIEEE.Add(value);
                    }
                    else
                    {
                        libConstantsIEEE.Notes = (sourceConstant.Notes ?? "");
                        libConstantsIEEE.Reference = (sourceConstant.Reference ?? "");
                    }
                }
            }
            _ = target.SaveChanges();
        }

        /// <summary>
        /// Merges LibSoils, matching on CrcCode plus normalized Description as the materials merge
        /// does.
        /// </summary>
        private static void XN(GsDataEntities source, GsDataEntities target)
        {
            using (IEnumerator<LibSoils> enumerator = ((IEnumerable<LibSoils>)source.LibSoils).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    LibSoils sourceSoil = enumerator.Current;
                    LibSoils libSoils = target.LibSoils.FirstOrDefault((LibSoils item) => item.CrcCode == sourceSoil.CrcCode && item.Description.ToLower().TrimEnd(new char[]
                    {
                    }) == sourceSoil.Description.ToLower().TrimEnd(new char[]
                    {
                    }));
                    if (libSoils == null)
                    {
                        // Type, Notes and Reference are stored as "" when null in the source; the
                        // numeric soil properties are copied unchanged.
                        target.LibSoils.Add(new LibSoils
                        {
                            Favorite = sourceSoil.Favorite,
                            Description = sourceSoil.Description,
                            Rho = sourceSoil.Rho,
                            Epsr = sourceSoil.Epsr,
                            Mur = sourceSoil.Mur,
                            T0 = sourceSoil.T0,
                            Rho0 = sourceSoil.Rho0,
                            Alpha = sourceSoil.Alpha,
                            Beta = sourceSoil.Beta,
                            F = sourceSoil.F,
                            Type = (sourceSoil.Type ?? ""),
                            Notes = (sourceSoil.Notes ?? ""),
                            Reference = (sourceSoil.Reference ?? ""),
                            CrcCode = sourceSoil.CrcCode
                        });
                    }
                    else
                    {
                        // On a match, Favorite is carried over along with Notes and Reference,
                        // while Rho, T0, Alpha, Beta and the other numeric fields keep the
                        // target's values.
                        libSoils.Favorite = sourceSoil.Favorite;
                        libSoils.Notes = (sourceSoil.Notes ?? "");
                        libSoils.Reference = (sourceSoil.Reference ?? "");
                    }
                }
            }
            // Commits the soil inserts and updates in one call after every source row has been
            // processed.
            _ = target.SaveChanges();
        }
    }
}
