/*
 * Records exceptions in a local Shift_JIS log next to the executable, then moves that log into a
 * per-user file under an Error subfolder of the shared folder. WriteErrorLog appends entries
 * locally. ShareErrorLog appends the whole local text to the shared file and then deletes the
 * local file, so each entry is forwarded once.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    /// <summary>
    /// エラーログ
    /// </summary>
    static class Error
    {
        private const string ERROR_LOG_FILE_NAME = "Error.txt";
        private const string ERROR_FOLDER_NAME = "Error";

        /// <summary>
        /// エラーログのファイル名（実行ファイルと同じフォルダ）
        /// </summary>
        public static string GetErrorLogFileFullName()
        {
            return Path.Combine(Application.StartupPath, ERROR_LOG_FILE_NAME);
        }

        /// <summary>
        /// 共有フォルダのエラーログのファイル名（ユーザーIDごと）
        /// </summary>
        public static string GetSharedErrorLogFileFullName()
        {
            return Path.Combine(Path.Combine(Settings.Instance.CommonFolder, ERROR_FOLDER_NAME), Settings.Instance.UserID + ".txt");
        }

        /// <summary>
        /// 例外をエラーログに追記する
        /// </summary>
        public static void WriteErrorLog(Exception exception)
        {
            using (FileStream fs = FileUtility.GetFileStream(GetErrorLogFileFullName(), FileMode.Append, FileAccess.Write, FileShare.None))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Each entry is a timestamp line followed by the exception's full ToString
                    // text, which includes the stack trace.
                    sw.WriteLine(DateTime.Now.ToString(FileUtility.DATETIME_FORMAT));
                    sw.WriteLine(exception.ToString());
                }
            }
        }

        /// <summary>
        /// エラーログを共有フォルダに転送する
        /// </summary>
        public static void ShareErrorLog()
        {
            if (!File.Exists(GetErrorLogFileFullName()))
            {
                return;
            }

            // The Error subfolder is created first because the stream opener treats a missing
            // directory as a failure and does not retry it.
            Directory.CreateDirectory(Path.Combine(Settings.Instance.CommonFolder, ERROR_FOLDER_NAME));
            string s = File.ReadAllText(GetErrorLogFileFullName(), Encoding.GetEncoding("Shift_JIS"));
            using (FileStream fs = FileUtility.GetFileStream(GetSharedErrorLogFileFullName(), FileMode.Append, FileAccess.Write, FileShare.None))
            {
                if (fs == null)
                {
                    return;
                }

                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("Shift_JIS")))
                {
                    sw.Write(s);
                }
            }
            // Deletion runs only after the shared append has succeeded. If the shared file could
            // not be opened, the local log stays in place for a later transfer.
            File.Delete(GetErrorLogFileFullName());
        }
    }
}
