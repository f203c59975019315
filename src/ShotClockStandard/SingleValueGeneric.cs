/*
 * Holds one comparable, convertible value and is the point through which every change to it flows.
 * Writing Value passes the new value through the overridable IsValueValid check, stores it, raises
 * DataChanged and then raises the network StateChanged event. The network side reads the raw value
 * through State and writes back through State, which converts the payload and reuses the Value
 * setter. ExternalController gives outside code a separate path on which ExternalSetValue handlers
 * may first alter or cancel the value before it is assigned.
 */
using System;
using System.Runtime.CompilerServices;

using GALRARIX.Scoreboard;
using GALRARIX.NetworkScoreboardComponents;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    internal class SingleValueGeneric<ValueType> : INetworkStateTarget, ISourceGeneric<ValueType>, IScoreboardItem where ValueType: System.IComparable, System.IConvertible
    {

        /// <summary>
        /// Feature flags chosen at construction. NetworkStateTarget is 1 and All equals it here;
        /// derived classes add further flags.
        /// </summary>
        public class ScoreboardItemFeatures : ScoreboardItemFeaturesBase
        {
            public const int NetworkStateTarget = 0x00000001;

            public const int All = NetworkStateTarget;

            public ScoreboardItemFeatures(int TheValue)
              : base(TheValue)
            { }

        }

        /// <summary>
        /// Handlers receive the proposed value and a cancel flag by reference, so they can rewrite
        /// or veto an external set.
        /// </summary>
        public delegate void ExternalSetValueEventHandler(SingleValueGeneric<ValueType> sender, ref ValueType TheValue, ref bool Cancel);

        /// <summary>
        /// Gives outside code read access plus a setter that goes through the ExternalSetValue
        /// event instead of writing Value directly.
        /// </summary>
        public class ExternalController
        {
            private SingleValueGeneric<ValueType> m_oSingleValueGeneric;

            internal ExternalController(SingleValueGeneric<ValueType> TheSingleValueGeneric)
            {
                m_oSingleValueGeneric = TheSingleValueGeneric;
            }

            public ValueType Value
            {
                get
                {
                    return m_oSingleValueGeneric.Value;
                }
            }

            public void SetValue(ValueType TheValue)
            {
                m_oSingleValueGeneric.RaiseExternalSetValue(TheValue);
            }
        }


        /// <summary>
        /// Cached wrapper returned by AsReadOnly; it is created on the first request and reused
        /// afterwards.
        /// </summary>
        private ReadOnlyGeneric<ValueType> m_oReadOnly;
        private ValueType m_oCurrentValue;
        private string m_sName = "";
        private ScoreboardItemFeatures m_oEnabledScoreboardItemFeatures;
        private ExternalController m_oExternalController;


        public SingleValueGeneric(ValueType InitialValue)
          : this(InitialValue, null, "")
        { }


        public SingleValueGeneric(ValueType InitialValue, ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
          : this(InitialValue, TheScoreboardItemContainer, TheName, new ScoreboardItemFeatures(ScoreboardItemFeatures.All))
        { }

        /// <summary>
        /// Registration with the container happens last, after value, name and features are set; a
        /// null container skips registration.
        /// </summary>
        public SingleValueGeneric(ValueType InitialValue, ScoreboardItemContainer TheScoreboardItemContainer, string TheName, ScoreboardItemFeatures EnabledScoreboardItemFeatures)
        {
            this.m_oCurrentValue = InitialValue;
            this.m_sName = TheName;
            this.m_oEnabledScoreboardItemFeatures = EnabledScoreboardItemFeatures;

            if (TheScoreboardItemContainer != null)
                TheScoreboardItemContainer.AddScoreboardItem(this);
        }

        protected ScoreboardItemFeatures EnabledScoreboardItemFeatures
        { 
            get
            {
                return this.m_oEnabledScoreboardItemFeatures;
            }
        }

        /// <summary>
        /// Returns false when no feature set was given, so a null features object disables every
        /// feature, including the network name.
        /// </summary>
        protected bool ScoreboardItemFeatureEnabled(int TheItemValue)
        {
            if (this.m_oEnabledScoreboardItemFeatures == null || !this.m_oEnabledScoreboardItemFeatures.ContainsItem(TheItemValue))
                return false;
            else
                return true;
        }

        public ReadOnlyGeneric<ValueType> AsReadOnly()
        {
            if (this.m_oReadOnly == null)
                this.m_oReadOnly = new ReadOnlyGeneric<ValueType>(this);

            return this.m_oReadOnly;
        }

        public event ISourceGeneric<ValueType>.DataChangedEventHandler DataChanged;

        public ValueType Value
        {
            get
            {
                return this.m_oCurrentValue;
            }
            set
            {
                // A rejected value is dropped silently: nothing is stored and no event is raised.
                if (!IsValueValid(value))
                    return;

                this.m_oCurrentValue = value;

                // Order matters: DataChanged listeners, such as the state-save and output hooks of
                // the enhanced subclass, see the new value before the network StateChanged event
                // fires.
                ISourceGeneric<ValueType>.DataChangedEventHandler DataChangedEvent = this.DataChanged;
                if (DataChangedEvent != null)
                    DataChangedEvent(this, this.m_oCurrentValue);

                NetSendStateToRemote();
            }
        }

        protected virtual bool IsValueValid(ValueType TheValue)
        {
            return true;
        }

        public string Name
        {
            get
            {
                return this.m_sName;
            }
        }

        /// <summary>
        /// The network side sees an empty name when flag 1 is not enabled; the public Name is
        /// unaffected.
        /// </summary>
        string INetworkStateTarget.Name
        {
            get
            {
                if (ScoreboardItemFeatureEnabled(ScoreboardItemFeatures.NetworkStateTarget))
                    return this.m_sName;
                else
                    return "";
            }
        }

        private void NetSendStateToRemote()
        {
            INetworkStateTarget.StateChangedEventHandler TargetStateChangedEvent = StateChangedEvent;
            if (TargetStateChangedEvent != null)
                TargetStateChangedEvent(this);

        }

        /// <summary>
        /// Backing delegate for the explicit INetworkStateTarget.StateChanged event; the
        /// Synchronized accessors lock on this instance.
        /// </summary>
        private GALRARIX.NetworkScoreboardComponents.INetworkStateTarget.StateChangedEventHandler StateChangedEvent;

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

        public object State
        {
            get
            {
                return this.m_oCurrentValue;
            }
            set
            {
                ValueType TheValue = default(ValueType);

                try
                {
                    // Payload conversion failures are swallowed and leave the value unchanged; a
                    // converted value still goes through the Value setter and its validity check.
                    TheValue = ScoreboardNetworkConnection.ConvertPayloadToType<ValueType>(this.Name, value);
                }
                catch (Exception ex)
                {
                    return;
                }

                if (TheValue == null)
                    return;

                this.Value = TheValue;

            }
        }

        public ValueType Data
        {
            get
            {
                return m_oCurrentValue;
            }
        }

        public event ExternalSetValueEventHandler ExternalSetValue;
        /// <summary>
        /// With several handlers, each one receives the same ref variables. A later handler
        /// therefore sees earlier rewrites, and the Cancel left by the last handler decides. With
        /// no handlers the value is assigned unchanged.
        /// </summary>
        private void RaiseExternalSetValue(ValueType TheValue)
        {
            bool Cancel = false;

            var NewExternalSetValueDelegate = ExternalSetValue;

            if (NewExternalSetValueDelegate != null)
                NewExternalSetValueDelegate(this, ref TheValue, ref Cancel);

            if (Cancel == true)
                return;

            this.Value = TheValue;
        }

        /// <summary>
        /// Lazily creates one controller per item and returns that same instance on later calls.
        /// </summary>
        public ExternalController GetExternalController()
        {
            if (this.m_oExternalController == null)
            {
                this.m_oExternalController = new ExternalController(this);
            }

            return this.m_oExternalController;
        }
    }
}
