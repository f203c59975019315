namespace GALRARIX.TimeComponents.My
{
  [global::Microsoft.VisualBasic.HideModuleNameAttribute(), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
  internal static class MySettingsProperty
  {
    [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
    internal static global::GALRARIX.TimeComponents.My.MySettings Settings
    {
      get
      {
        return global::GALRARIX.TimeComponents.My.MySettings.Default;
      }
    }
  }
}
