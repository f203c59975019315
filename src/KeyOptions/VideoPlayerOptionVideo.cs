/*
 * Wraps one video file for data binding. Value changes on the VideoFile MediaOption are relayed as
 * PropertyChanged for the derived VideoFileName and VideoFilePath, so a bound view refreshes both.
 * The list type holds such entries.
 */
using System.ComponentModel;
using System.IO;

namespace GALRARIX.OptionsModular
{
    public class VideoPlayerOptionVideo : BaseOptionObject, INotifyPropertyChanged
    {
        public VideoPlayerOptionVideo()
        {
            VideoFile = new MediaOption();
        }

        private MediaOption _VideoFile;
        public virtual MediaOption VideoFile
        {
            get
            {
                return _VideoFile;
            }
            set
            {
                // A new delegate is made on each set, but delegates with the same target and
                // method compare equal, so the old option's subscription is still removed before
                // the swap.
                BaseOptionValue<string>.ValueChangedEventHandler TheEventHandler = new BaseOptionValue<string>.ValueChangedEventHandler(VideoFile_ValueChanged);
                if (_VideoFile != null)
                {
                    _VideoFile.ValueChanged -= TheEventHandler;
                }
                _VideoFile = value;
                if (_VideoFile != null)
                {
                    _VideoFile.ValueChanged += TheEventHandler;
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public string VideoFileName
        {
            get
            {
                if (VideoFile == null)
                {
                    return "";
                }
                else
                {
                    // For example, a value of C:\v\a.mp4 gives a.mp4.
                    if (VideoFile.Value == "")
                    {
                        return "";
                    }
                    else
                    {
                        return Path.GetFileName(VideoFile.Value);
                    }
                }
            }
        }

        public string VideoFilePath
        {
            get
            {
                if (VideoFile == null)
                {
                    return "";
                }
                else
                {
                    return VideoFile.Value;
                }
            }
        }

        private void OnPropertyChanged(string PropertyName)
        {
            // Copying the event to a local first means a handler removed after the null check
            // cannot cause a null invocation.
            PropertyChangedEventHandler TheEvent = PropertyChanged;
            if (TheEvent != null)
            {
                TheEvent(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        /// <summary>
        /// Both names are raised because each derived property reads the same underlying value.
        /// </summary>
        private void VideoFile_ValueChanged(BaseOptionValue<string> sender, string NewValue)
        {
            OnPropertyChanged("VideoFileName");
            OnPropertyChanged("VideoFilePath");
        }
    }

    public class VideoPlayerOptionVideoList : BaseOptionList<VideoPlayerOptionVideo>
    {
        public VideoPlayerOptionVideoList()
        {
        }
    }

}
