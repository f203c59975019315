/*
 * Wraps an INumberSource so callers can read Value and IsEmpty but get no way to write. Both
 * properties read through to the wrapped source on every access and hold no copy. The source's
 * ValueChanged is re-raised with this wrapper as sender and the same event arguments, so listeners
 * see the wrapper instead of the underlying source.
 */
using GALRARIX.NumberComponents;
using System;

namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// Passes through any non-modifying, read-only operations.
    /// </summary>
    /// <remarks></remarks>
    internal class NumberReadOnly : INumberSource
    {
        /// <summary>
        /// Underlying source of truth.
        /// </summary>
        /// <remarks></remarks>
        private INumberSource _m_oSource;

        /// <summary>
        /// Forwards the value changed event of the underlying source.
        /// </summary>
        /// <remarks></remarks>
        private INumberSource.ValueChangedEventHandler ValueChangedEvent;

        /// <summary>
        /// The setter moves the ValueChanged subscription from the old source to the new one. It is
        /// only assigned in the constructor.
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

        public event INumberSource.ValueChangedEventHandler ValueChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ValueChangedEvent = (INumberSource.ValueChangedEventHandler)Delegate.Combine(ValueChangedEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueChangedEvent = (INumberSource.ValueChangedEventHandler)Delegate.Remove(ValueChangedEvent, value);
            }
        }

        /// <summary>
        /// The source is fixed here; no member replaces it later.
        /// </summary>
        public NumberReadOnly(INumberSource TheSource)
        {
            m_oSource = TheSource;
        }

        /// <summary>
        /// Read on every access, so it always reflects the current state of the source.
        /// </summary>
        public long Value => m_oSource.Value;

        public bool IsEmpty => m_oSource.IsEmpty;

        private void m_oSource_ValueChanged(INumberSource sender, NumberContainer.ValueChangedEventArgs e)
        {
            var ValueChangedEventLocal = ValueChangedEvent;
            if (ValueChangedEventLocal is object)
            {
                // The original event arguments are passed through unchanged; only the sender is
                // replaced.
                ValueChangedEventLocal(this, e);
            }
        }
    }
}
