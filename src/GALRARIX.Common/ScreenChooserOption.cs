/*
 * Holds one choice for the screen chooser: the text shown on its button and an optional
 * description. Both are set in the constructor and only read afterwards.
 */
namespace GALRARIX.Common
{
    /// <summary>
    /// A choice offered by frmScreenChooser: its button text and the description beside it.
    /// </summary>
    internal class ScreenChooserOption
    {
        private string m_sName;
        private string m_sDescription;

        public ScreenChooserOption(string TheName, string TheDescription)
        {
            m_sName = TheName;
            m_sDescription = TheDescription;
        }

        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        public string Description
        {
            get
            {
                return m_sDescription;
            }
        }
    }
}
