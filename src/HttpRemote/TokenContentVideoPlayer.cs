/*
 * Serves the configured video queues of the player options as a JSON token value. The nested
 * content object is created lazily on first access and keeps a link back to its owner. It
 * therefore reads whichever VideoPlayerOptions is set when GetContent runs, not the one set at
 * creation.
 */
using System.Collections.Generic;
using GALRARIX.PenaltyComponents;
using GALRARIX.Timing;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using GALRARIX.OptionsModular;

namespace GALRARIX.HttpRemote2
{
    class TokenContentVideoPlayer
    {
        VideoPlayerOption m_oVideoPlayerOptions;

        ConfiguredVideoQueueListJson m_oConfiguredVideoQueueListJson;

        public TokenContentVideoPlayer()
        {
        }

        public VideoPlayerOption VideoPlayerOptions
        {
            get { return m_oVideoPlayerOptions; }
            set { m_oVideoPlayerOptions = value; }
        }

        /// <summary>
        /// Created on first read and reused afterwards; it holds no copy of the options.
        /// </summary>
        public ConfiguredVideoQueueListJson ContentConfiguredVideoQueueListJson
        {
            get 
            {
                if (m_oConfiguredVideoQueueListJson == null)
                {
                    m_oConfiguredVideoQueueListJson = new ConfiguredVideoQueueListJson(this);
                }
                return m_oConfiguredVideoQueueListJson; 
            }
        }

        public class ConfiguredVideoQueueListJson: ITokenContent
        {
            TokenContentVideoPlayer m_oTokenContentVideoPlayer;

            /// <summary>
            /// Json.NET serializes the public fields, so each entry becomes an object with Name and
            /// Id keys.
            /// </summary>
            class VideoQueueOption
            {
                public string Name;
                public string Id;

                public VideoQueueOption(string TheName, string TheId)
                {
                    Name = TheName;
                    Id = TheId;

                }
            }

            internal ConfiguredVideoQueueListJson(TokenContentVideoPlayer TheTokenContentVideoPlayer)
            {
                m_oTokenContentVideoPlayer = TheTokenContentVideoPlayer;
            }

            /// <summary>
            /// Builds a JSON array with one entry per non-null queue, in option order. With no
            /// owner, no options or no queue list it yields the empty array []. A single queue
            /// named Main with ID 7 gives [{"Name":"Main","Id":"7"}].
            /// </summary>
            public string GetContent()
            {
                List<VideoQueueOption> VideoQueueList = new List<VideoQueueOption>();

                if (m_oTokenContentVideoPlayer == null)
                {
                    return VideoQueueListToJson(VideoQueueList);
                }

                VideoPlayerOption TheVideoPlayerOptions = m_oTokenContentVideoPlayer.VideoPlayerOptions;
                if (TheVideoPlayerOptions == null || TheVideoPlayerOptions.VideoQueues == null)
                {
                    return VideoQueueListToJson(VideoQueueList);
                }

                foreach (VideoPlayerOptionVideoQueue vpovq in TheVideoPlayerOptions.VideoQueues)
                {
                    if (vpovq == null)
                    {
                        continue;
                    }

                    VideoQueueList.Add(new VideoQueueOption(vpovq.Name.Value, vpovq.ID.Value));
                }
                return JsonConvert.SerializeObject(VideoQueueList);
            }

            private string VideoQueueListToJson(List<VideoQueueOption> TheVideoQueueList)
            {
                return JsonConvert.SerializeObject(TheVideoQueueList);
            }
        }
    }
}
