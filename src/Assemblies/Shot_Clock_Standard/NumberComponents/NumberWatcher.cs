/*
 * Raises DataChanged whenever the watched number's value changes, and also whenever a non-null
 * source is assigned, so listeners learn the new source's state straight away. Each notification
 * builds fresh event arguments from the source's current Value and IsEmpty instead of forwarding
 * the incoming ones. Assigning Source moves the ValueChanged subscription, and Dispose sets Source
 * to null, which detaches it without notifying.
 */
using GALRARIX.NumberComponents;
using System;

namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// Monitors a number. Unlike normal events that rely only on when the number changes, this
    /// class will also keep updated when you change the value of the Source; basically
    /// tracks all changes made to the number.
    /// </summary>
    /// <remarks></remarks>
    internal class NumberWatcher : IDisposable
    {
        public delegate void DataChangedEventHandler(NumberWatcher sender, NumberContainer.ValueChangedEventArgs NewData);

        /// <summary>
        /// Underlying number being cloaked.
        /// </summary>
        /// <remarks></remarks>
        private INumberSource _m_oSource;

        /// <summary>
        /// Assign through this property so the ValueChanged handler follows the current source.
        /// Synchronized serializes swaps on this instance.
        /// </summary>
        private INumberSource m_oSource
        {
            get
            {
                return _m_oSource;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                INumberSource.ValueChangedEventHandler _Tempm_oSourceValueChangedEventHandler = m_oSource_ValueChanged;
                if (_m_oSource != null)
                {
                    _m_oSource.ValueChanged -= _Tempm_oSourceValueChangedEventHandler;
                }

                _m_oSource = value;
                if (_m_oSource != null)
                {
                    _m_oSource.ValueChanged += _Tempm_oSourceValueChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// Invoked when the data has changed.
        /// </summary>
        /// <remarks>Invoked by <see cref="OnDataChanged"/> .</remarks>
        private DataChangedEventHandler DataChangedEvent;

        public event DataChangedEventHandler DataChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DataChangedEvent = (DataChangedEventHandler)Delegate.Combine(DataChangedEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DataChangedEvent = (DataChangedEventHandler)Delegate.Remove(DataChangedEvent, value);
            }
        }

        /// <summary>
        /// Contains the source that we are cloaking.
        /// </summary>
        /// <value>The new source to start sensing data changes from.</value>
        /// <returns>The current source we are listening to data changes for.</returns>
        /// <remarks></remarks>
        public INumberSource Source
        {
            get
            {
                return m_oSource;
            }

            set
            {
                // Swapping to another source fires DataChanged with that source's values even if
                // they equal the old ones. Setting null detaches and fires nothing.
                m_oSource = value;
                if (m_oSource is object)
                    OnDataChanged();
            }
        }

        /// <summary>
        /// Forwards along the value changed event.
        /// </summary>
        /// <param name="sender">The source whose value has changed.</param>
        /// <param name="e">The new event arguments with the new value.</param>
        /// <remarks></remarks>
        private void m_oSource_ValueChanged(INumberSource sender, NumberContainer.ValueChangedEventArgs e)
        {
            // The incoming arguments are ignored. OnDataChanged reads the source's current state
            // again.
            OnDataChanged();
        }

        /// <summary>
        /// Fires off the data changed event, receiving all up-to-date data.
        /// </summary>
        /// <remarks></remarks>
        private void OnDataChanged()
        {
            var DataChangedEventLocal = DataChangedEvent;
            if (DataChangedEventLocal is object)
            {
                // For example, a source holding 30 and not empty produces arguments built from
                // (30, false). This reads m_oSource at call time, so it must run only while a
                // source is attached.
                DataChangedEventLocal(this, new NumberContainer.ValueChangedEventArgs(new NumberContainer.EventArgsState(m_oSource.Value, m_oSource.IsEmpty)));
            }
        }

        /// <summary>
        /// Marked to detect redundant calls.
        /// </summary>
        /// <remarks></remarks>
        private bool disposedValue = false;

        /// <summary>
        /// Called to clean up this cloak, subclasses may override.
        /// </summary>
        /// <param name="disposing">Set to false for brute cleanup, true otherwise.</param>
        /// <remarks></remarks>
        protected virtual void Dispose(bool disposing)
        {
            {
                // Only the first explicit Dispose detaches the source; a call with disposing false
                // skips it.
                if (!disposedValue && disposing)
                {
                    Source = null;
                }
            }
            // Set on every path, so a later Dispose(true) does nothing.
            disposedValue = true;
        }

        /// <summary>
        /// Cleans up this watcher.
        /// </summary>
        /// <remarks></remarks>
        public void Dispose()
        {
            Dispose(true);

            // Tells the garbage collector not to run finalization for this instance.
            GC.SuppressFinalize(this);
        }
    }
}
