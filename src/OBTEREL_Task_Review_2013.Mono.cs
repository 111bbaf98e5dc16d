/*
 * Registers a COM add-in for Microsoft Project through Add-in Express and offers one Task Review
 * command in three places: a button on a shared custom ribbon tab, an item in a popup on the
 * classic menu bar, and a button on a separate command bar. The constructor runs
 * InitializeComponent, which creates every control inside one container, nests each control in its
 * parent and sets the module's name and host application. Storing a button through its property
 * attaches its click handler. Each of the three handlers creates a new TaskReviewClass and calls
 * Show on it. A second namespace exposes MySettings.Default through a static Settings property.
 */
namespace CYVETOR
{
    [System.Runtime.InteropServices.ProgId("CYVETOR.AddinModule")]
    [System.Runtime.InteropServices.Guid("4A0E6A4F-FC2A-4EDD-B259-BCF9B2381593")]
    public class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        /// <summary>
        /// Shared by all three Task Review buttons; each of them uses image index 0 from this list.
        /// </summary>
        private System.Windows.Forms.ImageList _ilTaskReview;
        private AddinExpress.MSO.ADXRibbonTab _AdxRibbonTab;
        private AddinExpress.MSO.ADXRibbonGroup _AdxRibbonGroup1;
        private AddinExpress.MSO.ADXRibbonButton _AdxRibbonBtnTaskReview2013;
        private AddinExpress.MSO.ADXMainMenu _AdxMainMenu;
        private AddinExpress.MSO.ADXCommandBarPopup _AdxCommandBarPopup1;
        private AddinExpress.MSO.ADXCommandBarButton _AdxMenuBtnTaskReview2013;
        private AddinExpress.MSO.ADXCommandBar _adxCBObterelTools;
        private AddinExpress.MSO.ADXCommandBarButton _AdxCBBTaskReview2013;
        private System.ComponentModel.IContainer components;
        
        internal virtual System.Windows.Forms.ImageList ilTaskReview
        {
            get
            {
                return this._ilTaskReview;
            }
            // Synchronized makes the setter lock on this module instance while it assigns; the
            // getter takes no lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._ilTaskReview = value;
            }
        }
        
        internal virtual AddinExpress.MSO.ADXRibbonTab AdxRibbonTab
        {
            get
            {
                return this._AdxRibbonTab;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._AdxRibbonTab = value;
            }
        }
        
        internal virtual AddinExpress.MSO.ADXRibbonGroup AdxRibbonGroup1
        {
            get
            {
                return this._AdxRibbonGroup1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._AdxRibbonGroup1 = value;
            }
        }
        
        /// <summary>
        /// Changing this property moves the OnClick subscription: the handler is removed from the
        /// old button and then added to the new one. Because of this, a replaced button no longer
        /// fires the handler, and assigning null only unhooks it.
        /// </summary>
        internal virtual AddinExpress.MSO.ADXRibbonButton AdxRibbonBtnTaskReview2013
        {
            get
            {
                return this._AdxRibbonBtnTaskReview2013;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._AdxRibbonBtnTaskReview2013 != null))
                {
                    this._AdxRibbonBtnTaskReview2013.OnClick -= this.AdxRibbonBtnTaskReview2013_OnClick;
                }
                this._AdxRibbonBtnTaskReview2013 = value;
                if ((this._AdxRibbonBtnTaskReview2013 != null))
                {
                    this._AdxRibbonBtnTaskReview2013.OnClick += this.AdxRibbonBtnTaskReview2013_OnClick;
                }
            }
        }
        
        internal virtual AddinExpress.MSO.ADXMainMenu AdxMainMenu
        {
            get
            {
                return this._AdxMainMenu;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._AdxMainMenu = value;
            }
        }
        
        internal virtual AddinExpress.MSO.ADXCommandBarPopup AdxCommandBarPopup1
        {
            get
            {
                return this._AdxCommandBarPopup1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._AdxCommandBarPopup1 = value;
            }
        }
        
        internal virtual AddinExpress.MSO.ADXCommandBarButton AdxMenuBtnTaskReview2013
        {
            get
            {
                return this._AdxMenuBtnTaskReview2013;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old button is unhooked before the field is overwritten, because after the
                // assignment it can no longer be reached.
                if ((this._AdxMenuBtnTaskReview2013 != null))
                {
                    this._AdxMenuBtnTaskReview2013.Click -= this.AdxMenuBtnTaskReview2013_Click;
                }
                this._AdxMenuBtnTaskReview2013 = value;
                if ((this._AdxMenuBtnTaskReview2013 != null))
                {
                    this._AdxMenuBtnTaskReview2013.Click += this.AdxMenuBtnTaskReview2013_Click;
                }
            }
        }
        
        internal virtual AddinExpress.MSO.ADXCommandBar adxCBObterelTools
        {
            get
            {
                return this._adxCBObterelTools;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._adxCBObterelTools = value;
            }
        }
        
        internal virtual AddinExpress.MSO.ADXCommandBarButton AdxCBBTaskReview2013
        {
            get
            {
                return this._AdxCBBTaskReview2013;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same swap as the menu button, applied to the button on the separate command bar.
                if ((this._AdxCBBTaskReview2013 != null))
                {
                    this._AdxCBBTaskReview2013.Click -= this.AdxCBBTaskReview2013_Click;
                }
                this._AdxCBBTaskReview2013 = value;
                if ((this._AdxCBBTaskReview2013 != null))
                {
                    this._AdxCBBTaskReview2013.Click += this.AdxCBBTaskReview2013_Click;
                }
            }
        }
        
        /// <summary>
        /// Controls are assigned through the properties, not the fields, so the three buttons get
        /// their click handlers. Each control is built with the shared container, and disposing
        /// that container disposes them too. Parents are filled through Controls.Add: the tab holds
        /// the group and the group holds the ribbon button. The menu bar holds the popup, which
        /// holds a button, and the command bar holds its own button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.ilTaskReview = new System.Windows.Forms.ImageList(this.components);
            this.AdxRibbonTab = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.AdxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.AdxRibbonBtnTaskReview2013 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.AdxMainMenu = new AddinExpress.MSO.ADXMainMenu(this.components);
            this.AdxCommandBarPopup1 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.AdxMenuBtnTaskReview2013 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCBObterelTools = new AddinExpress.MSO.ADXCommandBar(this.components);
            this.AdxCBBTaskReview2013 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            // 
            // ilTaskReview
            // 
            this.ilTaskReview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTaskReview.ImageStream")));
            this.ilTaskReview.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTaskReview.Images.SetKeyName(0, "aa2c.m.bmp");
            // 
            // AdxRibbonTab
            // 
            this.AdxRibbonTab.Caption = "OBTEREL";
            this.AdxRibbonTab.Controls.Add(this.AdxRibbonGroup1);
            this.AdxRibbonTab.Id = "adxRibbonTab_9eefbd9c90a0499bb32d17946b19ccfd";
            this.AdxRibbonTab.InsertAfterIdMso = "TabFormat";
            this.AdxRibbonTab.Ribbons = AddinExpress.MSO.ADXRibbons.msrProjectProject;
            this.AdxRibbonTab.Shared = true;
            // 
            // AdxRibbonGroup1
            // 
            this.AdxRibbonGroup1.Caption = "Base Tools";
            this.AdxRibbonGroup1.Controls.Add(this.AdxRibbonBtnTaskReview2013);
            this.AdxRibbonGroup1.Id = "adxRibbonGroup_7d885c9c0a27451789a8638752607949";
            this.AdxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.AdxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrProjectProject;
            this.AdxRibbonGroup1.Shared = true;
            // 
            // AdxRibbonBtnTaskReview2013
            // 
            this.AdxRibbonBtnTaskReview2013.Caption = "Task Review";
            this.AdxRibbonBtnTaskReview2013.Id = "adxRibbonButton_422d5247e36e4ad89a17f5d18c4aef07";
            this.AdxRibbonBtnTaskReview2013.Image = 0;
            this.AdxRibbonBtnTaskReview2013.ImageList = this.ilTaskReview;
            this.AdxRibbonBtnTaskReview2013.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AdxRibbonBtnTaskReview2013.Ribbons = AddinExpress.MSO.ADXRibbons.msrProjectProject;
            this.AdxRibbonBtnTaskReview2013.ScreenTip = "OBTEREL Task Review 2013";
            // 
            // AdxMainMenu
            // 
            this.AdxMainMenu.CommandBarName = "Menu Bar";
            this.AdxMainMenu.CommandBarTag = "48995621-46c6-44a0-8ecf-fb35acb738ca";
            this.AdxMainMenu.Controls.Add(this.AdxCommandBarPopup1);
            this.AdxMainMenu.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaProject;
            this.AdxMainMenu.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaProject;
            this.AdxMainMenu.Temporary = true;
            this.AdxMainMenu.UpdateCounter = 23;
            // 
            // AdxCommandBarPopup1
            // 
            this.AdxCommandBarPopup1.BeforeID = 30010;
            this.AdxCommandBarPopup1.Caption = "&OBTEREL";
            this.AdxCommandBarPopup1.Controls.Add(this.AdxMenuBtnTaskReview2013);
            this.AdxCommandBarPopup1.ControlTag = "95776f35-e9a1-4945-b017-5103534f9633";
            this.AdxCommandBarPopup1.Temporary = true;
            this.AdxCommandBarPopup1.UpdateCounter = 13;
            // 
            // AdxMenuBtnTaskReview2013
            // 
            this.AdxMenuBtnTaskReview2013.Caption = "Task Review";
            this.AdxMenuBtnTaskReview2013.ControlTag = "738ffcd9-12fe-4d3c-96c0-8c0d34445ad0";
            this.AdxMenuBtnTaskReview2013.Image = 0;
            this.AdxMenuBtnTaskReview2013.ImageList = this.ilTaskReview;
            this.AdxMenuBtnTaskReview2013.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AdxMenuBtnTaskReview2013.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.AdxMenuBtnTaskReview2013.Temporary = true;
            this.AdxMenuBtnTaskReview2013.TooltipText = "OBTEREL Task Review 2013";
            this.AdxMenuBtnTaskReview2013.UpdateCounter = 26;
            // 
            // adxCBObterelTools
            // 
            this.adxCBObterelTools.CommandBarName = "OBTEREL Tools";
            this.adxCBObterelTools.CommandBarTag = "6389c605-7d6c-4aed-abd4-f9675a234cd7";
            this.adxCBObterelTools.Controls.Add(this.AdxCBBTaskReview2013);
            this.adxCBObterelTools.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaProject;
            this.adxCBObterelTools.Temporary = true;
            this.adxCBObterelTools.UpdateCounter = 27;
            // 
            // AdxCBBTaskReview2013
            // 
            this.AdxCBBTaskReview2013.Caption = "Task Review";
            this.AdxCBBTaskReview2013.ControlTag = "9282af7c-f103-4d12-be97-c7b238903c0d";
            this.AdxCBBTaskReview2013.Image = 0;
            this.AdxCBBTaskReview2013.ImageList = this.ilTaskReview;
            this.AdxCBBTaskReview2013.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AdxCBBTaskReview2013.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.AdxCBBTaskReview2013.Temporary = true;
            this.AdxCBBTaskReview2013.TooltipText = "OBTEREL Task Review 2013";
            this.AdxCBBTaskReview2013.UpdateCounter = 31;
            // 
            // AddinModule
            // 
            this.AddinName = "Task Review 2013";
            this.Description = "OBTEREL Task Review 2013";
            this.Namespace = "OBTEREL";
            this.RegisterForAllUsers = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaProject;
        }
        
        /// <summary>
        /// Creates the container only if it is still null, so a call made before
        /// InitializeComponent still gets one. Later calls return that same instance.
        /// </summary>
        public override System.ComponentModel.IContainer GetContainer()
        {
            if ((this.components == null))
            {
                this.components = new System.ComponentModel.Container();
            }
            return this.components;
        }
        
        /// <summary>
        /// Runs when the assembly is registered for COM, with the type being registered, and hands
        /// that type to Add-in Express to register.
        /// </summary>
        [System.Runtime.InteropServices.ComRegisterFunction()]
        public static void AddinRegister(System.Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
        }
        
        /// <summary>
        /// The counterpart to AddinRegister, run when the assembly is unregistered for COM.
        /// </summary>
        [System.Runtime.InteropServices.ComUnregisterFunction()]
        public static void AddinUnregister(System.Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
        }
        
        /// <summary>
        /// Adds nothing to the base behaviour; it is the place to extend removal of the toolbar and
        /// menu controls.
        /// </summary>
        public override void UninstallControls()
        {
            base.UninstallControls();
        }
        
        /// <summary>
        /// The controls and their handlers exist only after this call, so any code that touches
        /// them must run after construction.
        /// </summary>
        public AddinModule()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Casts the host application on every access. If the host object does not implement
        /// _MSProject, the cast throws.
        /// </summary>
        public MSProject._MSProject MSProjectApp
        {
            get
            {
                return ((MSProject._MSProject)(this.HostApplication));
            }
        }
        
        /// <summary>
        /// Nothing is stored on the module, so every click creates and shows a new instance and no
        /// state carries over between clicks.
        /// </summary>
        private void AdxMenuBtnTaskReview2013_Click(object sender)
        {
            TaskReview2013.TaskReview taskReview = new TaskReview2013.TaskReviewClass();
            taskReview.Show();
        }
        
        /// <summary>
        /// The ribbon callback also passes the control and its pressed state; this handler uses
        /// neither, so it behaves exactly like the two command-bar handlers.
        /// </summary>
        private void AdxRibbonBtnTaskReview2013_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            TaskReview2013.TaskReview taskReview = new TaskReview2013.TaskReviewClass();
            taskReview.Show();
        }
        
        /// <summary>
        /// Command-bar button handler, with the same behaviour as the other two.
        /// </summary>
        private void AdxCBBTaskReview2013_Click(object sender)
        {
            TaskReview2013.TaskReview taskReview = new TaskReview2013.TaskReviewClass();
            taskReview.Show();
        }
    }
}

namespace CYVETOR.My
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [Microsoft.VisualBasic.HideModuleName()]
    [System.Diagnostics.DebuggerNonUserCode()]
    internal sealed class MySettingsProperty
    {
        /// <summary>
        /// Returns MySettings.Default on every read, so every caller sees the same settings object.
        /// </summary>
        [System.ComponentModel.Design.HelpKeyword("My.Settings")]
        internal static MySettings Settings
        {
            get
            {
                return MySettings.Default;
            }
        }
    }
}
