/*
 * Plays configured video queues on an assigned MediaPlayer and remembers, per queue, where
 * playback stopped, so that a later trigger can resume, restart or advance that queue. A trigger
 * by key, queue ID or queue object first records the state of the running queue. It then loads or
 * builds the state of the new queue, picks the start point from the queue's WhereToStart setting
 * and starts the file. When the player reports the end of a file, a one-shot timer defers the
 * decision until the message loop next runs; the tick then ends playback or advances according to
 * NumberOfVideosToPlay, reshuffling random queues when a pass wraps. Changes are reported through
 * PlaybackStarted, PlaybackEnded and CurrentVideoQueueChanged, and the nested ExternalController
 * issues the same commands through cancelable events that the owner can intercept.
 */
using System;
using System.Windows.Forms;
using GALRARIX.OptionsModular;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GALRARIX.Common
{
    /// <summary>
    /// Handler for playback of audio/visual files (such as MP3, MP4)
    /// 
    /// To use, just set MediaPlayer to a MediaPlayer instance
    /// 
    /// NOTE: This class assumes single-threaded usage, so don't use it in a multi-threaded environment
    /// </summary>
    public class VideoPlayer
    {
        /// <summary>
        /// Starts with no options, player or queue attached. The media player is attached later
        /// through the MediaPlayer property, which also moves the MediaEnded subscription onto it.
        /// </summary>
        public VideoPlayer()
        {
            m_oOptions = null;
            m_oMediaPlayer = null;
            m_oCurrentQueue = null;
            m_oCurrentState = null;
            // Holds one QueueState per queue for the whole life of this object. ClearCurrentQueue
            // leaves these entries in place, which is what lets a later trigger resume a queue.
            m_oStoredQueueStates = new Dictionary<OptionsModular.VideoPlayerOptionVideoQueue, QueueState>();
            m_oRandom = new Random();

            // Assigned through the m_oTimerMediaEnded property so that its Tick handler gets
            // attached.
            m_oTimerMediaEnded = new Timer();
            m_Playing = false;

            // A 1 ms interval makes the Windows Forms timer tick as soon as the message loop
            // reaches it, so the end-of-video logic runs after the player's MediaEnded handler has
            // returned.
            m_oTimerMediaEnded.Interval = 1;
        }

        #region Events

        public event PlaybackStartedEventHandler PlaybackStarted;
        public event PlaybackEndedEventHandler PlaybackEnded;
        public event CurrentVideoQueueChangedEventHandler CurrentVideoQueueChanged;
        public event ExternalMediaPlayerSetEventHandler ExternalMediaPlayerSet;
        public event ExternalTriggerQueueEventHandler ExternalTriggerQueue;
        public event ExternalStopPlaybackEventHandler ExternalStopPlayback;

        public delegate void PlaybackStartedEventHandler(VideoPlayer sender);
        public delegate void PlaybackEndedEventHandler(VideoPlayer sender);
        public delegate void CurrentVideoQueueChangedEventHandler(VideoPlayer sender, OptionsModular.VideoPlayerOptionVideoQueue NewVideoQueue);
        /// <summary>
        /// The ref Cancel argument starts false. If a handler sets it to true, the matching Raise
        /// method skips its own default action.
        /// </summary>
        public delegate void ExternalMediaPlayerSetEventHandler(VideoPlayer sender, MediaPlayer TheMediaPlayer, ref bool Cancel);
        public delegate void ExternalTriggerQueueEventHandler(VideoPlayer sender, OptionsModular.VideoPlayerOptionVideoQueue TheQueue, ref bool Cancel);
        public delegate void ExternalStopPlaybackEventHandler(VideoPlayer sender, ref bool Cancel);

        /// <summary>
        /// Lets the key and ID lookups be shared. Direct calls pass TriggerQueue, which starts the
        /// queue at once; ExternalController passes its own TriggerQueue, which goes through the
        /// cancelable ExternalTriggerQueue event.
        /// </summary>
        delegate void TriggerQueueDelegate(OptionsModular.VideoPlayerOptionVideoQueue TheQueue);

        #endregion



        //
        // Global variables
        //

        OptionsModular.VideoPlayerOption m_oOptions;
        /// <summary>
        /// Backing field of the m_oMediaPlayer property. Assign through the property so that the
        /// MediaEnded subscription follows the player.
        /// </summary>
        MediaPlayer _m_oMediaPlayer;
        /// <summary>
        /// Queue now playing, or null when idle. It is changed only through SetCurrentQueue, so
        /// CurrentVideoQueueChanged can fire.
        /// </summary>
        OptionsModular.VideoPlayerOptionVideoQueue m_oCurrentQueue;
        /// <summary>
        /// State of m_oCurrentQueue. Once recorded, it is the same object as the dictionary entry,
        /// so changes made through this field also change the stored state.
        /// </summary>
        QueueState m_oCurrentState;
        Dictionary<OptionsModular.VideoPlayerOptionVideoQueue, QueueState> m_oStoredQueueStates;
        Random m_oRandom;
        Timer _m_oTimerMediaEnded;
        /// <summary>
        /// Last playing flag that was reported. UpdatePlaying compares against it so that each
        /// start and end event fires once per transition.
        /// </summary>
        bool m_Playing;
        /// <summary>
        /// Created lazily by GetExternalController.
        /// </summary>
        ExternalController m_oExternalController;

        class QueueState
        {
            public double CurrentVideoPosition;
            /// <summary>
            /// Set to true only by VideoPlayingEnded; every other recording sets it to false. When
            /// it is true, the UnfinishedBeginning and CurrentPosition start modes move to the next
            /// video instead of replaying this one.
            /// </summary>
            public bool CurrentVideoCompleted;
            /// <summary>
            /// Play order. Each entry is an index into the queue's Videos list: 0..n-1 in order for
            /// InOrder queues, and a shuffled permutation for Random queues.
            /// </summary>
            public List<int> VideoIndices;
            /// <summary>
            /// A slot within VideoIndices, not an index into Videos; GetVideoIndex translates the
            /// slot into a Videos index.
            /// </summary>
            public int VideoIndicesCurrentIndex;
            /// <summary>
            /// Snapshot taken when the queue is triggered. AllVideosInQueueOnce compares the
            /// current slot and position against it to tell when a full round has played.
            /// </summary>
            public int TriggerVideoIndicesCurrentIndex;
            public double TriggerCurrentVideoPosition;

            public QueueState()
            {
                VideoIndices = new List<int>();
            }
        }

        #region Simple Properties

        public OptionsModular.VideoPlayerOption Options
        {
            get
            {
                return m_oOptions;
            }
            set
            {
                m_oOptions = value;
            }
        }

        public MediaPlayer MediaPlayer
        {
            get
            {
                return m_oMediaPlayer;
            }
            // Swapping players hands over the current file, position and play state, so playback
            // carries on with the new player.
            set
            {
                string theURL = null;
                double thePosition = 0;
                MediaPlayer.PlayStateEnum thePlayState = default(MediaPlayer.PlayStateEnum);

                // Assigning the player that is already attached does nothing, so the current video
                // is not interrupted or restarted.
                if (value == m_oMediaPlayer)
                {
                    return;
                }

                // Stop the media being played by the previous media player (if any)
                if (m_oMediaPlayer != null)
                {
                    // Grab next video position here, so we hopefully catch the most current position
                    {
                        // The URL, position and state are read before the URL is cleared below,
                        // because clearing it stops the old player.
                        MediaPlayer oldMediaPlayer = m_oMediaPlayer;

                        theURL = oldMediaPlayer.URL;
                        thePosition = oldMediaPlayer.Position;
                        thePlayState = oldMediaPlayer.PlayState;

                        // If we're switching media player while playing, record the queue state before doing it
                        if (thePlayState == MediaPlayer.PlayStateEnum.Playing && value == null)
                        {
                            // Runs only when the player is being detached while playing. It must
                            // come before ClearCurrentQueue below drops m_oCurrentState. When
                            // swapping to another player, the queue stays current and continues on
                            // that player instead.
                            RecordCurrentQueueState(false);
                        }

                        // Stop the video player here to avoid possibly stopping the new media player that might be playing now
                        oldMediaPlayer.URL = "";
                    }
                }

                // Goes through the private property, which moves the MediaEnded subscription from
                // the old player to the new one.
                m_oMediaPlayer = value;

                if (m_oMediaPlayer == null)
                {
                    // With no player, the queue cannot continue. It is cleared, and PlaybackEnded
                    // fires if playback was active.
                    ClearCurrentQueue();
                    UpdatePlaying(false);
                }
                else
                {
                    MediaPlayer myMediaPlayer = m_oMediaPlayer;

                    // If we're starting with a video already, play that video
                    if (theURL != null)
                    {
                        // theURL is non-null only when an old player existed, so attaching the
                        // first player starts nothing.
                        myMediaPlayer.URL = theURL;
                        myMediaPlayer.Position = thePosition;

                        // For any other play state, the file stays loaded at the carried-over
                        // position without being started.
                        switch (thePlayState)
                        {
                            case MediaPlayer.PlayStateEnum.Playing:
                                myMediaPlayer.Play();
                                break;
                            // We need to pause on a pause so that the video properly pauses long
                            case MediaPlayer.PlayStateEnum.Paused:
                                myMediaPlayer.Play();
                                myMediaPlayer.Pause();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Private wrapper whose setter keeps exactly one MediaEnded subscription on whichever
        /// player is stored. Because the setter is Synchronized, it locks this instance while it
        /// swaps.
        /// </summary>
        MediaPlayer m_oMediaPlayer
        {
            get
            {
                return _m_oMediaPlayer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Delegates built from the same method and target compare equal, so the -= below
                // removes the handler that an earlier += added.
                MediaPlayer.MediaEndedEventHandler theHandler = m_oMediaPlayer_MediaEnded;

                // Remove the old
                if (_m_oMediaPlayer != null)
                {
                    _m_oMediaPlayer.MediaEnded -= theHandler;
                }

                _m_oMediaPlayer = value;

                // Install the new
                if (_m_oMediaPlayer != null)
                {
                    _m_oMediaPlayer.MediaEnded += theHandler;
                }
            }
        }

        /// <summary>
        /// Same pattern as m_oMediaPlayer, applied to the timer's Tick event.
        /// </summary>
        Timer m_oTimerMediaEnded
        {
            get
            {
                return _m_oTimerMediaEnded;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler theHandler = m_oTimerMediaEnded_Tick;

                // Remove the old
                if (_m_oTimerMediaEnded != null)
                {
                    _m_oTimerMediaEnded.Tick -= theHandler;
                }

                _m_oTimerMediaEnded = value;

                // Install the new
                if (_m_oTimerMediaEnded != null)
                {
                    _m_oTimerMediaEnded.Tick += theHandler;
                }
            }
        }

        #endregion


        //
        // Player controls
        // 

        #region Public Player Controls

        public bool TriggerKeyPressed(Keys TheTriggerKey)
        {
            // Passes TriggerQueue itself, so a matching queue starts immediately without raising
            // ExternalTriggerQueue.
            return TriggerKeyPressedInternal(TheTriggerKey, new TriggerQueueDelegate(TriggerQueue));
        }

        /// <summary>
        /// Returns true whenever some queue's trigger key matches, even if the callback then
        /// cancels or the queue cannot play. The first matching queue wins, and with no options or
        /// queue list the result is false.
        /// </summary>
        bool TriggerKeyPressedInternal(Keys TheTriggerKey, TriggerQueueDelegate TheTriggerQueueCallback)
        {
            if (m_oOptions == null)
            {
                return false;
            }

            if (m_oOptions.VideoQueues == null)
            {
                return false;
            }

            foreach (OptionsModular.VideoPlayerOptionVideoQueue theQueue in m_oOptions.VideoQueues)
            {
                if (theQueue.TriggerKey.Value == TheTriggerKey)
                {
                    TheTriggerQueueCallback(theQueue);
                    return true;
                }
            }

            return false;
        }

        public void TriggerQueueById(string TheQueueId)
        {
            TriggerQueueByIdInternal(TheQueueId, new TriggerQueueDelegate(TriggerQueue));
        }

        void TriggerQueueByIdInternal(string TheQueueId, TriggerQueueDelegate TheTriggerQueueCallback)
        {
            if (m_oOptions == null)
            {
                return;
            }

            if (m_oOptions.VideoQueues == null)
            {
                return;
            }

            foreach (OptionsModular.VideoPlayerOptionVideoQueue theQueue in m_oOptions.VideoQueues)
            {
                // Null and empty IDs compare equal, so a null argument matches a queue whose ID is
                // null or empty. Only the first match is triggered.
                if ((theQueue.ID.Value ?? "") == (TheQueueId ?? ""))
                {
                    TheTriggerQueueCallback(theQueue);
                    return;
                }
            }
        }

        public void TriggerQueue(OptionsModular.VideoPlayerOptionVideoQueue TheQueue)
        {
            if (TheQueue == null)
            {
                return;
            }

            // Save the current state of the current queue
            RecordCurrentQueueState(false);

            // Load the new queue and its state
            LoadCurrentQueueState(TheQueue);

            // Reconciles the restored state with the queue's current Videos list before any start
            // mode reads its slots. If the list shrank below the saved slot, the state is pinned
            // to the last slot and marked completed.
            UpdateExistingState();

            // Chooses the start point. FirstVideo always restarts, UnfinishedBeginning restarts an
            // unfinished video from 0, CurrentPosition resumes it, and NextVideo always advances;
            // every mode builds a default state for a queue that was never played.
            switch (TheQueue.WhereToStart.Value)
            {
                // Start the queue from scratch
                case OptionsModular.VideoPlayerOptionVideoQueue.WhereToStartEnum.FirstVideo:
                    // Discards any stored state. In a Random queue the default state comes with a
                    // completely new shuffle.
                    m_oCurrentState = GetDefaultQueueState();
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.WhereToStartEnum.UnfinishedBeginning:
                    if (m_oCurrentState == null)
                    {
                        m_oCurrentState = GetDefaultQueueState();
                    }
                    else
                    {
                        QueueState state = m_oCurrentState;

                        if (state.CurrentVideoCompleted)
                        {
                            // Passes true, so in an AllVideosInQueueOnce Random queue the whole
                            // order is reshuffled after advancing.
                            MoveToNextVideo(true);
                        }
                        else
                        {
                            // An unfinished video keeps its place in the order and only its
                            // position is reset.
                            state.CurrentVideoPosition = 0;
                        }
                    }
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.WhereToStartEnum.CurrentPosition:
                    if (m_oCurrentState == null)
                    {
                        m_oCurrentState = GetDefaultQueueState();
                    }
                    else
                    {
                        QueueState state = m_oCurrentState;

                        if (state.CurrentVideoCompleted)
                        {
                            // Keeps the stored position. Only a video that played to its end is
                            // skipped.
                            MoveToNextVideo(true);
                        }
                    }
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.WhereToStartEnum.NextVideo:
                    if (m_oCurrentState == null)
                    {
                        m_oCurrentState = GetDefaultQueueState();
                    }
                    else
                    {
                        // Advances even when the current video is unfinished, wrapping from the
                        // last slot back to slot 0.
                        MoveToNextVideo(true);
                    }
                    break;

            }

            if (m_oCurrentState != null)
            {
                QueueState state = m_oCurrentState;

                // Store current state as TriggerState so we can tell if all videos were played once from beginning and end at the same position
                state.TriggerVideoIndicesCurrentIndex = state.VideoIndicesCurrentIndex;
                // The snapshot is taken after the start mode has moved the slot, so it describes
                // where this round actually begins.
                state.TriggerCurrentVideoPosition = state.CurrentVideoPosition;
            }

            // With no media player attached, this ends in StopPlayback, which records the freshly
            // chosen state before clearing the queue.
            PlayUsingCurrentState();
        }

        QueueState GetDefaultQueueState()
        {
            // Returns null when no queue is current; otherwise the state starts at slot 0,
            // position 0, unfinished.
            QueueState theQueueState = new QueueState();

            if (m_oCurrentQueue == null)
            {
                return null;
            }

            {
                QueueState state = theQueueState;

                state.VideoIndicesCurrentIndex = 0;
                state.CurrentVideoPosition = 0;
                state.CurrentVideoCompleted = false;
            }

            // Because the position is 0 and the video is unfinished, UpdateStateVideoIndices
            // shuffles from slot 0, so a Random queue gets an entirely new order.
            UpdateStateVideoIndices(theQueueState);

            return theQueueState;
        }

        void UpdateExistingState()
        {
            if (m_oCurrentState == null)
            {
                return;
            }

            // Make sure the state currently recorded is valid for the queue
            UpdateStateVideoIndices(m_oCurrentState);

            // If we're out or range, move to the end of the list and declare the video done
            {
                QueueState state = m_oCurrentState;

                if (state.VideoIndicesCurrentIndex >= state.VideoIndices.Count)
                {
                    state.VideoIndicesCurrentIndex = state.VideoIndices.Count - 1;
                    // Marked completed so that UnfinishedBeginning, CurrentPosition and NextVideo
                    // triggers advance, which wraps from the last slot back to slot 0.
                    state.CurrentVideoCompleted = true;
                }
            }
        }

        void UpdateStateVideoIndices(QueueState TheState)
        {
            // Makes VideoIndices cover every index of the queue's current Videos list, whether the
            // list grew or shrank since the state was saved. It works on the state passed in,
            // using m_oCurrentQueue for the order and count.
            Dictionary<int, bool> theFoundVideos = new Dictionary<int, bool>();
            List<int> theVideoIndicesReorder = new List<int>();

            int thePlayingVideoIndex;

            if (m_oCurrentQueue == null)
            {
                return;
            }

            if (TheState == null)
            {
                return;
            }

            switch (m_oCurrentQueue.PlayOrder.Value)
            {
                // For in-order queues, just lay the indicies out and don't worry about the currently-playing one
                case OptionsModular.VideoPlayerOptionVideoQueue.PlayOrderEnum.InOrder:
                    // InOrder rebuilds the list from scratch and discards any earlier shuffle. For
                    // example, 3 videos give [0,1,2].
                    TheState.VideoIndices.Clear();

                    for (int theVideoIndex = 0; theVideoIndex <= m_oCurrentQueue.Videos.Count - 1; theVideoIndex++)
                    {
                        TheState.VideoIndices.Add(theVideoIndex);
                    }
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.PlayOrderEnum.Random:
                    //
                    // 1. Remove out-of-range values
                    // 2. Record which values are already in the list
                    // 3. Add values not found in step 2
                    // 4. Randomize everyting after the currently-playing index (if currently playing a video, just randomize after it)
                    //

                    // Remove out-of-range values
                    for (int theIndex = TheState.VideoIndices.Count - 1; theIndex >= 0; theIndex--)
                    {
                        int theValue = TheState.VideoIndices[theIndex];

                        if (theValue >= m_oCurrentQueue.Videos.Count)
                        {
                            // Walking backwards keeps the remaining positions valid while RemoveAt
                            // shifts later entries down.
                            TheState.VideoIndices.RemoveAt(theIndex);
                        }
                        else
                        {
                            theFoundVideos[theValue] = true;
                        }
                    }

                    // Add missing values
                    for (int theVideoIndex = 0; theVideoIndex <= m_oCurrentQueue.Videos.Count - 1; theVideoIndex++)
                    {
                        if (!theFoundVideos.ContainsKey(theVideoIndex))
                        {
                            // Newly added videos are appended at the end and then take part in the
                            // tail shuffle below.
                            TheState.VideoIndices.Add(theVideoIndex);
                        }
                    }

                    // Randomize remaining list
                    if (TheState.CurrentVideoCompleted || TheState.CurrentVideoPosition != 0)
                    {
                        // A current video that has started or finished keeps its slot, and only
                        // the later slots are reshuffled. Example: [3,0,2,1] with the current slot
                        // at 1 and position 12.5 shuffles slots 2 and 3 ([2,1]); at position 0 and
                        // unfinished, slots 1 to 3 are shuffled.
                        thePlayingVideoIndex = TheState.VideoIndicesCurrentIndex + 1;
                    }
                    else
                    {
                        thePlayingVideoIndex = TheState.VideoIndicesCurrentIndex;
                    }

                    // A start that falls outside the list, such as a started video in the last
                    // slot, leaves nothing to shuffle.
                    if (thePlayingVideoIndex >= 0 && thePlayingVideoIndex < TheState.VideoIndices.Count)
                    {
                        // The tail is cut out, shuffled and appended again, so the prefix keeps
                        // its order.
                        theVideoIndicesReorder = TheState.VideoIndices.GetRange(thePlayingVideoIndex, TheState.VideoIndices.Count - thePlayingVideoIndex);
                        TheState.VideoIndices.RemoveRange(thePlayingVideoIndex, TheState.VideoIndices.Count - thePlayingVideoIndex);
                        theVideoIndicesReorder = RandomizeIndexList(theVideoIndicesReorder);
                        TheState.VideoIndices.AddRange(theVideoIndicesReorder);
                    }
                    break;
            }
        }

        void PlayUsingCurrentState()
        {
            // A missing queue, state or player ends playback through StopPlayback, which also
            // records the state and raises PlaybackEnded if playback was active.
            if (m_oCurrentQueue == null || m_oCurrentState == null || m_oMediaPlayer == null)
            {
                StopPlayback();
                return;
            }

            // Translates the current slot into an index in the queue's Videos list.
            int theVideoIndex = GetVideoIndex();

            if (!VideoIndexValid(theVideoIndex))
            {
                StopPlayback();
                return;
            }

            // UseFilePath of the selected video becomes the player's URL.
            string theFilePath = m_oCurrentQueue.Videos[theVideoIndex].VideoFile.UseFilePath;

            m_oMediaPlayer.URL = theFilePath;
            // Resumes at the stored position, which is 0 after MoveToNextVideo.
            m_oMediaPlayer.Position = m_oCurrentState.CurrentVideoPosition;
            m_oMediaPlayer.Play();

            // Fires PlaybackStarted only on the change from idle to playing. Moving between videos
            // of a playing queue does not raise it again.
            UpdatePlaying(true);
        }

        int GetVideoIndex()
        {
            if (m_oCurrentState.VideoIndicesCurrentIndex >= m_oCurrentState.VideoIndices.Count)
            {
                // A slot past the end is pulled back to the last slot. With an empty VideoIndices
                // list it becomes slot 0.
                m_oCurrentState.VideoIndicesCurrentIndex = Math.Max(0, m_oCurrentState.VideoIndices.Count - 1);
            }

            if (!VideoIndexValid(m_oCurrentState.VideoIndicesCurrentIndex, m_oCurrentState.VideoIndices.Count))
            {
                // With an empty VideoIndices list this returns Videos index 0.
                // PlayUsingCurrentState then checks that against the real Videos count and stops
                // when the queue has no videos.
                return 0;
            }

            return m_oCurrentState.VideoIndices[m_oCurrentState.VideoIndicesCurrentIndex];
        }

        void MoveToNextVideo(bool MovingToFirstVideoForTrigger)
        {
            if (m_oCurrentState == null)
            {
                return;
            }

            {
                QueueState state = m_oCurrentState;

                // Advances one slot, wrapping to 0 after the last, and resets the position and
                // completion so the new video starts from the beginning.
                state.VideoIndicesCurrentIndex = GetNextVideoIndicesIndex(state.VideoIndicesCurrentIndex);
                state.CurrentVideoPosition = 0;
                state.CurrentVideoCompleted = false;
            }

            // Randomizing runs after the slot has moved, so its rules look at the new slot. The
            // flag is true only when called from TriggerQueue.
            RandomizeVideoIndicesAsNeeded(MovingToFirstVideoForTrigger);
        }

        int GetNextVideoIndicesIndex(int PreviousIndex)
        {
            if (m_oCurrentState == null)
            {
                return 0;
            }

            // If reached the end of the list, return to the start
            if (IsVideoIndicesIndexAtEnd(PreviousIndex))
            {
                // Wraps around. With 3 slots, 0 goes to 1, 1 goes to 2, and 2 goes back to 0.
                return 0;
            }

            // Otherwise, just move to the next video
            return PreviousIndex + 1;
        }

        bool IsVideoIndicesIndexAtEnd()
        {
            if (m_oCurrentState == null)
            {
                return true;
            }

            return IsVideoIndicesIndexAtEnd(m_oCurrentState.VideoIndicesCurrentIndex);
        }

        bool IsVideoIndicesIndexAtEnd(int VideoIndicesIndex)
        {
            if (m_oCurrentState == null)
            {
                return true;
            }

            // The last slot and anything beyond it count as the end. With an empty list, Count - 1
            // is -1, so every non-negative slot counts as the end.
            return VideoIndicesIndex >= (m_oCurrentState.VideoIndices.Count - 1);
        }

        bool VideoIndexValid(int TheIndex)
        {
            if (m_oCurrentQueue == null)
            {
                return false;
            }

            // This overload checks a Videos index against the queue's video count. The
            // two-argument overload is also used for slots within VideoIndices.
            return VideoIndexValid(TheIndex, m_oCurrentQueue.Videos.Count);
        }

        bool VideoIndexValid(int TheIndex, int VideoCount)
        {
            // Validate we got a valid index
            if (TheIndex < 0 || TheIndex >= VideoCount)
            {
                return false;
            }

            return true;
        }

        void RandomizeVideoIndicesAsNeeded(bool MovingToFirstVideoForTrigger)
        {
            if (m_oCurrentQueue == null)
            {
                return;
            }

            if (m_oCurrentState == null)
            {
                return;
            }

            // Only randomize when playing in random order
            if (m_oCurrentQueue.PlayOrder.Value != OptionsModular.VideoPlayerOptionVideoQueue.PlayOrderEnum.Random)
            {
                // InOrder queues keep their order 0..n-1 at all times.
                return;
            }

            // Randomize when needed
            switch (m_oCurrentQueue.NumberOfVideosToPlay.Value)
            {
                case OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.SingleVideo:
                    // Slot 0 is reached from MoveToNextVideo only by wrapping, so each new pass
                    // through the queue gets a new order. The shuffle includes slot 0, so the
                    // video about to play is random as well.
                    if (m_oCurrentState.VideoIndicesCurrentIndex == 0)
                    {
                        RandomizeVideoIndices();
                    }
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.UntilEndOfQueue:
                    if (m_oCurrentState.VideoIndicesCurrentIndex == 0)
                    {
                        RandomizeVideoIndices();
                    }
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueOnce:
                    if (MovingToFirstVideoForTrigger)
                    {
                        // A trigger that advances reshuffles the whole list. TriggerQueue then
                        // takes its snapshot of the new slot.
                        RandomizeVideoIndices();
                    }
                    else if (m_oCurrentState.VideoIndicesCurrentIndex == m_oCurrentState.TriggerVideoIndicesCurrentIndex)
                    {
                        // Back at the slot where the round began, every other slot is reshuffled
                        // while this slot keeps its video.
                        RandomizeVideoIndices(m_oCurrentState.VideoIndicesCurrentIndex);
                    }
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueForever:
                    if (m_oCurrentState.VideoIndicesCurrentIndex == 0)
                    {
                        RandomizeVideoIndices();
                    }
                    break;
            }
        }

        void RandomizeVideoIndices(int SkipVideoIndicesIndex = -1)
        {
            int theSkipVideoIndex = 0;
            List<int> theVideoIndicesOrdering;

            // Takes the video at the kept slot out, shuffles the rest and puts it back at the same
            // slot. Example: [4,1,3,0] keeping slot 2 removes 3, shuffles [4,1,0] into, say,
            // [0,4,1], and then gives [0,4,3,1].
            if (VideoIndexValid(SkipVideoIndicesIndex, m_oCurrentState.VideoIndices.Count))
            {
                theSkipVideoIndex = m_oCurrentState.VideoIndices[SkipVideoIndicesIndex];
                m_oCurrentState.VideoIndices.RemoveAt(SkipVideoIndicesIndex);
            }

            theVideoIndicesOrdering = RandomizeIndexList(m_oCurrentState.VideoIndices);

            m_oCurrentState.VideoIndices.Clear();
            m_oCurrentState.VideoIndices.AddRange(theVideoIndicesOrdering);

            // With the default of -1 nothing was removed, so nothing is reinserted and the whole
            // list is shuffled.
            if (SkipVideoIndicesIndex >= 0 && SkipVideoIndicesIndex <= m_oCurrentState.VideoIndices.Count)
            {
                m_oCurrentState.VideoIndices.Insert(SkipVideoIndicesIndex, theSkipVideoIndex);
            }
        }

        List<int> RandomizeIndexList(List<int> TheIndexList)
        {
            List<int> theShuffledDeck = new List<int>();
            // Works on a copy, so the argument is left untouched and may even be the list that the
            // caller is about to clear, as RandomizeVideoIndices does.
            List<int> theOriginalDeck = new List<int>(TheIndexList);

            while (theOriginalDeck.Count > 0)
            {
                // Random.Next(0, n) returns 0..n-1, so each remaining entry is equally likely to
                // be drawn next.
                int theCard = m_oRandom.Next(0, theOriginalDeck.Count);

                theShuffledDeck.Add(theOriginalDeck[theCard]);
                theOriginalDeck.RemoveAt(theCard);
            }

            return theShuffledDeck;
        }

        void RecordCurrentQueueState(bool VideoCompleted)
        {
            if (m_oCurrentQueue == null)
            {
                return;
            }

            if (m_oCurrentState == null)
            {
                return;
            }

            {
                QueueState state = m_oCurrentState;

                // Without a player, the position saved earlier is kept.
                if (m_oMediaPlayer != null)
                {
                    state.CurrentVideoPosition = m_oMediaPlayer.Position;
                }

                state.CurrentVideoCompleted = VideoCompleted;
            }

            // Stores the object itself, keyed by the queue, so later changes made through
            // m_oCurrentState also change the stored entry.
            m_oStoredQueueStates[m_oCurrentQueue] = m_oCurrentState;
        }

        void LoadCurrentQueueState(OptionsModular.VideoPlayerOptionVideoQueue TheQueue)
        {
            QueueState theQueueState = null;

            // Set the queue even if the state doesn't exist, so that it'll mark it to default
            SetCurrentQueue(TheQueue);

            if (m_oStoredQueueStates.TryGetValue(TheQueue, out theQueueState))
            {
                m_oCurrentState = theQueueState;
            }
            else
            {
                // A null state tells TriggerQueue that this queue has no saved state and needs a
                // default one.
                m_oCurrentState = null;
            }
        }

        public void StopPlayback()
        {
            // Saved before ClearCurrentQueue drops the state. It is recorded as unfinished, so
            // resuming start modes pick up at this position.
            RecordCurrentQueueState(false);

            if (m_oMediaPlayer != null)
            {
                m_oMediaPlayer.StopPlayback();
            }

            ClearCurrentQueue();
            UpdatePlaying(false);
        }

        void ClearCurrentQueue()
        {
            // Raises CurrentVideoQueueChanged with null only when a queue was active.
            SetCurrentQueue(null);
            m_oCurrentState = null;
        }

        #endregion


        //
        // Media player events
        //

        #region Internal Player Event Handlers

        void m_oMediaPlayer_MediaEnded(object sender, System.EventArgs e)
        {
            // Don't do anything about the event until we've sat here for a tick, in case the player starts something again
            m_oTimerMediaEnded.Start();
        }

        void m_oTimerMediaEnded_Tick(object sender, System.EventArgs e)
        {
            // Stopped first, so the handling below runs once for each time MediaEnded starts the
            // timer.
            m_oTimerMediaEnded.Stop();

            // Nothing remains to do if the queue was stopped or cleared during the wait.
            if (m_oCurrentState == null)
            {
                return;
            }
            if (m_oCurrentQueue == null)
            {
                return;
            }

            switch (m_oCurrentQueue.NumberOfVideosToPlay.Value)
            {
                case OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.SingleVideo:
                    // SingleVideo ends after one video, recording it as completed.
                    VideoPlayingEnded();
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.UntilEndOfQueue:
                    // UntilEndOfQueue ends at the last slot instead of wrapping.
                    if (IsVideoIndicesIndexAtEnd())
                    {
                        VideoPlayingEnded();
                    }
                    else
                    {
                        MoveToNextVideo(false);
                        PlayUsingCurrentState();
                    }
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueOnce:
                    // If we've seen every video from start to finish, end the playing
                    {
                        // There are two end tests, depending on whether the round began at the
                        // start of a video. Example with 4 slots and trigger slot 1 at position 0:
                        // the round ends after slot (1+4-1)%4 = 0, having played 1, 2, 3, 0. If
                        // the round began at position 30 in slot 2, slot 2 first finishes from 30,
                        // the other slots play, and the round ends once slot 2 has played again
                        // from 0.
                        QueueState state = m_oCurrentState;

                        // If we're at the start of the video, we've seen every video if we're back where we started....
                        if (state.VideoIndices.Count == 0 ||
                            (state.TriggerCurrentVideoPosition == 0 && state.VideoIndicesCurrentIndex == (state.TriggerVideoIndicesCurrentIndex + state.VideoIndices.Count - 1) % state.VideoIndices.Count) ||
                            (state.TriggerCurrentVideoPosition != 0 && state.CurrentVideoPosition == 0 && state.VideoIndicesCurrentIndex == state.TriggerVideoIndicesCurrentIndex))
                        {
                            VideoPlayingEnded();
                        }
                        else
                        {
                            MoveToNextVideo(false);
                            PlayUsingCurrentState();
                        }
                    }
                    break;

                case OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueForever:
                    // Loops forever. Playback ends only through StopPlayback, by detaching the
                    // player, or when another queue is triggered.
                    MoveToNextVideo(false);
                    PlayUsingCurrentState();
                    break;
            }
        }

        void VideoPlayingEnded()
        {
            // Recorded as completed, so the next UnfinishedBeginning or CurrentPosition trigger of
            // this queue moves past the finished video.
            RecordCurrentQueueState(true);
            ClearCurrentQueue();
            UpdatePlaying(false);
        }

        #endregion

        void UpdatePlaying(bool NewPlaying)
        {
            // Repeated calls with the same value raise nothing, so callers may call this freely.
            if (NewPlaying == m_Playing)
            {
                return;
            }

            m_Playing = NewPlaying;

            if (m_Playing)
            {
                if (PlaybackStarted != null)
                {
                    PlaybackStarted(this);
                }
            }
            else
            {
                if (PlaybackEnded != null)
                {
                    PlaybackEnded(this);
                }
            }
        }

        public bool IsPlaying
        {
            get
            {
                return m_Playing;
            }
        }

        void SetCurrentQueue(OptionsModular.VideoPlayerOptionVideoQueue TheQueue)
        {
            bool theChanged = false;

            // A change is reported when exactly one side is null, or when the IDs differ, with
            // null and empty IDs counting as equal. Re-triggering the same queue raises no event.
            if ((TheQueue == null) != (m_oCurrentQueue == null))
            {
                theChanged = true;
            }
            else if (TheQueue != null && m_oCurrentQueue != null)
            {
                if ((TheQueue.ID.Value ?? "") != (m_oCurrentQueue.ID.Value ?? ""))
                {
                    theChanged = true;
                }
            }

            // Always stored, even when no change is reported, so a different queue object with the
            // same ID replaces the old one without an event.
            m_oCurrentQueue = TheQueue;

            if (theChanged)
            {
                if (CurrentVideoQueueChanged != null)
                {
                    CurrentVideoQueueChanged(this, m_oCurrentQueue);
                }
            }
        }

        public OptionsModular.VideoPlayerOptionVideoQueue CurrentVideoQueue
        {
            get
            {
                return m_oCurrentQueue;
            }
        }

        void RaiseMediaPlayerSet(MediaPlayer TheMediaPlayer)
        {
            // The default action runs unless a handler sets Cancel. A handler that cancels takes
            // responsibility for applying the change, for example on another VideoPlayer.
            bool theCancel = false;

            if (ExternalMediaPlayerSet != null)
            {
                ExternalMediaPlayerSet(this, TheMediaPlayer, ref theCancel);
            }

            if (theCancel)
            {
                return;
            }

            // Run with it ourselves
            MediaPlayer = TheMediaPlayer;
        }

        void RaiseTriggerQueue(OptionsModular.VideoPlayerOptionVideoQueue TheQueue)
        {
            bool theCancel = false;

            if (ExternalTriggerQueue != null)
            {
                ExternalTriggerQueue(this, TheQueue, ref theCancel);
            }

            if (theCancel)
            {
                return;
            }

            // Run with it ourselves
            TriggerQueue(TheQueue);
        }

        void RaiseStopPlayback()
        {
            bool theCancel = false;

            if (ExternalStopPlayback != null)
            {
                ExternalStopPlayback(this, ref theCancel);
            }

            if (theCancel)
            {
                return;
            }

            // Run with it ourselves
            StopPlayback();
        }

        public ExternalController GetExternalController()
        {
            // Created once; later calls return the same controller, so its event relays are set up
            // only once.
            if (m_oExternalController == null)
            {
                m_oExternalController = new ExternalController(this);
            }

            return m_oExternalController;
        }

        /// <summary>
        /// Gives outside components control of the video player, letting the owner intercept their requests
        /// </summary>
        public class ExternalController
        {
            /// <summary>
            /// Backing field of the m_oVideoPlayer property, whose setter subscribes this
            /// controller to the owner's three events.
            /// </summary>
            VideoPlayer _m_oVideoPlayer;

            public event PlaybackStartedEventHandler PlaybackStarted;
            public event PlaybackEndedEventHandler PlaybackEnded;
            public event CurrentVideoQueueChangedEventHandler CurrentVideoQueueChanged;

            public delegate void PlaybackStartedEventHandler(ExternalController sender);
            public delegate void PlaybackEndedEventHandler(ExternalController sender);
            public delegate void CurrentVideoQueueChangedEventHandler(ExternalController sender, OptionsModular.VideoPlayerOptionVideoQueue NewVideoQueue);

            internal ExternalController(VideoPlayer TheVideoPlayer)
            {
                // Assigning through the property attaches the relays that re-raise the owner's
                // events with this controller as sender.
                m_oVideoPlayer = TheVideoPlayer;
            }

            VideoPlayer m_oVideoPlayer
            {
                get
                {
                    return _m_oVideoPlayer;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                set
                {
                    VideoPlayer.PlaybackStartedEventHandler theStartedHandler = m_oVideoPlayer_PlaybackStarted;
                    VideoPlayer.PlaybackEndedEventHandler theEndedHandler = m_oVideoPlayer_PlaybackEnded;
                    VideoPlayer.CurrentVideoQueueChangedEventHandler theQueueChangedHandler = m_oVideoPlayer_CurrentVideoQueueChanged;

                    // Remove the old
                    if (_m_oVideoPlayer != null)
                    {
                        _m_oVideoPlayer.PlaybackStarted -= theStartedHandler;
                        _m_oVideoPlayer.PlaybackEnded -= theEndedHandler;
                        _m_oVideoPlayer.CurrentVideoQueueChanged -= theQueueChangedHandler;
                    }

                    _m_oVideoPlayer = value;

                    // Install the new
                    if (_m_oVideoPlayer != null)
                    {
                        _m_oVideoPlayer.PlaybackStarted += theStartedHandler;
                        _m_oVideoPlayer.PlaybackEnded += theEndedHandler;
                        _m_oVideoPlayer.CurrentVideoQueueChanged += theQueueChangedHandler;
                    }
                }
            }

            public MediaPlayer MediaPlayer
            {
                get
                {
                    // The getter reads the owner's player directly, without any event.
                    return m_oVideoPlayer.MediaPlayer;
                }
                set
                {
                    // Routed through RaiseMediaPlayerSet, so an ExternalMediaPlayerSet handler can
                    // cancel and apply the change itself.
                    m_oVideoPlayer.RaiseMediaPlayerSet(value);
                }
            }

            public bool TriggerKeyPressed(Keys TheTriggerKey)
            {
                // Passes this controller's TriggerQueue, so a matched queue goes through the
                // cancelable ExternalTriggerQueue event instead of starting directly.
                return m_oVideoPlayer.TriggerKeyPressedInternal(TheTriggerKey, new TriggerQueueDelegate(TriggerQueue));
            }

            public void TriggerQueueById(string TheQueueId)
            {
                m_oVideoPlayer.TriggerQueueByIdInternal(TheQueueId, new TriggerQueueDelegate(TriggerQueue));
            }

            public void TriggerQueue(OptionsModular.VideoPlayerOptionVideoQueue TheQueue)
            {
                // The owner's ExternalTriggerQueue handlers may cancel; otherwise the owner
                // triggers the queue itself.
                m_oVideoPlayer.RaiseTriggerQueue(TheQueue);
            }

            public void StopPlayback()
            {
                // The owner's ExternalStopPlayback handlers may cancel; otherwise the owner stops
                // playback.
                m_oVideoPlayer.RaiseStopPlayback();
            }

            public bool IsPlaying
            {
                get
                {
                    return m_oVideoPlayer.IsPlaying;
                }
            }

            public OptionsModular.VideoPlayerOptionVideoQueue CurrentVideoQueue
            {
                get
                {
                    return m_oVideoPlayer.CurrentVideoQueue;
                }
            }

            void m_oVideoPlayer_CurrentVideoQueueChanged(VideoPlayer sender, OptionsModular.VideoPlayerOptionVideoQueue NewVideoQueue)
            {
                // Each relay re-raises the owner's event with this controller as sender, so
                // outside listeners never receive the VideoPlayer itself.
                if (CurrentVideoQueueChanged != null)
                {
                    CurrentVideoQueueChanged(this, NewVideoQueue);
                }
            }

            void m_oVideoPlayer_PlaybackEnded(VideoPlayer sender)
            {
                if (PlaybackEnded != null)
                {
                    PlaybackEnded(this);
                }
            }

            void m_oVideoPlayer_PlaybackStarted(VideoPlayer sender)
            {
                if (PlaybackStarted != null)
                {
                    PlaybackStarted(this);
                }
            }
        }
    }
}
