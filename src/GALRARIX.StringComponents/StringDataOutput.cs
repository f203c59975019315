/*
 * Adapts a string source into a scoreboard data output item. The constructor stores the source
 * through the m_oStringSource property, whose setter subscribes to the source's DataChanged event.
 * Each change is then passed on as a StateChanged event that carries only this item, and listeners
 * read State to get a fresh snapshot of the source's current Data. The second constructor chains
 * to the first, then sets the name and registers the item with the container, so the source is
 * already hooked before the container receives the item.
 */
using System;
using GALRARIX.DataOutput;
using GALRARIX.Scoreboard;

namespace GALRARIX.StringComponents
{
    /// <summary>
    /// Allows a <see cref="IStringSource"/> object to be used as a Scoreboard DataOutput item.
    /// </summary>
    internal class StringDataOutput : IScoreboardItem, IScoreboardDataOutputItem
    {
        #region Creation

        /// <summary>
        /// Creates a new <see cref="StringDataOutput">StringDataOutput</see> object to be added to a Scoreboard.
        /// </summary>
        public StringDataOutput(IStringSource TheString)
        {
            // Name starts as an empty string, so an item built with only a source reports ""
            // rather than null.
            m_sName = "";
            m_oStringSource = TheString;
            return;
        }

        /// <summary>
        /// Creates a new <see cref="StringDataOutput">StringDataOutput</see> object to be added to a Scoreboard.
        /// </summary>
        /// <param name="TheName">The Scoreboard item's name.</param>
        public StringDataOutput(IStringSource TheString, ScoreboardItemContainer TheScoreboardItemContainer, string TheName) : this(TheString)
        {
            m_sName = TheName;
            if ((TheScoreboardItemContainer is object))
            {
                // Registration comes last, after the source is hooked and the name is set, so Name
                // already holds TheName when the container receives the item; a null container
                // leaves the item unregistered.
                TheScoreboardItemContainer.AddScoreboardItem(this);
            }
        }

        #endregion

        #region IScoreboardItem Members

        #region Name

        /// <summary>
        /// Specifies the name of this Scoreboard item.
        /// </summary>
        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        #endregion

        #endregion

        #region IScoreboardDataOutputItem Members

        #region State

        /// <summary>
        /// Returns a BaseOptionObject instance representing the current state of this Scoreboard DataOutput item.
        /// </summary>
        OptionsModular.BaseOptionObject IScoreboardDataOutputItem.State
        {
            get
            {
                // A new state object is built on every read, so a state already handed out is a
                // snapshot that later source changes do not alter.
                var TheState = new DataOutputState();
                {
                    // Data is read from the source at the moment State is requested; nothing is
                    // cached from earlier DataChanged events.
                    TheState.Value.Value = m_oStringSource.Data;
                }

                return TheState;
            }
        }

        #endregion

        /// <summary>
        /// Occurs immediatly <see cref="State">AFTER</see> the <see cref="State">State</see> of this Scoreboard DataOutput item changes.
        /// </summary>
        event IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem.StateChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the delegates are being combined.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                IScoreboardDataOutputItem_StateChangedEvent = (IScoreboardDataOutputItem.StateChangedEventHandler)System.Delegate.Combine(IScoreboardDataOutputItem_StateChangedEvent, value);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                IScoreboardDataOutputItem_StateChangedEvent = (IScoreboardDataOutputItem.StateChangedEventHandler)System.Delegate.Remove(IScoreboardDataOutputItem_StateChangedEvent, value);
            }
        }

        #endregion

        #region Internal Data

        private string m_sName;
        private IStringSource _m_oStringSource;

        /// <summary>
        /// Used for simple encapsulation of the following IStringSource. 
        /// </summary>
        private IStringSource m_oStringSource
        {
            get
            {
                return _m_oStringSource;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate to the same method on the same instance compares equal to the one
                // added earlier, so -= removes the earlier subscription. The old source is
                // unhooked before the new one is hooked, so replacing the source never leaves two
                // subscriptions.
                var handler = new ScoreboardComponentsGeneric.ISourceGeneric<string>.DataChangedEventHandler(m_oStringSource_DataChanged);
                if ((_m_oStringSource is object))
                    _m_oStringSource.DataChanged -= handler;
                _m_oStringSource = value;
                if ((_m_oStringSource is object))
                    _m_oStringSource.DataChanged += handler;
            }
        }

        private IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem_StateChangedEvent;
        #endregion

        #region StringSource event handlers

        private void m_oStringSource_DataChanged(ScoreboardComponentsGeneric.ISourceGeneric<string> sender, System.String NewData)
        {
            // Raise the State changed event
            var StateChangedEvent = this.IScoreboardDataOutputItem_StateChangedEvent;
            // The event field is copied to a local first, so a handler removed between the null
            // check and the call cannot cause a call through null. NewData is not passed on;
            // listeners read State to get the value.
            if ((StateChangedEvent is object))
            {
                StateChangedEvent(this);
            }
        }

        #endregion

        #region DataOutputState Class

        private class DataOutputState : OptionsModular.BaseOptionObject
        {
            public OptionsModular.StringOption Value;

            public DataOutputState() : base()
            {
                this.Value = new OptionsModular.StringOption();
            }
        }

        #endregion
    }
}
