namespace XGSLabGlobals.Enums
{
            /// <summary>
            /// Debug warning enumeration
            /// </summary>
        public enum XGSLabDebugWarn
        {
            NoWarn,
            TooShort,
            TooShortTD,
            TooShortCov,
            TooLong,
            TooLongVertical,
            AerialAtZeroHz,
            TransfPortZ0,
            LongImpPortZ0,
            TooLowFreqPipe,
            LikelyMissingEarth,
            MzTooHighFreq,
            SoilInhomog,
            OppositeSourceConductor,
            SourceNodeKirchhoffI,
            SourceNodeKirchhoffVJ,
	        LongConnection,
            TooCloseNotIncident,
            Coincident,

            // The name the project check (DebugProject) uses for an element longer than its step
            // advises.
            _CW_CONDUCTOR_STEP_FAR = TooLong,
        }

}
