/*
 * Mirrors a possession source for a display. Assigning Source subscribes to the source's
 * DataChanged event and copies its current data. Each later change flows through the relay into
 * Value, which raises UpdateDisplay. Requests to change possession go the other way: they raise
 * ValueChanged with the requested value but leave Value alone, so the shown value moves only when
 * the source reports new data. Disposing detaches from the source.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GALRARIX.PossessionComponents {
    internal class PossessionHandler : IDisposable {

        [AccessedThroughProperty("m_oSource")]        private IPossessionSource _m_oSource;

        public delegate void UpdateDisplayEventHandler(PossessionHandler sender, Possession.PossessionEnum NewValue);
        private UpdateDisplayEventHandler UpdateDisplayEvent = null;

        public delegate void ValueChangedEventHandler(PossessionHandler sender, Possession.PossessionEnum NewValue);
        private ValueChangedEventHandler ValueChangedEvent = null;

        /// <summary>
        /// Holds the last value taken from the source or set directly, and is the value passed to
        /// UpdateDisplay.
        /// </summary>
        private Possession.PossessionEnum m_oValue;

        private bool disposedValue;

        public event UpdateDisplayEventHandler UpdateDisplay {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                UpdateDisplayEvent = (UpdateDisplayEventHandler)System.Delegate.Combine(UpdateDisplayEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                UpdateDisplayEvent = (UpdateDisplayEventHandler)System.Delegate.Remove(UpdateDisplayEvent, value);
            }
        }
        public event ValueChangedEventHandler ValueChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                ValueChangedEvent = (ValueChangedEventHandler)System.Delegate.Combine(ValueChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                ValueChangedEvent = (ValueChangedEventHandler)System.Delegate.Remove(ValueChangedEvent, value);
            }
        }


        private IPossessionSource m_oSource {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                return _m_oSource;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // A new delegate is built on each set, and removing it still works because
                // delegates with the same target and method compare equal.
                GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<Possession.PossessionEnum>.DataChangedEventHandler handler = new GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<Possession.PossessionEnum>.DataChangedEventHandler(m_oSource_DataChangedRelay);
                // Unsubscribing from the old source before switching stops its later changes from
                // reaching this handler.
                if (_m_oSource != null) {
                    _m_oSource.DataChanged -= handler;
                }
                _m_oSource = value;
                if (_m_oSource != null) {
                    _m_oSource.DataChanged += handler;
                }
            }
        }


        public IPossessionSource Source {
            get { return m_oSource; }
            set {
                m_oSource = value;

                // A null source leaves Value as it was. Otherwise the source's current data is
                // copied in and the display update fires at once.
                if (m_oSource != null) {
                    Value = m_oSource.Data;
                }
            }
        }


        public Possession.PossessionEnum Value {
            get {
                return m_oValue;
            }
            set {
                // There is no equality check, so setting the same value still raises
                // UpdateDisplay.
                m_oValue = value;
                OnUpdateDisplay();
            }
        }



        /// <summary>
        /// Only raises ValueChanged, and Value stays unchanged until the source reports the change.
        /// </summary>
        public void UpdateValue(Possession.PossessionEnum TheValue) {
            ValueChangedEventHandler ValueChangedEventLocal = ValueChangedEvent;
            if (ValueChangedEventLocal != null) {
                ValueChangedEventLocal(this, TheValue);
            }
        }

        /// <summary>
        /// Compares against the current Value. For example, with Value at Team1, ToggleValue(Team1)
        /// requests None and ToggleValue(Team2) requests Team2.
        /// </summary>
        public void ToggleValue(Possession.PossessionEnum TheValue) {
            if (Value == TheValue) {
                UpdateValue(Possession.PossessionEnum.None);
            } else {
                UpdateValue(TheValue);
            }
        }




        private void m_oSource_DataChanged(IPossessionSource sender, Possession.PossessionEnum NewData) {
            Value = NewData;
        }

        private void m_oSource_DataChangedRelay(GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<Possession.PossessionEnum> sender, Possession.PossessionEnum NewData) {
            // The generic event hands over the base interface, and the cast requires the sender to
            // also be an IPossessionSource.
            m_oSource_DataChanged((IPossessionSource)sender, NewData);
        }

        private void OnUpdateDisplay() {
            UpdateDisplayEventHandler UpdateDisplayEventLocal = UpdateDisplayEvent;
            if (UpdateDisplayEventLocal != null) {
                UpdateDisplayEventLocal(this, m_oValue);
            }
        }


        // IDisposable
        protected virtual void Dispose(bool disposing) {
            // Source is cleared only on the first dispose that has disposing set, and a second
            // call does nothing more.
            if (!this.disposedValue && disposing) {
                this.Source = null;
            }
            this.disposedValue = true;
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
