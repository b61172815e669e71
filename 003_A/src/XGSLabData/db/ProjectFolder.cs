namespace XGSLabData.db
{
    /// <summary>
    /// A project's folder as the report pages take it (RO's general information page): the folder
    /// the project's files are kept in.
    /// </summary>
    public class ProjectFolder
    {
        public ProjectFolder(string path)
        {
            Path = path;
        }

        /// <summary>The folder's path.</summary>
        public string Path { get; }
    }
}
