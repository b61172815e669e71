namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Outcomes of the exports, as MessageResult codes.
    /// </summary>
    public enum MessageLabel
    {
        Correct = MessageResult.OK_SAVE3DMODEL,
        ErrCommandExecution = MessageResult.ERROR_UNKNOWFORMAT,
        ErrWriteFile = MessageResult.ERROR_SAVEFILEUNSAVED,
        ErrUnknown = MessageResult.ERROR_BLOCKEDBYUSER,
        NotSpecificallyTreated = MessageResult.WARNING_NOTCARRIEDOUT
    }

    /// <summary>
    /// Successful outcome of the imports, as a MessageResult code.
    /// </summary>
    public static class MessageCode
    {
        public const int Result_Success = MessageResult.OK_LOAD3DMODEL;
    }

    /// <summary>
    /// Failed outcomes of the imports, as MessageResult codes.
    /// </summary>
    public static class ErrorCode
    {
        public const int Err_Wrong_Import = MessageResult.ERROR_UNKNOWFORMAT;
        public const int Err_File_Not_Found = MessageResult.ERROR_OPENFILENOTFOUND;
        public const int Err_Open_File = MessageResult.ERROR_OPENFILEUNLOADED;
        public const int Err_Import_Canceled = MessageResult.ERROR_BLOCKEDBYUSER;
    }

    /// <summary>
    /// Placeholder outcome of an import that has not run yet, as a MessageResult code.
    /// </summary>
    public static class WarningCode
    {
        public const int Warning_Base = MessageResult.WARNING_NOTCARRIEDOUT;
    }

    /// <summary>
    /// Names the drawing gives its layers and text styles by default.
    /// </summary>
    public static class DrawingLayer
    {
        public const string Default = "Default";
    }
}
