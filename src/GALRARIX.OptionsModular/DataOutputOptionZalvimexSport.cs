/*
 * An immutable pair of an Id and a display Name for one sport choice;
 * DataOutputOption.ZalvimexSport matches this Id against the selected sport id option.
 */
using System;

namespace GALRARIX.OptionsModular
{
    class DataOutputOptionZalvimexSport
    {
        private String m_sId;
        private String m_sName;

        public DataOutputOptionZalvimexSport(String Id, String Name)
        {
            m_sId = Id;
            m_sName = Name;
        }

        #region "Methods and Properties"
        public String Id
        {
            get { return m_sId; }
        }

        public String Name
        {
            get { return m_sName; }
        }
        #endregion
    }
}
