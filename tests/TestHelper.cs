using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// Settings for a test: a new shared folder, an ID, a name and a key pair, with the folders
    /// Program prepares and no files left beside the runner from an earlier test.
    /// </summary>
    static class TestHelper
    {
        public const string OWN_ID = "taro";
        public const string OWN_NAME = "山田太郎";

        public const string OTHER_ID = "hanako";
        public const string OTHER_NAME = "佐藤花子";

        static string publicKey;
        static string privateKey;
        public static string OtherPublicKey;
        public static string OtherPrivateKey;

        public static void Setup()
        {
            if (publicKey == null)
            {
                Mail.CreateRSAKeys(out publicKey, out privateKey);
                Mail.CreateRSAKeys(out OtherPublicKey, out OtherPrivateKey);
            }
            string common = Path.Combine(Path.GetTempPath(), "board-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(common);
            Settings.Instance = new Settings { CommonFolder = common, UserID = OWN_ID, UserName = OWN_NAME, PublicKey = publicKey, PrivateKey = privateKey };
            Status.Instance = new Status();
            foreach (string name in new[] { Status.LOG_FILE_NAME, Settings.SETTING_FILE_NAME, Mail.TRUSTED_FINGER_PRINT_FILE_NAME })
            {
                File.Delete(Path.Combine(Application.StartupPath, name));
            }
            // The folder stays, since a message log's body file may still be written in the background.
            if (Directory.Exists(Mail.GetPrivatePostDirectory()))
            {
                foreach (string file in Directory.GetFiles(Mail.GetPrivatePostDirectory()))
                {
                    File.Delete(file);
                }
            }
            Status.CreateCommission();
            Map.CreatMap();
            Mail.CreatePost();
            Mail.CreateParentTemp();
            Mail.SetPublicKey(OWN_ID, publicKey);
        }

        /// <summary>Switches Settings to the own copy or to the other member's copy; both share the folder beside the runner, so their serial numbers are kept apart.</summary>
        public static void ActAs(bool other)
        {
            Settings.Instance.UserID = other ? OTHER_ID : OWN_ID;
            Settings.Instance.UserName = other ? OTHER_NAME : OWN_NAME;
            Settings.Instance.PublicKey = other ? OtherPublicKey : publicKey;
            Settings.Instance.PrivateKey = other ? OtherPrivateKey : privateKey;
            Settings.Instance.MailSN = Mail.GetMaxMailSN() + 1;
        }

        /// <summary>Runs an action that shows message boxes, closing each from a timer, and returns how many were shown.</summary>
        public static int CloseMessageBoxes(Action action)
        {
            int shown = 0;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            shown++;
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>
        /// The main window, whose tray icon is disposed with it: Mono's NotifyIcon(IContainer) does not join
        /// the container, and an icon left to the finalizer ends the runner with an error after the last test.
        /// </summary>
        public static MainForm NewMainForm()
        {
            var form = new MainForm();
            var notifyIcon = (NotifyIcon)typeof(MainForm).GetField("notifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            form.Disposed += (sender, e) => notifyIcon.Dispose();
            return form;
        }

        /// <summary>The board's table as the main window creates it.</summary>
        public static DataTable NewTable()
        {
            var table = new DataTable();
            foreach (string c in new[] { "ID", "Name", "Dest", "Back", "Status", "UpdateTime", "UpdateUser", "ApplicationEvent", "Version", "Address", "Memo", "Floor" })
            {
                table.Columns.Add(c, typeof(string));
            }
            table.PrimaryKey = new[] { table.Columns["ID"] };
            return table;
        }

        public static string Common(string name)
        {
            return Path.Combine(Settings.Instance.CommonFolder, name);
        }

        public static string[] ReadLines(string path)
        {
            return File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS"));
        }

        public static void WriteLines(string path, params string[] lines)
        {
            File.WriteAllLines(path, lines, Encoding.GetEncoding("Shift_JIS"));
        }
    }
}
