// Stand-in for Add-in Express (AddinExpress.MSO), a commercial library that no registry serves.
// It holds only the types and members that the add-in calls; the host raises a button's event
// through the button's PerformClick, as Office does on a click, and registers the add-in for Office.
namespace AddinExpress.MSO
{
    /// <summary>
    /// The ribbons that a ribbon control is shown on.
    /// </summary>
    public enum ADXRibbons
    {
        msrProjectProject
    }

    /// <summary>
    /// The Office applications that an add-in or a command bar supports.
    /// </summary>
    public enum ADXOfficeHostApp
    {
        ohaProject
    }

    /// <summary>
    /// How a command bar button shows its caption and icon.
    /// </summary>
    public enum ADXMsoButtonStyle
    {
        adxMsoButtonIconAndCaption
    }

    /// <summary>
    /// The ribbon control that Office hands to a ribbon callback.
    /// </summary>
    public interface IRibbonControl
    {
    }

    /// <summary>
    /// The base of an add-in: the module that the host creates and hands its application to.
    /// </summary>
    public abstract class ADXAddinModule
    {
        public object HostApplication { get; set; }

        public string AddinName { get; set; }

        public string Description { get; set; }

        public string Namespace { get; set; }

        public bool RegisterForAllUsers { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        /// <summary>
        /// The container that holds the module's ribbon, menu and toolbar components.
        /// </summary>
        public abstract System.ComponentModel.IContainer GetContainer();

        /// <summary>
        /// Takes the module's controls out of their bars, menus, tabs and ribbon groups, as removing
        /// them from the host would.
        /// </summary>
        public virtual void UninstallControls()
        {
            foreach (System.ComponentModel.IComponent component in this.GetContainer().Components)
            {
                (component as ADXControlOwner)?.Controls.Clear();
            }
        }

        /// <summary>
        /// Writes the Office add-in key of the module of type t, which makes the host load it.
        /// </summary>
        public static void ADXRegister(System.Type t)
        {
            ADXAddinModule module = (ADXAddinModule)System.Activator.CreateInstance(t);
            using (Microsoft.Win32.RegistryKey key = module.Hive().CreateSubKey(ADXAddinModule.AddinKeyName(t)))
            {
                key.SetValue("FriendlyName", module.AddinName);
                key.SetValue("Description", module.Description);
                key.SetValue("LoadBehavior", 3, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Uninstalls the controls of the module of type t and deletes its Office add-in key, if any.
        /// </summary>
        public static void ADXUnregister(System.Type t)
        {
            ADXAddinModule module = (ADXAddinModule)System.Activator.CreateInstance(t);
            module.UninstallControls();
            module.Hive().DeleteSubKey(ADXAddinModule.AddinKeyName(t), false);
        }

        /// <summary>
        /// HKEY_LOCAL_MACHINE when the add-in registers for all users, else HKEY_CURRENT_USER.
        /// </summary>
        private Microsoft.Win32.RegistryKey Hive()
        {
            return this.RegisterForAllUsers ? Microsoft.Win32.Registry.LocalMachine : Microsoft.Win32.Registry.CurrentUser;
        }

        /// <summary>
        /// The add-in key of type t for its host; Project (ohaProject) is the only one.
        /// </summary>
        private static string AddinKeyName(System.Type t)
        {
            return "Software\\Microsoft\\Office\\MS Project\\Addins\\" + System.Runtime.InteropServices.Marshal.GenerateProgIdForType(t);
        }
    }

    /// <summary>
    /// A ribbon, menu or toolbar component, added on creation to the container it is made on.
    /// </summary>
    public abstract class ADXComponent : System.ComponentModel.Component
    {
        protected ADXComponent(System.ComponentModel.IContainer container)
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// A component that holds child controls: a tab, a group, a bar, a menu or a popup.
    /// </summary>
    public abstract class ADXControlOwner : ADXComponent
    {
        protected ADXControlOwner(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public System.Collections.Generic.List<ADXComponent> Controls { get; } = new System.Collections.Generic.List<ADXComponent>();
    }

    public class ADXRibbonTab : ADXControlOwner
    {
        public ADXRibbonTab(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public string Caption { get; set; }

        public string Id { get; set; }

        public string InsertAfterIdMso { get; set; }

        public ADXRibbons Ribbons { get; set; }

        public bool Shared { get; set; }
    }

    public class ADXRibbonGroup : ADXControlOwner
    {
        public ADXRibbonGroup(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public string Caption { get; set; }

        public string Id { get; set; }

        public System.Drawing.Color ImageTransparentColor { get; set; }

        public ADXRibbons Ribbons { get; set; }

        public bool Shared { get; set; }
    }

    /// <summary>
    /// A ribbon or command bar button, which shows an image of its ImageList.
    /// </summary>
    public abstract class ADXButton : ADXComponent
    {
        protected ADXButton(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public string Caption { get; set; }

        public int Image { get; set; }

        public System.Windows.Forms.ImageList ImageList { get; set; }

        public System.Drawing.Color ImageTransparentColor { get; set; }

        /// <summary>
        /// Raises the button's click event, as Office does when the button is clicked.
        /// </summary>
        public abstract void PerformClick();
    }

    public class ADXRibbonButton : ADXButton
    {
        public ADXRibbonButton(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public event System.Action<object, IRibbonControl, bool> OnClick;

        public string Id { get; set; }

        public ADXRibbons Ribbons { get; set; }

        public string ScreenTip { get; set; }

        /// <summary>
        /// A plain ribbon button is never pressed, and the add-in reads nothing of Office's ribbon
        /// control, so none is passed.
        /// </summary>
        public override void PerformClick()
        {
            this.OnClick?.Invoke(this, null, false);
        }
    }

    /// <summary>
    /// A toolbar of the host.
    /// </summary>
    public class ADXCommandBar : ADXControlOwner
    {
        public ADXCommandBar(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public string CommandBarName { get; set; }

        public string CommandBarTag { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public bool Temporary { get; set; }

        public int UpdateCounter { get; set; }
    }

    /// <summary>
    /// The host's main menu, which Office keeps as a command bar of its own.
    /// </summary>
    public class ADXMainMenu : ADXCommandBar
    {
        public ADXMainMenu(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public ADXOfficeHostApp SupportedApp { get; set; }
    }

    public class ADXCommandBarPopup : ADXControlOwner
    {
        public ADXCommandBarPopup(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public int BeforeID { get; set; }

        public string Caption { get; set; }

        public string ControlTag { get; set; }

        public bool Temporary { get; set; }

        public int UpdateCounter { get; set; }
    }

    public class ADXCommandBarButton : ADXButton
    {
        public ADXCommandBarButton(System.ComponentModel.IContainer container) : base(container)
        {
        }

        public event System.Action<object> Click;

        public string ControlTag { get; set; }

        public ADXMsoButtonStyle Style { get; set; }

        public bool Temporary { get; set; }

        public string TooltipText { get; set; }

        public int UpdateCounter { get; set; }

        public override void PerformClick()
        {
            this.Click?.Invoke(this);
        }
    }
}
