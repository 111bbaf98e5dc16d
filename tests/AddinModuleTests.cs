namespace CYVETOR.Tests
{
    /// <summary>
    /// The add-in as the host loads it, and its Task Review controls as the host clicks them.
    /// </summary>
    public class AddinModuleTests
    {
        [Xunit.Fact]
        public void LoadingBuildsTheThreeTaskReviewControlsAndHandsOnTheHost()
        {
            MSProject.ApplicationClass application = new MSProject.ApplicationClass();
            CYVETOR.AddinModule module = new CYVETOR.AddinModule();
            module.HostApplication = application;

            System.Collections.Generic.List<System.Windows.Forms.Button> buttons = Host.Program.Buttons(module);

            // Each text is the path Buttons builds from the captions above the button, joined with
            // " > ", in the order the module's container holds its components.
            Xunit.Assert.Equal(new string[] { "OBTEREL > Base Tools > Task Review", "&OBTEREL > Task Review", "OBTEREL Tools > Task Review" }, System.Linq.Enumerable.Select(buttons, button => button.Text));
            Xunit.Assert.All(buttons, button => Xunit.Assert.Equal(new System.Drawing.Size(16, 16), button.Image.Size));
            // The module must expose the same object that was set as HostApplication.
            Xunit.Assert.Same(application, module.MSProjectApp);
        }

        [Xunit.Fact]
        public void EachTaskReviewControlOpensOneMoreWindowListingTheTasks()
        {
            // Every ApplicationClass shares one static active project, so the window's own new
            // ApplicationClass reads the project opened here.
            new MSProject.ApplicationClass().FileOpen("Project.xml");
            foreach (System.Windows.Forms.Button button in Host.Program.Buttons(new CYVETOR.AddinModule()))
            {
                // The count taken before the click shows that each click opens exactly one window,
                // and indexing with it picks out that new window.
                int windows = System.Windows.Forms.Application.OpenForms.Count;

                button.PerformClick();

                Xunit.Assert.Equal(windows + 1, System.Windows.Forms.Application.OpenForms.Count);
                TaskReview2013.TaskReviewClass window = (TaskReview2013.TaskReviewClass)System.Windows.Forms.Application.OpenForms[windows];
                // The ListView is the only control the window adds.
                System.Windows.Forms.ListView list = (System.Windows.Forms.ListView)window.Controls[0];
                // Each row's Text is the ID and SubItems[1] is the Name; null tasks get no row, so
                // IDs may skip.
                Xunit.Assert.Equal(new string[] { "1 Plan the move", "3 Pack the offices", "4 Move in" }, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<System.Windows.Forms.ListViewItem>(list.Items), item => item.Text + " " + item.SubItems[1].Text));
            }
        }

        [Xunit.Fact]
        public void RegisteringWritesTheOfficeAddinKeyAndUnregisteringDeletesIt()
        {
            string name = "Software\\Microsoft\\Office\\MS Project\\Addins\\CYVETOR.AddinModule";
            // Holds the highest parent key that was missing, so cleanup deletes only keys that
            // registering created along the way.
            string created = null;
            foreach (string parent in new string[] { "Software\\Microsoft", "Software\\Microsoft\\Office" })
            {
                if (created == null && Microsoft.Win32.Registry.LocalMachine.OpenSubKey(parent) == null)
                {
                    created = parent;
                }
            }
            // Records whether the add-in was already registered, so the finally block can register
            // it again.
            bool registered = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(name) != null;
            try
            {
                Host.Program.Main(new string[] { "/register" });

                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(name))
                {
                    Xunit.Assert.Equal("Task Review 2013", key.GetValue("FriendlyName"));
                    Xunit.Assert.Equal("OBTEREL Task Review 2013", key.GetValue("Description"));
                    Xunit.Assert.Equal(Microsoft.Win32.RegistryValueKind.DWord, key.GetValueKind("LoadBehavior"));
                    Xunit.Assert.Equal(3, key.GetValue("LoadBehavior"));
                }

                Host.Program.Main(new string[] { "/unregister" });
                Xunit.Assert.Null(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(name));
                // A second unregister must pass even though the key is already gone, because
                // DeleteSubKey is called with false.
                Host.Program.Main(new string[] { "/unregister" });
                Xunit.Assert.Null(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(name));
            }
            finally
            {
                if (registered)
                {
                    Host.Program.Main(new string[] { "/register" });
                }
                if (created != null)
                {
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(created, false);
                }
            }
        }
    }
}
