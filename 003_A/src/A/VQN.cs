namespace A
{
    /// <summary>
    /// Soil and project helpers of the windows. NN writes the pending changes of the open project
    /// to its database.
    /// </summary>
    public static class VQN
    {
        public static void NN(IG app)
        {
            YB.O(app);
        }

        // xwx5:
        /// <summary>Resets the project's soil model data before the ribbon forces the uniform model (XW.XR).</summary>
        public static void O(IG app)
        {
            // Which soil data the uniform switch resets is in no file.
            throw new System.NotSupportedException();
        }

        /// <summary>Rebuilds the zone data for the given zone count once the model is set to multizone (XW.ON).</summary>
        public static void O(IG app, int zonesCount)
        {
            // The rule that builds a multizone model's zone data is in no file.
            throw new System.NotSupportedException();
        }

        /// <summary>The uniform soil's values at the given value of the session (XW.XR's uniform switch; its result is not read).</summary>
        public static object O(IG app, double value)
        {
            // The uniform soil's formula is in no file.
            throw new System.NotSupportedException();
        }
    }
}
