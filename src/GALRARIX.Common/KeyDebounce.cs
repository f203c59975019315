/*
 * Filters raw key-down events before forwarding them through DebouncedKeyDown. While enabled, a
 * key fires once and then stays blocked until KeyUp clears it. It is also blocked while less than
 * DuplicateKeyDelay has passed since it last fired. Enabled and DuplicateKeyDelay are kept in step
 * with a KeyDebounceOption in both directions: setting a property writes to the option, and
 * ValueChanged from the option reloads the field. The two dictionaries are the only per-key state,
 * and they are keyed by Keys value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.OptionsModular;
using static GALRARIX.Common.My.MyProject;

namespace GALRARIX.Common
{
    class KeyDebounce : IDisposable
    {
        public delegate void DebouncedKeyDownEventHandler(object sender, Keys TheKey);

        private TimeSpan m_oDuplicateKeyDelay;
        public TimeSpan DuplicateKeyDelay
        {
            get
            {
                return m_oDuplicateKeyDelay;
            }
            set
            {
                // The local field is updated first, so the new delay takes effect even when no
                // option is attached.
                m_oDuplicateKeyDelay = value;
                if (m_oOptionDuplicateKeyDelay != null)
                {
                    m_oOptionDuplicateKeyDelay.Value = m_oDuplicateKeyDelay;
                }
            }
        }
        private bool m_Enabled;
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                if (m_oOptionEnabled != null)
                {
                    m_oOptionEnabled.Value = m_Enabled;
                }
            }
        }
        private GALRARIX.OptionsModular.KeyDebounceOption m_oOptions;

        private BooleanOption _m_oOptionEnabled;

        /// <summary>
        /// This setter moves the ValueChanged handler from the old option to the new one. Swapping
        /// or clearing Options therefore never leaves this object listening to a stale option.
        /// </summary>
        private BooleanOption m_oOptionEnabled
        {
            get
            {
                return _m_oOptionEnabled;
            }

            set
            {
                BaseOptionValue<bool>.ValueChangedEventHandler handler = m_oOptionEnabled_ValueChanged;
                if (_m_oOptionEnabled != null)
                {
                    _m_oOptionEnabled.ValueChanged -= handler;
                }

                _m_oOptionEnabled = value;
                if (_m_oOptionEnabled != null)
                {
                    _m_oOptionEnabled.ValueChanged += handler;
                }
            }
        }
        private TimeSpanOption _m_oOptionDuplicateKeyDelay;
        private TimeSpanOption m_oOptionDuplicateKeyDelay
        {
            get
            {
                return _m_oOptionDuplicateKeyDelay;
            }

            set
            {
                BaseOptionValue<TimeSpan>.ValueChangedEventHandler handler = m_oOptionDuplicateKeyDelay_ValueChanged;
                if (_m_oOptionDuplicateKeyDelay != null)
                {
                    _m_oOptionDuplicateKeyDelay.ValueChanged -= handler;
                }

                _m_oOptionDuplicateKeyDelay = value;
                if (_m_oOptionDuplicateKeyDelay != null)
                {
                    _m_oOptionDuplicateKeyDelay.ValueChanged += handler;
                }
            }
        }
        /// <summary>
        /// A key present here has fired, or been swallowed, since its last KeyUp. Only the presence
        /// of the key is tested; the stored bool is never read.
        /// </summary>
        private Dictionary<Keys, bool> m_oNeedKeyUp = new Dictionary<Keys, bool>();
        /// <summary>
        /// Holds one running Stopwatch per key, restarted each time that key fires. A key with no
        /// entry has never fired.
        /// </summary>
        private Dictionary<Keys, Stopwatch> m_oDuplicateKeyDelays = new Dictionary<Keys, Stopwatch>();


        public GALRARIX.OptionsModular.KeyDebounceOption Options
        {
            get
            {
                return m_oOptions;
            }

            set
            {
                m_oOptions = value;

                // With null options the handlers are detached, but LoadOptions then returns early,
                // so Enabled and DuplicateKeyDelay keep their last values.
                if (m_oOptions is null)
                {
                    m_oOptionEnabled = null;
                    m_oOptionDuplicateKeyDelay = null;
                }
                else
                {
                    m_oOptionEnabled = m_oOptions.Enabled;
                    m_oOptionDuplicateKeyDelay = m_oOptions.DuplicateKeyDelay;
                }

                LoadOptions();
            }
        }

        private void LoadOptions()
        {
            LoadEnabled();
            LoadDuplicateKeyDelay();
        }

        private void LoadEnabled()
        {
            if (m_oOptionEnabled is null)
            {
                return;
            }

            m_Enabled = m_oOptionEnabled.Value;
        }

        private void LoadDuplicateKeyDelay()
        {
            if (m_oOptionDuplicateKeyDelay is null)
            {
                return;
            }

            m_oDuplicateKeyDelay = m_oOptionDuplicateKeyDelay.Value;
        }

        /// <summary>
        /// Example with a 200 ms delay: a down at 0 fires, an up at 50 clears the key, and a down
        /// at 100 is swallowed because 100 &lt; 200. After a second up, a down at 250 fires. While
        /// the delay is zero, Elapsed is never less than it, so only the key-up rule applies.
        /// </summary>
        public void KeyDown(Keys TheKey)
        {
            // When disabled, every call is forwarded and no tracking is updated. Turning the
            // filter back on starts from whatever state was left before.
            if (!m_Enabled)
            {
                RaiseDebouncedKeyDown(TheKey);
                return;
            }

            if (m_oNeedKeyUp.ContainsKey(TheKey))
            {
                return;
            }

            // The key is marked before the delay test. A press swallowed by the delay therefore
            // also needs its own KeyUp before the key can fire again.
            m_oNeedKeyUp[TheKey] = true;

            if (m_oDuplicateKeyDelays.ContainsKey(TheKey))
            {
                var oDuplicateKeyDelay = m_oDuplicateKeyDelays[TheKey];

                if (oDuplicateKeyDelay.Elapsed < m_oDuplicateKeyDelay)
                {
                    return;
                }
            }

            // The timer restarts only when the key actually fires, so swallowed presses do not
            // extend the wait.
            m_oDuplicateKeyDelays[TheKey] = Stopwatch.StartNew();

            RaiseDebouncedKeyDown(TheKey);
        }

        public void KeyUp(Keys TheKey)
        {
            m_oNeedKeyUp.Remove(TheKey);
        }

        /// <summary>
        /// Lets every key pass the key-up check on its next press. The duplicate-delay check still
        /// applies.
        /// </summary>
        public void ClearKeyUpRequirements()
        {
            m_oNeedKeyUp.Clear();
        }

        private DebouncedKeyDownEventHandler DebouncedKeyDownEvent;
        public event DebouncedKeyDownEventHandler DebouncedKeyDown
        {

            add
            {
                DebouncedKeyDownEvent = (DebouncedKeyDownEventHandler)System.Delegate.Combine(DebouncedKeyDownEvent, value);
            }

            remove
            {
                DebouncedKeyDownEvent = (DebouncedKeyDownEventHandler)System.Delegate.Remove(DebouncedKeyDownEvent, value);
            }
        }

        private void RaiseDebouncedKeyDown(Keys TheKey)
        {
            // The handler is copied first, so a subscriber removed between the null test and the
            // call cannot cause a null call.
            var ev = DebouncedKeyDownEvent;
            if (ev != null)
            {
                ev(this, TheKey);
            }
        }

        private void m_oOptionEnabled_ValueChanged(BaseOptionValue<bool> sender, bool NewValue)
        {
            LoadEnabled();
        }

        private void m_oOptionDuplicateKeyDelay_ValueChanged(BaseOptionValue<TimeSpan> sender, TimeSpan NewValue)
        {
            LoadDuplicateKeyDelay();
        }

        private bool disposedValue;
        /// <summary>
        /// Setting the three option references to null detaches both ValueChanged handlers through
        /// the property setters. Repeat calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    m_oOptions = null;
                    m_oOptionEnabled = null;
                    m_oOptionDuplicateKeyDelay = null;
                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
