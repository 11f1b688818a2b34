/*
 * Appends timestamped error and log entries to text files under the resolved data folder.
 * FileWriteD and FileWriteW expose the same entry points. Each builds a path under an ErroFiles or
 * LogFiles subfolder, optionally suffixed with the India-zone date and hour, and hands the text to
 * FileWrite. FileWrite renames a file once it grows past about 1 MiB, then appends, swallowing I/O
 * exceptions instead of throwing them.
 */
using System;
using System.IO;

namespace Utility
{
    internal class FileWrite
    {
        static string NewLine = Environment.NewLine;
        /// <summary>
        /// Dashed banner placed both before and after the timestamp, so each entry's time sits
        /// between two rules.
        /// </summary>
        static string Saperator = NewLine + "----------------------------------------------------------------------------" + NewLine;

        #region Write Log Public Methods

        /// <summary>
        /// Layout: blank line, banner, timestamp in 12-hour dd-MM-yyyy format, banner, title, then
        /// message, source and stack trace on separate lines. WriteFile's bool result is dropped,
        /// so a failed write goes unreported.
        /// </summary>
        internal static void Error(string FilePath, string Title, string exMessage, string exSource, string exStackTrace)
        {
            WriteFile(FilePath, NewLine + Saperator + IndianDateTime.Now.ToString("dd-MM-yyyy hh:mm:ss tt") + Saperator + "Title: " + Title + NewLine
                + exMessage + NewLine
                + exSource + NewLine
                + exStackTrace + NewLine + NewLine
                );
        }
        /// <summary>
        /// Same framing as Error, but the body is one 'Data:' line with the text attached directly
        /// after the colon.
        /// </summary>
        internal static void Log(string FilePath, string Title, string LogData)
        {
            WriteFile(FilePath, NewLine + Saperator + IndianDateTime.Now.ToString("dd-MM-yyyy hh:mm:ss tt") + Saperator + "Title: " + Title + NewLine + "Data:" + LogData + NewLine + NewLine);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns false only if creation throws; GetFilePath ignores the result, so a failure
        /// shows up later as a failed append.
        /// </summary>
        internal static bool CreateFolder(string FolderPath)
        {
            if (!Directory.Exists(FolderPath))
            {
                try { Directory.CreateDirectory(FolderPath); }
                catch { return false; }
                return true;
            }
            else return true;
        }
        internal static bool WriteFile(string FilePath, string FileData)
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    var file = new FileInfo(FilePath);
                    // Integer division gives whole KiB, so rotation starts at 1,049,600 bytes
                    // (1025 KiB); 1,049,599 bytes still gives 1024 and is not rotated.
                    long FileSize = file.Length / 1024;
                    if (FileSize > 1024)
                    {
                        string Minute = IndianDateTime.Now.Minute.ToString();
                        // The current minute goes before the extension, e.g. 'App.txt' at minute 7
                        // becomes 'App_7$.txt'; Replace changes every '.txt' in the path.
                        string NewPath = FilePath.Replace(".txt", "_" + Minute + "$.txt");
                        // If that name is taken, a counter is added: 'App_7_1$.txt', then
                        // 'App_7_2$.txt', until a free name is found.
                        for (int i = 1; File.Exists(NewPath); i++)
                            NewPath = FilePath.Replace(".txt", "_" + Minute + "_" + i + "$.txt");
                        // After the move the original path is gone, so the append below starts a
                        // new file.
                        file.MoveTo(NewPath);
                    }
                }
            }
            catch { }
            // Runs even when the rotation block threw; AppendAllText creates a missing file, and
            // only its own failure makes WriteFile return false.
            try { File.AppendAllText(FilePath, FileData); }
            catch { return false; }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Entry points that resolve the target path with their own GetFilePath and leave formatting
    /// and writing to FileWrite.
    /// </summary>
    public static class FileWriteD
    {
        /// <summary>
        /// Write Error File in AppDataPath (canonical writable root)
        /// </summary>
        /// <param name="FileName">File Name</param>
        /// <param name="Title">Title</param>
        /// <param name="ex">Exception</param>
        public static void Error(string FileName, string Title, Exception ex)
        {
            // Date and hour are always added here, so exception entries go into one file per clock
            // hour; a null ex throws on reading Message.
            string FilePath = GetFilePath(eFileType.Error, FileName, true, true);
            FileWrite.Error(FilePath, Title, ex.Message, ex.Source, ex.StackTrace);
        }
        public static void Error(string FileName, bool AddDate, bool AddHour, string Title, string exMessage, string exSource, string exStackTrace)
        {
            string FilePath = GetFilePath(eFileType.Error, FileName, AddDate, AddHour);
            FileWrite.Error(FilePath, Title, exMessage, exSource, exStackTrace);
        }

        /// <summary>
        /// Write Log File in AppDataPath (canonical writable root)
        /// </summary>
        ///<param name="FileName">File Name</param>
        ///<param name="Title">Title</param>
        /// <param name="LogData">LogData</param>
        public static void Log(string FileName, bool AddDate, bool AddHour, string Title, string LogData)
        {
            string FilePath = GetFilePath(eFileType.Log, FileName, AddDate, AddHour);
            FileWrite.Log(FilePath, Title, LogData);
        }

        #region Private Methods

        /// <summary>
        /// Get File Path
        /// </summary>
        /// <param name="FileType">File Type</param>
        /// <param name="FileName">File Name</param>
        /// <returns>File Path</returns>
        internal static string GetFilePath(eFileType FileType, string FileName)
        {
            return GetFilePath(FileType, FileName, false, false);
        }
        /// <summary>
        /// Get File Path
        /// </summary>
        /// <param name="FileType">File Type</param>
        /// <param name="FileName">File Name</param>
        /// <returns>File Path</returns>
        internal static string GetFilePath(eFileType FileType, string FileName, bool AddDate, bool AddHour)
        {
            // With both flags, FileName 'Import' for an error becomes Root\ErroFiles\Import
            // <dd-MM-yyyy> <hh tt>.txt, so writes in the same hour share a file; with neither flag
            // it is Root\ErroFiles\Import.txt. Separators are written as backslashes, and
            // eFileType.Null adds no subfolder.
            string FolderPath = AppDataPath.Root;
            if (FileType == eFileType.Error)
                FolderPath += @"\ErroFiles";
            else if (FileType == eFileType.Log)
                FolderPath += @"\LogFiles";
            FileWrite.CreateFolder(FolderPath);
            FolderPath = FolderPath + "\\" + FileName;
            if (AddDate)
                FolderPath = FolderPath + " " + IndianDateTime.Today.ToString("dd-MM-yyyy");
            if (AddHour)
                FolderPath = FolderPath + " " + IndianDateTime.Now.ToString("hh tt");
            return FolderPath + ".txt";
        }
        #endregion
    }

    /// <summary>
    /// Same public methods and path rules as FileWriteD, with its own copy of GetFilePath; entries
    /// are still formatted and written by FileWrite.
    /// </summary>
    public class FileWriteW
    {
        static string NewLine = Environment.NewLine;
        static string Saperator = NewLine + "----------------------------------------------------------------------------" + NewLine;

        #region Public Methods

        /// <summary>
        /// Write Error File in AppDataPath (canonical writable root)
        /// </summary>
        /// <param name="FileName">File Name</param>
        /// <param name="Title">Title</param>
        /// <param name="ex">Exception</param>
        public static void Error(string FileName, string Title, Exception ex)
        {
            // As in FileWriteD, date and hour are always added for the Exception overload.
            string FilePath = GetFilePath(eFileType.Error, FileName, true, true);
            FileWrite.Error(FilePath, Title, ex.Message, ex.Source, ex.StackTrace);
        }
        /// <summary>
        /// Write Error File in AppDataPath (canonical writable root)
        /// </summary>
        /// <param name="FileName">File Name</param>
        /// <param name="Title">Title</param>
        /// <param name="exMessage">exMessage</param>
        /// <param name="exSource">exSource</param>
        /// <param name="exStackTrace">exStackTrace</param>
        public static void Error(string FileName, bool AddDate, bool AddHour, string Title, string exMessage, string exSource, string exStackTrace)
        {
            string FilePath = GetFilePath(eFileType.Error, FileName, AddDate, AddHour);
            FileWrite.Error(FilePath, Title, exMessage, exSource, exStackTrace);
        }

        /// <summary>
        /// Write Log File in AppDataPath (canonical writable root)
        /// </summary>
        ///<param name="FileName">File Name</param>
        ///<param name="Title">Title</param>
        /// <param name="LogData">LogData</param>
        public static void Log(string FileName, bool AddDate, bool AddHour, string Title, string LogData)
        {
            string FilePath = GetFilePath(eFileType.Log, FileName, AddDate, AddHour);
            FileWrite.Log(FilePath, Title, LogData);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get File Path
        /// </summary>
        /// <param name="FileType">File Type</param>
        /// <param name="FileName">File Name</param>
        /// <returns>File Path</returns>
        internal static string GetFilePath(eFileType FileType, string FileName)
        {
            return GetFilePath(FileType, FileName, false, false);
        }
        /// <summary>
        /// Get File Path
        /// </summary>
        /// <param name="FileType">File Type</param>
        /// <param name="FileName">File Name</param>
        /// <returns>File Path</returns>
        internal static string GetFilePath(eFileType FileType, string FileName, bool AddDate, bool AddHour)
        {
            // The folder is created before the name is appended, so only the subfolder, not the
            // file, is made here.
            string FolderPath = AppDataPath.Root;
            if (FileType == eFileType.Error)
                FolderPath += @"\ErroFiles";
            else if (FileType == eFileType.Log)
                FolderPath += @"\LogFiles";
            FileWrite.CreateFolder(FolderPath);
            FolderPath = FolderPath + "\\" + FileName;
            if (AddDate)
                FolderPath = FolderPath + " " + IndianDateTime.Today.ToString("dd-MM-yyyy");
            if (AddHour)
                FolderPath = FolderPath + " " + IndianDateTime.Now.ToString("hh tt");
            return FolderPath + ".txt";
        }
        #endregion
    }

    /// <summary>
    /// Picks the subfolder in GetFilePath; Null puts files directly under the data root.
    /// </summary>
    internal enum eFileType
    {
        Null = 0,
        Error = 1,
        Log = 2,
    }
}
