/*
 * Relays the changes of one swappable ISourceGeneric source as its own DataChanged event, always
 * passing the source's current Data. Assigning Source moves the subscription from the old source
 * to the new one and immediately raises DataChanged once, so a listener gets the present value
 * without waiting for a change. Disposing clears Source, which unsubscribes from the last source.
 */
using System;
using System.Runtime.CompilerServices;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    internal class SourceGenericWatcher<ValueType>: IDisposable
    {

        public delegate void DataChangedEventHandler(SourceGenericWatcher<ValueType> sender, ValueType NewData);
        public event DataChangedEventHandler DataChanged;

        private bool disposedValue;

        private ISourceGeneric<ValueType> _m_oSource;
        private ISourceGeneric<ValueType> m_oSource
        {
            get
            {
                return _m_oSource;
            }
            // Synchronized, so the unsubscribe-then-subscribe swap cannot interleave with another
            // assignment. Reassigning the same source removes and re-adds the handler, leaving one
            // subscription.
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


        public SourceGenericWatcher()
        { }

        public ISourceGeneric<ValueType> Source
        {
            get
            {
                return m_oSource;
            }
            set
            {
                m_oSource = value;
                
                // Setting null only unsubscribes and raises nothing.
                if (this.m_oSource != null)
                    OnDataChanged();
            }
        }

        private void m_oSource_DataChanged(ISourceGeneric<ValueType> sender, ValueType NewData)
        {
            OnDataChanged();
        }

        private void OnDataChanged()
        {
            DataChangedEventHandler NewDatachangedEvent = DataChanged;

            if (NewDatachangedEvent != null)
                NewDatachangedEvent(this, m_oSource.Data);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue && disposing)
            {
                // Dispose managed objects
                this.Source = null;
            }

            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
