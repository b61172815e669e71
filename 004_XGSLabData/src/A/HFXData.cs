namespace A
{
    /// <summary>
    /// Constants of the project storage (Project): folders under the user's folders (appended to
    /// Environment.GetFolderPath), the project file extension and the lock file extension.
    /// Part 003 has its own constants class HFX with other members under the same names.
    /// </summary>
    public static class HFXData
    {
        // Appended to the Personal / ApplicationData folder; CX also roots the working copies.
        public const string CX = "\\Projects\\";
        public const string RX = "\\Settings";
        public const string UX = "\\UserFiles";
        public const string EX = "\\Config";
        public const string VX = "\\Shared";

        // Sub-folders of a project's companion folder.
        public const string PX = "Data";
        public const string QX = "Output";
        public const string IX = "Documents";
        public const string BX = "Drawings";

        // Extensions (after the separator): project file (CN, also the working copy; UN the other
        // form the name may carry), data file, lock file.
        public const string CN = "sdf";
        public const string UN = "sdf";
        public const string RN = "sdf";
        public const string GX = "lock";
    }
}
