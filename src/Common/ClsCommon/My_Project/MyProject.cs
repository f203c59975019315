namespace GALRARIX.Common.My
{
    /// <summary>
    /// VB's My for this namespace: only My.Computer, which CommonFunctions uses for the clipboard.
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject
    {
        private static readonly global::Microsoft.VisualBasic.Devices.Computer m_oComputer = new global::Microsoft.VisualBasic.Devices.Computer();

        internal static global::Microsoft.VisualBasic.Devices.Computer Computer
        {
            get
            {
                return m_oComputer;
            }
        }
    }
}
