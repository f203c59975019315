/*
 * Holds a long value bounded by a mutable Min and Max, plus an "empty" flag for a cleared number.
 * Every change of value or flag goes through UpdateState. UpdateState raises the cancellable
 * ValueChanging, commits both fields, raises ValueChanged, then the network state event, then the
 * state-save event. The public Value and IsEmpty setters silently drop requests that break the
 * range or the CanClear rule. ExternalController sends outside requests through the Raise methods,
 * which offer the action to a NetworkActionSender, then to cancellable External events, before
 * applying it. Two state snapshots exist: one with Min and Max for the network, one with only
 * value and flag for saving.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.NumberComponents
{

    class NumberContainer : INumberController, GALRARIX.NetworkScoreboardComponents.INetworkStateTarget, INumberSource, GALRARIX.Scoreboard.IScoreboardItem, GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem
    {
        /// <summary>
        /// Created on the first AsReadOnly call and reused afterwards, so all callers share one
        /// read-only wrapper.
        /// </summary>
        private NumberReadOnly m_oReadOnly;

        private long m_lMin;
        private long m_lMax;
        private bool m_CanClear;

        /// <summary>
        /// While the empty flag is set, this holds 0 when the range contains zero and Min otherwise
        /// (see UpdateIsEmpty), not a value anyone chose.
        /// </summary>
        private long m_lCurVal = 0;
        private bool m_IsEmpty = false;

        private string m_sName = "";

        /// <summary>
        /// Only created when a scoreboard item container is supplied; while null, the Raise methods
        /// skip network forwarding and act locally.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.NetworkActionSender m_oActionSender;
        private ExternalController m_oExternalController;

        #region "Events"

        /// <summary>
        /// Raised before a change is committed; a handler setting Cancel on the args stops the
        /// change and every later event.
        /// </summary>
        public event ValueChangingEventHandler ValueChanging;
        public delegate void ValueChangingEventHandler(NumberContainer sender, ValueChangingEventArgs e);

        public event INumberSource.ValueChangedEventHandler ValueChanged;

        public event ExternalChangeValueEventHandler ExternalChangeValue;
        /// <summary>
        /// The ref parameters let a handler rewrite the requested amount, or cancel it, before
        /// ChangeValue runs.
        /// </summary>
        public delegate void ExternalChangeValueEventHandler(NumberContainer sender, ref long TheChangeAmount, ref bool Cancel);

        public event ExternalSetValueEventHandler ExternalSetValue;
        public delegate void ExternalSetValueEventHandler(NumberContainer sender, ref long TheValue, ref bool Cancel);

        public event ExternalClearValueEventHandler ExternalClearValue;
        public delegate void ExternalClearValueEventHandler(NumberContainer sender, ref bool Cancel);



        /// <summary>
        /// Backing field for the explicit network StateChanged event, raised by
        /// NetSendStateToRemote whenever state that peers hold has changed, including Min and Max
        /// edits.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChangedEventHandler StateChangedEvent;

        event GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChangedEventHandler GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChanged
        {
            add { StateChangedEvent += value; }
            remove { StateChangedEvent -= value; }
        }

        /// <summary>
        /// Backing field for the state-save StateChanged event; it is raised only from UpdateState,
        /// so editing Min or Max alone never fires it.
        /// </summary>
        private GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem_StateChangedEvent;

        event GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.StateChangedEventHandler GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.StateChanged
        {
            add { IScoreboardStateSaveItem_StateChangedEvent += value; }
            remove { IScoreboardStateSaveItem_StateChangedEvent -= value; }
        }

        #endregion

        /// <summary>
        /// Starts at Min with the empty flag off; no events fire here.
        /// </summary>
        public NumberContainer(long Min, long Max, bool CanClear)
        {
            m_lMin = Min;
            m_lMax = Max;
            m_lCurVal = m_lMin;
            m_CanClear = CanClear;
        }

        /// <summary>
        /// Registers the instance with the container and builds a network action sender named after
        /// TheName with "-ActionSender" appended; with a null container neither happens, but Name
        /// is still set.
        /// </summary>
        public NumberContainer(long Min, long Max, bool CanClear, GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName) : this(Min, Max, CanClear)
        {
            m_sName = TheName;

            if (TheScoreboardItemContainer != null)
            {
                TheScoreboardItemContainer.AddScoreboardItem(this);

                m_oActionSender = new GALRARIX.NetworkScoreboardComponents.NetworkActionSender(TheScoreboardItemContainer, TheName + "-ActionSender", this);
            }

        }

        public NumberReadOnly AsReadOnly()
        {
            if (m_oReadOnly == null)
            {
                m_oReadOnly = new NumberReadOnly(this);
            }

            return m_oReadOnly;
        }




        public long Value
        {
            get
            {
                return m_lCurVal;
            }

            // Out-of-range values are ignored without error. Any accepted value also turns the
            // empty flag off, so setting the stored number while empty still counts as a change
            // and fires events.
            set
            {
                if (IsValueValid(value))
                {
                    UpdateValue(value);
                }
            }
        }

        public void SetValue(long TheValue)
        {
            Value = TheValue;
        }


        /// <summary>
        /// Base for relative changes when the number may be empty. An empty number with Min ≤ 0 ≤
        /// Max is stored as 0 and counts as 0; otherwise it counts as one below Min, so a +1 change
        /// lands exactly on Min. Example: Min 1, Max 10, empty gives base 0, and ChangeValue(1)
        /// yields 1. The checked subtraction throws OverflowException if Min is long.MinValue.
        /// </summary>
        private long ValueForChangeCalculation
        {
            get
            {
                if (!m_IsEmpty) return Value;

                if (Value == 0)
                {
                    return 0;
                }
                else
                {
                    return checked(m_lMin - 1);
                }
            }
        }

        public bool IsEmpty
        {
            get
            {
                return m_IsEmpty;
            }

            // Setting true is dropped when CanClear is false; setting false keeps the stored
            // number, which while empty is 0 or Min.
            set
            {
                if (IsEmptyValid(value))
                {
                    UpdateIsEmpty(value);
                }
            }
        }

        public void ClearValue()
        {
            IsEmpty = true;
        }


        public long Min
        {
            get
            {
                return m_lMin;
            }

            // If the new Min is above the current value, the value moves to the new Min through
            // the full event path, which also clears the empty flag. Otherwise only the network
            // event fires, since Min is part of that payload. Example: value 3, Min set to 5,
            // value becomes 5.
            set
            {
                m_lMin = value;

                // check to see if current value is now out of valid range.
                if (!IsValueValid(m_lCurVal))
                {
                    UpdateValue(m_lMin);
                }
                else
                {
                    NetSendStateToRemote();
                }
            }
        }

        public long Max
        {
            get
            {
                return m_lMax;
            }

            // Mirror of the Min setter: lowering Max below the current value pulls the value down
            // to the new Max; otherwise only the network state is resent.
            set
            {
                m_lMax = value;

                // check to see if current value is now out of valid range.
                if (!IsValueValid(m_lCurVal))
                {
                    UpdateValue(m_lMax);
                }
                else
                {
                    NetSendStateToRemote();
                }
            }
        }




        public bool CanSetToValue(long TheValue)
        {
            return IsValueValid(TheValue);
        }

        /// <summary>
        /// The sum is checked, so an amount that overflows long throws OverflowException rather
        /// than returning false.
        /// </summary>
        public bool CanChangeByAmount(long TheAmount)
        {
            return CanSetToValue(checked(ValueForChangeCalculation + TheAmount));
        }

        /// <summary>
        /// Clamps a relative change against the empty-aware base; PushedNumber in the result is the
        /// amount that would actually fit.
        /// </summary>
        public NumberGeneral.PushIntoLimitsResult PushChangeAmountIntoLimits(long TheChangeAmount)
        {
            return NumberGeneral.PushNumberChangeAmountIntoLimits(ValueForChangeCalculation, TheChangeAmount, m_lMin, m_lMax);
        }

        /// <summary>
        /// The amount is not clamped; a result outside Min..Max is dropped by the Value setter,
        /// while PushChangeAmountIntoLimits gives the amount that would fit.
        /// </summary>
        public void ChangeValue(long ChangeAmount)
        {
            Value = checked(ValueForChangeCalculation + ChangeAmount);
        }



        // CAREFUL!  The only reason to change state directly is if you are sending state to the interface!
        private void UpdateIsEmpty(bool IsEmpty)
        {
            // Clearing stores 0 when the range allows it, else Min, which is what
            // ValueForChangeCalculation relies on to pick its base; un-clearing keeps the stored
            // number and only drops the flag.
            if (IsEmpty)
            {
                if (MinMaxRangeContainsZero())
                {
                    UpdateState(0, IsEmpty);
                }
                else
                {
                    UpdateState(m_lMin, IsEmpty);
                }
            }
            else
            {
                UpdateState(m_lCurVal, IsEmpty);
            }

        }

        /// <summary>
        /// Example: Min 1, Max 10 gives false; Min -3, Max 5 gives true; a bound equal to zero
        /// counts as containing zero.
        /// </summary>
        private bool MinMaxRangeContainsZero()
        {
            if (m_lMin > 0 || m_lMax < 0)
            {
                return false;
            }

            return true;
        }

        private void UpdateValue(long NewValue)
        {
            UpdateState(NewValue, false);
        }


        private void UpdateState(long NewValue, bool IsEmpty)
        {
            // Requests that change neither the number nor the flag return here, so no event of any
            // kind fires.
            if (NewValue == m_lCurVal && IsEmpty == m_IsEmpty) return;

            var ValueChangingEventArgs = new ValueChangingEventArgs(new EventArgsState(m_lCurVal, m_IsEmpty), new EventArgsState(NewValue, IsEmpty), false);

            // Copying the delegate into a local before the null check stops a handler that
            // unsubscribes on another thread from causing a null call.
            var EventValueChanging = ValueChanging;
            if (EventValueChanging != null)
            {
                EventValueChanging(this, ValueChangingEventArgs);
            }

            // Cancel is read only after all ValueChanging handlers have run, so the last handler
            // to set it decides; a cancel leaves both fields unchanged and skips every later
            // event.
            if (ValueChangingEventArgs.Cancel) return;

            m_lCurVal = NewValue;
            m_IsEmpty = IsEmpty;

            // Raise ValueChanged Event
            var ValueChangedEventArgs = new ValueChangedEventArgs(new EventArgsState(NewValue, IsEmpty));

            var EventValueChanged = ValueChanged;
            if (EventValueChanged != null)
            {
                EventValueChanged(this, ValueChangedEventArgs);
            }


            // Listeners get ValueChanged first, then the network event, then the state-save event,
            // and all of them see the already committed fields.
            NetSendStateToRemote();


            var EventStateChanged = IScoreboardStateSaveItem_StateChangedEvent;
            if (EventStateChanged != null)
            {
                EventStateChanged(this);
            }
        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        private bool IsValueValid(long NewValue)
        {
            if (NewValue > m_lMax) return false;
            if (NewValue < m_lMin) return false;

            return true;
        }

        private bool IsEmptyValid(bool IsEmpty)
        {
            // Only clearing is restricted; un-clearing is always allowed.
            if (IsEmpty && !m_CanClear) return false;

            return true;
        }


        #region "Events that allow for others to change the number"

        // This needs to be a local sub
        [GALRARIX.NetworkScoreboardComponents.NetworkAction]
        private void RaiseExternalChangeValue(long TheChangeAmount)
        {
            bool CancelRequested = false;

            // When a network action sender exists and SendActionForCaller reports true, the
            // request is handed off and nothing happens locally. Otherwise ExternalChangeValue
            // handlers may rewrite the amount or cancel before ChangeValue applies it with the
            // usual range check.
            if (m_oActionSender != null)
            {
                if (m_oActionSender.SendActionForCaller(TheChangeAmount)) return;
            }


            var EventExternalChangeValue = ExternalChangeValue;
            if (EventExternalChangeValue != null)
            {
                EventExternalChangeValue(this, ref TheChangeAmount, ref CancelRequested);
            }

            if (CancelRequested) return;

            ChangeValue(TheChangeAmount);
        }

        // This needs to be a local sub
        [GALRARIX.NetworkScoreboardComponents.NetworkAction]
        private void RaiseExternalSetValue(long TheValue)
        {
            // Same flow as RaiseExternalChangeValue, but for an absolute value; handlers see the
            // target value and may replace it.
            bool CancelRequested = false;

            if (m_oActionSender != null)
            {
                if (m_oActionSender.SendActionForCaller(TheValue)) return;
            }


            var EventExternalSetValue = ExternalSetValue;
            if (EventExternalSetValue != null)
            {
                EventExternalSetValue(this, ref TheValue, ref CancelRequested);
            }

            if (CancelRequested) return;

            SetValue(TheValue);
        }

        // This needs to be a local sub
        [GALRARIX.NetworkScoreboardComponents.NetworkAction]
        private void RaiseExternalClearValue()
        {
            // Handlers can only cancel the clear; ClearValue still obeys CanClear.
            bool CancelRequested = false;

            if (m_oActionSender != null )
            {
                if (m_oActionSender.SendActionForCaller()) return;
            }

            
            var EventExternalClearValue = ExternalClearValue;
            if (EventExternalClearValue != null)
            {
                EventExternalClearValue(this, ref CancelRequested);
            }

            if (CancelRequested) return;

            ClearValue();
        }

        /// <summary>
        /// Created once and reused, so every caller gets the same controller with its single
        /// ValueChanged subscription.
        /// </summary>
        public ExternalController GetExternalController()
        {
            if (m_oExternalController == null)
            {
                m_oExternalController = new ExternalController(this);
            }

            return m_oExternalController;
        }


        #endregion

        public string Name
        {
            get { return m_sName; }
        }


        /// <summary>
        /// Raises only the network StateChanged event; it is called from UpdateState and from the
        /// Min and Max setters.
        /// </summary>
        private void NetSendStateToRemote()
        {
            var EventStateChanged = StateChangedEvent;
            if (EventStateChanged != null)
            {
                EventStateChanged(this);
            }
        }





        // This class is declared here and not under NetSendStateToRemote because I tried to 
        // declare it there and got: 'NumberContainerPayload' is not declared as PUBLIC. its name cannot be exposed through the public interface of the containing type
        private class NumberContainerPayload
        {
            // NetStreamer currently complains about Funciton Properties so we need to declare them here.
            public long Min;
            public long Max;

            /// <summary>
            /// CurVal and IsEmpty are copied as stored, so an empty number carries its 0 or Min
            /// placeholder.
            /// </summary>
            public long CurVal;
            public bool IsEmpty;
        }

        public object State
        {
            get
            {
                // Each read builds a fresh payload, so callers never share a snapshot with the
                // live fields.
                var L = new NumberContainerPayload();
                {
                    L.Min = m_lMin;
                    L.Max = m_lMax;

                    L.CurVal = m_lCurVal;
                    L.IsEmpty = m_IsEmpty;
                }

                return L;
            }

            set
            {
                NumberContainerPayload TheState;
                // A payload that fails conversion throws here and the exception is swallowed; a
                // null result is also ignored, leaving the state unchanged.
                try { TheState = GALRARIX.NetworkScoreboardComponents.ScoreboardNetworkConnection.ConvertPayloadToType<NumberContainerPayload>(Name, value); }
                catch (Exception ex) { return; }

                // Set values
                if (TheState == null) return;
                {
                    // Min and Max are assigned directly, without range checks or events.
                    // UpdateState then applies value and flag, bypassing IsValueValid and
                    // CanClear. If only the bounds differ, UpdateState returns early and no event
                    // fires.
                    m_lMin = TheState.Min;
                    m_lMax = TheState.Max;


                    UpdateState(TheState.CurVal, TheState.IsEmpty);
                }
            }
        }

        /// <summary>
        /// The explicit INumberSource members forward to the public properties.
        /// </summary>
        long INumberSource.Value
        {
            get { return Value; }
        }

        bool INumberSource.IsEmpty
        {
            get { return IsEmpty; }
        }







        /// <summary>
        /// Reads forward straight to the container. ChangeValue, SetValue and ClearValue go through
        /// the container's Raise methods, so outside changes pass through network forwarding and
        /// the External events.
        /// </summary>
        public class ExternalController : INumberController, INumberSource
        {
            private NumberContainer _m_oNumberContainer;

            private NumberContainer m_oNumberContainer
            {
                get { return _m_oNumberContainer; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    // A new delegate can still detach the old subscription, because delegates
                    // compare equal by target and method. Swapping containers therefore moves the
                    // single subscription, and Synchronized locks the controller instance during
                    // the swap.
                    var VEH = new GALRARIX.NumberComponents.INumberSource.ValueChangedEventHandler(m_oNumberContainer_ValueChanged);

                    if (_m_oNumberContainer != null)
                    {
                        _m_oNumberContainer.ValueChanged -= VEH;
                    }
                    _m_oNumberContainer = value;
                    if (_m_oNumberContainer != null)
                    {
                        _m_oNumberContainer.ValueChanged += VEH;
                    }
                }
            }

            public event INumberSource.ValueChangedEventHandler ValueChanged;

            internal ExternalController(NumberContainer TheNumberContainer)
            {
                // Have to do this because I can't figure out how to add complex event handling code to an AutoProperty
                // Pretty sure it's supported in VS2012 but we're not quite there yet

                m_oNumberContainer = TheNumberContainer;
            }

            public long Value { get { return m_oNumberContainer.Value; } }
            public bool IsEmpty { get { return m_oNumberContainer.IsEmpty; } }

            public long Max { get { return m_oNumberContainer.Max; } }
            public long Min { get { return m_oNumberContainer.Min; } }


            public void ChangeValue(long TheChangeAmount)
            {
                m_oNumberContainer.RaiseExternalChangeValue(TheChangeAmount);
            }

            public void SetValue(long TheValue)
            {
                m_oNumberContainer.RaiseExternalSetValue(TheValue);
            }

            public void ClearValue()
            {
                m_oNumberContainer.RaiseExternalClearValue();
            }


            public bool CanSetToValue(long TheValue)
            {
                return m_oNumberContainer.CanSetToValue(TheValue);
            }

            public bool CanChangeByAmount(long TheAmount)
            {
                return m_oNumberContainer.CanChangeByAmount(TheAmount);
            }

            public NumberGeneral.PushIntoLimitsResult PushChangeAmountIntoLimits(long TheChangeAmount)
            {
                return m_oNumberContainer.PushChangeAmountIntoLimits(TheChangeAmount);
            }


            /// <summary>
            /// Re-raises the container's ValueChanged with the controller as sender and the same
            /// args object.
            /// </summary>
            private void m_oNumberContainer_ValueChanged(INumberSource sender, ValueChangedEventArgs e)
            {
                var EventValueChanged = ValueChanged;
                if (EventValueChanged != null)
                {
                    EventValueChanged(this, e);
                }
            }
        }



        /// <summary>
        /// Cancel is the only mutable member; UpdateState reads it after every handler has
        /// returned.
        /// </summary>
        public class ValueChangingEventArgs
        {
            private EventArgsState m_oOldState;
            private EventArgsState m_oNewState;
            private bool m_Cancel;

            public ValueChangingEventArgs(EventArgsState TheOldState, EventArgsState TheNewState, bool TheCancel)
            {
                m_oOldState = TheOldState;
                m_oNewState = TheNewState;
                m_Cancel = TheCancel;
            }

            public EventArgsState OldState
            {
                get { return m_oOldState; }
            }
            public EventArgsState NewState
            {
                get { return m_oNewState; }
            }
            public bool Cancel
            {
                get { return m_Cancel; }
                set { m_Cancel = value; }
            }
        }

        public class ValueChangedEventArgs
        {
            private EventArgsState m_oNewState;

            public ValueChangedEventArgs(EventArgsState TheNewState)
            {
                m_oNewState = TheNewState;
            }

            public EventArgsState NewState
            {
                get { return m_oNewState; }
            }
        }

        /// <summary>
        /// Read-only snapshot of a value and its empty flag, used for both the old and the new
        /// state.
        /// </summary>
        public class EventArgsState
        {
            private long m_lValue;
            private bool m_IsEmpty;

            public EventArgsState(long TheValue, bool TheIsEmpty)
            {
                m_lValue = TheValue;
                m_IsEmpty = TheIsEmpty;
            }

            public long Value
            {
                get { return m_lValue; }
            }

            public bool IsEmpty
            {
                get { return m_IsEmpty; }
            }
        }



        /// <summary>
        /// The save snapshot holds only the value and the flag; Min and Max are not saved.
        /// </summary>
        GALRARIX.OptionsModular.BaseOptionObject GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.State
        {
            get
            {
                var L = new ScoreboardState();
                L.Value.Value = m_lCurVal;
                L.IsEmpty.Value = m_IsEmpty;

                return L;
            }

            set
            {
                ScoreboardState TheState;
                // A conversion failure is swallowed and leaves the state unchanged.
                try { TheState = GALRARIX.ScoreboardStateSave.ScoreboardStateSaver.GetStateAsSpecificType<ScoreboardState>(Name, value); }
                catch (Exception ex) { return; }

                // Set values
                {
                    // Restores through the public setters, so range and CanClear checks apply and
                    // an out-of-range saved value is skipped. Order matters: setting Value clears
                    // the flag, then IsEmpty sets it back, and restoring an empty state turns the
                    // stored number into 0 or Min again. Each setter may raise its own set of
                    // events.
                    this.Value = TheState.Value.Value;
                    this.IsEmpty = TheState.IsEmpty.Value;
                }
            }
        }

        private class ScoreboardState : GALRARIX.OptionsModular.BaseOptionObject
        {
            public GALRARIX.OptionsModular.LongOption Value;
            public GALRARIX.OptionsModular.BooleanOption IsEmpty;

            public ScoreboardState()
            {
                // The option fields start at 0 and not empty.
                Value = new GALRARIX.OptionsModular.LongOption(0);
                IsEmpty = new GALRARIX.OptionsModular.BooleanOption(false);
            }
        }

    }

}
