/*
 * Describes one video queue: an ID, a name, its videos, a trigger key and three play settings.
 * Changes to Name and ID are relayed as PropertyChanged for DisplayName and IdString. A name
 * change also renames TriggerKey. The list type keeps each queue's KeyGroup matched to the list's
 * own and sorts queues by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALRARIX.OptionsModular
{
    public class VideoPlayerOptionVideoQueue : BaseOptionObject, INotifyPropertyChanged
    {

        private KeyGroup m_oKeyGroup;

        public event PropertyChangedEventHandler PropertyChanged;

        private StringOption _ID;
        public virtual StringOption ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // A new delegate is made on each set, but it compares equal to the earlier one, so
                // the old StringOption is unsubscribed before the new one is hooked.
                BaseOptionValue<string>.ValueChangedEventHandler TheEventHandler = new BaseOptionValue<string>.ValueChangedEventHandler(ID_ValueChanged);
                if (_ID != null)
                {
                    _ID.ValueChanged -= TheEventHandler;
                }
                _ID = value;
                if (_ID != null)
                {
                    _ID.ValueChanged += TheEventHandler;
                }
            }
        }

        private StringOption _Name;
        public virtual StringOption Name
        {
            get
            {
                return _Name;
            }
            set
            {
                BaseOptionValue<string>.ValueChangedEventHandler TheEventHandler = new BaseOptionValue<string>.ValueChangedEventHandler(Name_ValueChanged);
                if (_Name != null)
                {
                    _Name.ValueChanged -= TheEventHandler;
                }
                _Name = value;
                if (_Name != null)
                {
                    _Name.ValueChanged += TheEventHandler;
                }
            }
        }

        public string DisplayName
        {
            get
            {
                return Name.Value;
            }
        }

        public VideoPlayerOptionVideoList Videos;
        public KeyOption TriggerKey;

        public KeyGroup KeyGroup
        {
            get
            {
                return this.m_oKeyGroup;
            }
            set
            {
                this.m_oKeyGroup = value;
                // Besides storing the group, this passes the queue and the group to
                // KeyOptionObject.AssignKeyGroupToContainedKeyOptions.
                KeyOptionObject.AssignKeyGroupToContainedKeyOptions(this, m_oKeyGroup);
            }
        }

        /// <summary>
        /// TriggerKey is renamed before DisplayName is announced, so listeners see a trigger name
        /// that already matches.
        /// </summary>
        private void Name_ValueChanged(BaseOptionValue<string> sender, string NewValue)
        {
            ApplyName();
            OnPropertyChanged("DisplayName");
        }

        /// <summary>
        /// TriggerKey must be set before this runs. With the name Intro, it gives: Video Queue
        /// "Intro" Play Queue Key.
        /// </summary>
        private void ApplyName()
        {
            TriggerKey.Name = "Video Queue \"" + Name.Value + "\" Play Queue Key";
        }

        /// <summary>
        /// Returns a new GUID in its default hyphenated string form, so each call gives a distinct
        /// ID.
        /// </summary>
        public static string GetNewID()
        {
            Guid ge = Guid.NewGuid();
            return ge.ToString();
        }

        public void UseNewID()
        {
            ID.Value = GetNewID();
        }

        /// <summary>
        /// A plain-string view of ID for binding; setting it writes through to ID and so raises
        /// PropertyChanged for IdString.
        /// </summary>
        public String IdString
        {
            get
            {
                return ID.Value;
            }
            set
            {
                ID.Value = value;
            }
        }

        public enum NumberOfVideosToPlayEnum
        {
            SingleVideo,
            UntilEndOfQueue,
            AllVideosInQueueOnce,
            AllVideosInQueueForever
        }

        public enum PlayOrderEnum
        {
            InOrder,
            Random
        }

        public enum WhereToStartEnum
        {
            FirstVideo,
            UnfinishedBeginning,
            CurrentPosition,
            NextVideo
        }

        public EnumOption<NumberOfVideosToPlayEnum> NumberOfVideosToPlay;
        public EnumOption<PlayOrderEnum> PlayOrder;
        public EnumOption<WhereToStartEnum> WhereToStart;


        public VideoPlayerOptionVideoQueue()
        {
            // Each new queue starts with a fresh GUID. Name is set here before TriggerKey exists,
            // which works only because setting the property subscribes to the option without
            // calling ApplyName.
            ID = new StringOption(GetNewID());
            Name = new StringOption("");
            Videos = new VideoPlayerOptionVideoList();
            TriggerKey = new KeyOption();
            NumberOfVideosToPlay = new EnumOption<NumberOfVideosToPlayEnum>(NumberOfVideosToPlayEnum.SingleVideo);
            PlayOrder = new EnumOption<PlayOrderEnum>(PlayOrderEnum.InOrder);
            WhereToStart = new EnumOption<WhereToStartEnum>(WhereToStartEnum.NextVideo);

            // Run once after TriggerKey exists, so a new queue's key is named with the empty name:
            // Video Queue "" Play Queue Key.
            ApplyName();
        }

        protected void OnPropertyChanged(string PropertyName)
        {
            PropertyChangedEventHandler TheEvent = this.PropertyChanged;
            if (TheEvent != null)
            {
                TheEvent(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        private void ID_ValueChanged(BaseOptionValue<string> sender, string NewValue)
        {
            OnPropertyChanged("IdString");
        }
    }

    /// <summary>
    /// Keeps every contained queue's KeyGroup equal to the list's: on set, on add, and cleared to
    /// null on removal.
    /// </summary>
    public class VideoPlayerOptionVideoQueueList : BaseOptionList<VideoPlayerOptionVideoQueue>
    {
        private KeyGroup m_oKeyGroup;
        public VideoPlayerOptionVideoQueueList() : this(null) { }

        public VideoPlayerOptionVideoQueueList(KeyGroup TheKeyGroup)
        {
            m_oKeyGroup = TheKeyGroup;
        }

        public KeyGroup KeyGroup
        {
            get
            {
                return this.m_oKeyGroup;
            }
            set
            {
                this.m_oKeyGroup = value;
                foreach (VideoPlayerOptionVideoQueue TheVideoQueue in this)
                {
                    TheVideoQueue.KeyGroup = m_oKeyGroup;
                }
            }
        }

        /// <summary>
        /// A null item is tolerated and left untouched.
        /// </summary>
        protected override void ItemAdded(VideoPlayerOptionVideoQueue TheItem)
        {
            base.ItemAdded(TheItem);
            if (TheItem != null)
            {
                TheItem.KeyGroup = this.m_oKeyGroup;
            }
        }

        protected override void ItemRemoved(VideoPlayerOptionVideoQueue TheItem)
        {
            base.ItemRemoved(TheItem);
            if (TheItem != null)
            {
                TheItem.KeyGroup = null;
            }
        }

        /// <summary>
        /// Orders queues by Name.Value using string.CompareTo, which compares by the current
        /// culture.
        /// </summary>
        public void Sort()
        {
            SortByComparison(delegate (VideoPlayerOptionVideoQueue x, VideoPlayerOptionVideoQueue y)
            {
                return x.Name.Value.CompareTo(y.Name.Value);
            });
        }
    }

}
