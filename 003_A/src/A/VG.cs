namespace A
{
    /// <summary>Handles a message a calculation reports.</summary>
    public delegate void VG(object sender, RG e);
}
