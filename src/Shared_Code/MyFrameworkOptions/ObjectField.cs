/*
 * An immutable name and value pair describing one field of an options object, as returned by
 * GetOptionsFields.
 */
using System.Runtime.CompilerServices;

namespace GALRARIX.OptionsModular
{
    public class ObjectField
    {
        private string m_sName;
        private object m_oValue;

        public ObjectField(string TheName, object TheValue)
        {
            m_sName = TheName;
            // A boxed value type is stored as a boxed copy, so later changes to the caller's box
            // are not seen here. A reference type is kept as the same reference.
            m_oValue = RuntimeHelpers.GetObjectValue(TheValue);
        }


        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        public object Value
        {
            get
            {
                return m_oValue;
            }
        }
    }
}
