/*
 * Holds the graphics area's view options (snap grid, selected view name, mesh extrusion and a
 * soil-clicking flag) plus a table of titles for each graph kind. InitGraphTitles builds the
 * table, looking up most titles through the Translator given to the constructor. GraphTitles stays
 * null until InitGraphTitles runs or a caller assigns a dictionary. Each later call rebuilds the
 * whole table from the translator's current answers.
 */
using System.Collections.Generic;
using XGSLabGlobals.Enums;
using XglCadLibrary;

namespace A
{
    public class GraphicsSettings
    {
        /// <summary>
        /// The owner is only stored here and is first used inside InitGraphTitles, so a null owner
        /// only causes a failure there, not at construction.
        /// </summary>
        public GraphicsSettings(Translator owner)
        {
            this._owner = owner;
        }

        private Translator _owner = null;
        /// <summary>
        /// All the flags start off. Their setters have no side effects, so changing one does
        /// nothing else by itself.
        /// </summary>
        private bool _snapGridOn = false;
        public bool SnapGridOn
        {
            get { return _snapGridOn; }
            set
            {
                _snapGridOn = value;
            }
        }

        /// <summary>
        /// Starts as the top view's name. It is a plain string, so a name that matches no view is
        /// stored without complaint.
        /// </summary>
        private string _selectedView = XglGlobalVars.TopView.Name;
        public string SelectedView
        {
            get { return _selectedView; }
            set
            {
                _selectedView = value;
            }
        }

        private bool _showMeshExtrusion = false;
        public bool ShowMeshExtrusion
        {
            get { return _showMeshExtrusion; }
            set
            {
                _showMeshExtrusion = value;
            }
        }

        //Use for soil clicking
        private bool _clickingSoilMZ = false;
        public bool ClickingSoilMZ
        {
            get { return _clickingSoilMZ; }
            set
            {
                _clickingSoilMZ = value;
            }
        }
        /// <summary>
        /// No initializer: reading this before InitGraphTitles returns null, and a caller may also
        /// assign its own dictionary through the setter.
        /// </summary>
        private Dictionary<EnumerationGraph, string> _graphTitles;
        public Dictionary<EnumerationGraph, string> GraphTitles
        {
            get
            {
                // Returns the live dictionary, not a copy, so a caller that edits an entry changes
                // the title for every other reader until the next InitGraphTitles.
                return this._graphTitles;
            }
            set
            {
                this._graphTitles = value;
            }
        }

        /// <summary>
        /// Most titles pass a GDN.O lookup through _owner.O and so follow the translator. Undefined
        /// is a fixed empty string, and Diagnostic, Preview and Custom use GDN.O alone, without
        /// translation. FrequencyResponseComparison joins three parts: a translated title, an
        /// untranslated GDN.O(5810) piece and another translated title. Several graph kinds share
        /// one lookup; StepVoltageProfile, StepVoltageMap and StepVoltageSurface all use
        /// GDN.O(297067), so they show the same title.
        /// </summary>
        public void InitGraphTitles()
        {
            // A brand-new dictionary is assigned on each call rather than updating entries, so
            // titles set by hand are lost. The collection initializer adds keys one by one, so a
            // repeated key would throw ArgumentException. A graph kind left out has no entry, and
            // an indexer lookup on it throws KeyNotFoundException.
            GraphTitles = new Dictionary<EnumerationGraph, string>
            {
                { EnumerationGraph.Undefined, "" },
                { EnumerationGraph.Layout, _owner.O(GDN.O(296883)) },
                { EnumerationGraph.Potential, _owner.O(GDN.O(296906)) },
                { EnumerationGraph.TouchVoltage, _owner.O(GDN.O(296929)) },
                { EnumerationGraph.ElectricField, _owner.O(GDN.O(296952)) },
                { EnumerationGraph.MagneticField, _owner.O(GDN.O(296975)) },
                { EnumerationGraph.CurrentDensity, _owner.O(GDN.O(296998)) },
                { EnumerationGraph.PotentialProfile, _owner.O(GDN.O(297021)) },
                { EnumerationGraph.TouchVoltageProfile, _owner.O(GDN.O(297044)) },
                { EnumerationGraph.StepVoltageProfile, _owner.O(GDN.O(297067)) },
                { EnumerationGraph.ElectricFieldProfile, _owner.O(GDN.O(297090)) },
                { EnumerationGraph.MagneticFieldProfile, _owner.O(GDN.O(297113)) },
                { EnumerationGraph.CurrentDensityProfile, _owner.O(GDN.O(177575)) },
                { EnumerationGraph.ConductorVoltageProfile, _owner.O(GDN.O(297136)) },
                { EnumerationGraph.LeakageDensityProfile, _owner.O(GDN.O(139060)) },
                { EnumerationGraph.PotentialMap, _owner.O(GDN.O(297159)) },
                { EnumerationGraph.TouchVoltageMap, _owner.O(GDN.O(297159)) },
                { EnumerationGraph.StepVoltageMap, _owner.O(GDN.O(297067)) },
                { EnumerationGraph.ElectricFieldMap, _owner.O(GDN.O(297090)) },
                { EnumerationGraph.MagneticFieldMap, _owner.O(GDN.O(297113)) },
                { EnumerationGraph.CurrentDensityMap, _owner.O(GDN.O(177575)) },
                { EnumerationGraph.ConductorVoltageMap, _owner.O(GDN.O(297182)) },
                { EnumerationGraph.PotentialSurface, _owner.O(GDN.O(297205)) },
                { EnumerationGraph.TouchVoltageSurface, _owner.O(GDN.O(297228)) },
                { EnumerationGraph.StepVoltageSurface, _owner.O(GDN.O(297067)) },
                { EnumerationGraph.ElectricFieldSurface, _owner.O(GDN.O(297090)) },
                { EnumerationGraph.MagneticFieldSurface, _owner.O(GDN.O(297113)) },
                { EnumerationGraph.LeakageDensityMap, _owner.O(GDN.O(139060)) },
                { EnumerationGraph.CurrentDensitySurface, _owner.O(GDN.O(177575)) },
                { EnumerationGraph.ConductorVoltageSurface, _owner.O(GDN.O(297251)) },
                { EnumerationGraph.LeakageDensitySurface, _owner.O(GDN.O(139060)) },
                { EnumerationGraph.SoilModelApparent, _owner.O(GDN.O(297274)) },
                { EnumerationGraph.SoilModelTwoLayer, _owner.O(GDN.O(297274)) },
                { EnumerationGraph.SoilModelMultiLayer, _owner.O(GDN.O(297274)) },
                { EnumerationGraph.FrequencyResponse, _owner.O(GDN.O(177805)) },
                { EnumerationGraph.FrequencyResponseComparison, _owner.O(GDN.O(177805)) + GDN.O(5810) + _owner.O(GDN.O(15640)) },
                { EnumerationGraph.GroundPotentialRise, _owner.O(GDN.O(297297)) },
                { EnumerationGraph.GridImpedance, _owner.O(GDN.O(177644)) },
                { EnumerationGraph.SelfImpedance, _owner.O(GDN.O(297320)) },
                { EnumerationGraph.MutualImpedance, _owner.O(GDN.O(297343)) },
                { EnumerationGraph.LeakageCurrent, _owner.O(GDN.O(177621)) },
                { EnumerationGraph.LongitudinalCurrent, _owner.O(GDN.O(297366)) },
                { EnumerationGraph.InducedVoltage, _owner.O(GDN.O(297389)) },
                { EnumerationGraph.ConductorPotential, _owner.O(GDN.O(297412)) },
                { EnumerationGraph.ConductorCurrentReal, _owner.O(GDN.O(297435)) },
                { EnumerationGraph.ConductorCurrentImaginary, _owner.O(GDN.O(297458)) },
                { EnumerationGraph.ShieldCurrentReal, _owner.O(GDN.O(297435)) },
                { EnumerationGraph.ShieldCurrentImaginary, _owner.O(GDN.O(297458)) },
                { EnumerationGraph.FaultCurrent, _owner.O(GDN.O(297481)) },
                { EnumerationGraph.SplitFactor, _owner.O(GDN.O(177690)) },
                { EnumerationGraph.ReductionFactor, _owner.O(GDN.O(297504)) },
                { EnumerationGraph.TowerCurrent, _owner.O(GDN.O(297527)) },
                { EnumerationGraph.TowerPotential, _owner.O(GDN.O(177667)) },
                { EnumerationGraph.TowerVoltageStart, _owner.O(GDN.O(297550)) },
                { EnumerationGraph.TowerVoltageEnd, _owner.O(GDN.O(297550)) },
                { EnumerationGraph.TowerConductorPotential, _owner.O(GDN.O(297412)) },
                { EnumerationGraph.CableCurrent, _owner.O(GDN.O(297573)) },
                { EnumerationGraph.CablePotential, _owner.O(GDN.O(177736)) },
                { EnumerationGraph.CableSheathCurrent, _owner.O(GDN.O(297596)) },
                { EnumerationGraph.CableSheathVoltage, _owner.O(GDN.O(297619)) },
                { EnumerationGraph.CableCoreVoltage, _owner.O(GDN.O(177713)) },
                { EnumerationGraph.CableVoltageStart, _owner.O(GDN.O(297642)) },
                { EnumerationGraph.CableVoltageEnd, _owner.O(GDN.O(297642)) },
                { EnumerationGraph.CableConductorPotential, _owner.O(GDN.O(297412)) },
                { EnumerationGraph.TransientVoltageStart, _owner.O(GDN.O(297665)) },
                { EnumerationGraph.TransientVoltageEnd, _owner.O(GDN.O(297665)) },
                { EnumerationGraph.TransientCurrent, _owner.O(GDN.O(297688)) },
                { EnumerationGraph.Diagnostic, GDN.O(297711) },
                { EnumerationGraph.SpectrumReal, _owner.O(GDN.O(177782)) },
                { EnumerationGraph.SpectrumImaginary, _owner.O(GDN.O(177782)) },
                { EnumerationGraph.SpectrumModule, _owner.O(GDN.O(177782)) },
                { EnumerationGraph.SpectrumPhase, _owner.O(GDN.O(177782)) },
                { EnumerationGraph.Preview, GDN.O(251730) },
                { EnumerationGraph.Custom, GDN.O(90987) }
            };
        }

        /// <summary>Builds the graph titles again with the owner's translator (InitGraphTitles), under the name the main window calls after a language change.</summary>
        public void O()
        {
            // Code that kept a reference to the previous GraphTitles dictionary still sees the old
            // titles and has to read the property again.
            InitGraphTitles();
        }
    }
}
