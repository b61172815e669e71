using System;
using System.Collections.Generic;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Soil and project helpers of the windows. NN writes the pending changes of the open project
    /// to its database.
    /// </summary>
    public static class VQN
    {
        public static void NN(IApplication app)
        {
            YB.O(app);
        }

        /// <summary>
        /// The effective resistivity (Rho) and relative permittivity (Eps) at the frequency of a soil
        /// with low-frequency resistivity rho and high-frequency permittivity eps, under the soil's
        /// frequency-dependence model.
        /// </summary>
        public static JQN O(IApplication app, double rho, double eps, SoilFreqDep model, double frequency)
        {
            // A frequency-independent soil keeps its low-frequency resistivity and its
            // high-frequency permittivity at every frequency.
            if (model == SoilFreqDep.Independent)
            {
                return new JQN(rho, eps);
            }
            throw new NotSupportedException("VQN.O: the frequency-dependent soil models' formulas (" + model + ") are in no file.");
        }

        /// <summary>
        /// Works out again the effective values of the project's soil parameter, layers and zones at
        /// the project frequency (VN) with the parameter's model, as the project panel does when the
        /// frequency changes (the callers call it once new layers are built).
        /// </summary>
        public static void AN(IApplication app)
        {
            O(app, app.VN);
        }

        /// <summary>
        /// The project's soil parameter (YB.ksg), its effective values and those of its layers and
        /// zones worked out at the given frequency with the parameter's model (as BVN's wavelength
        /// works them out at a frequency); null when the project has none. The multilayer choice and
        /// the panel's soil refresh pass the project's frequency and read rhoe_eff after.
        /// </summary>
        public static XGSLabData.db.SoilParameter O(IApplication app, double frequency)
        {
            XGSLabData.db.SoilParameter param = YB.ksg(app);
            if (param == null)
            {
                return null;
            }
            SoilFreqDep model = (SoilFreqDep)param.CalcModel;
            JQN value = O(app, param.rhoe_lf, param.epsre_hf, model, frequency);
            param.rhoe_eff = value.Rho;
            param.epsre_eff = value.Eps;
            foreach (XGSLabData.db.SoilLayerItems layer in YB.ksh(app))
            {
                value = O(app, layer.Rho_lf, layer.Epsr_hf, model, frequency);
                layer.Rho_eff = value.Rho;
                layer.Epsr_eff = value.Eps;
            }
            foreach (XGSLabData.db.SoilZoneItems zone in YB.ksm(app))
            {
                value = O(app, zone.Rhoe_lf, zone.Epsre_hf, model, frequency);
                zone.Rhoe_eff = value.Rho;
                zone.Epsre_eff = value.Eps;
            }
            return param;
        }
        /// <summary>Whether the project's soil zones make a valid multizone model (MainWindow.InitProject on load; false marks the soil as not defined).</summary>
        public static bool O(IApplication app, List<XGSLabData.db.SoilZoneItems> zones)
        {
            // The soil zones' validation rule is in no file.
            throw new NotSupportedException("VQN.O(zones): the soil zones' validation is in no file.");
        }

        /// <summary>Resets the project's soil model data before the ribbon forces the uniform model (MainWindow.XR).</summary>
        public static void O(IApplication app)
        {
            // Which soil data the uniform switch resets is in no file.
            throw new System.NotSupportedException();
        }

        /// <summary>Rebuilds the zone data for the given zone count once the model is set to multizone (MainWindow.ON).</summary>
        public static void O(IApplication app, int zonesCount)
        {
            // The rule that builds a multizone model's zone data is in no file.
            throw new System.NotSupportedException();
        }

        /// <summary>Whether a soil value edited in the project panel's box (at the session's frequency) makes the soil a new single layer (the panel then rebuilds the layers).</summary>
        public static bool O(IApplication app, UnitTextEdit editor, double frequency)
        {
            // When an edited value rebuilds the soil as one layer is in no file.
            throw new NotSupportedException("VQN.O(app, editor, frequency): the rule for rebuilding the soil layer is in no file.");
        }
    }
}
