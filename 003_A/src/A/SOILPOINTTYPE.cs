namespace A
{
    /// <summary>
    /// The kind of soil point an element is (ElementEx.FP): MainWindow.OpenProject exports the time-domain results
    /// of the tower feet. 0 is no kind (an element not marked).
    /// </summary>
    public enum SOILPOINTTYPE
    {
        TOWER_FOOT = 1
    }
}
