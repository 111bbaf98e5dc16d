namespace CYVETOR.My
{
    /// <summary>
    /// The add-in's settings, read through one shared, synchronized default instance.
    /// </summary>
    internal sealed partial class MySettings : System.Configuration.ApplicationSettingsBase
    {
        private static MySettings defaultInstance = ((MySettings)(System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

        public static MySettings Default
        {
            get
            {
                return MySettings.defaultInstance;
            }
        }
    }
}
