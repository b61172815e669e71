namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Material types
    /// </summary>
    public enum MaterialType
    {
        Conductor = 0,
        Semi_Conductor,
        Insulator,
        Conductor_Covering,
        Air,
        IRON,
        // Material types ConductorEditControl filters the library by (LibMaterials.Type holds the name).
        SUour,
        ACSR,
        Copper,
        Alu,
        // The material the project check forbids unless carbon steel is allowed (DebugProject.IsMaterialAllowed).
        CARBON_STEEL,
        // The CAD import window's default soil material (LibMaterials.Type holds the name).
        Soil
    }
}
