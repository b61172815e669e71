namespace XGSLabGlobals.Enums
{
        /// <summary>
        /// "GSA Explorer" report modules
        /// </summary>
        public enum GsaReportModules
        {
            General,
            WaveForm,
            Soil,
            ElectrodesData,
            Limits,
            Results,
            Touch_and_Step_Voltages,
            Conductor_Sizing,
            Earting_Currents,
            List_of_Items,
            // Report modules of their own (the report list ReportOptionsForm, the structural report IZ).
            PriroBexPipeline, PowerFrequencyOverVoltagesCalc, EarthPotentialRise, TransientResponseEMTP,
            OverVoltagesEMTPATPDRAW, CommunicationIndution, AccessoryCalc,
            LoadsCases, Capacity, BucklingControl, Foundations, CentreofStiffness, FEMJoints,
            // Names A/IZ, A/ReportOptionsForm use that match none above (own values).
            Elements, Design, ProtectiveEarthConductors, GroundingCurrents, XGroundingElectrode
        }

}
