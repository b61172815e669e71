namespace A
{
    /// <summary>Length unit of an imported model file (ModelImporter.Unit); FN, XN and JN are converted, JN and NN flag the other unit.</summary>
    public enum QVX
    {
        O,
        AN,
        NN,
        XN,
        FN,
        JN
    }

    /// <summary>Program that wrote the imported model file (ModelImporter chooses the record layout by it).</summary>
    public enum IVX
    {
        O,
        AN,
        NN,
        XN,
        FN
    }

    /// <summary>Block of the imported model file being read (ModelImporter).</summary>
    public enum VVX
    {
        O,
        AN,
        NN,
        XN,
        FN
    }
}
