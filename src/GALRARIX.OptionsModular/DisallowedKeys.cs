/*
 * Holds a set of keyboard keys and reports through IsKeyDisallowed whether a key is in it. The
 * dictionary works as a set: every value is true, and no value is ever read. A null array gives an
 * empty set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALRARIX.OptionsModular
{
    public class DisallowedKeys
    {
        private Dictionary<Keys, Boolean> m_oDisallowedKeys;

        public DisallowedKeys() : this(null) { }
        public DisallowedKeys(Keys[] TheDisallowedKeys)
        {
            m_oDisallowedKeys = new Dictionary<Keys, Boolean>();
            if (TheDisallowedKeys != null)
            {
                foreach (Keys oKey in TheDisallowedKeys)
                {
                    // The indexer is used instead of Add, so duplicate keys in the input array
                    // overwrite each other rather than throw.
                    m_oDisallowedKeys[oKey] = true;
                }
            }
        }

        #region "Methods and Methods"
        public Boolean IsKeyDisallowed(Keys TheKey)
        {
            return m_oDisallowedKeys.ContainsKey(TheKey);
        }
        #endregion
    }
}
