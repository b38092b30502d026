/*
 * Wraps one App.Project as the per-row item that the project list cell binds to.
 */
using App;

namespace ProjectListScroller
{
    public class Data
    {
        public App.Project Project;
        public Data(App.Project project)
        {
            Project = project;
        }
    }
}
