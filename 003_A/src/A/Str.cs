/*
 * Defines a set of string keys, one per static property of Str, each formed from a '#' followed by
 * the property's own name. Every property is read-only and builds its value from constants alone,
 * so each read returns the same text, and no state is shared or changed. C# forbids two members
 * with the same name in one class, so no two keys can collide.
 */
namespace A
{
    /// <summary>
    /// The texts of the mechanical data library window (MechanicalDataLibraryForm reads them as ctx.Lang.STR[Str.X]),
    /// keyed by name. Their content is not in the sources: the texts are not decoded, and each
    /// entry is a placeholder made from its name, as the other named tables.
    /// </summary>
    internal static class Str
    {
        /// <summary>
        /// The key is built with nameof, so it follows the member's identifier exactly:
        /// STR_ACTUALIZAR_PROYECTO yields "#STR_ACTUALIZAR_PROYECTO". Renaming the property
        /// therefore also changes the key that callers receive.
        /// </summary>
        internal static string STR_ACTUALIZAR_PROYECTO => "#" + nameof(STR_ACTUALIZAR_PROYECTO);
        /// <summary>
        /// A suffix is part of the name and so part of the key: this returns
        /// "#STR_ACTUALIZAR_PROYECTO_text", which differs from the entry above.
        /// </summary>
        internal static string STR_ACTUALIZAR_PROYECTO_text => "#" + nameof(STR_ACTUALIZAR_PROYECTO_text);
        internal static string STR_AREA_INCH => "#" + nameof(STR_AREA_INCH);
        internal static string STR_BUNDLETYPE => "#" + nameof(STR_BUNDLETYPE);
        internal static string STR_CALCULATE => "#" + nameof(STR_CALCULATE);
        internal static string STR_CAL_SAVE_CAL => "#" + nameof(STR_CAL_SAVE_CAL);
        internal static string STR_CAL_SAVE_ERROR => "#" + nameof(STR_CAL_SAVE_ERROR);
        internal static string STR_CHECKSUM => "#" + nameof(STR_CHECKSUM);
        internal static string STR_CLONE => "#" + nameof(STR_CLONE);
        internal static string STR_COMM => "#" + nameof(STR_COMM);
        internal static string STR_CONDUCTOR_TYPE => "#" + nameof(STR_CONDUCTOR_TYPE);
        internal static string STR_GRID_CLEAR => "#" + nameof(STR_GRID_CLEAR);
        internal static string STR_ID => "#" + nameof(STR_ID);
        /// <summary>
        /// Keys ending in _TIP keep that ending, as in "#STR_MD_BUNDLESPACE_TIP".
        /// </summary>
        internal static string STR_MD_BUNDLESPACE_TIP => "#" + nameof(STR_MD_BUNDLESPACE_TIP);
        internal static string STR_MD_BUNNSUB_TIP => "#" + nameof(STR_MD_BUNNSUB_TIP);
        internal static string STR_MD_CALC => "#" + nameof(STR_MD_CALC);
        internal static string STR_MD_CALC_AREA_TIP => "#" + nameof(STR_MD_CALC_AREA_TIP);
        internal static string STR_MD_D1 => "#" + nameof(STR_MD_D1);
        internal static string STR_MD_D2 => "#" + nameof(STR_MD_D2);
        internal static string STR_MD_D3_TIP => "#" + nameof(STR_MD_D3_TIP);
        internal static string STR_MD_DELDATAQ => "#" + nameof(STR_MD_DELDATAQ);
        internal static string STR_MD_DRAG_TIP => "#" + nameof(STR_MD_DRAG_TIP);
        internal static string STR_MD_GAMA_FAC_TIP => "#" + nameof(STR_MD_GAMA_FAC_TIP);
        internal static string STR_MD_GEN => "#" + nameof(STR_MD_GEN);
        internal static string STR_MD_OUT => "#" + nameof(STR_MD_OUT);
        internal static string STR_MD_RECT_HEIGHT_TIP => "#" + nameof(STR_MD_RECT_HEIGHT_TIP);
        internal static string STR_MD_RECT_WIDTH_TIP => "#" + nameof(STR_MD_RECT_WIDTH_TIP);
        /// <summary>
        /// The key keeps the spelling exactly as written, "#STR_MD_SAVESUCCES", so changing the
        /// identifier's spelling changes this value too.
        /// </summary>
        internal static string STR_MD_SAVESUCCES => "#" + nameof(STR_MD_SAVESUCCES);
        internal static string STR_MD_TUBE_ODIAM_TIP => "#" + nameof(STR_MD_TUBE_ODIAM_TIP);
        internal static string STR_MD_UNSAVED_MECHTYPE => "#" + nameof(STR_MD_UNSAVED_MECHTYPE);
        internal static string STR_MECH_CALC => "#" + nameof(STR_MECH_CALC);
        internal static string STR_MTES_ERROR_CELL_VALID => "#" + nameof(STR_MTES_ERROR_CELL_VALID);
        internal static string STR_MTU_FEET => "#" + nameof(STR_MTU_FEET);
        internal static string STR_MTU_LBFT => "#" + nameof(STR_MTU_LBFT);
        internal static string STR_MTU_METERS => "#" + nameof(STR_MTU_METERS);
        internal static string STR_MTU_METERS2 => "#" + nameof(STR_MTU_METERS2);
        internal static string STR_MTU_NM => "#" + nameof(STR_MTU_NM);
        internal static string STR_NAME => "#" + nameof(STR_NAME);
        internal static string STR_SECTIONLENGTH_INCHES => "#" + nameof(STR_SECTIONLENGTH_INCHES);
        internal static string STR_SECTYPE => "#" + nameof(STR_SECTYPE);
        internal static string STR_SHAPE => "#" + nameof(STR_SHAPE);
        /// <summary>
        /// Entries are listed in alphabetical order by name. Nothing in the class depends on that
        /// order, so a new entry only needs a property of the same form.
        /// </summary>
        internal static string STR_YMD_SAVE => "#" + nameof(STR_YMD_SAVE);
    }
}
