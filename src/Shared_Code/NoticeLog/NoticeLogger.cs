using System;
using System.IO;
using GALRARIX.OptionsModular;

namespace NoticeLog
{
    /// <summary>
    /// Takes the notices (errors and warnings) of the scoreboard's parts and writes them to the log file when the options ask for it.
    /// </summary>
    public class NoticeLogger
    {
        public enum NoticeLevelEnum
        {
            Error,
            Warning
        }

        private NoticeLoggerOption m_oOptions;
        private string m_sLogFilePath;

        /// <param name="TheLogFilePath">The file the notices are appended to.</param>
        public NoticeLogger(string TheLogFilePath)
        {
            m_sLogFilePath = TheLogFilePath;
        }

        public NoticeLoggerOption Options
        {
            get { return m_oOptions; }
            set { m_oOptions = value; }
        }

        public void AddNotice(string TheNotice, NoticeLevelEnum NoticeLevel)
        {
            if (m_oOptions == null || !m_oOptions.LogNoticesToFile.Value)
            {
                return;
            }

            if (NoticeLevel == NoticeLevelEnum.Warning && m_oOptions.LogLevel.Value != NoticeLoggerOption.LogLevelEnum.ErrorsWarnings)
            {
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(m_sLogFilePath)));
            File.AppendAllText(m_sLogFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + NoticeLevel.ToString() + "\t" + TheNotice + Environment.NewLine);
        }
    }
}
