namespace A
{
    /// <summary>What the CAD manager reads from the project: one kind of drawing data each.</summary>
    public enum CadDataKind
    {
        /// <summary>Layers.</summary>
        O,
        /// <summary>Entities.</summary>
        AN,
        /// <summary>Equipment.</summary>
        NN,
        /// <summary>The drawing file of the project.</summary>
        XN,
        /// <summary>Custom views.</summary>
        FN,
        /// <summary>Connections.</summary>
        JN,
        /// <summary>Templates.</summary>
        EN,
    }
}
