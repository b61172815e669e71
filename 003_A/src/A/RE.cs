namespace A
{
    /// <summary>Handles a message of the calculation library on its way to the window.</summary>
    public delegate void RE(object sender, PRIROBEXLibrary.Classes.Messages.MessageEventArgsEx e);
}
