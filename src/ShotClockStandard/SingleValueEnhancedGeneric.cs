/*
 * Extends a single scoreboard value so that it can also be saved and restored as a state item and
 * read as a data output item, on top of the network role it inherits. The constructor subscribes
 * to the base class's DataChanged event. As a result, every accepted change to Value raises the
 * state-save StateChanged notification and then the data-output StateChanged notification. Both
 * interface State getters wrap the current value in an option object made by the subclass's
 * CreateOption. The state-save setter unpacks such an object and writes it back through Value,
 * which starts the same notification chain again.
 */
using System;
using System.Runtime.CompilerServices;

using GALRARIX.DataOutput;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardStateSave;
using GALRARIX.OptionsModular;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    internal abstract class SingleValueEnhancedGeneric<ValueType, OptionType>: SingleValueGeneric<ValueType>, IScoreboardStateSaveItem, IScoreboardDataOutputItem where ValueType: System.IComparable, System.IConvertible where OptionType : BaseOptionValue<ValueType>
    {
        /// <summary>
        /// Hides the base feature class to add two more flag values. With the inherited
        /// NetworkStateTarget of 1, All is 1 + 2 + 4 = 7, which is the default that the
        /// three-argument constructor passes on.
        /// </summary>
        public new class ScoreboardItemFeatures : SingleValueGeneric<ValueType>.ScoreboardItemFeatures
        {
            public const int ScoreboardStateSaveItem = 0x00000002;
            public const int ScoreboardDataOutputItem = 0x00000004;

            public const int All = NetworkStateTarget + ScoreboardStateSaveItem + ScoreboardDataOutputItem;

            public ScoreboardItemFeatures(int TheValue)
              : base(TheValue)
            { }

        }
        /// <summary>
        /// Wrapper stored and restored by the state saver; its single option carries the item's
        /// value.
        /// </summary>
        public class StateSaveState : BaseOptionObject
        {
            public OptionType Value;
        }
        private class DataOutputState : BaseOptionObject
        {
            public OptionType Value;
        }


        /// <summary>
        /// Backing delegates for the two explicitly implemented StateChanged events; the
        /// Synchronized accessors lock on this instance while combining or removing handlers.
        /// </summary>
        private GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem_StateChangedEvent;
        private GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem_StateChangedEvent;

        event GALRARIX.DataOutput.IScoreboardDataOutputItem.StateChangedEventHandler IScoreboardDataOutputItem.StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IScoreboardDataOutputItem_StateChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IScoreboardDataOutputItem_StateChangedEvent -= value;
            }
        }

        event GALRARIX.ScoreboardStateSave.IScoreboardStateSaveItem.StateChangedEventHandler IScoreboardStateSaveItem.StateChanged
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

        public SingleValueEnhancedGeneric(ValueType InitialValue)
          : this(InitialValue, null, "")
        { }


        public SingleValueEnhancedGeneric(ValueType InitialValue, ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
          : this(InitialValue, TheScoreboardItemContainer, TheName, new ScoreboardItemFeatures(ScoreboardItemFeatures.All))
        { }

        public SingleValueEnhancedGeneric(ValueType InitialValue, ScoreboardItemContainer TheScoreboardItemContainer, string TheName, ScoreboardItemFeatures EnabledScoreboardItemFeatures)
          : base(InitialValue, TheScoreboardItemContainer, TheName, EnabledScoreboardItemFeatures)
        {
            // Watch own DataChanged event to call own OutputStateChanged and StateChanged events
            this.DataChanged += SingleValueEnhancedGeneric_DataChanged;
        }

        /// <summary>
        /// Reports the name only when flag 2 is enabled; with a features value lacking that flag,
        /// this interface sees an empty string while the public Name is unaffected.
        /// </summary>
        string IScoreboardStateSaveItem.Name
        {
            get
            {
                if (ScoreboardItemFeatureEnabled(ScoreboardItemFeatures.ScoreboardStateSaveItem))
                    return this.Name;
                else
                    return "";
            }
        }
        string IScoreboardDataOutputItem.Name
        {
            get
            {
                if (ScoreboardItemFeatureEnabled(ScoreboardItemFeatures.ScoreboardDataOutputItem))
                    return this.Name;
                else
                    return "";
            }
        }
        BaseOptionObject IScoreboardStateSaveItem.State
        {
            get
            {
                // CreateOption receives the current value as its default, and Value is then also
                // set explicitly, so the option carries the current value either way.
                var TheState = new StateSaveState();
                TheState.Value = CreateOption(this.Value);
                TheState.Value.Value = this.Value;

                return TheState;
            }
            set
            {
                StateSaveState TheState;

                try
                {
                    // A conversion failure leaves the value unchanged. On success the value goes
                    // through the Value setter, so the validity check, DataChanged and the network
                    // notification all run.
                    TheState = ScoreboardStateSaver.GetStateAsSpecificType<StateSaveState>(this.Name, value);
                }
                catch (Exception ex)
                {
                    // Do not change the state
                    return;
                }

                this.Value = TheState.Value.Value;
            }
        }

        /// <summary>
        /// Read-only: there is no setter, so data output can read the state but never change the
        /// value.
        /// </summary>
        BaseOptionObject IScoreboardDataOutputItem.State
        {
            get
            {
                var TheState = new DataOutputState();
                TheState.Value = CreateOption(this.Value);
                TheState.Value.Value = this.Value;

                return TheState;
            }
        }

        /// <summary>
        /// Subclasses supply the concrete option type that wraps a ValueType for saving and output.
        /// </summary>
        protected abstract OptionType CreateOption(ValueType DefaultValue);

        /// <summary>
        /// Each delegate field is copied to a local before the null check, so a handler removed
        /// concurrently cannot turn the call into a null invocation. Save listeners are always
        /// notified before output listeners.
        /// </summary>
        private void SingleValueEnhancedGeneric_DataChanged(ISourceGeneric<ValueType> sender, ValueType NewData)
        {
            IScoreboardStateSaveItem.StateChangedEventHandler NewStateEvent = this.IScoreboardStateSaveItem_StateChangedEvent;
            if (NewStateEvent != null)
                NewStateEvent(this);

            IScoreboardDataOutputItem.StateChangedEventHandler NewOutputStateEvent = this.IScoreboardDataOutputItem_StateChangedEvent;
            if (NewOutputStateEvent != null)
                NewOutputStateEvent(this);
        }
    }
}
