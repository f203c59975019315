using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using global::Microsoft.VisualBasic.Devices;
using global::System.CodeDom.Compiler;

namespace GALRARIX.ScoreboardStateSave
{
    namespace My
    {


        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("MyTemplate", "8.0.0.0")]
        [global::Microsoft.VisualBasic.HideModuleName()]
        [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
        internal sealed partial class MyProject
        {
            private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
            private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
            private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
            private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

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
            internal static global::Microsoft.VisualBasic.ApplicationServices.User User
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

            [EditorBrowsable(EditorBrowsableState.Never)]
            [global::Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
            sealed internal partial class MyWebServices
            {
            }
        }
    }
}
