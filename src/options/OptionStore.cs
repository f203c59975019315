/*
 * Keeps the program's typed options in memory in seven sections of name-to-item tables, each item
 * holding a current value, a default and a group name. Callers first register items with the typed
 * Add methods, which set value and default alike. LoadFromRegistry then replaces each registered
 * value with the one stored for the program, converted per section by SettingToValue, and the
 * typed getters read the current values. KeyDisallow takes effect only if it is called before
 * loading. Pictures and Num Lock settings have no Add method; their items appear through their
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using GALRARIX.LED;

namespace GALRARIX.Options
{
    /// <summary>
    /// The version 2 options: named keys, colours, texts, times, digit types, pictures and Num Lock settings,
    /// each with a default and a group name, read with GetSetting from
    /// HKCU\Software\VB and VBA Program Settings\(program)\(Keys|Colors|Texts|Times|DigitTypes|Pictures|NumLocks).
    /// Keys, colours (ARGB), digit types and Num Lock settings are stored as integers, times as seconds.
    /// </summary>
    internal class OptionStore
    {
        /// <summary>
        /// One option: Value is what the getters return, and DefaultValue is the value it was
        /// registered with, which loading falls back on for a disallowed key or an undefined digit
        /// type.
        /// </summary>
        private class OptionItem
        {
            public object Value;
            public object DefaultValue;
            public string GroupName;
        }

        /// <summary>
        /// Section name to item table; the constructor creates the seven sections and every method
        /// below names one of them. Item names compare without regard to case, so "Start" and
        /// "start" are one option.
        /// </summary>
        private Dictionary<string, Dictionary<string, OptionItem>> m_oSections = new Dictionary<string, Dictionary<string, OptionItem>>();
        /// <summary>
        /// Keys that a stored setting may not select; used as a set, and every value written is
        /// true.
        /// </summary>
        private Dictionary<Keys, bool> m_oDisallowedKeys = new Dictionary<Keys, bool>();

        public OptionStore()
        {
            foreach (string TheSection in new string[] { "Keys", "Colors", "Texts", "Times", "DigitTypes", "Pictures", "NumLocks" })
            {
                m_oSections[TheSection] = new Dictionary<string, OptionItem>(StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Registering a name again replaces its item, which resets its value to the new default.
        /// </summary>
        private void ItemAdd(string Section, string Name, object DefaultValue, string GroupName)
        {
            OptionItem TheItem = new OptionItem();
            TheItem.Value = DefaultValue;
            TheItem.DefaultValue = DefaultValue;
            TheItem.GroupName = GroupName ?? "";
            m_oSections[Section][Name] = TheItem;
        }

        private OptionItem GetItem(string Section, string Name)
        {
            OptionItem TheItem;
            if (!m_oSections[Section].TryGetValue(Name, out TheItem))
            {
                return null;
            }
            return TheItem;
        }

        /// <summary>
        /// An unregistered name gives Fallback; a registered one is unboxed to T, which matches
        /// because each typed Add, setter and SettingToValue branch stores that section's type.
        /// </summary>
        private T GetValue<T>(string Section, string Name, T Fallback)
        {
            OptionItem TheItem = GetItem(Section, Name);
            return (TheItem == null) ? Fallback : (T)TheItem.Value;
        }

        /// <summary>
        /// A name not yet registered is added with Value as both value and default, so for pictures
        /// and Num Lock settings the first value set becomes what get_PictureDefault and
        /// get_NumLockDefault return.
        /// </summary>
        private void SetValue(string Section, string Name, object Value)
        {
            OptionItem TheItem = GetItem(Section, Name);
            if (TheItem == null)
            {
                ItemAdd(Section, Name, Value, "");
            }
            else
            {
                TheItem.Value = Value;
            }
        }

        public void KeyAdd(string KeyName, Keys DefaultKey, string GroupName)
        {
            ItemAdd("Keys", KeyName, DefaultKey, GroupName);
        }

        public void ColorAdd(string ColorName, Color DefaultColor, string GroupName)
        {
            ItemAdd("Colors", ColorName, DefaultColor, GroupName);
        }

        public void TextAdd(string TextName, string DefaultText, string GroupName)
        {
            ItemAdd("Texts", TextName, DefaultText, GroupName);
        }

        public void TimeAdd(string TimeName, TimeSpan DefaultTime, string GroupName)
        {
            ItemAdd("Times", TimeName, DefaultTime, GroupName);
        }

        public void DigitTypeAdd(string DigitTypeName, LEDTypeEnum DefaultDigitType, string GroupName)
        {
            ItemAdd("DigitTypes", DigitTypeName, DefaultDigitType, GroupName);
        }

        /// <summary>
        /// Affects only keys read later by LoadFromRegistry; keys already loaded and registered
        /// defaults are left as they are.
        /// </summary>
        public void KeyDisallow(Keys TheKey)
        {
            m_oDisallowedKeys[TheKey] = true;
        }

        /// <summary>
        /// Only registered items are looked up, so the Add calls must come first. Writing the
        /// item's field changes no dictionary, so the loops may write while they enumerate.
        /// </summary>
        public void LoadFromRegistry(string ProgramName)
        {
            foreach (KeyValuePair<string, Dictionary<string, OptionItem>> TheSection in m_oSections)
            {
                foreach (KeyValuePair<string, OptionItem> TheItem in TheSection.Value)
                {
                    string TheSetting = Interaction.GetSetting(ProgramName, TheSection.Key, TheItem.Key, "");
                    // An absent or empty setting keeps the default, so a text stored as empty
                    // cannot replace a non-empty default.
                    if (TheSetting == "")
                    {
                        continue;
                    }
                    TheItem.Value.Value = SettingToValue(TheSection.Key, TheSetting, TheItem.Value.DefaultValue);
                }
            }
        }

        private object SettingToValue(string Section, string TheSetting, object DefaultValue)
        {
            // Val reads the leading number and ignores the rest, e.g. "65abc" gives 65 and "abc"
            // gives 0; the cast to int drops any fraction.
            int TheNumber = (int)Conversion.Val(TheSetting);
            switch (Section)
            {
                case "Keys":
                    // E.g. "65" gives Keys.A unless that key was disallowed, in which case the
                    // default stays.
                    return m_oDisallowedKeys.ContainsKey((Keys)TheNumber) ? DefaultValue : (Keys)TheNumber;
                case "Colors":
                    // The integer is read as ARGB, e.g. "-16777216" (0xFF000000) gives opaque
                    // black.
                    return Color.FromArgb(TheNumber);
                case "Times":
                    // Uses Val again instead of TheNumber so that fractions survive, e.g. "1.5"
                    // gives 1.5 seconds where TheNumber would be 1.
                    return TimeSpan.FromSeconds(Conversion.Val(TheSetting));
                case "DigitTypes":
                    // A number with no LEDTypeEnum member keeps the default.
                    return Enum.IsDefined(typeof(LEDTypeEnum), TheNumber) ? (LEDTypeEnum)TheNumber : DefaultValue;
                case "NumLocks":
                    // Any integer is taken here, whether or not it names a member.
                    return (NumLockSelect.NumLockSettingEnum)TheNumber;
                default:
                    // Texts and Pictures keep the raw string.
                    return TheSetting;
            }
        }

        public Keys this[string KeyName]
        {
            get
            {
                return GetValue("Keys", KeyName, Keys.None);
            }
        }

        public TimeSpan get_Time(string TimeName)
        {
            return GetValue("Times", TimeName, TimeSpan.Zero);
        }

        public Color get_Color(string ColorName)
        {
            return GetValue("Colors", ColorName, Color.Empty);
        }

        public string get_Text(string TextName)
        {
            return GetValue("Texts", TextName, "");
        }

        public LEDTypeEnum get_DigitType(string DigitTypeName)
        {
            return GetValue("DigitTypes", DigitTypeName, LEDTypeEnum.Segments);
        }

        public string get_Picture(string PictureName)
        {
            return GetValue("Pictures", PictureName, "");
        }

        public void set_Picture(string PictureName, string NewPicture)
        {
            SetValue("Pictures", PictureName, NewPicture);
        }

        public string get_PictureDefault(string PictureName)
        {
            OptionItem TheItem = GetItem("Pictures", PictureName);
            return (TheItem == null) ? "" : (string)TheItem.DefaultValue;
        }

        public string get_PictureGroupName(string PictureName)
        {
            OptionItem TheItem = GetItem("Pictures", PictureName);
            return (TheItem == null) ? "" : TheItem.GroupName;
        }

        public NumLockSelect.NumLockSettingEnum get_NumLock(string NumLockName)
        {
            return GetValue("NumLocks", NumLockName, NumLockSelect.NumLockSettingEnum.Normal);
        }

        public void set_NumLock(string NumLockName, NumLockSelect.NumLockSettingEnum NewNumLock)
        {
            SetValue("NumLocks", NumLockName, NewNumLock);
        }

        public NumLockSelect.NumLockSettingEnum get_NumLockDefault(string NumLockName)
        {
            OptionItem TheItem = GetItem("NumLocks", NumLockName);
            return (TheItem == null) ? NumLockSelect.NumLockSettingEnum.Normal : (NumLockSelect.NumLockSettingEnum)TheItem.DefaultValue;
        }

        public string get_NumLockGroupName(string NumLockName)
        {
            OptionItem TheItem = GetItem("NumLocks", NumLockName);
            return (TheItem == null) ? "" : TheItem.GroupName;
        }
    }
}
