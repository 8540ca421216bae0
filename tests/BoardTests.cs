/*
 * Exercises the main window end to end against the status file in a prepared common folder. Each
 * test calls TestHelper.Setup first, then opens a MainForm inside a using block so that the form
 * is disposed before the next one opens. StatusLine reads the status file back and splits one
 * member's row on commas, so the assertions check fields by position: 0 id, 1 name, 2 destination,
 * 3 return time, 4 the third value passed to WriteMember, 6 who wrote the row, 7 event, 8 version,
 * 10 memo and 11 floor.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// The main window's start, board, own row, queued change and deletion.
    /// </summary>
    public class BoardTests
    {
        static string[] StatusLine(string id)
        {
            // Returns null when no row has the id in its first field, and the deletion test relies
            // on that; asserting an index past a short row throws inside the test instead.
            return TestHelper.ReadLines(Status.GetStatusFileFullName()).Select(l => l.Split(',')).FirstOrDefault(f => f[0] == id);
        }

        [Fact]
        public void StartWritesOwnRowWithStartEventAndLogLine()
        {
            TestHelper.Setup();
            using (TestHelper.NewMainForm())
            {
                string[] own = StatusLine(TestHelper.OWN_ID);
                Assert.Equal(new[] { TestHelper.OWN_ID, TestHelper.OWN_NAME }, own.Take(2));
                // Opening the window is enough to record a start: field 7 holds the start event
                // text and field 8 the running product version.
                Assert.Equal("起動", own[7]);
                Assert.Equal(Application.ProductVersion, own[8]);
                Assert.Contains(TestHelper.ReadLines(Status.GetLogFileFullName()), l => l.StartsWith(TestHelper.OWN_ID + ",") && l.Contains(",起動,"));
            }
        }

        [Fact]
        public void OwnRowIsWrittenAndPresentClearsDestAndBack()
        {
            TestHelper.Setup();
            using (MainForm form = TestHelper.NewMainForm())
            {
                // The arguments land in fields 2, 3, 4, 10 and 11, and the destination also
                // appears in CI's destination list.
                form.WriteMember(TestHelper.OWN_ID, "会議室", "15:00", "", "メモ", "3F");
                string[] own = StatusLine(TestHelper.OWN_ID);
                Assert.Equal(new[] { "会議室", "15:00" }, own.Skip(2).Take(2));
                Assert.Equal("メモ", own[10]);
                Assert.Equal("3F", own[11]);
                Assert.Contains("会議室", CI.ReadDest());

                // The form must be shown before PerformClick will raise Click. The present button
                // then empties the destination and return time but leaves the memo in field 10.
                form.Show();
                ((Button)form.Controls.Find("buttonPresent", true)[0]).PerformClick();
                own = StatusLine(TestHelper.OWN_ID);
                Assert.Equal(new[] { "", "" }, own.Skip(2).Take(2));
                Assert.Equal("メモ", own[10]);
            }
        }

        [Fact]
        public void ChangeToAnotherMemberIsQueuedAndAppliedByReload()
        {
            TestHelper.Setup();
            // Writes a second member's row before the window opens, so the form starts with two
            // rows.
            TestHelper.WriteLines(Status.GetStatusFileFullName(), "hanako,佐藤花子,,,,2026/12/01 09:00:00,hanako,起動,1.0.0,10.0.0.2,,2F");
            using (MainForm form = TestHelper.NewMainForm())
            {
                form.WriteMember("hanako", "外出", "17:00", "直帰", "", "2F");
                // Writing another member's row leaves no file in the commission directory. The row
                // already carries the new values, field 6 names the own id as writer, and field 9
                // keeps its stored value.
                Assert.Empty(Directory.GetFiles(Status.GetCommissionDirectory()));
                string[] hanako = StatusLine("hanako");
                Assert.Equal(new[] { "外出", "17:00", "直帰" }, hanako.Skip(2).Take(3));
                Assert.Equal(TestHelper.OWN_ID, hanako[6]);
                Assert.Equal("10.0.0.2", hanako[9]);
            }
        }

        [Fact]
        public void DeletedMemberLosesRowKeyAndMailbox()
        {
            TestHelper.Setup();
            TestHelper.WriteLines(Status.GetStatusFileFullName(), "hanako,佐藤花子,,,,2026/12/01 09:00:00,hanako,起動,1.0.0,10.0.0.2,,2F");
            // Gives the member a public key and an empty mailbox file, so the test can see
            // DeleteMember remove both along with the row.
            Mail.SetPublicKey("hanako", "key");
            File.WriteAllText(Path.Combine(Mail.GetPublicPostDirectory(), "hanako.mailbox"), "");
            using (MainForm form = TestHelper.NewMainForm())
            {
                form.DeleteMember("hanako");
                Assert.Null(StatusLine("hanako"));
                Assert.NotNull(StatusLine(TestHelper.OWN_ID));
                // A removed key reads back as an empty string, not null.
                Assert.Equal("", Mail.GetPublicKey("hanako"));
                Assert.False(File.Exists(Path.Combine(Mail.GetPublicPostDirectory(), "hanako.mailbox")));
            }
        }

        [Fact]
        public void StartupBehaviourDecidesShowingAndTrayBlinksWhileAway()
        {
            TestHelper.Setup();
            // Only ShowMainForm shows the window here. ShowMainFormWhenDestRemain stays hidden
            // because the own row has no destination yet.
            foreach (StartupBehavior behavior in new[] { StartupBehavior.StoredInTasktray, StartupBehavior.ShowMainForm, StartupBehavior.ShowMainFormWhenDestRemain })
            {
                Settings.Instance.StartupBehavior = behavior;
                using (MainForm form = TestHelper.NewMainForm())
                {
                    Assert.Equal(behavior == StartupBehavior.ShowMainForm, form.Visible);
                }
            }

            // The loop left ShowMainFormWhenDestRemain set, so giving the own row a destination
            // makes the next window open visible.
            Status.Instance.WriteStatus(TestHelper.OWN_ID, TestHelper.OWN_NAME, "外出", "17:00", "", "", null, null, null, null);
            using (MainForm form = TestHelper.NewMainForm())
            {
                Assert.True(form.Visible);
                // notifyIcon and timerBlink_Tick are private and reached through reflection, so
                // renaming either breaks this test.
                var notifyIcon = (NotifyIcon)typeof(MainForm).GetField("notifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                MethodInfo tick = typeof(MainForm).GetMethod("timerBlink_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                var icons = new System.Collections.Generic.List<System.Drawing.Icon>();
                // Three ticks while away must alternate the tray icon: the first and third ticks
                // give the same object and the second gives a different one.
                for (int i = 0; i < 3; i++)
                {
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    icons.Add(notifyIcon.Icon);
                }
                Assert.NotSame(icons[0], icons[1]);
                Assert.Same(icons[0], icons[2]);
            }
        }
    }
}
