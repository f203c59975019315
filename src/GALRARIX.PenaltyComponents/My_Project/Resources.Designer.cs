using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.PenaltyComponents.My.Resources
{
	[StandardModule, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode, HideModuleName]
	internal sealed class Resources
	{

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (ReferenceEquals(resourceMan, (object)null))
				{
					ResourceManager TheProperty = new ResourceManager("GALRARIX.PenaltyComponents.Resources", typeof(Resources).Assembly);
					resourceMan = TheProperty;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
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

		internal static Bitmap action_add_16xLG
		{
			get
			{
				object obj = ResourceManager.GetObject("action_add_16xLG", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap action_add_HighRes
		{
			get
			{
				object obj = ResourceManager.GetObject("action_add_HighRes", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap action_Cancel_16xMD
		{
			get
			{
				object obj = ResourceManager.GetObject("action_Cancel_16xMD", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap arrow_run_HighRes
		{
			get
			{
				object obj = ResourceManager.GetObject("arrow_run_HighRes", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap Clear_HighRes
		{
			get
			{
				object obj = ResourceManager.GetObject("Clear_HighRes", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap More_HighRes
		{
			get
			{
				object obj = ResourceManager.GetObject("More_HighRes", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap PencilAngled_HighRes
		{
			get
			{
				object obj = ResourceManager.GetObject("PencilAngled_HighRes", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap Stop_HighRes
		{
			get
			{
				object obj = ResourceManager.GetObject("Stop_HighRes", resourceCulture);
				return (Bitmap)obj;
			}
		}
	}
}
