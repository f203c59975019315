/*
 * Keeps a set of key options so that, during loading, no two of them share a key and none uses a
 * disallowed key. Loading goes through BeforeDeserialize, then each KeyOption's DeserializeValue
 * or SetValueToDefault calls back into this class, then AfterDeserialize. While loading, the first
 * option to claim a key keeps it. Later claimants, disallowed keys and non-empty defaults get
 * Keys.None and are queued, and AfterDeserialize then gives each queued option its default or a
 * free letter.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GALRARIX.OptionsModular
{
    public class KeyGroup
    {
        public delegate void DeserializeDelegate();


        private List<KeyOption> m_oKeyOptions;
        private DisallowedKeys m_oDisallowedKeys;

        /// <summary>
        /// Options that got Keys.None during loading and still need a key; it is filled only while
        /// loading and used in AfterDeserialize.
        /// </summary>
        private List<KeyOption> m_oKeysNeedingDefault;
        /// <summary>
        /// Keys already claimed during the current load; it is used as a set, and Keys.None is
        /// never added.
        /// </summary>
        private Dictionary<Keys, bool> m_oKeysInUse;
        private bool m_Deserializing;


        public KeyGroup() :
            this(null)
        {
        }

        public KeyGroup(DisallowedKeys TheDisallowedKeys)
        {
            m_oKeyOptions = new List<KeyOption>();
            m_oKeysNeedingDefault = new List<KeyOption>();
            m_oKeysInUse = new Dictionary<Keys, bool>();
            m_Deserializing = false;

            m_oDisallowedKeys = TheDisallowedKeys;
        }

        public void AddKeyOption(KeyOption TheKeyOption)
        {
            if (m_oKeyOptions.Contains(TheKeyOption))
            {
                return;
            }
            m_oKeyOptions.Add(TheKeyOption);
        }

        public void RemoveKeyOption(KeyOption TheKeyOption)
        {
            m_oKeyOptions.Remove(TheKeyOption);
        }

        public int KeyOptionCount
        {
            get
            {
                return m_oKeyOptions.Count;
            }
        }


        /// <summary>
        /// Brackets a load callback so the group state is reset before it and queued defaults are
        /// settled after it; if the callback throws, AfterDeserialize is skipped and the group
        /// stays in loading mode.
        /// </summary>
        public void DeserializeWrapper(DeserializeDelegate DeserializeCallback)
        {
            BeforeDeserialize();
            DeserializeCallback();
            AfterDeserialize();
        }

        public void BeforeDeserialize()
        {
            m_oKeysNeedingDefault.Clear();
            m_oKeysInUse.Clear();
            m_Deserializing = true;
           
        }

        public void AfterDeserialize()
        {
            m_Deserializing = false;
            // The flag is cleared first so the hooks pass keys through unchanged from here on,
            // then queued options are settled in the order they were queued.
            SetKeyOptionsToDefaults(m_oKeysNeedingDefault, m_oKeysInUse);
        }

        /// <summary>
        /// Called from KeyOption.DeserializeValue; first come, first served, so for two options
        /// both loading as F1, the second gets Keys.None and is queued.
        /// </summary>
        public Keys KeyOptionDeserializing(KeyOption TheKeyOption, Keys TheKey)
        {
            if (!m_Deserializing)
            {
                return TheKey;
            }

            if (TheKey == Keys.None)
            {
                return TheKey;
            }

            if (m_oKeysInUse.ContainsKey(TheKey) || IsKeyDisallowed(TheKey))
            {
                m_oKeysNeedingDefault.Add(TheKeyOption);
                return Keys.None;
            }

            m_oKeysInUse[TheKey] = true;
            return TheKey;
        }

        /// <summary>
        /// During loading a non-empty default is deferred rather than applied, so defaults cannot
        /// take keys that options loaded later will claim. Outside loading the default is returned
        /// as is, with no clash check.
        /// </summary>
        public Keys KeyOptionSettingToDefault(KeyOption TheKeyOption, Keys TheDefaultKey)
        {
            if (!m_Deserializing)
            {
                return TheDefaultKey;
            }

            if (TheDefaultKey == Keys.None)
            {
                return TheDefaultKey;
            }

            m_oKeysNeedingDefault.Add(TheKeyOption);
            return Keys.None;
        }

        public void SetAllToDefault()
        {
            // A fresh in-use set means every option in the group is reassigned, and options
            // earlier in the list get first pick of their defaults.
            Dictionary<Keys, bool> KeysInUse = new Dictionary<Keys, bool>();
            SetKeyOptionsToDefaults(m_oKeyOptions, KeysInUse);
        }

        public KeyOption GetKeyOptionUsingKey(Keys TheKey)
        {
            return GetKeyOptionUsingKey(TheKey, null);
        }

        public KeyOption GetKeyOptionUsingKey(Keys TheKey, KeyOption ExcludeKeyOption)
        {
            // Keys.None never matches, so options with no key are not reported as using the same
            // key.
            if (TheKey == Keys.None)
            {
                return null;
            }
            // Returns the first option in the order they were added whose key matches, skipping
            // the excluded option by reference.
            return m_oKeyOptions.Find(CurKeyOption =>
                {
                    if (CurKeyOption == ExcludeKeyOption)
                    {
                        return false;
                    }
                    return (CurKeyOption.Value == TheKey);
                }
            );
        }


        private void SetKeyOptionsToDefaults(
                List<KeyOption> TheKeyOptions, 
                Dictionary<Keys, bool> KeysInUse
                )
        {
            foreach (KeyOption TheKeyOption in TheKeyOptions)
            {
                Keys TheDefaultKey = TheKeyOption.DefaultValue;
                // Fallback when the default is taken or disallowed: the letters A through Z are
                // scanned in order. For example, with A and B in use and a default of A, the
                // option gets C.
                if (KeysInUse.ContainsKey(TheDefaultKey) || IsKeyDisallowed(TheDefaultKey))
                {
                    bool FoundOpenKey = false;
                    TheDefaultKey = Keys.A;

                    while (TheDefaultKey <= Keys.Z)
                    {
                        if (
                                (!KeysInUse.ContainsKey(TheDefaultKey))
                                    && (!IsKeyDisallowed(TheDefaultKey))
                            )
                        {
                            FoundOpenKey = true;
                            break;
                        }

                        TheDefaultKey++;
                    }

                    if (!FoundOpenKey)
                    {
                        // All 26 letters are taken or disallowed, so the option is left without a
                        // key.
                        TheDefaultKey = Keys.None;
                    }
                }

                TheKeyOption.Value = TheDefaultKey;

                if (TheDefaultKey != Keys.None)
                {
                    // Recorded so later options in the same pass do not get the same key.
                    KeysInUse[TheDefaultKey] = true;
                }
            }
        }

        public bool IsKeyDisallowed(Keys TheKey)
        {
            if (m_oDisallowedKeys == null)
            {
                return false;
            }
            return m_oDisallowedKeys.IsKeyDisallowed(TheKey);
        }

    }
}
