namespace A
{
    /// <summary>
    /// Soil and project helpers of the windows. NN writes the pending changes of the open project
    /// to its database.
    /// </summary>
    public static class VQN
    {
        /// <summary>
        /// The effective resistivity and relative permittivity of a soil at frequency f under its
        /// frequency model: a frequency-independent soil keeps its low-frequency resistivity and its
        /// high-frequency permittivity. The frequency-dependent models' formulas are in no file.
        /// </summary>
        public static JQN O(IG app, double rho, double eps, XGSLabGlobals.Enums.SoilFreqDep model, double f)
        {
            if (model == XGSLabGlobals.Enums.SoilFreqDep.Independent)
                return new JQN(rho, eps);
            // The formulas of the frequency-dependent soil models are in no file.
            throw new System.NotSupportedException("VQN.O: the frequency-dependent soil model " + model + " is in no file");
        }

        public static void NN(IG app)
        {
            YB.O(app);
        }
    }
}
