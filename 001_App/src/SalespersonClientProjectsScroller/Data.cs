namespace SalespersonClientProjectsScroller
{
    /// <summary>
    /// Holds one project for a client's project row.
    /// </summary>
    public class Data
    {
        public App.Project Project;

        public Data(App.Project project)
        {
            Project = project;
        }
    }
}
