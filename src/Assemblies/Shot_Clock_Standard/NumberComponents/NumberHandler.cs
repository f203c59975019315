/*
 * Keeps one current value as a string and copies it onto every registered LED number. An attached
 * string source pushes new data into Value, and each assignment to Value redraws all LEDs. Set,
 * change and clear each follow the same order: a cancelable "-ing" event, then the "-ed" event,
 * then the matching call on the attached controller. Registered LEDs are wired to KeyDown and
 * Leave handlers, and leaving an LED resets the typed text and the entry mode. Dispose unregisters
 * every LED and detaches the source and the controller, which removes this object's event
 * subscriptions from them.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.LED;
using GALRARIX.StringComponents;

namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// Manages numbers, LED numbers, and LED numbers in unison.
    /// </summary>
    /// <remarks></remarks>
    internal partial class NumberHandler : IDisposable
    {
        // Flag for allowing Up and Down keys as increment/decrement user-input keys.
        private bool m_UpDownKeysIncrementDecrement;

        // Multiple LED Numbers will be calculated at the same time.
        private bool m_MultiDigitCalc;

        /// <summary>
        /// Holds all registered LED numbers.
        /// </summary>
        /// <remarks></remarks>
        private List<LEDNumber> m_oLEDNumbers;

        /// <summary>
        /// Indicates whether any UI user input should perform calculation on the fly.
        /// </summary>
        /// <remarks></remarks>
        private bool m_AllowUserInput;

        /// <summary>
        /// The key to indicate that it is time to clear out any numbers in the number handlers.
        /// </summary>
        /// <remarks></remarks>
        private System.Windows.Forms.Keys m_lClearKey;

        /// <summary>
        /// Holds the current value of this number, in string form.
        /// </summary>
        /// <remarks></remarks>
        private string m_sCurVal;

        /// <summary>
        /// Holds what the user has typed so far during entry.
        /// </summary>
        /// <remarks></remarks>
        private string m_sTyped;

        /// <summary>
        /// States that allow modes to determine and control calculation. For example, when the user initially puts
        /// up a new number instead of adding a new digit to the number, we have to know to reset the number back
        /// to zero; if the user types a digit (inserts) then the number is shifted and the new number created.
        /// </summary>
        /// <remarks></remarks>
        private ModeEnum m_Mode;

        /// <summary>
        /// Where will get our value. Do not use directly, please use <see cref="m_oSource"/> .
        /// </summary>
        /// <remarks></remarks>
        private IStringSource _m_oSource;

        /// <summary>
        /// Always assign the source through this property, never through _m_oSource. The setter
        /// moves the DataChanged subscription from the old source to the new one. A direct field
        /// write would leave the old source still calling m_oSource_DataChanged.
        /// </summary>
        private IStringSource m_oSource
        {
            get
            {
                return _m_oSource;
            }

            // Synchronized locks on this instance, so two threads cannot interleave the
            // unsubscribe, assign and subscribe steps and leave a handler attached to the wrong
            // source.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Delegates compare equal by target and method, so this fresh delegate removes the
                // handler that was added earlier for the same method on this instance.
                GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<string>.DataChangedEventHandler _Tempm_oSourceDataChangedEventHandler = m_oSource_DataChanged;
                // A null old source has nothing to unsubscribe, and a null new value leaves the
                // handler detached from everything.
                if (_m_oSource != null)
                {
                    _m_oSource.DataChanged -= _Tempm_oSourceDataChangedEventHandler;
                }

                _m_oSource = value;
                if (_m_oSource != null)
                {
                    _m_oSource.DataChanged += _Tempm_oSourceDataChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// A delegate for the value changing event.
        /// </summary>
        /// <param name="sender">The number handler whose value is changing.</param>
        /// <param name="ChangeAmount">The amount by which the value will change.</param>
        /// <remarks>Utilized by <see cref="ValueChanging"/> ; determines signature of that event.</remarks>
        public delegate void ValueChangingEventHandler(NumberHandler sender, long ChangeAmount, ref bool Cancel);

        /// <summary>
        /// A delegate for the value changing event.
        /// </summary>
        /// <param name="sender">The number handler whose value is changing.</param>
        /// <param name="ChangeAmount">The amount by which the value will change.</param>
        /// <remarks>Utilized by <see cref="ValueChange"/> ; determines signature of that event.</remarks>
        public delegate void ValueChangeEventHandler(NumberHandler sender, long ChangeAmount);

        /// <summary>
        /// Contains an event for when a value is changing.
        /// </summary>
        /// <remarks></remarks>
        private ValueChangingEventHandler ValueChangingEvent;

        /// <summary>
        /// Contains an event for when a value has changed.
        /// </summary>
        /// <remarks></remarks>
        private ValueChangeEventHandler ValueChangeEvent;

        /// <summary>
        /// Contains an event for when a value is being set.
        /// </summary>
        /// <remarks></remarks>
        private ValueSettingEventHandler ValueSettingEvent;

        /// <summary>
        /// Contains an event for when a value has been set.
        /// </summary>
        /// <remarks></remarks>
        private ValueSetEventHandler ValueSetEvent;

        /// <summary>
        /// Contains an event for when a value is being cleared.
        /// </summary>
        /// <remarks></remarks>
        private ValueClearingEventHandler ValueClearingEvent;

        /// <summary>
        /// Contains an event for when a value has been cleared.
        /// </summary>
        /// <remarks></remarks>
        private ValueClearedEventHandler ValueClearedEvent;

        /// <summary>
        /// Event for when a value is set.
        /// </summary>
        /// <param name="sender">The number handler whose value has been set.</param>
        /// <param name="NewValue">The new value.</param>
        /// <remarks>Receives an event from <see cref="OnValueSet"/></remarks>
        public delegate void ValueSetEventHandler(NumberHandler sender, long NewValue);

        /// <summary>
        /// Event for when a value is being set.
        /// </summary>
        /// <param name="sender">The number handler whose value is being set.</param>
        /// <param name="NewValue">The new value.</param>
        /// <param name="Cancel">Set to true to veto the new value.</param>
        /// <remarks>Receives an event from <see cref="OnValueSet"/></remarks>
        public delegate void ValueSettingEventHandler(NumberHandler sender, long NewValue, ref bool Cancel);

        /// <summary>
        /// Event for when a value has been cleared.
        /// </summary>
        /// <param name="sender">The number handler whose value has been cleared.</param>
        /// <remarks>Receives an event from <see cref="OnValueCleared"/></remarks>
        public delegate void ValueClearedEventHandler(NumberHandler sender);

        /// <summary>
        /// Event for when we will clear out,
        /// </summary>
        /// <param name="sender">The number handler whose value is clearing.</param>
        /// <remarks>Receives an event from <see cref="OnValueCleared"/></remarks>
        public delegate void ValueClearingEventHandler(NumberHandler sender, ref bool Cancel);

        /// <summary>
        /// Called when a value is about to be set; may be canceled.
        /// </summary>
        /// <remarks></remarks>
        public event ValueSettingEventHandler ValueSetting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns a new delegate instead of changing the old one. The
                // lock keeps two concurrent adds from both reading the same old value and losing
                // one subscriber. The other accessors below rely on the same pattern.
                ValueSettingEvent = (ValueSettingEventHandler)Delegate.Combine(ValueSettingEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueSettingEvent = (ValueSettingEventHandler)Delegate.Remove(ValueSettingEvent, value);
            }
        }

        /// <summary>
        /// Called when a value is about to change; may be canceled.
        /// </summary>
        /// <remarks></remarks>
        public event ValueChangingEventHandler ValueChanging
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ValueChangingEvent = (ValueChangingEventHandler)Delegate.Combine(ValueChangingEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueChangingEvent = (ValueChangingEventHandler)Delegate.Remove(ValueChangingEvent, value);
            }
        }

        /// <summary>
        /// Called when a value is about to be cleared; may be canceled.
        /// </summary>
        /// <remarks></remarks>
        public event ValueClearingEventHandler ValueClearing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ValueClearingEvent = (ValueClearingEventHandler)Delegate.Combine(ValueClearingEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ValueClearingEvent = (ValueClearingEventHandler)Delegate.Remove(ValueClearingEvent, value);
            }
        }

        /// <summary>
        /// Called when a value has been set.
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
        /// Called when a value has changed.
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
        /// Called when a value has been cleared.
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
        /// Returns an instance of a number handler.
        /// </summary>
        /// <param name="UpDownKeysIncrementDecrement">Whether up and down keys are utilized for incrementing/decrementing.</param>
        /// <param name="MultiDigitCalc">Whether or not multiple digits are calculated simultaneously.</param>
        /// <remarks></remarks>
        public NumberHandler(bool UpDownKeysIncrementDecrement, bool MultiDigitCalc)
        {


            // Set flags and modes here.
            m_UpDownKeysIncrementDecrement = UpDownKeysIncrementDecrement;
            // m_MultiDigitCalc and m_UpDownKeysIncrementDecrement are stored here and nowhere else
            // in this file.
            m_MultiDigitCalc = MultiDigitCalc;

            // The list must exist before AddLEDNumber or UpdateDisplay runs, because both use it
            // without a null check.
            m_oLEDNumbers = new List<LEDNumber>();
            // User entry starts enabled; AllowUserEntry can switch it off later.
            m_AllowUserInput = true;
            // The value starts as "0", so an LED added before any source is attached shows zero
            // and not an empty string.
            m_sCurVal = Conversions.ToString(0);
        }

        /// <summary>
        /// The string source object.
        /// </summary>
        /// <remarks></remarks>
        public IStringSource Source
        {
            get
            {
                return m_oSource;
            }

            set
            {
                // Assigning through m_oSource moves the DataChanged subscription. A non-null
                // source is then read once so the LEDs show its present data without waiting for
                // the next change. Setting null leaves Value and the display as they were.
                m_oSource = value;
                if (m_oSource is object)
                    Value = m_oSource.Data;
            }
        }

        private void m_oSource_DataChanged(GALRARIX.ScoreboardComponentsGeneric.ISourceGeneric<string> sender, string NewData)
        {
            // Every data change from the source goes through the Value setter, so all registered
            // LEDs are updated in the same call.
            Value = NewData;
        }

        /// <summary>
        /// Target of the SetValue, ChangeValue and ClearValue calls that run after a non-canceled
        /// event. When it is null, only the events are raised.
        /// </summary>
        private INumberController m_oController;

        public INumberController Controller
        {
            get
            {
                return m_oController;
            }

            set
            {
                m_oController = value;
            }
        }
        /// <summary>
        /// Adds an LED number to this handler.
        /// </summary>
        /// <param name="NewNumber">The LED value to add and act upon.</param>
        /// <remarks></remarks>
        public void AddLEDNumber(ref LEDNumber NewNumber)
        {


            // Do not add if it is already there.
            if (m_oLEDNumbers.Contains(NewNumber))
                return;

            // Otherwise add and register for events.
            m_oLEDNumbers.Add(NewNumber);

            // We have to let this new number know what the current value is.
            NewNumber.Text = m_sCurVal;

            {
                // The Contains check above keeps these subscriptions single. Adding the same LED
                // twice would otherwise run each handler twice per keystroke. The LED's Text is
                // set before the handlers are attached.
                NewNumber.KeyDown += LEDNumberKeyDown;
                NewNumber.Leave += LEDNumberLeave;
            }
        }

        /// <summary>
        /// Removes an LED number from this handler.
        /// </summary>
        /// <param name="TheNumber">The LED value to remove and no longer act upon.</param>
        /// <remarks></remarks>
        public void RemoveLEDNumber(ref LEDNumber TheNumber)
        {


            // Do not remove if it is not already there.
            if (!m_oLEDNumbers.Contains(TheNumber))
                return;

            // Otherwise remove and _un_register for events.
            m_oLEDNumbers.Remove(TheNumber);

            // We do this so we don't have memory leaks.
            {
                // An LED that was never added returns early. Removing is symmetric with
                // AddLEDNumber, so a removed LED no longer calls back into this handler.
                TheNumber.KeyDown -= LEDNumberKeyDown;
                TheNumber.Leave -= LEDNumberLeave;
            }
        }

        /// <summary>
        /// Returns or sets the value in string form.
        /// </summary>
        /// <value>The new value for the <see cref="m_sCurVal"/> variable.</value>
        /// <returns>The current value of the <see cref="m_sCurVal"/> variable.</returns>
        /// <remarks></remarks>
        public string Value
        {
            get
            {
                return m_sCurVal;
            }

            set
            {
                // No parsing or validation happens here. Any string is stored as is and pushed to
                // every LED.
                m_sCurVal = value;

                // Set all LED numbers to what this is too.
                UpdateDisplay();
            }
        }

        /// <summary>
        /// The key used to dereference numbers, setting the overall value to zero.
        /// </summary>
        /// <value>The new clear key.</value>
        /// <returns>The existing clear key.</returns>
        /// <remarks></remarks>
        public System.Windows.Forms.Keys ClearKey
        {
            get
            {
                return m_lClearKey;
            }

            set
            {
                // Only stored and returned in this file.
                m_lClearKey = value;
            }
        }

        /// <summary>
        /// Returns or sets whether the user interface input should recalculate "as we type" or 
        /// simply wait for the Clear key to be struck.
        /// </summary>
        /// <value> If true, will recalculate on the fly.</value>
        /// <returns>True if we are recalculating on the fly as the user enters an LED number, otherwise false.</returns>
        /// <remarks></remarks>
        public bool AllowUserEntry
        {
            get
            {
                return m_AllowUserInput;
            }

            set
            {
                // Defaults to true in the constructor.
                m_AllowUserInput = value;
            }
        }

        /// <summary>
        /// Sets all LED numbers to show the current value.
        /// </summary>
        /// <remarks></remarks>
        private void UpdateDisplay()
        {
            // With no registered LEDs this does nothing. Each LED receives the same string
            // reference held in m_sCurVal.
            foreach (LEDNumber TheNumber in m_oLEDNumbers)
                TheNumber.Text = m_sCurVal;
        }

        /// <summary>
        /// Control has lost focus.
        /// </summary>
        /// <remarks></remarks>
        private void LEDNumberLeave(object sender, EventArgs e)
        {
            // Clearing the typed text on focus loss means a half-finished entry is not continued
            // when the user returns to an LED.
            ResetEntryState();
        }

        /// <summary>
        /// Signals an event TO BE RECEIVED for the value being set.
        /// </summary>
        /// <param name="NewValue">The new value of the number.</param>
        /// <remarks></remarks>
        private void OnValueSet(long NewValue)
        {
            // All ValueSetting handlers share this one flag, and they run in subscription order.
            // The value left after the last handler decides, so a later handler can overwrite an
            // earlier handler's veto. For example, if a ValueSetting handler for 24 sets Cancel to
            // true and no later handler resets it, neither ValueSet nor the controller's
            // SetValue(24) runs.
            bool Cancel = false;
            // The event field is copied to a local, so an unsubscribe on another thread between
            // the null check and the call cannot make the invocation hit null.
            var ValueSettingEventLocal = ValueSettingEvent;
            if (ValueSettingEventLocal is object)
            {
                // Give listeners a chance to cancel.
                ValueSettingEventLocal(this, NewValue, ref Cancel);
            }

            // See if we are not to handle this one.
            if (Cancel)
                return;
            // Listeners run before the controller. This method never changes m_sCurVal, so the
            // display only changes when Value is later assigned, for example through the source.
            var ValueSetEventLocal = ValueSetEvent;
            if (ValueSetEventLocal is object)
            {
                // If not canceled, then allow normal change event.
                ValueSetEventLocal(this, NewValue);
            }
            if (m_oController is object)
            {
                // The controller receives the absolute value that was not vetoed.
                m_oController.SetValue(NewValue);
            }
        }

        /// <summary>
        /// Contains event to determine if we should cancel value changing or not.
        /// </summary>
        /// <param name="TheValueChange">The amount of change.</param>
        /// <remarks></remarks>
        private void OnValueChange(long TheValueChange)
        {
            // TheValueChange is a delta, not a new value. For example, -1 reaches ValueChanging,
            // then ValueChange, then ChangeValue(-1) unless a handler cancels.
            bool Cancel = false;
            var ValueChangingEventLocal = ValueChangingEvent;
            if (ValueChangingEventLocal is object)
            {
                // Give listeners a chance to cancel.
                ValueChangingEventLocal(this, TheValueChange, ref Cancel);
            }

            // See if we are not to handle this one.
            if (Cancel)
                return;
            var ValueChangeEventLocal = ValueChangeEvent;
            if (ValueChangeEventLocal is object)
            {
                // If not canceled, then allow normal change event.
                ValueChangeEventLocal(this, TheValueChange);
            }
            if (m_oController is object)
            {
                // The delta is passed as is; applying it to a stored number is left to the
                // controller.
                m_oController.ChangeValue(TheValueChange);
            }
        }

        /// <summary>
        /// Contains event to determine if we should cancel value clearing or not.
        /// </summary>
        /// <remarks></remarks>
        private void OnValueCleared()
        {
            // Clearing carries no value, so only the sender and the shared Cancel flag reach the
            // listeners.
            bool Cancel = false;
            var ValueClearingEventLocal = ValueClearingEvent;
            if (ValueClearingEventLocal is object)
            {
                // Give listeners a chance to cancel.
                ValueClearingEventLocal(this, ref Cancel);
            }

            // See if we are not to handle this one.
            if (Cancel)
                return;
            var ValueClearedEventLocal = ValueClearedEvent;
            if (ValueClearedEventLocal is object)
            {
                // If not canceled, then allow normal change event.
                ValueClearedEventLocal(this);
            }
            if (m_oController is object)
            {
                // Runs only when the flag is still false after all ValueClearing handlers have
                // run.
                m_oController.ClearValue();
            }
        }

        /// <summary>
        /// Resets the typed text and entry mode so that the next keystroke starts a fresh entry.
        /// </summary>
        /// <remarks></remarks>
        private void ResetEntryState()
        {
            // After this the next keystroke starts a fresh entry with no earlier digits kept.
            m_sTyped = "";
            m_Mode = ModeEnum.Unknown;
        }

        /// <summary>
        /// Enumeration to track the mode that we are in for number entry.
        /// </summary>
        /// <remarks></remarks>
        private enum ModeEnum
        {
            /// <summary>
            /// Unknown is 0, the default value of an enum field, so m_Mode starts as Unknown before
            /// any entry.
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Add and Substract carry the values 1 and -1.
            /// </summary>
            Add = 1,
            Substract = -1
        }

        /// <summary>
        /// Marked to detect redundant calls.
        /// </summary>
        /// <remarks></remarks>
        private bool disposedValue = false;

        /// <summary>
        /// Called for cleanup. Overrideable to allow subclasses to override the behavior, called by <see cref="Dispose()"/> .
        /// </summary>
        /// <param name="disposing">Set to false to be a harsh cleanup, set true to be clean and come from a public dispose call.</param>
        /// <remarks></remarks>
        protected virtual void Dispose(bool disposing)
        {
            {
                // The body runs only on the first explicit Dispose. A call with disposing false
                // skips it.
                if (!disposedValue && disposing)
                {
                    // A copy is iterated because RemoveLEDNumber removes from m_oLEDNumbers, and
                    // changing a List during its own foreach throws InvalidOperationException.
                    var TempList = new List<LEDNumber>(m_oLEDNumbers);
                    foreach (var c in TempList)
                    {
                        // A foreach iteration variable cannot be passed by ref, so it is copied to
                        // a local first.
                        var TheNumber = c;
                        RemoveLEDNumber(ref TheNumber);
                    }
                    // Going through the Source property detaches the DataChanged handler from the
                    // old source. Because the value is null, Value is left unchanged.
                    Source = null;
                    Controller = null;
                }
            }
            // Set on every path, including disposing false, so a later Dispose(true) skips the
            // cleanup block.
            disposedValue = true;
        }

        /// <summary>
        /// Cleans up the receiver.
        /// </summary>
        /// <remarks></remarks>
        public void Dispose()
        {
            // Runs the managed cleanup once; later calls find disposedValue already true.
            Dispose(true);

            // Tells the garbage collector not to run finalization for this instance.
            GC.SuppressFinalize(this);
        }
    }
}
