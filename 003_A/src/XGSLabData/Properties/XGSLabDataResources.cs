namespace XGSLabData.Properties
{
    /// <summary>
    /// Table of hidden texts, keyed by name (DH's unit labels, unit separators and conductor data
    /// row captions). Their content is not in the sources: the texts are not decoded, and each
    /// entry is a placeholder made from its name.
    /// </summary>
    internal class Resources
    {
        /// <summary>Not made; DH's nested OP derives from it to read the entries by DH.ForcesAndDrawing's alias name.</summary>
        protected Resources() { }

        internal static string DE_density_lbin3 => "#" + nameof(DE_density_lbin3);
        internal static string DE_len_in => "#" + nameof(DE_len_in);
        internal static string DE_mass_Nmm2 => "#" + nameof(DE_mass_Nmm2);
        internal static string DE_sect_mm2 => "#" + nameof(DE_sect_mm2);
        internal static string Js_Ju => "#" + nameof(Js_Ju);
        internal static string Js_Jy => "#" + nameof(Js_Jy);
        internal static string Js_Jz => "#" + nameof(Js_Jz);
        internal static string NZ_Conductor_ko => "#" + nameof(NZ_Conductor_ko);
        internal static string NZ_Conductor_ok => "#" + nameof(NZ_Conductor_ok);
        internal static string NZ_Emodulus => "#" + nameof(NZ_Emodulus);
        internal static string NZ_SpecificWeight => "#" + nameof(NZ_SpecificWeight);
        internal static string NZ_SubCondNum => "#" + nameof(NZ_SubCondNum);
        internal static string NZ_YieldingPoint => "#" + nameof(NZ_YieldingPoint);
        internal static string NZ_crossSectArea => "#" + nameof(NZ_crossSectArea);
        internal static string NZ_dropInterEgs => "#" + nameof(NZ_dropInterEgs);
        internal static string NZ_eqDia => "#" + nameof(NZ_eqDia);
        internal static string NZ_eqDia_datum_1 => "#" + nameof(NZ_eqDia_datum_1);
        internal static string NZ_eqDia_datum_2 => "#" + nameof(NZ_eqDia_datum_2);
        internal static string NZ_eqDia_datum_3 => "#" + nameof(NZ_eqDia_datum_3);
        internal static string SI_density_kgm3 => "#" + nameof(SI_density_kgm3);
        internal static string SI_len_mm => "#" + nameof(SI_len_mm);
        internal static string SI_mass_Nmm2 => "#" + nameof(SI_mass_Nmm2);
        internal static string SI_sect_mm2 => "#" + nameof(SI_sect_mm2);
    }
}
