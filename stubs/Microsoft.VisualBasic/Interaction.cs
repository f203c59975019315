// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): the Interaction module, only MsgBox and the
// registry settings functions, which src calls. Written from the program's callers.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace Microsoft.VisualBasic
{
	[StandardModule]
	public sealed class Interaction
	{
		/// <summary>
		/// Where GetSetting and SaveSetting keep their values, under HKEY_CURRENT_USER
		/// </summary>
		private const string REGISTRY_ROOT = @"Software\VB and VBA Program Settings";

		private Interaction()
		{
		}

		#region MsgBox
		/// <summary>
		/// Shows Prompt in a message box; the title defaults to the calling program's title
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
		{
			string sPrompt;
			string sTitle;
			try
			{
				sPrompt = Prompt == null ? "" : Conversions.ToString(Prompt);
			}
			catch (Exception)
			{
				throw new ArgumentException("Argument 'Prompt' cannot be converted to type 'String'.", nameof(Prompt));
			}
			try
			{
				sTitle = Title == null ? ProgramTitle(Assembly.GetCallingAssembly()) : Conversions.ToString(Title);
			}
			catch (Exception)
			{
				throw new ArgumentException("Argument 'Title' cannot be converted to type 'String'.", nameof(Title));
			}

			MessageBoxButtons eButtons;
			switch ((int)Buttons & 0x0F)
			{
				case (int)MsgBoxStyle.OkOnly:
					eButtons = MessageBoxButtons.OK;
					break;
				case (int)MsgBoxStyle.OkCancel:
					eButtons = MessageBoxButtons.OKCancel;
					break;
				case (int)MsgBoxStyle.AbortRetryIgnore:
					eButtons = MessageBoxButtons.AbortRetryIgnore;
					break;
				case (int)MsgBoxStyle.YesNoCancel:
					eButtons = MessageBoxButtons.YesNoCancel;
					break;
				case (int)MsgBoxStyle.YesNo:
					eButtons = MessageBoxButtons.YesNo;
					break;
				case (int)MsgBoxStyle.RetryCancel:
					eButtons = MessageBoxButtons.RetryCancel;
					break;
				default:
					throw new ArgumentException("Argument 'Buttons' is not a valid value.", nameof(Buttons));
			}

			MessageBoxIcon eIcon;
			switch ((int)Buttons & 0x70)
			{
				case 0:
					eIcon = MessageBoxIcon.None;
					break;
				case (int)MsgBoxStyle.Critical:
					eIcon = MessageBoxIcon.Error;
					break;
				case (int)MsgBoxStyle.Question:
					eIcon = MessageBoxIcon.Question;
					break;
				case (int)MsgBoxStyle.Exclamation:
					eIcon = MessageBoxIcon.Warning;
					break;
				case (int)MsgBoxStyle.Information:
					eIcon = MessageBoxIcon.Information;
					break;
				default:
					throw new ArgumentException("Argument 'Buttons' is not a valid value.", nameof(Buttons));
			}

			MessageBoxDefaultButton eDefault;
			switch ((int)Buttons & 0x300)
			{
				case 0:
					eDefault = MessageBoxDefaultButton.Button1;
					break;
				case (int)MsgBoxStyle.DefaultButton2:
					eDefault = MessageBoxDefaultButton.Button2;
					break;
				case (int)MsgBoxStyle.DefaultButton3:
					eDefault = MessageBoxDefaultButton.Button3;
					break;
				default:
					throw new ArgumentException("Argument 'Buttons' is not a valid value.", nameof(Buttons));
			}

			MessageBoxOptions eOptions = 0;
			// Other option bits, such as SystemModal and MsgBoxSetForeground, are ignored here,
			// while VB passes them on to the message box.
			if ((Buttons & MsgBoxStyle.MsgBoxRight) != 0)
			{
				eOptions |= MessageBoxOptions.RightAlign;
			}
			if ((Buttons & MsgBoxStyle.MsgBoxRtlReading) != 0)
			{
				eOptions |= MessageBoxOptions.RtlReading;
			}

			DialogResult eResult = MessageBox.Show(sPrompt, sTitle, eButtons, eIcon, eDefault, eOptions);
			// DialogResult and MsgBoxResult share their numbers (OK 1 ... No 7)
			return (MsgBoxResult)(int)eResult;
		}

		/// <summary>
		/// The program's title (AssemblyTitle, else its assembly name), VB's default message box title
		/// </summary>
		private static string ProgramTitle(Assembly TheAssembly)
		{
			if (TheAssembly == null)
			{
				return "";
			}
			var oTitle = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(TheAssembly, typeof(AssemblyTitleAttribute));
			if (oTitle != null && !string.IsNullOrEmpty(oTitle.Title))
			{
				return oTitle.Title;
			}
			return TheAssembly.GetName().Name;
		}
		#endregion

		#region Registry settings
		/// <summary>
		/// The value Key of HKCU\Software\VB and VBA Program Settings\AppName\Section; Default when there is none
		/// </summary>
		public static string GetSetting(string AppName, string Section, string Key, string Default = "")
		{
			CheckPathComponent(AppName, nameof(AppName));
			CheckPathComponent(Section, nameof(Section));
			CheckPathComponent(Key, nameof(Key));
			if (Default == null)
			{
				Default = "";
			}

			object oValue;
			using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(SectionPath(AppName, Section)))
			{
				if (oKey == null)
				{
					return Default;
				}
				oValue = oKey.GetValue(Key, Default);
			}
			if (oValue == null || oValue is string)
			{
				return (string)oValue;
			}
			try
			{
				return Conversions.ToString(oValue);
			}
			catch (Exception)
			{
				throw new ArgumentException("Registry value '" + Key + "' is not a string.", nameof(Key));
			}
		}

		/// <summary>
		/// Stores Setting as the value Key of HKCU\Software\VB and VBA Program Settings\AppName\Section
		/// </summary>
		public static void SaveSetting(string AppName, string Section, string Key, string Setting)
		{
			CheckPathComponent(AppName, nameof(AppName));
			CheckPathComponent(Section, nameof(Section));
			CheckPathComponent(Key, nameof(Key));
			using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey(SectionPath(AppName, Section)))
			{
				if (oKey == null)
				{
					throw new ArgumentException("Unable to create the registry key for '" + AppName + "\\" + Section + "'.");
				}
				oKey.SetValue(Key, Setting ?? "");
			}
		}

		/// <summary>
		/// Removes the value Key of AppName\Section; without Key the whole Section, without Section the whole AppName
		/// </summary>
		public static void DeleteSetting(string AppName, string Section = null, string Key = null)
		{
			CheckPathComponent(AppName, nameof(AppName));
			if (Section != null && Section.Length == 0)
			{
				throw new ArgumentException("Argument 'Section' cannot be empty.", nameof(Section));
			}
			if (Key != null && Key.Length == 0)
			{
				throw new ArgumentException("Argument 'Key' cannot be empty.", nameof(Key));
			}

			if (Key != null)
			{
				if (Section == null)
				{
					throw new ArgumentException("Argument 'Section' is required with 'Key'.", nameof(Section));
				}
				using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(SectionPath(AppName, Section), true))
				{
					if (oKey == null)
					{
						throw new ArgumentException("Registry key '" + AppName + "\\" + Section + "' does not exist.", nameof(Section));
					}
					oKey.DeleteValue(Key);
				}
			}
			else if (Section != null)
			{
				using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(REGISTRY_ROOT + "\\" + AppName, true))
				{
					if (oKey == null)
					{
						throw new ArgumentException("Registry key '" + AppName + "' does not exist.", nameof(AppName));
					}
					oKey.DeleteSubKeyTree(Section);
				}
			}
			else
			{
				using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(REGISTRY_ROOT, true))
				{
					if (oKey == null)
					{
						throw new ArgumentException("Registry key '" + AppName + "' does not exist.", nameof(AppName));
					}
					oKey.DeleteSubKeyTree(AppName);
				}
			}
		}

		private static string SectionPath(string AppName, string Section)
		{
			return REGISTRY_ROOT + "\\" + AppName + "\\" + Section;
		}

		private static void CheckPathComponent(string Value, string ArgumentName)
		{
			if (Value == null || Value.Length == 0)
			{
				throw new ArgumentException("Argument '" + ArgumentName + "' cannot be Nothing or empty.", ArgumentName);
			}
		}
		#endregion
	}
}
