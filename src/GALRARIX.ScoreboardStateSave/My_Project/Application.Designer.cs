using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using global::Microsoft.VisualBasic.ApplicationServices;
using global::System.Runtime.CompilerServices;
using global::System.CodeDom.Compiler;

namespace GALRARIX.ScoreboardStateSave
{
    namespace My
    {

        // NOTE: This file is auto-generated; do not modify it directly. To make changes,
        // or if you encounter build errors in this file, go to the Project Designer
        // (go to Project Properties or double-click the My Project node in
        // Solution Explorer), and make changes on the Application tab.
        // 
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("MyTemplate", "8.0.0.0")]
        internal partial class MyApplication
            : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase
        {

            public MyApplication()
            {
            }



        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("MyTemplate", "8.0.0.0")]
        internal partial class MyComputer
            : global::Microsoft.VisualBasic.Devices.Computer
        {
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public MyComputer()
            {
            }
        }
    }
}
