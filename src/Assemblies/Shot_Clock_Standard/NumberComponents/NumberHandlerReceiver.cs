/*
 * Applies set, change and clear operations to an optional number container and reports each one
 * through a matching event. When a scoreboard item container is given, a network action sender is
 * built, and every operation is first offered to it. If the sender reports that it took the
 * action, the local update and the event are both skipped. The source string is handed out only
 * through a read-only wrapper, created lazily on first access.
 */
using System;

namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// A simple, low-level, utilitarian receiver for the <see cref="NumberHandler"/> class.
    /// </summary>
    /// <remarks></remarks>
    internal class NumberHandlerReceiver
    {
        /// <summary>
        /// The underlying holder for the data.
        /// </summary>
        /// <remarks></remarks>
        private NumberContainer m_oNumberContainer;

        /// <summary>
        /// Will be the source for the underlying container that we act on.
        /// </summary>
        /// <remarks></remarks>
        private GALRARIX.StringComponents.IStringSource m_oSourceString;

        /// <summary>
        /// A read-only instance of the source string.
        /// </summary>
        /// <remarks></remarks>
        private GALRARIX.StringComponents.StringReadOnly m_oSourceStringReadOnly;

        /// <summary>
        /// Sends updates to the network scoreboard.
        /// </summary>
        /// <remarks></remarks>
        private GALRARIX.NetworkScoreboardComponents.NetworkActionSender m_oActionSender;

        /// <summary>
        /// Called when the value has been set.
        /// </summary>
        /// <param name="sender">The sender number handler receiver whose value has been set.</param>
        /// <param name="TheValue">The value being set.</param>
        /// <remarks></remarks>
        public delegate void ValueSetEventHandler(NumberHandlerReceiver sender, long TheValue);

        /// <summary>
        /// Called when the value has been changed.
        /// </summary>
        /// <param name="sender">The sender number handler receiver whose value has been changed.</param>
        /// <param name="TheChangeAmount">The change amount being applied.</param>
        /// <remarks></remarks>
        public delegate void ValueChangeEventHandler(NumberHandlerReceiver sender, long TheChangeAmount);

        /// <summary>
        /// Called when the value has been cleared.
        /// </summary>
        /// <param name="sender">The sender number handler receiver whose value has been cleared.</param>
        /// <remarks></remarks>
        public delegate void ValueClearedEventHandler(NumberHandlerReceiver sender);

        /// <summary>
        /// Contains an event for when a value has been set.
        /// </summary>
        /// <remarks></remarks>
        private ValueSetEventHandler ValueSetEvent;

        /// <summary>
        /// Contains an event for when a value has changed.
        /// </summary>
        /// <remarks></remarks>
        private ValueChangeEventHandler ValueChangeEvent;

        /// <summary>
        /// Contains an event for when a value has been cleared.
        /// </summary>
        /// <remarks></remarks>
        private ValueClearedEventHandler ValueClearedEvent;

        /// <summary>
        /// Called when we have set the value.
        /// </summary>
        /// <remarks></remarks>
        public event ValueSetEventHandler ValueSet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ValueSetEvent = (ValueSetEventHandler)Delegate.Combine(ValueSetEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueSetEvent = (ValueSetEventHandler)Delegate.Remove(ValueSetEvent, value);
            }
        }

        /// <summary>
        /// Called when the value has changed.
        /// </summary>
        /// <remarks></remarks>
        public event ValueChangeEventHandler ValueChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ValueChangeEvent = (ValueChangeEventHandler)Delegate.Combine(ValueChangeEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueChangeEvent = (ValueChangeEventHandler)Delegate.Remove(ValueChangeEvent, value);
            }
        }

        /// <summary>
        /// Called when we have cleared the value.
        /// </summary>
        /// <remarks></remarks>
        public event ValueClearedEventHandler ValueCleared
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ValueClearedEvent = (ValueClearedEventHandler)Delegate.Combine(ValueClearedEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueClearedEvent = (ValueClearedEventHandler)Delegate.Remove(ValueClearedEvent, value);
            }
        }

        /// <summary>
        /// Returns a number handler receiver.
        /// </summary>
        /// <param name="TheScoreboardItemContainer">Pass null unless using network scorebaord, otherwise this receiver will
        /// update based on object passed.</param>
        /// <param name="TheName">Pass null unless using network scoreboard, otherwise this will be the tiebreak name passed.</param>
        /// <remarks></remarks>
        public NumberHandlerReceiver(GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName) : this(null, null, TheScoreboardItemContainer, TheName)
        {
        }

        /// <summary>
        /// Returns a number handler receiver.
        /// </summary>
        /// <param name="TheNumberContainer">The number to act on.</param>
        /// <param name="TheSourceString">The source to act on. Only will act as a read-only
        /// source since only the number receiver will update it.</param>
        /// <param name="TheScoreboardItemContainer">Pass null unless using network scorebaord, otherwise this receiver will
        /// update based on object passed.</param>
        /// <param name="TheName">Pass null unless using network scoreboard, otherwise this will
        /// be the tiebreak name passed.</param>
        /// <remarks></remarks>
        public NumberHandlerReceiver(NumberContainer TheNumberContainer, GALRARIX.StringComponents.IStringSource TheSourceString, GALRARIX.Scoreboard.ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
        {
            // Either or both of these may be null, as the shorter constructor passes. Then the
            // operations only raise events.
            m_oNumberContainer = TheNumberContainer;
            m_oSourceString = TheSourceString;

            // This allows it to be used for the network scoreboard.
            if (TheScoreboardItemContainer is object)
            {
                // The sender is created only when a scoreboard item container is given, and it
                // receives this receiver and TheName. Without it, every operation runs locally.
                m_oActionSender = new GALRARIX.NetworkScoreboardComponents.NetworkActionSender(TheScoreboardItemContainer, TheName, this);
            }
        }

        /// <summary>
        /// Returns the source string that this number shadows.
        /// </summary>
        /// <remarks></remarks>
        public GALRARIX.StringComponents.IStringSource SourceString
        {
            // Returns null while no source was given. Otherwise one StringReadOnly wrapper is
            // built on the first read and cached, so every caller gets the same wrapper and never
            // the writable source.
            get
            {
                // Can't have a source just yet.
                if (m_oSourceString is null)
                    return null;

                // Don't allow change back.
                if (m_oSourceStringReadOnly is null)
                    m_oSourceStringReadOnly = new GALRARIX.StringComponents.StringReadOnly(m_oSourceString);

                // And return read-only.
                return m_oSourceStringReadOnly;
            }
        }

        /// <summary>
        /// Sets the value via the network scoreboard.
        /// </summary>
        /// <param name="TheValue">The value being set.</param>
        /// <remarks></remarks>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void SetValue(long TheValue)
        {
            // Stop here if the network sender has taken the action.
            if (m_oActionSender is object && m_oActionSender.SendActionForCaller(TheValue))
                return;
            // The update and the event run only after the sender, if any, has declined. With no
            // container the event is still raised with TheValue.
            if (m_oNumberContainer is object)
                m_oNumberContainer.Value = TheValue;
            // Copied to a local so a concurrent unsubscribe cannot null the field between the
            // check and the call.
            var ValueSetEventLocal = ValueSetEvent;
            if (ValueSetEventLocal is object)
            {
                ValueSetEventLocal(this, TheValue);
            }
        }

        /// <summary>
        /// Changes the value via the network scoreboard.
        /// </summary>
        /// <param name="TheChangeAmount">The amount to change the value by.</param>
        /// <remarks></remarks>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void ChangeValue(long TheChangeAmount)
        {
            // Stop here if the network sender has taken the action.
            if (m_oActionSender is object && m_oActionSender.SendActionForCaller(TheChangeAmount))
                return;
            // Adds the delta to the container's current value. For example, 10 and -3 give 7. The
            // checked context makes a result past the long range throw OverflowException, so the
            // container keeps its old value and the ValueChange event is not raised.
            if (m_oNumberContainer is object)
                m_oNumberContainer.Value = checked(m_oNumberContainer.Value + TheChangeAmount);
            // The event carries the delta, not the resulting value, and fires even when there is
            // no container.
            var ValueChangeEventLocal = ValueChangeEvent;
            if (ValueChangeEventLocal is object)
            {
                ValueChangeEventLocal(this, TheChangeAmount);
            }
        }

        /// <summary>
        /// Clears the value via the network scoreboard.
        /// </summary>
        /// <remarks></remarks>
        [GALRARIX.NetworkScoreboardComponents.NetworkAction()]
        public void ClearValue()
        {
            // Stop here if the network sender has taken the action.
            if (m_oActionSender is object && m_oActionSender.SendActionForCaller())
                return;
            // Clearing sets IsEmpty on the container and does not assign Value here.
            if (m_oNumberContainer is object)
                m_oNumberContainer.IsEmpty = true;
            // Fires after the container has been marked empty, or straight away when there is no
            // container.
            var ValueClearedEventLocal = ValueClearedEvent;
            if (ValueClearedEventLocal is object)
            {
                ValueClearedEventLocal(this);
            }
        }
    }
}
