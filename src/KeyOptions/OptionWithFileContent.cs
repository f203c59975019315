/*
 * Bundles an options structure with the text of every file its file options point at, so that both
 * can be kept in one object. SaveFilesFromOptions reads each distinct non-empty path into
 * FileContents. LoadFilesToOptions writes each stored text to a new file in a chosen directory and
 * points the file options at those new paths. CreateAndSaveFiles and LoadFilesAndGetOptions wrap
 * these two steps. Failure is reported through the ref ErrorMessage string, which counts as a
 * failure whenever it is non-null after a call.
 */
using System.Collections.Generic;
using System.IO;

namespace GALRARIX.OptionsModular
{
    class OptionWithFileContent<OptionType> : BaseOptionObject where OptionType : IBaseOptionItem, new()
    {
        public OptionType Options;
        public FileContentList FileContents;

        public OptionWithFileContent()
        {
            Options = new OptionType();
            FileContents = new FileContentList();
        }

        public static OptionWithFileContent<OptionType> CreateAndSaveFiles(OptionType TheOptions, ref string ErrorMessage)
        {
            return CreateAndSaveFiles<OptionWithFileContent<OptionType>>(TheOptions, ref ErrorMessage);
        }

        /// <summary>
        /// The generic form lets a subclass with a parameterless constructor be built the same way.
        /// It returns null if any file cannot be read, and ErrorMessage then holds the reason.
        /// </summary>
        public static ObjectType CreateAndSaveFiles<ObjectType>(OptionType TheOptions, ref string ErrorMessage) where ObjectType : OptionWithFileContent<OptionType>, new()
        {
            ObjectType NewObject = new ObjectType();
            NewObject.Options = TheOptions;
            if (!NewObject.SaveFilesFromOptions(ref ErrorMessage))
            {
                return null;
            }
            return NewObject;
        }

        public bool SaveFilesFromOptions(ref string ErrorMessage)
        {
            // The dictionary serves as a set, so a path used by several options is read only once.
            // For example, two options both naming the same file yield a single FileContent.
            Dictionary<string, bool> FilePaths = new Dictionary<string, bool>();
            List<FileOption> TheFileOptions = FileOption.GetFilesFromOptionsStructure(Options);
            foreach (FileOption TheFileOption in TheFileOptions)
            {
                string FilePath = TheFileOption.Value;
                if (!string.IsNullOrEmpty(FilePath))
                {
                    FilePaths[FilePath] = true;
                }
            }

            // Clearing happens before any read, so a save that fails keeps only the entries read
            // before the failing file.
            FileContents.Clear();
            foreach (string FilePath in FilePaths.Keys)
            {
                FileContent NewFileContent = new FileContent();
                NewFileContent.FilePath.Value = FilePath;
                NewFileContent.Content.Value = GALRARIX.FileCommon.FileContent.FileContentToString(FilePath, ref ErrorMessage);
                // ErrorMessage must be null on entry, because any non-null value here is taken as
                // a failed read of this file.
                if (ErrorMessage != null)
                {
                    return false;
                }
                FileContents.Add(NewFileContent);
            }
            return true;
        }

        public OptionType LoadFilesAndGetOptions(string FileDirectory, ref List<string> CreatedFiles, ref string ErrorMessage)
        {
            if (!LoadFilesToOptions(FileDirectory, ref CreatedFiles, ref ErrorMessage))
            {
                return default(OptionType);
            }
            return Options;
        }

        public bool LoadFilesToOptions(string FileDirectory, ref List<string> CreatedFiles, ref string ErrorMessage)
        {
            Dictionary<string, string> NewFilePaths = new Dictionary<string, string>();
            string NewFilePath = null;
            // The list is always replaced, and it gets every returned path, including the one from
            // a write that failed, so the caller sees every file produced.
            CreatedFiles = new List<string>();

            foreach (FileContent TheFileContent in FileContents)
            {
                // Only the extension of the stored path is used; the new name and location come
                // from FileContentFromStringAsFilePath in FileDirectory.
                FileInfo TheFileInfo = new FileInfo(TheFileContent.FilePath.Value);
                string Extension = TheFileInfo.Extension;
                NewFilePath = GALRARIX.FileCommon.FileContent.FileContentFromStringAsFilePath(TheFileContent.Content.Value, FileDirectory, Extension, null, ref ErrorMessage);
                CreatedFiles.Add(NewFilePath);
                if (ErrorMessage != null)
                {
                    return false;
                }
                NewFilePaths[TheFileContent.FilePath.Value] = NewFilePath;
            }

            // An option whose path has no stored content gets "" rather than keeping a path that
            // was not rewritten.
            List<FileOption> TheFileOptions = FileOption.GetFilesFromOptionsStructure(Options);
            foreach (FileOption TheFileOption in TheFileOptions)
            {
                if (!NewFilePaths.TryGetValue(TheFileOption.Value, out NewFilePath))
                {
                    NewFilePath = "";
                }
                TheFileOption.Value = NewFilePath;
            }
            return true;
        }

        public class FileContentList : BaseOptionList<FileContent>
        {
            public FileContentList()
            {
            }
        }

        /// <summary>
        /// FilePath holds the path as it stood when saved and serves as the lookup key on load;
        /// Content holds the file's text from FileContentToString.
        /// </summary>
        public class FileContent : BaseOptionObject
        {
            public StringOption FilePath;
            public StringOption Content;

            public FileContent()
            {
                FilePath = new StringOption();
                Content = new StringOption();
            }
        }
    }
}
