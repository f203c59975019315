/*
 * Holds five option fields on a BaseOptionObject, each created once in the constructor so none is
 * null afterwards: web remote server settings, a list of string options for imported files, the
 * score banner's window state, a first-run flag that starts false, and the last reset duration,
 * which starts at None.
 */
using GALRARIX.OptionsModular;

namespace Shot_Clock_Standard
{
    class InteractiveOptions : BaseOptionObject
    {

        public GALRARIX.HttpRemote2.HttpRemoteServerOption WebRemoteOptions;
        public BaseOptionList<StringOption> ImportedFiles;
        public GALRARIX.Common.WindowStateOption ScoreBannerWindowState;

        /// <summary>
        /// First Run Running Completed
        /// </summary>
        public BooleanOption FirstRunCompleted;

        /// <summary>
        /// Last Shot Clock Reset Duration Used
        /// </summary>
        public EnumOption<ShotClockResetDurationEnum> LastShotClockResetDuration;
        /// <summary>
        /// None is the value a new InteractiveOptions starts with.
        /// </summary>
        public enum  ShotClockResetDurationEnum
        {
            None,
            Length1,
            Length2
        }


        public InteractiveOptions() 
        {
            WebRemoteOptions = new GALRARIX.HttpRemote2.HttpRemoteServerOption();
            ImportedFiles = new BaseOptionList<StringOption>();
            ScoreBannerWindowState = new GALRARIX.Common.WindowStateOption();
            FirstRunCompleted = new BooleanOption(false);
            LastShotClockResetDuration = new EnumOption<ShotClockResetDurationEnum>(ShotClockResetDurationEnum.None);
        }




    }
}
