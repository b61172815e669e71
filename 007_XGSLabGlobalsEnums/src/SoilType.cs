namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Soil type. Used in Library form
    /// </summary>
    public enum SoilType
    {
        Soil = 0,
        Soil_Covering,
        // The soil library kind the project panel lists (LibSoils.Type holds the name).
        Cable,
        // The zone soils the soil zone window (SoilZoneItemsForm) offers in its lookup.
        Zone,
        // Names A/TT use that match none above (own values).
        Dry,
        // SoilsLibraryForm's soil library row types (own values; their text is what the rows store).
        Sandy, Clayey
    }
}
