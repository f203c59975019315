// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): ApplicationServices, the bases of the "My"
// template's MyApplication and My.User and the single-instance start-up arguments, only what src uses.
// Written from the program's callers.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Microsoft.VisualBasic.ApplicationServices
{
	/// <summary>
	/// Base of My.Application
	/// </summary>
	public class ApplicationBase
	{
		public ApplicationBase()
		{
		}
	}

	/// <summary>
	/// My.User
	/// </summary>
	public class User
	{
		public User()
		{
		}
	}

	/// <summary>
	/// The command line of a second start of the program, handed to the running one
	/// </summary>
	public class StartupEventArgs : CancelEventArgs
	{
		private readonly ReadOnlyCollection<string> m_oCommandLine;

		public StartupEventArgs(ReadOnlyCollection<string> Args)
		{
			m_oCommandLine = Args ?? new ReadOnlyCollection<string>(new string[0]);
		}

		public ReadOnlyCollection<string> CommandLine
		{
			get
			{
				return m_oCommandLine;
			}
		}
	}
}
