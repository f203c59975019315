using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
#pragma warning disable
#pragma warning restore

namespace GALRARIX.Scoreboard.My
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal sealed class MySettings : ApplicationSettingsBase
	{
		private static MySettings defaultInstance = (MySettings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings());
		public MySettings() : base()
		{
		}
		public static MySettings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}
namespace GALRARIX.Scoreboard.My
{
	[HideModuleName()]
	[StandardModule()]
	[DebuggerNonUserCode()]
	internal sealed class MySettingsProperty
	{
		[global::System.ComponentModel.Design.HelpKeyword("My.Settings")]
		internal static global::GALRARIX.Scoreboard.My.MySettings Settings
		{
			get
			{
				return MySettings.Default;
			}
		}
	}
}
