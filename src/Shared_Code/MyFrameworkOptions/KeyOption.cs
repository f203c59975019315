/*
 * A keyboard key option that may belong to a KeyGroup, which settles clashing keys while options
 * are loaded. Loading parses the stored text into a Keys value and then lets the group accept it
 * or replace it with Keys.None. Resetting to the default is also routed through the group when
 * there is one. Setting KeyGroup keeps the group's member list in step.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.OptionsModular
{
    public class KeyOption: BaseOptionValue<Keys>
    {
        /// <summary>
        /// Stored and returned only; nothing in this class reads it.
        /// </summary>
        private KeyOptionObject m_oKeyOptionObject;
        private KeyGroup m_oKeyGroup;
        private String m_sName; // a name used with the key option


        public KeyOption() :
            this(Keys.None, "", null)
        {
        }

        public KeyOption(Keys DefaultValue) :
            this(DefaultValue, "", null)
        {
        }

        public KeyOption(Keys DefaultValue, String TheName) :
            this(DefaultValue, TheName, null)
        {
        }

        public KeyOption(Keys DefaultValue, String TheName, KeyGroup TheKeyGroup) :
            base(DefaultValue)
        {
            m_oKeyOptionObject = null;
            m_oKeyGroup = null;
            m_sName = "";

            m_sName = TheName;
            UpdateKeyGroup(TheKeyGroup);
        }


        public KeyOptionObject KeyOptionObject
        {
            get
            {
                return m_oKeyOptionObject;
            }
            set
            {
                m_oKeyOptionObject = value;
            }
        }

        public KeyGroup KeyGroup
        {
            get
            {
                return m_oKeyGroup;
            }
            set
            {
                UpdateKeyGroup(value);
            }
        }

        public String Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }


        /// <summary>
        /// Without a group there is nothing to search, so null is returned.
        /// </summary>
        public KeyOption GetKeyOptionUsingKey(Keys TheKey)
        {
            if (m_oKeyGroup == null)
            {
                return null;
            }
            return  m_oKeyGroup.GetKeyOptionUsingKey(TheKey);
        }

        public KeyOption GetKeyOptionUsingKey(Keys TheKey, KeyOption ExcludeKeyOption)
        {
            if (m_oKeyGroup == null)
            {
                return null;
            }
            return m_oKeyGroup.GetKeyOptionUsingKey(TheKey, ExcludeKeyOption);
        }

        public KeyOption GetKeyOptionUsingKeyExcludingSelf(Keys TheKey)
        {
            return GetKeyOptionUsingKey(TheKey, this);
        }

        public bool IsKeyDisallowed(Keys TheKey)
        {
            if (m_oKeyGroup == null)
            {
                return false;
            }
            return m_oKeyGroup.IsKeyDisallowed(TheKey);
        }


        private void UpdateKeyGroup(KeyGroup TheKeyGroup)
        {
            if (m_oKeyGroup != null)
            {
                // Leaves the old group before joining the new one, so an option is never listed in
                // two groups at once.
                m_oKeyGroup.RemoveKeyOption(this);
            }
            m_oKeyGroup = TheKeyGroup;
            if (m_oKeyGroup != null)
            {
                m_oKeyGroup.AddKeyOption(this);
            }
        }

        public override void SetValueToDefault()
        {
            if (m_oKeyGroup != null)
            {
                // While its group is loading, this yields Keys.None and queues the option; the
                // group's AfterDeserialize then assigns the key.
                Value = m_oKeyGroup.KeyOptionSettingToDefault(this, DefaultValue);
            }
            else
            {
                base.SetValueToDefault();
            }
        }

        protected override Keys DeserializeValue(string TheValue)
        {
            Keys TheResult;
            try
            {
                // Enum.Parse accepts both member names and numeric text, so the integer text
                // written by SerializeValue reads back; unparsable or empty text becomes
                // Keys.None.
                TheResult = (Keys)Conversions.ToInteger(Enum.Parse(typeof(Keys), TheValue));
            }
            catch (Exception)
            {
                TheResult = Keys.None;
            }

            if (m_oKeyGroup != null)
            {
                // The group may swap a duplicate or disallowed key for Keys.None here; the final
                // key is chosen in AfterDeserialize.
                TheResult = m_oKeyGroup.KeyOptionDeserializing(this, TheResult);
            }
            return TheResult;
        }

        protected override string SerializeValue(Keys TheValue)
        {
            // Written as the numeric enum value rather than its name, including any modifier bits.
            return Conversions.ToString((int)TheValue);
        }

    }
}
