namespace Host
{
    /// <summary>
    /// Does the host's part for the add-in and no more: it opens a project in the Project stand-in,
    /// loads CYVETOR.AddinModule and shows a button for each of the add-in's Task Review controls.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Opens the project file named by the first argument and shows the host window; or, as
        /// regasm does, registers the add-in with /register or unregisters it with /unregister.
        /// </summary>
        [System.STAThread]
        public static void Main(string[] args)
        {
            if (args[0] == "/register" || args[0] == "/unregister")
            {
                Program.Register(args[0] == "/register");
                return;
            }
            MSProject.ApplicationClass application = new MSProject.ApplicationClass();
            application.FileOpen(args[0]);
            CYVETOR.AddinModule module = new CYVETOR.AddinModule();
            module.HostApplication = application;
            System.Windows.Forms.FlowLayoutPanel panel = new System.Windows.Forms.FlowLayoutPanel();
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            panel.Controls.AddRange(Program.Buttons(module).ToArray());
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            form.Text = "Microsoft Project - " + module.AddinName;
            form.Controls.Add(panel);
            System.Windows.Forms.Application.Run(form);
        }

        /// <summary>
        /// Calls the add-in's COM register or unregister function, found by its attribute, then
        /// prints the values of the Office add-in key, or that it is gone.
        /// </summary>
        private static void Register(bool register)
        {
            System.Type type = typeof(CYVETOR.AddinModule);
            System.Type attribute = register ? typeof(System.Runtime.InteropServices.ComRegisterFunctionAttribute) : typeof(System.Runtime.InteropServices.ComUnregisterFunctionAttribute);
            foreach (System.Reflection.MethodInfo method in type.GetMethods())
            {
                if (method.IsDefined(attribute, false))
                {
                    method.Invoke(null, new object[] { type });
                }
            }
            Microsoft.Win32.RegistryKey hive = new CYVETOR.AddinModule().RegisterForAllUsers ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
            string name = "Software\\Microsoft\\Office\\MS Project\\Addins\\" + System.Runtime.InteropServices.Marshal.GenerateProgIdForType(type);
            using (Microsoft.Win32.RegistryKey key = hive.OpenSubKey(name))
            {
                System.Console.WriteLine(hive.Name + "\\" + name + (key == null ? " is gone" : ""));
                foreach (string value in key == null ? new string[0] : key.GetValueNames())
                {
                    System.Console.WriteLine("  " + value + " = " + key.GetValue(value));
                }
            }
        }

        /// <summary>
        /// A button for each button of the add-in, found by walking its container from the ribbon
        /// tabs, the main menu and the toolbars, captioned with the path a user sees and showing the
        /// control's image. A click raises the control's own event.
        /// </summary>
        public static System.Collections.Generic.List<System.Windows.Forms.Button> Buttons(AddinExpress.MSO.ADXAddinModule module)
        {
            System.Collections.Generic.List<System.Windows.Forms.Button> buttons = new System.Collections.Generic.List<System.Windows.Forms.Button>();
            foreach (System.ComponentModel.IComponent component in module.GetContainer().Components)
            {
                if (component is AddinExpress.MSO.ADXRibbonTab tab)
                {
                    Program.AddButtons(buttons, tab.Caption + " > ", tab.Controls);
                }
                else if (component is AddinExpress.MSO.ADXMainMenu menu)
                {
                    Program.AddButtons(buttons, "", menu.Controls);
                }
                else if (component is AddinExpress.MSO.ADXCommandBar bar)
                {
                    Program.AddButtons(buttons, bar.CommandBarName + " > ", bar.Controls);
                }
            }
            return buttons;
        }

        private static void AddButtons(System.Collections.Generic.List<System.Windows.Forms.Button> buttons, string path, System.Collections.Generic.List<AddinExpress.MSO.ADXComponent> controls)
        {
            foreach (AddinExpress.MSO.ADXComponent control in controls)
            {
                if (control is AddinExpress.MSO.ADXRibbonGroup group)
                {
                    Program.AddButtons(buttons, path + group.Caption + " > ", group.Controls);
                }
                else if (control is AddinExpress.MSO.ADXCommandBarPopup popup)
                {
                    Program.AddButtons(buttons, path + popup.Caption + " > ", popup.Controls);
                }
                else if (control is AddinExpress.MSO.ADXButton adxButton)
                {
                    System.Windows.Forms.Button button = new System.Windows.Forms.Button();
                    button.Text = path + adxButton.Caption;
                    button.Image = adxButton.ImageList.Images[adxButton.Image];
                    button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    button.AutoSize = true;
                    button.Click += (sender, e) => adxButton.PerformClick();
                    buttons.Add(button);
                }
            }
        }
    }
}
