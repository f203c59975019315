/*
 * Handles video player commands in the same way as the time receiver. The base class supplies each
 * deserialised command. The only recognised action, "play-video", triggers a queue on the
 * controller when one is attached and then raises PlayVideo with the same queue id. Unlike the
 * time receiver, the controller can be attached or replaced after construction through
 * VideoPlayerController.
 */
namespace GALRARIX.HttpRemote2
{
    using System;
    

    /// <summary>
    /// Receives and deserialises video player-related commands from the tally software
    /// </summary>
    internal class CommandReceiverVideoPlayer : CommandReceiverGeneric<CommandReceiverVideoPlayer.CommandData>
    {
        // Our controller instance
        private Common.VideoPlayer.ExternalController m_oVideoPlayerController;
        
        #region Events

        public delegate void ExecuteDelegate();

        /// <summary>
        /// Delegate used when we play a video
        /// </summary>
        /// <param name="VideoQueueId">The id of the video queue to play</param>
        public delegate void PlayVideoEventHandler(CommandReceiverVideoPlayer sender, string VideoQueueId);

        /// <summary>
        /// Raised when we need to play a video
        /// </summary>
        public event PlayVideoEventHandler PlayVideo;

        #endregion
        
        
        public CommandReceiverVideoPlayer(string TheFieldName) : base(TheFieldName) 
        {
        }
        
        public CommandReceiverVideoPlayer(string TheFieldName, HttpRemoteServer TheServer) : base(TheFieldName,TheServer)
        {
        }
        
        /// <summary>
        /// Without this constructor or the property setter, m_oVideoPlayerController stays null and
        /// play commands only raise PlayVideo.
        /// </summary>
        public CommandReceiverVideoPlayer(string TheFieldName, HttpRemoteServer TheServer, Common.VideoPlayer.ExternalController TheVideoPlayerController) : base(TheFieldName,TheServer)
        {
            m_oVideoPlayerController = TheVideoPlayerController;
        }
        
        /// <summary>
        /// Returns or sets the video player's controller object
        /// </summary>
        public Common.VideoPlayer.ExternalController VideoPlayerController
        {
            get {return m_oVideoPlayerController;}
            // Setting null detaches the controller; later play commands then only raise the event.
            set {m_oVideoPlayerController = value;}
        }
        
        protected override void ProcessDeserializedCommand(CommandData TheCommand)
        {
            if (TheCommand == null)
                return;

            // Look up our action and carry it out
            switch (TheCommand.Action)
            {
                // The queue id is passed on as received, with no check, including null or an empty
                // string.
                case "play-video":
                    if (m_oVideoPlayerController != null)
                        m_oVideoPlayerController.TriggerQueueById(TheCommand.VideoQueueId);
                    // The event fires even when no controller is attached, so a listener can
                    // handle playback on its own.
                    if (PlayVideo != null) PlayVideo(this, TheCommand.VideoQueueId);
                    break;
            }
        }
        
        public class CommandData
        {
            public string Action;
            public string VideoQueueId;
        }
    }
}
