/*
 * Registers every item of a ScoreboardItemContainer that implements IScoreboardStateSaveItem under
 * its Name, both at construction and whenever the container later reports an added item. It turns
 * their states into a ScoreboardStateMain snapshot, or pushes a snapshot back into them. The
 * snapshot classes share one back-reference to the saver: setting it on ScoreboardStateMain pushes
 * it into ScoreboardStateItemList, which hands it to each item as it is added and clears it on
 * removal. Each item needs that reference while being deserialized, so it can find the live item
 * with the same name. Save and load flip flags with change events around their loops, and every
 * item's StateChanged is re-raised as the saver's StateChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALRARIX.Scoreboard;
using GALRARIX.OptionsModular;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.ScoreboardStateSave
{
    /// <summary>
    /// One name/state pair of a snapshot. Name is the key used to match the pair to a registered
    /// live item.
    /// </summary>
    class ScoreboardStateItem :
        BaseOptionObject
    {

        private ScoreboardStateSaver m_oScoreboardStateSaver;
        public StringOption Name;
        public BaseOptionObject State;

        public ScoreboardStateItem()
        {
            m_oScoreboardStateSaver = null;
            Name = new StringOption();
        }

        internal ScoreboardStateSaver ScoreboardStateSaver
        {
            get { return m_oScoreboardStateSaver; }
            set { m_oScoreboardStateSaver = value; }
        }

        /// <summary>
        /// The Name entry is read from the raw dictionary before base.DeserializeFromDictionary
        /// runs. This way State already refers to an object of the live item's state type when the
        /// base deserialization runs.
        /// </summary>
        protected override void DeserializeFromDictionary(DictionaryStringObject TheValue)
        {

            Object tempobject = null;
            // Nothing is pre-seeded when no saver is attached, when the dictionary has no "Name"
            // entry, or when that entry is not a string. State is then left as it was.
            if (m_oScoreboardStateSaver != null && TheValue.TryGetValue("Name", out tempobject) && tempobject is String)
            {
                string sName = Conversions.ToString(tempobject);
                IScoreboardStateSaveItem oTarget = m_oScoreboardStateSaver.GetScoreboardItemByName(sName);
                if (oTarget != null)
                {
                    BaseOptionObject others = oTarget.State;
                    // State is replaced only when it is null or of a different runtime type.
                    // Example: State is null and the live item's State returns object X, so State
                    // becomes X itself. If State is already the same type as X, the existing
                    // object is kept.
                    if (State == null || State.GetType().Equals(others.GetType()) == false)
                    {
                        State = others;
                    }
                }
            }

            base.DeserializeFromDictionary(TheValue);
        }

    }

    /// <summary>
    /// List of snapshot entries that passes its saver reference to every item it holds.
    /// </summary>
    class ScoreboardStateItemList :
        BaseOptionList<ScoreboardStateItem>
    {

        private ScoreboardStateSaver m_oScoreboardStateSaver;

        public ScoreboardStateItemList()
        {
            m_oScoreboardStateSaver = null;
        }

        internal ScoreboardStateSaver ScoreboardStateSaver
        {
            get { return m_oScoreboardStateSaver; }
            set { m_oScoreboardStateSaver = value; }
        }

        /// <summary>
        /// The base handling runs first, and then the item gets the list's current saver. Null
        /// items are skipped.
        /// </summary>
        protected override void ItemAdded(ScoreboardStateItem TheItem)
        {
            base.ItemAdded(TheItem);

            if (TheItem != null)
            {
                TheItem.ScoreboardStateSaver = m_oScoreboardStateSaver;
            }
        }

        /// <summary>
        /// The reference is cleared so that a detached item no longer resolves names against the
        /// saver.
        /// </summary>
        protected override void ItemRemoved(ScoreboardStateItem TheItem)
        {
            base.ItemRemoved(TheItem);

            if (TheItem != null)
            {
                TheItem.ScoreboardStateSaver = null;
            }
        }

    }

    class ScoreboardStateMain :
        BaseOptionObject
    {

        private ScoreboardStateSaver m_oScoreboardStateSaver;
        public ScoreboardStateItemList ScoreboardItems;

        /// <summary>
        /// ScoreboardItems is created before the saver is set through the property, so the list
        /// receives the same reference straight away.
        /// </summary>
        public ScoreboardStateMain(ScoreboardStateSaver TheScoreboardStateSaver)
        {
            m_oScoreboardStateSaver = null;
            ScoreboardItems = new ScoreboardStateItemList();
            this.ScoreboardStateSaver = TheScoreboardStateSaver;
        }

        internal ScoreboardStateSaver ScoreboardStateSaver
        {
            get { return m_oScoreboardStateSaver; }
            set
            {
                m_oScoreboardStateSaver = value;
                if (ScoreboardItems != null)
                {
                    ScoreboardItems.ScoreboardStateSaver = m_oScoreboardStateSaver;
                }
            }
        }

    }

    /// <summary>
    /// Name-keyed registry of savable scoreboard items, with snapshot save and load.
    /// </summary>
    class ScoreboardStateSaver
    {

        private ScoreboardItemContainer _m_oScoreboardItemContainer;
        /// <summary>
        /// Assigning a container moves the ScoreboardItemAdded subscription: the old container is
        /// unsubscribed and the new one subscribed. A delegate built from the same handler method
        /// lets -= match the earlier +=.
        /// </summary>
        private ScoreboardItemContainer m_oScoreboardItemContainer
        {
            get { return _m_oScoreboardItemContainer; }
            set
            {
                ScoreboardItemContainer.ScoreboardItemAddedEventHandler ScoreboardItemAdded_Event_Container_ScoreboardItemAdded = m_oScoreboardItemContainer_ScoreboardItemAdded;
                if (_m_oScoreboardItemContainer != null)
                {
                    _m_oScoreboardItemContainer.ScoreboardItemAdded -= ScoreboardItemAdded_Event_Container_ScoreboardItemAdded;
                }
                _m_oScoreboardItemContainer = value;
                if (_m_oScoreboardItemContainer != null)
                {
                    _m_oScoreboardItemContainer.ScoreboardItemAdded += ScoreboardItemAdded_Event_Container_ScoreboardItemAdded;
                }
            }
        }

        /// <summary>
        /// Only items with a non-empty Name are ever stored here.
        /// </summary>
        private Dictionary<string, IScoreboardStateSaveItem> m_oScoreboardSaveStateItems;

        private bool m_SavingScoreboardState;
        private bool m_LoadingScoreboardState;

        public delegate void StateChangedEventHandler(ScoreboardStateSaver sender);
        private event StateChangedEventHandler StateChangedEvent;
        public event StateChangedEventHandler StateChanged
        {
            add { this.StateChangedEvent = (StateChangedEventHandler)System.Delegate.Combine(this.StateChangedEvent, value); }
            remove { this.StateChangedEvent = (StateChangedEventHandler)System.Delegate.Remove(this.StateChangedEvent, value); }
        }

        public delegate void SavingScoreboardStateChangedEventHandler(ScoreboardStateSaver sender, bool SavingScoreboardState);
        private event SavingScoreboardStateChangedEventHandler SavingScoreboardStateChangedEvent;
        public event SavingScoreboardStateChangedEventHandler SavingScoreboardStateChanged
        {
            add { this.SavingScoreboardStateChangedEvent = (SavingScoreboardStateChangedEventHandler)System.Delegate.Combine(this.SavingScoreboardStateChangedEvent, value); }
            remove { this.SavingScoreboardStateChangedEvent = (SavingScoreboardStateChangedEventHandler)System.Delegate.Remove(this.SavingScoreboardStateChangedEvent, value); }
        }

        public delegate void LoadingScoreboardStateChangedEventHandler(ScoreboardStateSaver sender, bool LoadingScoreboardState);
        private event LoadingScoreboardStateChangedEventHandler LoadingScoreboardStateChangedEvent;
        public event LoadingScoreboardStateChangedEventHandler LoadingScoreboardStateChanged
        {
            add { this.LoadingScoreboardStateChangedEvent = (LoadingScoreboardStateChangedEventHandler)System.Delegate.Combine(this.LoadingScoreboardStateChangedEvent, value); }
            remove { this.LoadingScoreboardStateChangedEvent = (LoadingScoreboardStateChangedEventHandler)System.Delegate.Remove(this.LoadingScoreboardStateChangedEvent, value); }
        }

        /// <summary>
        /// The container is assigned, and so subscribed, before the existing items are walked.
        /// Items present now are registered by the loop, and items added later are registered by
        /// the event.
        /// </summary>
        public ScoreboardStateSaver(ScoreboardItemContainer TheScoreboardItemContainer)
        {
            m_oScoreboardSaveStateItems = new Dictionary<string, IScoreboardStateSaveItem>();
            m_SavingScoreboardState = false;
            m_LoadingScoreboardState = false;
            m_oScoreboardItemContainer = TheScoreboardItemContainer;

            foreach (IScoreboardItem oScoreboardItem in m_oScoreboardItemContainer.ItemsReadOnly)
            {
                ProcessScoreboardItem(oScoreboardItem);
            }
        }

        /// <summary>
        /// Items that do not implement IScoreboardStateSaveItem are ignored without error.
        /// </summary>
        private void ProcessScoreboardItem(IScoreboardItem TheScoreboardItem)
        {
            if ((TheScoreboardItem is IScoreboardStateSaveItem) == true)
            {
                AddScoreboardSaveStateItem((IScoreboardStateSaveItem)TheScoreboardItem);
            }
        }

        private void m_oScoreboardItemContainer_ScoreboardItemAdded(ScoreboardItemContainer sender, IScoreboardItem NewScoreboardItem)
        {
            ProcessScoreboardItem(NewScoreboardItem);
        }

        /// <summary>
        /// Example: an item named "Clock" is registered. Registering the same instance again only
        /// overwrites the entry with itself. A different object also named "Clock" throws, so one
        /// name always maps to one object.
        /// </summary>
        private void AddScoreboardSaveStateItem(IScoreboardStateSaveItem TheScoreboardSaveStateItem)
        {

            //ignore ones with no name
            if (string.IsNullOrEmpty(TheScoreboardSaveStateItem.Name))
            {
                return;
            }

            //check for any name collisions
            if (m_oScoreboardSaveStateItems.ContainsKey(TheScoreboardSaveStateItem.Name) == true && m_oScoreboardSaveStateItems[TheScoreboardSaveStateItem.Name] != TheScoreboardSaveStateItem)
            {
                throw new System.Exception("The added scoreboard save state item has the same name as an existing scoreboard save state item but is different from the existing one.");
            }

            //add to list
            m_oScoreboardSaveStateItems[TheScoreboardSaveStateItem.Name] = TheScoreboardSaveStateItem;

            //hook into state changed events
            TheScoreboardSaveStateItem.StateChanged += new IScoreboardStateSaveItem.StateChangedEventHandler(IScoreboardStateSaveItem_StateChanged);

        }

        private void IScoreboardStateSaveItem_StateChanged(IScoreboardStateSaveItem sender)
        {
            if (StateChangedEvent != null)
            {
                StateChangedEvent(this);
            }
        }

        /// <summary>
        /// Each entry takes the name and whatever object the item's State returns. Entries follow
        /// the dictionary's enumeration order. SavingScoreboardState is true only while the loop
        /// runs, and listeners see a true event followed by a false event.
        /// </summary>
        public ScoreboardStateMain SaveScoreboardState()
        {

            ScoreboardStateMain oScoreboardState = new ScoreboardStateMain(this);

            UpdateSavingScoreboardState(true);

            foreach (IScoreboardStateSaveItem oScoreboardStateSaveItem in m_oScoreboardSaveStateItems.Values)
            {
                ScoreboardStateItem oScoreboardStateItem = new ScoreboardStateItem();
                oScoreboardStateItem.Name.Value = oScoreboardStateSaveItem.Name;
                oScoreboardStateItem.State = oScoreboardStateSaveItem.State;
                oScoreboardState.ScoreboardItems.Add(oScoreboardStateItem);
            }

            UpdateSavingScoreboardState(false);

            return oScoreboardState;
        }

        /// <summary>
        /// A null snapshot returns at once without raising the loading events. Entries whose name
        /// is not registered are skipped. Registered items that are absent from the snapshot keep
        /// their current state.
        /// </summary>
        public void LoadScoreboardState(ScoreboardStateMain TheScoreboardState)
        {

            IScoreboardStateSaveItem oScoreboardStateSaveItem = null;

            if (TheScoreboardState == null)
            {
                return;
            }

            UpdateLoadingScoreboardState(true);

            foreach (ScoreboardStateItem oScoreboardStateItem in TheScoreboardState.ScoreboardItems)
            {

                if (m_oScoreboardSaveStateItems.TryGetValue(oScoreboardStateItem.Name.Value, out oScoreboardStateSaveItem) == false)
                {
                    //didn't find it, skip it
                    continue;
                }

                // Setting State happens while LoadingScoreboardState is true, so item code
                // reacting to the change can check that flag.
                oScoreboardStateSaveItem.State = oScoreboardStateItem.State;

            }

            UpdateLoadingScoreboardState(false);

        }

        public bool SavingScoreboardState
        {
            get { return m_SavingScoreboardState; }
        }

        /// <summary>
        /// The event is raised on every call, even when the value does not change.
        /// </summary>
        private void UpdateSavingScoreboardState(bool NewValue)
        {
            m_SavingScoreboardState = NewValue;
            if (SavingScoreboardStateChangedEvent != null)
            {
                SavingScoreboardStateChangedEvent(this, m_SavingScoreboardState);
            }
            return;
        }

        public bool LoadingScoreboardState
        {
            get { return m_LoadingScoreboardState; }
        }

        /// <summary>
        /// This mirrors UpdateSavingScoreboardState and raises its event on every call.
        /// </summary>
        private void UpdateLoadingScoreboardState(bool NewValue)
        {
            m_LoadingScoreboardState = NewValue;
            if (LoadingScoreboardStateChangedEvent != null)
            {
                LoadingScoreboardStateChangedEvent(this, m_LoadingScoreboardState);
            }
            return;
        }

        /// <summary>
        /// Returns null for unknown names. ScoreboardStateItem relies on this to leave State
        /// untouched.
        /// </summary>
        internal IScoreboardStateSaveItem GetScoreboardItemByName(string TheName)
        {
            IScoreboardStateSaveItem oTarget = null;
            if (m_oScoreboardSaveStateItems.TryGetValue(TheName, out oTarget) == false)
            {
                return null;
            }
            else
            {
                return oTarget;
            }
        }

        /// <summary>
        /// A null state always fails the "is" test, so it is reported as "Nothing". Example: a null
        /// state with SpecificType int gives "Error converting state for X because it is Nothing
        /// and should be Int32". The message box is shown first, and then the same text is thrown
        /// as an exception.
        /// </summary>
        public static SpecificType GetStateAsSpecificType<SpecificType>(string TargetName, Object TheState)
        {
            if ((TheState is SpecificType) == false)
            {
                string sMessage;
                sMessage = "Error converting state for " + TargetName + " because it is ";
                if (TheState == null)
                {
                    sMessage += "Nothing and should be " + typeof(SpecificType).Name;
                }
                else
                {
                    sMessage += TheState.GetType().Name + " instead of " + typeof(SpecificType).Name;
                }
                Interaction.MsgBox(sMessage, MsgBoxStyle.OkOnly);
                throw new System.Exception(sMessage);
            }
            return (SpecificType)TheState;
        }

    }
}
