using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.ApplicationServices;

namespace GALRARIX.Scoreboard.My
{
    [
        global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")
    ]
    [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {

        [global::System.Diagnostics.DebuggerHidden()]
        [EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer() : 
                base()
        {
        }
    }
}
