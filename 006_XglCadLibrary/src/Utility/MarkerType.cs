namespace XglCadLibrary.Utility
{
   
    /// <summary>
    /// How a marker is drawn. Null means no marker is shown.
    /// </summary>
    public enum MarkerType
    {
        Null,
        Sphere,
        Cylinder,
        Circles,
        // Names A/EJN, A/HomeForm use that match none above (own values).
        Start, CommonFit, Standard
    }
}
