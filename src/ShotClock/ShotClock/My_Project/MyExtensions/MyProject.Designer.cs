using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace GALRARIX.NetworkConnection.My
{
	[Microsoft.VisualBasic.CompilerServices.StandardModule()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
	[Microsoft.VisualBasic.HideModuleNameAttribute()]
	internal sealed partial class MyProject
	{
		
		[ComVisible(false)]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		internal sealed class ThreadSafeObjectProvider<T> where T : new()
		{
			private readonly global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> m_Context;
			
			internal T GetInstance
			{
				[DebuggerHidden()]
				get
				{
					T Instance;
					Instance = m_Context.Value;
					if (Instance == null)
					{
						Instance = new T();
						m_Context.Value = Instance;
					}
					return Instance;
				}
			}
			
			[DebuggerHidden()]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public ThreadSafeObjectProvider()
			{
				this.m_Context = new global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
			}
		}
		
		private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();
		
		private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();

		private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();

		private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
		internal static MyWebServices WebServices
		{
			[DebuggerHidden()]
			get
			{
                return m_MyWebServicesObjectProvider.GetInstance;
            }
		}

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
		internal static MyComputer Computer
		{
			[DebuggerHidden()]
			get
			{
                return m_ComputerObjectProvider.GetInstance;
            }
		}

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
		internal static MyApplication Application
		{
			[DebuggerHidden()]
			get
			{
                return m_AppObjectProvider.GetInstance;
            }
		}

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
		internal static Microsoft.VisualBasic.ApplicationServices.User User
		{
			[DebuggerHidden()]
			get
			{
                return m_UserObjectProvider.GetInstance;
            }
		}
	}
}
