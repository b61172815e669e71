namespace A
{
    /// <summary>
    /// The field names of the mechanical data library rows (MechanicalDataLibraryForm finds its grid columns by them:
    /// ColumnByFieldName(MechanicalLibraryFields.X), e.Column.FieldName == MechanicalLibraryFields.X); each is the name of its field.
    /// </summary>
    internal static class MechanicalLibraryFields
    {
        internal const string CrcCode = nameof(CrcCode);
        internal const string Description = nameof(Description);
        internal const string ID = nameof(ID);
        internal const string IdCondType = nameof(IdCondType);
        internal const string IdCondType2 = nameof(IdCondType2);
        internal const string IdCondType3 = nameof(IdCondType3);
        internal const string IdCrosSectionType = nameof(IdCrosSectionType);
        internal const string bndl_cs = nameof(bndl_cs);
        internal const string bndl_n = nameof(bndl_n);
        internal const string mchn_E = nameof(mchn_E);
        internal const string mchn_b = nameof(mchn_b);
        internal const string mchn_c = nameof(mchn_c);
        internal const string mchn_d = nameof(mchn_d);
        internal const string mchn_d1 = nameof(mchn_d1);
        internal const string mchn_d2 = nameof(mchn_d2);
        internal const string mchn_d3 = nameof(mchn_d3);
        internal const string mchn_fy = nameof(mchn_fy);
        internal const string mchn_s = nameof(mchn_s);
        internal const string mchn_w = nameof(mchn_w);
    }
}
