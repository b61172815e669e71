namespace XGSLab.Controls
{
    /// <summary>
    /// Numbers of the project panel's messages in the translator's table (Translator.O((int)n)).
    /// The numbers the messages have in the program are in no file, so each has its own value
    /// here; the messages themselves are hidden text.
    /// </summary>
    public enum eMessagesBase
    {
        DBQ78 = 1,
        LABEL372,
        LABEL374,
        LABEL375,
        LABEL376,
        LABEL544,
        LABEL547,
        MSGR3750,
        MSGR3780
    }
}
