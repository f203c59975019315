// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): MyServices, the objects behind My.Computer.Registry,
// My.Computer.FileSystem and My.Computer.Clipboard, and the "My" template's per-thread store ContextValue, only the
// members src uses. Written from the program's callers.
using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;

namespace Microsoft.VisualBasic.MyServices
{
	/// <summary>
	/// My.Computer.Registry
	/// </summary>
	public class RegistryProxy
	{
		internal RegistryProxy()
		{
		}

		/// <summary>
		/// HKEY_CURRENT_USER
		/// </summary>
		public RegistryKey CurrentUser
		{
			get
			{
				return Registry.CurrentUser;
			}
		}
	}

	/// <summary>
	/// My.Computer.FileSystem
	/// </summary>
	public class FileSystemProxy
	{
		internal FileSystemProxy()
		{
		}

		/// <summary>
		/// Deletes the file for good; FileNotFoundException when there is none
		/// </summary>
		public void DeleteFile(string TheFile)
		{
			if (TheFile == null || TheFile.Length == 0)
			{
				throw new ArgumentNullException(nameof(TheFile));
			}
			string sPath = Path.GetFullPath(TheFile);
			if (Directory.Exists(sPath))
			{
				throw new ArgumentException("The given path is a directory, not a file: '" + TheFile + "'.", nameof(TheFile));
			}
			if (!File.Exists(sPath))
			{
				throw new FileNotFoundException("Could not find file '" + sPath + "'.", sPath);
			}
			File.Delete(sPath);
		}
	}

	/// <summary>
	/// My.Computer.Clipboard
	/// </summary>
	public class ClipboardProxy
	{
		internal ClipboardProxy()
		{
		}

		public void Clear()
		{
			System.Windows.Forms.Clipboard.Clear();
		}

		public void SetText(string Text)
		{
			System.Windows.Forms.Clipboard.SetText(Text);
		}
	}
}

namespace Microsoft.VisualBasic.MyServices.Internal
{
	/// <summary>
	/// A value kept per thread (the call context), as the "My" template's ThreadSafeObjectProvider keeps My.Computer
	/// and My.User
	/// </summary>
	public class ContextValue<T>
	{
		private readonly string m_sContextKey;

		public ContextValue()
		{
			m_sContextKey = Guid.NewGuid().ToString();
		}

		public T Value
		{
			get
			{
				// Here the value always lives in the call context; the VB runtime keeps it in the
				// current web request's items when there is a request.
				object oValue = CallContext.GetData(m_sContextKey);
				return oValue == null ? default(T) : (T)oValue;
			}
			set
			{
				CallContext.SetData(m_sContextKey, value);
			}
		}
	}
}
