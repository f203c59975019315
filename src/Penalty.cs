/*
 * Models one penalty entry: a player number string and a count-down clock bounded by the owning
 * list's minimum and maximum, plus a formatter that renders the clock as text. The wrapping
 * property setters attach handlers to each inner object, so changes to the number, the clock's
 * running state, time edits and output or save state are all reported up to the owning
 * PenaltyList. When an owner is attached, external set, change and clear requests on the clock are
 * handled here: the edit is applied directly, the clock's own handling is cancelled and the list
 * is notified. CanStart and CanStop are derived flags that are recomputed whenever the clock's
 * running state changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.ScoreboardComponentsGeneric;
using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;
using GALRARIX.Timing;
using GALRARIX.DataOutput;
using GALRARIX.OptionsModular;
using GALRARIX.ScoreboardStateSave;

namespace GALRARIX.PenaltyComponents
{
	internal partial class Penalty : IDisposable
	{

		/// <summary>
		/// A new GUID string at construction. It is replaced when saved state is restored, and
		/// falls back to a fresh GUID if the restored value is empty.
		/// </summary>
		private string m_sId;

		/// <summary>
		/// Receives every change notification. Dispose sets it to null, and every forwarding
		/// handler checks it for null first.
		/// </summary>
		private PenaltyList m_oOwningPenaltyList;

		/// <summary>
		/// The setter moves the DataChanged subscription from the old object to the new one, so
		/// reassigning never leaves the handler on a stale object or attached twice. Synchronized
		/// locks the instance during the swap.
		/// </summary>
		private StringValue m_oPlayerNumber
		{
			get
			{
				return _m_oPlayerNumber;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				ISourceGeneric<string>.DataChangedEventHandler eventHandler = m_oPlayerNumber_DataChanged;

				if (_m_oPlayerNumber != null)
				{
					_m_oPlayerNumber.DataChanged -= eventHandler;
				}

				_m_oPlayerNumber = value;

				if (_m_oPlayerNumber != null)
				{
					_m_oPlayerNumber.DataChanged += eventHandler;
				}
			}
		}

		/// <summary>
		/// Uses the same swap pattern for all seven clock events. They are removed and added
		/// together so the penalty only ever listens to the clock it currently holds.
		/// </summary>
		private Clock m_oPenaltyTime
		{
			get
			{
				return _m_oPenaltyTime;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Clock.ExternalSetTimeEventHandler eventHandler1 = m_oPenaltyTime_ExternalSetTime;
				Clock.ExternalClearTimeEventHandler eventHandler2 = m_oPenaltyTime_ExternalClearTime;
				Clock.ExternalChangeTimeEventHandler eventHandler3 = m_oPenaltyTime_ExternalChangeTime;
				Clock.RunningChangingEventHandler eventHandler4 = m_oPenaltyTime_RunningChanging;
				Clock.RunningChangedEventHandler eventHandler5 = m_oPenaltyTime_RunningChanged;
				Clock.CountToTimeReachedEventHandler eventHandler6 = m_oPenaltyTime_CountToTimeReached;
				Clock.CanChangeRunningChangedEventHandler eventHandler7 = m_oPenaltyTime_CanChangeRunningChanged;

				if (_m_oPenaltyTime != null)
				{
					_m_oPenaltyTime.ExternalSetTime -= eventHandler1;
					_m_oPenaltyTime.ExternalClearTime -= eventHandler2;
					_m_oPenaltyTime.ExternalChangeTime -= eventHandler3;
					_m_oPenaltyTime.RunningChanging -= eventHandler4;
					_m_oPenaltyTime.RunningChanged -= eventHandler5;
					_m_oPenaltyTime.CountToTimeReached -= eventHandler6;
					_m_oPenaltyTime.CanChangeRunningChanged -= eventHandler7;
				}

				_m_oPenaltyTime = value;

				if (_m_oPenaltyTime != null)
				{
					_m_oPenaltyTime.ExternalSetTime += eventHandler1;
					_m_oPenaltyTime.ExternalClearTime += eventHandler2;
					_m_oPenaltyTime.ExternalChangeTime += eventHandler3;
					_m_oPenaltyTime.RunningChanging += eventHandler4;
					_m_oPenaltyTime.RunningChanged += eventHandler5;
					_m_oPenaltyTime.CountToTimeReached += eventHandler6;
					_m_oPenaltyTime.CanChangeRunningChanged += eventHandler7;
				}
			}
		}

		/// <summary>
		/// The player number object seen through its data-output interface. Its StateChanged event
		/// is forwarded to the list as a data output change.
		/// </summary>
		private IScoreboardDataOutputItem m_oDataOutputPlayerNumber
		{
			get
			{
				return _m_oDataOutputPlayerNumber;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				IScoreboardDataOutputItem.StateChangedEventHandler eventHandler = m_oDataOutputPlayerNumber_StateChanged;

				if (_m_oDataOutputPlayerNumber != null)
				{
					_m_oDataOutputPlayerNumber.StateChanged -= eventHandler;
				}

				_m_oDataOutputPlayerNumber = value;

				if (_m_oDataOutputPlayerNumber != null)
				{
					_m_oDataOutputPlayerNumber.StateChanged += eventHandler;
				}
			}
		}

		/// <summary>
		/// The time formatter seen as a data-output item. Both output items report through the same
		/// list method.
		/// </summary>
		private IScoreboardDataOutputItem m_oDataOutputPenaltyTimeFormatter
		{
			get
			{
				return _m_oDataOutputPenaltyTimeFormatter;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				IScoreboardDataOutputItem.StateChangedEventHandler eventHandler = m_oDataOutputPenaltyTimeFormatter_StateChanged;

				if (_m_oDataOutputPenaltyTimeFormatter != null)
				{
					_m_oDataOutputPenaltyTimeFormatter.StateChanged -= eventHandler;
				}

				_m_oDataOutputPenaltyTimeFormatter = value;

				if (_m_oDataOutputPenaltyTimeFormatter != null)
				{
					_m_oDataOutputPenaltyTimeFormatter.StateChanged += eventHandler;
				}
			}
		}

		/// <summary>
		/// The player number object seen as a state-save item.
		/// </summary>
		private IScoreboardStateSaveItem m_oStateSavePlayerNumber
		{
			get
			{
				return _m_oStateSavePlayerNumber;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				IScoreboardStateSaveItem.StateChangedEventHandler eventHandler = m_oStateSavePlayerNumber_StateChanged;

				if (_m_oStateSavePlayerNumber != null)
				{
					_m_oStateSavePlayerNumber.StateChanged -= eventHandler;
				}

				_m_oStateSavePlayerNumber = value;

				if (_m_oStateSavePlayerNumber != null)
				{
					_m_oStateSavePlayerNumber.StateChanged += eventHandler;
				}
			}
		}

		/// <summary>
		/// The clock seen as a state-save item. GetStateSaveState casts its State to
		/// Clock.StateSaveState.
		/// </summary>
		private IScoreboardStateSaveItem m_oStateSavePenaltyTime
		{
			get
			{
				return _m_oStateSavePenaltyTime;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				IScoreboardStateSaveItem.StateChangedEventHandler eventHandler = m_oStateSavePenaltyTime_StateChanged;

				if (_m_oStateSavePenaltyTime != null)
				{
					_m_oStateSavePenaltyTime.StateChanged -= eventHandler;
				}

				_m_oStateSavePenaltyTime = value;

				if (_m_oStateSavePenaltyTime != null)
				{
					_m_oStateSavePenaltyTime.StateChanged += eventHandler;
				}
			}
		}

		/// <summary>
		/// Set when the clock reaches its count-to time while running, and cleared when the clock
		/// starts again.
		/// </summary>
		private bool m_PenaltyTimeExpired;

		/// <summary>
		/// Its value is computed by the UpdateNeeded handler each time Update is called.
		/// </summary>
		private DependentSingleValueGeneric<bool> m_oCanStart
		{
			get
			{
				return _m_oCanStart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DependentSingleValueGeneric<bool>.UpdateNeededEventHandler eventHandler = m_oCanStart_UpdateNeeded;

				if (_m_oCanStart != null)
				{
					_m_oCanStart.UpdateNeeded -= eventHandler;
				}

				_m_oCanStart = value;

				if (_m_oCanStart != null)
				{
					_m_oCanStart.UpdateNeeded += eventHandler;
				}
			}
		}

		private DependentSingleValueGeneric<bool> m_oCanStop
		{
			get
			{
				return _m_oCanStop;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DependentSingleValueGeneric<bool>.UpdateNeededEventHandler eventHandler = m_oCanStop_UpdateNeeded;

				if (_m_oCanStop != null)
				{
					_m_oCanStop.UpdateNeeded -= eventHandler;
				}

				_m_oCanStop = value;

				if (_m_oCanStop != null)
				{
					_m_oCanStop.UpdateNeeded += eventHandler;
				}
			}
		}

		/// <summary>
		/// Creates an empty penalty, because a default PenaltyData has an empty number and a zero
		/// time flagged as empty.
		/// </summary>
		internal Penalty(PenaltyList OwningPenaltyList) : this(OwningPenaltyList, new PenaltyData())
		{
		}

		/// <summary>
		/// The flags exist before the clock, but they are only computed at the end, because their
		/// handlers read m_oPenaltyTime.
		/// </summary>
		internal Penalty(PenaltyList OwningPenaltyList, PenaltyData NewPenaltyData)
		{
			m_PenaltyTimeExpired = false;
			m_oCanStart = new DependentSingleValueGeneric<bool>(false);
			m_oCanStop = new DependentSingleValueGeneric<bool>(false);
			m_sId = GetNewId();
			m_oOwningPenaltyList = OwningPenaltyList;
			m_oPlayerNumber = new StringValue(NewPenaltyData.PlayerNumber, OwningPenaltyList.PlayerNumberMaxLength);
			// Counts down and stops at the list's minimum. IsEmpty is assigned last, so the data's
			// empty flag wins over any change the CurrentTime assignment might make.
			m_oPenaltyTime = new Clock(OwningPenaltyList.PenaltyTimeMin, OwningPenaltyList.PenaltyTimeMax, true) { CountDownToTime = OwningPenaltyList.PenaltyTimeMin, CountDirection = TimeKeeper.CountDirectionEnum.Down, CurrentTime = NewPenaltyData.PenaltyTime, IsEmpty = NewPenaltyData.PenaltyTimeEmpty };
			m_oPenaltyTimeFormatter = new TimeFormatter(OwningPenaltyList.PenaltyTimeFormatter, m_oPenaltyTime);
			// These four assignments store the same two objects again under their output and save
			// interfaces. Doing so subscribes the forwarding handlers.
			m_oDataOutputPlayerNumber = m_oPlayerNumber;
			m_oDataOutputPenaltyTimeFormatter = m_oPenaltyTimeFormatter;
			m_oStateSavePlayerNumber = m_oPlayerNumber;
			m_oStateSavePenaltyTime = m_oPenaltyTime;
			// The clock now exists, so the start and stop flags can be evaluated.
			m_oCanStart.Update();
			m_oCanStop.Update();
		}

		private static string GetNewId()
		{
			return Guid.NewGuid().ToString();
		}

		public string Id
		{
			get
			{
				return m_sId;
			}
		}

		/// <summary>
		/// Gives outside callers control of the number without handing out the StringValue itself.
		/// </summary>
		public SingleValueGeneric<string>.ExternalController PlayerNumberController
		{
			get
			{
				return m_oPlayerNumber.GetExternalController();
			}
		}

		public StringReadOnly PlayerNumberFormatted
		{
			get
			{
				return m_oPlayerNumber.AsReadOnly();
			}
		}

		public Clock.ExternalController PenaltyTimeController
		{
			get
			{
				return m_oPenaltyTime.GetExternalController();
			}
		}

		public StringReadOnly PenaltyTimeFormatted
		{
			get
			{
				return m_oPenaltyTimeFormatter.AsReadOnly();
			}
		}

		/// <summary>
		/// Returns the inner object itself rather than a controller or a read-only view.
		/// </summary>
		public StringValue PlayerNumber
		{
			get
			{
				return m_oPlayerNumber;
			}
		}

		public Clock PenaltyTime
		{
			get
			{
				return m_oPenaltyTime;
			}
		}

		/// <summary>
		/// Replaces the formatter that renders the time. The list sets this when its shared
		/// formatter changes.
		/// </summary>
		internal ITimeFormatter PenaltyTimeFormatter
		{
			get
			{
				return m_oPenaltyTimeFormatter.Formatter;
			}

			set
			{
				m_oPenaltyTimeFormatter.Formatter = value;
			}
		}

		/// <summary>
		/// A penalty is empty only when the number is an empty string and the clock is flagged
		/// empty. For example, number "" with time 2:00 set is not empty. CompareString treats a
		/// null string as empty.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				if (Operators.CompareString(m_oPlayerNumber.Value, "", false) != 0)
				{
					return false;
				}

				if (!m_oPenaltyTime.IsEmpty)
				{
					return false;
				}

				return true;
			}
		}

		public bool PenaltyTimeExpired
		{
			get
			{
				return m_PenaltyTimeExpired;
			}
		}

		public ReadOnlyGeneric<bool> CanStart
		{
			get
			{
				return m_oCanStart.AsReadOnly();
			}
		}

		/// <summary>
		/// True only while the clock is stopped and allowed to change running state. A stopped
		/// clock that cannot change gives false for both flags.
		/// </summary>
		private void m_oCanStart_UpdateNeeded(DependentSingleValueGeneric<bool> sender)
		{
			Clock TheClock = m_oPenaltyTime;
			sender.Value = !TheClock.Running && TheClock.CanChangeRunning;
		}

		public ReadOnlyGeneric<bool> CanStop
		{
			get
			{
				return m_oCanStop.AsReadOnly();
			}
		}

		/// <summary>
		/// Mirrors CanStart for a running clock, so the two flags are never true at the same time.
		/// </summary>
		private void m_oCanStop_UpdateNeeded(DependentSingleValueGeneric<bool> sender)
		{
			Clock TheClock = m_oPenaltyTime;
			sender.Value = TheClock.Running && TheClock.CanChangeRunning;
		}

		private void m_oPlayerNumber_DataChanged(ISourceGeneric<string> sender, string NewData)
		{
			if (m_oOwningPenaltyList != null)
			{
				m_oOwningPenaltyList.PenaltyPlayerNumberChanged(this, NewData);
			}
		}

		/// <summary>
		/// Both flags depend on CanChangeRunning, so both are recomputed here.
		/// </summary>
		private void m_oPenaltyTime_CanChangeRunningChanged(Clock source, bool NewCanChangeRunning)
		{
			if (m_oCanStart != null)
			{
				m_oCanStart.Update();
			}

			if (m_oCanStop != null)
			{
				m_oCanStop.Update();
			}
		}

		/// <summary>
		/// Expiry is only recorded if the clock was running when it reached its target. Reaching
		/// the target by a manual set while stopped leaves the flag unchanged.
		/// </summary>
		private void m_oPenaltyTime_CountToTimeReached(Clock source, TimeSpan NewTime, TimeKeeper.CountDirectionEnum TheClockDirection, bool WasRunning)
		{
			if (WasRunning)
			{
				m_PenaltyTimeExpired = true;
			}
		}

		/// <summary>
		/// The flags are updated before the list is notified, so the list sees the current CanStart
		/// and CanStop values.
		/// </summary>
		private void m_oPenaltyTime_RunningChanged(Clock source, bool NewRunning)
		{
			if (NewRunning)
			{
				m_PenaltyTimeExpired = false;
			}

			if (m_oCanStart != null)
			{
				m_oCanStart.Update();
			}

			if (m_oCanStop != null)
			{
				m_oCanStop.Update();
			}

			if (m_oOwningPenaltyList != null)
			{
				m_oOwningPenaltyList.PenaltyPenaltyTimeRunningChanged(this, NewRunning);
			}
		}

		/// <summary>
		/// Lets the list react before the running state actually changes.
		/// </summary>
		private void m_oPenaltyTime_RunningChanging(Clock source, bool NewRunning)
		{
			if (m_oOwningPenaltyList != null)
			{
				m_oOwningPenaltyList.PenaltyPenaltyTimeRunningChanging(this, NewRunning);
			}
		}

		/// <summary>
		/// Without an owner, Cancel stays false and the clock applies the change itself. With an
		/// owner, the change is applied here. For example, 1:30 plus -0:30 stores 1:00. The running
		/// state is captured before the time is set.
		/// </summary>
		private void m_oPenaltyTime_ExternalChangeTime(Clock sender, ref TimeSpan TheChangeAmount, ref bool Cancel)
		{
			if (m_oOwningPenaltyList != null)
			{
				Cancel = true;

				bool WasRunning = sender.Running;
				TimeSpan NewTime = sender.CurrentTime + TheChangeAmount;
				sender.CurrentTime = NewTime;
				// If the clock holds a different value from the one requested, the list is not
				// notified.
				if (sender.CurrentTime != NewTime)
				{
					return;
				}

				m_oOwningPenaltyList.PenaltyPenaltyTimeChanged(this, TheChangeAmount, WasRunning);
			}
		}

		/// <summary>
		/// With an owner, clearing is done by marking the clock empty instead of running the
		/// clock's default clear.
		/// </summary>
		private void m_oPenaltyTime_ExternalClearTime(Clock sender, ref bool Cancel)
		{
			if (m_oOwningPenaltyList != null)
			{
				Cancel = true;

				sender.IsEmpty = true;

				m_oOwningPenaltyList.PenaltyPenaltyTimeCleared(this);
			}
		}

		/// <summary>
		/// Same pattern as a change, but the new time is absolute rather than a difference.
		/// </summary>
		private void m_oPenaltyTime_ExternalSetTime(Clock sender, ref TimeSpan NewTime, ref bool Cancel)
		{
			if (m_oOwningPenaltyList != null)
			{
				Cancel = true;

				bool WasRunning = sender.Running;
				sender.CurrentTime = NewTime;
				if (sender.CurrentTime != NewTime)
				{
					return;
				}

				m_oOwningPenaltyList.PenaltyPenaltyTimeSet(this, NewTime, WasRunning);
			}
		}

		private void m_oDataOutputPlayerNumber_StateChanged(IScoreboardDataOutputItem sender)
		{
			if (m_oOwningPenaltyList != null)
			{
				m_oOwningPenaltyList.PenaltyDataOutputStateChanged(this);
			}
		}

		private void m_oDataOutputPenaltyTimeFormatter_StateChanged(IScoreboardDataOutputItem sender)
		{
			if (m_oOwningPenaltyList != null)
			{
				m_oOwningPenaltyList.PenaltyDataOutputStateChanged(this);
			}
		}

		/// <summary>
		/// Groups the output states of the number and the formatted time into one option object.
		/// </summary>
		private class DataOutputState : BaseOptionObject
		{

			public BaseOptionObject PlayerNumber;

			public BaseOptionObject PenaltyTime;
		}

		/// <summary>
		/// Returns null if either output item is missing. Otherwise it takes each item's current
		/// State.
		/// </summary>
		internal BaseOptionObject GetDataOutputState()
		{
			DataOutputState TheState = new DataOutputState();

			if (m_oDataOutputPlayerNumber == null)
			{
				return null;
			}

			if (m_oDataOutputPenaltyTimeFormatter == null)
			{
				return null;
			}

			TheState.PlayerNumber = m_oDataOutputPlayerNumber.State;
			TheState.PenaltyTime = m_oDataOutputPenaltyTimeFormatter.State;

			return TheState;
		}

		private void m_oStateSavePlayerNumber_StateChanged(IScoreboardStateSaveItem sender)
		{
			if (m_oOwningPenaltyList != null)
			{
				m_oOwningPenaltyList.PenaltyStateSaveStateChanged(this);
			}
		}

		private void m_oStateSavePenaltyTime_StateChanged(IScoreboardStateSaveItem sender)
		{
			if (m_oOwningPenaltyList != null)
			{
				m_oOwningPenaltyList.PenaltyStateSaveStateChanged(this);
			}
		}

		/// <summary>
		/// The constructor gives every field a non-null default: an empty Id, the state of an empty
		/// StringValue and a fresh clock state.
		/// </summary>
		internal class StateSaveState : BaseOptionObject
		{

			public StringOption Id;

			public BaseOptionObject PlayerNumber;

			public Clock.StateSaveState PenaltyTime;

			public StateSaveState()
			{
				Id = new StringOption("");
				PlayerNumber = ((IScoreboardStateSaveItem)new StringValue("")).State;
				PenaltyTime = new Clock.StateSaveState();
			}
		}

		/// <summary>
		/// Captures the Id along with the number and clock states. Returns null if either save item
		/// is missing.
		/// </summary>
		internal StateSaveState GetStateSaveState()
		{
			StateSaveState TheState = new StateSaveState();

			if (m_oStateSavePlayerNumber == null)
			{
				return null;
			}

			if (m_oStateSavePenaltyTime == null)
			{
				return null;
			}

			TheState.Id.Value = m_sId;
			TheState.PlayerNumber = m_oStateSavePlayerNumber.State;
			TheState.PenaltyTime = (Clock.StateSaveState)m_oStateSavePenaltyTime.State;

			return TheState;
		}

		/// <summary>
		/// Ignores null input. The Id is restored first, then each state is pushed back through its
		/// save interface, which replaces the current number and time.
		/// </summary>
		internal void SetStateSaveState(StateSaveState State)
		{
			if (State == null)
			{
				return;
			}

			if (m_oStateSavePlayerNumber == null)
			{
				return;
			}

			if (m_oStateSavePenaltyTime == null)
			{
				return;
			}

			m_sId = State.Id.Value;
			if (Operators.CompareString(m_sId, "", false) == 0)
			{
				m_sId = GetNewId();
			}

			m_oStateSavePlayerNumber.State = State.PlayerNumber;
			m_oStateSavePenaltyTime.State = State.PenaltyTime;
		}

		/// <summary>
		/// Created on first request and reused afterwards.
		/// </summary>
		private Penalty.ExternalController m_oExternalController;

		/// <summary>
		/// Exposes the same controllers, text views and flags as the penalty. The Penalty property
		/// itself is internal, so the penalty stays hidden outside the assembly.
		/// </summary>
		public class ExternalController
		{
			private Penalty m_oPenalty;

			internal ExternalController(Penalty ThePenalty)
			{
				m_oPenalty = ThePenalty;
			}

			internal Penalty Penalty
			{
				get
				{
					return m_oPenalty;
				}
			}

			public string Id
			{
				get
				{
					return m_oPenalty.Id;
				}
			}

			public SingleValueGeneric<string>.ExternalController PlayerNumberController
			{
				get
				{
					return m_oPenalty.PlayerNumberController;
				}
			}

			public StringReadOnly PlayerNumberFormatted
			{
				get
				{
					return m_oPenalty.PlayerNumberFormatted;
				}
			}

			public Clock.ExternalController PenaltyTimeController
			{
				get
				{
					return m_oPenalty.PenaltyTimeController;
				}
			}

			public StringReadOnly PenaltyTimeFormatted
			{
				get
				{
					return m_oPenalty.PenaltyTimeFormatted;
				}
			}

			public bool IsEmpty
			{
				get
				{
					return m_oPenalty.IsEmpty;
				}
			}

			public ReadOnlyGeneric<bool> CanStart
			{
				get
				{
					return m_oPenalty.CanStart;
				}
			}

			public ReadOnlyGeneric<bool> CanStop
			{
				get
				{
					return m_oPenalty.CanStop;
				}
			}
		}

		/// <summary>
		/// Returns the same instance on every call.
		/// </summary>
		public Penalty.ExternalController GetExternalController()
		{
			if (m_oExternalController == null)
			{
				m_oExternalController = new Penalty.ExternalController(this);
			}
			return m_oExternalController;
		}

		private bool disposedValue;

		/// <summary>
		/// Only the owner reference is released. After that the forwarding handlers do nothing, and
		/// external time edits fall back to the clock's own handling because Cancel is no longer
		/// set.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					m_oOwningPenaltyList = null;
				}
			}
			disposedValue = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Backing fields for the properties above. Assign them only through those properties so
		/// the event subscriptions stay in step.
		/// </summary>
		private StringValue _m_oPlayerNumber;

		private Clock _m_oPenaltyTime;

		private IScoreboardDataOutputItem _m_oDataOutputPlayerNumber;

		private IScoreboardDataOutputItem _m_oDataOutputPenaltyTimeFormatter;

		private IScoreboardStateSaveItem _m_oStateSavePlayerNumber;

		private IScoreboardStateSaveItem _m_oStateSavePenaltyTime;

		private DependentSingleValueGeneric<bool> _m_oCanStart;

		private DependentSingleValueGeneric<bool> _m_oCanStop;
	}


}
