/*
 * Exposes one shared instance wrapped by ApplicationSettingsBase.Synchronized, so calls on it are
 * synchronized across threads; it declares no settings.
 */
namespace Shot_Clock_Standard.My
{
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static MySettings defaultInstance = (MySettings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings());

        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
