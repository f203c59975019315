/*
 * Keeps a file path option and raises events when the path in effect changes and when that file is
 * replaced or modified on disk. The path in effect is a local override when one is set, otherwise
 * the stored value. Setting Value or LocalFilePath first runs CheckUseFilePath, which compares the
 * path in effect with the last one reported and raises UseFilePathChanged. It then runs
 * CheckUseFileChange, which compares the path and its last write time with the last ones reported
 * and raises UseFileChanged. The path events therefore always come before the file event for the
 * same change.
 */
using System;
using System.IO;

namespace GALRARIX.OptionsModular
{
    public class FileOption: StringOption
    {
        public delegate void UseFilePathChangedEventHandler(FileOption sender, string NewFilePath);
        public delegate void UseFileChangedEventHandler(FileOption sender);
        public delegate void LocalFilePathChangedEventHandler(FileOption sender, string NewFilePath);

        /// <summary>
        /// Override path; while it is non-null it wins over Value in UseFilePath, and setting it
        /// back to null falls back to Value.
        /// </summary>
        private string m_sLocalFilePath;
        /// <summary>
        /// Last path reported through UseFilePathChanged, so an event fires only when the path in
        /// effect really differs.
        /// </summary>
        private string m_sPrevUseFilePath;


        public event UseFilePathChangedEventHandler UseFilePathChanged;
        protected virtual void OnUseFilePathChanged(string  NewFilePath)
        {
            if (UseFilePathChanged != null)
            {
                UseFilePathChanged(this, NewFilePath);
            }
        }


        /// <summary>
        /// Together with the timestamp below, this is the last path and write time reported through
        /// UseFileChanged; a change in either one fires the event.
        /// </summary>
        private string m_sPrevUseFile;
        private DateTime m_oPrevUseFileModification;
        public event UseFileChangedEventHandler UseFileChanged;
        protected virtual void OnUseFileChanged()
        {
            if (UseFileChanged != null)
            {
                UseFileChanged(this);
            }
        }


        public event LocalFilePathChangedEventHandler LocalFilePathChanged;
        protected virtual void OnLocalFilePathChanged(string NewFilePath)
        {
            if (LocalFilePathChanged != null)
            {
                LocalFilePathChanged(this, NewFilePath);
            }
        }


        public FileOption()
        {
            ValueChanged += FileOption_ValueChanged;
            m_sLocalFilePath = null;
            m_sPrevUseFilePath = null;
            m_sPrevUseFile = null;

            // Records the starting path as already reported, so the first real change is the first
            // event.
            m_sPrevUseFilePath = UseFilePath;
        }
        public FileOption(string DefaultValue):
            base(DefaultValue)
        {
            ValueChanged += FileOption_ValueChanged;
            m_sLocalFilePath = null;
            m_sPrevUseFilePath = null;
            m_sPrevUseFile = null;

            m_sPrevUseFilePath = UseFilePath;
            // No handler can be attached yet, so this call only records the starting path and its
            // write time as the baseline.
            CheckUseFileChange();
        }


        public override string Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
                // This runs even when the same path is assigned again, so reassigning a path can
                // still report a file that changed on disk.
                CheckUseFileChange();
            }
        }


        public string UseFilePath
        {
            get
            {
                if (m_sLocalFilePath != null)
                {
                    return m_sLocalFilePath;
                }
                else
                {
                    return Value;
                }
            }
        }

        public string LocalFilePath
        {
            get
            {
                return m_sLocalFilePath;
            }
            set
            {
                // Ordinal, null-aware comparison, so assigning the same path again raises no
                // LocalFilePathChanged or UseFilePathChanged.
                if (!StringsMatch(value, m_sLocalFilePath))
                {
                    m_sLocalFilePath = value;
                    OnLocalFilePathChanged(m_sLocalFilePath);
                    CheckUseFilePath();
                }

                // Outside the if on purpose: the file timestamp is rechecked even when the
                // override did not change.
                CheckUseFileChange();
            }
        }


        private void FileOption_ValueChanged(BaseOptionValue<string> sender, string NewValue)
        {
            // Fires when the base raises ValueChanged, so edits to Value go through the same path
            // comparison as edits to the override.
            CheckUseFilePath();
        }

        private void CheckUseFilePath()
        {
            String TheUseFilePath = UseFilePath;
            if (!StringsMatch(TheUseFilePath, m_sPrevUseFilePath))
            {
                m_sPrevUseFilePath = TheUseFilePath;
                OnUseFilePathChanged(TheUseFilePath);
            }
        }
        private void CheckUseFileChange()
        {
            String TheUseFilePath = UseFilePath;
            // If reading the write time throws (for example on a null or malformed path), the
            // default DateTime is kept and compared instead.
            DateTime CurUseFileModification = new DateTime();
            try
            {
                CurUseFileModification = File.GetLastWriteTimeUtc(TheUseFilePath);
            }
            catch (Exception) { }

            // Both the path and its write time must match the last report to stay quiet; for
            // example, the same path with a newer write time still raises UseFileChanged.
            if ((StringsMatch(TheUseFilePath, m_sPrevUseFile) == true) && (CurUseFileModification.Equals(m_oPrevUseFileModification) == true))
            {
                return;
            }

            m_sPrevUseFile = TheUseFilePath;
            m_oPrevUseFileModification = CurUseFileModification;
            OnUseFileChanged();
        }

        private bool StringsMatch(string StringA, string StringB)
        {
            // Null equals only null, and non-null strings are compared ordinally and
            // case-sensitively, so paths differing only in letter case count as different.
            if ((StringA == null) && (StringB == null))
            {
                return true;
            }
            else if ((StringA != null) && (StringB != null) && (String.CompareOrdinal(StringA, StringB) == 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks an option tree depth-first and collects every FileOption in visiting order; a null
        /// or non-matching item adds nothing and gives an empty list.
        /// </summary>
        public static System.Collections.Generic.List<FileOption> GetFilesFromOptionsStructure(IBaseOptionItem TheOptions)
        {
            System.Collections.Generic.List<FileOption> TheResult = new System.Collections.Generic.List<FileOption>();

            // The structure test comes first, so an item that is both a structure and a FileOption
            // is searched into, not added.
            if (TheOptions is IBaseOptionStructure)
            {
                IBaseOptionItem[] Options = ((IBaseOptionStructure)TheOptions).GetOptionsValues();
                for (int I = 0; I < Options.Length; I++)
                {
                    IBaseOptionItem CurOption = Options[I];
                    TheResult.AddRange(GetFilesFromOptionsStructure(CurOption));
                }
            }
            else if (TheOptions is FileOption)
            {
                TheResult.Add((FileOption)TheOptions);
            }

            return TheResult;
        }
    }

}
