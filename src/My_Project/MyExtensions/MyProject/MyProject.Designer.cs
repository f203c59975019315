using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.MyServices.Internal;

namespace GALRARIX.Scoreboard.My
{
    [
        global::Microsoft.VisualBasic.HideModuleNameAttribute(),
        global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0"),
        global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()
    ]
    internal sealed partial class MyProject
    {
        static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();

        static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();

        static readonly ThreadSafeObjectProvider<User> m_UserObjectProvider = new ThreadSafeObjectProvider<User>();

        static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();
		
        [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            private readonly ContextValue<T> m_Context;

            internal T GetInstance
            {
                [DebuggerHidden()]
                get
                {
                    T Instance = m_Context.Value;
                    if ((Instance == null))
                    {
                        Instance = new T();
                        m_Context.Value = Instance;
                    }
                    return Instance;
                }
            }

            [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public ThreadSafeObjectProvider()
            {
                m_Context = new ContextValue<T>();
            }
        }

        [HelpKeyword("My.Computer")]
        internal static MyComputer Computer
        {
            [DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.User")]
        internal static User User
        {
            [DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }
		
        [HelpKeyword("My.WebServices")]
        internal static MyWebServices WebServices
        {
            [DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
    }
}
