using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;

namespace GALRARIX.ScoreboardConnection.My
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal sealed class MySettings : ApplicationSettingsBase
    {
        private static MySettings defaultInstance = ((MySettings)(SettingsBase.Synchronized(new MySettings())));
        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}

namespace GALRARIX.ScoreboardConnection.My
{
    [Microsoft.VisualBasic.HideModuleName, Microsoft.VisualBasic.CompilerServices.StandardModule, DebuggerNonUserCode]
    internal sealed class MySettingsProperty
    {
        [System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static MySettings Settings
        {
            get
            {
                return MySettings.Default;
            }
        }
    }
}
