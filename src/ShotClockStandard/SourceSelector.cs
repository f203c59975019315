/*
 * Maps enum keys to sources and makes one of them current by handing it to the callback given at
 * construction. The current key can be set directly, by the network through State, by a saved
 * state, or by following another ISourceGeneric key source whose changes are applied as they
 * arrive. Every successful change stores the key, calls the callback and raises
 * CurrentSourceChanged. The selector handles that event itself to raise the state-save
 * StateChanged, and finally the network StateChanged is raised. Keys without a registered source
 * are ignored on every path, because the CurrentSource setter returns before changing anything.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using GALRARIX.NetworkScoreboardComponents;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardStateSave;

using GALRARIX.OptionsModular;


namespace GALRARIX.ScoreboardComponentsGeneric
{
    internal class SourceSelector<KeyEnumType, SourceType> : IDisposable, INetworkStateTarget, IScoreboardItem, IScoreboardStateSaveItem where KeyEnumType: struct, IComparable, IConvertible
    {

        /// <summary>
        /// Key-to-source table filled by CreateSource; a key must be registered here before it can
        /// become current.
        /// </summary>
        private Dictionary<KeyEnumType, SourceType> m_oSources;

        public delegate void SetSourceDelegate(SourceType Source);
        private SetSourceDelegate m_oSetSourceCallback;

        /// <summary>
        /// Subscribing to its own CurrentSourceChanged ties state-save notifications to every
        /// successful key change.
        /// </summary>
        public SourceSelector(SetSourceDelegate SetSourceCallback)
        {
            CurrentSourceChanged += SourceSelector_CurrentSourceChanged;
            
            this.m_oSources = new Dictionary<KeyEnumType, SourceType>();
            this.m_sName = "";
            this.m_oSetSourceCallback = SetSourceCallback;
        }
        public SourceSelector(SetSourceDelegate SetSourceCallback, ScoreboardItemContainer TheScoreboardItemContainer, String TheName)
          :this(SetSourceCallback)
        {
            
            this.m_sName = TheName;

            if (TheScoreboardItemContainer != null)
                TheScoreboardItemContainer.AddScoreboardItem(this);
        }

        public void CreateSource(KeyEnumType Key, SourceType Source)
        {
            // Indexer assignment replaces an existing source for the same key rather than
            // throwing. The replacement is not passed to the callback, even when that key is
            // current.
            this.m_oSources[Key] = Source;
        }


        private ISourceGeneric<KeyEnumType> _m_oCurrentSourceSource;
        private ISourceGeneric<KeyEnumType> m_oCurrentSourceSource
        {
            get
            {
                return _m_oCurrentSourceSource;
            }
            // Synchronized swap of the DataChanged subscription between the old and new key
            // source, leaving at most one handler attached.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_m_oCurrentSourceSource != null)
                    _m_oCurrentSourceSource.DataChanged -= m_oCurrentSourceSource_DataChanged;

                _m_oCurrentSourceSource = value;

                if (_m_oCurrentSourceSource != null)
                    _m_oCurrentSourceSource.DataChanged += m_oCurrentSourceSource_DataChanged;
            }
        }

        public ISourceGeneric<KeyEnumType> CurrentSourceSource
        {
            get
            {
                return m_oCurrentSourceSource;
            }
            // After attaching, the source's present Data is applied at once, so the selection
            // matches the key source immediately; null just detaches.
            set
            {
                m_oCurrentSourceSource = value;
                if (m_oCurrentSourceSource != null)
                    CurrentSource = CurrentSourceSource.Data;
            }
        }


        public delegate void CurrentSourceChangedEventHandler(SourceSelector<KeyEnumType, SourceType> sender, KeyEnumType NewSourceKey);
        public event CurrentSourceChangedEventHandler CurrentSourceChanged;

        private KeyEnumType m_oCurrentSourceKey;

        public KeyEnumType CurrentSource
        {
            get
            {
                return this.m_oCurrentSourceKey;
            }
            set
            {
                SourceType TheSource;

                try
                {
                    // A key missing from the table throws here; the catch returns, leaving the
                    // key, the callback and all events untouched.
                    TheSource = this.m_oSources[value];
                }
                catch (Exception ex)
                {
                    return;
                }


                // Setting the same key again still runs the callback and raises all events.
                this.m_oCurrentSourceKey = value;

                m_oSetSourceCallback(TheSource);

                CurrentSourceChangedEventHandler TheCurrentSourceChangedEvent = this.CurrentSourceChanged;
                if (TheCurrentSourceChangedEvent != null)
                    TheCurrentSourceChangedEvent(this, this.m_oCurrentSourceKey);

                NetSendStateToRemote();
            }
        }


        private string m_sName;
        public string Name
        {
            get
            {
                return this.m_sName;
            }
        }

        private void NetSendStateToRemote()
        {
            INetworkStateTarget.StateChangedEventHandler TargetStateChangedEvent = StateChangedEvent;
            if (TargetStateChangedEvent != null)
                TargetStateChangedEvent(this);

        }

        /// <summary>
        /// Backing delegates for the explicit network and state-save StateChanged events; the
        /// Synchronized accessors lock on this instance.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChangedEventHandler StateChangedEvent;
        private IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem_StateChangedEvent;

        event GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChangedEventHandler INetworkStateTarget.StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.StateChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.StateChangedEvent -= value;
            }
        }

        event IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem.StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IScoreboardStateSaveItem_StateChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IScoreboardStateSaveItem_StateChangedEvent -= value;
            }
        }

        /// <summary>
        /// The network payload is the bare key. An incoming value that cannot be converted is
        /// ignored, and a converted but unregistered key is ignored by CurrentSource.
        /// </summary>
        public object State
        {
            get
            {
                return this.m_oCurrentSourceKey;
            }
            set
            {
                KeyEnumType TheValue = default(KeyEnumType);

                try
                {
                    TheValue = ScoreboardNetworkConnection.ConvertPayloadToType<KeyEnumType>(this.Name, value);
                }
                catch (Exception ex)
                {
                    return;
                }

                this.CurrentSource = TheValue;
            }
        }

        private void m_oCurrentSourceSource_DataChanged(ISourceGeneric<KeyEnumType> sender, KeyEnumType NewData)
        {
            this.CurrentSource = NewData;
        }

        private class ScoreboardState : BaseOptionObject
        {
            /// <summary>
            /// Enum option holding the selected key in a saved state.
            /// </summary>
            public EnumOption<KeyEnumType> CurrentSource;

            public ScoreboardState(KeyEnumType DefaultCurrentSource)
            {
                CurrentSource = new EnumOption<KeyEnumType>(DefaultCurrentSource);
            }
        }

        BaseOptionObject IScoreboardStateSaveItem.State
        {
            get
            {
                // The current key serves as both the option's default and its value.
                var StateToSave = new ScoreboardState(CurrentSource);

                StateToSave.CurrentSource.Value = CurrentSource;

                return StateToSave;
            }
            set
            {
                ScoreboardState StateToSave;

                try
                {
                    // An unreadable saved state keeps the current selection; a restored key still
                    // has to be registered to take effect.
                    StateToSave = ScoreboardStateSaver.GetStateAsSpecificType<ScoreboardState>(this.Name, value);
                }
                catch (Exception ex)
                {
                    // Do not change the state
                    return;
                }

                CurrentSource = StateToSave.CurrentSource.Value;

            }
        }

        private void SourceSelector_CurrentSourceChanged(SourceSelector<KeyEnumType, SourceType> sender, KeyEnumType NewSourceKey)
        {
            IScoreboardStateSaveItem.StateChangedEventHandler NewSaveEvent = this.IScoreboardStateSaveItem_StateChangedEvent;
            if (NewSaveEvent != null)
                NewSaveEvent(this);
        }


        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            // Clears the table and the callback and detaches from the key source. That last step
            // goes through CurrentSourceSource, which only unsubscribes because the value is null.
            // disposedValue is set even when disposing is false.
            if (!disposedValue && disposing)
            {
                // Dispose managed objects
                this.m_oSources.Clear();
                this.m_oSetSourceCallback = null;
                this.CurrentSourceSource = null;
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
