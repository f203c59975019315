/*
 * Exposes a source's value and change events without any way to set the value.
 */
using System.Runtime.CompilerServices;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// A read-only view of a source, handed to objects that may watch the value but not change it.
    /// </summary>
    public class ReadOnlyGeneric<ValueType> : ISourceGeneric<ValueType>
    {
        private ISourceGeneric<ValueType> _m_oSource;
        private ISourceGeneric<ValueType> m_oSource
        {
            get
            {
                return _m_oSource;
            }
            // Synchronized locks this object while the old source is detached and the new one
            // attached.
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

        public ReadOnlyGeneric(ISourceGeneric<ValueType> TheSource)
        {
            m_oSource = TheSource;
        }

        public event ISourceGeneric<ValueType>.DataChangedEventHandler DataChanged;

        public ValueType Data
        {
            get
            {
                // Needs a non-null source: unlike PassthroughGeneric, there is no fallback value.
                return m_oSource.Data;
            }
        }

        /// <summary>
        /// NewData is passed on as received, but with this wrapper as sender, so watchers never get
        /// a reference to the source.
        /// </summary>
        private void m_oSource_DataChanged(ISourceGeneric<ValueType> sender, ValueType NewData)
        {
            ISourceGeneric<ValueType>.DataChangedEventHandler DataChangedEvent = this.DataChanged;
            if (DataChangedEvent != null)
                DataChangedEvent(this, NewData);
        }
    }
}
