/*
 * Binds a BooleanOption to a Windows Forms CheckBox in both directions. The GenericBinding base
 * pushes option values to the box through SetComponentValue, and the box's Click events push its
 * Checked state back through SetOptionValue. A flag makes the Click handler ignore any click
 * raised while the binding itself is setting Checked. CheckboxBindingList builds and adds such a
 * binding in one call.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace GALRARIX.OptionsModularUI
{
    class CheckboxBinding : GenericBinding<bool, GALRARIX.OptionsModular.BooleanOption>
    {
        public CheckboxBinding() : this(null, null) { }

        public CheckboxBinding(GALRARIX.OptionsModular.BooleanOption TheOption) : this(TheOption, null)
        {
        }


        public CheckboxBinding(CheckBox TheCheckbox) : this(null, TheCheckbox) { }


        /// <summary>
        /// The flag is cleared before Checkbox is assigned, because that setter calls
        /// UpdateComponent, which may reach SetComponentValue.
        /// </summary>
        public CheckboxBinding(GALRARIX.OptionsModular.BooleanOption TheOption, CheckBox TheCheckbox) : base(TheOption)
        {
            m_SettingComponentValue = false;
            Checkbox = TheCheckbox;
        }

        private CheckBox _m_oCheckbox;
        private CheckBox m_oCheckbox
        {
            get
            {
                return this._m_oCheckbox;
            }
            set
            {
                // A fresh delegate compares equal to the earlier one, so the old box's Click
                // handler is removed before the new box is hooked.
                EventHandler TheEventHandler = new EventHandler(m_oCheckbox_Click);
                if (_m_oCheckbox != null)
                {
                    _m_oCheckbox.Click -= TheEventHandler;
                }
                _m_oCheckbox = value;
                if (_m_oCheckbox != null)
                {
                    _m_oCheckbox.Click += TheEventHandler;
                }
            }
        }


        public CheckBox Checkbox
        {
            get
            {
                return m_oCheckbox;
            }
            set
            {
                m_oCheckbox = value;
                // Refreshes the newly attached box from the option right away; with no box
                // attached, SetComponentValue does nothing.
                UpdateComponent();
            }
        }

        protected override bool DefaultComponentValue
        {
            get
            {
                return false;
            }
        }

        private bool m_SettingComponentValue;

        protected override void SetComponentValue(bool TheValue)
        {
            if (m_oCheckbox == null)
            {
                return;
            }
            // The flag stays set only while Checked is being assigned, so user clicks at any other
            // time reach the option.
            m_SettingComponentValue = true;
            m_oCheckbox.Checked = TheValue;
            m_SettingComponentValue = false;
        }


        private void m_oCheckbox_Click(object sender, EventArgs e)
        {
            if (m_SettingComponentValue == true)
            {
                return;
            }
            SetOptionValue(m_oCheckbox.Checked);
        }

        private bool disposedValue;

        /// <summary>
        /// Base cleanup runs first. Setting the box to null then unhooks Click, and this happens
        /// only on the first explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (!disposedValue && disposing)
            {
                m_oCheckbox = null;
            }
            disposedValue = true;
        }
    }

    class CheckboxBindingList : GenericBindingList<CheckboxBinding>
    {
        public CheckboxBindingList()
        {
        }

        /// <summary>
        /// Creates the binding already attached to the box, adds it to this list and returns it.
        /// </summary>
        public CheckboxBinding AddCheckbox(GALRARIX.OptionsModular.BooleanOption TheBooleanOption, CheckBox TheCheckbox)
        {
            CheckboxBinding NewBinding = new CheckboxBinding(TheBooleanOption, TheCheckbox);
            Add(NewBinding);
            return NewBinding;
        }
    }
}
