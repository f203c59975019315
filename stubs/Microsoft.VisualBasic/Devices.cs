// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): Devices, the bases of the "My" template's
// MyComputer (My.Computer), with the members src uses: Name, Registry, FileSystem and Clipboard.
// Written from the program's callers.
using System;
using Microsoft.VisualBasic.MyServices;

namespace Microsoft.VisualBasic.Devices
{
	/// <summary>
	/// My.Computer of a program without a user interface
	/// </summary>
	public class ServerComputer
	{
		private RegistryProxy m_oRegistry;
		private FileSystemProxy m_oFileSystem;

		public ServerComputer()
		{
		}

		/// <summary>
		/// The computer's name
		/// </summary>
		public string Name
		{
			get
			{
				return Environment.MachineName;
			}
		}

		public RegistryProxy Registry
		{
			get
			{
				if (m_oRegistry == null)
				{
					m_oRegistry = new RegistryProxy();
				}
				return m_oRegistry;
			}
		}

		public FileSystemProxy FileSystem
		{
			get
			{
				if (m_oFileSystem == null)
				{
					m_oFileSystem = new FileSystemProxy();
				}
				return m_oFileSystem;
			}
		}
	}

	/// <summary>
	/// My.Computer of a Windows Forms program
	/// </summary>
	public class Computer : ServerComputer
	{
		private ClipboardProxy m_oClipboard;

		public Computer()
		{
		}

		public ClipboardProxy Clipboard
		{
			get
			{
				if (m_oClipboard == null)
				{
					m_oClipboard = new ClipboardProxy();
				}
				return m_oClipboard;
			}
		}
	}
}
