// Stand-in for Microsoft Project's interop (MSProject), the host program, which no registry serves.
// It holds the running program's active project, read from a project that Project saved as XML.
namespace MSProject
{
    /// <summary>
    /// The Project application.
    /// </summary>
    public interface _MSProject
    {
        Project ActiveProject { get; }

        void FileOpen(string Name);
    }

    /// <summary>
    /// The running Project. Project is a single-instance program, so every ApplicationClass is
    /// that one program and they share its active project.
    /// </summary>
    public class ApplicationClass : _MSProject
    {
        private static Project activeProject;

        public Project ActiveProject
        {
            get
            {
                return ApplicationClass.activeProject;
            }
        }

        /// <summary>
        /// Opens a project saved as XML (MSPDI) and makes it the active project. The project summary
        /// task, ID 0, is not one of its Tasks; a blank row (IsNull 1) stands as null.
        /// </summary>
        public void FileOpen(string Name)
        {
            System.Xml.Linq.XNamespace ns = "http://schemas.microsoft.com/project";
            Project project = new Project();
            foreach (System.Xml.Linq.XElement task in System.Xml.Linq.XDocument.Load(Name).Root.Element(ns + "Tasks").Elements(ns + "Task"))
            {
                int id = (int)task.Element(ns + "ID");
                if (id == 0)
                {
                    continue;
                }
                if ((int?)task.Element(ns + "IsNull") == 1)
                {
                    project.Tasks.Add(null);
                    continue;
                }
                project.Tasks.Add(new Task
                {
                    ID = id,
                    Name = (string)task.Element(ns + "Name"),
                    Start = (System.DateTime)task.Element(ns + "Start"),
                    Finish = (System.DateTime)task.Element(ns + "Finish"),
                    PercentComplete = (int)task.Element(ns + "PercentComplete")
                });
            }
            ApplicationClass.activeProject = project;
        }
    }

    public class Project
    {
        public Tasks Tasks { get; } = new Tasks();
    }

    /// <summary>
    /// A project's tasks in row order, with null for a blank row.
    /// </summary>
    public class Tasks : System.Collections.Generic.List<Task>
    {
    }

    public class Task
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public System.DateTime Start { get; set; }

        public System.DateTime Finish { get; set; }

        public int PercentComplete { get; set; }
    }
}
