/*
 * Gives one lazily free, shared MyApplication instance to code in this namespace.
 */
namespace GALRARIX.Options.My
{
    [Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly MyApplication m_oApplication = new MyApplication();

        internal static MyApplication Application
        {
            get
            {
                return m_oApplication;
            }
        }
    }
}
