/*
 * Keeps an ordered list of timed penalties and decides which of them run. Only the first
 * RunningTimes positions may run, and each player number may fill at most MaxRunningPerPlayer of
 * them; when a slot's penalty cannot run, a later runnable one is moved up into it. Adds, removes,
 * ticks, penalty callbacks and changes to Running or the limits all end in
 * PromoteAndStartStopPenalties. This usually runs inside an IsUpdatingHandle, so CanStart/CanStop
 * are recomputed once, when the outermost handle closes. ExternalController mirrors the events and
 * sends add/remove through cancellable External* events.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GALRARIX.DataOutput;
using GALRARIX.OptionsModular;
using GALRARIX.ScoreboardComponents;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.ScoreboardStateSave;
using GALRARIX.TimeComponents;

namespace GALRARIX.PenaltyComponents
{
    /// <summary>
    /// Owns its Penalty objects: a penalty leaving through RemovePenaltyInternal is disposed, and
    /// so is an empty penalty rejected by AddPenalty. Callers must not keep using a penalty after
    /// removing it or after a failed add.
    /// </summary>
    class PenaltyList : IScoreboardItem, IScoreboardDataOutputItem, IScoreboardStateSaveItem
    {

        /// <summary>
        /// List order is the running priority: indices below m_lRunningTimes are the running slots,
        /// and PromoteStartableOrRunnablePenalty reorders entries in place to fill them, so
        /// positions seen by event handlers can change after any mutation.
        /// </summary>
        private List<Penalty> m_oPenalties;
        /// <summary>
        /// Number of running slots at the front of the list. With 0 or a negative value no index
        /// qualifies, so nothing starts, and while Running every stoppable penalty is stopped.
        /// </summary>
        private long m_lRunningTimes;
        /// <summary>
        /// Cap on running slots per player number; 0 or less means no cap (see
        /// PlayerReachedMaxRunning). The constructor sets it to 0.
        /// </summary>
        private long m_lMaxRunningPerPlayer;
        /// <summary>
        /// Pushed onto every penalty present in the list at the moment the property is assigned.
        /// </summary>
        private ITimeFormatter m_oPenaltyTimeFormatter;
        /// <summary>
        /// Player number length and the two time bounds are fixed at construction. They are only
        /// exposed through read-only properties here and on ExternalController.
        /// </summary>
        private int m_iPlayerNumberMaxLength;
        private TimeSpan m_oPenaltyTimeMin;
        private TimeSpan m_oPenaltyTimeMax;
        /// <summary>
        /// Created by the first call to GetExternalController and reused afterwards.
        /// </summary>
        private ExternalController m_oExternalController;

        /// <summary>
        /// m_IsUpdating is true while at least one IsUpdatingHandle is open; m_lIsUpdatingCount is
        /// the nesting depth that drives it.
        /// </summary>
        private bool m_IsUpdating;
        private long m_lIsUpdatingCount;

        /// <summary>
        /// m_Running is the list-level switch. m_CanStart and m_CanStop cache the values last
        /// announced through CanStartChanged and CanStopChanged.
        /// </summary>
        private bool m_Running;
        private bool m_CanStart;
        private bool m_CanStop;

        /// <summary>
        /// Set when CanStart/CanStop need recomputing while an update is open; UpdateIsUpdating
        /// consumes it when the depth returns to zero.
        /// </summary>
        private bool m_NeedUpdateCanStartAndCanStop;

        // For external use
        private IntegerValue m_oPenaltyCountValue;

        /// <summary>
        /// Backing delegates for the explicitly implemented StateChanged events. StateChanged()
        /// raises both; PenaltyDataOutputStateChanged and PenaltyStateSaveStateChanged raise one
        /// each.
        /// </summary>
        private IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem_StateChangedEvent;
        private IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem_StateChangedEvent;

        public delegate void IsUpdatingChangedEventHandler(object sender, IsUpdatingChangedEventArgs e);
        private event IsUpdatingChangedEventHandler IsUpdatingChangedEvent;
        public event IsUpdatingChangedEventHandler IsUpdatingChanged
        {
            // Accessors marked Synchronized lock on this instance, so concurrent subscribe and
            // unsubscribe calls do not lose handlers. Every raiser in this class copies the
            // delegate field into a local before the null check, so a handler removed in between
            // is not invoked through a null field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                IsUpdatingChangedEvent = (IsUpdatingChangedEventHandler)System.Delegate.Combine(IsUpdatingChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                IsUpdatingChangedEvent = (IsUpdatingChangedEventHandler)System.Delegate.Remove(IsUpdatingChangedEvent, value);
            }
        }

        public delegate void PenaltyAddedEventHandler(object sender, PenaltyAddedEventArgs e);
        private event PenaltyAddedEventHandler PenaltyAddedEvent;
        public event PenaltyAddedEventHandler PenaltyAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PenaltyAddedEvent = (PenaltyAddedEventHandler)System.Delegate.Combine(PenaltyAddedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PenaltyAddedEvent = (PenaltyAddedEventHandler)System.Delegate.Remove(PenaltyAddedEvent, value);
            }
        }

        public delegate void PenaltyRemovedEventHandler(object sender, PenaltyRemovedEventArgs e);
        private event PenaltyRemovedEventHandler PenaltyRemovedEvent;
        public event PenaltyRemovedEventHandler PenaltyRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PenaltyRemovedEvent = (PenaltyRemovedEventHandler)System.Delegate.Combine(PenaltyRemovedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PenaltyRemovedEvent = (PenaltyRemovedEventHandler)System.Delegate.Remove(PenaltyRemovedEvent, value);
            }
        }

        public delegate void PenaltyMovedEventHandler(object sender, PenaltyMovedEventArgs e);
        private event PenaltyMovedEventHandler PenaltyMovedEvent;
        public event PenaltyMovedEventHandler PenaltyMoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PenaltyMovedEvent = (PenaltyMovedEventHandler)System.Delegate.Combine(PenaltyMovedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PenaltyMovedEvent = (PenaltyMovedEventHandler)System.Delegate.Remove(PenaltyMovedEvent, value);
            }
        }

        public delegate void PenaltyRunningChangingEventHandler(object sender, PenaltyRunningChangingEventArgs e);
        private event PenaltyRunningChangingEventHandler PenaltyRunningChangingEvent;
        public event PenaltyRunningChangingEventHandler PenaltyRunningChanging
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PenaltyRunningChangingEvent = (PenaltyRunningChangingEventHandler)System.Delegate.Combine(PenaltyRunningChangingEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PenaltyRunningChangingEvent = (PenaltyRunningChangingEventHandler)System.Delegate.Remove(PenaltyRunningChangingEvent, value);
            }
        }

        public delegate void PenaltyRunningChangedEventHandler(object sender, PenaltyRunningChangedEventArgs e);
        private event PenaltyRunningChangedEventHandler PenaltyRunningChangedEvent;
        public event PenaltyRunningChangedEventHandler PenaltyRunningChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PenaltyRunningChangedEvent = (PenaltyRunningChangedEventHandler)System.Delegate.Combine(PenaltyRunningChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PenaltyRunningChangedEvent = (PenaltyRunningChangedEventHandler)System.Delegate.Remove(PenaltyRunningChangedEvent, value);
            }
        }

        public delegate void CanStartChangedEventHandler(object sender, CanStartChangedEventArgs e);
        private event CanStartChangedEventHandler CanStartChangedEvent;
        public event CanStartChangedEventHandler CanStartChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CanStartChangedEvent = (CanStartChangedEventHandler)System.Delegate.Combine(CanStartChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CanStartChangedEvent = (CanStartChangedEventHandler)System.Delegate.Remove(CanStartChangedEvent, value);
            }
        }

        public delegate void CanStopChangedEventHandler(object sender, CanStopChangedEventArgs e);
        private event CanStopChangedEventHandler CanStopChangedEvent;
        public event CanStopChangedEventHandler CanStopChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CanStopChangedEvent = (CanStopChangedEventHandler)System.Delegate.Combine(CanStopChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CanStopChangedEvent = (CanStopChangedEventHandler)System.Delegate.Remove(CanStopChangedEvent, value);
            }
        }

        public delegate void PenaltyCountChangedEventHandler(object sender, PenaltyCountChangedEventArgs e);
        private event PenaltyCountChangedEventHandler PenaltyCountChangedEvent;
        public event PenaltyCountChangedEventHandler PenaltyCountChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PenaltyCountChangedEvent = (PenaltyCountChangedEventHandler)System.Delegate.Combine(PenaltyCountChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PenaltyCountChangedEvent = (PenaltyCountChangedEventHandler)System.Delegate.Remove(PenaltyCountChangedEvent, value);
            }
        }

        /// <summary>
        /// The event argument classes below are immutable snapshots built at raise time; any index
        /// they carry is the list position at that moment.
        /// </summary>
        public class IsUpdatingChangedEventArgs
        {
            private bool m_IsUpdating;
            internal IsUpdatingChangedEventArgs(bool IsUpdating)
            {
                m_IsUpdating = IsUpdating;
            }
            public bool IsUpdating
            {
                get
                {
                    return m_IsUpdating;
                }
            }
        }

        /// <summary>
        /// Scoped marker for a batch of changes: construction raises the list's update depth and
        /// Dispose lowers it. Used in using blocks so nested operations postpone CanStart/CanStop
        /// recomputation until the outermost block ends, including when an exception leaves the
        /// block.
        /// </summary>
        public class IsUpdatingHandle : IDisposable
        {
            private PenaltyList m_oPenaltyList;
            public IsUpdatingHandle(PenaltyList ThePenaltyList)
            {
                m_oPenaltyList = ThePenaltyList;
                m_oPenaltyList.IsUpdatingStart();
            }
            private bool disposedValue;
            /// <summary>
            /// Only the first Dispose(true) calls IsUpdatingStop. Later calls find disposedValue
            /// set and the list reference cleared, so one handle never lowers the depth twice.
            /// Dispose(false) only sets the flag.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    if (disposing)
                    {
                        if (m_oPenaltyList != null)
                        {
                            m_oPenaltyList.IsUpdatingStop();
                        }
                        m_oPenaltyList = null;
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

        public class PenaltyAddedEventArgs
        {
            private Penalty m_oPenalty;
            private int m_iPenaltyIndex;
            internal PenaltyAddedEventArgs(Penalty Penalty, int PenaltyIndex)
            {
                m_oPenalty = Penalty;
                m_iPenaltyIndex = PenaltyIndex;
            }
            public Penalty Penalty
            {
                get
                {
                    return m_oPenalty;
                }
            }
            public int PenaltyIndex
            {
                get
                {
                    return m_iPenaltyIndex;
                }
            }
        }

        public class PenaltyRemovedEventArgs
        {
            private Penalty m_oPenalty;
            private int m_iPenaltyIndex;
            internal PenaltyRemovedEventArgs(Penalty Penalty, int PenaltyIndex)
            {
                m_oPenalty = Penalty;
                m_iPenaltyIndex = PenaltyIndex;
            }
            public Penalty Penalty
            {
                get
                {
                    return m_oPenalty;
                }
            }
            public int PenaltyIndex
            {
                get
                {
                    return m_iPenaltyIndex;
                }
            }
        }

        /// <summary>
        /// OldPenaltyIndex is where the penalty stood before the move and NewPenaltyIndex where it
        /// was inserted. Entries in between shift back by one: moving from 4 to 1 puts the former
        /// 1..3 at 2..4.
        /// </summary>
        public class PenaltyMovedEventArgs
        {
            private Penalty m_oPenalty;
            private int m_iOldPenaltyIndex;
            private int m_iNewPenaltyIndex;
            internal PenaltyMovedEventArgs(Penalty Penalty, int OldPenaltyIndex, int NewPenaltyIndex)
            {
                m_oPenalty = Penalty;
                m_iOldPenaltyIndex = OldPenaltyIndex;
                m_iNewPenaltyIndex = NewPenaltyIndex;
            }
            public Penalty Penalty
            {
                get
                {
                    return m_oPenalty;
                }
            }
            public int OldPenaltyIndex
            {
                get
                {
                    return m_iOldPenaltyIndex;
                }
            }
            public int NewPenaltyIndex
            {
                get
                {
                    return m_iNewPenaltyIndex;
                }
            }
        }

        /// <summary>
        /// Running Changing/Changed arguments carry the values a penalty reports through
        /// PenaltyPenaltyTimeRunningChanging and PenaltyPenaltyTimeRunningChanged.
        /// </summary>
        public class PenaltyRunningChangingEventArgs
        {
            private Penalty m_oPenalty;
            private bool m_NewRunning;
            internal PenaltyRunningChangingEventArgs(Penalty Penalty, bool NewRunning)
            {
                m_oPenalty = Penalty;
                m_NewRunning = NewRunning;
            }
            public Penalty Penalty
            {
                get
                {
                    return m_oPenalty;
                }
            }
            public bool NewRunning
            {
                get
                {
                    return m_NewRunning;
                }
            }
        }

        public class PenaltyRunningChangedEventArgs
        {
            private Penalty m_oPenalty;
            private bool m_NewRunning;
            internal PenaltyRunningChangedEventArgs(Penalty Penalty, bool NewRunning)
            {
                m_oPenalty = Penalty;
                m_NewRunning = NewRunning;
            }
            public Penalty Penalty
            {
                get
                {
                    return m_oPenalty;
                }
            }
            public bool NewRunning
            {
                get
                {
                    return m_NewRunning;
                }
            }
        }

        public class CanStartChangedEventArgs
        {
            private bool m_CanStart;
            internal CanStartChangedEventArgs(bool CanStart)
            {
                m_CanStart = CanStart;
            }
            public bool CanStart
            {
                get
                {
                    return m_CanStart;
                }
            }
        }

        public class CanStopChangedEventArgs
        {
            private bool m_CanStop;
            internal CanStopChangedEventArgs(bool CanStop)
            {
                m_CanStop = CanStop;
            }
            public bool CanStop
            {
                get
                {
                    return m_CanStop;
                }
            }
        }

        public class PenaltyCountChangedEventArgs
        {
            private int m_iNewPenaltyCount;
            internal PenaltyCountChangedEventArgs(int NewPenaltyCount)
            {
                m_iNewPenaltyCount = NewPenaltyCount;
            }
            public int NewPenaltyCount
            {
                get
                {
                    return m_iNewPenaltyCount;
                }
            }
        }

        /// <summary>
        /// Short form with no container and an empty name.
        /// </summary>
        public PenaltyList(int PlayerNumberMaxLength, TimeSpan PenaltyTimeMin, TimeSpan PenaltyTimeMax) : this(PlayerNumberMaxLength, PenaltyTimeMin, PenaltyTimeMax, null, "") { }
        public PenaltyList(int PlayerNumberMaxLength, TimeSpan PenaltyTimeMin, TimeSpan PenaltyTimeMax, ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
        {
            // These subscriptions are made before any outside handler can subscribe, so by
            // delegate invocation order they run first. They refresh or queue CanStart/CanStop
            // before outside subscribers see the event.
            PenaltyAdded += PenaltyList_PenaltyAdded;
            PenaltyRemoved += PenaltyList_PenaltyRemoved;
            PenaltyRunningChanged += PenaltyList_PenaltyRunningChanged;

            m_oPenalties = new List<Penalty>();
            m_lMaxRunningPerPlayer = 0;

            m_IsUpdating = false;
            m_lIsUpdatingCount = 0;

            m_Running = false;
            m_CanStart = false;
            m_CanStop = false;

            m_NeedUpdateCanStartAndCanStop = false;

            // For external use
            m_oPenaltyCountValue = new IntegerValue(0);

            m_iPlayerNumberMaxLength = PlayerNumberMaxLength;
            m_oPenaltyTimeMin = PenaltyTimeMin;
            m_oPenaltyTimeMax = PenaltyTimeMax;

            // Forced so the initial values are raised even when unchanged. On an empty, stopped
            // list this gives CanStart true, because the list is not running, and CanStop false,
            // because no penalty time is running.
            UpdateCanStartAndCanStop(true);

            // The name is assigned before AddScoreboardItem receives this instance. The state-save
            // setter also passes it to ScoreboardStateSaver.
            m_sName = TheName;

            if (TheScoreboardItemContainer != null)
            {
                TheScoreboardItemContainer.AddScoreboardItem(this);
            }
        }

        private string m_sName;
        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        public long RunningTimes
        {
            get
            {
                return m_lRunningTimes;
            }
            // Equal values return early; any change re-runs promotion and start/stop.
            // CanStart/CanStop are not refreshed here directly. They refresh only through
            // PenaltyList_PenaltyRunningChanged, if a penalty reports a running change back, or
            // through a refresh already queued for the end of the update.
            set
            {
                if (value == m_lRunningTimes)
                {
                    return;
                }
                m_lRunningTimes = value;
                PromoteAndStartStopPenalties(false);
            }
        }

        public long MaxRunningPerPlayer
        {
            get
            {
                return m_lMaxRunningPerPlayer;
            }
            // Same early return and re-evaluation as RunningTimes. Example with 3 slots: [A player
            // 7 running, B player 7 running, C player 9 stopped]. Lowering the cap from 2 to 1
            // leaves A counted and B capped, so C moves to index 1 and starts, and B, now at index
            // 2, is stopped.
            set
            {
                if (value == m_lMaxRunningPerPlayer)
                {
                    return;
                }
                m_lMaxRunningPerPlayer = value;
                PromoteAndStartStopPenalties(false);
            }
        }

        public GALRARIX.TimeComponents.ITimeFormatter PenaltyTimeFormatter
        {
            get
            {
                return m_oPenaltyTimeFormatter;
            }
            // Only penalties already in the list at the time of the assignment receive the
            // formatter here.
            set
            {
                m_oPenaltyTimeFormatter = value;
                foreach (Penalty oPenalty in m_oPenalties)
                {
                    oPenalty.PenaltyTimeFormatter = m_oPenaltyTimeFormatter;
                }
            }
        }

        public int PlayerNumberMaxLength
        {
            get
            {
                return m_iPlayerNumberMaxLength;
            }
        }
        public TimeSpan PenaltyTimeMin
        {
            get
            {
                return m_oPenaltyTimeMin;
            }
        }
        public TimeSpan PenaltyTimeMax
        {
            get
            {
                return m_oPenaltyTimeMax;
            }
        }

        /// <summary>
        /// Returns null when the new penalty is empty. In that case it has already been disposed
        /// and no event is raised.
        /// </summary>
        public Penalty AddPenalty(PenaltyData NewPenaltyData)
        {
            Penalty oNewPenalty = new Penalty(this, NewPenaltyData);
            if (!AddPenalty(oNewPenalty))
            {
                return null;
            }
            return oNewPenalty;
        }

        /// <summary>
        /// Empty penalties are never stored. Inside one update handle the penalty is appended and
        /// PenaltyAdded is raised, followed by the state and count notifications. Promotion may
        /// then move the new penalty forward into a running slot.
        /// </summary>
        private bool AddPenalty(Penalty NewPenalty)
        {
            if (NewPenalty.IsEmpty)
            {
                NewPenalty.Dispose();
                return false;
            }
            using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
            {
                m_oPenalties.Add(NewPenalty);
                // The index in PenaltyAddedEventArgs is always the last position. Any promotion
                // happens afterwards and raises PenaltyMoved, so handlers that track positions
                // must also follow that event.
                int iNewItemIndex = m_oPenalties.Count - 1;
                PenaltyAddedEventHandler PenaltyAddedEvent = this.PenaltyAddedEvent;
                if (PenaltyAddedEvent != null)
                {
                    PenaltyAddedEvent(this, new PenaltyAddedEventArgs(NewPenalty, iNewItemIndex));
                }
                StateChanged();
                RaisePenaltyCountChanged();

                // Runs while the handle is still open, so the CanStart/CanStop refresh queued by
                // PenaltyList_PenaltyAdded happens once, after the new penalty may have started.
                PromoteAndStartStopPenalties(false);
            }
            return true;
        }

        /// <summary>
        /// An invalid index returns false without re-running promotion. A successful removal
        /// re-evaluates the slots, because the removed penalty may have freed one.
        /// </summary>
        public bool RemovePenalty(int Index)
        {
            bool bSuccessful;
            using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
            {
                bSuccessful = RemovePenaltyInternal(Index);
                if (bSuccessful)
                {
                    PromoteAndStartStopPenalties(false);
                }
            }
            return bSuccessful;
        }
        /// <summary>
        /// A penalty not in the list gives IndexOf -1, which IsPenaltyIndexValid rejects, so the
        /// result is false and nothing is raised.
        /// </summary>
        public bool RemovePenalty(Penalty ThePenalty)
        {
            int iIndex = GetIndexOfPenalty(ThePenalty);
            return RemovePenalty(iIndex);
        }

        /// <summary>
        /// Does not promote; callers choose when to re-run PromoteAndStartStopPenalties, which lets
        /// the bulk removal loops promote only once at the end.
        /// </summary>
        private bool RemovePenaltyInternal(int Index)
        {
            if (!IsPenaltyIndexValid(Index))
            {
                return false;
            }
            Penalty oPenalty = m_oPenalties[Index];
            m_oPenalties.RemoveAt(Index);
            // The penalty is removed and disposed before PenaltyRemoved is raised, so handlers
            // receive a disposed penalty together with the index it occupied.
            oPenalty.Dispose();
            PenaltyRemovedEventHandler PenaltyRemovedEvent = this.PenaltyRemovedEvent;
            if (PenaltyRemovedEvent != null)
            {
                PenaltyRemovedEvent(this, new PenaltyRemovedEventArgs(oPenalty, Index));
            }
            StateChanged();
            RaisePenaltyCountChanged();
            return true;
        }

        /// <summary>
        /// Always removes at index 0, because each removal shifts the rest down. With three
        /// penalties this raises PenaltyRemoved three times with index 0, and PenaltyCountChanged
        /// with 2, 1 and 0. No promotion runs, since nothing is left.
        /// </summary>
        public void RemoveAllPenalties()
        {
            using (IsUpdatingHandle oIsUpdatingHandle = new IsUpdatingHandle(this))
            {
                int i = 0;
                while (i < m_oPenalties.Count)
                {
                    if (!RemovePenaltyInternal(i))
                    {
                        i += 1;
                    }
                }
            }
        }

        public int PenaltyCount
        {
            get
            {
                return m_oPenalties.Count;
            }
        }

        // For external use
        public ReadOnlyGeneric<int> PenaltyCountSource
        {
            get
            {
                return m_oPenaltyCountValue.AsReadOnly();
            }
        }

        /// <summary>
        /// Updates the IntegerValue behind PenaltyCountSource before raising the event, so handlers
        /// reading either source see the same count. It also raises StateChanged.
        /// </summary>
        private void RaisePenaltyCountChanged()
        {
            m_oPenaltyCountValue.Value = m_oPenalties.Count;
            PenaltyCountChangedEventHandler PenaltyCountChangedEvent = this.PenaltyCountChangedEvent;
            if (PenaltyCountChangedEvent != null)
            {
                PenaltyCountChangedEvent(this, new PenaltyCountChangedEventArgs(m_oPenalties.Count));
            }
            StateChanged();
        }

        /// <summary>
        /// Names the indexer Penalty for languages that use named indexed properties. An
        /// out-of-range index throws from List&lt;T&gt; rather than returning null.
        /// </summary>
        [IndexerName("Penalty")]
        public Penalty this[int Index]
        {
            get
            {
                return m_oPenalties[Index];
            }
        }

        /// <summary>
        /// Accepts 0 through Count - 1. This rejects the -1 that GetIndexOfPenalty returns for
        /// unknown penalties.
        /// </summary>
        public bool IsPenaltyIndexValid(int Index)
        {
            if (Index < 0 || Index >= m_oPenalties.Count)
            {
                return false;
            }
            return true;
        }

        public int GetIndexOfPenalty(Penalty ThePenalty)
        {
            return m_oPenalties.IndexOf(ThePenalty);
        }

        public bool IsUpdating
        {
            get
            {
                return m_IsUpdating;
            }
        }
        /// <summary>
        /// Start and Stop must be paired, which IsUpdatingHandle does automatically. Only a move
        /// between zero and non-zero depth gets past the early return in UpdateIsUpdating.
        /// </summary>
        public void IsUpdatingStart()
        {
            m_lIsUpdatingCount += 1;
            UpdateIsUpdating();
        }
        public void IsUpdatingStop()
        {
            m_lIsUpdatingCount -= 1;
            UpdateIsUpdating();
        }
        /// <summary>
        /// When the depth falls to zero, a queued CanStart/CanStop refresh runs before IsUpdating
        /// flips and IsUpdatingChanged is raised. Subscribers therefore see the refreshed flags by
        /// the time they learn the update ended.
        /// </summary>
        private void UpdateIsUpdating()
        {
            bool bNewIsUpdating = m_lIsUpdatingCount > 0;
            if (bNewIsUpdating == m_IsUpdating)
            {
                return;
            }
            if (!bNewIsUpdating && m_NeedUpdateCanStartAndCanStop)
            {
                // Cleared before the refresh because GetCanStart's dry run opens its own update
                // handle. That handle re-enters UpdateIsUpdating, and with the flag already false
                // it does not start the refresh again.
                m_NeedUpdateCanStartAndCanStop = false;
                UpdateCanStartAndCanStop(false);
            }
            m_IsUpdating = bNewIsUpdating;
            IsUpdatingChangedEventHandler IsUpdatingChangedEvent = this.IsUpdatingChangedEvent;
            if (IsUpdatingChangedEvent != null)
            {
                IsUpdatingChangedEvent(this, new IsUpdatingChangedEventArgs(m_IsUpdating));
            }
        }

        public bool Running
        {
            get
            {
                return m_Running;
            }
            set
            {
                // The flag is assigned before either call because PromoteAndStartStopPenalties
                // only starts or stops penalties while m_Running is true. Setting true, even when
                // already true, re-runs promotion and starts slot penalties. Setting false stops
                // every running penalty, whatever its slot or cap.
                using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
                {
                    m_Running = value;
                    if (m_Running)
                    {
                        PromoteAndStartStopPenalties(false);
                    }
                    else
                    {
                        StopAllPenalties(false);
                    }
                    // Inside the open handle this only sets the queue flag; the refresh runs when
                    // the outermost handle is disposed.
                    QueueOrUpdateCanStartAndCanStop();
                }
            }
        }

        public bool CanStart
        {
            get
            {
                return m_CanStart;
            }
        }
        /// <summary>
        /// Force raises CanStartChanged even when the value is unchanged; the constructor is the
        /// one caller that passes true.
        /// </summary>
        private void UpdateCanStart(bool Force)
        {
            bool bNewCanStart = GetCanStart();
            if (bNewCanStart == m_CanStart && !Force)
            {
                return;
            }
            m_CanStart = bNewCanStart;
            CanStartChangedEventHandler CanStartChangedEvent = this.CanStartChangedEvent;
            if (CanStartChangedEvent != null)
            {
                CanStartChangedEvent(this, new CanStartChangedEventArgs(m_CanStart));
            }
        }
        /// <summary>
        /// A stopped list can always be started. A running list reports true only if a dry run
        /// finds a slot penalty that is stopped, may change running, and whose player is under the
        /// cap. The dry run moves and starts nothing.
        /// </summary>
        private bool GetCanStart()
        {
            if (!m_Running)
            {
                return true;
            }
            if (PromoteAndStartStopPenalties(true))
            {
                return true;
            }
            return false;
        }

        public bool CanStop
        {
            get
            {
                return m_CanStop;
            }
        }
        private void UpdateCanStop(bool Force)
        {
            bool bNewCanStop = GetCanStop();
            if (bNewCanStop == m_CanStop && !Force)
            {
                return;
            }
            m_CanStop = bNewCanStop;
            CanStopChangedEventHandler CanStopChangedEvent = this.CanStopChangedEvent;
            if (CanStopChangedEvent != null)
            {
                CanStopChangedEvent(this, new CanStopChangedEventArgs(m_CanStop));
            }
        }
        /// <summary>
        /// A running list can always be stopped. A stopped list still reports true while any
        /// penalty time is running; a dry run of StopAllPenalties finds this without changing
        /// anything. An empty stopped list gives false.
        /// </summary>
        private bool GetCanStop()
        {
            if (m_Running)
            {
                return true;
            }
            if (StopAllPenalties(true))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Postpones the refresh while an update is open, so a batch of changes produces one
        /// recomputation and one round of change events at the end.
        /// </summary>
        private void QueueOrUpdateCanStartAndCanStop()
        {
            if (m_IsUpdating)
            {
                m_NeedUpdateCanStartAndCanStop = true;
            }
            else
            {
                UpdateCanStartAndCanStop(false);
            }
        }
        /// <summary>
        /// CanStart is updated before CanStop, so when both change their events arrive in that
        /// order.
        /// </summary>
        private void UpdateCanStartAndCanStop(bool Force)
        {
            UpdateCanStart(Force);
            UpdateCanStop(Force);
        }

        // For external use
        public void Tick()
        {
            // One outer handle covers both passes, so CanStart/CanStop are recomputed once per
            // tick. Empty penalties are dropped first so they are never ticked.
            using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
            {
                RemoveEmptyPenalties();
                TickAndRemoveExpiredPenalties();
            }
        }
        /// <summary>
        /// The index advances only when nothing was removed, because RemoveAt shifts the next
        /// penalty into position i. Example: [X empty, Y empty, Z] removes X at 0, then Y at 0,
        /// then checks Z at 0 and advances. Promotion runs once at the end, and only if something
        /// was removed.
        /// </summary>
        private void RemoveEmptyPenalties()
        {
            using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
            {
                int i = 0;
                bool bAnyRemoved = false;
                while (i < m_oPenalties.Count)
                {
                    Penalty oPenalty = m_oPenalties[i];
                    if (oPenalty.IsEmpty && RemovePenaltyInternal(i))
                    {
                        bAnyRemoved = true;
                    }
                    else
                    {
                        i += 1;
                    }
                }
                if (bAnyRemoved)
                {
                    PromoteAndStartStopPenalties(false);
                }
            }
        }
        /// <summary>
        /// Ticks every penalty's time exactly once per call and removes each expired one right
        /// after its tick. As in RemoveEmptyPenalties, the index stays put after a removal, so the
        /// penalty shifted into position i is ticked next instead of skipped. Removals can free
        /// running slots, which is why promotion follows.
        /// </summary>
        private void TickAndRemoveExpiredPenalties()
        {
            using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
            {
                int i = 0;
                bool bAnyRemoved = false;
                while (i < m_oPenalties.Count)
                {
                    Penalty oPenalty = m_oPenalties[i];
                    oPenalty.PenaltyTime.Tick();
                    if (oPenalty.PenaltyTimeExpired && RemovePenaltyInternal(i))
                    {
                        bAnyRemoved = true;
                    }
                    else
                    {
                        i += 1;
                    }
                }
                if (bAnyRemoved)
                {
                    PromoteAndStartStopPenalties(false);
                }
            }
        }

        /// <summary>
        /// Makes one pass in list order. oRunningPenaltiesByPlayer counts, per player, the slot
        /// penalties that run or can start, so earlier slots take precedence under the cap. With
        /// CheckOnly it only reports whether a slot penalty could start. Otherwise it promotes into
        /// slots and, while Running, starts, stops over-cap and stops outside slots, returning
        /// whether anything started.
        /// </summary>
        private bool PromoteAndStartStopPenalties(bool CheckOnly)
        {
            PlayerPenaltyCount oRunningPenaltiesByPlayer = new PlayerPenaltyCount();
            bool bCheckResult = false;
            using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
            {
                int i = 0;
                // The length is read once. Promotion only reorders entries, so the count stays
                // valid through the loop. Example with RunningTimes 2, cap 1 and stopped [A player
                // 7, B player 7, C player 9]: A starts and player 7 counts 1. B is capped, so C
                // moves from 2 to 1 and starts. B, now outside the slots, stays stopped, giving
                // [A, C, B].
                int iCount = m_oPenalties.Count - 1;
                for (i = 0; i <= iCount; i++)
                {
                    // i is compared as a long against m_lRunningTimes; a zero or negative slot
                    // count puts every index outside the slots.
                    bool IsWithinRunningTimes = i < m_lRunningTimes;
                    // The info object reads the shared counter on each property access. It
                    // reflects counts from earlier indices, but not this one until the increment
                    // at the end of the iteration.
                    StartPenaltiesPenaltyInfo oPenaltyInfo = new StartPenaltiesPenaltyInfo(m_oPenalties[i], oRunningPenaltiesByPlayer, m_lMaxRunningPerPlayer);
                    if (CheckOnly)
                    {
                        // The dry run promotes nothing, so its result considers only penalties
                        // already sitting inside the slots.
                        if (IsWithinRunningTimes && oPenaltyInfo.CanStart)
                        {
                            bCheckResult = true;
                        }
                    }
                    else
                    {
                        // Promotion is tried only for a slot whose penalty can neither start nor
                        // keep running. After a successful move the info is rebuilt, because
                        // m_oPenalties[i] now holds the promoted penalty.
                        if (IsWithinRunningTimes && !oPenaltyInfo.CanStartOrContinueRunning && PromoteStartableOrRunnablePenalty(i, oRunningPenaltiesByPlayer))
                        {
                            oPenaltyInfo = new StartPenaltiesPenaltyInfo(m_oPenalties[i], oRunningPenaltiesByPlayer, m_lMaxRunningPerPlayer);
                        }
                        // With the list stopped, the pass still promotes and counts but never
                        // starts or stops a penalty.
                        if (m_Running)
                        {
                            if (IsWithinRunningTimes)
                            {
                                if (oPenaltyInfo.CanStart)
                                {
                                    if (SetPenaltyTimeRunning(oPenaltyInfo.Penalty, true, false))
                                    {
                                        bCheckResult = true;
                                    }
                                }
                                else if (oPenaltyInfo.Running && !oPenaltyInfo.CanContinueRunning)
                                {
                                    // A running slot penalty whose player is at the cap, with no
                                    // later penalty promoted in its place, is stopped where it
                                    // stands.
                                    SetPenaltyTimeRunning(oPenaltyInfo.Penalty, false, false);
                                }
                            }
                            else if (oPenaltyInfo.CanStop)
                            {
                                // Outside the slots, any running penalty whose time may change
                                // state is stopped. For example, after RunningTimes drops from 3
                                // to 2, the penalty at index 2 stops.
                                SetPenaltyTimeRunning(oPenaltyInfo.Penalty, false, false);
                            }
                        }
                    }

                    // Only slot penalties that run or could start, and that have a player number,
                    // are counted. Penalties without a number never use up any player's cap.
                    if (IsWithinRunningTimes && oPenaltyInfo.CanStartOrContinueRunning && oPenaltyInfo.HasPlayerNumber)
                    {
                        oRunningPenaltiesByPlayer.ChangePlayerPenaltyCount(oPenaltyInfo.Penalty.PlayerNumber.Value, 1L);
                    }
                }
            }
            return bCheckResult;
        }

        /// <summary>
        /// Searches forward from just after PromoteToPenaltyIndex for the first penalty that can
        /// start or keep running under the current counts, and moves it into that position. Only
        /// one penalty moves per call, and those from the target up to its old index shift back by
        /// one. Returns false, leaving the list unchanged, when none qualifies.
        /// </summary>
        private bool PromoteStartableOrRunnablePenalty(int PromoteToPenaltyIndex, PlayerPenaltyCount RunningPenaltiesByPlayer)
        {
            int i = PromoteToPenaltyIndex + 1;
            int iCount = m_oPenalties.Count - 1;
            for (i = PromoteToPenaltyIndex + 1; i <= iCount; i++)
            {
                StartPenaltiesPenaltyInfo oPenaltyInfo = new StartPenaltiesPenaltyInfo(m_oPenalties[i], RunningPenaltiesByPlayer, m_lMaxRunningPerPlayer);
                if (oPenaltyInfo.CanStartOrContinueRunning)
                {
                    // The source index is always greater than the target, so the target position
                    // is unaffected by RemoveAt and the insert lands exactly at
                    // PromoteToPenaltyIndex.
                    m_oPenalties.RemoveAt(i);
                    m_oPenalties.Insert(PromoteToPenaltyIndex, oPenaltyInfo.Penalty);
                    PenaltyMovedEventHandler PenaltyMovedEvent = this.PenaltyMovedEvent;
                    if (PenaltyMovedEvent != null)
                    {
                        PenaltyMovedEvent(this, new PenaltyMovedEventArgs(oPenaltyInfo.Penalty, i, PromoteToPenaltyIndex));
                    }
                    StateChanged();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Visits every penalty regardless of slot. With CheckOnly it only reports whether any
        /// penalty time is running; otherwise it stops them all and reports whether any was
        /// stopped.
        /// </summary>
        private bool StopAllPenalties(bool CheckOnly)
        {
            bool bCheckResult = false;
            foreach (Penalty oPenalty in m_oPenalties)
            {
                if (SetPenaltyTimeRunning(oPenalty, false, CheckOnly))
                {
                    bCheckResult = true;
                }
            }
            return bCheckResult;
        }

        /// <summary>
        /// Returns true whenever the requested state differs from the current one, whether or not
        /// it was applied; CheckOnly leaves the penalty untouched. Unlike
        /// StartPenaltiesPenaltyInfo.CanStop, this does not consult CanChangeRunning.
        /// </summary>
        private bool SetPenaltyTimeRunning(Penalty ThePenalty, bool NewRunning, bool CheckOnly)
        {
            if (ThePenalty.PenaltyTime.Running == NewRunning)
            {
                return false;
            }
            if (!CheckOnly)
            {
                ThePenalty.PenaltyTime.Running = NewRunning;
            }
            return true;
        }

        /// <summary>
        /// Handles a penalty's player-number change. Per-player counts depend on the number, so,
        /// under one update handle, any penalty now empty is removed and the slots are
        /// re-evaluated.
        /// </summary>
        internal void PenaltyPlayerNumberChanged(Penalty ThePenalty, string NewPlayerNumber)
        {
            using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
            {
                RemoveEmptyPenalties();
                PromoteAndStartStopPenalties(false);
            }
        }
        /// <summary>
        /// If the penalty was running before its time changed, it is started again through its time
        /// controller before the slots are re-evaluated; that pass may still stop it if it no
        /// longer qualifies.
        /// </summary>
        internal void PenaltyPenaltyTimeChanged(Penalty ThePenalty, TimeSpan ChangeAmount, bool WasRunning)
        {
            if (WasRunning)
            {
                ThePenalty.PenaltyTimeController.StartRunning();
            }
            PromoteAndStartStopPenalties(false);
        }
        /// <summary>
        /// After a penalty's time is cleared, empty penalties are removed first so none of them
        /// keeps a running slot, and then the slots are re-evaluated.
        /// </summary>
        internal void PenaltyPenaltyTimeCleared(Penalty ThePenalty)
        {
            using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
            {
                RemoveEmptyPenalties();
                PromoteAndStartStopPenalties(false);
            }
        }
        /// <summary>
        /// Follows the same restart-then-re-evaluate order as PenaltyPenaltyTimeChanged.
        /// </summary>
        internal void PenaltyPenaltyTimeSet(Penalty ThePenalty, TimeSpan NewTime, bool WasRunning)
        {
            if (WasRunning)
            {
                ThePenalty.PenaltyTimeController.StartRunning();
            }
            PromoteAndStartStopPenalties(false);
        }
        /// <summary>
        /// Relays a penalty's running notifications as list events. The Changed relay also triggers
        /// this list's own CanStart/CanStop refresh through PenaltyList_PenaltyRunningChanged.
        /// </summary>
        internal void PenaltyPenaltyTimeRunningChanging(Penalty ThePenalty, bool NewRunning)
        {
            PenaltyRunningChangingEventHandler PenaltyRunningChangingEvent = this.PenaltyRunningChangingEvent;
            if (PenaltyRunningChangingEvent != null)
            {
                PenaltyRunningChangingEvent(this, new PenaltyRunningChangingEventArgs(ThePenalty, NewRunning));
            }
        }
        internal void PenaltyPenaltyTimeRunningChanged(Penalty ThePenalty, bool NewRunning)
        {
            PenaltyRunningChangedEventHandler PenaltyRunningChangedEvent = this.PenaltyRunningChangedEvent;
            if (PenaltyRunningChangedEvent != null)
            {
                PenaltyRunningChangedEvent(this, new PenaltyRunningChangedEventArgs(ThePenalty, NewRunning));
            }
        }

        /// <summary>
        /// Each self-handler refreshes CanStart/CanStop at once or queues the refresh while an
        /// update is open. Adds and removes always happen inside a handle, so for them the refresh
        /// is always queued.
        /// </summary>
        private void PenaltyList_PenaltyAdded(object sender, PenaltyAddedEventArgs e)
        {
            QueueOrUpdateCanStartAndCanStop();
        }
        private void PenaltyList_PenaltyRemoved(object sender, PenaltyRemovedEventArgs e)
        {
            QueueOrUpdateCanStartAndCanStop();
        }
        private void PenaltyList_PenaltyRunningChanged(object sender, PenaltyList.PenaltyRunningChangedEventArgs e)
        {
            QueueOrUpdateCanStartAndCanStop();
        }

        /// <summary>
        /// Raises both interface events with this list as the argument.
        /// </summary>
        private void StateChanged()
        {
            IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem_StateChangedEvent = this.IScoreboardDataOutputItem_StateChangedEvent;
            if (IScoreboardDataOutputItem_StateChangedEvent != null)
            {
                IScoreboardDataOutputItem_StateChangedEvent(this);
            }
            IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem_StateChangedEvent = this.IScoreboardStateSaveItem_StateChangedEvent;
            if (IScoreboardStateSaveItem_StateChangedEvent != null)
            {
                IScoreboardStateSaveItem_StateChangedEvent(this);
            }
        }

        /// <summary>
        /// Reports a single penalty's data-output change as a change of the whole list, without
        /// notifying state-save listeners.
        /// </summary>
        internal void PenaltyDataOutputStateChanged(Penalty ThePenalty)
        {
            IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem_StateChangedEvent = this.IScoreboardDataOutputItem_StateChangedEvent;
            if (IScoreboardDataOutputItem_StateChangedEvent != null)
            {
                IScoreboardDataOutputItem_StateChangedEvent(this);
            }
        }

        /// <summary>
        /// Data-output snapshot holding one entry per penalty in current list order, produced by
        /// Penalty.GetDataOutputState.
        /// </summary>
        private class DataOutputState : BaseOptionObject
        {
            public BaseOptionList<BaseOptionObject> Penalties;
            public DataOutputState() : base()
            {
                Penalties = new BaseOptionList<BaseOptionObject>();
            }
        }
        event IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem.StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                IScoreboardDataOutputItem_StateChangedEvent = (IScoreboardDataOutputItem.StateChangedEventHandler)System.Delegate.Combine(IScoreboardDataOutputItem_StateChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                IScoreboardDataOutputItem_StateChangedEvent = (IScoreboardDataOutputItem.StateChangedEventHandler)System.Delegate.Remove(IScoreboardDataOutputItem_StateChangedEvent, value);
            }
        }
        BaseOptionObject IScoreboardDataOutputItem.State
        {
            get
            {
                // A new DataOutputState is built on every read.
                PenaltyList.DataOutputState Result = new PenaltyList.DataOutputState();
                foreach (Penalty ThePenalty in m_oPenalties)
                {
                    Result.Penalties.Add(ThePenalty.GetDataOutputState());
                }
                return Result;
            }
        }

        /// <summary>
        /// Reports a penalty's state-save change as a change of the whole list, without notifying
        /// data-output listeners.
        /// </summary>
        internal void PenaltyStateSaveStateChanged(Penalty ThePenalty)
        {
            IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem_StateChangedEvent = this.IScoreboardStateSaveItem_StateChangedEvent;
            if (IScoreboardStateSaveItem_StateChangedEvent != null)
            {
                IScoreboardStateSaveItem_StateChangedEvent(this);
            }
        }

        /// <summary>
        /// The saved form holds only the ordered penalty states. Running, RunningTimes and
        /// MaxRunningPerPlayer are not part of it.
        /// </summary>
        private class StateSaveState : BaseOptionObject
        {
            public BaseOptionList<Penalty.StateSaveState> Penalties;
            public StateSaveState() : base()
            {
                Penalties = new BaseOptionList<Penalty.StateSaveState>();
            }
        }
        event IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem.StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                IScoreboardStateSaveItem_StateChangedEvent = (IScoreboardStateSaveItem.StateChangedEventHandler)System.Delegate.Combine(IScoreboardStateSaveItem_StateChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                IScoreboardStateSaveItem_StateChangedEvent = (IScoreboardStateSaveItem.StateChangedEventHandler)System.Delegate.Remove(IScoreboardStateSaveItem_StateChangedEvent, value);
            }
        }
        BaseOptionObject IScoreboardStateSaveItem.State
        {
            get
            {
                PenaltyList.StateSaveState Result = new PenaltyList.StateSaveState();
                foreach (Penalty ThePenalty in m_oPenalties)
                {
                    Result.Penalties.Add(ThePenalty.GetStateSaveState());
                }
                return Result;
            }
            set
            {
                // If the value cannot be converted, the exception ends the setter and the current
                // list stays as it was.
                PenaltyList.StateSaveState SavedState;
                try
                {
                    SavedState = ScoreboardStateSaver.GetStateAsSpecificType<PenaltyList.StateSaveState>(Name, value);
                }
                catch (Exception Ex)
                {
                    return;
                }
                using (PenaltyList.IsUpdatingHandle oIsUpdatingHandle = new PenaltyList.IsUpdatingHandle(this))
                {
                    // In one update the list is stopped, emptied (disposing every penalty) and
                    // refilled in saved order. A null state or null Penalties leaves it empty, and
                    // it stays stopped afterwards.
                    Running = false;
                    RemoveAllPenalties();
                    if (SavedState != null && SavedState.Penalties != null)
                    {
                        foreach (Penalty.StateSaveState PenaltyState in SavedState.Penalties)
                        {
                            // Each penalty is created with this list as owner before its saved
                            // state is applied. AddPenalty then drops it if empty and runs
                            // promotion, which starts nothing because Running is false.
                            Penalty ThePenalty = new Penalty(this);
                            ThePenalty.SetStateSaveState(PenaltyState);
                            AddPenalty(ThePenalty);
                        }
                    }
                }
            }
        }

        // For external use
        public ExternalController GetExternalController()
        {
            // Every call returns the same controller, which stays subscribed to this list's
            // events.
            if (m_oExternalController == null)
            {
                m_oExternalController = new ExternalController(this);
            }
            return m_oExternalController;
        }

        /// <summary>
        /// Outward face of a PenaltyList. Indexers and event arguments hand out
        /// Penalty.ExternalController instead of Penalty, mutations go through the cancellable
        /// RaiseExternal* methods, and every list event is re-raised with wrapper argument types.
        /// </summary>
        public class ExternalController
        {

            private PenaltyList _m_oPenaltyList;

            /// <summary>
            /// Assigning rewires subscriptions: handlers are removed from the previous list and
            /// added to the new one. Fresh delegate instances work for removal because delegates
            /// with the same target and method compare equal.
            /// </summary>
            private PenaltyList m_oPenaltyList
            {
                get
                {
                    return _m_oPenaltyList;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    PenaltyList.PenaltyRunningChangingEventHandler PenaltyRunningChanging = new PenaltyList.PenaltyRunningChangingEventHandler(m_oPenaltyList_PenaltyRunningChanging);
                    PenaltyList.PenaltyRunningChangedEventHandler PenaltyRunningChanged = new PenaltyList.PenaltyRunningChangedEventHandler(m_oPenaltyList_PenaltyRunningChanged);
                    PenaltyList.PenaltyRemovedEventHandler PenaltyRemoved = new PenaltyList.PenaltyRemovedEventHandler(m_oPenaltyList_PenaltyRemoved);
                    PenaltyList.PenaltyMovedEventHandler PenaltyMoved = new PenaltyList.PenaltyMovedEventHandler(m_oPenaltyList_PenaltyMoved);
                    PenaltyList.PenaltyCountChangedEventHandler PenaltyCountChanged = new PenaltyList.PenaltyCountChangedEventHandler(m_oPenaltyList_PenaltyCountChanged);
                    PenaltyList.PenaltyAddedEventHandler PenaltyAdded = new PenaltyList.PenaltyAddedEventHandler(m_oPenaltyList_PenaltyAdded);
                    PenaltyList.IsUpdatingChangedEventHandler IsUpdatingChanged = new PenaltyList.IsUpdatingChangedEventHandler(m_oPenaltyList_IsUpdatingChanged);
                    PenaltyList.CanStopChangedEventHandler CanStopChanged = new PenaltyList.CanStopChangedEventHandler(m_oPenaltyList_CanStopChanged);
                    PenaltyList.CanStartChangedEventHandler CanStartChanged = new PenaltyList.CanStartChangedEventHandler(m_oPenaltyList_CanStartChanged);
                    if (_m_oPenaltyList != null)
                    {
                        _m_oPenaltyList.PenaltyRunningChanging -= PenaltyRunningChanging;
                        _m_oPenaltyList.PenaltyRunningChanged -= PenaltyRunningChanged;
                        _m_oPenaltyList.PenaltyRemoved -= PenaltyRemoved;
                        _m_oPenaltyList.PenaltyMoved -= PenaltyMoved;
                        _m_oPenaltyList.PenaltyCountChanged -= PenaltyCountChanged;
                        _m_oPenaltyList.PenaltyAdded -= PenaltyAdded;
                        _m_oPenaltyList.IsUpdatingChanged -= IsUpdatingChanged;
                        _m_oPenaltyList.CanStopChanged -= CanStopChanged;
                        _m_oPenaltyList.CanStartChanged -= CanStartChanged;
                    }
                    _m_oPenaltyList = value;
                    if (_m_oPenaltyList != null)
                    {
                        _m_oPenaltyList.PenaltyRunningChanging += PenaltyRunningChanging;
                        _m_oPenaltyList.PenaltyRunningChanged += PenaltyRunningChanged;
                        _m_oPenaltyList.PenaltyRemoved += PenaltyRemoved;
                        _m_oPenaltyList.PenaltyMoved += PenaltyMoved;
                        _m_oPenaltyList.PenaltyCountChanged += PenaltyCountChanged;
                        _m_oPenaltyList.PenaltyAdded += PenaltyAdded;
                        _m_oPenaltyList.IsUpdatingChanged += IsUpdatingChanged;
                        _m_oPenaltyList.CanStopChanged += CanStopChanged;
                        _m_oPenaltyList.CanStartChanged += CanStartChanged;
                    }
                }
            }

            /// <summary>
            /// Subscribes to every list event through the property setter.
            /// </summary>
            internal ExternalController(PenaltyList ThePenaltyList)
            {
                m_oPenaltyList = ThePenaltyList;
            }

            public int PlayerNumberMaxLength
            {
                get
                {
                    return m_oPenaltyList.PlayerNumberMaxLength;
                }
            }
            public TimeSpan PenaltyTimeMin
            {
                get
                {
                    return m_oPenaltyList.PenaltyTimeMin;
                }
            }
            public TimeSpan PenaltyTimeMax
            {
                get
                {
                    return m_oPenaltyList.PenaltyTimeMax;
                }
            }
            public ITimeFormatter PenaltyTimeFormatter
            {
                get
                {
                    return m_oPenaltyList.PenaltyTimeFormatter;
                }
            }
            public int PenaltyCount
            {
                get
                {
                    return m_oPenaltyList.PenaltyCount;
                }
            }

            public ReadOnlyGeneric<int> PenaltyCountSource
            {
                get
                {
                    return m_oPenaltyList.PenaltyCountSource;
                }
            }

            [IndexerName("Penalty")]
            public Penalty.ExternalController this[int Index]
            {
                get
                {
                    // An out-of-range index throws from the list's indexer.
                    return m_oPenaltyList[Index].GetExternalController();
                }
            }

            /// <summary>
            /// Returns null when an ExternalAddPenalty handler cancels or when the new penalty is
            /// empty.
            /// </summary>
            public Penalty.ExternalController AddPenalty(PenaltyData NewPenaltyData)
            {
                Penalty ThePenalty = m_oPenaltyList.RaiseExternalAddPenalty(NewPenaltyData);
                if (ThePenalty == null)
                {
                    return null;
                }
                return ThePenalty.GetExternalController();
            }
            public bool RemovePenalty(int Index)
            {
                return m_oPenaltyList.RaiseExternalRemovePenalty(Index);
            }
            /// <summary>
            /// A controller whose penalty is not in this list yields index -1.
            /// ExternalRemovePenalty handlers still receive that -1, and RemovePenalty then returns
            /// false.
            /// </summary>
            public bool RemovePenalty(Penalty.ExternalController ThePenalty)
            {
                return m_oPenaltyList.RaiseExternalRemovePenalty(GetIndexOfPenalty(ThePenalty));
            }
            public void RemoveAllPenalties()
            {
                m_oPenaltyList.RaiseExternalRemoveAllPenalties();
            }

            public bool IsPenaltyIndexValid(int Index)
            {
                return m_oPenaltyList.IsPenaltyIndexValid(Index);
            }
            public int GetIndexOfPenalty(Penalty.ExternalController ThePenalty)
            {
                // The lookup is by the wrapped Penalty, using the list's own IndexOf.
                return m_oPenaltyList.GetIndexOfPenalty(ThePenalty.Penalty);
            }

            public bool IsUpdating
            {
                get
                {
                    return m_oPenaltyList.IsUpdating;
                }
            }
            public bool Running
            {
                get
                {
                    return m_oPenaltyList.Running;
                }
            }
            public bool CanStart
            {
                get
                {
                    return m_oPenaltyList.CanStart;
                }
            }
            public bool CanStop
            {
                get
                {
                    return m_oPenaltyList.CanStop;
                }
            }

            /// <summary>
            /// Each relay re-raises a list event from this controller, wrapping the original
            /// arguments; the sender seen by subscribers is the controller, not the list.
            /// </summary>
            private void m_oPenaltyList_CanStartChanged(object sender, PenaltyList.CanStartChangedEventArgs e)
            {
                CanStartChangedEventHandler CanStartChangedEvent = this.CanStartChangedEvent;
                if (CanStartChangedEvent != null)
                {
                    CanStartChangedEvent(this, new CanStartChangedEventArgs(e));
                }
            }
            private void m_oPenaltyList_CanStopChanged(object sender, PenaltyList.CanStopChangedEventArgs e)
            {
                CanStopChangedEventHandler CanStopChangedEvent = this.CanStopChangedEvent;
                if (CanStopChangedEvent != null)
                {
                    CanStopChangedEvent(this, new CanStopChangedEventArgs(e));
                }
            }
            private void m_oPenaltyList_IsUpdatingChanged(object sender, PenaltyList.IsUpdatingChangedEventArgs e)
            {
                IsUpdatingChangedEventHandler IsUpdatingChangedEvent = this.IsUpdatingChangedEvent;
                if (IsUpdatingChangedEvent != null)
                {
                    IsUpdatingChangedEvent(this, new IsUpdatingChangedEventArgs(e));
                }
            }
            private void m_oPenaltyList_PenaltyAdded(object sender, PenaltyList.PenaltyAddedEventArgs e)
            {
                PenaltyAddedEventHandler PenaltyAddedEvent = this.PenaltyAddedEvent;
                if (PenaltyAddedEvent != null)
                {
                    PenaltyAddedEvent(this, new PenaltyAddedEventArgs(e));
                }
            }
            private void m_oPenaltyList_PenaltyCountChanged(object sender, PenaltyList.PenaltyCountChangedEventArgs e)
            {
                PenaltyCountChangedEventHandler PenaltyCountChangedEvent = this.PenaltyCountChangedEvent;
                if (PenaltyCountChangedEvent != null)
                {
                    PenaltyCountChangedEvent(this, new PenaltyCountChangedEventArgs(e));
                }
            }
            private void m_oPenaltyList_PenaltyMoved(object sender, PenaltyList.PenaltyMovedEventArgs e)
            {
                PenaltyMovedEventHandler PenaltyMovedEvent = this.PenaltyMovedEvent;
                if (PenaltyMovedEvent != null)
                {
                    PenaltyMovedEvent(this, new PenaltyMovedEventArgs(e));
                }
            }
            private void m_oPenaltyList_PenaltyRemoved(object sender, PenaltyList.PenaltyRemovedEventArgs e)
            {
                PenaltyRemovedEventHandler PenaltyRemovedEvent = this.PenaltyRemovedEvent;
                if (PenaltyRemovedEvent != null)
                {
                    PenaltyRemovedEvent(this, new PenaltyRemovedEventArgs(e));
                }
            }
            private void m_oPenaltyList_PenaltyRunningChanged(object sender, PenaltyList.PenaltyRunningChangedEventArgs e)
            {
                PenaltyRunningChangedEventHandler PenaltyRunningChangedEvent = this.PenaltyRunningChangedEvent;
                if (PenaltyRunningChangedEvent != null)
                {
                    PenaltyRunningChangedEvent(this, new PenaltyRunningChangedEventArgs(e));
                }
            }
            private void m_oPenaltyList_PenaltyRunningChanging(object sender, PenaltyList.PenaltyRunningChangingEventArgs e)
            {
                PenaltyRunningChangingEventHandler PenaltyRunningChangingEvent = this.PenaltyRunningChangingEvent;
                if (PenaltyRunningChangingEvent != null)
                {
                    PenaltyRunningChangingEvent(this, new PenaltyRunningChangingEventArgs(e));
                }
            }

            /// <summary>
            /// Controller events mirror the list's events with wrapper argument types; as on the
            /// list, the accessors are Synchronized on this instance.
            /// </summary>
            public delegate void IsUpdatingChangedEventHandler(object sender, IsUpdatingChangedEventArgs e);
            private event IsUpdatingChangedEventHandler IsUpdatingChangedEvent;
            public event IsUpdatingChangedEventHandler IsUpdatingChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    IsUpdatingChangedEvent = (IsUpdatingChangedEventHandler)System.Delegate.Combine(IsUpdatingChangedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    IsUpdatingChangedEvent = (IsUpdatingChangedEventHandler)System.Delegate.Remove(IsUpdatingChangedEvent, value);
                }
            }

            public delegate void PenaltyAddedEventHandler(object sender, PenaltyAddedEventArgs e);
            private event PenaltyAddedEventHandler PenaltyAddedEvent;
            public event PenaltyAddedEventHandler PenaltyAdded
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    PenaltyAddedEvent = (PenaltyAddedEventHandler)System.Delegate.Combine(PenaltyAddedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    PenaltyAddedEvent = (PenaltyAddedEventHandler)System.Delegate.Remove(PenaltyAddedEvent, value);
                }
            }

            public delegate void PenaltyRemovedEventHandler(object sender, PenaltyRemovedEventArgs e);
            private event PenaltyRemovedEventHandler PenaltyRemovedEvent;
            public event PenaltyRemovedEventHandler PenaltyRemoved
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    PenaltyRemovedEvent = (PenaltyRemovedEventHandler)System.Delegate.Combine(PenaltyRemovedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    PenaltyRemovedEvent = (PenaltyRemovedEventHandler)System.Delegate.Remove(PenaltyRemovedEvent, value);
                }
            }

            public delegate void PenaltyMovedEventHandler(object sender, PenaltyMovedEventArgs e);
            private event PenaltyMovedEventHandler PenaltyMovedEvent;
            public event PenaltyMovedEventHandler PenaltyMoved
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    PenaltyMovedEvent = (PenaltyMovedEventHandler)System.Delegate.Combine(PenaltyMovedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    PenaltyMovedEvent = (PenaltyMovedEventHandler)System.Delegate.Remove(PenaltyMovedEvent, value);
                }
            }

            public delegate void PenaltyRunningChangingEventHandler(object sender, PenaltyRunningChangingEventArgs e);
            private event PenaltyRunningChangingEventHandler PenaltyRunningChangingEvent;
            public event PenaltyRunningChangingEventHandler PenaltyRunningChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    PenaltyRunningChangingEvent = (PenaltyRunningChangingEventHandler)System.Delegate.Combine(PenaltyRunningChangingEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    PenaltyRunningChangingEvent = (PenaltyRunningChangingEventHandler)System.Delegate.Remove(PenaltyRunningChangingEvent, value);
                }
            }

            public delegate void PenaltyRunningChangedEventHandler(object sender, PenaltyRunningChangedEventArgs e);
            private event PenaltyRunningChangedEventHandler PenaltyRunningChangedEvent;
            public event PenaltyRunningChangedEventHandler PenaltyRunningChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    PenaltyRunningChangedEvent = (PenaltyRunningChangedEventHandler)System.Delegate.Combine(PenaltyRunningChangedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    PenaltyRunningChangedEvent = (PenaltyRunningChangedEventHandler)System.Delegate.Remove(PenaltyRunningChangedEvent, value);
                }
            }

            public delegate void CanStartChangedEventHandler(object sender, CanStartChangedEventArgs e);
            private event CanStartChangedEventHandler CanStartChangedEvent;
            public event CanStartChangedEventHandler CanStartChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    CanStartChangedEvent = (CanStartChangedEventHandler)System.Delegate.Combine(CanStartChangedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    CanStartChangedEvent = (CanStartChangedEventHandler)System.Delegate.Remove(CanStartChangedEvent, value);
                }
            }

            public delegate void CanStopChangedEventHandler(object sender, CanStopChangedEventArgs e);
            private event CanStopChangedEventHandler CanStopChangedEvent;
            public event CanStopChangedEventHandler CanStopChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    CanStopChangedEvent = (CanStopChangedEventHandler)System.Delegate.Combine(CanStopChangedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    CanStopChangedEvent = (CanStopChangedEventHandler)System.Delegate.Remove(CanStopChangedEvent, value);
                }
            }

            public delegate void PenaltyCountChangedEventHandler(object sender, PenaltyCountChangedEventArgs e);
            private event PenaltyCountChangedEventHandler PenaltyCountChangedEvent;
            public event PenaltyCountChangedEventHandler PenaltyCountChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    PenaltyCountChangedEvent = (PenaltyCountChangedEventHandler)System.Delegate.Combine(PenaltyCountChangedEvent, value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    PenaltyCountChangedEvent = (PenaltyCountChangedEventHandler)System.Delegate.Remove(PenaltyCountChangedEvent, value);
                }
            }

            /// <summary>
            /// Wrapper argument classes keep the original list arguments and read through them.
            /// Their Penalty properties call GetExternalController on each read.
            /// </summary>
            public class IsUpdatingChangedEventArgs
            {
                private PenaltyList.IsUpdatingChangedEventArgs m_oE;
                internal IsUpdatingChangedEventArgs(PenaltyList.IsUpdatingChangedEventArgs e)
                {
                    m_oE = e;
                }
                public bool IsUpdating
                {
                    get
                    {
                        return m_oE.IsUpdating;
                    }
                }
            }

            public class PenaltyAddedEventArgs
            {
                private PenaltyList.PenaltyAddedEventArgs m_oE;
                internal PenaltyAddedEventArgs(PenaltyList.PenaltyAddedEventArgs e)
                {
                    m_oE = e;
                }
                public Penalty.ExternalController Penalty
                {
                    get
                    {
                        return m_oE.Penalty.GetExternalController();
                    }
                }
                public int PenaltyIndex
                {
                    get
                    {
                        return m_oE.PenaltyIndex;
                    }
                }
            }

            public class PenaltyRemovedEventArgs
            {
                private PenaltyList.PenaltyRemovedEventArgs m_oE;
                internal PenaltyRemovedEventArgs(PenaltyList.PenaltyRemovedEventArgs e)
                {
                    m_oE = e;
                }
                public Penalty.ExternalController Penalty
                {
                    get
                    {
                        return m_oE.Penalty.GetExternalController();
                    }
                }
                public int PenaltyIndex
                {
                    get
                    {
                        return m_oE.PenaltyIndex;
                    }
                }
            }

            public class PenaltyMovedEventArgs
            {
                private PenaltyList.PenaltyMovedEventArgs m_oE;
                internal PenaltyMovedEventArgs(PenaltyList.PenaltyMovedEventArgs e)
                {
                    m_oE = e;
                }
                public Penalty.ExternalController Penalty
                {
                    get
                    {
                        return m_oE.Penalty.GetExternalController();
                    }
                }
                public int OldPenaltyIndex
                {
                    get
                    {
                        return m_oE.OldPenaltyIndex;
                    }
                }
                public int NewPenaltyIndex
                {
                    get
                    {
                        return m_oE.NewPenaltyIndex;
                    }
                }
            }

            public class PenaltyRunningChangingEventArgs
            {
                private PenaltyList.PenaltyRunningChangingEventArgs m_oE;
                internal PenaltyRunningChangingEventArgs(PenaltyList.PenaltyRunningChangingEventArgs e)
                {
                    m_oE = e;
                }
                public Penalty.ExternalController Penalty
                {
                    get
                    {
                        return m_oE.Penalty.GetExternalController();
                    }
                }
                public bool NewRunning
                {
                    get
                    {
                        return m_oE.NewRunning;
                    }
                }
            }

            public class PenaltyRunningChangedEventArgs
            {
                private PenaltyList.PenaltyRunningChangedEventArgs m_oE;
                internal PenaltyRunningChangedEventArgs(PenaltyList.PenaltyRunningChangedEventArgs e)
                {
                    m_oE = e;
                }
                public Penalty.ExternalController Penalty
                {
                    get
                    {
                        return m_oE.Penalty.GetExternalController();
                    }
                }
                public bool NewRunning
                {
                    get
                    {
                        return m_oE.NewRunning;
                    }
                }
            }

            public class CanStartChangedEventArgs
            {
                private PenaltyList.CanStartChangedEventArgs m_oE;
                internal CanStartChangedEventArgs(PenaltyList.CanStartChangedEventArgs e)
                {
                    m_oE = e;
                }
                public bool CanStart
                {
                    get
                    {
                        return m_oE.CanStart;
                    }
                }
            }

            public class CanStopChangedEventArgs
            {
                private PenaltyList.CanStopChangedEventArgs m_oE;
                internal CanStopChangedEventArgs(PenaltyList.CanStopChangedEventArgs e)
                {
                    m_oE = e;
                }
                public bool CanStop
                {
                    get
                    {
                        return m_oE.CanStop;
                    }
                }
            }

            public class PenaltyCountChangedEventArgs
            {
                private PenaltyList.PenaltyCountChangedEventArgs m_oE;
                internal PenaltyCountChangedEventArgs(PenaltyList.PenaltyCountChangedEventArgs e)
                {
                    m_oE = e;
                }
                public int NewPenaltyCount
                {
                    get
                    {
                        return m_oE.NewPenaltyCount;
                    }
                }
            }
        }

        /// <summary>
        /// Cancellable hooks raised before ExternalController requests; a handler sets Cancel to
        /// true to veto. Direct calls to AddPenalty, RemovePenalty or RemoveAllPenalties on the
        /// list do not raise them.
        /// </summary>
        public delegate void ExternalAddPenaltyEventHandler(object sender, PenaltyData NewPenaltyData, ref bool Cancel);
        public delegate void ExternalRemovePenaltyEventHandler(object sender, int Index, ref bool Cancel);
        public delegate void ExternalRemoveAllPenaltiesEventHandler(object sender, ref bool Cancel);
        private event ExternalAddPenaltyEventHandler ExternalAddPenaltyEvent;
        public event ExternalAddPenaltyEventHandler ExternalAddPenalty
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ExternalAddPenaltyEvent = (ExternalAddPenaltyEventHandler)System.Delegate.Combine(ExternalAddPenaltyEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ExternalAddPenaltyEvent = (ExternalAddPenaltyEventHandler)System.Delegate.Remove(ExternalAddPenaltyEvent, value);
            }
        }
        private event ExternalRemovePenaltyEventHandler ExternalRemovePenaltyEvent;
        public event ExternalRemovePenaltyEventHandler ExternalRemovePenalty
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ExternalRemovePenaltyEvent = (ExternalRemovePenaltyEventHandler)System.Delegate.Combine(ExternalRemovePenaltyEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ExternalRemovePenaltyEvent = (ExternalRemovePenaltyEventHandler)System.Delegate.Remove(ExternalRemovePenaltyEvent, value);
            }
        }
        private event ExternalRemoveAllPenaltiesEventHandler ExternalRemoveAllPenaltiesEvent;
        public event ExternalRemoveAllPenaltiesEventHandler ExternalRemoveAllPenalties
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ExternalRemoveAllPenaltiesEvent = (ExternalRemoveAllPenaltiesEventHandler)System.Delegate.Combine(ExternalRemoveAllPenaltiesEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ExternalRemoveAllPenaltiesEvent = (ExternalRemoveAllPenaltiesEventHandler)System.Delegate.Remove(ExternalRemoveAllPenaltiesEvent, value);
            }
        }

        /// <summary>
        /// Every handler in the invocation list receives the same bCancel by reference. A later
        /// handler therefore sees, and can undo, an earlier handler's veto; only the final value
        /// counts.
        /// </summary>
        private Penalty RaiseExternalAddPenalty(PenaltyData NewPenaltyData)
        {
            bool bCancel = false;
            ExternalAddPenaltyEventHandler ExternalAddPenaltyEvent = this.ExternalAddPenaltyEvent;
            if (ExternalAddPenaltyEvent != null)
            {
                ExternalAddPenaltyEvent(this, NewPenaltyData, ref bCancel);
            }
            if (bCancel)
            {
                return null;
            }
            return AddPenalty(NewPenaltyData);
        }
        /// <summary>
        /// No index check happens before the hook, so handlers can receive an invalid index;
        /// RemovePenalty then returns false.
        /// </summary>
        private bool RaiseExternalRemovePenalty(int Index)
        {
            bool bCancel = false;
            ExternalRemovePenaltyEventHandler ExternalRemovePenaltyEvent = this.ExternalRemovePenaltyEvent;
            if (ExternalRemovePenaltyEvent != null)
            {
                ExternalRemovePenaltyEvent(this, Index, ref bCancel);
            }
            if (bCancel)
            {
                return false;
            }
            return RemovePenalty(Index);
        }
        /// <summary>
        /// A veto leaves all penalties in place. Otherwise removal runs exactly as a direct
        /// RemoveAllPenalties, with no promotion.
        /// </summary>
        private void RaiseExternalRemoveAllPenalties()
        {
            bool bCancel = false;
            ExternalRemoveAllPenaltiesEventHandler ExternalRemoveAllPenaltiesEvent = this.ExternalRemoveAllPenaltiesEvent;
            if (ExternalRemoveAllPenaltiesEvent != null)
            {
                ExternalRemoveAllPenaltiesEvent(this, ref bCancel);
            }
            if (bCancel)
            {
                return;
            }
            RemoveAllPenalties();
        }

        /// <summary>
        /// Evaluates one penalty against the per-player counter passed in. Properties are computed
        /// on each read, so they follow increments made to the shared counter after construction.
        /// </summary>
        private class StartPenaltiesPenaltyInfo
        {
            private Penalty m_oPenalty;
            private PlayerPenaltyCount m_oRunningPenaltiesByPlayer;
            private long m_lMaxRunningPerPlayer;
            public StartPenaltiesPenaltyInfo(Penalty ThePenalty, PlayerPenaltyCount RunningPenaltiesByPlayer, long MaxRunningPerPlayer)
            {
                m_oPenalty = ThePenalty;
                m_oRunningPenaltiesByPlayer = RunningPenaltiesByPlayer;
                m_lMaxRunningPerPlayer = MaxRunningPerPlayer;
            }
            public Penalty Penalty
            {
                get
                {
                    return m_oPenalty;
                }
            }
            public PlayerPenaltyCount RunningPenaltiesByPlayer
            {
                get
                {
                    return m_oRunningPenaltiesByPlayer;
                }
            }
            public long MaxRunningPerPlayer
            {
                get
                {
                    return m_lMaxRunningPerPlayer;
                }
            }
            public bool Running
            {
                get
                {
                    return m_oPenalty.PenaltyTime.Running;
                }
            }
            /// <summary>
            /// Can start means the penalty is stopped, its time allows a running change, and its
            /// player is under the cap.
            /// </summary>
            public bool CanStart
            {
                get
                {
                    if (Running || !m_oPenalty.PenaltyTime.CanChangeRunning || PlayerReachedMaxRunning)
                    {
                        return false;
                    }
                    return true;
                }
            }
            /// <summary>
            /// Keep running means the penalty is already running and its player is under the cap;
            /// CanChangeRunning is not consulted.
            /// </summary>
            public bool CanContinueRunning
            {
                get
                {
                    if (!Running || PlayerReachedMaxRunning)
                    {
                        return false;
                    }
                    return true;
                }
            }
            /// <summary>
            /// True if either holds. This is the test used both for promotion and for counting a
            /// slot toward its player.
            /// </summary>
            public bool CanStartOrContinueRunning
            {
                get
                {
                    if (!CanStart && !CanContinueRunning)
                    {
                        return false;
                    }
                    return true;
                }
            }
            public bool RunningOrCanStart
            {
                get
                {
                    if (!Running && !CanStart)
                    {
                        return false;
                    }
                    return true;
                }
            }
            /// <summary>
            /// Stoppable means running with a time that allows a running change, regardless of the
            /// cap.
            /// </summary>
            public bool CanStop
            {
                get
                {
                    if (!Running || !m_oPenalty.PenaltyTime.CanChangeRunning)
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// CompareString with false compares the text exactly. A penalty whose player number
            /// text is empty counts as having none, so it is never counted or capped.
            /// </summary>
            public bool HasPlayerNumber
            {
                get
                {
                    if (Operators.CompareString(Penalty.PlayerNumber.Value, "", false) == 0)
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Example with cap 2: if earlier slots already counted player 12 twice, the counter
            /// reads 2, the test 2 &lt; 2 fails, and the result is true. With a cap of 0 or less
            /// the result is always false.
            /// </summary>
            public bool PlayerReachedMaxRunning
            {
                get
                {
                    if (!HasPlayerNumber)
                    {
                        return false;
                    }
                    if (MaxRunningPerPlayer <= 0)
                    {
                        return false;
                    }
                    if (RunningPenaltiesByPlayer[Penalty.PlayerNumber.Value] < MaxRunningPerPlayer)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

    }

}
