// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): the Constants module, only the constants that
// src uses. Written from the program's callers.
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
	[StandardModule]
	public sealed class Constants
	{
		public const string vbCrLf = "\r\n";
		public const MsgBoxStyle vbOKOnly = MsgBoxStyle.OkOnly;
		public const MsgBoxStyle vbExclamation = MsgBoxStyle.Exclamation;

		private Constants()
		{
		}
	}
}
