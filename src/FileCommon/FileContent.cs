/*
 * Moves a file's bytes through a Base64 string in both directions. On failure each method returns
 * null and puts the exception message in ErrorMessage instead of throwing.
 */
using System;
using System.IO;

namespace GALRARIX.FileCommon
{
    public static class FileContent
    {
        public static string FileContentToString(string FilePath, ref string ErrorMessage)
        {
            try
            {
                return Convert.ToBase64String(File.ReadAllBytes(FilePath));
            }
            catch (Exception Ex)
            {
                ErrorMessage = Ex.Message;
                return null;
            }
        }

        /// <summary>
        /// A null FileName becomes a new GUID. CreateDirectory does nothing if the folder exists.
        /// Extension is appended as given, so it needs its own dot, e.g. "a" + ".png" gives
        /// "a.png".
        /// </summary>
        public static string FileContentFromStringAsFilePath(string Content, string FileDirectory, string Extension, string FileName, ref string ErrorMessage)
        {
            try
            {
                if (FileName == null)
                {
                    FileName = Guid.NewGuid().ToString();
                }
                Directory.CreateDirectory(FileDirectory);
                string FilePath = Path.Combine(FileDirectory, FileName + Extension);
                File.WriteAllBytes(FilePath, Convert.FromBase64String(Content));
                return FilePath;
            }
            catch (Exception Ex)
            {
                ErrorMessage = Ex.Message;
                return null;
            }
        }
    }
}
