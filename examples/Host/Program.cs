namespace Host
{
    /// <summary>
    /// Does the host's part for the add-in and no more: it opens a project in the Project stand-in,
    /// loads CYVETOR.AddinModule and shows a button for each of the add-in's Task Review controls.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Opens the project file named by the first argument and shows the host window.
        /// </summary>
        [System.STAThread]
        public static void Main(string[] args)
        {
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
                else if (control is AddinExpress.MSO.ADXRibbonButton ribbonButton)
                {
                    buttons.Add(Program.Button(path + ribbonButton.Caption, ribbonButton.ImageList.Images[ribbonButton.Image], () => ribbonButton.PerformClick(false)));
                }
                else if (control is AddinExpress.MSO.ADXCommandBarButton barButton)
                {
                    buttons.Add(Program.Button(path + barButton.Caption, barButton.ImageList.Images[barButton.Image], barButton.PerformClick));
                }
            }
        }

        private static System.Windows.Forms.Button Button(string path, System.Drawing.Image image, System.Action click)
        {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button();
            button.Text = path;
            button.Image = image;
            button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            button.AutoSize = true;
            button.Click += (sender, e) => click();
            return button;
        }
    }
}
