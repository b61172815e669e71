namespace A
{
    /// <summary>State of the calculation: running, waiting to go on, failed or cancelled.</summary>
    public enum CalculationStatus
    {
        /// <summary>Idle: no calculation under way.</summary>
        O,
        /// <summary>Running, set when a calculation starts.</summary>
        AN,
        /// <summary>Waiting: still under way; entities are not edited meanwhile.</summary>
        NN,
        /// <summary>Failed.</summary>
        JN,
        /// <summary>Cancelled.</summary>
        FN,
        // Names A/MainWindow.XR use that match none above (own values).
        XN
    }
}
