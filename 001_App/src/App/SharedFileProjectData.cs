namespace App
{
    /// <summary>
    /// A row of the shared-files list: the file, its project and the cell showing it (null while none does).
    /// </summary>
    public class SharedFileProjectData
    {
        public SharedFile SharedFile;
        public Project Project;
        public SharedFilesCellView RelatedCellView;

        public SharedFileProjectData(SharedFile sharedFile, Project project)
        {
            SharedFile = sharedFile;
            Project = project;
        }
    }
}
