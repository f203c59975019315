// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): CompilerServices.ProjectData and Versioned, the
// helpers the VB compiler emitted around Catch blocks and for TypeName, only the members that src calls.
// Written from the program's callers.
using System;

namespace Microsoft.VisualBasic.CompilerServices
{
	public sealed class ProjectData
	{
		/// <summary>
		/// The exception that VB's Err object describes on this thread
		/// </summary>
		[ThreadStatic]
		private static Exception m_oProjectError;

		private ProjectData()
		{
		}

		/// <summary>
		/// Records the caught exception as the current error (VB emits this at the start of each Catch block)
		/// </summary>
		public static void SetProjectError(Exception TheException)
		{
			m_oProjectError = TheException;
		}

		/// <summary>
		/// Forgets the current error (VB emits this when a Catch block ends)
		/// </summary>
		public static void ClearProjectError()
		{
			m_oProjectError = null;
		}
	}

	public sealed class Versioned
	{
		private Versioned()
		{
		}

		public static string TypeName(object Expression)
		{
			return Information.TypeName(Expression);
		}
	}
}
