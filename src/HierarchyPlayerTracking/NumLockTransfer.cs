/*
 * Keeps a set of NumLockSelect controls and an OptionStore in step, with each control tied to its
 * own store name. AddNumLockSelect registers a control and subscribes to its NumLockChanged event,
 * so every later change is written to the store under that name. LoadFromStore copies stored
 * values into the controls. LoadFromDefaults first writes each default into the store and then
 * reloads. After Destroy both references are null, so no other member may be called.
 */
namespace GALRARIX.Options
{
    class NumLockTransfer
    {
        private OptionStore m_oOptionStore;
        /// <summary>
        /// Keyed by the control's Name, so adding a second control with the same Name throws.
        /// </summary>
        private Microsoft.VisualBasic.Collection m_oNumLockSelects;

        public NumLockTransfer(ref OptionStore MyOptionStore)
        {
            m_oNumLockSelects = new Microsoft.VisualBasic.Collection();
            m_oOptionStore = MyOptionStore;
        }

        public void AddNumLockSelect(ref NumLockSelect NewNumLockSelect, ref string NumLockName)
        {
            NewNumLockSelect.NumLockChanged += NumLockChanged;
            m_oNumLockSelects.Add(new NumLockInfo(ref NewNumLockSelect, ref NumLockName), NewNumLockSelect.Name);
        }

        public void LoadFromStore(string GroupName = "")
        {
            foreach (NumLockInfo NumLockInfo in m_oNumLockSelects)
            {
                // A null or empty GroupName selects every control. Setting NumLockSetting raises
                // NumLockChanged, so each load also writes the same value back to the store.
                if ((GroupName ?? "") == "" | (m_oOptionStore.get_NumLockGroupName(NumLockInfo.NumLockName) ?? "") == (GroupName ?? ""))
                {
                    NumLockInfo.NumLockSelect.NumLockSetting = m_oOptionStore.get_NumLock(NumLockInfo.NumLockName);
                }
            }
        }

        public void LoadFromDefaults(string GroupName = "")
        {
            foreach (NumLockInfo NumLockInfo in m_oNumLockSelects)
            {
                if ((GroupName ?? "") == "" | (m_oOptionStore.get_NumLockGroupName(NumLockInfo.NumLockName) ?? "") == (GroupName ?? ""))
                {
                    m_oOptionStore.set_NumLock(NumLockInfo.NumLockName, m_oOptionStore.get_NumLockDefault(NumLockInfo.NumLockName));
                }
            }

            LoadFromStore(GroupName);
        }

        private void NumLockChanged(ref NumLockSelect sender, NumLockSelect.NumLockSettingEnum NewNumLockSetting)
        {
            // The lookup relies on the control's Name being unchanged since AddNumLockSelect.
            NumLockInfo NumLockInfo = (NumLockInfo)m_oNumLockSelects[sender.Name];
            string NumLockName = NumLockInfo.NumLockName;
            m_oOptionStore.set_NumLock(NumLockName, NewNumLockSetting);
        }

        public void Destroy()
        {
            m_oOptionStore = null;
            m_oNumLockSelects = null;
        }

        private struct NumLockInfo
        {
            public NumLockSelect NumLockSelect;
            public string NumLockName;

            public NumLockInfo(ref NumLockSelect NumLockSelect, ref string NumLockName)
            {
                this.NumLockSelect = NumLockSelect;
                this.NumLockName = NumLockName;
            }
        }
    }
}
