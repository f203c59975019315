namespace GALRARIX.NetworkCommon.My.Resources
{

	
[global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
[global::System.Diagnostics.DebuggerNonUserCode, global::Microsoft.VisualBasic.HideModuleName(), global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class Resources
{

	private static global::System.Resources.ResourceManager resourceMan;

	private static global::System.Globalization.CultureInfo resourceCulture;

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static global::System.Resources.ResourceManager ResourceManager
	{
		get
		{
			if (object.ReferenceEquals(resourceMan, null))
			{
				global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("MD.NetworkCommon.Resources", typeof(Resources).Assembly);
				resourceMan = resourceManager;
			}
			return resourceMan;
		}
	}

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static global::System.Globalization.CultureInfo Culture
	{
		get
		{
			return resourceCulture;
		}
		set
		{
			resourceCulture = value;
		}
	}
}
}

namespace GALRARIX.NetworkCommon.My
{

	
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
{

	private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

	public MySettings()
	{
	}

	public static MySettings Default
	{
		get
		{
			MySettings instance = defaultInstance;
			return instance;
		}
	}
}




[global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
[global::System.Diagnostics.DebuggerNonUserCode, global::Microsoft.VisualBasic.HideModuleName()]
internal sealed class MySettingsProperty
{

	[global::System.ComponentModel.Design.HelpKeyword("My.Settings")]
	internal static MySettings Settings
	{
		get
		{
			return MySettings.Default;
		}
	}
}
}
