namespace XGSLab.Forms
{
    #region ENUMERATIONS

    /// <summary>
    /// Indicate error type in scheduling.
    /// </summary>
    public enum ErrorScheduling
    {
        //ON ERROR
        FileNotClosed,  //Return without close file
        /// <summary>
        /// Each member takes the next value after FileNotClosed, so inserting a new member shifts
        /// the value of every member after it.
        /// </summary>
        OpenErr,        //Error Open File
        DebugErr,       //err in debug
        CalculationErr, //Err in calculating results
        SaveErr,        //Err in Save
        CloseErr,       //Err in close
        LineCalcErr,    //Err in line calculation
        AreaCalcErr,    //Err in area calculation
        SchedulingErr,  //Error in the scheduling
        ListedTwicePrj, //Listed twice
        NetsPrj,        //Nets are Active
        NotExistingPathErr, //Path not exists on scheduling project setting
        NotExistingProjectErr, //Project not exists on scheduling project setting
        OffTagNotFound, //OFF tag not found on scheduling project setting
        NotFoundSite,   //Not found site with siteName and siteConductorRef
        /// <summary>
        /// This is an error code for a rejected energized-time value; the range checks that raise
        /// it live elsewhere.
        /// </summary>
        NotValidValue, //Not valid value for energized time on scheduling project setting
        ResTagNotFound, //Res tag not found on scheduling project setting
        OnTagNotFound, //On tag not found on scheduling project setting
    }


    /// <summary>
    /// Indicate the information of the scheduling
    /// </summary>
    public enum InfoScheduling
    {
        /// <summary>
        /// SchedulingOk is zero, so a default InfoScheduling reads as a successful run.
        /// </summary>
        SchedulingOk,  //Scheduling correctly execute 
        //ON INFO
        OpenOk,         //Open Ok
        DebugOk,        //Debug OK
        CalculationOk,  //Results correct
        SaveOk,         //Save OK
        LineCalculationOk, //Line Calculation
        AreaCalculationOk, //AreaCalculationOk
        CloseOk,       //Close OK
    }

    /// <summary>
    /// Scheduling Status
    /// </summary>
    public enum SchedulingStatus
    {
        /// <summary>
        /// Idle is zero, so a fresh SchedulingStatus field starts as Idle until it is set to
        /// Running.
        /// </summary>
        Idle,
        Running,
    }

    #endregion
}
