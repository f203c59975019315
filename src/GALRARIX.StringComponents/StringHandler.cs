/*
 * Connects one string source to any number of LEDNumber controls, shows the current value on each
 * and turns digit keystrokes into new values. Value holds the shown text: it is taken from the
 * Source on assignment and on each DataChanged, and every assignment redraws all tracked controls.
 * Keystrokes fill a separate typed buffer that Return passes to OnValueSet, which raises the
 * cancellable ValueSetting, then ValueSet, then hands the value to the Controller. OnValueSet
 * never changes Value, so the display follows only what comes back through the Source. Dispose
 * unhooks every control and releases the Source and Controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRARIX.LED;
using GALRARIX.ScoreboardComponentsGeneric;

/// <summary>
/// StringHandler class
/// </summary>
/// <remarks>
/// StringHandler provides an interface between a <see cref="StringValue"/> and a LED <see cref="LED.LEDNumber">LEDNumber</see>, 
/// and enables users to control a StringValue via the <see cref="LED.LEDNumber">LEDNumber</see> object.
/// Multiple LEDNumbers can be connected via Add/Remove LEDNumber functions.
/// </remarks>
namespace GALRARIX.StringComponents
{
    /// <summary>
    /// Allows a user to set the value of a <see cref="StringValue"/> using a LED <see cref="LED.LEDNumber">LEDNumber</see>.
    /// </summary>
    internal class StringHandler : IDisposable
    {
        #region Creation

        /// <summary>
        /// Creates a new <see cref="StringHandler">StringHandler</see>.
        /// </summary>
        public StringHandler()
        {
            // The handler starts with no controls and user entry allowed. m_sCurVal starts as ""
            // so a control added before any Source shows empty text. m_sTyped stays null until the
            // first reset, which still works because concatenating null with a digit string yields
            // just that digit.
            m_oLEDNumbers = new List<GALRARIX.LED.LEDNumber>();
            m_AllowUserInput = true;
            m_sCurVal = "";
        }

        #endregion

        #region Properties

        #region Source

        /// <summary>
        /// Identifies the StringValue object to control with this StringHandler.
        /// </summary>
        /// <value>An object of a StringValue derived class that implements the IStringSource Interface.</value>
        public IStringSource Source
        {
            get
            {
                return this.m_oSource;
            }
            set
            {
                // The assignment goes through m_oSource, which moves the DataChanged subscription
                // to the new source. Setting null unhooks the old source but leaves Value and the
                // shown text as they were.
                m_oSource = value;
                // If this source object isn't null, set the value to the value of the StringValue
                if ((m_oSource is object))
                {
                    Value = m_oSource.Data;
                }
            }
        }

        private IStringSource _m_oSource;

        /// <summary>
        /// Used for simple encapsulation of the following IStringSource. 
        /// </summary>
        private IStringSource m_oSource
        {
            get
            {
                return _m_oSource;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate to the same method on the same instance equals the earlier one,
                // so -= unhooks the old source before the new one is hooked and only one
                // subscription ever exists.
                var handler = new ScoreboardComponentsGeneric.ISourceGeneric<string>.DataChangedEventHandler(m_oSource_DataChanged);
                if ((_m_oSource is object))
                    _m_oSource.DataChanged -= handler;
                _m_oSource = value;
                if ((_m_oSource is object))
                    _m_oSource.DataChanged += handler;
            }
        }

        /// <summary>
        /// Takes over the new data of the Source as the current value of this StringHandler.
        /// </summary>
        private void m_oSource_DataChanged(ScoreboardComponentsGeneric.ISourceGeneric<string> sender, string NewData)
        {
            // Routed through Value so every tracked LEDNumber is redrawn with the new data.
            Value = NewData;
        }

        #endregion

        #region Controller

        /// <summary>
        /// Specifies an external controller object, typically another StringValue, which will be set when the LED <see cref="LED.LEDNumber">LEDNumber</see> object receives new data.
        /// </summary>
        /// <value>An object that implements the <see cref="ScoreboardComponentsGeneric.SingleValueGeneric(Of System.String).ExternalController">ExternalController</see> interface.</value>
        public SingleValueGeneric<string>.ExternalController Controller
        {
            get
            {
                return this.m_oController;
            }
            set
            {
                m_oController = value;
            }
        }

        private SingleValueGeneric<string>.ExternalController m_oController;

        #endregion

        #endregion

        #region Public Methods

        #region LED Stuff

        /// <summary>
        /// Adds a new LEDNumber to the list of LEDNumber objects to be tracked by this StringHandler.
        /// </summary>
        /// <param name="NewNumber">The LED <see cref="LED.LEDNumber">LEDNumber</see> object to track.</param>
        public void AddLEDNumber(ref LED.LEDNumber NewNumber)
        {
            // A control that is already tracked is ignored, so adding it twice never attaches the
            // key handlers twice. A newly added control shows the current value at once.
            if (m_oLEDNumbers.Contains(NewNumber))
                return;
            m_oLEDNumbers.Add(NewNumber);
            NewNumber.Text = m_sCurVal;
            NewNumber.KeyDown += new KeyEventHandler(LEDNumberKeyDown);
            NewNumber.Leave += new EventHandler(LEDNumberLeave);
        }

        /// <summary>
        /// Removes a LEDNumber object from the list of LEDNumber objects being tracked by this StringHandler.
        /// </summary>
        /// <param name="TheNumber">The LED <see cref="LED.LEDNumber">LEDNumber</see> object to stop tracking.</param>
        public void RemoveLEDNumber(ref LED.LEDNumber TheNumber)
        {
            if (!m_oLEDNumbers.Contains(TheNumber))
                return;
            m_oLEDNumbers.Remove(TheNumber);
            // Removing with newly built delegates works because a delegate to the same method on
            // the same instance compares equal to the one that was added.
            TheNumber.KeyDown -= new KeyEventHandler(LEDNumberKeyDown);
            TheNumber.Leave -= new EventHandler(LEDNumberLeave);
        }

        #endregion

        /// <summary>
        /// Sets the current value of the StringHandler.
        /// </summary>
        /// <value>Sets the current value of the StringHandler and updates the value display in the LEDNumber objects.</value>
        public string Value
        {
            get
            {
                return this.m_sCurVal;
            }
            set
            {
                m_sCurVal = value;
                // Every assignment redraws all tracked controls, even when the value has not
                // changed.
                UpdateDisplay();
            }
        }

        /// <summary>
        /// Sets or returns the key which clears the current value of this StringHandler when pushed.
        /// </summary>
        /// <value>Keys enumeration.</value>
        public Keys ClearKey
        {
            get
            {
                return this.m_lClearKey;
            }
            set
            {
                // Until it is set, the clear key is Keys.None, the field's default.
                m_lClearKey = value;
            }
        }

        /// <summary>
        /// Specifies whether this StringHander will allow users to choose new values or respond to key events.
        /// </summary>
        /// <value>Boolean</value>
        public bool AllowUserEntry
        {
            get
            {
                return this.m_AllowUserInput;
            }
            set
            {
                m_AllowUserInput = value;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Called when we need to change the number(s) on the display(s) that this handler is attached to.
        /// </summary>
        private void UpdateDisplay()
        {
            foreach (var TheLEDNumber in m_oLEDNumbers)
            {
                TheLEDNumber.Text = m_sCurVal;
            }
        }

        /// <summary>
        /// Handles keydown events from LEDNumber objects to determine whether the user is trying to change the value of this StringHandler.
        /// </summary>
        private void LEDNumberKeyDown(object sender, KeyEventArgs e)
        {
            // With entry disabled, keys are ignored and the typed buffer is left as it is.
            if ((AllowUserEntry != true))
                return;

            // Numbers
            switch (e.KeyCode)
            {
                case var @case when Keys.NumPad0 <= @case && @case <= Keys.NumPad9:
                    {
                        // Subtracting the enum values gives the digit as an int. For example,
                        // NumPad7 - NumPad0 = 7 is appended as "7", and typing 1, 2 then Return
                        // commits "12". Keypad and top-row digits feed the same buffer.
                        m_sTyped = m_sTyped + Convert.ToString(e.KeyCode - Keys.NumPad0);
                        break;
                    }

                case var case1 when Keys.D0 <= case1 && case1 <= Keys.D9:
                    {
                        m_sTyped = m_sTyped + Convert.ToString(e.KeyCode - Keys.D0);
                        break;
                    }

                case Keys.Space:
                    {
                        // Space throws away the digits typed so far without committing anything.
                        ResetEntryState();
                        break;
                    }

                case Keys.Return:
                    {
                        // Return with nothing typed does nothing. Otherwise the buffer is copied
                        // and reset before the events are raised, so the next entry starts empty
                        // whatever the handlers do.
                        if (!string.IsNullOrEmpty(m_sTyped))
                        {
                            var NewValue = m_sTyped;
                            ResetEntryState();
                            OnValueSet(NewValue);
                        }

                        break;
                    }

                default:
                    {
                        // Only keys not handled above reach this check, so a ClearKey set to a
                        // digit, Space or Return is never treated as the clear key. Clearing
                        // commits "" through the same path as Return, so ValueSetting handlers can
                        // cancel it too.
                        if (e.KeyCode == m_lClearKey)
                        {
                            ResetEntryState();
                            OnValueCleared();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Called when a LEDNumber object has its focus removed.  Used to reset typing data in this StringHandler.
        /// </summary>
        private void LEDNumberLeave(object sender, EventArgs e)
        {
            // The typed buffer is shared by all tracked controls, so leaving one drops a
            // half-typed entry instead of letting it be finished in another control.
            ResetEntryState();
        }

        /// <summary>
        /// Raises the ValueSet events.
        /// </summary>
        private void OnValueSet(string NewValue)
        {
            // Cancel starts false and each ValueSetting handler receives it by reference. With
            // several handlers attached, the value left by the last one decides.
            bool Cancel = false;

            // Raise the event
            {
                var withBlock = ValueSettingEvent;
                if (withBlock is object)
                    withBlock(this, NewValue, ref Cancel);
            }

            // Check if the event has SignaledStop
            if (Cancel == true)
                return;

            // Raise the event
            {
                // ValueSet and the controller are reached only when no handler cancelled.
                var withBlock = ValueSetEvent;
                if (withBlock is object)
                    withBlock(this, NewValue);
            }

            // Set the controller if we have one
            if ((this.m_oController is object))
            {
                // The controller gets the same string the events carried, including "" for a
                // clear.
                this.m_oController.SetValue(NewValue);
            }
        }

        /// <summary>
        /// Raises the ValueSet event passing an empty string as the data.
        /// </summary>
        private void OnValueCleared()
        {
            OnValueSet("");
        }

        /// <summary>
        /// Resets the number typing state of this StringHandler.
        /// </summary>
        private void ResetEntryState()
        {
            m_sTyped = "";
        }

        #endregion

        #region Events

        #region ValueSetting

        /// <summary>
        /// Defines the function protocol for a StringHandler ValueSetting event.
        /// </summary>
        /// <remarks>This event occurs immediately before the value of a StringHandler is set due to user entry. Cancel = true to abort the value assignment.</remarks>
        public delegate void ValueSettingEventHandler(StringHandler sender, string NewValue, ref bool Cancel);

        /// <summary>
        /// Occurs immediately before the value of a StringHandler is set due to user entry.
        /// </summary>
        /// <remarks>
        /// The <see cref="StringHandler.ValueSettingEventHandler">StringHandler ValueSetting Event</see> can perform additional validation checking on the new value desired by the user before committing to it.
        /// </remarks>
        public event ValueSettingEventHandler ValueSetting
        {
            // Synchronized add and remove lock on this instance, so concurrent subscriptions
            // cannot overwrite each other's combined delegate.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ValueSettingEvent = (ValueSettingEventHandler)System.Delegate.Combine(ValueSettingEvent, value);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueSettingEvent = (ValueSettingEventHandler)System.Delegate.Remove(ValueSettingEvent, value);
            }
        }

        private event ValueSettingEventHandler ValueSettingEvent;

        #endregion

        #region ValueSet

        /// <summary>
        /// Defines the function prototype for a StringHandler ValueSet event.
        /// </summary>
        /// <remarks>This event occurs immediately after the value of a StringHandler is set due to user entry.</remarks>
        public delegate void ValueSetEventHandler(StringHandler sender, string NewValue);

        /// <summary>
        /// Occurs immediately after the value of a StringHandler is set due to user entry.
        /// </summary>
        public event ValueSetEventHandler ValueSet
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ValueSetEvent = (ValueSetEventHandler)System.Delegate.Combine(ValueSetEvent, value);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueSetEvent = (ValueSetEventHandler)System.Delegate.Remove(ValueSetEvent, value);
            }
        }

        private event ValueSetEventHandler ValueSetEvent;

        #endregion

        #endregion

        #region Internal Data

        private List<GALRARIX.LED.LEDNumber> m_oLEDNumbers;
        private bool m_AllowUserInput;
        private Keys m_lClearKey;
        private System.String m_sCurVal;
        /// <summary>
        /// Holds the digits typed since the last reset; it is shared by every tracked control.
        /// </summary>
        private System.String m_sTyped;
        #endregion

        #region IDisposable Support

        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            // Cleanup runs only on the first call; later calls find disposedValue already set and
            // do nothing.
            if (disposedValue == false)
            {
                if (disposing)
                {
                    // Cache the list of LED Numbers so that we don't modify the list while iterating over it (results in exceptions)
                    var LEDList = new List<LED.LEDNumber>(m_oLEDNumbers);
                    foreach (var TheLED in LEDList)
                    {
                        // A foreach iteration variable cannot be passed by ref, so each control is
                        // copied into a local first.
                        LED.LEDNumber myTheLED = TheLED;
                        RemoveLEDNumber(ref myTheLED);
                    }

                    // Assigning null through the property unhooks the Source's DataChanged
                    // handler, so later source changes no longer reach this handler; Value keeps
                    // its last text.
                    this.Source = null; // Clean up the StringSource
                    this.Controller = null; // Clean up the Controller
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
