/*
 * Groups the logging switch, off by default, with a log level, Errors by default, into one option
 * object.
 */
namespace GALRARIX.OptionsModular
{
    public class NoticeLoggerOption: BaseOptionObject
    {
        public enum LogLevelEnum
        {
            Errors = 0,
            ErrorsWarnings = 1
        }

        public BooleanOption LogNoticesToFile;
        public EnumOption<LogLevelEnum> LogLevel;

        public NoticeLoggerOption()
        {
            LogNoticesToFile = new BooleanOption(false);
            LogLevel = new EnumOption<LogLevelEnum>(LogLevelEnum.Errors);
        }
    }
}
