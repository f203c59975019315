/*
 * Holds the list of video queues and pushes its KeyGroup down to them. It also checks whether a
 * queue name is already used by a different queue.
 */
namespace GALRARIX.OptionsModular
{
    public class VideoPlayerOption : BaseOptionObject
    {
        public VideoPlayerOptionVideoQueueList VideoQueues;

        public VideoPlayerOption() : this(null) { }

        public VideoPlayerOption(KeyGroup TheKeyGroup)
        {
            VideoQueues = new VideoPlayerOptionVideoQueueList();
            // Assigning through the property also sets the group on VideoQueues, so VideoQueues
            // must be created first.
            KeyGroup = TheKeyGroup;
        }

        private KeyGroup m_oKeyGroup;
        public KeyGroup KeyGroup
        {
            get
            {
                return this.m_oKeyGroup;
            }
            set
            {
                this.m_oKeyGroup = value;
                VideoQueues.KeyGroup = m_oKeyGroup;
            }
        }


        public object VideoQueueNameInUse(string NewName)
        {
            return VideoQueueNameInUse(NewName, null);
        }

        /// <summary>
        /// Returns a boxed bool. ExistingVideoQueue is skipped by reference, so renaming a queue to
        /// its own current name reports no clash. Names are compared exactly, so case matters.
        /// </summary>
        public object VideoQueueNameInUse(string NewName, VideoPlayerOptionVideoQueue ExistingVideoQueue)
        {
            foreach (VideoPlayerOptionVideoQueue TheVideoQueue in VideoQueues)
            {
                if (TheVideoQueue == ExistingVideoQueue)
                {
                    // We don't care
                }
                else
                {
                    if (TheVideoQueue.Name.Value == NewName)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }

}
