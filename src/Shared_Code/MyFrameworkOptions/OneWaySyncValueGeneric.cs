/*
 * Copies each new value of one option into another option, in one direction only. The private
 * m_oSource property moves the ValueChanged subscription whenever the source is replaced, so only
 * the current source drives updates. Values already present at hookup are not copied; only later
 * changes are. Dispose drops the subscription so the source stops forwarding to this object.
 */
using System;

namespace GALRARIX.OptionsModular
{
    class OneWaySyncValueGeneric<ValueType>: IDisposable
    {
        public delegate void PostSyncDelegate();

        private BaseOptionValue<ValueType> _m_oSource;
        private BaseOptionValue<ValueType> m_oTarget;
        private PostSyncDelegate m_oPostSyncCallback;

        /// <summary>
        /// Every assignment, including from the constructor, Source and Dispose, goes through this
        /// setter, so the handler is never attached to two sources or left on an old one.
        /// </summary>
        private BaseOptionValue<ValueType> m_oSource
        {
            get
            {
                return _m_oSource;
            }
            set
            {
                if (_m_oSource != null)
                {
                    _m_oSource.ValueChanged -= m_oSource_ValueChanged;
                }
                _m_oSource = value;
                if (_m_oSource != null)
                {
                    _m_oSource.ValueChanged += m_oSource_ValueChanged;
                }
            }
        }

        public OneWaySyncValueGeneric(): this(null, null, null)
        {
        }

        public OneWaySyncValueGeneric(BaseOptionValue<ValueType> Source, BaseOptionValue<ValueType> Target):
            this(Source, Target, null)
        {
        }

        public OneWaySyncValueGeneric(BaseOptionValue<ValueType> Source, BaseOptionValue<ValueType> Target, PostSyncDelegate PostSyncCallback)
        {
            // Assigned through the property so the subscription is made at construction.
            m_oSource = Source;
            m_oTarget = Target;
            m_oPostSyncCallback = PostSyncCallback;
        }


        public BaseOptionValue<ValueType> Source
        {
            get
            {
                return m_oSource;
            }
            set
            {
                m_oSource = value;
            }
        }

        public BaseOptionValue<ValueType> Target
        {
            get
            {
                return m_oTarget;
            }
            set
            {
                m_oTarget = value;
            }
        }

        public PostSyncDelegate PostSyncCallback
        {
            get
            {
                return m_oPostSyncCallback;
            }
            set
            {
                m_oPostSyncCallback = value;
            }
        }


        /// <summary>
        /// Runs on every change the source raises; changes made to the target are never written
        /// back to the source.
        /// </summary>
        private void m_oSource_ValueChanged(BaseOptionValue<ValueType> sender, ValueType NewValue)
        {
            if (m_oTarget != null)
            {
                m_oTarget.Value = NewValue;
            }
            // Runs even when there is no target, so the callback can be used alone as a change
            // hook.
            if (m_oPostSyncCallback != null)
            {
                m_oPostSyncCallback();
            }
        }


        #region "IDisposable Support"

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    // Setting the source to null unsubscribes from it, so the source no longer
                    // holds a reference to this object.
                    m_oSource = null;
                    m_oTarget = null;
                    m_oPostSyncCallback = null;
                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion // IDisposable Support
    }
}
