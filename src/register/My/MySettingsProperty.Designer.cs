namespace GALRARIX.Registration.My
{
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using GALRARIX.Registration;

    [StandardModule, DebuggerNonUserCode, CompilerGenerated, HideModuleName]
    internal sealed class MySettingsProperty
    {
        [HelpKeyword("My.Settings")]
        internal static GALRARIX.Registration.My.MySettings Settings
        {
            get
            {
                return GALRARIX.Registration.My.MySettings.Default;
            }
        }
    }
}
