/*
 * Passes another source's value and change events through, or returns a fixed initial value when
 * built without a source.
 */
using System.Runtime.CompilerServices;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// A source that passes on the data of another source, or its initial value when it has none.
    /// </summary>
    internal class PassthroughGeneric<ValueType> : ISourceGeneric<ValueType>
    {
        /// <summary>
        /// Used only when there is no source. The source constructor leaves it at the type's
        /// default.
        /// </summary>
        private ValueType m_oInitialValue;

        private ISourceGeneric<ValueType> _m_oSource;
        /// <summary>
        /// The setter detaches from the old source before attaching to the new one, with the object
        /// locked, so only the current source's changes are passed on.
        /// </summary>
        private ISourceGeneric<ValueType> m_oSource
        {
            get
            {
                return _m_oSource;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oSource != null)
                    _m_oSource.DataChanged -= m_oSource_DataChanged;

                _m_oSource = value;

                if (_m_oSource != null)
                    _m_oSource.DataChanged += m_oSource_DataChanged;
            }
        }

        public PassthroughGeneric(ValueType InitialValue)
        {
            m_oInitialValue = InitialValue;
        }

        public PassthroughGeneric(ISourceGeneric<ValueType> TheSource)
        {
            m_oSource = TheSource;
        }

        public event ISourceGeneric<ValueType>.DataChangedEventHandler DataChanged;

        public ValueType Data
        {
            get
            {
                if (m_oSource == null)
                    return m_oInitialValue;

                return m_oSource.Data;
            }
        }

        /// <summary>
        /// NewData is ignored and Data is read again, which with a source gives the source's
        /// current value.
        /// </summary>
        private void m_oSource_DataChanged(ISourceGeneric<ValueType> sender, ValueType NewData)
        {
            OnDataChanged();
        }

        private void OnDataChanged()
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot leave a null to invoke.
            ISourceGeneric<ValueType>.DataChangedEventHandler DataChangedEvent = this.DataChanged;
            if (DataChangedEvent != null)
                DataChangedEvent(this, Data);
        }
    }
}
