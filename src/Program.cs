/*
 * Starts the board application. Main sets up exception logging and loads Settings, then uses a
 * named mutex per sub-application number to detect a running copy: a second main copy exits, and
 * another copy may register as a sub-application. It then migrates files from the
 * startup-registered directory, runs first-time setup, makes sure an RSA key pair and the mail
 * serial number exist, and prepares the shared folder. Finally it saves Settings, creates MainForm
 * and runs the message loop. Other classes read Settings.Instance throughout, so its values must
 * be in place before the steps that use them.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Threading;

namespace ImaDokoBoard
{
    /// <summary>
    /// 今どこボードアプリケーション
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのエントリポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += Program_UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Settings.Load();

            // True when the working directory registered at startup for this sub-application
            // number is the current working directory.
            bool mainApplication = FileUtility.GetWorkingDirectoryFromStartup(Settings.Instance.SubApplicationNo) == FileUtility.GetWorkingDirectory();
            // The suffix gives each sub-application its own mutex name; for example, number 2
            // yields "_2", while number 0 adds nothing.
            string subApplicationNo = Settings.Instance.SubApplicationNo > 0 ? string.Format("_{0}", Settings.Instance.SubApplicationNo) : "";

            Mutex mutex = new Mutex(false, Application.ProductName + subApplicationNo);
            // Both attempts use a zero timeout, so startup never blocks waiting for the other
            // instance.
            bool mutexOwned = mutex.WaitOne(0, false) || mutex.WaitOne(0, false);
            if (!mutexOwned)
            {
                // A second copy of the main application does not start. It either sends the
                // configured hotkey keystrokes or shows a message, then returns.
                if (mainApplication)
                {
                    if (Settings.Instance.HotKeyKey != Convert.ToUInt32(Keys.None))
                    {
                        string sendKeysString = "";

                        // Modifier bits map to SendKeys prefixes: Alt is "%", Ctrl "^" and Shift
                        // "+".
                        if ((Settings.Instance.HotKeyModifiers & (uint)MOD.MOD_ALT) == (uint)MOD.MOD_ALT)
                            sendKeysString += "%";
                        if ((Settings.Instance.HotKeyModifiers & (uint)MOD.MOD_CONTROL) == (uint)MOD.MOD_CONTROL)
                            sendKeysString += "^";
                        if ((Settings.Instance.HotKeyModifiers & (uint)MOD.MOD_SHIFT) == (uint)MOD.MOD_SHIFT)
                            sendKeysString += "+";

                        // The stored key number is parsed as a Keys value and its name appended
                        // after the prefixes; for example, Ctrl plus Shift gives "^+" followed by
                        // the key name.
                        sendKeysString += ((Keys)Enum.Parse(typeof(Keys), Settings.Instance.HotKeyKey.ToString())).ToString();

                        System.Windows.Forms.SendKeys.SendWait(sendKeysString);
                    }
                    else
                    {
                        MessageBox.Show("既に起動しています。", Application.ProductName);
                    }

                    return;
                }
                else
                {
                    // 別の今どこボードが起動している場合はサブアプリに設定する
                    if (MessageBox.Show("別の今どこボードが既に起動しています。この今どこボードをサブアプリとして起動するようにしますか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        Settings.Instance.SubApplicationNo = FileUtility.GetNextSubApplicationNoFromStartup();
                    else
                        return;
                }
            }

            // アプリケーションが一つだけの場合は、前バージョンから設定を移行する
            if (Settings.Instance.SubApplicationNo == 0 && FileUtility.GetWorkingDirectoryFromStartup(Settings.Instance.SubApplicationNo) != "" && mainApplication == false)
            {
                string previousDirectory = FileUtility.GetWorkingDirectoryFromStartup(Settings.Instance.SubApplicationNo);

                // Migration runs only if none of the setting file, log file, trusted fingerprint
                // file or post folder exists yet, so File.Move and Directory.Move never meet an
                // existing target.
                if (File.Exists(Path.Combine(FileUtility.GetWorkingDirectory(), Settings.SETTING_FILE_NAME)) == false && File.Exists(Path.Combine(FileUtility.GetWorkingDirectory(), Status.LOG_FILE_NAME)) == false &&
                                File.Exists(Path.Combine(FileUtility.GetWorkingDirectory(), Mail.TRUSTED_FINGER_PRINT_FILE_NAME)) == false && Directory.Exists(Path.Combine(FileUtility.GetWorkingDirectory(), Mail.POST_FOLDER_NAME)) == false)
                {

                    FileMigration(Settings.SETTING_FILE_NAME, Settings.SETTING_FILE_NAME);
                    FileMigration(Status.LOG_FILE_NAME, Status.LOG_FILE_NAME);
                    FileMigration(Mail.TRUSTED_FINGER_PRINT_FILE_NAME, Mail.TRUSTED_FINGER_PRINT_FILE_NAME);
                    FolderMigration(Mail.POST_FOLDER_NAME, Mail.POST_FOLDER_NAME);

                    // Reloading applies the migrated setting file in place of the settings loaded
                    // earlier.
                    Settings.Load();

                    MessageBox.Show("設定を移行しました。", Application.ProductName);
                }
            }

            // 名前やユーザーＩＤやスタートアップ登録などの未設定時に、バルーンが表示される前に表示しておく
            if (Settings.Instance.UserID == "" || Settings.Instance.UserName == "")
            {
                MessageBox.Show("アプリケーションの設定を行います。", Application.ProductName);

                // アプリケーションの初期化
                SettingForm settingForm = new SettingForm();
                settingForm.CommonFolder = Settings.Instance.CommonFolder;
                settingForm.UserID = Settings.Instance.UserID;
                settingForm.UserName = Settings.Instance.UserName;
                settingForm.StartupRegistered = Settings.Instance.StartupRegistered;
                settingForm.AutoReloaded = Settings.Instance.AutoReloaded;
                settingForm.AutoReloadInterval = Settings.Instance.AutoReloadInterval;
                settingForm.AbsentationBlinked = Settings.Instance.AbsentationBlinked;
                settingForm.HotKeyKey = Settings.Instance.HotKeyKey;
                settingForm.HotKeyModifiers = Settings.Instance.HotKeyModifiers;
                settingForm.StartupBehavior = Settings.Instance.StartupBehavior;
                // Cancelling the setup dialog ends the program before keys, folders or startup
                // entries are created.
                if (settingForm.ShowDialog() == DialogResult.OK)
                {
                    Settings.Instance.CommonFolder = settingForm.CommonFolder;
                    Settings.Instance.UserID = settingForm.UserID;
                    Settings.Instance.UserName = settingForm.UserName;
                    Settings.Instance.StartupRegistered = settingForm.StartupRegistered;
                    Settings.Instance.AutoReloaded = settingForm.AutoReloaded;
                    Settings.Instance.AutoReloadInterval = settingForm.AutoReloadInterval;
                    Settings.Instance.AbsentationBlinked = settingForm.AbsentationBlinked;
                    Settings.Instance.HotKeyKey = settingForm.HotKeyKey;
                    Settings.Instance.HotKeyModifiers = settingForm.HotKeyModifiers;
                    Settings.Instance.StartupBehavior = settingForm.StartupBehavior;
                }
                else
                {
                    MessageBox.Show("アプリケーションを終了します。", Application.ProductName);
                    return;
                }
            }

            // A new pair is generated if either key is missing, so the two always belong together.
            if (Settings.Instance.PublicKey == "" || Settings.Instance.PrivateKey == "")
            {
                // キーペア作成
                string publicKey;
                string privateKey;
                Mail.CreateRSAKeys(out publicKey, out privateKey);
                Settings.Instance.PublicKey = publicKey;
                Settings.Instance.PrivateKey = privateKey;
            }

            // アプリケーションを終了しても、メールのＳＮがリセットしないように
            Settings.Instance.MailSN = Mail.GetMaxMailSN() + 1;

            // 送受信用フォルダは自分専用のものを作成し、アプリケーション終了時に削除する（一人の利用者が今どこボードを複数起動した場合でもメールが送受信できたことを表示できるように）
            Mail.CreateParentTemp();
            Mail.DeleteTempDirectory();

            if (Settings.Instance.CommonFolder != "")
            {
                // 共有フォルダに接続できるまで長くても５分間試行する
                for (int i = 0; i < 5 * 60 / 5; i++)
                {
                    if (Directory.Exists(Settings.Instance.CommonFolder))
                    {
                        // 共有フォルダ系の移行
                        CommonFolder.Move();

                        // 自動再読込間隔を設定
                        CommonFolder.SetAutoReloadInterval();

                        // ＵＤＰポート番号を設定
                        CommonFolder.SetUDPPort();

                        // 状態情報一覧フォルダがなければ作成
                        Status.CreateCommission();

                        // 地図のメンバフォルダがなければ作成
                        Map.CreatMap();

                        // ポストフォルダがなければ作成
                        Mail.CreatePost();

                        // ユーザーIDがかぶらないように公開鍵フォルダをチェック
                        string userPublicKey = Mail.GetPublicKey(Settings.Instance.UserID);
                        // A different key already stored for this user ID means another board
                        // registered the same ID; the warning is shown but the key is still
                        // written below.
                        if (userPublicKey != "" && userPublicKey != Settings.Instance.PublicKey)
                            MessageBox.Show("別の今どこボードが同じユーザーIDを使用しています。この今どこボードはこのまま使用できますが、別の今どこボード宛のメッセージは受信できません。同じユーザーIDを複数の今どこボードで使用しないようにしてください。", Application.ProductName);

                        // ユーザーの公開鍵フォルダを作成
                        Mail.SetPublicKey(Settings.Instance.UserID, Settings.Instance.PublicKey);
                        Mail.SetTrustedFingerPrint(Settings.Instance.UserID, Mail.ComputeFingerPrint(Settings.Instance.PublicKey));

                        // エラーメールを転送する
                        Error.ShareErrorLog();

                        break;
                    }

                    // The pause happens only after a failed check, because success breaks out
                    // first.
                    Thread.Sleep((int)TimeSpan.FromSeconds(5).TotalMilliseconds);
                }
            }

            // The startup entry is added or removed on every launch, so it follows the saved
            // setting.
            if (Settings.Instance.StartupRegistered == true)
            {
                FileUtility.AddStartup(Settings.Instance.SubApplicationNo);
            }
            else
            {
                FileUtility.RemoveStartup(Settings.Instance.SubApplicationNo);
            }

            // Saving here persists everything set above, including new keys, the serial number and
            // any sub-application number.
            Settings.Save();

            new MainForm();

            // Application.Run without a form keeps the message loop going until the application is
            // exited explicitly.
            Application.Run();

            // The mutex is released only by the instance that acquired it; a sub-application
            // started without ownership only closes its handle.
            if (mutexOwned)
                mutex.ReleaseMutex();
            mutex.Close();
        }

        private static void FileMigration(string source, string dest)
        {
            // Source paths come from the startup-registered directory, and files that do not exist
            // are skipped.
            string previousFile = Path.Combine(FileUtility.GetWorkingDirectoryFromStartup(Settings.Instance.SubApplicationNo), source);
            string currentFile = Path.Combine(FileUtility.GetWorkingDirectory(), dest);
            if (File.Exists(previousFile))
                File.Move(previousFile, currentFile);
        }

        private static void FolderMigration(string source, string dest)
        {
            string previousFolder = Path.Combine(FileUtility.GetWorkingDirectoryFromStartup(Settings.Instance.SubApplicationNo), source);
            string currentFolder = Path.Combine(FileUtility.GetWorkingDirectory(), dest);
            if (Directory.Exists(previousFolder))
                Directory.Move(previousFolder, currentFolder);
        }

        /// <summary>
        /// スローされたのに捕捉されなかった例外の処理
        /// </summary>
        private static void Program_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case nothing is logged or shown.
            Exception exception = e.ExceptionObject as Exception;
            if (exception != null)
            {
                Error.WriteErrorLog(exception);

                MessageBox.Show("捕捉されなかった例外がスローされました。\r\n管理者に連絡してください。", Application.ProductName);
            }
        }

        /// <summary>
        /// 捕捉されなかった例外の処理
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Handles exceptions on the UI thread; they are logged through Error and the user is
            // told to contact an administrator.
            Error.WriteErrorLog(e.Exception);

            MessageBox.Show("捕捉されなかった例外がスローされました。\r\n管理者に連絡してください。", Application.ProductName);
        }
    }
}
