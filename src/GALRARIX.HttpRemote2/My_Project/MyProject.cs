/*
 * Holds one Microsoft.VisualBasic Computer object, created when the class is first used, and hands
 * that same instance to every caller of Computer.
 */
namespace GALRARIX.HttpRemote2.My
{
    /// <summary>
    ///   The VB "My" template's My.Computer for this library
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class MyProject
    {
        /// <summary>
        /// Assigned once by the static initializer; nothing shown here replaces it.
        /// </summary>
        private static global::Microsoft.VisualBasic.Devices.Computer m_oComputer = new global::Microsoft.VisualBasic.Devices.Computer();

        internal static global::Microsoft.VisualBasic.Devices.Computer Computer
        {
            get
            {
                return m_oComputer;
            }
        }
    }
}
