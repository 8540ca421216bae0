/*
 * Provides file helpers: a retrying FileStream opener used by the log and list code,
 * startup-folder shortcut handling, an extension-based image check and a byte-to-megabyte
 * conversion. The opener retries only I/O errors that may clear on their own, such as a file held
 * by another process. On final failure it shows a message box and returns null, so every caller
 * must check for null. The shortcut helpers share one naming rule keyed by a sub-application
 * number.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IWshRuntimeLibrary;

namespace ImaDokoBoard
{
    /// <summary>
    /// ファイル操作の共通処理
    /// </summary>
    static class FileUtility
    {
        /// <summary>
        /// 日時の書式（状態ファイル、メールヘッダー、ログ）
        /// </summary>
        public const string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// ファイルが使用中の場合の試行回数
        /// </summary>
        private const int RETRY_COUNT = 10;

        /// <summary>
        /// ファイルが使用中の場合の再試行までの待ち時間（ミリ秒）
        /// </summary>
        private const int RETRY_INTERVAL = 100;

        /// <summary>
        /// ファイルストリームを開く（使用中の場合は再試行し、開けなければメッセージを表示してnullを返す）
        /// </summary>
        public static FileStream GetFileStream(string path, FileMode mode, FileAccess access, FileShare share)
        {
            // Uses 10 attempts 100 ms apart, so a busy file is waited on for about 0.9 seconds in
            // total before the opener gives up.
            return GetFileStream(path, mode, access, share, RETRY_COUNT, true);
        }

        /// <summary>
        /// ファイルストリームを開く（試行回数とメッセージ表示の有無を指定する）
        /// </summary>
        public static FileStream GetFileStream(string path, FileMode mode, FileAccess access, FileShare share, int retryCount, bool showsMessage)
        {
            // A retryCount of zero or less skips every attempt and goes straight to the failure
            // path.
            for (int i = 0; i < retryCount; i++)
            {
                // Only IOException and UnauthorizedAccessException are caught; any other exception
                // from the FileStream constructor propagates to the caller.
                try
                {
                    return new FileStream(path, mode, access, share);
                }
                catch (IOException exception)
                {
                    // ファイルやフォルダがない場合は再試行しない
                    if (exception is FileNotFoundException || exception is DirectoryNotFoundException)
                    {
                        break;
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Access denial is treated as permanent, so it ends the loop at once without
                    // waiting.
                    break;
                }
                // The sleep runs only between attempts, so no time is spent waiting after the last
                // failure.
                if (i + 1 < retryCount)
                {
                    Thread.Sleep(RETRY_INTERVAL);
                }
            }

            if (showsMessage)
            {
                MessageBox.Show("ファイル「" + path + "」を開けませんでした。", Application.ProductName);
            }
            return null;
        }

        /// <summary>
        /// 作業フォルダ（設定やログを置くフォルダ）
        /// </summary>
        public static string GetWorkingDirectory()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// スタートアップに登録するショートカットのファイル名
        /// </summary>
        private static string GetStartupFileFullName(int subApplicationNo)
        {
            // A number of 0 or less gives ProductName.lnk, and a positive number n gives
            // ProductName_n.lnk; for example, 2 gives ProductName_2.lnk.
            string subApplication = subApplicationNo > 0 ? string.Format("_{0}", subApplicationNo) : "";
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), Application.ProductName + subApplication + ".lnk");
        }

        /// <summary>
        /// スタートアップに登録されている作業フォルダ（登録がなければ空文字列）
        /// </summary>
        public static string GetWorkingDirectoryFromStartup(int subApplicationNo)
        {
            string path = GetStartupFileFullName(subApplicationNo);
            if (!File.Exists(path))
            {
                return "";
            }
            // CreateShortcut on an existing path loads that shortcut, so WorkingDirectory returns
            // the directory stored in it.
            IWshShortcut shortcut = (IWshShortcut)new WshShell().CreateShortcut(path);
            return shortcut.WorkingDirectory;
        }

        /// <summary>
        /// スタートアップに登録されていない最小のサブ番号
        /// </summary>
        public static int GetNextSubApplicationNoFromStartup()
        {
            // The search starts at 1, so the unnumbered name for number 0 is never returned. If _1
            // and _2 exist but _3 does not, the result is 3; if _1 is missing, the result is 1
            // even when higher numbers exist.
            int subApplicationNo = 1;
            while (File.Exists(GetStartupFileFullName(subApplicationNo)))
            {
                subApplicationNo++;
            }
            return subApplicationNo;
        }

        /// <summary>
        /// スタートアップに登録
        /// </summary>
        public static void AddStartup(int subApplicationNo)
        {
            IWshShortcut shortcut = (IWshShortcut)new WshShell().CreateShortcut(GetStartupFileFullName(subApplicationNo));
            shortcut.TargetPath = Application.ExecutablePath;
            // The working directory is the executable's folder, which is the value
            // GetWorkingDirectoryFromStartup later reads back.
            shortcut.WorkingDirectory = GetWorkingDirectory();
            shortcut.Save();
        }

        /// <summary>
        /// スタートアップから削除
        /// </summary>
        public static void RemoveStartup(int subApplicationNo)
        {
            string path = GetStartupFileFullName(subApplicationNo);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// 画像ファイルかどうか（拡張子で判定）
        /// </summary>
        public static bool IsImageFile(string path)
        {
            // The comparison ignores case through ToLower. A path without an extension yields an
            // empty string and falls through to false.
            switch (Path.GetExtension(path).ToLower())
            {
                case ".bmp":
                case ".gif":
                case ".jpg":
                case ".jpeg":
                case ".png":
                case ".tif":
                case ".tiff":
                case ".emf":
                case ".wmf":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// バイトをメガバイトに変換
        /// </summary>
        public static double ByteToMByte(long size)
        {
            // Divides by 1024 twice, so 1,572,864 bytes gives 1.5.
            return size / 1024.0 / 1024.0;
        }
    }
}
