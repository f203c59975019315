/*
 * Holds one MyComputer, built when the type initializes; the options upgrader reads the registry
 * through it.
 */
namespace Shot_Clock_Standard.My
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly MyComputer m_oComputer = new MyComputer();

        internal static MyComputer Computer
        {
            get
            {
                return m_oComputer;
            }
        }
    }
}
