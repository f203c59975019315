/*
 * Binds per-index display handlers (a string handler for the player number and a time handler for
 * the penalty time) to the penalties held by an external penalty list controller, in both
 * directions. Each index gets a PenaltyIndexInfo that subscribes to its handlers' events and
 * forwards them to this class. The private methods then edit the penalty at that index, or add a
 * new penalty when none exists there. Setting the controller, or an add, move or remove in its
 * list, re-runs ConnectPenalties, which points each handler's Source at the penalty's formatted
 * value or clears it. While the controller reports IsUpdating, that reconnection is deferred
 * through a flag until IsUpdatingChanged reports false.
 */
using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;

namespace GALRARIX.PenaltyComponents
{
    internal class PenaltyListHandler : System.IDisposable
    {
        /// <summary>
        /// Setting this moves the event subscriptions to the new controller and then reconnects
        /// every handler, or queues that work. Setting null makes GetPenaltyForPenaltyIndex return
        /// null for every index, so every handler is cleared.
        /// </summary>
        public PenaltyList.ExternalController PenaltyListController
        {
            get
            {
                return m_oPenaltyListController;
            }
            set
            {
                m_oPenaltyListController = value;
                ConnectPenaltiesOrQueue();
            }
        }

        /// <summary>
        /// IndexerName exposes this indexer as PlayerNumberHandler to languages that use named
        /// indexed properties. The getter returns null for an index that was never assigned.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("PlayerNumberHandler")]
        public StringHandler this[int PenaltyIndex]
        {
            get
            {
                PenaltyIndexInfo _PenaltyInfo;
                if (!m_oPenaltyIndexInfos.TryGetValue(PenaltyIndex, out _PenaltyInfo))
                {
                    return null;
                }

                return _PenaltyInfo.PlayerNumberHandler;
            }
            set
            {
                PenaltyIndexInfo _PenaltyInfo;
                // An entry is created on the first assignment to an index, even when the value
                // assigned is null.
                if (!m_oPenaltyIndexInfos.TryGetValue(PenaltyIndex, out _PenaltyInfo))
                {
                    _PenaltyInfo = new PenaltyIndexInfo(PenaltyIndex, this);
                    m_oPenaltyIndexInfos[PenaltyIndex] = _PenaltyInfo;
                }

                // Disconnect the player number handler if it already exists and is different from the new one 
                if (OldExistsAndIsDifferentFromNew(_PenaltyInfo.PlayerNumberHandler, value))
                {
                    // Clears Source and Value on the outgoing handler so it stops showing this
                    // penalty. The PenaltyIndexInfo setter separately moves the ValueSet
                    // subscription.
                    DisconnectPlayerNumberHandlerFromPenalty(_PenaltyInfo);
                }

                _PenaltyInfo.PlayerNumberHandler = value;

                // When value is null this does nothing. When no penalty sits at the index, the new
                // handler is cleared rather than bound.
                ConnectPlayerNumberHandler(GetPenaltyForPenaltyIndex(PenaltyIndex), _PenaltyInfo);
            }
        }

        /// <summary>
        /// Together with set_PenaltyTimeHandler this acts as an indexed PenaltyTimeHandler
        /// property. It returns null for an index that has no entry.
        /// </summary>
        public TimeHandler get_PenaltyTimeHandler(int PenaltyIndex)
        {
            PenaltyIndexInfo _PenaltyInfo;
            if (!m_oPenaltyIndexInfos.TryGetValue(PenaltyIndex, out _PenaltyInfo))
            {
                return null;
            }

            return _PenaltyInfo.PenaltyTimeHandler;
        }

        /// <summary>
        /// Follows the same steps as the indexer setter, applied to the time handler instead of the
        /// player number handler.
        /// </summary>
        public void set_PenaltyTimeHandler(int PenaltyIndex, TimeHandler value)
        {
            PenaltyIndexInfo _PenaltyInfo;
            if (!m_oPenaltyIndexInfos.TryGetValue(PenaltyIndex, out _PenaltyInfo))
            {
                _PenaltyInfo = new PenaltyIndexInfo(PenaltyIndex, this);
                m_oPenaltyIndexInfos[PenaltyIndex] = _PenaltyInfo;
            }

            // Disconnect the time handler if it already exists and is different from the new one 
            if (OldExistsAndIsDifferentFromNew(_PenaltyInfo.PenaltyTimeHandler, value))
            {
                DisconnectPenaltyTimeHandlerFromPenalty(_PenaltyInfo);
            }

            _PenaltyInfo.PenaltyTimeHandler = value;

            ConnectPenaltyTimeHandler(GetPenaltyForPenaltyIndex(PenaltyIndex), _PenaltyInfo);
        }

        /// <summary>
        /// Holds the handlers for one penalty index and owns their event subscriptions. Each event
        /// is forwarded to the owning PenaltyListHandler together with this record, so the owner
        /// can look up the penalty at the current index.
        /// </summary>
        private class PenaltyIndexInfo : System.IDisposable
        {
            private int m_iPenaltyIndex;
            private PenaltyListHandler m_oPenaltyListHandler;
            private StringHandler _m_oPlayerNumberHandler;
            private TimeHandler _m_oPenaltyTimeHandler;

            /// <summary>
            /// Assigning through this property, never the backing field, keeps exactly one ValueSet
            /// subscription on the current handler.
            /// </summary>
            private StringHandler m_oPlayerNumberHandler
            {
                get
                {
                    return _m_oPlayerNumberHandler;
                }

                // Synchronized locks on this instance, so two concurrent assignments cannot
                // interleave their unsubscribe and subscribe steps.
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                set
                {
                    // A fresh delegate to the same method on the same target compares equal to the
                    // one added earlier, so the -= below removes the earlier subscription.
                    var _ValueSetHandler = new StringHandler.ValueSetEventHandler(m_oPlayerNumberHandler_ValueSet);

                    // Remove the event for the old player number handler
                    if (_m_oPlayerNumberHandler != null)
                    {
                        _m_oPlayerNumberHandler.ValueSet -= _ValueSetHandler;
                    }

                    // Set the player number handler
                    _m_oPlayerNumberHandler = value;

                    // Connect to the new player number handler
                    if (_m_oPlayerNumberHandler != null)
                    {
                        _m_oPlayerNumberHandler.ValueSet += _ValueSetHandler;
                    }
                }
            }

            private TimeHandler m_oPenaltyTimeHandler
            {
                get
                {
                    return _m_oPenaltyTimeHandler;
                }

                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                set
                {
                    // Each of the six delegates is rebuilt here; they compare equal to those added
                    // by the previous assignment, so the removals below succeed.
                    var _EnteredHandler = new TimeHandler.TimeEnteredEventHandler(m_oPenaltyTimeHandler_TimeEntered);
                    var _ClearedHandler = new TimeHandler.TimeClearedEventHandler(m_oPenaltyTimeHandler_TimeCleared);
                    var _AdjustedHandler = new TimeHandler.TimeChangedEventHandler(m_oPenaltyTimeHandler_TimeChanged);
                    var _ToggledHandler = new TimeHandler.RunningToggledEventHandler(m_oPenaltyTimeHandler_RunningToggled);
                    var _StoppedHandler = new TimeHandler.RunningStoppedEventHandler(m_oPenaltyTimeHandler_RunningStopped);
                    var _StartedHandler = new TimeHandler.RunningStartedEventHandler(m_oPenaltyTimeHandler_RunningStarted);

                    // Remove the event for the old penalty time handler
                    if (_m_oPenaltyTimeHandler != null)
                    {
                        _m_oPenaltyTimeHandler.TimeEntered -= _EnteredHandler;
                        _m_oPenaltyTimeHandler.TimeCleared -= _ClearedHandler;
                        _m_oPenaltyTimeHandler.TimeChanged -= _AdjustedHandler;
                        _m_oPenaltyTimeHandler.RunningToggled -= _ToggledHandler;
                        _m_oPenaltyTimeHandler.RunningStopped -= _StoppedHandler;
                        _m_oPenaltyTimeHandler.RunningStarted -= _StartedHandler;
                    }

                    // Set the penalty time handler
                    _m_oPenaltyTimeHandler = value;

                    // Connect to the new penalty time handler
                    if (_m_oPenaltyTimeHandler != null)
                    {
                        _m_oPenaltyTimeHandler.TimeEntered += _EnteredHandler;
                        _m_oPenaltyTimeHandler.TimeCleared += _ClearedHandler;
                        _m_oPenaltyTimeHandler.TimeChanged += _AdjustedHandler;
                        _m_oPenaltyTimeHandler.RunningToggled += _ToggledHandler;
                        _m_oPenaltyTimeHandler.RunningStopped += _StoppedHandler;
                        _m_oPenaltyTimeHandler.RunningStarted += _StartedHandler;
                    }
                }
            }

            /// <summary>
            /// The index is fixed for the record's life. The back-reference is the only route the
            /// forwarded events take to the owner.
            /// </summary>
            public PenaltyIndexInfo(int PenaltyIndex, PenaltyListHandler PenaltyListHandler)
            {
                m_iPenaltyIndex = PenaltyIndex;
                m_oPenaltyListHandler = PenaltyListHandler;
            }

            public int PenaltyIndex
            {
                get
                {
                    return m_iPenaltyIndex;
                }
            }

            public StringHandler PlayerNumberHandler
            {
                get
                {
                    return m_oPlayerNumberHandler;
                }
                set
                {
                    m_oPlayerNumberHandler = value;
                }
            }

            /// <summary>
            /// The new text is passed on unchanged. The owner decides whether to update the penalty
            /// at this index or add a new one.
            /// </summary>
            private void m_oPlayerNumberHandler_ValueSet(StringHandler sender, string NewValue)
            {
                m_oPenaltyListHandler.PlayerNumberValueSet(this, NewValue);
            }

            public TimeHandler PenaltyTimeHandler
            {
                get
                {
                    return m_oPenaltyTimeHandler;
                }
                set
                {
                    m_oPenaltyTimeHandler = value;
                }
            }

            /// <summary>
            /// These six forwarders drop the sender, because the record itself already identifies
            /// the index.
            /// </summary>
            private void m_oPenaltyTimeHandler_RunningStarted(TimeHandler sender)
            {
                m_oPenaltyListHandler.PenaltyTimeRunningStarted(this);
            }

            private void m_oPenaltyTimeHandler_RunningStopped(TimeHandler sender)
            {
                m_oPenaltyListHandler.PenaltyTimeRunningStopped(this);
            }

            private void m_oPenaltyTimeHandler_RunningToggled(TimeHandler sender)
            {
                m_oPenaltyListHandler.PenaltyTimeRunningToggled(this);
            }

            private void m_oPenaltyTimeHandler_TimeChanged(TimeHandler sender, System.TimeSpan TheChangeAmount)
            {
                m_oPenaltyListHandler.PenaltyTimeTimeChanged(this, TheChangeAmount);
            }

            private void m_oPenaltyTimeHandler_TimeCleared(TimeHandler sender)
            {
                m_oPenaltyListHandler.PenaltyTimeTimeCleared(this);
            }

            private void m_oPenaltyTimeHandler_TimeEntered(TimeHandler sender, System.TimeSpan NewTime)
            {
                m_oPenaltyListHandler.PenaltyTimeTimeEntered(this, NewTime);
            }

            #region IDisposable Support
            private bool disposedValue; // To detect redundant calls

            /// <summary>
            /// Clearing the handlers through the private properties unsubscribes from their events,
            /// so no forwarder can run after disposal. When disposing is false, nothing is released
            /// and the record is only marked disposed.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (!this.disposedValue)
                {
                    if (disposing)
                    {
                        m_oPenaltyListHandler = null;
                        m_oPlayerNumberHandler = null;
                        m_oPenaltyTimeHandler = null;
                    }
                }

                this.disposedValue = true;
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            #endregion
        }

        public PenaltyListHandler()
        {
            // Entries are added lazily by the handler setters and are removed only in Dispose.
            m_oPenaltyIndexInfos = new System.Collections.Generic.Dictionary<int, PenaltyIndexInfo>();
            m_AfterUpdateConnectPenalties = false;
        }

        /// <summary>
        /// While the controller is mid-update, only the flag is set, so several changes during one
        /// update collapse into a single ConnectPenalties call. With no controller, the code
        /// connects immediately, which clears every handler.
        /// </summary>
        private void ConnectPenaltiesOrQueue()
        {
            if (m_oPenaltyListController is object && m_oPenaltyListController.IsUpdating)
            {
                m_AfterUpdateConnectPenalties = true;
            }
            else
            {
                ConnectPenalties();
            }
        }

        /// <summary>
        /// Rebinds every entry to whatever penalty now occupies its index. For example, an entry at
        /// index 3 while the list holds two penalties finds index 3 invalid, so both of its
        /// handlers are cleared.
        /// </summary>
        private void ConnectPenalties()
        {
            PenaltyIndexInfo _PenaltyInfo;
            foreach (System.Collections.Generic.KeyValuePair<int, PenaltyIndexInfo> _KeyValue in m_oPenaltyIndexInfos)
            {
                _PenaltyInfo = _KeyValue.Value;
                Penalty.ExternalController _Penalty = GetPenaltyForPenaltyIndex(_PenaltyInfo.PenaltyIndex);
                ConnectPlayerNumberHandler(_Penalty, _PenaltyInfo);
                ConnectPenaltyTimeHandler(_Penalty, _PenaltyInfo);
            }
        }

        private Penalty.ExternalController GetPenaltyForPenaltyIndex(int PenaltyIndex)
        {
            // The validity check keeps the controller's indexer from being called with an
            // out-of-range index. A null result means "no penalty here".
            return m_oPenaltyListController is null || !m_oPenaltyListController.IsPenaltyIndexValid(PenaltyIndex) ? null : m_oPenaltyListController[PenaltyIndex];
        }

        /// <summary>
        /// Does nothing for an entry that has no player number handler, so a time-only entry is
        /// left alone.
        /// </summary>
        private void ConnectPlayerNumberHandler(Penalty.ExternalController ThePenalty, PenaltyIndexInfo ThePenaltyIndexInfo)
        {
            if (ThePenaltyIndexInfo.PlayerNumberHandler is object)
            {
                if (ThePenalty is null)
                {
                    DisconnectPlayerNumberHandlerFromPenalty(ThePenaltyIndexInfo);
                }
                else
                {
                    ThePenaltyIndexInfo.PlayerNumberHandler.Source = ThePenalty.PlayerNumberFormatted;
                }
            }
        }

        /// <summary>
        /// Callers reach this only when PlayerNumberHandler is non-null.
        /// </summary>
        private void DisconnectPlayerNumberHandlerFromPenalty(PenaltyIndexInfo ThePenaltyIndexInfo)
        {
            ThePenaltyIndexInfo.PlayerNumberHandler.Source = null;
            ThePenaltyIndexInfo.PlayerNumberHandler.Value = "";
        }

        /// <summary>
        /// Does nothing for an entry that has no time handler.
        /// </summary>
        private void ConnectPenaltyTimeHandler(Penalty.ExternalController ThePenalty, PenaltyIndexInfo ThePenaltyIndexInfo)
        {
            if (ThePenaltyIndexInfo.PenaltyTimeHandler is object)
            {
                if (ThePenalty is null)
                {
                    DisconnectPenaltyTimeHandlerFromPenalty(ThePenaltyIndexInfo);
                }
                else
                {
                    ThePenaltyIndexInfo.PenaltyTimeHandler.Source = ThePenalty.PenaltyTimeFormatted;
                }
            }
        }

        private void DisconnectPenaltyTimeHandlerFromPenalty(PenaltyIndexInfo ThePenaltyIndexInfo)
        {
            ThePenaltyIndexInfo.PenaltyTimeHandler.Source = null;
            // An empty DisplayTime blanks the shown time. Callers reach this only when
            // PenaltyTimeHandler is non-null.
            ThePenaltyIndexInfo.PenaltyTimeHandler.DisplayTime = "";
        }

        private bool OldExistsAndIsDifferentFromNew(object OldItem, object NewItem)
        {
            // Compares references. Reassigning the same handler gives false, so it is not cleared.
            // An old handler A replaced by null gives true, so A is cleared.
            return OldItem is object && OldItem != NewItem;
        }

        private void m_oPenaltyListController_IsUpdatingChanged(object sender, PenaltyList.ExternalController.IsUpdatingChangedEventArgs e)
        {
            // Acts only when the update has finished and a reconnection was queued. The flag is
            // reset afterwards so later update cycles start clean.
            if (!e.IsUpdating && m_AfterUpdateConnectPenalties)
            {
                ConnectPenalties();
                m_AfterUpdateConnectPenalties = false;
            }
        }

        private void m_oPenaltyListController_PenaltyAdded(object sender, PenaltyList.ExternalController.PenaltyAddedEventArgs e)
        {
            // Adding, moving or removing a penalty can change which penalty sits at every index,
            // so all bindings are rebuilt rather than just one.
            ConnectPenaltiesOrQueue();
        }

        private void m_oPenaltyListController_PenaltyMoved(object sender, PenaltyList.ExternalController.PenaltyMovedEventArgs e)
        {
            ConnectPenaltiesOrQueue();
        }

        private void m_oPenaltyListController_PenaltyRemoved(object sender, PenaltyList.ExternalController.PenaltyRemovedEventArgs e)
        {
            ConnectPenaltiesOrQueue();
        }

        /// <summary>
        /// With a penalty at the index, its player number is set. Without one, a new penalty
        /// carrying that number is added to the controller. The handler is bound to it only when a
        /// later reconnection finds a penalty at this index.
        /// </summary>
        private void PlayerNumberValueSet(PenaltyIndexInfo PenaltyIndex, string NewValue)
        {
            Penalty.ExternalController _Penalty = GetPenaltyForPenaltyIndex(PenaltyIndex.PenaltyIndex);
            if (_Penalty is null)
            {
                // Create a new one
                if (m_oPenaltyListController is object)
                {
                    var _NewPenaltyData = new PenaltyData();
                    _NewPenaltyData.PlayerNumber = NewValue;
                    m_oPenaltyListController.AddPenalty(_NewPenaltyData);
                }
            }
            else
            {
                _Penalty.PlayerNumberController.SetValue(NewValue);
            }
        }

        /// <summary>
        /// The start, stop and toggle requests are ignored when no penalty sits at the index;
        /// unlike a time entry, they never create one.
        /// </summary>
        private void PenaltyTimeRunningStarted(PenaltyIndexInfo PenaltyIndex)
        {
            Penalty.ExternalController _Penalty = GetPenaltyForPenaltyIndex(PenaltyIndex.PenaltyIndex);
            if (_Penalty is object)
            {
                _Penalty.PenaltyTimeController.StartRunning();
            }
        }

        private void PenaltyTimeRunningStopped(PenaltyIndexInfo PenaltyIndex)
        {
            Penalty.ExternalController _Penalty = GetPenaltyForPenaltyIndex(PenaltyIndex.PenaltyIndex);
            if (_Penalty is object)
            {
                _Penalty.PenaltyTimeController.StopRunning();
            }
        }

        private void PenaltyTimeRunningToggled(PenaltyIndexInfo PenaltyIndex)
        {
            Penalty.ExternalController _Penalty = GetPenaltyForPenaltyIndex(PenaltyIndex.PenaltyIndex);
            if (_Penalty is object)
            {
                _Penalty.PenaltyTimeController.ToggleRunning();
            }
        }

        /// <summary>
        /// A change applied to an empty index creates a penalty only when the change is positive.
        /// Its time is PenaltyTimeMin plus the change. For example, a minimum of 2:00 and a change
        /// of +0:30 give 2:30. A zero or negative change on an empty index is ignored.
        /// </summary>
        private void PenaltyTimeTimeChanged(PenaltyIndexInfo PenaltyIndex, System.TimeSpan TheChangeAmount)
        {
            Penalty.ExternalController _Penalty = GetPenaltyForPenaltyIndex(PenaltyIndex.PenaltyIndex);
            if (_Penalty is null)
            {
                // Create a new one
                if (m_oPenaltyListController is object && TheChangeAmount > global::System.TimeSpan.Zero)
                {
                    var _NewPenaltyData = new PenaltyData();
                    _NewPenaltyData.PenaltyTime = m_oPenaltyListController.PenaltyTimeMin + TheChangeAmount;
                    m_oPenaltyListController.AddPenalty(_NewPenaltyData);
                }
            }
            else
            {
                _Penalty.PenaltyTimeController.ChangeTime(TheChangeAmount);
            }
        }

        /// <summary>
        /// Clearing an index that has no penalty does nothing.
        /// </summary>
        private void PenaltyTimeTimeCleared(PenaltyIndexInfo PenaltyIndex)
        {
            Penalty.ExternalController _Penalty = GetPenaltyForPenaltyIndex(PenaltyIndex.PenaltyIndex);
            if (_Penalty is object)
            {
                _Penalty.PenaltyTimeController.ClearTime();
            }
        }

        /// <summary>
        /// An entered time either replaces the existing penalty's time or becomes the time of a
        /// newly added penalty.
        /// </summary>
        private void PenaltyTimeTimeEntered(PenaltyIndexInfo PenaltyIndex, System.TimeSpan NewTime)
        {
            Penalty.ExternalController _Penalty = GetPenaltyForPenaltyIndex(PenaltyIndex.PenaltyIndex);
            if (_Penalty is null)
            {
                // Create a new one
                if (m_oPenaltyListController is object)
                {
                    var _NewPenaltyData = new PenaltyData();
                    _NewPenaltyData.PenaltyTime = NewTime;
                    m_oPenaltyListController.AddPenalty(_NewPenaltyData);
                }
            }
            else
            {
                _Penalty.PenaltyTimeController.SetTime(NewTime);
            }
        }

        /// <summary>
        /// Keyed by penalty index. Each index has at most one record, shared by its player number
        /// and time handlers.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, PenaltyIndexInfo> m_oPenaltyIndexInfos;
        /// <summary>
        /// Moving the four event subscriptions between controllers happens inside this setter. The
        /// setter is synchronized on this instance, like the PenaltyIndexInfo setters.
        /// </summary>
        private PenaltyList.ExternalController m_oPenaltyListController
        {
            get
            {
                return _m_oPenaltyListController;
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // These delegates compare equal to the ones added for the previous controller, so
                // the removals below succeed.
                var _PenaltyRemovedEventHandler = new PenaltyList.ExternalController.PenaltyRemovedEventHandler(m_oPenaltyListController_PenaltyRemoved);
                var _PenaltyMovedEventHandler = new PenaltyList.ExternalController.PenaltyMovedEventHandler(m_oPenaltyListController_PenaltyMoved);
                var _PenaltyAddedEventHandler = new PenaltyList.ExternalController.PenaltyAddedEventHandler(m_oPenaltyListController_PenaltyAdded);
                var _IsUpdatingChangedEventHandler = new PenaltyList.ExternalController.IsUpdatingChangedEventHandler(m_oPenaltyListController_IsUpdatingChanged);
                if (_m_oPenaltyListController is object)
                {
                    _m_oPenaltyListController.PenaltyRemoved -= _PenaltyRemovedEventHandler;
                    _m_oPenaltyListController.PenaltyMoved -= _PenaltyMovedEventHandler;
                    _m_oPenaltyListController.PenaltyAdded -= _PenaltyAddedEventHandler;
                    _m_oPenaltyListController.IsUpdatingChanged -= _IsUpdatingChangedEventHandler;
                }

                _m_oPenaltyListController = value;
                if (_m_oPenaltyListController is object)
                {
                    _m_oPenaltyListController.PenaltyRemoved += _PenaltyRemovedEventHandler;
                    _m_oPenaltyListController.PenaltyMoved += _PenaltyMovedEventHandler;
                    _m_oPenaltyListController.PenaltyAdded += _PenaltyAddedEventHandler;
                    _m_oPenaltyListController.IsUpdatingChanged += _IsUpdatingChangedEventHandler;
                }
            }
        }

        private PenaltyList.ExternalController _m_oPenaltyListController;
        /// <summary>
        /// Set while the controller is updating and a reconnection is pending. It is consumed by
        /// m_oPenaltyListController_IsUpdatingChanged.
        /// </summary>
        private bool m_AfterUpdateConnectPenalties;

        #region IDisposable Support
        private bool disposedValue; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    // The controller is dropped first, so every index then resolves to no penalty
                    // and nothing is sent back to the list during teardown.
                    m_oPenaltyListController = null;
                    foreach (int _PenaltyIndex in m_oPenaltyIndexInfos.Keys)
                    {
                        // Assigning null clears the old handler's display and drops its
                        // subscriptions. Because the key already exists, neither setter writes to
                        // the dictionary, so enumerating Keys here stays valid.
                        this[_PenaltyIndex] = null;
                        set_PenaltyTimeHandler(_PenaltyIndex, null);
                        m_oPenaltyIndexInfos[_PenaltyIndex].Dispose();
                    }

                    m_oPenaltyIndexInfos.Clear();
                }
            }

            this.disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
